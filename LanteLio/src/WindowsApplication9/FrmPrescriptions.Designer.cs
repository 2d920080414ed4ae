using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication9
{
    partial class FrmPrescriptions
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.btnNew = new Button();
            this.btnEdit = new Button();
            this.btnEnter = new Button();
            this.btnCancel = new Button();
            this.btnDelete = new Button();
            this.lblPrescriptionName = new Label();
            this.txtPrescriptionName = new TextBox();
            this.lbrPrescriptionName = new DBAccessHelp.MyLabel();
            this.lblProviders = new Label();
            this.cmbProvider = new DBAccessHelp.DBAHComboBox();
            this.lbrprovider = new DBAccessHelp.MyLabel();
            this.lblPrescriptionDate = new Label();
            this.dtpPrescriptionDate = new DateTimePicker();
            this.lbrPrescriptionDate = new DBAccessHelp.MyLabel();
            this.lblCost = new Label();
            this.txtCost = new Calculator.CalculatorBox();
            this.lbrCost = new DBAccessHelp.MyLabel();
            this.lblAmtAdjusted = new Label();
            this.txtAmtAdjusted = new Calculator.CalculatorBox();
            this.lbrAdjutments = new DBAccessHelp.MyLabel();
            this.lblNotes = new Label();
            this.txtNotes = new RichTextBox();
            this.lbrNotes = new DBAccessHelp.MyLabel();
            this.dbahDataGridView1 = new DBAccessHelp.DBAHDataGridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbahDataGridView1)).BeginInit();
            this.SuspendLayout();
            this.panel1.Controls.Add(this.btnNew);
            this.panel1.Controls.Add(this.btnEdit);
            this.panel1.Controls.Add(this.btnEnter);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.lblPrescriptionName);
            this.panel1.Controls.Add(this.txtPrescriptionName);
            this.panel1.Controls.Add(this.lbrPrescriptionName);
            this.panel1.Controls.Add(this.lblProviders);
            this.panel1.Controls.Add(this.cmbProvider);
            this.panel1.Controls.Add(this.lbrprovider);
            this.panel1.Controls.Add(this.lblPrescriptionDate);
            this.panel1.Controls.Add(this.dtpPrescriptionDate);
            this.panel1.Controls.Add(this.lbrPrescriptionDate);
            this.panel1.Controls.Add(this.lblCost);
            this.panel1.Controls.Add(this.txtCost);
            this.panel1.Controls.Add(this.lbrCost);
            this.panel1.Controls.Add(this.lblAmtAdjusted);
            this.panel1.Controls.Add(this.txtAmtAdjusted);
            this.panel1.Controls.Add(this.lbrAdjutments);
            this.panel1.Controls.Add(this.lblNotes);
            this.panel1.Controls.Add(this.txtNotes);
            this.panel1.Controls.Add(this.lbrNotes);
            this.panel1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Location = new Point(182, 38);
            this.panel1.Size = new Size(610, 166);
            this.btnNew.Location = new Point(3, 3);
            this.btnNew.Size = new Size(70, 24);
            this.btnNew.Text = "New";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click_1);
            this.btnEdit.Location = new Point(79, 3);
            this.btnEdit.Size = new Size(70, 24);
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click_1);
            this.btnEnter.Location = new Point(155, 3);
            this.btnEnter.Size = new Size(70, 24);
            this.btnEnter.Text = "Enter";
            this.btnEnter.UseVisualStyleBackColor = true;
            this.btnEnter.Enabled = false;
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click_1);
            this.btnCancel.Location = new Point(231, 3);
            this.btnCancel.Size = new Size(70, 24);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Enabled = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click_1);
            this.btnDelete.Location = new Point(307, 3);
            this.btnDelete.Size = new Size(70, 24);
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.lblPrescriptionName.AutoSize = true;
            this.lblPrescriptionName.Location = new Point(3, 39);
            this.lblPrescriptionName.Text = "Prescription";
            this.txtPrescriptionName.Location = new Point(84, 36);
            this.txtPrescriptionName.Size = new Size(112, 20);
            this.lbrPrescriptionName.Location = new Point(84, 36);
            this.lbrPrescriptionName.Size = new Size(112, 20);
            this.lbrPrescriptionName.Visible = false;
            this.lblProviders.AutoSize = true;
            this.lblProviders.Location = new Point(206, 39);
            this.lblProviders.Text = "Provider";
            this.cmbProvider.Location = new Point(287, 36);
            this.cmbProvider.Size = new Size(112, 20);
            this.lbrprovider.Location = new Point(287, 36);
            this.lbrprovider.Size = new Size(112, 20);
            this.lbrprovider.Visible = false;
            this.lblPrescriptionDate.AutoSize = true;
            this.lblPrescriptionDate.Location = new Point(3, 65);
            this.lblPrescriptionDate.Text = "Date";
            this.dtpPrescriptionDate.Format = DateTimePickerFormat.Short;
            this.dtpPrescriptionDate.Location = new Point(84, 62);
            this.dtpPrescriptionDate.Size = new Size(112, 20);
            this.lbrPrescriptionDate.Location = new Point(84, 62);
            this.lbrPrescriptionDate.Size = new Size(112, 20);
            this.lbrPrescriptionDate.Visible = false;
            this.lblCost.AutoSize = true;
            this.lblCost.Location = new Point(206, 65);
            this.lblCost.Text = "Cost";
            this.txtCost.Location = new Point(287, 62);
            this.txtCost.Size = new Size(112, 20);
            this.lbrCost.Location = new Point(287, 62);
            this.lbrCost.Size = new Size(112, 20);
            this.lbrCost.Visible = false;
            this.lblAmtAdjusted.AutoSize = true;
            this.lblAmtAdjusted.Location = new Point(3, 91);
            this.lblAmtAdjusted.Text = "Adjustments";
            this.txtAmtAdjusted.Location = new Point(84, 88);
            this.txtAmtAdjusted.Size = new Size(112, 20);
            this.lbrAdjutments.Location = new Point(84, 88);
            this.lbrAdjutments.Size = new Size(112, 20);
            this.lbrAdjutments.Visible = false;
            this.lblNotes.AutoSize = true;
            this.lblNotes.Location = new Point(410, 39);
            this.lblNotes.Text = "Notes";
            this.txtNotes.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.txtNotes.Location = new Point(410, 56);
            this.txtNotes.Size = new Size(194, 104);
            this.lbrNotes.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.lbrNotes.Location = new Point(410, 56);
            this.lbrNotes.Size = new Size(194, 104);
            this.lbrNotes.Visible = false;
            this.dbahDataGridView1.AllowUserToAddRows = false;
            this.dbahDataGridView1.AllowUserToDeleteRows = false;
            this.dbahDataGridView1.AllowUserToResizeRows = false;
            this.dbahDataGridView1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.dbahDataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dbahDataGridView1.Location = new Point(182, 230);
            this.dbahDataGridView1.MultiSelect = false;
            this.dbahDataGridView1.ReadOnly = true;
            this.dbahDataGridView1.RowHeadersVisible = false;
            this.dbahDataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dbahDataGridView1.Size = new Size(610, 100);
            SetColumns(this.dbahDataGridView1, "", "", "", "Provider", "", "", "", "Date", "Prescription", "Total Owed", "Cost", "", "", "Adjustments", "", "", "", "", "", "", "", "");
            this.dbahDataGridView1.CellClick += new DataGridViewCellEventHandler(this.dbahDataGridView1_CellClick);
            this.dbahDataGridView2.CellClick += new DataGridViewCellEventHandler(this.dbahDataGridView2_CellClick);
            this.dbahDataGridView3.CellClick += new DataGridViewCellEventHandler(this.dbahDataGridView3_CellClick);
            this.dbahDataGridView4.CellClick += new DataGridViewCellEventHandler(this.dbahDataGridView4_CellClick);
            // 
            // FrmPrescriptions
            // 
            this.Text = "Medical Bills Plus - Prescription Bills Entry";
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dbahDataGridView1);
            this.Name = "FrmPrescriptions";
            this.Load += new System.EventHandler(this.FrmPrescriptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dbahDataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Panel panel1;
        private Button btnNew;
        private Button btnEdit;
        private Button btnEnter;
        private Button btnCancel;
        private Button btnDelete;
        private Label lblPrescriptionName;
        private TextBox txtPrescriptionName;
        private DBAccessHelp.MyLabel lbrPrescriptionName;
        private Label lblProviders;
        private DBAccessHelp.DBAHComboBox cmbProvider;
        private DBAccessHelp.MyLabel lbrprovider;
        private Label lblPrescriptionDate;
        private DateTimePicker dtpPrescriptionDate;
        private DBAccessHelp.MyLabel lbrPrescriptionDate;
        private Label lblCost;
        private Calculator.CalculatorBox txtCost;
        private DBAccessHelp.MyLabel lbrCost;
        private Label lblAmtAdjusted;
        private Calculator.CalculatorBox txtAmtAdjusted;
        private DBAccessHelp.MyLabel lbrAdjutments;
        private Label lblNotes;
        private RichTextBox txtNotes;
        private DBAccessHelp.MyLabel lbrNotes;
        private DBAccessHelp.DBAHDataGridView dbahDataGridView1;
    }
}
