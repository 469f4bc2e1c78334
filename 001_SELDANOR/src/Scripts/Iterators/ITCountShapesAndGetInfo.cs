using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Corel.Interop.CorelDRAW;
using SELDANOR.Common;
using SELDANOR.Scripts.Info;

using System.Runtime;

namespace SELDANOR.Scripts.Iterators
{
    [global::System.ComponentModel.LicenseProviderAttribute(typeof(ScriptsLicenseProvider))]
    public class ITCountShapesAndGetInfo : ITCountShapes
    {
        /// <summary>
        /// Private and created once with the instance, so a single list serves every Action call on
        /// that instance.
        /// </summary>
        private List<SELDANOR.Scripts.Info.APSelectionInfoItem> InfoList = new List<APSelectionInfoItem>();
        public override void Action(ProcessArea zone, ShapeRange collection = null)
        {
        }

        protected override void IterateShapes(ShapeRange range)
        {
        }
    }
}
