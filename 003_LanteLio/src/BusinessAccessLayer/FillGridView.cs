using System;
using System.Windows.Forms;
using SubSonic;
using LanteLio;
using DBAccessHelp;

namespace BusinessAccessLayer
{
    /// <summary>
    /// Fills the DBAH grids with the records of a table, in id order, so the last row is the newest.
    /// </summary>
    class FillGridView
    {
        public FillGridView()
        { }

        public void FillMedicalBillList(DBAHDataGridView grid, string personName)
        {
            Person person = new Person(Person.Columns.PersonName, personName);
            Query q = new Query("medical_bill").WHERE("person_id", person.PersonId).AND("flag", Comparison.Equals, 0).ORDER_BY("medical_bill_id");
            grid.Fields = MedicalBill.Fields;
            grid.DataMembers = new MedicalBillController().FetchByQuery(q);
            grid.PullData();
        }

        public void FillMedicalBillPaymentList(DBAHDataGridView grid, string personName, int medicalBillId, Label lblCount)
        {
            Person person = new Person(Person.Columns.PersonName, personName);
            Query q = new Query("medical_bill_payment").WHERE("person_id", person.PersonId).AND("medical_bill_id", medicalBillId).ORDER_BY("medical_bill_payment_id");
            MedicalBillPaymentCollection payments = new MedicalBillPaymentController().FetchByQuery(q);
            grid.Fields = MedicalBillPayment.Fields;
            grid.DataMembers = payments;
            grid.PullData();
            lblCount.Text = payments.Count.ToString();
        }

        public void FillMedicalBillInsuranceList(DBAHDataGridView grid, string personName, int medicalBillId)
        {
            Person person = new Person(Person.Columns.PersonName, personName);
            Query q = new Query("medical_bill_insurance").WHERE("person_id", person.PersonId).AND("medical_bill_id", medicalBillId).ORDER_BY("medical_bill_insurance_id");
            grid.Fields = MedicalBillInsurance.Fields;
            grid.DataMembers = new MedicalBillInsuranceController().FetchByQuery(q);
            grid.PullData();
        }

        public void FillMedicalBillSpendingList(DBAHDataGridView grid, string personName, int medicalBillId)
        {
            Person person = new Person(Person.Columns.PersonName, personName);
            Query q = new Query("medical_bill_spending").WHERE("person_id", person.PersonId).AND("medical_bill_id", medicalBillId).ORDER_BY("medical_bill_spending_id");
            grid.Fields = MedicalBillSpending.Fields;
            grid.DataMembers = new MedicalBillSpendingController().FetchByQuery(q);
            grid.PullData();
        }

        public void FillFamilyMemberList(DBAHDataGridView grid)
        {
            grid.Fields = Person.Fields;
            grid.DataMembers = new PersonController().FetchAll();
            grid.PullData();
        }

        public void FillPersonInsuranceList(DBAHDataGridView grid, int personId)
        {
            Query q = new Query("person_insurance").WHERE("person_id", personId);
            grid.Fields = PersonInsurance.Fields;
            grid.DataMembers = new PersonInsuranceController().FetchByQuery(q);
            grid.PullData();
        }
    }
}
