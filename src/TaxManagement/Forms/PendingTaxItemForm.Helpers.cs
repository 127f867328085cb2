/*
 * Part of the change-registration form: it wires the delete-line toolbar button, builds
 * transaction sequence strings, checks for an open registration task, and turns null cell tags
 * into empty strings. CheckPendingTask sends a compressed SQL query to the service and parses the
 * XML reply. When an open task exists, it warns the user, closes the wait form and returns "1".
 * Both the Shown handler and the save button act on that "1" by locking the toolbar.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Xml;


using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 报告信息采集
    /// </summary>
    public partial class PendingTaxItemForm : Form
    {


        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // The designer binds the delete-line button here; the row rules themselves live in
            // DeleteLinePTFPJCCX.
            DeleteLinePTFPJCCX();
        }

        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
      
        }
       
        /// <summary>
        /// 用于根据税种代码获取交易流水号
        /// </summary>
        /// <param name="sxdm">税种代码</param>
        /// <returns>交易流水号</returns>
        public string GetTranSeq(string sxdm)
        {
            string tranSeq = "";
            char[] tranSeqArray = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };

            StringBuilder sb = new StringBuilder();
            // Seeding from a fresh Guid hash gives each call its own sequence, even when two
            // Random objects are created within the same clock tick.
            System.Random rd = new System.Random(Guid.NewGuid().GetHashCode());
            for (int i = 0; i < 12; i++)
            {
                sb.Append(tranSeqArray[rd.Next(0, tranSeqArray.Length)].ToString());
            }

            // The result is "0001", then sxdm, then a 12-digit yyMMddHHmmss stamp, then 12 random
            // digits, so a four-character sxdm yields 32 characters.
            tranSeq = "0001" + sxdm + System.DateTime.Now.ToString("yyMMddHHmmss") + sb;
            return tranSeq;
        }
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
           
        }
        /// <summary>
        /// 待办检验
        /// </summary>
        private string CheckPendingTask()
        {
            string Flag = "";
            Sys_Comp _Sys_Comp = PublicInfo.Sys_Comp;
            StringBuilder sql = new StringBuilder();
            // Ordering by tjsj descending inside the subquery and then keeping rownum 1 returns
            // only the newest task whose status code is not 08 to 11.
            sql.Append("select tjsj,swsxmc,ztmc from( ");
            sql.Append("select t.tjsj,a.swsxmc,b.ztmc from sw_sx_bsy t,dm_dzswj_swsx a,dm_dzswj_zt b where t.swsxdm = a.swsxdm and t.clzt = b.ztdm ");
            sql.Append("and t.djxh=' " + string.Concat(_Sys_Comp.FxDjxh).Replace("'", "''") + "' and t.swsxdm = '0001' and t.clzt not in('08','09','10','11') order by tjsj desc ) x where rownum = 1");
            // The SQL text is compressed before sending; only a reply with Flag set is parsed, and
            // any other reply falls through to "0".
            SxResult result = new SxSoapClient().Submit_Request("SJJZ.TY.SDSXWCQKCX.Commom", SB_CompressStr.Compress(sql.ToString()));
            if (result.Flag)
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(result.Value);
                XmlDocument tempDoc = new XmlDocument()
                {
                    InnerXml = doc.InnerXml
                };
                XmlNode node = SBBW_XmlOpr.GetNodeByPath(tempDoc, "tiripPackage/returnState/returnMessage");
                XmlElement ele = doc.DocumentElement;
                XmlNodeList nodelist = ele.GetElementsByTagName("sxwcqkGridlb");
                if (nodelist.Count > 0)
                {
                    String t = "";
                    String swsxmc = "";
                    String ztmc = "";
                    // If several list elements come back, each pass overwrites t, swsxmc and ztmc,
                    // so the message shows the last one.
                    foreach (XmlNode ss in nodelist)
                    {
                        XmlNodeList tjsj = ((XmlElement)ss).GetElementsByTagName("tjsj");
                        XmlNodeList Swsxmc = ((XmlElement)ss).GetElementsByTagName("swsxmc");
                        XmlNodeList Ztmc = ((XmlElement)ss).GetElementsByTagName("ztmc");
                        // A missing child tag makes the lookup throw, and the catch leaves that
                        // field empty instead of aborting the check.
                        try
                        {
                            t = tjsj[0].InnerText;
                        }
                        catch
                        {
                            t = "";
                        }
                        try
                        {
                            swsxmc = Swsxmc[0].InnerText;
                        }
                        catch
                        {
                            swsxmc = "";
                        }
                        try
                        {
                            ztmc = Ztmc[0].InnerText;
                        }
                        catch
                        {
                            ztmc = "";
                        }
                    }
                    MessageEx.ShowWarnMsg("系统提示：\r\n您在" + t + "已存在【" + swsxmc + "】待办信息,当前状态【" + ztmc + "】");
                    WaitFormService.CloseWaitForm();

                    // Returning "1" after closing the wait form lets callers lock the toolbar
                    // without closing it again.
                    return Flag = "1";
                }

            }

            return Flag = "0";
        }
 
        private void toolStripButton1_Click_2(object sender, EventArgs e)
        {
            
        }

        //null转空字符串
        public static string TS_NULLToEmpty(object str)
        {
            // tsbJC_Click passes cell Tags here, so an unset Tag becomes "" rather than failing on
            // ToString.
            if (str == null || str == (object)string.Empty)
            {
                return "";
            }
            else
            {
                return str.ToString();
            }
        }

    }
}
