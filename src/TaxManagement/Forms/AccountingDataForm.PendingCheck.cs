/*
 * Asks the tax service whether the current company already has an unfinished item of matter code
 * '0006'. It builds a SQL query, compresses it and submits it, then reads any sxwcqkGridlb rows
 * from the XML reply. If a row comes back, it warns the user, closes the wait form and disables
 * saving and line editing on AccountingDataForm.
 */
using System;
using System.Linq;
using System.Text;

using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.ClassLib;
using System.Xml;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class AccountingDataForm : Form
    {
        #region 是否存在待办
        /// <summary>
        /// 是否存在待办通知单查询
        /// </summary>
        /// <returns>无待办  true,有待办 false</returns>
        public bool Daiban_Check()
        {
            Pelbevio.eTax.Common.Model.Sys_Comp lsComp = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp;

            StringBuilder str = new StringBuilder();
            str.Append("select tjsj,swsxmc,ztmc from( ");
            str.Append("select t.tjsj,a.swsxmc,b.ztmc from sw_sx_bsy t,dm_dzswj_swsx a,dm_dzswj_zt b where t.swsxdm = a.swsxdm and t.clzt = b.ztdm ");
            // Quotes in FxDjxh are doubled so the value stays inside its SQL literal, and a null
            // FxDjxh becomes an empty string. Rows whose clzt is 08, 09, 10 or 11 are excluded.
            // The outer rownum = 1 keeps only the newest row after the inner sort by tjsj desc.
            str.Append("and t.djxh= '" + (lsComp.FxDjxh ?? "").Replace("'", "''") + "' and t.swsxdm = '0006' and t.clzt not in('08','09','10','11') order by tjsj desc " + ") x where rownum = 1");

            SxSoapClient taxCenter = new SxSoapClient();
            // A false Flag is treated the same as "no pending item", and the method returns true
            // without reading the reply.
            SxResult _Result = taxCenter.Submit_Request("SJJZ.TY.SDSXWCQKCX.Commom", SB_CompressStr.Compress(str.ToString()));
            if (_Result.Flag)
            {
                //返回报文头
                XmlDocument ret_Mld = new XmlDocument();
                // The reply is parsed only after Flag is true; a Value that is not well-formed XML
                // throws out of this method.
                ret_Mld.LoadXml(_Result.Value);

                XmlDocument ret_Mld2 = new XmlDocument() { InnerXml = ret_Mld.InnerXml };
                XmlNode ret_Node = SBBW_XmlOpr.GetNodeByPath(ret_Mld2, "tiripPackage/returnState/returnMessage");

                XmlElement recevieTag = ret_Mld.DocumentElement;
                XmlNodeList xxjgs = recevieTag.GetElementsByTagName("sxwcqkGridlb");

                string DJrq, SwsxMc, SwsxZt = "";

                // Any sxwcqkGridlb row counts as a pending item; zero rows means none and the
                // method returns true.
                if (xxjgs.Count > 0)
                {
                    DJrq = "";
                    SwsxMc = "";
                    SwsxZt = "";
                    XmlNodeList BaxxGrid0, BaxxGrid1, BaxxGrid2;

                    foreach (XmlNode xxjg in xxjgs)
                    {
                        BaxxGrid0 = ((XmlElement)xxjg).GetElementsByTagName("tjsj");
                        BaxxGrid1 = ((XmlElement)xxjg).GetElementsByTagName("swsxmc");
                        BaxxGrid2 = ((XmlElement)xxjg).GetElementsByTagName("ztmc");
                        // When a row lacks a tag, the XmlNodeList indexer returns null and
                        // InnerText throws; each catch turns that into an empty string, so the
                        // message still shows.
                        try
                        {
                            DJrq = BaxxGrid0[0].InnerText;
                        }
                        catch
                        {
                            DJrq = "";
                        }
                        try
                        {
                            SwsxMc = BaxxGrid1[0].InnerText;
                        }
                        catch
                        {
                            SwsxMc = "";
                        }
                        try
                        {
                            SwsxZt = BaxxGrid2[0].InnerText;
                        }
                        catch
                        {
                            SwsxZt = "";
                        }
                    }
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n您在" + DJrq + "已存在【" + SwsxMc + "】待办信息,当前状态【" + SwsxZt + "】");
                    WaitFormService.CloseWaitForm();
                    // These controls are only disabled here; the true path never re-enables them,
                    // so a form that failed once stays locked.
                    this.tsbSave.Enabled = false;
                    this.Addline.Enabled = false;
                    this.Detelelin.Enabled = false;
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        #endregion 是否存在待办

    }

}
