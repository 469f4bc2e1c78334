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

	[System.ComponentModel.ToolboxItem(false)]
	public class PapersListEditor : BaseLocalizableControl
	{
		public event EventHandler Save
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add{}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove{}
		}

		public List<PressPaper> Papers {[MethodImpl(MethodImplOptions.NoInlining)]get{ return default(List<PressPaper>);}[MethodImpl(MethodImplOptions.NoInlining)]set{} }

		public CommonScriptsSettings CommonSettings {[MethodImpl(MethodImplOptions.NoInlining)]get{ return default(CommonScriptsSettings);}[MethodImpl(MethodImplOptions.NoInlining)]set{} }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void LoadLocalizedNames()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PapersListEditor()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void ButtonSave_Click(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void Panel_Paint(object sender, PaintEventArgs e)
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
