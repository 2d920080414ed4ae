using System;

namespace MenuControls
{
    /// <summary>
    /// How a menu item is drawn: a regular text item or a separator line
    /// </summary>
	public enum FlatMenuItemStyle
	{
		Regular,
		Separator
	}
}
