// Stand-in for SubSonic 2 (no registry serves it), written from the project's callers: the
// repository and query-builder types that LanteLio/DB.cs hands out. Each builder holds the provider
// and what it was made with.
using System;
using System.Data;

namespace SubSonic
{
    public interface ISubSonicRepository
    {
        Select SelectAllColumnsFrom<T>() where T : RecordBase<T>, new();
        Select Select();
        Select Select(params string[] columns);
        Select Select(params Aggregate[] aggregates);
        Update Update<T>() where T : RecordBase<T>, new();
        Insert Insert();
        Delete Delete();
        InlineQuery Query();
    }

    public class SubSonicRepository : ISubSonicRepository
    {
        readonly DataProvider provider;
        public SubSonicRepository(DataProvider provider) { this.provider = provider; }

        public Select SelectAllColumnsFrom<T>() where T : RecordBase<T>, new()
        {
            return new Select(provider, new string[0]) { Table = RecordBase<T>.EnsuredSchema };
        }
        public Select Select() { return new Select(provider, new string[0]); }
        public Select Select(params string[] columns) { return new Select(provider, columns); }
        public Select Select(params Aggregate[] aggregates) { return new Select(provider, new string[0]) { Aggregates = aggregates }; }
        public Update Update<T>() where T : RecordBase<T>, new() { return new Update(provider, RecordBase<T>.EnsuredSchema); }
        public Insert Insert() { return new Insert(provider); }
        public Delete Delete() { return new Delete(provider); }
        public InlineQuery Query() { return new InlineQuery(provider); }
    }

    /// <summary>An aggregate (COUNT, SUM, ...) of a column.</summary>
    public class Aggregate
    {
        public Aggregate(string columnName, string function) { ColumnName = columnName; Function = function; }
        public string ColumnName { get; private set; }
        public string Function { get; private set; }
    }

    public class Select
    {
        public Select(DataProvider provider, string[] columns) { Provider = provider; Columns = columns; }
        public DataProvider Provider { get; private set; }
        public string[] Columns { get; private set; }
        public Aggregate[] Aggregates { get; set; }
        public TableSchema.Table Table { get; set; }
    }

    public class Update
    {
        public Update(DataProvider provider, TableSchema.Table table) { Provider = provider; Table = table; }
        public DataProvider Provider { get; private set; }
        public TableSchema.Table Table { get; private set; }
    }

    public class Insert
    {
        public Insert(DataProvider provider) { Provider = provider; }
        public DataProvider Provider { get; private set; }
    }

    public class Delete
    {
        public Delete(DataProvider provider) { Provider = provider; }
        public DataProvider Provider { get; private set; }
    }

    /// <summary>Free SQL text run on the provider, its values given as parameters @p0, @p1, ...</summary>
    public class InlineQuery
    {
        public InlineQuery(DataProvider provider) { Provider = provider; }
        public DataProvider Provider { get; private set; }
    }
}

namespace SubSonic.Utilities
{
    /// <summary>Value conversions between the record classes and SQLite.</summary>
    public static class Utility
    {
        static readonly IFormatProvider inv = System.Globalization.CultureInfo.InvariantCulture;

        /// <summary>The .NET type of a column type the tables use (null for another).</summary>
        public static Type GetClrType(DbType dbType)
        {
            switch (dbType)
            {
                case DbType.Int64: return typeof(long);
                case DbType.String: return typeof(string);
                case DbType.Single: return typeof(float);
                case DbType.DateTime: return typeof(DateTime);
                case DbType.Boolean: return typeof(bool);
            }
            return null;
        }

        /// <summary>Converts a stored or given value to the type (or to what a nullable type holds).</summary>
        public static object ChangeType(object value, Type type)
        {
            if (type.IsInstanceOfType(value))
                return value;
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            string s = value as string;
            if (s != null && t == typeof(bool))
                return s == "1" || String.Equals(s, "true", StringComparison.OrdinalIgnoreCase);
            if (s != null && t == typeof(DateTime))
                return DateTime.Parse(s, inv);
            return Convert.ChangeType(value, t, inv);
        }

        /// <summary>A value as it is bound and stored: NULL, bools as 0/1, dates as sortable text.</summary>
        public static object ToDbValue(object value)
        {
            if (value == null) return DBNull.Value;
            if (value is bool) return (bool)value ? 1L : 0L;
            if (value is DateTime) return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", inv);
            return value;
        }
    }
}
