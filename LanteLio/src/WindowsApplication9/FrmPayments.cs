/*
 * Records the own, insurance and spending-account payments of one bill and keeps the bill's total
 * owed up to date. Each section has a pair of insert/edit flags, a stored total string and the
 * index of its last chosen row. New or Edit opens the inputs. Enter writes the row through
 * DataManipulation, refills the grid and total label, copies that label into the stored total and
 * then calls Calc. Cancel or a row click reloads the chosen row, locked. Calc takes the stored
 * totals and any entry still being typed off BillAmount, so the flags and totals must be current
 * before it runs.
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
    /// Base of the bill screens: the task pane of FrmMain, the three payment sections of a bill in
    /// tabControl2 (my payments, insurance payments, spending-account payments) with their grids and
    /// totals, and the bill's total owed. The section rows belong to the bill that
    /// BillId() points at. Each section shows its values in labels while it
    /// is locked and in input boxes while an entry is made. The bill screens override the button
    /// handlers so that the bill itself is saved along with an entry.
    /// </summary>
    public partial class FrmPayments : FrmMain
    {
        /// <summary>
        /// Shared by every section. It carries PersonName and the row ids that UpdateOn* set just
        /// before calling the matching Fill method, which is passed no id of its own. Changing an
        /// id here changes which row the next Fill loads.
        /// </summary>
        private DataManipulation objDataManipulation = new DataManipulation();
        /// <summary>
        /// Refills the three section grids from the bill id and person name each time a section is
        /// saved or reloaded.
        /// </summary>
        private FillGridView objFillGridview = new FillGridView();
        /// <summary>
        /// Its currency method turns amount box text into the numbers the insert and update calls
        /// take.
        /// </summary>
        private General objgeneral = new General();
        /// <summary>
        /// Every handler ends in a catch that writes only the exception message here. Nothing is
        /// shown to the user, and the steps after the failing one are skipped.
        /// </summary>
        private Logger oLogger = new Logger();

        // Section totals as stored, e.g. "$15.00"; Calc takes them off the bill amount.
        protected string Mytotal = "$0.00";
        protected string InsurancePaymentTotal = "$0.00";
        protected string SpendingTot = "$0.00";
        /// <summary>
        /// One insert/edit pair per section. Each handler that sets one flag of a pair clears the
        /// other, and Enter, Cancel, a row click and UpdateOnCancelAfterEdit clear both. Calc reads
        /// them through Pending, so they must be set before Calc runs.
        /// </summary>
        protected bool MyInsertMode = false;
        protected bool MyEditMode = false;
        protected bool InsInsertMode = false;
        protected bool InsEditMode = false;
        protected bool SpnInsertMode = false;
        protected bool SpnEditMode = false;
        // Set when a section New first has to save the pending bill; the blank entry opens after it.
        protected bool InsNeWModeDone = false;
        protected bool SpenNewModeDone = false;
        protected bool MyPayNewModeDone = false;
        protected bool editdiscount = false;
        // Amounts of the entry before an edit, so Calc and the spending save count only the change.
        protected string EditInsurancePayment = "0.00";
        protected string EditTotalDiscounts = "0.00";
        protected string EditMypayment = "0.00";
        protected string EditMySpendingPayments = "0.00";
        // Grid row chosen last in each section; a cancelled New returns to it.
        protected int editindexinsurance = 0;
        protected int editindexmypayments = 0;
        protected int editindexspending = 0;
        protected int MedicallInsuranceId;
        protected int MedicallSpendingId;
        protected int MedicalBillPaymentId;

        // Controls FrmMain made; the ones after them belong to the bill screen.
        private int mainControls;

        public FrmPayments()
        {
            // Read before InitializeComponent, so the count covers only the controls the FrmMain
            // constructor added. ChangeScreenResolution scales from this index on, leaving those
            // controls alone.
            mainControls = Controls.Count;
            InitializeComponent();
        }

        /// <summary>
        /// Each array is built anew on every read. Entry i of an inputs array pairs with entry i of
        /// its labels array, and ShowLabels and CopyToLabels index both by the inputs' length. The
        /// pairs have 6, 13 and 5 entries and must keep the same order when a field is added.
        /// </summary>
        private Control[] MyInputs { get { return new Control[] { dtpDatePaid, txtAmtPaid, txtcheckno, cmbRmbSpending, txtRmbAmt, dtpReimbersment }; } }
        private Control[] MyLabels { get { return new Control[] { lbrDatePaid, lbrAmtPaid, lbrcheckno, lbrRmbSpending, lbrRmbAmt, lbrReimbersment }; } }
        private Control[] InsInputs { get { return new Control[] { cmbInsurance, dtpInsDatePaid, txtInsCheck, txtInsClaim, txtInsAmtBilled, txtInsNotCovered, txtCovered, txtInsDiscount, txtInsCopay, txtInsDeductible, txtInsPercent, txtInsAmtPaid, txtInsComment }; } }
        private Control[] InsLabels { get { return new Control[] { lbrInsurance, lbrInsDatePaid, lbrInsCheck, lbrInsClaim, lbrInsAmtBilled, lbrInsNotCovered, lbrCovered, lbrInsDiscount, lbrInsCopay, lbrInsDeductible, lbrInsPercent, lbrInsAmtPaid, lbrInsComment }; } }
        private Control[] SpenInputs { get { return new Control[] { cmbSpendingAccount, dtpspending, txtSpnCheck, txtSpnComment, txtSpnAmtPAid }; } }
        private Control[] SpenLabels { get { return new Control[] { lbrSpendingAccount, lbrspending, lbrSpnCheck, lbrSpnComment, lbrSpnAmtPAid }; } }

        #region Section helpers

        /// <summary>
        /// Shows the labels in place of the inputs (view) or the inputs in place of the labels.
        /// </summary>
        internal static void ShowLabels(Control[] inputs, Control[] labels, bool view)
        {
            for (int i = 0; i < inputs.Length; i++)
            {
                inputs[i].Visible = !view;
                labels[i].Visible = view;
            }
        }

        /// <summary>
        /// Runs after the inputs hold a row, so the locked view shows the same values. For example,
        /// an amount box reading 15.00 puts $15.00 in its label.
        /// </summary>
        internal static void CopyToLabels(Control[] inputs, Control[] labels)
        {
            // An amount box gives its text without the "$"; a date box on a tab not yet shown gives no
            // Text under Mono, so its Value is shown, in the grids' short date form.
            for (int i = 0; i < inputs.Length; i++)
                labels[i].Text = inputs[i] is CalculatorBox ? "$" + inputs[i].Text
                    : inputs[i] is DateTimePicker ? ((DateTimePicker)inputs[i]).Value.ToShortDateString() : inputs[i].Text;
        }

        /// <summary>
        /// Gives a New entry values Calc can read. An amount box gets "$0.00", which Amount parses
        /// to 0, whereas empty text would make decimal.Parse throw.
        /// </summary>
        protected static void ClearInputs(Control[] inputs)
        {
            foreach (Control input in inputs)
            {
                if (input is DateTimePicker)
                    ((DateTimePicker)input).Value = DateTime.Today;
                else if (input is ComboBox)
                    ((ComboBox)input).SelectedIndex = ((ComboBox)input).Items.Count > 0 ? 0 : -1;
                else if (input is CalculatorBox)
                    input.Text = "$0.00";
                else
                    input.Text = "";
            }
        }

        protected static void ClearLabels(Control[] labels)
        {
            foreach (Control label in labels)
                label.Text = "";
        }

        /// <summary>
        /// Gives a grid one column per field of the rows it shows; a field with an empty header is
        /// kept in a hidden column (column 0 holds the id the grid's SelectedRow looks up).
        /// </summary>
        internal static void SetColumns(DataGridView grid, params string[] headers)
        {
            // Setting ColumnCount adds or removes columns to match. Headers ("", "Date", "Amount")
            // give three columns with column 0 hidden.
            grid.ColumnCount = headers.Length;
            for (int i = 0; i < headers.Length; i++)
            {
                grid.Columns[i].HeaderText = headers[i];
                grid.Columns[i].Visible = headers[i] != "";
            }
        }

        /// <summary>
        /// Per-section wrappers. Enable shows the inputs and Disable shows the labels, and
        /// TextToLabel has to follow any load so the locked view matches the fields.
        /// </summary>
        protected void MyEnableControls() { ShowLabels(MyInputs, MyLabels, false); }
        protected void MyDisableControls() { ShowLabels(MyInputs, MyLabels, true); }
        protected void MyClearTextBox() { ClearInputs(MyInputs); }
        protected void MyTextToLabel() { CopyToLabels(MyInputs, MyLabels); }
        protected void MyLabelClear() { ClearLabels(MyLabels); }
        protected void InsEnableControls() { ShowLabels(InsInputs, InsLabels, false); }
        protected void InsDisableControls() { ShowLabels(InsInputs, InsLabels, true); }
        protected void InsTextToLabel() { CopyToLabels(InsInputs, InsLabels); }
        protected void InsLabelClear() { ClearLabels(InsLabels); }
        protected void SpenEnableControls() { ShowLabels(SpenInputs, SpenLabels, false); }
        protected void SpenDisableControls() { ShowLabels(SpenInputs, SpenLabels, true); }
        protected void SpenClearTextBox() { ClearInputs(SpenInputs); }
        protected void SpenTextToLabel() { CopyToLabels(SpenInputs, SpenLabels); }
        protected void spenLabelClear() { ClearLabels(SpenLabels); }

        protected void InsClearTextBox()
        {
            // ClearInputs runs first, and the next line overrides whatever it set for the percent,
            // so an untouched New entry passes InsPercent.
            ClearInputs(InsInputs);
            // The percent is saved as a whole number.
            txtInsPercent.Text = "0";
        }

        /// <summary>
        /// Reads the percent, which is stored as a whole number; any other text is refused with a
        /// message, before anything is written.
        /// </summary>
        protected bool InsPercent(out int percent)
        {
            // "12" gives 12. "12.5" or empty text fails, leaving percent 0 and returning false
            // after the message, and the caller then stops before saving.
            if (int.TryParse(txtInsPercent.Text, out percent))
                return true;
            MessageBox.Show("Please enter the percent as a whole number", "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);
            txtInsPercent.Focus();
            return false;
        }

        protected void ClearTotal()
        {
            // Only the shown boxes are reset. Mytotal, InsurancePaymentTotal and SpendingTot keep
            // their values, so Calc still takes the stored totals off until a reload or save
            // replaces them.
            lblMyTot.Text = "$0.00";
            lblInsTot.Text = "$0.00";
            lblspenTot.Text = "$0.00";
            txtTotalDiscounts.Text = "$0.00";
            txtTotalOwned.Text = "$0.00";
        }

        /// <summary>
        /// Total owed: the bill's own amount (BillAmount) less insurance paid, discounts, own payments
        /// and spending payments, as stored, plus the entry being made or the change of the entry
        /// being edited. Example: $120.00 charged, $20.00 paid at visit, $30.00 insurance paid with a
        /// $10.00 discount gives $60.00.
        /// </summary>
        protected void Calc()
        {
            try
            {
                // Example while an own payment is edited from $20.00 to $25.00 on a $120.00 bill
                // with no other entries: Mytotal already holds $20.00, so Pending adds 5 and owed
                // is 120 - 20 - 5 = 95. Any text that does not parse throws, and the catch leaves
                // the old total owed showing.
                decimal owed = BillAmount()
                    - Amount(InsurancePaymentTotal) - Pending(InsInsertMode, InsEditMode, txtInsAmtPaid, EditInsurancePayment)
                    - Amount(txtTotalDiscounts.Text) - Pending(InsInsertMode, InsEditMode, txtInsDiscount, EditTotalDiscounts)
                    - Amount(Mytotal) - Pending(MyInsertMode, MyEditMode, txtAmtPaid, EditMypayment)
                    - Amount(SpendingTot) - Pending(SpnInsertMode, SpnEditMode, txtSpnAmtPAid, EditMySpendingPayments);
                // The "0.00" format keeps two decimals, so overpaying by five shows "$-5.00".
                txtTotalOwned.Text = "$" + owed.ToString("0.00");
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// The bill's amount before any payment; each bill screen gives its own.
        /// </summary>
        protected virtual decimal BillAmount()
        {
            // A screen that does not override this gives an owed total that is the negative sum of
            // the payments.
            return 0;
        }

        protected static decimal Amount(string text)
        {
            // "$15.00" gives 15.00. Empty or other text throws FormatException, which the callers'
            // catch blocks log.
            return decimal.Parse(text.Replace("$", ""));
        }

        private static decimal Pending(bool insert, bool edit, CalculatorBox box, string before)
        {
            // Insert is checked first and counts the whole box. An edit counts only the
            // difference, so changing "$30.00" to "$25.00" gives -5, and the owed total rises by
            // five.
            if (insert)
                return Amount(box.Text);
            return edit ? Amount(box.Text) - Amount(before) : 0;
        }

        /// <summary>
        /// Scales the bill screen's controls to the font as FrmMain scaled its own when it was built
        /// (AutoScaleMode.Font), so they stay beside the task pane, and keeps the screen within the
        /// working area of the screen it opens on.
        /// </summary>
        protected void ChangeScreenResolution()
        {
            // Each axis is scaled by the current font dimensions over the fixed divisors. A
            // current size of 7 by 15 gives about 1.167 by 1.154.
            SizeF factor = new SizeF(CurrentAutoScaleDimensions.Width / 6F, CurrentAutoScaleDimensions.Height / 13F);
            // Starting at mainControls leaves out FrmMain's own controls, which were already
            // scaled when it was built.
            for (int i = mainControls; i < Controls.Count; i++)
            {
                // Mono would widen anchored children once by their parent's anchoring and again by
                // their own scaling unless layout waits until all are scaled.
                SuspendLayouts(Controls[i], true);
                Controls[i].Scale(factor);
                SuspendLayouts(Controls[i], false);
            }
            // The working area is that of the screen holding most of the form. A 1400×900 form on
            // a 1280×1024 area is moved to the area's corner and cut to 1280×900, and a form that
            // fits is left where it is.
            Rectangle area = Screen.FromControl(this).WorkingArea;
            if (Width > area.Width || Height > area.Height)
                Bounds = new Rectangle(area.X, area.Y, Math.Min(Width, area.Width), Math.Min(Height, area.Height));
        }

        private static void SuspendLayouts(Control control, bool suspend)
        {
            // Recursing depth-first holds layout on every descendant, not only the direct
            // children, while Scale runs. Resume walks the tree again to let each control lay out.
            foreach (Control child in control.Controls)
                SuspendLayouts(child, suspend);
            if (suspend)
                control.SuspendLayout();
            else
                control.ResumeLayout();
        }

        /// <summary>
        /// Attached when the family member has no insurance: opening the insurance tab says so.
        /// </summary>
        protected void tabControl2_Change(object sender, EventArgs e)
        {
            // Other tab changes pass silently. The name in the message is the current person on
            // objDataManipulation.
            if (tabControl2.SelectedTab == tabInsurance)
                MessageBox.Show("No insurance is assigned to " + objDataManipulation.PersonName, "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The bill the sections belong to: objDataManipulation.MedicalBillId; the prescription
        /// screen gives its PrescriptionBillId.
        /// </summary>
        protected virtual int BillId()
        {
            return Convert.ToInt32(objDataManipulation.MedicalBillId);
        }

        /// <summary>
        /// Shows the sections of the bill BillId() points at, locked: the
        /// fields hold its first rows, the grids and totals all its rows. The bill screens also
        /// reload the bill itself.
        /// </summary>
        protected virtual void UpdateOnCancelAfterEdit()
        {
            // Read once, so every grid and total below is filled for the same bill.
            int billId = BillId();
            objDataManipulation.FillMedicalBillPaymentData(dtpDatePaid, txtAmtPaid, txtcheckno, txtRmbAmt, dtpReimbersment, cmbRmbSpending);
            objDataManipulation.FillMedicalBillInsuranceData(dtpInsDatePaid, txtInsCheck, txtInsClaim, txtInsComment, txtInsAmtBilled, txtInsNotCovered, txtInsDiscount, txtInsCopay, txtInsDeductible, txtCovered, txtInsPercent, txtInsAmtPaid, cmbInsurance);
            objDataManipulation.FillMedicalBillSpendingData(dtpspending, txtSpnCheck, txtSpnComment, txtSpnAmtPAid, txtSpnTotalPaid, cmbSpendingAccount);
            objFillGridview.FillMedicalBillPaymentList(dbahDataGridView2, objDataManipulation.PersonName, billId, lblPaymentCount);
            objFillGridview.FillMedicalBillInsuranceList(dbahDataGridView3, objDataManipulation.PersonName, billId);
            objFillGridview.FillMedicalBillSpendingList(dbahDataGridView4, objDataManipulation.PersonName, billId);
            // These calls write the totals into labels. The stored strings are copied from those
            // labels next, so the copies must come after them or Calc would use old totals.
            objDataManipulation.CheckMedicalBillPayment(lblMyTot, billId);
            objDataManipulation.CheckMedicalBillInsurance(lblInsTot, txtTotalDiscounts, billId);
            objDataManipulation.CheckMedicalBillSpending(lblspenTot, billId);
            Mytotal = lblMyTot.Text;
            InsurancePaymentTotal = lblInsTot.Text;
            SpendingTot = lblspenTot.Text;
            // Clearing every flag before Calc means Pending adds nothing, and any entry that was
            // open in any section is dropped without being saved.
            MyInsertMode = MyEditMode = InsInsertMode = InsEditMode = SpnInsertMode = SpnEditMode = false;
            // Row 0 is the row a later cancelled New returns to, and it is the index each EditMode
            // call below is given.
            editindexmypayments = editindexinsurance = editindexspending = 0;
            objDataManipulation.EditMode(btnsMyNew, btnsMyEdit, btnsMyEnter, btnsMyCancel, dbahDataGridView2, 0);
            objDataManipulation.EditMode(btnInsNew, btnInsEdit, btnInsEnter, btnInsCancel, dbahDataGridView3, 0);
            objDataManipulation.EditMode(btnSpenNew, btnSpenEdit, btnSpenEnter, btnSpenCancel, dbahDataGridView4, 0);
            // Labels are filled after the fields are loaded, so the locked view shows the loaded
            // rows.
            MyDisableControls();
            MyTextToLabel();
            InsDisableControls();
            InsTextToLabel();
            SpenDisableControls();
            SpenTextToLabel();
            // Runs last, once the stored totals and flags are final.
            Calc();
        }

        /// <summary>
        /// Loads the chosen row of a section grid into its fields, locked.
        /// </summary>
        protected void UpdateOnMyPayement()
        {
            IDataRow row = dbahDataGridView2.SelectedRow;
            // With no chosen row, for instance in an empty grid, the fields and labels stay as
            // they were.
            if (row == null) return;
            // The id is set before the fill, because the fill is given no id and loads the row
            // this id selects.
            objDataManipulation.MedicalBillPaymentId = Convert.ToInt32(row.GetValue(MedicalBillPayment.Fields[MedicalBillPayment.Columns.MedicalBillPaymentId]));
            objDataManipulation.FillMedicalBillPaymentData(dtpDatePaid, txtAmtPaid, txtcheckno, txtRmbAmt, dtpReimbersment, cmbRmbSpending);
            MyDisableControls();
            MyTextToLabel();
        }

        protected void UpdateOnInsurance()
        {
            IDataRow row = dbahDataGridView3.SelectedRow;
            if (row == null) return;
            // Same order as the own-payment load: set the insurance row id, then fill, then lock
            // and copy to the labels.
            objDataManipulation.MedicalBillInsuranceId = Convert.ToInt32(row.GetValue(MedicalBillInsurance.Fields[MedicalBillInsurance.Columns.MedicalBillInsuranceId]));
            objDataManipulation.FillMedicalBillInsuranceData(dtpInsDatePaid, txtInsCheck, txtInsClaim, txtInsComment, txtInsAmtBilled, txtInsNotCovered, txtInsDiscount, txtInsCopay, txtInsDeductible, txtCovered, txtInsPercent, txtInsAmtPaid, cmbInsurance);
            InsDisableControls();
            InsTextToLabel();
        }

        protected void UpdateOnSpending()
        {
            IDataRow row = dbahDataGridView4.SelectedRow;
            if (row == null) return;
            // Same order again for the spending row. The spending fill also sets the account's
            // remaining box.
            objDataManipulation.MedicalBillSpendingId = Convert.ToInt32(row.GetValue(MedicalBillSpending.Fields[MedicalBillSpending.Columns.MedicalBillSpendingId]));
            objDataManipulation.FillMedicalBillSpendingData(dtpspending, txtSpnCheck, txtSpnComment, txtSpnAmtPAid, txtSpnTotalPaid, cmbSpendingAccount);
            SpenDisableControls();
            SpenTextToLabel();
        }

        #endregion

        #region Choosing and deleting section rows

        // Choosing a row ends an entry of that section and shows the row; Edit then changes it.
        protected void dbahDataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dbahDataGridView2.SelectedRow == null) return;
                // The index is kept for Cancel, which returns to this row after an abandoned New.
                editindexmypayments = dbahDataGridView2.SelectedRows[0].Index;
                // Both flags are cleared, so an entry being made in this section is dropped
                // without being saved.
                MyInsertMode = MyEditMode = false;
                objDataManipulation.EditMode(btnsMyNew, btnsMyEdit, btnsMyEnter, btnsMyCancel, dbahDataGridView2, editindexmypayments);
                UpdateOnMyPayement();
                // Called after the flags are cleared, so the dropped entry no longer counts in the
                // total owed.
                Calc();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        protected void dbahDataGridView3_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dbahDataGridView3.SelectedRow == null) return;
                // Same steps as the own-payment grid, and the index kept here is the one the
                // insurance Cancel returns to.
                editindexinsurance = dbahDataGridView3.SelectedRows[0].Index;
                InsInsertMode = InsEditMode = false;
                objDataManipulation.EditMode(btnInsNew, btnInsEdit, btnInsEnter, btnInsCancel, dbahDataGridView3, editindexinsurance);
                UpdateOnInsurance();
                Calc();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        protected void dbahDataGridView4_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dbahDataGridView4.SelectedRow == null) return;
                // Same steps for the spending grid. UpdateOnSpending also refreshes the account's
                // remaining figure through the fill.
                editindexspending = dbahDataGridView4.SelectedRows[0].Index;
                SpnInsertMode = SpnEditMode = false;
                objDataManipulation.EditMode(btnSpenNew, btnSpenEdit, btnSpenEnter, btnSpenCancel, dbahDataGridView4, editindexspending);
                UpdateOnSpending();
                Calc();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        // Choosing a spending account shows what it has left, as a save does after it; the spending
        // save works out the account's total paid from this figure.
        private void cmbSpendingAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Also fires when ClearInputs changes the selection, so a New shows the remaining
                // figure for the first account.
                objDataManipulation.SpendingLeft(txtSpnTotalPaid, cmbSpendingAccount.Text);
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        private void cmbRmbSpending_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The remaining box for the reimbursement account is not in MyInputs, so clearing
                // or locking the section leaves it as it is.
                objDataManipulation.SpendingLeft(txtRmbAmtRemaining, cmbRmbSpending.Text);
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        // Deleting a row adds its amounts back to the bill's total owed (DataManipulation does it),
        // then the bill and its sections are shown again.
        private void btnsMyDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The id comes from the grid's selected row, not from the id last set on
                // objDataManipulation. Nothing is asked before deleting.
                IDataRow row = dbahDataGridView2.SelectedRow;
                if (row == null) return;
                objDataManipulation.DeleteMedicallBillPayment(Convert.ToInt32(row.GetValue(MedicalBillPayment.Fields[MedicalBillPayment.Columns.MedicalBillPaymentId])));
                // This reloads all three sections, so an entry open in another section is dropped
                // along with the deleted row.
                UpdateOnCancelAfterEdit();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        private void btnInsDelete_Click(object sender, EventArgs e)
        {
            try
            {
                IDataRow row = dbahDataGridView3.SelectedRow;
                if (row == null) return;
                objDataManipulation.DeleteMedicallBillInsurance(Convert.ToInt32(row.GetValue(MedicalBillInsurance.Fields[MedicalBillInsurance.Columns.MedicalBillInsuranceId])));
                UpdateOnCancelAfterEdit();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        private void btnSpenDelete_Click(object sender, EventArgs e)
        {
            try
            {
                IDataRow row = dbahDataGridView4.SelectedRow;
                if (row == null) return;
                objDataManipulation.DeleteMedicallBillSpending(Convert.ToInt32(row.GetValue(MedicalBillSpending.Fields[MedicalBillSpending.Columns.MedicalBillSpendingId])));
                UpdateOnCancelAfterEdit();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        #endregion

        #region Section buttons

        // The plain section handlers: an entry is saved for the bill BillId()
        // without touching the bill itself.

        protected virtual void btnsMyNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Kept true from New or Edit until this section's Enter saves or its Cancel runs.
                MainEditMode = true;
                MyInsertMode = true;
                MyEditMode = false;
                // Cleared before the inputs are shown, so the blank values appear at once.
                MyClearTextBox();
                MyEnableControls();
                objDataManipulation.NewMode(btnsMyNew, btnsMyEdit, btnsMyEnter, btnsMyCancel, dbahDataGridView2);
                dtpDatePaid.Focus();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        protected virtual void btnsMyEdit_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (dbahDataGridView2.SelectedRow == null) return;
                MainEditMode = true;
                MyEditMode = true;
                MyInsertMode = false;
                // Must be read while the box still holds the loaded row's amount, before the user
                // can type into it.
                EditMypayment = txtAmtPaid.Text;
                MyEnableControls();
                // The buttons are set here directly. Edit does not call NewMode, so the grid is
                // not handed to it.
                btnsMyCancel.Enabled = btnsMyEnter.Enabled = true;
                btnsMyNew.Enabled = btnsMyEdit.Enabled = false;
                dtpDatePaid.Focus();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        protected virtual void btnsMyEnter_Click(object sender, EventArgs e)
        {
            try
            {
                int billId = BillId();
                // The person id is found by looking the person up by name.
                int personId = Convert.ToInt32(new Person(Person.Columns.PersonName, objDataManipulation.PersonName).PersonId);
                // The first item and no selection both count as no reimbursement account. Index 0
                // or -1 gives 0, and index 2 gives that item's key.
                int rmbAccountId = cmbRmbSpending.SelectedIndex > 0 ? Convert.ToInt32(cmbRmbSpending.SelectedKeyValue<Int64, string>()) : 0;
                // An update writes to objDataManipulation.MedicalBillPaymentId, the row last
                // loaded by a click or reload.
                if (MyEditMode)
                    objDataManipulation.UpdateMedicalBillPayment(Convert.ToInt32(objDataManipulation.MedicalBillPaymentId), billId, personId, 0, rmbAccountId, 1, objgeneral.currency(txtAmtPaid.Text),
                        Convert.ToDateTime(dtpDatePaid.Text), txtcheckno.Text, objgeneral.currency(txtRmbAmt.Text), Convert.ToDateTime(dtpReimbersment.Text));
                else
                    objDataManipulation.InsertMedicalBillPayment(billId, personId, 0, rmbAccountId, 1, objgeneral.currency(txtAmtPaid.Text),
                        Convert.ToDateTime(dtpDatePaid.Text), txtcheckno.Text, objgeneral.currency(txtRmbAmt.Text), Convert.ToDateTime(dtpReimbersment.Text));
                // The grid is refilled and the total rechecked before Mytotal is copied, so Calc
                // counts the saved entry only once.
                objFillGridview.FillMedicalBillPaymentList(dbahDataGridView2, objDataManipulation.PersonName, billId, lblPaymentCount);
                objDataManipulation.CheckMedicalBillPayment(lblMyTot, billId);
                Mytotal = lblMyTot.Text;
                // MyEditMode is still set here because the flags are cleared on the next line. An
                // edit returns to its row, and an insert uses the row count less two, so a
                // refilled grid of 5 rows gives index 3.
                objDataManipulation.EditMode(btnsMyNew, btnsMyEdit, btnsMyEnter, btnsMyCancel, dbahDataGridView2, MyEditMode ? editindexmypayments : dbahDataGridView2.Rows.Count - 2);
                MyInsertMode = MyEditMode = MainEditMode = false;
                // Reloads the selected row into the fields and locks them.
                UpdateOnMyPayement();
                objDataManipulation.SpendingLeft(txtRmbAmtRemaining, cmbRmbSpending.Text);
                // The flags are now clear, so Pending adds nothing and the total owed comes from
                // the stored totals alone.
                Calc();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        protected virtual void btnsMyCancel_Click_1(object sender, EventArgs e)
        {
            try
            {
                MainEditMode = MyInsertMode = MyEditMode = false;
                objDataManipulation.EditMode(btnsMyNew, btnsMyEdit, btnsMyEnter, btnsMyCancel, dbahDataGridView2, editindexmypayments);
                // Fields are cleared before the reload. With no selected row, the section stays at
                // "$0.00" and blank text, and the labels copy those.
                MyClearTextBox();
                UpdateOnMyPayement();
                MyDisableControls();
                MyTextToLabel();
                Calc();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        protected virtual void btnInsNew_Click(object sender, EventArgs e)
        {
            try
            {
                MainEditMode = true;
                InsInsertMode = true;
                InsEditMode = false;
                // This clear also sets the percent to "0", so an untouched entry passes
                // InsPercent.
                InsClearTextBox();
                InsEnableControls();
                objDataManipulation.NewMode(btnInsNew, btnInsEdit, btnInsEnter, btnInsCancel, dbahDataGridView3);
                dtpInsDatePaid.Focus();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        protected virtual void btnInsEdit_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (dbahDataGridView3.SelectedRow == null) return;
                MainEditMode = true;
                InsEditMode = true;
                InsInsertMode = false;
                // Both the amount and the discount are captured, because Calc counts the change of
                // each for the insurance section.
                EditInsurancePayment = txtInsAmtPaid.Text;
                EditTotalDiscounts = txtInsDiscount.Text;
                InsEnableControls();
                btnInsCancel.Enabled = btnInsEnter.Enabled = true;
                btnInsNew.Enabled = btnInsEdit.Enabled = false;
                dtpInsDatePaid.Focus();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        protected virtual void btnInsEnter_Click(object sender, EventArgs e)
        {
            try
            {
                // The insurance is checked first and the percent next, and nothing is written if
                // either check fails. The flags stay set, so the entry remains open for
                // correction.
                if (cmbInsurance.Text == "")
                {
                    MessageBox.Show("Please select Insurance", "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                int percent;
                if (!InsPercent(out percent))
                    return;
                int billId = BillId();
                int personId = Convert.ToInt32(new Person(Person.Columns.PersonName, objDataManipulation.PersonName).PersonId);
                // The insurance id is found by looking up the name shown in the combo.
                int insuranceId = Convert.ToInt32(new Insurance(Insurance.Columns.InsuranceName, cmbInsurance.Text).InsuranceId);
                if (InsEditMode)
                    objDataManipulation.UpdateMedicalBillInsurance(Convert.ToInt32(objDataManipulation.MedicalBillInsuranceId), billId, personId, insuranceId, txtInsClaim.Text,
                        objgeneral.currency(txtInsAmtBilled.Text), objgeneral.currency(txtInsNotCovered.Text), objgeneral.currency(txtCovered.Text), objgeneral.currency(txtInsCopay.Text),
                        objgeneral.currency(txtInsDeductible.Text), objgeneral.currency(txtInsDeductible.Text), objgeneral.currency(txtInsDiscount.Text), percent,
                        objgeneral.currency(txtInsAmtPaid.Text), Convert.ToDateTime(dtpInsDatePaid.Text), txtInsCheck.Text, txtInsComment.Text);
                else
                    objDataManipulation.InsertMedicalBillInsurance(billId, personId, insuranceId, txtInsClaim.Text,
                        objgeneral.currency(txtInsAmtBilled.Text), objgeneral.currency(txtInsNotCovered.Text), objgeneral.currency(txtCovered.Text), objgeneral.currency(txtInsCopay.Text),
                        objgeneral.currency(txtInsDeductible.Text), objgeneral.currency(txtInsDeductible.Text), objgeneral.currency(txtInsDiscount.Text), percent,
                        objgeneral.currency(txtInsAmtPaid.Text), Convert.ToDateTime(dtpInsDatePaid.Text), txtInsCheck.Text, txtInsComment.Text);
                objFillGridview.FillMedicalBillInsuranceList(dbahDataGridView3, objDataManipulation.PersonName, billId);
                // This fills both the insurance total and the discounts box. Calc reads the
                // discounts straight from that box, not from a stored string.
                objDataManipulation.CheckMedicalBillInsurance(lblInsTot, txtTotalDiscounts, billId);
                InsurancePaymentTotal = lblInsTot.Text;
                // Same choice as the own-payment save: the edited row's index, or the row count
                // less two after an insert.
                objDataManipulation.EditMode(btnInsNew, btnInsEdit, btnInsEnter, btnInsCancel, dbahDataGridView3, InsEditMode ? editindexinsurance : dbahDataGridView3.Rows.Count - 2);
                InsInsertMode = InsEditMode = MainEditMode = false;
                UpdateOnInsurance();
                Calc();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        protected virtual void btnInsCancel_Click_1(object sender, EventArgs e)
        {
            try
            {
                MainEditMode = InsInsertMode = InsEditMode = false;
                objDataManipulation.EditMode(btnInsNew, btnInsEdit, btnInsEnter, btnInsCancel, dbahDataGridView3, editindexinsurance);
                // Clears the percent to "0" too, before the chosen row is reloaded over these
                // values.
                InsClearTextBox();
                UpdateOnInsurance();
                InsDisableControls();
                InsTextToLabel();
                Calc();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        protected virtual void btnSpenNew_Click(object sender, EventArgs e)
        {
            try
            {
                MainEditMode = true;
                SpnInsertMode = true;
                SpnEditMode = false;
                SpenClearTextBox();
                SpenEnableControls();
                objDataManipulation.NewMode(btnSpenNew, btnSpenEdit, btnSpenEnter, btnSpenCancel, dbahDataGridView4);
                dtpspending.Focus();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        protected virtual void btnSpenEdit_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (dbahDataGridView4.SelectedRow == null) return;
                MainEditMode = true;
                SpnEditMode = true;
                SpnInsertMode = false;
                EditMySpendingPayments = txtSpnAmtPAid.Text;
                SpenEnableControls();
                btnSpenCancel.Enabled = btnSpenEnter.Enabled = true;
                btnSpenNew.Enabled = btnSpenEdit.Enabled = false;
                dtpspending.Focus();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        protected virtual void btnSpenEnter_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbSpendingAccount.Text == "")
                {
                    MessageBox.Show("Please select spending Account", "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                int billId = BillId();
                int personId = Convert.ToInt32(new Person(Person.Columns.PersonName, objDataManipulation.PersonName).PersonId);
                // The account id is taken from the chosen item's key. The check above only proves
                // the combo shows some text.
                int accountId = Convert.ToInt32(cmbSpendingAccount.SelectedKeyValue<Int64, string>());
                // What the account has left for the year after this payment; the box has an edited
                // payment's old amount taken off already.
                float left = objgeneral.currency(txtSpnTotalPaid.Text.Replace("$", "")) - objgeneral.currency(txtSpnAmtPAid.Text) + (SpnEditMode ? objgeneral.currency(EditMySpendingPayments) : 0);
                // Worked values for left: a box of $500.00 and a new payment of $50.00 give 450.
                // Editing a $30.00 payment to $50.00 gives 500 - 50 + 30 = 480.
                if (SpnEditMode)
                    objDataManipulation.UpdateMedicalBillSpending(Convert.ToInt32(objDataManipulation.MedicalBillSpendingId), billId, personId, accountId,
                        Convert.ToDateTime(dtpspending.Text), txtSpnCheck.Text, txtSpnComment.Text, objgeneral.currency(txtSpnAmtPAid.Text), left);
                else
                    objDataManipulation.InsertMedicalBillSpending(billId, personId, accountId,
                        Convert.ToDateTime(dtpspending.Text), txtSpnCheck.Text, txtSpnComment.Text, objgeneral.currency(txtSpnAmtPAid.Text), left);
                objFillGridview.FillMedicalBillSpendingList(dbahDataGridView4, objDataManipulation.PersonName, billId);
                // SpendingTot is copied from the label after this check, for Calc.
                objDataManipulation.CheckMedicalBillSpending(lblspenTot, billId);
                SpendingTot = lblspenTot.Text;
                // Same index choice as the other saves, made before the flags are cleared on the
                // next line.
                objDataManipulation.EditMode(btnSpenNew, btnSpenEdit, btnSpenEnter, btnSpenCancel, dbahDataGridView4, SpnEditMode ? editindexspending : dbahDataGridView4.Rows.Count - 2);
                SpnInsertMode = SpnEditMode = MainEditMode = false;
                UpdateOnSpending();
                // Reloads the account's remaining figure, so the next save on this account starts
                // from the stored value.
                objDataManipulation.SpendingLeft(txtSpnTotalPaid, cmbSpendingAccount.Text);
                Calc();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        protected virtual void btnSpenCancel_Click_1(object sender, EventArgs e)
        {
            try
            {
                MainEditMode = SpnInsertMode = SpnEditMode = false;
                objDataManipulation.EditMode(btnSpenNew, btnSpenEdit, btnSpenEnter, btnSpenCancel, dbahDataGridView4, editindexspending);
                // Clears first, and the chosen row, if any, then reloads over these values before
                // the section is locked again.
                SpenClearTextBox();
                UpdateOnSpending();
                SpenDisableControls();
                SpenTextToLabel();
                Calc();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        #endregion
    }
}
