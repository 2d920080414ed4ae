/*
 * Shows the application title as soon as the splash is built; the caller then sets LicenseTo and,
 * for a demo, DemoVersion and DemoVersionMsg, all three write-only. The OK button that closes the
 * form appears only with the demo message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvalReg
{
    // The splash the trial check shows: the product title, to whom it is licensed and, in demo mode, the demo message.
    public class frmSplash : Form
    {
        private Label lblTitle;
        private Label lblLicenseTo;
        private Label lblDemoVersionMsg;
        private Button btnOK;

        public frmSplash()
        {
            InitializeComponent();
            lblTitle.Text = My.MyProject.Application.Info.Title;
        }

        public bool DemoVersion
        {
            set
            {
                // Setting true shows the message and the OK button together; until then both stay
                // hidden, as the designer leaves them.
                lblDemoVersionMsg.Visible = value;
                btnOK.Visible = value;
            }
        }

        public string LicenseTo
        {
            set { lblLicenseTo.Text = value; }
        }

        public string DemoVersionMsg
        {
            // Each carriage return becomes Environment.NewLine, so "Trial\rExpires soon" shows on
            // two lines.
            set { lblDemoVersionMsg.Text = string.Join(Environment.NewLine, value.Split('\r')); }
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblLicenseTo = new Label();
            this.lblDemoVersionMsg = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold);
            this.lblTitle.Location = new Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(396, 40);
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblLicenseTo
            // 
            this.lblLicenseTo.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            this.lblLicenseTo.ForeColor = Color.DarkRed;
            this.lblLicenseTo.Location = new Point(12, 60);
            this.lblLicenseTo.Name = "lblLicenseTo";
            this.lblLicenseTo.Size = new Size(396, 24);
            this.lblLicenseTo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblDemoVersionMsg
            // 
            this.lblDemoVersionMsg.Location = new Point(12, 92);
            this.lblDemoVersionMsg.Name = "lblDemoVersionMsg";
            this.lblDemoVersionMsg.Size = new Size(396, 96);
            this.lblDemoVersionMsg.TextAlign = ContentAlignment.TopCenter;
            this.lblDemoVersionMsg.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(172, 196);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Visible = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // frmSplash
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(420, 231);
            this.ControlBox = false;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblLicenseTo);
            this.Controls.Add(this.lblDemoVersionMsg);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
