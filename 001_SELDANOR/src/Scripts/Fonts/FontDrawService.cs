using System.Drawing;
using SELDANOR.Common;

namespace SELDANOR.Scripts.Fonts {
    /// <summary>
    /// Checks fonts before they are drawn.
    /// </summary>
    public static class FontDrawService {
        /// <summary>
        /// A font can be drawn only when its family has the regular style; the message is empty
        /// when it can.
        /// </summary>
        public static CheckupMessage CheckFontIsCorrect(FontFamily family) {
            var result = new CheckupMessage();
            if (!family.IsStyleAvailable(FontStyle.Regular))
                result.Text = Localization.GetString("GetFont.NoRegularStyle", Localization.GetCultureOfApplication());
            return result;
        }
    }
}
