using System.Collections.Generic;
using System.Linq;
using SELDANOR.Common.Astronomy;

namespace SELDANOR.Scripts.Calendars
{
    [global::System.ComponentModel.LicenseProviderAttribute(typeof(ScriptsLicenseProvider))]
    public class CalendarSettings : SELDANOR.Common.BaseClonableClass, System.ComponentModel.INotifyPropertyChanged
    {
        private SELDANOR.Common.ProjectSupportingSettings _blockPSS = null;
        private SELDANOR.Common.ProjectSupportingSettings _linePSS = null;
        private SELDANOR.Common.ProjectSupportingSettings _freePSS = null;
        private List<CalendarLanguage> _languages = null;
        private List<SELDANOR.Scripts.SpecialDatesCollection> _specialDates = null;

        public SELDANOR.Common.ProjectSupportingSettings blockPSS { get { return _blockPSS; } set { _blockPSS = value; } }
        public SELDANOR.Common.ProjectSupportingSettings linePSS { get { return _linePSS; } set { _linePSS = value; } }
        public SELDANOR.Common.ProjectSupportingSettings freePSS { get { return _freePSS; } set { _freePSS = value; } }

        public List<SELDANOR.Scripts.Calendars.CalendarLanguage> languages { get { return _languages; } set { _languages = value; } }
        public List<SELDANOR.Scripts.SpecialDatesCollection> specialDates { get { return _specialDates; } set { _specialDates = value; } }

        

        public List<SELDANOR.Scripts.HolidayCountry> sdCountriesList = new List<HolidayCountry>();

        private SELDANOR.Common.UnitsEnum _widthDisplayUnits;
        private SELDANOR.Common.Astronomy.GeoPosition _geoPosition = null;
        private long _defaultLanguageID;
        private List<CalendarSymbolFont> _symbolFonts = null;

        public SELDANOR.Common.UnitsEnum WidthDisplayUnits { get { return _widthDisplayUnits; } set { _widthDisplayUnits = value; } }

        public SELDANOR.Common.Astronomy.GeoPosition geoPosition { get { return _geoPosition; } set { _geoPosition = value; } }

        public long defaultLanguageID { get { return _defaultLanguageID; } set { _defaultLanguageID = value; } }
        public List<CalendarSymbolFont> symbolFonts { get { return _symbolFonts; } set { _symbolFonts = value; } }

        /// <summary>
        /// The place the free-layout objects' sun and moon are reckoned for, read from
        /// geoPosition; with no position set, latitude and longitude 0 in the computer's time zone.
        /// </summary>
        public double Latitude { get { return geoPosition == null ? 0 : geoPosition.Latitude; } }
        public double Longitude { get { return geoPosition == null ? 0 : geoPosition.Longitude; } }
        public string TimeZoneID { get { return geoPosition == null ? null : geoPosition.TimeZoneID; } }
        public double AstPointLatitude { get { return Latitude; } }
        public double AstPointLongitude { get { return Longitude; } }
        public double AstPointElevation { get { return geoPosition == null ? 0 : geoPosition.Elevation; } }

        /// <summary>
        /// Whether times show their units ("4h 14m") and in long words ("4 hours, 14 minutes").
        /// </summary>
        public bool ShowTimeMeasureText { get; set; }
        public bool LongTimeMeasureText { get; set; }

        /// <summary>
        /// The free-layout window: the kept place its pages show where none of their own was
        /// chosen, and whether it keeps its place data to itself (it then hides where the project
        /// is saved).
        /// </summary>
        public int AreaEditorPreset { get; set; }
        public bool AreaEditorTogglePersistentForm { get; set; }

        public CalendarSettings()
            : base()
        {
        }

        #region Line calendar and colour variator
        private List<CalendarLineProject> _calendarProject = new List<CalendarLineProject>();
        private List<CalendarDesignItem> _blockDesigns = new List<CalendarDesignItem>();
        private bool _horSelect;
        private string _selectedPreset;
        private bool _variatorActive;

        /// <summary>
        /// The line calendar projects, in the order of the window's tabs.
        /// </summary>
        public List<CalendarLineProject> CalendarProject { get { return _calendarProject; } set { _calendarProject = value; } }

        /// <summary>
        /// The designs a line calendar side can be drawn in.
        /// </summary>
        public List<CalendarDesignItem> BlockDesigns { get { return _blockDesigns; } set { _blockDesigns = value; } }

