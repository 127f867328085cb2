/*
 * Gives the voucher-kind codes (PZZL_DM) and one tax-category (SZLB) value as enums, copying the
 * number of a TaxService.ClassLib enum member where one exists and writing the number out
 * otherwise.
 */
using Pelbevio.eTax.TaxService.ClassLib;

namespace TaxUI.SbBll
{
    /// <summary>
    /// 申报信息的凭证种类代码（PZZL_DM）。税种各项取TaxService.ClassLib的凭证种类代码。
    /// </summary>
    public enum Pzzl
    {
        /// <summary>
        /// Each tax member holds the same number as its EnumTS_SB_PZZLDM counterpart, so casting
        /// between the two enums keeps the code; the names here differ from the names there (Ysw
        /// takes YYS, Fjsf takes CJS).
        /// </summary>
        Ysw = EnumTS_SB_PZZLDM.YYS,
        Fjsf = EnumTS_SB_PZZLDM.CJS,
        Zys = EnumTS_SB_PZZLDM.ZYS,
        Fcs = EnumTS_SB_PZZLDM.FCS,
        Tdsys = EnumTS_SB_PZZLDM.TDSYS,
        Tdzz = EnumTS_SB_PZZLDM.TDZZS,
        Yhs = EnumTS_SB_PZZLDM.YHS,
        Ccs = EnumTS_SB_PZZLDM.CCS,
        Yse = EnumTS_SB_PZZLDM.YANYS,
        Qs = EnumTS_SB_PZZLDM.QS,
        Cdzyss = EnumTS_SB_PZZLDM.GDZYS,
        Wsyjsf = EnumTS_SB_PZZLDM.WHSYJSF,
        Qtzffj = EnumTS_SB_PZZLDM.TYSB,
        Dtdj = EnumTS_SB_PZZLDM.DKDJ,
        Wtdz = EnumTS_SB_PZZLDM.WTDZ,
        Qyssds_A = EnumTS_SB_PZZLDM.SDS_A_N,
        Qyssds_B = EnumTS_SB_PZZLDM.SDS_B_N,
        Qyssds_yj_A = EnumTS_SB_PZZLDM.SDS_A_YJ,
        Qyssds_yj_B = EnumTS_SB_PZZLDM.SDS_B_YJ,
        // 无处可定的代码：各取不同的值
        Cjrjybzj = 229,
        Hbs_A = 10121,
        Hbs_B = 10122,
        Fsrtyzs = 30149,
        Sytbsyj = 30710,
        // 财务报表：按企业的财务会计制度类别（CW_LB）各一个代码，9000+CW_LB
        Swgljbfzh_bqybsqd = 9009,
        Swgljbfzh_bsq = 9005,
        Swgljbfzh_dwhzjs = 9010,
        Swgljbfzh_dwzfyss = 9011,
        Swgljbfzh_dwzzsy = 9013,
        Swgljbfzh_gdhzs = 9018,
        Swgljbfzh_gggyjycy = 9030,
        Swgljbfzh_ggssdwznjc = 9035,
        Swgljbfzh_ggssyy = 9006,
        Swgljbfzh_gshzjs = 9017,
        Swgljbfzh_gxhj = 9014,
        Swgljbfzh_gzfsbh = 9032,
        Swgljbfzh_jjhzsy = 9015,
        Swgljbfzh_jthzsy = 9019,
        Swgljbfzh_qyhjqydsbzxqy = 9001,
        Swgljbfzh_qyhjqydsqyhjjs = 9003,
        Swgljbfzh_qyhjqydsqyhjqy = 9004,
        Swgljbfzh_qyhjqydszxx = 9000,
        Swgljbfzh_qyhjqyfz = 9007,
        Swgljbfzh_qymdzwlzlss = 9034,
        Swgljbfzh_qyzhjskqgx = 9033,
        Swgljbfzh_shztzfzzc = 9022,
        Swgljbfzh_shztzfzzj = 9023,
        Swgljbfzh_shzzdbfzj = 9027,
        Swgljbfzh_shzzdbfzzc = 9026,
        Swgljbfzh_sjdhsfzc = 9028,
        Swgljbfzh_sjdhsfzj = 9029,
        Swgljbfzh_sqsyxx = 9008,
        Swgljbfzh_sydwgdzc = 9020,
        Swgljbfzh_sydwzj = 9021,
        Swgljbfzh_xsdgdzc = 9024,
        Swgljbfzh_xsdzj = 9025,
        Swgljbfzh_xszfrt = 9031,
        Swgljbfzh_xzjyfls = 9012,
        Swgljbfzh_zlzblf = 9016
    }

    /// <summary>
    /// 申报信息的税种类别（SZLB）
    /// </summary>
    public enum FromSZLB
    {
        /// <summary>
        /// The only SZLB member; its number comes from EnumTS_SB_SZLB.SDSNB.
        /// </summary>
        Sds_Njsb = EnumTS_SB_SZLB.SDSNB
    }
}
