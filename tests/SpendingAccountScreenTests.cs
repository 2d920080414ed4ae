using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BusinessAccessLayer;
using DBAccessHelp;
using LanteLio;
using WindowsApplication9;
using Xunit;

namespace Tests
{
    // The Spending Account screen (issue 14), driven through its controls, with a family member in the database.
    // Accounts are shared by the whole database, so each test names its own.
    public class SpendingAccountScreenTests
    {
        static readonly DataManipulation dm = new DataManipulation();
        readonly string id = Guid.NewGuid().ToString("N").Substring(0, 6);

        static void Data()
        {
            Trial.Pass();
            dm.CreateDataBaseFile();
            if (new Person(Person.Columns.PersonName, "Pat").PersonId == 0)
                dm.InsertPerson("Pat", "", "");
            dm.PersonName = "Pat";
        }

        static FrmSpendingAmt Open()
        {
            var f = new FrmSpendingAmt();
            f.Show();
            return f;
        }

        static T C<T>(Form f, string name)
        {
            for (Type t = f.GetType(); ; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (field != null)
                    return (T)field.GetValue(f);
            }
        }

        // Clicks an enabled button; returns the messages it showed.
        static string Click(Form f, string button)
        {
            Button b = C<Button>(f, button);
            Assert.True(b.Enabled, button + " is enabled");
            return string.Join("|", Ui.Answer(b.PerformClick));
        }

        static void Set(Form f, params string[] nameValues)
        {
            for (int i = 0; i < nameValues.Length; i += 2)
                C<Control>(f, nameValues[i]).Text = nameValues[i + 1];
        }

        static DataGridView Grid(Form f) { return C<DataGridView>(f, "dbahDataGridView1"); }

        // The listed cells of the account named `name` (name, type, city, state, phone, amount), or null.
        static string Row(Form f, string name)
        {
            DataGridViewRow row = Grid(f).Rows.Cast<DataGridViewRow>().FirstOrDefault(r => name.Equals(r.Cells[1].Value));
            return row == null ? null : string.Join(",", row.Cells.Cast<DataGridViewCell>().Where(c => c.OwningColumn.Visible).Select(c => c.Value));
        }

        static void Choose(Form f, string name)
        {
            DataGridView g = Grid(f);
            int row = g.Rows.Cast<DataGridViewRow>().First(r => name.Equals(r.Cells[1].Value)).Index;
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(g, new object[] { new DataGridViewCellEventArgs(1, row) });
        }

        static int Account(string name) { return Convert.ToInt32(new SpendingAccount(SpendingAccount.Columns.SpendingAccountName, name).SpendingAccountId); }

        // A bill of the family member paid $200.00 today from the account.
        static void PayFrom(string account)
        {
            int person = Convert.ToInt32(new Person(Person.Columns.PersonName, dm.PersonName).PersonId);
            string service = "Visit " + account;
            dm.InsertMedicalBill(person, 0, "", 1, "Doctor Visit", 1, DateTime.Today, service, 300, 0, "", 0, 0, 0, 0, 0, 0, 0, 100, "");
            dm.InsertMedicalBillSpending(Convert.ToInt32(new MedicalBill(MedicalBill.Columns.ServiceName, service).MedicalBillId), person, Account(account), DateTime.Today, "", "", 200, 800);
        }

        [Fact]
        public void NewUserAddsAnAccountOfANewTypeFromTheMainWindowAndDeletesIt()
        {
            Trial.Pass();
            // A data folder of its own: the database has the family member and no account yet.
            string xdg = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "spending" + Guid.NewGuid().ToString("N")));
            try
            {
                Data();
                Assert.False(dm.CheckSpendings());
                using (var main = new FrmMain())
                {
                    main.Show();
                    C<Button>(main, "TISpendingAmounts").PerformClick();
                    using (FrmSpendingAmt f = Application.OpenForms.OfType<FrmSpendingAmt>().Last())
                    {
                        Assert.Equal("Medical Bills Plus - Spending Accounts Entry", f.Text);
                        Assert.True(C<Button>(f, "btnEnter").Enabled && !C<Button>(f, "btnNew").Enabled);
                        Set(f, "txtAccountName", "FSA 2026", "cmbSpendingType", "FSA", "txtCity", "Springfield", "txtPhone", "555-0100",
                            "txtUrl", "www.fsa.example", "txtSpendingAmount", "$1000.00");
                        Assert.Equal("", Click(f, "btnEnter"));
                        Assert.Equal("FSA 2026,FSA,Springfield,,555-0100,$1000.00", Row(f, "FSA 2026"));
                        Assert.Equal("FSA", new SpendingAccountType(new SpendingAccount(Account("FSA 2026")).SpendingAccountTypeId).SpendingAccountTypeX);
                        Assert.Equal("www.fsa.example", C<Control>(f, "txtUrl").Text);
                        // The last account deleted, the entry opens again.
                        Assert.Equal("", Click(f, "btnDelete"));
                        Assert.False(dm.CheckSpendings());
                        Assert.Null(Row(f, "FSA 2026"));
                        Assert.True(C<Button>(f, "btnEnter").Enabled && !C<Button>(f, "btnDelete").Enabled);
                    }
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", xdg);
            }
        }

