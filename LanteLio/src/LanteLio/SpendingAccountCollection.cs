namespace LanteLio
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using SubSonic;
    using SubSonic.Utilities;
    using System.Reflection;
    using DBAccessHelp;
    using System.Web.UI.HtmlControls;
    using System.Web.UI;
    using System.ComponentModel.Design;
    /// <summary>
    /// Strongly-typed collection for the SpendingAccount class.
    /// </summary>
        [Serializable]
    public class SpendingAccountCollection : ActiveList<SpendingAccount, SpendingAccountCollection>, IDataRows
    {
        SpendingAccount sAccount;
        #region Constructor methods

        public SpendingAccountCollection() { }
        #endregion
        #region Member Methods
        /// <summary>
        /// Filters the record set positive that evalauates as true.
        /// </summary>
        public SpendingAccountCollection Filter()
        {
            for (int i = this.Count - 1; i > -1; i--)
            {
                SpendingAccount o = this[i];
                foreach (SubSonic.Where w in this.wheres)
                {
                    bool remove = false;
                    // A where names a database column, as the controllers' Where does, or a property;
                    // the field of Columns that holds the column's name is named as its property.
                    PropertyInfo pi = DB.ColumnProperty(typeof(SpendingAccount.Columns), o, w.ColumnName);
                    if (pi.CanRead)
                    {
                        // Only Equals comparisons are evaluated; a where with any other comparison
                        // never removes a row.
                        switch (w.Comparison) {
                            case SubSonic.Comparison.Equals:
                                object val = pi.GetValue(o, null);
                                // A null property value equals only a null parameter, and Equals is
                                // type-sensitive, so a boxed int parameter never equals a long
                                // property value.
                                if (!object.Equals(val, w.ParameterValue))
                                    remove = true;
                                break;
                        }
                    }
                    if (remove)
                    {
                        this.Remove(o);
                        // One failing where is enough to drop the row, so the remaining wheres for
                        // it are skipped.
                        break;
                    }
                }
            }
            return this;
        }
        /// <summary>
        /// Removes the row based on DBAccessHelp.IDataRow implementor
        /// </summary>
        public void Remove(SpendingAccount DataRow)
        {
            int i = 0;
            // Matches by Equals and removes only the first match; the loop breaks right after
            // RemoveAt, so the enumerator is never advanced over a changed list.
            foreach (SpendingAccount tbl in this)
            {
                if (tbl.Equals(DataRow))
                {
                    this.Remove(i);
                    break;
                }
                i++;
            }
        }
        /// <summary>
        /// Removes the row based on index value
        /// </summary>
        public void Remove(int Index)
        {
            this.RemoveAt(Index);
        }
        /// <summary>
        /// Adds the row.
        /// </summary>
        /// <param name="DataRow">The data row.</param>
        public void Add(IDataRow DataRow)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Removes the row based on DBAccessHelp.IDataRow implementor.
        /// </summary>
        /// <param name="DataRow">The data row.</param>
        public void Remove(IDataRow DataRow)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Gets the <see cref="DBAccessHelp.IDataRow"/> with the specified index.
        /// </summary>
        IDataRow IDataRows.this[int index]
        {
            get { return this[index]; }
        }
        public IDataRow ReturnRow(int Id) {
			// The loop does not stop at the first match, so with duplicate ids the last match
			// wins.
			sAccount = null;
			foreach (SpendingAccount spendingAccount in this) {
                // Id is widened to long, so this Equals matches the long SpendingAccountId.
                if(spendingAccount.SpendingAccountId.Equals(Id))
					sAccount = spendingAccount;
            }
            // sAccount is reset above, so when nothing matches this returns null.
            return sAccount;
        }
        #endregion
    }
}
