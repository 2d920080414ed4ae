namespace WindowsApplication9
{
	partial class FrmUrl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DBAccessHelp.DBAHDataGridView dbahDataGridView1;
		private System.Windows.Forms.DataGridViewTextBoxColumn colUrlId;
		private System.Windows.Forms.DataGridViewTextBoxColumn colUrlName;
		private System.Windows.Forms.DataGridViewTextBoxColumn colUrl;
		private System.Windows.Forms.Label lblUrlName;
		private System.Windows.Forms.TextBox txtUrlName;
		private System.Windows.Forms.Label lblUrl;
		private System.Windows.Forms.TextBox txtUrl;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnEnter;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnDelete;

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
			this.dbahDataGridView1 = new DBAccessHelp.DBAHDataGridView();
			this.colUrlId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colUrlName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lblUrlName = new System.Windows.Forms.Label();
			this.txtUrlName = new System.Windows.Forms.TextBox();
			this.lblUrl = new System.Windows.Forms.Label();
			this.txtUrl = new System.Windows.Forms.TextBox();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnEnter = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dbahDataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// dbahDataGridView1
			// 
			this.dbahDataGridView1.AllowUserToAddRows = false;
			this.dbahDataGridView1.AllowUserToDeleteRows = false;
			this.dbahDataGridView1.AllowUserToResizeRows = false;
			this.dbahDataGridView1.BackgroundColor = System.Drawing.Color.White;
			this.dbahDataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colUrlId,
			this.colUrlName,
			this.colUrl});
			this.dbahDataGridView1.Location = new System.Drawing.Point(12, 12);
			this.dbahDataGridView1.MultiSelect = false;
			this.dbahDataGridView1.Name = "dbahDataGridView1";
			this.dbahDataGridView1.ReadOnly = true;
			this.dbahDataGridView1.RowHeadersVisible = false;
			this.dbahDataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dbahDataGridView1.Size = new System.Drawing.Size(400, 150);
			this.dbahDataGridView1.TabIndex = 0;
			this.dbahDataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dbahDataGridView1_CellClick);
			// 
			// colUrlId
			// 
			this.colUrlId.HeaderText = "Id";
			this.colUrlId.Name = "colUrlId";
			this.colUrlId.Visible = false;
			// 
			// colUrlName
			// 
			this.colUrlName.HeaderText = "Name";
			this.colUrlName.Name = "colUrlName";
			this.colUrlName.Width = 130;
			// 
			// colUrl
			// 
			this.colUrl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colUrl.HeaderText = "Address";
			this.colUrl.Name = "colUrl";
			// 
			// lblUrlName
			// 
			this.lblUrlName.AutoSize = true;
			this.lblUrlName.Location = new System.Drawing.Point(12, 175);
			this.lblUrlName.Name = "lblUrlName";
			this.lblUrlName.Text = "Name";
			// 
			// txtUrlName
			// 
			this.txtUrlName.Location = new System.Drawing.Point(80, 172);
			this.txtUrlName.MaxLength = 50;
			this.txtUrlName.Name = "txtUrlName";
			this.txtUrlName.Size = new System.Drawing.Size(332, 20);
			this.txtUrlName.TabIndex = 1;
			// 
			// lblUrl
			// 
			this.lblUrl.AutoSize = true;
			this.lblUrl.Location = new System.Drawing.Point(12, 201);
			this.lblUrl.Name = "lblUrl";
			this.lblUrl.Text = "Address";
			// 
			// txtUrl
			// 
			this.txtUrl.Location = new System.Drawing.Point(80, 198);
			this.txtUrl.Name = "txtUrl";
			this.txtUrl.Size = new System.Drawing.Size(332, 20);
			this.txtUrl.TabIndex = 2;
			// 
			// btnNew
			// 
			this.btnNew.Location = new System.Drawing.Point(12, 230);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(72, 24);
			this.btnNew.TabIndex = 3;
			this.btnNew.Text = "New";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Location = new System.Drawing.Point(94, 230);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(72, 24);
			this.btnEdit.TabIndex = 4;
			this.btnEdit.Text = "Edit";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnEnter
			// 
			this.btnEnter.Location = new System.Drawing.Point(176, 230);
			this.btnEnter.Name = "btnEnter";
			this.btnEnter.Size = new System.Drawing.Size(72, 24);
			this.btnEnter.TabIndex = 5;
			this.btnEnter.Text = "Enter";
			this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(258, 230);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 24);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(340, 230);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(72, 24);
			this.btnDelete.TabIndex = 7;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// FrmUrl
			// 
			this.ClientSize = new System.Drawing.Size(424, 266);
			this.Controls.Add(this.dbahDataGridView1);
			this.Controls.Add(this.lblUrlName);
			this.Controls.Add(this.txtUrlName);
			this.Controls.Add(this.lblUrl);
			this.Controls.Add(this.txtUrl);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnEnter);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnDelete);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmUrl";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Medical Bills Plus - Manage Links";
			this.Load += new System.EventHandler(this.FrmUrl_Load);
			((System.ComponentModel.ISupportInitialize)(this.dbahDataGridView1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
