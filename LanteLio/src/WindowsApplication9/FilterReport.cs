using System;
using System.Windows.Forms;
using BusinessAccessLayer;

namespace WindowsApplication9
{
    /// <summary>
    /// Asks for the family member and the dates of a bill report, then shows it: Report names the
    /// report ("MBReport" the medical bills, "Claim" their insurance claims, "PrescriptionBill" the
    /// prescriptions), frm is the window that opened it and gives way to the report. It is a dialog,
    /// not a screen, so it derives from Form: closing it must not end the program as closing a
    /// FrmMain screen does.
    /// </summary>
    public partial class FilterReport : Form
    {
        public string Report;
        public FrmMain frm;

        private DataManipulation objDataManipulation = new DataManipulation();
        private DropDownListManager objDropDownListManager = new DropDownListManager();
        private Logger oLogger = new Logger();

        public FilterReport()
        {
            InitializeComponent();
        }

        // Starts on the active family member and the dates from the first of this year to today.
        private void FilterReport_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = objDataManipulation.PageTitle;
                objDropDownListManager.FillFamilyMember(cmbFamilyMember);
                cmbFamilyMember.SelectedIndex = Math.Max(1, cmbFamilyMember.FindStringExact(objDataManipulation.PersonName));
                dtpFrom.Value = new DateTime(DateTime.Today.Year, 1, 1);
                dtpTo.Value = DateTime.Today;
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                FrmReportDisplay objReportForm = new FrmReportDisplay();
                objReportForm.PersonId = cmbFamilyMember.SelectedKeyValue<long, string>();
                objReportForm.DateFrom = dtpFrom.Value;
                objReportForm.DateTo = dtpTo.Value;
                if (Report == "MBReport")
                    objReportForm.delfunc = new FrmReportDisplay.DelFunction(objReportForm.FillMedicalBill);
                else if (Report == "Claim")
                    objReportForm.delfunc = new FrmReportDisplay.DelFunction(objReportForm.FillClaim);
                else if (Report == "PrescriptionBill")
                    objReportForm.delfunc = new FrmReportDisplay.DelFunction(objReportForm.FillPrescriptionBill);
                objReportForm.Height = frm.Height;
                objReportForm.Width = frm.Width;
                // Closed first: CloseItem counts the open forms to tell whether frm hides or closes.
                this.Close();
                objReportForm.Show();
                frm.CloseItem();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
