/*
 * Exposes reads, deletes, inserts and updates of provider_type as DataObject methods for data
 * source controls, each working on ProviderType records or collections. Writes are stamped with
 * UserName, which takes the web user's name, or the thread principal's when there is no request.
 */
namespace LanteLio
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Web;
	using SubSonic;
	using SubSonic.Utilities;

	// Controller class for provider_type
	[DataObject]
	public class ProviderTypeController
	{
		// Preload our schema..
		ProviderType thisSchemaLoad = new ProviderType();
		/// <summary>
		/// Stays empty until UserName first finds a name; when the identity's name is empty, the
		/// lookup repeats on every read.
		/// </summary>
		string userName = String.Empty;
		protected string UserName
		{
			get
			{
				if (userName.Length == 0) 
				{
					if (HttpContext.Current != null)
						userName = HttpContext.Current.User.Identity.Name;
					else
						userName=System.Threading.Thread.CurrentPrincipal.Identity.Name;
				}
				return userName;
			}
		}
		
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public ProviderTypeCollection FetchAll()
		{
			// The query has no filter, so every row of provider_type is returned; Fields builds
			// its id-to-description list from this.
			ProviderTypeCollection coll = new ProviderTypeCollection();
			Query qry = new Query(ProviderType.Schema);
			coll.LoadAndCloseReader(qry.ExecuteReader());
			return coll;
		}

		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public ProviderTypeCollection FetchByID(object ProviderTypeId)
		{
			// Matches provider_type_id against the given value through the collection's own Where.
			ProviderTypeCollection coll = new ProviderTypeCollection().Where("provider_type_id", ProviderTypeId).Load();
			return coll;
		}
		
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public ProviderTypeCollection FetchByQuery(Query qry)
		{
			ProviderTypeCollection coll = new ProviderTypeCollection();
			coll.LoadAndCloseReader(qry.ExecuteReader());
			return coll;
		}
		
		[DataObjectMethod(DataObjectMethodType.Delete, true)]
		public bool Delete(object ProviderTypeId)
		{
			// True only when exactly one row was affected, so an id with no row gives false.
			return (ProviderType.Delete(ProviderTypeId) == 1);
		}
		
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public bool Destroy(object ProviderTypeId)
		{
			return (ProviderType.Destroy(ProviderTypeId) == 1);
		}
		
		
		
		/// <summary>
		/// Inserts a record, can be used with the Object Data Source
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Insert, true)]
		public void Insert(string ProviderTypeDesc)
		{
			ProviderType item = new ProviderType();
			
			item.ProviderTypeDesc = ProviderTypeDesc;
			
			item.Save(UserName);
		}
		
		/// <summary>
		/// Updates a record, can be used with the Object Data Source
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update, true)]
		public void Update(long ProviderTypeId,string ProviderTypeDesc)
		{
			ProviderType item = new ProviderType();
		    // MarkOld and IsLoaded make Save treat the record as an existing row, so it updates
		    // the given id instead of inserting.
		    item.MarkOld();
		    item.IsLoaded = true;
			
			item.ProviderTypeId = ProviderTypeId;
				
			item.ProviderTypeDesc = ProviderTypeDesc;
			item.Save(UserName);
		}
	}
}
