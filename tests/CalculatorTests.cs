using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Calculator;
using Xunit;

namespace Tests
{
    public class CalculatorTests
    {
        // A form holding an amount box and a second field to move the focus to.
        static Form NewForm(out CalculatorBox box)
        {
            var f = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(100, 100) };
            box = new CalculatorBox { Location = new Point(20, 20) };
            f.Controls.Add(box);
            f.Controls.Add(new TextBox { Location = new Point(20, 60), Name = "other" });
            f.Show();
            Application.DoEvents();
            return f;
        }

        // The calculator the box created (each box keeps its own, hidden between uses).
        static Form Popup(CalculatorBox box)
        {
            return (Form)typeof(CalculatorBox).GetField("calculatorForm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }

        // Types as the keyboard does, by WM_CHAR messages to the control (Xvfb has no window
        // manager to give a form the keyboard focus).
        static readonly MethodInfo WndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);

        static void Type(Control c, string keys)
        {
            foreach (char k in keys)
                WndProc.Invoke(c, new object[] { Message.Create(c.Handle, 0x102, (IntPtr)k, IntPtr.Zero) });
            Application.DoEvents();
        }

        // Types into the box, its text selected first, then into the calculator it opens.
        static void Type(CalculatorBox box, string inBox, string inPopup)
        {
            box.txtCalculator.Focus();
            box.txtCalculator.SelectAll();
            Type(box.txtCalculator, inBox);
            Assert.True(Popup(box).Visible);
            Type(Popup(box), inPopup);
        }

        [Fact]
        public void ArrowButtonOpensTheCalculatorUnderTheBoxOrAboveWithoutRoom()
        {
            CalculatorBox box;
            using (var f = NewForm(out box))
            {
                ((Button)box.Controls["btnDownArrow"]).PerformClick();
                Application.DoEvents();
                Point at = box.PointToScreen(Point.Empty);
                Form popup = Popup(box);
                Assert.True(popup.Visible);
                Assert.Equal(at.Y + box.Height, popup.Top);
                Assert.Equal(at.X + box.Width, popup.Right);
                popup.Hide();

                f.Location = new Point(100, SystemInformation.WorkingArea.Bottom - 60);
                Application.DoEvents();
                ((Button)box.Controls["btnDownArrow"]).PerformClick();
                Application.DoEvents();
                Assert.Equal(box.PointToScreen(Point.Empty).Y - popup.Height, popup.Top);
                popup.Hide();
            }
        }

        [Fact]
        public void OperatorTypedInTheBoxIsPendingAndEqualsPutsTheResult()
        {
            CalculatorBox box;
            using (var f = NewForm(out box))
            {
                Type(box, "12+", "3=");
                Assert.Equal("$15.00", box.txtCalculator.Text);
                Assert.False(Popup(box).Visible);
            }
        }

        [Fact]
        public void OperatorsChainAndTheDecimalKeyEntersAFraction()
        {
            CalculatorBox box;
            using (var f = NewForm(out box))
            {
                Type(box, "2*", "3.5-");
                Assert.Equal("$7.00", box.txtCalculator.Text);
                Type(Popup(box), "1=");
                Assert.Equal("$6.00", box.txtCalculator.Text);
            }
        }

        [Fact]
        public void AltDownOpensTheCalculatorOnTheAmountTyped()
        {
            CalculatorBox box;
            using (var f = NewForm(out box))
            {
                box.txtCalculator.Focus();
                box.txtCalculator.SelectAll();
                Type(box.txtCalculator, "150");
                typeof(CalculatorBox).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { Keys.Alt | Keys.Down });
                Type(Popup(box), "+10=");
                Assert.Equal("$160.00", box.txtCalculator.Text);
            }
        }

        [Fact]
        public void DividingByZeroShowsError()
        {
            CalculatorBox box;
            using (var f = NewForm(out box))
            {
                string error = null;
                box.ErrorOccured += (s, m) => error = m;
                Type(box, "5/", "0=");
                Assert.Equal("Error", box.txtCalculator.Text);
                Assert.Equal("Error", error);
            }
        }

        [Fact]
        public void LeavingTheBoxPadsTheAmountToCents()
        {
            CalculatorBox box;
            using (var f = NewForm(out box))
            {
                box.txtCalculator.Focus();
                box.Text = "$7.5";
                f.Controls["other"].Focus();
                Application.DoEvents();
                Assert.Equal("$7.50", box.txtCalculator.Text);
            }
        }
    }
}