        [Fact]
        public void EditingTheAmountStoresItAndKeepsAKnownTypeOnce()
        {
            Data();
            dm.InsertSpendingType("HSA" + id);
            dm.InsertSpendingAccount("HSA " + id, 0, "", "", "", "", "", "", "", "", 500);
            using (FrmSpendingAmt f = Open())
            {
                Choose(f, "HSA " + id);
                Click(f, "btnEdit");
                Assert.True(C<bool>(f, "MainEditMode"));
                Set(f, "cmbSpendingType", "hsa" + id, "txtSpendingAmount", "$1250.50");
                Assert.Equal("", Click(f, "btnEnter"));
                Assert.Equal(1250.5f, new SpendingAccount(Account("HSA " + id)).SpendingAmount);
                Assert.Equal("HSA " + id + ",HSA" + id + ",,,,$1250.50", Row(f, "HSA " + id));
                Assert.Single(new SpendingAccountTypeController().FetchAll().Cast<SpendingAccountType>(), t => string.Equals(t.SpendingAccountTypeX, "HSA" + id, StringComparison.OrdinalIgnoreCase));
                Assert.False(C<bool>(f, "MainEditMode"));
            }
        }

        [Fact]
        public void AnAccountWithoutANameIsRefused()
        {
            Data();
            int accounts = new SpendingAccountController().FetchAll().Count;
            using (FrmSpendingAmt f = Open())
            {
                if (C<Button>(f, "btnNew").Enabled)
                    Click(f, "btnNew");
                Set(f, "txtAccountName", " ", "txtSpendingAmount", "$300.00");
                Assert.Equal("Please Insert a Valid Spending Account Name", Click(f, "btnEnter"));
                Assert.Equal(accounts, new SpendingAccountController().FetchAll().Count);
                Assert.True(C<Button>(f, "btnEnter").Enabled);
            }
        }

        // Until the Medical Bill screen is on main: the calls its spending section makes for the account list and
        // for what is left on the chosen account.
        [Fact]
        public void TheBillSpendingSectionOffersTheAccountAndShowsWhatIsLeftAfterAPayment()
        {
            Data();
            dm.InsertSpendingAccount("FSA " + id, 0, "", "", "", "", "", "", "", "", 1000);
            var accounts = new DBAHComboBox();
            new DropDownListManager().FillSpending(accounts);
            Assert.Contains("FSA " + id, accounts.Items.Cast<string>());
            PayFrom("FSA " + id);
            var left = new TextBox();
            dm.SpendingLeft(left, "FSA " + id);
            Assert.Equal("$800.00", left.Text);
        }

        [Fact]
        public void DeletingAnAccountAPaymentUsesIsRefusedWithTheMessage()
        {
            Data();
            dm.InsertSpendingAccount("Used " + id, 0, "", "", "", "", "", "", "", "", 1000);
            PayFrom("Used " + id);
            using (FrmSpendingAmt f = Open())
            {
                Choose(f, "Used " + id);
                Assert.Equal("The spending account is assigned to medical bills", Click(f, "btnDelete"));
                Assert.NotNull(Row(f, "Used " + id));
                Assert.NotEqual(0, Account("Used " + id));
            }
        }

        [Fact]
        public void DeletingAnUnusedAccountRemovesItAndShowsTheOneAbove()
        {
            Data();
            dm.InsertSpendingAccount("Above " + id, 0, "", "", "", "", "", "", "", "", 100);
            dm.InsertSpendingAccount("Unused " + id, 0, "", "", "", "", "", "", "", "", 200);
            using (FrmSpendingAmt f = Open())
            {
                Choose(f, "Unused " + id);
                Assert.Equal("", Click(f, "btnDelete"));
                Assert.Null(Row(f, "Unused " + id));
                Assert.Equal(0, Account("Unused " + id));
                Assert.Equal("Above " + id, C<Control>(f, "txtAccountName").Text);
            }
        }
    }
}
