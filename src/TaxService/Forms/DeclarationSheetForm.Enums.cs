/*
 * Three private enums give names to values this form uses: sheet form numbers, the first filing
 * period, and the tax kind. Their values come from shared enums, so they follow any change to
 * those.
 */
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_SD_A_YJ
    {
        /// <summary>
        /// 所得税 A 类月（季）报各表的表单号（工作表 Tag），与 TS_BB_BXX.BDH 相同
        /// </summary>
        private enum BBYWLX
        {
            /// <summary>
            /// Each member is cast from EnumTS_SB_BDH, so it can be compared with a sheet's int
            /// Tag.
            /// </summary>
            企业所得税月度A100010 = (int)EnumTS_SB_BDH.TS_SD_YJ_ZB_CZZS,
            企业所得税月度A100011 = (int)EnumTS_SB_BDH.TS_SD_KJBGB_CZZS,
            企业所得税月度季度预缴纳税申报表A100011F1 = (int)EnumTS_SB_BDH.TS_SD_ZJG_YJ_FPB,
            企业所得税月度防范税基侵蚀本期适用特别纳税调整相关情况报告表 = (int)EnumTS_SB_BDH.TS_SD_FZJG_YJ_FPB,
            企业所得税月度季度预缴纳税申报表A100011 = (int)EnumTS_SB_BDH.TS_SD_YJ_FB1Bzs,
            企业所得税A100012 = (int)EnumTS_SB_BDH.TS_SD_YJ_FB2Gdzc,
            企业所得税月度减免所得税优惠明细表A100013 = (int)EnumTS_SB_BDH.TS_SD_YJ_FB3Jm,
            企业所得税月度A200000 = (int)EnumTS_SB_BDH.TS_SD_YJA_ZB_YJNSSBB,
            企业所得税月度A210000 = (int)EnumTS_SB_BDH.TS_SD_YJA_FZJG_HZNSFZJGFPB
        }

        /// <summary>
        /// 申报期序号（pubMMOrSSInt）：1 为年度第一期，没有本年累计可带入
        /// </summary>
        private enum EnumMMOrSS
        {
            /// <summary>
            /// Matches the literal 1 that LoadzzsYBSQSJDbTag checks before it loads earlier
            /// cumulative figures.
            /// </summary>
            实时 = 1
        }

        /// <summary>
        /// 申报状态锁定所按的税种（TS_SB_SBXX.SZ）：本表为所得税
        /// </summary>
        private enum TS_SB_DataFrom
        {
            NetSdjkData = (int)EnumTS_SB_SZLB.SDS
        }
    }
}
