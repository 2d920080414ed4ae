using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BusinessAccessLayer;
using DBAccessHelp;
using LanteLio;
using SubSonic;
using WindowsApplication9;
using Xunit;

namespace Tests
{
    // The Providers screen (issue 11), driven through its controls, with a family member in the database; each test
    // names its providers after a tag of its own.
    public class ProvidersTests
    {
        static readonly DataManipulation dm = new DataManipulation();
        readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 6);

        static FrmProviders Open()
        {
            Trial.Pass();
            dm.CreateDataBaseFile();
            if (!dm.CheckPerson())
                dm.InsertPerson("Ann", "", "");
            var form = new FrmProviders();
            form.Show();
            return form;
        }

        static T C<T>(Form f, string name) where T : Control
        {
            return (T)typeof(FrmProviders).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
        }

        // Clicks an enabled button; returns the messages it showed.
        static string Click(Form f, string button)
        {
            Assert.True(C<Button>(f, button).Enabled, button + " is enabled");
            return string.Join("|", Ui.Answer(C<Button>(f, button).PerformClick));
        }

        static DataGridView Grid(Form f) { return C<DataGridView>(f, "dbahDataGridView1"); }

        // The grid row of the named provider, or -1; and a cell of it by column header.
        static int Row(Form f, string name)
        {
            var row = Grid(f).Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells[1].Value == name);
            return row == null ? -1 : row.Index;
        }

        static string Cell(Form f, string name, string header)
        {
            return (string)Grid(f).Rows[Row(f, name)].Cells[Grid(f).Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == header).Index].Value;
        }

        static void Choose(Form f, string name)
        {
            Grid(f).ClearSelection();
            Grid(f).Rows[Row(f, name)].Selected = true;
        }

        static string Add(Form f, string name, string type)
        {
            Click(f, "btnNew");
            C<TextBox>(f, "txtProviderName").Text = name;
            C<TextBox>(f, "txtPhone").Text = "555-0100";
            C<ComboBox>(f, "cmbProviderType").Text = type;
            return Click(f, "btnEnter");
        }

        static long Id(string name) { return new Provider(Provider.Columns.ProviderName, name).ProviderId; }

        [Fact]
        public void TwoProvidersOneWithANewTypeOneChoosingItAreListedWithTheirType()
        {
            using (FrmProviders f = Open())
            {
                string type = "Dentist " + tag;
                Assert.Equal("", Add(f, "Dr A " + tag, type));
                var box = C<ComboBox>(f, "cmbProviderType");
                Click(f, "btnNew");
                C<TextBox>(f, "txtProviderName").Text = "Dr B " + tag;
                box.SelectedIndex = box.FindStringExact(type);
                Click(f, "btnEnter");
                Assert.Equal(type, Cell(f, "Dr A " + tag, "Provider Type"));
                Assert.Equal(type, Cell(f, "Dr B " + tag, "Provider Type"));
                Assert.Equal(1, new ProviderTypeController().FetchAll().Count(t => t.ProviderTypeDesc == type));
                Assert.Equal(type, box.Text);
            }
        }

        [Fact]
        public void ChoosingAProviderShowsItAndEditingThePhoneStoresIt()
        {
            using (FrmProviders f = Open())
            {
                Add(f, "Dr C " + tag, "");
                Add(f, "Dr D " + tag, "");
                Choose(f, "Dr C " + tag);
                Assert.Equal("Dr C " + tag, C<TextBox>(f, "txtProviderName").Text);
                Click(f, "btnEdit");
                C<TextBox>(f, "txtPhone").Text = "555-0199";
                Click(f, "btnEnter");
                Assert.Equal("555-0199", new Provider(Id("Dr C " + tag)).Phone);
                Assert.Equal("555-0100", new Provider(Id("Dr D " + tag)).Phone);
                Assert.Equal("555-0199", Cell(f, "Dr C " + tag, "Phone"));
                Assert.False(C<Panel>(f, "pnlEntry").Enabled);
            }
        }

        [Fact]
        public void AProviderWithNoNameIsRefused()
        {
            using (FrmProviders f = Open())
            {
                int count = new ProviderController().FetchAll().Count;
                Assert.Equal("Please Insert a Valid Provider Name", Add(f, " ", "Lab " + tag));
                Assert.Equal(count, new ProviderController().FetchAll().Count);
                Assert.True(C<Button>(f, "btnEnter").Enabled);
            }
        }

        [Fact]
        public void DeletingAnUnusedProviderRemovesIt()
        {
            using (FrmProviders f = Open())
            {
                Add(f, "Dr E " + tag, "");
                Add(f, "Dr F " + tag, "");
                Choose(f, "Dr F " + tag);
                Assert.Equal("", Click(f, "btnDelete"));
                Assert.Equal(-1, Row(f, "Dr F " + tag));
                Assert.Equal(0, Id("Dr F " + tag));
                Assert.Equal("Dr E " + tag, C<TextBox>(f, "txtProviderName").Text);
            }
        }

        [Fact]
        public void DeletingAProviderABillUsesIsRefusedWithTheMessage()
        {
            using (FrmProviders f = Open())
            {
                Add(f, "Dr G " + tag, "");
                dm.InsertMedicalBill(Convert.ToInt32(new PersonController().FetchAll()[0].PersonId), Convert.ToInt32(Id("Dr G " + tag)), "", 1, "Doctor Visit", 1,
                    DateTime.Today, "Checkup", 100, 0, "", 0, 0, 0, 0, 0, 0, 0, 100, "");
                Choose(f, "Dr G " + tag);
                Assert.Equal("The provider is assigned to medical bills", Click(f, "btnDelete"));
                Assert.NotEqual(-1, Row(f, "Dr G " + tag));
                Assert.NotEqual(0, Id("Dr G " + tag));
            }
        }

        [Fact]
        public void TheMedicalBillProviderListOffersTheProviders()
        {
            using (FrmProviders f = Open())
            {
                Add(f, "Dr H " + tag, "");
                var box = new DBAHComboBox();
                new DropDownListManager().FillProvider(box);
                Assert.Contains("Dr H " + tag, box.Items.Cast<object>());
            }
        }

        [Fact]
        public void WithNoProvidersTheScreenOpensForEntry()
        {
            string file = Path.Combine(Path.GetTempPath(), "providers" + tag + ".db");
            Trial.Pass();
            SQLiteConnection.CreateFile(file);
            using (var cn = new SQLiteConnection("Data Source=" + file))
            {
                cn.Open();
                new SQLiteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mbplusdata.sql")), cn).ExecuteNonQuery();
            }
            DataService.GetInstance("LanteLio").SetDefaultConnectionString("Data Source=" + file);
            try
            {
                using (var f = new FrmProviders())
                {
                    f.Show();
                    Assert.True(C<Button>(f, "btnEnter").Enabled && !C<Button>(f, "btnNew").Enabled && C<Panel>(f, "pnlEntry").Enabled);
                    C<TextBox>(f, "txtProviderName").Text = "Dr First";
                    Assert.Equal("", Click(f, "btnEnter"));
                    Assert.Equal("Dr First", (string)Grid(f).Rows[0].Cells[1].Value);
                    Assert.True(C<Button>(f, "btnNew").Enabled && !C<Panel>(f, "pnlEntry").Enabled);
                }
            }
            finally
            {
                dm.CreateDataBaseFile();
                File.Delete(file);
            }
        }
    }
}
