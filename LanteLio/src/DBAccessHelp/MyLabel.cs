using System.Windows.Forms;

namespace DBAccessHelp
{
    /// <summary>
    /// Label that shows a field's value read-only in place of its edit box.
    /// </summary>
    public class MyLabel : Label
    {
    }
}
