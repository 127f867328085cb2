/*
 * Finds a node in an XML document by a slash-separated absolute path such as "taxML/head/id". The
 * public method compares each top-level node's name with the whole path, then a private recursive
 * overload walks every child, building each node's path and storing a match in the shared static
 * nodeTmp, which the public method resets first and returns at the end. The walk continues after a
 * match, so when several nodes share a path the last one visited is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    class SBBW_XmlOpr
    {
        /// <summary>
        /// Result holder written by the recursive walk; static, so it is shared by every call.
        /// </summary>
        public static XmlNode nodeTmp = null;

        #region 根据绝对路径得到节点
        /// <summary>
        /// 根据绝对路径得到节点
        /// </summary>
        /// <param name="inDoc">XmlDocument</param>
        /// <param name="inXmlPath">xml元素的绝对路径</param>
        public static XmlNode GetNodeByPath(XmlDocument inDoc, string inXmlPath)
        {
            // Cleared so that a path with no match returns null rather than an earlier result.
            nodeTmp = null;
            try
            {
                List<string> lstPath = inXmlPath.Split('/').ToList();
                foreach (XmlNode node in inDoc)
                {
                    if (node.Name == inXmlPath)
                        return node;
                    else
                        GetNodeByPath(node, node.Name, inXmlPath);
                }
                return nodeTmp;
            }
            catch(Exception e)
            {
                // On any exception the message is shown to the user and null is returned.
                nodeTmp = null;
                MessageBox.Show(e.Message);
            }
            return nodeTmp;
        }

        private static void GetNodeByPath(XmlNode inNode, string inPathSel, string inXmlPath)
        {
            foreach (XmlNode node in inNode.ChildNodes)
            {
                // E.g. inPathSel "taxML" and a child named "head" give "taxML/head".
                string pathSel = inPathSel + string.Format("/{0}", node.Name);
                if (pathSel == inXmlPath)
                {
                    nodeTmp = node;
                }
                else
                {
                    GetNodeByPath(node, pathSel, inXmlPath);
                }
            }
        }
        #endregion
    }
}
