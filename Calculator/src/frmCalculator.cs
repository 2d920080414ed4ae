using System;
using System.Windows.Forms;

namespace Calculator
{
	/// <summary>
	/// The popup calculator of a CalculatorBox. The box pushes its amount into Value and shows the
	/// popup, with an operator pending when the user typed one in the box. Typed keys are passed
	/// on through NumberKeyPressed, so the box edits the number being entered and sets Value back;
	/// results go to the box through ValueChanged, failures through ErrorOccured. Each box keeps
	/// one instance, so the popup hides instead of closing.
	/// </summary>
	public class frmCalculator : System.Windows.Forms.Form
	{
		#region Declarations
		public delegate void ValueChangedEvent(object sender, double value);
		public delegate void ErrorEvent(object sender, string Message);

		public event ValueChangedEvent ValueChanged = null;
		public event KeyPressEventHandler NumberKeyPressed = null;
		public event ErrorEvent ErrorOccured = null;

		private System.Windows.Forms.Label lblDisplay;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnDivide;
		private System.Windows.Forms.Button btnMultiply;
		private System.Windows.Forms.Button btn7;
		private System.Windows.Forms.Button btn8;
		private System.Windows.Forms.Button btn9;
		private System.Windows.Forms.Button btnSubtract;
		private System.Windows.Forms.Button btn4;
		private System.Windows.Forms.Button btn5;
		private System.Windows.Forms.Button btn6;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btn1;
		private System.Windows.Forms.Button btn2;
		private System.Windows.Forms.Button btn3;
		private System.Windows.Forms.Button btnEquals;
		private System.Windows.Forms.Button btn0;
		private System.Windows.Forms.Button btnDot;
		private System.ComponentModel.IContainer components = null;

		// The number shown, the first operand and the operator waiting for the second one.
		private double _value = 0;
		private double operand = 0;
		private string pending = null;
		// Set after an operator or a result: the next digit starts a new number.
		private bool newEntry = true;
		#endregion

