#region Used Directives

using Corel.Interop.CorelDRAW;
using SELDANOR.Common;
using SELDANOR.Common.Astronomy;
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Xml.Serialization;
using System.Windows;

#endregion

// ReSharper disable once CheckNamespace
namespace SELDANOR.Scripts.Calendars
{
    /// <summary>
    /// Represents a free-layout calendar text object that shows the zodiac
    /// sign name.
    /// </summary>
    public class CFLObjectZodiak : CFLBaseObject, ICFLLanguageSupport, ICFLNameTextObject
    {
        #region Fields
        /// <summary>Name text variant value.</summary>
        NameTextVariantEnum _nameTextVariant;
        #endregion Fields

        #region Properties
        /// <summary>
        /// Gets or sets the text case value.
        /// </summary>
        /// <value>The text case.</value>
        [XmlElement("textCase")]
        public TextCaseEnum TextCase { get; set; }

        /// <summary>
        /// Gets or sets the name text variant.
        /// </summary>
        /// <value>The text value.</value>
        [XmlElement("textValueVariant")]
        public NameTextVariantEnum TextValueVariant
        {
            get
            {
                return _nameTextVariant;
            }
            set
            {
                _nameTextVariant = value;
            }
        }

        /// <summary>
        /// Gets or sets a value of the language ID.
        /// </summary>
        /// <value>The language ID.</value>
        [XmlElement("languageID")]
        public long LanguageID { get; set; }

        /// <summary>
        /// Gets whether the calendar object is geo dependent or not.
        /// </summary>
        /// <returns>True if the object's value depends on geo, false otherwise.</returns>
        public override bool GeoDependent
        {
            // Being true makes ValueKind report FillInAccordingToGeo.
            get { return true; }
        }

        #endregion Properties

        #region Methods

        #region ICFLObject members

        /// <summary>
        /// Gets a description for the current object.
        /// </summary>
        public override string Dscr(CalendarSettings settings)
        {
            // The description always comes from the English string resources. The settings
            // argument does not change it.
            return Localization.GetString("CFLObjectZodiak_Description", CultureInfo.GetCultureInfo("en"));
        }

        /// <summary>
        /// The icon with text.
        /// </summary>
        public override Image Img
        {
            get
            {
                // No preview image is supplied; this always returns null.
                return null;
            }
        }
        #endregion ICFLObject members

        #region ICFLTextObject members

        /// <summary>
        /// Gets the text element value kind.
        /// </summary>
        public override CFLObjectValueKindEnum ValueKind
        {
            get
            {
                // GeoDependent is fixed to true in this class, so FillInAccordingToGeo is returned
                // unless a subclass overrides GeoDependent.
                if (!GeoDependent)
                {
                    return CFLObjectValueKindEnum.AlwaysFillIn;
                }

                return CFLObjectValueKindEnum.FillInAccordingToGeo;
            }
        }

        /// <summary>Gets the object kind.</summary>
        /// <value>The object's kind.</value>
        public override CFLObjectKind Kind
        {
            get { return CFLObjectKind.ZodiakSignName; }
        }

        /// <summary>
        /// Gets the values for the specified date.
        /// </summary>
        /// <param name="dt">The date.</param>
        /// <param name="project">The project.</param>
        public override string GetObjectValueForDate(DateTime dt, CalendarFreeLayoutProject project, long languageID, CalendarSettings settings)
        {
            // Only Russian honours TextValueVariant. Every other language always gets the full
            // name, whatever variant is stored.
            var valueKind = project.GetLanguage(languageID).ReferenceLanguage == SupportedLanguagesEnum.Русский ? TextValueVariant : NameTextVariantEnum.FullName;

            // Get zodiak sign name
            var zodiakName = project.GetLanguage(languageID).zodiaks[CalendarCalculations.GetZodiakSignIDForDate(dt) - 1];

            // A null sign name for the date makes the whole object value null rather than empty
            // text.
            if (zodiakName == null)
            {
                return null;
            }

            string returnValue;

            // Only Uppercase is handled here. Every other TextCase value takes the else branch.
            if (TextCase == TextCaseEnum.Uppercase)
            {
                // To upper
                returnValue = valueKind == NameTextVariantEnum.FullName ? zodiakName.name.ToUpper() : zodiakName.abbr.ToUpper();
            }
            else
            {
                // To lower or unchanged, so returning unchanged
                returnValue = valueKind == NameTextVariantEnum.FullName ? zodiakName.name : zodiakName.abbr;
            }

            return returnValue;
        }
        #endregion ICFLTextObject members

        #endregion Methods
    }
    /// <summary>
    /// Represents a free-layout calendar icon object that shows the zodiac
    /// sign.
    /// </summary>
    public class CFLObjectZodiakIcon : CFLBaseObject, ICFLIconOrDrawObject
    {
        #region Fields
        /// <summary>
        /// Icon drawing kind.
        /// </summary>
        CFLIconDrawingKindEnum _drawingKind;
        #endregion Fields

        #region Properties
        /// <summary>
        /// Gets or sets the icon drawing kind.
        /// </summary>
        /// <value>The icon drawing kind.</value>
        [XmlElement("iconKind")]
        public CFLIconDrawingKindEnum IconKind
        {
            get
            {
                return _drawingKind;
            }
            set
            {
                _drawingKind = value;
            }
        }

