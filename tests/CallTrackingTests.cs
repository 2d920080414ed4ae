/*
 * Tests the call tracking form on a new database holding one family member, driven through its
 * buttons, grid and fields. Add starts a new call if needed, fills in a random description, a
 * fixed date and a time stepped in with the time box's up button, and presses Enter. The returned
 * description is how the other helpers find that call's grid row. In that row, column 1 holds the
 * date, 2 the time, 3 the description and 4 the notes. Ui.Click returns the text of the message
 * box the click raised, empty when there was none.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BusinessAccessLayer;
using UpDownTimer;
using WindowsApplication9;
using Xunit;

namespace Tests
{
    // The Call Tracking screen (issue 13), driven through its controls, with a family member in the database.
    public class CallTrackingTests
    {
        // A new database (BusinessLayerTests) with one family member and no calls; the screen shown on it.
        static DataManipulation Data()
        {
            // The data folder is wiped and rebuilt, then one person is added so the form has a
            // family member to attach calls to.
            DataManipulation dm = BusinessLayerTests.NewDatabase();
            dm.InsertPerson("Ann", "", "");
            return dm;
        }

        static FrmCallTracking Show(FrmCallTracking f)
        {
            // The form is shown before use, so its controls work as they do on screen.
            f.Show();
            return f;
        }

        static FrmCallTracking Open()
        {
            Data();
            // Only the database state matters here; the DataManipulation returned by Data is not
            // needed.
            return Show(new FrmCallTracking());
        }

        static DataGridView Grid(Form f) { return Ui.Field<DataGridView>(f, "dbahDataGridView1"); }

        // The grid row of the call with this description, or -1.
        static int Row(Form f, string desc)
        {
            // The description cell is compared with Equals on the string, so an empty cell does
            // not throw; the first matching row wins.
            var row = Grid(f).Rows.Cast<DataGridViewRow>().FirstOrDefault(r => desc.Equals(r.Cells[3].Value));
            return row == null ? -1 : row.Index;
        }

        /// <summary>
        /// Only used for descriptions that are in the grid: for a missing one Row gives -1 and
        /// Rows[-1] throws.
        /// </summary>
        static string Cell(Form f, string desc, int column) { return Grid(f).Rows[Row(f, desc)].Cells[column].Value.ToString(); }

        static void Choose(Form f, string desc)
        {
            // Clicking a row loads that call into the form's fields.
            int row = Row(f, desc);
            Ui.ClickRow(Grid(f), row);
        }

        // Steps each field of the time box with its up button, the field picked by a click in it, as a user would.
        static void StepTo(TimerUpDown time, string target)
        {
            var txt = (TextBox)time.Controls["txtTime"];
            // The offsets 0, 3, 6 and 9 are where the hours, minutes, seconds and AM/PM fields
            // start in a time such as "02:30:00 PM".
            foreach (int at in new[] { 0, 3, 6, 9 })
            {
                // A zero-length selection at the field's start, then a click, picks that field as
                // a user's click in it would.
                txt.Select(at, 0);
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(txt, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                // The up button is pressed until the field's two characters match the target's,
                // for example "PM" at offset 9; at most 60 presses, so a field that never matches
                // stops and the check below fails.
                for (int i = 0; i < 60 && time.Text.Substring(at, 2) != target.Substring(at, 2); i++)
                    ((Button)time.Controls["btnup"]).PerformClick();
            }
            // The whole time has to match, which also checks that stepping one field left the
            // others alone.
            Assert.Equal(target, time.Text);
        }

        static string Add(Form f, string time, string notes = "")
        {
            // Eight hex characters of a new Guid keep each description distinct, which finding
            // rows by description needs.
            string desc = "Call " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // With no call shown the form is already in entry mode and New is disabled; otherwise
            // New is pressed to start a blank call.
            if (Ui.Field<Button>(f, "btnNew").Enabled)
                Ui.Click(f, "btnNew");
            Ui.Field<DateTimePicker>(f, "dtCallDate").Value = new DateTime(2024, 3, 5);
            StepTo(Ui.Field<TimerUpDown>(f, "txtCallTime"), time);
            Ui.Field<TextBox>(f, "txtDescription").Text = desc;
            Ui.Field<TextBox>(f, "txtNotes").Text = notes;
            // An empty result means no message box: the call was accepted.
            Assert.Equal("", Ui.Click(f, "btnEnter"));
            return desc;
        }

        [Fact]
        public void OpensInEntryModeWithNoCallsAndListsACallAddedAtATimeSetWithTheButtons()
        {
            Data();
            using (var main = new FrmMain())
            {
                // The call tracking form is opened from the main form's admin button and then
                // found as the last open FrmCallTracking.
                main.Show();
                ((Button)typeof(FrmMain).GetField("TIAdminCallTrackings", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main)).PerformClick();
                using (FrmCallTracking f = Application.OpenForms.OfType<FrmCallTracking>().Last())
                {
                    // With no calls the form opens in entry mode: Enter is enabled and New is not.
                    Assert.True(Ui.Field<Button>(f, "btnEnter").Enabled && !Ui.Field<Button>(f, "btnNew").Enabled);
                    string desc = Add(f, "02:30:00 PM");
                    // The grid shows the date in month/day/year form and the time as the time box
                    // showed it.
                    Assert.Equal(new[] { "3/5/2024", "02:30:00 PM" }, new[] { Cell(f, desc, 1), Cell(f, desc, 2) });
                    // After saving, the form leaves entry mode: New is enabled and Enter is not.
                    Assert.True(Ui.Field<Button>(f, "btnNew").Enabled && !Ui.Field<Button>(f, "btnEnter").Enabled);
                }
            }
        }

        [Fact]
        public void ChoosingACallShowsItsDateAndTime()
        {
            using (var f = Open())
            {
                string first = Add(f, "02:30:00 PM");
                Add(f, "09:05:07 AM");
                // The last call added stays loaded in the time box.
                Assert.Equal("09:05:07 AM", Ui.Field<TimerUpDown>(f, "txtCallTime").Text);
                Choose(f, first);
                // Choosing the first call replaces the time, description and date with its stored
                // values.
                Assert.Equal("02:30:00 PM", Ui.Field<TimerUpDown>(f, "txtCallTime").Text);
                Assert.Equal(first, Ui.Field<TextBox>(f, "txtDescription").Text);
                Assert.Equal(new DateTime(2024, 3, 5), Ui.Field<DateTimePicker>(f, "dtCallDate").Value.Date);
            }
        }

        [Fact]
        public void EditingTheNotesStoresThem()
        {
            string desc;
            using (var f = Open())
            {
                desc = Add(f, "02:30:00 PM", "first");
                Add(f, "03:00:00 PM");
                Choose(f, desc);
                Ui.Click(f, "btnEdit");
                Ui.Field<TextBox>(f, "txtNotes").Text = "asked about the claim";
                Ui.Click(f, "btnEnter");
            }
            // A new form reads the calls from the database, so the check below shows the edit was
            // stored and not only displayed.
            using (var f = Show(new FrmCallTracking()))
            {
                Assert.Equal("asked about the claim", Cell(f, desc, 4));
                // Editing the notes left the stored time unchanged.
                Assert.Equal("02:30:00 PM", Cell(f, desc, 2));
            }
        }

        [Fact]
        public void ACallWithNoDescriptionIsRefused()
        {
            using (var f = Open())
            {
                Add(f, "02:30:00 PM");
                int rows = Grid(f).Rows.Count;
                Ui.Click(f, "btnNew");
                // A description of only a space counts as no description.
                Ui.Field<TextBox>(f, "txtDescription").Text = " ";
                Assert.Equal("Please Insert a Valid Call Description", Ui.Click(f, "btnEnter"));
                // The refused call adds no row.
                Assert.Equal(rows, Grid(f).Rows.Count);
            }
        }

        [Fact]
        public void DeletingACallRemovesItAndTheLastOneLeavesEntryMode()
        {
            DataManipulation dm = Data();
            using (var f = Show(new FrmCallTracking()))
            {
                string first = Add(f, "02:30:00 PM"), second = Add(f, "03:00:00 PM");
                Choose(f, second);
                Ui.Click(f, "btnDelete");
                // After a delete the chosen call's row is gone and the remaining call is loaded.
                Assert.Equal(-1, Row(f, second));
                Assert.Equal(first, Ui.Field<TextBox>(f, "txtDescription").Text);
                // Nothing needs choosing: the remaining call is already loaded and is deleted
                // next.
                Ui.Click(f, "btnDelete");
                Assert.Equal(-1, Row(f, first));
                // With the last call deleted, the database holds no calls.
                Assert.False(dm.CheckCallTracking());
                // With no calls left, the form is back in entry mode.
                Assert.True(Ui.Field<Button>(f, "btnEnter").Enabled && !Ui.Field<Button>(f, "btnNew").Enabled);
            }
        }
    }
}
