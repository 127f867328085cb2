/*
 * Gives this form's partial class two kinds of named numbers: its land-use tax code and the form
 * numbers of its two returns.
 */
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_TDSYS
    {
        /// <summary>
        /// 报表报送方案的税费种代码（城镇土地使用税）
        /// </summary>
        private static class EnumZSXM_DM
        {
            public const int deducttax = (int)EnumTS_SB_UISZDM.TDSYS;
        }

        /// <summary>
        /// 土地使用税申报表的表单号（工作表 Tag）
        /// </summary>
        private enum TS_TDSSSGL_SBXX
        {
            /// <summary>
            /// These numbers are the same BDH values used by SaveTDSYS21201002 (A) and
            /// SaveTDSYS21201001 (B).
            /// </summary>
            土地使用税纳税申报表_A类 = 21201002,
            土地使用税纳税申报表_B类 = 21201001
        }
    }
}
