using System.Linq;

namespace SELDANOR.Scripts.Calendars
{
    [global::System.ComponentModel.LicenseProviderAttribute(typeof(ScriptsLicenseProvider))]
    public class CalendarLanguage: SELDANOR.Common.BaseIdNameActiveClass
    {
        private SELDANOR.Common.FullShortVariant[] _months = null;
        private SELDANOR.Common.FullShortVariant[] _weekdays = null;
        private SELDANOR.Common.FullShortVariant[] _zodiaks = null;
        private SELDANOR.Common.FullShortVariant[] _moonPhases = null;
        private SELDANOR.Common.FullShortVariant _wordWeek = null;

        public SELDANOR.Common.FullShortVariant[] months { get { return _months; } set { _months = value; } }
        public SELDANOR.Common.FullShortVariant[] weekdays { get { return _weekdays; } set { _weekdays = value; } }
        public SELDANOR.Common.FullShortVariant[] zodiaks { get { return _zodiaks; } set { _zodiaks = value; } }

        public SELDANOR.Common.FullShortVariant[] moonPhases { get { return _moonPhases; } set { _moonPhases = value; } }

        public SELDANOR.Common.FullShortVariant wordWeek { get { return _wordWeek; } set { _wordWeek = value; } }

        public long id { get { return Id; } set { Id = value; } }

        public bool active { get { return Active; } set { Active = value; } }

        /// <summary>
        /// The interface language this calendar language goes with.
        /// </summary>
        public SELDANOR.Common.SupportedLanguagesEnum ReferenceLanguage { get; set; }

        /// <summary>
        /// The full names of the weekdays, Monday first.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string[] longWeekNames { get { return weekdays.Select(w => w.name).ToArray(); } }

        /// <summary>
        /// The language's short name, its key in the lists of values.
        /// </summary>
        public string abbr { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public string fullName { get { return Name; } }

        /// <summary>
        /// Whether the language has a name for the week's number (its word for the week).
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool useWeekNoName { get { return wordWeek != null && !string.IsNullOrEmpty(wordWeek.name); } }

        /// <summary>
        /// Whether the texts of the calendar language given are written with this language's.
        /// </summary>
        public bool isScriptUsed(long languageID)
        {
            return id == languageID;
        }

        /// <summary>
        /// The name of the week's number for the calendar language given: this language's word
        /// for the week.
        /// </summary>
        public string getWeekNoName(long languageID)
        {
            return wordWeek.name;
        }

        /// <summary>
        /// When a month has no abbreviation, gives the records abbreviations from the first
        /// letters of their names.
        /// </summary>
        public void AddEmptyRecs()
        {
            // Months, weekdays, zodiaks, moonPhases and wordWeek must all be non-null, or this
            // method throws NullReferenceException.
            int arrLength = months.Length;

            bool hasEmpties = months.Any(fsv => fsv.abbr == "");

            if (hasEmpties == false)
                return;

            for (int i = 0; i < arrLength; i++)
            {
                // The abbreviation is the first two characters of the name, or the whole name when
                // it is one character long: "January" gives "Ja", "X" gives "X". An empty name
                // makes Substring(0, 1) throw ArgumentOutOfRangeException.
                months[i].abbr = months[i].name.Substring(0, (months[i].name.Length >= 2) ? 2 : 1);
            }


            arrLength = weekdays.Length;
            for (int i = 0; i < arrLength; i++)
            {
                weekdays[i].abbr = weekdays[i].name.Substring(0, (weekdays[i].name.Length >= 2) ? 2 : 1);
            }


            arrLength = zodiaks.Length;
            for (int i = 0; i < arrLength; i++)
            {
                zodiaks[i].abbr = zodiaks[i].name.Substring(0, (zodiaks[i].name.Length >= 2) ? 2 : 1);
            }

            arrLength = moonPhases.Length;
            for (int i = 0; i < arrLength; i++)
            {
                moonPhases[i].abbr = moonPhases[i].name.Substring(0, (moonPhases[i].name.Length >= 2) ? 2 : 1);
            }

            // wordWeek is a single record, not an array, but follows the same two-or-one character
            // rule.
            wordWeek.abbr = wordWeek.name.Substring(0, (wordWeek.name.Length >= 2) ? 2 : 1);
        }
    }
}
