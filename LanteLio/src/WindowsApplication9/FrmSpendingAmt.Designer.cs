namespace WindowsApplication9
{
    partial class FrmSpendingAmt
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
            this.lblSpendingAccounts = new System.Windows.Forms.Label();
            this.dbahDataGridView1 = new DBAccessHelp.DBAHDataGridView();
            this.lblAccountName = new System.Windows.Forms.Label();
            this.txtAccountName = new System.Windows.Forms.TextBox();
            this.lblSpendingType = new System.Windows.Forms.Label();
            this.cmbSpendingType = new DBAccessHelp.DBAHComboBox();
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
            this.lblUrl = new System.Windows.Forms.Label();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.lblSpendingAmount = new System.Windows.Forms.Label();
            this.txtSpendingAmount = new Calculator.CalculatorBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnEnter = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbahDataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.lblSpendingAccounts);
            this.panel1.Controls.Add(this.dbahDataGridView1);
            this.panel1.Controls.Add(this.btnNew);
            this.panel1.Controls.Add(this.btnEdit);
            this.panel1.Controls.Add(this.btnEnter);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Location = new System.Drawing.Point(182, 38);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(610, 594);
            // 
            // lblSpendingAccounts
            // 
            this.lblSpendingAccounts.AutoSize = true;
            this.lblSpendingAccounts.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblSpendingAccounts.Location = new System.Drawing.Point(8, 4);
            this.lblSpendingAccounts.Name = "lblSpendingAccounts";
            this.lblSpendingAccounts.Text = "Spending Accounts";
            // 
            // dbahDataGridView1
            // 
            this.dbahDataGridView1.AllowUserToAddRows = false;
            this.dbahDataGridView1.AllowUserToDeleteRows = false;
            this.dbahDataGridView1.AllowUserToResizeRows = false;
            this.dbahDataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dbahDataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dbahDataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dbahDataGridView1.Location = new System.Drawing.Point(8, 24);
            this.dbahDataGridView1.MultiSelect = false;
            this.dbahDataGridView1.Name = "dbahDataGridView1";
            this.dbahDataGridView1.ReadOnly = true;
            this.dbahDataGridView1.RowHeadersVisible = false;
            this.dbahDataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dbahDataGridView1.Size = new System.Drawing.Size(594, 200);
            this.dbahDataGridView1.TabIndex = 30;
            this.dbahDataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dbahDataGridView1_CellClick);
            // One column per SpendingAccount field, in its order; an empty header keeps the field hidden.
            FrmPayments.SetColumns(this.dbahDataGridView1, "", "Account Name", "Type", "", "City", "State", "", "Phone", "", "", "", "Yearly Amount");
            // 
            // left column, below the buttons: account name, type, address, city, state, zip
            // 
            SetEntry(this.lblAccountName, "Account Name", this.txtAccountName, 8, 266, 31);
            this.txtAccountName.MaxLength = 80;
            SetEntry(this.lblSpendingType, "Account Type", this.cmbSpendingType, 8, 292, 32);
            this.cmbSpendingType.MaxLength = 40;
            SetEntry(this.lblAddress, "Address", this.txtAddress, 8, 318, 33);
            SetEntry(this.lblCity, "City", this.txtCity, 8, 344, 34);
            SetEntry(this.lblState, "State", this.txtState, 8, 370, 35);
            SetEntry(this.lblZip, "Zip", this.txtZip, 8, 396, 36);
            // 
            // right column: phone, fax, email, web address, yearly amount
            // 
            SetEntry(this.lblPhone, "Phone", this.txtPhone, 310, 266, 37);
            SetEntry(this.lblFax, "Fax", this.txtFax, 310, 292, 38);
            SetEntry(this.lblEmail, "Email", this.txtEmail, 310, 318, 39);
            SetEntry(this.lblUrl, "Web Address", this.txtUrl, 310, 344, 40);
            SetEntry(this.lblSpendingAmount, "Yearly Amount", this.txtSpendingAmount, 310, 370, 41);
            this.txtSpendingAmount.Size = new System.Drawing.Size(120, 20);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(8, 232);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 23);
            this.btnNew.TabIndex = 42;
            this.btnNew.Text = "New";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(88, 232);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 43;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnEnter
            // 
            this.btnEnter.Enabled = false;
            this.btnEnter.Location = new System.Drawing.Point(168, 232);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(75, 23);
            this.btnEnter.TabIndex = 44;
            this.btnEnter.Text = "Enter";
            this.btnEnter.UseVisualStyleBackColor = true;
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Enabled = false;
            this.btnCancel.Location = new System.Drawing.Point(248, 232);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 45;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(328, 232);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 46;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // FrmSpendingAmt
            // 
            this.Controls.Add(this.panel1);
            this.Name = "FrmSpendingAmt";
            this.Text = "Medical Bills Plus - Spending Accounts Entry";
            this.Load += new System.EventHandler(this.FrmSpendingAmt_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dbahDataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Places a field's label and its input on one line of the panel, the input 104 to the right.
        /// </summary>
        private void SetEntry(System.Windows.Forms.Label label, string text, System.Windows.Forms.Control input, int x, int y, int tabIndex)
        {
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(x, y + 3);
            label.Text = text;
            input.Location = new System.Drawing.Point(x + 104, y);
            input.Size = new System.Drawing.Size(180, 20);
            input.TabIndex = tabIndex;
            this.panel1.Controls.Add(label);
            this.panel1.Controls.Add(input);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblSpendingAccounts;
        private DBAccessHelp.DBAHDataGridView dbahDataGridView1;
        private System.Windows.Forms.Label lblAccountName;
        private System.Windows.Forms.TextBox txtAccountName;
        private System.Windows.Forms.Label lblSpendingType;
        private DBAccessHelp.DBAHComboBox cmbSpendingType;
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
        private System.Windows.Forms.Label lblUrl;
        private System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.Label lblSpendingAmount;
        private Calculator.CalculatorBox txtSpendingAmount;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnEnter;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDelete;
    }
}
