/*
 * A licensed, scrollable, editable list of root folders. Each item control raises folder-changed,
 * move-forward, move-back and delete requests, which the list handles against its Items
 * collection. Moves and deletes change Items and save it, while a folder change reloads it; the
 * handlers then rebuild the item controls through RefreshControls, and moves and deletes also
 * report a selection change. RemoveEventsProcessorsForControl detaches those four handlers from an
 * item control.
 */
namespace SELDANOR.Controls
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using SELDANOR.Scripts;

    /// <summary>
    /// Список корневых папок с возможностью редактирования
    /// </summary>
    [LicenseProvider(typeof(ControlsLicenseProvider))]
    public partial class RootFolderList : SELDANOR.Controls.BaseScrollableList
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static RootFolderList()
        {
            LicenseManager.Validate(typeof(RootFolderList));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RootFolderList()
        {
        }

        [Description("Заголовок списка"), Browsable(true)]
        public override string Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [Description("Список элементов"), Browsable(false)]
        public RootFoldersList Items
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void RefreshControls()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateState()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void RemoveEventsProcessorsForControl(BaseScrollableItem ctrl)
        {
            base.RemoveEventsProcessorsForControl(ctrl);
            // The cast expects every item control here to be a RootFolderConrol; after the four
            // unsubscriptions, a removed control no longer reaches this list's handlers.
            RootFolderConrol rootFolderConrol = (RootFolderConrol)ctrl;
            rootFolderConrol.FolderChanged -= this.ctrl_FolderChanged;
            rootFolderConrol.NeedMoveForward -= this.ctrl_NeedMoveForward;
            rootFolderConrol.NeedMoveBack -= this.ctrl_NeedMoveBack;
            rootFolderConrol.NeedDelete -= this.ctrl_NeedDelete;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ctrl_FolderChanged(object sender, EventArgs e)
        {
            // Items is reloaded with LoadData before the controls are rebuilt, so they show the
            // reloaded data.
            this.Items.LoadData();
            this.RefreshControls();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ctrl_NeedMoveForward(object sender, EventArgs e)
        {
            // Moves the item one place toward the front: at index 2 it swaps with index 1 and the
            // swap is saved, while at index 0 it is already first and nothing happens.
            int num = this.Items.IndexOf(((RootFolderConrol)sender).Item);
            if (num > 0)
            {
                this.Items.SwapAndSave(num, num - 1, true);
                this.RefreshControls();
                this.SelectedIndexChanged(EventArgs.Empty, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ctrl_NeedMoveBack(object sender, EventArgs e)
        {
            int num = this.Items.IndexOf(((RootFolderConrol)sender).Item);
            // Moves the item one place toward the end: with 3 items, index 0 swaps with 1, while
            // index 2 (Count - 1) is already last and is left alone.
            if (num < this.Items.Count - 1)
            {
                this.Items.SwapAndSave(num, num + 1, true);
                this.RefreshControls();
                this.SelectedIndexChanged(EventArgs.Empty, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ctrl_NeedDelete(object sender, EventArgs e)
        {
            // Deletes through the underlying _list and then calls Save, so the removal is
            // persisted before the controls are rebuilt; the sender's item must be in Items for
            // RemoveAt to get a valid index.
            int index = this.Items.IndexOf(((RootFolderConrol)sender).Item);
            this.Items._list.RemoveAt(index);
            this.Items.Save();
            this.RefreshControls();
            this.SelectedIndexChanged(EventArgs.Empty, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsFolderAccepted(RootFolderInfo folder)
        {
            // Accepts every folder; no filter is applied.
            return true;
        }
    }
}
