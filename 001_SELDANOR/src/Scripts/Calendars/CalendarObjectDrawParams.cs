using System.Xml.Serialization;

namespace SELDANOR.Scripts.Calendars
{
    /// <summary>
    /// Base class for drawing parameters of calendar object
    /// </summary>
    public class BaseCalendarDrawingParams
    {
        /// <summary>
        /// Left position of object in pixels. Useless for child if is not parent.
        /// </summary>
        [XmlElement("leftXpx")]
        public float LeftXpx { get; set; }
        /// <summary>
        /// Top position of object in pixels. Useless for child if is not parent.
        /// </summary>
        [XmlElement("topYpx")]
        public float TopYpx { get; set; }

        /// <summary>
        /// true if children must be drawn
        /// </summary>
        [XmlElement("drawChildren")]
        public bool DrawChildren { get; set; } = true;

        /// <summary>
        /// true if text must be drawn
        /// </summary>
        [XmlElement("drawText")]
        public bool DrawText { get; set; } = true;

        /// <summary>
        /// true if frame must be drawn
        /// </summary>
        [XmlElement("drawFrame")]
        public bool DrawFrame { get; set; } = true;

        /// <summary>
        /// true if spacing box must be drawn
        /// </summary>
        [XmlElement("drawSpacingBox")]
        public bool DrawSpacingBox { get; set; } = true;

        /// <summary>
        /// true if padding box must be drawn
        /// </summary>
        [XmlElement("drawPaddingBox")]
        public bool DrawPaddingBox { get; set; } = true;

    }
    /// <summary>
    /// Drawing params for child objects
    /// </summary>
    public class CalendarChildDrawingParams : BaseCalendarDrawingParams
    {
        /// <summary>
        /// pixels scale
        /// </summary>
        [XmlElement("scalePxInMm")]
        public float ScalePxInMm { get; set; }
    }
    /// <summary>
    /// Drawing params for parent objects
    /// </summary>
    public class CalendarParentDrawingParams : BaseCalendarDrawingParams
    {
        /// <summary>
        /// width of parent in pixels
        /// </summary>
        [XmlElement("widthPx")]
        public float WidthPx { get; set; }
        /// <summary>
        /// height of parent in pixels
        /// </summary>
        [XmlElement("heightPx")]
        public float HeightPx { get; set; }

    }
}
