/*
 * Measurement units numbered 0 to 16, with tenth-micron as zero; TypeIdentifier marks it for COM
 * type equivalence.
 */
using System.Runtime.InteropServices;

namespace Corel.Interop.VGCore
{
    [TypeIdentifier("95E23C91-BC5A-49F3-8CD1-1FC515597048", "Corel.Interop.VGCore.cdrUnit")]
    public enum cdrUnit
    {
        /// <summary>
        /// Zero, so an unset value means this.
        /// </summary>
        cdrTenthMicron,
        cdrInch,
        cdrFoot,
        cdrMillimeter,
        cdrCentimeter,
        cdrPixel,
        cdrMile,
        cdrMeter,
        cdrKilometer,
        cdrDidots,
        cdrAgate,
        cdrYard,
        cdrPica,
        cdrCicero,
        cdrPoint,
        cdrUnitQ,
        cdrUnitH
    }
}
