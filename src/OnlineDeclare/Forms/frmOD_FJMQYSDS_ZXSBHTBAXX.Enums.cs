/*
 * Gives the withholding report form a private enum made of two EnumOD_SB_BDH form numbers, so each
 * value equals its source value.
 */
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_FJMQYSDS_ZXSBHTBAXX
    {
        /// <summary>
        /// 扣缴企业所得税报告表（160）下的表单号
        /// </summary>
        private enum OD_SB_BSY_BDH
        {
            BASE = EnumOD_SB_BDH.OD_SDS_KJQYSDSBGB,
            非居民企业所得税合同备案信息_JM = EnumOD_SB_BDH.OD_SDS_KJQYSDSHTBAXX
        }
    }
}
