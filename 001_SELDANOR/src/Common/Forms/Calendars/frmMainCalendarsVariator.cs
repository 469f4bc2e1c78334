using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using SELDANOR.Scripts;
using SELDANOR.Scripts.ColorVariator;

namespace SELDANOR.Common.Forms.Calendars
{
	/// <summary>
	/// The colour variator window: the colour projects with their colours and ways, the
	/// numbering, the calendars of the document to vary, the run and the stored settings.
	/// </summary>
	public partial class frmMainCalendarsVariator
	{
		/// <summary>
		/// The window's settings: the variator's.
		/// </summary>
		protected new ColorVariatorSettings Options
		{
			get { return Settings; }
			set { Settings = value; }
		}

		/// <summary>
		/// Puts the settings in order before the controls exist: a project to work with.
		/// </summary>
		protected override void InitializeLogic()
		{
			CalendarsSettingsEraser.ControlSettingsRead(Options);
		}

		/// <summary>
		/// The lists of the ways, in their enums' order, and the texts of the window.
		/// </summary>
		private void ApplyLanguage()
		{
			cmbLogic.Items.Clear();
			cmbLogic.Items.AddRange(Enum.GetNames(typeof(ColorVariatorTypeEnum)));
			cmbRandom.Items.Clear();
			cmbRandom.Items.AddRange(Enum.GetNames(typeof(ColorVariatorDistributionTypeEnum)));
			LoadLocalizedStrings();
		}

		/// <summary>
		/// Loads the controls from the variator's part of the settings.
		/// </summary>
		private void LoadColorVariator(ColorVariator colorVariator)
		{
			// Each control stores all its group's controls when set, so the values are taken first.
			bool numbering = colorVariator.Numbering;
			int start = colorVariator.NumberStart, interval = colorVariator.NumberInterval, exportValue = colorVariator.ExportValue;
			ColorVaraiatorExportResolutionVariantEnum exportVariant = colorVariator.ExportResolutionVariant;
			string exportFolder = colorVariator.ExportFolder ?? string.Empty;
			multiProjectControl1.Projects = colorVariator.Projects;
			numStarting.Value = Math.Max(numStarting.Minimum, Math.Min(numStarting.Maximum, start));
			numInterval.Value = Math.Max(numInterval.Minimum, Math.Min(numInterval.Maximum, interval));
			cmbNumbers.SelectedIndex = numbering ? 1 : 0;
			numExportValue.Value = Math.Max(numExportValue.Minimum, Math.Min(numExportValue.Maximum, exportValue));
			cmbExportResolution.SelectedIndex = (int)exportVariant;
			tbExportFolder.Text = exportFolder;
			calendarVariatorItemsList1.corelApp = AppAgent;
			calendarVariatorItemsList1.calendarSettings = Options.CalendarSettings;
			calendarVariatorItemsList1.ItemsList = colorVariator.Items;
		}

		/// <summary>
		/// The numbering fields follow the numbering choice; Process needs a calendar and a colour.
		/// </summary>
		private void UpdateEnabledControls()
		{
			numStarting.Enabled = numInterval.Enabled = cmbNumbers.SelectedIndex == 1;
			ColorVariatorProject project = Options.CurrentProject;
			btnProcess.Enabled = Options.ColorVariator.Items.Count > 0 && project != null && project.Colors.Count > 0;
		}

		/// <summary>
		/// A colour of a project changed: the colours are shown anew.
		/// </summary>
		private void projectContent1_VariatorProperty_ValueChanged(object sender, PropertyChangedEventArgs e)
		{
			ShowColors();
		}

		private void ShowColors()
		{
			lstColors.Items.Clear();
			ColorVariatorProject project = Options.CurrentProject;
			if (project != null)
			{
				foreach (ColorVariatorColor color in project.Colors)
					lstColors.Items.Add(string.Format("{0} ({1}, {2}, {3})", color.Name, color.Red, color.Green, color.Blue));
			}
			UpdateEnabledControls();
		}

		private void multiProjectControl1_ProjectSelected(object sender, ColorVariatorProject project)
		{
			Options.ColorVariator.ProjectIndex = Options.ColorVariator.Projects.IndexOf(project);
			LoadVariatorProject(project);
			ShowColors();
		}

