/*
 * Lists the spending accounts in a grid and edits the shown one in the fields below it, through
 * DataManipulation for storage and FillGridView for the list. InsertMode and EditMode are shared
 * by all handlers: New or Edit opens an entry, Enter saves it and Cancel drops it, and both of
 * those return to a locked view of a grid row. ShowAccount is the one place that reads the
 * selected row into the fields and sets editindex and SpendingAccountId, which Enter, Cancel and
 * Delete then rely on. With no stored account, Load, Cancel and Delete keep the entry open
 * instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BusinessAccessLayer;
using DBAccessHelp;
using LanteLio;

namespace WindowsApplication9
{
    /// <summary>
    /// The spending accounts (FSA, HSA...) the bills are paid from, with their yearly amount. With
    /// no account yet it opens straight in entry mode.
    /// </summary>
    public partial class FrmSpendingAmt : FrmMain
    {
        /// <summary>
        /// At most one of InsertMode and EditMode is true; with both false an account is shown
        /// locked and grid clicks may change it.
        /// </summary>
        private bool EditMode = false;
        private bool InsertMode = false;
        private FillGridView objFillGridview = new FillGridView();
        private DataManipulation objDataManipulation = new DataManipulation();
        private DropDownListManager objDropDownListManager = new DropDownListManager();
        private General objgeneral = new General();
        private Logger oLogger = new Logger();
        /// <summary>
        /// Grid row index of the shown account. Cancel comes back to it, Enter reselects it after
        /// an edit, and Delete removes that row.
        /// </summary>
        private int editindex = 0;
        /// <summary>
        /// Id of the shown account, used by Update and Delete; 0 while no account can be shown.
        /// </summary>
        private int SpendingAccountId = 0;

        public FrmSpendingAmt()
        {
            InitializeComponent();
            // FrmMain scaled its own controls to the font when it was built (AutoScaleMode.Font);
            // the panel added here is scaled the same way, so it stays beside the task pane.
            panel1.Scale(new SizeF(CurrentAutoScaleDimensions.Width / 6F, CurrentAutoScaleDimensions.Height / 13F));
        }

        private void FrmSpendingAmt_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = "Medical Bills Plus - Spending Accounts Entry";
                objDropDownListManager.FillSpendingType(cmbSpendingType);
                objFillGridview.FillSpendingAccountList(dbahDataGridView1);
                // With no account no row can be shown, so Edit and Delete would have nothing to
                // act on; the entry opens instead.
                if (objDataManipulation.CheckSpendings() == false)
                {
                    NoAccountMode();
                    return;
                }
                // After load the first row, index 0, is the one shown.
                objDataManipulation.EditMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1, 0);
                btnDelete.Enabled = true;
                ShowAccount();
            }
            catch (Exception ex)
            {
                // Failures are only logged by message; the buttons and flags stay as far as the
                // handler got.
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// No account exists: the entry is open for the first one.
        /// </summary>
        private void NoAccountMode()
        {
            InsertMode = true;
            EditMode = false;
            SpendingAccountId = 0;
            btnNew.Enabled = false;
            btnEdit.Enabled = false;
            btnDelete.Enabled = false;
            btnEnter.Enabled = true;
            btnCancel.Enabled = true;
            ClearTextBox();
            EnableControls(true);
            txtAccountName.Focus();
        }

        /// <summary>
        /// Shows the account of the selected row, locked.
        /// </summary>
        private void ShowAccount()
        {
            IDataRow datarow = dbahDataGridView1.SelectedRow;
            if (datarow == null)
                return;
            editindex = dbahDataGridView1.SelectedRows[0].Index;
            // The id is read raw, the other columns as their displayed text. If no type item has
            // exactly the row's type text, FindStringExact gives -1 and the combo is left with no
            // selection.
            SpendingAccountId = Convert.ToInt32(datarow.GetValue(SpendingAccount.Fields[SpendingAccount.Columns.SpendingAccountId]));
            txtAccountName.Text = datarow.GetFormattedValue(SpendingAccount.Fields[SpendingAccount.Columns.SpendingAccountName]);
            cmbSpendingType.SelectedIndex = cmbSpendingType.FindStringExact(datarow.GetFormattedValue(SpendingAccount.Fields[SpendingAccount.Columns.SpendingAccountTypeId]));
            txtAddress.Text = datarow.GetFormattedValue(SpendingAccount.Fields[SpendingAccount.Columns.Address]);
            txtCity.Text = datarow.GetFormattedValue(SpendingAccount.Fields[SpendingAccount.Columns.City]);
            txtState.Text = datarow.GetFormattedValue(SpendingAccount.Fields[SpendingAccount.Columns.State]);
            txtZip.Text = datarow.GetFormattedValue(SpendingAccount.Fields[SpendingAccount.Columns.Zip]);
            txtPhone.Text = datarow.GetFormattedValue(SpendingAccount.Fields[SpendingAccount.Columns.Phone]);
            txtFax.Text = datarow.GetFormattedValue(SpendingAccount.Fields[SpendingAccount.Columns.Fax]);
            txtEmail.Text = datarow.GetFormattedValue(SpendingAccount.Fields[SpendingAccount.Columns.Email]);
            txtUrl.Text = datarow.GetFormattedValue(SpendingAccount.Fields[SpendingAccount.Columns.UrlAddr]);
            txtSpendingAmount.Text = datarow.GetFormattedValue(SpendingAccount.Fields[SpendingAccount.Columns.SpendingAmount]);
            EnableControls(false);
        }

        /// <summary>
        /// A new array on each read, in the order ClearTextBox and EnableControls walk it; an input
        /// missing here is neither cleared nor locked.
        /// </summary>
        private Control[] Inputs
        {
            get { return new Control[] { txtAccountName, cmbSpendingType, txtAddress, txtCity, txtState, txtZip, txtPhone, txtFax, txtEmail, txtUrl, txtSpendingAmount }; }
        }

        private void ClearTextBox()
        {
            foreach (Control input in Inputs)
                input.Text = "";
            // Item 0 stands for no type: Enter stores it as type id 0.
            if (cmbSpendingType.Items.Count > 0)
                cmbSpendingType.SelectedIndex = 0;
            // The amount starts as "$0.00" rather than empty, since Enter passes it through
            // objgeneral.currency when saving.
            txtSpendingAmount.Text = "$0.00";
        }

        // Shown read-only while no entry is open.
        private void EnableControls(bool enable)
        {
            foreach (Control input in Inputs)
            {
                // Text boxes turn read-only, which keeps their text selectable; the combo box has
                // no such setting and is disabled.
                if (input is TextBox) ((TextBox)input).ReadOnly = !enable;
                else input.Enabled = enable;
            }
        }

        private void dbahDataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // An open entry stays as it is until Enter or Cancel.
                if (InsertMode || EditMode)
                    return;
                ShowAccount();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                // MainEditMode stays true while an entry is open and is set false again by Enter
                // and Cancel.
                MainEditMode = true;
                InsertMode = true;
                EditMode = false;
                objDataManipulation.NewMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1);
                btnDelete.Enabled = false;
                ClearTextBox();
                EnableControls(true);
                txtAccountName.Focus();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Edit works on the shown account, so a selected row is needed for
                // SpendingAccountId to mean anything.
                if (dbahDataGridView1.SelectedRow == null)
                    return;
                MainEditMode = true;
                EditMode = true;
                InsertMode = false;
                btnCancel.Enabled = true;
                btnEnter.Enabled = true;
                btnNew.Enabled = false;
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                EnableControls(true);
                txtAccountName.Focus();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Saves the account. A type typed in that is not in the list yet is added to the list
        /// first; an empty type is stored as 0 (none).
        /// </summary>
        private void btnEnter_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtAccountName.Text.Trim() == "")
                {
                    MessageBox.Show("Please Insert a Valid Spending Account Name", "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtAccountName.Focus();
                    return;
                }
                string type = cmbSpendingType.Text.Trim();
                // Example: "HSA" typed and not in the list is stored as a new type and the list is
                // filled again, so FindStringExact below can find it.
                if (type != "" && objDataManipulation.Checkvalue(cmbSpendingType, type) == false)
                {
                    objDataManipulation.InsertSpendingType(type);
                    objDropDownListManager.FillSpendingType(cmbSpendingType);
                }
                // An empty type selects item 0; otherwise the typed text is looked up exactly in
                // the refilled list.
                cmbSpendingType.SelectedIndex = type == "" ? 0 : cmbSpendingType.FindStringExact(type);
                int SpendingTypeId = 0;
                // Index 0 (no type) and -1 (not found) both leave the type id at 0.
                if (cmbSpendingType.SelectedIndex > 0)
                {
                    SpendingTypeId = Convert.ToInt32(cmbSpendingType.SelectedKeyValue<Int64, string>());
                }
                // An edit keeps the row's place, as the refilled list stays in id order.
                int IndexNewRow = editindex;
                if (EditMode == true)
                {
                    objDataManipulation.UpdateSpendingAccount(SpendingAccountId, txtAccountName.Text.Trim(), SpendingTypeId, txtAddress.Text, txtCity.Text, txtState.Text,
                        txtZip.Text, txtPhone.Text, txtFax.Text, txtEmail.Text, txtUrl.Text, objgeneral.currency(txtSpendingAmount.Text));
                    objFillGridview.FillSpendingAccountList(dbahDataGridView1);
                    EditMode = false;
                }
                else if (InsertMode == true)
                {
                    objDataManipulation.InsertSpendingAccount(txtAccountName.Text.Trim(), SpendingTypeId, txtAddress.Text, txtCity.Text, txtState.Text,
                        txtZip.Text, txtPhone.Text, txtFax.Text, txtEmail.Text, txtUrl.Text, objgeneral.currency(txtSpendingAmount.Text));
                    // The list is in id order, so the new account is the last record.
                    objFillGridview.FillSpendingAccountList(dbahDataGridView1);
                    // Example: with three accounts listed before, the refilled grid has four rows
                    // and the new one is at index 3.
                    IndexNewRow = dbahDataGridView1.DataMembers.Count - 1;
                    InsertMode = false;
                }
                // Both branches end here: back to locked mode on IndexNewRow, then ShowAccount
                // reloads the fields from that row.
                objDataManipulation.EditMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1, IndexNewRow);
                btnDelete.Enabled = true;
                ShowAccount();
                MainEditMode = false;
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                MainEditMode = false;
                // With no accounts the form stays in entry mode, only emptied.
                if (objDataManipulation.CheckSpendings() == false)
                {
                    ClearTextBox();
                    return;
                }
                InsertMode = false;
                EditMode = false;
                // editindex still holds the row shown before New or Edit, so Cancel returns to it
                // and ShowAccount overwrites any unsaved typing.
                objDataManipulation.EditMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1, editindex);
                btnDelete.Enabled = true;
                ShowAccount();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the chosen account unless a bill's spending payment uses it (ResultMessage says
        /// so). The row above it is shown next; with none left the entry opens.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (dbahDataGridView1.SelectedRow == null)
                    return;
                // False means the account was kept; ResultMessage carries the reason shown to the
                // user.
                if (objDataManipulation.DeleteSpending(SpendingAccountId) == false)
                {
                    MessageBox.Show(objDataManipulation.ResultMessage, "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The last account is gone: the grid is filled again, now empty, and the entry
                // opens for a first one.
                if (objDataManipulation.CheckSpendings() == false)
                {
                    objFillGridview.FillSpendingAccountList(dbahDataGridView1);
                    NoAccountMode();
                    return;
                }
                // The neighbour is chosen while the deleted row is still listed, then that row goes; the
                // current cell is let go first, as removing its row would select the row after it.
                dbahDataGridView1.CurrentCell = null;
                // Example: with rows 0 to 3 and row 2 deleted, row 1 is chosen, row 2 leaves the
                // grid without reading the store again, and the rest move up.
                objDataManipulation.AfterDeleteGrid(editindex, dbahDataGridView1);
                dbahDataGridView1.Rows.RemoveAt(editindex);
                // ShowAccount moves editindex and SpendingAccountId to the newly chosen row, so a
                // further Delete acts on it.
                ShowAccount();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }
    }
}
