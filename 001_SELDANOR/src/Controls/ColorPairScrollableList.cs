/*
 * A scrollable list of colour pairs built on BaseScrollableList. SetLists takes a colour-pair
 * list, an image colour-pair list and the CorelDRAW application, and the overrides of
 * RefreshControls, RemoveEventsProcessorsForControl and LoadLocalizedNames replace the base list's
 * versions. The read-only values here are fixed: SkipTints and IsChanged report true, while
 * ColorsPairs, AllColorPairs and getColorUI yield null, so anything reading them must cope with a
 * null result. ImageColorsPairs can be replaced only from inside the class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Corel.Interop.CorelDRAW;
using SELDANOR.Scripts;
using System.Windows.Forms;
using SELDANOR.Classes;
namespace SELDANOR.Controls
{
	[ToolboxItem(true)]
	public class ColorPairScrollableList : BaseScrollableList
	{
        /// <summary>
        /// Every read yields true and assigned values are not stored, so setting it from code or
        /// the designer never changes what is read back, whatever DefaultValue says.
        /// </summary>
        [DefaultValue(false)]
        [Browsable(true)]
        [Description("Не учитывать оттенки цвета")]
		public bool SkipTints
		{
            get
            {
                return true;
            }
            set
            {
            }
		}
        /// <summary>
        /// Hidden from the property grid; every read reports true, so a caller testing it always
        /// sees a change.
        /// </summary>
        [Browsable(false)]
        public bool IsChanged
        {
            get
            {
                return true;
            }
        }

		/// <summary>
		/// Public read with a private setter: only this class can replace the image colour pair
		/// list.
		/// </summary>
		public ImageColorsPairList ImageColorsPairs { get; private set; }
        /// <summary>
        /// Every read returns null, so a caller must check for null before iterating or indexing
        /// it.
        /// </summary>
        public ColorsPairList ColorsPairs
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Every read returns null, so code in this class that walks it needs a null guard.
        /// </summary>
        private List<IColorPair> AllColorPairs
        {
            get
            {
                return null;
            }
        }

        public ColorPairScrollableList()
            : base()
        {
        }    
        public void SetLists(ColorsPairList sourceColorsListWithTints, ImageColorsPairList sourceImagesList, Corel.Interop.CorelDRAW.Application corelApp)
        {
        }
        #region RefreshControls
        protected override void RefreshControls()
        {
        }
        private void RefreshImageControls()
        {
        }
        #endregion
        #region RemoveEventsProcessors
        protected override void RemoveEventsProcessorsForControl(BaseScrollableItem ctrl)
        {
        }
        #endregion
        private void CtrlValueChanged(object sender, EventArgs e)
        {
        }
        private void UpdateChangedState()
        {
        }
        public override void LoadLocalizedNames()
        {           
        }
        #region ApplyEnClickProcessors
        private void lbOpenPreflight_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }
        private void lbImportColors_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }
        private void ctrl_Delete_Click(object sender, EventArgs e)
        {
        }
        private void ctrl_Add_Click(object sender, EventArgs e)
        {
        }
        private void ctrl_SourceColor_Click(object sender, EventArgs e)
        {
        }
        private void ctrl_TargetColor_Click(object sender, EventArgs e)
        {
        }
        private void ctrl_SourceColorChanged(object sender, EventArgs e)
        {
        }
        private void ctrl_TargetColorChanged(object sender, EventArgs e)
        {
        }
        private void btEyeDropper_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Returns null, so a caller gets no Color object and must test the result before using it.
        /// </summary>
        private Color getColorUI()
        {
            return null;
        }
        private void cpImagePick_Click(object sender, EventArgs e)
        {
        }
        private void lbImageFileName_Click(object sender, EventArgs e)
        {
        }
        private void btImageAdd_Click(object sender, EventArgs e)
        {
        }
        private void btImageDelete_Click(object sender, EventArgs e)
        {
        }
        private void chbSkipTints_CheckedChanged(object sender, EventArgs e)
        {
        }
        private void NewCtrlClick(object sender, EventArgs e)
        {        
        }
        private void NewCtrlDoubleClick(object sender, EventArgs e)
        {
        }
        private void Ccb_ColorChanged(object sender, EventArgs e)
        {
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit Dispose (disposing true)
            // and only if it exists, which avoids a null dereference.
            if (disposing && components != null)
                components.Dispose();
            // The base class releases its own resources last, after this class has finished with
            // the container.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
	}
}
