namespace WindowsApplication9
{
    partial class FrmProviders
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dbahDataGridView1 = new DBAccessHelp.DBAHDataGridView();
            this.colProviderId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProviderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSpecialty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProviderType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFacility = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWebAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlEntry = new System.Windows.Forms.Panel();
            this.lblProviderName = new System.Windows.Forms.Label();
            this.txtProviderName = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.lblState = new System.Windows.Forms.Label();
            this.txtState = new System.Windows.Forms.TextBox();
            this.lblZip = new System.Windows.Forms.Label();
            this.txtZip = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.lblFax = new System.Windows.Forms.Label();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblSpecialty = new System.Windows.Forms.Label();
            this.txtSpecialty = new System.Windows.Forms.TextBox();
            this.lblProviderType = new System.Windows.Forms.Label();
            this.cmbProviderType = new DBAccessHelp.DBAHComboBox();
            this.lblFacility = new System.Windows.Forms.Label();
            this.txtFacility = new System.Windows.Forms.TextBox();
            this.lblWebAddress = new System.Windows.Forms.Label();
            this.txtWebAddress = new System.Windows.Forms.TextBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnEnter = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dbahDataGridView1)).BeginInit();
            this.pnlEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // dbahDataGridView1
            // 
            this.dbahDataGridView1.AllowUserToDeleteRows = false;
            this.dbahDataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dbahDataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dbahDataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colProviderId,
            this.colProviderName,
            this.colAddress,
            this.colCity,
            this.colState,
            this.colZip,
            this.colPhone,
            this.colFax,
            this.colEmail,
            this.colSpecialty,
            this.colProviderType,
            this.colFacility,
            this.colWebAddress});
            this.dbahDataGridView1.DataMembers = null;
            this.dbahDataGridView1.Fields = null;
            this.dbahDataGridView1.Location = new System.Drawing.Point(184, 40);
            this.dbahDataGridView1.MultiSelect = false;
            this.dbahDataGridView1.Name = "dbahDataGridView1";
            this.dbahDataGridView1.RowHeadersVisible = false;
            this.dbahDataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dbahDataGridView1.Size = new System.Drawing.Size(600, 200);
            this.dbahDataGridView1.TabIndex = 0;
            this.dbahDataGridView1.SelectionChanged += new System.EventHandler(this.dbahDataGridView1_SelectionChanged);
            // 
            // colProviderId
            // 
            this.colProviderId.HeaderText = "Id";
            this.colProviderId.Name = "colProviderId";
            this.colProviderId.ReadOnly = true;
            this.colProviderId.Visible = false;
            // 
            // colProviderName
            // 
            this.colProviderName.HeaderText = "Provider Name";
            this.colProviderName.Name = "colProviderName";
            this.colProviderName.ReadOnly = true;
            // 
            // colAddress
            // 
            this.colAddress.HeaderText = "Address";
            this.colAddress.Name = "colAddress";
            this.colAddress.ReadOnly = true;
            // 
            // colCity
            // 
            this.colCity.HeaderText = "City";
            this.colCity.Name = "colCity";
            this.colCity.ReadOnly = true;
            // 
            // colState
            // 
            this.colState.HeaderText = "State";
            this.colState.Name = "colState";
            this.colState.ReadOnly = true;
            // 
            // colZip
            // 
            this.colZip.HeaderText = "Zip";
            this.colZip.Name = "colZip";
            this.colZip.ReadOnly = true;
            // 
            // colPhone
            // 
            this.colPhone.HeaderText = "Phone";
            this.colPhone.Name = "colPhone";
            this.colPhone.ReadOnly = true;
            // 
            // colFax
            // 
            this.colFax.HeaderText = "Fax";
            this.colFax.Name = "colFax";
            this.colFax.ReadOnly = true;
            // 
            // colEmail
            // 
            this.colEmail.HeaderText = "Email";
            this.colEmail.Name = "colEmail";
            this.colEmail.ReadOnly = true;
            // 
            // colSpecialty
            // 
            this.colSpecialty.HeaderText = "Specialty";
            this.colSpecialty.Name = "colSpecialty";
            this.colSpecialty.ReadOnly = true;
            // 
            // colProviderType
            // 
            this.colProviderType.HeaderText = "Provider Type";
            this.colProviderType.Name = "colProviderType";
            this.colProviderType.ReadOnly = true;
            // 
            // colFacility
            // 
            this.colFacility.HeaderText = "Facility";
            this.colFacility.Name = "colFacility";
            this.colFacility.ReadOnly = true;
            // 
            // colWebAddress
            // 
            this.colWebAddress.HeaderText = "Web Address";
            this.colWebAddress.Name = "colWebAddress";
            this.colWebAddress.ReadOnly = true;
            // 
            // pnlEntry
            // 
            this.pnlEntry.Controls.Add(this.txtWebAddress);
            this.pnlEntry.Controls.Add(this.lblWebAddress);
            this.pnlEntry.Controls.Add(this.txtFacility);
            this.pnlEntry.Controls.Add(this.lblFacility);
            this.pnlEntry.Controls.Add(this.cmbProviderType);
            this.pnlEntry.Controls.Add(this.lblProviderType);
            this.pnlEntry.Controls.Add(this.txtSpecialty);
            this.pnlEntry.Controls.Add(this.lblSpecialty);
            this.pnlEntry.Controls.Add(this.txtEmail);
            this.pnlEntry.Controls.Add(this.lblEmail);
            this.pnlEntry.Controls.Add(this.txtFax);
            this.pnlEntry.Controls.Add(this.lblFax);
            this.pnlEntry.Controls.Add(this.txtPhone);
            this.pnlEntry.Controls.Add(this.lblPhone);
            this.pnlEntry.Controls.Add(this.txtZip);
            this.pnlEntry.Controls.Add(this.lblZip);
            this.pnlEntry.Controls.Add(this.txtState);
            this.pnlEntry.Controls.Add(this.lblState);
            this.pnlEntry.Controls.Add(this.txtCity);
            this.pnlEntry.Controls.Add(this.lblCity);
            this.pnlEntry.Controls.Add(this.txtAddress);
            this.pnlEntry.Controls.Add(this.lblAddress);
            this.pnlEntry.Controls.Add(this.txtProviderName);
            this.pnlEntry.Controls.Add(this.lblProviderName);
            this.pnlEntry.Location = new System.Drawing.Point(184, 250);
            this.pnlEntry.Name = "pnlEntry";
            this.pnlEntry.Size = new System.Drawing.Size(600, 176);
            this.pnlEntry.TabIndex = 1;
            // 
            // lblProviderName
            // 
            this.lblProviderName.Location = new System.Drawing.Point(6, 11);
            this.lblProviderName.Name = "lblProviderName";
            this.lblProviderName.Size = new System.Drawing.Size(90, 15);
            this.lblProviderName.Text = "Provider Name";
            // 
            // txtProviderName
            // 
            this.txtProviderName.Location = new System.Drawing.Point(100, 8);
            this.txtProviderName.Name = "txtProviderName";
            this.txtProviderName.Size = new System.Drawing.Size(190, 20);
            this.txtProviderName.TabIndex = 0;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(6, 39);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(90, 15);
            this.lblAddress.Text = "Address";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(100, 36);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(190, 20);
            this.txtAddress.TabIndex = 1;
            // 
            // lblCity
            // 
            this.lblCity.Location = new System.Drawing.Point(6, 67);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(90, 15);
            this.lblCity.Text = "City";
            // 
            // txtCity
            // 
            this.txtCity.Location = new System.Drawing.Point(100, 64);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(190, 20);
            this.txtCity.TabIndex = 2;
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(6, 95);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(90, 15);
            this.lblState.Text = "State";
            // 
            // txtState
            // 
            this.txtState.Location = new System.Drawing.Point(100, 92);
            this.txtState.Name = "txtState";
            this.txtState.Size = new System.Drawing.Size(190, 20);
            this.txtState.TabIndex = 3;
            // 
            // lblZip
            // 
            this.lblZip.Location = new System.Drawing.Point(6, 123);
            this.lblZip.Name = "lblZip";
            this.lblZip.Size = new System.Drawing.Size(90, 15);
            this.lblZip.Text = "Zip";
            // 
            // txtZip
            // 
            this.txtZip.Location = new System.Drawing.Point(100, 120);
            this.txtZip.Name = "txtZip";
            this.txtZip.Size = new System.Drawing.Size(190, 20);
            this.txtZip.TabIndex = 4;
            // 
            // lblPhone
            // 
            this.lblPhone.Location = new System.Drawing.Point(6, 151);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(90, 15);
            this.lblPhone.Text = "Phone";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(100, 148);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(190, 20);
            this.txtPhone.TabIndex = 5;
            // 
            // lblFax
            // 
            this.lblFax.Location = new System.Drawing.Point(306, 11);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(90, 15);
            this.lblFax.Text = "Fax";
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(400, 8);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(190, 20);
            this.txtFax.TabIndex = 6;
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(306, 39);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(90, 15);
            this.lblEmail.Text = "Email";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(400, 36);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(190, 20);
            this.txtEmail.TabIndex = 7;
            // 
            // lblSpecialty
            // 
            this.lblSpecialty.Location = new System.Drawing.Point(306, 67);
            this.lblSpecialty.Name = "lblSpecialty";
            this.lblSpecialty.Size = new System.Drawing.Size(90, 15);
            this.lblSpecialty.Text = "Specialty";
            // 
            // txtSpecialty
            // 
            this.txtSpecialty.Location = new System.Drawing.Point(400, 64);
            this.txtSpecialty.Name = "txtSpecialty";
            this.txtSpecialty.Size = new System.Drawing.Size(190, 20);
            this.txtSpecialty.TabIndex = 8;
            // 
            // lblProviderType
            // 
            this.lblProviderType.Location = new System.Drawing.Point(306, 95);
            this.lblProviderType.Name = "lblProviderType";
            this.lblProviderType.Size = new System.Drawing.Size(90, 15);
            this.lblProviderType.Text = "Provider Type";
            // 
            // cmbProviderType
            // 
            this.cmbProviderType.Location = new System.Drawing.Point(400, 92);
            this.cmbProviderType.Name = "cmbProviderType";
            this.cmbProviderType.Size = new System.Drawing.Size(190, 20);
            this.cmbProviderType.TabIndex = 9;
            // 
            // lblFacility
            // 
            this.lblFacility.Location = new System.Drawing.Point(306, 123);
            this.lblFacility.Name = "lblFacility";
            this.lblFacility.Size = new System.Drawing.Size(90, 15);
            this.lblFacility.Text = "Facility";
            // 
            // txtFacility
            // 
            this.txtFacility.Location = new System.Drawing.Point(400, 120);
            this.txtFacility.Name = "txtFacility";
            this.txtFacility.Size = new System.Drawing.Size(190, 20);
            this.txtFacility.TabIndex = 10;
            // 
            // lblWebAddress
            // 
            this.lblWebAddress.Location = new System.Drawing.Point(306, 151);
            this.lblWebAddress.Name = "lblWebAddress";
            this.lblWebAddress.Size = new System.Drawing.Size(90, 15);
            this.lblWebAddress.Text = "Web Address";
            // 
            // txtWebAddress
            // 
            this.txtWebAddress.Location = new System.Drawing.Point(400, 148);
            this.txtWebAddress.Name = "txtWebAddress";
            this.txtWebAddress.Size = new System.Drawing.Size(190, 20);
            this.txtWebAddress.TabIndex = 11;
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(284, 436);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(70, 23);
            this.btnNew.TabIndex = 2;
            this.btnNew.Text = "New";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(359, 436);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(70, 23);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnEnter
            // 
            this.btnEnter.Location = new System.Drawing.Point(434, 436);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(70, 23);
            this.btnEnter.TabIndex = 4;
            this.btnEnter.Text = "Enter";
            this.btnEnter.UseVisualStyleBackColor = true;
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(509, 436);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(584, 436);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(70, 23);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // FrmProviders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(796, 636);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.pnlEntry);
            this.Controls.Add(this.dbahDataGridView1);
            this.Name = "FrmProviders";
            this.Text = "Medical Bills Plus - Providers Entry";
            this.Load += new System.EventHandler(this.FrmProviders_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dbahDataGridView1)).EndInit();
            this.pnlEntry.ResumeLayout(false);
            this.pnlEntry.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DBAccessHelp.DBAHDataGridView dbahDataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProviderId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProviderName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colState;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZip;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFax;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmail;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSpecialty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProviderType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFacility;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWebAddress;
        private System.Windows.Forms.Panel pnlEntry;
        private System.Windows.Forms.Label lblProviderName;
        private System.Windows.Forms.TextBox txtProviderName;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.TextBox txtState;
        private System.Windows.Forms.Label lblZip;
        private System.Windows.Forms.TextBox txtZip;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label lblFax;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblSpecialty;
        private System.Windows.Forms.TextBox txtSpecialty;
        private System.Windows.Forms.Label lblProviderType;
        private DBAccessHelp.DBAHComboBox cmbProviderType;
        private System.Windows.Forms.Label lblFacility;
        private System.Windows.Forms.TextBox txtFacility;
        private System.Windows.Forms.Label lblWebAddress;
        private System.Windows.Forms.TextBox txtWebAddress;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnEnter;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDelete;
    }
}
