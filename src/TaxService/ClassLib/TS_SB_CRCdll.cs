namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 申报文件校验码（与 OnlineDeclare.ClassLib.OD_SB_CRCdll 相同）
    /// </summary>
    public class TS_SB_CRCdll : Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_CRCdll
    {
    }
}
