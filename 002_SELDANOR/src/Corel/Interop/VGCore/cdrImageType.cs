/*
 * Image colour modes numbered 0 to 10 in declared order, from black-and-white through
 * multichannel; TypeIdentifier marks them for COM type equivalence by scope and name.
 */
using System.Runtime.InteropServices;

namespace Corel.Interop.VGCore
{
    [TypeIdentifier("95E23C91-BC5A-49F3-8CD1-1FC515597048", "Corel.Interop.VGCore.cdrImageType")]
    public enum cdrImageType
    {
        cdrBlackAndWhiteImage,
        cdr16ColorsImage,
        cdrGrayscaleImage,
        cdrPalettedImage,
        cdrRGBColorImage,
        cdrCMYKColorImage,
        cdrDuotoneImage,
        cdrLABImage,
        cdrCMYKMultiChannelImage,
        cdrRGBMultiChannelImage,
        cdrSpotMultiChannelImage
    }
}
