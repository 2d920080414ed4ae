using System.Reflection;
using System.Windows.Forms;
using UpDownTimer;
using Xunit;

namespace Tests
{
    public class TimerUpDownTests
    {
        // Clicks the time at a caret position, then the up button; the down button steps back.
        [Theory]
        [InlineData("09:05:07 AM", 0, "10:05:07 AM")]
        [InlineData("12:59:59 PM", 0, "01:59:59 PM")]
        [InlineData("12:59:59 PM", 4, "12:00:59 PM")]
        [InlineData("12:59:59 PM", 7, "12:59:00 PM")]
        [InlineData("09:05:07 AM", 10, "09:05:07 PM")]
        [InlineData("09:05:07 AM", 3, "09:06:07 AM")] // caret just before the minutes picks the minutes
        public void UpStepsTheClickedFieldAndDownStepsItBack(string time, int caret, string stepped)
        {
            using (var f = new Form())
            {
                var timer = new TimerUpDown();
                f.Controls.Add(timer);
                f.Show();
                var txt = (TextBox)timer.Controls["txtTime"];
                timer.Text = time;
                txt.Select(caret, 0);
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(txt, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                ((Button)timer.Controls["btnup"]).PerformClick();
                Assert.Equal(stepped, timer.Text);
                ((Button)timer.Controls["btndown"]).PerformClick();
                Assert.Equal(time, timer.Text);
            }
        }

        // A box with no time in the "hh:mm:ss AM" layout (still empty, or a typed one-digit hour)
        // is left as it is by both buttons.
        [Theory]
        [InlineData("")]
        [InlineData("9:05:07 AM")]
        public void UpAndDownLeaveATimeOutsideTheLayoutAsItIs(string time)
        {
            using (var f = new Form())
            {
                var timer = new TimerUpDown();
                f.Controls.Add(timer);
                f.Show();
                timer.Text = time;
                ((Button)timer.Controls["btnup"]).PerformClick();
                Assert.Equal(time, timer.Text);
                ((Button)timer.Controls["btndown"]).PerformClick();
                Assert.Equal(time, timer.Text);
            }
        }
    }
}
