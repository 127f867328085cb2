/*
 * Holds one text with its alignment and format flags, and draws or measures it with a spread cell
 * appearance's font.
 */
using System.Drawing;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.TaxProfessionService.CtrlLib
{
    public class TextWrap
    {
        public string Text { get; set; }
        public StringFormatFlags StringFormatFlags { get; set; }
        public StringAlignment StringAlignment { get; set; }


        public void DrawString(Graphics g, RectangleF rr, Appearance  appearance)
        {
            using (SolidBrush sbForeGround = new SolidBrush(appearance.ForeColor))
            {
                // The format and brush are disposed on every exit, including when DrawString
                // throws.
                StringFormat format = new StringFormat(StringFormatFlags)
                {
                    Alignment = StringAlignment
                };

                try
                {

                    g.DrawString(Text, appearance.Font, sbForeGround, rr, format);
                }
                finally
                {
                    if (format != null) format.Dispose();
                }
            }
        }
        public SizeF GetSizeF(Graphics g, Appearance appearance)
        {
            // Measures without the stored flags, alignment or a layout rectangle, so the size is
            // for the unwrapped text and can differ from what DrawString lays out.
            return g.MeasureString(Text, appearance.Font);


        }

    }
}
