/*
 * Maps one row of the medical_payment_status table, an auto-increment long key plus a nullable
 * text of up to 40 characters, onto a SubSonic ActiveRecord object. Its schema is built on the
 * first constructor call or Schema read and then serves every instance, the column accessors and
 * the controller's queries. Properties read and write through the column names in Columns. Unlike
 * MedicalCategory, it has no field list or change event, so column writes go straight to the base.
 * Static Insert and Update save a single row under the current web or thread user.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using SubSonic;
using SubSonic.Utilities;

namespace LanteLio
{
    /// <summary>
	/// This is an ActiveRecord class which wraps the medical_payment_status table.
	/// </summary>
	[Serializable]
	public class MedicalPaymentStatus : ActiveRecord<MedicalPaymentStatus>, IActiveRecord, IRecordBase
	{
			#region .ctors and Default Settings
			
			/// <summary>
			/// A fresh record builds the schema if needed, applies SetDefaults, and marks itself
			/// new so that Save inserts it.
			/// </summary>
			public MedicalPaymentStatus()
			{
				SetSQLProps();
				InitSetDefaults();
				MarkNew();
			}
			
			private void InitSetDefaults() { SetDefaults(); }
			
			/// <summary>
			/// With false, no defaults are applied at all; with true, ForceDefaults replaces
			/// SetDefaults. The row is marked new in both cases.
			/// </summary>
			public MedicalPaymentStatus(bool useDatabaseDefaults)
			{
				SetSQLProps();
				if(useDatabaseDefaults)
					ForceDefaults();
				MarkNew();
			}
		
			/// <summary>
			/// Loads by primary key. MarkNew is not called, so the state left by LoadByKey decides
			/// how Save behaves later.
			/// </summary>
			public MedicalPaymentStatus(object keyID)
			{
				SetSQLProps();
				InitSetDefaults();
				LoadByKey(keyID);
			}

			/// <summary>
			/// Loads by the value of any named column, for example Columns.MedicalPaymentStatusX
			/// with a status text.
			/// </summary>
			public MedicalPaymentStatus(string columnName, object columnValue)
			{
				SetSQLProps();
				InitSetDefaults();
				LoadByParam(columnName,columnValue);
			}
			
			protected static void SetSQLProps() { GetTableSchema(); }
			
			#endregion
			
		#region Schema and Query Accessor
		public static Query CreateQuery()
		{
			return new Query(Schema);
		}
		/// <summary>
		/// Built on first read; the static accessors and CreateQuery all read through here, so the
		/// table exists before any lookup.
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
		/// Fills in both columns of medical_payment_status and stores the finished table as
		/// BaseSchema, which the Schema getter and the index accessors read.
		/// </summary>
		private static void GetTableSchema() 
		{
			// The schema is registered with the "LanteLio" provider only the first time.
			if(!IsSchemaInitialized)
			{
				//Schema declaration
				TableSchema.Table schema = new TableSchema.Table("medical_payment_status", TableType.Table, DataService.GetInstance("LanteLio"));
				schema.Columns = new TableSchema.TableColumnCollection();
				schema.SchemaName = @"main";
				//columns
				
				TableSchema.TableColumn colvarMedicalPaymentStatusId = new TableSchema.TableColumn(schema);
				colvarMedicalPaymentStatusId.ColumnName = "medical_payment_status_id";
				colvarMedicalPaymentStatusId.DataType = DbType.Int64;
				colvarMedicalPaymentStatusId.MaxLength = 8;
				colvarMedicalPaymentStatusId.AutoIncrement = true;
				colvarMedicalPaymentStatusId.IsNullable = false;
				colvarMedicalPaymentStatusId.IsPrimaryKey = true;
				colvarMedicalPaymentStatusId.IsForeignKey = false;
				colvarMedicalPaymentStatusId.IsReadOnly = false;
				colvarMedicalPaymentStatusId.DefaultSetting = @"";
				colvarMedicalPaymentStatusId.ForeignKeyTableName = "";
				// Added first so that index 0 is the key and index 1 the text, as the two column
				// accessors expect.
				schema.Columns.Add(colvarMedicalPaymentStatusId);
				
				TableSchema.TableColumn colvarMedicalPaymentStatusX = new TableSchema.TableColumn(schema);
				colvarMedicalPaymentStatusX.ColumnName = "medical_payment_status";
				colvarMedicalPaymentStatusX.DataType = DbType.String;
				colvarMedicalPaymentStatusX.MaxLength = 40;
				colvarMedicalPaymentStatusX.AutoIncrement = false;
				colvarMedicalPaymentStatusX.IsNullable = true;
				colvarMedicalPaymentStatusX.IsPrimaryKey = false;
				colvarMedicalPaymentStatusX.IsForeignKey = false;
				colvarMedicalPaymentStatusX.IsReadOnly = false;
				colvarMedicalPaymentStatusX.DefaultSetting = @"";
				colvarMedicalPaymentStatusX.ForeignKeyTableName = "";
				schema.Columns.Add(colvarMedicalPaymentStatusX);
				
				
				BaseSchema = schema;
				//add this schema to the provider
				//so we can query it later
				DataService.Providers["LanteLio"].AddSchema("medical_payment_status", schema);
			}
		}
		#endregion
		
		#region Props
		  
		[XmlAttribute("MedicalPaymentStatusId")]
		[Bindable(true)]
		public long MedicalPaymentStatusId 
		{
			get { return GetColumnValue<long>(Columns.MedicalPaymentStatusId); }
			// This is a plain base write by column name; no event is raised for this type.
			set { SetColumnValue(Columns.MedicalPaymentStatusId, value); }
		}
		  
		[XmlAttribute("MedicalPaymentStatusX")]
		[Bindable(true)]
		public string MedicalPaymentStatusX 
		{
			get { return GetColumnValue<string>(Columns.MedicalPaymentStatusX); }
			set { SetColumnValue(Columns.MedicalPaymentStatusX, value); }
		}
		
		#endregion
		

	
		#region Typed Columns
		
		/// <summary>
		/// Builds a new row with only the text set; the key comes from the auto-increment column.
		/// Save receives the web request's user name when an HttpContext exists, otherwise the
		/// thread principal's.
		/// </summary>
		public static void Insert(string varMedicalPaymentStatusX)
		{
			MedicalPaymentStatus item = new MedicalPaymentStatus();
			
			item.MedicalPaymentStatusX = varMedicalPaymentStatusX;

			if (System.Web.HttpContext.Current != null)
				item.Save(System.Web.HttpContext.Current.User.Identity.Name);
			else
				item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
		}

		/// <summary>
		/// Writes the text onto the given key without loading the row. IsNew set to false turns
		/// Save into an update, so Update(4, "x") rewrites row 4's text.
		/// </summary>
		public static void Update(long varMedicalPaymentStatusId,string varMedicalPaymentStatusX)
		{
			MedicalPaymentStatus item = new MedicalPaymentStatus();
			
				item.MedicalPaymentStatusId = varMedicalPaymentStatusId;
				item.MedicalPaymentStatusX = varMedicalPaymentStatusX;
			item.IsNew = false;
			
			if (System.Web.HttpContext.Current != null)
				item.Save(System.Web.HttpContext.Current.User.Identity.Name);
			else
				item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
		    }
        #endregion
		
		#region Schema Accessor
        /// <summary>
        /// Positional lookups that depend on the add order in GetTableSchema.
        /// </summary>
        public static TableSchema.TableColumn MedicalPaymentStatusIdColumn
        {
            get { return Schema.Columns[0]; }
        }
        
        
        
        public static TableSchema.TableColumn MedicalPaymentStatusXColumn
        {
            get { return Schema.Columns[1]; }
        }
        
        #endregion
		#region IActiveRecord Members

		#region ActiveRecord overrides

		/// <summary>
		/// Each explicit interface member in this region forwards to the ActiveRecord base member
		/// of the same name.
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
		/// <summary>
		/// Column writes made through IRecordBase reach the base implementation directly.
		/// </summary>
		void IRecordBase.SetColumnValue(string columnName, object value) { base.SetColumnValue(columnName, value); }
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
		#endregion

		#region Columns Struct
		/// <summary>
		/// The properties read and write by these names, and Filter's reflection lookup uses them
		/// too. Each value must equal the ColumnName given in GetTableSchema.
		/// </summary>
		public struct Columns
		{
			 public static string MedicalPaymentStatusId = @"medical_payment_status_id";
			 public static string MedicalPaymentStatusX = @"medical_payment_status";
		}
		#endregion
	}
}
