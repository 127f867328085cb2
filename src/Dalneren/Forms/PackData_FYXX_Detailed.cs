/*
 * Builds an upload request string: it loads an XML template from the application directory and
 * writes the fields of the first SW_SX_FYXX record into the children of one template node, by
 * position. The caller must fill list_fyxx before calling GetBwData. Each call reloads the
 * template, so nothing carries over between calls. CloneNode appends a deep copy of a node's first
 * child to that node.
 */
using System;
using System.Collections.Generic;
using Pelbevio.eTax.Dalneren.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Dalneren.ClassLib;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.Dalneren.Forms
{
    /// <summary>
    /// 数据封装类
    /// </summary>
    public class PackData_FYXX_Detailed
    {

        /// <summary>
        /// The caller sets this before packing. Only the element at index 0 is read, and an empty
        /// list makes GetBwData throw ArgumentOutOfRangeException on its first field.
        /// </summary>
        public List<SW_SX_FYXX> list_fyxx;

        /// <summary>
        /// 获取拼接上传数据格式
        /// </summary>
        /// <returns>封装格式</returns>
        public string GetBwData()
        {
            XmlDocument doc = new XmlDocument();
            List<string> aliTemp = new List<string>();
            string fname;
            string fPath = Application.StartupPath + "\\Temp_TS_SB";



            Sys_Comp comp = PublicInfo.Sys_Comp;

            // Loading a fresh copy each call keeps earlier values out of the output.
            // XmlDocument.Load throws if the file is missing or is not well-formed XML.
            doc.Load(Path.Combine(Application.StartupPath, @"Dalneren\SBMB\DALNEREN_LR_FYXX_Request.xml"));
            // Fields are written by child index, not by element name, so positions 0 to 24 below
            // must match the element order in the template exactly.
            XmlNode node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/Fkxm_FyxxVO");

            //报告号
            node.ChildNodes.Item(0).InnerText = list_fyxx[0].bxh;

            //纳税人识别号
            node.ChildNodes.Item(1).InnerText = list_fyxx[0].nsrsbh;


            //纳税人名称
            node.ChildNodes.Item(2).InnerText = list_fyxx[0].nsrmc;

            //项目统一代码
            node.ChildNodes.Item(3).InnerText = list_fyxx[0].xmdm;

            //项目名称
            node.ChildNodes.Item(4).InnerText = list_fyxx[0].xmmc;

            //项目地址
            node.ChildNodes.Item(5).InnerText = list_fyxx[0].xmdz;
            //房屋类型代码
            node.ChildNodes.Item(6).InnerText = list_fyxx[0].fclx_dm;

            //用途代码
            node.ChildNodes.Item(7).InnerText = list_fyxx[0].yt_dm;

            //楼号
            node.ChildNodes.Item(8).InnerText = list_fyxx[0].lh;
            //单元号
            node.ChildNodes.Item(9).InnerText = list_fyxx[0].dyh;

            //楼层
            node.ChildNodes.Item(10).InnerText = list_fyxx[0].lc;

            //房号
            node.ChildNodes.Item(11).InnerText = list_fyxx[0].zzh;

            //房屋面积
            node.ChildNodes.Item(12).InnerText = TS_SX_TextToCode.TS_NULLToF0(list_fyxx[0].fwmj);

            //单价;
            node.ChildNodes.Item(13).InnerText = TS_SX_TextToCode.TS_NULLToF0(list_fyxx[0].dj); 

            //房屋总价;
            node.ChildNodes.Item(14).InnerText = TS_SX_TextToCode.TS_NULLToF0(list_fyxx[0].fwzj);

            //购房人身份证件号码
            node.ChildNodes.Item(15).InnerText = list_fyxx[0].gfrsfzhm;


            //购房人姓名
            node.ChildNodes.Item(16).InnerText = list_fyxx[0].gfrxm;


            //借款总额
            if (list_fyxx[0].jkze == null || list_fyxx[0].jkze == string.Empty)
            {
                // A null or empty loan total is written as "0" directly rather than passed to the
                // conversion helper.
                node.ChildNodes.Item(17).InnerText = "0";
            }
            else
            {
                node.ChildNodes.Item(17).InnerText = TS_SX_TextToCode.TS_NULLToF0(list_fyxx[0].jkze);
            }

            //借款比例
            if (list_fyxx[0].jkbl == null || list_fyxx[0].jkbl == string.Empty)
            {
                // The loan ratio follows the same rule: null or empty becomes "0".
                node.ChildNodes.Item(18).InnerText = "0";
            }
            else
            {
                node.ChildNodes.Item(18).InnerText = TS_SX_TextToCode.TS_NULLToF0(list_fyxx[0].jkbl);
            }

            //地市代码
            node.ChildNodes.Item(19).InnerText = list_fyxx[0].dsdm;

            //区县代码
            node.ChildNodes.Item(20).InnerText = list_fyxx[0].qxdm;

            //录入日期
            node.ChildNodes.Item(21).InnerText = Convert.ToDateTime(list_fyxx[0].lrrq).ToString("yyyy-MM-dd");


            //状态代码
            node.ChildNodes.Item(22).InnerText = list_fyxx[0].xszt_dm;

            //报送时间
            node.ChildNodes.Item(23).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");

            //标志
            node.ChildNodes.Item(24).InnerText = list_fyxx[0].dsfbz;
            
            // Returns the whole document's markup, root element included. The entry date written
            // above came from Convert.ToDateTime, which throws FormatException on text it cannot
            // parse. The submission date is the local current date.
            return doc.InnerXml;
            


        }

        private void CloneNode(XmlNode subxmlnode)
        {
            // The node needs at least one child. If it has none, Item(0) returns null and the call
            // throws NullReferenceException. Each call adds one child.
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }

    }
}
