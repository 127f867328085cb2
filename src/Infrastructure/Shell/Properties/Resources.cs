using System.Drawing;
using Pelbevio.eTax.Common;

namespace Pelbevio.eTax.Infrastructure.Shell.Properties
{
    /// <summary>
    /// Resources of this part: images are blank placeholders and Excel templates empty workbooks (no image or
    /// template file of the project exists); XML templates are the plainest documents the code reads.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap LoginBg0Common { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap LoginBg2Agent { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap LoginBg3Hall { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap LoginBg7NC { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap LoginBg8YgzAgent { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap LoginBg9Free { get { return ResourcePlaceholder.Image(); } }
        internal static Icon eTax9Free_Ico { get { return ResourcePlaceholder.Icon(); } }
        internal static string eTaxInfo { get { return @"<eTaxInfo><EName /><EDate /><EVersion /></eTaxInfo>"; } }
        internal static Icon eTax_Ico { get { return ResourcePlaceholder.Icon(); } }
    }
}
