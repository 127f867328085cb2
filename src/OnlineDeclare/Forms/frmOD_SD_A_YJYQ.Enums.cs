using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_YJYQ
    {
        /// <summary>
        /// 逾期申报各表的表单号（同 EnumOD_SB_BDH）：ZZFZ 为查账征收主表，GHNZZHDBM 为附表二，XWYH 为附表三，
        /// SD_A_ZZFZ 为 A 类主表，SD_A_YJA_A201030 为减免所得税优惠明细表
        /// </summary>
        private enum EnumOD_SB_Declare
        {
            SD_A_YJYQ_ZZFZ = (int)EnumOD_SB_BDH.OD_SD_YJ_ZB_CZZS,
            SD_A_YJYQ_GHNZZHDBM = (int)EnumOD_SB_BDH.OD_SD_YJ_FB2Gdzc,
            SD_A_YJYQ_XWYH = (int)EnumOD_SB_BDH.OD_SD_YJ_FB3Jm,
            SD_A_ZZFZ = (int)EnumOD_SB_BDH.OD_SD_YJA_ZB_YJNSSBB,
            SD_A_YJA_A201030 = (int)EnumOD_SB_BDH.OD_SD_YJA_JMSDSYHMXB
        }

        /// <summary>
        /// 工作表 Tag（表单号）：A200000_YJYQ 为查账征收主表，A201000_YJYQ 为 A 类主表
        /// </summary>
        private enum EnumOD_SB_SheetType
        {
            A200000_YJYQ = (int)EnumOD_SB_BDH.OD_SD_YJ_ZB_CZZS,
            A201000_YJYQ = (int)EnumOD_SB_BDH.OD_SD_YJA_ZB_YJNSSBB
        }

        /// <summary>
        /// 主表企业类型（QYLX）
        /// </summary>
        private enum EnumOD_QYLX
        {
            跨地区经营汇总纳税企业分支机构 = 2
        }

        /// <summary>
        /// 企业所得税预缴方式（Sys_Comp.QYSDSYJBZ）：1 按月，2 按季
        /// </summary>
        private enum YJ_QY_Type
        {
            Month = 1,
            Season = 2
        }

        /// <summary>
        /// 不报送表 512 的两个企业代码（Sys_Comp.QYDM）。库里没有这两家的代码，取不与地区代码相同的值。
        /// </summary>
        private enum CompanyEnum
        {
            minedex = -1,
            bellatec = -2
        }
    }
}
