/*
 * Tests drive the insurer screen through its named controls, with each test starting from a fresh
 * database that holds one family member. Open and Data reset the database before a form is built,
 * and Set writes name/value pairs into controls. Rows finds grid rows by cell text, and Choose
 * clicks the first match. AddInsurer and AddAddress run the New, fill, Enter sequence and assert
 * that Ui.Click returned an empty string, meaning no message was shown. Results are checked
 * against both the form's labels and grids and the stored Insurance, InsuranceAddress and
 * person-insurance rows.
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
    // The Insurance screen (issue 12), driven through its controls, each test on a new database with a family member.
    public class InsuranceScreenTests
    {
        /// <summary>
        /// A single DataManipulation serves every test; the database it writes to is replaced by
        /// Data at the start of each test.
        /// </summary>
        static readonly DataManipulation dm = new DataManipulation();

        static FrmInsurance Open()
        {
            // Data runs before the form is constructed, so the form starts on the new database
            // rather than on rows left by an earlier test.
            Data();
            var form = new FrmInsurance();
            form.Show();
            return form;
        }

        // A new database (BusinessLayerTests.NewDatabase) with one family member.
        static void Data()
        {
            BusinessLayerTests.NewDatabase();
            // Ann is the member that DeletingAnInsurerAFamilyMemberHasIsRefused links to an
            // insurer to block its deletion.
            dm.InsertPerson("Ann", "", "");
        }

        /// <summary>
        /// Arguments alternate between control name and text, so Set(f, "txtCity", "Albany",
        /// "txtPhone", "555-0100") sets two controls, in order.
        /// </summary>
        static void Set(Form f, params string[] nameValues)
        {
            for (int i = 0; i < nameValues.Length; i += 2)
                Ui.Field<Control>(f, nameValues[i]).Text = nameValues[i + 1];
        }

        // The grid rows (the blank last row left out) that show `text`, and choosing the first of them.
        static int[] Rows(Form f, string grid, string text)
        {
            var g = Ui.Field<DataGridView>(f, grid);
            // The last row is skipped as the new-row line, and string.Equals(object) is false for
            // any non-string cell value, so only cells holding exactly this text match.
            return g.Rows.Cast<DataGridViewRow>().Where(r => r.Index < g.Rows.Count - 1 && r.Cells.Cast<DataGridViewCell>().Any(c => text.Equals(c.Value))).Select(r => r.Index).ToArray();
        }

        static void Choose(Form f, string grid, string text)
        {
            var g = Ui.Field<DataGridView>(f, grid);
            // The first matching row is clicked; with no match, indexing the empty array throws
            // IndexOutOfRangeException and fails the test.
            int row = Rows(f, grid, text)[0];
            Ui.ClickRow(g, row);
        }

        // With no insurer yet the screen opens in entry mode, New disabled.
        static void New(Form f)
        {
            // Clicking New only when it is enabled lets the same helper serve both the first
            // insurer and every later one.
            if (Ui.Field<Button>(f, "btnNew").Enabled)
                Ui.Click(f, "btnNew");
        }

        static string AddInsurer(Form f, string name, params string[] nameValues)
        {
            New(f);
            Set(f, "txtInsuranceName", name);
            Set(f, nameValues);
            // Ui.Click returns the message text the click raised, as the refused-name test shows,
            // and an empty string here means the insurer was saved without complaint.
            Assert.Equal("", Ui.Click(f, "btnEnter"));
            return name;
        }

        static void AddAddress(Form f, string name, string phone)
        {
            Ui.Click(f, "btnAddrNew");
            Set(f, "txtAddrName", name, "txtAddrPhone", phone, "txtAddrMemo", "claims");
            Assert.Equal("", Ui.Click(f, "btnAddrEnter"));
        }

        /// <summary>
        /// A lookup by a name with no stored row yields InsuranceId 0, which the delete tests use
        /// to mean the insurer is gone.
        /// </summary>
        static Insurance Stored(string name) { return new Insurance(Insurance.Columns.InsuranceName, name); }

        [Fact]
        public void OpensFromTheMainWindowAndAddsAnInsurerWithItsAmounts()
        {
            Data();
            using (var main = new FrmMain())
            {
                main.Show();
                ((Button)typeof(FrmMain).GetField("TIAdminInsurances", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main)).PerformClick();
                using (FrmInsurance f = Application.OpenForms.OfType<FrmInsurance>().Last())
                {
                    Assert.False(main.Visible);
                    string name = AddInsurer(f, "Blue Cross", "txtCity", "Albany", "txtStdDeductible", "$500.00", "txtFmlyMaxOutOfPocket", "$4000.00", "txtStdCopay", "$20.00");
                    int row = Rows(f, "dbahDataGridView1", name).Single();
                    // Grid columns 1, 3, 12 and 14 hold name, city, standard deductible and
                    // standard copay, which the expected values line up with.
                    Assert.Equal(new object[] { name, "Albany", "$500.00", "$20.00" }, new[] { 1, 3, 12, 14 }.Select(c => Ui.Field<DataGridView>(f, "dbahDataGridView1").Rows[row].Cells[c].Value));
                    Insurance ins = Stored(name);
                    // Currency text such as "$500.00" is stored as the number 500, and fields left
                    // empty are stored as 0. The order is standard deductible, max out of pocket
                    // and copay, then the family ones.
                    Assert.Equal(new float[] { 500, 0, 20, 0, 4000, 0 }, new[] { ins.StdDeductible, ins.StdMaxOutOfPocket, ins.StdCopay, ins.FmlyDeductible, ins.FmlyMaxOutOfPocket, ins.FmlyCopay });
                    Assert.Equal("$500.00", Ui.Field<Control>(f, "lbrStdDeductible").Text);
                    // After saving, the screen is back in view mode: the label shows the formatted
                    // amount and the entry box is hidden.
                    Assert.True(Ui.Field<Control>(f, "lbrStdDeductible").Visible && !Ui.Field<Control>(f, "txtStdDeductible").Visible);
                }
            }
        }

        [Fact]
        public void EditingAnInsurerStoresTheChangeAndCancelKeepsIt()
        {
            using (FrmInsurance f = Open())
            {
                string name = AddInsurer(f, "Aetna", "txtStdDeductible", "$500.00");
                // A second insurer is added so the edit must go to the row chosen by name, not
                // merely to the insurer saved last.
                AddInsurer(f, "Other");
                Choose(f, "dbahDataGridView1", name);
                Ui.Click(f, "btnEdit");
                Set(f, "txtPhone", "555-0100", "txtStdDeductible", "$750.00");
                Ui.Click(f, "btnEnter");
                Assert.Equal("555-0100", Stored(name).Phone);
                Assert.Equal(750f, Stored(name).StdDeductible);
                // This edit is cancelled, so both the label and the stored row must keep the phone
                // number saved by the earlier Enter.
                Ui.Click(f, "btnEdit");
                Set(f, "txtPhone", "changed");
                Ui.Click(f, "btnCancel");
                Assert.Equal("555-0100", Ui.Field<Control>(f, "lbrPhone").Text);
                Assert.Equal("555-0100", Stored(name).Phone);
            }
        }

        [Fact]
        public void AnInsurerWithoutANameIsRefused()
        {
            using (FrmInsurance f = Open())
            {
                // The count is taken first so the refusal is judged against whatever rows already
                // exist.
                int count = new InsuranceController().FetchAll().Count;
                New(f);
                // A name of only spaces is treated as missing even though another field is filled.
                Set(f, "txtInsuranceName", "  ", "txtCity", "Albany");
                Assert.Equal("Please Insert a Valid Insurance Name", Ui.Click(f, "btnEnter"));
                Assert.Equal(count, new InsuranceController().FetchAll().Count);
                // Enter stays enabled after the refusal, leaving the screen in entry mode so the
                // name can be corrected.
                Assert.True(Ui.Field<Button>(f, "btnEnter").Enabled);
            }
        }

        [Fact]
        public void AddressesAreListedUnderTheirInsurerAndEdited()
        {
            using (FrmInsurance f = Open())
            {
                string name = AddInsurer(f, "Cigna");
                AddAddress(f, "Claims", "555-0001");
                AddAddress(f, "Appeals", "555-0002");
                string other = AddInsurer(f, "Humana");
                // Adding Humana switches the address grid to the new insurer, which has none of
                // Cigna's addresses.
                Assert.Empty(Rows(f, "dbahDataGridView2", "Claims"));
                Choose(f, "dbahDataGridView1", name);
                // Choosing Cigna again lists its two addresses in the order they were added,
                // Claims at row 0 and Appeals at row 1.
                Assert.Equal(new[] { 0, 1 }, Rows(f, "dbahDataGridView2", "Claims").Concat(Rows(f, "dbahDataGridView2", "Appeals")));
                Choose(f, "dbahDataGridView2", "Claims");
                Ui.Click(f, "btnAddrEdit");
                Set(f, "txtAddrPhone", "555-0009");
                Ui.Click(f, "btnAddrEnter");
                Assert.Equal("555-0009", Ui.Field<Control>(f, "lbrAddrPhone").Text);
                // The stored addresses are read straight from the insurance_address table by
                // insurer id, confirming that only the edited address's phone changed.
                var q = new SubSonic.Query("insurance_address").WHERE("insurance_id", Stored(name).InsuranceId);
                Assert.Equal(new[] { "Claims 555-0009", "Appeals 555-0002" }, new InsuranceAddressController().FetchByQuery(q).Select(a => a.Name + " " + a.Phone));
            }
        }

        [Fact]
        public void ARowClickedDuringAnAddressEntryIsNotLeftHighlightedForDelete()
        {
            using (FrmInsurance f = Open())
            {
                string name = AddInsurer(f, "Aetna Care");
                string other = AddInsurer(f, "Cigna Plus");
                Choose(f, "dbahDataGridView1", name);
                Ui.Click(f, "btnAddrNew");
                Set(f, "txtAddrName", "Extra Addr");
                // Another insurer's row is clicked while an address is being entered. After Enter,
                // the screen must still show the first insurer with only its row selected, so
                // Delete removes that one and not the row clicked mid-entry.
                Choose(f, "dbahDataGridView1", other);
                Ui.Click(f, "btnAddrEnter");
                Assert.Equal(name, Ui.Field<Control>(f, "lbrInsuranceName").Text);
                Assert.Equal(Rows(f, "dbahDataGridView1", name), Ui.Field<DataGridView>(f, "dbahDataGridView1").SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
                Assert.Equal("", Ui.Click(f, "btnDelete"));
                Assert.Equal(0, Stored(name).InsuranceId);
                Assert.NotEqual(0, Stored(other).InsuranceId);
            }
        }

        [Fact]
        public void DeletingAnInsurerAFamilyMemberHasIsRefused()
        {
            using (FrmInsurance f = Open())
            {
                string name = AddInsurer(f, "Kaiser");
                AddInsurer(f, "Other");
                // The stored ids are converted to int for InsertPersonInsurance, which links Ann
                // to Kaiser.
                dm.InsertPersonInsurance(Convert.ToInt32(new Person(Person.Columns.PersonName, "Ann").PersonId), Convert.ToInt32(Stored(name).InsuranceId), 0, 0, 0, true);
                Choose(f, "dbahDataGridView1", name);
                // The delete is refused with this message while Ann holds the insurer, so the grid
                // row and the stored record both remain.
                Assert.Equal("Insurance is assigned to family members", Ui.Click(f, "btnDelete"));
                Assert.Single(Rows(f, "dbahDataGridView1", name));
                Assert.NotEqual(0, Stored(name).InsuranceId);
            }
        }

        [Fact]
        public void DeletingAnUnusedInsurerRemovesItAndItsAddresses()
        {
            using (FrmInsurance f = Open())
            {
                string keep = AddInsurer(f, "Keep");
                string name = AddInsurer(f, "United");
                AddAddress(f, "Claims", "555-0001");
                // The id is captured before the delete, because afterwards Stored(name) finds no
                // row and gives 0.
                int id = Convert.ToInt32(Stored(name).InsuranceId);
                // No row is chosen, so Delete acts on United, the insurer just entered and still
                // shown.
                Assert.Equal("", Ui.Click(f, "btnDelete"));
                Assert.Empty(Rows(f, "dbahDataGridView1", name));
                Assert.Equal(0, Stored(name).InsuranceId);
                // CheckAddressInsur being false for the old id shows the insurer's address went
                // with it.
                Assert.False(dm.CheckAddressInsur(id));
                // After the delete, the screen moves on to the remaining insurer.
                Assert.Equal(keep, Ui.Field<Control>(f, "lbrInsuranceName").Text);
            }
        }
    }
}
