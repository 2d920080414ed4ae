namespace WindowsApplication9
{
    partial class FrmFamilyMembers
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFamilyMembers = new System.Windows.Forms.Label();
            this.dbahDataGridView1 = new DBAccessHelp.DBAHDataGridView();
            this.colPersonId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPersonName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMedicalHistory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrescriptionHistory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblPersonName = new System.Windows.Forms.Label();
            this.txtPersonName = new System.Windows.Forms.TextBox();
            this.lblMedicalHistory = new System.Windows.Forms.Label();
            this.txtMedicalHistory = new System.Windows.Forms.TextBox();
            this.lblPrescriptionHistory = new System.Windows.Forms.Label();
            this.txtPrescriptionHistory = new System.Windows.Forms.TextBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnEnter = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblInsurances = new System.Windows.Forms.Label();
            this.dbahDataGridView2 = new DBAccessHelp.DBAHDataGridView();
            this.colPersonInsuranceId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInsPersonId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInsurance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeductible = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMaxOutOfPocket = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCopay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrimary = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblInsurance = new System.Windows.Forms.Label();
            this.cmbInsurance = new DBAccessHelp.DBAHComboBox();
            this.lblDeductible = new System.Windows.Forms.Label();
            this.txtDeductible = new Calculator.CalculatorBox();
            this.lblMaxOutOfPocket = new System.Windows.Forms.Label();
            this.txtMaxOutOfPocket = new Calculator.CalculatorBox();
            this.lblCopay = new System.Windows.Forms.Label();
            this.txtCopay = new Calculator.CalculatorBox();
            this.chkPrimary = new System.Windows.Forms.CheckBox();
            this.btnInsNew = new System.Windows.Forms.Button();
            this.btnInsEdit = new System.Windows.Forms.Button();
            this.btnInsEnter = new System.Windows.Forms.Button();
            this.btnInsCancel = new System.Windows.Forms.Button();
            this.btnInsDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dbahDataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbahDataGridView2)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Location = new System.Drawing.Point(182, 38);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(610, 594);
            this.panel1.TabIndex = 30;
            // 
            // lblFamilyMembers
            // 
            this.lblFamilyMembers.AutoSize = true;
            this.lblFamilyMembers.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblFamilyMembers.Location = new System.Drawing.Point(6, 4);
            this.lblFamilyMembers.Name = "lblFamilyMembers";
            this.lblFamilyMembers.Text = "Family Members";
            // 
            // dbahDataGridView1
            // 
            this.dbahDataGridView1.AllowUserToDeleteRows = false;
            this.dbahDataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dbahDataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dbahDataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPersonId,
            this.colPersonName,
            this.colMedicalHistory,
            this.colPrescriptionHistory});
            this.dbahDataGridView1.DataMembers = null;
            this.dbahDataGridView1.Fields = null;
            this.dbahDataGridView1.Location = new System.Drawing.Point(6, 24);
            this.dbahDataGridView1.MultiSelect = false;
            this.dbahDataGridView1.Name = "dbahDataGridView1";
            this.dbahDataGridView1.RowHeadersVisible = false;
            this.dbahDataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dbahDataGridView1.Size = new System.Drawing.Size(596, 130);
            this.dbahDataGridView1.TabIndex = 30;
            this.dbahDataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dbahDataGridView1_CellClick);
            // 
            // colPersonId
            // 
            this.colPersonId.HeaderText = "Id";
            this.colPersonId.Name = "colPersonId";
            this.colPersonId.ReadOnly = true;
            this.colPersonId.Visible = false;
            // 
            // colPersonName
            // 
            this.colPersonName.HeaderText = "Name";
            this.colPersonName.Name = "colPersonName";
            this.colPersonName.ReadOnly = true;
            this.colPersonName.Width = 150;
            // 
            // colMedicalHistory
            // 
            this.colMedicalHistory.HeaderText = "Medical History";
            this.colMedicalHistory.Name = "colMedicalHistory";
            this.colMedicalHistory.ReadOnly = true;
            this.colMedicalHistory.Width = 220;
            // 
            // colPrescriptionHistory
            // 
            this.colPrescriptionHistory.HeaderText = "Prescription History";
            this.colPrescriptionHistory.Name = "colPrescriptionHistory";
            this.colPrescriptionHistory.ReadOnly = true;
            this.colPrescriptionHistory.Width = 220;
            // 
            // lblPersonName
            // 
            this.lblPersonName.AutoSize = true;
            this.lblPersonName.Location = new System.Drawing.Point(6, 165);
            this.lblPersonName.Name = "lblPersonName";
            this.lblPersonName.Text = "Name";
            // 
            // txtPersonName
            // 
            this.txtPersonName.Location = new System.Drawing.Point(128, 162);
            this.txtPersonName.MaxLength = 50;
            this.txtPersonName.Name = "txtPersonName";
            this.txtPersonName.Size = new System.Drawing.Size(250, 20);
            this.txtPersonName.TabIndex = 31;
            // 
            // lblMedicalHistory
            // 
            this.lblMedicalHistory.AutoSize = true;
            this.lblMedicalHistory.Location = new System.Drawing.Point(6, 191);
            this.lblMedicalHistory.Name = "lblMedicalHistory";
            this.lblMedicalHistory.Text = "Medical History";
            // 
            // txtMedicalHistory
            // 
            this.txtMedicalHistory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMedicalHistory.Location = new System.Drawing.Point(128, 188);
            this.txtMedicalHistory.Multiline = true;
            this.txtMedicalHistory.Name = "txtMedicalHistory";
            this.txtMedicalHistory.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMedicalHistory.Size = new System.Drawing.Size(474, 44);
            this.txtMedicalHistory.TabIndex = 32;
            // 
            // lblPrescriptionHistory
            // 
            this.lblPrescriptionHistory.AutoSize = true;
            this.lblPrescriptionHistory.Location = new System.Drawing.Point(6, 241);
            this.lblPrescriptionHistory.Name = "lblPrescriptionHistory";
            this.lblPrescriptionHistory.Text = "Prescription History";
            // 
            // txtPrescriptionHistory
            // 
            this.txtPrescriptionHistory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrescriptionHistory.Location = new System.Drawing.Point(128, 238);
            this.txtPrescriptionHistory.Multiline = true;
            this.txtPrescriptionHistory.Name = "txtPrescriptionHistory";
            this.txtPrescriptionHistory.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPrescriptionHistory.Size = new System.Drawing.Size(474, 44);
            this.txtPrescriptionHistory.TabIndex = 33;
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(128, 288);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 23);
            this.btnNew.TabIndex = 34;
            this.btnNew.Text = "New";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(208, 288);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 35;
            this.btnEdit.Text = "Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnEnter
            // 
            this.btnEnter.Location = new System.Drawing.Point(288, 288);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(75, 23);
            this.btnEnter.TabIndex = 36;
            this.btnEnter.Text = "Enter";
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(368, 288);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 37;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(448, 288);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 38;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblInsurances
            // 
            this.lblInsurances.AutoSize = true;
            this.lblInsurances.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblInsurances.Location = new System.Drawing.Point(6, 320);
            this.lblInsurances.Name = "lblInsurances";
            this.lblInsurances.Text = "Insurance";
            // 
            // dbahDataGridView2
            // 
            this.dbahDataGridView2.AllowUserToDeleteRows = false;
            this.dbahDataGridView2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dbahDataGridView2.BackgroundColor = System.Drawing.Color.White;
            this.dbahDataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPersonInsuranceId,
            this.colInsPersonId,
            this.colInsurance,
            this.colDeductible,
            this.colMaxOutOfPocket,
            this.colCopay,
            this.colPrimary});
            this.dbahDataGridView2.DataMembers = null;
            this.dbahDataGridView2.Fields = null;
            this.dbahDataGridView2.Location = new System.Drawing.Point(6, 340);
            this.dbahDataGridView2.MultiSelect = false;
            this.dbahDataGridView2.Name = "dbahDataGridView2";
            this.dbahDataGridView2.RowHeadersVisible = false;
            this.dbahDataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dbahDataGridView2.Size = new System.Drawing.Size(596, 110);
            this.dbahDataGridView2.TabIndex = 39;
            this.dbahDataGridView2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dbahDataGridView2_CellClick);
            // 
            // colPersonInsuranceId
            // 
            this.colPersonInsuranceId.HeaderText = "Id";
            this.colPersonInsuranceId.Name = "colPersonInsuranceId";
            this.colPersonInsuranceId.ReadOnly = true;
            this.colPersonInsuranceId.Visible = false;
            // 
            // colInsPersonId
            // 
            this.colInsPersonId.HeaderText = "Person";
            this.colInsPersonId.Name = "colInsPersonId";
            this.colInsPersonId.ReadOnly = true;
            this.colInsPersonId.Visible = false;
            // 
            // colInsurance
            // 
            this.colInsurance.HeaderText = "Insurance";
            this.colInsurance.Name = "colInsurance";
            this.colInsurance.ReadOnly = true;
            this.colInsurance.Width = 170;
            // 
            // colDeductible
            // 
            this.colDeductible.HeaderText = "Deductible";
            this.colDeductible.Name = "colDeductible";
            this.colDeductible.ReadOnly = true;
            this.colDeductible.Width = 100;
            // 
            // colMaxOutOfPocket
            // 
            this.colMaxOutOfPocket.HeaderText = "Max Out Of Pocket";
            this.colMaxOutOfPocket.Name = "colMaxOutOfPocket";
            this.colMaxOutOfPocket.ReadOnly = true;
            this.colMaxOutOfPocket.Width = 110;
            // 
            // colCopay
            // 
            this.colCopay.HeaderText = "Copay";
            this.colCopay.Name = "colCopay";
            this.colCopay.ReadOnly = true;
            this.colCopay.Width = 100;
            // 
            // colPrimary
            // 
            this.colPrimary.HeaderText = "Primary";
            this.colPrimary.Name = "colPrimary";
            this.colPrimary.ReadOnly = true;
            this.colPrimary.Width = 100;
            // 
            // lblInsurance
            // 
            this.lblInsurance.AutoSize = true;
            this.lblInsurance.Location = new System.Drawing.Point(6, 461);
            this.lblInsurance.Name = "lblInsurance";
            this.lblInsurance.Text = "Insurance";
            // 
            // cmbInsurance
            // 
            this.cmbInsurance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInsurance.Location = new System.Drawing.Point(128, 458);
            this.cmbInsurance.Name = "cmbInsurance";
            this.cmbInsurance.Size = new System.Drawing.Size(250, 21);
            this.cmbInsurance.TabIndex = 40;
            this.cmbInsurance.SelectedIndexChanged += new System.EventHandler(this.cmbInsurance_SelectedIndexChanged);
            // 
            // lblDeductible
            // 
            this.lblDeductible.AutoSize = true;
            this.lblDeductible.Location = new System.Drawing.Point(6, 489);
            this.lblDeductible.Name = "lblDeductible";
            this.lblDeductible.Text = "Deductible";
            // 
            // txtDeductible
            // 
            this.txtDeductible.Location = new System.Drawing.Point(128, 486);
            this.txtDeductible.Name = "txtDeductible";
            this.txtDeductible.Size = new System.Drawing.Size(120, 21);
            this.txtDeductible.TabIndex = 41;
            // 
            // lblMaxOutOfPocket
            // 
            this.lblMaxOutOfPocket.AutoSize = true;
            this.lblMaxOutOfPocket.Location = new System.Drawing.Point(268, 489);
            this.lblMaxOutOfPocket.Name = "lblMaxOutOfPocket";
            this.lblMaxOutOfPocket.Text = "Max Out Of Pocket";
            // 
            // txtMaxOutOfPocket
            // 
            this.txtMaxOutOfPocket.Location = new System.Drawing.Point(378, 486);
            this.txtMaxOutOfPocket.Name = "txtMaxOutOfPocket";
            this.txtMaxOutOfPocket.Size = new System.Drawing.Size(120, 21);
            this.txtMaxOutOfPocket.TabIndex = 42;
            // 
            // lblCopay
            // 
            this.lblCopay.AutoSize = true;
            this.lblCopay.Location = new System.Drawing.Point(6, 517);
            this.lblCopay.Name = "lblCopay";
            this.lblCopay.Text = "Copay";
            // 
            // txtCopay
            // 
            this.txtCopay.Location = new System.Drawing.Point(128, 514);
            this.txtCopay.Name = "txtCopay";
            this.txtCopay.Size = new System.Drawing.Size(120, 21);
            this.txtCopay.TabIndex = 43;
            // 
            // chkPrimary
            // 
            this.chkPrimary.AutoSize = true;
            this.chkPrimary.Location = new System.Drawing.Point(268, 516);
            this.chkPrimary.Name = "chkPrimary";
            this.chkPrimary.TabIndex = 44;
            this.chkPrimary.Text = "Primary";
            // 
            // btnInsNew
            // 
            this.btnInsNew.Location = new System.Drawing.Point(128, 544);
            this.btnInsNew.Name = "btnInsNew";
            this.btnInsNew.Size = new System.Drawing.Size(75, 23);
            this.btnInsNew.TabIndex = 45;
            this.btnInsNew.Text = "New";
            this.btnInsNew.Click += new System.EventHandler(this.btnInsNew_Click);
            // 
            // btnInsEdit
            // 
            this.btnInsEdit.Location = new System.Drawing.Point(208, 544);
            this.btnInsEdit.Name = "btnInsEdit";
            this.btnInsEdit.Size = new System.Drawing.Size(75, 23);
            this.btnInsEdit.TabIndex = 46;
            this.btnInsEdit.Text = "Edit";
            this.btnInsEdit.Click += new System.EventHandler(this.btnInsEdit_Click);
            // 
            // btnInsEnter
            // 
            this.btnInsEnter.Location = new System.Drawing.Point(288, 544);
            this.btnInsEnter.Name = "btnInsEnter";
            this.btnInsEnter.Size = new System.Drawing.Size(75, 23);
            this.btnInsEnter.TabIndex = 47;
            this.btnInsEnter.Text = "Enter";
            this.btnInsEnter.Click += new System.EventHandler(this.btnInsEnter_Click);
            // 
            // btnInsCancel
            // 
            this.btnInsCancel.Location = new System.Drawing.Point(368, 544);
            this.btnInsCancel.Name = "btnInsCancel";
            this.btnInsCancel.Size = new System.Drawing.Size(75, 23);
            this.btnInsCancel.TabIndex = 48;
            this.btnInsCancel.Text = "Cancel";
            this.btnInsCancel.Click += new System.EventHandler(this.btnInsCancel_Click);
            // 
            // btnInsDelete
            // 
            this.btnInsDelete.Location = new System.Drawing.Point(448, 544);
            this.btnInsDelete.Name = "btnInsDelete";
            this.btnInsDelete.Size = new System.Drawing.Size(75, 23);
            this.btnInsDelete.TabIndex = 49;
            this.btnInsDelete.Text = "Delete";
            this.btnInsDelete.Click += new System.EventHandler(this.btnInsDelete_Click);
            // 
            // FrmFamilyMembers
            // 
            this.Controls.Add(this.panel1);
            this.panel1.Controls.Add(this.lblFamilyMembers);
            this.panel1.Controls.Add(this.dbahDataGridView1);
            this.panel1.Controls.Add(this.lblPersonName);
            this.panel1.Controls.Add(this.txtPersonName);
            this.panel1.Controls.Add(this.lblMedicalHistory);
            this.panel1.Controls.Add(this.txtMedicalHistory);
            this.panel1.Controls.Add(this.lblPrescriptionHistory);
            this.panel1.Controls.Add(this.txtPrescriptionHistory);
            this.panel1.Controls.Add(this.btnNew);
            this.panel1.Controls.Add(this.btnEdit);
            this.panel1.Controls.Add(this.btnEnter);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.lblInsurances);
            this.panel1.Controls.Add(this.dbahDataGridView2);
            this.panel1.Controls.Add(this.lblInsurance);
            this.panel1.Controls.Add(this.cmbInsurance);
            this.panel1.Controls.Add(this.lblDeductible);
            this.panel1.Controls.Add(this.txtDeductible);
            this.panel1.Controls.Add(this.lblMaxOutOfPocket);
            this.panel1.Controls.Add(this.txtMaxOutOfPocket);
            this.panel1.Controls.Add(this.lblCopay);
            this.panel1.Controls.Add(this.txtCopay);
            this.panel1.Controls.Add(this.chkPrimary);
            this.panel1.Controls.Add(this.btnInsNew);
            this.panel1.Controls.Add(this.btnInsEdit);
            this.panel1.Controls.Add(this.btnInsEnter);
            this.panel1.Controls.Add(this.btnInsCancel);
            this.panel1.Controls.Add(this.btnInsDelete);
            this.Name = "FrmFamilyMembers";
            this.Load += new System.EventHandler(this.FrmFamilyMembers_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dbahDataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbahDataGridView2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblFamilyMembers;
        private DBAccessHelp.DBAHDataGridView dbahDataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPersonId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPersonName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMedicalHistory;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrescriptionHistory;
        private System.Windows.Forms.Label lblPersonName;
        private System.Windows.Forms.TextBox txtPersonName;
        private System.Windows.Forms.Label lblMedicalHistory;
        private System.Windows.Forms.TextBox txtMedicalHistory;
        private System.Windows.Forms.Label lblPrescriptionHistory;
        private System.Windows.Forms.TextBox txtPrescriptionHistory;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnEnter;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label lblInsurances;
        private DBAccessHelp.DBAHDataGridView dbahDataGridView2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPersonInsuranceId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInsPersonId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInsurance;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeductible;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMaxOutOfPocket;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCopay;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrimary;
        private System.Windows.Forms.Label lblInsurance;
        private DBAccessHelp.DBAHComboBox cmbInsurance;
        private System.Windows.Forms.Label lblDeductible;
        private Calculator.CalculatorBox txtDeductible;
        private System.Windows.Forms.Label lblMaxOutOfPocket;
        private Calculator.CalculatorBox txtMaxOutOfPocket;
        private System.Windows.Forms.Label lblCopay;
        private Calculator.CalculatorBox txtCopay;
        private System.Windows.Forms.CheckBox chkPrimary;
        private System.Windows.Forms.Button btnInsNew;
        private System.Windows.Forms.Button btnInsEdit;
        private System.Windows.Forms.Button btnInsEnter;
        private System.Windows.Forms.Button btnInsCancel;
        private System.Windows.Forms.Button btnInsDelete;
    }
}
