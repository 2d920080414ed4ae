/*
 * Exercises the family members screen on a freshly created database. Its private controls and
 * handlers are reached by reflection, and its buttons are pressed through Ui.Answer, which returns
 * the messages each press brings up. Tests open the screen directly or from a main window, then
 * add members by pressing New, typing a name and pressing Enter. They check the grid, the person
 * and insurance tables read back through the controllers, and the active member's name kept by
 * DataManipulation. Dispose closes every open FrmMain, and this screen is among them because
 * FrmFamilyMembers derives from FrmMain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BusinessAccessLayer;
using Calculator;
using LanteLio;
using WindowsApplication9;
using Xunit;

namespace Tests
{
    // The Family Members screen as a new user meets it: each test starts on a new database and works the screen through
    // its fields, buttons and grid clicks.
    public class FrmFamilyMembersTests : IDisposable
    {
        /// <summary>
        /// Non-public instance members, since the screen's controls and handlers are private fields
        /// and methods.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own new database, made
        /// before any form opens; the same object later reads back the active member's name.
        /// </summary>
        readonly DataManipulation data = BusinessLayerTests.NewDatabase();
        FrmFamilyMembers form;

        public void Dispose()
        {
            // ToList takes a copy first, because disposing a form removes it from
            // Application.OpenForms while that collection would still be being walked.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is FrmMain).ToList())
                f.Dispose();
        }

        /// <summary>
        /// Reads a private field of the open screen by name; a misspelt name makes GetField return
        /// null and the call throw.
        /// </summary>
        T Get<T>(string name) { return (T)typeof(FrmFamilyMembers).GetField(name, Any).GetValue(form); }

        /// <summary>
        /// Presses a button by name and returns the messages the press showed.
        /// </summary>
        List<string> Press(string button) { return Ui.Answer(Get<Button>(button).PerformClick); }

        void Choose(string grid, int row)
        {
            // Selects the grid row as a user click would, which loads that row into the screen's
            // fields.
            Ui.ClickRow(Get<DataGridView>(grid), row);
        }

        void Open()
        {
            form = new FrmFamilyMembers();
            form.Show();
        }

        void Add(string name)
        {
            // New clears the fields, the name is typed, and Enter must store the member without
            // any message; a message here fails the test at once.
            Get<Button>("btnNew").PerformClick();
            Get<TextBox>("txtPersonName").Text = name;
            Assert.Empty(Press("btnEnter"));
        }

        /// <summary>
        /// Every row of the person table, in the order FetchAll returns them.
        /// </summary>
        static List<Person> People() { return new PersonController().FetchAll().Cast<Person>().ToList(); }

        static List<string> Shown(FrmMain main, string task)
        {
            // Invokes a click handler by name with a null sender and empty arguments; the lookup
            // is on FrmMain, so inherited handlers are found when the instance is the family
            // members screen.
            return Ui.Answer(() => typeof(FrmMain).GetMethod(task, Any).Invoke(main, new object[] { null, EventArgs.Empty }));
        }

        [Fact]
        public void OpensFromTheMainWindowWithNoMembersInEntryMode()
        {
            var main = new FrmMain();
            main.Show();
            // With no members yet, the main window opens the screen without a message, ready for
            // entry: Enter on, New and the insurer's New off, and the name editable.
            Assert.Empty(Shown(main, "TIAdminFamilyMember_Click"));
            form = Application.OpenForms.OfType<FrmFamilyMembers>().Single();
            Assert.Equal("Medical Bills Plus - Family Members Entry", form.Text);
            Assert.True(Get<Button>("btnEnter").Enabled);
            Assert.False(Get<Button>("btnNew").Enabled);
            Assert.False(Get<TextBox>("txtPersonName").ReadOnly);
            Assert.False(Get<Button>("btnInsNew").Enabled);
        }

        [Fact]
        public void AddingAnnThenBobListsBothAndAnnIsActive()
        {
            Open();
            Add("Ann");
            Add("Bob");
            // The grid's trailing new row is skipped, and cell 1 holds the name.
            var rows = Get<DataGridView>("dbahDataGridView1").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow);
            Assert.Equal(new[] { "Ann", "Bob" }, rows.Select(r => r.Cells[1].Value));
            // The first member added becomes active (status 1), and later ones stay inactive (0).
            Assert.Equal(new long[] { 1, 0 }, People().Select(p => p.ActiveStatus));
            Assert.Equal("Ann", data.PersonName);
        }

        [Fact]
        public void SelectFamilyMembersListsThePeopleAsAddedRenamedAndDeletedHere()
        {
            Open();
            Add("Ann");
            // Select Family Members is opened between changes, so each later popup must be built
            // from the members as they are at that moment.
            Shown(form, "taskItem13_Click_1");
            Add("Bob");
            Get<Button>("btnEdit").PerformClick();
            Get<TextBox>("txtPersonName").Text = "Rob";
            Assert.Empty(Press("btnEnter"));
            Shown(form, "taskItem13_Click_1");
            Assert.Equal(new[] { "Ann", "Rob" }, FrmMainTests.Popup(form, "popupMenu").MenuItems.Select(i => i.Text));
            // Choosing the renamed member in the popup makes it the only active person.
            FrmMainTests.Choose(form, "popupMenu", "Rob");
            Assert.Equal("Rob", People().Single(p => p.ActiveStatus == 1).PersonName);
            // Row 0 is deleted next, which must leave only the renamed member in the next popup.
            Choose("dbahDataGridView1", 0);
            Assert.Empty(Press("btnDelete"));
            Shown(form, "taskItem13_Click_1");
            Assert.Equal(new[] { "Rob" }, FrmMainTests.Popup(form, "popupMenu").MenuItems.Select(i => i.Text));
        }

        [Fact]
        public void EditingBobsMedicalHistoryStoresIt()
        {
            Open();
            Add("Ann");
            Add("Bob");
            Choose("dbahDataGridView1", 1);
            Assert.Equal("Bob", Get<TextBox>("txtPersonName").Text);
            Get<Button>("btnEdit").PerformClick();
            // MainEditMode is declared on FrmMain and inherited here; it is true from Edit until a
            // successful Enter.
            FieldInfo editing = typeof(FrmMain).GetField("MainEditMode", Any);
            Assert.True((bool)editing.GetValue(form));
            Get<TextBox>("txtMedicalHistory").Text = "asthma";
            Assert.Empty(Press("btnEnter"));
            Assert.False((bool)editing.GetValue(form));
            // Only the edited second member gets the history; the first keeps an empty string.
            Assert.Equal(new[] { "", "asthma" }, People().Select(p => p.MedicalHistory));
        }

        [Fact]
        public void AMemberWithNoNameIsRefused()
        {
            Open();
            // A name of only spaces counts as empty: Enter shows one refusal, stores nothing and
            // stays enabled for another try.
            Get<TextBox>("txtPersonName").Text = "  ";
            Assert.Equal(new[] { "Please Insert a Valid Family Member Name" }, Press("btnEnter"));
            Assert.Empty(People());
            Assert.True(Get<Button>("btnEnter").Enabled);
        }

        [Fact]
        public void LinkingAnInsurerPrefillsItsAmountsAndTheSameOneTwiceIsRefused()
        {
            // The insurer is stored with a deductible of 500 and a maximum out of pocket of
            // 2000.5, which the link fields must show prefilled as "500.00" and "2000.50".
            data.InsertInsurance("Acme", "", "", "", "", "", "", "", "", "", "", 500, 2000.5f, 20, 0, 0, 0);
            Open();
            Add("Ann");
            Get<Button>("btnInsNew").PerformClick();
            ComboBox insurer = Get<ComboBox>("cmbInsurance");
            insurer.SelectedIndex = insurer.Items.IndexOf("Acme");
            Assert.Equal("500.00", Get<CalculatorBox>("txtDeductible").Text);
            Assert.Equal("2000.50", Get<CalculatorBox>("txtMaxOutOfPocket").Text);
            // The copay is typed with a currency sign and must be stored as 25.
            Get<CalculatorBox>("txtCopay").Text = "$25.00";
            Assert.Empty(Press("btnInsEnter"));
            PersonInsurance link = new PersonInsuranceController().FetchAll().Single();
            Assert.Equal(new float?[] { 500, 2000.5f, 25 }, new[] { link.Deductible, link.MaxOutOfPocket, link.Copay });
            Assert.Equal(People()[0].PersonId, link.PersonId);

            Get<Button>("btnInsNew").PerformClick();
            insurer.SelectedIndex = insurer.Items.IndexOf("Acme");
            // Linking the same insurer to the same member again is refused with a message, and
            // Cancel then leaves insurance entry.
            Assert.Equal(new[] { "The insurance is already assigned to the family member" }, Press("btnInsEnter"));
            Get<Button>("btnInsCancel").PerformClick();
            // Keeping its own insurer while editing a link is no duplicate.
            Get<Button>("btnInsEdit").PerformClick();
            // Only the copay changes, so the single link row must be updated to 30 rather than a
            // second row added.
            Get<CalculatorBox>("txtCopay").Text = "$30.00";
            Assert.Empty(Press("btnInsEnter"));
            Assert.Equal(30, new PersonInsuranceController().FetchAll().Single().Copay);
        }

        [Fact]
        public void AnInsuranceBillsUseIsKeptWithTheMessageAndAnUnusedOneIsRemoved()
        {
            data.InsertInsurance("Acme", "", "", "", "", "", "", "", "", "", "", 500, 2000, 20, 0, 0, 0);
            data.InsertInsurance("Best", "", "", "", "", "", "", "", "", "", "", 100, 900, 10, 0, 0, 0);
            Open();
            Add("Ann");
            // The ids are read back by name because the rows are inserted directly through
            // DataManipulation.
            int ann = (int)People()[0].PersonId, acme = (int)new Insurance(Insurance.Columns.InsuranceName, "Acme").InsuranceId;
            data.InsertPersonInsurance(ann, acme, 500, 2000, 20, true);
            data.InsertPersonInsurance(ann, (int)new Insurance(Insurance.Columns.InsuranceName, "Best").InsuranceId, 100, 900, 10, false);
            data.InsertMedicalBill(ann, 0, "", 0, "", 0, DateTime.Today, "Checkup", 100, 0, "", 0, 0, 0, 0, 0, 0, 0, 100, "");
            int bill = (int)new MedicalBill(MedicalBill.Columns.PersonId, ann).MedicalBillId;
            // The bill names the first link's insurer, which puts that link in use; the second
            // link has no bill.
            data.InsertMedicalBillInsurance(bill, ann, acme, "", 100, 0, 100, 0, 0, 0, 0, 80, 80, DateTime.Today, "", "");
            // Choosing the member loads its links, and the link selected for the first delete is
            // the one the bill uses, so that delete is refused.
            Choose("dbahDataGridView1", 0);
            Assert.Equal(new[] { "The family member insurance is assigned to medical bills" }, Press("btnInsDelete"));
            // Row 1 of the insurance grid is the unused link; deleting it succeeds and leaves only
            // the used one.
            Choose("dbahDataGridView2", 1);
            Assert.Empty(Press("btnInsDelete"));
            Assert.Equal(new long[] { acme }, new PersonInsuranceController().FetchAll().Select(l => l.InsuranceId));
        }

        [Fact]
        public void ARowClickedDuringAnInsuranceEntryIsNotLeftHighlightedForDelete()
        {
            data.InsertInsurance("Acme", "", "", "", "", "", "", "", "", "", "", 500, 2000, 20, 0, 0, 0);
            Open();
            Add("Ann");
            Add("Ben");
            Add("Carl");
            // The middle member is selected before insurance entry starts; the click on the third
            // row during entry must not move the selection, so the later delete removes the middle
            // member.
            Choose("dbahDataGridView1", 1);
            Get<Button>("btnInsNew").PerformClick();
            ComboBox insurer = Get<ComboBox>("cmbInsurance");
            insurer.SelectedIndex = insurer.Items.IndexOf("Acme");
            Choose("dbahDataGridView1", 2);
            Assert.Empty(Press("btnInsEnter"));
            Assert.Equal(new[] { 1 }, Get<DataGridView>("dbahDataGridView1").SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
            Assert.Empty(Press("btnDelete"));
            Assert.Equal(new[] { "Ann", "Carl" }, People().Select(p => p.PersonName));
        }

        [Fact]
        public void DeletingBobRemovesHim()
        {
            Open();
            Add("Ann");
            Add("Bob");
            Choose("dbahDataGridView1", 1);
            Assert.Empty(Press("btnDelete"));
            Assert.Equal(new[] { "Ann" }, People().Select(p => p.PersonName));
            Assert.Equal("Ann", Get<TextBox>("txtPersonName").Text);
        }

        [Fact]
        public void DeletingTheFirstOfThreeMembersShowsTheNextOneAndMakesItActive()
        {
            Open();
            Add("Ann");
            Add("Bob");
            Add("Cid");
            // Deleting row 0 of three: the next member moves to row 0 and becomes active both in
            // the table and in DataManipulation, and its name fills the field.
            Choose("dbahDataGridView1", 0);
            Assert.Empty(Press("btnDelete"));
            Assert.Equal(1, People().Single(p => p.PersonName == "Bob").ActiveStatus);
            Assert.Equal("Bob", data.PersonName);
            Assert.Equal(new[] { 0 }, Get<DataGridView>("dbahDataGridView1").SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
            Assert.Equal("Bob", Get<TextBox>("txtPersonName").Text);
        }

        [Fact]
        public void DeletingAnnWithAMedicalBillIsRefusedWithTheMessage()
        {
            Open();
            Add("Ann");
            // A bill for the member makes Delete refuse with a message, and the person row stays.
            data.InsertMedicalBill((int)People()[0].PersonId, 0, "", 0, "", 0, DateTime.Today, "Checkup", 100, 0, "", 0, 0, 0, 0, 0, 0, 0, 100, "");
            Assert.Equal(new[] { "The family member is assigned to medical bills" }, Press("btnDelete"));
            Assert.Single(People());
        }

        [Fact]
        public void OnceAMemberExistsTheOtherScreensOpen()
        {
            var main = new FrmMain();
            main.Show();
            // Before any member exists, the providers task shows a single message about family
            // members and opens no FrmProviders; once one is added, it opens exactly one.
            Assert.Contains("family members", Assert.Single(Shown(main, "TIAdminProvider_Click")));
            Assert.Empty(Application.OpenForms.OfType<FrmProviders>());
            Open();
            Add("Ann");
            Shown(main, "TIAdminProvider_Click");
            Assert.Single(Application.OpenForms.OfType<FrmProviders>());
        }
    }
}
