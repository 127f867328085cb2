/*
 * Runs two lookups for the deposit-account form through the same SOAP request service, and handles
 * printing. Each lookup builds an SQL string, compresses it, submits it under a service code, then
 * parses the returned XML and reads the grid rows it contains. The pending-item check decides
 * whether editing may start and, if blocked, disables the add, delete and save buttons. The
 * bank-outlet lookup rebuilds the lst_yhyywd list, then calls Data_Loading.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxManagement.BLL;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_CKZHBNew : Form
    {
        /// <summary>
        /// 待办提示模版查询
        /// </summary>
        /// <returns></returns>
        public bool Daiban_Check()
        {
            string pkVal = SxParm.GetTranSeq("0007");
            Sys_Comp comp = PublicInfo.Sys_Comp;
            StringBuilder sb = new StringBuilder();
            // The inner query sorts by tjsj descending and the outer query keeps rownum = 1, so at
            // most one row comes back: the most recent submission still in an open state.
            sb.Append("select tjsj,swsxmc,ztmc from( ");
            sb.Append("select t.tjsj,a.swsxmc,b.ztmc from sw_sx_bsy t,dm_dzswj_swsx a,dm_dzswj_zt b where t.swsxdm = a.swsxdm and t.clzt = b.ztdm ");
            // Prefixing with "" turns a null FxDjxh into an empty string before quotes are
            // doubled. Doubling a single quote keeps a value such as O'B inside the SQL literal as
            // O''B.
            sb.Append("and t.djxh=' " + ("" + comp.FxDjxh).Replace("'", "''") + "' and t.swsxdm = '0007' and t.clzt not in('08','09','10','11') order by tjsj desc ) x where rownum = 1");
            SxSoapClient sxsoap = new SxSoapClient();
            SxResult result = sxsoap.Submit_Request("SJJZ.TY.SDSXWCQKCX.Commom", SB_CompressStr.Compress(sb.ToString()));
            // A false Flag means the request itself failed. In that case the method returns true,
            // so entry is still allowed.
            if (result.Flag)
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(result.Value);
                //读取XML响应结果
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.InnerXml = xmlDoc.InnerXml;
                XmlNode xn = SBBW_XmlOpr.GetNodeByPath(xmldoc, "tiripPackage/returnState/returnMessage");
                XmlElement rootNode = xmlDoc.DocumentElement;
                //读取XML申报数据
                XmlNodeList nodes = rootNode.GetElementsByTagName("sxwcqkGridlb");
                // Any row at all counts as an existing pending item. That row blocks entry.
                if (nodes.Count > 0)
                {
                    string lrsj = "";
                    string swsxmc = "";
                    string ztmc = "";
                    // Each pass overwrites the three strings, so the message shows the values from
                    // the last row.
                    foreach (XmlNode node in nodes)
                    {
                        XmlNodeList tjsj = ((XmlElement)node).GetElementsByTagName("tjsj");
                        XmlNodeList swsxmc1 = ((XmlElement)node).GetElementsByTagName("swsxmc");
                        XmlNodeList ztmc1 = ((XmlElement)node).GetElementsByTagName("ztmc");
                        // A missing tag gives a null from the XmlNodeList indexer, and reading
                        // InnerText then throws. The catch blocks turn a missing tag into an empty
                        // string.
                        try
                        {
                            lrsj = tjsj[0].InnerText;
                        }
                        catch { lrsj = ""; }
                        try
                        {
                            swsxmc = swsxmc1[0].InnerText;
                        }
                        catch { swsxmc = ""; }
                        try
                        {
                            ztmc = ztmc1[0].InnerText;
                        }
                        catch { ztmc = ""; }
                    }
                    // Only this blocking branch closes the wait form. The branches that return
                    // true leave it unchanged.
                    WaitFormService.CloseWaitForm();
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n您在" + lrsj + "已存在【" + swsxmc + "】待办信息,当前状态【" + ztmc + "】");
                    // After this, the add, delete and save buttons stay disabled, so the user can
                    // view the form but cannot enter or save data.
                    tsb_Addline.Enabled = false;
                    tsb_Deleteline.Enabled = false;
                    tsbSave.Enabled = false;
                    return false;
                }
                else
                {
                    return true;    //未查询到待办信息，允许录入
                }
            }
            else
            {
                //待办查询失败，允许录入
                return true;
            }
        }

        public bool Select_Khyh()
        {
            StringBuilder sb = new StringBuilder();
            Sys_Comp comp = PublicInfo.Sys_Comp;
            // Only rows with both xybz and yxbz set to 'Y' are requested. In Oracle, substr from
            // position 0 behaves like position 1, so the query returns the first four characters
            // of xzqhsz_dm.
            sb.Append("select yhhb_dm,yhyywd_dm,yhyywdmc,substr(xzqhsz_dm,0,4),'','','','' "
                               + "from hx_dm_zdy.dm_gy_yhyywd where xybz = 'Y' and yxbz = 'Y' order by  yhhb_dm,yhyywd_dm");
            SxSoapClient sxsoap = new SxSoapClient();
            SxResult result = sxsoap.Submit_Request("SJJZ.TY.SDJMBACX.Commom", SB_CompressStr.Compress(sb.ToString()));
            if (result.Flag)
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(result.Value);
                //读取XML响应结果
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.InnerXml = xmlDoc.InnerXml;
                XmlNode xn = SBBW_XmlOpr.GetNodeByPath(xmldoc, "tiripPackage/returnState/returnMessage");
                List<BankOutletRecord> lst_yhyywd_list = new List<BankOutletRecord>();
                XmlElement rootNode = xmlDoc.DocumentElement;
                //读取XML申报数据
                XmlNodeList nodes = rootNode.GetElementsByTagName("jmbaGridlb");
                // An empty result is treated as a failure. It shows a retry warning, closes the
                // wait form and returns false, and lst_yhyywd is left as it was.
                if (nodes.Count <= 0)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n获取银行营业网点子节点信息，请关闭窗口重新尝试！");
                    WaitFormService.CloseWaitForm();
                    return false;
                }
                string YHHB_DM = "";
                string YHYYWD_DM = "";
                string YHYYWDMC = "";
                string XZQHSZDM = "";

                // Each row's tags map aa to YHHB_DM, bb to YHYYWD_DM, cc to YHYYWDMC and dd to
                // XZQHSZDM. Because of the Count checks, a missing tag gives an empty string
                // instead of an exception.
                foreach (XmlNode node in nodes)
                {
                    XmlNodeList xh = ((XmlElement)node).GetElementsByTagName("aa");
                    XmlNodeList fwdjbm = ((XmlElement)node).GetElementsByTagName("bb");
                    XmlNodeList fwdjlx = ((XmlElement)node).GetElementsByTagName("cc");
                    XmlNodeList fwdjzt = ((XmlElement)node).GetElementsByTagName("dd");

                    YHHB_DM = xh.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(xh[0].InnerText) : "";
                    YHYYWD_DM = fwdjbm.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(fwdjbm[0].InnerText) : "";
                    YHYYWDMC = fwdjlx.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(fwdjlx[0].InnerText) : "";
                    XZQHSZDM = fwdjzt.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(fwdjzt[0].InnerText) : "";

                    BankOutletRecord sw_sx_ckzhb_yhyywd_mode = new BankOutletRecord();
                    sw_sx_ckzhb_yhyywd_mode = new BankOutletRecord()
                    {
                        YHHB_DM = YHHB_DM
                        ,
                        YHYYWD_DM = YHYYWD_DM
                        ,
                        YHYYWDMC = YHYYWDMC
                        ,
                        XZQHSZDM = XZQHSZDM
                    };
                    lst_yhyywd_list.Add(sw_sx_ckzhb_yhyywd_mode);
                }
                // The field is replaced by the new list only after every row has been parsed.
                // Data_Loading then works from this list.
                lst_yhyywd = lst_yhyywd_list;
                Data_Loading();
                WaitFormService.CloseWaitForm();
                return true;
            }
            else
            {
                // A failed request closes the wait form and returns false without showing a
                // message.
                WaitFormService.CloseWaitForm();
                return false;
            }
  
        }

        /// <summary>
        /// Sends the active sheet of fpSpread2 to the printer.
        /// </summary>
        private void tsb_print_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread2);
        }
    }
}
