// Stand-in for SubSonic 2 (no registry serves it), written from the project's callers: the base of
// the generated table classes. A record keeps its column values by name, loads itself from a row of
// its table, and saves itself with an INSERT (taking the new key) or an UPDATE of every column.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using SubSonic.Utilities;

namespace SubSonic
{
    public interface IRecordBase
    {
        bool IsLoaded { get; set; }
        bool IsNew { get; set; }
        bool IsDirty { get; }
        string TableName { get; }
        string ProviderName { get; }
        void MarkNew();
        void MarkClean();
        void MarkOld();
        string Inspect();
        string Inspect(bool useHtml);
        DbType GetDBType(string columnName);
        object GetPrimaryKeyValue();
        void SetColumnValue(string columnName, object oValue);
        CT GetColumnValue<CT>(string columnName);
        object GetColumnValue(string columnName);
        TableSchema.Table GetSchema();
        string ToXML();
        object NewFromXML(string xml);
        void LoadAndCloseReader(IDataReader dataReader);
        TableSchema.TableColumnSettingCollection GetColumnSettings();
        void CopyTo(DataTable dataTable);
        void CopyFrom(DataRow dataRow);
        bool HasErrors();
        void ValidateColumnSettings();
        void LoadFromPost();
        void LoadFromPost(bool validatePost);
    }

    public interface IActiveRecord : IRecordBase
    {
        string NullExceptionMessage { get; }
        string InvalidTypeExceptionMessage { get; }
        string LengthExceptionMessage { get; }
        QueryCommand GetInsertCommand(string userName);
        QueryCommand GetUpdateCommand(string userName);
        void Save();
        void Save(int userID);
        void Save(Guid userID);
        void Save(string userName);
        QueryCommand GetSaveCommand();
        QueryCommand GetSaveCommand(string userName);
        QueryCommand GetSelectCommand();
    }

    /// <summary>An SQL text with its parameter values (@p0, @p1, ...) for one provider.</summary>
    public class QueryCommand
    {
        public QueryCommand(string sql, DataProvider provider)
        {
            CommandSql = sql;
            Provider = provider;
            Parameters = new List<object>();
        }
        public string CommandSql { get; set; }
        public DataProvider Provider { get; private set; }
        public List<object> Parameters { get; private set; }

        internal string AddParameter(object value)
        {
            Parameters.Add(value);
            return "@p" + (Parameters.Count - 1);
        }
    }

    [Serializable]
    public abstract class RecordBase<T> : IRecordBase where T : RecordBase<T>, new()
    {
        static TableSchema.Table baseSchema;
        TableSchema.TableColumnSettingCollection columnSettings = new TableSchema.TableColumnSettingCollection();
        readonly List<string> errors = new List<string>();
        bool isNew = true;

        /// <summary>The schema of T's table, set by the table class once per process.</summary>
        protected static TableSchema.Table BaseSchema
        {
            get { return baseSchema; }
            set { baseSchema = value; }
        }

        protected static bool IsSchemaInitialized
        {
            get { return baseSchema != null && baseSchema.Columns != null && baseSchema.Columns.Count > 0; }
        }

        /// <summary>T's schema, made by constructing a T when no T has been made yet.</summary>
        internal static TableSchema.Table EnsuredSchema
        {
            get
            {
                if (baseSchema == null)
                    new T();
                return baseSchema;
            }
        }

        public bool IsLoaded { get; set; }
        public bool IsNew { get { return isNew; } set { isNew = value; } }

        public bool IsDirty
        {
            get { foreach (TableSchema.TableColumnSetting s in columnSettings) if (s.IsDirty) return true; return false; }
        }

        public string TableName { get { return BaseSchema.Name; } }
        public string ProviderName { get { return BaseSchema.Provider.Name; } }

        public string NullExceptionMessage { get { return "{0} requires a value"; } }
        public string InvalidTypeExceptionMessage { get { return "{0} is not a valid {1}"; } }
        public string LengthExceptionMessage { get { return "{0} cannot be longer than {1} characters"; } }

