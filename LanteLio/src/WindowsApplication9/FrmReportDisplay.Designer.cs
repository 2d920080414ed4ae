using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication9
{
    partial class FrmReportDisplay
    {
        private Label lblTitle;
        private DataGridView dgvReport;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.dgvReport = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReport)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.lblTitle.Location = new Point(190, 42);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(0, 19);
            this.lblTitle.TabIndex = 0;
            // 
            // dgvReport
            // 
            this.dgvReport.AllowUserToAddRows = false;
            this.dgvReport.AllowUserToDeleteRows = false;
            this.dgvReport.AllowUserToResizeRows = false;
            this.dgvReport.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.dgvReport.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvReport.BackgroundColor = SystemColors.Window;
            this.dgvReport.Location = new Point(190, 70);
            this.dgvReport.Name = "dgvReport";
            this.dgvReport.ReadOnly = true;
            this.dgvReport.RowHeadersVisible = false;
            this.dgvReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvReport.Size = new Size(594, 550);
            this.dgvReport.TabIndex = 1;
            // 
            // FrmReportDisplay
            // 
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.dgvReport);
            this.Name = "FrmReportDisplay";
            this.Load += new System.EventHandler(this.FrmReportDisplay_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvReport)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
