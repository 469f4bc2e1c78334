using System.Reflection;

[assembly: AssemblyTitle("SELDANOR")]
[assembly: AssemblyProduct("SELDANOR")]
[assembly: AssemblyCompany("SELDANOR")]
[assembly: AssemblyCopyright("Copyright © SELDANOR")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
