namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 行次
    /// </summary>
    public enum EnumTS_SB_LCDM
    {
        One = 1
    }
}
