/*
 * Edits calendar settings and the special-date collections: language, holiday country and region,
 * and the non-working and short working days of the chosen collection. Setting a picker writes the
 * choice into calendarSettings and rebuilds what depends on it. A country change refills the
 * regions, a region change reloads the localized texts, and a collection change rebuilds both day
 * lists. The collections and calendarSettings must be set before LoadLocalizedNames fills the
 * pickers. Day lines carry their MonthDayOriginal in Tag, so description edits go straight into
 * the collections. The first collection is treated as a base that edits in other holiday
 * collections also update.
 */
namespace SELDANOR.Controls
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Linq;
    using global::System.Windows.Forms;
    using global::SELDANOR.Controls.Editors;
    using global::SELDANOR.Scripts.Calendars;
    using global::SELDANOR.Scripts;

    [ToolboxItem(true)]
    public partial class CalendarSpecialDateCollectionManager : BaseLocalizableControl
    {
        /// <summary>
        /// Index 0 is the base collection: fillCollectionsList selects it first, and
        /// Lc_DescriptionChanged mirrors edits into it.
        /// </summary>
        [Browsable(false)]
        public List<SpecialDatesCollection> collections { get; set; }

        /// <summary>
        /// Holds the ID of the collection picked in miSelectCollection. checkCollection compares it
        /// after an unchecked cast to int.
        /// </summary>
        [Browsable(false)]
        public long activeCollection { get; set; }
        /// <summary>
        /// LoadLocalizedNames does nothing while this is null, and the picker handlers write their
        /// choices into its Value properties.
        /// </summary>
        [Browsable(false)]
        public CalendarSettings calendarSettings { get; set; }

        public CalendarSpecialDateCollectionManager()
        {
            InitializeComponent();
        }

        private void miSelectLanguage_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            calendarSettings.CurrentLanguage.Value = ((CalendarLanguage)miSelectLanguage.SelectedItem).Language;
        }

        /// <summary>
        /// Stores the country first, because fillRegionsList filters and preselects its entries
        /// using the stored HolidayCountryID.
        /// </summary>
        private void miSelectCountry_onSelectedIndexChanged(object sender, EventArgs e)
        {
            calendarSettings.HolidayCountryID.Value = ((HolidayCountry)miSelectCountry.SelectedItem).Id;
            fillRegionsList();
        }

        /// <summary>
        /// Stores the region, then reloads the localized texts. fillRegionsList fills the picker
        /// with the country's entries, one per region, so the entry's Region is read.
        /// </summary>
        private void miSelectRegion_onSelectedIndexChanged(object sender, EventArgs e)
        {
            calendarSettings.HolidayRegionID.Value = ((HolidayCountry)miSelectRegion.SelectedItem).Region.Id;
            refreshLocalization();
        }

        /// <summary>
        /// Each text is reloaded only when LocalizationFile has a translation for its
        /// StringValueID, so untranslated captions keep their current text. The twelve month
        /// templates are gated on the first one's ID. The seven day-of-week and nine special-day
        /// texts are gated on firstDayOfTheYear's ID. The arrays must hold at least 12, 7 and 9
        /// entries.
        /// </summary>
        private void refreshLocalization()
        {
            if (LocalizationFile.isHasTranslation(firstDayOfTheYear.StringValueID))
                firstDayOfTheYear.LoadLocalization();

            if (LocalizationFile.isHasTranslation(secondDayOfTheYear.StringValueID))
                secondDayOfTheYear.LoadLocalization();

            if (LocalizationFile.isHasTranslation(mondayIsFirstDayOfTheWeek.StringValueID))
                mondayIsFirstDayOfTheWeek.LoadLocalization();

            if (LocalizationFile.isHasTranslation(calendarYearAsProjectYear.StringValueID))
                calendarYearAsProjectYear.LoadLocalization();

            if (LocalizationFile.isHasTranslation(useNonWorkingDaysPatterns.StringValueID))
                useNonWorkingDaysPatterns.LoadLocalization();

            if (LocalizationFile.isHasTranslation(nonWorkingDayMark.StringValueID))
                nonWorkingDayMark.LoadLocalization();

            if (LocalizationFile.isHasTranslation(shortWeekendMark.StringValueID))
                shortWeekendMark.LoadLocalization();

            if (LocalizationFile.isHasTranslation(monthTitleTemplateArray[0].StringValueID))
            {
                for (int i = 0; i < 12; i++)
                    monthTitleTemplateArray[i].LoadLocalization();
            }
            if (LocalizationFile.isHasTranslation(firstDayOfTheYear.StringValueID))
            {
                for (int i = 0; i < 7; i++)
                    dayOfWeekTemplateArray[i].LoadLocalization();
            }
            if (LocalizationFile.isHasTranslation(firstDayOfTheYear.StringValueID))
            {
                for (int i = 0; i < 9; i++)
                    specialDaysDescriptionsArray[i].LoadLocalization();
            }
            // The template labels are checked for null before their IDs are read.
            if (calendarMonthTemplate.lblCaption != null && LocalizationFile.isHasTranslation(calendarMonthTemplate.lblCaption.StringValueID))
                calendarMonthTemplate.lblCaption.LoadLocalization();
            if (calendarYearTemplate.lblTitle != null && LocalizationFile.isHasTranslation(calendarYearTemplate.lblTitle.StringValueID))
                calendarYearTemplate.lblTitle.LoadLocalization();
            if (LocalizationFile.isHasTranslation(monthTitleFormat.StringValueID))
                monthTitleFormat.LoadLocalization();
            if (LocalizationFile.isHasTranslation(reportContent.StringValueID))
                reportContent.LoadLocalization();
            // consoleLogLanguage is reloaded here but not in LoadLocalizedNames.
            if (LocalizationFile.isHasTranslation(consoleLogLanguage.StringValueID))
                consoleLogLanguage.LoadLocalization();
            if (LocalizationFile.isHasTranslation(sameMonthFormat.StringValueID))
                sameMonthFormat.LoadLocalization();
            if (LocalizationFile.isHasTranslation(startEndDatesFormat.StringValueID))
                startEndDatesFormat.LoadLocalization();
        }

        /// <summary>
        /// activeCollection is set before both lists are rebuilt from the newly selected
        /// collection.
        /// </summary>
        private void miSelectCollection_onSelectedIndexChanged(object sender, EventArgs e)
        {
            activeCollection = ((SpecialDatesCollection)miSelectCollection.SelectedItem).ID;
            refreshNonWorkingDaysList();
            refreshShortWorkingDaysList();
        }

        /// <summary>
        /// The chosen day is removed from the selected collection. The rebuild then clears and
        /// refills all four add and remove pickers, so the removed day leaves the picker too.
        /// </summary>
        private void miRemoveNonWorkingDay_onSelectedIndexChanged(object sender, EventArgs e)
        {
            ((SpecialDatesCollection)miSelectCollection.SelectedItem).removeNonWorkingDay((MonthDayOriginal)miRemoveNonWorkingDay.SelectedItem);
            refreshNonWorkingDaysList();
        }

        private void miRemoveShortWorkingDays_onSelectedIndexChanged(object sender, EventArgs e)
        {
            ((SpecialDatesCollection)miSelectCollection.SelectedItem).removeShortDay((MonthDayOriginal)miRemoveShortWorkingDays.SelectedItem);
            refreshShortWorkingDaysList();
        }

        /// <summary>
        /// Adds the picked month entry as a non-working day and rebuilds the list. Setting
        /// SelectedIndex to -1 afterwards clears the picker, so the same month can be picked again.
        /// </summary>
        private void miAddNonWorkingDay_onSelectedIndexChanged(object sender, EventArgs e)
        {
            ((SpecialDatesCollection)miSelectCollection.SelectedItem).addNonWorkingDay((MonthDayOriginal)miAddNonWorkingDay.SelectedItem);
            refreshNonWorkingDaysList();
            miAddNonWorkingDay.SelectedIndex = -1;
        }

        private void miAddShortWorkingDays_onSelectedIndexChanged(object sender, EventArgs e)
        {
            ((SpecialDatesCollection)miSelectCollection.SelectedItem).addShortDay((MonthDayOriginal)miAddShortWorkingDays.SelectedItem);
            refreshShortWorkingDaysList();
            miAddShortWorkingDays.SelectedIndex = -1;
        }

        /// <summary>
        /// Edits the line's own date in the selected collection in every case. For a HOLIDAY
        /// collection other than the base at index 0, the base collection is updated as well. When
        /// pi differs from the collection's first free day by day, month or year, the base
        /// description is changed through a new MonthDayOriginal built with pi.Month - 1. For
        /// example, pi with Month 5 and Day 9 is passed as (4, 9, Year). When pi is that first day,
        /// the base entry with the same day and month gets the text instead.
        /// </summary>
        private void Lc_DescriptionChanged(object sender, EventArgs e)
        {
            ListEditorLineString lc = (ListEditorLineString)sender;
            MonthDayOriginal pi = (MonthDayOriginal)lc.Tag;
            SpecialDatesCollection curCollection = (SpecialDatesCollection)miSelectCollection.SelectedItem;
            // IndexOf gives -1 for a collection missing from the list, and -1 also passes the
            // check below.
            int collectionIndex = collections.IndexOf(curCollection);
            if (collectionIndex != 0)
            {
                switch (curCollection.Comment)
                {
                    case "HOLIDAY":
                        // FreeDayDates[0] exists here because the edited line was built from this
                        // list.
                        if (curCollection.FreeDayDates[0].Day != pi.Day || curCollection.FreeDayDates[0].Month != pi.Month || curCollection.FreeDayDates[0].Year != pi.Year)
                            collections[0].ModifyNonWorkingDayDescription(new MonthDayOriginal(pi.Month - 1, pi.Day, pi.Year), lc.LineValue);
                        else
                        {
                            // Matches on day and month only, ignoring the year. The match, when
                            // one is found, takes the description; pi stays the line's own date.
                            MonthDayOriginal basePi = collections[0].FreeDayDates.Find(delegate (MonthDayOriginal mpi)
                            {
                                return pi.Day == mpi.Day && pi.Month == mpi.Month;
                            });
                            if (basePi != null)
                            {
                                basePi.Description = lc.LineValue;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            curCollection.ModifyNonWorkingDayDescription(pi, lc.LineValue);
        }

        /// <summary>
        /// A short working day line's Tag holds the collection's own short day, which takes the edit.
        /// </summary>
        private void Lc_ShortDayDescriptionChanged(object sender, EventArgs e)
        {
            ListEditorLineString lc = (ListEditorLineString)sender;
            ((MonthDayOriginal)lc.Tag).Description = lc.LineValue;
        }

        /// <summary>
        /// Clears this container and all four pickers, then refills the pickers from the selected
        /// collection and the month list before building one line per free day. Each line's row
        /// follows the same (Height + 4) * i + 4 rule.
        /// </summary>
        private void refreshNonWorkingDaysList()
        {
            nonWorkingDaysContainer.Controls.Clear();
            miRemoveNonWorkingDay.ClearItems();
            miRemoveShortWorkingDays.ClearItems();
            miAddNonWorkingDay.ClearItems();
            miAddShortWorkingDays.ClearItems();
            miRemoveNonWorkingDay.AddItems(((SpecialDatesCollection)miSelectCollection.SelectedItem).FreeDayDates, true);
            miRemoveShortWorkingDays.AddItems(((SpecialDatesCollection)miSelectCollection.SelectedItem).ShortDayDates, true);
            miAddNonWorkingDay.AddItems(LocalizationFile.months, true);
            miAddShortWorkingDays.AddItems(LocalizationFile.months, true);
            for (int i = 0; i < ((SpecialDatesCollection)miSelectCollection.SelectedItem).FreeDayDates.Count; i++)
            {
                var lc = new ListEditorLineString();
                lc.Location = new System.Drawing.Point(4, (lc.Height + 4) * i + 4);
                nonWorkingDaysContainer.Controls.Add(lc);
                lc.HideClass();
                lc.HideReset();
                // Text reads "<month caption>, <day>: <description>", with the caption looked up
                // in LocalizationFile.months by CalendarMonthOriginalIndex. A date on day 7 with
                // description "X" shows as "<caption>, 7: X".
                lc.LineValue = LocalizationFile.months[((SpecialDatesCollection)miSelectCollection.SelectedItem).FreeDayDates[i].CalendarMonthOriginalIndex].Caption + ", " + ((SpecialDatesCollection)miSelectCollection.SelectedItem).FreeDayDates[i].Day.ToString() + ": " + ((SpecialDatesCollection)miSelectCollection.SelectedItem).FreeDayDates[i].Description;
                lc.LabelDescription = String.Empty;
                lc.DescriptionChanged += Lc_DescriptionChanged;
                // Tag holds the collection's own MonthDayOriginal, which Lc_DescriptionChanged
                // reads back as pi.
                lc.Tag = ((SpecialDatesCollection)miSelectCollection.SelectedItem).FreeDayDates[i];
            }
        }

        /// <summary>
        /// Refills the same four pickers as refreshNonWorkingDaysList, so either rebuild alone
        /// leaves them consistent with the selected collection.
        /// </summary>
        private void refreshShortWorkingDaysList()
        {
            shortWorkingDaysContainer.Controls.Clear();
            miRemoveNonWorkingDay.ClearItems();
            miRemoveShortWorkingDays.ClearItems();
            miAddNonWorkingDay.ClearItems();
            miAddShortWorkingDays.ClearItems();
            miRemoveNonWorkingDay.AddItems(((SpecialDatesCollection)miSelectCollection.SelectedItem).FreeDayDates, true);
            miRemoveShortWorkingDays.AddItems(((SpecialDatesCollection)miSelectCollection.SelectedItem).ShortDayDates, true);
            miAddNonWorkingDay.AddItems(LocalizationFile.months, true);
            miAddShortWorkingDays.AddItems(LocalizationFile.months, true);
            for (int i = 0; i < ((SpecialDatesCollection)miSelectCollection.SelectedItem).ShortDayDates.Count; i++)
            {
                var lc = new ListEditorLineString();
                lc.Location = new System.Drawing.Point(4, (lc.Height + 4) * i + 4);
                shortWorkingDaysContainer.Controls.Add(lc);
                lc.HideClass();
                lc.HideReset();
                lc.LineValue = LocalizationFile.months[((SpecialDatesCollection)miSelectCollection.SelectedItem).ShortDayDates[i].CalendarMonthOriginalIndex].Caption + ", " + ((SpecialDatesCollection)miSelectCollection.SelectedItem).ShortDayDates[i].Day.ToString() + ": " + ((SpecialDatesCollection)miSelectCollection.SelectedItem).ShortDayDates[i].Description;
                lc.LabelDescription = String.Empty;
                lc.DescriptionChanged += Lc_ShortDayDescriptionChanged;
                lc.Tag = ((SpecialDatesCollection)miSelectCollection.SelectedItem).ShortDayDates[i];
            }
        }

        /// <summary>
        /// Reloads the texts first, then fills the pickers in dependency order: language, country,
        /// regions of that country, region, collections, and finally both day lists, which read the
        /// selected collection. The option to use the calendar year as the project year is hidden
        /// when there is only one collection.
        /// </summary>
        public override void LoadLocalizedNames()
        {
            if (calendarSettings == null)
                return;

            if (LocalizationFile.isHasTranslation(firstDayOfTheYear.StringValueID))
                firstDayOfTheYear.LoadLocalization();

            if (LocalizationFile.isHasTranslation(secondDayOfTheYear.StringValueID))
                secondDayOfTheYear.LoadLocalization();

            if (LocalizationFile.isHasTranslation(mondayIsFirstDayOfTheWeek.StringValueID))
                mondayIsFirstDayOfTheWeek.LoadLocalization();

            if (LocalizationFile.isHasTranslation(calendarYearAsProjectYear.StringValueID))
                calendarYearAsProjectYear.LoadLocalization();

            if (LocalizationFile.isHasTranslation(useNonWorkingDaysPatterns.StringValueID))
                useNonWorkingDaysPatterns.LoadLocalization();

            if (LocalizationFile.isHasTranslation(nonWorkingDayMark.StringValueID))
                nonWorkingDayMark.LoadLocalization();

            if (LocalizationFile.isHasTranslation(shortWeekendMark.StringValueID))
                shortWeekendMark.LoadLocalization();

            if (LocalizationFile.isHasTranslation(monthTitleTemplateArray[0].StringValueID))
            {
                for (int i = 0; i < 12; i++)
                    monthTitleTemplateArray[i].LoadLocalization();
            }
            if (LocalizationFile.isHasTranslation(firstDayOfTheYear.StringValueID))
            {
                for (int i = 0; i < 7; i++)
                    dayOfWeekTemplateArray[i].LoadLocalization();
            }
            if (LocalizationFile.isHasTranslation(firstDayOfTheYear.StringValueID))
            {
                for (int i = 0; i < 9; i++)
                    specialDaysDescriptionsArray[i].LoadLocalization();
            }
            if (calendarMonthTemplate.lblCaption != null && LocalizationFile.isHasTranslation(calendarMonthTemplate.lblCaption.StringValueID))
                calendarMonthTemplate.lblCaption.LoadLocalization();
            if (calendarYearTemplate.lblTitle != null && LocalizationFile.isHasTranslation(calendarYearTemplate.lblTitle.StringValueID))
                calendarYearTemplate.lblTitle.LoadLocalization();
            if (LocalizationFile.isHasTranslation(monthTitleFormat.StringValueID))
                monthTitleFormat.LoadLocalization();
            if (LocalizationFile.isHasTranslation(reportContent.StringValueID))
                reportContent.LoadLocalization();
            if (LocalizationFile.isHasTranslation(sameMonthFormat.StringValueID))
                sameMonthFormat.LoadLocalization();
            if (LocalizationFile.isHasTranslation(startEndDatesFormat.StringValueID))
                startEndDatesFormat.LoadLocalization();
            miSelectLanguage.ClearItems();
            miSelectLanguage.AddItems(CalendarLanguage.Languages, true);
            // Find gives null when no language matches the stored one, which leaves nothing
            // selected.
            miSelectLanguage.SelectedItem = CalendarLanguage.Languages.Find(x => x.Language == calendarSettings.CurrentLanguage.Value);
            miSelectCountry.ClearItems();
            // Only countries with an Id below 10 are offered.
            miSelectCountry.AddItems(HolidayCountry.Countries.FindAll(x => x.Id < 10), true);
            miSelectCountry.SelectedItem = HolidayCountry.Countries.Find(x => x.Id == calendarSettings.HolidayCountryID.Value);
            fillRegionsList();
            // A region entry is matched by comparing its Region.Name with the stored region value
            // as a string. FirstOrDefault gives null when nothing matches.
            miSelectRegion.SelectedItem = HolidayCountry.Countries.FindAll(x => x.Id == calendarSettings.HolidayCountryID.Value && x.Region.Name == calendarSettings.HolidayRegionID.Value.ToString()).FirstOrDefault();
            fillCollectionsList();
            refreshNonWorkingDaysList();
            refreshShortWorkingDaysList();
            if (collections.Count == 1)
                calendarYearAsProjectYear.Visible = false;
        }

        /// <summary>
        /// HolidayCountry.Countries holds one entry per country and region, so the entries sharing
        /// the stored country Id make up its region list.
        /// </summary>
        private void fillRegionsList()
        {
            miSelectRegion.ClearItems();
            miSelectRegion.AddItems(HolidayCountry.Countries.FindAll(x => x.Id == calendarSettings.HolidayCountryID.Value), true);
            miSelectRegion.SelectedItem = HolidayCountry.Countries.FindAll(x => x.Id == calendarSettings.HolidayCountryID.Value && x.Region.Name == calendarSettings.HolidayRegionID.Value.ToString()).FirstOrDefault();
        }
        /// <summary>
        /// Always selects collections[0]. An empty list throws here.
        /// </summary>
        private void fillCollectionsList()
        {
            miSelectCollection.ClearItems();
            miSelectCollection.AddItems(collections, true);
            miSelectCollection.SelectedItem = collections[0];
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// With an unchecked cast, an activeCollection beyond the int range wraps before the
        /// comparison.
        /// </summary>
        private bool checkCollection(SpecialDatesCollection c) => c.ID == (int)activeCollection;
        private bool checkCurrentHolidayCountry(HolidayCountry c) => c.Id == calendarSettings.HolidayCountryID.Value;
        private bool checkDefaultCollection(SpecialDatesCollection c) => c.IsDefault;
    }
}
