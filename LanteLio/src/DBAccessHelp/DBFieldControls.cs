using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Collections.Generic;

namespace DBAccessHelp
{
	/// <summary>
	/// Field list that accepts only Field objects; the untyped Add always throws.
	/// </summary>
	public class Fields: ArrayList {
        public void test() { }
		public new int Add(object Value) {
			throw new Exception("Only Field Objects are allowed.");
		}
		
		public int Add(Field Value) {
			return base.Add(Value);
		}
		/// <summary>
		/// Linear, case-sensitive search by name; a missing name throws instead of returning null.
		/// </summary>
		public new Field this[string FieldName]{
			get{
				foreach (Field fld in this){
					if (fld.Name == FieldName){
						return fld;
					}
				}
				throw new Exception("Item not found");
			}
		}
	}

	#region DBAHComboBox

	[ToolboxBitmap(typeof(ComboBox)), DefaultProperty("Items"), DefaultEvent("SelectedIndexChanged")]
	public class DBAHComboBox : ComboBox, ISingleFieldDisplay
	{
		private System.Windows.Forms.ContextMenu _originalMenu;
		private Field _field;
		private IDataRow _dataMember;

		private CharacterCasing _characterCasing = CharacterCasing.Normal;
		private bool _autoComplete = true;
		private bool _clearSelection = true;
		private bool _showDropDownDuringInput = false;
		private bool _disableEntryNotInList = false;
		private bool _updateOnChange = false;
		private bool _updateOnValidate = false;
		private bool _updateOnLeave = false;


		/// Required designer variable.
		private System.ComponentModel.Container components = null;
		
		public DBAHComboBox() : base()
		{
			InitializeComponent();		
			_originalMenu = this.ContextMenu;
			KeyPress += new KeyPressEventHandler(AutoCompleteHandler);
			VisibleChanged += new EventHandler(DBAHComboBox_HandleClearSelection);
			KeyDown += new KeyEventHandler(DBAHComboBox_KeyDown);
		}

		public Field Field
		{
			get { return _field; }
			set { _field = value; }
		}

		/// <summary>
		/// Loads the bound value into Text; a null value, such as a field not set in a new row,
		/// shows as empty text. Any other failure is ignored and leaves Text unchanged.
		/// </summary>
		public IDataRow DataMember {
			set	{
				_dataMember = value;
				try
				{
					Text = Convert.ToString(_dataMember.GetValue(_field));
				}
				catch {}
			}
			get	{
				return _dataMember;
			}
		}

		/// <summary>
		/// Each set to true adds another handler, so setting it twice makes every text change write
		/// the value twice.
		/// </summary>
		public bool UpdateOnChange
		{
			get	{ return _updateOnChange; }
			set
			{
				_updateOnChange = value;
				if (_updateOnChange)
					this.TextChanged += new EventHandler(DBAHComboBox_TextChanged);
				else
					this.TextChanged -= new EventHandler(DBAHComboBox_TextChanged);
			}
		}
		private void DBAHComboBox_TextChanged(object sender, EventArgs e)
		{
			if (_dataMember != null)
				_dataMember.SetValue(_field, Text); 
		}
		public bool UpdateOnValidate
		{
			get	{ return _updateOnValidate; }
			set
			{
				_updateOnValidate = value;
				if (_updateOnValidate)
					this.Validated += new EventHandler(DBAHComboBox_TextChanged);
				else
					this.Validated -= new EventHandler(DBAHComboBox_TextChanged);
			}
		}
		public bool UpdateOnLeave
		{
			get	{ return _updateOnLeave; }
			set
			{
				_updateOnLeave = value;
				if (_updateOnLeave)
					this.Leave += new EventHandler(DBAHComboBox_TextChanged);
				else
					this.Leave -= new EventHandler(DBAHComboBox_TextChanged);
			}
		}

		/// <summary>
		/// Adds a blank first row before the master list values, so list item i+1 holds master
		/// entry i. The non-short-circuit &amp; still reads HasMasterList when MasterList is null.
		/// </summary>
		public void PopulateFromMasterList<TKey,TData>(bool ClearFirst) {
			if (!(_field.MasterList == null) & _field.HasMasterList){
				if (ClearFirst){
					this.Items.Clear();
				}
				MasterList<TKey,TData> lookuplist = (MasterList<TKey, TData>)_field.MasterList;
				Items.Add(""); // blank first row
				foreach (KeyValuePair<TKey,TData> item in lookuplist){
					Items.Add(item.Value);
				}
			}
		}

		/// <summary>
		/// Undoes the blank-row offset: SelectedIndex 3 maps to master entry 2. Both no selection
		/// and the blank row map to entry 0.
		/// </summary>
		public TKey SelectedKeyValue<TKey, TValue>() {
			int index = 0;
			MasterList<TKey, TValue> lookuplist = (MasterList<TKey, TValue>)_field.MasterList;
			if (SelectedIndex > 0) {
				index = SelectedIndex - 1;
			}
			return lookuplist.GetKey(index);
		}

