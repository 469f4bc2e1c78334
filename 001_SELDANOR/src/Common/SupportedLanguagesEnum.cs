using System.Collections.Generic;

namespace SELDANOR.Common
{
    /// <summary>
    /// Interface languages. The names are shown to the user (upper-cased on the installer's
    /// language buttons) and are what the installer's command line accepts.
    /// </summary>
    public enum SupportedLanguagesEnum
    {
        Not_Defined = -1,
        NONE = 0,
        Английский = 1,
        Русский = 2,
    }

    public static class GlobalizationHandler
    {
        /// <summary>
        /// Each language with its name in that language, in the order the installer offers them.
        /// </summary>
        public static readonly List<KeyValuePair<SupportedLanguagesEnum, string>> SupportedLanguages = new List<KeyValuePair<SupportedLanguagesEnum, string>>
        {
            new KeyValuePair<SupportedLanguagesEnum, string>(SupportedLanguagesEnum.NONE, ""),
            new KeyValuePair<SupportedLanguagesEnum, string>(SupportedLanguagesEnum.Английский, "English"),
            new KeyValuePair<SupportedLanguagesEnum, string>(SupportedLanguagesEnum.Русский, "Русский"),
        };
    }
}
