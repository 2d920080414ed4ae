/*
 * Builds tabular reports from the database and shows them in a read-only grid. Each public Fill
 * method loads records through the SubSonic controllers and queries, constructs related records
 * from their ids to get their names, and collects one object array per grid row. ShowRows then
 * rebuilds the grid's columns, formats each cell through Cell and adds a Total row for the columns
 * named by index. The bill and prescription reports read PersonId, DateFrom and DateTo through
 * Bills, and FillYTDSummary reads Year, so those fields must be set before the form loads and
 * delfunc runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BusinessAccessLayer;
using LanteLio;
using SubSonic;
using WindowsApplication9.Reports;

namespace WindowsApplication9
{
    /// <summary>
    /// Shows one report beside the task pane: its title (objDataManipulation.PageTitle, set by the
    /// opener just before) and a read-only grid of its rows. The opener binds delfunc to one of the
    /// Fill methods of this instance; it runs when the form loads. FilterReport sets PersonId and the
    /// date range for the bill reports, FrmYear sets Year for the YTD summary.
    /// </summary>
    public partial class FrmReportDisplay : FrmMain
    {
        public delegate void DelFunction();
        /// <summary>
        /// Called once, from the Load handler; if it is left unset, the call throws and the
        /// exception is only logged, so the grid stays empty.
        /// </summary>
        public DelFunction delfunc;
        /// <summary>
        /// Read only by Bills, together with DateFrom and DateTo, for the bill, claim and
        /// prescription reports.
        /// </summary>
        public long PersonId;
        public DateTime DateFrom;
        public DateTime DateTo;
        /// <summary>
        /// Read only by FillYTDSummary; left at 0, the DateTime constructor there throws, and the
        /// report is only logged, not shown.
        /// </summary>
        public int Year;

        private DataManipulation objDataManipulation = new DataManipulation();
        private General objgeneral = new General();
        private Logger oLogger = new Logger();

        public FrmReportDisplay()
        {
            InitializeComponent();
            // Scaled to the font as FrmMain scaled its own controls, so the report stays beside the task pane.
            SizeF scale = new SizeF(CurrentAutoScaleDimensions.Width / 6F, CurrentAutoScaleDimensions.Height / 13F);
            // Control.Scale multiplies both location and size: a font measuring 9 by 19.5 gives a
            // factor of 1.5, which moves the grid from (190, 70) to (285, 105).
            lblTitle.Scale(scale);
            dgvReport.Scale(scale);
        }

        private void FrmReportDisplay_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = objDataManipulation.PageTitle;
                lblTitle.Text = objDataManipulation.PageTitle;
                // Runs after the title is set, so a report that fails still shows its title.
                delfunc();
            }
            catch (Exception ex)
            {
                // ShowRows runs only after every row is gathered, so a failure in a query leaves
                // the grid without columns; only the message is logged.
                oLogger.ObjLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Puts a report in the grid: one column per name, one row per entry. Amounts (float) show as
        /// "$0.00", dates as short dates, null as blank; the columns in sums get a Total row under the rows.
        /// </summary>
        private void ShowRows(string[] columns, List<object[]> rows, params int[] sums)
        {
            dgvReport.Columns.Clear();
            foreach (string column in columns)
                dgvReport.Columns.Add(column, column);
            object[] total = new object[columns.Length];
            total[0] = "Total";
            // Only the summed columns start at 0f; the others stay null and show blank in the
            // Total row.
            foreach (int i in sums)
                total[i] = 0f;
            foreach (object[] row in rows)
            {
                foreach (int i in sums)
                    total[i] = (float)total[i] + (float)row[i];
                // Only the displayed copy is formatted; the raw floats are what go into total.
                dgvReport.Rows.Add(Array.ConvertAll(row, Cell));
            }
            // Reports without sums, or with no rows, get no Total row, so an empty report shows
            // only its headers.
            if (sums.Length > 0 && rows.Count > 0)
                dgvReport.Rows.Add(Array.ConvertAll(total, Cell));
            // Mono sizes the columns as each row is added, before its values are set: size them again to the values.
            dgvReport.AutoResizeColumns();
        }

        private static object Cell(object value)
        {
            // The "$" is a literal before two fixed decimals, with no thousands separator: 1234.5
            // shows as $1234.50.
            if (value is float)
                return ((float)value).ToString("$0.00");
            if (value is DateTime)
                return ((DateTime)value).ToShortDateString();
            // Text and numbers pass through unchanged, and the grid shows null as an empty cell.
            return value;
        }

        public void FillFamilyMember()
        {
            List<object[]> rows = new List<object[]>();
            foreach (Person person in new PersonController().FetchAll())
            {
                PersonInsuranceCollection insurances = new PersonInsuranceController().FetchByQuery(new Query("person_insurance").WHERE("person_id", person.PersonId));
                // A person without insurance still gets one row, with a blank insurer and blank
                // amounts; a person with two insurances gets two rows.
                if (insurances.Count == 0)
                    rows.Add(new object[] { person.PersonName, person.MedicalHistory, person.PrescriptionHistory, "", null, null, null });
                foreach (PersonInsurance pi in insurances)
                    rows.Add(new object[] { person.PersonName, person.MedicalHistory, person.PrescriptionHistory,
                        new Insurance(pi.InsuranceId).InsuranceName, pi.Deductible, pi.MaxOutOfPocket, pi.Copay });
            }
            ShowRows(new[] { "Family Member", "Medical History", "Prescription History", "Insurance", "Deductible", "Max Out of Pocket", "Copay" }, rows);
        }

        public void FillFamilyMemberPayment()
        {
            List<object[]> rows = new List<object[]>();
            // People without payments do not appear; Amount Paid, index 4, is totaled.
            foreach (Person person in new PersonController().FetchAll())
                foreach (MedicalBillPayment payment in new MedicalBillPaymentController().FetchByQuery(new Query("medical_bill_payment").WHERE("person_id", person.PersonId)))
                    rows.Add(new object[] { person.PersonName, new MedicalBill(payment.MedicalBillId).ServiceName, payment.DatePaid, payment.CheckNbr, payment.AmtPaid });
            ShowRows(new[] { "Family Member", "Bill", "Date Paid", "Check", "Amount Paid" }, rows, 4);
        }

        public void FillInsuranceReport()
        {
            List<object[]> rows = new List<object[]>();
            // One row per insurer, with the standard and family amounts side by side; nothing is
            // totaled.
            foreach (Insurance i in new InsuranceController().FetchAll())
                rows.Add(new object[] { i.InsuranceName, i.Address, i.City, i.State, i.Zip, i.Phone, i.StdDeductible, i.StdMaxOutOfPocket,
                    i.StdCopay, i.FmlyDeductible, i.FmlyMaxOutOfPocket, i.FmlyCopay });
            ShowRows(new[] { "Insurance", "Address", "City", "State", "Zip", "Phone", "Deductible", "Max Out of Pocket", "Copay",
                "Family Deductible", "Family Max Out of Pocket", "Family Copay" }, rows);
        }

        public void FillProviderReport()
        {
            List<object[]> rows = new List<object[]>();
            foreach (Provider p in new ProviderController().FetchAll())
                rows.Add(new object[] { p.ProviderName, new ProviderType(p.ProviderTypeId).ProviderTypeDesc, p.Specialty, p.Facility,
                    p.Address, p.City, p.State, p.Zip, p.Phone, p.Fax, p.Email });
            ShowRows(new[] { "Provider", "Type", "Specialty", "Facility", "Address", "City", "State", "Zip", "Phone", "Fax", "Email" }, rows);
        }

        public void FillCalls()
        {
            List<object[]> rows = new List<object[]>();
            // The time is handed to FormatTime as 12-hour text with seconds, such as 2:05:09 PM.
            foreach (Call call in new CallController().FetchAll())
                rows.Add(new object[] { call.CallDate, objgeneral.FormatTime(call.CallTime.ToString("h:mm:ss tt")), call.CallDesc });
            ShowRows(new[] { "Date", "Time", "Description" }, rows);
        }

        public void FillSpending()
        {
            List<object[]> rows = new List<object[]>();
            foreach (SpendingAccount s in new SpendingAccountController().FetchAll())
                rows.Add(new object[] { s.SpendingAccountName, new SpendingAccountType(s.SpendingAccountTypeId).SpendingAccountTypeX, s.SpendingAmount });
            // Only Yearly Amount, index 2, is totaled.
            ShowRows(new[] { "Spending Account", "Type", "Yearly Amount" }, rows, 2);
        }

        public void FillSpendingPayment()
        {
            List<object[]> rows = new List<object[]>();
            foreach (MedicalBillSpending s in new MedicalBillSpendingController().FetchAll())
            {
                MedicalBillSpendingReport r = new MedicalBillSpendingReport(Convert.ToInt32(s.MedicalBillId),
                    new SpendingAccount(s.SpendingAccountId).SpendingAccountName, s.Datepaid, s.Checkno, s.Comment, s.AmtPaid, s.TotalPaid);
                // The row takes its values back from the report object, in the order of the column
                // names below.
                rows.Add(new object[] { r.MedicalBillId, r.SpendingName, r.DatePaid, r.CheckNo, r.Comment, r.AmtPaid, r.TotalPaid });
            }
            // Amount Paid, index 5, is totaled; Total Paid is not.
            ShowRows(new[] { "Bill No", "Spending Account", "Date Paid", "Check", "Comment", "Amount Paid", "Total Paid" }, rows, 5);
        }

        // The bills (flag 0) or prescriptions (flag 1) of PersonId dated DateFrom to DateTo, both days included.
        private MedicalBillCollection Bills(int flag)
        {
            // DateFrom's time of day is dropped and DateTo is stretched to 23:59:59 of that day,
            // so a bill at any time on the last day is still included.
            Query q = new Query("medical_bill").WHERE("person_id", PersonId).AND("flag", Comparison.Equals, flag)
                .BETWEEN_AND("service_date", DateFrom.Date, DateTo.Date.AddDays(1).AddSeconds(-1));
            return new MedicalBillController().FetchByQuery(q);
        }

        public void FillMedicalBill()
        {
            List<object[]> rows = new List<object[]>();
            // Bills of flag 0 only; Charged, Insurance Paid, Paid and Owed, indexes 3 to 6, are
            // totaled.
            foreach (MedicalBill b in Bills(0))
                rows.Add(new object[] { b.ServiceDate, b.ServiceName, new Provider(b.ProviderId).ProviderName, b.AmtCharge, b.TotalInsurPaid, b.TotalAmtPaid, b.TotalAmtOwed });
            ShowRows(new[] { "Service Date", "Service", "Provider", "Charged", "Insurance Paid", "Paid", "Owed" }, rows, 3, 4, 5, 6);
        }

        public void FillClaim()
        {
            List<object[]> rows = new List<object[]>();
            // A bill without insurance records adds no row, and a bill sent to two insurers adds
            // two.
            foreach (MedicalBill b in Bills(0))
                foreach (MedicalBillInsurance i in new MedicalBillInsuranceController().FetchByQuery(new Query("medical_bill_insurance").WHERE("medical_bill_id", b.MedicalBillId)))
                    rows.Add(new object[] { b.ServiceDate, b.ServiceName, new Insurance(i.InsuranceId).InsuranceName, i.InsuranceClaimNbr, i.InsuranceBilled, i.InsuranceCovered, i.InsurancePaid });
            ShowRows(new[] { "Service Date", "Service", "Insurance", "Claim No", "Billed", "Covered", "Paid" }, rows, 4, 5, 6);
        }

        public void FillPrescriptionBill()
        {
            List<object[]> rows = new List<object[]>();
            // Prescriptions only; Cost and Owed, indexes 3 and 4, are totaled.
            foreach (MedicalBill b in Bills(1))
                rows.Add(new object[] { b.ServiceDate, b.ServiceName, new Provider(b.ProviderId).ProviderName, b.AmtCharge, b.TotalAmtOwed });
            ShowRows(new[] { "Date", "Prescription", "Provider", "Cost", "Owed" }, rows, 3, 4);
        }

        /// <summary>
        /// Per family member and insurer, the insurance payments dated in Year: totals billed, paid,
        /// deductible applied and copay, beside the member's deductible and max out of pocket.
        /// </summary>
        public void FillYTDSummary()
        {
            List<object[]> rows = new List<object[]>();
            foreach (PersonInsurance pi in new PersonInsuranceController().FetchAll())
            {
                // The payments are matched on both the person and the insurer of this pairing, and
                // dated anywhere from the start of Year to 23:59:59 on its last day.
                Query q = new Query("medical_bill_insurance").WHERE("person_id", pi.PersonId).AND("insurance_id", pi.InsuranceId)
                    .BETWEEN_AND("insurance_date_paid", new DateTime(Year, 1, 1), new DateTime(Year, 12, 31, 23, 59, 59));
                MedicalBillInsuranceCollection payments = new MedicalBillInsuranceController().FetchByQuery(q);
                // A pairing without payments in Year is left out, so no row shows all zeros.
                if (payments.Count == 0)
                    continue;
                // The float sums of one pairing start over for each pairing; the grid's Total row
                // then adds these sums across all rows.
                float billed = 0, paid = 0, deductible = 0, copay = 0;
                foreach (MedicalBillInsurance i in payments)
                {
                    billed += i.InsuranceBilled;
                    paid += i.InsurancePaid;
                    deductible += i.InsuranceDeducApplied;
                    copay += i.InsuranceCopay;
                }
                rows.Add(new object[] { new Person(pi.PersonId).PersonName, new Insurance(pi.InsuranceId).InsuranceName, pi.Deductible, pi.MaxOutOfPocket, billed, paid, deductible, copay });
            }
            // Deductible and Max Out of Pocket, indexes 2 and 3, are per-member limits and are not
            // totaled.
            ShowRows(new[] { "Family Member", "Insurance", "Deductible", "Max Out of Pocket", "Billed", "Paid", "Deductible Applied", "Copay" }, rows, 4, 5, 6, 7);
        }
    }
}
