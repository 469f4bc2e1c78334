using System;
using System.ComponentModel;
using System.Windows.Forms;
using Corel.Interop.CorelDRAW;
using SELDANOR.Classes;
using SELDANOR.Common.Logging;
using SELDANOR.Common.UI;
using SELDANOR.Controls;
using SELDANOR.Scripts.Calendars;

namespace SELDANOR.Common.Forms
{
	/// <summary>
	/// Форма редактирования параметров рамки
	/// </summary>
	[LicenseProvider(typeof(SpecialLicenseProvider))]
	public partial class frmEditFrameParams : frmBaseScriptForm
	{
		/// <summary>
		/// Были ли изменены параметры, влияющие на индивидуальные настройки текущих календарей
		/// </summary>
		public bool calendarSettingsChanged { get; private set; }

		/// <summary>
		/// The block's frame, edited in place; the caller passes a copy and keeps it on OK.
		/// </summary>
		public FrameDecoration FrameDecoration { get; set; }

		/// <summary>
		/// The block's text, edited in place; null for a block without a text.
		/// </summary>
		public TextDecoration TextDecoration { get; set; }

		/// <summary>
		/// The frame of the block's parent, whose values the unset ones take; null for none.
		/// </summary>
		public FrameDecoration ParentFrameDecoration { get; set; }

		/// <summary>
		/// The size (points) the block's text takes by itself, where its font gives none.
		/// </summary>
		public double AutoFontSize { get; set; }

		/// <summary>
		/// The colours the frame's outline colour is picked from; null for none.
		/// </summary>
		public System.Collections.Generic.List<ProjectResourceColor> ColorsList { get; set; }

		/// <summary>
		/// Fills the panel with an editor for each value of the frame and the text.
		/// </summary>
		void frmEditFrameParams_Load(object sender, EventArgs e)
		{
			pnlEditors.Controls.Clear();
			if (FrameDecoration != null)
			{
				AddCaption("CALENDAR_FRAME");
				AddWidthEditor("lwsFrameOutline", FrameDecoration.outlineWidth, ParentFrameDecoration == null ? null : ParentFrameDecoration.outlineWidth);
				if (FrameDecoration.outlineColor != null)
				{
					var color = new CalendarColorSelector { Name = "ccsFrameOutlineColor", ColorsList = ColorsList, ElementColor = FrameDecoration.outlineColor, NullRefrenceElementColor = ParentFrameDecoration == null ? null : ParentFrameDecoration.outlineColor };
					color.Changed += (s, a) => calendarSettingsChanged = true;
					AddEditor(color);
				}
				if (FrameDecoration.corners != null)
				{
					var corners = new CalendarCornersSelector { Name = "ccsFrameCorners", ElementCorners = FrameDecoration.corners, NullRefrenceElementCorners = ParentFrameDecoration == null ? null : ParentFrameDecoration.corners };
					corners.Changed += (s, a) => calendarSettingsChanged = true;
					AddEditor(corners);
				}
			}
			if (TextDecoration != null)
				AddCaption("CALENDAR_TEXT");
			if (TextDecoration != null && TextDecoration.outlineWidth != null)
				AddWidthEditor("lwsTextOutline", TextDecoration.outlineWidth, null);
			if (TextDecoration != null && TextDecoration.font != null)
			{
				var font = new CalendarFontSelector { Name = "cfsTextFont", FontsList = SELDANOR.Core.ProjectResources.Fonts, ElementFont = TextDecoration.font, FontAutosizeValue = AutoFontSize };
				font.ReloadValues();
				font.Changed += (s, a) => calendarSettingsChanged = true;
				AddEditor(font);
			}
			if (TextDecoration != null && TextDecoration.align != null)
			{
				var align = new CalendarAlignSelector { Name = "casTextAlign", FreeAngleValue = true, ElementAlign = TextDecoration.align };
				align.Changed += (s, a) => calendarSettingsChanged = true;
				AddEditor(align);
			}
		}

		void AddWidthEditor(string name, DecParamLineWidth line, DecParamLineWidth parentLine)
		{
			var editor = new CalendarLineWidthSelector { Name = name, ElementLine = line, NullRefrenceElementLine = parentLine };
			editor.ReloadValues();
			editor.Changed += (s, a) => calendarSettingsChanged = true;
			AddEditor(editor);
		}

		/// <summary>
		/// A caption of the editors that follow it.
		/// </summary>
		void AddCaption(string id)
		{
			var caption = new Label { AutoSize = true, Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold), Text = SELDANOR.Scripts.Localization.GetString(id, SELDANOR.Scripts.Localization.GetCultureOfApplication()) };
			caption.Top = pnlEditors.Controls.Count == 0 ? 0 : pnlEditors.Controls[pnlEditors.Controls.Count - 1].Bottom + 6;
			pnlEditors.Controls.Add(caption);
		}

		/// <summary>
		/// Puts an editor below the others with its captions.
		/// </summary>
		void AddEditor(SELDANOR.BaseLocalizableControl editor)
		{
			editor.Top = pnlEditors.Controls.Count == 0 ? 0 : pnlEditors.Controls[pnlEditors.Controls.Count - 1].Bottom;
			editor.LoadLocalizedNames();
			pnlEditors.Controls.Add(editor);
		}
		
		void Form_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult == DialogResult.OK)
				Hide();
		}
		
		#region Методы
		
		/// <summary>
		/// Локализация интерфейса
		/// </summary>
		public override void LoadLocalizedStrings()
		{
			Text = ResStrings.EditFrameParams + " - " + ReadableVersion;
			btnDone.Text = ResStrings.Ok;
			btnCancel.Text = ResStrings.Cancel;
		}
		
		void frmEditFrameParams_Resize(object sender, EventArgs e)
		{
			// AutoScroll is switched off while the horizontal bar is changed and back on
			// afterwards. With AutoScroll on, the panel recalculates its scroll bars and these
			// settings do not hold.
			pnlEditors.AutoScroll = false;
			pnlEditors.HorizontalScroll.Maximum = 0;
			pnlEditors.HorizontalScroll.Visible = false;
			pnlEditors.AutoScroll = true;
		}
		
		void AddControlFromOverride(object sender, EventArgs e)
		{
			// The menu item's Tag must hold a Control. Any other type throws InvalidCastException,
			// and a null Tag throws NullReferenceException on Name.
			System.Windows.Forms.MessageBox.Show("Add " + ((Control)((ToolStripMenuItem)sender).Tag).Name);
		}

		void RemoveControlFromOverride(object sender, EventArgs e)
		{
			System.Windows.Forms.MessageBox.Show("Remove " + ((Control)((ToolStripMenuItem)sender).Tag).Name);
		}
		#endregion
	}
}
