using System.Drawing;
using Pelbevio.eTax.Common;

namespace Pelbevio.eTax.Dalneren.Forms.Properties
{
    /// <summary>
    /// Resources of this part: images are blank placeholders and Excel templates empty workbooks (no image or
    /// template file of the project exists); XML templates are the plainest documents the code reads.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap Image11 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap Image25 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap _11 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap _13 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap _14 { get { return ResourcePlaceholder.Image(); } }
    }
}
