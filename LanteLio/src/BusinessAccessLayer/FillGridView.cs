/*
 * Each public method loads one table's records through its SubSonic controller and binds them to a
 * DBAHDataGridView: it sets the grid's Fields to the record type's field list and its DataMembers
 * to the fetched collection, then calls PullData. Lists tied to a family member take the person's
 * name, look the person up, and filter on the resulting person_id; the medical-bill child lists
 * are further narrowed to one medical_bill_id. The medical_bill table serves two lists, split by
 * its flag column: 0 for FillMedicalBillList and 1 for FillPrescriptionBillList. Lists without a
 * key use FetchAll. The class holds no state, so one instance can fill any number of grids.
 */
using System;
using System.Windows.Forms;
using SubSonic;
using LanteLio;
using DBAccessHelp;

namespace BusinessAccessLayer
{
    /// <summary>
    /// Fills the DBAH grids with the records of a table, in id order (the order the queries return),
    /// so the last row is the newest.
    /// </summary>
    class FillGridView
    {
        public FillGridView()
        { }

        public void FillMedicalBillList(DBAHDataGridView grid, string personName)
        {
            // Loads the person whose PersonName equals personName; its PersonId is what the query
            // filters on.
            Person person = new Person(Person.Columns.PersonName, personName);
            Query q = new Query("medical_bill").WHERE("person_id", person.PersonId).AND("flag", Comparison.Equals, 0);
            grid.Fields = MedicalBill.Fields;
            grid.DataMembers = new MedicalBillController().FetchByQuery(q);
            grid.PullData();
        }

        /// <summary>
        /// Besides filling the grid, writes the number of payments fetched to lblCount, e.g. "3"
        /// for three rows; the collection is kept in a local so its Count can be read after
        /// binding.
        /// </summary>
        public void FillMedicalBillPaymentList(DBAHDataGridView grid, string personName, int medicalBillId, Label lblCount)
        {
            Person person = new Person(Person.Columns.PersonName, personName);
            // Both conditions must hold: a payment is listed only if it belongs to this person and
            // to this bill.
            Query q = new Query("medical_bill_payment").WHERE("person_id", person.PersonId).AND("medical_bill_id", medicalBillId);
            MedicalBillPaymentCollection payments = new MedicalBillPaymentController().FetchByQuery(q);
            grid.Fields = MedicalBillPayment.Fields;
            grid.DataMembers = payments;
            grid.PullData();
            lblCount.Text = payments.Count.ToString();
        }

        public void FillMedicalBillInsuranceList(DBAHDataGridView grid, string personName, int medicalBillId)
        {
            Person person = new Person(Person.Columns.PersonName, personName);
            // Same person-and-bill filter as the payment list, without a count label.
            Query q = new Query("medical_bill_insurance").WHERE("person_id", person.PersonId).AND("medical_bill_id", medicalBillId);
            grid.Fields = MedicalBillInsurance.Fields;
            grid.DataMembers = new MedicalBillInsuranceController().FetchByQuery(q);
            grid.PullData();
        }

        public void FillMedicalBillSpendingList(DBAHDataGridView grid, string personName, int medicalBillId)
        {
            Person person = new Person(Person.Columns.PersonName, personName);
            // Same person-and-bill filter again, on the spending table.
            Query q = new Query("medical_bill_spending").WHERE("person_id", person.PersonId).AND("medical_bill_id", medicalBillId);
            grid.Fields = MedicalBillSpending.Fields;
            grid.DataMembers = new MedicalBillSpendingController().FetchByQuery(q);
            grid.PullData();
        }

        /// <summary>
        /// No filter: every url record is fetched.
        /// </summary>
        public void FillUrlList(DBAHDataGridView grid)
        {
            grid.Fields = Url.Fields;
            grid.DataMembers = new UrlController().FetchAll();
            grid.PullData();
        }

        public void FillInsuranceList(DBAHDataGridView grid)
        {
            grid.Fields = Insurance.Fields;
            grid.DataMembers = new InsuranceController().FetchAll();
            grid.PullData();
        }

        public void FillInsuranceAddressList(DBAHDataGridView grid, int insuranceId)
        {
            // Filtered by insuranceId directly, with no person lookup.
            Query q = new Query("insurance_address").WHERE("insurance_id", insuranceId);
            grid.Fields = InsuranceAddress.Fields;
            grid.DataMembers = new InsuranceAddressController().FetchByQuery(q);
            grid.PullData();
        }

        public void FillCallList(DBAHDataGridView grid)
        {
            grid.Fields = Call.Fields;
            grid.DataMembers = new CallController().FetchAll();
            grid.PullData();
        }

        public void FillProviderList(DBAHDataGridView grid)
        {
            grid.Fields = Provider.Fields;
            grid.DataMembers = new ProviderController().FetchAll();
            grid.PullData();
        }

        public void FillFamilyMemberList(DBAHDataGridView grid)
        {
            // Family members are the rows of the person table, shown with Person.Fields.
            grid.Fields = Person.Fields;
            grid.DataMembers = new PersonController().FetchAll();
            grid.PullData();
        }

        public void FillPersonInsuranceList(DBAHDataGridView grid, int personId)
        {
            // Takes the person's id rather than a name, so no Person is loaded here.
            Query q = new Query("person_insurance").WHERE("person_id", personId);
            grid.Fields = PersonInsurance.Fields;
            grid.DataMembers = new PersonInsuranceController().FetchByQuery(q);
            grid.PullData();
        }

        public void FillPrescriptionBillList(DBAHDataGridView grid, string personName)
        {
            Person person = new Person(Person.Columns.PersonName, personName);
            // Differs from FillMedicalBillList only in the flag value.
            Query q = new Query("medical_bill").WHERE("person_id", person.PersonId).AND("flag", Comparison.Equals, 1);
            grid.Fields = MedicalBill.Fields;
            grid.DataMembers = new MedicalBillController().FetchByQuery(q);
            grid.PullData();
        }

        public void FillSpendingAccountList(DBAHDataGridView grid)
        {
            grid.Fields = SpendingAccount.Fields;
            grid.DataMembers = new SpendingAccountController().FetchAll();
            grid.PullData();
        }
    }
}
