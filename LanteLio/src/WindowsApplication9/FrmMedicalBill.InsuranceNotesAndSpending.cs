/*
 * Drives the insurance, notes and spending sections of the medical bill form, working on the mode
 * flags it shares with the rest of the partial class: EditMode and InsertMode for the main bill,
 * InsEditMode and InsInsertMode for insurance, SpnEditMode and SpnInsertMode for spending, and
 * MainEditMode. Insurance and spending each have their own button set and grid, dbahDataGridView3
 * and dbahDataGridView4. Clicking New in either section while a bill is being entered or edited
 * first checks and saves that bill. It then sets each section from whether the saved bill has
 * rows, and reopens the clicked section for a blank entry. Insurance Enter writes the insurance
 * row and then rewrites the parent bill so its stored totals match, while the Cancel and notes
 * handlers reset buttons and the shown record. Every handler catches all exceptions and logs only
 * the message.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace WindowsApplication9
{
    public partial class FrmMedicalBill : FrmPayments
    {
        // Insurance Section 
        protected override void btnInsNew_Click(object sender, EventArgs e)
        {
            // The path depends on the main bill's mode. With no bill entry or edit open, only the
            // insurance section switches into blank-entry mode. With one open, the bill is checked
            // and saved first. Each section is then set from whether the saved bill has rows, and
            // the insurance section is opened for a new entry anyway, so one click both stores the
            // bill and starts an insurance row.
            try
            {
                bool  billInserted = false;
               
                // Any insurance edit in progress is dropped, so a later insurance Enter cannot
                // take its update branch, which is chosen by InsEditMode before InsInsertMode.
                InsEditMode = false;
                if (EditMode == false && InsertMode == false)
                {
                    MainEditMode = true;
                    InsClearTextBox();
                    InsEnableControls();
                    InsInsertMode = true;
                    objDataManipulation.NewMode(btnInsNew, btnInsEdit, btnInsEnter, btnInsCancel, dbahDataGridView3);
                    dtpInsDatePaid.Focus();
                }
                else
                {
                    // From here on, a failed check returns early with MainEditMode already false
                    // and InsNeWModeDone still set, while EditMode or InsertMode keep their
                    // values, so the bill stays open and the user can correct it and click again.
                    InsNeWModeDone = true;
                    MainEditMode = false;
                    Calc();

                    int Index = 0;
                    // With one grid row or none the index stays 0 and the selection is not read;
                    // with more, the selected row is remembered so the main buttons can be set
                    // back to it after the grid is refilled.
                    if (dbahDataGridView1.Rows.Count > 1)
                    {
                        Index = dbahDataGridView1.SelectedRows[0].Index;
                    }

                    if (txtServiceName.Text.Trim() == "")
                    {
                        MessageBox.Show("Please Insert a Valid Service Name", "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtServiceName.Focus();
                        return;
                    }

                    // The text is compared exactly with 0.00, so only that spelling of zero stops
                    // the save here.
                    if (txtamtcharged.Text == "0.00")
                    {
                        MessageBox.Show("Please enter a value greater than zero for amount charged", "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtamtcharged.Focus();
                        return;
                    }

                    // The sign is found by searching the text for a minus. Answering Yes saves
                    // anyway; No returns and leaves the bill open.
                    if (txtTotalOwned.Text.Contains("-"))
                    {
                        DialogResult ds = MessageBox.Show("Total Owed is Negative", "Medical Bills Plus", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        if (ds == DialogResult.No)
                        {

                            return;
                        }
                    }

                    int ProviderId = 0;
                    int MedicalCategory = 0;
                    int Status = 0;

                    // Index 0 of each combo counts as no choice and stores 0. Any later index
                    // stores its key narrowed by Convert.ToInt32, which throws OverflowException
                    // outside the Int32 range and lands in the catch below.
                    if (cmbProvider.SelectedIndex > 0)
                    {
                        ProviderId = Convert.ToInt32(cmbProvider.SelectedKeyValue<long, string>());
                    }
                    if (CmbMedicalCategory.SelectedIndex > 0)
                    {
                        MedicalCategory = Convert.ToInt32(CmbMedicalCategory.SelectedKeyValue<long, string>());
                    }
                    if (cmbstatus.SelectedIndex > 0)
                    {
                        Status = Convert.ToInt32(cmbstatus.SelectedKeyValue<long, string>());
                    }

                    // The person row is looked up by the name held in
                    // objDataManipulation.PersonName, and its id becomes the owner passed to the
                    // write.
                    LanteLio.Person objperson = new LanteLio.Person("person_name", objDataManipulation.PersonName);
                    if (EditMode == true)
                    {
                        // Arguments are positional and must keep this order. The insurance,
                        // own-payment and owed totals come from labels and a text box, with the
                        // dollar sign stripped before objgeneral.currency. Convert.ToDateTime
                        // parses the date text with the current culture and throws FormatException
                        // on text it cannot read, which abandons the save in the catch.
                        objDataManipulation.UpdateMedicalBill(MedicalBillId, Convert.ToInt32(objperson.PersonId),
                           ProviderId, txtEpisodeOfCare.Text, MedicalCategory, CmbMedicalCategory.Text, Status,

                            Convert.ToDateTime(dtservicedate.Text), txtServiceName.Text,
                            objgeneral.currency(txtamtcharged.Text), objgeneral.currency(txtPaidatVisit.Text), txtcheck.Text, objgeneral.currency(txtAmtAdjusted.Text), objgeneral.currency("0.00"),
                            objgeneral.currency(txtTolls.Text), objgeneral.currency(txtParkings.Text), 0, objgeneral.currency(lblInsTot.Text.Replace("$", "")), objgeneral.currency(lblMyTot.Text.Replace("$", "")), objgeneral.currency(txtTotalOwned.Text.Replace("$", "")), txtNotes.Text);

                        // The bill list is refilled so the grid shows the stored values. EditMode
                        // is cleared only after the write and the refill both return, so a failure
                        // leaves it set.
                        objFillGridview.FillMedicalBillList(dbahDataGridView1, objDataManipulation.PersonName);                   
                        EditMode = false;
                    }
                    else if (InsertMode == true)
                    {
                        objDataManipulation.InsertMedicalBill(Convert.ToInt32(objperson.PersonId),
                          ProviderId, txtEpisodeOfCare.Text, MedicalCategory, CmbMedicalCategory.Text,
                            Status, Convert.ToDateTime(dtservicedate.Text), txtServiceName.Text,
                             objgeneral.currency(txtamtcharged.Text), objgeneral.currency(txtPaidatVisit.Text), txtcheck.Text, objgeneral.currency(txtAmtAdjusted.Text), objgeneral.currency("0.00"),

                            objgeneral.currency(txtTolls.Text), objgeneral.currency(txtParkings.Text), 0, objgeneral.currency(lblInsTot.Text.Replace("$", "")), objgeneral.currency(lblMyTot.Text.Replace("$", "")), objgeneral.currency(txtTotalOwned.Text.Replace("$", "")), txtNotes.Text);

                        objFillGridview.FillMedicalBillList(dbahDataGridView1, objDataManipulation.PersonName);
                        // The new bill's id is read from the last row of the refilled grid, so
                        // this relies on the list putting the newest bill last. The id is stored
                        // both in objDataManipulation, which the section checks below use, and in
                        // the form's MedicalBillId, which the insurance and spending Edit handlers
                        // read.
                        DBAccessHelp.IDataRows objRows = dbahDataGridView1.DataMembers;
                        DBAccessHelp.IDataRow objRow = objRows[objRows.Count - 1];
                        objDataManipulation.MedicalBillId = Convert.ToInt32(objRow.GetValue(LanteLio.MedicalBill.Fields[LanteLio.MedicalBill.Columns.MedicalBillId]));
                        MedicalBillId = Convert.ToInt32(objDataManipulation.MedicalBillId);
                        InsertMode = false;
                        // Set only on this insert path; it decides below whether MainEditMode ends
                        // false.
                        billInserted = true;
                    }

                    TextBoxToLabel();
                    // This and the next two blocks ask whether the saved bill already has rows of
                    // one kind: own payments, spending, then insurance. A bill with none gets that
                    // section opened in insert mode with only Enter and Cancel enabled, so a new
                    // bill moves straight into entering its first row. A bill with rows gets that
                    // section locked. Either way the total text is copied from the label into a
                    // field after the check.
                    if (!(objDataManipulation.CheckMedicalBillPayment(lblMyTot, objDataManipulation.MedicalBillId)))
                    {
                        Mytotal = lblMyTot.Text;
                        MyInsertMode = true;
                        btnsMyCancel.Enabled = true;
                        btnsMyEnter.Enabled = true;
                        btnsMyNew.Enabled = false;
                        btnsMyEdit.Enabled = false;
                        MyEnableControls();
                    }
                    else
                    {
                        MyDisableControls();
                        Mytotal = lblMyTot.Text;
                    }

                    if (!(objDataManipulation.CheckMedicalBillSpending(lblspenTot, objDataManipulation.MedicalBillId)))
                    {
                        SpendingTot = lblspenTot.Text;
                        SpnInsertMode = true;
                        btnSpenCancel.Enabled = true;
                        btnSpenEnter.Enabled = true;
                        btnSpenNew.Enabled = false;
                        btnSpenEdit.Enabled = false;
                        SpenEnableControls();
                    }
                    else
                    {
                        SpendingTot = lblspenTot.Text;
                        SpenDisableControls();
                    }

                    // For insurance, the state chosen here does not last: the block further down
                    // clears the insurance section and puts it in new-entry mode whatever this
                    // check returned.
                    if (!(objDataManipulation.CheckMedicalBillInsurance(lblInsTot, txtTotalDiscounts,objDataManipulation.MedicalBillId)))
                    {
                        InsurancePaymentTotal = lblInsTot.Text;
                        InsInsertMode = true;
                        btnInsCancel.Enabled = true;
                        btnInsEnter.Enabled = true;
                        btnInsNew.Enabled = false;
                        btnInsEdit.Enabled = false;
                        InsEnableControls();
                    }
                    else
                    {
                        InsurancePaymentTotal = lblInsTot.Text;
                        InsDisableControls();
                    }

                    // The main buttons go back to browse state on the remembered row index, the
                    // notes section gets New and Edit back, and the main boxes are locked.
                    objDataManipulation.EditMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1, Index);                    
                    btnNotesCancel.Enabled = false;
                    btnNotesEnter.Enabled = false;
                    btnNotesEdit.Enabled = true;
                    btnNotesNew.Enabled = true;
                    mainDisableControls();
                    Calc();

                    // This is always true here, because it was set at the start of this path. The
                    // insurance section therefore always ends in blank-entry mode after the bill is saved.
                    if (InsNeWModeDone == true)
                    {
                        MainEditMode = true;
                        InsClearTextBox();
                        InsEnableControls();
                        InsInsertMode = true;
                        objDataManipulation.NewMode(btnInsNew, btnInsEdit, btnInsEnter, btnInsCancel, dbahDataGridView3);
                        dtpInsDatePaid.Focus();
                    }
                    // Cleared after use. An early return above leaves it set until the next click
                    // on this path sets it again.
                    InsNeWModeDone = false;

                    // MainEditMode was set true by the block above. After a fresh insert it is
                    // turned off again, while after an edit of an existing bill it stays true with
                    // the insurance section open.
                    if (billInserted == true)
                    {
                        MainEditMode = false;
                    }

                }

            }
            catch (Exception ex)
            {
                // Only the message is logged. Anything written before the failure stays written,
                // and the mode flags and buttons keep whatever state they had reached.
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        protected override void btnInsEdit_Click_1(object sender, EventArgs e)
        {
            // Opens the shown insurance row for editing, but only when the bill has insurance
            // rows. The check uses the form's MedicalBillId, which the insert paths in this file
            // set together with objDataManipulation.MedicalBillId. The boxes are unlocked and only
            // Enter and Cancel stay active, so the next Enter takes the update branch.
            try
            {
                if (objDataManipulation.CheckMedicalBillInsurance(lblInsTot, txtTotalDiscounts, MedicalBillId) == false)
                {
                    MessageBox.Show("No Insurance to edit", "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                MainEditMode = true;
                InsEnableControls();
                InsEditMode = true;
                InsInsertMode = false;
                btnInsCancel.Enabled = true;
                btnInsEnter.Enabled = true;
                btnInsEdit.Enabled = false;
                btnInsNew.Enabled = false;
                // The paid amount and the discount as they stand before editing are kept in
                // fields, so the earlier values are still at hand after the user changes the
                // boxes; editdiscount marks that a discount edit has begun.
                EditInsurancePayment = txtInsAmtPaid.Text;                
                // Discounts                
                EditTotalDiscounts = txtInsDiscount.Text;
                editdiscount = true;
                dtpInsDatePaid.Focus();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        protected override void btnInsEnter_Click(object sender, EventArgs e)
        {
            // Saves the insurance row and then the parent bill. The update or insert branch is
            // chosen by InsEditMode first, then InsInsertMode. With neither set nothing is
            // written, but the totals are still recounted and the section still returns to browse
            // state.
            try
            {
                MainEditMode = false;
                // SelectedRows[0] is read without a count check, so with no bill row selected this
                // throws, and the catch logs it before anything is saved.
                int Index = dbahDataGridView1.SelectedRows[0].Index;

                Calc();

                int insuranceIndex = 0;
                // The insurance row index is remembered before the save so the insurance buttons
                // can be set back to it afterwards; it stays 0 with one row or none.
                if (dbahDataGridView3.Rows.Count > 1)
                {
                    insuranceIndex = dbahDataGridView3.SelectedRows[0].Index;
                }

                // Only an empty combo text stops the save. A non-empty text with SelectedIndex 0
                // passes this check and leaves InsuranceId at 0 below.
                if (cmbInsurance.Text == "")
                {
                    MessageBox.Show("Please select Insurance", "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cmbInsurance.Focus();
                    return;
                }

                int InsurancePercent;
                // InsPercent supplies the percentage through its out parameter; a false result
                // ends the click with nothing written.
                if (!InsPercent(out InsurancePercent))
                    return;

                if (txtTotalOwned.Text.Contains("-"))
                {
                    DialogResult ds = MessageBox.Show("Total Owed is Negative", "Medical Bills Plus", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (ds == DialogResult.No)
                    {

                        return;
                    }
                }

                // Main Tab
                int ProviderId = 0;
                int MedicalCategory = 0;
                int Status = 0;
                int InsuranceId = 0;

                if (cmbProvider.SelectedIndex > 0)
                {
                    ProviderId = Convert.ToInt32(cmbProvider.SelectedKeyValue<long, string>());
                }
                if (CmbMedicalCategory.SelectedIndex > 0)
                {
                    MedicalCategory = Convert.ToInt32(CmbMedicalCategory.SelectedKeyValue<long, string>());
                }
                if (cmbstatus.SelectedIndex > 0)
                {
                    Status = Convert.ToInt32(cmbstatus.SelectedKeyValue<long, string>());
                }
                LanteLio.Insurance objInsurance;
                // The insurance is found again by its displayed name, not by a key taken from the
                // combo, and its id is narrowed to int.
                if (cmbInsurance.SelectedIndex > 0)
                {
                    objInsurance = new LanteLio.Insurance("insurance_name", cmbInsurance.Text);
                    InsuranceId = Convert.ToInt32(objInsurance.InsuranceId);
                }

                LanteLio.Person objperson = new LanteLio.Person("person_name", objDataManipulation.PersonName);

                // The row being updated is identified by
                // objDataManipulation.MedicalBillInsuranceId, which the insert branch below sets
                // from the reloaded insurance grid.
                if (InsEditMode == true)
                {
                    // txtInsDeductible is passed for two consecutive parameters.
                    objDataManipulation.UpdateMedicalBillInsurance(Convert.ToInt32(objDataManipulation.MedicalBillInsuranceId), Convert.ToInt32(objDataManipulation.MedicalBillId), Convert.ToInt32(objperson.PersonId), InsuranceId,
                        txtInsClaim.Text, objgeneral.currency(txtInsAmtBilled.Text), objgeneral.currency(txtInsNotCovered.Text), objgeneral.currency(txtCovered.Text),objgeneral.currency(txtInsCopay.Text), objgeneral.currency( txtInsDeductible.Text), objgeneral.currency(txtInsDeductible.Text), objgeneral.currency(txtInsDiscount.Text), InsurancePercent,
                        objgeneral.currency(txtInsAmtPaid.Text), (Convert.ToDateTime(dtpInsDatePaid.Text)), txtInsCheck.Text, txtInsComment.Text);
                    // The parent bill is rewritten after the insurance row is saved, with the
                    // insurance total counted again, so the stored totals include the row.
                    objDataManipulation.CheckMedicalBillInsurance(lblInsTot, txtTotalDiscounts, objDataManipulation.MedicalBillId);
                    objDataManipulation.UpdateMedicalBill(Convert.ToInt32(objDataManipulation.MedicalBillId),
                        Convert.ToInt32(objperson.PersonId), ProviderId, txtEpisodeOfCare.Text, MedicalCategory, CmbMedicalCategory.Text,
                        Status, Convert.ToDateTime(dtservicedate.Text), txtServiceName.Text,

                        objgeneral.currency(txtamtcharged.Text), objgeneral.currency(txtPaidatVisit.Text), txtcheck.Text,  objgeneral.currency(txtAmtAdjusted.Text), objgeneral.currency("0.00"), objgeneral.currency(txtTolls.Text),

                        objgeneral.currency(txtParkings.Text), 0, objgeneral.currency(lblInsTot.Text.Replace("$", "")), objgeneral.currency(lblMyTot.Text.Replace("$", "")), objgeneral.currency(txtTotalOwned.Text.Replace("$", "")), txtNotes.Text);


                    // After the bill list is refilled, the selection is cleared and the row at the
                    // index taken at the start is selected again. This assumes the refill keeps
                    // the same row order, and Rows[Index] throws ArgumentOutOfRangeException if
                    // the list came back shorter.
                    objFillGridview.FillMedicalBillList(dbahDataGridView1, objDataManipulation.PersonName);
                    objDataManipulation.SelectRemoveGrid(dbahDataGridView1);
                    dbahDataGridView1.Rows[Index].Selected = true;
                    InsEditMode = false;

                    // The insurance grid is reloaded for this bill so it shows the row as stored.
                    objFillGridview.FillMedicalBillInsuranceList(dbahDataGridView3, objDataManipulation.PersonName, Convert.ToInt32(objDataManipulation.MedicalBillId));
                }
                else if (InsInsertMode == true)
                {
                    // Same sequence as the update branch, without a row id: write the row,
                    // recount, rewrite the bill with the new total, then refill both grids.
                    objDataManipulation.InsertMedicalBillInsurance(Convert.ToInt32(objDataManipulation.MedicalBillId), Convert.ToInt32(objperson.PersonId), InsuranceId,
                        txtInsClaim.Text, objgeneral.currency(txtInsAmtBilled.Text),  objgeneral.currency(txtInsNotCovered.Text), objgeneral.currency(txtCovered.Text), objgeneral.currency(txtInsCopay.Text), objgeneral.currency(txtInsDeductible.Text), objgeneral.currency(txtInsDeductible.Text), objgeneral.currency(txtInsDiscount.Text), InsurancePercent,
                        objgeneral.currency(txtInsAmtPaid.Text), (Convert.ToDateTime(dtpInsDatePaid.Text)), txtInsCheck.Text, txtInsComment.Text);
                    objDataManipulation.CheckMedicalBillInsurance(lblInsTot, txtTotalDiscounts, objDataManipulation.MedicalBillId);
                    objDataManipulation.UpdateMedicalBill(Convert.ToInt32(objDataManipulation.MedicalBillId),
                        Convert.ToInt32(objperson.PersonId), ProviderId, txtEpisodeOfCare.Text, MedicalCategory, CmbMedicalCategory.Text,
                        Status, Convert.ToDateTime(dtservicedate.Text), txtServiceName.Text,

                        objgeneral.currency(txtamtcharged.Text), objgeneral.currency(txtPaidatVisit.Text), txtcheck.Text,  objgeneral.currency(txtAmtAdjusted.Text), objgeneral.currency("0.00"), objgeneral.currency(txtTolls.Text),

                        objgeneral.currency(txtParkings.Text), 0, objgeneral.currency(lblInsTot.Text.Replace("$", "")), objgeneral.currency(lblMyTot.Text.Replace("$", "")), objgeneral.currency(txtTotalOwned.Text.Replace("$", "")), txtNotes.Text);

                    objFillGridview.FillMedicalBillList(dbahDataGridView1, objDataManipulation.PersonName);
                    objDataManipulation.SelectRemoveGrid(dbahDataGridView1);
                    dbahDataGridView1.Rows[Index].Selected = true;

                    objFillGridview.FillMedicalBillInsuranceList(dbahDataGridView3, objDataManipulation.PersonName, Convert.ToInt32(objDataManipulation.MedicalBillId));

                    // The new insurance row's id is taken from the last row of the reloaded grid,
                    // so the list must put the newest row last. A later edit of that row writes
                    // through this id.
                    DBAccessHelp.IDataRows objRows = dbahDataGridView3.DataMembers;
                    DBAccessHelp.IDataRow objRow = objRows[objRows.Count - 1];
                    objDataManipulation.MedicalBillInsuranceId = Convert.ToInt32(objRow.GetValue(LanteLio.MedicalBillInsurance.Fields[LanteLio.MedicalBillInsurance.Columns.MedicalBillInsuranceId]));
                    InsInsertMode = false;

                }
                // The total is recounted once more after either branch and copied into
                // InsurancePaymentTotal, so the field matches the label even when neither branch
                // ran.
                objDataManipulation.CheckMedicalBillInsurance(lblInsTot, txtTotalDiscounts, objDataManipulation.MedicalBillId);
                InsurancePaymentTotal = lblInsTot.Text;
                // The insurance buttons return to browse state using insuranceIndex, the index
                // taken before the save.
                objDataManipulation.EditMode(btnInsNew, btnInsEdit, btnInsEnter, btnInsCancel, dbahDataGridView3, insuranceIndex);
                InsDisableControls();
                InsTextToLabel();

                MainEditMode = false;
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        protected override void btnInsCancel_Click_1(object sender, EventArgs e)
        {
            // Ends an insurance entry or edit without writing anything. How the boxes and the
            // selection are reset depends on whether the bill has insurance rows and which mode
            // was active.
            try
            {
                // When the bill has no insurance rows, cancelling an insert just resets the empty
                // form. Otherwise the insurance Edit button is turned off.
                if (objDataManipulation.CheckMedicalBillInsurance(lblInsTot, txtTotalDiscounts, objDataManipulation.MedicalBillId) == false)
                {
                    if (InsInsertMode == true)
                    {
                        InsClearTextBox();
                        InsTextToLabel();
                        InsDisableControls();
                        btnInsCancel.Enabled = false;
                        btnInsEnter.Enabled = false;
                        btnInsEdit.Enabled = true;
                        btnInsNew.Enabled = true;
                        return;
                    }
                    else
                    {
                        btnInsEdit.Enabled = false;
                    }
                }
                // Rows exist from here on. Cancelling an insert reselects the row index held in
                // editindexinsurance and calls UpdateOnInsurance with it selected;
                // Rows[editindexinsurance] throws if that index is past the grid's last row.
                MainEditMode = false;
                if (InsInsertMode == true)
                {
                    dbahDataGridView3.Rows[editindexinsurance].Selected = true;
                    UpdateOnInsurance();
                    InsEditMode = false;
                    InsInsertMode = false;
                    btnInsCancel.Enabled = false;
                    btnInsEnter.Enabled = false;
                    btnInsEdit.Enabled = true;
                    btnInsNew.Enabled = true;
                    return;
                }

                // Cancelling an edit, or a click with neither mode set, ends here. During an edit
                // the boxes are only locked and keep the values in them; otherwise they are
                // cleared and InsTextToLabel runs.
                InsInsertMode = false;
                btnInsCancel.Enabled = false;
                btnInsEnter.Enabled = false;
                btnInsEdit.Enabled = true;
                btnInsNew.Enabled = true;
                InsDisableControls();
                if (InsEditMode == false)
                {
                    InsClearTextBox();
                    InsTextToLabel();
                }
                InsEditMode = false;

                // Checked again so Edit stays off for a bill that still has no insurance rows.
                if (objDataManipulation.CheckMedicalBillInsurance(lblInsTot, txtTotalDiscounts, objDataManipulation.MedicalBillId) == false)
                {
                    btnInsEdit.Enabled = false;
                }
                MainEditMode = false;
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        // Notes Section
        private void btnNotesNew_Click(object sender, EventArgs e)
        {
            // Swaps the notes label lbrNotes for the text box, empties the box and leaves only
            // Enter and Cancel active in the notes section.
            try
            {
                MainEditMode = true;
                // The notes section reuses the main bill's EditMode flag, so the next save updates
                // the shown bill with the new notes.
                txtNotes.Text = "";
                txtNotes.Visible = true;
                lbrNotes.Visible = false;
                InsertMode = false;
                EditMode = true;
                btnNotesCancel.Enabled = true;
                btnNotesEnter.Enabled = true;
                btnNotesEdit.Enabled = false;
                btnNotesNew.Enabled = false;
                txtNotes.Focus();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        private void btnNotesEdit_Click(object sender, EventArgs e)
        {
            // Same as New, except the current notes text stays in the box for editing.
            try
            {
                MainEditMode = true;
                lbrNotes.Visible = false;
                txtNotes.Visible = true;
                EditMode = true;
                InsertMode = false;
                btnNotesCancel.Enabled = true;
                btnNotesEnter.Enabled = true;
                btnNotesEdit.Enabled = false;
                btnNotesNew.Enabled = false;
                txtNotes.Focus();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        private void btnNotesCancel_Click(object sender, EventArgs e)
        {
            // Ends note entry and shows the label again with the notes buttons back to New and
            // Edit.
            try
            {
                // With no bill at all, only Edit is disabled, and the handler returns before the
                // box is hidden or any mode is reset.
                if (objDataManipulation.CheckMedicalBill() == false)
                {
                    btnNotesEdit.Enabled = false;
                    return;
                }
                // Cancelling the notes of a bill being entered or edited cancels that entry or edit,
                // as the bill's own Cancel does: the bill chosen before is shown as stored again and
                // the entry ends, so no later save inserts the cancelled bill or writes its text.
                if (InsertMode == true)
                {
                    dbahDataGridView1.Rows[editindex].Selected = true;
                }
                if (EditMode == true || InsertMode == true)
                {
                    UpdateOnCancelAfterEdit();
                }
                MainEditMode = false;
                txtNotes.Visible = false;
                lbrNotes.Visible = true;
                btnNotesCancel.Enabled = false;
                btnNotesEnter.Enabled = false;
                btnNotesEdit.Enabled = true;
                btnNotesNew.Enabled = true;
                MainEditMode = false;
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        #region Spending CAlculations 

        // Spending Section 
        protected override void btnSpenNew_Click(object sender, EventArgs e)
        {
            // The spending version of the insurance New handler, with the same two paths and
            // steps, working on dbahDataGridView4, the spending boxes and SpnInsertMode. One
            // difference: SpnEditMode is cleared and SpenNewModeDone is set before the branch, so
            // the flag is set on both paths.
            try
            {
                SpnEditMode = false;
                SpenNewModeDone = true;
                bool billInserted = false;
                // With no bill open, only the spending section goes into blank-entry mode.
                // SpenNewModeDone stays set on this path, since only the save path clears it.
                if (EditMode == false && InsertMode == false)
                {
                    MainEditMode = true;
                    SpnInsertMode = true;
                    SpenEnableControls();
                    SpenClearTextBox();
                    objDataManipulation.NewMode(btnSpenNew, btnSpenEdit, btnSpenEnter, btnSpenCancel, dbahDataGridView4);

                    dtpspending.Focus();
                }
                else
                {
                    SpenNewModeDone = true;
                    MainEditMode = false;
                    Calc();

                    int Index = 0;
                    if (dbahDataGridView1.Rows.Count > 1)
                    {
                        Index = dbahDataGridView1.SelectedRows[0].Index;
                    }

                    // These checks match the insurance handler's and return the same way, leaving
                    // the bill open with MainEditMode already false.
                    if (txtServiceName.Text.Trim() == "")
                    {
                        MessageBox.Show("Please Insert a Valid Service Name", "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtServiceName.Focus();
                        return;
                    }

                    if (txtamtcharged.Text == "0.00")
                    {
                        MessageBox.Show("Please enter a value greater than zero for amount charged", "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtamtcharged.Focus();
                        return;
                    }

                    if (txtTotalOwned.Text.Contains("-"))
                    {
                        DialogResult ds = MessageBox.Show("Total Owed is Negative", "Medical Bills Plus", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        if (ds == DialogResult.No)
                        {

                            return;
                        }
                    }

                    int ProviderId = 0;
                    int MedicalCategory = 0;
                    int Status = 0;

                    if (cmbProvider.SelectedIndex > 0)
                    {
                        ProviderId = Convert.ToInt32(cmbProvider.SelectedKeyValue<long, string>());
                    }
                    if (CmbMedicalCategory.SelectedIndex > 0)
                    {
                        MedicalCategory = Convert.ToInt32(CmbMedicalCategory.SelectedKeyValue<long, string>());
                    }
                    if (cmbstatus.SelectedIndex > 0)
                    {
                        Status = Convert.ToInt32(cmbstatus.SelectedKeyValue<long, string>());
                    }
                    LanteLio.Person objperson = new LanteLio.Person("person_name", objDataManipulation.PersonName);
                    if (EditMode == true)
                    {
                        objDataManipulation.UpdateMedicalBill(MedicalBillId, Convert.ToInt32(objperson.PersonId),
                           ProviderId, txtEpisodeOfCare.Text, MedicalCategory, CmbMedicalCategory.Text, Status,

                            Convert.ToDateTime(dtservicedate.Text), txtServiceName.Text,
                            objgeneral.currency(txtamtcharged.Text), objgeneral.currency(txtPaidatVisit.Text), txtcheck.Text, objgeneral.currency(txtAmtAdjusted.Text), objgeneral.currency("0.00"),
                            objgeneral.currency(txtTolls.Text), objgeneral.currency(txtParkings.Text), 0, objgeneral.currency(lblInsTot.Text.Replace("$", "")), objgeneral.currency(lblMyTot.Text.Replace("$", "")), objgeneral.currency(txtTotalOwned.Text.Replace("$", "")), txtNotes.Text);

                        objFillGridview.FillMedicalBillList(dbahDataGridView1, objDataManipulation.PersonName);
                        EditMode = false;
                    }
                    else if (InsertMode == true)
                    {
                        // As in the insurance handler, the new bill id is taken from the last row
                        // of the refilled list and stored in both places.
                        objDataManipulation.InsertMedicalBill(Convert.ToInt32(objperson.PersonId),
                          ProviderId, txtEpisodeOfCare.Text, MedicalCategory, CmbMedicalCategory.Text,
                            Status, Convert.ToDateTime(dtservicedate.Text), txtServiceName.Text,
                            objgeneral.currency(txtamtcharged.Text), objgeneral.currency(txtPaidatVisit.Text), txtcheck.Text,  objgeneral.currency(txtAmtAdjusted.Text), objgeneral.currency("0.00"),
                            objgeneral.currency(txtTolls.Text), objgeneral.currency(txtParkings.Text), 0, objgeneral.currency(lblInsTot.Text.Replace("$", "")), objgeneral.currency(lblMyTot.Text.Replace("$", "")), objgeneral.currency(txtTotalOwned.Text.Replace("$", "")), txtNotes.Text);

                        objFillGridview.FillMedicalBillList(dbahDataGridView1, objDataManipulation.PersonName);
                        DBAccessHelp.IDataRows objRows = dbahDataGridView1.DataMembers;
                        DBAccessHelp.IDataRow objRow = objRows[objRows.Count - 1];
                        objDataManipulation.MedicalBillId = Convert.ToInt32(objRow.GetValue(LanteLio.MedicalBill.Fields[LanteLio.MedicalBill.Columns.MedicalBillId]));
                        MedicalBillId = Convert.ToInt32(objDataManipulation.MedicalBillId);
                        InsertMode = false;
                        billInserted = true;
                    }

                    TextBoxToLabel();
                    if (!(objDataManipulation.CheckMedicalBillPayment(lblMyTot, objDataManipulation.MedicalBillId)))
                    {
                        Mytotal = lblMyTot.Text;
                        MyInsertMode = true;
                        btnsMyCancel.Enabled = true;
                        btnsMyEnter.Enabled = true;
                        btnsMyNew.Enabled = false;
                        btnsMyEdit.Enabled = false;
                        MyEnableControls();
                    }
                    else
                    {
                        MyDisableControls();
                        Mytotal = lblMyTot.Text;
                    }

                    // The spending state chosen here does not last: SpenNewModeDone is always set
                    // on this path, so the block further down clears the spending section and
                    // opens it for a new entry.
                    if (!(objDataManipulation.CheckMedicalBillSpending(lblspenTot, objDataManipulation.MedicalBillId)))
                    {
                        SpendingTot = lblspenTot.Text;
                        SpnInsertMode = true;
                        btnSpenCancel.Enabled = true;
                        btnSpenEnter.Enabled = true;
                        btnSpenNew.Enabled = false;
                        btnSpenEdit.Enabled = false;                        
                        SpenEnableControls();
                    }
                    else
                    {
                        SpendingTot = lblspenTot.Text;
                        SpenDisableControls();
                    }


                    // Here it is the insurance section whose open or locked state stands, since
                    // only spending is reopened afterwards.
                    if (!(objDataManipulation.CheckMedicalBillInsurance(lblInsTot, txtTotalDiscounts,objDataManipulation.MedicalBillId)))
                    {
                        InsurancePaymentTotal = lblInsTot.Text;
                        InsInsertMode = true;
                        btnInsCancel.Enabled = true;
                        btnInsEnter.Enabled = true;
                        btnInsNew.Enabled = false;
                        btnInsEdit.Enabled = false;                        
                        InsEnableControls();
                    }
                    else
                    {
                        InsurancePaymentTotal = lblInsTot.Text;
                        InsDisableControls();
                    }

                    objDataManipulation.EditMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1, Index);                    
                    btnNotesCancel.Enabled = false;
                    btnNotesEnter.Enabled = false;
                    btnNotesEdit.Enabled = true;
                    btnNotesNew.Enabled = true;
                    mainDisableControls();
                    Calc();

                    // SpenNewModeDone was set on entry and nothing on this path clears it before
                    // this point, so this block always runs.
                    if (SpenNewModeDone == true)
                    {
                        MainEditMode = true;
                        SpnInsertMode = true;                        
                        SpenEnableControls();
                        SpenClearTextBox();

                        objDataManipulation.NewMode(btnSpenNew, btnSpenEdit, btnSpenEnter, btnSpenCancel, dbahDataGridView4);

                        dtpspending.Focus();

                    }
                    SpenNewModeDone = false;

                    // After a fresh insert MainEditMode ends false; after an edit of an existing
                    // bill it stays true from the block above.
                    if (billInserted == true)
                    {
                        MainEditMode = false;
                    }
                    
                }

            }
            catch (Exception ex)
            {
                // As in the other handlers, only the message is logged, and earlier writes and
                // flag changes stand.
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        protected override void btnSpenEdit_Click_1(object sender, EventArgs e)
        {
            // Opens the spending entry for editing when the bill, found by the form's
            // MedicalBillId, has spending rows. Otherwise a message is shown and nothing changes.
            try
            {
                if (objDataManipulation.CheckMedicalBillSpending(lblspenTot, MedicalBillId) == false)
                {
                    MessageBox.Show("No Spending Payments to edit", "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                MainEditMode = true;              
                SpenEnableControls();
                SpnEditMode = true;
                SpnInsertMode = false;
                btnSpenCancel.Enabled = true;
                btnSpenEnter.Enabled = true;
                // The paid amount before editing is kept in EditMySpendingPayments, so it is still
                // at hand after the box is changed.
                EditMySpendingPayments = txtSpnAmtPAid.Text;
                btnSpenNew.Enabled = false;
                btnSpenEdit.Enabled = false;
                dtpspending.Focus();
            }
            catch (Exception ex)
            {
                oLogger.ObjLogger.Error(ex.Message);
            }
        }


        #endregion 

    }
}
