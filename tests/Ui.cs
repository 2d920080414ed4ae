using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    // Answers the modal dialogs and message boxes (under Mono a MessageBox is a Form too) that code under test opens,
    // and returns what each showed: a message box's message, else the texts of the form and its visible controls.
    static class Ui
    {
        // Runs `run`; each modal form it opens is handed to `onDialog`, which must answer or close it.
        public static List<string> CloseModals(Action run, Action<Form> onDialog)
        {
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var texts = new List<string>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.Modal && f.Visible && seen.Add(f))
                        {
                            texts.Add(TextOf(f));
                            onDialog(f);
                        }
                };
                timer.Start();
                run();
            }
            return texts;
        }

        // Runs `run`, answering every dialog and message box it opens with `answer`.
        public static List<string> Answer(Action run, DialogResult answer = DialogResult.OK)
        {
            return CloseModals(run, f => f.DialogResult = answer);
        }

        // A form's control or state field by its name, looked up in the form's class and then in its bases.
        public static T Field<T>(Form f, string name)
        {
            for (Type t = f.GetType(); ; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (field != null)
                    return (T)field.GetValue(f);
            }
        }

        // Clicks an enabled button as a user would, on its tab if it has one; returns the messages it showed.
        public static string Click(Form f, string button)
        {
            Button b = Field<Button>(f, button);
            for (Control c = b; c != null; c = c.Parent)
                if (c is TabPage)
                    ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            Assert.True(b.Enabled, button + " is enabled");
            return string.Join("|", Answer(b.PerformClick));
        }

        // Clicks a row of a grid (its first visible cell), on its tab if it has one, with the mouse: the grid's own
        // OnMouseDown and OnMouseUp at the cell.
        public static void ClickRow(DataGridView g, int row)
        {
            int column = g.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index;
            for (Control c = g; c != null; c = c.Parent)
                if (c is TabPage)
                    ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            Rectangle cell = g.GetCellDisplayRectangle(column, row, false);
            var e = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0);
            foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(DataGridView).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(g, new object[] { e });
        }

        // Presses Return in a control as the keyboard does: its key-down, character and key-up messages.
        public static void PressReturn(Control c)
        {
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (int msg in new[] { 0x100, 0x102, 0x101 })
                wndProc.Invoke(c, new object[] { Message.Create(c.Handle, msg, (IntPtr)Keys.Return, IntPtr.Zero) });
        }

        static string TextOf(Control c)
        {
            FieldInfo message = c.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (message != null)
                return (string)message.GetValue(c);
            return string.Join("\n", new[] { c.Text }.Concat(c.Controls.Cast<Control>().Where(x => x.Visible).Select(TextOf)));
        }
    }
}
