using System.Collections.Generic;

namespace SELDANOR.Common.Install
{
    public enum ActivationModeEnum
    {
        FullActivation,
        TrialActivation,
        RefreshLicenses,
        Deactivation,
    }

    public enum ActivationResultEnum
    {
        Error,
        TrialLicenseInstalled,
        TrialLicenseRefreshed,
        FullLicenseInstalled,
        FullLicenseRefreshed,
        Deactivated,
    }

    /// <summary>
    /// A library on the licence steps: its status, whether it is chosen, the serial typed for it.
    /// </summary>
    public class ScriptLibActivationInfo
    {
        public ScriptLibEnum scriptLibEnumID { get; set; }
        public LibLicenseStatus licenseStatus { get; set; }
        public bool selected { get; set; }
        public string newSerialNumber { get; set; }
    }

    /// <summary>
    /// What the installer posts to the licence server (serialized, compressed, as form field
    /// requestsList).
    /// </summary>
    public class SoftwareActivationRequestListUnited
    {
        public ActivationModeEnum mode { get; set; }
        public string softwareCode { get; set; }
        public string encodedHWID { get; set; }
        public SupportedLanguagesEnum language { get; set; }
        public List<SoftwareActivationRequestUnited> items { get; set; }

        public SoftwareActivationRequestListUnited()
        {
            items = new List<SoftwareActivationRequestUnited>();
        }
    }

    public class SoftwareActivationRequestUnited
    {
        public string softwareLibCode { get; set; }
        public string encodedSerialNumber { get; set; }
    }

    /// <summary>
    /// The licence server's answer (serialized, not compressed). With errorMessage set the request
    /// was refused and nothing is stored; otherwise compressedLicense (a SoftwareLicense) is
    /// stored and each item's result shown.
    /// </summary>
    public class SoftwareActivationResponseListUnited
    {
        public string errorMessage { get; set; }
        public string infoMessage { get; set; }
        public string compressedLicense { get; set; }
        public List<SoftwareActivationResponseUnited> items { get; set; }

        public SoftwareActivationResponseListUnited()
        {
            items = new List<SoftwareActivationResponseUnited>();
        }
    }

    public class SoftwareActivationResponseUnited
    {
        public string softwareLibCode { get; set; }
        public ActivationResultEnum result { get; set; }
        public string dscr { get; set; }
    }
}
