/*
 * A strongly typed list of Call records, also exposed as IDataRows. Filter trims the list in place
 * against its wheres. Remove(Call) finds a row by Equals and removes it by position. ReturnRow
 * scans for a CallId and leaves the result in the calls field.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Reflection;
using SubSonic;
using SubSonic.Utilities;
using DBAccessHelp;

namespace LanteLio
{
	/// <summary>
	/// Strongly-typed collection for the Call class.
	/// </summary>
    [Serializable]
	public class CallCollection : ActiveList<Call, CallCollection>, IDataRows
	{	
	    /// <summary>
	    /// Overwritten by each ReturnRow call, so it holds only the latest lookup.
	    /// </summary>
	    private Call calls;
        public CallCollection() {}
        
        public CallCollection Filter()
        {
            // The loop walks backward, so removing the row at i does not shift rows not yet
            // visited.
            for (int i = this.Count - 1; i > -1; i--)
            {
                Call o = this[i];
                foreach (SubSonic.Where w in this.wheres)
                {
                    bool remove = false;
                    // A where names a database column, as the controllers' Where does, or a property;
                    // the field of Columns that holds the column's name is named as its property.
                    System.Reflection.PropertyInfo pi = DB.ColumnProperty(typeof(Call.Columns), o, w.ColumnName);
                    // A property that cannot be read is skipped, so such a where never removes a
                    // row.
                    if (pi.CanRead)
                    {
                        object val = pi.GetValue(o, null);
                        // Only Equals is acted on; any other comparison keeps the row.
                        // object.Equals compares boxed values by type as well, so an int 5 does
                        // not equal a long 5.
                        switch (w.Comparison)
                        {
                            case SubSonic.Comparison.Equals:
                                if (!object.Equals(val, w.ParameterValue))
                                    remove = true;
                                break;
                        }
                    }
                    if (remove)
                    {
                        this.Remove(o);
                        // Once a row is removed, the remaining wheres are not tested against it.
                        break;
                    }
                }
            }
            return this;
        }

        /// <summary>
        /// Removes only the first row equal to DataRow; with no match, nothing changes.
        /// </summary>
        public void Remove(Call DataRow)
        {
            int i = 0;
            foreach (Call rec in this)
            {
                if (rec.Equals(DataRow))
                {
                    this.Remove(i);
                    // The loop stops right after removing, because it should not go on enumerating
                    // a list it has just changed.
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

        IDataRow IDataRows.this[int index]
        {
            get
            {
                return this[index];
            }
        }

        /// <summary>
        /// Returns the last match, or null when none matches.
        /// </summary>
        public IDataRow ReturnRow(int Id)
        {
            // Cleared first so a miss returns null instead of the previous lookup's row.
            calls = null;
            foreach (Call obj in this)
            {
                if (obj.CallId.Equals(Id))
                {
                    calls = obj;                   
                }
            }            
            return calls;
        }
	}
}
