using System;
using System.Drawing;
using System.Windows.Forms;
using BusinessAccessLayer;
using DBAccessHelp;
using LanteLio;

namespace WindowsApplication9
{
    /// <summary>
    /// The providers (doctors, dentists, labs...) the bills are paid to: a list of them and the
    /// fields of the chosen one, entered and edited with New/Edit/Enter/Cancel.
    /// </summary>
    public partial class FrmProviders : FrmMain
    {
        private bool EditMode = false;
        private bool InsertMode = false;
        private FillGridView objFillGridview = new FillGridView();
        private DataManipulation objDataManipulation = new DataManipulation();
        private DropDownListManager objDropDownListManager = new DropDownListManager();
        private Logger oLogger = new Logger();
        private int editindex = 0;
        private int ProviderId;

        public FrmProviders()
        {
            InitializeComponent();
            // FrmMain scaled its own controls to the font when it was built (AutoScaleMode.Font);
            // the panel added here is scaled the same way, so it stays beside the task pane.
            panel1.Scale(new SizeF(CurrentAutoScaleDimensions.Width / 6F, CurrentAutoScaleDimensions.Height / 13F));
        }

        /// <summary>
        /// Fills the type list and the provider list and shows the first provider read-only. With
        /// no providers yet the form opens in entry mode.
        /// </summary>
        private void FrmProviders_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = "Medical Bills Plus - Providers Entry";
                objDropDownListManager.FillProviderType(cmbProviderType);
                objFillGridview.FillProviderList(dbahDataGridView1);
                if (objDataManipulation.CheckProviders() == false)
                {
                    NoProviderMode();
                    return;
                }
                objDataManipulation.EditMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1, 0);
                btnDelete.Enabled = true;
                ShowProvider();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// No provider exists: the entry is open for the first one.
        /// </summary>
        private void NoProviderMode()
        {
            InsertMode = true;
            EditMode = false;
            btnNew.Enabled = false;
            btnEdit.Enabled = false;
            btnDelete.Enabled = false;
            btnEnter.Enabled = true;
            btnCancel.Enabled = true;
            ClearTextBox();
            EnableControls(true);
            txtProviderName.Focus();
        }