        public void MarkNew() { isNew = true; }
        public void MarkOld() { IsLoaded = true; isNew = false; }
        public void MarkClean()
        {
            foreach (TableSchema.TableColumnSetting s in columnSettings) s.IsDirty = false;
        }

        /// <summary>Every column starts without a value (NULL).</summary>
        protected void SetDefaults()
        {
            foreach (TableSchema.TableColumn col in BaseSchema.Columns)
                SetColumnValue(col.ColumnName, null);
        }

        /// <summary>The tables declare no database defaults, so this is SetDefaults.</summary>
        protected void ForceDefaults() { SetDefaults(); }

        public TableSchema.Table GetSchema() { return BaseSchema; }
        public TableSchema.TableColumnSettingCollection GetColumnSettings() { return columnSettings; }

        public DbType GetDBType(string columnName) { return Column(columnName).DataType; }

        public object GetPrimaryKeyValue() { return GetColumnValue(BaseSchema.PrimaryKey.ColumnName); }

        /// <summary>The stored value: DBNull.Value for NULL, null for a column never set.</summary>
        public object GetColumnValue(string columnName)
        {
            TableSchema.TableColumnSetting s = columnSettings.GetSetting(columnName);
            return s == null ? null : s.CurrentValue;
        }

        /// <summary>The value as CT (a nullable CT gives null for NULL, any other CT its default).</summary>
        public CT GetColumnValue<CT>(string columnName)
        {
            object value = GetColumnValue(columnName);
            if (value == null || value is DBNull)
                return default(CT);
            return (CT)Utility.ChangeType(value, typeof(CT));
        }

        public void SetColumnValue(string columnName, object oValue)
        {
            if (oValue == null) oValue = DBNull.Value;
            TableSchema.TableColumnSetting s = columnSettings.GetSetting(columnName);
            if (s == null)
                columnSettings.Add(new TableSchema.TableColumnSetting { ColumnName = columnName, CurrentValue = oValue, IsDirty = true });
            else if (!Equals(s.CurrentValue, oValue))
            {
                s.CurrentValue = oValue;
                s.IsDirty = true;
            }
        }

        protected void LoadByKey(object keyID)
        {
            LoadByParam(BaseSchema.PrimaryKey.ColumnName, keyID);
        }

        /// <summary>Loads the first row whose column equals the value; with no such row the record keeps its values.</summary>
        protected void LoadByParam(string columnName, object paramValue)
        {
            LoadAndCloseReader(new Query(BaseSchema).WHERE(columnName, paramValue).ExecuteReader());
        }

        public void LoadAndCloseReader(IDataReader dataReader)
        {
            using (dataReader)
                if (dataReader.Read())
                    Load(dataReader);
        }

        /// <summary>Takes the current row of the reader, each column converted to its schema type.</summary>
        internal void Load(IDataReader dataReader)
        {
            foreach (TableSchema.TableColumn col in BaseSchema.Columns)
            {
                int i;
                try { i = dataReader.GetOrdinal(col.ColumnName); }
                catch (IndexOutOfRangeException) { continue; }
                object value = dataReader.GetValue(i);
                Type type = Utility.GetClrType(col.DataType);
                SetColumnValue(col.ColumnName, value is DBNull || type == null ? value : Utility.ChangeType(value, type));
            }
            MarkOld();
            MarkClean();
        }

        public QueryCommand GetSelectCommand()
        {
            QueryCommand cmd = new QueryCommand(null, BaseSchema.Provider);
            TableSchema.TableColumn pk = BaseSchema.PrimaryKey;
            cmd.CommandSql = "SELECT * FROM " + Query.Quote(BaseSchema.Name) + " WHERE " + Query.Quote(pk.ColumnName) + " = " + cmd.AddParameter(GetColumnValue(pk.ColumnName));
            return cmd;
        }

