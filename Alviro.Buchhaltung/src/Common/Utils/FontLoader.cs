using System.Drawing;

namespace Alviro.Common.Utils
{
    /// <summary>
    /// The font of the stamp on a voucher (bold, typewriter-like).
    /// </summary>
    public class FontLoader
    {
        public Font StampFont
        {
            get { return new Font(FontFamily.GenericMonospace, 9.75F, FontStyle.Bold); }
        }
    }
}
