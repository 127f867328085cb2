namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 财务报表的申报周期（Sys_Comp.CW_YJNBZ：1 月，2 季，3 年）
    /// </summary>
    public enum EnumTS_SB_CWNBZ
    {
        月度 = 1,
        季度 = 2,
        年度 = 3
    }
}
