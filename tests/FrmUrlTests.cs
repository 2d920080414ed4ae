/*
 * Tests open the link editor through the main window's "MyLinkAdd_Click" handler and drive it by
 * its control names, much as a user would. Links are seeded with DataManipulation.InsertUrl before
 * the dialog opens. Manage runs each session inside Ui.CloseModals, hands the FrmUrl to the test's
 * callback and then closes it. After the dialog closes, the tests check the stored Url rows,
 * DataManipulation.URL or the item texts of the main window's "PopupMyLink" menu, which MyLinks
 * reads.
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
    /// <summary>
    /// The My Links editor (issue 16), opened as a user opens it: the main window's "Manage Links" handler.
    /// </summary>
    public class FrmUrlTests
    {
        // Opens the dialog from f and runs `use` on it while it is up, then closes it.
        static void Manage(FrmMain f, Action<FrmUrl> use)
        {
            // A main window closed before (not by CloseItem) may have left a quit message that would end ShowDialog at once.
            Application.DoEvents();
            // Records whether a FrmUrl actually came up, so a handler that opens no dialog, or a
            // different one, fails the assertion below instead of passing with no checks run.
            bool shown = false;
            Ui.CloseModals(() => FrmMainTests.Click(f, "MyLinkAdd_Click"), d =>
            {
                FrmUrl u = d as FrmUrl;
                // Modal windows other than FrmUrl are passed over here without running the test's
                // callback on them.
                if (u == null) return;
                shown = true;
                use(u);
                // Closing the dialog after the callback ends the modal session the click started,
                // so the test resumes after Ui.CloseModals.
                u.Close();
            });
            Assert.True(shown);
        }

        static DataGridView Grid(FrmUrl u) { return (DataGridView)u.Controls["dbahDataGridView1"]; }

        /// <summary>
        /// Takes column 1 of each row, which the assertions compare with link names in insertion
        /// order, and drops null values such as the grid's blank new-row line, so only saved names
        /// remain.
        /// </summary>
        static string[] Listed(FrmUrl u) { return Grid(u).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value as string).Where(s => s != null).ToArray(); }

        static void Press(FrmUrl u, string button) { ((Button)u.Controls[button]).PerformClick(); }

        static void Type(FrmUrl u, string name, string address) { u.Controls["txtUrlName"].Text = name; u.Controls["txtUrl"].Text = address; }

        /// <summary>
        /// The popup's item texts come back in menu order, and the tests expect "Manage Links"
        /// first, followed by the link names in the order they were stored.
        /// </summary>
        static string[] MyLinks(FrmMain f) { return FrmMainTests.Popup(f, "PopupMyLink").MenuItems.Select(i => i.Text).ToArray(); }

        [Fact]
        public void Manage_Links_lists_the_saved_links_and_shows_the_first()
        {
            using (FrmMain f = FrmMainTests.Start())
            {
                // Both links are stored before the dialog opens, so the editor must load them
                // itself: the grid shows them in insertion order and the address box shows the
                // first one, Lab.
                new DataManipulation().InsertUrl("Lab", "http://lab.example/");
                new DataManipulation().InsertUrl("Pharmacy", "http://pharmacy.example/");
                Manage(f, u =>
                {
                    Assert.Equal(new[] { "Lab", "Pharmacy" }, Listed(u));
                    Assert.Equal("http://lab.example/", u.Controls["txtUrl"].Text);
                });
            }
        }

        [Fact]
        public void A_new_link_is_listed_and_the_rebuilt_My_Links_popup_shows_it()
        {
            using (FrmMain f = FrmMainTests.Start())
            {
                new DataManipulation().InsertUrl("Lab", "http://lab.example/");
                // The popup is read after this click, and again after the editor closes, so the
                // second read shows whether adding a link rebuilt the menu.
                FrmMainTests.Click(f, "taskItem20_Click");
                Assert.Equal(new[] { "Manage Links", "Lab" }, MyLinks(f));
                Manage(f, u =>
                {
                    // The order matters: New starts an entry, Type fills the name and address
                    // boxes, and Enter saves it, after which the grid lists the new link after the
                    // existing one.
                    Press(u, "btnNew");
                    Type(u, "Clinic", "http://clinic.example/");
                    Press(u, "btnEnter");
                    Assert.Equal(new[] { "Lab", "Clinic" }, Listed(u));
                });
                Assert.Equal(new[] { "Manage Links", "Lab", "Clinic" }, MyLinks(f));
            }
        }

        [Fact]
        public void An_edited_address_is_stored_and_choosing_the_link_makes_it_the_URL()
        {
            using (FrmMain f = FrmMainTests.Start())
            {
                new DataManipulation().InsertUrl("Clinic", "http://old.example/");
                Manage(f, u =>
                {
                    Press(u, "btnEdit");
                    Type(u, "Clinic", "http://clinic.example/");
                    Press(u, "btnEnter");
                });
                // Looking the Url up by name confirms the edited address replaced the old one in
                // storage, and choosing the popup item must then copy that address into
                // DataManipulation.URL.
                Assert.Equal("http://clinic.example/", new Url(Url.Columns.UrlName, "Clinic").UrlX);
                FrmMainTests.Choose(f, "PopupMyLink", "Clinic");
                Assert.Equal("http://clinic.example/", new DataManipulation().URL);
            }
        }

        [Fact]
        public void A_link_with_no_name_is_refused()
        {
            using (FrmMain f = FrmMainTests.Start())
                Manage(f, u =>
                {
                    // A name of a single space counts as no name, and Ui.Answer collects the
                    // message boxes raised by the press, of which exactly one is expected and
                    // nothing is stored.
                    Type(u, " ", "http://clinic.example/");
                    Assert.StartsWith("Please Insert a Valid Link Name", Ui.Answer(() => Press(u, "btnEnter")).Single());
                    Assert.Empty(new UrlController().FetchAll());
                });
        }

        [Fact]
        public void Deleting_the_chosen_link_removes_it_from_the_list_and_the_popup()
        {
            using (FrmMain f = FrmMainTests.Start())
            {
                new DataManipulation().InsertUrl("Lab", "http://lab.example/");
                new DataManipulation().InsertUrl("Clinic", "http://clinic.example/");
                FrmMainTests.Click(f, "taskItem20_Click");
                Manage(f, u =>
                {
                    // Row 1 is Clinic, the second link inserted; deleting it leaves only Lab in
                    // both the grid and the rebuilt popup.
                    Ui.ClickRow(Grid(u), 1);
                    Press(u, "btnDelete");
                    Assert.Equal(new[] { "Lab" }, Listed(u));
                });
                Assert.Equal(new[] { "Manage Links", "Lab" }, MyLinks(f));
            }
        }
    }
}
