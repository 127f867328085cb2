using System.Drawing;
using Pelbevio.eTax.Common;

namespace Pelbevio.eTax.SystemSetting.Forms.Properties
{
    /// <summary>
    /// Resources of this part: images are blank placeholders and Excel templates empty workbooks (no image or
    /// template file of the project exists); XML templates are the plainest documents the code reads.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap _11 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap _12 { get { return ResourcePlaceholder.Image(); } }
    }
}
