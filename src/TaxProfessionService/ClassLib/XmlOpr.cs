/*
 * Serializes an XmlDocument to indented text and finds a node by a '/'-joined path of element
 * names. The lookup passes its result through the static nodeTmp field: each public overload
 * clears it, and the private recursive overload sets it on a match. The public overload then
 * returns it, or null after reporting an exception through MessageEx.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.TaxProfessionService.ClassLib
{
    public class XmlOpr
    {
        /// <summary>
        /// xml转换成字符串
        /// </summary>
        /// <param name="xmlDoc">XmlDocuemnt对象</param>
        /// <returns>xml字符串</returns>
        public static string ConvertXmlToString(XmlDocument xmlDoc)
        {
            MemoryStream stream = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(stream, null);
            writer.Formatting = Formatting.Indented;
            xmlDoc.Save(writer);
            StreamReader sr = new StreamReader(stream, System.Text.Encoding.UTF8);
            // Saving leaves the stream positioned at its end; rewinding to zero is needed or
            // ReadToEnd would return an empty string.
            stream.Position = 0;
            string xmlString = sr.ReadToEnd();
            sr.Close();
            stream.Close();
            return xmlString;
        }

        public static XmlNode nodeTmp = null;
        /// <summary>
        /// 根据路径获取指定点的指定元素值
        /// </summary>
        /// <param name="inDoc">输入xmlDoc</param>
        /// <param name="inXmlPath">xmlPath /root/a/b</param>
        public static XmlNode GetNodeByPath(XmlDocument inDoc, string inXmlPath)
        {
            nodeTmp = null;
            try
            {
                List<string> pathLst = inXmlPath.Split('/').ToList<string>();
                //根节点
                foreach (XmlNode aNode in inDoc)
                {
                    // A top-level node whose name equals the whole path, such as "root", is
                    // returned at once without searching further.
                    if (aNode.Name == inXmlPath)
                    {
                        return aNode;
                    }
                    else
                    {
                        // Paths are built from node names joined by '/', starting with the
                        // top-level node's name: for <root><a><b/></a></root> the node b is found
                        // with "root/a/b".
                        GetNodeByPath(aNode, aNode.Name, inXmlPath);
                    }
                }
                return nodeTmp;
            }
            catch (Exception ex)
            {
                nodeTmp = null;
                MessageEx.ShowWarnMsg("解析报文出现错误：", ex.Message);
            }
            return nodeTmp;
        }
        /// <summary>
        /// 递归操作
        /// </summary>
        private static void GetNodeByPath(XmlNode inNode, string inPathSel, string inXmlPath)
        {
            foreach (XmlNode aNode in inNode.ChildNodes)
            {
                string path = inPathSel + string.Format("/{0}", aNode.Name);
                if (path == inXmlPath)
                {
                    // The search does not stop here. Other branches are still visited and a later
                    // match overwrites this one, so the last match in document order is returned;
                    // the matched node's own children are not searched.
                    nodeTmp = aNode;
                }
                else
                {
                    GetNodeByPath(aNode, path, inXmlPath);
                }
            }
        }

        /// <summary>
        /// 根据路径获取指定点的指定元素值
        /// </summary>
        /// <param name="inNode">节点</param>
        /// <param name="inXmlPath">xmlPath /root/a/b</param>
        public static XmlNode GetNodeByPath(XmlNode inNode, string inXmlPath)
        {
            nodeTmp = null;
            try
            {

                List<string> pathLst = inXmlPath.Split('/').ToList<string>();
                //根节点
                foreach (XmlNode aNode in inNode)
                {
                    // Here the path is relative to inNode: its children form the first segment,
                    // and inNode's own name is not part of the path.
                    if (aNode.Name == inXmlPath)
                    {
                        return aNode;
                    }
                    else
                    {
                        GetNodeByPath(aNode, aNode.Name, inXmlPath);
                    }
                }
                return nodeTmp;
            }
            catch (Exception ex)
            {
                nodeTmp = null;
                MessageEx.ShowWarnMsg("解析报文出现错误：", ex.Message);
            }
            return nodeTmp;
        }
    }
}
