/*
 * Maps the db_version table onto a SubSonic ActiveRecord; the table has an auto-increment
 * versionid key and a nullable version string. A strongly typed collection for the table can
 * filter itself in memory. DbVersion builds and registers its schema once through SetSQLProps in
 * every constructor and in the Schema getter, and its properties read and write by the names in
 * Columns. The static Insert and Update save under the web request's user or the thread principal.
 * Update works by clearing the new flag, so the row with the given key is written. Filter removes
 * items that fail any Equals where clause held by the collection.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SubSonic;

namespace LanteLio {
    /// <summary>
    /// Strongly-typed collection for the DbVersion class.
    /// </summary>
    [Serializable]
    public class DbVersionCollection : ActiveList<DbVersion, DbVersionCollection> {
        /// <summary>
        /// Creates an empty collection; where clauses and loading come from the ActiveList base.
        /// </summary>
        public DbVersionCollection() {}
        /// <summary>
        /// Filters an existing collection based on the set criteria. This is an in-memory filter
        /// </summary>
        /// <returns>DbVersionCollection</returns>
        public DbVersionCollection Filter() {
            // Runs from the last index down, so removing item i does not shift items not yet
            // visited. For example, with versions "1.0" and "2.0" and a where clause version =
            // "1.0", index 1 is removed and index 0 is kept.
            for (int i = this.Count - 1; i > -1; i--) {
                DbVersion o = this[i];
                // Each where clause names a column (such as "version", as the controller's Where
                // does) or a property (such as "Version"); the field of Columns that holds the
                // column's name is named as its property.
                foreach (SubSonic.Where w in this.wheres) {
                    bool remove = false;
                    System.Reflection.PropertyInfo pi = DB.ColumnProperty(typeof(DbVersion.Columns), o, w.ColumnName);
                    if (pi.CanRead) {
                        object val = pi.GetValue(o, null);
                        // Only Equals is checked; a where clause with any other comparison never
                        // removes an item.
                        switch (w.Comparison) {
                            case SubSonic.Comparison.Equals:
                                // A null property value equals only a null parameter.
                                if (!object.Equals(val, w.ParameterValue)) {
                                    remove = true;
                                }
                                break;
                        }
                    }
                    if (remove) {
                        this.Remove(o);
                        // The item is already removed, so its remaining where clauses are not
                        // tested.
                        break;
                    }
                }
            }
            // Returns the same collection, now filtered in place, so calls can be chained.
            return this;
        }
        

    }
    /// <summary>
    /// This is an ActiveRecord class which wraps the db_version table.
    /// </summary>
    [Serializable]
    public class DbVersion : ActiveRecord<DbVersion>, IActiveRecord {
        #region .ctors and Default Settings
        
        /// <summary>
        /// Creates an unsaved record with SetDefaults applied, so Save inserts it.
        /// </summary>
        public DbVersion() {
            SetSQLProps();
            InitSetDefaults();
            MarkNew();
        }
        
        private void InitSetDefaults() { SetDefaults(); }
        
        /// <summary>
        /// With true, ForceDefaults runs; with false, no defaults are set.
        /// </summary>
        public DbVersion(bool useDatabaseDefaults) {
            SetSQLProps();
            if(useDatabaseDefaults)
                ForceDefaults();
            MarkNew();
        }
        
        /// <summary>
        /// Sets defaults, then loads the row whose primary key equals keyID.
        /// </summary>
        public DbVersion(object keyID) {
            SetSQLProps();
            InitSetDefaults();
            LoadByKey(keyID);
        }
        
         public DbVersion(string columnName, object columnValue) {
            SetSQLProps();
            InitSetDefaults();
            LoadByParam(columnName,columnValue);
        }
        
        protected static void SetSQLProps() { GetTableSchema(); }
        
        #endregion
        
        #region Schema and Query Accessor

        public static Query CreateQuery() { return new Query(Schema); }
        
        /// <summary>
        /// Builds the schema on first use, so static members work before any instance exists.
        /// </summary>
        public static TableSchema.Table Schema {
            get {
                if(BaseSchema == null)
                    SetSQLProps();
                return BaseSchema;
            }
        }
        
        private static void GetTableSchema() { 
            // The guard prevents the schema from being built and registered twice.
            if(!IsSchemaInitialized) {
                //Schema declaration
                TableSchema.Table schema = new TableSchema.Table("db_version", TableType.Table, DataService.GetInstance("LanteLio"));
                // Columns are added in order, giving versionid index 0 and version index 1 for the
                // column accessors below.
                schema.Columns = new TableSchema.TableColumnCollection();
                schema.SchemaName = @"main";
                //columns
                
                TableSchema.TableColumn colvarVersionid = new TableSchema.TableColumn(schema);
                colvarVersionid.ColumnName = "versionid";
                colvarVersionid.DataType = DbType.Int64;
                colvarVersionid.MaxLength = 8;
                colvarVersionid.AutoIncrement = true;
                colvarVersionid.IsNullable = false;
                colvarVersionid.IsPrimaryKey = true;
                colvarVersionid.IsForeignKey = false;
                colvarVersionid.IsReadOnly = false;
                colvarVersionid.DefaultSetting = @"";
                colvarVersionid.ForeignKeyTableName = "";
                schema.Columns.Add(colvarVersionid);
                
                TableSchema.TableColumn colvarVersion = new TableSchema.TableColumn(schema);
                colvarVersion.ColumnName = "version";
                colvarVersion.DataType = DbType.String;
                // version holds at most 10 characters and may be null.
                colvarVersion.MaxLength = 10;
                colvarVersion.AutoIncrement = false;
                colvarVersion.IsNullable = true;
                colvarVersion.IsPrimaryKey = false;
                colvarVersion.IsForeignKey = false;
                colvarVersion.IsReadOnly = false;
                colvarVersion.DefaultSetting = @"";
                colvarVersion.ForeignKeyTableName = "";
                schema.Columns.Add(colvarVersion);
                
                // Assigned before registration so that Schema returns it from now on.
                BaseSchema = schema;
                //add this schema to the provider
                //so we can query it later
                DataService.Providers["LanteLio"].AddSchema("db_version",schema);
            }
        }
        #endregion
        
        #region Props
        
        [XmlAttribute("Versionid")]
        [Bindable(true)]
        public long Versionid {
            // The typed getter converts the stored key to long.
            get { return GetColumnValue<long>(Columns.Versionid); }
            set { SetColumnValue(Columns.Versionid, value); }
        }
        
        [XmlAttribute("Version")]
        [Bindable(true)]
        public string Version {
            get { return GetColumnValue<string>(Columns.Version); }
            set { SetColumnValue(Columns.Version, value); }
        }
        
        #endregion
        
        #region Typed Columns
        
        /// <summary>
        /// Inserts a record, can be used with the Object Data Source
        /// </summary>
        public static void Insert(string varVersion) {
            // Starts from a new record, so Save inserts and the database assigns versionid.
            DbVersion item = new DbVersion();
            
            item.Version = varVersion;
                // Saves under the web request's user when an HttpContext exists, otherwise under
                // the current thread principal.
                if (System.Web.HttpContext.Current != null)
                item.Save(System.Web.HttpContext.Current.User.Identity.Name);
            else
                item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
        }

        /// <summary>
        /// Updates a record, can be used with the Object Data Source
        /// </summary>
        public static void Update(long varVersionid,string varVersion) {
            DbVersion item = new DbVersion();
            
				item.Versionid = varVersionid;
				
				item.Version = varVersion;
				
                // Clears the new flag set by the constructor, so Save updates the row keyed by
                // varVersionid instead of inserting.
                item.IsNew = false;
                if (System.Web.HttpContext.Current != null)
                item.Save(System.Web.HttpContext.Current.User.Identity.Name);
            else
                item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
        }
        
        
        /// <summary>
        /// Index 0 matches the add order in GetTableSchema.
        /// </summary>
        public static TableSchema.TableColumn VersionidColumn {
            get { return Schema.Columns[0]; }
        }
        
        public static TableSchema.TableColumn VersionColumn {
            get { return Schema.Columns[1]; }
        }
        
        
        
        #endregion
		#region Columns Struct
		/// <summary>
		/// Column names used by the properties and by Filter's property lookup.
		/// </summary>
		public struct Columns
		{
			 public static string Versionid = @"versionid";
			
			
			 public static string Version = @"version";
			
			
		}
		#endregion
    }
}
