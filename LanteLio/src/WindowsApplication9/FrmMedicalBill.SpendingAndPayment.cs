/*
 * Saves and cancels entries in the spending-account and personal-payment sections of a medical
 * bill form, and opens new personal payments. Each save handler reads the bill's combo boxes into
 * ids, rewrites the parent bill through objDataManipulation, writes the child row, refills the
 * grids through objFillGridview and selects the saved bill row again. Shared flags
 * (SpnEditMode/SpnInsertMode, MyEditMode/MyInsertMode, EditMode/InsertMode and MainEditMode)
 * choose the branch that runs, and each save or cancel resets them. Opening a new payment first
 * saves a bill that is still being inserted or edited. Every handler catches any exception and
 * only logs its message through oLogger.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using BusinessAccessLayer;
using System.Security.Cryptography;
using DBAccessHelp;

namespace WindowsApplication9
{
    public partial class FrmMedicalBill : FrmPayments
    {
        /// <summary>
        /// Saves the spending entry. SpnEditMode updates the current spending row and SpnInsertMode
        /// adds a new one. If neither flag is set, nothing is written, but the totals, buttons and
        /// labels are still refreshed.
        /// </summary>
        protected override void btnSpenEnter_Click(object sender, EventArgs e)
        {
            try
            {
                MainEditMode = false;
                // Calc runs before any field is read here, and again at the end after the saved
                // totals are loaded back into the labels.
                Calc();
                int SelectedIndex=0;
                // The selected bill row position is taken before any grid is refilled, so the same
                // row can be selected again after each refill.
                int billIndex = dbahDataGridView1.SelectedRows[0].Index;
                // The spending row index is read only when the grid has more than one row.
                // Otherwise 0 is passed to EditMode at the end.
                if (dbahDataGridView4.Rows.Count > 1)
                {
                    SelectedIndex = dbahDataGridView4.SelectedRows[0].Index;
                }
                int ProviderId=0;
                int MedicalCatId=0;
                int StatusId=0;
                int SpendingAccntId=0;
                // Any "-" in Total Owed is treated as a negative amount. Choosing No stops the
                // save before anything is written, and Yes goes on.
                if (txtTotalOwned.Text.Contains("-"))
                {
                    DialogResult Result =MessageBox.Show("Total Owed is Negative", "Medical Bills Plus", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (Result == DialogResult.No)
                        return;
                }
                // Only an empty spending-account text stops the save. This test is separate from
                // the index test below, so text that is not a list item gets past it and leaves
                // SpendingAccntId at 0.
                if (cmbSpendingAccount.Text == "")
                {
                    MessageBox.Show("Please select spending Account", "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Index 0 of each combo counts as no choice, and the id stays 0. Convert.ToInt32
                // narrows the Int64 key, and a key outside the int range throws, which the catch
                // logs.
                if (cmbProvider.SelectedIndex >0)
                {
                    ProviderId = Convert.ToInt32(cmbProvider.SelectedKeyValue<Int64, string>());
                }
                if (CmbMedicalCategory.SelectedIndex >0)
                {
                    MedicalCatId = Convert.ToInt32(CmbMedicalCategory.SelectedKeyValue<Int64, string>());
                }
                if (cmbstatus.SelectedIndex >0)
                {
                    StatusId = Convert.ToInt32(cmbstatus.SelectedKeyValue<Int64, string>());
                }
                if (cmbSpendingAccount.SelectedIndex > 0)
                {
                    SpendingAccntId = Convert.ToInt32(cmbSpendingAccount.SelectedKeyValue<Int64, string>());
                }
                // The person is looked up by name. Its PersonId goes into every bill and spending
                // write below.
                LanteLio.Person objPerson = new LanteLio.Person(LanteLio.Person.Columns.PersonName, objDataManipulation.PersonName);
                LanteLio.SpendingAccount objSpAccount = new LanteLio.SpendingAccount(LanteLio.SpendingAccount.Columns.SpendingAccountName, cmbSpendingAccount.Text);
                // Remaining balance for the spending account: the shown total paid, without its
                // "$", minus the amount entered now. For example, "$500.00" and "120.00" give 380.
                // An edit adds back the old amount, which the shown balance has taken off already.
                // If either text is empty or not a number, float.Parse throws, the catch logs it
                // and nothing is saved.
                float LeftValue = float.Parse(this.txtSpnTotalPaid.Text.Replace("$", "")) - float.Parse(txtSpnAmtPAid.Text) + (SpnEditMode ? float.Parse(EditMySpendingPayments) : 0);

                // Edit path: the bill is rewritten with the form's current values, then the
                // existing spending row named by objDataManipulation.MedicalBillSpendingId is
                // updated.
                if (SpnEditMode)
                {
                  // The label totals carry a "$", which is removed before objgeneral.currency
                  // converts them. The fixed "0.00" and 0 arguments are passed unchanged in every
                  // bill write in this file.
                  objDataManipulation.UpdateMedicalBill(Convert.ToInt32(objDataManipulation.MedicalBillId),Convert.ToInt32(objPerson.PersonId),ProviderId,txtEpisodeOfCare.Text,MedicalCatId,CmbMedicalCategory.Text,
                      StatusId,Convert.ToDateTime(dtservicedate.Text),txtServiceName.Text,objgeneral.currency(txtamtcharged.Text),objgeneral.currency(txtPaidatVisit.Text),txtcheck.Text,objgeneral.currency(txtAmtAdjusted.Text),
                      objgeneral.currency("0.00"),objgeneral.currency(txtTolls.Text),objgeneral.currency(txtParkings.Text),0,objgeneral.currency(lblInsTot.Text.Replace("$", "")),
                      objgeneral.currency(lblMyTot.Text.Replace("$", "")),objgeneral.currency(txtTotalOwned.Text.Replace("$", "")),txtNotes.Text);
                    // The spending row stores the amount paid now together with LeftValue as its
                    // remaining balance.
                    objDataManipulation.UpdateMedicalBillSpending(Convert.ToInt32(objDataManipulation.MedicalBillSpendingId), Convert.ToInt32(objDataManipulation.MedicalBillId), Convert.ToInt32(objPerson.PersonId), SpendingAccntId,
                        Convert.ToDateTime(dtpspending.Text), txtSpnCheck.Text, txtSpnComment.Text, objgeneral.currency(txtSpnAmtPAid.Text), objgeneral.currency(LeftValue.ToString()));

                    // The bill list is refilled, so its old selection is gone. SelectRemoveGrid
                    // clears it, and the row saved in billIndex is reselected.
                    objFillGridview.FillMedicalBillList(dbahDataGridView1, objDataManipulation.PersonName);
                    objDataManipulation.SelectRemoveGrid(dbahDataGridView1);
                    dbahDataGridView1.Rows[billIndex].Selected = true;
                    // Edit mode ends before the spending grid is reloaded for the selected bill.
                    SpnEditMode = false;
                    objFillGridview.FillMedicalBillSpendingList(dbahDataGridView4, objDataManipulation.PersonName, Convert.ToInt32(objDataManipulation.MedicalBillId));
                }
                else if (SpnInsertMode)
                {
                    // Insert path: the bill is rewritten in the same way as the edit path, then a
                    // new spending row is added.
                    objDataManipulation.UpdateMedicalBill(Convert.ToInt32(objDataManipulation.MedicalBillId), Convert.ToInt32(objPerson.PersonId), ProviderId, txtEpisodeOfCare.Text, MedicalCatId, CmbMedicalCategory.Text,
                     StatusId, Convert.ToDateTime(dtservicedate.Text), txtServiceName.Text, objgeneral.currency(txtamtcharged.Text), objgeneral.currency(txtPaidatVisit.Text), txtcheck.Text, objgeneral.currency(txtAmtAdjusted.Text),
                     objgeneral.currency("0.00"), objgeneral.currency(txtTolls.Text), objgeneral.currency(txtParkings.Text), 0, objgeneral.currency(lblInsTot.Text.Replace("$", "")),
                     objgeneral.currency(lblMyTot.Text.Replace("$", "")), objgeneral.currency(txtTotalOwned.Text.Replace("$", "")), txtNotes.Text);

                    // LeftValue is stored with the new row. For example, a shown total of
                    // "$500.00" and an entry of "120.00" store 380.
                    objDataManipulation.InsertMedicalBillSpending(Convert.ToInt32(objDataManipulation.MedicalBillId), Convert.ToInt32(objPerson.PersonId), SpendingAccntId,
                        Convert.ToDateTime(dtpspending.Text), txtSpnCheck.Text, txtSpnComment.Text, objgeneral.currency(txtSpnAmtPAid.Text), objgeneral.currency(LeftValue.ToString()));
                    
                    objFillGridview.FillMedicalBillList(dbahDataGridView1, objDataManipulation.PersonName);
                    objDataManipulation.SelectRemoveGrid(dbahDataGridView1);
                    dbahDataGridView1.Rows[billIndex].Selected = true;
                    objFillGridview.FillMedicalBillSpendingList(dbahDataGridView4, objDataManipulation.PersonName, Convert.ToInt32(objDataManipulation.MedicalBillId));
                    // The new spending row is taken to be the last row of the refilled spending
                    // grid.
                    IDataRows objRows = dbahDataGridView4.DataMembers;
                    IDataRow objRow = objRows[objRows.Count - 1];
                    // Storing the new id lets a following Edit and Enter update this row instead
                    // of adding another one.
                    objDataManipulation.MedicalBillSpendingId = Convert.ToInt32(objRow.GetValue(LanteLio.MedicalBillSpending.Fields[LanteLio.MedicalBillSpending.Columns.MedicalBillSpendingId]));
                    SpnInsertMode = false;

                }
                // The bill's spending total is loaded into lblspenTot and cached in SpendingTot.
                // lblMyTot is cached in Mytotal as well.
                objDataManipulation.CheckMedicalBillSpending(lblspenTot, objDataManipulation.MedicalBillId);
                SpendingTot = lblspenTot.Text;
                Mytotal = lblMyTot.Text;
                SpenDisableControls();
                objDataManipulation.EditMode(btnSpenNew, btnSpenEdit, btnSpenEnter, btnSpenCancel, dbahDataGridView4,SelectedIndex);
                // SpendingLeft refills txtSpnTotalPaid for the chosen account. LeftValue is
                // computed from that text box on the next save, so this refresh keeps the next
                // balance current.
                objDataManipulation.SpendingLeft(txtSpnTotalPaid,cmbSpendingAccount.Text);
                SpenTextToLabel();
                // Calc runs again so the form totals match the reloaded labels, and MainEditMode
                // is cleared once more.
                Calc();
                MainEditMode = false;
             
               
            }
            catch (Exception Ex)
            {
                oLogger.ObjLogger.Error(Ex.Message);
            }
        }
        /// <summary>
        /// Cancels a spending entry. The spending check also fills lblspenTot. When the bill has no
        /// spending rows and an insert is in progress, the fields are cleared and the handler
        /// returns with New and Edit enabled.
        /// </summary>
        protected override void btnSpenCancel_Click_1(object sender, EventArgs e)
        {
            try
            {
                // A false result means the bill has no spending rows yet.
                if (!objDataManipulation.CheckMedicalBillSpending(lblspenTot, objDataManipulation.MedicalBillId))
                {
                    if (SpnInsertMode)
                    {

                        SpenClearTextBox();
                        SpenTextToLabel();
                        SpenDisableControls();
                        btnSpenCancel.Enabled = false;
                        btnSpenEnter.Enabled = false;
                        btnSpenEdit.Enabled = true;
                        btnSpenNew.Enabled = true;
                        return;
                    }
                    else
                        btnSpenEdit.Enabled = false;
                }
                MainEditMode = false;
                // With rows present, cancelling an insert selects the spending row at
                // editindexspending again, then calls UpdateOnSpending and resets both spending
                // flags.
                if (SpnInsertMode)
                {
                    dbahDataGridView4.Rows[editindexspending].Selected = true;
                    UpdateOnSpending();
                    btnSpenCancel.Enabled = false;
                    btnSpenEnter.Enabled = false;
                    btnSpenNew.Enabled = true;
                    btnSpenEdit.Enabled = true;
                    SpnInsertMode = false;
                    SpnEditMode = false; 
                }
                else
                {
                    // Cancelling an edit, or cancelling with no mode set, disables the fields and
                    // puts the buttons back in browse state.
                    SpenDisableControls();
                    btnSpenCancel.Enabled = false;
                    btnSpenEnter.Enabled = false;
                    SpnInsertMode = false;
                    btnSpenNew.Enabled = true;
                    btnSpenEdit.Enabled = true;

                    // The fields are cleared only when no edit was in progress. A cancelled edit
                    // leaves the text boxes as they stand.
                    if (!SpnEditMode)
                    {
                        SpenClearTextBox();
                        SpenTextToLabel();

                    }
                    SpnEditMode = false;
                }
                MainEditMode = false;
            }
            catch (Exception Ex)
            {
                oLogger.ObjLogger.Error(Ex.Message);
            }
        }

        
        #region Payment
        /// <summary>
        /// Opens a new personal payment. If the bill is not being edited or inserted, only the
        /// payment fields switch to new mode. Otherwise the bill is checked and saved first, the
        /// payment, spending and insurance totals are reloaded, and then the new payment is opened.
        /// </summary>
        protected override void btnsMyNew_Click(object sender, EventArgs e)
        {
            try
            {
                // MyPayNewModeDone is set here and again below, and nothing changes it before it
                // is checked near the end. That check therefore opens the payment fields on the
                // save path too.
                MyEditMode = false;
                bool billInserted= false;
                MyPayNewModeDone = true;
                // No bill edit is pending, so no bill is written. The payment section just enters
                // new mode and focus moves to the date paid.
                if ((!EditMode) && (!InsertMode))
                {
                    
                    MainEditMode = true;
                    MyInsertMode = true;
                    MyClearTextBox();
                    MyEnableControls();
                    objDataManipulation.NewMode(btnsMyNew, btnsMyEdit, btnsMyEnter, btnsMyCancel, dbahDataGridView2);
                    dtpDatePaid.Focus();
                    return;

                }
                
                
                  MyPayNewModeDone = true;
                  MainEditMode = false;
                  // The bill is about to be saved, so Calc refreshes the totals first.
                  Calc();
                  int SelectedIndex = 0;
                  // The bill row index is read only when the bill grid has more than one row. It
                  // is later passed to EditMode for the bill buttons.
                  if (dbahDataGridView1.Rows.Count > 1)
                  {
                      SelectedIndex = dbahDataGridView1.SelectedRows[0].Index;
                  }
                  // The service name must be non-blank after trimming, or the save stops and focus
                  // moves to the field.
                  if (txtServiceName.Text.Trim() == "")
                  {
                      MessageBox.Show("Please Insert a Valid Service Name", "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                      txtServiceName.Focus();

                      return;
                  }
                  // This is a plain text comparison, so "0.00" is refused while "0" or "0.0" still
                  // passes.
                  if(txtamtcharged.Text=="0.00")
                  {
                      MessageBox.Show("Please enter a value greater than zero for amount charged", "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                      txtamtcharged.Focus();

                      return;
                  }
                  // A negative Total Owed needs a Yes to continue, as in the other save handlers.
                  if (txtTotalOwned.Text.Contains("-"))
                  {
                      DialogResult Result = MessageBox.Show("Total Owed is Negative", "Medical Bills Plus", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                      if (Result == DialogResult.No)
                          return;
                  }
                 int ProviderId=0;
                int MedicalCatId=0;
                 int StatusId=0;
                if (cmbProvider.SelectedIndex > 0)
                {
                    ProviderId = Convert.ToInt32(cmbProvider.SelectedKeyValue<Int64, string>());
                }
                if (CmbMedicalCategory.SelectedIndex>0)
                {
                    MedicalCatId = Convert.ToInt32(CmbMedicalCategory.SelectedKeyValue<Int64, string>());
                }
                if (cmbstatus.SelectedIndex>0)
                {
                    StatusId = Convert.ToInt32(cmbstatus.SelectedKeyValue<Int64, string>());
                }
                LanteLio.Person objPerson = new LanteLio.Person(LanteLio.Person.Columns.PersonName, objDataManipulation.PersonName);
                
                // The bill edit uses the form's own MedicalBillId rather than
                // objDataManipulation.MedicalBillId. The bill grid is then refilled and EditMode
                // is cleared.
                if (EditMode)
                {
                    // The totals are taken from the labels without their "$", as in the other bill
                    // writes.
                    objDataManipulation.UpdateMedicalBill(MedicalBillId, Convert.ToInt32(objPerson.PersonId), ProviderId, txtEpisodeOfCare.Text, MedicalCatId, CmbMedicalCategory.Text,
                        StatusId, Convert.ToDateTime(dtservicedate.Text), txtServiceName.Text, objgeneral.currency(txtamtcharged.Text), objgeneral.currency(txtPaidatVisit.Text), txtcheck.Text, objgeneral.currency(txtAmtAdjusted.Text),
                        objgeneral.currency("0.00"), objgeneral.currency(txtTolls.Text), objgeneral.currency(txtParkings.Text), 0, objgeneral.currency(lblInsTot.Text.Replace("$", "")),
                        objgeneral.currency(lblMyTot.Text.Replace("$", "")), objgeneral.currency(txtTotalOwned.Text.Replace("$", "")), txtNotes.Text);
                    objFillGridview.FillMedicalBillList(dbahDataGridView1, objDataManipulation.PersonName);
                    EditMode = false;
                }
                else if (InsertMode)
                {
                    // Inserts the bill, then finds its new id from the last row of the refilled
                    // bill grid.
                    objDataManipulation.InsertMedicalBill(Convert.ToInt32(objPerson.PersonId), ProviderId, txtEpisodeOfCare.Text, MedicalCatId, CmbMedicalCategory.Text,
                        StatusId, Convert.ToDateTime(dtservicedate.Text), txtServiceName.Text, objgeneral.currency(txtamtcharged.Text), objgeneral.currency(txtPaidatVisit.Text), txtcheck.Text, objgeneral.currency(txtAmtAdjusted.Text),
                        objgeneral.currency("0.00"), objgeneral.currency(txtTolls.Text), objgeneral.currency(txtParkings.Text), 0, objgeneral.currency(lblInsTot.Text.Replace("$", "")),
                        objgeneral.currency(lblMyTot.Text.Replace("$", "")), objgeneral.currency(txtTotalOwned.Text.Replace("$", "")), txtNotes.Text);
                   
                    objFillGridview.FillMedicalBillList(dbahDataGridView1, objDataManipulation.PersonName);
                    // The newest bill is taken to be the last data row of the refilled list.
                    IDataRows objRows = dbahDataGridView1.DataMembers;
                    IDataRow objRow = objRows[objRows.Count - 1];
                    objDataManipulation.MedicalBillId = Convert.ToInt32(objRow.GetValue(LanteLio.MedicalBill.Fields[LanteLio.MedicalBill.Columns.MedicalBillId]));
                    // The id is kept in both places, because later calls read
                    // objDataManipulation.MedicalBillId and others read MedicalBillId.
                    // billInserted records that a new bill was created.
                    MedicalBillId = Convert.ToInt32(objDataManipulation.MedicalBillId);
                    InsertMode = false; 
                    billInserted = true;
                }

                
                // The edited text box values are copied into their labels before the totals are
                // reloaded.
                TextBoxToLabel();
                
                // Each of the three sections is set up the same way. A bill with no rows of that
                // kind opens the section in insert mode, with Cancel and Enter on and New and Edit
                // off. Otherwise its fields are disabled. The total label is cached either way.
                if (!objDataManipulation.CheckMedicalBillPayment(lblMyTot, objDataManipulation.MedicalBillId))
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
                // The spending section: with no spending rows, SpnInsertMode is set so the next
                // spending Enter inserts a row.
                if (!objDataManipulation.CheckMedicalBillSpending(lblspenTot, objDataManipulation.MedicalBillId))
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
                 // The insurance section: the insurance check also receives txtTotalDiscounts, and
                 // its total is cached in InsurancePaymentTotal.
                 if (!objDataManipulation.CheckMedicalBillInsurance(lblInsTot,txtTotalDiscounts, objDataManipulation.MedicalBillId))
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
                // The bill buttons go back to browse state with the earlier selected bill row. The
                // notes buttons are reset and the main bill fields are disabled.
                objDataManipulation.EditMode(btnNew, btnEdit, btnEnter, btnCancel, dbahDataGridView1, SelectedIndex);
                btnNotesCancel.Enabled = false;
                btnNotesEnter.Enabled = false;
                btnNotesEdit.Enabled = true;
                btnNotesNew.Enabled = true;
                mainDisableControls();
                Calc();
                // MyPayNewModeDone is still true here, so the payment fields are cleared and
                // opened for a new entry after the bill is saved. The flag is then reset to false.
                if(MyPayNewModeDone==true)
                { 
                    MainEditMode = true;
                    MyInsertMode = true;
                    MyClearTextBox();
                    MyEnableControls();
                    objDataManipulation.NewMode(btnsMyNew, btnsMyEdit, btnsMyEnter, btnsMyCancel, dbahDataGridView2);
                    dtpDatePaid.Focus();
                }
                MyPayNewModeDone = false; 
                // After a new bill is inserted, MainEditMode ends false even though the payment
                // fields were just opened. After a bill edit it stays true.
                if (billInserted == true)
                {
                    MainEditMode = false;
                }

               
            
            }
            catch (Exception Ex)
            {
                oLogger.ObjLogger.Error(Ex.Message);
            }
        }

        /// <summary>
        /// Starts editing the current payment. It is refused with a message when the bill, taken
        /// from the form's MedicalBillId, has no payments.
        /// </summary>
        protected override void btnsMyEdit_Click_1(object sender, EventArgs e)
        {
            try
            {
                // The payment check also fills lblMyTot with the current payment total.
                if (!objDataManipulation.CheckMedicalBillPayment(lblMyTot, MedicalBillId))
                {
                    MessageBox.Show("No payments to edit", "Medical Bills Plus", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
               
                MainEditMode = true;
                MyEnableControls();
                MyEditMode = true;
                MyInsertMode = false;
                btnsMyCancel.Enabled = true;
                btnsMyEnter.Enabled = true;
                // The amount shown before editing is kept in EditMypayment.
                EditMypayment = txtAmtPaid.Text;
                btnsMyNew.Enabled = false;
                btnsMyEdit.Enabled = false;
                dtpDatePaid.Focus();
                
                
            }
            catch (Exception Ex)
            {
                oLogger.ObjLogger.Error(Ex.Message);

            }


        }
        /// <summary>
        /// Saves the personal payment. MyEditMode updates the row named by
        /// objDataManipulation.MedicalBillPaymentId and MyInsertMode adds a row. After either one,
        /// the payment total is counted again and the bill is rewritten.
        /// </summary>
        protected override void btnsMyEnter_Click(object sender, EventArgs e)
        {
            try
            {
                MainEditMode = false;
                Calc();
                int SelectedIndex = 0;
                // The bill row position is kept so the row can be selected again after the bill
                // grid is refilled.
                int billIndex = dbahDataGridView1.SelectedRows[0].Index;
                if (dbahDataGridView2.Rows.Count > 1)
                {
                    SelectedIndex = dbahDataGridView2.SelectedRows[0].Index;
                }
                int ProviderId = 0;
                int MedicalCatId = 0;
                int StatusId = 0;
                // RmbAccountId comes from cmbRmbSpending and stays 0 while index 0 is selected.
                int RmbAccountId=0;
                if (txtTotalOwned.Text.Contains("-"))
                {
                    DialogResult Result = MessageBox.Show("Total Owed is Negative", "Medical Bills Plus", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (Result == DialogResult.No)
                        return;
                }

                 if (cmbProvider.SelectedIndex > 0)
                {
                    ProviderId = Convert.ToInt32(cmbProvider.SelectedKeyValue<Int64, string>());
                }
                if (CmbMedicalCategory.SelectedIndex >0)
                {
                    MedicalCatId = Convert.ToInt32(CmbMedicalCategory.SelectedKeyValue<Int64, string>());
                }
                if (cmbstatus.SelectedIndex >0)
                {
                    StatusId = Convert.ToInt32(cmbstatus.SelectedKeyValue<Int64, string>());
                }
                if (cmbRmbSpending.SelectedIndex > 0)
                {
                    RmbAccountId = Convert.ToInt32(cmbRmbSpending.SelectedKeyValue<Int64, string>());
                }
                LanteLio.Person objPerson = new LanteLio.Person(LanteLio.Person.Columns.PersonName, objDataManipulation.PersonName);

                // The 0 and 1 arguments in the payment writes below are passed unchanged on both
                // the edit and the insert path.
                if (MyEditMode)
                {
                    // The amounts have "$" removed before conversion. The paid date and the
                    // reimbursement date are both parsed from their pickers' text.
                    objDataManipulation.UpdateMedicalBillPayment(Convert.ToInt32(objDataManipulation.MedicalBillPaymentId), Convert.ToInt32(objDataManipulation.MedicalBillId), Convert.ToInt32(objPerson.PersonId), 0, RmbAccountId, 1,
                        objgeneral.currency(txtAmtPaid.Text.Replace("$", "")), Convert.ToDateTime(dtpDatePaid.Text),
                         txtcheckno.Text, objgeneral.currency(txtRmbAmt.Text.Replace("$", "")), Convert.ToDateTime(dtpReimbersment.Text));
                    // The bill is rewritten after the payment row, with the payment total counted
                    // again, so the stored bill totals include the row just saved.
                    objDataManipulation.CheckMedicalBillPayment(lblMyTot, objDataManipulation.MedicalBillId);
                   objDataManipulation.UpdateMedicalBill(Convert.ToInt32(objDataManipulation.MedicalBillId), Convert.ToInt32(objPerson.PersonId), ProviderId, txtEpisodeOfCare.Text, MedicalCatId, CmbMedicalCategory.Text,
                       StatusId, Convert.ToDateTime(dtservicedate.Text), txtServiceName.Text, objgeneral.currency(txtamtcharged.Text), objgeneral.currency(txtPaidatVisit.Text), txtcheck.Text, objgeneral.currency(txtAmtAdjusted.Text),
                        objgeneral.currency("0.00"), objgeneral.currency(txtTolls.Text), objgeneral.currency(txtParkings.Text), 0, objgeneral.currency(lblInsTot.Text.Replace("$", "")),
                        objgeneral.currency(lblMyTot.Text.Replace("$", "")), objgeneral.currency(txtTotalOwned.Text.Replace("$", "")), txtNotes.Text);
                    
                    objFillGridview.FillMedicalBillList(dbahDataGridView1, objDataManipulation.PersonName);
                    objDataManipulation.SelectRemoveGrid(dbahDataGridView1);
                    dbahDataGridView1.Rows[billIndex].Selected = true;

                    objFillGridview.FillMedicalBillPaymentList(dbahDataGridView2, objDataManipulation.PersonName, Convert.ToInt32(objDataManipulation.MedicalBillId),lblPaymentCount);
                    MyEditMode = false;
                }
                else if (MyInsertMode)
                {
                    // The insert path follows the same order as the edit path: the row is written,
                    // the total is counted again, and then the bill is rewritten with the new
                    // lblMyTot.
                    objDataManipulation.InsertMedicalBillPayment(Convert.ToInt32(objDataManipulation.MedicalBillId), Convert.ToInt32(objPerson.PersonId), 0, RmbAccountId, 1,
                        objgeneral.currency(txtAmtPaid.Text.Replace("$", "")), Convert.ToDateTime(dtpDatePaid.Text),
                         txtcheckno.Text, objgeneral.currency(txtRmbAmt.Text.Replace("$", "")), Convert.ToDateTime(dtpReimbersment.Text));
                    objDataManipulation.CheckMedicalBillPayment(lblMyTot, objDataManipulation.MedicalBillId);
                    objDataManipulation.UpdateMedicalBill(Convert.ToInt32(objDataManipulation.MedicalBillId), Convert.ToInt32(objPerson.PersonId), ProviderId, txtEpisodeOfCare.Text, MedicalCatId, CmbMedicalCategory.Text,
                       StatusId, Convert.ToDateTime(dtservicedate.Text), txtServiceName.Text, objgeneral.currency(txtamtcharged.Text), objgeneral.currency(txtPaidatVisit.Text), txtcheck.Text, objgeneral.currency(txtAmtAdjusted.Text),
                       objgeneral.currency("0.00"), objgeneral.currency(txtTolls.Text), objgeneral.currency(txtParkings.Text), 0, objgeneral.currency(lblInsTot.Text.Replace("$", "")),
                       objgeneral.currency(lblMyTot.Text.Replace("$", "")), objgeneral.currency(txtTotalOwned.Text.Replace("$", "")),txtNotes.Text);
                    
                    objFillGridview.FillMedicalBillList(dbahDataGridView1, objDataManipulation.PersonName);
                    objFillGridview.FillMedicalBillList(dbahDataGridView1, objDataManipulation.PersonName);
                    // The payment grid is reloaded for the current bill, and lblPaymentCount is
                    // passed along with it.
                    objFillGridview.FillMedicalBillPaymentList(dbahDataGridView2, objDataManipulation.PersonName, Convert.ToInt32(objDataManipulation.MedicalBillId),lblPaymentCount);
                    
                    // The new payment is taken to be the last row of the refilled payment grid,
                    // and its id becomes MedicalBillPaymentId for later edits.
                    IDataRows objRows = dbahDataGridView2.DataMembers;
                    IDataRow objRow = objRows[objRows.Count - 1];
                    objDataManipulation.MedicalBillPaymentId = Convert.ToInt32(objRow.GetValue(LanteLio.MedicalBillPayment.Fields[LanteLio.MedicalBillPayment.Columns.MedicalBillPaymentId]));
                    // Here the bill selection is cleared and the same row selected again only
                    // after both grids are refilled.
                    objDataManipulation.SelectRemoveGrid(dbahDataGridView1);
                    dbahDataGridView1.Rows[billIndex].Selected = true;
                    MyInsertMode = false;
                }
                
                // The payment total is reloaded and cached in Mytotal.
                objDataManipulation.CheckMedicalBillPayment(lblMyTot, objDataManipulation.MedicalBillId);
                Mytotal = lblMyTot.Text;
                // SpendingLeft refreshes txtRmbAmtRemaining for the chosen reimbursement account.
                objDataManipulation.SpendingLeft(txtRmbAmtRemaining, cmbRmbSpending.Text);
                MyDisableControls();
                objDataManipulation.EditMode(btnsMyNew, btnsMyEdit, btnsMyEnter, btnsMyCancel, dbahDataGridView2,SelectedIndex);
                MyTextToLabel();
                MainEditMode = false;
            }
            catch (Exception Ex)
            {
                oLogger.ObjLogger.Error(Ex.Message);
            }

        }

        /// <summary>
        /// Cancels a payment entry, in the same shape as the spending cancel. When the bill has no
        /// payments and an insert is in progress, the fields are cleared and the handler returns
        /// with New and Edit enabled.
        /// </summary>
        protected override void btnsMyCancel_Click_1(object sender, EventArgs e)
        {
            try
            {
                // The payment check also fills lblMyTot, so the total is current before any branch
                // runs.
                if (!objDataManipulation.CheckMedicalBillPayment(lblMyTot, objDataManipulation.MedicalBillId))
                {
                    if (MyInsertMode)
                    {
                        MyClearTextBox();
                        MyTextToLabel();
                        MyDisableControls();
                        btnsMyCancel.Enabled = false;
                        btnsMyEnter.Enabled = false;
                        btnsMyEdit.Enabled = true;
                        btnsMyNew.Enabled = true;
                        return;
                    }
                   
                }
                MainEditMode = false;
                // With payments present, cancelling an insert selects the payment row at
                // editindexmypayments again and calls UpdateOnMyPayement.
                if (MyInsertMode)
                {
                    // editindexmypayments must be a valid row index of the payment grid. If it is
                    // not, the indexer throws and the catch logs the error.
                    dbahDataGridView2.Rows[editindexmypayments].Selected = true;
                    UpdateOnMyPayement();
                    MyInsertMode = false;
                    MyEditMode = false;
                    btnsMyCancel.Enabled = false;
                    btnsMyEnter.Enabled = false;
                    btnsMyNew.Enabled = true;
                    btnsMyEdit.Enabled = true;
                    // This early return skips the final payment check below.
                    return;
                }
                else
                {

                    // Cancelling an edit, or cancelling with no mode set, disables the fields and
                    // puts the buttons back in browse state.
                    btnsMyCancel.Enabled = false;
                    MyDisableControls();
                    btnsMyEnter.Enabled = false;
                    btnsMyNew.Enabled = true;
                    btnsMyEdit.Enabled = true;
                    MyInsertMode = false;
                    // The fields are cleared only when no edit was in progress. A cancelled edit
                    // keeps the edited text.
                    if (!MyEditMode)
                    {
                        MyClearTextBox();
                        MyTextToLabel();
                    }
                    MyEditMode = false;
                }

                // If the bill still has no payments after the cancel, payment Edit is disabled.
                if (!objDataManipulation.CheckMedicalBillPayment(lblMyTot, objDataManipulation.MedicalBillId))
                {
                    btnsMyEdit.Enabled = false;
                }
                MainEditMode = false;
            }
            catch (Exception Ex)
            {
                oLogger.ObjLogger.Error(Ex.Message);
            }
        }
#endregion

    }
}
