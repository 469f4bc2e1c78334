using System;
using System.ComponentModel;
using System.Windows.Forms;
using SELDANOR.Common;
using SELDANOR.Common.Forms.Calendars;
using SELDANOR.Controls;
using SELDANOR.Scripts;
using SELDANOR.Scripts.Calendars;
namespace SELDANOR.Common.Forms.Calendars
{
	public partial class frmMainCalendarBlock : frmBaseScriptMainForm
	{
		/// <summary>
		/// The constructor only builds the designer controls. The script and both settings objects
		/// passed in are not stored here.
		/// </summary>
		public frmMainCalendarBlock(BaseScript _script, CalendarSettings settings, CommonScriptsSettings commonSettings)
		{
			this.components = null;
			this.InitializeComponent();
		}

		private void frmMainCalendarBlock_Load(object sender, EventArgs e)
		{
		}

		private void frmMainCalendarBlock_Shown(object sender, EventArgs e)
		{
		}

		private void InitializeControls()
		{
		}

		private void frmMainCalendarBlock_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		public override void LoadLocalizedStrings()
		{
		}

		protected override void ReadSettings()
		{
		}

		private void LoadProject(CalendarBlockProject project)
		{
		}

		private void UpdateProjectView()
		{
		}

		private void ClearProjectView()
		{
		}

		private void Project_Changed(object sender, EventArgs e)
		{
		}

		private void Settings_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
		}

		private void tvwBDVox2_SelectionChanged(object sender, EventArgs e)
		{
		}

		private void UpdatePreview()
		{
		}

		private void ucFontsItemsList_SelectionChanged(object sender, EventArgs e)
		{
		}

		private void ucFontsItemsList_FontItemChanged(object sender, CalendarFontItemsList.FontItemChangedEventArgs e)
		{
		}

		private void UpdateFontList()
		{
		}

		private void UpdateButtons()
		{
		}

		private void UpdateLanguageList()
		{
		}

		private void SaveCurrentProject()
		{
		}

		private void Script_ProjectCreated(object sender, ProjectCreatedEventArgs e)
		{
		}

		private void Script_ProjectOpened(object sender, EventArgs e)
		{
		}

		private void Script_ProjectClosed(object sender, EventArgs e)
		{
		}

		private void RefreshTree()
		{
		}

		private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void UpdatePreviewSize()
		{
		}

		private void preview_Paint(object sender, PaintEventArgs e)
		{
		}

		/// <summary>
		/// refresh defaults to true. Pass false when adding several items so the tree can be
		/// refreshed once afterwards.
		/// </summary>
		private void AddTreeItem(CalendarTreeItemEnum itemType, bool refresh = true)
		{
		}

		private void btnNewRow_Click(object sender, EventArgs e)
		{
		}

		private void btnNewColumn_Click(object sender, EventArgs e)
		{
		}

		private void btnDuplicate_Click(object sender, EventArgs e)
		{
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
		}

		private void btnMoveUp_Click(object sender, EventArgs e)
		{
		}

		private void btnMoveDown_Click(object sender, EventArgs e)
		{
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
		}

		private void btnNewProject_Click(object sender, EventArgs e)
		{
		}

		private void btnOpenProject_Click(object sender, EventArgs e)
		{
		}

		private void btnSaveProject_Click(object sender, EventArgs e)
		{
		}

		private void btnSaveProjectAs_Click(object sender, EventArgs e)
		{
		}

		private void btnUndo_Click(object sender, EventArgs e)
		{
		}

		private void btnRedo_Click(object sender, EventArgs e)
		{
		}

		private void btnExpandAll_Click(object sender, EventArgs e)
		{
		}

		private void btnCollapseAll_Click(object sender, EventArgs e)
		{
		}

		private void btnZoomIn_Click(object sender, EventArgs e)
		{
		}

		private void btnZoomOut_Click(object sender, EventArgs e)
		{
		}

		private void btnFitToPage_Click(object sender, EventArgs e)
		{
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
		}

		private void btnImport_Click(object sender, EventArgs e)
		{
		}

		private void btnExport_Click(object sender, EventArgs e)
		{
		}

		private void btnFonts_Click(object sender, EventArgs e)
		{
		}

		private void btnLanguages_Click(object sender, EventArgs e)
		{
		}

		private void btnSettings_Click(object sender, EventArgs e)
		{
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
		}

		public override void AbortAction()
		{
		}

		private void Drawer_Finished(object sender, EventArgs e)
		{
		}

		private void Drawer_ProgressDraw(object sender, CalendarItemDrawer.ProgressDrawCdrEventArgs e)
		{
		}

		private void Drawer_EvaluateDraw(object sender, CalendarItemDrawer.EvaluateDrawCdrEventArgs e)
		{
		}

		private void SetBusy(bool busy)
		{
		}

		private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
		{
		}

		/// <summary>
		/// This overrides the base setup call. It runs none of the base class's setup.
		/// </summary>
		protected override void CallSetup()
		{
		}

		private void Script_Finished(object sender, EventArgs e)
		{
		}

		private void Script_Started(object sender, EventArgs e)
		{
		}

		private void ProjectManager_ProjectCreated(object sender, ProjectCreatedEventArgs e)
		{
		}

		private void frmMainCalendarBlock_Activated(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Designer components are released only on an explicit Dispose. The base class is called
		/// in both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Event handlers this form attached to the script, the settings, the drawer or the project
		/// manager are meant to be detached here.
		/// </summary>
		private void DetachEvents()
		{
		}

		/// <summary>
		/// Every language is reported as available, null included, so no language is ever filtered
		/// out of the list.
		/// </summary>
		private bool IsLanguageAvailable(CalendarLanguage language)
		{
			return true;
		}
	}
}
