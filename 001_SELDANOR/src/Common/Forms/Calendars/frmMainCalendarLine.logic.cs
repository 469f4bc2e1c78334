/*
 * Backs the calendar line main form. The constructor stores the calendar settings and builds the
 * logic. ReadSettings restores the shown side and, when HorSelect is false, sets the combos from
 * that side's design variables. Closing the form writes each side choice back and saves every
 * project. Resize, language and design-load handlers re-lay out, relocalize and redraw the
 * controls from the same Settings and CurrentSide. Most handlers log a failure and then rethrow it
 * as a plain Exception that carries only the message.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using SELDANOR.Common.Extensions;
using SELDANOR.Scripts.Calendars;
using SELDANOR.Common.Providers;
using SELDANOR.Scripts;
using SELDANOR.Common.Logging;

namespace SELDANOR.Common.Forms.Calendars
{
	public partial class frmMainCalendarLine : frmBaseScriptMainForm
	{
		#region Constructor
		/// <summary>
		/// Options is assigned before InitializeLogic runs, and the form is marked expanded only
		/// after the logic is built.
		/// </summary>
		public frmMainCalendarLine(BaseScript _script, CalendarSettings settings, CommonScriptsSettings commonSettings)
			: base(_script, commonSettings, "")
		{
			Options = settings;

			InitializeLogic();

            IsExpanded = true;
		}
        #endregion 

		#region Loadings & Savings

		public override void LoadLocalizedStrings()
		{
			base.LoadLocalizedStrings();

			#region Форма
			this.btnCancel.Text = CurrentRM.GetString("Cancel");

			this.btnProcess.Text = CurrentRM.GetString("btnProcess");
			#endregion

			#region Вкладка главная
			this.tabMainData.Text = CurrentRM.GetString("CommonProperties");
			#endregion
		}

		protected override void ReadSettings()
		{
			base.ReadSettings();
			try
			{
				// Only the first project's stored SidesIndex is read here. An index at or past
				// Sides.Count leaves CurrentSide as it was: with 3 sides, an index of 3 is
				// ignored.
				if ((Settings.CalendarProject[0] as CalendarLineProject).SidesIndex < (Settings.CalendarProject[0] as CalendarLineProject).Sides.Count)
					CurrentSide = (Settings.CalendarProject[0] as CalendarLineProject).Sides[(Settings.CalendarProject[0] as CalendarLineProject).SidesIndex];

                // When any block design exists, the main tab is brought to the front.
                if (Settings.BlockDesigns.Count > 0)
                    blockTabControl1.SelectedTab = tabMainData;

                // When HorSelect is false, the combos take their values from the stored design
                // variables rather than from the current control state.
                if (!Settings.HorSelect)
					InitSelectionToLast();
			}
			catch (Exception exc)
			{
				FileLogger.LogError(exc);
				// Logging first keeps the full exception in the log, because callers receive only
				// a new Exception with the same message.
				throw new Exception(exc.Message);
			}
		}
		#endregion

		#region Important Events (AddCalendarProject, UpdateOption...)
		/// <summary>
		/// Removing the handler before adding it keeps a single subscription to PropertyChanged,
		/// however many times the language changes. The method always returns true unless it
		/// throws.
		/// </summary>
		private bool OnCalendarLanguageChanged(CalendarLanguage language)
		{
			try
			{
				LoadLocalizedStrings();
				Settings.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(main_PropertyChanged);
				Settings.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(main_PropertyChanged);
			}
			catch (Exception exc)
			{
				FileLogger.LogError(exc);
				throw new Exception(exc.Message);
			}
			return true;
		}
		#endregion

		#region События формы

		/// <summary>
		/// Errors here are logged and not rethrown, so the form still closes.
		/// </summary>
		private void frmMainCalendarLine_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// What ReadSettings reads back: the side shown and its choices, kept in each project's file.
				CalendarLineProject project = Settings.CalendarProject[this.tabContent.SelectedIndex];
				if (CurrentSide != null)
				{
					// The side's variables are stored before its index is taken, so the saved
					// project holds both.
					StoreDesignVariables();
					project.SidesIndex = project.Sides.IndexOf(CurrentSide);
				}
				// Every project is saved, even when no side is current.
				foreach (CalendarLineProject calendarProject in Settings.CalendarProject)
					calendarProject.Save();
			}
			catch (Exception exc)
			{
				FileLogger.LogError(exc);
			}
		}

		/// <summary>
		/// Once resizing ends, the combos and element boxes are re-laid out first and the sketch is
		/// then redrawn with false.
		/// </summary>
		private void frmMainCalendarLine_ResizeEnd(object sender, EventArgs e)
		{
			try
			{
				LayoutDesignCombos();
				LayoutElementBoxes();
				LoadCurrentCalendarSketch(false);
			}
			catch (Exception exc)
			{
				FileLogger.LogError(exc);
				throw new Exception(exc.Message);
			}
		}
		#endregion

		private void InitSelectionToLast()
		{
            // The variables come from the current side of the project on the selected content tab.
            DesignVariables designVariables = Settings.CalendarProject[this.tabContent.SelectedIndex].Sides.GetCurrent().DesignVariables;

			// The first item whose text converts to the same Boolean wins.
			if (blockTabControl1.TabPages.Contains(tabMainData))
			{
				for (int i = 0; i < cmbUsePortrait.Items.Count; i++)
				{
					if (designVariables.UsePortrait == cmbUsePortrait.Items[i].ToString().ConvertTo<Boolean>())
					{
						cmbUsePortrait.SelectedIndex = i;
						break;
					}
				}
			}
			if (blockTabControl1.TabPages.Contains(tabMainData))
			{
				for (int i = 0; i < cmbOverlayShowYear.Items.Count; i++)
				{
					if (designVariables.ShowYear == cmbOverlayShowYear.Items[i].ToString().ConvertTo<Boolean>())
					{
						cmbOverlayShowYear.SelectedIndex = i;
						break;
					}
				}
			}
			if (blockTabControl1.TabPages.Contains(tabMainData))
			{
				for (int i = 0; i < cmbRowsOrder.Items.Count; i++)
				{
					// YearScope is matched by its ToString text, so an item must spell the value
					// exactly as its name to be selected.
					if (designVariables.YearScope.ToString() == cmbRowsOrder.Items[i].ToString())
					{
						cmbRowsOrder.SelectedIndex = i;
						break;
					}
				}
			}
		}

        /// <summary>
        /// LoadCurrentDesign records the mouse position and shows the design name. It then runs the
        /// overlay design handler with null arguments to refresh the dependent controls before
        /// picking the matching template.
        /// </summary>
        private void LoadCurrentDesign()
		{
			try
			{
				LastMousePosition = System.Windows.Forms.Control.MousePosition;

				lbDesignName.Text = CurrentSide.DesignVariables.CalendarDesignSelectedItem.Name;
				cmbOverlayDesign_SelectedIndexChanged(null, null);

				for (int i = 0; i < combOverlayTemplate.Items.Count; i++)
				{
					string strDesign = CurrentSide.DesignVariables.CalendarDesignSelectedItem.Name;
					// An empty design name stops the search on the first pass and leaves the
					// template selection unchanged.
					if (string.IsNullOrEmpty(strDesign))
						break;

					if (combOverlayTemplate.Items[i].ToString() == strDesign)
					{
						combOverlayTemplate.SelectedIndex = i;
						break;
					}
				}

				LoadElementBoxes(true);
				CalendarLine_GroupDesName_CheckedChanged(null, null);
				UpdateProcessEnabled();

				// Preset templates load only when none are cached yet. The saved preset is then
				// selected in either case.
				if (CurrentCalendarPreset.Count == 0)
					LoadCalendarPresetTemplates();
				SelectPresetInCB(Settings.SelectedPreset);

				LoadDesignFonts(false);
			}
			catch (Exception exc)
			{
				FileLogger.LogError(exc);
				throw new Exception(exc.Message);
			}
		}

		/// <summary>
		/// CheckTreeItemGroup clears the element boxes listed below, notifies once, sets the boxes
		/// of the chosen group to ischecked and notifies again. Passing false leaves every listed
		/// box cleared.
		/// </summary>
		private void CheckTreeItemGroup(CalendarTreeItemEnum item, bool ischecked = true)
		{
			chkDayNumbers.Checked = false;
			chkDayPlate.Checked = false;
			chkDayTextString.Checked = false;
			chkHorizontalYearLine.Checked = false;
			chkVerticalYearLine.Checked = false;
			chkMonthQuarter.Checked = false;
			chkQuarterWeeks.Checked = false;
			chkMonthNumbers.Checked = false;
			chkMonthLine.Checked = false;
			chkMonthPlate.Checked = false;
			chkTextString.Checked = false;
			chkHolidaysSec.Checked = false;
			chkHolidaysPrim.Checked = false;
			chkWeekdayNames.Checked = false;
			chkWeeklyNumbers.Checked = false;
			chkLunarCalendar.Checked = false;
			chkLunarCalendarDays.Checked = false;
			chkLunarCalendarPhases.Checked = false;
			// The weekend boxes are only cleared here. No case below checks them again.
			chkWeekendsSquares.Checked = false;
			chkWeekendsCircles.Checked = false;
			OnElementBoxesChanged();
			switch (item)
			{
				case CalendarTreeItemEnum.Yearly:
					chkVerticalYearLine.Checked = ischecked;
					chkHorizontalYearLine.Checked = ischecked;
					OnElementBoxesChanged();
					// chkYearlyTextString is set only by the Yearly case and is not among the
					// boxes cleared above.
					chkYearlyTextString.Checked = ischecked;
					break;
				case CalendarTreeItemEnum.Holidays:
					chkHolidaysPrim.Checked = ischecked;
					chkHolidaysSec.Checked = ischecked;
					break;
				case CalendarTreeItemEnum.Quarterly:
					chkMonthQuarter.Checked = ischecked;
					chkQuarterWeeks.Checked = ischecked;
					break;
				case CalendarTreeItemEnum.Monthly:
					chkMonthNumbers.Checked = ischecked;
					chkMonthLine.Checked = ischecked;
					chkMonthPlate.Checked = ischecked;
					chkTextString.Checked = ischecked;
					break;
				case CalendarTreeItemEnum.Weekly:
					chkWeekdayNames.Checked = ischecked;
					chkWeeklyNumbers.Checked = ischecked;
					break;
				case CalendarTreeItemEnum.Daily:
					chkDayNumbers.Checked = ischecked;
					chkDayTextString.Checked = ischecked;
					chkDayPlate.Checked = ischecked;
					break;
				case CalendarTreeItemEnum.LunarCalendar:
					chkLunarCalendar.Checked = ischecked;
					chkLunarCalendarDays.Checked = ischecked;
					chkLunarCalendarPhases.Checked = ischecked;
					break;
				default:
					break;
			}
			OnElementBoxesChanged();
		}
		#region
		private void RefreshRightPage()
		{
			try
			{
				// The panel is rebuilt only when there are fewer controls than content tabs. For
				// example, 1 control and 3 tabs clears the page and adds one new sides panel.
				if (tabPageRight.Controls.Count < tabContent.TabPages.Count)
				{
					tabPageRight.Controls.Clear();
					tabPageRight.Controls.Add(CreateSidesPanel());
				}
			}
			catch (Exception exc)
			{
				FileLogger.LogError(exc);
				throw new Exception(exc.Message);
			}
		}

		private void frmMainCalendarLine_ResizeBegin(object sender, EventArgs e)
		{
			try
			{
				// The position is read before the refresh, so the checker update depends on the
				// layout as it was when resizing started.
				int Pos = tabContent.Controls.IndexOf(tabPageRight);
				RefreshRightPage();
				if (Pos >= 0)
				{
					int firstPageIndex = 0;
					int lastPageIndex = Settings.CalendarProject.Count - 1;

					// This is true only with exactly one project. Two projects give 0 against 1,
					// and none gives 0 against -1, so both leave it unchecked.
					CalendarTotalChecker.Checked = (firstPageIndex == lastPageIndex);
				}

				CalendarColorProvider.Clear();
			}
			catch (Exception exc)
			{
				FileLogger.LogError(exc);
				throw new Exception(exc.Message);
			}
		}
		#endregion
	}
}
