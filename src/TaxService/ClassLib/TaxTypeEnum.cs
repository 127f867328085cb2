/*
 * Gives the securities financial-report forms short names whose values are copied from
 * EnumTS_SB_BDH, plus the CWBB tax-category code from EnumTS_SB_SZLB. Casting a member to int
 * therefore yields the same code the other enums use.
 */
namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 证券类财务报表（frmTS_CW_ZQ）的表号，与 EnumTS_SB_BDH 的 TS_CW_ZQ_* 同号；CWBB 为财务报表税种（EnumTS_SB_SZLB.CWBB）
    /// </summary>
    public enum TaxTypeEnum
    {
        /// <summary>
        /// This is a category code among form numbers, so it must differ from every form number or
        /// the members become indistinguishable.
        /// </summary>
        CWBB = (int)EnumTS_SB_SZLB.CWBB,
        ZQL_LRB = (int)EnumTS_SB_BDH.TS_CW_ZQ_Lrb,
        ZQL_SYZQBDB = (int)EnumTS_SB_BDH.TS_CW_ZQ_Syzqybdb,
        ZQL_XJLL = (int)EnumTS_SB_BDH.TS_CW_ZQ_Xjllb,
        ZQL_ZCFZ = (int)EnumTS_SB_BDH.TS_CW_ZQ_Zcfzb,
        ZQL_JBQKB = (int)EnumTS_SB_BDH.TS_CW_ZQ_Jbqkb,
        ZQL_ZCQKB = (int)EnumTS_SB_BDH.TS_CW_ZQ_Zcqkb,
        ZQL_ZCJZZB = (int)EnumTS_SB_BDH.TS_CW_ZQ_Zcjzzb,
        ZQL_ZCZLQKB = (int)EnumTS_SB_BDH.TS_CW_ZQ_Zczlqkb,
        ZQL_SJJNQKB = (int)EnumTS_SB_BDH.TS_CW_ZQ_Sjjnqkb,
        ZQL_YYWSZMXB = (int)EnumTS_SB_BDH.TS_CW_ZQ_Ywglfyyywszmxb
    }
}
