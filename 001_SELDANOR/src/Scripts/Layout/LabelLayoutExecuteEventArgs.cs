using Corel.Interop.CorelDRAW;
using SELDANOR.Base;
using SELDANOR.Common;
using SELDANOR.Common.Collections.Csv;
using System;
using SELDANOR.Common.Extensions;
using SELDANOR.Classes;
using SELDANOR.Classes.Production;
using SELDANOR.Common.Collections;
using SELDANOR.Common.Collections.Xml;
using SELDANOR.Common.Logging;
using SELDANOR.Common.Corel;
using SELDANOR.Base.MVC;
using SELDANOR.Scripts.RipSetup.HotFolder;
using SELDANOR.Scripts.Layout;

namespace SELDANOR.Scripts.Layout
{
	/// <summary>
	/// Агрументы события OnLayoutExecute на Этикет -обработчике
	/// </summary>
	public class LabelLayoutExecuteEventArgs : EventArgs
	{
		/// <summary>
		/// Используемая ячейка этикеток
		/// </summary>
		public LayoutLabel Label { get; set; }
	}

}
