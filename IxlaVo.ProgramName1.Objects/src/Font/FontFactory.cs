/*
 * Chooses a sans-serif font size for a text box by measuring the text with a Graphics and
 * shrinking the size until it fits.
 */
using System.Drawing;
using System.Drawing.Text;

namespace IxlaVo.ProgramName1.Objects.Font
{
    public class FontFactory
    {
        public FontFactory()
        {
        }

        /// <summary>
        /// The largest font (down to 1 pt) in which the text fits the given width and height.
        /// </summary>
        public static System.Drawing.Font CreatFont(Graphics g, int width, int height, string text)
        {
            float Size = System.Math.Max(1, height);
            System.Drawing.Font Font = new System.Drawing.Font(FontFamily.GenericSansSerif, Size, GraphicsUnit.Pixel);
            SizeF TextSize = g.MeasureString(text, Font);
            // Sizes are in pixels and step down by one, so a height of 40 that first fits at 25
            // measures 16 times. At size 1 the loop stops and returns that font even if the text
            // still overflows.
            while (Size > 1 && (TextSize.Width > width || TextSize.Height > height))
            {
                // Each discarded font is disposed here; the caller owns the returned font and must
                // dispose it.
                Font.Dispose();
                Size = System.Math.Max(1, Size - 1);
                Font = new System.Drawing.Font(FontFamily.GenericSansSerif, Size, GraphicsUnit.Pixel);
                TextSize = g.MeasureString(text, Font);
            }
            return Font;
        }
    }
}
