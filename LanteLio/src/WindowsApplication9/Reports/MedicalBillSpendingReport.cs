/*
 * Holds one payment row of a medical bill spending report. Each private field is read and written
 * through a matching property with no checks or conversion. It can be filled one property at a
 * time after the empty constructor, or all at once through the seven-argument constructor.
 */
using System;

namespace WindowsApplication9.Reports
{
    class MedicalBillSpendingReport
    {
        private int _medicallbillid;
        private string _spendingname;
        private DateTime _datepaid;
        private string _checkno;
        private string _comment;
        /// <summary>
        /// TotalPaid is stored as given, never computed here from AmtPaid.
        /// </summary>
        private float _amtpaid;
        private float _totalpaid;

        /// <summary>
        /// Leaves every field at its default: null strings, zero numbers and DateTime.MinValue.
        /// </summary>
        public MedicalBillSpendingReport()
        {
            
        }

        public string SpendingName
        {
            get { return _spendingname; }
            set { _spendingname = value; }
        }

        public int MedicalBillId
        {
            get { return _medicallbillid; }
            set { _medicallbillid = value; }
        }

        public DateTime DatePaid
        {
            get { return _datepaid; }
            set { _datepaid = value; }
        }

        public string CheckNo
        {
            get { return _checkno; }
            set { _checkno = value; }
        }

        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

        public float AmtPaid
        {
            get { return _amtpaid; }
            set { _amtpaid = value; }
        }

        public float TotalPaid
        {
            get { return _totalpaid; }
            set { _totalpaid = value; }
        }

        /// <summary>
        /// Copies each argument into its field unchanged, so nulls and negative amounts are kept as
        /// passed.
        /// </summary>
        public MedicalBillSpendingReport(int medicallbillid, string spendingname, DateTime datepaid, string checkno, string comment, float amtpaid, float totalpaid)
        {
            this._medicallbillid = medicallbillid;
            this._spendingname=spendingname;
            this._datepaid = datepaid;
            this._checkno = checkno;
            this._comment = comment;
            this._amtpaid = amtpaid;
            this._totalpaid = totalpaid;
        }

    }
}
