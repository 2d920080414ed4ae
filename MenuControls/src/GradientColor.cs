using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MenuControls
{
    /// <summary>
    /// Two colours and the direction of a gradient
    /// </summary>
	public class GradientColor
	{
		private Color color1;
		private Color color2;
		private LinearGradientMode mode;

        /// <summary>
        /// Creates a gradient from color1 to color2 in the given direction
        /// </summary>
		public GradientColor(Color color1, Color color2, LinearGradientMode mode)
		{
			this.color1 = color1;
			this.color2 = color2;
			this.mode = mode;
		}

        /// <summary>
        /// Creates a plain colour (a gradient whose two colours are the same)
        /// </summary>
		public GradientColor(Color color) : this(color, color, LinearGradientMode.Vertical)
		{
		}

        /// <summary>
        /// Creates a brush that paints this gradient over the rectangle
        /// </summary>
		internal Brush CreateBrush(Rectangle rect)
		{
			return new LinearGradientBrush(rect, color1, color2, mode);
		}
	}
}
