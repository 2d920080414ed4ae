/*
 * Runs the prescription bill screen on top of FrmPayments: a grid of the person's prescriptions,
 * the chosen one's fields, and three payment sections tied to it through BillId. Every change of
 * selection goes through UpdateOnCancelAfterEdit, which refills the grid, records editindex and
 * PrescriptionBillId, loads the fields and locks them behind labels. New, Edit, Enter and Cancel
 * move between that locked view and an entry state held in InsertMode, EditMode and the base's
 * MainEditMode. A section's New first saves a pending prescription so its rows have a bill to
 * belong to, and a section Enter that leaves entry writes the new total owed back to the
 * prescription. The main-panel handlers catch exceptions and log them.
 */
using System;
using System.Windows.Forms;
using BusinessAccessLayer;
using DBAccessHelp;
using LanteLio;

namespace WindowsApplication9
{
    /// <summary>
    /// The Prescription Bill screen: the person's prescriptions (medical_bill rows with flag 1) in the
    /// grid, the chosen one in the fields above it, and its payments in the sections of FrmPayments,
    /// stored against the prescription (BillId).
    /// </summary>
    public partial class FrmPrescriptions : FrmPayments
    {
        /// <summary>
        /// New sets InsertMode, Edit sets EditMode, and UpdateOnCancelAfterEdit clears both, so at
        /// most one is true; SavePending reads them to tell whether prescription input is still
        /// unsaved.
        /// </summary>
        private bool EditMode = false;
        private bool InsertMode = false;
        private FillGridView objFillGridview = new FillGridView();
        private DataManipulation objDataManipulation = new DataManipulation();
        private DropDownListManager objDropDownListManager = new DropDownListManager();
        private General objgeneral = new General();
        private Logger oLogger = new Logger();
        /// <summary>
        /// Grid index of the prescription shown last; Edit, Cancel and SaveTotalOwed reselect this
        /// row after the grid is refilled.
        /// </summary>
        private int editindex = 0;

        public FrmPrescriptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the person's first prescription, or goes straight to entry when there is none.
        /// </summary>
        private void FrmPrescriptions_Load(object sender, EventArgs e)
        {
            try
            {
                ChangeScreenResolution();
                objDataManipulation.CheckNullPersonNameForPrescription();
                objDropDownListManager.FillProvider(cmbProvider);
                objDropDownListManager.FillPersonInsurance(cmbInsurance, objDataManipulation.PersonName);
                objDropDownListManager.FillSpending(cmbSpendingAccount);
                objDropDownListManager.FillSpending(cmbRmbSpending);
                objFillGridview.FillPrescriptionBillList(dbahDataGridView1, objDataManipulation.PersonName);
                // Only when CheckPersonInsur is false does tabControl2 get tabControl2_Change for
                // its tab changes; otherwise no handler is attached here.
                if (objDataManipulation.CheckPersonInsur() == false)
                {
                    tabControl2.SelectedIndexChanged += new EventHandler(this.tabControl2_Change);
                }
                this.Text = "Medical Bills Plus - Prescription Bills Entry (" + objDataManipulation.PersonName + ")";
                // Row 0 is selected before UpdateOnCancelAfterEdit because that method reads the
                // index of the selected row.
                if (objDataManipulation.CheckPrescriptionBill() == true)
                {
                    dbahDataGridView1.Rows[0].Selected = true;
                    UpdateOnCancelAfterEdit();
                    OpenEmptySections();
                }
                else
                {
                    btnNew_Click_1(sender, e);
                    MainEditMode = false;
                }
            }
            catch (Exception errorMessage)
            {
                oLogger.ObjLogger.Error(errorMessage.Message);
            }
        }

