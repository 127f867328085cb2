/*
 * Finds XML nodes by a slash-separated path of qualified names, matched against the full chain of
 * node names from the top level down, and serializes documents to indented text. The public
 * GetNodeByPath overloads reset the shared static nodeTmp, then walk every child. The private
 * recursive overload extends the path one name at a time and writes each match into nodeTmp, so
 * the last match in document order wins. Because the result passes through that static field,
 * overlapping calls share it.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.BootModule
{
    public class XmlOpr
    {
        /// <summary>
        /// 将XmlDocument转换成字符串
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        public static string ConvertXmlToString(XmlDocument xmlDoc)
        {
            MemoryStream memStream = new MemoryStream();
            XmlTextWriter xtw = new XmlTextWriter(memStream, null);
            xtw.Formatting = Formatting.Indented;
            xmlDoc.Save(xtw);

            StreamReader sr = new StreamReader(memStream, Encoding.UTF8);
            // Save leaves the stream at its end, so Position is reset to 0 before reading; the
            // text is decoded as UTF-8.
            memStream.Position = 0;
            string str = sr.ReadToEnd();
            sr.Close();
            memStream.Close();
            return str;
        }

        /// <summary>
        /// 根据节点路径获得节点
        /// </summary>
        /// <param name="inDoc"></param>
        /// <param name="inXmlPath"></param>
        /// <returns></returns>
        public static System.Xml.XmlNode GetNodeByPath(XmlDocument inDoc, string inXmlPath)
        {
            nodeTmp = null;
            try
            {
                // 解析节点路径
                var lstStart = inXmlPath.Split('/').ToList();
                // Walks the document's top-level nodes; a node whose own name equals the whole
                // path is returned at once, e.g. path "response" against a root named response.
                foreach (XmlNode xnNew in inDoc)
                {
                    if (xnNew.Name == inXmlPath)
                    {
                        return xnNew;
                    }
                    // Otherwise the subtree is searched with this node's name as the path so far,
                    // and matches land in nodeTmp.
                    GetNodeByPath(xnNew, xnNew.Name, inXmlPath);
                }
                return nodeTmp;
            }
            catch (Exception ex)
            {                
                // On any exception the user sees a warning box and null is returned, the same
                // result as no match.
                nodeTmp = null;
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("解析报文出现错误：", ex.Message);
            }
            return nodeTmp;
        }

        /// <summary>
        /// Holds the latest match of the recursive search; each public overload resets it to null
        /// first and returns it as the result.
        /// </summary>
        public static XmlNode nodeTmp = null;

        /// <summary>
        /// 根据节点路径，递归获得节点
        /// </summary>
        /// <param name="inNode"></param>
        /// <param name="inPathSel"></param>
        /// <param name="inXmlPath"></param>
        private static void GetNodeByPath(XmlNode inNode, string inPathSel, string inXmlPath)
        {
            foreach (XmlNode xnNewItm in inNode.ChildNodes)
            {
                var strReNewPathSel = inPathSel + string.Format("/{0}", xnNewItm.Name);
                // Prefixes must match as text, e.g. "soap:Envelope/soap:Body" does not match a
                // document that uses another prefix for the same namespace.
                if (strReNewPathSel == inXmlPath)
                {
                    nodeTmp = xnNewItm;
                    // A matched node's children are not searched; the loop moves on to siblings,
                    // so a later match overwrites nodeTmp.
                    continue;
                }
                GetNodeByPath(xnNewItm, strReNewPathSel, inXmlPath);
            }
        }

        /// <summary>
        /// 根据节点路径获得节点
        /// </summary>
        /// <param name="inNode"></param>
        /// <param name="inXmlPath"></param>
        /// <returns></returns>
        public static System.Xml.XmlNode GetNodeByPath(XmlNode inNode, string inXmlPath)
        {
            nodeTmp = null;
            try
            {
                // 解析节点路径
                var lstStart = inXmlPath.Split('/').ToList();
                // Same search as the XmlDocument overload but starting from inNode's children, so
                // the path is relative to inNode and excludes its own name.
                foreach (XmlNode xnNew in inNode)
                {
                    if (xnNew.Name == inXmlPath)
                    {
                        return xnNew;
                    }
                    GetNodeByPath(xnNew, xnNew.Name, inXmlPath);
                }
                return nodeTmp;
            }
            catch (Exception ex)
            {
                nodeTmp = null;
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("解析报文出现错误：", ex.Message);
            }
            return nodeTmp;
        }

    }
}
