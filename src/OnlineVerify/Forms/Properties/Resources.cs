using System.Drawing;
using Pelbevio.eTax.Common;

namespace Pelbevio.eTax.OnlineVerify.Forms.Properties
{
    /// <summary>
    /// Resources of this part: images are blank placeholders and Excel templates empty workbooks (no image or
    /// template file of the project exists); XML templates are the plainest documents the code reads.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap Export { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap _24 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap _29 { get { return ResourcePlaceholder.Image(); } }
    }
}
