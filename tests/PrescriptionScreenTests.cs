/*
 * Drives the prescription screen end to end through its controls, each test starting from the
 * database that Data prepares: one active family member, a provider, a spending account of 1500
 * and a linked insurance. Helpers find controls by field name through Ui, fill entry fields from
 * name and value pairs, click buttons and read grid columns by header text. A saved prescription
 * is read back as a MedicalBill, and the tests expect its Flag to be true while the medical bill
 * screen lists only the bill inserted directly. The string Ui.Click returns is compared with the
 * expected message, and it is empty when a step succeeds.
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
    // The Prescription Bill screen (issue 9) through its controls, on a new database with an active family member
    // (Ann) with an insurance, a provider and a spending account.
    public class PrescriptionScreenTests
    {
        static DataManipulation Data()
        {
            // NewDatabase runs first so the inserts below go into an empty store; the PersonName
            // set here is the member the first test expects in the screen's title.
            DataManipulation dm = BusinessLayerTests.NewDatabase();
            dm.InsertPerson("Ann", "", "");
            dm.PersonName = "Ann";
            dm.InsertProvider("Pharma", "", "", "", "", "", "", "", "", 1, "", "");
            dm.InsertSpendingAccount("HSA", 1, "", "", "", "", "", "", "", "", 1500);
            dm.InsertInsurance("Ins One", "", "", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0);
            // Linking needs both ids, so each is read back by name from the rows just inserted.
            dm.InsertPersonInsurance(Convert.ToInt32(new Person(Person.Columns.PersonName, "Ann").PersonId),
                Convert.ToInt32(new Insurance(Insurance.Columns.InsuranceName, "Ins One").InsuranceId), 0, 0, 0, true);
            return dm;
        }

        static FrmPrescriptions Open()
        {
            // Data's result is not needed here, but it has to run before the form is created so
            // that the form opens on the new database.
            Data();
            var f = new FrmPrescriptions();
            f.Show();
            return f;
        }

        static string Text(Form f, string name) { return Ui.Field<Control>(f, name).Text; }

        /// <summary>
        /// Takes alternating control names and values, for example ("txtCost", "$40.00"). A combo
        /// box is set by exact item text, so a value that is not in its list gives index -1 and
        /// clears the selection, while any other control gets the value as its Text. An odd count
        /// throws when it reaches the missing value.
        /// </summary>
        static void Set(Form f, params string[] nameValues)
        {
            for (int i = 0; i < nameValues.Length; i += 2)
            {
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

        // The grid's rows (its last row is blank), and the cell under `header` of each.
        static string[] Column(Form f, string grid, string header)
        {
            var g = Ui.Field<DataGridView>(f, grid);
            // First throws when no column has the header, so a misspelled header fails the test
            // instead of reading the wrong column.
            int column = g.Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == header).Index;
            // Take drops the trailing blank row, so an empty grid yields an empty array rather
            // than a null cell that would throw on ToString.
            return g.Rows.Cast<DataGridViewRow>().Take(g.Rows.Count - 1).Select(r => r.Cells[column].Value.ToString()).ToArray();
        }

        /// <summary>
        /// New is disabled while the screen is already in entry mode, as it is when it opens with
        /// no prescriptions, so it is clicked only when enabled.
        /// </summary>
        static void Fill(Form f, string name, string cost)
        {
            if (Ui.Field<Button>(f, "btnNew").Enabled)
                Ui.Click(f, "btnNew");
            // The provider must match a combo item exactly, otherwise it is left unselected.
            Set(f, "txtPrescriptionName", name, "dtpPrescriptionDate", "3/5/2024", "cmbProvider", "Pharma", "txtCost", cost);
        }

        /// <summary>
        /// Single throws unless exactly one stored bill has this service name, so each test keeps
        /// its prescription names distinct.
        /// </summary>
        static MedicalBill Stored(string name) { return new MedicalBillController().FetchAll().Cast<MedicalBill>().Single(b => b.ServiceName == name); }

        [Fact]
        public void Opens_from_the_main_window_in_entry_mode_and_saves_a_prescription_apart_from_medical_bills()
        {
            DataManipulation dm = Data();
            // This plain medical bill is inserted directly, so that the end of the test can check
            // it is the only row the medical bill screen lists.
            dm.InsertMedicalBill((int)new Person(Person.Columns.PersonName, "Ann").PersonId, 0, "", 1, "Doctor Visit", 1, DateTime.Today, "Checkup",
                120, 0, "", 0, 0, 0, 0, 0, 0, 0, 120, "");
            using (var main = new FrmMain())
            {
                main.Show();
                ((Button)typeof(FrmMain).GetField("taskItem5", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main)).PerformClick();
                // The task item is a private field of the main window, read by reflection and
                // clicked as a user would; Single then checks that the click opened exactly one
                // prescription screen.
                using (FrmPrescriptions f = Application.OpenForms.OfType<FrmPrescriptions>().Single())
                {
                    Assert.Equal("Medical Bills Plus - Prescription Bills Entry (Ann)", f.Text);
                    Assert.True(Ui.Field<Button>(f, "btnEnter").Enabled && !Ui.Field<Button>(f, "btnNew").Enabled);
                    Assert.Empty(Column(f, "dbahDataGridView1", "Prescription"));
                    Fill(f, "Amoxicillin", "$40.00");
                    Assert.Equal("", Ui.Click(f, "btnEnter"));
                    // Reads the single row's cell under each header and joins them, so one
                    // comparison covers provider, date, name and total owed.
                    Assert.Equal("Pharma 3/5/2024 Amoxicillin $40.00",
                        string.Join(" ", new[] { "Provider", "Date", "Prescription", "Total Owed" }.Select(h => Column(f, "dbahDataGridView1", h).Single())));
                    Assert.True(Stored("Amoxicillin").Flag);
                }
                using (var bills = new FrmMedicalBill())
                {
                    bills.Show();
                    // The prescription saved above must not appear here beside the directly
                    // inserted bill.
                    Assert.Equal(new[] { "Checkup" }, Column(bills, "dbahDataGridView1", "Service Name"));
                }
                // Lets pending window messages run after the screens are disposed, before the next
                // test starts.
                Application.DoEvents();
            }
            Application.DoEvents();
        }

        [Fact]
        public void Choosing_a_row_shows_that_prescription_and_Edit_Enter_updates_it()
        {
            using (FrmPrescriptions f = Open())
            {
                Fill(f, "Amoxicillin", "$40.00");
                Ui.Click(f, "btnEnter");
                Fill(f, "Insulin", "$90.00");
                Ui.Click(f, "btnEnter");
                // Row 0 is the first prescription entered; choosing it puts the screen in display
                // mode, with labels shown in place of the text boxes.
                Choose(f, "dbahDataGridView1", 0);
                Assert.Equal("Amoxicillin", Text(f, "lbrPrescriptionName"));
                Assert.Equal("$40.00", Text(f, "txtTotalOwned"));
                Assert.True(Ui.Field<Control>(f, "lbrPrescriptionName").Visible && !Ui.Field<Control>(f, "txtPrescriptionName").Visible);
                Ui.Click(f, "btnEdit");
                // Only these two fields change, and the provider keeps its earlier choice, as the
                // lbrprovider check below shows.
                Set(f, "txtPrescriptionName", "Amoxicillin 500", "txtCost", "$45.00");
                Assert.Equal("", Ui.Click(f, "btnEnter"));
                // The edited row keeps its place above the second prescription, and its total
                // follows the new cost.
                Assert.Equal(new[] { "Amoxicillin 500", "Insulin" }, Column(f, "dbahDataGridView1", "Prescription"));
                Assert.Equal(new[] { "$45.00", "$90.00" }, Column(f, "dbahDataGridView1", "Total Owed"));
                Assert.Equal("Pharma", Text(f, "lbrprovider"));
                Assert.True(Stored("Amoxicillin 500").Flag);
            }
        }

        [Fact]
        public void Own_and_insurance_payments_lower_the_total_owed_and_deleting_them_keeps_the_prescription()
        {
            using (FrmPrescriptions f = Open())
            {
                // New in the payments section first saves the prescription being entered.
                Fill(f, "Amoxicillin", "$40.00");
                Ui.Click(f, "btnsMyNew");
                Set(f, "txtAmtPaid", "$10.00");
                Ui.Click(f, "btnsMyEnter");
                // The 10 paid is taken from the 40 owed, leaving 30 both in the field and in the
                // grid row.
                Assert.Equal("$30.00", Text(f, "txtTotalOwned"));
                Assert.Equal(new[] { "$30.00" }, Column(f, "dbahDataGridView1", "Total Owed"));
                MedicalBill rx = Stored("Amoxicillin");
                // The single stored payment points at the prescription's id, which shows the
                // prescription was saved before the payment.
                Assert.Equal(rx.MedicalBillId, new MedicalBillPaymentController().FetchAll().Cast<MedicalBillPayment>().Single().MedicalBillId);
                // Deletion is refused while a payment is attached. Once the payment row is chosen
                // and removed, the total goes back to 40 and the prescription stays.
                Assert.Equal("My Payments is assigned to prescription bills", Ui.Click(f, "btnDelete"));
                Choose(f, "dbahDataGridView2", 0);
                Ui.Click(f, "btnsMyDelete");
                Assert.Equal("$40.00", Text(f, "txtTotalOwned"));
                Assert.Equal(new[] { "$40.00" }, Column(f, "dbahDataGridView1", "Total Owed"));
                Assert.True(Stored("Amoxicillin").Flag);
                Ui.Click(f, "btnInsNew");
                Set(f, "cmbInsurance", "Ins One", "txtInsAmtPaid", "$25.00");
                Ui.Click(f, "btnInsEnter");
                // An insurance payment of 25 lowers the 40 to 15 in the same way.
                Assert.Equal("$15.00", Text(f, "txtTotalOwned"));
                Choose(f, "dbahDataGridView3", 0);
                Ui.Click(f, "btnInsDelete");
                Assert.Equal("$40.00", Text(f, "txtTotalOwned"));
                Assert.True(Stored("Amoxicillin").Flag);
                // With no payments left the prescription can be deleted, and the empty grid puts
                // the screen back in entry mode.
                Assert.Equal("", Ui.Click(f, "btnDelete"));
                Assert.Empty(Column(f, "dbahDataGridView1", "Prescription"));
                Assert.True(Ui.Field<Button>(f, "btnEnter").Enabled);
            }
        }

        [Fact]
        public void Choosing_a_spending_account_shows_what_it_has_left_a_payment_stores_what_it_leaves_and_deleting_it_keeps_the_prescription()
        {
            using (FrmPrescriptions f = Open())
            {
                Fill(f, "Amoxicillin", "$40.00");
                Ui.Click(f, "btnEnter");
                // Choosing the account shows the whole 1500 as left, because nothing has been paid
                // from it yet.
                Set(f, "cmbSpendingAccount", "HSA");
                Assert.Equal("$1500.00", Text(f, "txtSpnTotalPaid"));
                Set(f, "txtSpnAmtPAid", "$30.00");
                Ui.Click(f, "btnSpenEnter");
                // The stored spending row keeps what the account has left after this payment: 1500
                // minus 30 gives 1470.
                Assert.Equal(1470, new MedicalBillSpending(1).TotalPaid);
                Ui.Click(f, "btnSpenEdit");
                Set(f, "txtSpnAmtPAid", "$35.00");
                Ui.Click(f, "btnSpenEnter");
                // Editing the amount to 35 gives 1465, which is 1500 minus 35 and not 1470 minus
                // 35 (1435). The edit replaces the earlier payment rather than adding to it.
                Assert.Equal(1465, new MedicalBillSpending(1).TotalPaid);
                Set(f, "cmbRmbSpending", "HSA");
                // The reimbursement side reads the same remaining amount for the account.
                Assert.Equal("$1465.00", Text(f, "txtRmbAmtRemaining"));
                Choose(f, "dbahDataGridView4", 0);
                Ui.Click(f, "btnSpenDelete");
                // Removing the spending payment makes the full cost of 40 owed again.
                Assert.Equal("$40.00", Text(f, "txtTotalOwned"));
                Assert.True(Stored("Amoxicillin").Flag);
            }
        }

        [Fact]
        public void A_prescription_without_name_is_refused()
        {
            using (FrmPrescriptions f = Open())
            {
                // A single space counts as no name.
                Fill(f, " ", "$40.00");
                Assert.Equal("Please Insert a Valid Prescription Name", Ui.Click(f, "btnEnter"));
                Assert.Empty(Column(f, "dbahDataGridView1", "Prescription"));
                // False is expected here, because the refused entry stored nothing.
                Assert.False(new DataManipulation().CheckPrescriptionBill());
            }
        }
    }
}
