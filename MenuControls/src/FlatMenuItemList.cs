using System;
using System.Collections.Generic;

namespace MenuControls
{
    /// <summary>
    /// The list of items of a popup menu or of a menu item's submenu
    /// </summary>
	public class FlatMenuItemList : List<FlatMenuItem>
	{
	}
}
