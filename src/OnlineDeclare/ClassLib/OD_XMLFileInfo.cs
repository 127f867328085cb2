using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// XML文件信息类（与 TS_XMLFileInfo 相同：表名、标题、相对路径、次序、是否必选/可见/已装入）
    /// </summary>
    public class OD_XMLFileInfo : TS_XMLFileInfo
    {
    }
}
