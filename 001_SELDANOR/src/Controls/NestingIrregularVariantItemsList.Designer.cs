using System.Windows.Forms;

namespace SELDANOR.Controls
{
	partial class NestingIrregularVariantItemsList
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
			// NestingIrregularVariantItemsList
			// 
			this.BackgroundStyle().Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(218)))), ((int)(((byte)(233)))));
			this.BackgroundStyle().Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
			this.Size = new System.Drawing.Size(604, 355);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