        /// <summary>INSERT of every column that has a value, the auto-increment key left to SQLite.</summary>
        public QueryCommand GetInsertCommand(string userName)
        {
            QueryCommand cmd = new QueryCommand(null, BaseSchema.Provider);
            List<string> names = new List<string>(), pars = new List<string>();
            foreach (TableSchema.TableColumn col in BaseSchema.Columns)
            {
                object value = GetColumnValue(col.ColumnName);
                if ((col.IsPrimaryKey && col.AutoIncrement) || value == null || value is DBNull)
                    continue;
                names.Add(Query.Quote(col.ColumnName));
                pars.Add(cmd.AddParameter(value));
            }
            cmd.CommandSql = names.Count == 0
                ? "INSERT INTO " + Query.Quote(BaseSchema.Name) + " DEFAULT VALUES"
                : "INSERT INTO " + Query.Quote(BaseSchema.Name) + " (" + String.Join(", ", names) + ") VALUES (" + String.Join(", ", pars) + ")";
            return cmd;
        }

        /// <summary>UPDATE of every column but the key, for the row with this record's key.</summary>
        public QueryCommand GetUpdateCommand(string userName)
        {
            QueryCommand cmd = new QueryCommand(null, BaseSchema.Provider);
            List<string> sets = new List<string>();
            TableSchema.TableColumn pk = BaseSchema.PrimaryKey;
            foreach (TableSchema.TableColumn col in BaseSchema.Columns)
                if (col != pk)
                    sets.Add(Query.Quote(col.ColumnName) + " = " + cmd.AddParameter(GetColumnValue(col.ColumnName)));
            cmd.CommandSql = "UPDATE " + Query.Quote(BaseSchema.Name) + " SET " + String.Join(", ", sets)
                + " WHERE " + Query.Quote(pk.ColumnName) + " = " + cmd.AddParameter(GetColumnValue(pk.ColumnName));
            return cmd;
        }

        public QueryCommand GetSaveCommand() { return GetSaveCommand(String.Empty); }
        public QueryCommand GetSaveCommand(string userName)
        {
            return IsNew ? GetInsertCommand(userName) : GetUpdateCommand(userName);
        }

        public void Save() { Save(String.Empty); }
        public void Save(int userID) { Save(userID.ToString()); }
        public void Save(Guid userID) { Save(userID.ToString()); }

        /// <summary>Inserts a new record (and takes the key SQLite gave it) or updates a loaded one.</summary>
        public void Save(string userName)
        {
            // userName is ignored in this stub. SubSonic 2 uses it to fill audit columns such as
            // CreatedBy and ModifiedBy when the table has them.
            QueryCommand qc = GetSaveCommand(userName);
            if (!IsNew)
            {
                qc.Provider.ExecuteNonQuery(qc.CommandSql, qc.Parameters);
            }
            else
            {
                using (System.Data.SQLite.SQLiteCommand cmd = qc.Provider.CreateCommand(qc.CommandSql, qc.Parameters))
                using (cmd.Connection)
                {
                    cmd.ExecuteNonQuery();
                    TableSchema.TableColumn pk = BaseSchema.PrimaryKey;
                    if (pk != null && pk.AutoIncrement)
                    {
                        cmd.CommandText = "SELECT last_insert_rowid()";
                        cmd.Parameters.Clear();
                        SetColumnValue(pk.ColumnName, Utility.ChangeType(cmd.ExecuteScalar(), Utility.GetClrType(pk.DataType)));
                    }
                }
            }
            MarkOld();
            MarkClean();
        }

        public string Inspect() { return Inspect(false); }

        /// <summary>The table name and each column with its value, as text or as an HTML table.</summary>
        public string Inspect(bool useHtml)
        {
            StringBuilder sb = new StringBuilder(useHtml ? "<table><tr><th colspan=\"2\">" + TableName + "</th></tr>" : TableName + Environment.NewLine);
            foreach (TableSchema.TableColumn col in BaseSchema.Columns)
            {
                object value = GetColumnValue(col.ColumnName);
                sb.AppendFormat(useHtml ? "<tr><td>{0}</td><td>{1}</td></tr>" : "{0}: {1}" + Environment.NewLine, col.ColumnName, value);
            }
            return useHtml ? sb.Append("</table>").ToString() : sb.ToString();
        }

