namespace WindowsApplication9
{
	/// <summary>
	/// Placeholder for the report screen, which a later issue writes: FrmMain hands it the fill
	/// method of the report to show through delfunc.
	/// </summary>
	public class FrmReportDisplay : FrmMain
	{
		public delegate void DelFunction();
		public DelFunction delfunc;

		public void FillProviderReport() { }
		public void FillSpendingPayment() { }
		public void FillInsuranceReport() { }
		public void FillFamilyMember() { }
		public void FillFamilyMemberPayment() { }
		public void FillCalls() { }
		public void FillSpending() { }
	}
}
