namespace SELDANOR.Controls
{
	using SELDANOR;
	using SELDANOR.Common;
	using SELDANOR.Scripts;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;

	[System.ComponentModel.ToolboxItem(true)]
	public class PaperSelector : BaseLocalizableControl
	{
		[System.ComponentModel.Description("Изменилось выбранное значение")]
		[System.ComponentModel.Browsable(true)]
		public event EventHandler<EventArgsValueChanged> ChangedValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add{}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove{}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("Изменился список бумаг")]
		public event EventHandler<EventArgsPaperListChanged> ChangedList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add{}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove{}
		}

		[System.ComponentModel.Browsable(false)]
		public decimal WidthMM {[MethodImpl(MethodImplOptions.NoInlining)]get{ return default(decimal);}[MethodImpl(MethodImplOptions.NoInlining)] private set{} }

		[System.ComponentModel.Browsable(false)]
		public decimal HeightMM {[MethodImpl(MethodImplOptions.NoInlining)]get{ return default(decimal);}[MethodImpl(MethodImplOptions.NoInlining)] private set{} }

		[System.ComponentModel.Browsable(false)]
		public long PaperId {[MethodImpl(MethodImplOptions.NoInlining)]get{ return default(long);}[MethodImpl(MethodImplOptions.NoInlining)] private set{} }

		[System.ComponentModel.Description("Поместить попап слева от кнопки")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(false)]
		public bool PopupLeft {[MethodImpl(MethodImplOptions.NoInlining)]get{ return true;}[MethodImpl(MethodImplOptions.NoInlining)]set{} }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PaperSelector()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void ApplyPaper()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Init(decimal widthMM, decimal heightMM, List<PressPaper> papers, CommonScriptsSettings commonSettings)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Init(long PaperId, List<PressPaper> papers, CommonScriptsSettings commonSettings)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void FillList()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void UpdateSelection()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void ShowPopup()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void ButtonSelect_Click(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void ButtonEdit_Click(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void Popup_Closed(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void Editor_Save(object sender, EventArgs e)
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
	}
}
