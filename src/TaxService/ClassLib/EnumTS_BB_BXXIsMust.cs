namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 报表是否必填（TS_BB_BXX.IsMust，1 为必填）
    /// </summary>
    public enum EnumTS_BB_BXXIsMust
    {
        Yes = 1,
        IsMust = Yes
    }
}
