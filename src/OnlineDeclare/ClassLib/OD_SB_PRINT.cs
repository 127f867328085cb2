/*
 * Renders a panel and its child controls into a new bitmap the size of the panel, for printing.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 申报表打印：把界面上的打印面板画成图片
    /// </summary>
    public class OD_SB_PRINT
    {
        /// <summary>
        /// 面板（含其上的控件）按其当前大小画成的图片
        /// </summary>
        public static Bitmap GetPanel(Panel inPanel)
        {
            Bitmap bmp = new Bitmap(inPanel.Width, inPanel.Height);
            inPanel.DrawToBitmap(bmp, new Rectangle(0, 0, inPanel.Width, inPanel.Height));
            // The caller owns the returned Bitmap and must dispose it.
            return bmp;
        }
    }
}
