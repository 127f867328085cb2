namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 报表是否启用公式校验（TS_BB_BSY.SFGSJY，1 为启用）
    /// </summary>
    public enum EnumTS_BB_SFGSJY
    {
        Used = 1
    }
}
