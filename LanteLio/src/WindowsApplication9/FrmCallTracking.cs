using System;
using System.Drawing;
using System.Windows.Forms;
using BusinessAccessLayer;
using DBAccessHelp;
using LanteLio;

namespace WindowsApplication9
{
    /// <summary>
    /// The calls made: date, time, description and notes. The time box works on the
    /// "hh:mm:ss AM" layout that General.FormatTime gives. With no calls yet it opens in entry mode.
    /// </summary>
    public partial class FrmCallTracking : FrmMain
    {
        private bool EditMode = false;
        private bool InsertMode = false;
        private FillGridView objFillGridview = new FillGridView();
        private DataManipulation objDataManipulation = new DataManipulation();
        private General objgeneral = new General();
        private Logger oLogger = new Logger();
        private int editindex = 0;
        private int CallId = 0;

        public FrmCallTracking()
        {
            InitializeComponent();
            // FrmMain scaled its own controls to the font when it was built (AutoScaleMode.Font);
            // the panel added here is scaled the same way, so it stays beside the task pane.
            panel1.Scale(new SizeF(CurrentAutoScaleDimensions.Width / 6F, CurrentAutoScaleDimensions.Height / 13F));
        }

        private void FrmCallTracking_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = "Medical Bills Plus - Call Tracking Entry";
                objFillGridview.FillCallList(dbahDataGridView1);
                if (objDataManipulation.CheckCallTracking() == false)
                {
                    NoCallMode();
                    return;
                }
                objDataManipulation.EditMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1, 0);
                btnDelete.Enabled = true;
                ShowCall();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// No call exists: the entry is open for the first one.
        /// </summary>
        private void NoCallMode()
        {
            InsertMode = true;
            EditMode = false;
            CallId = 0;
            btnNew.Enabled = false;
            btnEdit.Enabled = false;
            btnDelete.Enabled = false;
            btnEnter.Enabled = true;
            btnCancel.Enabled = true;
            ClearTextBox();
            EnableControls(true);
            txtDescription.Focus();
        }

        /// <summary>
        /// Shows the call of the selected row; its stored time goes into the time box through FormatTime.
        /// </summary>
        private void ShowCall()
        {
            IDataRow datarow = dbahDataGridView1.SelectedRow;
            if (datarow == null)
                return;
            editindex = dbahDataGridView1.SelectedRows[0].Index;
            CallId = Convert.ToInt32(datarow.GetValue(Call.Fields[Call.Columns.CallId]));
            dtCallDate.Text = datarow.GetFormattedValue(Call.Fields[Call.Columns.CallDate]);
            txtCallTime.Text = objgeneral.FormatTime(Convert.ToDateTime(datarow.GetValue(Call.Fields[Call.Columns.CallTime])).ToLongTimeString());
            txtDescription.Text = datarow.GetFormattedValue(Call.Fields[Call.Columns.CallDesc]);
            txtNotes.Text = datarow.GetFormattedValue(Call.Fields[Call.Columns.Notes]);
            EnableControls(false);
        }

        /// <summary>
        /// A new call starts at the present date and time.
        /// </summary>
        private void ClearTextBox()
        {
            dtCallDate.Value = DateTime.Today;
            txtCallTime.Text = objgeneral.FormatTime(DateTime.Now.ToLongTimeString());
            txtDescription.Text = "";
            txtNotes.Text = "";
        }

        private void EnableControls(bool enable)
        {
            dtCallDate.Enabled = enable;
            txtCallTime.Enabled = enable;
            txtDescription.ReadOnly = !enable;
            txtNotes.ReadOnly = !enable;
        }

        private void dbahDataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // An open entry stays as it is until Enter or Cancel.
                if (InsertMode || EditMode)
                    return;
                ShowCall();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                MainEditMode = true;
                InsertMode = true;
                EditMode = false;
                objDataManipulation.NewMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1);
                btnDelete.Enabled = false;
                ClearTextBox();
                EnableControls(true);
                txtDescription.Focus();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                MainEditMode = true;
                EditMode = true;
                InsertMode = false;
                btnCancel.Enabled = true;
                btnEnter.Enabled = true;
                btnNew.Enabled = false;
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                EnableControls(true);
                txtDescription.Focus();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Saves the call; the time box's text is read back into the time stored.
        /// </summary>
        private void btnEnter_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtDescription.Text.Trim() == "")
                {
                    MessageBox.Show("Please Insert a Valid Call Description", "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtDescription.Focus();
                    return;
                }
                bool added = InsertMode;
                if (EditMode == true)
                {
                    objDataManipulation.UpdateCall(CallId, Convert.ToDateTime(dtCallDate.Text), Convert.ToDateTime(txtCallTime.Text), txtDescription.Text.Trim(), txtNotes.Text);
                    EditMode = false;
                }
                else if (InsertMode == true)
                {
                    objDataManipulation.InsertCall(Convert.ToDateTime(dtCallDate.Text), Convert.ToDateTime(txtCallTime.Text), txtDescription.Text.Trim(), txtNotes.Text);
                    InsertMode = false;
                }
                objFillGridview.FillCallList(dbahDataGridView1);
                // The list is in id order, so a new call is the last row.
                int IndexNewRow = added ? dbahDataGridView1.DataMembers.Count - 1 : editindex;
                objDataManipulation.EditMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1, IndexNewRow);
                btnDelete.Enabled = true;
                ShowCall();
                MainEditMode = false;
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                MainEditMode = false;
                // With no calls the form stays in entry mode, only emptied.
                if (objDataManipulation.CheckCallTracking() == false)
                {
                    ClearTextBox();
                    return;
                }
                InsertMode = false;
                EditMode = false;
                objDataManipulation.EditMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1, editindex);
                btnDelete.Enabled = true;
                ShowCall();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the chosen call; the one above it is shown next, and with none left the entry opens.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (dbahDataGridView1.SelectedRow == null)
                    return;
                objDataManipulation.DeleteCall(CallId);
                if (objDataManipulation.CheckCallTracking() == false)
                {
                    objFillGridview.FillCallList(dbahDataGridView1);
                    NoCallMode();
                    return;
                }
                // The neighbour is chosen while the deleted row is still listed, then that row goes; the
                // current cell is let go first, as removing its row would select the row after it.
                dbahDataGridView1.CurrentCell = null;
                objDataManipulation.AfterDeleteGrid(editindex, dbahDataGridView1);
                dbahDataGridView1.Rows.RemoveAt(editindex);
                ShowCall();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }
    }
}
