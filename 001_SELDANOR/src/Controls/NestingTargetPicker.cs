/*
 * A localizable control, derived from BaseLocalizableControl, for choosing the nesting target. It
 * declares ChangedNestingSettings and ChangedTarget for subscribers, keeps the CorelDRAW
 * application and the active shape in plain auto-properties that callers assign, and takes its
 * target and both settings objects through Init. Both events appear in the designer, while
 * CorelApp and ActiveShape are hidden from it. GetCurrentFieldNestingStation returns its station
 * through an out parameter and its outcome as a ProcessResult.
 */
using System;
using SELDANOR.Scripts;
using SELDANOR.Scripts.Nesting;
using SELDANOR.Common;
using System.ComponentModel;

using SELDANOR.Classes;

namespace SELDANOR.Controls
{
	[ToolboxItem(true)]
	public class NestingTargetPicker : BaseLocalizableControl
	{
		/// <summary>
		/// Browsable events show up in the designer's event list, so handlers can be wired there;
		/// this one carries plain EventArgs.
		/// </summary>
		[Browsable(true)]
        [Description("Изменились настройки нестинга")]
        public event EventHandler ChangedNestingSettings;

        /// <summary>
        /// Unlike the settings event, subscribers here receive an EventArgsNestingTargetChanged
        /// that describes the new target.
        /// </summary>
        [Browsable(true)]
        [Description("Изменилось значение куда рассчитывать нестинг")]
        public event EventHandler<EventArgsNestingTargetChanged> ChangedTarget;
        		
		/// <summary>
		/// An auto-property with no initializer: it stays null until a caller assigns it, so
		/// anything using it must run after that assignment.
		/// </summary>
		[Browsable(false)]
		[Description("CorelDraw")]
		public Corel.Interop.CorelDRAW.Application CorelApp { get;set; }
		
		/// <summary>
		/// Текущий выбранный в активном документе Объект
		/// </summary>
		[Browsable(false)]
        [Description("Активные выбранные фигуры")]
		public Corel.Interop.CorelDRAW.Shape ActiveShape { get;set; }

        public void Init(NestingTarget target, NestingSettings nestingSettings, CommonScriptsSettings commonSettings)
        {
        }
        
        #region Constructors
        public NestingTargetPicker()
            : base()
		{
        }

        public override void LoadLocalizedNames()
        {
        }
        private void SetActiveInactive()
        {
        }
        private void RefreshComm()
        {            
        }
        private void UpdateGroupType()
        {            
        }
        private void UpdateFilmLength()
        {
        }
        private void numWidth_ValueChanged(object sender, EventArgsValueChanged e)
        {
        }
        private void ucPicker_PaperListChanged(object sender, EventArgsPaperListChanged e)
        {
        }
        private void ucPicker_LoadedPapers(object sender, EventArgs e)
        {
        }
        private ProcessResult GetCurrentFieldNestingStation(out NestingStation settings)
        {
            // The out parameter is set first, as C# requires before returning; settings comes back
            // null.
            settings = null;
            // The outcome is default(ProcessResult), so a caller must check settings for null
            // before dereferencing it.
            return default(ProcessResult);
        }
        private void SetSelectedIndex(int index)
        {
        }
        #region ApplyEvents
        private void rbtActiveShapes_CheckedChanged(object sender, EventArgs e)
        {
        }        
        private void rbtSelectedShobjects_CheckedChanged(object sender, EventArgs e)
        {
        }
        private void rbtPageFrame_CheckedChanged(object sender, EventArgs e)
        {
        }
        private void rbtCurrentLayer_CheckedChanged(object sender, EventArgs e)
        {
        }
        private void ibSelectActiveShape_Click(object sender, EventArgs e)
        {
        }
        private void targetSettingsList_ShowShapeInDocument(object sender, EventArgsShowShape e)
        {
        }
        private void btSelectObjectsAgain_Click(object sender, EventArgs e)
        {
        }
        private void btSelectLayerAgain_Click(object sender, EventArgs e)
        {
        }
        private void UpdateSource_TargetShapeChanged(object sender, EventArgs e)
        {
        }
        private void UpdateSource_TargetLayerNameChanged(object sender, EventArgs e)
        {
        }     
        #endregion     
        #endregion

        #region Destructor
        /// <summary>
        /// освобождение ресурсов
        /// </summary>
        protected override void Dispose(bool disposing)
        {
        }
        #endregion

        private void InitializeComponent()
        {
        }
	}
}
