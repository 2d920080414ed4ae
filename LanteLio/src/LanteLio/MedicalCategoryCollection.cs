/*
 * Holds MedicalCategory rows loaded as a list and lets them be narrowed in memory or looked up by
 * key. Filter checks each row against the collection's stored where clauses and drops any row that
 * fails an Equals comparison. The IDataRows members expose rows by index or by key.
 */
using DBAccessHelp;
using log4net;
using System.Collections.ObjectModel;
using System.Reflection;
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using SubSonic;
using SubSonic.Utilities;

namespace LanteLio {
	/// <summary>
	/// Collection of MedicalCategory.
	/// </summary>
	[Serializable]
	public class MedicalCategoryCollection : ActiveList<MedicalCategory, MedicalCategoryCollection>, IDataRows
	{	
		public MedicalCategoryCollection() {}

		#region Filter
		public MedicalCategoryCollection Filter() {
            // Runs backwards so that removing a row never shifts one not yet visited. Only Equals
            // clauses are applied; other comparisons never remove a row. object.Equals also
            // compares the boxed types, so a clause value given as an int 5 does not equal a long
            // key of 5, and that row would be removed.
            for (int i = this.Count - 1; i > -1; i--) {
                MedicalCategory o = this[i];
                foreach (SubSonic.Where w in this.wheres) {
                    bool remove = false;
                    // Where clauses hold column names such as "medical_category_id" (or property
                    // names); the field of Columns that holds a column's name is named as its property.
                    System.Reflection.PropertyInfo pi = DB.ColumnProperty(typeof(MedicalCategory.Columns), o, w.ColumnName);
                    if (pi.CanRead) {
                        object val = pi.GetValue(o, null);
                        switch (w.Comparison) {
						case SubSonic.Comparison.Equals:
							if (!object.Equals(val, w.ParameterValue)) {
								remove = true;
							}
							break;
                        }
                    }
                    if (remove) {
                        this.Remove(o);
						// The row is already gone, so its remaining clauses are skipped.
						break;
                    }
                }
            }
            return this;
        } 
		#endregion
		
		#region	IDATAROWS MEMBERS

		#region IDataRows Members
		/// <summary>
		/// Removes only the first element whose Equals returns true for the argument, using an
		/// index found by counting through the list.
		/// </summary>
		public void Remove(MedicalCategory DataRow)
		{
			int count = 0;
			foreach (MedicalCategory mr in this)
			{
				if(mr.Equals(DataRow))
				{
					Remove(count);
					break;
				}
				count++;
			}
		}

        public void Remove(int Index)
        {
            this.RemoveAt(Index);
        }

		public void Add( IDataRow DataRow)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void Remove( IDataRow DataRow)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		IDataRow IDataRows.this[int index]
		{
			get{ return this[index];}
		}

		// Returns the MedicalCategory object for the desired Id
		MedicalCategory mCats;
		/// <summary>
		/// The loop does not stop at a match, so if several rows share the Id, the last one is
		/// kept. mCats is a field and is reset to null on each call.
		/// </summary>
		public IDataRow ReturnRow( int Id)
		{
			mCats = null;
			foreach (MedicalCategory obj in this) {
				if ( obj.MedicalCategoryId.Equals ( (long)Id ) ) {
					mCats = obj;
				}
			}
			// When no row matches, this returns null.
			return mCats;
		}
		#endregion
		#endregion

	}
}
