/*
 * Exposes db_version rows to ObjectDataSource controls through DataObject-marked select, delete,
 * insert and update methods that wrap DbVersion and DbVersionCollection. Constructing the
 * controller builds a DbVersion, which sets up the table schema before any query runs. Every save
 * is attributed to a user name read once from the web request or the thread principal and then
 * cached.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SubSonic;

namespace LanteLio
{
    /// <summary>
    /// Controller class for DbVersion
    /// </summary>
    [System.ComponentModel.DataObject]
    public class DbVersionController
    {
        // Preload our schema..
        DbVersion thisSchemaLoad = new DbVersion();
        /// <summary>
        /// Stays empty until UserName first finds a non-empty name; an empty name is looked up
        /// again each time.
        /// </summary>
        private string userName = string.Empty;
        protected string UserName
        {
            get
            {
                if (userName.Length == 0)
                {
                    if (System.Web.HttpContext.Current != null)
                    {
                        userName = System.Web.HttpContext.Current.User.Identity.Name;
                    }
                    else
                    {
                        userName = System.Threading.Thread.CurrentPrincipal.Identity.Name;
                    }
                }
                return userName;
            }
        }
        
        /// <summary>
        /// The default select method loads every db_version row and closes the reader.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public DbVersionCollection FetchAll()
        {
            DbVersionCollection coll = new DbVersionCollection();
            Query qry = new Query(DbVersion.Schema);
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public DbVersionCollection FetchByID(object Versionid)
        {
            // Holds the matching row, or is empty when no row matches.
            DbVersionCollection coll = new DbVersionCollection().Where("versionid", Versionid).Load();
            return coll;
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public DbVersionCollection FetchByQuery(Query qry)
        {
            DbVersionCollection coll = new DbVersionCollection();
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }

        [DataObjectMethod(DataObjectMethodType.Delete, true)]
        public bool Delete(object Versionid)
        {
            // Returns true only when exactly one row is reported affected.
            return (DbVersion.Delete(Versionid) == 1);
        }
        
        [DataObjectMethod(DataObjectMethodType.Delete, false)]
        public bool Destroy(object Versionid)
        {
            return (DbVersion.Destroy(Versionid) == 1);
        }
        

        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public void Insert(string Version)
        {
            DbVersion item = new DbVersion();
            
            item.Version = Version;
            
            item.Save(UserName);
        }

        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public void Update(long Versionid, string Version)
        {
            DbVersion item = new DbVersion();
            // Marks the record as existing and loaded, so Save writes an update for Versionid
            // without loading the row first.
            item.MarkOld();
            item.IsLoaded = true;
            item.Versionid = Versionid;
            item.Version = Version;
            item.Save(UserName);
        }
    }
}
