using System.Xml;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 企业信息文件（DZSBB/SB_NSRJBXX）的读取
    /// </summary>
    public static class XMLOperate
    {
        /// <summary>
        /// 企业信息文件的纳税人基本信息节点 DZSBB/SB_NSRJBXX；文件里没有时返回 null
        /// </summary>
        public static XmlNode GetNodeSB_NSRJBXX(XmlDocument doc)
        {
            return doc.SelectSingleNode("DZSBB/SB_NSRJBXX");
        }
    }
}
