using System;
using System.Collections.Generic;
using System.Linq;

namespace SELDANOR.Common
{
    /// <summary>
    /// The libraries the product is sold and licensed in. The names are shown to the user.
    /// </summary>
    public enum ScriptLibEnum
    {
        None = 0,
        Prepress = 1,
        Imposition = 2,
        Calendars = 3,
        VDP = 4,
    }

    public class CorelScriptInfo
    {
        /// <summary>
        /// Position in the installer's list; zero or less keeps the library out of it.
        /// </summary>
        public int istallListOrder { get; set; }
        public ScriptLibEnum softwareLibID { get; set; }
        /// <summary>
        /// The library's one-symbol code: the fourth symbol of its serial numbers.
        /// </summary>
        public char softwareCode { get; set; }
        /// <summary>
        /// The script windows and dockers that this library's licence opens.
        /// </summary>
        public string[] scriptNames { get; set; }
    }

    public static class SoftwareHandler
    {
        public const string SoftwareCode = "SEL";
        public const string SoftwareName = "SELDANOR";

        /// <summary>
        /// The product's site, from the SELDANOR_SITE_URL environment variable.
        /// </summary>
        public static string URLInfoAbout
        {
            get { return Setting("SELDANOR_SITE_URL", "https://example.com/"); }
        }

        /// <summary>
        /// The licence server, from the SELDANOR_ACTIVATION_URL environment variable; unset, there
        /// is no server to ask.
        /// </summary>
        public static string activationURL
        {
            get { return Setting("SELDANOR_ACTIVATION_URL", ""); }
        }

        public static readonly List<CorelScriptInfo> CorelScriptsLibsList = new List<CorelScriptInfo>
        {
            new CorelScriptInfo { istallListOrder = 1, softwareLibID = ScriptLibEnum.Prepress, softwareCode = 'P',
                scriptNames = new[] { "AdjustOutlines", "ConvertToCurves", "ExportToJpeg", "Preflight", "ProActions", "AreaPerimeter" } },
            new CorelScriptInfo { istallListOrder = 2, softwareLibID = ScriptLibEnum.Imposition, softwareCode = 'I',
                scriptNames = new[] { "BrochureMaker", "CtpImpose" } },
            new CorelScriptInfo { istallListOrder = 3, softwareLibID = ScriptLibEnum.Calendars, softwareCode = 'C',
                scriptNames = new[] { "CalendarBlock", "CalendarFreeLayout", "CalendarLine", "CalendarsVariator" } },
            new CorelScriptInfo { istallListOrder = 4, softwareLibID = ScriptLibEnum.VDP, softwareCode = 'V',
                scriptNames = new[] { "VDP" } },
        };

        public static char GetCode(ScriptLibEnum lib)
        {
            return CorelScriptsLibsList.First(d => d.softwareLibID == lib).softwareCode;
        }

        /// <summary>
        /// The library's name from its one-symbol code; the code itself when it names none.
        /// </summary>
        public static string GetName(string libCode)
        {
            var lib = CorelScriptsLibsList.FirstOrDefault(d => d.softwareCode.ToString() == libCode);
            return lib == null ? libCode : String.Format("{0} {1}", SoftwareName, lib.softwareLibID);
        }

        /// <summary>
        /// The library that the script window or docker belongs to; None for a name no library
        /// holds.
        /// </summary>
        public static ScriptLibEnum GetLibByScript(string scriptName)
        {
            var lib = CorelScriptsLibsList.FirstOrDefault(d => d.scriptNames.Contains(scriptName));
            return lib == null ? ScriptLibEnum.None : lib.softwareLibID;
        }

        static string Setting(string name, string defaultValue)
        {
            var value = Environment.GetEnvironmentVariable(name);
            return String.IsNullOrWhiteSpace(value) ? defaultValue : value;
        }
    }
}
