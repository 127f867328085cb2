using System.Drawing;
using Pelbevio.eTax.Common;

namespace Pelbevio.eTax.OnlineDeclareModule.Properties
{
    /// <summary>
    /// Resources of this part: images are blank placeholders and Excel templates empty workbooks (no image or
    /// template file of the project exists); XML templates are the plainest documents the code reads.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap Gp0CommonBg1 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap Gp0CommonBg2 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap Gp9Free11 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap Gp9Free12 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap Gp9Free21 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap Gp9Free22 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap Gp9Free41 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap Gp9Free42 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap Gp9Free61 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap Gp9Free62 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap Gp9Free71 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap Gp9Free72 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap Gp9FreeBg1 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap Gp9FreeBg2 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap cgs_ { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap cgs_1 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap cxcklxsd_s1 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap cxcklxsd_s2 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap fjmqysdssb_s1 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap fjmqysdssb_s2 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap jmqyqssdssb_s1 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap jmqyqssdssb_s2 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap r1_c2_s1 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap r1_c4_s1 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap r3_c2_s1 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap r3_c4_s1 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap r4_c2_s1 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap r4_c4_s1 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap r5_c2_s1 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap r5_c4_s1 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap r6_c2_s1 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap r6_c4_s1 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap r7_c2_s1 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap r7_c4_s1 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap ssqydcsb_s1 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap ssqydcsb_s2 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap 按钮背景 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap 按钮背景_ { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap 逾期申报 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap 逾期申报_ { get { return ResourcePlaceholder.Image(); } }
    }
}
