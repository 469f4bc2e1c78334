/*
 * Shape kinds numbered 0 to 27 in declared order; TypeIdentifier marks it for COM type equivalence
 * by scope identifier and name.
 */
using System.Runtime.InteropServices;

namespace Corel.Interop.VGCore
{
    [TypeIdentifier("95E23C91-BC5A-49F3-8CD1-1FC515597048", "Corel.Interop.VGCore.cdrShapeType")]
    public enum cdrShapeType
    {
        /// <summary>
        /// Zero value, so a default or unset field reads as no shape.
        /// </summary>
        cdrNoShape,
        cdrRectangleShape,
        cdrEllipseShape,
        cdrCurveShape,
        cdrPolygonShape,
        cdrBitmapShape,
        cdrTextShape,
        cdrGroupShape,
        cdrSelectionShape,
        cdrGuidelineShape,
        cdrBlendGroupShape,
        cdrExtrudeGroupShape,
        cdrOLEObjectShape,
        cdrContourGroupShape,
        cdrLinearDimensionShape,
        cdrBevelGroupShape,
        cdrDropShadowGroupShape,
        cdr3DObjectShape,
        cdrArtisticMediaGroupShape,
        cdrConnectorShape,
        cdrMeshFillShape,
        cdrCustomShape,
        cdrCustomEffectGroupShape,
        cdrSymbolShape,
        cdrHTMLFormObjectShape,
        cdrHTMLActiveObjectShape,
        cdrPerfectShape,
        /// <summary>
        /// Value 27; inserting a member above shifts every later implicit value.
        /// </summary>
        cdrEPSShape
    }
}
