using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication9
{
    partial class FrmCallTracking
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Label lblCalls;
        private DBAccessHelp.DBAHDataGridView dbahDataGridView1;
        private DataGridViewTextBoxColumn colCallId;
        private DataGridViewTextBoxColumn colCallDate;
        private DataGridViewTextBoxColumn colCallTime;
        private DataGridViewTextBoxColumn colCallDesc;
        private DataGridViewTextBoxColumn colNotes;
        private Button btnNew;
        private Button btnEdit;
        private Button btnEnter;
        private Button btnCancel;
        private Button btnDelete;
        private Label lblCallDate;
        private DateTimePicker dtCallDate;
        private Label lblCallTime;
        private UpDownTimer.TimerUpDown txtCallTime;
        private Label lblDescription;
        private TextBox txtDescription;
        private Label lblNotes;
        private TextBox txtNotes;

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
            this.panel1 = new Panel();
            this.lblCalls = new Label();
            this.dbahDataGridView1 = new DBAccessHelp.DBAHDataGridView();
            this.colCallId = new DataGridViewTextBoxColumn();
            this.colCallDate = new DataGridViewTextBoxColumn();
            this.colCallTime = new DataGridViewTextBoxColumn();
            this.colCallDesc = new DataGridViewTextBoxColumn();
            this.colNotes = new DataGridViewTextBoxColumn();
            this.btnNew = new Button();
            this.btnEdit = new Button();
            this.btnEnter = new Button();
            this.btnCancel = new Button();
            this.btnDelete = new Button();
            this.lblCallDate = new Label();
            this.dtCallDate = new DateTimePicker();
            this.lblCallTime = new Label();
            this.txtCallTime = new UpDownTimer.TimerUpDown();
            this.lblDescription = new Label();
            this.txtDescription = new TextBox();
            this.lblNotes = new Label();
            this.txtNotes = new TextBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbahDataGridView1)).BeginInit();
            this.SuspendLayout();
            this.panel1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.panel1.Location = new Point(182, 38);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(610, 594);
            this.lblCalls.AutoSize = true;
            this.lblCalls.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lblCalls.Location = new Point(8, 4);
            this.lblCalls.Name = "lblCalls";
            this.lblCalls.Text = "Calls";
            this.dbahDataGridView1.AllowUserToAddRows = false;
            this.dbahDataGridView1.AllowUserToDeleteRows = false;
            this.dbahDataGridView1.AllowUserToResizeRows = false;
            this.dbahDataGridView1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.dbahDataGridView1.BackgroundColor = Color.White;
            this.dbahDataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.colCallId, this.colCallDate, this.colCallTime, this.colCallDesc, this.colNotes });
            this.dbahDataGridView1.Location = new Point(8, 24);
            this.dbahDataGridView1.MultiSelect = false;
            this.dbahDataGridView1.Name = "dbahDataGridView1";
            this.dbahDataGridView1.ReadOnly = true;
            this.dbahDataGridView1.RowHeadersVisible = false;
            this.dbahDataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dbahDataGridView1.Size = new Size(594, 200);
            this.dbahDataGridView1.TabIndex = 30;
            this.dbahDataGridView1.CellClick += new DataGridViewCellEventHandler(this.dbahDataGridView1_CellClick);
            this.colCallId.HeaderText = "Id";
            this.colCallId.Name = "colCallId";
            this.colCallId.Visible = false;
            this.colCallDate.HeaderText = "Date";
            this.colCallDate.Name = "colCallDate";
            this.colCallDate.Width = 90;
            this.colCallTime.HeaderText = "Time";
            this.colCallTime.Name = "colCallTime";
            this.colCallTime.Width = 90;
            this.colCallDesc.HeaderText = "Description";
            this.colCallDesc.Name = "colCallDesc";
            this.colCallDesc.Width = 200;
            this.colNotes.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colNotes.HeaderText = "Notes";
            this.colNotes.Name = "colNotes";
            this.btnNew.Location = new Point(8, 232);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(75, 23);
            this.btnNew.TabIndex = 31;
            this.btnNew.Text = "New";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.btnEdit.Location = new Point(88, 232);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(75, 23);
            this.btnEdit.TabIndex = 32;
            this.btnEdit.Text = "Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnEnter.Enabled = false;
            this.btnEnter.Location = new Point(168, 232);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new Size(75, 23);
            this.btnEnter.TabIndex = 33;
            this.btnEnter.Text = "Enter";
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            this.btnCancel.Enabled = false;
            this.btnCancel.Location = new Point(248, 232);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 34;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnDelete.Location = new Point(328, 232);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(75, 23);
            this.btnDelete.TabIndex = 35;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.lblCallDate.AutoSize = true;
            this.lblCallDate.Location = new Point(8, 271);
            this.lblCallDate.Name = "lblCallDate";
            this.lblCallDate.Text = "Call Date";
            this.dtCallDate.Format = DateTimePickerFormat.Short;
            this.dtCallDate.Location = new Point(98, 267);
            this.dtCallDate.Name = "dtCallDate";
            this.dtCallDate.Size = new Size(110, 20);
            this.dtCallDate.TabIndex = 36;
            this.lblCallTime.AutoSize = true;
            this.lblCallTime.Location = new Point(238, 271);
            this.lblCallTime.Name = "lblCallTime";
            this.lblCallTime.Text = "Call Time";
            this.txtCallTime.Location = new Point(308, 264);
            this.txtCallTime.Name = "txtCallTime";
            this.txtCallTime.TabIndex = 37;
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new Point(8, 301);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Text = "Description";
            this.txtDescription.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.txtDescription.Location = new Point(98, 298);
            this.txtDescription.MaxLength = 40;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(504, 20);
            this.txtDescription.TabIndex = 38;
            this.lblNotes.AutoSize = true;
            this.lblNotes.Location = new Point(8, 331);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Text = "Notes";
            this.txtNotes.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.txtNotes.Location = new Point(98, 328);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = ScrollBars.Vertical;
            this.txtNotes.Size = new Size(504, 150);
            this.txtNotes.TabIndex = 39;
            this.Text = "Medical Bills Plus - Call Tracking Entry";
            this.panel1.Controls.Add(this.lblCalls);
            this.panel1.Controls.Add(this.dbahDataGridView1);
            this.panel1.Controls.Add(this.btnNew);
            this.panel1.Controls.Add(this.btnEdit);
            this.panel1.Controls.Add(this.btnEnter);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.lblCallDate);
            this.panel1.Controls.Add(this.dtCallDate);
            this.panel1.Controls.Add(this.lblCallTime);
            this.panel1.Controls.Add(this.txtCallTime);
            this.panel1.Controls.Add(this.lblDescription);
            this.panel1.Controls.Add(this.txtDescription);
            this.panel1.Controls.Add(this.lblNotes);
            this.panel1.Controls.Add(this.txtNotes);
            this.Controls.Add(this.panel1);
            this.Name = "FrmCallTracking";
            this.Load += new System.EventHandler(this.FrmCallTracking_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dbahDataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
