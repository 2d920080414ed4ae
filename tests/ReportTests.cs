/*
 * Checks each report entry of the main window by clicking its task item and then the matching
 * popup item, and reads the report form that opens. Start builds a new database and shows the main
 * window. It can first fill the database with two members, an insurer, two providers, a spending
 * account, calls, bills, prescriptions and payments across two years. Bill reports pass through a
 * filter form, and the YTD summary passes through a year form, before the report appears. Forms
 * opened during a test are disposed afterwards, by comparing against the set recorded when the
 * test instance was created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BusinessAccessLayer;
using MenuControls;
using WindowsApplication9;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The eleven entries of the main window's Reports group, chosen as a user does (the task item, then its
    /// popup entry), on two family members, two providers, an insurer, a spending account, calls, and bills
    /// with payments in 2023 and 2024. A report's rows are read as "cell|cell|...".
    /// </summary>
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// Filled when xUnit creates the instance for a test, so it holds only the forms that were
        /// open before that test.
        /// </summary>
        readonly HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
        FrmMain main;

        public void Dispose()
        {
            // ToList takes a copy first, because disposing a form removes it from OpenForms while
            // the loop is running.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f)).ToList())
                f.Dispose();
        }

        /// <summary>
        /// With withData false the database stays empty, which the last test uses to reach the
        /// message asking for a family member.
        /// </summary>
        void Start(bool withData = true)
        {
            DataManipulation dm = BusinessLayerTests.NewDatabase();
            if (withData)
            {
                dm.InsertPerson("Ann", "asthma", "inhaler");
                dm.InsertPerson("Bob", "", "");
                dm.InsertInsurance("Acme", "1 Main", "Troy", "NY", "12180", "555-0100", "", "", "", "", "", 500, 3000, 20, 1000, 6000, 40);
                // The ids 1 and 2 used here and below depend on the rows being inserted in this
                // order into a new database.
                dm.InsertPersonInsurance(1, 1, 500, 3000, 20, true);
                dm.InsertPersonInsurance(2, 1, 250, 1500, 10, false);
                dm.InsertProviderType("Physician");
                dm.InsertProvider("Dr. Lee", "2 Elm", "Troy", "NY", "12180", "555-0111", "555-0112", "lee@x.org", "Cardiology", 1, "Clinic", "");
                dm.InsertProvider("City Lab", "", "", "", "", "555-0120", "", "", "", 0, "", "");
                dm.InsertSpendingType("FSA");
                dm.InsertSpendingAccount("Work FSA", 1, "", "", "", "", "", "", "", "", 1500);
                dm.InsertCall(new DateTime(2024, 3, 5), new DateTime(2024, 3, 5, 9, 5, 0), "Claim C-2", "");
                dm.InsertCall(new DateTime(2024, 4, 1), new DateTime(2024, 4, 1, 14, 30, 0), "Deductible", "");
                // The bills get ids 1 to 3 in this order: a 2023 bill and a 2024 bill for the
                // first member, then a 2024 bill for the second. The payments below refer to them
                // by these ids.
                Bill(dm, 1, 1, new DateTime(2023, 11, 20), "Checkup", 100, 60, 20, 20);
                Bill(dm, 1, 2, new DateTime(2024, 3, 5), "X-Ray", 200, 100, 100, 0);
                Bill(dm, 2, 1, new DateTime(2024, 12, 31), "Dental", 150, 50, 50, 50);
                // The two prescriptions fall in different years, so each yearly filter keeps only
                // one of them.
                dm.InsertPrescriptionBill(1, "", "Aspirin", new DateTime(2024, 2, 1), 5, 5, 2, "", 0);
                dm.InsertPrescriptionBill(1, "", "Vitamin", new DateTime(2023, 2, 1), 8, 8, 2, "", 0);
                // Member payments of 20, 50 and 30, which the payment report totals as $100.00.
                dm.InsertMedicalBillPayment(1, 1, 1, 0, 3, 20, new DateTime(2023, 11, 20), "101", 0, new DateTime(2023, 11, 20));
                dm.InsertMedicalBillPayment(2, 1, 1, 0, 3, 50, new DateTime(2024, 3, 20), "102", 0, new DateTime(2024, 3, 20));
                dm.InsertMedicalBillPayment(3, 2, 1, 0, 3, 30, new DateTime(2024, 4, 10), "103", 0, new DateTime(2024, 4, 10));
                dm.InsertMedicalBillInsurance(1, 1, 1, "C-1", 100, 0, 80, 20, 0, 0, 0, 80, 60, new DateTime(2023, 12, 1), "", "");
                // A second insurance row for the first bill in the same year; the YTD summary adds
                // its 10 to the first row's 60.
                dm.InsertMedicalBillInsurance(1, 1, 1, "C-1", 0, 0, 0, 0, 0, 0, 0, 80, 10, new DateTime(2023, 12, 15), "", "");
                dm.InsertMedicalBillInsurance(2, 1, 1, "C-2", 200, 50, 150, 0, 50, 0, 0, 80, 100, new DateTime(2024, 3, 25), "", "");
                dm.InsertMedicalBillInsurance(3, 2, 1, "C-3", 150, 50, 100, 10, 40, 0, 0, 80, 50, new DateTime(2024, 4, 30), "", "");
                // Two spending payments of 50 and 20, which the spending payments report totals as
                // $70.00.
                dm.InsertMedicalBillSpending(2, 1, 1, new DateTime(2024, 3, 21), "S1", "x-ray", 50, 50);
                dm.InsertMedicalBillSpending(3, 2, 1, new DateTime(2024, 4, 12), "S2", "", 20, 70);
            }
            main = new FrmMain();
            main.Show();
        }

        /// <summary>
        /// Puts the charge, insurance paid, paid and owed amounts into their places and keeps every
        /// other field fixed.
        /// </summary>
        static void Bill(DataManipulation dm, int person, int provider, DateTime date, string service, float charge, float insPaid, float paid, float owed)
        {
            dm.InsertMedicalBill(person, provider, "", 1, "Doctor Visit", 1, date, service, charge, 0, "", 0, 0, 0, 0, 0, insPaid, paid, owed, "");
        }

        // Clicks the Reports task item, then its popup entry (the entry is the task item itself when it has none).
        void Choose(string taskItem, string entry)
        {
            ((Button)typeof(FrmMain).GetField(taskItem, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main)).PerformClick();
            // FirstOrDefault gives null when no item in a visible popup has this text, and then
            // nothing more is clicked.
            FlatMenuItem item = main.Controls.OfType<FlatPopupMenu>().Where(p => p.Visible).SelectMany(p => p.MenuItems).FirstOrDefault(i => i.Text == entry);
            if (item != null)
                item.NotifyClickEvent();
        }

        /// <summary>
        /// Null when no form of that type is open; throws when more than one is open.
        /// </summary>
        static T Open<T>() where T : Form { return Application.OpenForms.OfType<T>().SingleOrDefault(); }

        static string[] Rows(Form report)
        {
            // Each row becomes its cell values joined by "|". A null value is written as nothing,
            // which is why empty cells appear as "||".
            return report.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
        }

        void AssertReport(string title, string[] rows)
        {
            FrmReportDisplay report = Open<FrmReportDisplay>();
            Assert.Equal(title, report.Text);
            Assert.Equal(rows, Rows(report));
            // The main window has to stay hidden while the report is shown, without being
            // disposed.
            Assert.False(main.Visible || main.IsDisposed);
        }

        /// <summary>
        /// Each case gives the task item, the popup entry, the report title and the expected rows,
        /// with totals checked as rows. For example, the payment report's $100.00 is 20 + 50 + 30.
        /// </summary>
        [Theory]
        [InlineData("taskItem6", "Family Member List", "ElsaVio - Family Member Report",
            "Ann|asthma|inhaler|Acme|$500.00|$3000.00|$20.00", "Bob|||Acme|$250.00|$1500.00|$10.00")]
        [InlineData("taskItem6", "Family Member Payment", "ElsaVio - Family Members Payments Report", "Ann|Checkup|11/20/2023|101|$20.00",
            "Ann|X-Ray|3/20/2024|102|$50.00", "Bob|Dental|4/10/2024|103|$30.00", "Total||||$100.00")]
        [InlineData("taskItem7", "Insurance List", "ElsaVio - Insurance Report",
            "Acme|1 Main|Troy|NY|12180|555-0100|$500.00|$3000.00|$20.00|$1000.00|$6000.00|$40.00")]
        [InlineData("taskItem8", "Providers ", "ElsaVio - Providers Report",
            "Dr. Lee|Physician|Cardiology|Clinic|2 Elm|Troy|NY|12180|555-0111|555-0112|lee@x.org", "City Lab||||||||555-0120||")]
        [InlineData("taskItem12", "Calls Made", "ElsaVio - Calls Report", "3/5/2024|09:05:00 AM|Claim C-2", "4/1/2024|02:30:00 PM|Deductible")]
        [InlineData("taskItem1", "Spending Account List", "ElsaVio - Spending Report", "Work FSA|FSA|$1500.00", "Total||$1500.00")]
        [InlineData("taskItem1", "Spending Account Payments", "ElsaVio - Spending Account Payments Report",
            "2|Work FSA|3/21/2024|S1|x-ray|$50.00|$50.00", "3|Work FSA|4/12/2024|S2||$20.00|$70.00", "Total|||||$70.00|")]
        public void A_list_report_shows_its_rows_and_totals(string taskItem, string entry, string title, params string[] rows)
        {
            Start();
            Choose(taskItem, entry);
            AssertReport(title, rows);
        }

        /// <summary>
        /// Each case chooses one member and one whole year. For the first member in 2024 only the
        /// X-Ray bill is kept, because the Checkup is dated 2023. The 2022 case matches no bill and
        /// expects no rows.
        /// </summary>
        [Theory]
        [InlineData("Medical Bill List", "ElsaVio - Medical Bill Report", "Ann", 2024, "3/5/2024|X-Ray|City Lab|$200.00|$100.00|$100.00|$0.00",
            "Total|||$200.00|$100.00|$100.00|$0.00")]
        [InlineData("Medical Claims Summary", "ElsaVio - Claim Summary Report", "Bob", 2024, "12/31/2024|Dental|Acme|C-3|$150.00|$100.00|$50.00",
            "Total||||$150.00|$100.00|$50.00")]
        [InlineData("Prescription Bill List", "ElsaVio - Prescription Bill Report", "Ann", 2023, "2/1/2023|Vitamin|City Lab|$8.00|$8.00", "Total|||$8.00|$8.00")]
        [InlineData("Medical Bill List", "ElsaVio - Medical Bill Report", "Ann", 2022)]
        public void A_bill_report_shows_the_members_rows_in_the_dates_chosen(string entry, string title, string member, int year, params string[] rows)
        {
            Start();
            Choose("taskItem9", entry);
            // The filter form carries the report's title before any rows are shown.
            FilterReport filter = Open<FilterReport>();
            Assert.Equal(title, filter.Text);
            ((ComboBox)filter.Controls["cmbFamilyMember"]).Text = member;
            ((DateTimePicker)filter.Controls["dtpFrom"]).Value = new DateTime(year, 1, 1);
            ((DateTimePicker)filter.Controls["dtpTo"]).Value = new DateTime(year, 12, 31);
            ((Button)filter.Controls["btnOK"]).PerformClick();
            // OK has to close the filter form before the report is read.
            Assert.Null(Open<FilterReport>());
            AssertReport(title, rows);
        }

        [Fact]
        public void The_YTD_summary_totals_the_insurance_payments_of_the_year_per_member_and_insurer()
        {
            Start();
            Choose("taskItem7", "YTD Summary");
            // Choosing 2023 keeps only the first bill's two insurance rows, because the other
            // insurance rows are dated 2024.
            FrmYear year = Open<FrmYear>();
            ((NumericUpDown)year.Controls["nudYear"]).Value = 2023;
            ((Button)year.Controls["btnOK"]).PerformClick();
            Assert.Null(Open<FrmYear>());
            // The $70.00 is the 60 and the 10 of those two rows added together.
            AssertReport("ElsaVio - YTD Summary Report", new[] { "Ann|Acme|$500.00|$3000.00|$100.00|$70.00|$0.00|$20.00",
                "Total||||$100.00|$70.00|$0.00|$20.00" });
        }

        [Fact]
        public void With_no_family_members_every_report_entry_asks_for_one_first()
        {
            // No data is inserted, so every entry meets an empty family member list.
            Start(false);
            // An entry given as empty is a task item with no popup; each choice must raise exactly
            // one message, which Ui.Answer collects.
            foreach (string[] e in new[] { new[] { "taskItem6", "Family Member List" }, new[] { "taskItem6", "Family Member Payment" },
                new[] { "taskItem7", "Insurance List" }, new[] { "taskItem7", "YTD Summary" }, new[] { "taskItem8", "" }, new[] { "taskItem12", "" },
                new[] { "taskItem1", "Spending Account List" }, new[] { "taskItem1", "Spending Account Payments" }, new[] { "taskItem9", "Medical Bill List" },
                new[] { "taskItem9", "Medical Claims Summary" }, new[] { "taskItem9", "Prescription Bill List" } })
                Assert.Equal("You will need to first enter your family members information before using Medical Bill Plus",
                    Assert.Single(Ui.Answer(() => Choose(e[0], e[1]))));
            // The main window must be the only form this test leaves open, so no report, filter or
            // year form may remain.
            Assert.Equal(new[] { main }, Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f)));
        }
    }
}
