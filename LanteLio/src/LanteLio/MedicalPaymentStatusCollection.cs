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
	/// Collection of MedicalPaymentStatus.
	/// </summary>
	[Serializable]
	public class MedicalPaymentStatusCollection : ActiveList<MedicalPaymentStatus, MedicalPaymentStatusCollection>
	{	
		public MedicalPaymentStatusCollection() {}

		#region Filter
		public MedicalPaymentStatusCollection Filter() {
            // Iterates backward so removals do not skip unchecked items.
            for (int i = this.Count - 1; i > -1; i--) {
                MedicalPaymentStatus o = this[i];
                foreach (SubSonic.Where w in this.wheres) {
                    bool remove = false;
                    // A where names a database column, as the controllers' Where does, or a property;
                    // the field of Columns that holds the column's name is named as its property.
                    System.Reflection.PropertyInfo pi = DB.ColumnProperty(typeof(MedicalPaymentStatus.Columns), o, w.ColumnName);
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
                    // A row is removed as soon as one Equals clause fails.
                    if (remove) {
                        this.Remove(o);
						break;
                    }
                }
            }
            return this;
        } 
		#endregion
		
		
		
	}
}
