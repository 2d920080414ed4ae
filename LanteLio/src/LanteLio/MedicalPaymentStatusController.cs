/*
 * Offers data-source select, insert, update and delete operations on medical_payment_status,
 * working through MedicalPaymentStatus rows and collections. Creating a controller constructs a
 * record, which builds and registers the schema before any query. Inserts and updates are saved
 * under a user name read from the web request or the thread principal and cached per controller.
 */
using System;
using System.Data;
using System.ComponentModel;
using SubSonic;
using SubSonic.Utilities;

namespace LanteLio{
    /// <summary>
	/// Controller class for medical_payment_status
	/// </summary>
    [DataObject]
    public class MedicalPaymentStatusController
    {
		/// <summary>
		/// Constructed for its side effect of building the table schema.
		/// </summary>
		MedicalPaymentStatus thisSchemaLoad = new MedicalPaymentStatus();
		string userName = String.Empty;
		protected string UserName
		{
			// The name is kept once non-empty; an empty identity name is looked up again on every
			// read.
			get
			{
				if(userName.Length == 0) 
				{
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
        // LoadCollection
		[DataObjectMethod(DataObjectMethodType.Select, true)]
        public MedicalPaymentStatusCollection FetchAll()
        {
            MedicalPaymentStatusCollection coll = new MedicalPaymentStatusCollection();
			// A query with no conditions loads every row; LoadAndCloseReader closes the reader
			// once the collection is filled.
			Query qry = new Query(MedicalPaymentStatus.Schema);
			coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }
		[DataObjectMethod(DataObjectMethodType.Select, false)]
        public MedicalPaymentStatusCollection FetchByID(object MedicalPaymentStatusId)
        {
            // Loads only rows whose medical_payment_status_id equals the argument.
            MedicalPaymentStatusCollection coll = new MedicalPaymentStatusCollection().Where("medical_payment_status_id", MedicalPaymentStatusId).Load();
            return coll;
        }
		[DataObjectMethod(DataObjectMethodType.Select, false)]
        public MedicalPaymentStatusCollection FetchByQuery(Query qry)
        {
            MedicalPaymentStatusCollection coll = new MedicalPaymentStatusCollection();
			// The caller's query decides which rows load; the reader is closed after filling the
			// collection.
			coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }
		[DataObjectMethod(DataObjectMethodType.Delete, true)]
        public bool Delete(object MedicalPaymentStatusId)
        {
			// True only when exactly one row is reported as affected, so an id with no row yields
			// false.
			return (MedicalPaymentStatus.Delete(MedicalPaymentStatusId) == 1);
        }
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public bool Destroy(object MedicalPaymentStatusId)
		{
			// Uses the library's Destroy call instead of Delete; its result is read the same way,
			// true only for exactly one row.
			return (MedicalPaymentStatus.Destroy(MedicalPaymentStatusId) == 1);
		}
		
		
		[DataObjectMethod(DataObjectMethodType.Insert, true)]
        public void Insert(string MedicalPaymentStatusX)
		{
		    MedicalPaymentStatus item = new MedicalPaymentStatus();
            
			item.MedicalPaymentStatusX = MedicalPaymentStatusX;
			// The record is still marked new, so Save inserts it and the database assigns the key.
			item.Save(UserName);
        }
		
		[DataObjectMethod(DataObjectMethodType.Update, true)]
        public void Update(long MedicalPaymentStatusId,string MedicalPaymentStatusX)
		{
		    MedicalPaymentStatus item = new MedicalPaymentStatus();
		    // Marking the fresh object old and loaded makes Save write an update on the given key
		    // instead of inserting a row.
		    item.MarkOld();
		    item.IsLoaded = true;
			
			item.MedicalPaymentStatusId = MedicalPaymentStatusId;
				item.MedicalPaymentStatusX = MedicalPaymentStatusX;
			item.Save(UserName);
        }
		
    }
}
