/*
 * Maps the provider_type table to a record type and a matching collection type; the table has an
 * auto-increment Int64 id and a required description of up to 40 characters. Every constructor
 * first makes sure the table schema is built and registered with the LanteLio provider, then
 * either applies defaults and marks the record new or loads an existing row. Property setters go
 * through a hiding SetColumnValue that raises the IDataRow ValueUpdated event with the column's
 * Field. That Field comes from a static Fields list whose id field also carries a lookup of stored
 * ids to descriptions. The static Insert and Update helpers save under the current web or thread
 * user name, and the explicit interface members hand straight to the ActiveRecord base.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;

using SubSonic;
using SubSonic.Utilities;
using DBAccessHelp;
using System.Data.SQLite;
using System.ComponentModel;
namespace LanteLio {
	/// <summary>
	/// Strongly-typed collection for the ProviderType class.
	/// </summary>
    [Serializable]
	public partial class ProviderTypeCollection : ActiveList<ProviderType, ProviderTypeCollection> {
		/// <summary>
		/// Creates an empty collection; ProviderTypeController fills it through LoadAndCloseReader
		/// or Where(...).Load().
		/// </summary>
		public ProviderTypeCollection() {
		}
	}
	/// <summary>
	/// This is an ActiveRecord class which wraps the provider_type table.
	/// </summary>
	[Serializable]
    public class ProviderType : ActiveRecord<ProviderType>, IActiveRecord, IRecordBase, IDataRow {
        #region Fields Collection

        /// <summary>
        /// Built on the first read of Fields and shared by all instances. Its id field's master
        /// list holds only the rows present at that moment, so later inserts are not in it until
        /// the Fields setter replaces the cache.
        /// </summary>
        private static Fields _fields;

        /// <summary>
        /// Backing delegate for the explicit IDataRow.ValueUpdated event; SetColumnValue invokes it
        /// after each write when a handler is attached.
        /// </summary>
        private PropertyValueChanged _propChanged;

        #endregion

		#region .ctors and Default Settings
		
		/// <summary>
		/// Builds the schema before anything else, applies SetDefaults, and marks the record new so
		/// a later Save inserts rather than updates.
		/// </summary>
		public ProviderType() {
            SetSQLProps();
		    InitSetDefaults();
            MarkNew();
        }
		
		private void InitSetDefaults() {
            SetDefaults();
		}
		
		/// <summary>
		/// With true, ForceDefaults fills the columns from database defaults. With false, no
		/// defaults are applied at all, unlike the parameterless constructor, but the record is
		/// still marked new.
		/// </summary>
		public ProviderType(bool useDatabaseDefaults) {
			SetSQLProps();
			if(useDatabaseDefaults)
				ForceDefaults();
			MarkNew();
		}
        
		/// <summary>
		/// Applies code defaults and then has LoadByKey read the row whose primary key
		/// provider_type_id equals keyID. Unlike the parameterless constructor, this one does not
		/// call MarkNew.
		/// </summary>
		public ProviderType(object keyID) {
			SetSQLProps();
            InitSetDefaults();
			LoadByKey(keyID);
		}
		
		/// <summary>
		/// Same as the key constructor, but the row is selected by any column, named by its
		/// database name such as provider_type_desc, and a value for it.
		/// </summary>
		public ProviderType(string columnName, object columnValue) {
			SetSQLProps();
			InitSetDefaults();
			LoadByParam(columnName,columnValue);
		}
		
		/// <summary>
		/// Every constructor and the Schema getter route through here; GetTableSchema only does its
		/// work while IsSchemaInitialized is false.
		/// </summary>
		protected static void SetSQLProps() {GetTableSchema();}
		
		#endregion

        #region Schema and Query Accessor

		/// <summary>
		/// Reads Schema, so calling this before any instance exists still builds and registers the
		/// table schema.
		/// </summary>
		public static Query CreateQuery() { 
            return new Query(Schema); 
        }

        /// <summary>
        /// Builds the schema lazily when BaseSchema has not been set yet, so static callers never
        /// see null.
        /// </summary>
        public static TableSchema.Table Schema {
            get {
                if(BaseSchema == null)
					SetSQLProps();
				return BaseSchema;
            }
        }
        
        private static void GetTableSchema() {
            // The schema is built once per type and also registered with the "LanteLio" provider,
            // so later queries on provider_type can resolve it.
            if(!IsSchemaInitialized) {
                //Schema declaration
                TableSchema.Table schema = new TableSchema.Table("provider_type", TableType.Table, DataService.GetInstance("LanteLio"));
                schema.Columns = new TableSchema.TableColumnCollection();
                schema.SchemaName = @"main";
                //columns
                
                TableSchema.TableColumn colvarProviderTypeId = new TableSchema.TableColumn(schema);
                // Column order matters: ProviderTypeIdColumn and ProviderTypeDescColumn read
                // Columns[0] and Columns[1], so the id must stay the first column added.
                colvarProviderTypeId.ColumnName = "provider_type_id";
                colvarProviderTypeId.DataType = DbType.Int64;
                colvarProviderTypeId.MaxLength = 8;
				// The database assigns the id on insert, which is why the static Insert and the
				// controller's Insert never set it.
				colvarProviderTypeId.AutoIncrement = true;
				colvarProviderTypeId.IsNullable = false;
				colvarProviderTypeId.IsPrimaryKey = true;
				colvarProviderTypeId.IsForeignKey = false;
				colvarProviderTypeId.IsReadOnly = false;
				colvarProviderTypeId.DefaultSetting = @"";
				colvarProviderTypeId.ForeignKeyTableName = "";
                schema.Columns.Add(colvarProviderTypeId);
                
                TableSchema.TableColumn colvarProviderTypeDesc = new TableSchema.TableColumn(schema);
                colvarProviderTypeDesc.ColumnName = "provider_type_desc";
                colvarProviderTypeDesc.DataType = DbType.String;
                // Caps the description at 40 characters and marks it non-null; Insert and Update
                // assign their argument to it as given.
                colvarProviderTypeDesc.MaxLength = 40;
				colvarProviderTypeDesc.AutoIncrement = false;
				colvarProviderTypeDesc.IsNullable = false;
				colvarProviderTypeDesc.IsPrimaryKey = false;
				colvarProviderTypeDesc.IsForeignKey = false;
				colvarProviderTypeDesc.IsReadOnly = false;
				colvarProviderTypeDesc.DefaultSetting = @"";
				colvarProviderTypeDesc.ForeignKeyTableName = "";
                schema.Columns.Add(colvarProviderTypeDesc);
                
                
                BaseSchema = schema;
                //add this schema to the provider
                //so we can query it later
                DataService.Providers["LanteLio"].AddSchema("provider_type",schema);
            }
        }
        #endregion
        #region Props
        
          
        [XmlAttribute("ProviderTypeId")]
        [Bindable(true)]
        public long ProviderTypeId {
	        get {
		        // Reads from the ActiveRecord column store, keyed by the database name held in
		        // Columns; there is no backing field.
		        return GetColumnValue<long>(Columns.ProviderTypeId);
	        }
            set {
		        // Resolves to this class's SetColumnValue, which hides the base one, so each set
		        // raises ValueUpdated.
		        SetColumnValue(Columns.ProviderTypeId, value);
            }
        }
        
          
        [XmlAttribute("ProviderTypeDesc")]
        [Bindable(true)]
        public string ProviderTypeDesc {
	        get {
		        return GetColumnValue<string>(Columns.ProviderTypeDesc);
	        }
            set {
		        SetColumnValue(Columns.ProviderTypeDesc, value);
            }
        }
        
        #endregion
    
        #region Columns Struct
        /// <summary>
        /// Holds the database column names as static strings, used for column reads and writes;
        /// they must stay equal to the names given in GetTableSchema and Fields.
        /// </summary>
        public struct Columns
        {
            public static string ProviderTypeId = @"provider_type_id";
            
            public static string ProviderTypeDesc = @"provider_type_desc";
            
        }
        #endregion
    
        #region Methods

        /// <summary>
        /// Creates a new record holding only the description and saves it as an insert. The user
        /// name comes from the web request when there is one, otherwise from the thread's
        /// principal.
        /// </summary>
        public static void Insert(string varProviderTypeDesc)
        {
            ProviderType item = new ProviderType();
            
            
            item.ProviderTypeDesc = varProviderTypeDesc;
            
        
	        if (System.Web.HttpContext.Current != null)
		        item.Save(System.Web.HttpContext.Current.User.Identity.Name);
	        else
                item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
        }
        
        /// <summary>
        /// Builds a fresh record instead of loading the row. It sets the id and description, then
        /// clears IsNew so Save writes an update of that id rather than an insert. Nothing is read
        /// first, so both values are written as given.
        /// </summary>
        public static void Update(long varProviderTypeId,string varProviderTypeDesc)
        {
            ProviderType item = new ProviderType();
            
            
            item.ProviderTypeId = varProviderTypeId;
            
            item.ProviderTypeDesc = varProviderTypeDesc;
            
            item.IsNew = false;
        
	        if (System.Web.HttpContext.Current != null)
		        item.Save(System.Web.HttpContext.Current.User.Identity.Name);
	        else
                item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
        }
        
        #endregion
        
        #region Typed Columns
        
        
        public static TableSchema.TableColumn ProviderTypeIdColumn
        {
            // Index 0 is the id only because GetTableSchema adds it first; reordering those Add
            // calls would swap these two properties.
            get { return Schema.Columns[0]; }
        }
        
        
        
        public static TableSchema.TableColumn ProviderTypeDescColumn
        {
            get { return Schema.Columns[1]; }
        }
        
        #endregion

        #region Fields property

        /// <summary>
        /// On first read, builds the two Field entries and attaches to the id field a master list
        /// mapping each stored id to its description, fetched through
        /// ProviderTypeController.FetchAll. That first access therefore runs a database query, even
        /// when it is triggered by the first ValueUpdated raise. The setter replaces the cache;
        /// assigning null makes the next read rebuild it from the current rows.
        /// </summary>
        public static Fields Fields
        {
            get
            {
                if (_fields == null)
                {
                    _fields = new Fields();
                    _fields.Add(new Field("provider_type_id", false, true));
                    _fields.Add(new Field("provider_type_desc", false, false));
                    

                    Field field = _fields["provider_type_id"];
                    MasterList<long, string> mlist = (MasterList<long, string>)field.CreateMasterList<long, string>();
                        // The controller's field initializer constructs a ProviderType, which
                        // builds the schema before FetchAll queries the table.
                        ProviderTypeCollection coll = new ProviderTypeController().FetchAll();
                        foreach (ProviderType item in coll)
                        {
                            mlist.Add(item.ProviderTypeId, item.ProviderTypeDesc);
                        }

                }
                return _fields;
            }

            set { _fields = value; }
        }

        #region IDataRow Members

        Fields IDataRow.GetFields()
        {
            return Fields;
        }
        
        /// <summary>
        /// Reads by the Field's Name, which has to be a database column name such as
        /// provider_type_id.
        /// </summary>
        object IDataRow.GetValue(Field Field)
        {
            return GetColumnValue(Field.Name);
        }

		#region ValueUpdated members
		
		/// <summary>
		/// Goes through the hiding SetColumnValue, so a write made through IDataRow also raises
		/// ValueUpdated.
		/// </summary>
		void IDataRow.SetValue(Field Field, object Value)
        {
            this.SetColumnValue(Field.Name, Value);
        }

        event PropertyValueChanged IDataRow.ValueUpdated
        {
            add { _propChanged += value; }
            remove { _propChanged -= value; }
        }

        /// <summary>
        /// A field with no Validator accepts any value; otherwise the Field's own Validate decides.
        /// </summary>
        bool IDataRow.Validate<TType>(Field Field, TType Value)
        {
            if (Field.Validator == null)
            {
                return true;
            }
            return Field.Validate<TType>(Value);
        }

        bool IDataRow.ValidateAll()
        {
            throw new Exception("The method or operation is not implemented.");
        }		
		#endregion

		#endregion

        #endregion

        #region Members for  IActiveRecord


        /// <summary>
        /// Writes the value first, then raises ValueUpdated with the Field that Fields holds under
        /// columnName, so the name must be a database column name. Calls made through an
        /// ActiveRecord-typed reference bind to the base method and raise nothing.
        /// </summary>
        public new void SetColumnValue(string columnName, object oValue)
        {
            base.SetColumnValue(columnName, oValue);
            if (_propChanged != null)
            {
                _propChanged(this, ProviderType.Fields[columnName]);
            }
        }

        /// <summary>
        /// Formats per column by database name; columns not given their own case fall to the
        /// default branch.
        /// </summary>
        public string GetFormattedValue(Field Field)
        {
            object Val = GetColumnValue(Field.Name);
            switch (Field.Name)
            {
                default:
                    // Every column uses its plain text, empty for a null value.
                    return Convert.ToString(Val);
            }
            
        }
        
        /// <summary>
        /// These explicit members expose the ActiveRecord base members through IActiveRecord
        /// without changing their behaviour.
        /// </summary>
        QueryCommand IActiveRecord.GetInsertCommand(string User)
        {
            return base.GetInsertCommand(User);
        }

        QueryCommand IActiveRecord.GetUpdateCommand(string User)
        {
            return base.GetUpdateCommand(User);
        }

        void IActiveRecord.Save()
        {
            base.Save();
        }

        void IActiveRecord.Save(int UserId)
        {
            base.Save(UserId);
        }

        void IActiveRecord.Save(Guid UserGuid)
        {
            base.Save(UserGuid);
        }

        void IActiveRecord.Save(string UserName)
        {
            base.Save(UserName);
        }

        QueryCommand IActiveRecord.GetSaveCommand()
        {
            return base.GetSaveCommand();
        }

        QueryCommand IActiveRecord.GetSaveCommand(string UserName)
        {
            return base.GetSaveCommand(UserName);
        }

        QueryCommand IActiveRecord.GetSelectCommand()
        {
            return base.GetSelectCommand();
        }

        string IActiveRecord.NullExceptionMessage
        {
            get { return base.NullExceptionMessage; }
        }

        string IActiveRecord.InvalidTypeExceptionMessage
        {
            get { return base.InvalidTypeExceptionMessage; }
        }

        string IActiveRecord.LengthExceptionMessage
        {
            get { return base.LengthExceptionMessage; }
        }

        #endregion

        #region Members for  IRecordBase

        /// <summary>
        /// IRecordBase members likewise forward to the base, so flags such as IsNew and IsLoaded
        /// set through the interface are the same flags the record itself uses.
        /// </summary>
        void IRecordBase.MarkNew()
        {
            base.MarkNew();
        }

        void IRecordBase.MarkClean()
        {
            base.MarkClean();
        }

        void IRecordBase.MarkOld()
        {
            base.MarkOld();
        }

        string IRecordBase.Inspect()
        {
            return base.Inspect();
        }

        string IRecordBase.Inspect(bool recursive)
        {
            return base.Inspect(recursive);
        }

        DbType IRecordBase.GetDBType(string ColumnName)
        {
            return base.GetDBType(ColumnName);
        }

        object IRecordBase.GetPrimaryKeyValue()
        {
            return base.GetPrimaryKeyValue();
        }

        T IRecordBase.GetColumnValue<T>(string ColumnName)
        {
            return GetColumnValue<T>(ColumnName);
        }

        object IRecordBase.GetColumnValue(string ColumnName)
        {
            return base.GetColumnValue(ColumnName);
        }

        TableSchema.Table IRecordBase.GetSchema()
        {
            return base.GetSchema();
        }

        string IRecordBase.ToXML()
        {
            return base.ToXML();
        }

        object IRecordBase.NewFromXML(string Xml)
        {
            return base.NewFromXML(Xml);
        }

        void IRecordBase.LoadAndCloseReader(System.Data.IDataReader RDR)
        {
            base.LoadAndCloseReader(RDR);
        }

        TableSchema.TableColumnSettingCollection IRecordBase.GetColumnSettings()
        {
            return base.GetColumnSettings();
        }

        void IRecordBase.CopyTo(DataTable table)
        {
            base.CopyTo(table);
        }

        void IRecordBase.CopyFrom(DataRow table)
        {
            base.CopyFrom(table);
        }

        bool IRecordBase.HasErrors()
        {
            return base.HasErrors();
        }

        void IRecordBase.ValidateColumnSettings()
        {
            base.ValidateColumnSettings();
        }

        void IRecordBase.LoadFromPost()
        {
            base.LoadFromPost();
        }

        void IRecordBase.LoadFromPost(bool ValidateNull)
        {
            base.LoadFromPost(ValidateNull);
        }

        bool IRecordBase.IsLoaded
        {
            get
            {
                return base.IsLoaded;
            }
            set
            {
                base.IsLoaded = value;
            }
        }

        bool IRecordBase.IsNew
        {
            get
            {
                return base.IsNew;
            }
            set
            {
                base.IsNew = value;
            }
        }

        bool IRecordBase.IsDirty
        {
            get { return base.IsDirty; }
        }

        string IRecordBase.TableName
        {
            get { return base.TableName; }
        }

        string IRecordBase.ProviderName
        {
            get
            {
                return base.ProviderName;
            }
        }

        #endregion
	}
}
