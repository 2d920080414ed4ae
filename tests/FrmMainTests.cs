/*
 * Checks the main window's tasks by invoking FrmMain's private handlers and choosing its popup
 * items through reflection, each test on a database created by BusinessLayerTests.NewDatabase.
 * Modal windows are closed through Answer: message boxes get the next queued button, and file
 * dialogs get a file name typed and their Open/Save button pressed. Databases sit in the
 * MedicalBillsPlus folder under local application data, where the tests look for created and
 * backed-up files. The user connection string shows which database is open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BusinessAccessLayer;
using LanteLio;
using MenuControls;
using SubSonic;
using WindowsApplication9;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main window's jobs (issue 7) through FrmMain's own handlers, each on a database made as on a first start.
    /// </summary>
    public class FrmMainTests
    {
        /// <summary>
        /// Public and non-public instance members, used both for FrmMain's handlers and for the
        /// file dialog's internal fields.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// The data folder where the default database, and files named by a bare name in the
        /// dialogs, end up.
        /// </summary>
        static readonly string Data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MedicalBillsPlus");

        // Starts as Program.Main does on a new machine (trial check, then the database) and returns the main window.
        internal static FrmMain Start()
        {
            BusinessLayerTests.NewDatabase();
            return new FrmMain();
        }

        /// <summary>
        /// Calls a click handler by name, with the window as sender.
        /// </summary>
        internal static void Click(FrmMain f, string handler) { typeof(FrmMain).GetMethod(handler, Any).Invoke(f, new object[] { f, EventArgs.Empty }); }

        internal static FlatPopupMenu Popup(FrmMain f, string field) { return (FlatPopupMenu)typeof(FrmMain).GetField(field, Any).GetValue(f); }

        /// <summary>
        /// NotifyClickEvent runs the item's click handlers as choosing it would; Single fails if no
        /// item, or more than one, carries that text.
        /// </summary>
        internal static void Choose(FrmMain f, string popup, string text) { Popup(f, popup).MenuItems.Single(i => i.Text == text).NotifyClickEvent(); }

        /// <summary>
        /// Name of the one person whose active_status is 1; Single throws if none or several are
        /// active.
        /// </summary>
        static string Active() { return new PersonController().FetchByQuery(new Query("person").WHERE("active_status", 1)).Single().PersonName; }

        /// <summary>
        /// The user-scoped connection string, which names the database file the program opens.
        /// </summary>
        static string Db() { return ElsaVio.Properties.Settings.Default.UserConnectionString; }

        // Runs `run`: a file dialog gets `file` typed and its Open/Save button pressed, message boxes the next of `answers`
        // (the button is pressed after the timer's tick, so that the overwrite question it may ask is answered too); returns
        // what each showed.
        static List<string> Answer(Action run, string file, params DialogResult[] answers)
        {
            var queue = new Queue<DialogResult>(answers);
            return Ui.CloseModals(run, d =>
            {
                // A modal with a msgbox_text field is a message box and gets the next queued
                // answer; Dequeue throws if the run shows more boxes than answers were given.
                if (d.GetType().GetField("msgbox_text", Any) != null) { d.DialogResult = queue.Dequeue(); return; }
                // Any other modal is a file dialog's form, whose owner field holds the FileDialog;
                // its private file name box and Open/Save button are reached by reflection.
                object dialog = d.GetType().GetField("owner", Any).GetValue(d);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = file;
                d.BeginInvoke(new Action(((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog)).PerformClick));
            });
        }

        [Fact]
        public void Select_Family_Members_asks_for_them_first_then_makes_the_chosen_one_active()
        {
            using (FrmMain f = Start())
            {
                // With no members, the task only asks for them first; once two exist, it lists
                // them in insertion order.
                Assert.StartsWith("You will need to first enter your family members", Ui.Answer(() => Click(f, "taskItem13_Click_1")).Single());
                DataManipulation dm = new DataManipulation();
                dm.InsertPerson("Ann", "", "");
                dm.InsertPerson("Bob", "", "");
                Click(f, "taskItem13_Click_1");
                Assert.Equal(new[] { "Ann", "Bob" }, Popup(f, "popupMenu").MenuItems.Select(i => i.Text));
                Choose(f, "popupMenu", "Bob");
                Assert.Equal("Bob", Active());
                // Opening and then closing a report from the reports popup must leave the chosen
                // member active.
                Click(f, "taskItem9_Click_1");
                Choose(f, "PopUpRptBills", "Medical Bill List");
                Application.OpenForms.OfType<FilterReport>().Single().Close();
                Assert.Equal("Bob", Active());
            }
        }

        [Fact]
        public void Database_makes_opens_and_backs_up_databases_in_the_data_folder_and_the_next_start_keeps_them()
        {
            using (FrmMain f = Start())
            {
                // Ann and her insurer follow deleted rows, so their ids are 2.
                DataManipulation dm = new DataManipulation();
                foreach (string name in new[] { "Old", "Ann" })
                {
                    dm.InsertPerson(name, "", "");
                    dm.InsertInsurance(name + " Ins", "", "", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0, 0);
                }
                new PersonController().Delete(1);
                new InsuranceController().Delete(1);
                // The link on person 2 and insurer 2 is checked in the new database by names, so
                // the check holds whatever ids the copied rows get.
                dm.InsertPersonInsurance(2, 2, 0, 0, 0, true);
                Click(f, "taskItem4_Click");
                Assert.Equal(new[] { "New DataBase", "BackUp DataBase", "Open DataBase" }, Popup(f, "PopupMenuDatabase").MenuItems.Select(i => i.Text));
                // With no entry assembly (the test domain) Application.Restart throws, logged, instead of starting a process.
                Assert.Null(Assembly.GetEntryAssembly());
                // New, copying the family members over and opening it; a bare name lands in the folder the dialog starts in.
                Answer(() => Choose(f, "PopupMenuDatabase", "New DataBase"), "new.db", DialogResult.Yes, DialogResult.Yes);
                // The file appears in the data folder, and CreateDataBaseFile then opens whichever
                // database the settings name, which must now be the new one.
                Assert.True(File.Exists(Path.Combine(Data, "new.db")));
                new DataManipulation().CreateDataBaseFile();
                Assert.EndsWith("new.db", Db());
                Assert.Equal("Ann", new PersonController().FetchAll().Single().PersonName);
                PersonInsurance link = new PersonInsuranceController().FetchAll().Single();
                Assert.Equal("Ann Ann Ins", new Person(link.PersonId).PersonName + " " + new Insurance(link.InsuranceId).InsuranceName);
                // Opening switches the settings back to the default database, and no message box
                // is expected, so no answers are queued.
                Answer(() => Choose(f, "PopupMenuDatabase", "Open DataBase"), "mbplus.db");
                new DataManipulation().CreateDataBaseFile();
                Assert.EndsWith("mbplus.db", Db());
                string bak = Path.Combine(Data, "bak.db");
                Answer(() => Choose(f, "PopupMenuDatabase", "BackUp DataBase"), bak);
                // The backup must be a byte-for-byte copy of the open database.
                Assert.Equal(File.ReadAllBytes(Path.Combine(Data, "mbplus.db")), File.ReadAllBytes(bak));
            }
        }

        [Fact]
        public void BackUp_DataBase_onto_a_file_that_exists_writes_over_it_once_the_user_agrees_and_not_onto_the_open_database()
        {
            using (FrmMain f = Start())
            {
                string bak = Path.Combine(Data, "bak.db"), db = Path.Combine(Data, "mbplus.db");
                // A file with other content already exists, so the OK answer agrees to write over
                // it, and it must then equal the database.
                File.WriteAllText(bak, "old");
                Click(f, "taskItem4_Click");
                Answer(() => Choose(f, "PopupMenuDatabase", "BackUp DataBase"), bak, DialogResult.OK);
                Assert.Equal(File.ReadAllBytes(db), File.ReadAllBytes(bak));
                byte[] stored = File.ReadAllBytes(db);
                // Backing up onto the open database itself is refused, with the last message
                // giving the reason, and the database's bytes stay unchanged.
                Assert.Equal("An Error occured when backing up the database, error:The backup file is the open database",
                    Answer(() => Choose(f, "PopupMenuDatabase", "BackUp DataBase"), db, DialogResult.OK, DialogResult.OK).Last());
                Assert.Equal(stored, File.ReadAllBytes(db));
            }
        }

        [Fact]
        public void The_help_file_ships_where_Help_Context_and_Help_open_it()
        {
            using (FrmMain f = Start())
                Assert.Equal("ITSF", Encoding.ASCII.GetString(File.ReadAllBytes(Application.StartupPath + "/App_Data/mbplus.chm"), 0, 4));
        }

        [Fact]
        public void About_shows_FrmAbout_and_Exit_on_a_screen_ends_the_program()
        {
            FrmMain f = Start();
            // About shows one window, whose text begins with the about title.
            Assert.StartsWith("About ElsaVio", Ui.Answer(() => Click(f, "taskItem3_Click_1")).Single());
            // The empty texts are the context menu's separators.
            Assert.Equal(new[] { "New Database", "Open Database", "Back Up Database", "", "About...", "Help", "", "Exit" },
                f.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
            f.Show();
            // Opening a screen hides the main window rather than closing it.
            Click(f, "TIAdminFamilyMember_Click");
            Assert.False(f.Visible);
            FrmMain screen = Application.OpenForms.OfType<FrmFamilyMembers>().Single();
            // Exit is the last item; after DoEvents, both the screen and the hidden main window
            // must be disposed.
            screen.ContextMenuStrip.Items.Cast<ToolStripItem>().Last().PerformClick();
            Application.DoEvents();
            Assert.True(screen.IsDisposed && f.IsDisposed);
        }
    }
}