		#region Properties
		
		[Category("Behavior")]
		[Description("Disable data entry/typing if value is not in list.  Only work if AutoComplete is enabled.")]
		[DefaultValue(false)]
		public bool DisableEntryNotInList 
		{
			get { return _disableEntryNotInList; }
			set 
			{
				// Swaps in an empty context menu so Paste cannot be reached from the mouse, and
				// restores the saved menu on reset.
				if (_disableEntryNotInList != value)
				{
					_disableEntryNotInList = value;
					if (value)
					{
						_originalMenu = ContextMenu;
						ContextMenu = new ContextMenu();
					}
					else
						ContextMenu = _originalMenu;
				}
			}
		}
		[Category("Behavior")]
		[Description("Indicates control to clear selection if it does not have focus.")]
		[DefaultValue(true)]
		public bool ClearSelection
		{
			get { return _clearSelection; }
			set { _clearSelection = value; }
		}

		[Category("Behavior")]
		[Description("Indicates if automatically complete or select list value during input.  Only work with DropDown style.")]
		[DefaultValue(true)]
		public bool AutoComplete
		{
			get { return _autoComplete; }
			set { _autoComplete = value; }
		}

		[Category("Behavior")]
		[Description("Indicates if all characters should be left alone or converted to uppercase or lowercase.")]
		[DefaultValue(CharacterCasing.Normal)]
		public CharacterCasing CharacterCasing
		{
			get { return _characterCasing; }
			set 
			{
				if (_characterCasing != value)
				{
					if (!Enum.IsDefined(typeof(System.Windows.Forms.CharacterCasing), value))
						throw new System.ComponentModel.InvalidEnumArgumentException("value", (int) value, typeof(System.Windows.Forms.CharacterCasing));
					
					_characterCasing = value;
					// The casing style bits are fixed when the window is made, so the handle must
					// be recreated for a change to take effect.
					RecreateHandle();
				}
			}
		}
		[Category("Behavior")]
		[Description("Indicates if all characters should be left alone or converted to uppercase or lowercase.")]
		[DefaultValue(false)]
		public bool ShowDropDownDuringInput
		{
			get { return _showDropDownDuringInput; }
			set { _showDropDownDuringInput = value; }
		}

		#endregion

