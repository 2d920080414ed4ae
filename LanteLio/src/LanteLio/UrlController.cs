/*
 * Gives data-source style access to the Url table through select, delete, insert and update
 * methods. The methods are marked with DataObjectMethod so designer-bound data sources can list
 * them. Each method builds Url records or collections through SubSonic queries, and inserts and
 * updates are saved under the name returned by UserName.
 */
using System;
using SubSonic;
using SubSonic.Utilities;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Web;
using System.Xml.Serialization;

namespace LanteLio{
	[DataObject]
	public class UrlController
    {
        // Preload our schema..
        Url thisSchemaLoad = new Url();
        /// <summary>
        /// Cached per controller instance; an empty string means the name has not been read yet.
        /// </summary>
        string userName = String.Empty;
        protected string UserName{
	        get{
		        // An empty identity name leaves the cache empty, so the lookup repeats on each
		        // read.
		        if(userName.Length==0){	        
			        if(HttpContext.Current!=null){	        
				        userName=HttpContext.Current.User.Identity.Name;	        
			        }
			        else{	        
				        userName=Thread.CurrentPrincipal.Identity.Name;	        
			        }	        
		        }	        
		        return userName;
	        }
        }
	    
        #region Select Methods
			        [DataObjectMethod(DataObjectMethodType.Select, true)]
	        public UrlCollection FetchAll()
	        {
		        UrlCollection coll = new UrlCollection();
		        // A query with no conditions over Url.Schema returns every row; LoadAndCloseReader
		        // closes the reader after filling the collection.
		        Query qry = new Query(Url.Schema);
		        coll.LoadAndCloseReader(qry.ExecuteReader());
		        return coll;
	        }
			        [DataObjectMethod(DataObjectMethodType.Select, false)]
	        public UrlCollection FetchByID(object UrlId)
	        {
		        UrlCollection coll = new UrlCollection().Where("UrlId", UrlId).Load();
		        return coll;
	        }
			        [DataObjectMethod(DataObjectMethodType.Select, false)]
	        public UrlCollection FetchByQuery(Query qry)
	        {
		        UrlCollection coll = new UrlCollection();
		        coll.LoadAndCloseReader(qry.ExecuteReader());
		        return coll;
	        }
		    #endregion
		    
        #region Delete Methods
			        [DataObjectMethod(DataObjectMethodType.Delete, true)]
	        public bool Delete(object UrlId)
	        {
		        // Returns true only when exactly one row was affected.
		        return (Url.Delete(UrlId)==1);
	        }
			        [DataObjectMethod(DataObjectMethodType.Delete, false)]
	        public bool Destroy(object UrlId)
	        {
		        return (Url.Destroy(UrlId)==1);
	        }
        
        #endregion
        
	    #region Insert Methods

			        [DataObjectMethod(DataObjectMethodType.Insert, true)]
	        public void Insert(string UrlName,string UrlX)
	        {
		        // UrlId is left to the database, since the column is auto-increment.
		        Url item = new Url();
		        
                item.UrlName = UrlName;
                
                item.UrlX = UrlX;
                
	            item.Save(UserName);
	        }
	        #endregion
	        #region Update Methods
			    
	        [DataObjectMethod(DataObjectMethodType.Update, true)]
	        public void Update(long UrlId,string UrlName,string UrlX)
	        {
		        Url item = new Url();
		        // MarkOld and IsLoaded make Save issue an update keyed by UrlId instead of an
		        // insert, without reading the row first, so UrlName and UrlX are written exactly
		        // as passed.
		        item.MarkOld();
		        item.IsLoaded = true;
		        
				item.UrlId = UrlId;
				
				item.UrlName = UrlName;
				
				item.UrlX = UrlX;
				
	            item.Save(UserName);
	        }

		    #endregion
		    
    }
}
