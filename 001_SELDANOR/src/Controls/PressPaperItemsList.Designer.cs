namespace SELDANOR.Controls
{
	using SELDANOR;
	using SELDANOR.Common;
	using SELDANOR.Scripts;
	using SELDANOR.Scripts.Layout;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;

	[System.ComponentModel.ToolboxItem(true)]
	public partial class PressPaperItemsList : BaseScrollableList
	{
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Общие настройки скриптов")]
		public CommonScriptsSettings CommonSettings {[MethodImpl(MethodImplOptions.NoInlining)]get{ return default(CommonScriptsSettings);}[MethodImpl(MethodImplOptions.NoInlining)]set{} }

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Печатный пресс к которому относятся настройки")]
		public PrintingPress Press {[MethodImpl(MethodImplOptions.NoInlining)]get{ return default(PrintingPress);}[MethodImpl(MethodImplOptions.NoInlining)]set{} }

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Список для редактирования")]
		public List<PressPaper> ItemsList {[MethodImpl(MethodImplOptions.NoInlining)]get{ return default(List<PressPaper>);}[MethodImpl(MethodImplOptions.NoInlining)]set{} }

		[System.ComponentModel.Description("Не показывать сообщение при добавлении бумаг")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(false)]
		public bool SilentAdd {[MethodImpl(MethodImplOptions.NoInlining)]get{ return true;}[MethodImpl(MethodImplOptions.NoInlining)]set{} }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PressPaperItemsList()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void FillList(long selectedId = 0)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void RemoveEventsProcessorsForControl(BaseScrollableItem ctrl)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void UpdateButtons()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void ButtonAdd_Click(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void ButtonAddStandard_Click(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void Item_Changed(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void Item_Delete(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void InitializeComponent()
		{
		}

		static PressPaperItemsList()
		{
			DefaultPapers = new List<PressPaper>
			{
				new PressPaper { WidthMM = 488m, HeightMM = 330m, Name = "", Id = 1L },
				new PressPaper { WidthMM = 610m, HeightMM = 430m, Name = "", Id = 2L },
				new PressPaper { WidthMM = 430m, HeightMM = 305m, Name = "", Id = 3L },
				new PressPaper { WidthMM = 650m, HeightMM = 470m, Name = "", Id = 4L },
				new PressPaper { WidthMM = 470m, HeightMM = 325m, Name = "", Id = 5L },
				new PressPaper { WidthMM = 940m, HeightMM = 620m, Name = "", Id = 6L },
				new PressPaper { WidthMM = 620m, HeightMM = 470m, Name = "", Id = 7L },
				new PressPaper { WidthMM = 470m, HeightMM = 310m, Name = "", Id = 8L },
				new PressPaper { WidthMM = 900m, HeightMM = 640m, Name = "", Id = 9L },
				new PressPaper { WidthMM = 640m, HeightMM = 450m, Name = "", Id = 10L },
				new PressPaper { WidthMM = 1000m, HeightMM = 700m, Name = "", Id = 11L },
				new PressPaper { WidthMM = 700m, HeightMM = 500m, Name = "", Id = 12L },
				new PressPaper { WidthMM = 500m, HeightMM = 350m, Name = "", Id = 13L },
				new PressPaper { WidthMM = 1040m, HeightMM = 720m, Name = "", Id = 14L },
				new PressPaper { WidthMM = 720m, HeightMM = 520m, Name = "", Id = 15L },
				new PressPaper { WidthMM = 520m, HeightMM = 360m, Name = "", Id = 16L },
				new PressPaper { WidthMM = 450m, HeightMM = 320m, Name = "PAPER_NAME_17", Id = 17L },
				new PressPaper { WidthMM = 162m, HeightMM = 114m, Name = "PAPER_NAME_18", Id = 18L },
				new PressPaper { WidthMM = 229m, HeightMM = 114m, Name = "PAPER_NAME_19", Id = 19L },
				new PressPaper { WidthMM = 229m, HeightMM = 162m, Name = "PAPER_NAME_20", Id = 20L },
				new PressPaper { WidthMM = 324m, HeightMM = 229m, Name = "PAPER_NAME_21", Id = 21L },
				new PressPaper { WidthMM = 458m, HeightMM = 324m, Name = "PAPER_NAME_22", Id = 22L },
				new PressPaper { WidthMM = 176m, HeightMM = 125m, Name = "PAPER_NAME_23", Id = 23L },
				new PressPaper { WidthMM = 250m, HeightMM = 176m, Name = "PAPER_NAME_24", Id = 24L },
				new PressPaper { WidthMM = 353m, HeightMM = 250m, Name = "PAPER_NAME_25", Id = 25L },
				new PressPaper { WidthMM = 400m, HeightMM = 280m, Name = "PAPER_NAME_26", Id = 26L }
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		string GetPaperName(global::SELDANOR.Common.PressPaper paper)
		{
			return default(string);
		}
	}
}