		private void cmbLogic_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Options.CurrentProject != null && cmbLogic.SelectedIndex >= 0)
				Options.CurrentProject.VariatorType = (ColorVariatorTypeEnum)cmbLogic.SelectedIndex;
		}

		private void cmbRandom_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Options.CurrentProject != null && cmbRandom.SelectedIndex >= 0)
				Options.CurrentProject.DistributionType = (ColorVariatorDistributionTypeEnum)cmbRandom.SelectedIndex;
		}

		/// <summary>
		/// The numbering controls changed: the variator takes them.
		/// </summary>
		private void Numbering_Changed(object sender, EventArgs e)
		{
			Options.ColorVariator.Numbering = cmbNumbers.SelectedIndex == 1;
			Options.ColorVariator.NumberStart = (int)numStarting.Value;
			Options.ColorVariator.NumberInterval = (int)numInterval.Value;
			UpdateEnabledControls();
		}

		/// <summary>
		/// The export controls changed: the variator takes them.
		/// </summary>
		private void Export_Changed(object sender, EventArgs e)
		{
			Options.ColorVariator.ExportFolder = tbExportFolder.Text;
			if (cmbExportResolution.SelectedIndex >= 0)
				Options.ColorVariator.ExportResolutionVariant = (ColorVaraiatorExportResolutionVariantEnum)cmbExportResolution.SelectedIndex;
			Options.ColorVariator.ExportValue = (int)numExportValue.Value;
		}

		/// <summary>
		/// Adds a colour picked in the colour dialog to the current project.
		/// </summary>
		private void btnAddColor_Click(object sender, EventArgs e)
		{
			ColorVariatorProject project = Options.CurrentProject;
			using (var dialog = new ColorDialog())
			{
				if (project == null || dialog.ShowDialog(this) != DialogResult.OK)
					return;
				var color = new ColorVariatorColor { Name = dialog.Color.IsNamedColor ? dialog.Color.Name : "Colour " + (project.Colors.Count + 1), Red = dialog.Color.R, Green = dialog.Color.G, Blue = dialog.Color.B };
				color.PropertyChanged += (c, d) => { projectContent1_VariatorProperty_ValueChanged(c, d); };
				project.Colors.Add(color);
			}
			ShowColors();
		}

		private void btnRemoveColor_Click(object sender, EventArgs e)
		{
			ColorVariatorProject project = Options.CurrentProject;
			if (project != null && lstColors.SelectedIndex >= 0)
				project.Colors.RemoveAt(lstColors.SelectedIndex);
			ShowColors();
		}

		/// <summary>
		/// Adds a calendar to vary: the shape selected in the document, when one is.
		/// </summary>
		private void btnAddItem_Click(object sender, EventArgs e)
		{
			var selection = AppAgent == null ? null : AppAgent.ActiveSelectionRange;
			Options.ColorVariator.Items.Add(new ColorVariatorItem { ShapeName = selection != null && selection.Count > 0 ? selection[1].Name : string.Empty });
			calendarVariatorItemsList1.ItemsList = Options.ColorVariator.Items;
			UpdateEnabledControls();
		}

		/// <summary>
		/// Runs the script: the variants are added to the document.
		/// </summary>
		private async void btnProcess_Click(object sender, EventArgs e)
		{
			if (IsActionInProgress)
				return;
			ShowActionProgress(setMessage: true);
			await Script.ExecuteAsync(ProcessArea.Page);
			HideActionProgress(true);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// A calendar of the list changed or was deleted.
		/// </summary>
		private void calendarVariatorItemsList1_Changed(object sender, EventArgs e)
		{
			UpdateEnabledControls();
		}

		private void btnSaveSettings_Click(object sender, EventArgs e)
		{
			using (var dialog = new SaveFileDialog { Filter = "XML|*.xml", FileName = "ColorVariator.xml" })
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
					Options.Save(dialog.FileName);
			}
		}

		/// <summary>
		/// Takes the variator's settings from a file and shows them.
		/// </summary>
		private void btnLoadSettings_Click(object sender, EventArgs e)
		{
			using (var dialog = new OpenFileDialog { Filter = "XML|*.xml" })
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				Options.Load(dialog.FileName);
			}
			LoadColorVariator(Options.ColorVariator);
			multiProjectControl1.Init(Options.ColorVariator.ProjectIndex);
			UpdateEnabledControls();
		}
	}
}
