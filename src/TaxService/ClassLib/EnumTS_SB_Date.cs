namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 申报期类型（与 Sys_Comp.CW_YJNBZ 的 1/2/3 相同）
    /// </summary>
    public enum EnumTS_SB_Date
    {
        Month = 1,
        Season = 2,
        Year = 3
    }
}
