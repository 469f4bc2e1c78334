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
			jsefPanel.AutoScroll = false;
			jsefPanel.HorizontalScroll.Maximum = 0;
			jsefPanel.HorizontalScroll.Visible = false;
			jsefPanel.AutoScroll = true;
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
