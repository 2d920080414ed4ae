/*
 * Tests drive the medical bill screen through its named controls, each starting from a fresh
 * seeded database. AddBill and Fill put a bill into entry mode and fill it, and the payment,
 * insurance, spending and notes sections are then worked with their own New, Edit, Enter, Cancel
 * and Delete buttons. Checks read three places: the Total Owed grid column, the totals labels, and
 * the stored MedicalBill and payment rows. Most amounts are traced from a $120.00 charge with
 * $20.00 paid at the visit, which leaves $100.00 owed before any payments.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BusinessAccessLayer;
using LanteLio;
using WindowsApplication9;
using Xunit;

namespace Tests
{
    // The Medical Bill screen (issue 8), driven through its controls on a new database with one family member (active)
    // with an insurance, a provider and a spending account of $1500.00 a year.
    public class MedicalBillScreenTests
    {
        static FrmMedicalBill Open()
        {
            Data();
            var form = new FrmMedicalBill();
            form.Show();
            return form;
        }

        static void Data()
        {
            // NewDatabase both replaces the database and returns the DataManipulation the inserts
            // below use. PersonName is set to Ann before the provider, insurance and account rows
            // are added.
            DataManipulation dm = BusinessLayerTests.NewDatabase();
            dm.InsertPerson("Ann", "", "");
            dm.PersonName = "Ann";
            dm.InsertProvider("Dr Lee", "", "", "", "", "", "", "", "", 1, "", "");
            dm.InsertInsurance("Ins One", "", "", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0);
            dm.InsertPersonInsurance(Convert.ToInt32(new Person(Person.Columns.PersonName, "Ann").PersonId),
                Convert.ToInt32(new Insurance(Insurance.Columns.InsuranceName, "Ins One").InsuranceId), 0, 0, 0, true);
            // 1500 is the yearly balance the spending test counts down from, as in 1500 − 25 =
            // 1475.
            dm.InsertSpendingAccount("HSA", 1, "", "", "", "", "", "", "", "", 1500);
        }

        static string Text(Form f, string name) { return Ui.Field<Control>(f, name).Text; }

        static void Set(Form f, params string[] nameValues)
        {
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                // A combo box is set by selecting the item with exactly the given text, while
                // other controls have their Text set. FindStringExact returns -1 for an absent
                // item, which leaves nothing selected.
                var box = Ui.Field<Control>(f, nameValues[i]) as ComboBox;
                if (box != null)
                    box.SelectedIndex = box.FindStringExact(nameValues[i + 1]);
                else
                    Ui.Field<Control>(f, nameValues[i]).Text = nameValues[i + 1];
            }
        }

        static void Choose(Form f, string grid, int row)
        {
            var g = Ui.Field<DataGridView>(f, grid);
            Ui.ClickRow(g, row);
        }

        // Bills in the grid (its last row is the blank new-row line) and a cell of bill `row`.
        static int Bills(Form f) { return Ui.Field<DataGridView>(f, "dbahDataGridView1").Rows.Count - 1; }
        /// <summary>
        /// The column is found by header text, so the tests do not depend on column positions. A
        /// missing header makes First throw, and a null cell makes ToString throw.
        /// </summary>
        static string Cell(Form f, string grid, int row, string header)
        {
            var g = Ui.Field<DataGridView>(f, grid);
            return g.Rows[row].Cells[g.Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == header).Index].Value.ToString();
        }

        static void Fill(Form f, string name, string charged, string paid)
        {
            // The screen opens in entry mode with New disabled, so New is clicked only when it is
            // enabled; this lets Fill start both the first bill and later ones.
            if (Ui.Field<Button>(f, "btnNew").Enabled)
                Ui.Click(f, "btnNew");
            // Every bill uses provider Dr Lee and category Doctor Visit, and its episode is "E-"
            // plus the service name.
            Set(f, "txtEpisodeOfCare", "E-" + name, "cmbProvider", "Dr Lee", "CmbMedicalCategory", "Doctor Visit",
                "txtServiceName", name, "txtamtcharged", charged, "txtPaidatVisit", paid);
        }

        static void AddBill(Form f, string name, string charged, string paid)
        {
            Fill(f, name, charged, paid);
            // An empty reply from the click means the bill was saved without a message.
            Assert.Equal("", Ui.Click(f, "btnEnter"));
        }

        [Fact]
        public void OpensFromTheMainWindowInEntryModeAndSavesABill()
        {
            Data();
            using (var main = new FrmMain())
            {
                main.Show();
                ((Button)typeof(FrmMain).GetField("TIAdminMedicalBills", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main)).PerformClick();
                using (FrmMedicalBill f = Application.OpenForms.OfType<FrmMedicalBill>().Last())
                {
                    Assert.False(main.Visible);
                    Assert.True(Ui.Field<Button>(f, "btnEnter").Enabled && !Ui.Field<Button>(f, "btnNew").Enabled);
                    AddBill(f, "Checkup", "$120.00", "$20.00");
                    Assert.Equal(1, Bills(f));
                    Assert.Equal("Checkup", Cell(f, "dbahDataGridView1", 0, "Service Name"));
                    // Total Owed is the charge less the amount paid at the visit: 120 − 20 = 100.
                    Assert.Equal("$100.00", Cell(f, "dbahDataGridView1", 0, "Total Owed"));
                    Assert.Equal("$100.00", Text(f, "txtTotalOwned"));
                }
            }
        }

        [Fact]
        public void ChoosingARowShowsThatBillForEditAndCancel()
        {
            using (FrmMedicalBill f = Open())
            {
                AddBill(f, "First", "$120.00", "$20.00");
                AddBill(f, "Second", "$50.00", "$0.00");
                // Clicking row 0 loads the first bill's fields and total into the form, so the
                // edit that follows applies to that bill.
                Choose(f, "dbahDataGridView1", 0);
                Assert.Equal("First", Text(f, "txtServiceName"));
                Assert.Equal("$100.00", Text(f, "txtTotalOwned"));
                Ui.Click(f, "btnEdit");
                Set(f, "txtServiceName", "First visit");
                Ui.Click(f, "btnEnter");
                Assert.Equal(2, Bills(f));
                Assert.Equal("First visit", Cell(f, "dbahDataGridView1", 0, "Service Name"));
                Assert.Equal("Second", Cell(f, "dbahDataGridView1", 1, "Service Name"));
                Ui.Click(f, "btnEdit");
                Set(f, "txtServiceName", "Changed", "txtamtcharged", "$99.00");
                // Cancel drops the unsaved name and charge, returning the labels to the stored
                // values and the screen to view mode.
                Ui.Click(f, "btnCancel");
                Assert.Equal("First visit", Text(f, "lbrServiceName"));
                Assert.Equal("$120.00", Text(f, "lbramtCharged"));
                Assert.True(Ui.Field<Control>(f, "lbrServiceName").Visible && !Ui.Field<Control>(f, "txtServiceName").Visible);
            }
            // A new form instance reads from the database, so it shows the edited name and total
            // only if they were stored.
            using (var again = new FrmMedicalBill())
            {
                again.Show();
                Assert.Equal("First visit", Text(again, "lbrServiceName"));
                Assert.Equal("$100.00", Text(again, "txtTotalOwned"));
            }
        }

        [Fact]
        public void ACancelledEditNoteOrNewBillIsNotSavedByALaterPayment()
        {
            using (FrmMedicalBill f = Open())
            {
                // This sequence checks that a later payment Enter does not store the cancelled
                // name change.
                AddBill(f, "Checkup", "$120.00", "$20.00");
                Set(f, "txtAmtPaid", "$15.00");
                Ui.Click(f, "btnsMyEnter");
                Ui.Click(f, "btnEdit");
                Set(f, "txtServiceName", "Changed");
                Ui.Click(f, "btnCancel");
                Ui.Click(f, "btnsMyNew");
                Set(f, "txtAmtPaid", "$5.00");
                Ui.Click(f, "btnsMyEnter");
                // MedicalBill(1) loads the only bill on the fresh database, which the test expects
                // to carry id 1.
                Assert.Equal("Checkup", new MedicalBill(1).ServiceName);
                Ui.Click(f, "btnNotesEdit");
                Set(f, "txtNotes", "cancelled note");
                // The note is cancelled before payment New, so neither the stored bill nor the
                // label may carry it.
                Ui.Click(f, "btnNotesCancel");
                Ui.Click(f, "btnsMyNew");
                Assert.Equal("", new MedicalBill(1).Notes);
                Assert.Equal("", Text(f, "lbrNotes"));
                // A second bill is filled but abandoned through notes Cancel and insurance New, so
                // it must not be saved; the count stays 1 and Checkup remains shown.
                Fill(f, "Cancelled", "$50.00", "$0.00");
                Ui.Click(f, "btnNotesCancel");
                Ui.Click(f, "btnInsNew");
                Assert.Equal(1, Bills(f));
                Assert.Equal("Checkup", Text(f, "lbrServiceName"));
            }
        }

        [Fact]
        public void NotesAreSavedWithTheShownBill()
        {
            using (FrmMedicalBill f = Open())
            {
                AddBill(f, "Checkup", "$120.00", "$20.00");
                Ui.Click(f, "btnNotesNew");
                Set(f, "txtNotes", "Bring the X-ray");
                // Notes Enter attaches the note to the bill on screen rather than creating a new
                // bill.
                Assert.Equal("", Ui.Click(f, "btnNotesEnter"));
                Assert.Equal(1, Bills(f));
                Assert.Equal("Bring the X-ray", Text(f, "lbrNotes"));
            }
        }

        [Fact]
        public void APaymentSectionNewFirstSavesTheBillBeingEntered()
        {
            using (FrmMedicalBill f = Open())
            {
                Fill(f, "Checkup", "$120.00", "$20.00");
                // Payment New while a bill is still in entry saves that bill first, so one bill
                // exists before any payment is taken.
                Ui.Click(f, "btnsMyNew");
                Assert.Equal(1, Bills(f));
                Set(f, "txtAmtPaid", "$15.00");
                Ui.Click(f, "btnsMyEnter");
                // The edit replaces the $15.00 payment with $20.00 rather than adding to it: 100 −
                // 20 = 80.
                Assert.Equal("", Ui.Click(f, "btnsMyEdit"));
                Set(f, "txtAmtPaid", "$20.00");
                Ui.Click(f, "btnsMyEnter");
                Assert.Equal("$80.00", Cell(f, "dbahDataGridView1", 0, "Total Owed"));
            }
        }

        [Fact]
        public void APaymentNewOnTheEditedBillLeavesItsInsuranceSectionAsItWas()
        {
            using (FrmMedicalBill f = Open())
            {
                AddBill(f, "Checkup", "$120.00", "$20.00");
                // Insurance pays $30.00, then the bill is edited and a $15.00 own payment is
                // added: 100 − 30 − 15 = 55. The insurance section must not be left in entry mode.
                Set(f, "cmbInsurance", "Ins One", "txtInsAmtPaid", "$30.00");
                Ui.Click(f, "btnInsEnter");
                Ui.Click(f, "btnsMyCancel");
                Ui.Click(f, "btnEdit");
                Ui.Click(f, "btnsMyNew");
                Set(f, "txtAmtPaid", "$15.00");
                Ui.Click(f, "btnsMyEnter");
                Ui.Click(f, "btnEdit");
                Ui.Click(f, "btnEnter");
                Assert.False(Ui.Field<Button>(f, "btnInsEnter").Enabled);
                Assert.Equal("$55.00", Cell(f, "dbahDataGridView1", 0, "Total Owed"));
            }
        }

        [Fact]
        public void ABillWithoutServiceNameOrChargeIsRefused()
        {
            using (FrmMedicalBill f = Open())
            {
                Set(f, "txtServiceName", " ", "txtamtcharged", "$120.00");
                // Service name is checked first: a blank name is refused even when the charge is
                // valid.
                Assert.Equal("Please Insert a Valid Service Name", Ui.Click(f, "btnEnter"));
                Set(f, "txtServiceName", "Checkup", "txtamtcharged", "$0.00");
                // A charge of zero is refused next; neither attempt adds a bill.
                Assert.Equal("Please enter a value greater than zero for amount charged", Ui.Click(f, "btnEnter"));
                Assert.Equal(0, Bills(f));
            }
        }

        [Fact]
        public void InsurancePaymentsAndDiscountsLowerTheTotalOwed()
        {
            using (FrmMedicalBill f = Open())
            {
                AddBill(f, "Checkup", "$120.00", "$20.00");
                Set(f, "cmbInsurance", "Ins One", "txtInsAmtPaid", "$30.00", "txtInsDiscount", "$10.00", "txtInsPercent", "12.5");
                // A percent with a fraction, such as 12.5, is refused, while 80 is accepted.
                Assert.Equal("Please enter the percent as a whole number", Ui.Click(f, "btnInsEnter"));
                Set(f, "txtInsPercent", "80");
                Ui.Click(f, "btnInsEnter");
                Assert.Equal("$30.00", Text(f, "lblInsTot"));
                Assert.Equal("$10.00", Text(f, "txtTotalDiscounts"));
                // Insurance payment and discount both reduce the total: 100 − 30 − 10 = 60, shown
                // both in the box and in the grid.
                Assert.Equal("$60.00", Text(f, "txtTotalOwned"));
                Assert.Equal("$60.00", Cell(f, "dbahDataGridView1", 0, "Total Owed"));
                Ui.Click(f, "btnInsEdit");
                Set(f, "txtInsAmtPaid", "$40.00");
                Ui.Click(f, "btnInsEnter");
                Ui.Click(f, "btnInsNew");
                Set(f, "cmbInsurance", "Ins One", "txtInsAmtPaid", "$5.00");
                Ui.Click(f, "btnInsEnter");
                // The edited payment and the added one are listed in order, giving 100 − 40 − 5 −
                // 10 = 45 owed.
                Assert.Equal(new[] { "$40.00", "$5.00" }, new[] { Cell(f, "dbahDataGridView3", 0, "Paid"), Cell(f, "dbahDataGridView3", 1, "Paid") });
                Assert.Equal("$45.00", Text(f, "txtTotalOwned"));
                Assert.Equal("$45.00", Cell(f, "dbahDataGridView1", 0, "Total Owed"));
                Choose(f, "dbahDataGridView3", 0);
                // Deleting the $40.00 row also removes its $10.00 discount, leaving only $5.00
                // paid: 100 − 5 = 95.
                Ui.Click(f, "btnInsDelete");
                Assert.Equal("$5.00", Text(f, "lblInsTot"));
                Assert.Equal("$95.00", Text(f, "txtTotalOwned"));
                Assert.Equal("$95.00", Cell(f, "dbahDataGridView1", 0, "Total Owed"));
                Assert.Equal(5, new MedicalBill(1).TotalInsurPaid);
            }
        }

        [Fact]
        public void OwnPaymentsLowerTheTotalOwed()
        {
            using (FrmMedicalBill f = Open())
            {
                AddBill(f, "Checkup", "$120.00", "$20.00");
                Set(f, "txtAmtPaid", "$15.00");
                Ui.Click(f, "btnsMyEnter");
                Assert.Equal("$15.00", Text(f, "lblMyTot"));
                // An own payment of $15.00 leaves 100 − 15 = 85. Editing it to $20.00 gives 80,
                // and deleting it restores 100 with a stored total of 0.
                Assert.Equal("$85.00", Text(f, "txtTotalOwned"));
                Ui.Click(f, "btnsMyEdit");
                Set(f, "txtAmtPaid", "$20.00");
                Ui.Click(f, "btnsMyEnter");
                Assert.Equal("$80.00", Cell(f, "dbahDataGridView1", 0, "Total Owed"));
                Choose(f, "dbahDataGridView2", 0);
                Ui.Click(f, "btnsMyDelete");
                Assert.Equal("$0.00", Text(f, "lblMyTot"));
                Assert.Equal("$100.00", Text(f, "txtTotalOwned"));
                Assert.Equal("$100.00", Cell(f, "dbahDataGridView1", 0, "Total Owed"));
                Assert.Equal(0, new MedicalBill(1).TotalAmtPaid);
            }
        }

        [Fact]
        public void OneClickOnAPaymentShowsItAloneHighlightedAfterACancelledNewAndDeleteRemovesThatPayment()
        {
            using (FrmMedicalBill f = Open())
            {
                AddBill(f, "Checkup", "$120.00", "$20.00");
                Set(f, "txtAmtPaid", "$15.00");
                Ui.Click(f, "btnsMyEnter");
                Ui.Click(f, "btnsMyNew");
                Set(f, "txtAmtPaid", "$20.00");
                Ui.Click(f, "btnsMyEnter");
                Choose(f, "dbahDataGridView2", 0);
                // While the payment is shown for editing, its text box holds the amount without
                // the dollar sign.
                Assert.Equal("15.00", Text(f, "txtAmtPaid"));
                Ui.Click(f, "btnsMyNew");
                Ui.Click(f, "btnsMyCancel");
                // After New then Cancel, only the clicked payment stays selected and shown, so
                // Delete removes the $15.00 payment and leaves the $20.00 one.
                Assert.Equal(new[] { 0 }, Ui.Field<DataGridView>(f, "dbahDataGridView2").SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
                Assert.Equal("$15.00", Text(f, "lbrAmtPaid"));
                Ui.Click(f, "btnsMyDelete");
                Assert.Equal(new[] { 20f }, new MedicalBillPaymentController().FetchAll().Cast<MedicalBillPayment>().Select(p => p.AmtPaid));
            }
        }

        [Fact]
        public void TheStoredBillTotalsIncludeThePaymentJustSaved()
        {
            using (FrmMedicalBill f = Open())
            {
                AddBill(f, "Checkup", "$250.00", "$0.00");
                Set(f, "txtAmtPaid", "$40.00");
                Ui.Click(f, "btnsMyEnter");
                // The stored bill total is updated on each save. The edit replaces 40 with 45, so
                // the total becomes 45 rather than 85.
                Assert.Equal(40, new MedicalBill(1).TotalAmtPaid);
                Ui.Click(f, "btnsMyEdit");
                Set(f, "txtAmtPaid", "$45.00");
                Ui.Click(f, "btnsMyEnter");
                Assert.Equal(45, new MedicalBill(1).TotalAmtPaid);
                Set(f, "cmbInsurance", "Ins One", "txtInsAmtPaid", "$100.00");
                Ui.Click(f, "btnInsEnter");
                Assert.Equal(100, new MedicalBill(1).TotalInsurPaid);
            }
        }

        [Fact]
        public void SpendingPaymentsLowerTheTotalOwedAndShowWhatTheAccountHasLeft()
        {
            using (FrmMedicalBill f = Open())
            {
                AddBill(f, "Checkup", "$120.00", "$20.00");
                Set(f, "cmbSpendingAccount", "HSA", "txtSpnAmtPAid", "$25.00");
                Ui.Click(f, "btnSpenEnter");
                Assert.Equal("$25.00", Text(f, "lblspenTot"));
                Assert.Equal("$75.00", Text(f, "txtTotalOwned"));
                // The account's remaining balance drops with each payment: 1500 − 25 = 1475, then
                // 1470 after the edit to 30, while the amount owed goes from 75 to 70.
                Assert.Equal("$1475.00", Text(f, "txtSpnTotalPaid"));
                Ui.Click(f, "btnSpenEdit");
                Set(f, "txtSpnAmtPAid", "$30.00");
                Ui.Click(f, "btnSpenEnter");
                Assert.Equal("$70.00", Cell(f, "dbahDataGridView1", 0, "Total Owed"));
                Assert.Equal("$1470.00", Text(f, "txtSpnTotalPaid"));
                Choose(f, "dbahDataGridView4", 0);
                Ui.Click(f, "btnSpenDelete");
                // Deleting the spending payment returns the amount owed to 100.
                Assert.Equal("$100.00", Text(f, "txtTotalOwned"));
                Assert.Equal("$100.00", Cell(f, "dbahDataGridView1", 0, "Total Owed"));
            }
        }

        [Fact]
        public void PaymentsOnTabsNotYetShownShowTheirDatePaidOnOpening()
        {
            using (FrmMedicalBill f = Open())
            {
                AddBill(f, "Checkup", "$120.00", "$20.00");
                Set(f, "cmbInsurance", "Ins One", "txtInsAmtPaid", "$30.00", "cmbSpendingAccount", "HSA", "txtSpnAmtPAid", "$5.00");
                // Dates are set on the insurance and spending pickers before their Enter buttons
                // are clicked. A new form must then show them, in month/day/year form, on tabs
                // that were never displayed.
                Ui.Field<DateTimePicker>(f, "dtpInsDatePaid").Value = new DateTime(2026, 12, 10);
                Ui.Field<DateTimePicker>(f, "dtpspending").Value = new DateTime(2026, 12, 11);
                Ui.Click(f, "btnInsEnter");
                Ui.Click(f, "btnSpenEnter");
            }
            using (var f = new FrmMedicalBill())
            {
                f.Show();
                Assert.Equal(new[] { "12/10/2026", "12/11/2026" }, new[] { Text(f, "lbrInsDatePaid"), Text(f, "lbrspending") });
            }
        }

        [Fact]
        public void AnAccountChosenWithTheKeyboardIsStoredWithThePayment()
        {
            using (FrmMedicalBill f = Open())
            {
                AddBill(f, "Checkup", "$120.00", "$20.00");
                Set(f, "cmbSpendingAccount", "HSA", "txtSpnAmtPAid", "$5.00");
                // The account is confirmed with the Return key before Enter, and the stored
                // spending row must carry HSA's id.
                Ui.PressReturn(Ui.Field<Control>(f, "cmbSpendingAccount"));
                Ui.Click(f, "btnSpenEnter");
                Assert.Equal(new SpendingAccount(SpendingAccount.Columns.SpendingAccountName, "HSA").SpendingAccountId,
                    new MedicalBillSpendingController().FetchAll().Cast<MedicalBillSpending>().Single().SpendingAccountId);
            }
        }

        [Fact]
        public void ABillWithPaymentsIsNotDeleted()
        {
            using (FrmMedicalBill f = Open())
            {
                AddBill(f, "Paid", "$120.00", "$20.00");
                Set(f, "txtAmtPaid", "$15.00");
                Ui.Click(f, "btnsMyEnter");
                AddBill(f, "Unpaid", "$50.00", "$0.00");
                Choose(f, "dbahDataGridView1", 0);
                // A bill that has an own payment is refused deletion with this message, and both
                // bills remain.
                Assert.Equal("My Payments is assigned to medical bills", Ui.Click(f, "btnDelete"));
                Assert.Equal(2, Bills(f));
                Choose(f, "dbahDataGridView1", 1);
                // The unpaid bill at row 1 deletes without a message, after which the screen shows
                // the remaining bill, Paid.
                Assert.Equal("", Ui.Click(f, "btnDelete"));
                Assert.Equal(1, Bills(f));
                Assert.Equal("Paid", Text(f, "txtServiceName"));
            }
        }
        }
}
