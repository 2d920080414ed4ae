using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Xml.Serialization;
using SubSonic;
using SubSonic.Utilities;
namespace LanteLio
{
/// <summary>
/// Strongly-typed collection for the DocumentType class.
/// </summary>
[Serializable]
public class DocumentTypeCollection : ActiveList<DocumentType, DocumentTypeCollection>, DBAccessHelp.IDataRows
{
DocumentType documentType;
public DocumentTypeCollection() {}

public DocumentTypeCollection Filter()
        {
            // Walks backwards so that removing row i leaves the rows still to be checked at their
            // indices.
            for (int i = this.Count - 1; i > -1; i--)
            {
                DocumentType o = this[i];
                // A row stays only if it passes every where clause; the first failing clause
                // removes it.
                foreach (SubSonic.Where w in this.wheres)
                {
                    bool remove = false;
                    // A where names a database column, as the controllers' Where does, or a property;
                    // the field of Columns that holds the column's name is named as its property.
                    PropertyInfo pi = DB.ColumnProperty(typeof(DocumentType.Columns), o, w.ColumnName);
                    if (pi.CanRead)
                    {
                        object val = pi.GetValue(o, null);
                        // Only Equals comparisons are applied here; clauses with any other
                        // comparison never remove a row.
                        switch (w.Comparison)
                        {
                            case SubSonic.Comparison.Equals:
                                // Boxed Equals compares type as well as value, so the parameter
                                // must have the property's exact type.
                                if (!object.Equals(val, w.ParameterValue))
                                {
                                    remove = true;
                                }
                                break;

                        }
                    }
                    if (remove)
                    {
                        // Breaks right after removing because the row is gone and no further
                        // clauses apply to it.
                        this.Remove(o);
                        break;
                    }
                }
            }
            return this;
        }
/// <summary>
///	Deletes a row from a collection based on the row.
/// </summary>
public void Remove(DocumentType DataRow)
{
int i = 0;
// Removes only the first row equal to DataRow. It breaks out at once because the foreach cannot
// continue over a changed list.
foreach (DocumentType row in this)
{
if (row.Equals(DataRow))
{
Remove(i);
break;
}
i++;
}
}

/// <summary>
///	Deletes a row from a collection based on an index 
/// </summary>
public void Remove(int Index)
{
this.RemoveAt(Index);
}

/// <summary>
///	Adds a row to a collection based on its interface
/// </summary>
public void Add(DBAccessHelp.IDataRow DataRow)
{
throw new Exception("The method or operation is not implemented.");
}

/// <summary>
///	Removes a row from a collection based on its interface
/// </summary>
public void Remove(DBAccessHelp.IDataRow DataRow)
{
throw new Exception("The method or operation is not implemented.");
}

/// <summary>
///	Gets a row from a collection based on an index
/// </summary>
DBAccessHelp.IDataRow DBAccessHelp.IDataRows.this[int index]
{
get {return this[index];}
}

/// <summary>
/// Returns a row from a colletion based on the table's primary key
/// </summary>
public DBAccessHelp.IDataRow ReturnRow(int Id)
{
documentType = null;
foreach (DocumentType row in this)
{
if (row.DocumentTypeId.Equals(Id))
{
documentType = row;
}
}
return documentType;
}
}

}
