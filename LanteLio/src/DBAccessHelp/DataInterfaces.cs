using System;

namespace DBAccessHelp
{
    /// <summary>
    /// Raised by a record after one of its columns was set; field is the column that changed.
    /// </summary>
    public delegate void PropertyValueChanged(object sender, Field field);

    /// <summary>
    /// One record that generic controls can read, write and format field by field.
    /// </summary>
    public interface IDataRow
    {
        Fields GetFields();
        object GetValue(Field Field);
        void SetValue(Field Field, object Value);
        event PropertyValueChanged ValueUpdated;
        bool Validate<TType>(Field Field, TType Value);
        bool ValidateAll();
        string GetFormattedValue(Field Field);
    }

    /// <summary>
    /// A list of records; ReturnRow finds a record by its integer key.
    /// </summary>
    public interface IDataRows
    {
        int Count { get; }
        IDataRow this[int index] { get; }
        IDataRow ReturnRow(int Id);
        void Add(IDataRow DataRow);
        void Remove(IDataRow DataRow);
        void Remove(int Index);
    }

    /// <summary>
    /// Checks one value for a Field.
    /// </summary>
    public interface IValidate
    {
        bool Validate<TType>(TType Value);
    }

    /// <summary>
    /// A control bound to one field, filled from the field's master list.
    /// </summary>
    public interface ISingleFieldDisplay
    {
        void PopulateFromMasterList<TKey, TData>(bool ClearFirst);
        TKey SelectedKeyValue<TKey, TValue>();
    }

    /// <summary>
    /// A control that shows many records, one per row.
    /// </summary>
    public interface IMultiRowDisplay
    {
        Fields Fields { get; set; }
        IDataRows DataMembers { get; set; }
        void PullData();
        IDataRow SelectedRow { get; }
    }
}
