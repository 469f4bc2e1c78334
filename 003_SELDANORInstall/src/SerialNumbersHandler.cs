using System;
using System.Linq;

namespace SELDANOR.Common.Install
{
    /// <summary>
    /// The form of a serial number: the software code, the library's one-symbol code, then
    /// letters or digits up to SerialNumberSymbolsCount symbols, typed in groups split by
    /// SerialNumberSeparator. Whether a serial is sold and valid only the licence server knows.
    /// </summary>
    public static class SerialNumbersHandler
    {
        public const int SerialNumberSymbolsCount = 16;
        public const char SerialNumberSeparator = '-';

        /// <summary>
        /// True when the serial (separators and spaces left out) has the software's and the
        /// library's codes and the right count of letters and digits.
        /// </summary>
        public static bool IsValidSoftwareLibSN(string softwareCode, string softwareLibCode, string serialNumber)
        {
            if (String.IsNullOrWhiteSpace(serialNumber))
            {
                return false;
            }
            var sn = serialNumber.Replace(" ", "").Replace(SerialNumberSeparator.ToString(), "").ToUpper();
            return sn.Length == SerialNumberSymbolsCount
                && sn.StartsWith((softwareCode + softwareLibCode).ToUpper())
                && sn.All(c => (c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z'));
        }
    }
}
