namespace Pelbevio.eTax.Fpyy.ClassLib
{
    /// <summary>
    /// XML 操作（TaxProfessionService.ClassLib.XmlOpr）
    /// </summary>
    public class XmlOpr : Pelbevio.eTax.TaxProfessionService.ClassLib.XmlOpr
    {
    }
}
