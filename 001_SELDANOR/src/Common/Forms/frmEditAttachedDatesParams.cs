using System;
using System.ComponentModel;
using System.Windows.Forms;
using SELDANOR.Scripts.Calendars;

namespace SELDANOR.Common.Forms
{
	/// <summary>
	/// Форма редактирования параметров привязанных дат
	/// </summary>
	[LicenseProvider(typeof(SpecialLicenseProvider))]
	public partial class frmEditAttachedDatesParams : frmBaseScriptForm
	{
		#region Методы
		
		/// <summary>
		/// Локализация интерфейса
		/// </summary>
		public override void LoadLocalizedStrings()
		{
			Text = ResStrings.EditAttachedDatesParams + " - " + ReadableVersion;
			btnDone.Text = ResStrings.Ok;
			btnCancel.Text = ResStrings.Cancel;
		}
		
		void BtnDoneClick(object sender, EventArgs e)
		{
			// Setting DialogResult on a modal form closes it and returns OK from ShowDialog, so no
			// Close call is needed.
			DialogResult = DialogResult.OK;
		}
		
		/// <summary>
		/// Высвобождение ресурсов
		/// </summary>
		/// <param name="disposing">Явное высвобождение или из финализатора</param>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on explicit disposal. base.Dispose runs in
			// both cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose(disposing);
		}
		#endregion
	}
}