        private void btnNew_Click_1(object sender, EventArgs e)
        {
            try
            {
                MainEditMode = true;
                InsertMode = true;
                EditMode = false;
                objDataManipulation.NewMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1);
                // Id 0 empties the section grids until the prescription is saved.
                objFillGridview.FillMedicalBillPaymentList(dbahDataGridView2, objDataManipulation.PersonName, 0, lblPaymentCount);
                objFillGridview.FillMedicalBillInsuranceList(dbahDataGridView3, objDataManipulation.PersonName, 0);
                objFillGridview.FillMedicalBillSpendingList(dbahDataGridView4, objDataManipulation.PersonName, 0);
                // A new prescription's sections are locked, with New and Edit on and Enter and
                // Cancel off; their New runs SavePending, so a section row can only start once the
                // prescription is stored.
                btnsMyNew.Enabled = btnsMyEdit.Enabled = btnSpenNew.Enabled = btnSpenEdit.Enabled = btnInsNew.Enabled = btnInsEdit.Enabled = true;
                btnsMyEnter.Enabled = btnsMyCancel.Enabled = btnSpenEnter.Enabled = btnSpenCancel.Enabled = btnInsEnter.Enabled = btnInsCancel.Enabled = false;
                mainEnableControls();
                mainClearTextBox();
                MyClearTextBox();
                SpenClearTextBox();
                InsClearTextBox();
                MyTextToLabel();
                MyDisableControls();
                SpenTextToLabel();
                SpenDisableControls();
                InsTextToLabel();
                InsDisableControls();
                ClearTotal();
                // The three section totals are reset as text, in the same "$0.00" form the totals
                // use.
                Mytotal = "$0.00";
                InsurancePaymentTotal = "$0.00";
                SpendingTot = "$0.00";
                txtPrescriptionName.Focus();
            }
            catch (Exception errorMessage)
            {
                oLogger.ObjLogger.Error(errorMessage.Message);
            }
        }

        private void btnEdit_Click_1(object sender, EventArgs e)
        {
            try
            {
                // When the blank last row is chosen there is no SelectedRow, so the prescription
                // shown last (editindex) is selected again and that one is edited.
                if (dbahDataGridView1.SelectedRow == null)
                {
                    objDataManipulation.SelectRemoveGrid(dbahDataGridView1);
                    dbahDataGridView1.Rows[editindex].Selected = true;
                }
                MainEditMode = true;
                mainEnableControls();
                EditMode = true;
                InsertMode = false;
                btnCancel.Enabled = true;
                btnEnter.Enabled = true;
                btnNew.Enabled = false;
                btnEdit.Enabled = false;
                txtPrescriptionName.Focus();
            }
            catch (Exception errorMessage)
            {
                oLogger.ObjLogger.Error(errorMessage.Message);
            }
        }

