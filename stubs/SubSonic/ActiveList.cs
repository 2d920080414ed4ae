// Stand-in for SubSonic 2 (no registry serves it), written from the project's callers: the base of
// the generated collections, a list of records filled from a reader or from its own conditions.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace SubSonic
{
    [Serializable]
    public class ActiveList<ItemType, ListType> : BindingList<ItemType>
        where ItemType : RecordBase<ItemType>, new()
        where ListType : ActiveList<ItemType, ListType>, new()
    {
        /// <summary>The conditions given with Where, used by Load.</summary>
        protected List<Where> wheres = new List<Where>();

        public ListType Where(string columnName, object value)
        {
            wheres.Add(new Where { ColumnName = columnName, Comparison = Comparison.Equals, ParameterValue = value });
            return (ListType)this;
        }

        /// <summary>Loads the rows of the item's table that meet every condition.</summary>
        public ListType Load()
        {
            Query q = new Query(RecordBase<ItemType>.EnsuredSchema);
            foreach (Where w in wheres)
                q.WHERE(w.ColumnName, w.Comparison, w.ParameterValue);
            LoadAndCloseReader(q.ExecuteReader());
            return (ListType)this;
        }

        /// <summary>Adds one record per row of the reader, then closes it.</summary>
        public void LoadAndCloseReader(IDataReader reader)
        {
            using (reader)
                while (reader.Read())
                {
                    ItemType item = new ItemType();
                    item.Load(reader);
                    Add(item);
                }
        }
    }
}
