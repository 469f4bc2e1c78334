using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Linq;
using Microsoft.Win32;
using SELDANOR.Common.Logging;

namespace SELDANOR.Common.Install
{
    /// <summary>
    /// Finds the editor's installations and puts the libraries into them or takes them out.
    /// An installation is a key HKEY_CURRENT_USER\Software\Corel\CorelDRAW\&lt;Version&gt; with the
    /// values Platform, Release, ProgramsDir and ProgramDataDir. The add-in goes to
    /// ProgramsDir\Addons\SELDANOR: the payload's files, and one &lt;library&gt;.lib file for each
    /// library installed there.
    /// </summary>
    public static class InstallationHandler
    {
        const string CorelsKey = @"Software\Corel\CorelDRAW";
        const string LibFileExtension = ".lib";

        public static readonly SoftwareVersion installerVersion = new SoftwareVersion(typeof(InstallationHandler).Assembly.GetName().Version.ToString());

        static string InstallerFolder
        {
            get { return Path.GetDirectoryName(typeof(InstallationHandler).Assembly.Location); }
        }

        /// <summary>
        /// The built add-in, in the folder payload beside the installer.
        /// </summary>
        public static string GetPayloadFolder()
        {
            return Path.Combine(InstallerFolder, "payload");
        }

        static string AddonFolder(CorelInstallationScriptsInfo corel)
        {
            return Path.Combine(corel.ProgramsDir, "Addons", SoftwareHandler.SoftwareName);
        }

        /// <summary>
        /// The registered installations whose programs folder exists, each with the libraries
        /// found in it.
        /// </summary>
        public static List<CorelInstallationScriptsInfo> GetInstalledCorels()
        {
            var list = new List<CorelInstallationScriptsInfo>();
            using (var corels = Registry.CurrentUser.OpenSubKey(CorelsKey, false))
            {
                if (corels == null)
                {
                    return list;
                }
                foreach (var version in corels.GetSubKeyNames().OrderBy(d => d))
                {
                    using (var key = corels.OpenSubKey(version, false))
                    {
                        var corel = new CorelInstallationScriptsInfo
                        {
                            Version = version,
                            Platform = key.GetValue("Platform") as string ?? "",
                            Release = key.GetValue("Release") as string ?? "",
                            ProgramsDir = key.GetValue("ProgramsDir") as string ?? "",
                            ProgramDataDir = key.GetValue("ProgramDataDir") as string ?? "",
                            ScriptLibs = new List<InstalledScriptLibInfo>()
                        };
                        if (String.IsNullOrWhiteSpace(corel.ProgramsDir) || !Directory.Exists(corel.ProgramsDir))
                        {
                            continue;
                        }
                        foreach (var lib in SoftwareHandler.CorelScriptsLibsList)
                        {
                            if (File.Exists(Path.Combine(AddonFolder(corel), lib.softwareLibID + LibFileExtension)))
                            {
                                corel.ScriptLibs.Add(new InstalledScriptLibInfo { SoftwareLibID = lib.softwareLibID });
                            }
                        }
                        list.Add(corel);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// The suite's name: the folder that holds its programs folder.
        /// </summary>
        public static string CorelDrawSuiteName(string programsDir, string programDataDir)
        {
            var dir = new DirectoryInfo(programsDir.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
            return dir.Parent != null ? dir.Parent.Name : new DirectoryInfo(programDataDir).Name;
        }

        /// <summary>
        /// Makes each installation hold exactly the ticked libraries of the selection: copies the
        /// payload and writes the library files, removes the rest, and takes the add-in's folder
        /// out of an installation left with none. Registers the installer's version while any
        /// library is installed. Asks for the installer's removal after a run without errors from
        /// an unpacked copy in the temporary folder.
        /// </summary>
        public static Logger PerformScriptLibsInstallion(List<ScriptSelectionInfo> selection, List<CorelInstallationScriptsInfo> corels, SupportedLanguagesEnum language, out bool removeInstaller)
        {
            var log = Logger.Create(null, true);
            log.Info(String.Format("{0} installer {1}, {2}", SoftwareHandler.SoftwareName, installerVersion, language));
            var payload = GetPayloadFolder();
            foreach (var corel in corels)
            {
                var addonDir = AddonFolder(corel);
                var libs = selection.Where(d => d.IsChecked && d.Version == corel.Version && d.Platform == corel.Platform && d.Release == corel.Release)
                    .Select(d => d.LibID).Distinct().ToList();
                try
                {
                    if (libs.Count == 0)
                    {
                        if (Directory.Exists(addonDir))
                        {
                            Directory.Delete(addonDir, true);
                        }
                        log.Info("Removed " + addonDir);
                    }
                    else
                    {
                        if (!Directory.Exists(payload))
                        {
                            throw new DirectoryNotFoundException("No payload folder " + payload);
                        }
                        CopyFolder(payload, addonDir);
                        foreach (var lib in SoftwareHandler.CorelScriptsLibsList)
                        {
                            var libFile = Path.Combine(addonDir, lib.softwareLibID + LibFileExtension);
                            if (libs.Contains(lib.softwareLibID))
                            {
                                File.WriteAllText(libFile, installerVersion.ToString());
                            }
                            else if (File.Exists(libFile))
                            {
                                File.Delete(libFile);
                            }
                        }
                        log.Info(String.Format("Installed {0} into {1}", String.Join(", ", libs), addonDir));
                    }
                    corel.ScriptLibs = libs.Select(d => new InstalledScriptLibInfo { SoftwareLibID = d }).ToList();
                }
                catch (Exception ex)
                {
                    log.Error(String.Format("{0}: {1}", addonDir, ex.Message));
                }
            }
            if (log.ErrorMessagesCount == 0)
            {
                using (var reg = new RegistryHandler("Install", SoftwareHandler.SoftwareCode, true))
                {
                    reg.SaveRegString("Version", corels.Any(d => d.ScriptLibs.Any()) ? installerVersion.ToString() : "");
                }
            }
            removeInstaller = log.ErrorMessagesCount == 0 && IsInTempFolder(InstallerFolder);
            return log;
        }

        static void CopyFolder(string source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (var file in Directory.GetFiles(source))
            {
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            }
            foreach (var dir in Directory.GetDirectories(source))
            {
                CopyFolder(dir, Path.Combine(target, Path.GetFileName(dir)));
            }
        }

        /// <summary>
        /// Whether the folder is the running installer's own unpacked copy in the temporary
        /// folder; a folder that only loaded the library (a test runner's) never is.
        /// </summary>
        static bool IsInTempFolder(string folder)
        {
            var entry = Assembly.GetEntryAssembly();
            if (entry == null || entry.GetName().Name != "SELDANOR.Install" || !String.Equals(Path.GetDirectoryName(entry.Location), folder, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            var temp = Path.GetFullPath(Path.GetTempPath()).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(folder).StartsWith(temp, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Deletes the installer's folder (an unpacked copy in the temporary folder), at once where
        /// files in use can be deleted, otherwise by a command that waits for this process to end.
        /// </summary>
        public static void RemoveInstaller()
        {
            var folder = InstallerFolder;
            if (!IsInTempFolder(folder))
            {
                return;
            }
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    Directory.Delete(folder, true);
                }
                else
                {
                    Process.Start(new ProcessStartInfo("cmd.exe", String.Format("/c timeout /t 3 /nobreak > nul & rmdir /s /q \"{0}\"", folder))
                    {
                        CreateNoWindow = true,
                        UseShellExecute = false,
                        WorkingDirectory = Path.GetTempPath()
                    });
                }
            }
            catch
            {
            }
        }
    }
}
