/*
 * Maintains family members and, for the member selected in the upper grid, the insurances they
 * hold in the lower grid. Four mode flags track an open member entry or insurance entry, and both
 * cell-click handlers ignore clicks while any flag is set. Each Enter handler saves through
 * DataManipulation, refills the grids and reselects a row by index through
 * DataManipulation.EditMode, then reads that row back with ShowPerson or ShowInsurances. A new
 * member has no id yet, so insurance entry stays off until the member is saved. MainEditMode, held
 * by FrmMain, is set when any entry opens and cleared when it is saved or cancelled.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using BusinessAccessLayer;
using DBAccessHelp;
using LanteLio;

namespace WindowsApplication9
{
    /// <summary>
    /// The family members and, for the chosen member, the insurances they hold. With no members
    /// yet it opens straight in entry mode, since every other screen waits for one.
    /// </summary>
    public partial class FrmFamilyMembers : FrmMain
    {
        /// <summary>
        /// Set by btnEdit and cleared by a successful Enter or a Cancel that finds members;
        /// btnEnter reads it to choose an update over an insert.
        /// </summary>
        private bool EditMode = false;
        private bool InsertMode = false;
        /// <summary>
        /// The two insurance flags work the same way for the lower grid, and
        /// cmbInsurance_SelectedIndexChanged only fills in amounts while one of them is set.
        /// </summary>
        private bool InsEditMode = false;
        private bool InsInsertMode = false;
        private FillGridView objFillGridview = new FillGridView();
        private DataManipulation objDataManipulation = new DataManipulation();
        private DropDownListManager objDropDownListManager = new DropDownListManager();
        private General objgeneral = new General();
        private Logger oLogger = new Logger();
        /// <summary>
        /// Row index of the member shown, kept so Cancel and an insurance save can select the same
        /// row again after the grid is rebuilt.
        /// </summary>
        private int editindex = 0;
        /// <summary>
        /// Row index of the insurance shown, so Cancel on an insurance entry returns to the same
        /// row.
        /// </summary>
        private int editindexinsurance = 0;
        /// <summary>
        /// Id of the member shown; NoMemberMode resets it to 0, and btnNew leaves the previous id
        /// in place.
        /// </summary>
        private int PersonId = 0;
        /// <summary>
        /// Id of the selected member-insurance link, which btnInsEnter passes when updating and
        /// btnInsDelete passes when deleting.
        /// </summary>
        private int PersonInsuranceId = 0;
        // The insurer of the link being edited; keeping it is no duplicate.
        private string EditInsurance = "";

        public FrmFamilyMembers()
        {
            InitializeComponent();
            // FrmMain scaled its own controls to the font when it was built (AutoScaleMode.Font);
            // the panel added here is scaled the same way, so it stays beside the task pane.
            panel1.Scale(new SizeF(CurrentAutoScaleDimensions.Width / 6F, CurrentAutoScaleDimensions.Height / 13F));
        }

        /// <summary>
        /// The insurer combo is filled before any row is shown, because ShowPersonInsurance sets
        /// the combo by text and needs the items present.
        /// </summary>
        private void FrmFamilyMembers_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = "Medical Bills Plus - Family Members Entry";
                objDropDownListManager.FillPersonIns(cmbInsurance);
                objFillGridview.FillFamilyMemberList(dbahDataGridView1);
                // FirstPersonStatus is read as a count. Here 0 means there are no members, and
                // btnEnter takes the same value minus one as the last row index.
                if (objDataManipulation.FirstPersonStatus() == 0)
                {
                    NoMemberMode();
                    return;
                }
                // Puts the member buttons in browse state with row 0 as the index; ShowPerson then
                // reads whichever row is selected.
                objDataManipulation.EditMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1, 0);
                btnDelete.Enabled = true;
                ShowPerson();
            }
            catch (Exception ex)
            {
                // Each handler only logs the message, so the flags and buttons stay as far as the
                // handler got before the failure.
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// No member exists: the entry is open for the first one and the insurance part waits.
        /// </summary>
        private void NoMemberMode()
        {
            InsertMode = true;
            EditMode = false;
            PersonId = 0;
            btnNew.Enabled = false;
            btnEdit.Enabled = false;
            btnDelete.Enabled = false;
            btnEnter.Enabled = true;
            btnCancel.Enabled = true;
            ClearTextBox();
            EnableControls(true);
            // The insurance grid is refilled for PersonId 0, the value set just above, so no rows
            // from an earlier member remain.
            objFillGridview.FillPersonInsuranceList(dbahDataGridView2, 0);
            InsClearTextBox();
            // Insurance fields and buttons stay off because an insurance link needs a saved
            // PersonId.
            InsEnableControls(false);
            InsButtons(false);
            txtPersonName.Focus();
        }

        /// <summary>
        /// Shows the member of the selected row and lists their insurances, the first one chosen.
        /// </summary>
        private void ShowPerson()
        {
            IDataRow datarow = dbahDataGridView1.SelectedRow;
            // With no selection the fields and ids keep their previous values.
            if (datarow == null)
                return;
            // The index is saved so the same row can be selected again after a later refill.
            editindex = dbahDataGridView1.SelectedRows[0].Index;
            PersonId = Convert.ToInt32(datarow.GetValue(Person.Fields[Person.Columns.PersonId]));
            txtPersonName.Text = datarow.GetFormattedValue(Person.Fields[Person.Columns.PersonName]);
            txtMedicalHistory.Text = datarow.GetFormattedValue(Person.Fields[Person.Columns.MedicalHistory]);
            txtPrescriptionHistory.Text = datarow.GetFormattedValue(Person.Fields[Person.Columns.PrescriptionHistory]);
            EnableControls(false);
            // Index 0 selects the member's first insurance, if there is one.
            ShowInsurances(0);
        }

        private void ShowInsurances(int index)
        {
            // Refilling the grid also closes any insurance entry, since both insurance flags are
            // cleared right after.
            objFillGridview.FillPersonInsuranceList(dbahDataGridView2, PersonId);
            InsInsertMode = false;
            InsEditMode = false;
            InsClearTextBox();
            InsEnableControls(false);
            // Without insurances, New is the only insurance button left on; Edit and Delete would
            // have no row to act on.
            if (objDataManipulation.CheckPersonInsur(PersonId))
            {
                objDataManipulation.EditMode(btnInsNew, btnInsEdit, btnInsEnter, btnInsCancel, dbahDataGridView2, index);
                btnInsDelete.Enabled = true;
                ShowPersonInsurance();
            }
            else
            {
                InsButtons(false);
                btnInsNew.Enabled = true;
            }
        }

        private void ShowPersonInsurance()
        {
            IDataRow datarow = dbahDataGridView2.SelectedRow;
            // With no row selected, PersonInsuranceId keeps the id of the link shown before.
            if (datarow == null)
                return;
            editindexinsurance = dbahDataGridView2.SelectedRows[0].Index;
            PersonInsuranceId = Convert.ToInt32(datarow.GetValue(PersonInsurance.Fields[PersonInsurance.Columns.PersonInsuranceId]));
            // The combo is set by its text, so the formatted value has to match an item's text for
            // it to show.
            cmbInsurance.Text = datarow.GetFormattedValue(PersonInsurance.Fields[PersonInsurance.Columns.InsuranceId]);
            txtDeductible.Text = datarow.GetFormattedValue(PersonInsurance.Fields[PersonInsurance.Columns.Deductible]);
            txtMaxOutOfPocket.Text = datarow.GetFormattedValue(PersonInsurance.Fields[PersonInsurance.Columns.MaxOutOfPocket]);
            // The copay goes through the text box's currency conversion before it is shown, while
            // the other two amounts are shown as formatted.
            txtCopay.Text = txtCopay.convertCurrency(datarow.GetFormattedValue(PersonInsurance.Fields[PersonInsurance.Columns.Copay]));
            chkPrimary.Checked = Convert.ToBoolean(datarow.GetValue(PersonInsurance.Fields[PersonInsurance.Columns.PrimaryInsurance]));
        }

        private void ClearTextBox()
        {
            txtPersonName.Text = "";
            txtMedicalHistory.Text = "";
            txtPrescriptionHistory.Text = "";
        }

        private void EnableControls(bool enable)
        {
            txtPersonName.ReadOnly = !enable;
            txtMedicalHistory.ReadOnly = !enable;
            txtPrescriptionHistory.ReadOnly = !enable;
        }

        private void InsClearTextBox()
        {
            // Index 0 counts as no insurer chosen: btnInsEnter refuses SelectedIndex <= 0 and the
            // selection handler ignores it.
            if (cmbInsurance.Items.Count > 0)
                cmbInsurance.SelectedIndex = 0;
            // The amounts are kept as dollar text and converted back with objgeneral.currency when
            // saved.
            txtDeductible.Text = "$0.00";
            txtMaxOutOfPocket.Text = "$0.00";
            txtCopay.Text = "$0.00";
            chkPrimary.Checked = false;
        }

        private void InsEnableControls(bool enable)
        {
            cmbInsurance.Enabled = enable;
            txtDeductible.Enabled = enable;
            txtMaxOutOfPocket.Enabled = enable;
            txtCopay.Enabled = enable;
            chkPrimary.Enabled = enable;
        }

        private void InsButtons(bool enable)
        {
            btnInsNew.Enabled = enable;
            btnInsEdit.Enabled = enable;
            // Enter and Cancel stay off whichever value is passed, because they only apply to an
            // open entry.
            btnInsEnter.Enabled = false;
            btnInsCancel.Enabled = false;
            btnInsDelete.Enabled = enable;
        }

        private void dbahDataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // An open entry stays as it is until Enter or Cancel.
                if (InsertMode || EditMode || InsInsertMode || InsEditMode)
                    return;
                ShowPerson();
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
                // Cleared again by btnEnter after a successful save or by btnCancel.
                MainEditMode = true;
                InsertMode = true;
                EditMode = false;
                objDataManipulation.NewMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1);
                btnDelete.Enabled = false;
                ClearTextBox();
                EnableControls(true);
                // Refilled for id 0 so the new member shows no insurances from the member shown
                // before.
                objFillGridview.FillPersonInsuranceList(dbahDataGridView2, 0);
                InsClearTextBox();
                // Insurance buttons stay off until the member is saved and has an id.
                InsButtons(false);
                txtPersonName.Focus();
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
                // ShowPerson, by way of ShowInsurances, turns the insurance buttons back on after
                // Enter or Cancel.
                InsButtons(false);
                txtPersonName.Focus();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Saves the member. The first member ever added becomes the active one (InsertPerson);
        /// the cached active name is reloaded, since it may be new or renamed.
        /// </summary>
        private void btnEnter_Click(object sender, EventArgs e)
        {
            try
            {
                // A name of spaces only is refused. The name is saved trimmed, and the two history
                // texts are saved as typed.
                if (txtPersonName.Text.Trim() == "")
                {
                    MessageBox.Show("Please Insert a Valid Family Member Name", "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtPersonName.Focus();
                    return;
                }
                // When a member is updated the same row is selected again.
                int IndexNewRow = editindex;
                if (EditMode == true)
                {
                    objDataManipulation.UpdatePerson(PersonId, txtPersonName.Text.Trim(), txtMedicalHistory.Text, txtPrescriptionHistory.Text);
                    EditMode = false;
                }
                else if (InsertMode == true)
                {
                    // Worked example: after this insert three members give FirstPersonStatus 3, so
                    // row index 2 is selected.
                    objDataManipulation.InsertPerson(txtPersonName.Text.Trim(), txtMedicalHistory.Text, txtPrescriptionHistory.Text);
                    // The list is in id order, so the new member is the last row.
                    IndexNewRow = objDataManipulation.FirstPersonStatus() - 1;
                    InsertMode = false;
                }
                objDataManipulation.NoPersonMode();
                // popupMenu, a FrmMain member, is set to null after each change to the member
                // list, here and after a delete.
                popupMenu = null;
                objFillGridview.FillFamilyMemberList(dbahDataGridView1);
                objDataManipulation.EditMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1, IndexNewRow);
                btnDelete.Enabled = true;
                ShowPerson();
                // Only cleared once everything above has succeeded; after an exception it stays
                // set.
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
                // With no members the form stays in entry mode, only emptied.
                if (objDataManipulation.CheckFamilyMember() == false)
                {
                    // InsertMode stays true, so the next Enter still inserts the first member.
                    ClearTextBox();
                    return;
                }
                InsertMode = false;
                EditMode = false;
                // After a cancelled New, editindex still holds the row that was shown before New
                // was pressed.
                objDataManipulation.EditMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1, editindex);
                btnDelete.Enabled = true;
                ShowPerson();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the chosen member unless bills or documents name them (ResultMessage says
        /// which). When the active member goes, another one becomes active.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected row is read as a Person so its ActiveStatus can be checked below.
                Person person = (Person)dbahDataGridView1.SelectedRow;
                if (person == null)
                    return;
                // Finds the first listed member other than the one being deleted; it stays 0 when
                // that member is the only one. Example: with ids 4, 7 and 9, deleting 4 gives 7
                // and deleting 7 gives 4.
                int alternateperid = 0;
                foreach (DataGridViewRow row in dbahDataGridView1.Rows)
                {
                    if (!row.IsNewRow && Convert.ToInt32(row.Cells[0].Value) != PersonId)
                    {
                        alternateperid = Convert.ToInt32(row.Cells[0].Value);
                        break;
                    }
                }
                // The replacement flag is true only when the member being deleted is the active
                // one and another member exists to take its place.
                if (!objDataManipulation.DeletePerson(PersonId, person.ActiveStatus == 1 && alternateperid != 0, alternateperid))
                {
                    MessageBox.Show(objDataManipulation.ResultMessage, "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                popupMenu = null;
                objFillGridview.FillFamilyMemberList(dbahDataGridView1);
                // After the last member is deleted the form switches to entry for a new first
                // member.
                if (objDataManipulation.CheckFamilyMember() == false)
                {
                    NoMemberMode();
                    return;
                }
                // The grid is filled again without the deleted row, so the row that followed the first one is row 0.
                if (editindex != 0)
                    objDataManipulation.AfterDeleteGrid(editindex, dbahDataGridView1);
                // If no row was selected after the refill, the first row is chosen so ShowPerson
                // has a member to read.
                if (dbahDataGridView1.SelectedRow == null)
                {
                    dbahDataGridView1.Rows[0].Selected = true;
                }
                ShowPerson();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        private void dbahDataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Same guard as the member grid: an open entry is not replaced by the clicked row.
                if (InsertMode || EditMode || InsInsertMode || InsEditMode)
                    return;
                ShowPersonInsurance();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Picking an insurer during an entry fills in its standard deductible and out-of-pocket.
        /// </summary>
        private void cmbInsurance_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // In browse mode ShowPersonInsurance sets the combo text too; this check keeps the
                // stored amounts from being overwritten by the insurer's standard ones. Index 0 is
                // the no-insurer entry and is skipped.
                if ((InsInsertMode || InsEditMode) && cmbInsurance.SelectedIndex > 0)
                {
                    ArrayList values = objDataManipulation.FetchInsuranceValues(cmbInsurance.Text);
                    // The first value is read as the deductible and the second as the maximum
                    // out-of-pocket amount.
                    txtDeductible.Text = txtDeductible.convertCurrency(values[0].ToString());
                    txtMaxOutOfPocket.Text = txtMaxOutOfPocket.convertCurrency(values[1].ToString());
                }
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        private void btnInsNew_Click(object sender, EventArgs e)
        {
            try
            {
                MainEditMode = true;
                InsInsertMode = true;
                InsEditMode = false;
                objDataManipulation.NewMode(btnInsNew, btnInsEdit, btnInsEnter, btnInsCancel, dbahDataGridView2);
                btnInsDelete.Enabled = false;
                // Member buttons are switched off so the member cannot be changed while an
                // insurance entry is open.
                btnNew.Enabled = false;
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                InsClearTextBox();
                InsEnableControls(true);
                cmbInsurance.Focus();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        private void btnInsEdit_Click(object sender, EventArgs e)
        {
            try
            {
                MainEditMode = true;
                InsEditMode = true;
                InsInsertMode = false;
                // The insurer before editing is recorded, so keeping it does not count as a
                // duplicate.
                EditInsurance = cmbInsurance.Text;
                btnInsCancel.Enabled = true;
                btnInsEnter.Enabled = true;
                btnInsNew.Enabled = false;
                btnInsEdit.Enabled = false;
                btnInsDelete.Enabled = false;
                btnNew.Enabled = false;
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                InsEnableControls(true);
                cmbInsurance.Focus();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Saves the member's insurance; an insurer the member already has is refused.
        /// </summary>
        private void btnInsEnter_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbInsurance.SelectedIndex <= 0)
                {
                    MessageBox.Show("Please select Insurance", "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cmbInsurance.Focus();
                    return;
                }
                // Example: editing a link to insurer A and keeping A skips the check; switching to
                // B is refused when the member already holds B. A new link is always checked.
                if ((InsInsertMode || cmbInsurance.Text != EditInsurance) && objDataManipulation.CheckPersonIns(PersonId, cmbInsurance.Text))
                {
                    MessageBox.Show("The insurance is already assigned to the family member", "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cmbInsurance.Focus();
                    return;
                }
                // Insurers are found by name, as everywhere the insurer combo is read.
                Insurance objInsurance = new Insurance("insurance_name", cmbInsurance.Text);
                // The insurer id comes from the record looked up by name above.
                int InsuranceId = Convert.ToInt32(objInsurance.InsuranceId);
                int IndexNewRow = editindexinsurance;
                if (InsEditMode == true)
                {
                    // The three amounts are converted from dollar text with objgeneral.currency
                    // before saving.
                    objDataManipulation.UpdatePersonInsurance(PersonInsuranceId, PersonId, InsuranceId, objgeneral.currency(txtDeductible.Text),
                        objgeneral.currency(txtMaxOutOfPocket.Text), objgeneral.currency(txtCopay.Text), chkPrimary.Checked);
                }
                else if (InsInsertMode == true)
                {
                    objDataManipulation.InsertPersonInsurance(PersonId, InsuranceId, objgeneral.currency(txtDeductible.Text),
                        objgeneral.currency(txtMaxOutOfPocket.Text), objgeneral.currency(txtCopay.Text), chkPrimary.Checked);
                    IndexNewRow = dbahDataGridView2.Rows.Count - 1;
                }
                // The member shown is highlighted again, as a row clicked during the entry was
                // ignored.
                objDataManipulation.EditMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1, editindex);
                btnDelete.Enabled = true;
                // Refilling the list closes the insurance entry and selects the saved row by
                // index.
                ShowInsurances(IndexNewRow);
                MainEditMode = false;
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        private void btnInsCancel_Click(object sender, EventArgs e)
        {
            try
            {
                MainEditMode = false;
                // Member buttons come back in browse state with the same member row selected.
                objDataManipulation.EditMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1, editindex);
                btnDelete.Enabled = true;
                // The insurance rows are reloaded from storage, which drops the edits made in the
                // fields.
                ShowInsurances(editindexinsurance);
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Removes the member's insurance unless medical bills use it (ResultMessage says so).
        /// </summary>
        private void btnInsDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // When the delete is refused, the grid and selection stay unchanged.
                if (!objDataManipulation.DeletePersonInsurance(PersonInsuranceId))
                {
                    MessageBox.Show(objDataManipulation.ResultMessage, "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // After the delete the list is rebuilt and its first row is selected.
                ShowInsurances(0);
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }
    }
}
