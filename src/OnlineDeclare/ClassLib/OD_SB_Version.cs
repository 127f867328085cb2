namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 申报版本名称（与 TaxService.ClassLib.TS_SB_Version 相同）
    /// </summary>
    public class OD_SB_Version : Pelbevio.eTax.TaxService.ClassLib.TS_SB_Version
    {
    }
}
