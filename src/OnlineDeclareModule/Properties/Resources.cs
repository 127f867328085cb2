/*
 * Supplies the module's bitmaps through static properties, each computed by ResourcePlaceholder on
 * every read, so nothing is stored in this class. Background entries call Image() with no
 * argument, and the rest call Caption with a group title. Entries come in pairs whose two members
 * make the identical call.
 */
using System.Drawing;
using Pelbevio.eTax.Common;

namespace Pelbevio.eTax.OnlineDeclareModule.Properties
{
    /// <summary>
    /// Resources of this part: images are blank placeholders and Excel templates empty workbooks (no image or
    /// template file of the project exists); XML templates are the plainest documents the code reads. The tree's
    /// group headers are pictures of their titles (the labels hold no text), named after the group's entries.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Plain Image() calls with no caption; the Bg1 and Bg2 variants make identical calls.
        /// </summary>
        internal static Bitmap Gp0CommonBg1 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap Gp0CommonBg2 { get { return ResourcePlaceholder.Image(); } }
        /// <summary>
        /// The numbered groups run 1, 2, 4, 6 and 7, and within each group the names ending in 1
        /// and 2 return the same caption.
        /// </summary>
        internal static Bitmap Gp9Free11 { get { return ResourcePlaceholder.Caption("申报清册"); } }
        internal static Bitmap Gp9Free12 { get { return ResourcePlaceholder.Caption("申报清册"); } }
        internal static Bitmap Gp9Free21 { get { return ResourcePlaceholder.Caption("申报管理"); } }
        internal static Bitmap Gp9Free22 { get { return ResourcePlaceholder.Caption("申报管理"); } }
        internal static Bitmap Gp9Free41 { get { return ResourcePlaceholder.Caption("海关缴款书"); } }
        internal static Bitmap Gp9Free42 { get { return ResourcePlaceholder.Caption("海关缴款书"); } }
        internal static Bitmap Gp9Free61 { get { return ResourcePlaceholder.Caption("重点税源"); } }
        internal static Bitmap Gp9Free62 { get { return ResourcePlaceholder.Caption("重点税源"); } }
        internal static Bitmap Gp9Free71 { get { return ResourcePlaceholder.Caption("委托代征"); } }
        internal static Bitmap Gp9Free72 { get { return ResourcePlaceholder.Caption("委托代征"); } }
        internal static Bitmap Gp9FreeBg1 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap Gp9FreeBg2 { get { return ResourcePlaceholder.Image(); } }
        /// <summary>
        /// The first name ends in an underscore and the second in 1, yet both return the same
        /// caption.
        /// </summary>
        internal static Bitmap cgs_ { get { return ResourcePlaceholder.Caption("车购税"); } }
        internal static Bitmap cgs_1 { get { return ResourcePlaceholder.Caption("车购税"); } }
        /// <summary>
        /// From here on, the two members of a pair are told apart by _s1 and _s2 and carry matching
        /// captions.
        /// </summary>
        internal static Bitmap cxcklxsd_s1 { get { return ResourcePlaceholder.Caption("储蓄存款利息所得"); } }
        internal static Bitmap cxcklxsd_s2 { get { return ResourcePlaceholder.Caption("储蓄存款利息所得"); } }
        internal static Bitmap fjmqysdssb_s1 { get { return ResourcePlaceholder.Caption("非居民企业所得税申报"); } }
        internal static Bitmap fjmqysdssb_s2 { get { return ResourcePlaceholder.Caption("非居民企业所得税申报"); } }
        internal static Bitmap jmqyqssdssb_s1 { get { return ResourcePlaceholder.Caption("居民企业清算所得税申报"); } }
        internal static Bitmap jmqyqssdssb_s2 { get { return ResourcePlaceholder.Caption("居民企业清算所得税申报"); } }
        /// <summary>
        /// The r rows pair c2 with c4. Rows r1, r3, r4, r5 and r7 carry the captions of Gp9Free
        /// groups 1, 2, 4, 6 and 7 in that order, so the numbers do not line up.
        /// </summary>
        internal static Bitmap r1_c2_s1 { get { return ResourcePlaceholder.Caption("申报清册"); } }
        internal static Bitmap r1_c4_s1 { get { return ResourcePlaceholder.Caption("申报清册"); } }
        internal static Bitmap r3_c2_s1 { get { return ResourcePlaceholder.Caption("申报管理"); } }
        internal static Bitmap r3_c4_s1 { get { return ResourcePlaceholder.Caption("申报管理"); } }
        internal static Bitmap r4_c2_s1 { get { return ResourcePlaceholder.Caption("海关缴款书"); } }
        internal static Bitmap r4_c4_s1 { get { return ResourcePlaceholder.Caption("海关缴款书"); } }
        internal static Bitmap r5_c2_s1 { get { return ResourcePlaceholder.Caption("重点税源"); } }
        internal static Bitmap r5_c4_s1 { get { return ResourcePlaceholder.Caption("重点税源"); } }
        /// <summary>
        /// The r6 caption is used by no Gp9Free entry.
        /// </summary>
        internal static Bitmap r6_c2_s1 { get { return ResourcePlaceholder.Caption("设置"); } }
        internal static Bitmap r6_c4_s1 { get { return ResourcePlaceholder.Caption("设置"); } }
        internal static Bitmap r7_c2_s1 { get { return ResourcePlaceholder.Caption("委托代征"); } }
        internal static Bitmap r7_c4_s1 { get { return ResourcePlaceholder.Caption("委托代征"); } }
        internal static Bitmap ssqydcsb_s1 { get { return ResourcePlaceholder.Caption("税收企业调查申报"); } }
        internal static Bitmap ssqydcsb_s2 { get { return ResourcePlaceholder.Caption("税收企业调查申报"); } }
        /// <summary>
        /// Despite the name, both properties return a caption picture rather than a plain Image()
        /// background.
        /// </summary>
        internal static Bitmap 按钮背景 { get { return ResourcePlaceholder.Caption("社会保险费"); } }
        internal static Bitmap 按钮背景_ { get { return ResourcePlaceholder.Caption("社会保险费"); } }
        /// <summary>
        /// Named after their own caption text, with the trailing underscore marking the second
        /// member of the pair.
        /// </summary>
        internal static Bitmap 逾期申报 { get { return ResourcePlaceholder.Caption("逾期申报"); } }
        internal static Bitmap 逾期申报_ { get { return ResourcePlaceholder.Caption("逾期申报"); } }
    }
}
