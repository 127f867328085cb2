/*
 * Each member is cast from an EnumTS_SB_BDH member, so these table numbers follow that enum
 * whenever it changes.
 */
namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 小企业财务报表（frmTS_CW_XQY）的表号，与 EnumTS_SB_BDH 的 TS_CW_XQY_* 同号（各名字取该表载入时所调用的方法对应的表）
    /// </summary>
    public enum EnumTS_SB_BBLB
    {
        财务报表_小企_利润表 = (int)EnumTS_SB_BDH.TS_CW_XQY_Lrb,
        财务报表_小企_现金流量表 = (int)EnumTS_SB_BDH.TS_CW_XQY_Xjllb,
        财务报表_小企_资产负债表 = (int)EnumTS_SB_BDH.TS_CW_XQY_Zcfzb,
        财务报表_小企_短期投资的披露 = (int)EnumTS_SB_BDH.TS_CW_XQY_Chpl,
        财务报表_小企_短期投资明细表 = (int)EnumTS_SB_BDH.TS_CW_XQY_Dqtzpl,
        财务报表_小企_应交税费明细表 = (int)EnumTS_SB_BDH.TS_CW_XQY_Yjsfmxb,
        财务报表_小企_固定资产明细表 = (int)EnumTS_SB_BDH.TS_CW_XQY_Gdzcplb,
        财务报表_小企_利润分配表 = (int)EnumTS_SB_BDH.TS_CW_XQY_Lrfpb,
        财务报表_小企_应付职工薪酬明细表 = (int)EnumTS_SB_BDH.TS_CW_XQY_Yfzgxcmxb,
        /// <summary>
        /// The two annual members take Lrbnb and Xjllbnb, which are separate from the Lrb and Xjllb
        /// values used by the first two members.
        /// </summary>
        财务报表_小企_年_利润表 = (int)EnumTS_SB_BDH.TS_CW_XQY_Lrbnb,
        财务报表_小企_年_现金流量表 = (int)EnumTS_SB_BDH.TS_CW_XQY_Xjllbnb
    }
}
