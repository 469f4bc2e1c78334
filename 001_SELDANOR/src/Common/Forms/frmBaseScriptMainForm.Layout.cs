using System;
using System.ComponentModel;
using SELDANOR.Controls;
using SELDANOR.Scripts;
using SELDANOR.Scripts.Layout;

namespace SELDANOR.Common.Forms
{
	/// <summary>
	/// The part of the base script window that the imposing windows stand on: the job they work
	/// on, the presses and papers offered, and the run of the script on the job.
	/// </summary>
	public partial class frmBaseScriptMainForm
	{
		protected BaseScript script;
		protected LayoutScriptSettings scriptSpecificSettings;
		protected LayoutSettings layoutSettings;
		protected LayoutProject activeProject;
		protected bool activeProjectReadyToImpose;
		protected bool finishedProcessing;

		public frmBaseScriptMainForm(BaseScript script, CommonScriptsSettings settings, LayoutSettings layoutSettings)
			: this(script, settings)
		{
			this.script = script;
			this.layoutSettings = layoutSettings;
			scriptSpecificSettings = script.ScriptSpecificSettings as LayoutScriptSettings;
			layoutSettings.Presses.ListChanged += PressListChanged;
			layoutSettings.PrintingPresses.ListChanged += PressListChanged;
			layoutSettings.PressPapers.ListChanged += PressListChanged;
			script.PropertyChanged += StepResultPropertyChanged;
		}

		/// <summary>
		/// The window's status line.
		/// </summary>
		protected CoreFormElements CoreFormElements
		{
			get { return new CoreFormElements(barMain); }
		}

		protected string paperSettingsToolTip { get { return ToolTip("TIP_PAPER_SETTINGS"); } }
		protected string overPrintToolTip { get { return ToolTip("TIP_UV_OVERPRINT"); } }
		protected string varnishExtendToolTip { get { return ToolTip("TIP_VARNISH_EXTEND"); } }
		protected string completePreviewToolTip { get { return ToolTip("TIP_COMPLETE_PREVIEW"); } }
		protected string localPreviewToolTip { get { return ToolTip("TIP_LOCAL_PREVIEW"); } }
		protected string addNewQuarterSheetAutomaticallyToolTip { get { return ToolTip("TIP_ADD_QUARTER_SHEET_AUTOMATICALLY"); } }

		/// <summary>
		/// Makes the job the one the window and the script's settings work on; readyToImpose tells
		/// whether it can be imposed. Null leaves no job active.
		/// </summary>
		protected void ActivateProject(LayoutProject project, bool readyToImpose)
		{
			activeProject = project;
			activeProjectReadyToImpose = project != null && readyToImpose;
			if (scriptSpecificSettings != null)
				scriptSpecificSettings.Project = project;
			script.CurrentProject = project;
			EnableControls();
		}

		protected void DeActivateProject()
		{
			ActivateProject(null, false);
		}

		/// <summary>
		/// Sets which controls can be used for the active job; newSelection tells that another job
		/// is being chosen, so a finished run no longer stands for it.
		/// </summary>
		protected virtual void EnableControls(bool newSelection = false)
		{
			if (newSelection)
				finishedProcessing = false;
		}

		/// <summary>
		/// Handles the editor's document switch now, as when the editor reports it.
		/// </summary>
		protected void ActiveDocumentChangedEventHandler()
		{
			ActiveDocumentChanged();
			SetControlsState();
		}

		/// <summary>
		/// After a change of the job's layout: the job's file takes the change, so the next run
		/// imposes it. Drawing the imposition of the sheet (or of all sheets for null) and
		/// switching between the job's and the imposition's document (switchDocument) is the
		/// imposition handlers' part, not in the build yet.
		/// </summary>
		protected void SwitchImpositionFormat(LayoutProject project, bool switchDocument, ImpositionSheet sheet)
		{
			if (project != null)
				project.SaveIfChanged();
		}

		/// <summary>
		/// Takes the process area anew and checks the active job's image areas again.
		/// </summary>
		protected void ProcessImageAreas()
		{
			SetProcessArea();
			if (activeProject != null)
				activeProjectReadyToImpose = activeProject.ReadyToImposeAndContainsImageAreasCheck(true) && activeProject.ReadyToImposeCheck();
		}

		/// <summary>
		/// The presses or papers offered changed.
		/// </summary>
		protected void PressListChanged(object sender, ListChangedEventArgs e)
		{
			EnableControls();
		}

		/// <summary>
		/// A label of the preview was shown or hidden: the preview is made anew.
		/// </summary>
		protected virtual void ToggleLabelsGutterCheckedChanged(object sender, EventArgs e)
		{
			SwitchImpositionFormat(activeProject, false, null);
		}

		/// <summary>
		/// The script took other settings: the window works on them.
		/// </summary>
		protected void StepResultPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "ScriptSpecificSettings")
				scriptSpecificSettings = script.ScriptSpecificSettings as LayoutScriptSettings;
		}

		/// <summary>
		/// Runs the script on the process area; the action button stays checked once it finished.
		/// </summary>
		protected async void ControlButtonActionButtonClick(object sender, EventArgs e)
		{
			if (IsActionInProgress)
				return;
			CallSetup();
			ShowActionProgress(setMessage: true);
			await script.ExecuteAsync(CurrentProcessArea);
			HideActionProgress(true);
			finishedProcessing = true;
			var button = sender as ControlButton;
			if (button != null)
				button.Checked = true;
		}

		private static string ToolTip(string id)
		{
			return Localization.GetString(id, Localization.GetCultureOfApplication());
		}
	}
}
