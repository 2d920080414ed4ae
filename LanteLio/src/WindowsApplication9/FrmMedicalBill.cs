/*
 * Runs the medical bill entry screen for one person, built on FrmPayments, which supplies the
 * payment, insurance and spending sections this class drives. On load it fills the drop-down lists
 * and the four grids, then either shows the person's first bill read-only or, when there is none,
 * opens an empty bill for entry. New, Edit, Enter and Cancel move the form between viewing,
 * inserting and editing through the InsertMode and EditMode flags, and Enter reads those flags to
 * choose between inserting and updating. After each save the three sub-sections are checked again:
 * any without records opens for entry, and the rest are locked. Resizing sets the widths of eight
 * panels as fixed fractions of the form width.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BusinessAccessLayer;
using DBAccessHelp;
using SubSonic;
using LanteLio;

namespace WindowsApplication9
{
    public partial class FrmMedicalBill : FrmPayments
    {
        
        /// <summary>
        /// Enter reads this flag and InsertMode to decide between updating and inserting. Edit sets
        /// this flag and New clears it. Enter clears it after a successful update.
        /// </summary>
        private bool EditMode = false;
        /// <summary>
        /// Set by New, and by Load when the person has no bills. Enter inserts a bill while it is
        /// set and clears it once the new id has been read back.
        /// </summary>
        private bool InsertMode = false;
        /// <summary>
        /// The helpers below are created once per form and shared by every handler.
        /// objDataManipulation also carries the current PersonName and MedicalBillId between calls.
        /// </summary>
        private FillGridView objFillGridview = new FillGridView();
        private DataManipulation objDataManipulation = new DataManipulation();
        private DropDownListManager objDropDownListManager = new DropDownListManager();
        private General objgeneral = new General();
        private Logger oLogger = new Logger();
        /// <summary>
        /// Row index that Edit and Cancel select again. No code in this class changes it from 0.
        /// </summary>
        private int editindex = 0;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Id of the bill in the edit fields. New sets it to 0. Load, and Enter after an insert,
        /// take it from the grid. Enter passes it to UpdateMedicalBill in edit mode.
        /// </summary>
        private int MedicalBillId;
        /// <summary>
        /// Controls declared for InitializeComponent, which the constructor calls to create and lay
        /// them out.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabCharges;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.TabPage tabNotes;
        private System.Windows.Forms.RichTextBox txtNotes;
        private System.Windows.Forms.Button btnNotesCancel;
        private System.Windows.Forms.Button btnNotesEnter;
        private System.Windows.Forms.Button btnNotesEdit;
        private System.Windows.Forms.Button btnNotesNew;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblAmtCharged;
        private System.Windows.Forms.Label lblMedicalCategory;
        private System.Windows.Forms.TextBox txtServiceName;
        private System.Windows.Forms.Label lblServiceName;
        private System.Windows.Forms.Label lblProviders;
        private System.Windows.Forms.Label lblepisode;
        private System.Windows.Forms.TextBox txtEpisodeOfCare;
        private System.Windows.Forms.Button btnMyCancel;
        private System.Windows.Forms.Button btnMyEnter;
        private System.Windows.Forms.Button btnMyEdit;
        private System.Windows.Forms.Button btnMyNew;
        private System.Windows.Forms.DataGridView dataGridViewMy;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.TextBox txtMyPaid;
        private System.Windows.Forms.TextBox txtMyPercent;
        private System.Windows.Forms.TextBox txtMyCovered;
        private System.Windows.Forms.TextBox txtMyDeductible;
        private System.Windows.Forms.TextBox txtMyCopay;
        private System.Windows.Forms.TextBox txtMyDiscount;
        private System.Windows.Forms.TextBox txtMyNotCovered;
        private System.Windows.Forms.TextBox txtMyBilled;
        private System.Windows.Forms.CheckBox chkAutoCalculate;
        private System.Windows.Forms.Label lblMyPaid;
        private System.Windows.Forms.Label lblMyPercent;
        private System.Windows.Forms.Label lblMyCovered;
        private System.Windows.Forms.Label lblMyDeductible;
        private System.Windows.Forms.Label lblMyCopay;
        private System.Windows.Forms.Label lblMyDiscount;
        private System.Windows.Forms.Label lblMyNotCovered;
        private System.Windows.Forms.Label lblMyBillled;
        private System.Windows.Forms.TextBox txtMyComment;
        private System.Windows.Forms.Label lblMyComment;
        private System.Windows.Forms.TextBox txtMyClaim;
        private System.Windows.Forms.Label lblMyclaim;
        private System.Windows.Forms.TextBox txtMyCheck;
        private System.Windows.Forms.Label lblMyCheck;
        private System.Windows.Forms.TextBox txtMyDatePaid;
        private System.Windows.Forms.Label lblMyDatePaid;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnEnter;
        private System.Windows.Forms.Label lblPaidAtVisit;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Panel panel45;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.DateTimePicker dtservicedate;
        private System.Windows.Forms.Label lblServiceDate;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtcheck;
        private System.Windows.Forms.Label lblCheck;
        /// <summary>
        /// Calculator-style amount boxes. Their Text is passed through objgeneral.currency when a
        /// bill is saved.
        /// </summary>
        private Calculator.CalculatorBox txtTolls;
        private Calculator.CalculatorBox txtamtcharged;
        private Calculator.CalculatorBox txtPaidatVisit;
        private Calculator.CalculatorBox txtAmtAdjusted;
        private DBAccessHelp.DBAHDataGridView dbahDataGridView1;
        private DBAccessHelp.DBAHComboBox cmbProvider;
        private DBAccessHelp.DBAHComboBox CmbMedicalCategory;
        private DBAccessHelp.DBAHComboBox cmbstatus;
        private System.Windows.Forms.Label label2;
        private DBAccessHelp.MyLabel lbrEpisode;
        private DBAccessHelp.MyLabel lbrPaidatVisit;
        private DBAccessHelp.MyLabel lbrStatus;
        private DBAccessHelp.MyLabel lbrMedicalCategory;
        private DBAccessHelp.MyLabel lbrParking;
        private DBAccessHelp.MyLabel lbrServiceName;
        private DBAccessHelp.MyLabel lbrprovider;
        private DBAccessHelp.MyLabel lbrAdjutments;
        private DBAccessHelp.MyLabel lbrServicedate;
        private DBAccessHelp.MyLabel lbramtCharged;
        private DBAccessHelp.MyLabel lbrCheck;
        private DBAccessHelp.MyLabel lbrToll;
        private DBAccessHelp.MyLabel lbrNotes;
        private System.Windows.Forms.Panel panel28;
        private System.Windows.Forms.Panel panel26;
        private System.Windows.Forms.Panel panel25;
        private System.Windows.Forms.Panel panel37;
        private System.Windows.Forms.Panel panel39;
        /// <summary>
        /// The pn9xx panels below are resized by FrmMedicalBills_Resize_1 to keep their widths
        /// proportional to the form.
        /// </summary>
        private System.Windows.Forms.Panel pn902;
        private System.Windows.Forms.Panel pn901;
        private System.Windows.Forms.Panel pn911;
        private System.Windows.Forms.Panel pn910;
        private System.Windows.Forms.Panel pn909;
        private System.Windows.Forms.Panel pn908;
        private System.Windows.Forms.Panel pn907;
        private System.Windows.Forms.Panel pn906;
        private System.Windows.Forms.Panel pn905;
        private System.Windows.Forms.Panel pn904;
        private System.Windows.Forms.Panel pn912;
        private Calculator.CalculatorBox txtParkings;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column20;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column21;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column22;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column23;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column24;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column25;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column26;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column27;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label32;

        public FrmMedicalBill()
        {
            // Creates every designer control. Load relies on this having run before it touches any
            // control.
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: the combo boxes are filled before FillMedicalBillData and the row
        /// copy set their Text, and the sub-grids are filled from objDataManipulation.MedicalBillId
        /// before the sub-section checks read it. Any exception stops the load partway and is only
        /// logged.
        /// </summary>
        private void FrmMedicalBills_Load_1(object sender, EventArgs e)
        {
            try
            {
                ChangeScreenResolution();
                AssignToolTip();
                AssignEventHandler();
                // Runs before PersonName is read by the fill calls below.
                objDataManipulation.CheckNullPersonName();
                objDropDownListManager.FillProvider(cmbProvider);
                objDropDownListManager.FillMedicalCategory(CmbMedicalCategory);
                objDropDownListManager.FillMedicalStatus(cmbstatus);
                objDropDownListManager.FillPersonInsurance(cmbInsurance, objDataManipulation.PersonName);
                objDropDownListManager.FillSpending(cmbSpendingAccount);
                // The same spending list fills two combos, one for spending entries and one for
                // the reimbursement account.
                objDropDownListManager.FillSpending(cmbRmbSpending);
                objDataManipulation.FillMedicalBillData(txtEpisodeOfCare, CmbMedicalCategory, cmbProvider, cmbstatus, txtcheck, txtServiceName, txtamtcharged, txtPaidatVisit, txtParkings, txtTolls, dtservicedate, txtAmtAdjusted, txtTotalDiscounts, txtTotalOwned);
                objDataManipulation.FillMedicalBillPaymentData(dtpDatePaid, txtAmtPaid, txtcheckno, txtRmbAmt, dtpReimbersment, cmbRmbSpending);
                objDataManipulation.FillMedicalBillInsuranceData(dtpInsDatePaid, txtInsCheck, txtInsClaim, txtInsComment, txtInsAmtBilled, txtInsNotCovered, txtInsDiscount, txtInsCopay, txtInsDeductible, txtCovered, txtInsPercent, txtInsAmtPaid, cmbInsurance);
                objDataManipulation.FillMedicalBillSpendingData(dtpspending, txtSpnCheck, txtSpnComment, txtSpnAmtPAid, txtSpnTotalPaid, cmbSpendingAccount);
                objFillGridview.FillMedicalBillList(dbahDataGridView1, objDataManipulation.PersonName);
                // These three sub-lists are filtered by objDataManipulation.MedicalBillId as it
                // stands at this point, not by the MedicalBillId field, which is set further down.
                objFillGridview.FillMedicalBillPaymentList(dbahDataGridView2, objDataManipulation.PersonName, Convert.ToInt32(objDataManipulation.MedicalBillId), lblPaymentCount);
                objFillGridview.FillMedicalBillInsuranceList(dbahDataGridView3, objDataManipulation.PersonName, Convert.ToInt32(objDataManipulation.MedicalBillId));
                objFillGridview.FillMedicalBillSpendingList(dbahDataGridView4, objDataManipulation.PersonName, Convert.ToInt32(objDataManipulation.MedicalBillId));

                // The tab-change handler is attached only when CheckPersonInsur returns false, so
                // tab switching is watched only in that case.
                if (objDataManipulation.CheckPersonInsur() == false)
                {
                    tabControl2.SelectedIndexChanged += new EventHandler(this.tabControl2_Change);
                }

                if (objDataManipulation.CheckMedicalBill() == true)
                {
                    // The first grid row is selected so that SelectedRow returns it. Its formatted
                    // values are then copied into the edit fields one column at a time.
                    dbahDataGridView1.Rows[0].Selected = true;
                    IDataRow datarow = dbahDataGridView1.SelectedRow;

                    // The form's own bill id comes from this row, so later updates target the bill
                    // shown.
                    MedicalBillId = Convert.ToInt32(datarow.GetFormattedValue(MedicalBill.Fields[MedicalBill.Columns.MedicalBillId]));
                    txtEpisodeOfCare.Text = datarow.GetFormattedValue(MedicalBill.Fields[MedicalBill.Columns.ServiceControlNbr]);
                    cmbProvider.Text = datarow.GetFormattedValue(MedicalBill.Fields[MedicalBill.Columns.ProviderId]);
                    CmbMedicalCategory.Text = datarow.GetFormattedValue(MedicalBill.Fields[MedicalBill.Columns.MedicalCategoryId]);
                    txtServiceName.Text = datarow.GetFormattedValue(MedicalBill.Fields[MedicalBill.Columns.ServiceName]);
                    dtservicedate.Text = datarow.GetFormattedValue(MedicalBill.Fields[MedicalBill.Columns.ServiceDate]);
                    txtParkings.Text = datarow.GetFormattedValue(MedicalBill.Fields[MedicalBill.Columns.Parking]);
                    txtTolls.Text = datarow.GetFormattedValue(MedicalBill.Fields[MedicalBill.Columns.Tolls]);
                    txtcheck.Text = datarow.GetFormattedValue(MedicalBill.Fields[MedicalBill.Columns.VisitCheckNbr]);
                    txtamtcharged.Text = datarow.GetFormattedValue(MedicalBill.Fields[MedicalBill.Columns.AmtCharge]);
                    txtPaidatVisit.Text = datarow.GetFormattedValue(MedicalBill.Fields[MedicalBill.Columns.AmtPaidVisit]);
                    cmbstatus.Text = datarow.GetFormattedValue(MedicalBill.Fields[MedicalBill.Columns.MedicalStatusId]);
                    txtAmtAdjusted.Text = datarow.GetFormattedValue(MedicalBill.Fields[MedicalBill.Columns.AmtAdjusted]);
                    txtNotes.Text = datarow.GetFormattedValue(MedicalBill.Fields[MedicalBill.Columns.Notes]);
                    txtTotalOwned.Text = datarow.GetFormattedValue(MedicalBill.Fields[MedicalBill.Columns.TotalAmtOwed]);
                    // Mirrors the loaded values into the read-only labels, then locks the inputs
                    // so the bill opens in view mode.
                    TextBoxToLabel();
                    DisableControls();
                    this.Text = "Medical Bills Plus - Medical Bills Entry (" + objDataManipulation.PersonName + ")";
                    // Ids of the sub-records are copied into fields inherited from FrmPayments, as
                    // objDataManipulation reports them.
                    MedicallInsuranceId = Convert.ToInt32(objDataManipulation.MedicalBillInsuranceId);
                    MedicallSpendingId = Convert.ToInt32(objDataManipulation.MedicalBillSpendingId);
                    MedicalBillPaymentId = Convert.ToInt32(objDataManipulation.MedicalBillPaymentId);
                }
                else
                {
                    // With no bills, the form opens straight into insert mode: only Enter and
                    // Cancel are enabled for both the bill and its notes.
                    InsertMode = true;
                    btnCancel.Enabled = true;
                    btnEnter.Enabled = true;
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                    btnNotesCancel.Enabled = true;
                    btnNotesEnter.Enabled = true;
                    btnNotesNew.Enabled = false;
                    btnNotesEdit.Enabled = false;

                    mainEnableControls();
                    this.Text = "Medical Bills Plus - Medical Bills Entry (" + objDataManipulation.PersonName + ")";
                    ClearTotal();
                    txtEpisodeOfCare.Focus();
                    // Returns early, so the sub-section checks and Calc below are skipped when
                    // there is no bill.
                    return;
                }

                DisableControls();

                // CheckMedicalBillPayment receives lblMyTot, and its text is then copied into
                // Mytotal. A false result puts the payment section into insert mode with only
                // Enter and Cancel available. Otherwise the section is shown read-only.
                if (objDataManipulation.CheckMedicalBillPayment(lblMyTot, objDataManipulation.MedicalBillId) == false)
                {
                    Mytotal = lblMyTot.Text;
                    MyInsertMode = true;
                    btnsMyCancel.Enabled = true;
                    btnsMyEnter.Enabled = true;
                    btnsMyNew.Enabled = false;
                    btnsMyEdit.Enabled = false;
                    MyEnableControls();
                }
                else
                {
                    MyDisableControls();
                    MyTextToLabel();
                    Mytotal = lblMyTot.Text;
                }


                // Same pattern for the spending section, with lblspenTot feeding SpendingTot.
                if (objDataManipulation.CheckMedicalBillSpending(lblspenTot, objDataManipulation.MedicalBillId) == false)
                {
                    SpendingTot = lblspenTot.Text;
                    SpnInsertMode = true;
                    btnSpenCancel.Enabled = true;
                    btnSpenEnter.Enabled = true;
                    btnSpenNew.Enabled = false;
                    btnSpenEdit.Enabled = false;
                    SpenEnableControls();
                }
                else
                {
                    SpendingTot = lblspenTot.Text;
                    SpenTextToLabel();
                    SpenDisableControls();
                }

                // Same pattern for insurance. This check also receives txtTotalDiscounts, and its
                // lblInsTot text becomes InsurancePaymentTotal.
                if (objDataManipulation.CheckMedicalBillInsurance(lblInsTot, txtTotalDiscounts, objDataManipulation.MedicalBillId) == false)
                {
                    InsurancePaymentTotal = lblInsTot.Text;
                    InsInsertMode = true;
                    btnInsCancel.Enabled = true;
                    btnInsEnter.Enabled = true;
                    btnInsNew.Enabled = false;
                    btnInsEdit.Enabled = false;
                    InsEnableControls();
                }
                else
                {
                    InsurancePaymentTotal = lblInsTot.Text;
                    InsTextToLabel();
                    InsDisableControls();
                }

                // Recalculates totals once all section totals have been read.
                Calc();
            }
            catch (Exception errorMessage)
            {
                // Only the exception message is logged; the user sees no error.
                oLogger.ObjLogger.Error(errorMessage.Message);
            }
        }

        /// <summary>
        /// Starts a blank bill. Every section is cleared and locked, and the sub-grids are refilled
        /// for bill id 0. After this, Enter takes the insert branch.
        /// </summary>
        private void btnNew_Click_1(object sender, EventArgs e)
        {
            try
            {
                MainEditMode = true;
                InsertMode = true;
                EditMode = false;
                // Only the form's field is reset; objDataManipulation.MedicalBillId keeps its
                // previous value until Enter inserts the new bill.
                MedicalBillId = 0;
                objDataManipulation.NewMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1);
                // Passing id 0 reloads the sub-lists for bill id 0 instead of the bill that was
                // selected.
                objFillGridview.FillMedicalBillPaymentList(dbahDataGridView2, objDataManipulation.PersonName, 0, lblPaymentCount);
                objFillGridview.FillMedicalBillInsuranceList(dbahDataGridView3, objDataManipulation.PersonName, 0);
                objFillGridview.FillMedicalBillSpendingList(dbahDataGridView4, objDataManipulation.PersonName, 0);
                btnCancel.Enabled = true;
                btnEnter.Enabled = true;
                btnNew.Enabled = false;
                btnEdit.Enabled = false;
                // The sub-sections get New and Edit enabled, with Enter and Cancel disabled, while
                // the main bill waits for Enter.
                btnsMyNew.Enabled = true;
                btnsMyEdit.Enabled = true;
                btnsMyEnter.Enabled = false;
                btnsMyCancel.Enabled = false;
                btnSpenNew.Enabled = true;
                btnSpenEdit.Enabled = true;
                btnSpenCancel.Enabled = false;
                btnSpenEnter.Enabled = false;
                btnInsNew.Enabled = true;
                btnInsEdit.Enabled = true;
                btnInsEnter.Enabled = false;
                btnInsCancel.Enabled = false;
                btnNotesNew.Enabled = false;
                btnNotesEdit.Enabled = false;
                btnNotesEnter.Enabled = true;
                btnNotesCancel.Enabled = true;
                mainEnableControls();
                MyLabelClear();
                InsLabelClear();
                spenLabelClear();
                mainClearTextBox();
                MyClearTextBox();
                SpenClearTextBox();
                InsClearTextBox();
                // The sections are cleared first, then copied to their labels and locked, so the
                // labels show empty values.
                InsTextToLabel();
                InsDisableControls();
                MyTextToLabel();
                MyDisableControls();
                SpenTextToLabel();
                SpenDisableControls();
                ClearTotal();
                // The running totals restart at "$0.00" to match the cleared sections.
                Mytotal = "$0.00";
                InsurancePaymentTotal = "$0.00";
                SpendingTot = "$0.00";
                txtEpisodeOfCare.Focus();
            }
            catch (Exception errorMessage)
            {
                oLogger.ObjLogger.Error(errorMessage.Message);
            }

        }

        /// <summary>
        /// Unlocks the current bill for changing. EditMode makes the next Enter call
        /// UpdateMedicalBill with MedicalBillId.
        /// </summary>
        private void btnEdit_Click_1(object sender, EventArgs e)
        {
            try
            {

                // When the grid's blank new-row entry is the selection, the row at editindex is
                // selected instead. If no row is selected at all, the SelectedRows[0] access
                // throws and the exception is only logged.
                if (dbahDataGridView1.SelectedRows[0].IsNewRow)
                {
                    dbahDataGridView1.Rows[editindex].Selected = true;
                }
                // MainEditMode is a flag inherited from FrmPayments. It is set before the controls
                // are enabled.
                MainEditMode = true; 
                mainEnableControls();
                EditMode = true;
                InsertMode = false;
                btnCancel.Enabled = true;
                btnEnter.Enabled = true;
                btnNew.Enabled = false;
                btnEdit.Enabled = false;
                btnNotesNew.Enabled = false;
                btnNotesEdit.Enabled = false;
                btnNotesEnter.Enabled = true;
                btnNotesCancel.Enabled = true;
                txtEpisodeOfCare.Focus();
            }
            catch (Exception errorMessage)
            {
                oLogger.ObjLogger.Error(errorMessage.Message);
            }

        }

        /// <summary>
        /// Saves the bill. It validates the service name, the amount charged and a negative total,
        /// resolves the combo ids, then updates or inserts according to EditMode and InsertMode. It
        /// then re-checks the three sub-sections and locks the bill.
        /// </summary>
        private void btnEnter_Click_1(object sender, EventArgs e)
        {
            try
            {
                MainEditMode = false;
                // Calc runs before validation, so txtTotalOwned already holds the recalculated
                // total when it is tested for a minus sign.
                Calc();

                // IndexNewRow stays 0 when the grid has one row or none. Otherwise it is the
                // selected row, which EditMode later uses to restore the selection.
                int IndexNewRow = 0;
                if (dbahDataGridView1.Rows.Count > 1)
                {
                    IndexNewRow = dbahDataGridView1.SelectedRows[0].Index;
                }
                if (txtServiceName.Text.Trim() == "")
                {
                    MessageBox.Show("Please Insert a Valid Service Name", "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtServiceName.Focus();
                    return;
                }
                // The comparison is on text, so only the exact string 0.00 stops the save here.
                if (txtamtcharged.Text == "0.00")
                {
                    MessageBox.Show("Please enter a value greater than zero for amount charged", "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtamtcharged.Focus();
                    return;
                }
               
                

                // Any minus sign in the total text counts as negative. Choosing No returns without
                // saving; Yes carries on.
                if (txtTotalOwned.Text.Contains("-"))
                {
                    DialogResult result = MessageBox.Show("Total Owed is Negative", "Medical Bills Plus", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (result == DialogResult.No)
                    {
                        return;
                    }
                }
                int ProviderId = 0;
                int MedicalCategoryId = 0;
                int MedicalStatusId = 0;
                // Index 0 in each combo is treated like no selection and leaves the id at 0.
                // Example: SelectedIndex 3 sends that entry's key, converted from long to int.
                if (cmbProvider.SelectedIndex > 0)
                {
                    ProviderId = Convert.ToInt32(cmbProvider.SelectedKeyValue<long, string>());
                }
                if (CmbMedicalCategory.SelectedIndex > 0)
                {
                    MedicalCategoryId = Convert.ToInt32(CmbMedicalCategory.SelectedKeyValue<long, string>());
                }
                if (cmbstatus.SelectedIndex > 0)
                {
                    MedicalStatusId = Convert.ToInt32(cmbstatus.SelectedKeyValue<long, string>());
                }

                // Loads the Person record whose person_name equals the current PersonName; its
                // PersonId is sent with the bill.
                Person person = new Person("person_name", objDataManipulation.PersonName);
                if (EditMode == true)
                {
                    // The currency("0.00") argument and the literal 0 are fixed values on every
                    // update. The insurance and payment totals come from the labels with "$"
                    // removed, for example "$125.50" becomes "125.50" before conversion.
                    objDataManipulation.UpdateMedicalBill(
                                MedicalBillId,
                                Convert.ToInt32(person.PersonId),
                                ProviderId,
                                txtEpisodeOfCare.Text,
                                MedicalCategoryId,
                                CmbMedicalCategory.Text,
                                MedicalStatusId,
                                Convert.ToDateTime(dtservicedate.Text),
                                txtServiceName.Text,
                                objgeneral.currency(txtamtcharged.Text),
                                objgeneral.currency(txtPaidatVisit.Text),
                                txtcheck.Text,
                                objgeneral.currency(txtAmtAdjusted.Text),
                                objgeneral.currency("0.00"),
                                objgeneral.currency(txtTolls.Text),
                     objgeneral.currency(txtParkings.Text),
                       0,
                                objgeneral.currency(lblInsTot.Text.Replace("$", "")),
                                objgeneral.currency(lblMyTot.Text.Replace("$", "")),
                                objgeneral.currency(txtTotalOwned.Text.Replace("$", "")),
                                txtNotes.Text);

                    // The list is reloaded so the grid shows the updated values.
                    objFillGridview.FillMedicalBillList(dbahDataGridView1, objDataManipulation.PersonName);
                    EditMode = false;
                }
                else if (InsertMode == true)
                {

                    // Takes the same arguments as the update except the bill id, which the
                    // database assigns.
                    objDataManipulation.InsertMedicalBill(
                                Convert.ToInt32(person.PersonId),
                                ProviderId,
                                txtEpisodeOfCare.Text,
                                MedicalCategoryId,
                                CmbMedicalCategory.Text,
                                MedicalStatusId,
                                Convert.ToDateTime(dtservicedate.Text),
                                txtServiceName.Text,
                                objgeneral.currency(txtamtcharged.Text),
                                objgeneral.currency(txtPaidatVisit.Text),
                                txtcheck.Text,
                                objgeneral.currency(txtAmtAdjusted.Text),
                                objgeneral.currency("0.00"),
                                objgeneral.currency(txtTolls.Text),
                                objgeneral.currency(txtParkings.Text),
                                0,
                                objgeneral.currency(lblInsTot.Text.Replace("$", "")),
                                objgeneral.currency(lblMyTot.Text.Replace("$", "")),
                                objgeneral.currency(txtTotalOwned.Text.Replace("$", "")),
                                txtNotes.Text);

                    // The new bill's id is read from the last row of the refilled grid. This
                    // depends on the new bill being listed last; with an empty list, indexing
                    // Count - 1 would throw and be logged.
                    objFillGridview.FillMedicalBillList(dbahDataGridView1, objDataManipulation.PersonName);
                    IDataRows datacollection = dbahDataGridView1.DataMembers;
                    IDataRow datarow = datacollection[datacollection.Count - 1];
                    objDataManipulation.MedicalBillId = Convert.ToInt32(datarow.GetValue(MedicalBill.Fields[MedicalBill.Columns.MedicalBillId]));
                    InsertMode = false;

                    // Both copies of the id are now in step, so the sub-section checks below and
                    // any later update use the new bill.
                    MedicalBillId = Convert.ToInt32(objDataManipulation.MedicalBillId);

                }
                // Neither branch ran if both flags were false. In that case nothing is saved, but
                // the steps below still run.
                TextBoxToLabel();
                // Same per-section check as Load. A new bill without payment, spending or
                // insurance records opens each of those sections for entry.
                if (objDataManipulation.CheckMedicalBillPayment(lblMyTot, objDataManipulation.MedicalBillId) == false)
                {
                    Mytotal = lblMyTot.Text;
                    MyInsertMode = true;
                    btnsMyCancel.Enabled = true;
                    btnsMyEnter.Enabled = true;
                    btnsMyNew.Enabled = false;
                    btnsMyEdit.Enabled = false;
                    MyEnableControls();
                }
                else
                {
                    MyDisableControls();
                    Mytotal = lblMyTot.Text;
                }


                if (objDataManipulation.CheckMedicalBillSpending(lblspenTot, objDataManipulation.MedicalBillId) == false)
                {
                    SpendingTot = lblspenTot.Text;
                    SpnInsertMode = true;
                    btnSpenCancel.Enabled = true;
                    btnSpenEnter.Enabled = true;
                    btnSpenNew.Enabled = false;
                    btnSpenEdit.Enabled = false;
                    SpenEnableControls();
                }
                else
                {
                    SpendingTot = lblspenTot.Text;
                    SpenDisableControls();
                }


                if (objDataManipulation.CheckMedicalBillInsurance(lblInsTot, txtTotalDiscounts, objDataManipulation.MedicalBillId) == false)
                {
                    InsurancePaymentTotal = lblInsTot.Text;
                    InsInsertMode = true;
                    btnInsCancel.Enabled = true;
                    btnInsEnter.Enabled = true;
                    btnInsNew.Enabled = false;
                    btnInsEdit.Enabled = false;
                    InsEnableControls();
                }
                else
                {
                    InsurancePaymentTotal = lblInsTot.Text;
                    InsDisableControls();
                }

                // EditMode receives IndexNewRow and the grid, putting the main bill buttons back
                // into view mode.
                objDataManipulation.EditMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1, IndexNewRow);
                btnNotesCancel.Enabled = false;
                btnNotesEnter.Enabled = false;
                btnNotesEdit.Enabled = true;
                btnNotesNew.Enabled = true;
                mainDisableControls();
                // Recalculates with the totals the sub-section checks just refreshed.
                Calc();
                // InsNeWModeDone comes from FrmPayments. When set, saving the bill goes straight
                // on to a new insurance entry, with MainEditMode held true while that section is
                // opened.
                if (InsNeWModeDone == true)
                {
                    MainEditMode = true;
                    InsClearTextBox();
                    InsEnableControls();
                    InsInsertMode = true;
                    objDataManipulation.NewMode(btnInsNew, btnInsEdit, btnInsEnter, btnInsCancel, dbahDataGridView3);
                    dtpInsDatePaid.Focus();
                }
                // Both flags are reset whether or not the insurance entry was opened.
                InsNeWModeDone = false;
                 MainEditMode = false;
            }
            catch (Exception errorMessage)
            {
                oLogger.ObjLogger.Error(errorMessage.Message);
            }

        }

        /// <summary>
        /// Abandons the current insert or edit. If the person has no bills at all, it only disables
        /// Edit and leaves the form in entry mode.
        /// </summary>
        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (objDataManipulation.CheckMedicalBill() == false)
                {
                    btnEdit.Enabled = false;
                    return;
                }
                MainEditMode = false;
                if (InsertMode == true)
                {
                    // Cancelling an insert reselects the row at editindex and redisplays it
                    // through UpdateOnCancelAfterEdit, dropping the unsaved blank bill.
                    dbahDataGridView1.Rows[editindex].Selected = true;
                    UpdateOnCancelAfterEdit();
                    InsertMode = false;
                    EditMode = false;
                }
                else
                {
                    InsertMode = false;
                    // In the non-insert path the bill buttons go back to view mode and the inputs
                    // are locked before the field contents are decided below.
                    btnCancel.Enabled = false;
                    btnEnter.Enabled = false;
                    btnNew.Enabled = true;
                    btnEdit.Enabled = true;
                    DisableControls();
                    // Cancelling from view mode (neither insert nor edit) clears the fields.
                    // Cancelling an edit shows the bill as stored again and ends the edit, so no
                    // later save writes what was cancelled.
                    if (EditMode == false)
                    {
                        ClearTextBox();
                        TextBoxToLabel();
                    }
                    else
                    {
                        UpdateOnCancelAfterEdit();
                    }
                }
                // Cleared again so MainEditMode is false on every path that reaches here.
                MainEditMode = false;
            }
            catch (Exception errorMessage)
            {
                oLogger.ObjLogger.Error(errorMessage.Message);
            }
        }

        /// <summary>
        /// Each pair of panels gets 25% and 26% of the form width, truncated to whole pixels.
        /// Example: a form 1001 pixels wide gives 250 and 260; heights are kept. The other pn9xx
        /// panels are not resized here.
        /// </summary>
        private void FrmMedicalBills_Resize_1(object sender, EventArgs e)
        {

            pn901.Size = new System.Drawing.Size((int)(this.Size.Width * 0.25), pn901.Size.Height);
            pn902.Size = new System.Drawing.Size((int)(this.Size.Width * 0.26), pn902.Size.Height);
            pn904.Size = new System.Drawing.Size((int)(this.Size.Width * 0.25), pn904.Size.Height);
            pn905.Size = new System.Drawing.Size((int)(this.Size.Width * 0.26), pn905.Size.Height);
            pn907.Size = new System.Drawing.Size((int)(this.Size.Width * 0.25), pn907.Size.Height);
            pn908.Size = new System.Drawing.Size((int)(this.Size.Width * 0.26), pn908.Size.Height);
            pn910.Size = new System.Drawing.Size((int)(this.Size.Width * 0.25), pn910.Size.Height);
            pn911.Size = new System.Drawing.Size((int)(this.Size.Width * 0.26), pn911.Size.Height);
        }
    }
}
