using System;
using System.Drawing;
using System.Text;

namespace MenuControls
{
    /// <summary>
    /// Represents an object that contains data for a themed menu item
    /// </summary>
	public class FlatMenuItem
	{
        /// <summary>
        /// Handle the Click event of the item
        /// </summary>
        public event EventHandler Click;

        /// <summary>
        /// Gets or sets the style for this item
        /// </summary>
        public FlatMenuItemStyle Style
        {
            get { return style; }
            set { style = value; }
        }

        private FlatMenuItemStyle style = FlatMenuItemStyle.Regular;

        /// <summary>
        /// Gets, or sets the client rectangle which belong to this item
        /// </summary>
        public Rectangle ClientRectangle
        {
            get { return clientRectangle; }
            set { clientRectangle = value; }
        }

        private Rectangle clientRectangle;

        /// <summary>
        /// Gets or sets if this item should appear enabled
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        /// <summary>
        /// Enabled and Selectable both default to true, so a new item raises Click once a handler
        /// is attached.
        /// </summary>
        private bool enabled = true;

        /// <summary>
        /// Gets or sets if this item is selectable
        /// </summary>
        public bool Selectable
        {
            get { return selectable; }
            set { selectable = value; }
        }

        private bool selectable = true;

        /// <summary>
        /// Gets or sets wether this item should appear Checked
        /// </summary>
        public bool Checked
        {
            get { return isChecked; }
            set { isChecked = value; }
        }

        private bool isChecked = false;

        /// <summary>
        /// Gets or sets if this item is a radio item
        /// in which case the Radio diamond is displayed
        /// </summary>
        public bool Radio
        {
            get { return radio; }
            set { radio = value; }
        }

        private bool radio = false;

        /// <summary>
        /// Gets or sets the text of this item
        /// </summary>
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        private string text = "Item";

        /// <summary>
        /// Gets or sets the sub menu items
        /// </summary>
        public FlatMenuItemList MenuItems
        {
            get { return menuItems; }
            set { menuItems = value; }
        }

        /// <summary>
        /// Each item gets its own empty child list, so a new item never shares children with
        /// another.
        /// </summary>
        private FlatMenuItemList menuItems = new FlatMenuItemList();

        /// <summary>
        /// Gets wether a callback has been registered
        /// </summary>
        public bool HasClickHandler
        {
            // This checks only that a handler is subscribed; it ignores Enabled, Selectable and
            // Style, so it can be true for an item whose click would be suppressed.
            get { return (this.Click != null); }
        }

        /// <summary>
        /// Notify items that listen to the event about the event
        /// </summary>
        public void NotifyClickEvent()
        {
            // Disabled or non-selectable items never raise Click; the call is silently ignored and
            // handlers are not run.
            if (Enabled && Selectable)
            {
                // The delegate is copied to a local first, so a handler removed on another thread
                // between the null check and the call cannot leave a null delegate to be invoked.
                EventHandler handler = Click;
                if (handler != null) handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Creates an empty Flat Menu Item instance
        /// </summary>
        public FlatMenuItem()
        {
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // A separator always reports "Separator" whatever its Text; a null Text appends
            // nothing, giving an empty string.
            if (this.Style == FlatMenuItemStyle.Separator)
                sb.Append("Separator");
            else
                sb.Append(this.Text);

            return sb.ToString();
        }
	}
}
