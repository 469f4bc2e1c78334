/*
 * Displays labels for a layout as a scrollable list and calls the base list's filter or search
 * refresh whenever the matching base event fires. The label list, sort order and common settings
 * are plain properties supplied by the host.
 */
using System;
using System.Collections.Generic;
using SELDANOR.Controls;
using Corel.Interop.CorelDRAW;
using SELDANOR.Scripts.Layout;
using SELDANOR.Common;
using SELDANOR.Common.Geometry;
using System.ComponentModel;

namespace SELDANOR.Controls
{
	/// <summary>
	/// Список наклееки для раскладки
	/// </summary>
	[LicenseProvider(typeof(MyLicenseProvider))]
	[ToolboxItem(true)]
	public partial class PutOnLabelsItemsList : BaseScrollableList
	{
		[Description("Выполнить раскладку на выбранную наклейку")]
		public event EventHandler<LabelLayoutExecuteEventArgs> ExecuteLable;

		[Browsable(false)]
		public Scripts.CommonScriptsSettings CommonSettings { get; set; }

		[Browsable(false)]
		public LabelsSortOrderEnum SortOrder { get; set; }

		[Browsable(false)]
		public List<LayoutLabel> ItemsList { set; get; }

		public PutOnLabelsItemsList()
			:base()
		{
			// Dispose undoes these subscriptions, and each event calls its own refresh method.
			FilterProcessor += PutOnLabelItemsList_FilterProcessor;
			SearchProcessor += PutOnLabelItemsList_SearchProcessor;
		}

		void PutOnLabelItemsList_FilterProcessor(object sender, EventArgs eventArgs)
		{
			Filter_Update();
		}

		void PutOnLabelItemsList_SearchProcessor(object sender, EventArgs eventArgs)
		{
			Search_Update();
		}

		#region Управление контролом

		private void OnExecuteLabel(object o, EventArgs e)
		{
		}
		
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{			
				// Handlers are detached only on explicit disposal (disposing true), and
				// base.Dispose runs in both cases.
				FilterProcessor -= PutOnLabelItemsList_FilterProcessor;
				SearchProcessor -= PutOnLabelItemsList_SearchProcessor;

				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
	}
}
