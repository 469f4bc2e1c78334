using System;
using System.ComponentModel;
using System.Windows.Forms;
using SELDANOR.Common;

namespace SELDANOR.Common.Forms
{
	/// <summary>
	/// Форма редактирования языковых параметров
	/// </summary>
	[LicenseProvider(typeof(SpecialLicenseProvider))]
	public partial class frmEditLanguages : frmBaseScriptForm
	{
		#region Методы
		
		void frmEditLanguages_Load(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// Высвобождение ресурсов
		/// </summary>
		/// <param name="disposing">Явное высвобождение или из финализатора</param>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on explicit disposal. base.Dispose runs for
			// both explicit and finalizer calls.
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
