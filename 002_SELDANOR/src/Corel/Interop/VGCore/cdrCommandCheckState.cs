/*
 * Command check state: Unchecked is 0, Checked 1; TypeIdentifier enables COM type equivalence.
 */
using System.Runtime.InteropServices;

namespace Corel.Interop.VGCore
{
    [TypeIdentifier("95E23C91-BC5A-49F3-8CD1-1FC515597048", "Corel.Interop.VGCore.cdrCommandCheckState")]
    public enum cdrCommandCheckState
    {
        cdrCommandUnchecked,
        cdrCommandChecked
    }
}
