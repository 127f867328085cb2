namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 会计制度财务报表 frmTS_CW_KJZZ_DB的表号，与 EnumTS_SB_BDH 的 TS_CW_KJZZ_DB_* 同号：
    /// 1 资产负债表、2 利润表（载入方法所写），4 所有者权益变动表
    /// </summary>
    public enum EnumTS_SB_FormCodeDB
    {
        BDH_DB_1 = (int)EnumTS_SB_BDH.TS_CW_KJZZ_DB_Zcfzb,
        BDH_DB_2 = (int)EnumTS_SB_BDH.TS_CW_KJZZ_DB_Lrb,
        BDH_DB_4 = (int)EnumTS_SB_BDH.TS_CW_KJZZ_DB_Syzqy
    }
}
