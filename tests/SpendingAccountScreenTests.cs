/*
 * Drives the spending account screen the way a user would, through its named buttons, text boxes
 * and grid via Ui, then checks both the grid text and the records read back through the business
 * layer. Open and Data give each test a fresh start with Pat as the chosen person. Add, Set, Row
 * and Choose stand for typing into fields, reading a listed row and clicking it. Some tests reach
 * into the main window and the medical bill form to check how an account is opened and spent.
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
    // The Spending Account screen (issue 14), driven through its controls, each test on a new database with a family member.
    public class SpendingAccountScreenTests
    {
        /// <summary>
        /// One DataManipulation shared by every test; Data sets its PersonName to Pat after
        /// inserting that person.
        /// </summary>
        static readonly DataManipulation dm = new DataManipulation();

        /// <summary>
        /// Data runs before the form is built, so the screen opens over the new database with Pat
        /// already inserted and chosen.
        /// </summary>
        static FrmSpendingAmt Open()
        {
            Data();
            var form = new FrmSpendingAmt();
            form.Show();
            return form;
        }

        static void Data()
        {
            BusinessLayerTests.NewDatabase();
            dm.InsertPerson("Pat", "", "");
            dm.PersonName = "Pat";
        }

        static void Set(Form f, params string[] nameValues)
        {
            // The arguments come in pairs, a control name and then its text, so an odd count runs
            // past the end of the array.
            for (int i = 0; i < nameValues.Length; i += 2)
                Ui.Field<Control>(f, nameValues[i]).Text = nameValues[i + 1];
        }

        // With no account yet the screen opens in entry mode, New disabled.
        static string Add(Form f, string name, string type, string amount)
        {
            // New is clicked only when enabled, since Ui.Click asserts that; with no account yet
            // the screen is already in entry mode.
            if (Ui.Field<Button>(f, "btnNew").Enabled)
                Ui.Click(f, "btnNew");
            // The state is never set, so every listed row has an empty fourth cell, as in "FSA
            // 2026,FSA,Springfield,,555-0100,$1000.00".
            Set(f, "txtAccountName", name, "cmbSpendingType", type, "txtCity", "Springfield", "txtPhone", "555-0100", "txtSpendingAmount", amount);
            // The messages shown by Enter, joined with "|"; an empty string means none appeared.
            return Ui.Click(f, "btnEnter");
        }

        static DataGridView Grid(Form f) { return Ui.Field<DataGridView>(f, "dbahDataGridView1"); }

        // The listed cells of the named account (name, type, city, state, phone, amount), or null.
        static string Row(Form f, string name)
        {
            // Matches on the cell at index 1; calling name.Equals keeps a null cell value from
            // throwing.
            DataGridViewRow row = Grid(f).Rows.Cast<DataGridViewRow>().FirstOrDefault(r => name.Equals(r.Cells[1].Value));
            // Only visible columns are joined, so hidden cells never appear in the compared text.
            return row == null ? null : string.Join(",", row.Cells.Cast<DataGridViewCell>().Where(c => c.OwningColumn.Visible).Select(c => c.Value));
        }

        static void Choose(Form f, string name)
        {
            // Unlike Row, First throws when the account is not listed.
            int row = Grid(f).Rows.Cast<DataGridViewRow>().First(r => name.Equals(r.Cells[1].Value)).Index;
            Ui.ClickRow(Grid(f), row);
        }

        /// <summary>
        /// Loads the account by its name; the tests expect 0 once no such account exists.
        /// </summary>
        static int Id(string name) { return Convert.ToInt32(new SpendingAccount(SpendingAccount.Columns.SpendingAccountName, name).SpendingAccountId); }

        [Fact]
        public void FromTheMainWindowANewUserAddsAnAccountOfANewTypeAndItIsListed()
        {
            Data();
            using (var main = new FrmMain())
            {
                main.Show();
                Ui.Field<Button>(main, "TISpendingAmounts").PerformClick();
                using (FrmSpendingAmt f = Application.OpenForms.OfType<FrmSpendingAmt>().Last())
                {
                    Assert.False(main.Visible);
                    Assert.Equal("Medical Bills Plus - Spending Accounts Entry", f.Text);
                    Assert.True(Ui.Field<Button>(f, "btnEnter").Enabled && !Ui.Field<Button>(f, "btnNew").Enabled);
                    Assert.Equal("", Add(f, "FSA 2026", "FSA", "$1000.00"));
                    Assert.Equal("FSA 2026,FSA,Springfield,,555-0100,$1000.00", Row(f, "FSA 2026"));
                    // The typed "$1000.00" is read back as the float 1000.
                    Assert.Equal(1000f, new SpendingAccount(Id("FSA 2026")).SpendingAmount);
                    Assert.Equal("FSA", new SpendingAccountType(new SpendingAccount(Id("FSA 2026")).SpendingAccountTypeId).SpendingAccountTypeX);
                    Assert.True(Ui.Field<TextBox>(f, "txtAccountName").ReadOnly && Ui.Field<Button>(f, "btnNew").Enabled);
                }
            }
        }

        [Fact]
        public void EditingTheAmountStoresItAndAKnownTypeIsNotAddedAgain()
        {
            using (FrmSpendingAmt f = Open())
            {
                Add(f, "HSA A", "HSA", "$500.00");
                // The lower-case "hsa" is listed as HSA and adds no second type, so the type
                // lookup ignores case.
                Add(f, "HSA B", "hsa", "$700.00");
                Choose(f, "HSA A");
                Ui.Click(f, "btnEdit");
                Assert.True(Ui.Field<bool>(f, "MainEditMode"));
                Set(f, "txtSpendingAmount", "$1250.50");
                Assert.Equal("", Ui.Click(f, "btnEnter"));
                Assert.Equal(1250.5f, new SpendingAccount(Id("HSA A")).SpendingAmount);
                Assert.Equal(700f, new SpendingAccount(Id("HSA B")).SpendingAmount);
                Assert.Equal("HSA A,HSA,Springfield,,555-0100,$1250.50", Row(f, "HSA A"));
                Assert.Equal("HSA B,HSA,Springfield,,555-0100,$700.00", Row(f, "HSA B"));
                Assert.Single(new SpendingAccountTypeController().FetchAll());
                Assert.False(Ui.Field<bool>(f, "MainEditMode"));
            }
        }

        [Fact]
        public void AnAccountWithNoNameIsRefused()
        {
            using (FrmSpendingAmt f = Open())
            {
                // A name of a single space counts as no name: nothing is stored and Enter stays
                // enabled.
                Assert.Equal("Please Insert a Valid Spending Account Name", Add(f, " ", "FSA", "$300.00"));
                Assert.Empty(new SpendingAccountController().FetchAll());
                Assert.True(Ui.Field<Button>(f, "btnEnter").Enabled);
            }
        }

        [Fact]
        public void TheMedicalBillSpendingSectionOffersTheAccountAndShowsWhatIsLeftAfterAPayment()
        {
            // The screen is closed before the bill form opens; the account lives on in the
            // database.
            using (FrmSpendingAmt f = Open())
                Add(f, "FSA 2026", "FSA", "$1000.00");
            using (var bill = new FrmMedicalBill())
            {
                bill.Show();
                var accounts = Ui.Field<ComboBox>(bill, "cmbSpendingAccount");
                // The list starts with an empty entry before the account names.
                Assert.Equal(new object[] { "", "FSA 2026" }, accounts.Items.Cast<object>());
                Set(bill, "txtServiceName", "Checkup", "txtamtcharged", "$300.00");
                Assert.Equal("", Ui.Click(bill, "btnEnter"));
                accounts.SelectedIndex = 1;
                Set(bill, "txtSpnAmtPAid", "$200.00");
                Assert.Equal("", Ui.Click(bill, "btnSpenEnter"));
                // What is left is the account amount less the payment: 1000 - 200 shows as
                // $800.00.
                Assert.Equal("$800.00", Ui.Field<Control>(bill, "txtSpnTotalPaid").Text);
            }
        }

        [Fact]
        public void DeletingAnAccountASpendingPaymentUsesIsRefusedWithTheMessage()
        {
            using (FrmSpendingAmt f = Open())
            {
                Add(f, "FSA 2026", "FSA", "$1000.00");
                int person = Convert.ToInt32(new Person(Person.Columns.PersonName, "Pat").PersonId);
                // The bill and its spending row are written straight through dm, tying the payment
                // to the account's id.
                dm.InsertMedicalBill(person, 0, "", 1, "Doctor Visit", 1, DateTime.Today, "Checkup", 300, 0, "", 0, 0, 0, 0, 0, 0, 0, 100, "");
                dm.InsertMedicalBillSpending(Convert.ToInt32(new MedicalBill(MedicalBill.Columns.ServiceName, "Checkup").MedicalBillId), person, Id("FSA 2026"),
                    DateTime.Today, "", "", 200, 800);
                Choose(f, "FSA 2026");
                Assert.Equal("The spending account is assigned to medical bills", Ui.Click(f, "btnDelete"));
                Assert.NotNull(Row(f, "FSA 2026"));
                Assert.NotEqual(0, Id("FSA 2026"));
            }
        }

        [Fact]
        public void DeletingAnUnusedAccountRemovesItAndDeletingTheLastOpensTheEntry()
        {
            using (FrmSpendingAmt f = Open())
            {
                Add(f, "FSA 2026", "FSA", "$1000.00");
                Add(f, "HSA 2026", "HSA", "$500.00");
                Choose(f, "HSA 2026");
                Assert.Equal("", Ui.Click(f, "btnDelete"));
                Assert.Null(Row(f, "HSA 2026"));
                Assert.Equal(0, Id("HSA 2026"));
                // After a delete the screen moves to the remaining account and shows it in the
                // fields.
                Assert.Equal("FSA 2026", Ui.Field<TextBox>(f, "txtAccountName").Text);
                Assert.Equal("", Ui.Click(f, "btnDelete"));
                // Deleting the last account leaves none, and the screen returns to entry mode with
                // Delete disabled.
                Assert.False(dm.CheckSpendings());
                Assert.True(Ui.Field<Button>(f, "btnEnter").Enabled && !Ui.Field<Button>(f, "btnDelete").Enabled && !Ui.Field<TextBox>(f, "txtAccountName").ReadOnly);
            }
        }
    }
}
