/*
 * Defines the form and schedule codes this prepayment form uses. Each member takes its value from
 * the shared code enums, so casts between them line up by number. The nested ConstDefine enums
 * hold the schedule row numbers that extraction matches against LC. OD_ZT and EnumOD_QYLX each
 * hold one fixed code, for status and for enterprise type.
 */
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 企业所得税月（季）度预缴（查账征收）的报表代码：申报表附表1 与两个会计分摊取报表清单的税种界面代码
    /// （EnumOD_SB_UISZDM），其余为各表的表单号（EnumOD_SB_BDH，与各表的数据表一一对应）。
    /// </summary>
    public enum EnumOD_SB_XML
    {
        /// <summary>
        /// These three reuse UI tax-type codes while the rest reuse form numbers, so what a
        /// member's value means depends on which code space it came from.
        /// </summary>
        申报表附表1 = (int)EnumOD_SB_UISZDM.SD_YJ_CZZS,
        总机构会计分摊 = (int)EnumOD_SB_UISZDM.SD_ZJG_YJ_FPB,
        分支机构会计分摊 = (int)EnumOD_SB_UISZDM.SD_FZJG_YJ_FPB,

        申报表主表 = (int)EnumOD_SB_BDH.OD_SD_YJ_ZB_CZZS,
        总机构分配表 = (int)EnumOD_SB_BDH.OD_SD_ZJG_YJ_FPB,
        保险资金使用情况明细表 = (int)EnumOD_SB_BDH.OD_SD_KJBGB_CZZS,
        分支机构分配表 = (int)EnumOD_SB_BDH.OD_SD_FZJG_YJ_FPB,
        附表1_收入 = (int)EnumOD_SB_BDH.OD_SD_YJ_FB1Bzs,
        附表2_成本 = (int)EnumOD_SB_BDH.OD_SD_YJ_FB2Gdzc,
        附表3_期间费用 = (int)EnumOD_SB_BDH.OD_SD_YJ_FB3Jm,
        电元纳税申报表 = (int)EnumOD_SB_BDH.OD_SD_YJ_DYNSBAB,
        电元纳税申报A类 = (int)EnumOD_SB_BDH.OD_SD_YJA_ZB_YJNSSBB,
        免税技术所得减免优惠明细表 = (int)EnumOD_SB_BDH.OD_SD_YJA_MSJJSDJMYHMXB,
        固定资产加速折旧优惠明细表 = (int)EnumOD_SB_BDH.OD_SD_YJA_GDZCJSZJYHMXB,
        减免所得税优惠明细表 = (int)EnumOD_SB_BDH.OD_SD_YJA_JMSDSYHMXB,
        跨省市总分机构企业年度一级分机构企业所得税预分缴比例表 = (int)EnumOD_SB_BDH.OD_SD_YJA_FZJG_HZNSFZJGFPB
    }

    /// <summary>
    /// 同一组预缴表在校验与保存时所用的名称（表单号同 EnumOD_SB_BDH）。高新技术企业优惠情况表在预缴表中
    /// 没有表单号，取一个不与其他表相同的值（521），其校验分支没有内容。
    /// </summary>
    public enum EnumOD_BB
    {
        /// <summary>
        /// Values match the corresponding EnumOD_SB_XML members, so OD_SD_YJA_ZB_CZZS and 申报表主表
        /// both cast to the same form number.
        /// </summary>
        OD_SD_YJA_ZB_CZZS = (int)EnumOD_SB_BDH.OD_SD_YJ_ZB_CZZS,
        OD_SD_YJA_FPB = (int)EnumOD_SB_BDH.OD_SD_ZJG_YJ_FPB,
        OD_SD_YJA_KJBGB = (int)EnumOD_SB_BDH.OD_SD_KJBGB_CZZS,
        OD_SD_YJA_ZB_CZLB = (int)EnumOD_SB_BDH.OD_SD_FZJG_YJ_FPB,
        OD_SD_YJA_ZB = (int)EnumOD_SB_BDH.OD_SD_YJA_ZB_YJNSSBB,
        OD_SD_YJA_MSSR = (int)EnumOD_SB_BDH.OD_SD_YJA_MSJJSDJMYHMXB,
        OD_SD_YJA_JMMX = (int)EnumOD_SB_BDH.OD_SD_YJA_JMSDSYHMXB,
        OD_SD_YJA_GXJSGS = 521
    }

    public partial class frmOD_SD_A_YJ
    {
        /// <summary>
        /// 提取时所取的附表行次（LC）：F行次
        /// </summary>
        private static class ConstDefine
        {
            public enum EnumOD_SD_YJA_MSJJSDJMYHMXB
            {
                /// <summary>
                /// Extraction finds the schedule row with LC == 41 and copies its BNLJJE into cell
                /// [12, 6]; a missing row throws into the extraction catch.
                /// </summary>
                F41 = 41
            }

            public enum EnumOD_SD_YJA_GDZCJSZJYHMXB
            {
                /// <summary>
                /// Extraction copies row 5's NSTJJE into cell [13, 6].
                /// </summary>
                F5 = 5
            }

            public enum EnumOD_SD_YJA_JMSDSYHMXB
            {
                /// <summary>
                /// Extraction copies row 30's BNLJJE into cell [18, 6].
                /// </summary>
                F30 = 30
            }
        }

        /// <summary>
        /// 申报状态锁定所用的税种号（企业所得税，同 EnumOD_SB_SZLB.SDS）
        /// </summary>
        private enum OD_ZT
        {
            申报已接收 = (int)EnumOD_SB_SZLB.SDS
        }

        /// <summary>
        /// 主表企业类型（QYLX）
        /// </summary>
        private enum EnumOD_QYLX
        {
            跨地区经营汇总纳税企业分支机构 = 2
        }
    }
}
