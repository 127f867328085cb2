using System.Drawing;
using System.IO;
using NPOI.HSSF.UserModel;

namespace Pelbevio.eTax.Common
{
    /// <summary>
    /// Stand-in content for the resources the Properties.Resources classes name but no file of the project
    /// carries: a blank image, the application icon and an empty Excel workbook.
    /// </summary>
    public static class ResourcePlaceholder
    {
        /// <summary>
        /// 空白图片（16×16，透明）
        /// </summary>
        public static Bitmap Image()
        {
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// 文字图片：一组导航的标题图（图上只有标题文字），标题取自该组的按钮
        /// </summary>
        public static Bitmap Caption(string text)
        {
            Bitmap image = new Bitmap(190, 36);
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 10.5f, FontStyle.Bold))
            {
                g.DrawString(text, font, Brushes.Black, 24, 9);
            }
            return image;
        }

        /// <summary>
        /// 程序图标
        /// </summary>
        public static Icon Icon()
        {
            return (Icon)SystemIcons.Application.Clone();
        }

        /// <summary>
        /// 只有一个空工作表的 Excel（.xls）模板
        /// </summary>
        public static byte[] ExcelWorkbook()
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            workbook.CreateSheet("Sheet1");
            using (MemoryStream ms = new MemoryStream())
            {
                workbook.Write(ms);
                return ms.ToArray();
            }
        }
    }
}
