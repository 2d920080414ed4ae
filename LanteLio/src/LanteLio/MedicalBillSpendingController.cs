/*
 * Wraps SubSonic data access to medical_bill_spending rows for data-bound controls. Select methods
 * return a MedicalBillSpendingCollection loaded from a Query or from a where on
 * medical_bill_spending_id. Delete methods report whether exactly one row was affected. Insert and
 * Update build a MedicalBillSpending from the arguments and save it under the name in UserName,
 * which is read once per controller and cached.
 */
using System;
using System.ComponentModel;
using System.Data;
using SubSonic;
using SubSonic.Utilities;

namespace LanteLio
{
    /// <summary>
    /// Controller class for medical_bill_spending
    /// </summary>
    [DataObject]
    public class MedicalBillSpendingController
    {
	 MedicalBillSpending thisSchemaLoad = new MedicalBillSpending();
        string userName = String.Empty;
        protected string UserName
        {
            get
            {
                // An empty string means the name has not been read yet, so a non-empty name is
                // kept for this instance's lifetime, while an empty identity name is read again on
                // every access.
                if (userName.Length == 0)
                {
                    // Inside a web request the request's user is used; elsewhere the current
                    // thread's principal supplies the name.
                    if (System.Web.HttpContext.Current != null)
                    {
                        userName=System.Web.HttpContext.Current.User.Identity.Name;
                    }
                    else
                    {
                        userName=System.Threading.Thread.CurrentPrincipal.Identity.Name;
                    }
                }
                return userName;
            }
        }
        #region Standard Static Methods
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public MedicalBillSpendingCollection FetchAll()
        {
			   MedicalBillSpendingCollection coll = new MedicalBillSpendingCollection();
            // With no where added, the query selects every row of the table.
            Query qry = new Query(MedicalBillSpending.Schema);
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll; 
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public MedicalBillSpendingCollection FetchByID(object MedicalBillSpendingId)
        {
		    
			   // The where uses the database column name; when nothing matches, the result is an
			   // empty collection, not null.
			   MedicalBillSpendingCollection coll = new MedicalBillSpendingCollection().Where("medical_bill_spending_id", MedicalBillSpendingId).Load();
			    return coll; 
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public MedicalBillSpendingCollection FetchByQuery(Query qry)
        {
            MedicalBillSpendingCollection coll = new MedicalBillSpendingCollection();
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }

        [DataObjectMethod(DataObjectMethodType.Delete, true)]
        public bool Delete(object MedicalBillSpendingId)
        {
            // Returns true only when the affected count is exactly 1; zero or several rows both
            // give false.
            return (MedicalBillSpending.Delete(MedicalBillSpendingId) == 1);
        }

        [DataObjectMethod(DataObjectMethodType.Delete, false)]
        public bool Destroy(object MedicalBillSpendingId)
        {
            return (MedicalBillSpending.Destroy(MedicalBillSpendingId) == 1);
        }

        #endregion
    	

		#region .ctors and Default Settings
		
		public MedicalBillSpendingController()
		{
		  //Setting this thisSchemaLoad just initializes the
		  //columns collection right now, acts as a light init	
		}
		#endregion
    	
	    #region Insert and Update Methods

		[DataObjectMethod(DataObjectMethodType.Insert, true)]
		public void Insert(long MedicalBillId,long PersonId,long SpendingAccountId,DateTime Datepaid,string Checkno,string Comment,float AmtPaid,float TotalPaid)
		{
			MedicalBillSpending item = new MedicalBillSpending();
			
			item.MedicalBillId = MedicalBillId;
				
			item.PersonId = PersonId;
				
			item.SpendingAccountId = SpendingAccountId;
				
			item.Datepaid = Datepaid;
				
			item.Checkno = Checkno;
				
			item.Comment = Comment;
				
			item.AmtPaid = AmtPaid;
				
			item.TotalPaid = TotalPaid;
			
			// The item is new, so Save inserts it as a new row.
			item.Save(UserName);
		}

		[DataObjectMethod(DataObjectMethodType.Update, true)]
		public void Update(long MedicalBillSpendingId,long MedicalBillId,long PersonId,long SpendingAccountId,DateTime Datepaid,string Checkno,string Comment,float AmtPaid,float TotalPaid)
		{
			MedicalBillSpending item = new MedicalBillSpending();
		    // Marking the item old makes Save update the row with MedicalBillSpendingId instead of
		    // inserting a new one; every column is then written from the arguments.
		    item.MarkOld();
		    item.IsLoaded = true;
			
				item.MedicalBillSpendingId = MedicalBillSpendingId;
				
				item.MedicalBillId = MedicalBillId;
				
				item.PersonId = PersonId;
				
				item.SpendingAccountId = SpendingAccountId;
				
				item.Datepaid = Datepaid;
				
				item.Checkno = Checkno;
				
				item.Comment = Comment;
				
				item.AmtPaid = AmtPaid;
				
				item.TotalPaid = TotalPaid;
				
			item.Save(UserName);
		}
	    #endregion
    }
}
