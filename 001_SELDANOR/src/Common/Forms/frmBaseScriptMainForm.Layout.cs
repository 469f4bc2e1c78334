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
		/// <summary>
		/// The papers offered: the user's pick is the active job's paper; a job made active shows its own.
		/// </summary>
		protected AvailablePressesControl availablePressesControl;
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
			if (project != null && availablePressesControl != null)
				availablePressesControl.ShowPaper(project.PaperID);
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
		/// imposes it, and the job's imposition is built anew: its sheets are the imposition's
		/// signatures. What stops the building is told in the status line.
		/// </summary>
		protected void SwitchImpositionFormat(LayoutProject project, bool switchDocument, ImpositionSheet sheet)
		{
			if (project == null)
				return;
			project.SaveIfChanged();
			try
			{
				Imposition imposition = BuildImposition(project);
				if (imposition != null)
				{
					project.TakeSheets(imposition);
					project.SaveIfChanged();
				}
			}
			catch (Exception ex)
			{
				SetErrorMessage(ex.GetBaseException().Message);
			}
		}

		/// <summary>
		/// The imposition of the job as the window's script makes it; null where it makes none.
		/// </summary>
		protected virtual Imposition BuildImposition(LayoutProject project)
		{
			return null;
		}

		/// <summary>
		/// The paper selected becomes the job's paper; the job's file takes it.
		/// </summary>
		protected void TakePaper(LayoutProject project, PressPaper paper)
		{
			if (project == null || paper == null)
				return;
			project.PaperID = paper.Id;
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
		/// A failed run leaves it unchecked and tells in the status line what stopped it.
		/// </summary>
		protected async void ControlButtonActionButtonClick(object sender, EventArgs e)
		{
			if (IsActionInProgress)
				return;
			CallSetup();
			ShowActionProgress(setMessage: true);
			ProcessArea area = CurrentProcessArea;
			await script.ExecuteAsync(area);
			HideActionProgress(true);
			if (script.AreaState(area) == ExecState.Failed)
			{
				SetErrorMessage(script.LastError.GetBaseException().Message);
				return;
			}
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
