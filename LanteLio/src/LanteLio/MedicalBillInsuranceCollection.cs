/*
 * Keeps an in-memory list of MedicalBillInsurance rows that can be narrowed by the list's where
 * conditions and searched by id. Filter reads each where's column value through reflection and
 * drops rows whose value differs, using the equality-based Remove overload. ReturnRow scans for an
 * id and also leaves its result in the shared mbill field.
 */
namespace LanteLio
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    using DBAccessHelp;

    #region bills

    [Serializable]
    public class MedicalBillInsuranceCollection : SubSonic.ActiveList<MedicalBillInsurance, MedicalBillInsuranceCollection>, IDataRows
    {
        /// <summary>
        /// Holds the row found by the most recent ReturnRow call, or null after a call that found
        /// no match.
        /// </summary>
        MedicalBillInsurance mbill;

        public MedicalBillInsuranceCollection()
        {
        }

        /// <summary>
        /// Filters the  collection based on the internal WHERE params.
        /// </summary>
        /// <returns>The filtered collection</returns>
        public MedicalBillInsuranceCollection Filter()
        {

            // Walks from the end so that removing row i leaves the indexes still to visit
            // unchanged; with Count 3, i takes 2, 1, 0.
            for (int i = this.Count - 1; i > -1; i--)
            {
                MedicalBillInsurance o = this[i];
                foreach (SubSonic.Where w in this.wheres)
                {
                    bool remove = false;
                    // A where names a database column, as the controllers' Where does, or a property;
                    // the field of Columns that holds the column's name is named as its property.
                    PropertyInfo pi = DB.ColumnProperty(typeof(MedicalBillInsurance.Columns), o, w.ColumnName);
                    if (pi.CanRead)
                    {
                        object val = pi.GetValue(o, null);
                        // Only Equals comparisons are acted on; a where with any other comparison
                        // keeps the row.
                        switch (w.Comparison)
                        {
                            case SubSonic.Comparison.Equals:
                                // object.Equals treats two nulls as equal and compares boxed
                                // values by type too, so an int property never equals a long
                                // parameter.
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
                        // The row is gone, so its remaining wheres are not checked.
                        break;

                    }
                }
            }
            return this;
        }

        /// <summary>
        /// Removes the first item that Equals the given row, by its index; if none matches, the
        /// list is unchanged.
        /// </summary>
        public void Remove(MedicalBillInsurance DataRow)
        {
            int cnt = 0;
            foreach (MedicalBillInsurance item in this)
            {
                if(item.Equals(DataRow))
                { 
                    this.Remove(cnt);
                    break;
                }
                cnt++;
            }
        }

        public void Remove(int Index)
        {
            this.RemoveAt(Index);
        }

        #region IDataRows Members

        public void Add(IDataRow DataRow)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Remove(IDataRow DataRow)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Lets callers read this list through IDataRows, handing each typed row out as an
        /// IDataRow.
        /// </summary>
        IDataRow IDataRows.this[int index]
        {
            get { return this[index]; ; }
        }

        #endregion

        #region IDataRows Members


        /// <summary>
        /// The last matching row wins. With no match, null is returned.
        /// </summary>
        public IDataRow ReturnRow(int Id)
        {
            mbill = null;
            foreach (MedicalBillInsurance item in this)
            {
                if (item.MedicalBillInsuranceId.Equals(Id))
                {
                    mbill = item;

                }
             
            }
            return mbill;

        }


        #endregion
    }

    #endregion bills

}
