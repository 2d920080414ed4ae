using System;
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
                if (objDataManipulation.CheckProviders() == true)
                {
                    dbahDataGridView1.Rows[0].Selected = true;
                    ShowProvider();
                    DisableControls();
                    btnEnter.Enabled = false;
                    btnCancel.Enabled = false;
                }
                else
                {
                    InsertMode = true;
                    btnEnter.Enabled = true;
                    btnCancel.Enabled = true;
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    EnableControls();
                    txtProviderName.Focus();
                }
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Choosing a row shows that provider, unless an entry is open.
        /// </summary>
        private void dbahDataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (MainEditMode) return;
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
                EnableControls();
                txtProviderName.Focus();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Opens the chosen provider for editing; with the blank new row chosen, the provider
        /// shown last is edited.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (dbahDataGridView1.SelectedRows[0].IsNewRow)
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
                EnableControls();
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
                int IndexNewRow = 0;
                if (dbahDataGridView1.Rows.Count > 1)
                {
                    IndexNewRow = dbahDataGridView1.SelectedRows[0].Index;
                }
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
                // The saved provider is the row that was selected; after an insert that was the
                // new row, which now holds it.
                objFillGridview.FillProviderList(dbahDataGridView1);
                objDataManipulation.EditMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1, IndexNewRow);
                btnDelete.Enabled = true;
                ShowProvider();
                DisableControls();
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
                DisableControls();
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
                objFillGridview.FillProviderList(dbahDataGridView1);
                if (objDataManipulation.CheckProviders() == false)
                {
                    InsertMode = true;
                    ClearTextBox();
                    EnableControls();
                    btnEnter.Enabled = true;
                    btnCancel.Enabled = true;
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    return;
                }
                objDataManipulation.AfterDeleteGrid(index, dbahDataGridView1);
                if (dbahDataGridView1.SelectedRow == null)
                {
                    dbahDataGridView1.Rows[0].Selected = true;
                }
                ShowProvider();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Copies the selected grid row into the fields; the blank new row leaves them as they are.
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
        }

        private void ClearTextBox()
        {
            foreach (Control c in pnlEntry.Controls)
            {
                if (c is TextBox) c.Text = "";
            }
            cmbProviderType.SelectedIndex = 0;
        }

        private void EnableControls()
        {
            pnlEntry.Enabled = true;
        }

        private void DisableControls()
        {
            pnlEntry.Enabled = false;
        }
    }
}
