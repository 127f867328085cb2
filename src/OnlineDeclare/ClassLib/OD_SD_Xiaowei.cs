namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 小型微利企业优惠率、减半率（与 TaxService.ClassLib.TS_SD_Xiaowei 相同）
    /// </summary>
    public class OD_SD_Xiaowei : Pelbevio.eTax.TaxService.ClassLib.TS_SD_Xiaowei
    {
    }
}
