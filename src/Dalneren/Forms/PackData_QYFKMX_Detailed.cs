/*
 * Builds a tax declaration request as XML for one payment-detail record. It loads a request
 * template from the application's startup folder and finds the grid node. It writes fields from
 * the first list entry, plus the company's registration sequence from PublicInfo, into the first
 * row's child nodes by position. It returns the filled document as a string.
 */
using System.Windows.Forms.Design;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using NPOI.HSSF.UserModel;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Dalneren.ClassLib;
using Pelbevio.eTax.Dalneren.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;



namespace Pelbevio.eTax.Dalneren.Forms
{
    //申报生成
    public class PackData_QYFKMX_Detailed
    {
        /// <summary>
        /// Records to pack. Only index 0 is read, so the list must be assigned and hold at least
        /// one entry before GetBwData runs. Any later entries are ignored.
        /// </summary>
        public List<SW_SX_QYFKMX> list_qykfmx;

        public string GetBwData()
        {
            XmlDocument xmlDocument2 = new XmlDocument();
            List<string> list_zzsxse = new List<string>();
            string formpath2;
            string xmlPath = Application.StartupPath + @"\Temp_TS_SB";
            Sys_Comp Swj_Htxx = PublicInfo.Sys_Comp;
            xmlDocument2.Load(Path.Combine(Application.StartupPath, @"Dalneren\SBMB\DALNEREN_LR_QYFKMX_Request.xml"));
            //2、给报文赋值
            //找到要赋值的节点
            XmlNode dataNode = SBBW_XmlOpr.GetNodeByPath(xmlDocument2, "taxML/Fkxm_QyfkmxGrid");
            // Child positions 0 to 17 must match the field order in DALNEREN_LR_QYFKMX_Request.xml.
            // Positions 10 to 13 keep their template values.
            dataNode.ChildNodes.Item(0).ChildNodes.Item(0).InnerText = list_qykfmx[0].xmdm.ToString();   //项目代码
            dataNode.ChildNodes.Item(0).ChildNodes.Item(1).InnerText = list_qykfmx[0].xmmc.ToString();   //项目名称
            dataNode.ChildNodes.Item(0).ChildNodes.Item(2).InnerText = list_qykfmx[0].nsrsbh.ToString();   //纳税人识别号
            dataNode.ChildNodes.Item(0).ChildNodes.Item(3).InnerText = list_qykfmx[0].nsrmc.ToString();   //纳税人名称
            dataNode.ChildNodes.Item(0).ChildNodes.Item(4).InnerText = list_qykfmx[0].sq.ToString();   //所属期 
            dataNode.ChildNodes.Item(0).ChildNodes.Item(5).InnerText = list_qykfmx[0].fkje.ToString();   //付款金额
            //付款方式
            if (list_qykfmx[0].fkfs.ToString() == "" || list_qykfmx[0].fkfs.ToString() == string.Empty)
            {
                dataNode.ChildNodes.Item(0).ChildNodes.Item(6).InnerText = "";
            }
            else if (list_qykfmx[0].fkfs.ToString() == "预收款")
            {
                dataNode.ChildNodes.Item(0).ChildNodes.Item(6).InnerText = "01";
            }
            else if (list_qykfmx[0].fkfs.ToString() == "结算款")
            {
                dataNode.ChildNodes.Item(0).ChildNodes.Item(6).InnerText = "02";
            }
            dataNode.ChildNodes.Item(0).ChildNodes.Item(7).InnerText = list_qykfmx[0].lc.ToString();
            dataNode.ChildNodes.Item(0).ChildNodes.Item(8).InnerText = list_qykfmx[0].skfnsrsbh.ToString();   //收款方纳税人识别号
            dataNode.ChildNodes.Item(0).ChildNodes.Item(9).InnerText = list_qykfmx[0].skfnsrmc.ToString();   //收款方纳税人名称
            // Convert.ToDateTime parses the entry date, so a value it cannot parse throws instead
            // of being written. The output is zero-padded year-month-day.
            dataNode.ChildNodes.Item(0).ChildNodes.Item(14).InnerText =Convert.ToDateTime(list_qykfmx[0].lrrq).ToString("yyyy-MM-dd");   //录入日期
            dataNode.ChildNodes.Item(0).ChildNodes.Item(15).InnerText = Swj_Htxx.G3_djxh;   //登记序号            
            dataNode.ChildNodes.Item(0).ChildNodes.Item(16).InnerText = list_qykfmx[0].bxh.ToString();
            // The application date comes from the local clock at call time, not from the record.
            dataNode.ChildNodes.Item(0).ChildNodes.Item(17).InnerText = DateTime.Now.ToString("yyyy-MM-dd");   //业务申请日期

            // Only the in-memory document is filled; nothing is saved back to the template file.
            return xmlDocument2.InnerXml;



        }

        /// <summary>
        /// Appends a deep copy of the node's first child, adding one more row shaped like the
        /// template row.
        /// </summary>
        private void CloneNode(XmlNode subxmlnode)
        {
            XmlNode xmlnode = subxmlnode.ChildNodes.Item(0);
            subxmlnode.AppendChild(xmlnode.CloneNode(true));
        }

    }
}