        /// <summary>
        /// Saves the prescription (flag 1) with the total owed Calc gives, then shows it as stored.
        /// </summary>
        private void btnEnter_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Calc runs first so txtTotalOwned is current for the negative check and for the
                // value stored below.
                Calc();
                if (txtPrescriptionName.Text.Trim() == "")
                {
                    MessageBox.Show("Please Insert a Valid Prescription Name", "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtPrescriptionName.Focus();
                    return;
                }
                // Cost is compared as text against the box's zero display "0.00".
                if (txtCost.Text == "0.00")
                {
                    MessageBox.Show("Please enter a value greater than zero for cost", "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtCost.Focus();
                    return;
                }
                // A minus sign anywhere in the total owed asks the user; No ends the save with the
                // entry still open.
                if (txtTotalOwned.Text.Contains("-"))
                {
                    DialogResult result = MessageBox.Show("Total Owed is Negative", "Medical Bills Plus", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (result == DialogResult.No)
                    {
                        return;
                    }
                }
                // With neither mode set nothing is written and the selected row is only reshown.
                if (EditMode == true)
                {
                    UpdatePrescription();
                }
                else if (InsertMode == true)
                {
                    // The total owed has its "$" stripped before currency(); ProviderId gives 0
                    // when no provider is chosen, and PersonId looks the person up by name.
                    objDataManipulation.InsertPrescriptionBill(PersonId(), "", txtPrescriptionName.Text, Convert.ToDateTime(dtpPrescriptionDate.Text),
                        objgeneral.currency(txtCost.Text), objgeneral.currency(txtTotalOwned.Text.Replace("$", "")), ProviderId(), txtNotes.Text, objgeneral.currency(txtAmtAdjusted.Text));
                    // The new prescription is the last row, above the blank one.
                    objFillGridview.FillPrescriptionBillList(dbahDataGridView1, objDataManipulation.PersonName);
                    objDataManipulation.SelectRemoveGrid(dbahDataGridView1);
                    dbahDataGridView1.Rows[dbahDataGridView1.Rows.Count - 2].Selected = true;
                }
                // This clears InsertMode and EditMode; SavePending takes that as proof the save
                // went through, while any early return above leaves them set.
                UpdateOnCancelAfterEdit();
                OpenEmptySections();
            }
            catch (Exception errorMessage)
            {
                oLogger.ObjLogger.Error(errorMessage.Message);
            }
        }

        /// <summary>
        /// Goes back to the prescription chosen last, as stored; with none there is nothing to go
        /// back to and the entry stays open.
        /// </summary>
        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            try
            {
                // With no prescriptions stored, Cancel has nothing to show, so the entry stays
                // open and only Edit is turned off.
                if (objDataManipulation.CheckPrescriptionBill() == false)
                {
                    btnEdit.Enabled = false;
                    return;
                }
                // Reselecting editindex and reloading from the stored data drops whatever was
                // typed.
                objDataManipulation.SelectRemoveGrid(dbahDataGridView1);
                dbahDataGridView1.Rows[editindex].Selected = true;
                UpdateOnCancelAfterEdit();
            }
            catch (Exception errorMessage)
            {
                oLogger.ObjLogger.Error(errorMessage.Message);
            }
        }

