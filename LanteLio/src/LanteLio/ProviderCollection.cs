/*
 * Keeps a list of Provider rows, built on SubSonic's ActiveList, that callers can also reach
 * through IDataRows. Filter drops each row failing an equality condition from the collection's
 * wheres, via Remove(Provider), which finds the row's index and removes at it. ReturnRow finds a
 * row by ProviderId through the providers field.
 */
using System;
using System.Data;
using SubSonic;
using SubSonic.Utilities;
using DBAccessHelp;
using System.Reflection;

namespace LanteLio
{
	[Serializable]
	public class ProviderCollection : ActiveList<Provider, ProviderCollection>,IDataRows
	{
	    #region Constructor
        public ProviderCollection()
	    {
	    }
	    #endregion

        #region Fields
        /// <summary>
        /// Set only by ReturnRow, which clears it first, so it holds that call's result.
        /// </summary>
        private Provider providers;

	    #endregion

        #region Class Helper Functions

        public ProviderCollection Filter()
        {
            // Walking from the end means a removal shifts only rows already checked, so none is
            // skipped.
            for (int i = this.Count - 1; i > -1; i--)
            {
                Provider row = this[i];
                bool remove;
                foreach (Where Filter in wheres)
                {
                    // Reset for each where; only a failed Equals comparison sets it, so any other
                    // comparison, or an unreadable property, keeps the row.
                    remove = false;
                    // A where names a database column, as the controllers' Where does, or a property;
                    // the field of Columns that holds the column's name is named as its property.
                    PropertyInfo filter = DB.ColumnProperty(typeof(Provider.Columns), row, Filter.ColumnName);
                    if (filter.CanRead)
                    {
                        object value = filter.GetValue(row, null);
                        switch (Filter.Comparison)
                        {
                            case Comparison.Equals:
                                {
                                    // object.Equals compares boxed values by type too, so an int 3
                                    // does not equal a long 3.
                                    if (!object.Equals(value, Filter.ParameterValue))
                                    {
                                        remove = true;
                                    }
                                    break;
                                }
                        }
                    }
                    if (remove)
                    {
                        Remove(row);
                        // Once removed, the row's remaining wheres are skipped and the loop moves
                        // to the next lower index.
                        break;
                    }
                }
            }
            return this;
        }
        
        public void Remove(Provider DataRow)
        {
            int i = 0;
            foreach (Provider row in this)
            {
                // Only the first equal row is removed; with no match the list is unchanged.
                if (row.Equals(DataRow))
                {
                    Remove(i);
                    break;
                }
                i++;
            }
        }
        
        public void Remove(int Index)
        {
            this.RemoveAt(Index);
        }
        
        public void Add(IDataRow DataRow)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        
        public void Remove(IDataRow DataRow)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        
        /// <summary>
        /// Hands the typed Provider back as an IDataRow for callers holding the interface.
        /// </summary>
        IDataRow IDataRows.this[int index]
        {
            get { return this[index]; }
        }
        
        public IDataRow ReturnRow(int Id)
        {
            // The loop keeps going after a match, so the last matching row is the one returned;
            // with no match, null is.
            providers = null;
            foreach (Provider search in this)
            {
                if (search.ProviderId.Equals(Id))
                {
                    providers = search;
                }
            }
            return providers;
        }
        #endregion
    }
}
