using System.Runtime.InteropServices;

namespace Calculator
{
	/// <summary>
	/// The Win32 RECT that GetWindowRect fills: screen coordinates of the window's edges.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct Rect
	{
		public int left;
		public int top;
		public int right;
		public int bottom;
	}
}
