/*
 * Keeps a list of insurers and, for the insurer shown, a list of its addresses; each list is
 * worked through New, Edit, Enter, Cancel and Delete buttons. Both lists are read into grids
 * through FillGridView and written through DataManipulation. After a save, cancel or delete the
 * code reselects a row by its remembered index and reads the fields back from that grid row.
 * ShowInsurance sets InsuranceId before it calls ShowAddresses, which lists addresses by that id,
 * so the insurer must be shown before its addresses. The mode flags, together with MainEditMode
 * from the base form, decide whether Enter inserts or updates, and they make grid clicks do
 * nothing while an entry is open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BusinessAccessLayer;
using Calculator;
using DBAccessHelp;
using LanteLio;

namespace WindowsApplication9
{
    /// <summary>
    /// The insurers the family members are covered by: a list of them, the fields of the chosen one
    /// (its amounts in calculator boxes), and below them the chosen insurer's addresses in a second
    /// list with fields of their own. Each part is entered and edited with New/Edit/Enter/Cancel and
    /// shows its values in labels while it is locked.
    /// </summary>
    public partial class FrmInsurance : FrmMain
    {
        /// <summary>
        /// EditMode and InsertMode tell btnEnter_Click whether to update the insurer with
        /// InsuranceId or insert a new one. ShowInsurance clears both.
        /// </summary>
        private bool EditMode = false;
        private bool InsertMode = false;
        /// <summary>
        /// The same pair for the address part, read by btnAddrEnter_Click. btnAddrCancel_Click
        /// clears both.
        /// </summary>
        private bool AddrEditMode = false;
        private bool AddrInsertMode = false;
        private FillGridView objFillGridview = new FillGridView();
        /// <summary>
        /// Does the storage work: inserts, updates and deletes, the Check calls that tell whether
        /// rows exist, and the helpers that set the New/Edit/Enter/Cancel buttons.
        /// </summary>
        private DataManipulation objDataManipulation = new DataManipulation();
        private General objgeneral = new General();
        private Logger oLogger = new Logger();
        /// <summary>
        /// Row index of the insurer shown. ShowInsurance sets it from the selection, and Edit,
        /// Enter and Cancel reselect it, so the highlight matches the fields even if the selection
        /// moved without a click (arrow keys raise no CellClick).
        /// </summary>
        private int editindex = 0;
        /// <summary>
        /// The same for the address grid. ShowAddress sets it, and it goes back to 0 when the
        /// insurer has no addresses.
        /// </summary>
        private int addrindex = 0;
        /// <summary>
        /// Key of the insurer shown, set only in ShowInsurance. It is used to update and delete the
        /// insurer and to list and attach its addresses.
        /// </summary>
        private int InsuranceId;
        /// <summary>
        /// Key of the address shown, set in ShowAddress and passed to the address update and
        /// delete.
        /// </summary>
        private int AddressId;

        public FrmInsurance()
        {
            InitializeComponent();
            // FrmMain scaled its own controls to the font when it was built (AutoScaleMode.Font);
            // the controls added here are scaled the same way, so they stay beside the task pane.
            SizeF scale = new SizeF(CurrentAutoScaleDimensions.Width / 6F, CurrentAutoScaleDimensions.Height / 13F);
            // With a font whose average character is 7 by 15 pixels, the factor is 7/6 by 15/13,
            // about 1.17 by 1.15. At 6 by 13 the factor is 1 and nothing changes.
            foreach (Control control in new Control[] { dbahDataGridView1, panel1, grpAddresses })
            {
                control.Scale(scale);
            }
        }

        /// <summary>
        /// Fills the insurer list and shows the first insurer read-only with its addresses. With no
        /// insurers yet the form opens in entry mode.
        /// </summary>
        private void FrmInsurance_Load(object sender, EventArgs e)
        {
            try
            {
                objFillGridview.FillInsuranceList(dbahDataGridView1);
                // Row 0 is selected by hand because ShowInsurance reads the selected row and
                // throws if there is none.
                if (objDataManipulation.CheckInsurance() == true)
                {
                    dbahDataGridView1.Rows[0].Selected = true;
                    ShowInsurance();
                }
                else
                {
                    // Here Enter inserts because InsertMode is set. A later Cancel finds no
                    // insurer and only empties the fields.
                    InsertMode = true;
                    btnCancel.Enabled = true;
                    btnEnter.Enabled = true;
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    objFillGridview.FillInsuranceAddressList(dbahDataGridView2, 0);
                    AddrButtons(false, false);
                    AddrDisableControls();
                    mainEnableControls();
                    txtInsuranceName.Focus();
                }
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Choosing a row shows that insurer and its addresses, unless an entry is open.
        /// </summary>
        private void dbahDataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The address buttons also set MainEditMode, so a click here during either entry
                // is ignored and the typed values are kept.
                if (MainEditMode || dbahDataGridView1.SelectedRow == null) return;
                ShowInsurance();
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
                MainEditMode = true;
                // EditMode is cleared so that Enter takes the insert branch.
                InsertMode = true;
                EditMode = false;
                objDataManipulation.NewMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1);
                btnDelete.Enabled = false;
                // A new insurer has no addresses until it is saved.
                objFillGridview.FillInsuranceAddressList(dbahDataGridView2, 0);
                AddrButtons(false, false);
                // Clearing the address inputs and copying them to the labels leaves the address
                // part empty, instead of showing the last insurer's address.
                AddrClearTextBox();
                AddrTextToLabel();
                mainClearTextBox();
                mainEnableControls();
                txtInsuranceName.Focus();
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
                // Edit works on the insurer in the boxes, which is row editindex, so the selection
                // is put back on that row before the boxes are opened.
                dbahDataGridView1.Rows[editindex].Selected = true;
                MainEditMode = true;
                EditMode = true;
                InsertMode = false;
                btnCancel.Enabled = true;
                btnEnter.Enabled = true;
                btnNew.Enabled = false;
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                // All address buttons are locked, so no address can be added or changed while its
                // insurer is being edited.
                AddrButtons(false, false);
                mainEnableControls();
                txtInsuranceName.Focus();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Saves the new or edited insurer and shows it as stored; an insurer needs a name.
        /// </summary>
        private void btnEnter_Click(object sender, EventArgs e)
        {
            try
            {
                // Because of Trim, a name made only of spaces counts as empty. In that case
                // nothing is saved and the entry stays open.
                if (txtInsuranceName.Text.Trim() == "")
                {
                    MessageBox.Show("Please Insert a Valid Insurance Name", "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtInsuranceName.Focus();
                    return;
                }
                MainEditMode = false;
                // If neither flag is set, nothing is written: the grid is only refilled and row
                // editindex is shown again.
                if (EditMode == true)
                {
                    // The six amounts go through objgeneral.currency before they are stored; the
                    // other fields are passed as typed.
                    objDataManipulation.UpdateInsurance(InsuranceId, txtInsuranceName.Text, txtAddress.Text, txtCity.Text, txtState.Text, txtZip.Text,
                        txtPhone.Text, txtFax.Text, txtEmail.Text, txtWebAddress.Text, txtEligibilityPhone.Text, txtPrecertPhone.Text,
                        objgeneral.currency(txtStdDeductible.Text), objgeneral.currency(txtStdMaxOutOfPocket.Text), objgeneral.currency(txtStdCopay.Text),
                        objgeneral.currency(txtFmlyDeductible.Text), objgeneral.currency(txtFmlyMaxOutOfPocket.Text), objgeneral.currency(txtFmlyCopay.Text));
                    EditMode = false;
                }
                else if (InsertMode == true)
                {
                    objDataManipulation.InsertInsurance(txtInsuranceName.Text, txtAddress.Text, txtCity.Text, txtState.Text, txtZip.Text,
                        txtPhone.Text, txtFax.Text, txtEmail.Text, txtWebAddress.Text, txtEligibilityPhone.Text, txtPrecertPhone.Text,
                        objgeneral.currency(txtStdDeductible.Text), objgeneral.currency(txtStdMaxOutOfPocket.Text), objgeneral.currency(txtStdCopay.Text),
                        objgeneral.currency(txtFmlyDeductible.Text), objgeneral.currency(txtFmlyMaxOutOfPocket.Text), objgeneral.currency(txtFmlyCopay.Text));
                    // The list comes in insertion order, so the new insurer takes the place of the
                    // blank last row.
                    editindex = dbahDataGridView1.Rows.Count - 1;
                    // For example, with three insurers listed Rows.Count is 4, so editindex
                    // becomes 3, the fourth row after the refill.
                    InsertMode = false;
                }
                // Refilled after either branch so the grid holds the stored row. ShowInsurance
                // then reads the fields back from that row, not from the boxes.
                objFillGridview.FillInsuranceList(dbahDataGridView1);
                dbahDataGridView1.Rows[editindex].Selected = true;
                ShowInsurance();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Leaves the entry and shows the insurer shown before; with no insurers at all the fields
        /// are emptied and the form stays in entry mode.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                MainEditMode = false;
                // With no insurer stored, InsertMode stays set and the buttons are left as they
                // were, so the form stays ready to insert.
                if (objDataManipulation.CheckInsurance() == false)
                {
                    mainClearTextBox();
                    return;
                }
                // The grid is not refilled. ShowInsurance copies the stored values of row
                // editindex back over whatever was typed.
                dbahDataGridView1.Rows[editindex].Selected = true;
                ShowInsurance();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the chosen insurer with its addresses; one a family member or a document uses is
        /// kept and the reason shown. With no insurer left the screen starts a new one.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (dbahDataGridView1.SelectedRow == null) return;
                // A refused delete leaves the grid, the selection and the fields unchanged.
                if (objDataManipulation.DeleteInsurance(InsuranceId) == false)
                {
                    MessageBox.Show(objDataManipulation.ResultMessage, "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // At this point editindex still holds the index of the deleted row, and that is
                // the value AfterDeleteGrid receives.
                objFillGridview.FillInsuranceList(dbahDataGridView1);
                if (objDataManipulation.CheckInsurance() == false)
                {
                    // Starting New clears the insurer fields and the address part, ready for the
                    // first insurer.
                    btnNew_Click(sender, e);
                    return;
                }
                // The grid is filled again without the deleted row, so the row that followed the first one is row 0.
                if (editindex != 0)
                    objDataManipulation.AfterDeleteGrid(editindex, dbahDataGridView1);
                // If nothing ends up selected, the first row is taken so that ShowInsurance has a
                // row to read.
                if (dbahDataGridView1.SelectedRow == null)
                {
                    dbahDataGridView1.Rows[0].Selected = true;
                }
                ShowInsurance();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Shows the insurer of the selected row as stored, locked, with its first address.
        /// </summary>
        private void ShowInsurance()
        {
            // A row must be selected. Without one the reads below throw, and the caller's catch
            // logs the error.
            IDataRow datarow = dbahDataGridView1.SelectedRow;
            editindex = dbahDataGridView1.SelectedRows[0].Index;
            // Set before ShowAddresses(0) below, which lists addresses by this id.
            InsuranceId = Convert.ToInt32(datarow.GetValue(Insurance.Fields[Insurance.Columns.InsuranceId]));
            txtInsuranceName.Text = datarow.GetFormattedValue(Insurance.Fields[Insurance.Columns.InsuranceName]);
            txtAddress.Text = datarow.GetFormattedValue(Insurance.Fields[Insurance.Columns.Address]);
            txtCity.Text = datarow.GetFormattedValue(Insurance.Fields[Insurance.Columns.City]);
            txtState.Text = datarow.GetFormattedValue(Insurance.Fields[Insurance.Columns.State]);
            txtZip.Text = datarow.GetFormattedValue(Insurance.Fields[Insurance.Columns.Zip]);
            txtPhone.Text = datarow.GetFormattedValue(Insurance.Fields[Insurance.Columns.Phone]);
            txtFax.Text = datarow.GetFormattedValue(Insurance.Fields[Insurance.Columns.Fax]);
            txtEmail.Text = datarow.GetFormattedValue(Insurance.Fields[Insurance.Columns.Email]);
            txtWebAddress.Text = datarow.GetFormattedValue(Insurance.Fields[Insurance.Columns.UrlAddr]);
            txtEligibilityPhone.Text = datarow.GetFormattedValue(Insurance.Fields[Insurance.Columns.EligibilityPhone]);
            txtPrecertPhone.Text = datarow.GetFormattedValue(Insurance.Fields[Insurance.Columns.PrecertPhone]);
            txtStdDeductible.Text = datarow.GetFormattedValue(Insurance.Fields[Insurance.Columns.StdDeductible]);
            txtStdMaxOutOfPocket.Text = datarow.GetFormattedValue(Insurance.Fields[Insurance.Columns.StdMaxOutOfPocket]);
            txtStdCopay.Text = datarow.GetFormattedValue(Insurance.Fields[Insurance.Columns.StdCopay]);
            txtFmlyDeductible.Text = datarow.GetFormattedValue(Insurance.Fields[Insurance.Columns.FmlyDeductible]);
            txtFmlyMaxOutOfPocket.Text = datarow.GetFormattedValue(Insurance.Fields[Insurance.Columns.FmlyMaxOutOfPocket]);
            txtFmlyCopay.Text = datarow.GetFormattedValue(Insurance.Fields[Insurance.Columns.FmlyCopay]);
            // All three flags are cleared here, so every path that ends in ShowInsurance leaves
            // the insurer part in view mode.
            InsertMode = EditMode = MainEditMode = false;
            objDataManipulation.EditMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1, editindex);
            btnDelete.Enabled = true;
            // The boxes are filled first so the labels copy the stored values; then the labels are
            // shown in place of the inputs.
            TextBoxToLabel();
            mainDisableControls();
            // Index 0 shows the first address of this insurer, whichever address was shown before.
            ShowAddresses(0);
        }

        #region Addresses

        private void dbahDataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The same guard as the insurer grid: during any entry, a click here does not
                // replace the typed address.
                if (MainEditMode || dbahDataGridView2.SelectedRow == null) return;
                ShowAddress();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        private void btnAddrNew_Click(object sender, EventArgs e)
        {
            try
            {
                // MainEditMode is set so that neither grid reacts to clicks during the address
                // entry.
                MainEditMode = true;
                AddrInsertMode = true;
                AddrEditMode = false;
                objDataManipulation.NewMode(btnAddrNew, btnAddrEdit, btnAddrEnter, btnAddrCancel, dbahDataGridView2);
                btnAddrDelete.Enabled = false;
                // The insurer buttons are locked too, because the new address is stored under
                // InsuranceId, which must not change before Enter.
                btnNew.Enabled = btnEdit.Enabled = btnDelete.Enabled = false;
                AddrClearTextBox();
                AddrEnableControls();
                txtAddrName.Focus();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        private void btnAddrEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // The selection is put back on the address in the boxes, in case it moved without
                // a click.
                dbahDataGridView2.Rows[addrindex].Selected = true;
                MainEditMode = true;
                AddrEditMode = true;
                AddrInsertMode = false;
                // Only Enter and Cancel stay enabled for the address.
                AddrButtons(false, true);
                btnNew.Enabled = btnEdit.Enabled = btnDelete.Enabled = false;
                AddrEnableControls();
                txtAddrName.Focus();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Saves the new or edited address of the chosen insurer and shows it as stored.
        /// </summary>
        private void btnAddrEnter_Click(object sender, EventArgs e)
        {
            try
            {
                MainEditMode = false;
                if (AddrEditMode == true)
                {
                    objDataManipulation.UpdateInsuranceAddress(AddressId, InsuranceId, txtAddrName.Text, txtAddrPhone.Text, txtAddrEmail.Text, txtAddrFax.Text, txtAddrMemo.Text);
                    AddrEditMode = false;
                }
                else if (AddrInsertMode == true)
                {
                    objDataManipulation.InsertInsuranceAddress(InsuranceId, txtAddrName.Text, txtAddrPhone.Text, txtAddrEmail.Text, txtAddrFax.Text, txtAddrMemo.Text);
                    // The index is taken before ShowAddresses refills the grid, so it comes from
                    // the row count of the list as it stood before the insert.
                    addrindex = dbahDataGridView2.Rows.Count - 1;
                    AddrInsertMode = false;
                }
                // EndAddrEntry unlocks the insurer buttons that were locked when the address entry
                // began.
                EndAddrEntry();
                ShowAddresses(addrindex);
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        private void btnAddrCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // With all three flags cleared, ShowAddresses reloads the address at addrindex and
                // drops what was typed.
                MainEditMode = AddrInsertMode = AddrEditMode = false;
                EndAddrEntry();
                ShowAddresses(addrindex);
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        private void btnAddrDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (dbahDataGridView2.SelectedRow == null) return;
                // The list is read again and the row before the deleted one is shown: addrindex 2
                // gives 1, and 0 stays 0.
                objDataManipulation.DeleteInsuranceAddress(AddressId);
                ShowAddresses(Math.Max(addrindex - 1, 0));
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Unlocks the insurer's buttons and highlights the insurer shown again, as a row clicked
        /// during the address entry was ignored.
        /// </summary>
        private void EndAddrEntry()
        {
            // editindex passes back the row of the insurer still in the boxes, which did not
            // change during the address entry.
            objDataManipulation.EditMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1, editindex);
            btnDelete.Enabled = true;
        }

        /// <summary>
        /// Lists the chosen insurer's addresses and shows the one at index, locked; with none the
        /// address fields stay empty and only New is offered.
        /// </summary>
        private void ShowAddresses(int index)
        {
            // The grid holds only the rows of InsuranceId. While a new insurer is being entered, 0
            // is passed instead.
            objFillGridview.FillInsuranceAddressList(dbahDataGridView2, InsuranceId);
            // Both checks must hold: some address exists at all, and some address belongs to this
            // insurer.
            if (objDataManipulation.CheckInsuranceAddress() && objDataManipulation.CheckAddressInsur(InsuranceId))
            {
                // The button helper receives index. ShowAddress then reads whichever row is
                // selected and sets addrindex and AddressId from it.
                objDataManipulation.EditMode(btnAddrNew, btnAddrEdit, btnAddrEnter, btnAddrCancel, dbahDataGridView2, index);
                btnAddrDelete.Enabled = true;
                ShowAddress();
            }
            else
            {
                // Only New stays enabled, and addrindex goes back to 0 for the next Enter or
                // Cancel.
                AddrButtons(true, false);
                AddrClearTextBox();
                addrindex = 0;
            }
            // Runs on both branches. After ShowAddress it copies the same values again; with no
            // address it shows empty labels.
            AddrTextToLabel();
            AddrDisableControls();
        }

        private void ShowAddress()
        {
            IDataRow datarow = dbahDataGridView2.SelectedRow;
            addrindex = dbahDataGridView2.SelectedRows[0].Index;
            AddressId = Convert.ToInt32(datarow.GetValue(InsuranceAddress.Fields[InsuranceAddress.Columns.AddressId]));
            txtAddrName.Text = datarow.GetFormattedValue(InsuranceAddress.Fields[InsuranceAddress.Columns.Name]);
            txtAddrPhone.Text = datarow.GetFormattedValue(InsuranceAddress.Fields[InsuranceAddress.Columns.Phone]);
            txtAddrEmail.Text = datarow.GetFormattedValue(InsuranceAddress.Fields[InsuranceAddress.Columns.Email]);
            txtAddrFax.Text = datarow.GetFormattedValue(InsuranceAddress.Fields[InsuranceAddress.Columns.Fax]);
            txtAddrMemo.Text = datarow.GetFormattedValue(InsuranceAddress.Fields[InsuranceAddress.Columns.Memo]);
            AddrTextToLabel();
        }

        /// <summary>
        /// New alone (view) or Enter and Cancel alone (entry) of the address buttons; both false
        /// locks them all while the insurer itself is entered.
        /// </summary>
        private void AddrButtons(bool view, bool entry)
        {
            btnAddrNew.Enabled = view;
            // Edit and Delete are off in every case here. When an address is shown, ShowAddresses
            // turns Delete on afterwards.
            btnAddrEdit.Enabled = btnAddrDelete.Enabled = false;
            btnAddrEnter.Enabled = btnAddrCancel.Enabled = entry;
        }

        #endregion

        #region Inputs and their labels

        /// <summary>
        /// The input and label arrays are matched by position, so an input added to one array needs
        /// its label at the same place in the other. Each read of these properties builds a new
        /// array.
        /// </summary>
        private Control[] MainInputs { get { return new Control[] { txtInsuranceName, txtAddress, txtCity, txtState, txtZip, txtPhone, txtFax, txtEmail, txtWebAddress, txtEligibilityPhone, txtPrecertPhone, txtStdDeductible, txtStdMaxOutOfPocket, txtStdCopay, txtFmlyDeductible, txtFmlyMaxOutOfPocket, txtFmlyCopay }; } }
        private Control[] MainLabels { get { return new Control[] { lbrInsuranceName, lbrAddress, lbrCity, lbrState, lbrZip, lbrPhone, lbrFax, lbrEmail, lbrWebAddress, lbrEligibilityPhone, lbrPrecertPhone, lbrStdDeductible, lbrStdMaxOutOfPocket, lbrStdCopay, lbrFmlyDeductible, lbrFmlyMaxOutOfPocket, lbrFmlyCopay }; } }
        private Control[] AddrInputs { get { return new Control[] { txtAddrName, txtAddrPhone, txtAddrEmail, txtAddrFax, txtAddrMemo }; } }
        private Control[] AddrLabels { get { return new Control[] { lbrAddrName, lbrAddrPhone, lbrAddrEmail, lbrAddrFax, lbrAddrMemo }; } }

        /// <summary>
        /// The helpers on FrmPayments take the paired arrays. The Disable helpers pass true and the
        /// Enable helpers pass false.
        /// </summary>
        private void TextBoxToLabel() { FrmPayments.CopyToLabels(MainInputs, MainLabels); }
        private void mainEnableControls() { FrmPayments.ShowLabels(MainInputs, MainLabels, false); }
        private void mainDisableControls() { FrmPayments.ShowLabels(MainInputs, MainLabels, true); }
        private void mainClearTextBox() { ClearInputs(MainInputs); }
        private void AddrTextToLabel() { FrmPayments.CopyToLabels(AddrInputs, AddrLabels); }
        private void AddrEnableControls() { FrmPayments.ShowLabels(AddrInputs, AddrLabels, false); }
        private void AddrDisableControls() { FrmPayments.ShowLabels(AddrInputs, AddrLabels, true); }
        private void AddrClearTextBox() { ClearInputs(AddrInputs); }

        /// <summary>
        /// Calculator boxes are set to "$0.00" and every other input to an empty string.
        /// </summary>
        private static void ClearInputs(Control[] inputs)
        {
            foreach (Control input in inputs)
                input.Text = input is CalculatorBox ? "$0.00" : "";
        }

        #endregion
    }
}
