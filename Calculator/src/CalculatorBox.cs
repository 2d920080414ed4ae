/*
 * Keeps a dollar amount in a text box and ties it to a pop-up calculator form opened by the arrow
 * button, by Alt+Down or by typing an operator. Numbers go to the calculator through the Value
 * setter. The calculator's ValueChanged, NumberKeyPressed and ErrorOccured events write back into
 * the text, with the dot and count fields tracking whether its number keys are filling the
 * fraction. TextChanged resets text that does not parse to "$0.00" and raises ValueChanged.
 * Leaving the box pads the amount to two fraction digits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Globalization;

namespace Calculator
{
	/// <summary>
	/// Summary description for CalculatorBox.
	/// </summary>
	public class CalculatorBox : System.Windows.Forms.UserControl
	{	
		#region Declarations
		#region Events
		public event ValueChangedEvent ValueChanged = null;
		public event ErrorEvent ErrorOccured = null;
		#endregion

		public delegate void ValueChangedEvent(object sender, double value);
        public delegate void ErrorEvent(object sender, string Message);

        /// <summary>
        /// Gives the control's screen rectangle, whose left and top fields SetAutoLocation uses to
        /// place the calculator.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int GetWindowRect(IntPtr hWnd, out Rect lpRect);

        [DllImport("User32.dll")]
        public static extern int GetClientRect(IntPtr hWnd, out Rect lpRect);

		private ComboButton btnDownArrow;
		public System.Windows.Forms.TextBox txtCalculator;
		public System.Windows.Forms.ToolTip toolTip1;
		/// <summary>
		/// Created once in the constructor; its Width and Height set the control's minimum width
		/// and the pop-up placement.
		/// </summary>
		private frmCalculator calculatorForm;
		private System.ComponentModel.IContainer components;
		#endregion 
		
		#region Constructor, Destructor
		public CalculatorBox()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			calculatorForm = new frmCalculator();
			calculatorForm.ValueChanged += new frmCalculator.ValueChangedEvent(calculatorForm_ValueChanged);
            calculatorForm.NumberKeyPressed += new KeyPressEventHandler(calculatorForm_NumberKeyPressed);
            calculatorForm.ErrorOccured += new frmCalculator.ErrorEvent(calculatorForm_ErrorOccured);
			// Puts the caret after the "$" of the initial "$0.00".
			txtCalculator.SelectionStart=1;
		}

        /// <summary>
        /// "." while calculator number keys are filling the fraction of the amount, "" while they
        /// extend its integer part.
        /// </summary>
        public string dot = "";
        /// <summary>
        /// Fraction digits typed since the point; past 2 a new digit replaces the second one.
        /// </summary>
        int count = 0;
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region IDE Generated Code.
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.txtCalculator = new System.Windows.Forms.TextBox();
            this.btnDownArrow = new ComboButton(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // txtCalculator
            // 
            this.txtCalculator.Location = new System.Drawing.Point(0, 0);
            this.txtCalculator.Name = "txtCalculator";
            this.txtCalculator.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCalculator.Size = new System.Drawing.Size(69, 20);
            this.txtCalculator.TabIndex = 1;
            this.txtCalculator.Text = "$0.00";
            this.txtCalculator.TextChanged += new System.EventHandler(this.txtCalculator_TextChanged);
            this.txtCalculator.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCalculator_KeyPress);
            this.txtCalculator.Leave += new System.EventHandler(this.txtCalculator_Leave);
            // 
            // btnDownArrow
            // 
            this.btnDownArrow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownArrow.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.btnDownArrow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownArrow.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDownArrow.Location = new System.Drawing.Point(67, 0);
            this.btnDownArrow.Name = "btnDownArrow";
            this.btnDownArrow.Size = new System.Drawing.Size(19, 20);
            this.btnDownArrow.TabIndex = 100;
            this.btnDownArrow.TabStop = false;
            this.btnDownArrow.UseVisualStyleBackColor = false;
            this.btnDownArrow.Click += new System.EventHandler(this.btnDownArrow_Click);
            this.btnDownArrow.Enter += new System.EventHandler(this.btnDownArrow_Enter);
            this.btnDownArrow.MouseEnter += new System.EventHandler(this.btnDownArrow_MouseEnter);
            this.btnDownArrow.MouseLeave += new System.EventHandler(this.btnDownArrow_MouseLeave);
            // 
            // CalculatorBox
            // 
            this.Controls.Add(this.txtCalculator);
            this.Controls.Add(this.btnDownArrow);
            this.Name = "CalculatorBox";
            this.Size = new System.Drawing.Size(89, 20);
            this.Load += new System.EventHandler(this.CalculatorBox_Load);
            this.SizeChanged += new System.EventHandler(this.CalculatorBox_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// Keeps the control one text box high, and no narrower than the calculator less 2 pixels,
		/// e.g. 198 for a 200-wide form.
		/// </summary>
		private void CalculatorBox_SizeChanged(object sender, EventArgs e)
		{
			if(this.Height!=txtCalculator.Height)
				this.Height=txtCalculator.Height;
	
			if(this.Width<calculatorForm.Width-2)
				this.Width=calculatorForm.Width-2;
				
		}
		private void btnDownArrow_Click(object sender, System.EventArgs e)
		{
			txtCalculator.Focus();
			ShowCalculator();
		}
		
		#region Help operational Methods.
		/// <summary>
		/// Used when an operator key is typed in the box; Operator goes to the calculator's Show.
		/// Text that does not parse becomes "$", which TextChanged turns into "$0.00". Text without
		/// "$" that does not parse leaves the calculator's value as it was.
		/// </summary>
		private void ShowCalculator(string Operator)
		{
			if(txtCalculator.Text.Contains("$"))
			{
				if(this.IsValidDouble(txtCalculator.Text.Remove(0,1)))
				{
					this.Value = Double.Parse(txtCalculator.Text.Remove(0,1));
				}
				else
				{
					txtCalculator.Text = "$";
					this.Value = 0;
				}
			}
			else
			{
				if(this.IsValidDouble(txtCalculator.Text))
					this.Value=double.Parse(txtCalculator.Text);
			}

			this.SetAutoLocation();

			calculatorForm.Show(Operator);
		}
		/// <summary>
		/// Takes the amount with or without the "$" prefix, as the operator overload does.
		/// </summary>
		private void ShowCalculator()
		{
			if(this.IsValidDouble(txtCalculator.Text.TrimStart('$')))
			{
				this.Value = Double.Parse(txtCalculator.Text.TrimStart('$'));
			}
			else
			{
				txtCalculator.Text = "$";
				this.Value = 0;
			}
			
			// The amount shown is the number being entered, so a Backspace typed first goes on
			// from its fraction; a digit typed first starts a new number.
			dot = txtCalculator.Text.Contains(".") ? "." : "";
			this.SetAutoLocation();
			
			calculatorForm.Show();
		}
		/// <summary>
		/// Aligns the calculator's right edge with the control's right edge just below it, then
		/// clamps it into the working area, flipping it above the control if it would pass the
		/// bottom. E.g. left 500, width 89, form 200 gives X = 500 - 200 + 89 = 389; left 50 gives
		/// X = 0.
		/// </summary>
		private void SetAutoLocation()
		{

            Rect rect ;
            GetWindowRect(this.Handle, out rect); 
			Point p = new Point(rect.left,rect.top+this.Height);
			//Set X
			if(rect.left + this.Width  - calculatorForm.Width < 0)
			{
				p.X = 0;
			}
			else
			{
				p.X = rect.left - calculatorForm.Width + this.Width ;
			}
			if(p.X + calculatorForm.Width > SystemInformation.WorkingArea.Right)
			{
				p.X = SystemInformation.WorkingArea.Right - calculatorForm.Width;
			}
			else
			{
				if(p.X < 0)
					p.X = 0;
			}
			if(p.Y + calculatorForm.Height > SystemInformation.WorkingArea.Bottom)
			{
				p.Y = rect.top - calculatorForm.Height;
						
			}
			if(p.Y < 0)
			{
				p.Y = 0;
			}
			if(p.X <0)
			{
				p.X=0;
			}
			calculatorForm.Location = p;
		}
		/// <summary>
		/// Works out the text as it would read after the key, and swallows the key if that text is
		/// not a number. Backspace passes through untouched.
		/// </summary>
		private void txtCalculator_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			TextBox textbox = (TextBox)sender;
			string text;
            if (e.KeyChar == (char)(System.Windows.Forms.Keys.Back)) return;
            // The key is swallowed, but the checks below still run on the "0", so a digit 1-9
            // replaces it at once.
            if (textbox.Text == "Error")
            {
                textbox.Text = "0";
                e.Handled = true;
                textbox.SelectionStart = 1;
            }
			if(textbox.Text=="0")
			{
				string digits = "123456789";
				if(digits.IndexOf(e.KeyChar.ToString())>=0)
				{
					textbox.Text = e.KeyChar.ToString();
					e.Handled = true;
					textbox.SelectionStart=1;

				}
			}
			// A key typed before the "$" takes the place of the amount, as when the text is selected.
			if(textbox.SelectionStart==0 && textbox.SelectionLength==0 && textbox.Text.StartsWith("$") && !char.IsControl(e.KeyChar))
				textbox.SelectAll();
			// The selection is cut and the key inserted at the caret, e.g. "$12" with caret at 3
			// and '5' gives "$125".
			text = textbox.Text;
			if(textbox.SelectionLength>0)
			{
				text = textbox.Text.Remove(textbox.SelectionStart,textbox.SelectionLength);
			}
			text = text.Insert(textbox.SelectionStart,e.KeyChar.ToString());
			// A lone minus counts as "-0", so it is kept as a sign.
			if(text=="-")
				text = "-0";
			// A lone separator is written as "0" plus the separator, with the caret after it.
			if(text==NumberFormatInfo.CurrentInfo.NumberDecimalSeparator)
			{
				text = "0" + NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
				textbox.Text = text;	
				e.Handled = true;
				textbox.SelectionStart = 2;
			}
			if(text.Contains("$"))
			{
				text = text.Replace("$","");
			}
			if(! this.IsValidDouble(text))
			{
				e.Handled = true;
			}
			// An operator makes the text invalid, e.g. "12+", so it is swallowed above and opens
			// the calculator here. A minus that starts a number (text "-0") does not.
			if(text != "-0")
			{
				switch(e.KeyChar)
				{
					case '+':
					case '-':
					case '/':
					case '*':
						this.ShowCalculator(e.KeyChar.ToString());
						break;
					default:
						break;
				}
			}
		}		
		/// <summary>
		/// Parses with double.Parse in the current culture; empty text or any parse exception gives
		/// false.
		/// </summary>
		private bool IsValidDouble(string str)
		{
			try
			{
				double.Parse(str);
				return true;
			}
			catch
			{
				return false;
			}
		}		
		private void txtCalculator_TextChanged(object sender, System.EventArgs e)
		{
			
			TextBox textbox = (TextBox)sender;
			string text = textbox.Text;
			// Left as is so the message from calculatorForm_ErrorOccured stays visible until the
			// next key.
			if(text=="Error")
			{
			    return;
			}
			if(text=="-")
				text = "-0";
			if(text.Contains("$"))
			{
				text = text.Remove(0,1);
			}
			// Setting Text here runs this handler again on "$0.00". All five characters are
			// selected, so the next key replaces the whole amount.
			if(!this.IsValidDouble(text))
			{
				textbox.Text="$0.00";
				textbox.SelectionStart = 0;
				textbox.SelectionLength = 5;
			}
			

			OnValueChanged(this, this.Value );
		}				
		#endregion	
		#region Event Handlers, Event Feeders
		/// <summary>
		/// The value argument is not used; listeners get Value as read from the text.
		/// </summary>
		public virtual void OnValueChanged(object sender, double value)
		{
			// If any event is registered then call that event.
			if (ValueChanged != null)
			{
				ValueChanged(this, this.Value );
			}
		}		
		#endregion 
		
		#region Properties
		/// <summary>
		/// The amount with or without its "$" prefix; text that does not parse reads as 0.
		/// </summary>
		public double Value
		{
			get
			{
				double res =  0;
				if(this.IsValidDouble(txtCalculator.Text.TrimStart('$')))
				{
					res = Double.Parse(txtCalculator.Text.TrimStart('$'));
				}
				else
				{
					res = 0;
				}
				return res;
			}
			set
			{
				// Only hands the number to the calculator form; the text box is not written here.
				calculatorForm.Value = value;
			}
		}
		#endregion

		#region CallBack Methods
		private void calculatorForm_ValueChanged(object sender, double value)
		{	
			// A value from the calculator ends the number being typed. Skips rewriting when the
			// text already shows this value. Values with no decimal separator get it and "00"
			// appended.
			dot = "";
			count = 0;
			// Compared as current-culture strings, e.g. "$12.5" against 12.5 is equal, so nothing
			// is rewritten. 12 becomes "$12.00".
			if(txtCalculator.Text.TrimStart('$')!= value.ToString())
			{
			    if(value.ToString().Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator))
                {
                    txtCalculator.Text = "$" + value.ToString();
                }
                else
                {
                    txtCalculator.Text = "$" + value.ToString() + NumberFormatInfo.CurrentInfo.NumberDecimalSeparator + "00";
                }
				txtCalculator.SelectionLength=0;
				txtCalculator.SelectionStart = txtCalculator.Text.Remove(0,1).Length;
				if (ValueChanged != null)
				{
					// Raised after the rewrite; the Text assignment above has already raised it
					// once through TextChanged.
					ValueChanged(this, this.Value );
               }
			}
		}
        /// <summary>
        /// Mirrors keys pressed on the calculator into the text box, then sends the edited amount
        /// back as the calculator's value. Any exception, e.g. Substring on empty text, is caught
        /// with no further change.
        /// </summary>
        private void calculatorForm_NumberKeyPressed(object sender, KeyPressEventArgs e)
        {
           
            try
            {
                if (e.KeyChar == (char)(System.Windows.Forms.Keys.Back))
                {
                   
                    
                    txtCalculator.Text = txtCalculator.Text.Substring(0, txtCalculator.Text.Length - 1);
                    // The calculator takes what is left. Fraction entry goes on while its point is
                    // left, with count the fraction digits left.
                    calculatorForm.Value = this.Value;
                    dot = dot == "." && txtCalculator.Text.Contains(".") ? "." : "";
                    // E.g. "$12.3" gives 5 - 3 - 1 = 1 fraction digit left.
                    count = dot == "." ? txtCalculator.Text.Length - txtCalculator.Text.IndexOf(".") - 1 : 0;
                    return;
                }

                // A second point during fraction entry is ignored.
                if (e.KeyChar.ToString() == "." && dot == ".")
                {
                    return;
                }
                   
                // Any other key ends fraction entry and resets dot and count.
                if (e.KeyChar.ToString() != "0" && e.KeyChar.ToString() != "1" && e.KeyChar.ToString() != "2" &&
                    e.KeyChar.ToString() != "3" && e.KeyChar.ToString() != "4" && e.KeyChar.ToString() != "5" &&
                    e.KeyChar.ToString() != "6" && e.KeyChar.ToString() != "7" && e.KeyChar.ToString() != "8" &&
                    e.KeyChar.ToString() != "9" && e.KeyChar.ToString() != ".") { dot = ""; count = 0; return; } 

                if (e.KeyChar == Convert.ToChar(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator))
                {
                    // A number left with no point (Backspace took it) gets one for the key below.
                    if (txtCalculator.Text.Remove(0, 1).IndexOf(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator) < 0)
                    {
                        txtCalculator.Text = txtCalculator.Text + ".";
                    }
                }
                // The zero amount is replaced outright, e.g. '7' gives "$7.00".
                if (txtCalculator.Text == "$0.00" && e.KeyChar != Convert.ToChar(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator)) txtCalculator.Text = "$" + e.KeyChar.ToString() + ".00"; 
                    else if (e.KeyChar == (char)(System.Windows.Forms.Keys.Back))
                    {
                        txtCalculator.Text = txtCalculator.Text.Substring(0, txtCalculator.Text.Length - 1);

                        if (txtCalculator.Text.Length == 1)
                        {
                            return;
                        }
                    }
                    else if (e.KeyChar.ToString() != "." && dot != ".")
                    {
                        // Integer digit: the point and what follows it (the ".00" tail, or what
                        // Backspace left of it) are cut, the digit appended, then ".00" restored,
                        // e.g. "$12.00" + '3' gives "$123.00".
                        txtCalculator.Text = txtCalculator.Text.Split('.')[0] + e.KeyChar.ToString() + ".00";
                    }

                    else if (e.KeyChar.ToString() != "." && dot == ".")
                    {
                        // E.g. "$12." with '3' then '4' gives "$12.34". A third digit '5' cuts
                        // back to "$12.3" and gives "$12.35".
                        count++;
                        if (count < 3)
                        {
                         txtCalculator.Text = txtCalculator.Text + e.KeyChar.ToString();
                        }
                        else
                        {
                        txtCalculator.Text = txtCalculator.Text.Remove(txtCalculator.Text.IndexOf(".") + 2) + e.KeyChar.ToString();
                        }
                    }
                    else
                    {
                        // Decimal key: drops the fraction digits, leaving "$12.", so the next
                        // digits fill the fraction.
                        txtCalculator.Text = txtCalculator.Text.Substring(0, txtCalculator.Text.IndexOf(".") + 1);
                        dot = ".";
                    }

                // Text that does not parse becomes "$", which TextChanged resets to "$0.00".
                if (this.IsValidDouble(txtCalculator.Text.Remove(0, 1)))
                {
                    this.Value = Double.Parse(txtCalculator.Text.Remove(0, 1));
                }
                else
                {
                    txtCalculator.Text = "$";
                    this.Value = 0;
                }
            }
            catch
            {
            
            }
        }
        /// <summary>
        /// The message replaces the amount; when it is "Error", TextChanged keeps it and the next
        /// key in the box turns it into "0".
        /// </summary>
        private void calculatorForm_ErrorOccured(object sender, string Message)
        {
            txtCalculator.Text = Message;
            if (ErrorOccured != null) ErrorOccured(this, Message);
        }
        #endregion
        #region Overridden Methods
        /// <summary>
        /// The getter drops the first character when "$" is present. The setter writes raw text,
        /// which TextChanged resets to "$0.00" if it does not parse.
        /// </summary>
        public override string Text
		{
			get
			{
				if(txtCalculator.Text.Contains("$"))
				{
					return txtCalculator.Text.Remove(0,1);
				}
				else
				{
					return txtCalculator.Text;
				}
			}
			set
			{
				txtCalculator.Text =value;
			}
		}
		#endregion

		private void btnDownArrow_MouseEnter(object sender, System.EventArgs e)
		{		
		}

		private void btnDownArrow_MouseLeave(object sender, System.EventArgs e)
		{
		}

		private void btnDownArrow_Enter(object sender, System.EventArgs e)
		{
		}

		private void txtCalculator_Leave(object sender, System.EventArgs e)
		{
			// Reformats the amount to two fraction digits when focus leaves the box.
			txtCalculator.Text = convertCurrency(txtCalculator.Text);
		}
        /// <summary>
        /// Pads the fraction to two digits, e.g. "$12.3" gives "$12.30" and "$7." gives "$7.00";
        /// longer fractions are rounded to cents through currency.
        /// </summary>
        public string convertCurrency(string value)
        {
            if (value.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator))
            {
                // Every "$" is removed before the fraction is measured after the first
                // current-culture separator.
                value = value.Replace("$","") ;
                String fraction = value.Substring(value.IndexOf(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator)+1);


                if (fraction.Length == 0)
                {
                    value = value + "00";
                }
                else if (fraction.Length == 1)
                {
                    value = value + "0";
                }
               else if(fraction.Length>2)
                {
                   // E.g. "12.3456" gives "12.35".
                   value= currency(value).ToString();
                }
               
            }
            else
            {
                // A whole number gains the separator and "00", e.g. "$12" gives "$12.00".
                value = value.Replace("$","") + NumberFormatInfo.CurrentInfo.NumberDecimalSeparator + "00";

            }
            value = "$" + value;
            return value;
        }
        public decimal currency(string value)
        {

            // Text that does not parse makes this throw to the caller.
            decimal amount = decimal.Parse(value, NumberStyles.Float | NumberStyles.AllowThousands);
            // Rounds through the "#0.00" format to two decimals, which the result keeps.
            return decimal.Parse(amount.ToString("#0.00"));
        }


        private string _tooltiptext = "";
        public string ToolTipText
        {
            get { return _tooltiptext; }
            set { _tooltiptext = value; }
        }

        private void CalculatorBox_Load(object sender, EventArgs e)
        {
            try
            {    
            // The tooltip is set only on Load, so later changes to ToolTipText are not shown.
            toolTip1.SetToolTip(txtCalculator, _tooltiptext);
            }
            catch
            {
            }
        }

        	/// <summary>
        	/// Alt+Down with no other modifier opens the calculator. The key still goes on to the
        	/// base class either way.
        	/// </summary>
        	protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
		{
			string keyPressed="";

			int keyVal = (int)keyData;

			Keys key = (Keys)keyVal;
			if(Keys.Tab == keyData)
			{
				keyPressed ="<TAB>";	
			}
			if((keyVal & (int)Keys.Control) != 0)
			{
				keyPressed +="<CTRL>";
			}

			if((keyVal & (int)Keys.Alt) != 0)
			{
				keyPressed +="<ALT>";
			}

			if((keyVal & (int)Keys.Shift)!= 0)
			{
				keyPressed +="<SHIFT>";
			}
			// Masks off the modifier bits, leaving only the key code, e.g. Alt+Down becomes Down.
			keyVal &=(int)Keys.KeyCode;
			key = (Keys)keyVal;
			if(key == Keys.Down && keyPressed == "<ALT>")
			{
				this.ShowCalculator();                
			}
			return base.ProcessDialogKey(keyData); 
		}
    }
}
