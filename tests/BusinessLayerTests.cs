/*
 * Tests the business layer on a database built as on a first run. NewDatabase points the process's
 * argv[0] at the output folder so the script is found, deletes the data folder, and has the
 * program create its database while Ui.Answer handles any message box. It then returns the
 * DataManipulation in no-person mode. The helpers insert persons, providers and bills through
 * DataManipulation and read their keys back by name through the table classes, so a test can check
 * business-layer results against rows it looks up itself. Every test deletes and recreates the
 * same folder, so the tests share that on-disk state.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BusinessAccessLayer;
using Calculator;
using DBAccessHelp;
using LanteLio;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The business layer (DataManipulation, DropDownListManager, FillGridView) on the program's own database,
    /// made by CreateDataBaseFile in %LOCALAPPDATA%\MedicalBillsPlus (under Mono: $XDG_DATA_HOME/MedicalBillsPlus).
    /// </summary>
    public class BusinessLayerTests
    {
        /// <summary>
        /// The same path for every test in the process; NewDatabase deletes it and
        /// CreateDataBaseFile writes mbplus.db and mbplus.log into it.
        /// </summary>
        static readonly string Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MedicalBillsPlus");

        // CreateDataBaseFile reads mbplusdata.sql from Application.StartupPath, the folder of the process's argv[0]: under
        // dotnet test that is the SDK's test host, so argv[0] is pointed at ElsaVio.exe in the output folder, where it runs.
        [DllImport("__Internal")]
        static extern int mono_runtime_set_main_args(int argc, string[] argv);

        static void StartIn(string folder)
        {
            string[] args = Environment.GetCommandLineArgs();
            // Only argv[0] changes; the other arguments keep their values and count.
            args[0] = Path.Combine(folder, "ElsaVio.exe");
            mono_runtime_set_main_args(args.Length, args);
        }

        // Each test starts as on a new machine: no data folder, then the database the program makes on start.
        internal static DataManipulation NewDatabase()
        {
            Trial.Pass();
            StartIn(AppDomain.CurrentDomain.BaseDirectory);
            // Deleted with its contents so CreateDataBaseFile finds no database and takes its
            // first-run path.
            if (Directory.Exists(Folder))
                Directory.Delete(Folder, true);
            DataManipulation dm = new DataManipulation();
            bool made = false;
            // Ui.Answer runs the action and returns the texts of the message boxes it showed (the
            // failure test asserts on them).
            Ui.Answer(() => made = dm.CreateDataBaseFile());
            // The first call on an empty folder must report that it made the database; a second
            // call returns false (see the next test).
            Assert.True(made);
            dm.NoPersonMode();
            return dm;
        }

        /// <summary>
        /// A name not in the table gives a person whose id is 0 (DataLayerTests shows this), so a
        /// misspelt name surfaces as id 0 rather than an exception.
        /// </summary>
        static long PersonId(string name) { return new Person(Person.Columns.PersonName, name).PersonId; }

        static int AddProvider(DataManipulation dm, string name)
        {
            // Only the name is given; every other provider field is a blank string or zero.
            dm.InsertProvider(name, "", "", "", "", "", "", "", "", 0, "", "");
            // The key is read back by name, so each test keeps its provider names distinct for
            // this to find the row just added.
            return (int)new Provider(Provider.Columns.ProviderName, name).ProviderId;
        }

        static void AddBill(DataManipulation dm, string person, int provider, string service)
        {
            // The episode is "EP-" plus the service, for example "Checkup" gives "EP-Checkup", and
            // the owed amount 100.5 later shows as "$100.50"; the test of the filled boxes relies
            // on both.
            dm.InsertMedicalBill((int)PersonId(person), provider, "EP-" + service, 1, "Doctor Visit", 1, new DateTime(2024, 3, 5), service,
                120.5f, 20, "101", 0, 0, 0, 0, 0, 0, 0, 100.5f, "notes");
        }

        [Fact]
        public void CreateDataBaseFile_makes_the_database_from_the_script_once()
        {
            DataManipulation dm = NewDatabase();
            Assert.True(File.Exists(Path.Combine(Folder, "mbplus.db")));
            Assert.Contains("MedicalBillsPlus", ElsaVio.Properties.Settings.Default.UserConnectionString);
            // Category 6 comes from the script's seed rows, so this shows the script really ran.
            Assert.Equal("Pharmacy", new MedicalCategory(6).MedicalCategoryX);
            // With the database already present, creation is refused instead of overwriting it.
            Assert.False(dm.CreateDataBaseFile());
        }

        [Fact]
        public void A_failed_database_creation_is_shown_logged_and_thrown()
        {
            NewDatabase();
            // Only the database file is removed, so the folder (and the log written into it) stays
            // while creation is attempted again.
            File.Delete(Path.Combine(Folder, "mbplus.db"));
            // With argv[0] in the temp folder the script is looked up there, and the test expects
            // it to be absent, so reading it throws FileNotFoundException.
            StartIn(Path.GetTempPath());
            try
            {
                Exception thrown = null;
                // Record.Exception captures the throw inside the Ui.Answer action, so the shown
                // messages are still returned and both can be checked.
                var shown = Ui.Answer(() => thrown = Record.Exception(() => new DataManipulation().CreateDataBaseFile()));
                Assert.IsType<FileNotFoundException>(thrown);
                Assert.StartsWith("An Error occured when creating the database", Assert.Single(shown));
                // The log in the data folder names the missing script file.
                Assert.Contains("mbplusdata.sql", File.ReadAllText(Path.Combine(Folder, "mbplus.log")));
            }
            finally { StartIn(AppDomain.CurrentDomain.BaseDirectory); }
        }

        [Fact]
        public void First_person_is_active_and_PersonName_makes_only_that_person_active()
        {
            DataManipulation dm = NewDatabase();
            // On an empty person table both checks report no person.
            Assert.False(dm.CheckPerson());
            Assert.False(dm.CheckFamilyMember());
            dm.InsertPerson("Ann", "", "");
            dm.InsertPerson("Bob", "", "");
            Assert.True(dm.CheckPerson());
            Assert.True(dm.CheckFamilyMember());
            // Reads each person's ActiveStatus fresh from the database, in the order first person,
            // second person.
            Func<long[]> active = () => new[] { "Ann", "Bob" }.Select(n => new Person(Person.Columns.PersonName, n).ActiveStatus).ToArray();
            // The first person inserted becomes active (1) and the second does not (0).
            Assert.Equal(new long[] { 1, 0 }, active());
            dm.PersonName = "Bob";
            // Setting PersonName makes the named person active and clears the other, so only one
            // is active at a time.
            Assert.Equal(new long[] { 0, 1 }, active());
        }

        [Fact]
        public void The_active_persons_bill_is_chosen_filled_into_the_boxes_and_listed_in_id_order()
        {
            DataManipulation dm = NewDatabase();
            dm.InsertPerson("Ann", "", "");
            dm.InsertPerson("Bob", "", "");
            int lee = AddProvider(dm, "Dr. Lee");
            AddBill(dm, "Ann", lee, "Checkup");
            AddBill(dm, "Bob", lee, "Dental");
            dm.InsertPrescriptionBill((int)PersonId("Ann"), "", "Aspirin", DateTime.Today, 5, 5, lee, "", 0);
            AddBill(dm, "Ann", lee, "X-Ray");

            // With no person chosen, the active (first) person is taken and their bill with the
            // lowest id becomes the current bill.
            dm.CheckNullPersonName();
            Assert.Equal("Ann", dm.PersonName);
            // The current bill is the first person's "Checkup" bill, the first of their two bills.
            Assert.Equal(new MedicalBill(MedicalBill.Columns.ServiceName, "Checkup").MedicalBillId, (long)dm.MedicalBillId);

            TextBox episode = new TextBox(), check = new TextBox(), service = new TextBox(), discounts = new TextBox(), owed = new TextBox();
            ComboBox category = new ComboBox(), provider = new ComboBox(), status = new ComboBox();
            DateTimePicker date = new DateTimePicker { Format = DateTimePickerFormat.Short };
            // The CalculatorBox arguments receive amounts that the test does not check.
            dm.FillMedicalBillData(episode, category, provider, status, check, service, new CalculatorBox(), new CalculatorBox(),
                new CalculatorBox(), new CalculatorBox(), date, new CalculatorBox(), discounts, owed);
            // Category and provider show their names, not their ids, and the owed amount 100.5 is
            // formatted with a dollar sign and two decimals.
            Assert.Equal(new[] { "EP-Checkup", "Doctor Visit", "Dr. Lee", "Open", "101", "Checkup", "$100.50" },
                new Control[] { episode, category, provider, status, check, service, owed }.Select(c => c.Text));
            Assert.Equal(new DateTime(2024, 3, 5), date.Value.Date);

            // One grid column per MedicalBill field, so FillMedicalBillList has a column for each
            // value it writes.
            DBAHDataGridView grid = new DBAHDataGridView { ColumnCount = MedicalBill.Fields.Count };
            new FillGridView().FillMedicalBillList(grid, "Ann");
            // Only the first person's bills appear, in id order, without the second person's; the
            // new-row placeholder is skipped and the service column is found by its field index.
            Assert.Equal(new[] { "Checkup", "X-Ray" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => (string)r.Cells[MedicalBill.Fields.IndexOf(MedicalBill.Fields[MedicalBill.Columns.ServiceName])].Value));

            // The prescription counterpart of CheckNullPersonName picks the active person's
            // prescription before its boxes are filled.
            dm.CheckNullPersonNameForPrescription();
            DBAHComboBox prescriber = new DBAHComboBox();
            dm.FillPrescriptionBillData(service, date, new CalculatorBox(), owed, prescriber, new RichTextBox(), new CalculatorBox());
            // The reused service box now holds the drug name, and the prescriber combo shows the
            // provider's name.
            Assert.Equal(new[] { "Aspirin", "Dr. Lee" }, new[] { service.Text, prescriber.Text });
        }

        [Fact]
        public void General_convertCurrency_keeps_two_decimals_and_the_cents_of_a_large_amount()
        {
            General general = new General();
            // Each amount is rounded to two decimals and padded: 3.456 becomes "$3.46", 12 becomes
            // "$12.00", and 1234567.5 keeps its cents as "$1234567.50".
            Assert.Equal(new[] { "$12.00", "$12.50", "$3.46", "$123456.78", "$1234567.50" },
                new[] { "12", "12.5", "3.456", "123456.78", "1234567.5" }.Select(general.convertCurrency));
            // currency parses the text back to the float with the same value.
            Assert.Equal(123456.78f, general.currency("123456.78"));
        }

        [Fact]
        public void A_provider_on_a_bill_is_not_deleted_and_the_provider_list_starts_blank()
        {
            DataManipulation dm = NewDatabase();
            dm.InsertPerson("Ann", "", "");
            int lee = AddProvider(dm, "Dr. Lee"), kim = AddProvider(dm, "Dr. Kim");
            AddBill(dm, "Ann", lee, "Checkup");

            DBAHComboBox combo = new DBAHComboBox();
            new DropDownListManager().FillProvider(combo);
            // The list starts with a blank entry, then the providers in the order they were added.
            Assert.Equal(new[] { "", "Dr. Lee", "Dr. Kim" }, combo.Items.Cast<string>());
            // The blank entry is selected, so a new form shows no provider chosen.
            Assert.Equal(0, combo.SelectedIndex);

            // The provider used by a bill is refused and the reason is left in ResultMessage.
            Assert.False(dm.DeleteProvider(lee));
            Assert.Equal("The provider is assigned to medical bills", dm.ResultMessage);
            // The unused provider is deleted.
            Assert.True(dm.DeleteProvider(kim));
            // Only the provider on the bill is left in the table.
            Assert.Equal(new long[] { lee }, new ProviderController().FetchAll().Select(p => p.ProviderId));
        }
    }
}
