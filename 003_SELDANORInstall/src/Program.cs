/*
 * Starts the installer's Windows Forms window, after scanning the command-line arguments for a run
 * mode and a language to pass to it; arguments that match neither enum are ignored.
 */
using System;
using System.Windows.Forms;
using SELDANOR.Common;

namespace SELDANOR.Install
{
    public enum ForceRunModeEnum
    {
        None = 0,
        Activate = 1,
        Uninstall = 2,
        Install = 3,
        Update = 4,
    }

    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            ForceRunModeEnum forceRunMode = ForceRunModeEnum.None;
            SupportedLanguagesEnum? forceRunLanguage = null;

            if (args.Length > 0)
            {
                foreach(var s in args)
                {
                    ForceRunModeEnum forceRunModeT;
                    SupportedLanguagesEnum forceRunLanguageT;

                    // Mode is tried first, and Enum.TryParse also accepts numeric text, so "3"
                    // becomes Install and never reaches the language check; a later matching
                    // argument replaces an earlier one.
                    if (Enum.TryParse(s, out forceRunModeT))
                    {
                        forceRunMode = forceRunModeT;

                    } else if (Enum.TryParse(s, out forceRunLanguageT))
                    {
                        forceRunLanguage = forceRunLanguageT;
                    }
                }

                
            }

            // These settings must be applied before any window is created, so they come before
            // Application.Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmInstall(){ forceRunLanguage = forceRunLanguage, forceRunMode = forceRunMode  });
        }
    }
}
