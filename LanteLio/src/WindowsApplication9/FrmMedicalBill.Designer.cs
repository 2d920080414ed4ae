using System;
using System.Drawing;
using System.Windows.Forms;
using DBAccessHelp;
using LanteLio;

namespace WindowsApplication9
{
    partial class FrmMedicalBill
    {
        private Button btnDelete;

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
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new ToolTip(this.components);
            this.tabControl1 = new TabControl();
            this.tabCharges = new TabPage();
            this.tabNotes = new TabPage();
            this.panel45 = new Panel();
            this.btnNew = new Button();
            this.btnEdit = new Button();
            this.btnEnter = new Button();
            this.btnCancel = new Button();
            this.btnDelete = new Button();
            this.panel39 = new Panel();
            this.pn912 = new Panel();
            this.label24 = new Label();
            this.txtTolls = new Calculator.CalculatorBox();
            this.lbrToll = new DBAccessHelp.MyLabel();
            this.pn911 = new Panel();
            this.label23 = new Label();
            this.txtParkings = new Calculator.CalculatorBox();
            this.lbrParking = new DBAccessHelp.MyLabel();
            this.pn910 = new Panel();
            this.label22 = new Label();
            this.txtAmtAdjusted = new Calculator.CalculatorBox();
            this.lbrAdjutments = new DBAccessHelp.MyLabel();
            this.panel37 = new Panel();
            this.pn909 = new Panel();
            this.lblCheck = new Label();
            this.txtcheck = new TextBox();
            this.lbrCheck = new DBAccessHelp.MyLabel();
            this.pn908 = new Panel();
            this.lblPaidAtVisit = new Label();
            this.txtPaidatVisit = new Calculator.CalculatorBox();
            this.lbrPaidatVisit = new DBAccessHelp.MyLabel();
            this.pn907 = new Panel();
            this.lblAmtCharged = new Label();
            this.txtamtcharged = new Calculator.CalculatorBox();
            this.lbramtCharged = new DBAccessHelp.MyLabel();
            this.panel28 = new Panel();
            this.pn906 = new Panel();
            this.lblServiceName = new Label();
            this.txtServiceName = new TextBox();
            this.lbrServiceName = new DBAccessHelp.MyLabel();
            this.pn905 = new Panel();
            this.label2 = new Label();
            this.cmbstatus = new DBAccessHelp.DBAHComboBox();
            this.lbrStatus = new DBAccessHelp.MyLabel();
            this.pn904 = new Panel();
            this.lblMedicalCategory = new Label();
            this.CmbMedicalCategory = new DBAccessHelp.DBAHComboBox();
            this.lbrMedicalCategory = new DBAccessHelp.MyLabel();
            this.panel25 = new Panel();
            this.panel26 = new Panel();
            this.lblServiceDate = new Label();
            this.dtservicedate = new DateTimePicker();
            this.lbrServicedate = new DBAccessHelp.MyLabel();
            this.pn902 = new Panel();
            this.lblProviders = new Label();
            this.cmbProvider = new DBAccessHelp.DBAHComboBox();
            this.lbrprovider = new DBAccessHelp.MyLabel();
            this.pn901 = new Panel();
            this.lblepisode = new Label();
            this.txtEpisodeOfCare = new TextBox();
            this.lbrEpisode = new DBAccessHelp.MyLabel();
            this.txtNotes = new RichTextBox();
            this.lbrNotes = new DBAccessHelp.MyLabel();
            this.btnNotesNew = new Button();
            this.btnNotesEdit = new Button();
            this.btnNotesEnter = new Button();
            this.btnNotesCancel = new Button();
            this.dbahDataGridView1 = new DBAccessHelp.DBAHDataGridView();
            this.tabControl1.SuspendLayout();
            this.tabCharges.SuspendLayout();
            this.tabNotes.SuspendLayout();
            this.panel45.SuspendLayout();
            this.panel39.SuspendLayout();
            this.pn912.SuspendLayout();
            this.pn911.SuspendLayout();
            this.pn910.SuspendLayout();
            this.panel37.SuspendLayout();
            this.pn909.SuspendLayout();
            this.pn908.SuspendLayout();
            this.pn907.SuspendLayout();
            this.panel28.SuspendLayout();
            this.pn906.SuspendLayout();
            this.pn905.SuspendLayout();
            this.pn904.SuspendLayout();
            this.panel25.SuspendLayout();
            this.panel26.SuspendLayout();
            this.pn902.SuspendLayout();
            this.pn901.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbahDataGridView1)).BeginInit();
            this.SuspendLayout();
            this.tabControl1.Controls.Add(this.tabCharges);
            this.tabControl1.Controls.Add(this.tabNotes);
            this.tabControl1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.tabControl1.Location = new Point(182, 38);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(610, 166);
            this.tabCharges.Controls.Add(this.panel45);
            this.tabCharges.Controls.Add(this.panel39);
            this.tabCharges.Controls.Add(this.panel37);
            this.tabCharges.Controls.Add(this.panel28);
            this.tabCharges.Controls.Add(this.panel25);
            this.tabCharges.Location = new Point(4, 22);
            this.tabCharges.Padding = new Padding(3);
            this.tabCharges.Size = new Size(602, 140);
            this.tabCharges.Text = "Charges";
            this.tabCharges.UseVisualStyleBackColor = true;
            this.tabNotes.Controls.Add(this.txtNotes);
            this.tabNotes.Controls.Add(this.lbrNotes);
            this.tabNotes.Controls.Add(this.btnNotesNew);
            this.tabNotes.Controls.Add(this.btnNotesEdit);
            this.tabNotes.Controls.Add(this.btnNotesEnter);
            this.tabNotes.Controls.Add(this.btnNotesCancel);
            this.tabNotes.Location = new Point(4, 22);
            this.tabNotes.Padding = new Padding(3);
            this.tabNotes.Size = new Size(602, 140);
            this.tabNotes.Text = "Notes";
            this.tabNotes.UseVisualStyleBackColor = true;
            this.panel45.Controls.Add(this.btnNew);
            this.panel45.Controls.Add(this.btnEdit);
            this.panel45.Controls.Add(this.btnEnter);
            this.panel45.Controls.Add(this.btnCancel);
            this.panel45.Controls.Add(this.btnDelete);
            this.panel45.Dock = DockStyle.Top;
            this.panel45.Size = new Size(596, 30);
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
            this.panel39.Controls.Add(this.pn912);
            this.panel39.Controls.Add(this.pn911);
            this.panel39.Controls.Add(this.pn910);
            this.panel39.Dock = DockStyle.Top;
            this.panel39.Size = new Size(596, 26);
            this.pn912.Controls.Add(this.label24);
            this.pn912.Controls.Add(this.txtTolls);
            this.pn912.Controls.Add(this.lbrToll);
            this.pn912.Dock = DockStyle.Fill;
            this.pn912.Size = new Size(188, 26);
            this.label24.AutoSize = true;
            this.label24.Location = new Point(3, 6);
            this.label24.Text = "Tolls";
            this.txtTolls.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.txtTolls.Location = new Point(84, 3);
            this.txtTolls.Size = new Size(100, 20);
            this.lbrToll.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.lbrToll.Location = new Point(84, 3);
            this.lbrToll.Size = new Size(100, 20);
            this.lbrToll.Visible = false;
            this.pn911.Controls.Add(this.label23);
            this.pn911.Controls.Add(this.txtParkings);
            this.pn911.Controls.Add(this.lbrParking);
            this.pn911.Dock = DockStyle.Left;
            this.pn911.Size = new Size(208, 26);
            this.label23.AutoSize = true;
            this.label23.Location = new Point(3, 6);
            this.label23.Text = "Parking";
            this.txtParkings.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.txtParkings.Location = new Point(84, 3);
            this.txtParkings.Size = new Size(120, 20);
            this.lbrParking.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.lbrParking.Location = new Point(84, 3);
            this.lbrParking.Size = new Size(120, 20);
            this.lbrParking.Visible = false;
            this.pn910.Controls.Add(this.label22);
            this.pn910.Controls.Add(this.txtAmtAdjusted);
            this.pn910.Controls.Add(this.lbrAdjutments);
            this.pn910.Dock = DockStyle.Left;
            this.pn910.Size = new Size(200, 26);
            this.label22.AutoSize = true;
            this.label22.Location = new Point(3, 6);
            this.label22.Text = "Adjustments";
            this.txtAmtAdjusted.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.txtAmtAdjusted.Location = new Point(84, 3);
            this.txtAmtAdjusted.Size = new Size(112, 20);
            this.lbrAdjutments.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.lbrAdjutments.Location = new Point(84, 3);
            this.lbrAdjutments.Size = new Size(112, 20);
            this.lbrAdjutments.Visible = false;
            this.panel37.Controls.Add(this.pn909);
            this.panel37.Controls.Add(this.pn908);
            this.panel37.Controls.Add(this.pn907);
            this.panel37.Dock = DockStyle.Top;
            this.panel37.Size = new Size(596, 26);
            this.pn909.Controls.Add(this.lblCheck);
            this.pn909.Controls.Add(this.txtcheck);
            this.pn909.Controls.Add(this.lbrCheck);
            this.pn909.Dock = DockStyle.Fill;
            this.pn909.Size = new Size(188, 26);
            this.lblCheck.AutoSize = true;
            this.lblCheck.Location = new Point(3, 6);
            this.lblCheck.Text = "Check #";
            this.txtcheck.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.txtcheck.Location = new Point(84, 3);
            this.txtcheck.Size = new Size(100, 20);
            this.lbrCheck.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.lbrCheck.Location = new Point(84, 3);
            this.lbrCheck.Size = new Size(100, 20);
            this.lbrCheck.Visible = false;
            this.pn908.Controls.Add(this.lblPaidAtVisit);
            this.pn908.Controls.Add(this.txtPaidatVisit);
            this.pn908.Controls.Add(this.lbrPaidatVisit);
            this.pn908.Dock = DockStyle.Left;
            this.pn908.Size = new Size(208, 26);
            this.lblPaidAtVisit.AutoSize = true;
            this.lblPaidAtVisit.Location = new Point(3, 6);
            this.lblPaidAtVisit.Text = "Paid at Visit";
            this.txtPaidatVisit.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.txtPaidatVisit.Location = new Point(84, 3);
            this.txtPaidatVisit.Size = new Size(120, 20);
            this.lbrPaidatVisit.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.lbrPaidatVisit.Location = new Point(84, 3);
            this.lbrPaidatVisit.Size = new Size(120, 20);
            this.lbrPaidatVisit.Visible = false;
            this.pn907.Controls.Add(this.lblAmtCharged);
            this.pn907.Controls.Add(this.txtamtcharged);
            this.pn907.Controls.Add(this.lbramtCharged);
            this.pn907.Dock = DockStyle.Left;
            this.pn907.Size = new Size(200, 26);
            this.lblAmtCharged.AutoSize = true;
            this.lblAmtCharged.Location = new Point(3, 6);
            this.lblAmtCharged.Text = "Amt Charged";
            this.txtamtcharged.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.txtamtcharged.Location = new Point(84, 3);
            this.txtamtcharged.Size = new Size(112, 20);
            this.lbramtCharged.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.lbramtCharged.Location = new Point(84, 3);
            this.lbramtCharged.Size = new Size(112, 20);
            this.lbramtCharged.Visible = false;
            this.panel28.Controls.Add(this.pn906);
            this.panel28.Controls.Add(this.pn905);
            this.panel28.Controls.Add(this.pn904);
            this.panel28.Dock = DockStyle.Top;
            this.panel28.Size = new Size(596, 26);
            this.pn906.Controls.Add(this.lblServiceName);
            this.pn906.Controls.Add(this.txtServiceName);
            this.pn906.Controls.Add(this.lbrServiceName);
            this.pn906.Dock = DockStyle.Fill;
            this.pn906.Size = new Size(188, 26);
            this.lblServiceName.AutoSize = true;
            this.lblServiceName.Location = new Point(3, 6);
            this.lblServiceName.Text = "Service Name";
            this.txtServiceName.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.txtServiceName.Location = new Point(84, 3);
            this.txtServiceName.Size = new Size(100, 20);
            this.lbrServiceName.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.lbrServiceName.Location = new Point(84, 3);
            this.lbrServiceName.Size = new Size(100, 20);
            this.lbrServiceName.Visible = false;
            this.pn905.Controls.Add(this.label2);
            this.pn905.Controls.Add(this.cmbstatus);
            this.pn905.Controls.Add(this.lbrStatus);
            this.pn905.Dock = DockStyle.Left;
            this.pn905.Size = new Size(208, 26);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 6);
            this.label2.Text = "Status";
            this.cmbstatus.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.cmbstatus.Location = new Point(84, 3);
            this.cmbstatus.Size = new Size(120, 20);
            this.lbrStatus.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.lbrStatus.Location = new Point(84, 3);
            this.lbrStatus.Size = new Size(120, 20);
            this.lbrStatus.Visible = false;
            this.pn904.Controls.Add(this.lblMedicalCategory);
            this.pn904.Controls.Add(this.CmbMedicalCategory);
            this.pn904.Controls.Add(this.lbrMedicalCategory);
            this.pn904.Dock = DockStyle.Left;
            this.pn904.Size = new Size(200, 26);
            this.lblMedicalCategory.AutoSize = true;
            this.lblMedicalCategory.Location = new Point(3, 6);
            this.lblMedicalCategory.Text = "Category";
            this.CmbMedicalCategory.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.CmbMedicalCategory.Location = new Point(84, 3);
            this.CmbMedicalCategory.Size = new Size(112, 20);
            this.lbrMedicalCategory.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.lbrMedicalCategory.Location = new Point(84, 3);
            this.lbrMedicalCategory.Size = new Size(112, 20);
            this.lbrMedicalCategory.Visible = false;
            this.panel25.Controls.Add(this.panel26);
            this.panel25.Controls.Add(this.pn902);
            this.panel25.Controls.Add(this.pn901);
            this.panel25.Dock = DockStyle.Top;
            this.panel25.Size = new Size(596, 26);
            this.panel26.Controls.Add(this.lblServiceDate);
            this.panel26.Controls.Add(this.dtservicedate);
            this.panel26.Controls.Add(this.lbrServicedate);
            this.panel26.Dock = DockStyle.Fill;
            this.panel26.Size = new Size(188, 26);
            this.lblServiceDate.AutoSize = true;
            this.lblServiceDate.Location = new Point(3, 6);
            this.lblServiceDate.Text = "Service Date";
            this.dtservicedate.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.dtservicedate.Location = new Point(84, 3);
            this.dtservicedate.Size = new Size(100, 20);
            this.dtservicedate.Format = DateTimePickerFormat.Short;
            this.lbrServicedate.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.lbrServicedate.Location = new Point(84, 3);
            this.lbrServicedate.Size = new Size(100, 20);
            this.lbrServicedate.Visible = false;
            this.pn902.Controls.Add(this.lblProviders);
            this.pn902.Controls.Add(this.cmbProvider);
            this.pn902.Controls.Add(this.lbrprovider);
            this.pn902.Dock = DockStyle.Left;
            this.pn902.Size = new Size(208, 26);
            this.lblProviders.AutoSize = true;
            this.lblProviders.Location = new Point(3, 6);
            this.lblProviders.Text = "Provider";
            this.cmbProvider.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.cmbProvider.Location = new Point(84, 3);
            this.cmbProvider.Size = new Size(120, 20);
            this.lbrprovider.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.lbrprovider.Location = new Point(84, 3);
            this.lbrprovider.Size = new Size(120, 20);
            this.lbrprovider.Visible = false;
            this.pn901.Controls.Add(this.lblepisode);
            this.pn901.Controls.Add(this.txtEpisodeOfCare);
            this.pn901.Controls.Add(this.lbrEpisode);
            this.pn901.Dock = DockStyle.Left;
            this.pn901.Size = new Size(200, 26);
            this.lblepisode.AutoSize = true;
            this.lblepisode.Location = new Point(3, 6);
            this.lblepisode.Text = "Episode";
            this.txtEpisodeOfCare.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.txtEpisodeOfCare.Location = new Point(84, 3);
            this.txtEpisodeOfCare.Size = new Size(112, 20);
            this.lbrEpisode.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.lbrEpisode.Location = new Point(84, 3);
            this.lbrEpisode.Size = new Size(112, 20);
            this.lbrEpisode.Visible = false;
            this.txtNotes.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.txtNotes.Location = new Point(3, 3);
            this.txtNotes.Size = new Size(596, 104);
            this.lbrNotes.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.lbrNotes.Location = new Point(3, 3);
            this.lbrNotes.Size = new Size(596, 104);
            this.lbrNotes.Visible = false;
            this.btnNotesNew.Location = new Point(3, 111);
            this.btnNotesNew.Size = new Size(70, 24);
            this.btnNotesNew.Text = "New";
            this.btnNotesNew.UseVisualStyleBackColor = true;
            this.btnNotesNew.Click += new System.EventHandler(this.btnNotesNew_Click);
            this.btnNotesEdit.Location = new Point(79, 111);
            this.btnNotesEdit.Size = new Size(70, 24);
            this.btnNotesEdit.Text = "Edit";
            this.btnNotesEdit.UseVisualStyleBackColor = true;
            this.btnNotesEdit.Click += new System.EventHandler(this.btnNotesEdit_Click);
            this.btnNotesEnter.Location = new Point(155, 111);
            this.btnNotesEnter.Size = new Size(70, 24);
            this.btnNotesEnter.Text = "Enter";
            this.btnNotesEnter.UseVisualStyleBackColor = true;
            this.btnNotesEnter.Enabled = false;
            this.btnNotesEnter.Click += new System.EventHandler(this.btnEnter_Click_1);
            this.btnNotesCancel.Location = new Point(231, 111);
            this.btnNotesCancel.Size = new Size(70, 24);
            this.btnNotesCancel.Text = "Cancel";
            this.btnNotesCancel.UseVisualStyleBackColor = true;
            this.btnNotesCancel.Enabled = false;
            this.btnNotesCancel.Click += new System.EventHandler(this.btnNotesCancel_Click);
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
            SetColumns(this.dbahDataGridView1, "", "", "", "Provider", "Category", "", "", "Service Date", "Service Name", "Total Owed", "Charged", "", "", "", "", "", "", "", "", "", "", "");
            // 
            // FrmMedicalBill
            // 
            this.Text = "Medical Bills Plus - Medical Bills Entry";
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.dbahDataGridView1);
            this.Name = "FrmMedicalBill";
            this.Load += new System.EventHandler(this.FrmMedicalBills_Load_1);
            this.Resize += new System.EventHandler(this.FrmMedicalBills_Resize_1);
            ((System.ComponentModel.ISupportInitialize)(this.dbahDataGridView1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabCharges.ResumeLayout(false);
            this.tabCharges.PerformLayout();
            this.tabNotes.ResumeLayout(false);
            this.tabNotes.PerformLayout();
            this.panel45.ResumeLayout(false);
            this.panel45.PerformLayout();
            this.panel39.ResumeLayout(false);
            this.panel39.PerformLayout();
            this.pn912.ResumeLayout(false);
            this.pn912.PerformLayout();
            this.pn911.ResumeLayout(false);
            this.pn911.PerformLayout();
            this.pn910.ResumeLayout(false);
            this.pn910.PerformLayout();
            this.panel37.ResumeLayout(false);
            this.panel37.PerformLayout();
            this.pn909.ResumeLayout(false);
            this.pn909.PerformLayout();
            this.pn908.ResumeLayout(false);
            this.pn908.PerformLayout();
            this.pn907.ResumeLayout(false);
            this.pn907.PerformLayout();
            this.panel28.ResumeLayout(false);
            this.panel28.PerformLayout();
            this.pn906.ResumeLayout(false);
            this.pn906.PerformLayout();
            this.pn905.ResumeLayout(false);
            this.pn905.PerformLayout();
            this.pn904.ResumeLayout(false);
            this.pn904.PerformLayout();
            this.panel25.ResumeLayout(false);
            this.panel25.PerformLayout();
            this.panel26.ResumeLayout(false);
            this.panel26.PerformLayout();
            this.pn902.ResumeLayout(false);
            this.pn902.PerformLayout();
            this.pn901.ResumeLayout(false);
            this.pn901.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        // The bill's inputs and, at the same places, the labels that show the bill as stored.
        private Control[] MainInputs { get { return new Control[] { txtEpisodeOfCare, cmbProvider, dtservicedate, CmbMedicalCategory, cmbstatus, txtServiceName, txtamtcharged, txtPaidatVisit, txtcheck, txtAmtAdjusted, txtParkings, txtTolls, txtNotes }; } }
        private Control[] MainLabels { get { return new Control[] { lbrEpisode, lbrprovider, lbrServicedate, lbrMedicalCategory, lbrStatus, lbrServiceName, lbramtCharged, lbrPaidatVisit, lbrCheck, lbrAdjutments, lbrParking, lbrToll, lbrNotes }; } }

        private void TextBoxToLabel() { CopyToLabels(MainInputs, MainLabels); }
        private void mainEnableControls() { ShowLabels(MainInputs, MainLabels, false); }
        private void mainDisableControls() { ShowLabels(MainInputs, MainLabels, true); }
        private void mainClearTextBox() { ClearInputs(MainInputs); }
        // The same helpers under the names Load and Cancel use.
        private void DisableControls() { mainDisableControls(); }
        private void ClearTextBox() { mainClearTextBox(); }

        /// <summary>
        /// Charged less paid at visit and adjustments; Calc takes the payments off this.
        /// </summary>
        protected override decimal BillAmount()
        {
            return Amount(txtamtcharged.Text) - Amount(txtPaidatVisit.Text) - Amount(txtAmtAdjusted.Text);
        }

        private void AssignToolTip()
        {
            toolTip1.SetToolTip(btnNew, "New medical bill");
            toolTip1.SetToolTip(btnEdit, "Edit the chosen bill");
            toolTip1.SetToolTip(btnEnter, "Save the bill");
            toolTip1.SetToolTip(btnCancel, "Cancel the changes");
            toolTip1.SetToolTip(btnDelete, "Delete the chosen bill");
        }

        /// <summary>
        /// Choosing a row in a grid shows that bill or payment.
        /// </summary>
        private void AssignEventHandler()
        {
            dbahDataGridView1.CellClick += new DataGridViewCellEventHandler(dbahDataGridView1_CellClick);
            dbahDataGridView2.CellClick += new DataGridViewCellEventHandler(dbahDataGridView2_CellClick);
            dbahDataGridView3.CellClick += new DataGridViewCellEventHandler(dbahDataGridView3_CellClick);
            dbahDataGridView4.CellClick += new DataGridViewCellEventHandler(dbahDataGridView4_CellClick);
        }

        private void dbahDataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dbahDataGridView1.SelectedRow == null) return;
                UpdateOnCancelAfterEdit();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Shows the bill of the selected grid row as stored, locked, with its sections; the row's
        /// index and id become editindex and MedicalBillId.
        /// </summary>
        protected override void UpdateOnCancelAfterEdit()
        {
            editindex = dbahDataGridView1.SelectedRows[0].Index;
            objFillGridview.FillMedicalBillList(dbahDataGridView1, objDataManipulation.PersonName);
            objDataManipulation.SelectRemoveGrid(dbahDataGridView1);
            dbahDataGridView1.Rows[editindex].Selected = true;
            IDataRow datarow = dbahDataGridView1.SelectedRow;
            MedicalBillId = Convert.ToInt32(datarow.GetValue(MedicalBill.Fields[MedicalBill.Columns.MedicalBillId]));
            objDataManipulation.MedicalBillId = MedicalBillId;
            objDataManipulation.FillMedicalBillData(txtEpisodeOfCare, CmbMedicalCategory, cmbProvider, cmbstatus, txtcheck, txtServiceName, txtamtcharged, txtPaidatVisit, txtParkings, txtTolls, dtservicedate, txtAmtAdjusted, txtTotalDiscounts, txtTotalOwned);
            txtNotes.Text = datarow.GetFormattedValue(MedicalBill.Fields[MedicalBill.Columns.Notes]);
            InsertMode = EditMode = MainEditMode = false;
            objDataManipulation.EditMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1, editindex);
            btnNotesCancel.Enabled = btnNotesEnter.Enabled = false;
            btnNotesEdit.Enabled = btnNotesNew.Enabled = true;
            TextBoxToLabel();
            mainDisableControls();
            base.UpdateOnCancelAfterEdit();
        }

        /// <summary>
        /// Deletes the chosen bill unless it has payments, which DeleteMedicalBill names. The bill
        /// above it is shown next; with no bill left the screen starts a new one.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                IDataRow datarow = dbahDataGridView1.SelectedRow;
                if (datarow == null) return;
                string message = objDataManipulation.DeleteMedicalBill(Convert.ToInt32(datarow.GetValue(MedicalBill.Fields[MedicalBill.Columns.MedicalBillId])), "medical");
                if (message != "")
                {
                    MessageBox.Show(message, "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (objDataManipulation.CheckMedicalBill() == false)
                {
                    objFillGridview.FillMedicalBillList(dbahDataGridView1, objDataManipulation.PersonName);
                    btnNew_Click_1(sender, e);
                    return;
                }
                int index = Math.Max(dbahDataGridView1.SelectedRows[0].Index - 1, 0);
                objDataManipulation.SelectRemoveGrid(dbahDataGridView1);
                dbahDataGridView1.Rows[index].Selected = true;
                UpdateOnCancelAfterEdit();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }
    }
}
