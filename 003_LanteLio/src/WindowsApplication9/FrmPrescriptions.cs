namespace WindowsApplication9
{
	/// <summary>
	/// Placeholder for the Prescription Bill screen, which a later issue writes; until
	/// then it shows the task pane it inherits from FrmMain.
	/// </summary>
	public class FrmPrescriptions : FrmMain
	{
	}
}
