/*
 * Shows the preflight options that call for action as a scrollable list. RefreshControls adds one
 * PreflightProblemControl row for each option in Items whose Action is not None, each sized to the
 * scroll area's client width and given an expand button. ArrangeControls later re-lays out every
 * control in the scroll area.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using SELDANOR.Scripts.Preflight;
using SELDANOR.Scripts;
using SELDANOR.Scripts.Common;

namespace SELDANOR.Controls
{
    [ToolboxItem(true)]
    public partial class PreflightProblemList : BaseScrollableList
    {
        [Description("Показать объекты, соответствующие проблеме")]
        public event EventHandler<ShowPreflightErrorsEventArgs> ShowProblems;

        [Description("Обновить список проблем в документе")]
        public event EventHandler RefreshProblemsList;

        /// <summary>
        /// Always true.
        /// </summary>
        [Browsable(false)]
        [Description("Изменены ли списки")]
        public bool IsChanged { get { return true; } }

        [Browsable(false)]
        [Description("Список загруженных проблем")]
        public List<PreflightOption> Items { get; set; }

        protected override void RefreshControls()
        {
            // Items must be set before a refresh, since FindAll on a null list throws. Options
            // with Action None get no row.
            List<PreflightOption> items = Items.FindAll(delegate(PreflightOption p) {
                return p.Action != PreflightActions.None;
            });

            foreach(PreflightOption opt in items)
            {
                PreflightProblemControl pc = new PreflightProblemControl(opt);
                pc.Width = ItemsScrollableControl.ClientSize.Width;
                // Only the last row lacks a separator. Example: three options, one of them None,
                // give two rows, and the first has a separator.
                pc.SeparatorEnabled = opt != items[items.Count - 1];

                AddExpandButtonToCtrl(pc);
                _GridControls.Add(pc);
            }
        }

        public override void LoadLocalizedNames()
        {}

        protected override void RemoveEventsProcessorsForControl(BaseScrollableItem ctrl)
        {
            ctrl.RemoveEventsProcessorsForControl();
        }

        public void ArrangeControls()
        {
            foreach (Control ctrl in ItemsScrollableControl.Controls)
            {
                // Each control starts 20 px in and is 16 px narrower than the client area.
                ctrl.Left = 20;
                ctrl.Width = ItemsScrollableControl.ClientSize.Width - 16;
            }
        }

        private void _RemoveButton_SetButtonEnabledState()
        {}

        public PreflightProblemList()
        {
            InitializeComponent();
            LoadLocalizedNames();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
