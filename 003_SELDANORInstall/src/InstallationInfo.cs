using System.Collections.Generic;

namespace SELDANOR.Common.Install
{
    /// <summary>
    /// One installation of the editor and the libraries installed in it.
    /// </summary>
    public class CorelInstallationScriptsInfo
    {
        public string Version { get; set; }
        public string Platform { get; set; }
        public string Release { get; set; }
        public string ProgramsDir { get; set; }
        public string ProgramDataDir { get; set; }
        public List<InstalledScriptLibInfo> ScriptLibs { get; set; }
    }

    public class InstalledScriptLibInfo
    {
        public ScriptLibEnum SoftwareLibID { get; set; }
    }

    /// <summary>
    /// One check box of the library selection: a library in an installation, ticked or not.
    /// </summary>
    public class ScriptSelectionInfo
    {
        public string Version { get; set; }
        public string Platform { get; set; }
        public string Release { get; set; }
        public ScriptLibEnum LibID { get; set; }
        public bool IsChecked { get; set; }
    }
}
