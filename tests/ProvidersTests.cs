/*
 * Drives the providers screen through its controls, each test starting from a new database that
 * holds one family member. Add fills in the name, a fixed phone and a type typed as text, clicks
 * Enter and returns the message the click produced. Row, Cell and Choose find a provider's grid
 * row by the name in its second column. Results are also read back through Provider and the
 * controllers, so the tests check the database as well as the grid. One shared DataManipulation
 * makes the inserts for every test.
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
    // The Providers screen (issue 11), driven through its controls, each test on a new database with a family member.
    public class ProvidersTests
    {
        /// <summary>
        /// Created once for the whole class. Data makes each new database before inserting through
        /// this instance, and some tests use it for inserts made outside the screen.
        /// </summary>
        static readonly DataManipulation dm = new DataManipulation();

        static FrmProviders Open()
        {
            // Data must run before the form is created so that the form opens on the new database.
            Data();
            var form = new FrmProviders();
            form.Show();
            return form;
        }

        static void Data()
        {
            // The instance NewDatabase returns is not kept; the insert goes through the shared dm.
            BusinessLayerTests.NewDatabase();
            dm.InsertPerson("Ann", "", "");
        }

        static DataGridView Grid(Form f) { return Ui.Field<DataGridView>(f, "dbahDataGridView1"); }

        // The grid row of the named provider, or -1; and a cell of it by column header.
        static int Row(Form f, string name)
        {
            // Compares the second cell exactly, so a name with extra spaces is not found and -1
            // comes back.
            var row = Grid(f).Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells[1].Value == name);
            return row == null ? -1 : row.Index;
        }

        static string Cell(Form f, string name, string header)
        {
            // Throws when the provider is not in the grid, because Row's -1 is then used as an
            // index.
            return (string)Grid(f).Rows[Row(f, name)].Cells[Grid(f).Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == header).Index].Value;
        }

        static void Choose(Form f, string name)
        {
            // A missing name passes the -1 row on unchanged.
            Ui.ClickRow(Grid(f), Row(f, name));
        }

        // With no provider yet the screen opens in entry mode, New disabled.
        static string Add(Form f, string name, string type)
        {
            if (Ui.Field<Button>(f, "btnNew").Enabled)
                Ui.Click(f, "btnNew");
            // Every provider gets the same phone, so a test can check that editing one provider
            // leaves another's phone as it was entered.
            Ui.Field<TextBox>(f, "txtProviderName").Text = name;
            Ui.Field<TextBox>(f, "txtPhone").Text = "555-0100";
            // The type is set as text, so a type that is not yet listed can be entered as a new
            // one.
            Ui.Field<ComboBox>(f, "cmbProviderType").Text = type;
            // Empty when the entry is accepted, otherwise the refusal message.
            return Ui.Click(f, "btnEnter");
        }

        /// <summary>
        /// The tests expect 0 for a name that is no longer stored.
        /// </summary>
        static long Id(string name) { return new Provider(Provider.Columns.ProviderName, name).ProviderId; }

        [Fact]
        public void FromTheMainWindowTwoProvidersOneWithANewTypeOneChoosingItAreListedWithTheirType()
        {
            Data();
            using (var main = new FrmMain())
            {
                main.Show();
                ((Button)typeof(FrmMain).GetField("TIAdminProvider", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main)).PerformClick();
                // The providers task item is a private field of the main window, read by
                // reflection and clicked before the screen is looked up.
                using (FrmProviders f = Application.OpenForms.OfType<FrmProviders>().Last())
                {
                    // The main window stays hidden while the providers screen is open.
                    Assert.False(main.Visible);
                    Assert.Equal("Medical Bills Plus - Providers Entry", f.Text);
                    string type = "Dentist";
                    Assert.Equal("", Add(f, "Dr A", type));
                    var box = Ui.Field<ComboBox>(f, "cmbProviderType");
                    Ui.Click(f, "btnNew");
                    // New clears the type box after the first entry.
                    Assert.Equal("", box.Text);
                    Ui.Field<TextBox>(f, "txtProviderName").Text = "Dr B";
                    // The second provider picks the new type from the list, which works only if
                    // the first Enter added it as an item.
                    box.SelectedIndex = box.FindStringExact(type);
                    Ui.Click(f, "btnEnter");
                    Assert.Equal(type, Cell(f, "Dr A", "Provider Type"));
                    Assert.Equal(type, Cell(f, "Dr B", "Provider Type"));
                    // Both providers share one stored type row, so entering the new type and then
                    // choosing it again does not duplicate it.
                    Assert.Equal(1, new ProviderTypeController().FetchAll().Count(t => t.ProviderTypeDesc == type));
                    Assert.Equal(type, box.Text);
                }
            }
        }

        [Fact]
        public void ChoosingAProviderShowsItEditingThePhoneStoresItAndCancelShowsItAgain()
        {
            using (FrmProviders f = Open())
            {
                Add(f, "Dr C", "");
                Add(f, "Dr D", "");
                Choose(f, "Dr C");
                Assert.Equal("Dr C", Ui.Field<TextBox>(f, "txtProviderName").Text);
                Ui.Click(f, "btnEdit");
                Ui.Field<TextBox>(f, "txtPhone").Text = "555-0199";
                Ui.Click(f, "btnEnter");
                // Only the chosen provider's phone changes, and the other keeps the fixed phone
                // from Add.
                Assert.Equal("555-0199", new Provider(Id("Dr C")).Phone);
                Assert.Equal("555-0100", new Provider(Id("Dr D")).Phone);
                Assert.Equal("555-0199", Cell(f, "Dr C", "Phone"));
                // After Enter the screen returns to read-only display.
                Assert.True(Ui.Field<TextBox>(f, "txtPhone").ReadOnly);
                Ui.Click(f, "btnNew");
                // Cancel after New brings back the provider chosen before, with its row as the
                // only selected one.
                Ui.Click(f, "btnCancel");
                Assert.Equal("Dr C", Ui.Field<TextBox>(f, "txtProviderName").Text);
                Assert.Equal(Row(f, "Dr C"), Assert.Single(Grid(f).SelectedRows.Cast<DataGridViewRow>()).Index);
            }
        }

        [Fact]
        public void AProviderWithNoNameIsRefused()
        {
            using (FrmProviders f = Open())
            {
                int count = new ProviderController().FetchAll().Count;
                // A name that is only a space is refused before anything is stored, and the screen
                // stays in entry mode.
                Assert.Equal("Please Insert a Valid Provider Name", Add(f, " ", "Lab"));
                Assert.Equal(count, new ProviderController().FetchAll().Count);
                Assert.True(Ui.Field<Button>(f, "btnEnter").Enabled);
            }
        }

        [Fact]
        public void DeletingTheLastProviderRemovesItAndShowsTheOneAbove()
        {
            using (FrmProviders f = Open())
            {
                Add(f, "Dr E", "");
                Add(f, "Dr F", "");
                Choose(f, "Dr F");
                // The last row is deleted. The selection moves to the row above, and that row's
                // fields are shown.
                Assert.Equal("", Ui.Click(f, "btnDelete"));
                Assert.Equal(-1, Row(f, "Dr F"));
                Assert.Equal(0, Id("Dr F"));
                Assert.Equal("Dr E", Ui.Field<TextBox>(f, "txtProviderName").Text);
                Assert.Equal(Row(f, "Dr E"), Assert.Single(Grid(f).SelectedRows.Cast<DataGridViewRow>()).Index);
            }
        }

        [Fact]
        public void DeletingAProviderABillUsesIsRefusedWithTheMessage()
        {
            using (FrmProviders f = Open())
            {
                Add(f, "Dr G", "");
                // A bill is inserted directly against this provider, outside the screen, so that
                // deleting the provider is refused.
                dm.InsertMedicalBill(Convert.ToInt32(new Person(Person.Columns.PersonName, "Ann").PersonId), Convert.ToInt32(Id("Dr G")), "", 1, "Doctor Visit", 1,
                    DateTime.Today, "Checkup", 100, 0, "", 0, 0, 0, 0, 0, 0, 0, 100, "");
                Choose(f, "Dr G");
                // After the refusal the provider is still in the grid and still in the database.
                Assert.Equal("The provider is assigned to medical bills", Ui.Click(f, "btnDelete"));
                Assert.NotEqual(-1, Row(f, "Dr G"));
                Assert.NotEqual(0, Id("Dr G"));
            }
        }

        [Fact]
        public void TheMedicalBillProviderListOffersTheProviders()
        {
            using (FrmProviders f = Open())
            {
                Add(f, "Dr H", "Lab");
                Add(f, "Dr I", "");
                dm.PersonName = "Ann";
                using (var bill = new FrmMedicalBill())
                {
                    bill.Show();
                    var box = (ComboBox)typeof(FrmMedicalBill).GetField("cmbProvider", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bill);
                    // The list starts with a blank item, followed by the providers in the order
                    // they were entered.
                    Assert.Equal(new object[] { "", "Dr H", "Dr I" }, box.Items.Cast<object>());
                }
            }
        }

        [Fact]
        public void WithNoProvidersTheScreenOpensForEntryAndDeletingTheLastOpensItAgain()
        {
            using (FrmProviders f = Open())
            {
                // With no providers the screen opens ready for entry: Enter on, New off and the
                // name editable.
                Assert.True(Ui.Field<Button>(f, "btnEnter").Enabled && !Ui.Field<Button>(f, "btnNew").Enabled && !Ui.Field<TextBox>(f, "txtProviderName").ReadOnly);
                Assert.Equal("", Add(f, "Dr First", ""));
                // The first provider takes row 0, and the screen switches to read-only display.
                Assert.Equal(0, Row(f, "Dr First"));
                Assert.True(Ui.Field<Button>(f, "btnNew").Enabled && Ui.Field<TextBox>(f, "txtProviderName").ReadOnly);
                // Deleting the only provider empties the grid, and the screen returns to entry
                // mode with Delete off and the name cleared.
                Assert.Equal("", Ui.Click(f, "btnDelete"));
                Assert.True(Ui.Field<Button>(f, "btnEnter").Enabled && !Ui.Field<Button>(f, "btnDelete").Enabled);
                Assert.Equal("", Ui.Field<TextBox>(f, "txtProviderName").Text);
            }
        }
    }
}
