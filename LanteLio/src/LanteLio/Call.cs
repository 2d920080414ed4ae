/*
 * Maps the calls table onto a SubSonic ActiveRecord and exposes a DataObject controller for
 * ObjectDataSource binding. The table has an auto-increment call_id key, a call date, a call time,
 * a description and optional notes. Every constructor first builds and registers the table schema
 * once per type through SetSQLProps. It then either marks the record new or loads it by key or by
 * a column value. Property setters and IDataRow.SetValue all go through the hiding SetColumnValue,
 * which raises ValueUpdated with the matching Field from the lazily built Fields list.
 * GetFormattedValue turns stored date and time values into display strings, and the controller
 * saves under the current web or thread user name.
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
using DBAccessHelp;

namespace LanteLio {
    /// <summary>
    /// This is an ActiveRecord class which wraps the call table.
    /// </summary>
    [Serializable]
    public class Call : ActiveRecord<Call>, IActiveRecord, IDataRow {
        #region .ctors and Default Settings
        /// <summary>
        /// Built lazily by the Fields getter and shared by every Call; its order matches the schema
        /// columns.
        /// </summary>
        private static Fields _fields;
        /// <summary>
        /// Handlers attached through IDataRow.ValueUpdated; it stays null until one subscribes,
        /// which is why SetColumnValue checks it before raising.
        /// </summary>
        private PropertyValueChanged _propChanged;

        /// <summary>
        /// Creates an unsaved record with SetDefaults applied, so saving it inserts a row.
        /// </summary>
        public Call() {
            SetSQLProps();
            InitSetDefaults();
            MarkNew();
        }

        private void InitSetDefaults() {
            SetDefaults();
        }

        /// <summary>
        /// With true, ForceDefaults fills the columns instead of SetDefaults; with false, neither
        /// runs and the columns start unset.
        /// </summary>
        public Call(bool useDatabaseDefaults) {
            SetSQLProps();
            if(useDatabaseDefaults)
                ForceDefaults();
            MarkNew();
        }
        
        /// <summary>
        /// Sets defaults, then loads the row whose primary key equals keyID through LoadByKey.
        /// </summary>
        public Call(object keyID) {
            SetSQLProps();
            InitSetDefaults();
            LoadByKey(keyID);
        }

        /// <summary>
        /// Works like the key constructor but matches on any named column, for example
        /// ("call_desc", "x").
        /// </summary>
        public Call(string columnName, object columnValue) {
            SetSQLProps();
            InitSetDefaults();
            LoadByParam(columnName, columnValue);
        }

        /// <summary>
        /// Runs first in each constructor, because the column getters and setters look columns up
        /// in the schema it builds.
        /// </summary>
        protected static void SetSQLProps() {
            GetTableSchema();
        }

        #endregion

        public static Query CreateQuery() {
            return new Query(Schema);
        }

        /// <summary>
        /// Builds the schema on first access, so static callers such as CreateQuery and the column
        /// accessors work before any Call has been constructed.
        /// </summary>
        public static TableSchema.Table Schema {
            get {
                if(BaseSchema == null)
                    SetSQLProps();
                return BaseSchema;
            }
        }

        private static void GetTableSchema() {
            // The guard keeps the schema from being built and registered with the provider more
            // than once.
            if(!IsSchemaInitialized) {
                TableSchema.Table schema = new TableSchema.Table("calls", TableType.Table, DataService.GetInstance("LanteLio"));
                schema.Columns = new TableSchema.TableColumnCollection();
                schema.SchemaName = @"main";
                // The order in which columns are added sets the indexes used by CallIdColumn (0)
                // through NotesColumn (4).
                TableSchema.TableColumn colvarCallId = new TableSchema.TableColumn(schema);
                colvarCallId.ColumnName = "call_id";
                colvarCallId.DataType = DbType.Int64;
                colvarCallId.MaxLength = 8;
                colvarCallId.AutoIncrement = true;
                colvarCallId.IsNullable = false;
                colvarCallId.IsPrimaryKey = true;
                colvarCallId.IsForeignKey = false;
                colvarCallId.IsReadOnly = false;
                colvarCallId.DefaultSetting = @"";
                colvarCallId.ForeignKeyTableName = "";
                schema.Columns.Add(colvarCallId);
                
                TableSchema.TableColumn colvarCallDate = new TableSchema.TableColumn(schema);
                colvarCallDate.ColumnName = "call_date";
                colvarCallDate.DataType = DbType.DateTime;
                colvarCallDate.MaxLength = 48;
                colvarCallDate.AutoIncrement = false;
                colvarCallDate.IsNullable = false;
                colvarCallDate.IsPrimaryKey = false;
                colvarCallDate.IsForeignKey = false;
                colvarCallDate.IsReadOnly = false;
                colvarCallDate.DefaultSetting = @"";
                colvarCallDate.ForeignKeyTableName = "";
                schema.Columns.Add(colvarCallDate);
                
                TableSchema.TableColumn colvarCallTime = new TableSchema.TableColumn(schema);
                colvarCallTime.ColumnName = "call_time";
                colvarCallTime.DataType = DbType.DateTime;
                colvarCallTime.MaxLength = 48;
                colvarCallTime.AutoIncrement = false;
                colvarCallTime.IsNullable = false;
                colvarCallTime.IsPrimaryKey = false;
                colvarCallTime.IsForeignKey = false;
                colvarCallTime.IsReadOnly = false;
                colvarCallTime.DefaultSetting = @"";
                colvarCallTime.ForeignKeyTableName = "";
                schema.Columns.Add(colvarCallTime);
                
                TableSchema.TableColumn colvarCallDesc = new TableSchema.TableColumn(schema);
                colvarCallDesc.ColumnName = "call_desc";
                colvarCallDesc.DataType = DbType.String;
                colvarCallDesc.MaxLength = 40;
                colvarCallDesc.AutoIncrement = false;
                colvarCallDesc.IsNullable = false;
                colvarCallDesc.IsPrimaryKey = false;
                colvarCallDesc.IsForeignKey = false;
                colvarCallDesc.IsReadOnly = false;
                colvarCallDesc.DefaultSetting = @"";
                colvarCallDesc.ForeignKeyTableName = "";
                schema.Columns.Add(colvarCallDesc);
                
                TableSchema.TableColumn colvarNotes = new TableSchema.TableColumn(schema);
                colvarNotes.ColumnName = "notes";
                colvarNotes.DataType = DbType.String;
                // int.MaxValue leaves notes unbounded; it is the only nullable column.
                colvarNotes.MaxLength = int.MaxValue;
                colvarNotes.AutoIncrement = false;
                colvarNotes.IsNullable = true;
                colvarNotes.IsPrimaryKey = false;
                colvarNotes.IsForeignKey = false;
                colvarNotes.IsReadOnly = false;
                colvarNotes.DefaultSetting = @"";
                colvarNotes.ForeignKeyTableName = "";
                schema.Columns.Add(colvarNotes);
                
                // Assigned before registration so that Schema returns it from now on.
                BaseSchema = schema;
                // Registering under "calls" lets queries built elsewhere for this table find the
                // schema.
                DataService.Providers["LanteLio"].AddSchema("calls", schema);
            }
        }
        #region Props
        
        [XmlAttribute("CallId")]
        [Bindable(true)]
        public long CallId {
            // The typed getter converts the stored value to long.
            get { return GetColumnValue<long>(Columns.CallId); }
            // Resolves to the SetColumnValue declared below, so setting any property raises
            // ValueUpdated.
            set { SetColumnValue(Columns.CallId, value); }
        }
        
        [XmlAttribute("CallDate")]
        [Bindable(true)]
        public DateTime CallDate {
            get { return GetColumnValue<DateTime>(Columns.CallDate); }
            set { SetColumnValue(Columns.CallDate, value); }
        }
        
        [XmlAttribute("CallTime")]
        [Bindable(true)]
        public DateTime CallTime {
            get { return GetColumnValue<DateTime>(Columns.CallTime); }
            set { SetColumnValue(Columns.CallTime, value); }
        }
        
        [XmlAttribute("CallDesc")]
        [Bindable(true)]
        public string CallDesc {
            get { return GetColumnValue<string>(Columns.CallDesc); }
            set { SetColumnValue(Columns.CallDesc, value); }
        }
        
        [XmlAttribute("Notes")]
        [Bindable(true)]
        public string Notes {
            get { return GetColumnValue<string>(Columns.Notes); }
            set { SetColumnValue(Columns.Notes, value); }
        }
        
        #endregion
        /// <summary>
        /// Inserts a record, can be used with the Object Data Source
        /// </summary>
        public static void Insert(DateTime varCallDate,DateTime varCallTime,string varCallDesc,string varNotes) {
            // Starts from a new record, so Save below performs an insert and the database assigns
            // call_id.
            Call item = new Call();
            
            item.CallDate = varCallDate;
            
            item.CallTime = varCallTime;
            
            item.CallDesc = varCallDesc;
            
            item.Notes = varNotes;
            
        // Save records the acting user: the web request's user when an HttpContext exists,
        // otherwise the current thread principal.
        if (HttpContext.Current != null)
            item.Save(HttpContext.Current.User.Identity.Name);
        else
            item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
        }

        /// <summary>
        /// Updates a record, can be used with the Object Data Source
        /// </summary>
        public static void Update(long varCallId,DateTime varCallDate,DateTime varCallTime,string varCallDesc,string varNotes) {
            Call item = new Call();
            
                item.CallId = varCallId;
            
                item.CallDate = varCallDate;
            
                item.CallTime = varCallTime;
            
                item.CallDesc = varCallDesc;
            
                item.Notes = varNotes;
            
                // The constructor marked the record new, and clearing that flag makes Save update
                // the row keyed by varCallId instead of inserting.
                item.IsNew = false;
            
        if (HttpContext.Current != null)
            item.Save(HttpContext.Current.User.Identity.Name);
        else
            item.Save(System.Threading.Thread.CurrentPrincipal.Identity.Name);
        }

        /// <summary>
        /// Returns a TableSchemaColumn object that represents the CallId column.
        /// </summary>
        public static TableSchema.TableColumn CallIdColumn {
            // Index 0 is call_id because GetTableSchema adds it first.
            get { return Schema.Columns[0]; }
        }

        /// <summary>
        /// Returns a TableSchemaColumn object that represents the CallDate column.
        /// </summary>
        public static TableSchema.TableColumn CallDateColumn {
            get { return Schema.Columns[1]; }
        }

        /// <summary>
        /// Returns a TableSchemaColumn object that represents the CallTime column.
        /// </summary>
        public static TableSchema.TableColumn CallTimeColumn {
            get { return Schema.Columns[2]; }
        }

        /// <summary>
        /// Returns a TableSchemaColumn object that represents the CallDesc column.
        /// </summary>
        public static TableSchema.TableColumn CallDescColumn {
            get { return Schema.Columns[3]; }
        }

        /// <summary>
        /// Returns a TableSchemaColumn object that represents the Notes column.
        /// </summary>
        public static TableSchema.TableColumn NotesColumn {
            get { return Schema.Columns[4]; }
        }

        /// <summary>
        /// Returns field names used in the DAL.Table
        /// </summary>
        public static Fields Fields {
            get {
                // Built once on first access; later calls return the same list.
                if(_fields == null) {
                    _fields = new Fields();
                    // Each name matches a column name, so Fields[columnName] in SetColumnValue
                    // finds the Field for any column set through this class.
                    _fields.Add(new Field("call_id", false, false));
                    _fields.Add(new Field("call_date", false, false));
                    _fields.Add(new Field("call_time", false, false));
                    _fields.Add(new Field("call_desc", false, false));
                    _fields.Add(new Field("notes", false, false));
                }
                return _fields;
            }
        }

        #region IDataRow Members

        Fields IDataRow.GetFields() {
            return Fields;
        }

        object IDataRow.GetValue(Field Field) {
            // Field.Name is the column name, so this reads the same value as the matching
            // property.
            return GetColumnValue(Field.Name);
        }

        void IDataRow.SetValue(Field Field, object Value) {
            SetColumnValue(Field.Name, Value);
        }

        event PropertyValueChanged IDataRow.ValueUpdated {
            add { _propChanged += value; }
            remove { _propChanged -= value; }
        }

        /// <summary>
        /// A field with no validator accepts any value.
        /// </summary>
        bool IDataRow.Validate<TType>(Field Field, TType Value) {
            if(Field.Validator == null)
                return true;

            return Field.Validate<TType>(Value);
        }

        bool IDataRow.ValidateAll() {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        /// <summary>
        /// Declared with new so that typed property setters and IDataRow.SetValue both notify
        /// listeners; a call made through a base-class reference runs the base method and raises no
        /// event.
        /// </summary>
        public new void SetColumnValue(string columnName, object oValue) {
            // The value is stored before handlers run, so a handler reading the record sees the
            // new value.
            base.SetColumnValue(columnName, oValue);
            if(_propChanged != null)
                _propChanged(this, Fields[columnName]);
        }

        #region Typed Columns


        /// <summary>
        /// Column names as static strings, used by the properties and by callers building Where
        /// clauses.
        /// </summary>
        public struct Columns {
            public static string CallId = @"call_id";
            public static string CallDate = @"call_date";
            public static string CallTime = @"call_time";
            public static string CallDesc = @"call_desc";
            public static string Notes = @"notes";
        }

        /// <summary>
        /// Formats call_date and call_time for display, and returns every other column through
        /// Convert.ToString, which turns null into an empty string.
        /// </summary>
        public string GetFormattedValue(Field Field) {
            object val = GetColumnValue(Field.Name);
            switch(Field.Name) {
                // Keeps the text before the first space, so "1/1/2000 9:05:03 AM" gives
                // "1/1/2000".
                case "call_date": return val.ToString().Remove(val.ToString().IndexOf(" "));
                // Passes the text from the first space on, such as " 9:05:03 AM", to FormatTime.
                case "call_time": return FormatTime(val.ToString().Substring(val.ToString().IndexOf(" ")));

            }
            return Convert.ToString(val);
        }

        /// <summary>
        /// Zero-pads hour, minute and second to two digits and keeps the last two characters as the
        /// suffix. For example, " 9:05:03 AM" splits into "AM" and " 9:05:03 ", the parts become
        /// "09", "05" and "03", and the result is "09:05:03 AM".
        /// </summary>
        private string FormatTime(string time) {
            string timeOnly = time.Remove(time.Length - 2);
            string timePostfix = time.Substring(time.Length - 2);

            string[] items = timeOnly.Split(':');
            // Trim removes the leading space from the hour; a part that is already two digits long
            // is left as it is.
            if(items[0].Trim().Length != 2)
                items[0] = "0" + items[0].Trim();

            if(items[1].Trim().Length != 2)
                items[1] = "0" + items[1].Trim();

            if(items[2].Trim().Length != 2)
                items[2] = "0" + items[2].Trim();

            return items[0].Trim() + ":" + items[1].Trim() + ":" + items[2].Trim() + " " + timePostfix;
        }

        #endregion
    }
    /// <summary>
    /// Controller class for Call
    /// </summary>
    [System.ComponentModel.DataObject]
    public class CallController {
        // Preload our schema..
        Call thisSchemaLoad = new Call();
        /// <summary>
        /// Cached after the first non-empty lookup; an empty name is looked up again on the next
        /// access.
        /// </summary>
        private string userName = string.Empty;
        protected string UserName {
            get {
                if(userName.Length == 0) {
                    if(System.Web.HttpContext.Current != null) {
                        userName = System.Web.HttpContext.Current.User.Identity.Name;
                    }
                    else {
                        userName = System.Threading.Thread.CurrentPrincipal.Identity.Name;
                    }
                }
                return userName;
            }
        }

        /// <summary>
        /// Marked as the default select method for ObjectDataSource; it returns every row of calls.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public CallCollection FetchAll() {
            CallCollection coll = new CallCollection();
            Query qry = new Query(Call.Schema);
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public CallCollection FetchByID(object CallId) {
            // Returns a collection rather than a single record, and the collection is empty when
            // no row has that call_id.
            CallCollection coll = new CallCollection().Where("call_id", CallId).Load();
            return coll;
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public CallCollection FetchByQuery(Query qry) {
            CallCollection coll = new CallCollection();
            coll.LoadAndCloseReader(qry.ExecuteReader());
            return coll;
        }

        [DataObjectMethod(DataObjectMethodType.Delete, true)]
        public bool Delete(object CallId) {
            // Returns true only when the call reports exactly one affected row.
            return (Call.Delete(CallId) == 1);
        }

        [DataObjectMethod(DataObjectMethodType.Delete, false)]
        public bool Destroy(object CallId) {
            // Like Delete, this returns true only for exactly one affected row, but goes through
            // Destroy.
            return (Call.Destroy(CallId) == 1);
        }



        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public void Insert(DateTime CallDate, DateTime CallTime, string CallDesc, string Notes) {
            Call item = new Call();
            
            item.CallDate = CallDate;
            
            item.CallTime = CallTime;
            
            item.CallDesc = CallDesc;
            
            item.Notes = Notes;
            
            // Uses the cached UserName rather than reading the identity again on each save.
            item.Save(UserName);
        }

        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public void Update(long CallId, DateTime CallDate, DateTime CallTime, string CallDesc, string Notes) {
            Call item = new Call();
            // MarkOld and IsLoaded make Save treat the record as an existing row identified by
            // CallId, so the update runs without loading the row first.
            item.MarkOld();
            item.IsLoaded = true;
            
            item.CallId = CallId;
            
            item.CallDate = CallDate;
            
            item.CallTime = CallTime;
            
            item.CallDesc = CallDesc;
            
            item.Notes = Notes;
            
            item.Save(UserName);
        }

    }

}
