// STAND-IN: an installation of the editor (CorelDRAW), which these machines lack.
// Registers one installation the way the installer's InstallationHandler.GetInstalledCorels reads
// it (HKEY_CURRENT_USER\Software\Corel\CorelDRAW\<Version>, kept in files by Mono) and makes its
// folders under the root named by the SELDANOR_COREL_ROOT environment variable (by default
// seldanor-corel in the temporary folder).
//   mono stubs/CorelInstallation/bin/Debug/net48/CorelInstallation.exe register
//   mono stubs/CorelInstallation/bin/Debug/net48/CorelInstallation.exe unregister
using System;
using System.IO;
using Microsoft.Win32;

namespace CorelInstallationStub
{
    public static class CorelInstallation
    {
        public const string Version = "24.0";
        const string Key = @"Software\Corel\CorelDRAW\" + Version;

        /// <summary>
        /// Makes the suite's folders under root and registers them; returns the programs folder.
        /// </summary>
        public static string Register(string root)
        {
            var suite = Path.Combine(root, "CorelDRAW Graphics Suite 2022");
            var programs = Path.Combine(suite, "Programs64");
            var programData = Path.Combine(suite, "ProgramData");
            Directory.CreateDirectory(programs);
            Directory.CreateDirectory(programData);
            using (var key = Registry.CurrentUser.CreateSubKey(Key))
            {
                key.SetValue("Platform", "x64");
                key.SetValue("Release", "2022");
                key.SetValue("ProgramsDir", programs);
                key.SetValue("ProgramDataDir", programData);
            }
            return programs;
        }

        public static void Unregister()
        {
            Registry.CurrentUser.DeleteSubKeyTree(Key, false);
        }

        static int Main(string[] args)
        {
            var root = Environment.GetEnvironmentVariable("SELDANOR_COREL_ROOT");
            if (String.IsNullOrWhiteSpace(root))
            {
                root = Path.Combine(Path.GetTempPath(), "seldanor-corel");
            }
            if (args.Length == 1 && args[0] == "register")
            {
                Console.WriteLine("registered " + Register(root));
                return 0;
            }
            if (args.Length == 1 && args[0] == "unregister")
            {
                Unregister();
                Console.WriteLine("unregistered");
                return 0;
            }
            Console.Error.WriteLine("usage: CorelInstallation.exe register|unregister");
            return 2;
        }
    }
}
