/*
 * Loads the records tied to one business serial number (ywlsh) when the form loads. It builds a
 * SQL query on sw_sx_tzs filtered by ywlsh, requests a transaction sequence with "TXNR", and sends
 * the compressed query to a service. When the reply's Flag is true, each child of the tztxGrid
 * node becomes one SX_JDCX in a local list, with missing tags read as empty text. A wait form is
 * shown for the call and closed in finally, including when parsing throws.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using Spire.Xls;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_TZTX_MX : Form
    {
        /// <summary>
        /// Set before loading. A null value is queried as an empty string.
        /// </summary>
        public string ywlsh = "";
        public frmSX_TZTX_MX()
        {
            InitializeComponent();
        }

        private void frmTS_SB_Result_Load(object sender, EventArgs e)
        {
            // If creating the wait form throws, it is closed at once and loading continues without
            // it.
            try
            {
                WaitFormService.CreateWaitForm();
            }
            catch
            {
                WaitFormService.CloseWaitForm();
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(@"select t.tzsuuid, t.ywlsh,t.djxh,t.sy,t.yj,t.byslly,t.sqsx,t.wszzrq,t.lrrq,t.lrr_dm,t.sqrq,t.swjgjg,t.wh,t.nh,t.zg,t.slbz,t.swjgdm,");
            sb.Append(@" t.swjgmc,t.fyjgmc,t.swsx_dm,t.fyjg_dm,t.zfr_dm,t.zfrq,t.zfbz,t.bznr,t.qsbz,t.wsdm from sw_sx_tzs t");
            // Single quotes are doubled so the value stays inside the SQL string literal. For
            // example, a'b is sent as 'a''b'.
            sb.Append(@" where t.ywlsh ='" + (ywlsh ?? string.Empty).Replace("'", "''") + "'");
            SxParm.GetTranSeq("TXNR");
            //动态调用服务组件
            try
            {
            // The SQL text itself, compressed, is the request body.
            SxResult oResult = new SxSoapClient().Submit_Request("SJJZ.TY.SDWDTZTXNRCX.Commom", SB_CompressStr.Compress(sb.ToString()));
            if (oResult.Flag)
            {
                XmlDocument xmlRequest = new XmlDocument();
                xmlRequest.LoadXml(oResult.Value);
                List<eTax.TaxManagement.Model.SX_JDCX> list = new List<eTax.TaxManagement.Model.SX_JDCX>();
                System.Xml.XmlNode root = SBBW_XmlOpr.GetNodeByPath(xmlRequest, "tztxGrid");
                eTax.TaxManagement.Model.SX_JDCX m_SX_JDCX = new eTax.TaxManagement.Model.SX_JDCX();
                // Each child of tztxGrid is one record and is cast to XmlElement, so a non-element
                // child would throw here.
                for (int i = 0; i < root.ChildNodes.Count; i++)
                {
                    //把变量重置为空，以免xml中某条记录没有该节点时获取上条记录的数据，造成数据显示混乱
                    m_SX_JDCX = new eTax.TaxManagement.Model.SX_JDCX()
                    {
                        XH = string.Empty,
                        SXXL = string.Empty,
                        BLXX = string.Empty,
                        ZS = string.Empty,
                        YWLSH = string.Empty
                    };
                    m_SX_JDCX.XH = GetChildText((XmlElement)root.ChildNodes[i], "xh");
                    m_SX_JDCX.SXXL = GetChildText((XmlElement)root.ChildNodes[i], "swsxmc");
                    // The reply carries no date field for this record, so it is set empty.
                    m_SX_JDCX.SQRQ = "";
                    m_SX_JDCX.BLXX = GetChildText((XmlElement)root.ChildNodes[i], "ztmc");
                    m_SX_JDCX.ZS = GetChildText((XmlElement)root.ChildNodes[i], "zs");
                    m_SX_JDCX.YWLSH = GetChildText((XmlElement)root.ChildNodes[i], "ywlsh");
                    list.Add(m_SX_JDCX);
                }
            }
            else
            {
                //失败
            }
            }
            finally
            {
                // Runs on success, on failure and on an exception. An exception still leaves Load
                // after this.
                WaitFormService.CloseWaitForm();
            }
        }

        /// <summary>
        /// GetElementsByTagName searches all descendants and returns the first match in document
        /// order. For example, &lt;r&gt;&lt;xh&gt;1&lt;/xh&gt;&lt;/r&gt; gives "1", and with no xh
        /// tag it gives "".
        /// </summary>
        private static string GetChildText(XmlElement element, string tagName)
        {
            XmlNode node = element.GetElementsByTagName(tagName).Item(0);
            return node == null ? string.Empty : node.InnerText;
        }
    }
}
