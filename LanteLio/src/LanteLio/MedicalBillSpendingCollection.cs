using System;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;
using SubSonic;
using DBAccessHelp;


namespace LanteLio
    {
    /// <summary>
    /// Strongly-typed collection for the MedicalBillSpending class.
    /// </summary>
    [Serializable]
    public class MedicalBillSpendingCollection : ActiveList<MedicalBillSpending, MedicalBillSpendingCollection>, IDataRows
        {	
		MedicalBillSpending mbill;
		public MedicalBillSpendingCollection() {}
        /// <summary>
        /// Removes every row that fails any Equals condition in this.wheres and returns this same
        /// collection. Other comparison kinds never remove a row.
        /// </summary>
        public MedicalBillSpendingCollection Filter()
        {
            // Walks backwards so removing a row does not shift the rows still to be checked.
            for (int i = this.Count - 1; i > -1; i--)
            {
                MedicalBillSpending o = this[i];
                foreach (Where w in this.wheres)
                {
                    bool remove = false;
                    // A where names a database column, as the controllers' Where does, or a property;
                    // the field of Columns that holds the column's name is named as its property.
                    System.Reflection.PropertyInfo pi = DB.ColumnProperty(typeof(MedicalBillSpending.Columns), o, w.ColumnName);
                    if (pi.CanRead)
                    {
                        object value = pi.GetValue(o, null);
                        switch (w.Comparison)
                        {
                            case Comparison.Equals:
                                // Uses the stored value's Equals (a null value matches only a
                                // null parameter), so the value and the parameter must be of the
                                // same type to match; for example, a long 5 does not equal an int 5.
                                if (!object.Equals(value, w.ParameterValue))
                                {
                                    remove = true;
                                }
                                break;
                        }
                    }
                    if (remove)
                    {
                        this.Remove(o);
                        // Once a row is removed, its other conditions are not checked.
                        break;
                    }
                }
            }
            return this;
        }


        /// <summary>
        /// Removes only the first row that Equals the argument; if none matches, nothing changes.
        /// </summary>
        public void Remove(MedicalBillSpending DataRow)
        {
			int index=0;
           	foreach (MedicalBillSpending _OwnRow in this)
            {
                
				if(_OwnRow.Equals(DataRow))
				{
					this.Remove(index);
					break;
				}
				
				index++;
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
            get { return this[index]; }
        }


        /// <summary>
        /// If several rows share the id, the last one wins. If none matches, this returns null.
        /// </summary>
        public IDataRow ReturnRow(int Id)
        {
            mbill = null;
            foreach (MedicalBillSpending _OwnRow in this)
            {

                if (_OwnRow.MedicalBillSpendingId.Equals(Id))
				{
					mbill = _OwnRow;
				}

				
            }
            return mbill;
        }
        
        }
    }
