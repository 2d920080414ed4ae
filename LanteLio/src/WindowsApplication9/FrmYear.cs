using System;
using System.Windows.Forms;
using BusinessAccessLayer;

namespace WindowsApplication9
{
    /// <summary>
    /// Asks for the year of the YTD Summary report, then shows it; frm is the window that opened it
    /// and gives way to the report. It is a dialog, not a screen, so it derives from Form: closing it
    /// must not end the program as closing a FrmMain screen does.
    /// </summary>
    public partial class FrmYear : Form
    {
        public FrmMain frm;

        private DataManipulation objDataManipulation = new DataManipulation();
        private Logger oLogger = new Logger();

        public FrmYear()
        {
            InitializeComponent();
        }

        private void FrmYear_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = objDataManipulation.PageTitle;
                nudYear.Value = DateTime.Today.Year;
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
                objReportForm.Year = (int)nudYear.Value;
                objReportForm.delfunc = new FrmReportDisplay.DelFunction(objReportForm.FillYTDSummary);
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