		public frmCalculator()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblDisplay = new System.Windows.Forms.Label();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnDivide = new System.Windows.Forms.Button();
			this.btnMultiply = new System.Windows.Forms.Button();
			this.btn7 = new System.Windows.Forms.Button();
			this.btn8 = new System.Windows.Forms.Button();
			this.btn9 = new System.Windows.Forms.Button();
			this.btnSubtract = new System.Windows.Forms.Button();
			this.btn4 = new System.Windows.Forms.Button();
			this.btn5 = new System.Windows.Forms.Button();
			this.btn6 = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btn1 = new System.Windows.Forms.Button();
			this.btn2 = new System.Windows.Forms.Button();
			this.btn3 = new System.Windows.Forms.Button();
			this.btnEquals = new System.Windows.Forms.Button();
			this.btn0 = new System.Windows.Forms.Button();
			this.btnDot = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblDisplay
			// 
			this.lblDisplay.BackColor = System.Drawing.SystemColors.Window;
			this.lblDisplay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblDisplay.Location = new System.Drawing.Point(1, 1);
			this.lblDisplay.Name = "lblDisplay";
			this.lblDisplay.Size = new System.Drawing.Size(87, 21);
			this.lblDisplay.TabIndex = 0;
			this.lblDisplay.Text = "0";
			this.lblDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnClear
			// 
			this.btnClear.Location = new System.Drawing.Point(1, 23);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(21, 23);
			this.btnClear.TabIndex = 1;
			this.btnClear.TabStop = false;
			this.btnClear.Text = "C";
			this.btnClear.Click += new System.EventHandler(this.btnKey_Click);
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point(23, 23);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(21, 23);
			this.btnBack.TabIndex = 2;
			this.btnBack.TabStop = false;
			this.btnBack.Text = "\u2190";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnDivide
			// 
			this.btnDivide.Location = new System.Drawing.Point(45, 23);
			this.btnDivide.Name = "btnDivide";
			this.btnDivide.Size = new System.Drawing.Size(21, 23);
			this.btnDivide.TabIndex = 3;
			this.btnDivide.TabStop = false;
			this.btnDivide.Text = "/";
			this.btnDivide.Click += new System.EventHandler(this.btnKey_Click);
			// 
			// btnMultiply
			// 
			this.btnMultiply.Location = new System.Drawing.Point(67, 23);
			this.btnMultiply.Name = "btnMultiply";
			this.btnMultiply.Size = new System.Drawing.Size(21, 23);
			this.btnMultiply.TabIndex = 4;
			this.btnMultiply.TabStop = false;
			this.btnMultiply.Text = "*";
			this.btnMultiply.Click += new System.EventHandler(this.btnKey_Click);
			// 
			// btn7
			// 
			this.btn7.Location = new System.Drawing.Point(1, 47);
			this.btn7.Name = "btn7";
			this.btn7.Size = new System.Drawing.Size(21, 23);
			this.btn7.TabIndex = 5;
			this.btn7.TabStop = false;
			this.btn7.Text = "7";
			this.btn7.Click += new System.EventHandler(this.btnKey_Click);
			// 
			// btn8
			// 
			this.btn8.Location = new System.Drawing.Point(23, 47);
			this.btn8.Name = "btn8";
			this.btn8.Size = new System.Drawing.Size(21, 23);
			this.btn8.TabIndex = 6;
			this.btn8.TabStop = false;
			this.btn8.Text = "8";
			this.btn8.Click += new System.EventHandler(this.btnKey_Click);
			// 
			// btn9
			// 
			this.btn9.Location = new System.Drawing.Point(45, 47);
			this.btn9.Name = "btn9";
			this.btn9.Size = new System.Drawing.Size(21, 23);
			this.btn9.TabIndex = 7;
			this.btn9.TabStop = false;
			this.btn9.Text = "9";
			this.btn9.Click += new System.EventHandler(this.btnKey_Click);
			// 
			// btnSubtract
			// 
			this.btnSubtract.Location = new System.Drawing.Point(67, 47);
			this.btnSubtract.Name = "btnSubtract";
			this.btnSubtract.Size = new System.Drawing.Size(21, 23);
			this.btnSubtract.TabIndex = 8;
			this.btnSubtract.TabStop = false;
			this.btnSubtract.Text = "-";
			this.btnSubtract.Click += new System.EventHandler(this.btnKey_Click);
			// 
			// btn4
			// 
			this.btn4.Location = new System.Drawing.Point(1, 71);
			this.btn4.Name = "btn4";
			this.btn4.Size = new System.Drawing.Size(21, 23);
			this.btn4.TabIndex = 9;
			this.btn4.TabStop = false;
			this.btn4.Text = "4";
			this.btn4.Click += new System.EventHandler(this.btnKey_Click);
			// 
			// btn5
			// 
			this.btn5.Location = new System.Drawing.Point(23, 71);
			this.btn5.Name = "btn5";
			this.btn5.Size = new System.Drawing.Size(21, 23);
			this.btn5.TabIndex = 10;
			this.btn5.TabStop = false;
			this.btn5.Text = "5";
			this.btn5.Click += new System.EventHandler(this.btnKey_Click);
			// 
			// btn6
			// 
			this.btn6.Location = new System.Drawing.Point(45, 71);
			this.btn6.Name = "btn6";
			this.btn6.Size = new System.Drawing.Size(21, 23);
			this.btn6.TabIndex = 11;
			this.btn6.TabStop = false;
			this.btn6.Text = "6";
			this.btn6.Click += new System.EventHandler(this.btnKey_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(67, 71);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(21, 23);
			this.btnAdd.TabIndex = 12;
			this.btnAdd.TabStop = false;
			this.btnAdd.Text = "+";
			this.btnAdd.Click += new System.EventHandler(this.btnKey_Click);
			// 
			// btn1
			// 
			this.btn1.Location = new System.Drawing.Point(1, 95);
			this.btn1.Name = "btn1";
			this.btn1.Size = new System.Drawing.Size(21, 23);
			this.btn1.TabIndex = 13;
			this.btn1.TabStop = false;
			this.btn1.Text = "1";
			this.btn1.Click += new System.EventHandler(this.btnKey_Click);
			// 
			// btn2
			// 
			this.btn2.Location = new System.Drawing.Point(23, 95);
			this.btn2.Name = "btn2";
			this.btn2.Size = new System.Drawing.Size(21, 23);
			this.btn2.TabIndex = 14;
			this.btn2.TabStop = false;
			this.btn2.Text = "2";
			this.btn2.Click += new System.EventHandler(this.btnKey_Click);
			// 
			// btn3
			// 
			this.btn3.Location = new System.Drawing.Point(45, 95);
			this.btn3.Name = "btn3";
			this.btn3.Size = new System.Drawing.Size(21, 23);
			this.btn3.TabIndex = 15;
			this.btn3.TabStop = false;
			this.btn3.Text = "3";
			this.btn3.Click += new System.EventHandler(this.btnKey_Click);
			// 
			// btnEquals
			// 
			this.btnEquals.Location = new System.Drawing.Point(67, 95);
			this.btnEquals.Name = "btnEquals";
			this.btnEquals.Size = new System.Drawing.Size(21, 47);
			this.btnEquals.TabIndex = 16;
			this.btnEquals.TabStop = false;
			this.btnEquals.Text = "=";
			this.btnEquals.Click += new System.EventHandler(this.btnKey_Click);
			// 
			// btn0
			// 
			this.btn0.Location = new System.Drawing.Point(1, 119);
			this.btn0.Name = "btn0";
			this.btn0.Size = new System.Drawing.Size(43, 23);
			this.btn0.TabIndex = 17;
			this.btn0.TabStop = false;
			this.btn0.Text = "0";
			this.btn0.Click += new System.EventHandler(this.btnKey_Click);
			// 
			// btnDot
			// 
			this.btnDot.Location = new System.Drawing.Point(45, 119);
			this.btnDot.Name = "btnDot";
			this.btnDot.Size = new System.Drawing.Size(21, 23);
			this.btnDot.TabIndex = 18;
			this.btnDot.TabStop = false;
			this.btnDot.Text = ".";
			this.btnDot.Click += new System.EventHandler(this.btnKey_Click);
			// 
			// frmCalculator
			// 
			// Set before the size: Mono keeps a titled window's width when the border is removed.
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.ClientSize = new System.Drawing.Size(89, 143);
			this.Controls.Add(this.lblDisplay);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnDivide);
			this.Controls.Add(this.btnMultiply);
			this.Controls.Add(this.btn7);
			this.Controls.Add(this.btn8);
			this.Controls.Add(this.btn9);
			this.Controls.Add(this.btnSubtract);
			this.Controls.Add(this.btn4);
			this.Controls.Add(this.btn5);
			this.Controls.Add(this.btn6);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btn1);
			this.Controls.Add(this.btn2);
			this.Controls.Add(this.btn3);
			this.Controls.Add(this.btnEquals);
			this.Controls.Add(this.btn0);
			this.Controls.Add(this.btnDot);
			this.KeyPreview = true;
			this.Name = "frmCalculator";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.TopMost = true;
			this.Deactivate += new System.EventHandler(this.frmCalculator_Deactivate);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCalculator_FormClosing);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmCalculator_KeyPress);
			this.ResumeLayout(false);

		}
		#endregion

		#region Properties
		/// <summary>
		/// The number shown; the box sets it before each show and after each key it mirrors.
		/// </summary>
		public double Value
		{
			get { return _value; }
			set
			{
				_value = value;
				ShowValue();
			}
		}
		#endregion

		#region Show
		/// <summary>
		/// Opens with no operator pending; the next digit starts a new number.
		/// </summary>
		public new void Show()
		{
			pending = null;
			newEntry = true;
			ShowValue();
			base.Show();
		}
		/// <summary>
		/// Opens with Value as the first operand and Operator pending.
		/// </summary>
		public void Show(string Operator)
		{
			Show();
			operand = _value;
			pending = Operator;
			ShowValue();
		}
		#endregion

		#region Help operational Methods.
		private void ShowValue()
		{
			lblDisplay.Text = _value.ToString() + (newEntry && pending != null ? " " + pending : "");
		}
		/// <summary>
		/// Handles a key typed or clicked. Every key is passed on to the box, which keeps the
		/// number being entered and sets Value back.
		/// </summary>
		private void ProcessKey(char key)
		{
			switch (key)
			{
				case '+':
				case '-':
				case '*':
				case '/':
					OnNumberKeyPressed(key);
					// A second operator right after the first only replaces it.
					if (pending != null && !newEntry)
						Calculate();
					operand = _value;
					pending = key.ToString();
					newEntry = true;
					ShowValue();
					break;
				case '=':
				case '\r':
					OnNumberKeyPressed(key);
					if (pending != null)
						Calculate();
					pending = null;
					newEntry = true;
					this.Hide();
					break;
				case 'C':
				case 'c':
					OnNumberKeyPressed(key);
					operand = 0;
					pending = null;
					newEntry = true;
					SetResult(0);
					break;
				default:
					// A new number starts from the box's "$0.00", so the digit replaces the zero;
					// after a Backspace, typing goes on from what is left.
					if (newEntry && (char.IsDigit(key) || key == '.'))
					{
						newEntry = false;
						SetResult(0);
					}
					if (key == (char)Keys.Back)
						newEntry = false;
					OnNumberKeyPressed(key);
					break;
			}
		}
		/// <summary>
		/// Applies the pending operator to the operand and Value. Division by zero or an overflow
		/// raises ErrorOccured with "Error".
		/// </summary>
		private void Calculate()
		{
			decimal result;
			try
			{
				decimal a = (decimal)operand;
				decimal b = (decimal)_value;
				switch (pending)
				{
					case "+": result = a + b; break;
					case "-": result = a - b; break;
					case "*": result = a * b; break;
					default: result = a / b; break;
				}
			}
			catch
			{
				pending = null;
				_value = 0;
				lblDisplay.Text = "Error";
				if (ErrorOccured != null) ErrorOccured(this, "Error");
				return;
			}
			SetResult((double)result);
		}
		private void SetResult(double value)
		{
			_value = value;
			ShowValue();
			if (ValueChanged != null) ValueChanged(this, value);
		}
		private void OnNumberKeyPressed(char key)
		{
			if (NumberKeyPressed != null) NumberKeyPressed(this, new KeyPressEventArgs(key));
		}
		#endregion

		#region Event Handlers
		private void btnKey_Click(object sender, EventArgs e)
		{
			ProcessKey(((Button)sender).Text[0]);
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			ProcessKey((char)Keys.Back);
		}

		private void frmCalculator_KeyPress(object sender, KeyPressEventArgs e)
		{
			ProcessKey(e.KeyChar);
			e.Handled = true;
		}

		private void frmCalculator_Deactivate(object sender, EventArgs e)
		{
			this.Hide();
		}

		private void frmCalculator_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The box shows this instance again, so a close by the user only hides it.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				this.Hide();
			}
		}

		/// <summary>
		/// Enter gives the result and Escape hides, even when a button has the focus.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Enter)
			{
				ProcessKey('=');
				return true;
			}
			if (keyData == Keys.Escape)
			{
				this.Hide();
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}
		#endregion
	}
}
