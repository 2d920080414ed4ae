using System.Windows.Forms;

namespace WindowsApplication9
{
	/// <summary>
	/// Placeholder for the YTD Summary year dialog, which a later issue writes; frm is
	/// the window that opened it. It is a dialog, not a screen, so it derives
	/// from Form: closing it must not end the program as closing a FrmMain screen does.
	/// </summary>
	public class FrmYear : Form
	{
		public FrmMain frm;
	}
}
