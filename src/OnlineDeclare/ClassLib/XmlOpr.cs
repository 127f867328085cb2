// Forms import several of the namespaces that hold XmlOpr; the alias gives them all this one, and the TaxService and Dalneren
// forms the SBBW_XmlOpr of the OnlineDeclare forms.
global using XmlOpr = Pelbevio.eTax.OnlineDeclare.ClassLib.XmlOpr;
global using SBBW_XmlOpr = Pelbevio.eTax.OnlineDeclare.Forms.SBBW_XmlOpr;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// XML 操作（TaxProfessionService.ClassLib.XmlOpr）
    /// </summary>
    public class XmlOpr : Pelbevio.eTax.TaxProfessionService.ClassLib.XmlOpr
    {
    }
}
