/*
 * Tree node kinds; values jump from 4 to 17, so 5–16 are unnamed.
 */
using System.Runtime.InteropServices;

namespace Corel.Interop.VGCore
{
    [TypeIdentifier("95E23C91-BC5A-49F3-8CD1-1FC515597048", "Corel.Interop.VGCore.cdrTreeNodeType")]
    public enum cdrTreeNodeType
    {
        cdrShapeNode = 1,
        cdrGroupNode,
        cdrLinkGroupNode,
        cdrSymbolNode,
        cdrRootNode = 17,
        /// <summary>
        /// Implicitly 18, layer 19.
        /// </summary>
        cdrPageNode,
        cdrLayerNode
    }
}
