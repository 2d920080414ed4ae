// Stand-in for the XPExplorerBar library (no registry serves it): a task pane that stacks its
// Expandos top to bottom and scrolls, Expandos that collapse and expand when their title is
// clicked, and TaskItems, clickable text items with an image. Only the members ElsaVio uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace XPExplorerBar
{
    /// <summary>The pane: holds Expandos stacked top to bottom with a 12 px margin and scrolls when they don't fit.</summary>
    public class TaskPane : ScrollableControl, ISupportInitialize
    {
        private const int Gap = 12;
        private readonly ExpandoCollection expandos;
        private readonly TaskPaneInfo customSettings = new TaskPaneInfo();
        private bool initialising, laying;

        public TaskPane()
        {
            expandos = new ExpandoCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            AutoScroll = true;
            BackColor = Color.FromArgb(123, 162, 231);
        }

        public ExpandoCollection Expandos { get { return expandos; } }

        public TaskPaneInfo CustomSettings { get { return customSettings; } }

        public void BeginInit() { initialising = true; }

        public void EndInit() { initialising = false; PerformLayout(); }

        protected override void OnLayout(LayoutEventArgs e)
        {
            if (!initialising && !laying)
            {
                laying = true;
                try
                {
                    int y = Gap, height = Gap;
                    foreach (Expando expando in expandos)
                        if (expando.Shown) height += expando.Height + Gap;
                    // Leave room for the vertical scroll bar when the Expandos are taller than the pane.
                    int width = Math.Min(ClientSize.Width, Width - (height > Height ? SystemInformation.VerticalScrollBarWidth : 0)) - 2 * Gap;
                    foreach (Expando expando in expandos)
                    {
                        expando.SetBounds(Gap + AutoScrollPosition.X, y + AutoScrollPosition.Y, width, expando.Height);
                        if (expando.Shown) y += expando.Height + Gap;
                    }
                    AutoScrollMinSize = new Size(0, height);
                }
                finally { laying = false; }
            }
            base.OnLayout(e);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle.Width > 0 && ClientRectangle.Height > 0 ? ClientRectangle : new Rectangle(0, 0, 1, 1), BackColor, Color.FromArgb(99, 117, 214), LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(brush, ClientRectangle);
            if (customSettings.BackImage != null)
                e.Graphics.DrawImage(customSettings.BackImage, ClientRectangle);
        }
    }

    /// <summary>The pane's look: its background image.</summary>
    public class TaskPaneInfo
    {
        public Image BackImage { get; set; }
    }

    /// <summary>The Expandos of a pane, in the order they are stacked.</summary>
    public class ExpandoCollection : IEnumerable<Expando>
    {
        private readonly TaskPane owner;
        private readonly List<Expando> list = new List<Expando>();

        internal ExpandoCollection(TaskPane owner) { this.owner = owner; }

        public void AddRange(Expando[] items)
        {
            list.AddRange(items);
            owner.Controls.AddRange(items);
        }

        public IEnumerator<Expando> GetEnumerator() { return list.GetEnumerator(); }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>A titled group of items that collapses to its title bar and expands again when the title is clicked.</summary>
    public class Expando : Control, ISupportInitialize
    {
        private const int TitleHeight = 25;
        private Image titleImage;
        private bool collapsed, shown = true;
        private int expandedHeight = 100;

        public Expando()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.FromArgb(214, 223, 247);
        }

        /// <summary>The items in the body: task items, pictures, panels.</summary>
        public ControlCollection Items { get { return Controls; } }

        public Image TitleImage
        {
            get { return titleImage; }
            set { titleImage = value; Invalidate(); }
        }

        public int ExpandedHeight
        {
            get { return expandedHeight; }
            set { expandedHeight = value; if (!collapsed) Height = value; }
        }

        public bool Collapsed
        {
            get { return collapsed; }
            set
            {
                collapsed = value;
                Height = value ? TitleHeight : expandedHeight;
                Invalidate();
            }
        }

        /// <summary>The body below the title bar, where docked items go.</summary>
        public override Rectangle DisplayRectangle
        {
            get { return new Rectangle(1, TitleHeight, Math.Max(Width - 2, 0), Math.Max(Height - TitleHeight, 0)); }
        }

        /// <summary>Whether the Expando itself is set visible, whatever its parents are.</summary>
        internal bool Shown { get { return shown; } }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void SetVisibleCore(bool value)
        {
            shown = value;
            base.SetVisibleCore(value);
        }

        // The expanded height follows the form's scaling and any resize while expanded.
        protected override void OnResize(EventArgs e)
        {
            if (!collapsed) expandedHeight = Height;
            base.OnResize(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && e.Y < TitleHeight)
                Collapsed = !collapsed;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cursor = e.Y < TitleHeight ? Cursors.Hand : Cursors.Default;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle title = new Rectangle(0, 0, Width, TitleHeight);
            using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, Math.Max(Width, 1), TitleHeight), Color.White, Color.FromArgb(198, 211, 247), LinearGradientMode.Horizontal))
                g.FillRectangle(brush, title);
            int x = 6;
            if (titleImage != null)
            {
                g.DrawImage(titleImage, new Rectangle(2, 1, TitleHeight - 2, TitleHeight - 2));
                x = TitleHeight + 2;
            }
            using (Font bold = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(g, Text, bold, new Rectangle(x, 0, Width - x - 22, TitleHeight), Color.FromArgb(33, 93, 198), TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            // Chevron: points up while expanded, down while collapsed.
            int cx = Width - 12, cy = TitleHeight / 2, d = collapsed ? 2 : -2;
            using (Pen pen = new Pen(Color.FromArgb(33, 93, 198), 2))
                g.DrawLines(pen, new Point[] { new Point(cx - 4, cy - d), new Point(cx, cy + d), new Point(cx + 4, cy - d) });
            using (Pen border = new Pen(Color.White))
                g.DrawRectangle(border, 0, TitleHeight, Width - 1, Height - TitleHeight - 1);
        }
    }

    /// <summary>A clickable text item with an image, drawn as a link.</summary>
    public class TaskItem : Button
    {
        private bool hot;

        public TaskItem()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            Cursor = Cursors.Hand;
            ForeColor = Color.FromArgb(33, 93, 198);
        }

        /// <summary>The height the item needs to show its text line and its image.</summary>
        public int PreferredHeight
        {
            get { return Math.Max(TextRenderer.MeasureText(Text, Font, Size.Empty, TextFormatFlags.NoPadding).Height, Image == null ? 0 : Image.Height); }
        }

        protected override void OnMouseEnter(EventArgs e) { hot = true; Invalidate(); base.OnMouseEnter(e); }

        protected override void OnMouseLeave(EventArgs e) { hot = false; Invalidate(); base.OnMouseLeave(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            int x = 0;
            if (Image != null)
            {
                e.Graphics.DrawImage(Image, 0, 0, Image.Width, Image.Height);
                x = Image.Width + 4;
            }
            using (Font font = new Font(Font, hot ? FontStyle.Underline : FontStyle.Regular))
                TextRenderer.DrawText(e.Graphics, Text, font, new Rectangle(x, 0, Width - x, Height), hot ? Color.FromArgb(66, 142, 255) : ForeColor, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPadding | (TextAlign == ContentAlignment.MiddleLeft ? TextFormatFlags.VerticalCenter : TextFormatFlags.Top));
        }
    }
}
