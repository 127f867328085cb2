/*
 * Finds a node by a slash-separated path of node names, such as "root/a/b", counted from the
 * document's top-level nodes. The public method hands each top-level node to a private recursive
 * walker. The walker builds each descendant's path and stores a match in the static field nodeTmp,
 * which the public method then returns. Errors are shown in a message box and give null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// XML操作类
    /// </summary>
    internal class SBBW_XmlOpr
    {
        /// <summary>
        /// 临时保存nodeTmp
        /// </summary>
        public static XmlNode nodeTmp = null;

        /// <summary>
        /// 通过路径查找节点
        /// </summary>
        /// <param name="inDoc">XML文档</param>
        /// <param name="inXmlPath">节点路径</param>
        /// <returns>节点</returns>
        public static XmlNode GetNodeByPath(XmlDocument inDoc,string inXmlPath)
        {
            // Cleared first so that a match from an earlier call is never returned.
            nodeTmp = null;

            try
            {
                List<string> sPath= inXmlPath.Split('/').ToList<string>();

                foreach (XmlNode item in inDoc)
                {
                    if (item.Name == inXmlPath)
                    {
                        return item;
                    }
                    GetNodeByPath(item, item.Name, inXmlPath);
                }

                // When several nodes share the path, the last one visited wins, because each match
                // overwrites nodeTmp.
                return nodeTmp;
            }
            catch (Exception ex)
            {
                nodeTmp = null;
                MessageBox.Show(ex.Message);
            }

            return nodeTmp;
        }

        /// <summary>
        /// 路径查询节点方法
        /// </summary>
        /// <param name="inNode">当前节点</param>
        /// <param name="inPathSel">路径编辑</param>
        /// <param name="inXmlPath">需匹配路径</param>
        private static void GetNodeByPath(XmlNode inNode, string inPathSel, string inXmlPath)
        {
            foreach (XmlNode item in inNode.ChildNodes)
            {
                // The path grows one name per level, so a child "b" under the path "root/a" is
                // checked as "root/a/b".
                string XmlPath = inPathSel + string.Format("/{0}", item.Name);
                if (XmlPath == inXmlPath)
                {
                    // The children of a matched node are not searched, but its siblings still are.
                    nodeTmp = item;
                }
                else
                {
                    GetNodeByPath(item, XmlPath, inXmlPath);
                }
            }
        }
    }
}
