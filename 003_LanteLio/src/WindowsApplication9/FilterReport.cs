using System.Windows.Forms;

namespace WindowsApplication9
{
	/// <summary>
	/// Placeholder for the report filter dialog, which a later issue writes: Report names
	/// the report to build, frm is the window that opened it. It is a dialog, not a screen, so it derives
	/// from Form: closing it must not end the program as closing a FrmMain screen does.
	/// </summary>
	public class FilterReport : Form
	{
		public string Report;
		public FrmMain frm;
	}
}
