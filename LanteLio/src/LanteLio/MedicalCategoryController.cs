/*
 * Offers data-source select, insert, update and delete operations on medical_category, working
 * through MedicalCategory rows and collections. Creating a controller constructs a record, which
 * builds and registers the table schema before any query runs. Inserts and updates are saved under
 * a user name taken from the web request or the thread principal and cached per controller.
 */
using System;
using System.Data;
using System.ComponentModel;
using SubSonic;
using SubSonic.Utilities;

namespace LanteLio{
    /// <summary>
	/// Controller class for medical_category
	/// </summary>
    [DataObject]
    public class MedicalCategoryController
    {
		/// <summary>
		/// Constructed for its side effect of building the table schema.
		/// </summary>
		MedicalCategory thisSchemaLoad = new MedicalCategory();
		string userName = String.Empty;
		protected string UserName
		{
			// The name is cached once non-empty; an empty identity name is looked up again on each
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
        public MedicalCategoryCollection FetchAll()
        {
            MedicalCategoryCollection coll = new MedicalCategoryCollection();
			// A query with no conditions, so every row in the table is loaded; LoadAndCloseReader
			// closes the reader after filling the collection.
			Query qry = new Query(MedicalCategory.Schema);
			coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }
		[DataObjectMethod(DataObjectMethodType.Select, false)]
        public MedicalCategoryCollection FetchByID(object MedicalCategoryId)
        {
            // Loads only rows whose medical_category_id equals the argument.
            MedicalCategoryCollection coll = new MedicalCategoryCollection().Where("medical_category_id", MedicalCategoryId).Load();
            return coll;
        }
		[DataObjectMethod(DataObjectMethodType.Select, false)]
        public MedicalCategoryCollection FetchByQuery(Query qry)
        {
            MedicalCategoryCollection coll = new MedicalCategoryCollection();
			coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }
		[DataObjectMethod(DataObjectMethodType.Delete, true)]
        public bool Delete(object MedicalCategoryId)
        {
			// True only when exactly one row is reported as affected, so an id with no row gives
			// false.
			return (MedicalCategory.Delete(MedicalCategoryId) == 1);
        }
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public bool Destroy(object MedicalCategoryId)
		{
			return (MedicalCategory.Destroy(MedicalCategoryId) == 1);
		}
		
		
		[DataObjectMethod(DataObjectMethodType.Insert, true)]
        public void Insert(string MedicalCategoryX)
		{
		    MedicalCategory item = new MedicalCategory();
            
			item.MedicalCategoryX = MedicalCategoryX;
			// The new record is still marked new, so Save inserts it and the database assigns the
			// key.
			item.Save(UserName);
        }
		
		[DataObjectMethod(DataObjectMethodType.Update, true)]
        public void Update(long MedicalCategoryId,string MedicalCategoryX)
		{
		    MedicalCategory item = new MedicalCategory();
		    // Marking the fresh object old and loaded makes Save write an update on the given key
		    // rather than an insert.
		    item.MarkOld();
		    item.IsLoaded = true;
			
			item.MedicalCategoryId = MedicalCategoryId;
				item.MedicalCategoryX = MedicalCategoryX;
			item.Save(UserName);
        }
		
    }
}
