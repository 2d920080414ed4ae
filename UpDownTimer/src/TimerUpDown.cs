/*
 * A WinForms user control made of a text box and two small buttons that steps one part of a
 * fixed-layout time string up or down. The string has two-character fields at offsets 0 (hours), 3
 * (minutes), 6 (seconds) and 9 (AM/PM). A click in the box snaps the selection onto the field
 * under the caret. Each button reads the selection's start to choose the field, rewrites only
 * those two characters, and reselects them so repeated clicks keep stepping the same field. A
 * shared SendTab flag lets the buttons pass focus on when they get it from the keyboard, but keep
 * it when clicked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace UpDownTimer
{
    public class TimerUpDown : UserControl
    {
        #region Controls

        private System.Windows.Forms.Button btndown;
        private System.Windows.Forms.Button btnup;
        private System.Windows.Forms.TextBox txtTime;

        #endregion

        /// <summary>
        /// True unless the pointer is over one of the buttons; the buttons' Enter handlers read it
        /// to tell keyboard focus from a mouse click.
        /// </summary>
        private bool SendTab = true;
        private System.ComponentModel.IContainer components = null;

        public TimerUpDown()
        {
            InitializeComponent();
        }
        private void btnup_Click(object sender, EventArgs e)
        {
            // The selected text and SelectionStart together identify the field, so the selection
            // made by txtTime_MouseClick drives which branch runs.
            string sTime = txtTime.SelectedText;
            string rest;
            int iTime;
            string sUpdateTime;
            // With nothing selected, the hours are stepped; a box with no hours in it (empty) is
            // left as it is.
            if (sTime.Length == 0)//no part of Time is Selected
            {
                if (txtTime.Text.Length < 2)
                    return;
                //consider HOURS
                sTime = txtTime.Text.Substring(0, 2);//select Hour part
                // Moving the selection to 0 matters beyond the highlight: the hours branch below
                // tests SelectionStart == 0 and would otherwise not match.
                txtTime.SelectionStart = 0;
                txtTime.SelectionLength = 2;
            }

            // Only an exact two-character selection starting at 0, 3, 6 or 9 is acted on; any
            // other selection, such as one dragged across two fields, falls through to the empty
            // else and nothing changes.
            if (sTime.Length == 2 && txtTime.SelectionStart == 0)
            {
                // A field that is not two digits (a typed one-digit hour) is left as it is.
                if (!int.TryParse(sTime, out iTime))
                    return;
                // Hours run from 1 to 12 and wrap: 11 becomes 12, and 12 or any larger value
                // becomes 1.
                if (iTime < 12)
                {
                    iTime = iTime + 1;
                }
                else
                    iTime = 1;
                // The field is cut out and the new value inserted at the same offset, so every
                // other character, separators included, is kept as it was.
                rest = txtTime.Text.Remove(0, 2);
                sUpdateTime = iTime.ToString();
                // Pads one-digit results back to two characters, e.g. 9 becomes "09", so the later
                // fields stay at offsets 3, 6 and 9.
                if (iTime.ToString().Length == 1)
                {
                    sUpdateTime = "0" + iTime.ToString();
                }
                txtTime.Text = rest.Insert(0, sUpdateTime);
                txtTime.SelectionStart = 0;
                txtTime.SelectionLength = 2;
            }
            else
                if (sTime.Length == 2 && txtTime.SelectionStart == 3)//Minutes count UP
                {
                    if (!int.TryParse(sTime, out iTime))
                        return;
                    // Minutes wrap from 59 to 0, so "59" becomes "00".
                    if (iTime < 59)
                    {
                        iTime = iTime + 1;
                    }
                    else
                        iTime = 0;
                    rest = txtTime.Text.Remove(3, 2);
                    sUpdateTime = iTime.ToString();
                    if (iTime.ToString().Length == 1)
                    {
                        sUpdateTime = "0" + iTime.ToString();
                    }
                    // Assigning Text replaces the selection, so the next two lines restore it over
                    // the minutes field.
                    txtTime.Text = rest.Insert(3, sUpdateTime);
                    txtTime.SelectionStart = 3;
                    txtTime.SelectionLength = 2;
                }
                else
                    if (sTime.Length == 2 && txtTime.SelectionStart == 6)//Seconds count UP
                    {
                        if (!int.TryParse(sTime, out iTime))
                            return;
                        if (iTime < 59)
                        {
                            iTime = iTime + 1;
                        }
                        else
                            iTime = 0;
                        rest = txtTime.Text.Remove(6, 2);
                        sUpdateTime = iTime.ToString();
                        if (iTime.ToString().Length == 1)
                        {
                            sUpdateTime = "0" + iTime.ToString();
                        }
                        txtTime.Text = rest.Insert(6, sUpdateTime);
                        txtTime.SelectionStart = 6;
                        txtTime.SelectionLength = 2;
                    }
                    else
                        if (sTime.Length == 2 && txtTime.SelectionStart == 9)//am/pm count up
                        {
                            // Any text other than exactly "PM" (the check is case-sensitive)
                            // becomes "PM"; "PM" becomes "AM".
                            sUpdateTime =sTime;
                            if (sUpdateTime == "PM")
                            {
                                sUpdateTime = "AM";
                            }
                            else
                                sUpdateTime = "PM";

                            rest = txtTime.Text.Remove(9, 2);
                            txtTime.Text = rest.Insert(9, sUpdateTime);
                            txtTime.SelectionStart = 9;
                            txtTime.SelectionLength = 2;
                        }
                        else
                        { }

        }

        /// <summary>
        /// Mirrors btnup_Click with the same field choice, including falling back to hours when
        /// nothing is selected, but counts down.
        /// </summary>
        private void btndown_Click(object sender, EventArgs e)
        {


            string sTime = txtTime.SelectedText;
            string rest;
            int iTime;
            string sUpdateTime;
            if (sTime.Length == 0)//no part of Time is Selected
            {
                if (txtTime.Text.Length < 2)
                    return;
                //consider HOURS
                sTime = txtTime.Text.Substring(0, 2);//select Hour part
                txtTime.SelectionStart = 0;
                txtTime.SelectionLength = 2;
            }

            if (sTime.Length == 2 && txtTime.SelectionStart == 0)
            {
                if (!int.TryParse(sTime, out iTime))
                    return;
                // Hours count down from 12 to 1 and then wrap: "01" becomes "12", and 0 also
                // becomes 12.
                if (iTime > 1)
                {
                    iTime = iTime - 1;
                }
                else
                    iTime = 12;
                rest = txtTime.Text.Remove(0, 2);
                sUpdateTime = iTime.ToString();
                if (iTime.ToString().Length == 1)
                {
                    sUpdateTime = "0" + iTime.ToString();
                }
                txtTime.Text = rest.Insert(0, sUpdateTime);
                txtTime.SelectionStart = 0;
                txtTime.SelectionLength = 2;
            }
            else
                if (sTime.Length == 2 && txtTime.SelectionStart == 3)//Minutes count Down
                {
                    if (!int.TryParse(sTime, out iTime))
                        return;
                    // Minutes wrap from 0 back to 59, so "00" becomes "59"; seconds below do the
                    // same.
                    if (iTime > 0)
                    {
                        iTime = iTime - 1;
                    }
                    else
                        iTime = 59;
                    rest = txtTime.Text.Remove(3, 2);
                    sUpdateTime = iTime.ToString();
                    if (iTime.ToString().Length == 1)
                    {
                        sUpdateTime = "0" + iTime.ToString();
                    }
                    txtTime.Text = rest.Insert(3, sUpdateTime);
                    txtTime.SelectionStart = 3;
                    txtTime.SelectionLength = 2;
                }
                else
                    if (sTime.Length == 2 && txtTime.SelectionStart == 6)//Seconds count Down
                    {
                        if (!int.TryParse(sTime, out iTime))
                            return;
                        if (iTime > 0)
                        {
                            iTime = iTime - 1;
                        }
                        else
                            iTime = 59;
                        rest = txtTime.Text.Remove(6, 2);
                        sUpdateTime = iTime.ToString();
                        if (iTime.ToString().Length == 1)
                        {
                            sUpdateTime = "0" + iTime.ToString();
                        }
                        txtTime.Text = rest.Insert(6, sUpdateTime);
                        txtTime.SelectionStart = 6;
                        txtTime.SelectionLength = 2;
                    }
                    else
                        if (sTime.Length == 2 && txtTime.SelectionStart == 9)//am/pm count Down
                        {
                            // Both directions toggle between AM and PM, so this branch does the
                            // same as the up button.
                            sUpdateTime =sTime ;
                            if (sUpdateTime == "PM")
                            {
                                sUpdateTime = "AM";
                            }
                            else
                                sUpdateTime = "PM";

                            rest = txtTime.Text.Remove(9, 2);
                            txtTime.Text = rest.Insert(9, sUpdateTime);
                            txtTime.SelectionStart = 9;
                            txtTime.SelectionLength = 2;
                        }
                        else
                        { }



        }
        private void txtTime_TextChanged(object sender, EventArgs e)
        {


        }

        private void TimerUpDown_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The caret position picks the field. Positions 0 to 2 select hours, 3 to 5 minutes, 6 to
        /// 8 seconds, and 9 onward AM/PM.
        /// </summary>
        private void txtTime_MouseClick(object sender, MouseEventArgs e)
        {
            // By the time MouseClick fires, the click has already placed the caret, so
            // SelectionStart is the character position the user clicked.
            System.Int32 iMouseSelectionIndex = txtTime.SelectionStart;

            if (iMouseSelectionIndex > 8)//am/pm
            {
                txtTime.SelectionStart = 9;
                txtTime.SelectionLength = 2;
            }
            else
                if (iMouseSelectionIndex > 5)//seconds
                {
                    txtTime.SelectionStart = 6;
                    txtTime.SelectionLength = 2;
                }
                else
                    if (iMouseSelectionIndex > 2)//minutes
                    {
                        txtTime.SelectionStart = 3;
                        txtTime.SelectionLength = 2;
                    }
                    else
                        if (iMouseSelectionIndex >= 0)//hours
                        {
                            txtTime.SelectionStart = 0;
                            txtTime.SelectionLength = 2;
                        }
                        else
                        {
                            txtTime.SelectionLength = 0;
                        }


        }


        /// <summary>
        /// Reads and writes the inner text box directly with no check of the value. The buttons
        /// expect the fixed field offsets, so a value in another layout makes the button clicks do
        /// nothing.
        /// </summary>
        public string Text
        {
            get { return txtTime.Text; }
            set { txtTime.Text = value; }
        }


        private void txtTime_Leave(object sender, EventArgs e)
        {
            if (txtTime.SelectionLength > 2)//time part is partially  Selected
            {
            }
        }

        /// <summary>
        /// While the pointer is over a button, a click gives it focus, and the Enter handler must
        /// not send that focus on.
        /// </summary>
        private void btnup_MouseEnter(object sender, EventArgs e)
        {
            SendTab = false;
        }

        private void btnup_MouseLeave(object sender, EventArgs e)
        {
            SendTab = true;
        }

        private void btndown_MouseEnter(object sender, EventArgs e)
        {
            SendTab = false;
        }

        private void btndown_MouseLeave(object sender, EventArgs e)
        {
            SendTab = true;
        }

        /// <summary>
        /// When a button gains focus with the pointer not over it, as by pressing Tab, a Tab
        /// keystroke is sent so focus moves on past the button. Keyboard users thus skip both
        /// buttons, while mouse clicks still reach the Click handler.
        /// </summary>
        private void btnup_Enter(object sender, EventArgs e)
        {
            if (SendTab)
                SendKeys.Send("{TAB}");
        }

        private void btndown_Enter(object sender, EventArgs e)
        {
            if (SendTab)
                SendKeys.Send("{TAB}");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Places the 71-pixel-wide text box at the left with the two 18-by-10 buttons stacked to
        /// its right, up above down. It loads the button images from the control's resources and
        /// wires every event handler used above. Tab indexes 62, 63 and 64 put the text box first,
        /// then the up button, then the down button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimerUpDown));
            this.txtTime = new System.Windows.Forms.TextBox();
            this.btndown = new System.Windows.Forms.Button();
            this.btnup = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtTime
            // 
            this.txtTime.Location = new System.Drawing.Point(0, 3);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(71, 20);
            this.txtTime.TabIndex = 62;
            this.txtTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtTime_MouseClick);
            this.txtTime.Leave += new System.EventHandler(this.txtTime_Leave);
            // 
            // btndown
            // 
            this.btndown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btndown.Image = ((System.Drawing.Image)(resources.GetObject("btndown.Image")));
            this.btndown.Location = new System.Drawing.Point(71, 13);
            this.btndown.Name = "btndown";
            this.btndown.Size = new System.Drawing.Size(18, 10);
            this.btndown.TabIndex = 64;
            this.btndown.Text = "button2";
            this.btndown.UseVisualStyleBackColor = true;
            this.btndown.Enter += new System.EventHandler(this.btndown_Enter);
            this.btndown.MouseLeave += new System.EventHandler(this.btndown_MouseLeave);
            this.btndown.Click += new System.EventHandler(this.btndown_Click);
            this.btndown.MouseEnter += new System.EventHandler(this.btndown_MouseEnter);
            // 
            // btnup
            // 
            this.btnup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnup.Image = ((System.Drawing.Image)(resources.GetObject("btnup.Image")));
            this.btnup.Location = new System.Drawing.Point(71, 3);
            this.btnup.Name = "btnup";
            this.btnup.Size = new System.Drawing.Size(18, 10);
            this.btnup.TabIndex = 63;
            this.btnup.Text = "button1";
            this.btnup.UseVisualStyleBackColor = true;
            this.btnup.Enter += new System.EventHandler(this.btnup_Enter);
            this.btnup.MouseLeave += new System.EventHandler(this.btnup_MouseLeave);
            this.btnup.Click += new System.EventHandler(this.btnup_Click);
            this.btnup.MouseEnter += new System.EventHandler(this.btnup_MouseEnter);
            // 
            // TimerUpDown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtTime);
            this.Controls.Add(this.btndown);
            this.Controls.Add(this.btnup);
            this.Name = "TimerUpDown";
            this.Size = new System.Drawing.Size(96, 26);
            this.Load += new System.EventHandler(this.TimerUpDown_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

#endregion
    }
}
