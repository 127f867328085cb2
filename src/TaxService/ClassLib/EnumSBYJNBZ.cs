namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 财务报表的申报周期（Sys_Comp.CW_YJNBZ：1 月，2 季，3 年）
    /// </summary>
    public enum EnumSBYJNBZ
    {
        Month = 1,
        Season = 2,
        Year = 3
    }
}
