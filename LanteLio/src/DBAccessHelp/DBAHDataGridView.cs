using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DBAccessHelp
{
    /// <summary>
    /// Grid that shows each record of DataMembers as a row, one cell per entry of Fields, in Fields
    /// order.
    /// </summary>
    public class DBAHDataGridView : DataGridView, IMultiRowDisplay
    {
        private Fields _fields;
        private IDataRows _dataRows;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DBAHDataGridView()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        #region Public Properties

        // Declare a read/write property.        
        public Fields Fields
        {
            get
            {
                return _fields;
            }
            set
            {
                _fields = value;
            }
        }

        // Declare a read/write property.
        public IDataRows DataMembers
        {
            get
            {
                return _dataRows;
            }
            set
            {
                _dataRows = value;
            }
        }

        #endregion

        #region Public Methods

        public void PullData()
        {
            if (_dataRows == null)
            {
                throw new Exception("Data not associated.");
            }
            else
            {
                // Clearing first keeps row i paired with record i, which the cell indexing below
                // relies on.
                this.Rows.Clear();
                IDataRow record;
                for (int i = 0; i < _dataRows.Count; i++)
                {
                    record = _dataRows[i];
                    this.Rows.Add();
                    int j = 0;
                    // The grid needs at least as many columns as Fields has entries, and Fields
                    // must be set whenever there are records.
                    foreach (Field field in Fields)
                    {
                        this.Rows[i].Cells[j].Value = record.GetFormattedValue(field);
                        j++;
                    }
                } // for
                // Mono never lists the new-row line among SelectedRows, so a grid that does not add
                // rows itself gets a plain blank last row in its place for NewMode to select.
                if (!this.AllowUserToAddRows)
                    this.Rows.Add();
            }
        } // PullData()

        // Mono raises CellClick before it selects the clicked row, so the row is selected first and
        // the screens' CellClick handlers read the row that was clicked.
        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                this.Rows[e.RowIndex].Selected = true;
            base.OnCellClick(e);
        }

        // Mono keeps the rows selected before when a row is selected in code, even with MultiSelect
        // off, so the others are let go first and one row stays selected.
        protected override void SetSelectedRowCore(int rowIndex, bool selected)
        {
            if (selected && !this.MultiSelect)
                foreach (DataGridViewRow row in this.Rows)
                    if (row.Selected && row.Index != rowIndex)
                        base.SetSelectedRowCore(row.Index, false);
            base.SetSelectedRowCore(rowIndex, selected);
        }


        public IDataRow SelectedRow
        {
            get
            {
                // SelectedRows stays empty unless whole rows are selected; a row past the record
                // count, such as the new-row line, also gives null.
                if (this.SelectedRows.Count == 0)
                {
                    return null;
                }
                else if (SelectedRows[0].Index >= _dataRows.Count)
                {
                    // Sometimes a selected row failure happens at run time.
                    return null;
                }
                else
                {
                    // Looks up by the first cell's value, not by position, so the first field must
                    // hold an integer key that ReturnRow accepts.
                    return _dataRows.ReturnRow(Convert.ToInt32(this.SelectedRows[0].Cells[0].Value));
                }
            }
        }
        #endregion

        private void InitializeComponent()
        {
        }
    }
}
