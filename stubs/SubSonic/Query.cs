// Stand-in for SubSonic 2 (no registry serves it), written from the project's callers: the query
// object the controllers and the business layer build (WHERE / AND / BETWEEN_AND, ExecuteReader).
// Every value goes to SQLite as a parameter.
using System;
using System.Collections.Generic;
using System.Data;

namespace SubSonic
{
    public enum Comparison { Equals, NotEquals }

    /// <summary>One condition "column comparison value".</summary>
    [Serializable]
    public class Where
    {
        public string ColumnName { get; set; }
        public Comparison Comparison { get; set; }
        public object ParameterValue { get; set; }
    }

    /// <summary>A SELECT of every column of one table; the conditions are joined with AND.</summary>
    public class Query
    {
        readonly string tableName;
        DataProvider provider;
        readonly List<string> conditions = new List<string>();
        readonly List<object> values = new List<object>();

        public Query(TableSchema.Table table)
        {
            tableName = table.Name;
            provider = table.Provider;
        }

        /// <summary>A query of the named table of the default provider; the table's schema need not be known yet.</summary>
        public Query(string tableName)
        {
            this.tableName = tableName;
        }

        public Query WHERE(string columnName, object paramValue)
        {
            return WHERE(columnName, Comparison.Equals, paramValue);
        }

        public Query WHERE(string columnName, Comparison comp, object paramValue)
        {
            conditions.Add(Quote(columnName) + (comp == Comparison.NotEquals ? " <> " : " = ") + Param(paramValue));
            return this;
        }

        public Query AND(string columnName, object paramValue)
        {
            return WHERE(columnName, Comparison.Equals, paramValue);
        }

        public Query AND(string columnName, Comparison comp, object paramValue)
        {
            return WHERE(columnName, comp, paramValue);
        }

        public Query BETWEEN_AND(string columnName, DateTime dateStart, DateTime dateEnd)
        {
            conditions.Add(Quote(columnName) + " BETWEEN " + Param(dateStart) + " AND " + Param(dateEnd));
            return this;
        }

        /// <summary>Runs the query; the reader closes its connection when it is closed. Rows come in insertion order.</summary>
        public IDataReader ExecuteReader()
        {
            string sql = "SELECT * FROM " + Quote(tableName);
            if (conditions.Count > 0)
                sql += " WHERE " + String.Join(" AND ", conditions);
            return (provider ?? (provider = DataService.Provider)).ExecuteReader(sql + " ORDER BY rowid", values);
        }

        string Param(object value)
        {
            values.Add(value);
            return "@p" + (values.Count - 1);
        }

        internal static string Quote(string name)
        {
            return "[" + name + "]";
        }
    }
}
