using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Corel.Interop.CorelDRAW;
using SELDANOR.Scripts;

namespace SELDANOR.CorelColorSelector
{
	/// <summary>
	/// The colours of a pick: one per shape, in the order of the selection; null for a shape
	/// without a uniform fill.
	/// </summary>
	public class ColorsEventArgs : EventArgs
	{
		public ColorsEventArgs(List<BaseColorString> colors)
		{
			Colors = colors;
		}

		public List<BaseColorString> Colors { get; private set; }
	}

	/// <summary>
	/// A button that takes the fill colours of the shapes selected in the editor's active document
	/// and tells ColorChanged with them (ColorsEventArgs). With no application, document or
	/// selection a click does nothing.
	/// </summary>
	public class CorelColorPicker : Button
	{
		/// <summary>
		/// Colours were picked; the arguments are ColorsEventArgs.
		/// </summary>
		public event EventHandler ColorChanged;

		public CorelColorPicker()
		{
			Text = Scripts.Localization.GetString("COLOR_PICK_FROM_SELECTION", Scripts.Localization.GetCultureOfApplication());
		}

		/// <summary>
		/// The editor the colours are picked in.
		/// </summary>
		public Corel.Interop.CorelDRAW.Application CorelApp { get; set; }

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			ShapeRange selection = CorelApp == null ? null : CorelApp.ActiveSelectionRange;
			if (selection == null || selection.Count == 0) return;
			var colors = new List<BaseColorString>();
			foreach (Shape shape in selection)
			{
				Corel.Interop.CorelDRAW.Color fill = shape.Fill.UniformColor;
				colors.Add(fill == null ? null : new BaseColorString(fill));
			}
			if (ColorChanged != null) ColorChanged(this, new ColorsEventArgs(colors));
		}
	}
}
