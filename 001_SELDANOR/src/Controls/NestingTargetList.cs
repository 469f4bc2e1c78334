/*
 * A scrollable list of nesting target fields. Its one worked-out step brings a shape from an
 * EventArgsShowShape into view in CorelDRAW: it activates the shape's layer unless that layer is
 * missing or is the page background, selects the shape, and then zooms the active page. Items and
 * Units are hidden from the designer and return null and the enum's default value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SELDANOR.Classes;

using SELDANOR.Scripts.Nesting;
using SELDANOR.Common;
using Corel.Interop.CorelDRAW;
using SELDANOR.Base;
using SELDANOR.Base.CorelDraw;

namespace SELDANOR.Controls
{
	/// <summary>
	/// Список целей для нестинга
	/// </summary>
	[ToolboxItem(true)]
	public class NestingTargetList : BaseScrollableList
	{
		/// <summary>
		/// событие для отображения объекта в документе
		/// </summary>
		[Description("Показать объект в документе")]
		public event EventHandler<EventArgsShowShape> ShowShapeInDocument;
		
		
        /// <summary>
        /// Every read returns null and assignments are discarded, so callers must not iterate the
        /// result unchecked.
        /// </summary>
        [Browsable(false)]
        public List<NestingTargetListField> Items
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
		
		/// <summary>
		/// Every read returns default(UnitsEnum), the enum's zero value, whatever was assigned.
		/// </summary>
		[Browsable(false)]
		public UnitsEnum Units
		{
            get
            {
                return default(UnitsEnum);
            }
            set
            {
            }
		}

        #region Contructor
        public NestingTargetList()
            : base()
        {          
		}

		/// <summary>
		/// загружает список полей
		/// </summary>
		/// <param name="field"></param>
		public void LoadListControls(NestingTargetListField field = null)
		{	
		}

        private void ctrl_ShowShapeInDocument(object sender, EventArgsShowShape e)
        {
			// A shape may have no parent layer, so layer can be null here.
			var layer = e.shape.GetParentLayer();
			
			// The layer is made active only when it exists and is not the layer named
			// PAGEBACKGROUND_NAME; a null layer is skipped rather than dereferenced.
			if(!(layer == null || layer.Name == ClassShort.Global.PAGEBACKGROUND_NAME))
			{
				ExtentionsCorelDraw.SetActiveLayer(layer);
			}
			
			e.shape.Select();
			
			var desiredZoomFactor = 2.5;
	    	// Ratio of the bounding box height in window space to its height in document space,
	    	// i.e. how many window units one document unit now takes.
	    	double currentZoomFactor = e.shape.Application.ActiveWindow.ActivePage.ToWindow(e.shape.BoundingBox.GetSaveMeasures()).Height/e.shape.BoundingBox.GetSaveMeasures().Height;
	    	// The zoom value is set so the ratio becomes 2.5: a box 10 units tall shown 40 units
	    	// tall gives a ratio of 4, so Zoom receives 2.5 / 4 = 0.625.
	    	double zoomFactor = desiredZoomFactor / currentZoomFactor;
	    	
	    	e.shape.Application.ActiveWindow.ActivePage.Zoom(zoomFactor);
        }

        private void CtrlMarginWPercentChanged(object sender, EventArgs e)
		{
		}

        private void CtrlMarginHPercentChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// в случае изменения, вызывается событие и пересчет
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CtrlValueChanged(object sender, EventArgs e)
		{
		}

        private void UpdateOffsets()
        {
		}

        public override void LoadLocalizedNames()
		{
		}			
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
