using System.Reflection;
using System.Runtime.CompilerServices;

// General information about the program's assembly.
[assembly: AssemblyTitle("ElsaVio")]
[assembly: AssemblyProduct("ElsaVio")]
[assembly: AssemblyVersion("1.0.0.0")]

// The tests reach the internal classes of the business layer (DataManipulation and its neighbours).
[assembly: InternalsVisibleTo("Tests")]
