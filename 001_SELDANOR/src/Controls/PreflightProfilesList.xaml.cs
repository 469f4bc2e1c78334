/*
 * A scrollable list of preflight profiles built on BaseScrollableList. ProfilesList holds the
 * profiles and starts out as an empty list. EditProfile passes the profile to edit inside the
 * nested EditPreflightProfileEventArgs. Refreshing and loading the list each take an optional
 * profile, which defaults to null.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using SELDANOR.Scripts.Preflight;
using System.ComponentModel;
using SELDANOR.Controls;

namespace SELDANOR.Controls
{
	[ToolboxItem(true)]
	public class PreflightProfilesList : BaseScrollableList
	{
		/// <summary>
		/// Subscribers read the profile to edit from EditPreflightProfileEventArgs.Profile rather
		/// than from the sender.
		/// </summary>
		public event EventHandler<EditPreflightProfileEventArgs> EditProfile;

        /// <summary>
        /// A nested event-args type whose single settable property carries the PreflightProfile.
        /// </summary>
        public class EditPreflightProfileEventArgs : EventArgs
	    {
            public PreflightProfile Profile { get; set; }
	    }

        /// <summary>
        /// Hidden from the designer; the constructor fills it, so it stays non-null unless a caller
        /// assigns null.
        /// </summary>
        [Browsable(false)]
        public List<PreflightProfile> ProfilesList { get; set; }

        public PreflightProfilesList()
            : base()
		{
            // Created here so that code reading ProfilesList before any profiles are loaded sees
            // an empty list, not null.
            this.ProfilesList = new List<PreflightProfile>();
        }        
        
        /// <summary>
        /// The selectedItem argument is optional and defaults to null.
        /// </summary>
        private void RefreshControls(PreflightProfile selectedItem = null)
        {
        }
#region RemoveEventsProcessors
#region RemoveEventsProcessors
        protected override void RemoveEventsProcessorsForControl(BaseScrollableItem ctrl)
        {
        }
        private void CtrlClick(object sender, EventArgs e)
        {
        }        
        private void CtrlDoubleClick(object sender, EventArgs e)
        {
        }
        private void UpdateButtonsState()
        {
        }
        private void ctrl_btDelete_Click(object sender, EventArgs e)
        {
        }
        private void ctrl_btEdit_Click(object sender, EventArgs e)
        {
        }
        private void ctrl_btExport_Click(object sender, EventArgs e)
        {
        }
        private void ctrl_btImport_Click(object sender, EventArgs e)
        {
        }
        private void ctrl_btCopy_Click(object sender, EventArgs e)
        {
        }
        #endregion
        #endregion
        public override void LoadLocalizedNames()
        {
        }
        #region ProfilesActions
        /// <summary>
        /// Takes the same optional selectedItem as RefreshControls, also defaulting to null.
        /// </summary>
        private void LoadProfilesList(PreflightProfile selectedItem = null)
        {
        }
        private void btNewPreflight_Click(object sender, EventArgs e)
        {
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }
	}
}
