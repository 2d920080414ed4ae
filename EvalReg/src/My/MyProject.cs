namespace EvalReg.My {
    // The VB "My" module of this project: My.MyProject.Application is the project's MyApplication.
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    internal static class MyProject {
        private static readonly MyApplication m_MyApplication = new MyApplication();

        internal static MyApplication Application {
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            get {
                return m_MyApplication;
            }
        }
    }
}
