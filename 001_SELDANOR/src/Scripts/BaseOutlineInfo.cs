using SELDANOR.Common;

namespace SELDANOR.Scripts
{
    public class BaseOutlineInfo : BaseClonableClass, IOverridableElement
    {
        public UnitsEnum DisplayUnits { get; set; }

        public double WidthPt { get; set; }

        /// <summary>
        /// Copies only the width; units, source width and the null flag keep their values.
        /// </summary>
        public void Load(IOverridableElement source)
        {
            WidthPt = source.WidthPt;
        }

        public bool isNull { get; set; }

        /// <summary>
        /// Uses SourceWidth, not WidthPt, followed by the unit name, with no separator.
        /// </summary>
        public string WidthText()
        {
            return $"{SourceWidth}{DisplayUnits}";
        }

        public double SourceWidth { get; set; }
    }
}
