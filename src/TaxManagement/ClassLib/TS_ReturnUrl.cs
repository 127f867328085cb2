/*
 * Looks up a code for the given name by sending a compressed SQL query through SxSoap, then builds
 * a login URL from the XML reply. The code and URL are stored in the static Swsxdm and Url fields
 * as well as returned, so they keep the last successful lookup across calls. A failed request, or
 * a reply with no jmbaGridlb elements, returns an empty string and leaves both fields unchanged.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml;
using System.IO;

using Pelbevio.eTax.Common.Model;

using Pelbevio.eTax.TaxManagement.Model;

namespace Pelbevio.eTax.TaxManagement.ClassLib
{
    public class TS_ReturnUrl
    {
        public static String Swsxdm;
        public static String Url;

        public static String ReturnUrl(String swsxmc)
        {
            StringBuilder sb = new StringBuilder();
            Sys_Comp pubComp = PublicInfo.Sys_Comp;

            // 事项代码查询
            sb.Append("select swsxdm,'','','','','','','' from etax.dm_dzswj_swsx ");
            // Null becomes an empty string, and each single quote is doubled (a'b becomes a''b) to
            // keep the SQL literal intact.
            sb.Append(" where swsxmc = '" + (swsxmc ?? "").Replace("'", "''") + "'");
            SxSoap sx = new SxSoap();
            SxResult sr = sx.Submit_Request("SJJZ.TY.SDJMBACX.Commom", SB_CompressStr.Compress(sb.ToString()));
            if (sr.Flag)
            {
                XmlDocument xmlDoc = new XmlDocument();
            
                xmlDoc.LoadXml(sr.Value);
                XmlElement root = xmlDoc.DocumentElement; //将文档元素赋给目标节点
                XmlNodeList householdNode = root.GetElementsByTagName("jmbaGridlb");
               
                if (householdNode.Count > 0)
                {
                    
                    foreach (XmlNode node in householdNode)
                    {
                        XmlNodeList aaData = ((XmlElement)node).GetElementsByTagName("aa");
                        // Each matching node overwrites Swsxdm, so only the last node's first aa
                        // value is kept; a node with no aa value gives "".
                        Swsxdm = aaData.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(aaData[0].InnerText) : "";
                        
                    }
                    // The port flag chooses between the URL without a port and the one with 7002.
                    // Path.Combine with one argument returns that string unchanged.
                    if (PublicClass.port == true)
                    {
                        Url = Path.Combine("http://taxportal.example/sys/xtgl/Cl/login") + "?applicationid=" + SxParm.ApplicationId + "&djxh=" + PublicInfo.Sys_Comp.G3_djxh + "&swsxdm=" + Swsxdm;
                    }
                    else
                    {
                        Url = Path.Combine("http://taxportal.example:7002/sys/xtgl/Cl/login") + "?applicationid=" + SxParm.ApplicationId + "&djxh=" + PublicInfo.Sys_Comp.G3_djxh + "&swsxdm=" + Swsxdm;
                    }

                    return Url; 
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }

       
    }
}
