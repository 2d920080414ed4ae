/*
 * Fills a ListView with one item per row of the attached IDataRows, then maps the selected item
 * back to its row. Fields and DataMembers must both be set before PullData is called; if
 * DataMembers is null, PullData throws. Each item's text comes from the first Field and each later
 * Field adds one subitem in order. SelectedRow finds a row by the item's position, so items must
 * stay in the same order as the rows.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DBAccessHelp
{
    public class DBAHListView : ListView, IMultiRowDisplay
    {
        private Fields _fields;
        private IDataRows _dataRows;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DBAHListView()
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
                IDataRow record;
                for (int i = 0; i < _dataRows.Count; i++)
                {
                    record = _dataRows[i];
                    // The item starts with empty text and the first field overwrites it; if Fields
                    // is empty, the item stays blank.
                    ListViewItem _new = this.Items.Add("");
                    bool isFirst = true;
                    int j = 0;
                    // Example: with fields A, B and C, the item text is A's formatted value and
                    // the subitems hold B and C, so the view's columns must follow the Fields
                    // order.
                    foreach (Field field in Fields)
                    {
                        if(isFirst)
                        {
                            _new.Text = record.GetFormattedValue(field);
                            isFirst = false;
                        }
                        else
                        {
                            _new.SubItems.Add(record.GetFormattedValue(field));
                        }
                        j++;
                    }
                } // for
            }
        } // PullData()

        public IDataRow SelectedRow
        {
            get
            {
                if (this.SelectedItems.Count == 0)
                {
                    return null;
                }
                else
                {
                    // Uses the first selected item's index as the row's position in _dataRows,
                    // which holds because PullData adds items in row order.
                    return _dataRows[this.SelectedItems[0].Index];
                }
            }
        }
        #endregion

        private void InitializeComponent()
        {
        }
    }
}
