namespace WindowsApplication9
{
	/// <summary>
	/// Placeholder for the Family Members screen, which a later issue writes; until
	/// then it shows the task pane it inherits from FrmMain.
	/// </summary>
	public class FrmFamilyMembers : FrmMain
	{
	}
}
