using System;

namespace MenuControls
{
    /// <summary>
    /// Handles the CurrentMenuItemChange event of a FlatPopupMenu
    /// </summary>
	public delegate void CurrentMenuItemChangeEventHandler(object sender, CurrentMenuItemChangeEventArgs e);

    /// <summary>
    /// Data of the CurrentMenuItemChange event: the item now under the mouse, or null
    /// </summary>
	public class CurrentMenuItemChangeEventArgs : EventArgs
	{
		private FlatMenuItem currentMenuItem;

		public CurrentMenuItemChangeEventArgs(FlatMenuItem currentMenuItem)
		{
			this.currentMenuItem = currentMenuItem;
		}

        /// <summary>
        /// Gets the highlighted item, or null when no item is highlighted
        /// </summary>
		public FlatMenuItem CurrentMenuItem
		{
			get { return currentMenuItem; }
		}
	}
}