        /// <summary>
        /// Gets or sets the symbol font ID.
        /// </summary>
        /// <value>The symbol font ID.</value>
        [XmlElement("symbolFontID")]
        public long SymbolFontID { get; set; }

        /// <summary>
        /// Gets or sets the angle.
        /// </summary>
        /// <value>The angle.</value>
        [XmlElement("angle")]
        public int Angle { get; set; }

        /// <summary>
        /// Gets whether the calendar object is geo dependent or not.
        /// </summary>
        /// <returns>True if the object's value depends on geo, false otherwise.</returns>
        public override bool GeoDependent
        {
            get { return true; }
        }
        #endregion Properties

        #region Methods

        #region ICFLObject members

        /// <summary>
        /// Gets a description for the current object.
        /// </summary>
        public override string Dscr(CalendarSettings settings)
        {
            // The {0} slot takes either "Symbol" or the wording of the drawing kind.
            const string s = "{0} icon";

            // Symbol icon
            if (_drawingKind == CFLIconDrawingKindEnum.SymbolIcon)
            {
                // SymbolIcon is answered before the switch, so the switch only names glyph kinds.
                return String.Format(CultureInfo.CurrentCulture, s, "Symbol");
            }

            string dscString;

            // Detect drawing kind
            switch (_drawingKind)
            {
                case CFLIconDrawingKindEnum.HorizontalLArrow:
                    dscString = "from left to right";
                    break;

                case CFLIconDrawingKindEnum.HorizontalRArrow:
                    dscString = "from right to left";
                    break;

                case CFLIconDrawingKindEnum.TriangleUp:
                    dscString = "triangle up";
                    break;

                case CFLIconDrawingKindEnum.TriangleDown:
                    dscString = "triangle down";
                    break;

                // Vertical and any unlisted kind fall here. This matches the down arrow chosen in
                // GetObjectValueForDate.
                default:
                    dscString = "vertical";
                    break;
            }

            return String.Format(CultureInfo.CurrentCulture, s, dscString);
        }

        /// <summary>
        /// The icon with text.
        /// </summary>
        public override Image Img
        {
            get
            {
                // Return icon
                return null;
            }
        }
        #endregion ICFLObject members

        #region ICFLIconObject members

        /// <summary>
        /// Gets the icon value kind.
        /// </summary>
        public override CFLObjectValueKindEnum ValueKind

        {
            get
            {
                // GeoDependent is fixed to true here, so FillInAccordingToGeo is the result unless
                // a subclass overrides it.
                if (!GeoDependent)
                {
                    return CFLObjectValueKindEnum.AlwaysFillIn;
                }

                return CFLObjectValueKindEnum.FillInAccordingToGeo;
            }
        }

        /// <summary>Gets the object kind.</summary>
        /// <value>The object's kind.</value>
        public override CFLObjectKind Kind
        {
            get { return CFLObjectKind.ZodiakIconKind; }
        }

        /// <summary>
        /// Gets the values for the specified date.
        /// </summary>
        /// <param name="dt">The date.</param>
        /// <param name="project">The project.</param>
        /// <param name="languageID">The languageID (unused).</param>
        public override string GetObjectValueForDate(DateTime dt, CalendarFreeLayoutProject project, long languageID, CalendarSettings settings)
        {
            // The sign ID is passed on below as zodiakSignID - 1, so the symbol lookup receives a
            // value one lower than this ID.
            var zodiakSignID = CalendarCalculations.GetZodiakSignIDForDate(dt);

            // Option 1: return symbol icon code
            if (_drawingKind == CFLIconDrawingKindEnum.SymbolIcon)
            {
                // Get font
                var font = settings.symbolFonts.FirstOrDefault(c => c.ID == SymbolFontID);

                // No font available, return
                if (font == null)
                {
                    // If no symbol font in the settings has SymbolFontID, the object gets no value
                    // for this date.
                    return null;
                }

                // Angle is scaled by ten before the colour string is built; for example, Angle 45
                // passes 450.
                return SELDANOR.Scripts.CFLObjectIcon.SymbolCharForCodes(GradientProcessor.GenerateColorString(0, Angle * 10), (Int32)font.ID, zodiakSignID - 1, 121);
            }

            string bullet;

            // Option 2: return specified icon drawing kind
            switch (_drawingKind)
            {
                // The glyphs must stay in step with the wording in Dscr. HorizontalLArrow is
                // described as left to right and drawn as a right-pointing arrow.
                case CFLIconDrawingKindEnum.HorizontalLArrow:
                    bullet = "→";
                    break;

                case CFLIconDrawingKindEnum.HorizontalRArrow:
                    bullet = "←";
                    break;

                case CFLIconDrawingKindEnum.TriangleUp:
                    bullet = "▲";
                    break;

                case CFLIconDrawingKindEnum.TriangleDown:
                    bullet = "▼";
                    break;

                default:
                    bullet = "↓";
                    break;
            }

            // Return string
            return bullet;
        }
        #endregion ICFLIconObject members

        #endregion Methods
    }
}
