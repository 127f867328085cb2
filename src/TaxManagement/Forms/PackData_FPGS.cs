/*
 * Builds a request XML from a template. GetBwData loads SSSX_FPGS_Request.xml and fills the fpgssh
 * header from PublicInfo.Sys_Comp and from the first entry of lst_fpjx_zb. It then grows
 * fpgsshGrid to one row per lst_fpjx entry and fills each row. The caller must set both lists
 * first. A fresh ls_uuid is made on each call, while gssqmxuuid is made once per instance and
 * reused by every row and every call.
 */
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public class PackData_FPGS
    {
        public List<SW_SX_FP_GS> lst_fpjx;
        public List<SW_SX_FP_GS_ZB> lst_fpjx_zb;

        public string GetBwData()
        {
            string xml_uri = "";
            int tj = 0;
            XmlDocument xmlDoc = new XmlDocument();
            List<string> Terms = new List<string>(); 
            // This is 32 hex digits with no hyphens ("N" format). The same value goes into header
            // position 8 and into position 9 of every grid row.
            string ls_uuid = Guid.NewGuid().ToString("N");
            xmlDoc.Load(Path.Combine(System.Windows.Forms.Application.StartupPath, // 当前应用程序的启动路径
                      @"TaxManagement\SBMB\SSSX_FPGS_Request.xml"));
            Sys_Comp sysComp = PublicInfo.Sys_Comp;
            XmlNode xn = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML");
            xn = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fpgssh");
            xn.ChildNodes.Item(0).InnerText = sysComp.FxSjgsdq;   //省级国税地区
            xn.ChildNodes.Item(1).InnerText = sysComp.FxDjxh;     //单位中心
            // lst_fpjx_zb must hold at least one entry, because indexing an empty list throws.
            // Header positions 3, 4, 6, 9, 10, 14 and 15 are not written and keep whatever the
            // template holds.
            xn.ChildNodes.Item(2).InnerText = lst_fpjx_zb[0].gssm.ToString();   //GSSM  购税时间
            xn.ChildNodes.Item(5).InnerText = lst_fpjx_zb[0].jbr.ToString();    //经办人
            xn.ChildNodes.Item(7).InnerText = lst_fpjx_zb[0].bgrq.ToString();    //办税时间
            xn.ChildNodes.Item(8).InnerText = ls_uuid;             //UUID
            xn.ChildNodes.Item(11).InnerText = sysComp.FxZgswjDm;  //主管税务机关
            xn.ChildNodes.Item(12).InnerText = SxParm.Entry_Clerk.ToString();  //登录人登记序号
            xn.ChildNodes.Item(13).InnerText = lst_fpjx_zb[0].gsshsm.ToString();   //购税税目
            xn.ChildNodes.Item(16).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            xn.ChildNodes.Item(17).InnerText = sysComp.FxLrrDm;  //系统录入人代码
            xn = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fpgsshGrid");
            // The first row is cloned Count−1 times before any row is filled, so a one-row
            // template ends with exactly Count rows. For 3 entries, i runs 1..2 and adds two rows.
            // With an empty list nothing is cloned, and the template row stays unfilled.
            for (int i = 1; i <= lst_fpjx.Count - 1; i++)
            {
                xn.AppendChild(xn.ChildNodes.Item(0).Clone());
            }
            for (int i = 0; i < lst_fpjx.Count; i++)
            {
                xn.ChildNodes[i].ChildNodes.Item(0).InnerText = lst_fpjx[i].fplx.ToString();  //发票类型
                xn.ChildNodes[i].ChildNodes.Item(1).InnerText = sysComp.FxSjgsdq;    //LSH 领受发票表里的流水号
                // Every row gets the same value here, because gssqmxuuid is set once when the
                // object is created.
                xn.ChildNodes[i].ChildNodes.Item(2).InnerText = gssqmxuuid;    //SQMX_UUID
                xn.ChildNodes[i].ChildNodes.Item(3).InnerText = lst_fpjx[i].jxlx.ToString();  //进销类型
                xn.ChildNodes[i].ChildNodes.Item(4).InnerText = lst_fpjx[i].fpzzhm.ToString();  //发票起始号码
                xn.ChildNodes[i].ChildNodes.Item(5).InnerText = lst_fpjx[i].fpqshm.ToString();  //发票终止号码
                xn.ChildNodes[i].ChildNodes.Item(6).InnerText = lst_fpjx[i].fs.ToString();  //份数
                xn.ChildNodes[i].ChildNodes.Item(7).InnerText = lst_fpjx[i].bglx.ToString();  //变更类型
                xn.ChildNodes[i].ChildNodes.Item(8).InnerText = lst_fpjx[i].fpDm.ToString();  //发票代码
                xn.ChildNodes[i].ChildNodes.Item(9).InnerText = ls_uuid;    //表结构_UUID
                xn.ChildNodes[i].ChildNodes.Item(11).InnerText = lst_fpjx[i].dsrq.ToString();  //到税日期
                xn.ChildNodes[i].ChildNodes.Item(12).InnerText = sysComp.FxLrrDm;  //录入人
            }
            return xmlDoc.InnerXml;
        }

        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }

        private string ls_qnrmc = "";
        private string ls_hnrmc = "";
        private string ls_dm = "";
        private int ls_pos = 0;
        private string uuid = Guid.NewGuid().ToString("N");
        private string gssqmxuuid = Guid.NewGuid().ToString("N");
        public string ls_cgbs = "";
    }
}
