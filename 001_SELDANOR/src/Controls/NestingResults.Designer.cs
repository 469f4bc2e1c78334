using System.Windows.Forms;

namespace SELDANOR.Controls
{
	partial class NestingResults
	{
		#region Component Designer generated code

		/// <summary> 
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// NestingResults
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Name = "NestingResults";
			this.Size = new System.Drawing.Size(604, 355);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
