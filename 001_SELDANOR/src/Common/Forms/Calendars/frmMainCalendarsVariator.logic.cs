/*
 * Drives the calendar color variator form. The constructor links the calendar settings into the
 * variator settings, marks the variator as active and sets the starting control states.
 * ReadSettings wires the color change events, loads the variator and, on the first project's
 * current side, adds any missing Daily, Weekly or Monthly font item. LoadVariatorProject hands a
 * chosen project to each child script form on the main tab and mirrors its enum values in the
 * combos.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using SELDANOR.Common.Funcs.Validation;
using SELDANOR.Scripts.Calendars;
using SELDANOR.Scripts.ColorVariator;
using System.Windows;
using SELDANOR.Scripts;
using SELDANOR.Common.Logging;

namespace SELDANOR.Common.Forms.Calendars
{
	#region Calendars
	public partial class frmMainCalendarsVariator : frmBaseScriptMainForm
	{
		public frmMainCalendarsVariator(BaseScript _script, CalendarSettings calendarSettings, ColorVariatorSettings settings)
			: base(_script, settings, "")
		{
			Options = settings;
            // The calendar settings travel inside the variator options, and VariatorActive marks
            // them as in use by the variator.
            Options.CalendarSettings = calendarSettings;
            Options.CalendarSettings.VariatorActive = true;
            InitializeLogic();

            IsExpanded = true;

            // The arrows and numbers combos start at their first item, the start and interval
            // fields start disabled, and files are sourced from the current set.
            InitializeComponent();
            ApplyLanguage();
            cmbArrows.SelectedIndex = 0;
            cmbNumbers.SelectedIndex = 0;
            numStarting.Enabled = false;
            numInterval.Enabled = false;
            Options.ColorVariator.FilesSource = ColorVariatorSourceType.Current;
		}

        #region Loadings & Savings

		public override void LoadLocalizedStrings()
		{
            Text = CurrentRM.GetString("Colorvatiation");
            btnCancel.Text = CurrentRM.GetString("Cancel");
            btnProcess.Text = CurrentRM.GetString("btnProcess");
            btnPrint.Text = CurrentRM.GetString("CalendarIO_BtnTxt_Printing");
            btnSaveSettings.Text = CurrentRM.GetString("Btn_SaveSettings");
            btnLoadSettings.Text = CurrentRM.GetString("Btn_LoadSettings");
            // The preset buttons are hidden on every localization pass.
            btnLoadPreset.Visible = btnSavePreset.Visible = false;
        }

        protected override void ReadSettings()
		{
            base.ReadSettings();
            // The flag is set again after base.ReadSettings.
            Options.CalendarSettings.VariatorActive = true;

            foreach (var project in Options.ColorVariator.Projects)
            {
                foreach (var color in project.Colors)
                {
                    // A change to any project color is routed to the variator value handler.
                    color.PropertyChanged += (c, d) => { projectContent1_VariatorProperty_ValueChanged(c, d); };
                } 
            }
           
            multiProjectControl1.Init();
            
            try
            {
                // A failure here is logged but swallowed, so the font defaults and the control
                // updates still run.
                LoadColorVariator(Options.ColorVariator);
            }

            catch (Exception ex)
            {
                FileLogger.LogError(ex);
            }

            var list = Options.CalendarSettings.CalendarProject[0].Sides.GetCurrent().FontSettings;

            // Each missing item gets a proportional size of 100, a relative size of 0 in
            // millimetres with the item's own default, and a range of 0 to 1000. An item that
            // already exists is left untouched.
            if (list.GetFontItem(CalendarTreeItemEnum.Daily) == null)
            {
                var item = new FontItem();
                item.TreeType = CalendarTreeItemEnum.Daily;
                item.ProportSize.SetProportValue(new ProportFloat(100));
                item.RelativeSize.SetRelativeValue(0);
                item.RelativeSizeUnit = Units.MM;
                item.RelativeSize.SetDefaultValue(item.GetFontRelativeDefaultSize());
                item.RelativeSize.SetMinMax(new DoubleMinMax(0, 1000));
                list.Add(item);
            }
            if (list.GetFontItem(CalendarTreeItemEnum.Weekly) == null)
            {
                var item = new FontItem();
                item.TreeType = CalendarTreeItemEnum.Weekly;
                item.ProportSize.SetProportValue(new ProportFloat(100));
                item.RelativeSize.SetRelativeValue(0);
                item.RelativeSizeUnit = Units.MM;
                item.RelativeSize.SetDefaultValue(item.GetFontRelativeDefaultSize());
                item.RelativeSize.SetMinMax(new DoubleMinMax(0, 1000));
                list.Add(item);
            }
            if (list.GetFontItem(CalendarTreeItemEnum.Monthly) == null)
            {
                var item = new FontItem();
                item.TreeType = CalendarTreeItemEnum.Monthly;
                item.ProportSize.SetProportValue(new ProportFloat(100));
                item.RelativeSize.SetRelativeValue(0);
                item.RelativeSizeUnit = Units.MM;
                item.RelativeSize.SetDefaultValue(item.GetFontRelativeDefaultSize());
                item.RelativeSize.SetMinMax(new DoubleMinMax(0, 1000));
                list.Add(item);
            }

            UpdateEnabledControls();

            // The eraser reads the options after the defaults are filled in, so it sees the
            // complete font list.
            CalendarsSettingsEraser.ControlSettingsRead(Options);
		}

        private void LoadVariatorProject(ColorVariatorProject colorVariatorProject)
		{
			try
			{
                foreach (Control control in tabMain.Controls)
				{
					if (control is frmBaseScriptForm)
					{
						frmBaseScriptForm form = (control as frmBaseScriptForm);
						// Each child script form on the main tab receives the project as its
						// settings. Other controls are skipped.
						form.Settings = (ColorVariatorSettings)colorVariatorProject;
					}
				}

                // The combo positions equal the enum's numeric values, so the item order must
                // follow the enum order. For example, a VariatorType of 2 selects the third item.
                cmbLogic.SelectedIndex = (int)colorVariatorProject.VariatorType;
                cmbRandom.SelectedIndex = (int)colorVariatorProject.DistributionType;

                CalendarsSettingsEraser.ControlSettingsRead(Options);
			}
			catch (Exception exc)
			{
				FileLogger.LogError(exc);
				throw new Exception(exc.Message);
			}
		}
            
        #endregion
	}
	#endregion
}
