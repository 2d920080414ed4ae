/*
 * Maps the "Url" table, which has an auto-incrementing Int64 UrlId key plus nullable UrlName and
 * Url text columns, onto a SubSonic active record. It also exposes the record through IDataRow so
 * field-bound controls can read and write it by field name. Every constructor first builds the
 * shared table schema once. It then either applies defaults and marks the record new, or loads it
 * by key or by column value. Writes go through SetColumnValue, which raises ValueUpdated with the
 * matching entry from the static Fields list. That list is built on first use and fills a
 * UrlId-to-UrlName master list from a full table fetch.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Xml.Serialization;
using SubSonic;
using SubSonic.Utilities;
using DBAccessHelp;
namespace LanteLio{
    [Serializable]
    public class Url : ActiveRecord<Url>, IActiveRecord, IDataRow
    {
		/// <summary>
		/// Shared by all Url records and built lazily by the Fields property; it holds one Field
		/// per column, named by the column name rather than the property name.
		/// </summary>
		private static Fields _fields;
		/// <summary>
		/// Holds the handlers attached through IDataRow.ValueUpdated; they are invoked after each
		/// column write in SetColumnValue.
		/// </summary>
		PropertyValueChanged _propChanged;

        #region .ctors and Default Settings
        public Url()
        {
		  SetSQLProps();
		  InitSetDefaults();
		  // MarkNew makes a later Save insert a row rather than update one.
		  MarkNew();
        }
        
		private void InitSetDefaults() { SetDefaults(); }

		public Url(bool useDatabaseDefaults)
		{
			SetSQLProps();
			// With false, neither SetDefaults nor ForceDefaults runs, so the columns start unset.
			if(useDatabaseDefaults)
				ForceDefaults();
			MarkNew();
		}
        public Url(object keyID)
        {
            SetSQLProps();
		    InitSetDefaults();
            LoadByKey(keyID);
        }
         
        public Url(string columnName, object columnValue)
        {
            SetSQLProps();
            InitSetDefaults();
            LoadByParam(columnName,columnValue);
        }
        
        protected static void SetSQLProps() { GetTableSchema(); }
		#region Querying/Selecting
		public static Query CreateQuery()
		{
			return new Query(Schema);
		}
        #endregion
        #endregion

        #region Schema and Query Accessor
        public static TableSchema.Table Schema
        {
            get
            {
                // BaseSchema stays null until GetTableSchema has run once, so the first read of
                // Schema builds it.
                if (BaseSchema == null)
                    SetSQLProps();
                return BaseSchema;
            }
        }

        private static void GetTableSchema() 
        {
            // Runs once per process; the schema is also registered with the "LanteLio" provider so
            // later queries can resolve the "Url" table by name.
            if(!IsSchemaInitialized)
            {
                //Schema declaration
                TableSchema.Table schema = new TableSchema.Table("Url", TableType.Table, DataService.GetInstance("LanteLio"));
                schema.Columns = new TableSchema.TableColumnCollection();
                schema.SchemaName = @"main";
                
                TableSchema.TableColumn colvarUrlId = new TableSchema.TableColumn(schema);
                colvarUrlId.ColumnName = "UrlId";
                colvarUrlId.DataType = DbType.Int64;
                colvarUrlId.MaxLength = 8;
                colvarUrlId.AutoIncrement = true;
                colvarUrlId.IsNullable = false;
                colvarUrlId.IsPrimaryKey = true;
                colvarUrlId.IsForeignKey = false;
                colvarUrlId.IsReadOnly = false;
                colvarUrlId.DefaultSetting = @"";
                colvarUrlId.ForeignKeyTableName = "";
                schema.Columns.Add(colvarUrlId);
                
                TableSchema.TableColumn colvarUrlName = new TableSchema.TableColumn(schema);
                colvarUrlName.ColumnName = "UrlName";
                colvarUrlName.DataType = DbType.String;
                colvarUrlName.MaxLength = int.MaxValue;
                colvarUrlName.AutoIncrement = false;
                colvarUrlName.IsNullable = true;
                colvarUrlName.IsPrimaryKey = false;
                colvarUrlName.IsForeignKey = false;
                colvarUrlName.IsReadOnly = false;
                colvarUrlName.DefaultSetting = @"";
                colvarUrlName.ForeignKeyTableName = "";
                schema.Columns.Add(colvarUrlName);
                
                // The table column is named "Url", but C# forbids a member named like its
                // enclosing type, so the property and the Columns entry use UrlX for it.
                TableSchema.TableColumn colvarUrl = new TableSchema.TableColumn(schema);
                colvarUrl.ColumnName = "Url";
                colvarUrl.DataType = DbType.String;
                colvarUrl.MaxLength = int.MaxValue;
                colvarUrl.AutoIncrement = false;
                colvarUrl.IsNullable = true;
                colvarUrl.IsPrimaryKey = false;
                colvarUrl.IsForeignKey = false;
                colvarUrl.IsReadOnly = false;
                colvarUrl.DefaultSetting = @"";
                colvarUrl.ForeignKeyTableName = "";
                schema.Columns.Add(colvarUrl);
                
                BaseSchema = schema;
                //add this schema to the provider
                //so we can query it later
                DataService.Providers["LanteLio"].AddSchema("Url",schema);
            }
        }
        #endregion
        
        #region Props
        
          
        [XmlAttribute("UrlId")]
        [Bindable(true)]
        public long UrlId 
	    {
		    get
		    {
			    return GetColumnValue<long>(Columns.UrlId);
		    }
            set 
		    {
			    // Setters resolve to the SetColumnValue declared in this class, so each assignment
			    // also raises ValueUpdated.
			    SetColumnValue(Columns.UrlId, value);
            }
        }
		    
        [XmlAttribute("UrlName")]
        [Bindable(true)]
        public string UrlName 
	    {
		    get
		    {
			    return GetColumnValue<string>(Columns.UrlName);
		    }
            set 
		    {
			    SetColumnValue(Columns.UrlName, value);
            }
        }
		
			
		
        [XmlAttribute("UrlX")]
        [Bindable(true)]
        public string UrlX 
	    {
		    get
		    {
			    return GetColumnValue<string>(Columns.UrlX);
		    }
            set 
		    {
			    SetColumnValue(Columns.UrlX, value);
            }
        }
        
        #endregion

        #region Columns Struct
        public struct Columns
        {
            
            
            
            
            public static string UrlId = @"UrlId";
            
            public static string UrlName = @"UrlName";
            
            /// <summary>
            /// Maps the UrlX property to the table's "Url" column; Fields and IDataRow use this
            /// column name.
            /// </summary>
            public static string UrlX = @"Url";
            
            
        }
        #endregion
        public static void Insert(string varUrlName,string varUrlX)
        {
            Url item = new Url();
            item.UrlName = varUrlName;
            item.UrlX = varUrlX;
            
	        // Saves under the web request's user name when running inside ASP.NET, and otherwise
	        // under the current thread principal's name.
	        if(System.Web.HttpContext.Current!=null)
                item.Save(System.Web.HttpContext.Current.User.Identity.Name);
            else
                item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
        }
    
        public static void Update(long varUrlId,string varUrlName,string varUrlX)
        {
            Url item = new Url();
            
            item.UrlId = varUrlId;
            
            item.UrlName = varUrlName;
            
            item.UrlX = varUrlX;
            
            // The constructor marked the record new; clearing IsNew makes Save update the row with
            // the given UrlId instead of inserting one, without reading that row first.
            item.IsNew = false;
            
	        if(System.Web.HttpContext.Current!=null)
                item.Save(System.Web.HttpContext.Current.User.Identity.Name);
            else
                item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
        }
        
        
        #region Typed Columns


        public static TableSchema.TableColumn UrlIdColumn
        {
            // Indexes follow the order in which GetTableSchema added the columns: 0 is UrlId, 1 is
            // UrlName, 2 is Url.
            get { return Schema.Columns[0]; }
        }
        
        

        public static TableSchema.TableColumn UrlNameColumn
        {
            get { return Schema.Columns[1]; }
        }
        
        

        public static TableSchema.TableColumn UrlXColumn
        {
            get { return Schema.Columns[2]; }
        }
        
        #endregion
		#region Fields Strings

		public static Fields Fields
		{
			get
			{
				// The list is built only on the first read in the process and never rebuilt, so
				// the master list keeps the rows present at that moment.
				if (_fields == null)
				{
					_fields = new Fields();
					_fields.Add(new Field("UrlId", false,false));
					_fields.Add(new Field("UrlName", false,false));
					_fields.Add(new Field("Url", false,false));

					Field f = _fields["UrlId"];
					// The master list maps each UrlId to its UrlName; for example, a row with
					// UrlId 3 and UrlName "Home" adds the pair 3 and "Home". Filling it runs a
					// query through UrlController.
					MasterList<long, string> list = (MasterList<long, string>)f.CreateMasterList<long, string>();
					UrlCollection coll = new UrlController().FetchAll();
					foreach (Url item in coll)
						list.Add(item.UrlId, item.UrlName);
				}
				return _fields;
			}
		}
		#region IDataRow Members

		Fields IDataRow.GetFields()
		{
			return Fields;
		}

		object IDataRow.GetValue(Field Field)
		{
			// Field names equal column names, so the value comes straight from the active record
			// column.
			return this.GetColumnValue(Field.Name);
		}

		void IDataRow.SetValue(Field Field, object Value)
		{
			SetColumnValue(Field.Name, Value);
		}

		event PropertyValueChanged IDataRow.ValueUpdated
		{
			add { _propChanged += value; }
			remove { _propChanged -= value; }
		}

		bool IDataRow.Validate<TType>(Field Field, TType Value)
		{
			// A field without a validator accepts any value.
			if (Field.Validator == null)
				return true;
			else
				return Field.Validate<TType>(Value);
		}

		bool IDataRow.ValidateAll()
		{
            throw new Exception("The method or operation is not implemented.");
		}

		#endregion

		public void SetColumnValue(string columnName, object oValue)
		{
			base.SetColumnValue(columnName, oValue);
			// Fields[columnName] throws "Item not found" unless columnName is UrlId, UrlName or
			// Url, and its first use runs the table fetch; both happen only when a handler is
			// attached.
			if (_propChanged != null)
			{
				_propChanged(this, Fields[columnName]);
			}
		}

		/// <summary>
		/// A null column value, for example an unset UrlName, gives an empty string.
		/// </summary>
		public string GetFormattedValue(Field Field)
		{
			object value = base.GetColumnValue(Field.Name);
			return Convert.ToString(value);
		}

		#endregion
    }
}