        public string ToXML()
        {
            using (StringWriter w = new StringWriter())
            {
                new XmlSerializer(GetType()).Serialize(w, this);
                return w.ToString();
            }
        }

        public object NewFromXML(string xml)
        {
            using (StringReader r = new StringReader(xml))
                return new XmlSerializer(GetType()).Deserialize(r);
        }

        /// <summary>Adds a row holding this record to the table, adding the columns it lacks.</summary>
        public void CopyTo(DataTable dataTable)
        {
            foreach (TableSchema.TableColumn col in BaseSchema.Columns)
                if (!dataTable.Columns.Contains(col.ColumnName))
                    dataTable.Columns.Add(col.ColumnName, Utility.GetClrType(col.DataType) ?? typeof(object));
            DataRow row = dataTable.NewRow();
            foreach (TableSchema.TableColumn col in BaseSchema.Columns)
                row[col.ColumnName] = GetColumnValue(col.ColumnName) ?? DBNull.Value;
            dataTable.Rows.Add(row);
        }

        public void CopyFrom(DataRow dataRow)
        {
            foreach (TableSchema.TableColumn col in BaseSchema.Columns)
                if (dataRow.Table.Columns.Contains(col.ColumnName))
                    SetColumnValue(col.ColumnName, dataRow[col.ColumnName]);
        }

        public bool HasErrors() { return errors.Count > 0; }

        /// <summary>Notes each column that is NULL but may not be, is too long, or does not convert to its type.</summary>
        public void ValidateColumnSettings()
        {
            errors.Clear();
            foreach (TableSchema.TableColumn col in BaseSchema.Columns)
            {
                object value = GetColumnValue(col.ColumnName);
                if (value == null || value is DBNull)
                {
                    if (!col.IsNullable && !col.AutoIncrement)
                        errors.Add(String.Format(NullExceptionMessage, col.ColumnName));
                    continue;
                }
                if (col.DataType == DbType.String && value.ToString().Length > col.MaxLength)
                    errors.Add(String.Format(LengthExceptionMessage, col.ColumnName, col.MaxLength));
                try { Utility.ChangeType(value, Utility.GetClrType(col.DataType) ?? typeof(object)); }
                catch (Exception) { errors.Add(String.Format(InvalidTypeExceptionMessage, col.ColumnName, col.DataType)); }
            }
        }

        public void LoadFromPost() { LoadFromPost(true); }

        /// <summary>Takes the posted form field of each column, when there is a web request.</summary>
        public void LoadFromPost(bool validatePost)
        {
            System.Web.HttpContext context = System.Web.HttpContext.Current;
            if (context == null)
                return;
            foreach (TableSchema.TableColumn col in BaseSchema.Columns)
            {
                string value = context.Request.Form[col.ColumnName];
                if (value != null)
                    SetColumnValue(col.ColumnName, value);
            }
            if (validatePost)
                ValidateColumnSettings();
        }

        TableSchema.TableColumn Column(string columnName)
        {
            foreach (TableSchema.TableColumn col in BaseSchema.Columns)
                if (String.Equals(col.ColumnName, columnName, StringComparison.OrdinalIgnoreCase))
                    return col;
            throw new ArgumentException("No column " + columnName + " in " + TableName);
        }
    }

    [Serializable]
    public abstract class ActiveRecord<T> : RecordBase<T>, IActiveRecord where T : RecordBase<T>, new()
    {
        /// <summary>Deletes the row with that key; returns the number of rows deleted.</summary>
        public static int Delete(object keyID)
        {
            TableSchema.Table schema = EnsuredSchema;
            string sql = "DELETE FROM " + Query.Quote(schema.Name) + " WHERE " + Query.Quote(schema.PrimaryKey.ColumnName) + " = @p0";
            return schema.Provider.ExecuteNonQuery(sql, new object[] { keyID });
        }

        /// <summary>No table has a "deleted" flag, so destroying is deleting.</summary>
        public static int Destroy(object keyID) { return Delete(keyID); }
    }
}
