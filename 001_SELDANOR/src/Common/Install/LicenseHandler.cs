using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace SELDANOR.Common
{
    public enum LicenseTypeEnum
    {
        NoLicense,
        Expired,
        Full,
        Trial,
    }

    /// <summary>
    /// One library's licence as read on this machine.
    /// </summary>
    public class LibLicenseStatus
    {
        public LicenseTypeEnum LicenseType { get; set; }
        /// <summary>
        /// This machine's hardware id.
        /// </summary>
        public string HWID { get; set; }
        /// <summary>
        /// Deactivations the server still allows for the serial; negative when unknown.
        /// </summary>
        public int DeactivationsRemained { get; set; }
        public string ParamSerialNumber { get; set; }
    }

    /// <summary>
    /// The licence the server sends in SoftwareActivationResponseListUnited.compressedLicense
    /// (this class serialized with SerializationHandler, then compressed) and the installer stores
    /// unchanged in the registry, section License, value &lt;SoftwareCode&gt;.Libs.
    /// </summary>
    public class SoftwareLicense
    {
        public string softwareCode { get; set; }
        public List<SoftwareLibLicense> items { get; set; }
    }

    /// <summary>
    /// One library's entry: valid only for the machine with that HWID and only until it expires.
    /// </summary>
    public class SoftwareLibLicense
    {
        public string softwareLibCode { get; set; }
        public string HWID { get; set; }
        public LicenseTypeEnum licenseType { get; set; }
        public DateTime expires { get; set; }
        public string serialNumber { get; set; }
        public int deactivationsRemained { get; set; }
    }

    public class LicenseHandler
    {
        /// <summary>
        /// The library's status from the licence stored by the last successful activation.
        /// Without a stored licence, or without an entry for this library and this machine, the
        /// status is NoLicense.
        /// </summary>
        public LibLicenseStatus GetScriptLicenseStatus(ScriptLibEnum lib, SupportedLanguagesEnum language)
        {
            var status = new LibLicenseStatus { LicenseType = LicenseTypeEnum.NoLicense, HWID = GetHWID(), DeactivationsRemained = -1 };
            var license = ReadStoredLicense();
            if (license == null || license.items == null || license.softwareCode != SoftwareHandler.SoftwareCode)
            {
                return status;
            }
            var libCode = SoftwareHandler.GetCode(lib).ToString();
            var item = license.items.FirstOrDefault(d => d.softwareLibCode == libCode && d.HWID == status.HWID);
            if (item == null)
            {
                return status;
            }
            status.ParamSerialNumber = item.serialNumber;
            status.DeactivationsRemained = item.deactivationsRemained;
            status.LicenseType = item.licenseType;
            if ((item.licenseType == LicenseTypeEnum.Full || item.licenseType == LicenseTypeEnum.Trial) && item.expires < DateTime.Now)
            {
                status.LicenseType = LicenseTypeEnum.Expired;
            }
            return status;
        }

        /// <summary>
        /// True only when the library that the script window or docker belongs to holds a full or
        /// trial licence for this machine that has not expired.
        /// </summary>
        public static bool IsScriptLicensed(string scriptName)
        {
            var lib = SoftwareHandler.GetLibByScript(scriptName);
            if (lib == ScriptLibEnum.None)
            {
                return false;
            }
            var type = new LicenseHandler().GetScriptLicenseStatus(lib, SupportedLanguagesEnum.NONE).LicenseType;
            return type == LicenseTypeEnum.Full || type == LicenseTypeEnum.Trial;
        }

        static SoftwareLicense ReadStoredLicense()
        {
            try
            {
                using (var reg = new RegistryHandler("License", SoftwareHandler.SoftwareCode, false))
                {
                    var stored = reg.ReadRegString(SoftwareHandler.SoftwareCode + ".Libs", "");
                    if (String.IsNullOrWhiteSpace(stored))
                    {
                        return null;
                    }
                    return SerializationHandler.Deserialize<SoftwareLicense>(stored.Decompress());
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// This machine's hardware id: a hash of its name, processor count, system, machine id and
        /// network adapters' addresses, as five groups of four hex digits.
        /// </summary>
        public static string GetHWID()
        {
            var facts = new StringBuilder();
            facts.Append(Environment.MachineName).Append('|').Append(Environment.ProcessorCount).Append('|').Append(Environment.OSVersion.Platform);
            try
            {
                if (File.Exists("/etc/machine-id"))
                {
                    facts.Append('|').Append(File.ReadAllText("/etc/machine-id").Trim());
                }
                else
                {
                    using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography", false))
                    {
                        facts.Append('|').Append(key == null ? "" : key.GetValue("MachineGuid") as string);
                    }
                }
            }
            catch
            {
            }
            try
            {
                var macs = NetworkInterface.GetAllNetworkInterfaces()
                    .Where(d => d.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .Select(d => d.GetPhysicalAddress().ToString())
                    .Where(d => !String.IsNullOrEmpty(d) && d.Trim('0').Length > 0)
                    .OrderBy(d => d);
                facts.Append('|').Append(String.Join(",", macs));
            }
            catch
            {
            }
            using (var sha = SHA256.Create())
            {
                var hex = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(facts.ToString()))).Replace("-", "");
                return String.Join("-", Enumerable.Range(0, 5).Select(i => hex.Substring(i * 4, 4)));
            }
        }
    }
}
