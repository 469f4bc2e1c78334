using System;
using System.Drawing;
using System.Windows;
using System.Windows.Media;
using System.Xml.Serialization;
using SELDANOR.Common;
using RS.Norrovex.Classes;
using RS.Norrovex.V16.Base;
using RS.Norrovex.Win;
using Pen=System.Windows.Media.Pen;
using RS.Norrovex.Graphics;

namespace SELDANOR.Scripts.AdjustOutlines {
    [Serializable]
    public class AdjustOutlineInfo: BaseOutlineInfo {
        private long _count;
        private double _targetWidthPt;

        public long Count {
            get { return _count; }
            set { _count = value; }
        }

        public double TargetWidthPt {
            get { return _targetWidthPt; }
            set { _targetWidthPt = value; }
        }

        [XmlIgnore]
        public bool IsChanged {
            get {
                // Exact double comparison. A width converted to other units and back can differ by
                // rounding and then count as changed.
                return TargetWidthPt!=BasicWidthPt;
            }
        }

        /// <summary>
        /// Points are the stored value; this converts through the current Units, so switching units
        /// changes the display but not the stored width.
        /// </summary>
        public double TargetWidth {
            get {
                return V16.Base.UnitsTranslator.Pt2CurrentUnits(Units, TargetWidthPt);
            }
            // Converts the entered value into points before storing it.
            set {
                TargetWidthPt = V16.Base.UnitsTranslator.Base2Pt(Units, value);
            }
        }

        public string TargetWidthText() {
            return StrTranslator.ExplainDouble(TargetWidth);
        }
    }
}
