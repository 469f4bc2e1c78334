/*
 * Export scope numbered from zero: all pages 0, current page 1, selection 2.
 */
using System.Runtime.InteropServices;

namespace Corel.Interop.VGCore
{
    [TypeIdentifier("95E23C91-BC5A-49F3-8CD1-1FC515597048", "Corel.Interop.VGCore.cdrExportRange")]
    public enum cdrExportRange
    {
        cdrAllPages,
        cdrCurrentPage,
        cdrSelection
    }
}
