using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication9
{
    partial class FilterReport
    {
        private Label lblFamilyMember;
        private DBAccessHelp.DBAHComboBox cmbFamilyMember;
        private Label lblFrom;
        private DateTimePicker dtpFrom;
        private Label lblTo;
        private DateTimePicker dtpTo;
        private Button btnOK;
        private Button btnCancel;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFamilyMember = new Label();
            this.cmbFamilyMember = new DBAccessHelp.DBAHComboBox();
            this.lblFrom = new Label();
            this.dtpFrom = new DateTimePicker();
            this.lblTo = new Label();
            this.dtpTo = new DateTimePicker();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblFamilyMember
            // 
            this.lblFamilyMember.AutoSize = true;
            this.lblFamilyMember.Location = new Point(12, 15);
            this.lblFamilyMember.Name = "lblFamilyMember";
            this.lblFamilyMember.TabIndex = 0;
            this.lblFamilyMember.Text = "Family Member";
            // 
            // cmbFamilyMember
            // 
            this.cmbFamilyMember.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFamilyMember.Location = new Point(110, 12);
            this.cmbFamilyMember.Name = "cmbFamilyMember";
            this.cmbFamilyMember.Size = new Size(160, 21);
            this.cmbFamilyMember.TabIndex = 1;
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new Point(12, 45);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.TabIndex = 2;
            this.lblFrom.Text = "From";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Format = DateTimePickerFormat.Short;
            this.dtpFrom.Location = new Point(110, 42);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new Size(160, 20);
            this.dtpFrom.TabIndex = 3;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new Point(12, 75);
            this.lblTo.Name = "lblTo";
            this.lblTo.TabIndex = 4;
            this.lblTo.Text = "To";
            // 
            // dtpTo
            // 
            this.dtpTo.Format = DateTimePickerFormat.Short;
            this.dtpTo.Location = new Point(110, 72);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new Size(160, 20);
            this.dtpTo.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(110, 108);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(195, 108);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FilterReport
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(290, 148);
            this.Controls.Add(this.lblFamilyMember);
            this.Controls.Add(this.cmbFamilyMember);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilterReport";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FilterReport_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