		#region Override/Overridable Methods
		protected override CreateParams CreateParams{
			[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, UnmanagedCode=true)]
			get{
				CreateParams cp = base.CreateParams;
				switch (CharacterCasing)
				{
					// Native edit casing styles: 0x2000 for upper, 0x4000 for lower.
					case CharacterCasing.Upper: cp.Style |= 0x2000; break;
					case CharacterCasing.Lower: cp.Style |= 0x4000; break;
					default: break;
				}
				return cp;
			}
		}

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// While entry is restricted, context-menu messages and the Apps key release are
			// swallowed so no menu can offer Paste.
			if (DisableEntryNotInList)
			{
				// 123 indicates context menu msg
				if (m.Msg == 123)
					return;
				// 257 indicates key up msg
				else if (m.Msg == 257)
				{
					Keys key = (Keys)m.WParam.ToInt32();
					// Handle apps key.  Application key opens context menu
					if (key == Keys.Apps) 
						return;
				}
			}
			base.WndProc(ref m);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) 
		{
			// Handle paste.  Paste text does not fire key press event
			if (DisableEntryNotInList && keyData == (Keys.V | Keys.Control))
				return true;
			else 
				return base.ProcessCmdKey(ref msg, keyData); 
		}
		/// <summary>
		/// handles the AutoComplete feature
		/// </summary>
		protected virtual void AutoCompleteHandler(Object sender, KeyPressEventArgs e) 
		{
			// Every exception is swallowed, so a failing lookup only leaves the keystroke
			// unhandled.
			try 
			{
				if (AutoComplete && DropDownStyle == ComboBoxStyle.DropDown)
				{
					int pos = SelectionStart;
					string txt = this.Text;
					// On keypress, we are using SelectionStart to return the text length,
					// however the selection has not been updated, so we have to manually update it.
					if (txt.Length < pos)
						pos = txt.Length;
				
					// Drops selected text after the caret, so typing over an auto-completed suffix
					// matches on the typed prefix only.
					txt = txt.Substring(0, pos);
					string text = txt;

					// Make sure we don't search on a control character.
					if (!char.IsControl(e.KeyChar))
					{
						text += e.KeyChar;
                        // Search the list for one that starts with the text
                        // typed thus far.
                        int found = FindStringExact(text);
                        if (found == -1)
                            found = FindString(text);

                        
                        // Did we find anything?  If not, bail (let the textbox handle things).
                        if (found == -1) {
                            if (DisableEntryNotInList)
                                e.Handled = true;
                            return;
                        }
                        // Show text as if it updated.
                        this.Text = this.GetItemText(this.Items[found]);
						// The key is consumed because Text already includes it through the matched
						// item.
						e.Handled = true;
                    }
					// Add the appropriate length, and then select the remaining text.
					SelectionStart = text.Length;
					SelectionLength = this.Text.Length - SelectionStart;
                }
					
				DBAHComboBox_HandleClearSelection(null, null);				
			}
			catch {}
		}
		/// <summary>
		/// handles the ClearSelection property in the VisibleChanged event
		/// </summary>
		protected virtual void DBAHComboBox_HandleClearSelection(Object sender, EventArgs e)
		{
			// Removes leftover highlight when the control shows or types without focus, if
			// ClearSelection is on.
			if (this.SelectionLength > 0 && !this.ContainsFocus && _clearSelection)
				SelectionLength = 0;
		}
		/// <summary>
		/// handles the Back and Delete key events
		/// </summary>
		protected virtual void DBAHComboBox_KeyDown(Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode.Equals(Keys.Back) || e.KeyCode.Equals(Keys.Delete)){
				// Clears the selection when Back or Delete would empty the box: all text selected,
				// or one character with the caret on its correct side. && binds tighter than ||.
				if (this.Text.Length == this.SelectionLength || this.Text.Length == 1 
					&& ((e.KeyCode.Equals(Keys.Back) && this.SelectionStart == 1) 
					||  (e.KeyCode.Equals(Keys.Delete) && this.SelectionStart == 0)))
					this.SelectedIndex = -1;
			}
			if (ShowDropDownDuringInput)
				DroppedDown = true;
		}
		/// <summary>
		/// Mono drops the selection when Return confirms a list choice and keeps its text, so the
		/// item that the text names is selected again before the key's handlers run.
		/// </summary>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return && SelectedIndex == -1)
				SelectedIndex = FindStringExact(Text);
			base.OnKeyUp(e);
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		
		}
		#endregion
	}
	#endregion

	#region DBAHTextBox

	/// <summary>
	/// Text box bound to one field; DataMember cannot be set, so _dataMember stays null and the
	/// update handlers never write.
	/// </summary>
	public class DBAHTextBox : TextBox, ISingleFieldDisplay
	{
		private System.ComponentModel.IContainer components = null;

		private Field _field;
		public Field Field{
			get{
				return _field;
			}
			set{
				_field = value;
			}
		}

		private IDataRow _dataMember;
		public IDataRow DataMember {
            get { return _dataMember; }
			set{
                // Should not use here
                // because we need to retrieve the data before setting the IDataRow reference
            }
		}
		
		public DBAHTextBox() : base()
		{
			// This call is required by the Windows.Forms Designer.
			this.InitializeComponent();
		}

		private bool _updateOnChange = false;
		public bool UpdateOnChange
		{
			get
			{
				return _updateOnChange;
			}
			set
			{
				_updateOnChange = value;
				if (_updateOnChange)
					TextChanged += new EventHandler(DBAHTextBox_TextChanged);
				else
					TextChanged -= new EventHandler(DBAHTextBox_TextChanged);
			}
		}
		private void DBAHTextBox_TextChanged(object sender, EventArgs e)
		{
			if (_dataMember != null)
				_dataMember.SetValue(_field, this.Text); 
		}
		private bool _updateOnValidate = false;
		public bool UpdateOnValidate
		{
			get
			{
				return _updateOnValidate;
			}
			set
			{
				_updateOnValidate = value;
				if (_updateOnValidate)
					this.Validated += new EventHandler(DBAHTextBox_TextChanged);
				else
					this.Validated -= new EventHandler(DBAHTextBox_TextChanged);
			}
		}
		private bool _updateOnLeave = false;
		public bool UpdateOnLeave
		{
			get
			{
				return _updateOnLeave;
			}
			set
			{
				_updateOnLeave = value;
				if (_updateOnLeave)
					this.Leave += new EventHandler(DBAHTextBox_TextChanged);
				else
					this.Leave -= new EventHandler(DBAHTextBox_TextChanged);
			}
		}

		#region ISingleFieldDisplay Members

		public void PopulateFromMasterList<TKey, TData>(bool ClearFirst)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public TKey SelectedKeyValue<TKey, TValue>()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion

		protected override void Dispose(	bool disposing	) {
			if(	disposing	){
				if(	components	!=	null	){
					components.Dispose();
				}
			}
			base.Dispose(	disposing	);
		}

		private void InitializeComponent() {
		}
	}

	#endregion
}
