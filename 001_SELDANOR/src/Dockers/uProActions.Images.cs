/*
 * Defines the entries of the action selector. Each entry pairs an action key with a display label
 * and a 16-pixel icon loaded from the assembly's resources.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using SELDANOR.Common;
using SELDANOR.Scripts.Pro;
using SELDANOR.Scripts;

namespace SELDANOR.Dockers
{
    public partial class uProActions : UserControl, IDisposable
    {
        /// <summary>
        /// Built once per action by SetControlsData; cboActions reads key, label and image from it.
        /// </summary>
        private class ActionItem
        {
            private ProActionsEnum actionKey;
            private string actionLabel;
            private BitmapImage actionImage;
            public ProActionsEnum key
            {
                get { return actionKey; }
                set { actionKey = value; }
            }
            public string label
            {
                get { return actionLabel; }
                set { actionLabel = value; }
            }
            public BitmapImage image
            {
                get { return actionImage; }
                set { actionImage = value; }
            }
            public ActionItem(ProActionsEnum action)
            {
                key = action;
                // The icon is ItemsIcons16/<action name> with a png extension for BreakIntoPages,
                // AdjacentAlign and RevertSymbols, and jpg otherwise; ShapeSplit, for example,
                // loads ShapeSplit.jpg.
                image = new BitmapImage(new Uri(String.Format("pack://application:,,,/SELDANOR;component/images/ItemsIcons16/{0}.{1}", 
                    action, 
                    action == ProActionsEnum.BreakIntoPages || action == ProActionsEnum.AdjacentAlign || action == ProActionsEnum.RevertSymbols ? "png" : "jpg"
                    )));
                // Only AdjacentAlign keeps its bare name; every other label gets the configured
                // prefix in front of the enum name.
                label = action == ProActionsEnum.AdjacentAlign ? action.ToString() : Settings.Instalation.ProInterface.ProFunctionsLabelPrefix + action.ToString();
            }
        }
    }
}
