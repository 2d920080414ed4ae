using System;
using System.Windows.Forms;
using EvalReg;
using BusinessAccessLayer;

namespace WindowsApplication9
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application: the trial check, then the user's database,
		/// then the main window.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			EvalRegister objEvalRegister = new EvalRegister();
			objEvalRegister.CheckEvalRegister();
			if (objEvalRegister.ExpireVersion) return;
			new DataManipulation().CreateDataBaseFile();
			Application.Run(new FrmMain());
		}
	}
}
