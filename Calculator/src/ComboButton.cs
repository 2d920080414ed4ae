/*
 * A Windows Forms button that paints the normal button and then draws a small black triangle,
 * pointing down, in the middle of its face. The constructors set up a component container, and
 * Dispose releases it.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Calculator
{
	public class ComboButton : System.Windows.Forms.Button
	{
		private System.ComponentModel.Container components = null;

		public ComboButton(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		public ComboButton()
		{
			///
			/// This call is required by the Windows.Forms Designer.
			///
			InitializeComponent();
		}


		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows.Forms Class Composition Designer generated code

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		#endregion



		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint(e);

			System.Drawing.SolidBrush blackBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);

			System.Drawing.Point[] points = new System.Drawing.Point[4];

			// The triangle sits in an 8 by 8 box centred on the button. For example, a width of 40
			// gives (40-8)/2 = 16, so it spans x 16 to 24.
			points[0].X = (this.Width - 8) / 2;
			points[0].Y = (this.Height - 8) / 2;

			points[1].X = points[0].X + 8;
			points[1].Y = points[0].Y;

			points[2].X = points[0].X + 4;
			points[2].Y = points[0].Y + 6;

			// The fourth point repeats the first, which closes the outline.
			points[3].X = points[0].X;
			points[3].Y = points[0].Y;

			e.Graphics.FillPolygon(blackBrush, points);
			// A new brush is made on every paint, so it is disposed here each time.
			blackBrush.Dispose();
		}
	}
}
