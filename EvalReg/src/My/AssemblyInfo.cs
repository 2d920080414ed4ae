using System.Reflection;

// The title My.MyProject.Application.Info.Title falls back to when there is no entry assembly (as in a test host);
// in the program it is the title of the program's own assembly.
[assembly: AssemblyTitle("EvalReg")]
