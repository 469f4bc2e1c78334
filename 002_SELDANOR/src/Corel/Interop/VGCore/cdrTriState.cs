/*
 * Three-state flag where true is -1, the COM VARIANT_BOOL convention, and undefined -2.
 */
using System.Runtime.InteropServices;

namespace Corel.Interop.VGCore
{
    [TypeIdentifier("95E23C91-BC5A-49F3-8CD1-1FC515597048", "Corel.Interop.VGCore.cdrTriState")]
    public enum cdrTriState
    {
        cdrFalse,
        cdrTrue = -1,
        cdrUndefined = -2
    }
}
