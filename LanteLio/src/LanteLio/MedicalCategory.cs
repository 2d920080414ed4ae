/*
 * Maps one row of the medical_category table, an auto-increment long key plus a nullable text of
 * up to 40 characters, onto a SubSonic ActiveRecord object. The table schema is built on first use
 * and registered with the LanteLio provider. The typed properties read and write through the
 * column names held in Columns. Every write made through this class goes through the hiding
 * SetColumnValue, which raises the IDataRow ValueUpdated event with the matching Field from
 * Fields. Fields is built lazily, and its first access loads every category from the database into
 * a master list of id and name pairs. Static Insert and Update save a single row under the current
 * web or thread user.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using SubSonic;
using SubSonic.Utilities;
using DBAccessHelp;
using System.Collections.Generic;

namespace LanteLio
{
    /// <summary>
	/// This is an ActiveRecord class which wraps the medical_category table.
	/// </summary>
	[Serializable]
	public class MedicalCategory : ActiveRecord<MedicalCategory>, IActiveRecord, IRecordBase, IDataRow
	{
			//The DBAccessHelper: Fields static class
			static Fields _fields;

			#region Event Argument Declarations
			/// <summary>
			/// Delegate list behind IDataRow.ValueUpdated; it stays null until a handler
			/// subscribes, and SetColumnValue checks for that before raising.
			/// </summary>
			PropertyValueChanged _propChanged;
			#endregion

		#region .ctors and Default Settings

		/// <summary>
		/// A fresh record builds the schema if needed, applies SetDefaults, and then marks itself
		/// new so that Save inserts it.
		/// </summary>
		public MedicalCategory()
		{
			SetSQLProps();
			InitSetDefaults();
			MarkNew();
		}
		
        private void InitSetDefaults() { SetDefaults(); }
		
		/// <summary>
		/// With false, no defaults of any kind are applied, unlike the parameterless constructor;
		/// with true, ForceDefaults is used in place of SetDefaults. Either way the row is marked
		/// new.
		/// </summary>
		public MedicalCategory(bool useDatabaseDefaults)
		{
			SetSQLProps();
			if(useDatabaseDefaults)
				ForceDefaults();
			MarkNew();
		}

		/// <summary>
		/// Loads the row whose primary key equals keyID. MarkNew is not called here, so the state
		/// left by LoadByKey decides whether a later Save inserts or updates.
		/// </summary>
		public MedicalCategory(object keyID)
		{
			SetSQLProps();
			InitSetDefaults();
			LoadByKey(keyID);
		}

		/// <summary>
		/// Loads by the value of any named column, for example Columns.MedicalCategoryX with a
		/// category text.
		/// </summary>
		public MedicalCategory(string columnName, object columnValue)
		{
			SetSQLProps();
			InitSetDefaults();
			LoadByParam(columnName,columnValue);
		}
		
		protected static void SetSQLProps() { GetTableSchema(); }

		#endregion
		
        #region Schema and Query Accessor

		/// <summary>
		/// Reading Schema first guarantees the table is registered before the Query is built over
		/// it.
		/// </summary>
		public static Query CreateQuery()
		{
			return new Query(Schema);
		}
		/// <summary>
		/// Every static accessor below reads through this getter, so the schema exists before any
		/// column lookup or query.
		/// </summary>
		public static TableSchema.Table Schema
		{
			get
			{
				if (BaseSchema == null)
					SetSQLProps();
				return BaseSchema;
			}
		}
		
		/// <summary>
		/// The body runs only while the base reports the schema as uninitialized. Assigning
		/// BaseSchema and registering the table under the name medical_category with the LanteLio
		/// provider lets later Query objects resolve it by name.
		/// </summary>
		private static void GetTableSchema() 
		{
			if(!IsSchemaInitialized)
			{
				//Schema declaration
				TableSchema.Table schema = new TableSchema.Table("medical_category", TableType.Table, DataService.GetInstance("LanteLio"));
				schema.Columns = new TableSchema.TableColumnCollection();
				schema.SchemaName = @"main";
				//columns
				
				TableSchema.TableColumn colvarMedicalCategoryId = new TableSchema.TableColumn(schema);
				colvarMedicalCategoryId.ColumnName = "medical_category_id";
				colvarMedicalCategoryId.DataType = DbType.Int64;
				colvarMedicalCategoryId.MaxLength = 8;
				colvarMedicalCategoryId.AutoIncrement = true;
				colvarMedicalCategoryId.IsNullable = false;
				colvarMedicalCategoryId.IsPrimaryKey = true;
				colvarMedicalCategoryId.IsForeignKey = false;
				colvarMedicalCategoryId.IsReadOnly = false;
				colvarMedicalCategoryId.DefaultSetting = @"";
				colvarMedicalCategoryId.ForeignKeyTableName = "";
				// The add order matters: MedicalCategoryIdColumn reads index 0 and
				// MedicalCategoryXColumn reads index 1, so the key column must be added first.
				schema.Columns.Add(colvarMedicalCategoryId);
				
				TableSchema.TableColumn colvarMedicalCategoryX = new TableSchema.TableColumn(schema);
				colvarMedicalCategoryX.ColumnName = "medical_category";
				colvarMedicalCategoryX.DataType = DbType.String;
				colvarMedicalCategoryX.MaxLength = 40;
				colvarMedicalCategoryX.AutoIncrement = false;
				colvarMedicalCategoryX.IsNullable = true;
				colvarMedicalCategoryX.IsPrimaryKey = false;
				colvarMedicalCategoryX.IsForeignKey = false;
				colvarMedicalCategoryX.IsReadOnly = false;
				colvarMedicalCategoryX.DefaultSetting = @"";
				colvarMedicalCategoryX.ForeignKeyTableName = "";
				schema.Columns.Add(colvarMedicalCategoryX);
				
				
				BaseSchema = schema;
				//add this schema to the provider
				//so we can query it later
				DataService.Providers["LanteLio"].AddSchema("medical_category", schema);
			}
		}
		#endregion
		
		#region Props
		  
		[XmlAttribute("MedicalCategoryId")]
		[Bindable(true)]
		public long MedicalCategoryId
		{
			get { return GetColumnValue<long>(Columns.MedicalCategoryId); }
			// This resolves to the class's own SetColumnValue, so assigning the property also
			// raises ValueUpdated to any subscribers.
			set { SetColumnValue(Columns.MedicalCategoryId, value); }
		}
		  
		[XmlAttribute("MedicalCategoryX")]
		[Bindable(true)]
		public string MedicalCategoryX
		{
			get { return GetColumnValue<string>(Columns.MedicalCategoryX); }
			set { SetColumnValue(Columns.MedicalCategoryX, value); }
		}
		
		#endregion
		

	
		#region Typed Columns
		
		/// <summary>
		/// Builds a new row with only the text set and leaves the key to the auto-increment column.
		/// The user name passed to Save comes from the web request when an HttpContext exists,
		/// otherwise from the thread principal.
		/// </summary>
		public static void Insert(string varMedicalCategoryX)
		{
			MedicalCategory item = new MedicalCategory();
			
			item.MedicalCategoryX = varMedicalCategoryX;

			if (System.Web.HttpContext.Current != null)
				item.Save(System.Web.HttpContext.Current.User.Identity.Name);
			else
				item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
		}

		/// <summary>
		/// Writes the text onto the row with the given key without reading that row first. Setting
		/// IsNew to false makes Save issue an update instead of an insert, so Update(3, "x")
		/// rewrites row 3's text.
		/// </summary>
		public static void Update(long varMedicalCategoryId,string varMedicalCategoryX)
		{
			MedicalCategory item = new MedicalCategory();
			
			item.MedicalCategoryId = varMedicalCategoryId;
			item.MedicalCategoryX = varMedicalCategoryX;
			item.IsNew = false;
			
			if (System.Web.HttpContext.Current != null)
				item.Save(System.Web.HttpContext.Current.User.Identity.Name);
			else
				item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
		    }
        #endregion
		
		#region Schema Accessor

      
        /// <summary>
        /// Relies on the order in which GetTableSchema adds the columns; it is positional, not
        /// looked up by name.
        /// </summary>
        public static TableSchema.TableColumn MedicalCategoryIdColumn
        {
            get { return Schema.Columns[0]; }
        }
        
        
        
        public static TableSchema.TableColumn MedicalCategoryXColumn
        {
            get { return Schema.Columns[1]; }
        }
        

        /// <summary>
        /// Static Fields class, for Active Record's self-awareness.
        /// </summary>
        public static Fields Fields {
            // The first read queries the whole medical_category table through
            // MedicalCategoryController.FetchAll and fills the key field's master list with pairs
            // such as 2 → the text stored in row 2. Later reads return the cached instance, so
            // rows added afterwards are missing until the setter replaces it; assigning null
            // forces a rebuild on the next read.
            get {
                if (_fields == null) {
                    // _fields is assigned before the database fetch, so a read of Fields made
                    // during the fetch gets this instance, still without list entries, instead of
                    // building another.
                    _fields = new Fields();
                    _fields.Add(new Field("medical_category_id", false, true));
                    _fields.Add(new Field("medical_category", false, false));
                    Field f = _fields["medical_category_id"];
                    // The master list hangs off the medical_category_id field and pairs each key
                    // with its category text.
                    MasterList<long, String> l = (MasterList<long, String>)f.CreateMasterList<long, String>();
                    MedicalCategoryCollection mtlCol = (new MedicalCategoryController()).FetchAll();
                    foreach (var mtlCat in mtlCol) {
                        l.Add(mtlCat.MedicalCategoryId, mtlCat.MedicalCategoryX);
                    }
                }
                return _fields;
            }
            set {
                _fields = value;
            }
        }
		Fields IDataRow.GetFields()
		{
			return Fields;
		}

		object IDataRow.GetValue(Field Field)
		{
			// The field's Name is used as the column name for the lookup.
			return GetColumnValue(Field.Name);
		}

		/// <summary>
		/// Goes through the hiding SetColumnValue, so a write made through IDataRow also raises
		/// ValueUpdated.
		/// </summary>
		void IDataRow.SetValue( Field Field, Object Value)
		{
			SetColumnValue(Field.Name, Value);
		}

        #endregion

        #region Events
		/// <summary>
		/// Handlers added here are the ones SetColumnValue invokes after each column write.
		/// </summary>
		event PropertyValueChanged IDataRow.ValueUpdated {
			add {
				_propChanged += value;
			}
			remove {
				_propChanged -= value;
			}
		}

		bool IDataRow.Validate<TType>(Field Field, TType Value)
		{
			// A field without a validator accepts any value.
			if (Field.Validator == null) { return true; }
			else { return Field.Validate(Value); }
		}

		bool IDataRow.ValidateAll()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion
        #region Misc Methods
		#region Override Methods
		/// <summary>
		/// Hides rather than overrides the base method. Code that calls SetColumnValue on the
		/// object typed as its ActiveRecord base reaches the base version and raises no event.
		/// After the value is stored, subscribers get this record and the Field found by column
		/// name. On the first event, that lookup builds Fields and reads the whole table.
		/// </summary>
		public new void SetColumnValue(string columnName, object oValue)
		{
			base.SetColumnValue (columnName, oValue);
			if (_propChanged != null) { _propChanged(this, Fields[columnName]); }
		}
		#endregion

		public string GetFormattedValue(Field Field)
		{
			// Convert.ToString turns the stored value into text, so a key of 12 gives "12".
			object o = GetColumnValue(Field.Name);
			// A null column value, for example an unset name, gives an empty string.
			return Convert.ToString(o);
		}

        #endregion



		#region IActiveRecord Implementation

		/// <summary>
		/// Each explicit interface member here forwards to the ActiveRecord base member of the same
		/// name.
		/// </summary>
		QueryCommand IActiveRecord.GetInsertCommand(string SystemUser) { return base.GetInsertCommand(SystemUser); }
		QueryCommand IActiveRecord.GetUpdateCommand(string SystemUser) { return base.GetUpdateCommand(SystemUser); }
		void IActiveRecord.Save() { base.Save(); }
		void IActiveRecord.Save(int SystemUserId) { base.Save(SystemUserId); }
		void IActiveRecord.Save(System.Guid ApplicationId) { base.Save(ApplicationId); }
		void IActiveRecord.Save(string SystemUser) { base.Save(SystemUser); }
		QueryCommand IActiveRecord.GetSaveCommand() { return base.GetSaveCommand(); }
		QueryCommand IActiveRecord.GetSaveCommand(string SystemUser) { return base.GetSaveCommand(SystemUser); }
		QueryCommand IActiveRecord.GetSelectCommand() { return base.GetSelectCommand(); }

		string IActiveRecord.NullExceptionMessage { get { return base.NullExceptionMessage; } }
		string IActiveRecord.InvalidTypeExceptionMessage { get { return base.InvalidTypeExceptionMessage; } }
		string IActiveRecord.LengthExceptionMessage { get { return base.LengthExceptionMessage; } }

		void IRecordBase.MarkNew() { base.MarkNew(); }
		void IRecordBase.MarkClean() { base.MarkClean(); }
		void IRecordBase.MarkOld() { base.MarkOld(); }
		string IRecordBase.Inspect() { return base.Inspect(); }
		string IRecordBase.Inspect(bool makeNew) { return base.Inspect(makeNew); }
		DbType IRecordBase.GetDBType(string fieldname) { return base.GetDBType(fieldname); }
		object IRecordBase.GetPrimaryKeyValue() { return base.GetPrimaryKeyValue(); }
		T IRecordBase.GetColumnValue<T>(string columnName) { return base.GetColumnValue<T>(columnName); }
		object IRecordBase.GetColumnValue(string columnName) { return base.GetColumnValue(columnName); }
		TableSchema.Table IRecordBase.GetSchema() { return base.GetSchema(); }		
		string IRecordBase.ToXML() { return base.ToXML(); }
		object IRecordBase.NewFromXML(string xmlstr) { return base.NewFromXML(xmlstr); }
		void IRecordBase.LoadAndCloseReader(IDataReader reader) { base.LoadAndCloseReader(reader); }
		TableSchema.TableColumnSettingCollection IRecordBase.GetColumnSettings() { return base.GetColumnSettings(); }
		void IRecordBase.CopyTo(DataTable data) { base.CopyTo(data); }
		void IRecordBase.CopyFrom(DataRow rdr) { base.CopyFrom(rdr); }
		bool IRecordBase.HasErrors() { return base.HasErrors(); }
		void IRecordBase.ValidateColumnSettings() { base.ValidateColumnSettings(); }
		void IRecordBase.LoadFromPost() { base.LoadFromPost(); }
		void IRecordBase.LoadFromPost(bool validate) { base.LoadFromPost(validate); }
		bool IRecordBase.IsLoaded
		{
			get { return base.IsLoaded; }
			set { base.IsLoaded = value; }
		}
		bool IRecordBase.IsNew
		{
			get { return base.IsNew; }
			set { base.IsNew = value; }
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
			get { return base.ProviderName; }
		}
		#endregion

		#region Columns Struct
		/// <summary>
		/// These names drive the property accessors and Filter's reflection lookup. Each value must
		/// equal the ColumnName set in GetTableSchema.
		/// </summary>
		public struct Columns
		{
			 public static string MedicalCategoryId = @"medical_category_id";
			 public static string MedicalCategoryX = @"medical_category";
		}
		#endregion
	}
}
