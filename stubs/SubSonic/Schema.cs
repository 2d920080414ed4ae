// Stand-in for SubSonic 2 (no registry serves it), written from the project's callers: table schema,
// data providers and the service that names them. Each provider is one SQLite file reached through
// System.Data.SQLite, its connection string set by SetDefaultConnectionString.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SQLite;

namespace SubSonic
{
    /// <summary>
    /// DataService hands out providers by name, creating each one on first lookup and treating the
    /// first one created as the default. Each provider keeps its table schemas by case-insensitive
    /// name and opens a new connection for every command. ExecuteNonQuery disposes that connection
    /// at once, while ExecuteReader leaves it to the reader, which closes it along with itself. A
    /// provider's connection string must be set before any command runs, or the command throws.
    /// </summary>
    public enum TableType { Table, View }

    public class TableSchema
    {
        public class Table
        {
            public Table(string tableName, TableType tableType, DataProvider dataProvider)
            {
                Name = tableName;
                TableType = tableType;
                Provider = dataProvider;
                Columns = new TableColumnCollection();
            }
            public string Name { get; set; }
            public string SchemaName { get; set; }
            public TableType TableType { get; set; }
            public DataProvider Provider { get; set; }
            public TableColumnCollection Columns { get; set; }
            public TableColumn PrimaryKey
            {
                get { foreach (TableColumn c in Columns) if (c.IsPrimaryKey) return c; return null; }
            }
        }

        public class TableColumn
        {
            public TableColumn(Table tableSchema) { Table = tableSchema; }
            public Table Table { get; private set; }
            public string ColumnName { get; set; }
            public DbType DataType { get; set; }
            public int MaxLength { get; set; }
            public bool AutoIncrement { get; set; }
            public bool IsNullable { get; set; }
            public bool IsPrimaryKey { get; set; }
            public bool IsForeignKey { get; set; }
            public bool IsReadOnly { get; set; }
            public string DefaultSetting { get; set; }
            public string ForeignKeyTableName { get; set; }
        }

        public class TableColumnCollection : List<TableColumn>
        {
        }

        /// <summary>The current value of one column of a record.</summary>
        [Serializable]
        public class TableColumnSetting
        {
            public string ColumnName { get; set; }
            public object CurrentValue { get; set; }
            public bool IsDirty { get; set; }
        }

        /// <summary>The values of a record, by column name (case does not matter, as in SQLite).</summary>
        [Serializable]
        public class TableColumnSettingCollection : KeyedCollection<string, TableColumnSetting>
        {
            public TableColumnSettingCollection() : base(StringComparer.OrdinalIgnoreCase) { }
            protected override string GetKeyForItem(TableColumnSetting item) { return item.ColumnName; }
            public TableColumnSetting GetSetting(string columnName)
            {
                return Contains(columnName) ? this[columnName] : null;
            }
        }
    }

    /// <summary>A named database: the SQLite file of its connection string and the schemas of its tables.</summary>
    public class DataProvider
    {
        readonly Dictionary<string, TableSchema.Table> schemas = new Dictionary<string, TableSchema.Table>(StringComparer.OrdinalIgnoreCase);

        public DataProvider(string name) { Name = name; }
        public string Name { get; private set; }
        public string DefaultConnectionString { get; private set; }

        public void SetDefaultConnectionString(string defaultConnectionString)
        {
            DefaultConnectionString = defaultConnectionString;
        }

        public void AddSchema(string tableName, TableSchema.Table schema)
        {
            schemas[tableName] = schema;
        }

        public TableSchema.Table GetTableSchema(string tableName)
        {
            TableSchema.Table schema;
            return schemas.TryGetValue(tableName, out schema) ? schema : null;
        }

        /// <summary>A command on a new open connection; values are bound as parameters @p0, @p1, ...</summary>
        internal SQLiteCommand CreateCommand(string sql, IList<object> values)
        {
            if (String.IsNullOrEmpty(DefaultConnectionString))
                throw new InvalidOperationException("No connection string set for provider " + Name);
            SQLiteConnection cn = new SQLiteConnection(DefaultConnectionString);
            cn.Open();
            SQLiteCommand cmd = new SQLiteCommand(sql, cn);
            for (int i = 0; i < values.Count; i++)
                cmd.Parameters.AddWithValue("@p" + i, Utilities.Utility.ToDbValue(values[i]));
            return cmd;
        }

        internal int ExecuteNonQuery(string sql, IList<object> values)
        {
            using (SQLiteCommand cmd = CreateCommand(sql, values))
            using (cmd.Connection)
                return cmd.ExecuteNonQuery();
        }

        internal IDataReader ExecuteReader(string sql, IList<object> values)
        {
            SQLiteCommand cmd = CreateCommand(sql, values);
            try { return cmd.ExecuteReader(CommandBehavior.CloseConnection); }
            catch { cmd.Connection.Close(); throw; }
        }
    }

    public class DataProviderCollection
    {
        readonly Dictionary<string, DataProvider> providers = new Dictionary<string, DataProvider>(StringComparer.OrdinalIgnoreCase);
        internal DataProvider First;

        /// <summary>The provider of that name, made on first use; the first one made is the default provider.</summary>
        public DataProvider this[string name]
        {
            get
            {
                lock (providers)
                {
                    DataProvider p;
                    // An unknown name makes a new provider here rather than failing, unlike
                    // SubSonic, which loads its providers from its configuration section.
                    if (!providers.TryGetValue(name, out p))
                    {
                        providers[name] = p = new DataProvider(name);
                        if (First == null) First = p;
                    }
                    return p;
                }
            }
        }
    }

    public static class DataService
    {
        static readonly DataProviderCollection providers = new DataProviderCollection();

        public static DataProviderCollection Providers { get { return providers; } }

        /// <summary>The default provider: the first one named (this program has only "LanteLio").</summary>
        public static DataProvider Provider
        {
            get
            {
                if (providers.First == null)
                    throw new InvalidOperationException("No data provider has been set up");
                return providers.First;
            }
        }

        public static DataProvider GetInstance(string providerName) { return providers[providerName]; }

        public static TableSchema.Table GetSchema(string tableName, string providerName)
        {
            return providers[providerName].GetTableSchema(tableName);
        }
    }
}
