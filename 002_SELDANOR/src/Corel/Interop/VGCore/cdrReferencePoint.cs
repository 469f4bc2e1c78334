/*
 * Nine anchor points, counterclockwise from top right then center, numbered 1 to 9.
 */
using System.Runtime.InteropServices;

namespace Corel.Interop.VGCore
{
    [TypeIdentifier("95E23C91-BC5A-49F3-8CD1-1FC515597048", "Corel.Interop.VGCore.cdrReferencePoint")]
    public enum cdrReferencePoint
    {
        /// <summary>
        /// Starts at 1; zero names no point.
        /// </summary>
        cdrTopRight = 1,
        cdrTopMiddle,
        cdrTopLeft,
        cdrMiddleLeft,
        cdrBottomLeft,
        cdrBottomMiddle,
        cdrBottomRight,
        cdrMiddleRight,
        cdrCenter
    }
}