        /// <summary>
        /// True: the window keeps the design choices it shows and does not take the stored ones.
        /// </summary>
        public bool HorSelect { get { return _horSelect; } set { _horSelect = value; } }

        /// <summary>
        /// The name of the group of elements last chosen in the line calendar window.
        /// </summary>
        public string SelectedPreset
        {
            get { return _selectedPreset; }
            set
            {
                _selectedPreset = value;
                PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs("SelectedPreset"));
            }
        }

        /// <summary>
        /// True while the colour variator window works with these settings.
        /// </summary>
        public bool VariatorActive { get { return _variatorActive; } set { _variatorActive = value; } }

        /// <summary>
        /// The folder of the platform's calendar projects in the user's data folder, ending in a
        /// separator; the line calendar and the free-layout month blocks keep theirs there.
        /// </summary>
        public string ProjectsDirAbsoulte(SELDANOR.Scripts.Libs.RMExportPlatform platform)
        {
            return System.IO.Path.Combine(SELDANOR.Common.AppGlobal.CustomDataFolder, "Calendars", platform.ToString()) + System.IO.Path.DirectorySeparatorChar;
        }
        #endregion

        /// <summary>
        /// Raised when a setting that the calendars are built from changed.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Reads the embedded languages.xml twice: once for its metadata (the interface language)
        /// and once for the language list itself.
        /// </summary>
        public void LoadDefaultLanguages()
        {
            SELDANOR.Metadata md = SELDANOR.Metadata.LoadFromAssembly(System.Reflection.Assembly.GetExecutingAssembly(), "SELDANOR.Scripts.Calendars.Helpers.languages.xml");

            SELDANOR.Common.SupportedLanguagesEnum currLanguage = (SELDANOR.Common.SupportedLanguagesEnum)md.lingvo;

            languages = SELDANOR.Core.DataManager<List<CalendarLanguage>>.LoadFromStream(System.Reflection.Assembly.GetExecutingAssembly(), "SELDANOR.Scripts.Calendars.Helpers.languages.xml");

            // For English, the active flags are kept exactly as stored in the file.
            if (currLanguage != SELDANOR.Common.SupportedLanguagesEnum.Английский)
            {
                // First throws InvalidOperationException if no language is active, or if none
                // matches currLanguage. Deactivating before activating leaves the matching
                // language active even when it was already the active one.
                CalendarLanguage def = languages.First(d => d.active == true);

                def.active = false;

                def = languages.First(d => d.ReferenceLanguage == currLanguage);

                def.active = true;
            }
        }

        /// <summary>
        /// A languageId of -1 asks for the active language; any other value is matched by id. The
        /// list is loaded on first use. Lookup order is the requested or active language, then
        /// Metadata.LingvoCodeID, then English. The result is null if even English is absent.
        /// </summary>
        public CalendarLanguage getLanguage(long languageId = -1)
        {
            if (languages == null)
            {
                LoadDefaultLanguages();
            }

            SELDANOR.Scripts.Calendars.CalendarLanguage lang;

            if (languageId == -1)
            {
                // SingleOrDefault throws InvalidOperationException if more than one language is
                // marked active.
                lang = languages.SingleOrDefault(l => l.active == true);
            }
            else
            {
                lang = languages.SingleOrDefault(l => l.id ==
                    languageId);
            }

            if (lang != null)
            {
                return lang;
            }

            SELDANOR.Common.SupportedLanguagesEnum defaultLanguage = (SELDANOR.Common.SupportedLanguagesEnum)SELDANOR.Metadata.LingvoCodeID;

            // Not_Defined falls straight back to English.
            if (defaultLanguage == SELDANOR.Common.SupportedLanguagesEnum.Not_Defined)
            {
                lang = languages.SingleOrDefault(l => l.ReferenceLanguage == SELDANOR.Common.SupportedLanguagesEnum.Английский);
            }
            else
            {
                lang = languages.SingleOrDefault(l => l.ReferenceLanguage == defaultLanguage);

                if (lang == null)
                {
                    lang = languages.SingleOrDefault(l => l.ReferenceLanguage == SELDANOR.Common.SupportedLanguagesEnum.Английский);
                }
            }

            return lang;
        }

    }
}