        /// <summary>
        /// Choosing a row shows that provider, unless an entry is open.
        /// </summary>
        private void dbahDataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (InsertMode || EditMode)
                    return;
                ShowProvider();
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
                InsertMode = true;
                EditMode = false;
                objDataManipulation.NewMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1);
                btnDelete.Enabled = false;
                ClearTextBox();
                EnableControls(true);
                txtProviderName.Focus();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Opens the chosen provider for editing; with the blank last row chosen, the provider
        /// shown last is edited.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (dbahDataGridView1.SelectedRow == null)
                {
                    dbahDataGridView1.Rows[editindex].Selected = true;
                }
                MainEditMode = true;
                EditMode = true;
                InsertMode = false;
                btnCancel.Enabled = true;
                btnEnter.Enabled = true;
                btnNew.Enabled = false;
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                EnableControls(true);
                txtProviderName.Focus();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Saves the new or edited provider. A type typed in that is not in the list is added to
        /// the list first.
        /// </summary>
        private void btnEnter_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtProviderName.Text.Trim() == "")
                {
                    MessageBox.Show("Please Insert a Valid Provider Name", "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtProviderName.Focus();
                    return;
                }
                MainEditMode = false;
                bool added = InsertMode;
                string type = cmbProviderType.Text.Trim();
                if (type != "" && objDataManipulation.Checkvalue(cmbProviderType, type) == false)
                {
                    objDataManipulation.InsertProviderType(type);
                    objDropDownListManager.FillProviderType(cmbProviderType);
                }
                cmbProviderType.SelectedIndex = cmbProviderType.FindStringExact(type);
                int ProviderTypeId = 0;
                if (cmbProviderType.SelectedIndex > 0)
                {
                    ProviderTypeId = Convert.ToInt32(cmbProviderType.SelectedKeyValue<long, string>());
                }
                if (EditMode == true)
                {
                    objDataManipulation.UpdateProvider(ProviderId, txtProviderName.Text, txtAddress.Text, txtCity.Text, txtState.Text,
                        txtZip.Text, txtPhone.Text, txtFax.Text, txtEmail.Text, txtSpecialty.Text, ProviderTypeId, txtFacility.Text, txtWebAddress.Text);
                    EditMode = false;
                }
                else if (InsertMode == true)
                {
                    objDataManipulation.InsertProvider(txtProviderName.Text, txtAddress.Text, txtCity.Text, txtState.Text,
                        txtZip.Text, txtPhone.Text, txtFax.Text, txtEmail.Text, txtSpecialty.Text, ProviderTypeId, txtFacility.Text, txtWebAddress.Text);
                    InsertMode = false;
                }
                objFillGridview.FillProviderList(dbahDataGridView1);
                // The list is in id order, so a new provider is the last row.
                int IndexNewRow = added ? dbahDataGridView1.DataMembers.Count - 1 : editindex;
                objDataManipulation.EditMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1, IndexNewRow);
                btnDelete.Enabled = true;
                ShowProvider();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Leaves the entry and shows the provider shown before. With no providers at all the
        /// form stays in entry mode.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (objDataManipulation.CheckProviders() == false)
                {
                    btnEdit.Enabled = false;
                    return;
                }
                MainEditMode = false;
                InsertMode = false;
                EditMode = false;
                objDataManipulation.EditMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1, editindex);
                btnDelete.Enabled = true;
                ShowProvider();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the chosen provider; a provider a bill uses is kept and the reason shown.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                IDataRow datarow = dbahDataGridView1.SelectedRow;
                if (datarow == null) return;
                int index = dbahDataGridView1.SelectedRows[0].Index;
                if (objDataManipulation.DeleteProvider(Convert.ToInt32(datarow.GetValue(Provider.Fields[Provider.Columns.ProviderId]))) == false)
                {
                    MessageBox.Show(objDataManipulation.ResultMessage, "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (objDataManipulation.CheckProviders() == false)
                {
                    objFillGridview.FillProviderList(dbahDataGridView1);
                    NoProviderMode();
                    return;
                }
                // The neighbour is chosen while the deleted row is still listed, then that row goes; the
                // current cell is let go first, as removing its row would select the row after it.
                dbahDataGridView1.CurrentCell = null;
                objDataManipulation.AfterDeleteGrid(index, dbahDataGridView1);
                dbahDataGridView1.Rows.RemoveAt(index);
                ShowProvider();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Copies the selected grid row into the fields, read-only; the blank last row leaves them
        /// as they are.
        /// </summary>
        private void ShowProvider()
        {
            IDataRow datarow = dbahDataGridView1.SelectedRow;
            if (datarow == null) return;
            editindex = dbahDataGridView1.SelectedRows[0].Index;
            ProviderId = Convert.ToInt32(datarow.GetValue(Provider.Fields[Provider.Columns.ProviderId]));
            txtProviderName.Text = datarow.GetFormattedValue(Provider.Fields[Provider.Columns.ProviderName]);
            txtAddress.Text = datarow.GetFormattedValue(Provider.Fields[Provider.Columns.Address]);
            txtCity.Text = datarow.GetFormattedValue(Provider.Fields[Provider.Columns.City]);
            txtState.Text = datarow.GetFormattedValue(Provider.Fields[Provider.Columns.State]);
            txtZip.Text = datarow.GetFormattedValue(Provider.Fields[Provider.Columns.Zip]);
            txtPhone.Text = datarow.GetFormattedValue(Provider.Fields[Provider.Columns.Phone]);
            txtFax.Text = datarow.GetFormattedValue(Provider.Fields[Provider.Columns.Fax]);
            txtEmail.Text = datarow.GetFormattedValue(Provider.Fields[Provider.Columns.Email]);
            txtSpecialty.Text = datarow.GetFormattedValue(Provider.Fields[Provider.Columns.Specialty]);
            cmbProviderType.SelectedIndex = cmbProviderType.FindStringExact(datarow.GetFormattedValue(Provider.Fields[Provider.Columns.ProviderTypeId]));
            txtFacility.Text = datarow.GetFormattedValue(Provider.Fields[Provider.Columns.Facility]);
            txtWebAddress.Text = datarow.GetFormattedValue(Provider.Fields[Provider.Columns.Url]);
            EnableControls(false);
        }

        private void ClearTextBox()
        {
            foreach (Control c in panel1.Controls)
            {
                if (c is TextBox) c.Text = "";
            }
            cmbProviderType.SelectedIndex = 0;
        }

        private void EnableControls(bool enable)
        {
            foreach (Control c in panel1.Controls)
            {
                if (c is TextBox) ((TextBox)c).ReadOnly = !enable;
            }
            cmbProviderType.Enabled = enable;
        }
    }
}
