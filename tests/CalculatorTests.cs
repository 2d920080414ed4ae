/*
 * Tests CalculatorBox as a user would drive it. Each test puts a box on a shown form beside a
 * second text box that can take the focus, and types by sending character messages straight to a
 * control's WndProc. The popup calculator is read through the box's private calculatorForm field.
 * A typical test types an amount and an operator into the box's text field, expects the popup to
 * open, types the rest into the popup, and reads the box's text after equals or after the focus
 * leaves. Application.DoEvents after each step runs queued messages before the checks.
 */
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
            // A manual start position and a fixed location make the screen coordinates in the
            // placement test predictable.
            var f = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(100, 100) };
            box = new CalculatorBox { Location = new Point(20, 20) };
            f.Controls.Add(box);
            f.Controls.Add(new TextBox { Location = new Point(20, 60), Name = "other" });
            // Showing the form creates the window handles that Handle and PointToScreen need.
            f.Show();
            Application.DoEvents();
            return f;
        }

        // The calculator the box created (each box keeps its own, hidden between uses).
        static Form Popup(CalculatorBox box)
        {
            // The box keeps the same popup form between openings, so the form returned here is the
            // one that is shown and hidden again.
            return (Form)typeof(CalculatorBox).GetField("calculatorForm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }

        // Types as the keyboard does, by WM_CHAR messages to the control (Xvfb has no window
        // manager to give a form the keyboard focus).
        static readonly MethodInfo WndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);

        static void Type(Control c, string keys)
        {
            // One message per character with the character as wParam; a backspace is sent as the
            // character '\b'.
            foreach (char k in keys)
                WndProc.Invoke(c, new object[] { Message.Create(c.Handle, 0x102, (IntPtr)k, IntPtr.Zero) });
            // Messages raised while handling the characters run once, after the last one.
            Application.DoEvents();
        }

        // Types into the box, its text selected first, then into the calculator it opens.
        static void Type(CalculatorBox box, string inBox, string inPopup)
        {
            // SelectAll makes the typed text replace whatever amount the box already shows.
            box.txtCalculator.Focus();
            box.txtCalculator.SelectAll();
            Type(box.txtCalculator, inBox);
            // Every inBox string used ends with an operator, which is expected to open the popup
            // before the rest is typed there.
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
                // The box's top-left corner in screen coordinates, against which the popup's
                // placement is measured.
                Point at = box.PointToScreen(Point.Empty);
                Form popup = Popup(box);
                Assert.True(popup.Visible);
                // There is room below, so the popup's top meets the box's bottom and its right
                // edge lines up with the box's right edge.
                Assert.Equal(at.Y + box.Height, popup.Top);
                Assert.Equal(at.X + box.Width, popup.Right);
                popup.Hide();

                // The form is moved to 60 pixels above the bottom of the working area, leaving too
                // little room below the box for the popup.
                f.Location = new Point(100, SystemInformation.WorkingArea.Bottom - 60);
                Application.DoEvents();
                ((Button)box.Controls["btnDownArrow"]).PerformClick();
                Application.DoEvents();
                // Without room below, the popup opens above: its top is the box's top minus the
                // popup's height, so its bottom meets the box.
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
                // 12 + 3 gives 15, shown as "$15.00", and equals hides the popup.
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
                // Typing "-" after 3.5 completes 2 * 3.5, so the box already shows 7 while the
                // subtraction is pending.
                Type(box, "2*", "3.5-");
                Assert.Equal("$7.00", box.txtCalculator.Text);
                Type(Popup(box), "1=");
                // 7 - 1 gives 6.
                Assert.Equal("$6.00", box.txtCalculator.Text);

                // A fraction left half typed when the calculator closes ends there: the next
                // number typed in it starts with its integer part.
                ((Button)box.Controls["btnDownArrow"]).PerformClick();
                Type(Popup(box), "1.5");
                Popup(box).Hide();
                ((Button)box.Controls["btnDownArrow"]).PerformClick();
                // 45 is taken whole, with nothing left over from the abandoned 1.5.
                Type(Popup(box), "45=");
                Assert.Equal("$45.00", box.txtCalculator.Text);
            }
        }

        [Fact]
        public void BackspaceTakesTheLastCharacterAndTypingGoesOnFromWhatIsLeft()
        {
            CalculatorBox box;
            using (var f = NewForm(out box))
            {
                Type(box, "5+", "12\b5=");
                Assert.Equal("$130.00", box.txtCalculator.Text);
                // 12.34 loses its 4, the 5 is appended to give 12.35, and 5 + 12.35 gives 17.35.
                Type(box, "5+", "12.34\b5=");
                Assert.Equal("$17.35", box.txtCalculator.Text);
                // 5 + 12.3 is shown as "$17.3", not padded to cents while the box keeps the focus.
                Type(box, "5+", "12.34\b=");
                Assert.Equal("$17.3", box.txtCalculator.Text);
                // The point taken and typed again: the decimal key enters the fraction once more.
                Type(box, "5+", "12.3\b\b.5=");
                Assert.Equal("$17.5", box.txtCalculator.Text);
                // Right after opening, Backspace goes on from the amount shown.
                box.Text = "$12.75";
                ((Button)box.Controls["btnDownArrow"]).PerformClick();
                // The two backspaces take the "5" and the "7" of 12.75, and the 4 is appended to
                // what is left, giving 12.4.
                Type(Popup(box), "\b\b4=");
                Assert.Equal("$12.4", box.txtCalculator.Text);
            }
        }

        [Fact]
        public void AnAmountTypedWithTheCaretBeforeTheDollarBecomesTheAmount()
        {
            CalculatorBox box;
            using (var f = NewForm(out box))
            {
                box.txtCalculator.Focus();
                // The caret is placed at the very start, before the "$", so the typed digits go in
                // front of it.
                box.txtCalculator.Select(0, 0);
                Type(box.txtCalculator, "12.5");
                // Moving the focus away makes the box reformat its text as a padded amount.
                f.Controls["other"].Focus();
                Application.DoEvents();
                Assert.Equal("$12.50", box.txtCalculator.Text);
            }
        }

        [Fact]
        public void AResultKeepsItsFractionWhereTheDecimalSeparatorIsAComma()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // In de-DE the decimal separator is a comma, so "7,5" is seven and a half.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                CalculatorBox box;
                using (var f = NewForm(out box))
                {
                    // Equals with no second number typed uses the first one again: 7,5 * 7,5 gives
                    // 56,25.
                    Type(box, "7,5*", "=");
                    Assert.Equal("$56,25", box.txtCalculator.Text);
                    // Value is the number regardless of how the separator is shown.
                    Assert.Equal(56.25, box.Value);
                    f.Controls["other"].Focus();
                    Application.DoEvents();
                    // Leaving the box keeps the comma and both decimals.
                    Assert.Equal("$56,25", box.txtCalculator.Text);
                }
            }
            finally
            {
                // Restored in finally so later tests run in the thread's earlier culture even when
                // an assertion fails.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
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
                // Alt+Down goes straight to the protected ProcessDialogKey; it opens the popup
                // with 150 as the first operand, so "+10=" gives 160.
                typeof(CalculatorBox).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { Keys.Alt | Keys.Down });
                Type(Popup(box), "+10=");
                Assert.Equal("$160.00", box.txtCalculator.Text);

                // An amount whose last digit is 0 is not taken for the calculator's zero.
                box.txtCalculator.SelectAll();
                // "10" ends in a 0, which is the case the comment above covers.
                Type(box.txtCalculator, "10");
                typeof(CalculatorBox).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { Keys.Alt | Keys.Down });
                // The 5 typed in the popup starts a new number, so the result is 5 and not a
                // number built onto 10.
                Type(Popup(box), "5=");
                Assert.Equal("$5.00", box.txtCalculator.Text);
            }
        }

        [Fact]
        public void DividingByZeroShowsError()
        {
            CalculatorBox box;
            using (var f = NewForm(out box))
            {
                string error = null;
                // ErrorOccured passes the message; the handler keeps the last one for the check
                // below.
                box.ErrorOccured += (s, m) => error = m;
                // Dividing 5 by 0 puts "Error" in the box and raises ErrorOccured with the same
                // text.
                Type(box, "5/", "0=");
                Assert.Equal("Error", box.txtCalculator.Text);
                Assert.Equal("Error", error);
                // The box shows the next amount typed without its "$", and reads it whole.
                Type(box.txtCalculator, "7");
                // The digit typed after an error stands alone, with no "$" added, and Value reads
                // it as 7.
                Assert.Equal("7", box.txtCalculator.Text);
                Assert.Equal(7, box.Value);
            }
        }

        [Theory]
        [InlineData("$7.5", "$7.50")]
        [InlineData("$123456.789", "$123456.79")]
        [InlineData("$12", "$12.00")]
        public void LeavingTheBoxPadsTheAmountToCents(string typed, string left)
        {
            CalculatorBox box;
            using (var f = NewForm(out box))
            {
                box.txtCalculator.Focus();
                // The text is set while the box has the focus, so the formatting comes only from
                // the focus leaving next.
                box.Text = typed;
                f.Controls["other"].Focus();
                Application.DoEvents();
                // Each amount is padded or rounded to two decimals: 7.5 becomes 7.50, 12 becomes
                // 12.00, and 123456.789 rounds up to 123456.79.
                Assert.Equal(left, box.txtCalculator.Text);
            }
        }
    }
}
