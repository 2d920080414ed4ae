/*
 * Maps one row of the "insurance" table, in schema "main" of the "LanteLio" data provider, to a
 * SubSonic active record with eighteen typed properties, and also exposes that row through the
 * DBAccessHelp IDataRow interface. Every constructor, and the static Schema getter, first builds
 * the column schema and registers it with the provider, so queries and the position-based column
 * accessors can rely on it. Property setters go through this class's own SetColumnValue, which
 * stores the value and then raises the IDataRow ValueUpdated event with the matching Field. The
 * static Fields list is built on first use, reads every stored insurance id and name into a master
 * list, and is then shared by all instances. The static Insert and Update helpers fill a fresh
 * record from their parameters and save it under the current user's name.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using DBAccessHelp;
using SubSonic;
namespace LanteLio
{
	/// <summary>
	/// Record class for the insurance table. Column values live in the SubSonic base record and are
	/// reached by column name. The Columns strings, the schema built in GetTableSchema and the
	/// Fields list must all use the same eighteen names.
	/// </summary>
	[Serializable]
	public class Insurance : ActiveRecord<Insurance>, IActiveRecord, IRecordBase, IDataRow
	{

		/// <summary>
		/// Shared by every instance. The Fields getter builds it once and then keeps it until the
		/// setter replaces it, so rows inserted later do not appear in the master list it holds.
		/// </summary>
		static Fields _fields;
		
		/// <summary>
		/// Per-instance handlers added through the explicit IDataRow.ValueUpdated event. It is null
		/// until a handler is added, which is why SetColumnValue checks it before invoking.
		/// </summary>
		PropertyValueChanged _propChanged;

		#region .ctors and Default Settings
		/// <summary>
		/// Makes a new, unsaved record. The schema comes first so column lookups work, then
		/// defaults are applied, and then MarkNew makes a later Save insert rather than update.
		/// </summary>
		public Insurance()
		{
				SetSQLProps();
				InitSetDefaults();
				MarkNew();
		}
		
		private void InitSetDefaults() { SetDefaults(); }
		
		/// <summary>
		/// Unlike the other constructors, this one never runs SetDefaults. With true it applies the
		/// schema's defaults through ForceDefaults; with false the columns are left without any
		/// default step.
		/// </summary>
		public Insurance(bool useDatabaseDefaults)
		{
			SetSQLProps();
			if(useDatabaseDefaults)
				ForceDefaults();
			MarkNew();			
		}

		/// <summary>
		/// Loads an existing row by its primary key, for example new Insurance(3L) for insurance_id
		/// 3. Defaults are applied before the load, and the record is not marked new here.
		/// </summary>
		public Insurance(object keyID)
		{
			SetSQLProps();
			InitSetDefaults();
			LoadByKey(keyID);
		}

		/// <summary>
		/// Loads by any single column; columnName should be one of the Columns strings, such as
		/// Columns.City with a city value.
		/// </summary>
		public Insurance(string columnName, object columnValue)
		{
			SetSQLProps();
			InitSetDefaults();
			LoadByParam(columnName, columnValue);
		}

		/// <summary>
		/// Calls GetTableSchema, which only does work until the schema has been initialized once.
		/// </summary>
		protected static void SetSQLProps() { GetTableSchema(); }
		
		#endregion

		#region Schema and Query Accessor
	
		/// <summary>
		/// Starts a SubSonic Query against this table; reading Schema builds the table definition
		/// first if needed.
		/// </summary>
		public static Query CreateQuery() { return new Query(Schema); }
		
		public static TableSchema.Table Schema
		{
			get
			{
				// BaseSchema stays null until GetTableSchema first runs, so static callers that
				// reach Schema before any constructor has run still get a built table.
				if (BaseSchema == null)
					SetSQLProps();
				return BaseSchema;
			}
		}
		
		/// <summary>
		/// Builds the table schema once and registers it with the "LanteLio" provider under the name
		/// "insurance", so later queries by table name can find it. The IsSchemaInitialized check
		/// keeps repeat calls from adding columns twice.
		/// </summary>
		private static void GetTableSchema() 
		{
			if(!IsSchemaInitialized)
			{
				//Schema declaration
				TableSchema.Table schema = new TableSchema.Table("insurance", TableType.Table, DataService.GetInstance("LanteLio"));
	
				// A fresh collection. The Add calls below fill it in order, and the typed column
				// accessors further down index into that order.
				schema.Columns = new TableSchema.TableColumnCollection();
				schema.SchemaName = @"main";
				//columns
			
				TableSchema.TableColumn colvarInsuranceId = new TableSchema.TableColumn(schema);
				colvarInsuranceId.ColumnName = "insurance_id";
				// insurance_id is the only primary-key column and is auto-incremented, which is
				// why Insert never assigns it and Update uses it only to pick the row.
				colvarInsuranceId.DataType = DbType.Int64;
				colvarInsuranceId.MaxLength = 8;
				colvarInsuranceId.AutoIncrement = true;
				colvarInsuranceId.IsNullable = false;
				colvarInsuranceId.IsPrimaryKey = true;
				colvarInsuranceId.IsForeignKey = false;
				colvarInsuranceId.IsReadOnly = false;
				
						colvarInsuranceId.DefaultSetting = @"";
				colvarInsuranceId.ForeignKeyTableName = "";
				schema.Columns.Add(colvarInsuranceId);
				
				// Each text column that follows is a nullable string of at most 80 characters,
				// matching the string properties below.
				TableSchema.TableColumn colvarInsuranceName = new TableSchema.TableColumn(schema);
				colvarInsuranceName.ColumnName = "insurance_name";
				colvarInsuranceName.DataType = DbType.String;
				colvarInsuranceName.MaxLength = 80;
				colvarInsuranceName.AutoIncrement = false;
				colvarInsuranceName.IsNullable = true;
				colvarInsuranceName.IsPrimaryKey = false;
				colvarInsuranceName.IsForeignKey = false;
				colvarInsuranceName.IsReadOnly = false;
				
						colvarInsuranceName.DefaultSetting = @"";
				colvarInsuranceName.ForeignKeyTableName = "";
				schema.Columns.Add(colvarInsuranceName);
				
				TableSchema.TableColumn colvarAddress = new TableSchema.TableColumn(schema);
				colvarAddress.ColumnName = "address";
				colvarAddress.DataType = DbType.String;
				colvarAddress.MaxLength = 80;
				colvarAddress.AutoIncrement = false;
				colvarAddress.IsNullable = true;
				colvarAddress.IsPrimaryKey = false;
				colvarAddress.IsForeignKey = false;
				colvarAddress.IsReadOnly = false;
				
						colvarAddress.DefaultSetting = @"";
				colvarAddress.ForeignKeyTableName = "";
				schema.Columns.Add(colvarAddress);
				
				TableSchema.TableColumn colvarCity = new TableSchema.TableColumn(schema);
				colvarCity.ColumnName = "city";
				colvarCity.DataType = DbType.String;
				colvarCity.MaxLength = 80;
				colvarCity.AutoIncrement = false;
				colvarCity.IsNullable = true;
				colvarCity.IsPrimaryKey = false;
				colvarCity.IsForeignKey = false;
				colvarCity.IsReadOnly = false;
				
						colvarCity.DefaultSetting = @"";
				colvarCity.ForeignKeyTableName = "";
				schema.Columns.Add(colvarCity);
				
				TableSchema.TableColumn colvarState = new TableSchema.TableColumn(schema);
				colvarState.ColumnName = "state";
				colvarState.DataType = DbType.String;
				colvarState.MaxLength = 80;
				colvarState.AutoIncrement = false;
				colvarState.IsNullable = true;
				colvarState.IsPrimaryKey = false;
				colvarState.IsForeignKey = false;
				colvarState.IsReadOnly = false;
				
						colvarState.DefaultSetting = @"";
				colvarState.ForeignKeyTableName = "";
				schema.Columns.Add(colvarState);
				
				TableSchema.TableColumn colvarZip = new TableSchema.TableColumn(schema);
				colvarZip.ColumnName = "zip";
				colvarZip.DataType = DbType.String;
				colvarZip.MaxLength = 80;
				colvarZip.AutoIncrement = false;
				colvarZip.IsNullable = true;
				colvarZip.IsPrimaryKey = false;
				colvarZip.IsForeignKey = false;
				colvarZip.IsReadOnly = false;
				
						colvarZip.DefaultSetting = @"";
				colvarZip.ForeignKeyTableName = "";
				schema.Columns.Add(colvarZip);
				
				TableSchema.TableColumn colvarPhone = new TableSchema.TableColumn(schema);
				colvarPhone.ColumnName = "phone";
				colvarPhone.DataType = DbType.String;
				colvarPhone.MaxLength = 80;
				colvarPhone.AutoIncrement = false;
				colvarPhone.IsNullable = true;
				colvarPhone.IsPrimaryKey = false;
				colvarPhone.IsForeignKey = false;
				colvarPhone.IsReadOnly = false;
				
						colvarPhone.DefaultSetting = @"";
				colvarPhone.ForeignKeyTableName = "";
				schema.Columns.Add(colvarPhone);
				
				TableSchema.TableColumn colvarFax = new TableSchema.TableColumn(schema);
				colvarFax.ColumnName = "fax";
				colvarFax.DataType = DbType.String;
				colvarFax.MaxLength = 80;
				colvarFax.AutoIncrement = false;
				colvarFax.IsNullable = true;
				colvarFax.IsPrimaryKey = false;
				colvarFax.IsForeignKey = false;
				colvarFax.IsReadOnly = false;
				
						colvarFax.DefaultSetting = @"";
				colvarFax.ForeignKeyTableName = "";
				schema.Columns.Add(colvarFax);
				
				TableSchema.TableColumn colvarEmail = new TableSchema.TableColumn(schema);
				colvarEmail.ColumnName = "email";
				colvarEmail.DataType = DbType.String;
				colvarEmail.MaxLength = 80;
				colvarEmail.AutoIncrement = false;
				colvarEmail.IsNullable = true;
				colvarEmail.IsPrimaryKey = false;
				colvarEmail.IsForeignKey = false;
				colvarEmail.IsReadOnly = false;
				
						colvarEmail.DefaultSetting = @"";
				colvarEmail.ForeignKeyTableName = "";
				schema.Columns.Add(colvarEmail);
				
				TableSchema.TableColumn colvarUrlAddr = new TableSchema.TableColumn(schema);
				colvarUrlAddr.ColumnName = "url_addr";
				colvarUrlAddr.DataType = DbType.String;
				colvarUrlAddr.MaxLength = 80;
				colvarUrlAddr.AutoIncrement = false;
				colvarUrlAddr.IsNullable = true;
				colvarUrlAddr.IsPrimaryKey = false;
				colvarUrlAddr.IsForeignKey = false;
				colvarUrlAddr.IsReadOnly = false;
				
						colvarUrlAddr.DefaultSetting = @"";
				colvarUrlAddr.ForeignKeyTableName = "";
				schema.Columns.Add(colvarUrlAddr);
				
				TableSchema.TableColumn colvarEligibilityPhone = new TableSchema.TableColumn(schema);
				colvarEligibilityPhone.ColumnName = "eligibility_phone";
				colvarEligibilityPhone.DataType = DbType.String;
				colvarEligibilityPhone.MaxLength = 80;
				colvarEligibilityPhone.AutoIncrement = false;
				colvarEligibilityPhone.IsNullable = true;
				colvarEligibilityPhone.IsPrimaryKey = false;
				colvarEligibilityPhone.IsForeignKey = false;
				colvarEligibilityPhone.IsReadOnly = false;
				
						colvarEligibilityPhone.DefaultSetting = @"";
				colvarEligibilityPhone.ForeignKeyTableName = "";
				schema.Columns.Add(colvarEligibilityPhone);
				
				TableSchema.TableColumn colvarPrecertPhone = new TableSchema.TableColumn(schema);
				colvarPrecertPhone.ColumnName = "precert_phone";
				colvarPrecertPhone.DataType = DbType.String;
				colvarPrecertPhone.MaxLength = 80;
				colvarPrecertPhone.AutoIncrement = false;
				colvarPrecertPhone.IsNullable = true;
				colvarPrecertPhone.IsPrimaryKey = false;
				colvarPrecertPhone.IsForeignKey = false;
				colvarPrecertPhone.IsReadOnly = false;
				
						colvarPrecertPhone.DefaultSetting = @"";
				colvarPrecertPhone.ForeignKeyTableName = "";
				schema.Columns.Add(colvarPrecertPhone);
				
				// The six money columns are DbType.Single, which maps to the float properties, and
				// unlike the text columns they are not nullable.
				TableSchema.TableColumn colvarStdDeductible = new TableSchema.TableColumn(schema);
				colvarStdDeductible.ColumnName = "std_deductible";
				colvarStdDeductible.DataType = DbType.Single;
				colvarStdDeductible.MaxLength = 8;
				colvarStdDeductible.AutoIncrement = false;
				colvarStdDeductible.IsNullable = false;
				colvarStdDeductible.IsPrimaryKey = false;
				colvarStdDeductible.IsForeignKey = false;
				colvarStdDeductible.IsReadOnly = false;
				
						colvarStdDeductible.DefaultSetting = @"";
				colvarStdDeductible.ForeignKeyTableName = "";
				schema.Columns.Add(colvarStdDeductible);
				
				TableSchema.TableColumn colvarStdMaxOutOfPocket = new TableSchema.TableColumn(schema);
				colvarStdMaxOutOfPocket.ColumnName = "std_max_out_of_pocket";
				colvarStdMaxOutOfPocket.DataType = DbType.Single;
				colvarStdMaxOutOfPocket.MaxLength = 8;
				colvarStdMaxOutOfPocket.AutoIncrement = false;
				colvarStdMaxOutOfPocket.IsNullable = false;
				colvarStdMaxOutOfPocket.IsPrimaryKey = false;
				colvarStdMaxOutOfPocket.IsForeignKey = false;
				colvarStdMaxOutOfPocket.IsReadOnly = false;
				
						colvarStdMaxOutOfPocket.DefaultSetting = @"";
				colvarStdMaxOutOfPocket.ForeignKeyTableName = "";
				schema.Columns.Add(colvarStdMaxOutOfPocket);
				
				TableSchema.TableColumn colvarStdCopay = new TableSchema.TableColumn(schema);
				colvarStdCopay.ColumnName = "std_copay";
				colvarStdCopay.DataType = DbType.Single;
				colvarStdCopay.MaxLength = 8;
				colvarStdCopay.AutoIncrement = false;
				colvarStdCopay.IsNullable = false;
				colvarStdCopay.IsPrimaryKey = false;
				colvarStdCopay.IsForeignKey = false;
				colvarStdCopay.IsReadOnly = false;
				
						colvarStdCopay.DefaultSetting = @"";
				colvarStdCopay.ForeignKeyTableName = "";
				schema.Columns.Add(colvarStdCopay);
				
				TableSchema.TableColumn colvarFmlyDeductible = new TableSchema.TableColumn(schema);
				colvarFmlyDeductible.ColumnName = "fmly_deductible";
				colvarFmlyDeductible.DataType = DbType.Single;
				colvarFmlyDeductible.MaxLength = 8;
				colvarFmlyDeductible.AutoIncrement = false;
				colvarFmlyDeductible.IsNullable = false;
				colvarFmlyDeductible.IsPrimaryKey = false;
				colvarFmlyDeductible.IsForeignKey = false;
				colvarFmlyDeductible.IsReadOnly = false;
				
						colvarFmlyDeductible.DefaultSetting = @"";
				colvarFmlyDeductible.ForeignKeyTableName = "";
				schema.Columns.Add(colvarFmlyDeductible);
				
				TableSchema.TableColumn colvarFmlyMaxOutOfPocket = new TableSchema.TableColumn(schema);
				colvarFmlyMaxOutOfPocket.ColumnName = "fmly_max_out_of_pocket";
				colvarFmlyMaxOutOfPocket.DataType = DbType.Single;
				colvarFmlyMaxOutOfPocket.MaxLength = 8;
				colvarFmlyMaxOutOfPocket.AutoIncrement = false;
				colvarFmlyMaxOutOfPocket.IsNullable = false;
				colvarFmlyMaxOutOfPocket.IsPrimaryKey = false;
				colvarFmlyMaxOutOfPocket.IsForeignKey = false;
				colvarFmlyMaxOutOfPocket.IsReadOnly = false;
				
						colvarFmlyMaxOutOfPocket.DefaultSetting = @"";
				colvarFmlyMaxOutOfPocket.ForeignKeyTableName = "";
				schema.Columns.Add(colvarFmlyMaxOutOfPocket);
				
				TableSchema.TableColumn colvarFmlyCopay = new TableSchema.TableColumn(schema);
				colvarFmlyCopay.ColumnName = "fmly_copay";
				colvarFmlyCopay.DataType = DbType.Single;
				colvarFmlyCopay.MaxLength = 8;
				colvarFmlyCopay.AutoIncrement = false;
				colvarFmlyCopay.IsNullable = false;
				colvarFmlyCopay.IsPrimaryKey = false;
				colvarFmlyCopay.IsForeignKey = false;
				colvarFmlyCopay.IsReadOnly = false;
				
						colvarFmlyCopay.DefaultSetting = @"";
				colvarFmlyCopay.ForeignKeyTableName = "";
				schema.Columns.Add(colvarFmlyCopay);
				
				
				// BaseSchema is assigned before registration, so Schema returns this same table
				// object from then on.
				BaseSchema = schema;
				//add this schema to the provider
				//so we can query it later
				DataService.Providers["LanteLio"].AddSchema("insurance",schema);
			}
		}
		#endregion
		
		#region Props
		
		  
		/// <summary>
		/// Each property getter reads by column name from the base record. Each setter calls the
		/// SetColumnValue declared in this class, so every property assignment also raises
		/// ValueUpdated.
		/// </summary>
		[XmlAttribute("InsuranceId")]
		[Bindable(true)]
		public long InsuranceId 
		{
			get { return GetColumnValue<long>(Columns.InsuranceId); }
			set { SetColumnValue(Columns.InsuranceId, value); }
		}
		  
		/// <summary>
		/// This name becomes the display text paired with InsuranceId in the master list that
		/// Fields builds.
		/// </summary>
		[XmlAttribute("InsuranceName")]
		[Bindable(true)]
		public string InsuranceName 
		{
			get { return GetColumnValue<string>(Columns.InsuranceName); }
			set { SetColumnValue(Columns.InsuranceName, value); }
		}
		  
		[XmlAttribute("Address")]
		[Bindable(true)]
		public string Address 
		{
			get { return GetColumnValue<string>(Columns.Address); }
			set { SetColumnValue(Columns.Address, value); }
		}
		  
		[XmlAttribute("City")]
		[Bindable(true)]
		public string City 
		{
			get { return GetColumnValue<string>(Columns.City); }
			set { SetColumnValue(Columns.City, value); }
		}
		  
		[XmlAttribute("State")]
		[Bindable(true)]
		public string State 
		{
			get { return GetColumnValue<string>(Columns.State); }
			set { SetColumnValue(Columns.State, value); }
		}
		  
		[XmlAttribute("Zip")]
		[Bindable(true)]
		public string Zip 
		{
			get { return GetColumnValue<string>(Columns.Zip); }
			set { SetColumnValue(Columns.Zip, value); }
		}
		  
		[XmlAttribute("Phone")]
		[Bindable(true)]
		public string Phone 
		{
			get { return GetColumnValue<string>(Columns.Phone); }
			set { SetColumnValue(Columns.Phone, value); }
		}
		  
		[XmlAttribute("Fax")]
		[Bindable(true)]
		public string Fax 
		{
			get { return GetColumnValue<string>(Columns.Fax); }
			set { SetColumnValue(Columns.Fax, value); }
		}
		  
		[XmlAttribute("Email")]
		[Bindable(true)]
		public string Email 
		{
			get { return GetColumnValue<string>(Columns.Email); }
			set { SetColumnValue(Columns.Email, value); }
		}
		  
		[XmlAttribute("UrlAddr")]
		[Bindable(true)]
		public string UrlAddr 
		{
			get { return GetColumnValue<string>(Columns.UrlAddr); }
			set { SetColumnValue(Columns.UrlAddr, value); }
		}
		  
		[XmlAttribute("EligibilityPhone")]
		[Bindable(true)]
		public string EligibilityPhone 
		{
			get { return GetColumnValue<string>(Columns.EligibilityPhone); }
			set { SetColumnValue(Columns.EligibilityPhone, value); }
		}
		  
		[XmlAttribute("PrecertPhone")]
		[Bindable(true)]
		public string PrecertPhone 
		{
			get { return GetColumnValue<string>(Columns.PrecertPhone); }
			set { SetColumnValue(Columns.PrecertPhone, value); }
		}
		  
		/// <summary>
		/// The six float money properties are the values GetFormattedValue turns into dollar
		/// strings.
		/// </summary>
		[XmlAttribute("StdDeductible")]
		[Bindable(true)]
		public float StdDeductible 
		{
			get { return GetColumnValue<float>(Columns.StdDeductible); }
			set { SetColumnValue(Columns.StdDeductible, value); }
		}
		  
		[XmlAttribute("StdMaxOutOfPocket")]
		[Bindable(true)]
		public float StdMaxOutOfPocket 
		{
			get { return GetColumnValue<float>(Columns.StdMaxOutOfPocket); }
			set { SetColumnValue(Columns.StdMaxOutOfPocket, value); }
		}
		  
		[XmlAttribute("StdCopay")]
		[Bindable(true)]
		public float StdCopay 
		{
			get { return GetColumnValue<float>(Columns.StdCopay); }
			set { SetColumnValue(Columns.StdCopay, value); }
		}
		  
		[XmlAttribute("FmlyDeductible")]
		[Bindable(true)]
		public float FmlyDeductible 
		{
			get { return GetColumnValue<float>(Columns.FmlyDeductible); }
			set { SetColumnValue(Columns.FmlyDeductible, value); }
		}
		  
		[XmlAttribute("FmlyMaxOutOfPocket")]
		[Bindable(true)]
		public float FmlyMaxOutOfPocket 
		{
			get { return GetColumnValue<float>(Columns.FmlyMaxOutOfPocket); }
			set { SetColumnValue(Columns.FmlyMaxOutOfPocket, value); }
		}
		  
		[XmlAttribute("FmlyCopay")]
		[Bindable(true)]
		public float FmlyCopay 
		{
			get { return GetColumnValue<float>(Columns.FmlyCopay); }
			set { SetColumnValue(Columns.FmlyCopay, value); }
		}

		
		#endregion
	
			
		#region Columns Struct
		/// <summary>
		/// These are the database column names as static strings. They must match the ColumnName
		/// values in GetTableSchema, because the properties, the Fields list and
		/// GetFormattedValue's case labels all look columns up by these exact texts.
		/// </summary>
		public struct Columns
		{			
				
			
						
			
			 public static string InsuranceId = @"insurance_id";
						
			 public static string InsuranceName = @"insurance_name";
						
			 public static string Address = @"address";
						
			 public static string City = @"city";
						
			 public static string State = @"state";
						
			 public static string Zip = @"zip";
						
			 public static string Phone = @"phone";
						
			 public static string Fax = @"fax";
						
			 public static string Email = @"email";
						
			 public static string UrlAddr = @"url_addr";
						
			 public static string EligibilityPhone = @"eligibility_phone";
						
			 public static string PrecertPhone = @"precert_phone";
						
			 public static string StdDeductible = @"std_deductible";
						
			 public static string StdMaxOutOfPocket = @"std_max_out_of_pocket";
						
			 public static string StdCopay = @"std_copay";
						
			 public static string FmlyDeductible = @"fmly_deductible";
						
			 public static string FmlyMaxOutOfPocket = @"fmly_max_out_of_pocket";
						
			 public static string FmlyCopay = @"fmly_copay";
						
			
		}
		#endregion



        #region Typed Columns
        
        
        /// <summary>
        /// Each typed accessor reads the schema by position, so index 0 here depends on
        /// insurance_id being the first column added in GetTableSchema. Reordering the Add calls
        /// would shift every accessor in this region.
        /// </summary>
        public static TableSchema.TableColumn InsuranceIdColumn
        {
            get { return Schema.Columns[0]; }
        }
        
        
        
        public static TableSchema.TableColumn InsuranceNameColumn
        {
            get { return Schema.Columns[1]; }
        }
        
        
        
        public static TableSchema.TableColumn AddressColumn
        {
            get { return Schema.Columns[2]; }
        }
        
        
        
        public static TableSchema.TableColumn CityColumn
        {
            get { return Schema.Columns[3]; }
        }
        
        
        
        public static TableSchema.TableColumn StateColumn
        {
            get { return Schema.Columns[4]; }
        }
        
        
        
        public static TableSchema.TableColumn ZipColumn
        {
            get { return Schema.Columns[5]; }
        }
        
        
        
        public static TableSchema.TableColumn PhoneColumn
        {
            get { return Schema.Columns[6]; }
        }
        
        
        
        public static TableSchema.TableColumn FaxColumn
        {
            get { return Schema.Columns[7]; }
        }
        
        
        
        public static TableSchema.TableColumn EmailColumn
        {
            get { return Schema.Columns[8]; }
        }
        
        
        
        public static TableSchema.TableColumn UrlAddrColumn
        {
            get { return Schema.Columns[9]; }
        }
        
        
        
        public static TableSchema.TableColumn EligibilityPhoneColumn
        {
            get { return Schema.Columns[10]; }
        }
        
        
        
        public static TableSchema.TableColumn PrecertPhoneColumn
        {
            get { return Schema.Columns[11]; }
        }
        
        
        
        public static TableSchema.TableColumn StdDeductibleColumn
        {
            get { return Schema.Columns[12]; }
        }
        
        
        
        public static TableSchema.TableColumn StdMaxOutOfPocketColumn
        {
            get { return Schema.Columns[13]; }
        }
        
        
        
        public static TableSchema.TableColumn StdCopayColumn
        {
            get { return Schema.Columns[14]; }
        }
        
        
        
        public static TableSchema.TableColumn FmlyDeductibleColumn
        {
            get { return Schema.Columns[15]; }
        }
        
        
        
        public static TableSchema.TableColumn FmlyMaxOutOfPocketColumn
        {
            get { return Schema.Columns[16]; }
        }
        
        
        
        public static TableSchema.TableColumn FmlyCopayColumn
        {
            // Index 17 is the last of the eighteen columns added, fmly_copay.
            get { return Schema.Columns[17]; }
        }
        
        #endregion

        #region IDataRow Members

        /// <summary>
        /// On the first read, this builds one Field per column in schema order and then fills a
        /// master list on the id field from a full read of the table. That makes the first access
        /// cost a database query; later reads return the cached list.
        /// </summary>
        public static DBAccessHelp.Fields Fields
        {
            get
            {
                if (_fields == null)
                {
                    _fields = new Fields();

                    // Only the primary key's Field gets true as its third argument; the other
                    // seventeen pass false for both flags.
                    _fields.Add(new Field(Insurance.Columns.InsuranceId, false, true));
                    _fields.Add(new Field(Insurance.Columns.InsuranceName, false, false));
                    _fields.Add(new Field(Insurance.Columns.Address, false, false));
                    _fields.Add(new Field(Insurance.Columns.City, false, false));
                    _fields.Add(new Field(Insurance.Columns.State, false, false));
                    _fields.Add(new Field(Insurance.Columns.Zip, false, false));
                    _fields.Add(new Field(Insurance.Columns.Phone, false, false));
                    _fields.Add(new Field(Insurance.Columns.Fax, false, false));
                    _fields.Add(new Field(Insurance.Columns.Email, false, false));
                    _fields.Add(new Field(Insurance.Columns.UrlAddr, false, false));
                    _fields.Add(new Field(Insurance.Columns.EligibilityPhone, false, false));
                    _fields.Add(new Field(Insurance.Columns.PrecertPhone, false, false));
                    _fields.Add(new Field(Insurance.Columns.StdDeductible, false, false));
                    _fields.Add(new Field(Insurance.Columns.StdMaxOutOfPocket, false, false));
                    _fields.Add(new Field(Insurance.Columns.StdCopay, false, false));
                    _fields.Add(new Field(Insurance.Columns.FmlyDeductible, false, false));
                    _fields.Add(new Field(Insurance.Columns.FmlyMaxOutOfPocket, false, false));
                    _fields.Add(new Field(Insurance.Columns.FmlyCopay, false, false));

                    // The result of CreateMasterList is cast to the long/string form, matching the
                    // id's long type and the name's string type.
                    MasterList<long, string> list = (MasterList<long, string>)_fields[Insurance.Columns.InsuranceId].CreateMasterList<long, string>();
                    // The whole table is fetched whenever _fields is null. If the setter assigns
                    // null, the next read queries the table again and picks up newer rows.
                    InsuranceCollection items = new InsuranceController().FetchAll();
                    foreach (Insurance item in items)
                    {
                        // Keys come from the primary key, so each id is added once. Names may be
                        // null because insurance_name is nullable.
                        list.Add(item.InsuranceId, item.InsuranceName);
                    }
                }
                return _fields;
            }
            // Replaces the list for every instance at once, since the field is static.
            set{_fields = value;}
        }

        /// <summary>
        /// Every row returns the same shared list.
        /// </summary>
        Fields IDataRow.GetFields()
        {
            return Insurance.Fields;
        }
        /// <summary>
        /// Reads by the Field's Name, which is one of the Columns strings.
        /// </summary>
        object IDataRow.GetValue(Field Field)
        {
            return this.GetColumnValue(Field.Name);
        }
        /// <summary>
        /// This goes through this class's SetColumnValue, so a write made through IDataRow also
        /// raises ValueUpdated.
        /// </summary>
        void IDataRow.SetValue(Field Field, object Value)
        {
            this.SetColumnValue(Field.Name, Value);
        }
        /// <summary>
        /// Explicit implementation, so handlers can only be attached through an IDataRow reference.
        /// They are stored on this instance's _propChanged.
        /// </summary>
        event PropertyValueChanged IDataRow.ValueUpdated
        {
            add { this._propChanged += value; }
            remove { this._propChanged -= value; }
        }
        /// <summary>
        /// A field with no validator accepts any value; otherwise the Field's own Validate decides.
        /// </summary>
        bool IDataRow.Validate<TType>(Field Field, TType Value)
        {
            if (Field.Validator != null)
                return Field.Validate<TType>(Value);
            else
                return true;
        }

        bool IDataRow.ValidateAll()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This hides the base method rather than overriding it, so the event fires only for calls
        /// made through an Insurance-typed reference, such as the property setters here. The value
        /// is stored before handlers run, so they see the new value.
        /// </summary>
        public new void SetColumnValue(string columnName, object oValue)
        {
            base.SetColumnValue(columnName, oValue);
            if (_propChanged != null)
            {
                // Looks up the Field by column name in the shared list. On the first raise in a
                // process, this may build that list and read the whole table.
                _propChanged(this, Insurance.Fields[columnName]);
            }
        }

        /// <summary>
        /// Returns the display text for one field. The six money columns are shown as dollar
        /// amounts through convertCurrency, and every other column uses its plain text, empty for
        /// a null value.
        /// </summary>
        public string GetFormattedValue(DBAccessHelp.Field Field)
        {
                // Money values reach convertCurrency as the float's text in the current culture;
                // for example, 12.5f gives "12.5".
                object obj = this.GetColumnValue(Field.Name);
                string val = Convert.ToString(obj);
                // The case labels repeat the Columns strings for the six money fields, so renaming
                // one of those columns needs a matching change here.
                switch (Field.Name)
                {
                    case "std_deductible": return convertCurrency(val);
                    case "std_max_out_of_pocket": return convertCurrency(val);
                    case "std_copay": return convertCurrency(val);
                    case "fmly_deductible": return convertCurrency(val);
                    case "fmly_max_out_of_pocket": return convertCurrency(val); 
                    case "fmly_copay": return convertCurrency(val);
                }
                return val;
        }

        /// <summary>
        /// Turns a money value's text into a dollar string. A value with no decimal point gets
        /// ".00" added, so "12" becomes "$12.00". Anything whose digits after the point are not
        /// exactly "00" is rounded to two places through double, so "12.345" becomes "$12.35" and
        /// "12.5" becomes "$12.50". The input must be non-null and must parse as a number in the
        /// current culture, or double.Parse throws.
        /// </summary>
        private string convertCurrency(string value)
        {
            // After this step the text always contains a point, so the IndexOf below never returns
            // -1. For example, "12" becomes "12.00".
            if (!value.Contains("."))
                value += ".00";

            // For "12.00" the suffix is "00", so the text is kept as is. For "12.5" the suffix "5"
            // sends it through double.Parse, and "#0.00" gives "12.50". The "#0" part keeps a
            // leading zero, so "0.5" becomes "0.50".
            if (value.Substring(value.IndexOf(".") + 1) != "00")
                value = double.Parse(value).ToString("#0.00");
            
            // The dollar sign is added only after any parsing, so it never reaches double.Parse.
            value = "$" + value;
            return value;
        }

        #endregion


        #region Insert and Update Methods

        /// <summary>
        /// Builds a new record from all seventeen non-key values and saves it. insurance_id is left
        /// to the database's auto-increment, and the constructor's MarkNew makes Save insert.
        /// </summary>
        public static void Insert(string varInsuranceName,string varAddress,string varCity,string varState,string varZip,string varPhone,string varFax,string varEmail,string varUrlAddr,string varEligibilityPhone,string varPrecertPhone,float varStdDeductible,float varStdMaxOutOfPocket,float varStdCopay,float varFmlyDeductible,float varFmlyMaxOutOfPocket,float varFmlyCopay)
		{
			// The parameterless constructor applies defaults first. Every column assigned below is
			// then set from a parameter, and each assignment raises ValueUpdated on this private
			// instance, which has no handlers.
			Insurance item = new Insurance();
			
			item.InsuranceName = varInsuranceName;
			
			item.Address = varAddress;
			
			item.City = varCity;
			
			item.State = varState;
			
			item.Zip = varZip;
			
			item.Phone = varPhone;
			
			item.Fax = varFax;
			
			item.Email = varEmail;
			
			item.UrlAddr = varUrlAddr;
			
			item.EligibilityPhone = varEligibilityPhone;
			
			item.PrecertPhone = varPrecertPhone;
			
			item.StdDeductible = varStdDeductible;
			
			item.StdMaxOutOfPocket = varStdMaxOutOfPocket;
			
			item.StdCopay = varStdCopay;
			
			item.FmlyDeductible = varFmlyDeductible;
			
			item.FmlyMaxOutOfPocket = varFmlyMaxOutOfPocket;
			
			item.FmlyCopay = varFmlyCopay;
			
		
		// Save gets the web request user's name when there is an HTTP context, and otherwise the
		// current thread principal's name, so the same helper can be called from pages and from
		// non-web code.
		if (HttpContext.Current != null)
		    item.Save(HttpContext.Current.User.Identity.Name);
		else
		    item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
		}


		/// <summary>
		/// Never loads the existing row. A fresh record receives the key and every value from the
		/// parameters, so it holds exactly what is passed rather than anything read from the
		/// database.
		/// </summary>
		public static void Update(long varInsuranceId,string varInsuranceName,string varAddress,string varCity,string varState,string varZip,string varPhone,string varFax,string varEmail,string varUrlAddr,string varEligibilityPhone,string varPrecertPhone,float varStdDeductible,float varStdMaxOutOfPocket,float varStdCopay,float varFmlyDeductible,float varFmlyMaxOutOfPocket,float varFmlyCopay)
		{
			Insurance item = new Insurance();
			// The key chosen here decides which row the save targets; the auto-increment setting
			// does not apply, because no insert takes place.
			item.InsuranceId = varInsuranceId;
			
			item.InsuranceName = varInsuranceName;
			
			item.Address = varAddress;
			
			item.City = varCity;
			
			item.State = varState;
			
			item.Zip = varZip;
			
			item.Phone = varPhone;
			
			item.Fax = varFax;
			
			item.Email = varEmail;
			
			item.UrlAddr = varUrlAddr;
			
			item.EligibilityPhone = varEligibilityPhone;
			
			item.PrecertPhone = varPrecertPhone;
			
			item.StdDeductible = varStdDeductible;
			
			item.StdMaxOutOfPocket = varStdMaxOutOfPocket;
			
			item.StdCopay = varStdCopay;
			
			item.FmlyDeductible = varFmlyDeductible;
			
			item.FmlyMaxOutOfPocket = varFmlyMaxOutOfPocket;
			
			item.FmlyCopay = varFmlyCopay;
			// Set after all assignments so Save treats the record as existing and updates the row
			// keyed by InsuranceId instead of inserting a new one.
			item.IsNew = false;

		
		// Same user-name choice as in Insert: the HTTP context user when present, otherwise the
		// thread principal.
		if (HttpContext.Current != null)
		    item.Save(HttpContext.Current.User.Identity.Name);
		else
		    item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
		}
		
        #endregion
		
	}
}
