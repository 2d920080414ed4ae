/*
 * Drives a FlatPopupMenu on a shown form without real input. Mouse events come from invoking
 * Control's protected OnMouse* methods at an item's centre. Keys and outside presses are posted as
 * Windows messages through Application.FilterMessage, whose result says whether a filter consumed
 * them. The constructor runs afresh for each test and builds one menu: a clickable item, a
 * separator, a disabled item, and a parent with one child. It also counts clicks and
 * CurrentMenuItemChange notifications in fields the tests assert on. Each test opens the menu with
 * TrackPopupMenu at (50, 40) before working it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MenuControls;
using Xunit;

namespace Tests
{
    // A form holding a FlatPopupMenu filled as FrmMain fills one; the mouse reaches the menu
    // through its own OnMouse* handlers, clicks elsewhere and keys through the application's
    // message filters.
    public class FlatPopupMenuTests : IDisposable
    {
        Form form = new Form { ClientSize = new Size(400, 300) };
        FlatPopupMenu menu = new FlatPopupMenu();
        FlatMenuItem first, separator, disabled, parent, child;
        /// <summary>
        /// One counter per handler, so a click that reaches the wrong item shows up as a non-zero
        /// count where zero is expected.
        /// </summary>
        int clicks, childClicks, disabledClicks;
        /// <summary>
        /// Every item the menu reports as current, in order; the tests read the first and last
        /// entries and check that the disabled item never appears.
        /// </summary>
        List<FlatMenuItem> highlighted = new List<FlatMenuItem>();

        public FlatPopupMenuTests()
        {
            form.Controls.Add(menu);
            // Red text with hover background drawing turned off lets the first test find the
            // item's text as strongly red pixels in a rendered bitmap.
            menu.TextColor = Color.Red;
            menu.EnableHoverBackDrawing = false;
            first = Add(menu.MenuItems, "Walgreens", (s, e) => clicks++);
            // An empty-text item with no handler, which becomes the separator once its Style is
            // set.
            separator = Add(menu.MenuItems, "", null);
            separator.Style = FlatMenuItemStyle.Separator;
            disabled = Add(menu.MenuItems, "Open DataBase", (s, e) => disabledClicks++);
            disabled.Enabled = false;
            parent = Add(menu.MenuItems, "Online Pharmacy", null);
            // The child goes into the parent's own MenuItems, which is what makes hovering the
            // parent open a submenu.
            child = Add(parent.MenuItems, "CVS", (s, e) => childClicks++);
            // Records each current-item change so the tests can see what a click or hover
            // highlighted.
            menu.CurrentMenuItemChange += (s, e) => highlighted.Add(e.CurrentMenuItem);
            form.Show();
            // Lets the shown form process its pending messages before a test starts.
            Application.DoEvents();
        }

        public void Dispose() { form.Dispose(); }

        static FlatMenuItem Add(FlatMenuItemList list, string text, EventHandler click)
        {
            FlatMenuItem item = new FlatMenuItem();
            item.Text = text;
            item.Radio = true;
            // Null means no handler; the separator and the parent are built that way.
            if (click != null) item.Click += click;
            list.Add(item);
            return item;
        }

        static void Mouse(Control c, string handler, FlatMenuItem item)
        {
            // The event is raised at the centre of the item's ClientRectangle; for example, a
            // rectangle at X 2 with width 100 gives x = 2 + 100 / 2 = 52.
            Rectangle r = item.ClientRectangle;
            // The protected On<handler> method is looked up on Control and invoked on the menu, so
            // the menu's override runs as if the mouse had acted; a handler name that does not
            // exist makes GetMethod return null and the call throw.
            typeof(Control).GetMethod("On" + handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0) });
        }

        static void Click(Control c, FlatMenuItem item)
        {
            // Move first so the item becomes current, then press and release, the order a real
            // click produces.
            Mouse(c, "MouseMove", item);
            Mouse(c, "MouseDown", item);
            Mouse(c, "MouseUp", item);
        }

        static bool Message(Control target, int msg, int wParam)
        {
            // The message goes to the target's handle with wParam (the key code for key messages)
            // and a zero lParam; FilterMessage passes it only to the application's message
            // filters, without dispatching it.
            Message m = System.Windows.Forms.Message.Create(target.Handle, msg, (IntPtr)wParam, IntPtr.Zero);
            return Application.FilterMessage(ref m);
        }

        [Fact]
        public void TrackPopupMenuShowsItemsAtThePointAndAClickChoosesAndCloses()
        {
            // Opens the menu relative to the form, and its Location is then expected to equal the
            // given point.
            menu.TrackPopupMenu(form, 50, 40);
            Application.DoEvents();
            Assert.True(menu.Visible);
            Assert.Equal(new Point(50, 40), menu.Location);
            using (Bitmap bmp = new Bitmap(menu.Width, menu.Height))
            {
                menu.DrawToBitmap(bmp, new Rectangle(Point.Empty, menu.Size));
                Rectangle r = first.ClientRectangle;
                // Searches every pixel inside the first item's rectangle for one that is clearly
                // red, showing the text was drawn in TextColor.
                Assert.Contains(Enumerable.Range(r.X, r.Width).SelectMany(x => Enumerable.Range(r.Y, r.Height).Select(y => bmp.GetPixel(x, y))),
                    p => p.R > 180 && p.G < 100 && p.B < 100);
            }

            Click(menu, first);
            // The click made the item current, ran its handler once and hid the menu.
            Assert.Equal(first, highlighted[0]);
            Assert.Equal(1, clicks);
            Assert.False(menu.Visible);

            // Escape closes without a click and is not passed on; so does a click elsewhere
            menu.TrackPopupMenu(form, 50, 40);
            // 0x100 is WM_KEYDOWN; for Escape the filter returns true, so the key is consumed
            // while the menu closes.
            Assert.True(Message(form, 0x100, (int)Keys.Escape));
            Assert.False(menu.Visible);
            menu.TrackPopupMenu(form, 50, 40);
            // 0x201 is WM_LBUTTONDOWN; a press addressed to the menu itself passes through and
            // leaves it open, while one addressed to the form closes it, and neither counts as
            // choosing an item.
            Assert.False(Message(menu, 0x201, 0));
            Assert.True(menu.Visible);
            Assert.False(Message(form, 0x201, 0));
            Assert.False(menu.Visible);
            Assert.Equal(1, clicks);
        }

        [Fact]
        public void HoveringAnItemWithChildrenOpensThemAndAChildClickRunsItsHandler()
        {
            menu.TrackPopupMenu(form, 50, 40);
            Mouse(menu, "MouseMove", parent);
            // The submenu is another FlatPopupMenu added to the form, with the first menu as its
            // ParentMenu; Single fails if hovering opened none or several.
            FlatPopupMenu sub = form.Controls.OfType<FlatPopupMenu>().Single(m => m.ParentMenu == menu);
            Assert.True(sub.Visible);
            Assert.Same(parent, sub.ParentMenuItem);
            // The submenu sits at the parent's right edge, with up to two pixels of overlap
            // allowed.
            Assert.True(sub.Left >= menu.Right - 2);

            // A press on the submenu is not swallowed, and clicking the parent again keeps the
            // submenu open rather than toggling it shut.
            Assert.False(Message(sub, 0x201, 0));
            Click(menu, parent);
            Assert.True(sub.Visible);
            // Choosing the child runs its handler once and closes both the submenu and its parent.
            Click(sub, child);
            Assert.Equal(1, childClicks);
            Assert.Equal(child, highlighted.Last());
            Assert.False(menu.Visible);
            Assert.False(sub.Visible);
        }

        [Fact]
        public void DisabledItemsAndSeparatorsDoNothing()
        {
            menu.TrackPopupMenu(form, 50, 40);
            // Neither a disabled item nor a separator is chosen or highlighted, and the menu stays
            // open after both clicks.
            Click(menu, disabled);
            Click(menu, separator);
            Assert.Equal(0, disabledClicks);
            Assert.DoesNotContain(disabled, highlighted);
            Assert.True(menu.Visible);
        }
    }
}
