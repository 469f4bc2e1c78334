/*
 * Localizes the captions of the irregular nesting settings form and provides handlers that reset
 * single controls to fixed values.
 */
using System;
using System.Windows.Forms;
using SELDANOR.Common.Funcs.Validation;
using SELDANOR.Controls;
using SELDANOR.Scripts.Nesting;

namespace SELDANOR.Common.Forms.Nesting
{
	public partial class frmNestingIrregularSettings : frmBaseScriptForm
	{
        #region Loadings & Savings
		public override void LoadLocalizedStrings()
		{
            tabMain.Text = CurrentRM.GetString("CommonProperties");

            btnSavePreset.Text = CurrentRM.GetString("AddPresetToList");

            btnLoadPreset.Text = CurrentRM.GetString("LoadTemplateCatalogFolder");
            btnSavePreset.Text = CurrentRM.GetString("SaveTemplateCatalogFolder");

            grpPreset.Text = CurrentRM.GetString("Presets");

            // The three boolean column headers take their text from the resource manager under
            // their own keys.
            boolColInner.Text = CurrentRM.GetString("InnerBlocks");
            boolColEquidistant.Text = CurrentRM.GetString("Equidistant");
            boolColFreeMove.Text = CurrentRM.GetString("FreeMove");
            
            // The chained assignment gives all four fit rows the same caption.
            boolRowFit1.Text = boolRowFit2.Text = boolRowFit3.Text = boolRowFit4.Text = CurrentRM.GetString("Fit");
            lbReduce.Text = CurrentRM.GetString("ReduceDesignSize");
            lbReduceTonel.Text = CurrentRM.GetString("ReduceTonelDesignSize");

            btnSavePreset.Text = CurrentRM.GetString("SaveTemplateCatalogFolder");
		}
        #endregion

        #region Important Events (AddDesignProject, UpdateOption...)

        private void OnSettingsChanged(object sender, EventArgs e)
		{
		}

        /// <summary>
        /// This reset affects only colCivf0Ewt and leaves the other columns as they are.
        /// </summary>
        private void OnColumnCheckReset(object sender, EventArgs e)
		{
            colCivf0Ewt.Checked = false;
		}

        /// <summary>
        /// The height field is set directly, so any ValueChanged handler on it runs as well.
        /// </summary>
        private void OnHeightReset(object sender, EventArgs e)
		{
            numHeight.Value = 600;
		}

		#endregion
	}
}