        /// <summary>
        /// Deletes the chosen prescription unless it has payments, which DeleteMedicalBill names. The
        /// one above it is shown next; with none left the screen starts a new one.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                IDataRow datarow = dbahDataGridView1.SelectedRow;
                if (datarow == null) return;
                // A non-empty message means the prescription was kept; an empty one means it is
                // deleted.
                string message = objDataManipulation.DeleteMedicalBill(Convert.ToInt32(datarow.GetValue(MedicalBill.Fields[MedicalBill.Columns.MedicalBillId])), "prescription");
                if (message != "")
                {
                    MessageBox.Show(message, "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // If that was the last prescription, the grid is refilled empty and New opens
                // entry for a fresh one.
                if (objDataManipulation.CheckPrescriptionBill() == false)
                {
                    objFillGridview.FillPrescriptionBillList(dbahDataGridView1, objDataManipulation.PersonName);
                    btnNew_Click_1(sender, e);
                    return;
                }
                // The grid is not refilled yet, so the selected row is still the deleted one:
                // deleting row 3 shows row 2, while deleting row 0 keeps index 0, which after the
                // refill is the row that followed it.
                int index = Math.Max(dbahDataGridView1.SelectedRows[0].Index - 1, 0);
                objDataManipulation.SelectRemoveGrid(dbahDataGridView1);
                dbahDataGridView1.Rows[index].Selected = true;
                UpdateOnCancelAfterEdit();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        private void dbahDataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A click on the blank row is ignored; a click on a stored row reshows it as
                // stored and leaves any entry in progress.
                if (dbahDataGridView1.SelectedRow == null) return;
                UpdateOnCancelAfterEdit();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Shows the prescription of the selected grid row as stored, locked, with its sections; the
        /// row's index and id become editindex and PrescriptionBillId.
        /// </summary>
        protected override void UpdateOnCancelAfterEdit()
        {
            // The index is read before the refill so that the same position can be selected in the
            // new list.
            editindex = dbahDataGridView1.SelectedRows[0].Index;
            objFillGridview.FillPrescriptionBillList(dbahDataGridView1, objDataManipulation.PersonName);
            objDataManipulation.SelectRemoveGrid(dbahDataGridView1);
            dbahDataGridView1.Rows[editindex].Selected = true;
            IDataRow datarow = dbahDataGridView1.SelectedRow;
            // PrescriptionBillId is set before base.UpdateOnCancelAfterEdit runs at the end, so
            // BillId() already returns this prescription while the sections load.
            objDataManipulation.PrescriptionBillId = Convert.ToInt32(datarow.GetValue(MedicalBill.Fields[MedicalBill.Columns.MedicalBillId]));
            objDataManipulation.FillPrescriptionBillData(txtPrescriptionName, dtpPrescriptionDate, txtCost, txtTotalOwned, cmbProvider, txtNotes, txtAmtAdjusted);
            InsertMode = EditMode = MainEditMode = false;
            objDataManipulation.EditMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1, editindex);
            // The stored values are copied to the labels first and then the labels are shown in
            // place of the inputs.
            TextBoxToLabel();
            mainDisableControls();
            base.UpdateOnCancelAfterEdit();
        }

        /// <summary>
        /// A section with no rows for the prescription opens for entry; the others stay locked.
        /// </summary>
        private void OpenEmptySections()
        {
            // Each section is checked on its own against PrescriptionBillId, and each check also
            // receives that section's total label.
            if (objDataManipulation.CheckMedicalBillPayment(lblMyTot, objDataManipulation.PrescriptionBillId) == false)
            {
                MyInsertMode = true;
                btnsMyCancel.Enabled = btnsMyEnter.Enabled = true;
                btnsMyNew.Enabled = btnsMyEdit.Enabled = false;
                MyEnableControls();
            }
            if (objDataManipulation.CheckMedicalBillSpending(lblspenTot, objDataManipulation.PrescriptionBillId) == false)
            {
                SpnInsertMode = true;
                btnSpenCancel.Enabled = btnSpenEnter.Enabled = true;
                btnSpenNew.Enabled = btnSpenEdit.Enabled = false;
                SpenEnableControls();
            }
            if (objDataManipulation.CheckMedicalBillInsurance(lblInsTot, txtTotalDiscounts, objDataManipulation.PrescriptionBillId) == false)
            {
                InsInsertMode = true;
                btnInsCancel.Enabled = btnInsEnter.Enabled = true;
                btnInsNew.Enabled = btnInsEdit.Enabled = false;
                InsEnableControls();
            }
            // Calc runs after the sections are set, so the total owed reflects whatever totals
            // they show.
            Calc();
        }

        #region Sections

        // The sections store their rows against the prescription; a New first saves a prescription
        // being entered or edited, an Enter that saved a row stores the total owed it leaves.

        protected override int BillId()
        {
            // The sections ask this for the bill their rows belong to.
            return Convert.ToInt32(objDataManipulation.PrescriptionBillId);
        }

        /// <summary>
        /// The base New runs only when SavePending reports that the prescription is stored.
        /// </summary>
        protected override void btnsMyNew_Click(object sender, EventArgs e)
        {
            if (SavePending())
                base.btnsMyNew_Click(sender, e);
        }

        protected override void btnInsNew_Click(object sender, EventArgs e)
        {
            if (SavePending())
                base.btnInsNew_Click(sender, e);
        }

        protected override void btnSpenNew_Click(object sender, EventArgs e)
        {
            if (SavePending())
                base.btnSpenNew_Click(sender, e);
        }

        /// <summary>
        /// The total is saved only when the base Enter has left both section modes, that is, when a
        /// row was stored rather than refused.
        /// </summary>
        protected override void btnsMyEnter_Click(object sender, EventArgs e)
        {
            base.btnsMyEnter_Click(sender, e);
            if (!MyInsertMode && !MyEditMode)
                SaveTotalOwed();
        }

        protected override void btnInsEnter_Click(object sender, EventArgs e)
        {
            base.btnInsEnter_Click(sender, e);
            if (!InsInsertMode && !InsEditMode)
                SaveTotalOwed();
        }

        protected override void btnSpenEnter_Click(object sender, EventArgs e)
        {
            base.btnSpenEnter_Click(sender, e);
            if (!SpnInsertMode && !SpnEditMode)
                SaveTotalOwed();
        }

        /// <summary>
        /// In insert mode with an empty name, btnEnter_Click_1 returns early, InsertMode stays
        /// true, and false comes back, so the section's New never starts.
        /// </summary>
        private bool SavePending()
        {
            if (InsertMode || EditMode)
                btnEnter_Click_1(btnEnter, EventArgs.Empty);
            return !InsertMode && !EditMode;
        }

        /// <summary>
        /// Writes the prescription again with the total owed as the section Enter left it, then
        /// refills the grid and reselects editindex so the Total Owed column shows it; the fields
        /// above are not reloaded.
        /// </summary>
        private void SaveTotalOwed()
        {
            try
            {
                UpdatePrescription();
                objFillGridview.FillPrescriptionBillList(dbahDataGridView1, objDataManipulation.PersonName);
                objDataManipulation.SelectRemoveGrid(dbahDataGridView1);
                dbahDataGridView1.Rows[editindex].Selected = true;
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        #endregion

        private void UpdatePrescription()
        {
            // Takes the same arguments as InsertPrescriptionBill, led by the stored id, so every
            // field is rewritten from the inputs.
            objDataManipulation.UpdatePrescriptionBill(Convert.ToInt32(objDataManipulation.PrescriptionBillId), PersonId(), "", txtPrescriptionName.Text, Convert.ToDateTime(dtpPrescriptionDate.Text),
                objgeneral.currency(txtCost.Text), objgeneral.currency(txtTotalOwned.Text.Replace("$", "")), ProviderId(), txtNotes.Text, objgeneral.currency(txtAmtAdjusted.Text));
        }

        private int PersonId()
        {
            // The person is looked up by the person_name column on each call.
            return Convert.ToInt32(new Person("person_name", objDataManipulation.PersonName).PersonId);
        }

        // Index 0 is the blank "nothing chosen" entry, stored as provider 0.
        private int ProviderId()
        {
            return cmbProvider.SelectedIndex > 0 ? Convert.ToInt32(cmbProvider.SelectedKeyValue<long, string>()) : 0;
        }

        // The prescription's inputs and, at the same places, the labels that show it as stored.
        private Control[] MainInputs { get { return new Control[] { txtPrescriptionName, cmbProvider, dtpPrescriptionDate, txtCost, txtAmtAdjusted, txtNotes }; } }
        /// <summary>
        /// The two arrays pair up by position, so a control added to one must go at the same place
        /// in the other.
        /// </summary>
        private Control[] MainLabels { get { return new Control[] { lbrPrescriptionName, lbrprovider, lbrPrescriptionDate, lbrCost, lbrAdjutments, lbrNotes }; } }

        private void TextBoxToLabel() { CopyToLabels(MainInputs, MainLabels); }
        private void mainEnableControls() { ShowLabels(MainInputs, MainLabels, false); }
        private void mainDisableControls() { ShowLabels(MainInputs, MainLabels, true); }
        private void mainClearTextBox() { ClearInputs(MainInputs); }

        /// <summary>
        /// Cost less adjustments; Calc takes the payments off this.
        /// </summary>
        protected override decimal BillAmount()
        {
            // A cost of 50.00 with adjustments of 10.00 gives 40.00.
            return Amount(txtCost.Text) - Amount(txtAmtAdjusted.Text);
        }
    }
}
