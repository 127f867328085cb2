using System.Drawing;
using Pelbevio.eTax.Common;

namespace Pelbevio.eTax.TaxManagement.Forms.Properties
{
    /// <summary>
    /// Resources of this part: images are blank placeholders and Excel templates empty workbooks (no image or
    /// template file of the project exists); XML templates are the plainest documents the code reads.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap Picture11 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap Picture13 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap Picture14 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap Picture21 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap Picture31 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap Picture32 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap Picture39 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap Picture9 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap Search { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap add_ { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap del_ { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap save_ { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap Picture40 { get { return ResourcePlaceholder.Image(); } }
    }
}
