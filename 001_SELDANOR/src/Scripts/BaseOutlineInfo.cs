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
            WidthPt = ((BaseOutlineInfo)source).WidthPt;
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

        /// <summary>
        /// The editor's outline these parameters are shown for; its width is in millimetres.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Corel.Interop.CorelDRAW.Outline Outline { get; set; }
    }
}
