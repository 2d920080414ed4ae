using System;
using System.Collections.Generic;
using System.Reflection;
using SubSonic;

namespace LanteLio
{
    [Serializable]
    public class PersonInsuranceCollection : ActiveList<PersonInsurance, PersonInsuranceCollection>, DBAccessHelp.IDataRows
    {
        PersonInsurance personsIns;
        public PersonInsuranceCollection()
        {

        }

        /// <summary>
        /// Filters an existing collection based on the set criteria. This is an in-memory filter
        /// </summary>
        /// <returns>PersonInsuranceCollection</returns>
        public PersonInsuranceCollection Filter()
        {
            // Walks backwards so removing the current row does not shift the rows still to be
            // visited.
            for (int i = this.Count - 1; i > -1; i--)
            {
                PersonInsurance o = this[i];
                foreach (SubSonic.Where w in this.wheres)
                {
                    bool remove = false;
                    // A where names a database column, as the controllers' Where does, or a property;
                    // the field of Columns that holds the column's name is named as its property.
                    System.Reflection.PropertyInfo pi = DB.ColumnProperty(typeof(PersonInsurance.Columns), o, w.ColumnName);
                    if (pi.CanRead)
                    {
                        object val = pi.GetValue(o, null);
                        switch (w.Comparison)
                        {
                            case SubSonic.Comparison.Equals:
                                // Only Equals comparisons are applied; conditions with any other
                                // comparison keep every row.
                                if (!object.Equals(val, w.ParameterValue))
                                {
                                    remove = true;
                                }
                                break;
                        }
                    }
                    if (remove)
                    {
                        this.Remove(o);
                        // Stops at the first failing condition; the row is already gone, so the
                        // other conditions need not run.
                        break;
                    }
                }
            }
            return this;
        }

        #region IDataRows Members

        public void Remove(PersonInsurance DataRow)
        {
            int i = 0;
            // Matches by Equals and removes only the first match, at the position counted here.
            foreach (PersonInsurance p in this)
            {
                if (p.Equals(DataRow))
                {
                    this.Remove(i);
                    break;
                }
                i++;
            }
        }

        public void Remove(int Index)
        {
            this.RemoveAt(Index);
        }

        #endregion
        #region IDataRows Members
        public void Add(DBAccessHelp.IDataRow DataRow)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Remove(DBAccessHelp.IDataRow DataRow)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        DBAccessHelp.IDataRow DBAccessHelp.IDataRows.this[int index]
        {
            get
            {
                return this[index];
            }
        }


        #endregion

        /// <summary>
        /// Returns the last row whose PersonInsuranceId equals Id, widened to long for the
        /// comparison; when nothing matches, null is returned.
        /// </summary>
        public DBAccessHelp.IDataRow ReturnRow(int Id)
        {
            personsIns = null;
            foreach (PersonInsurance p in this)
            {
                if (p.PersonInsuranceId.Equals((long)Id))
                {
                    personsIns = p;
                }
            }
            return personsIns;
        }
    }
}
