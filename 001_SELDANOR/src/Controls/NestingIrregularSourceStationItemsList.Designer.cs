using System.Windows.Forms;
using Corel.Interop.CorelDRAW;

namespace SELDANOR.Controls
{
	partial class NestingIrregularSourceStationItemsList
	{
		/// <summary>
		/// Требуется переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		/// <summary> 
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// NestingIrregularSourceStationItemsList
			// 
			this.Size = new System.Drawing.Size(493, 328);
			this.Name = "NestingIrregularSourceStationItemsList";
			this.ResumeLayout(false);

		}

		#endregion
	}
}
