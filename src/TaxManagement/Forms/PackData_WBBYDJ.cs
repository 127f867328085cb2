/*
 * Builds a request XML from a template in three parts. The BydjjbxxVO block is filled from
 * PublicInfo.Sys_Comp, lst_nsrdjxx[0] and lst_sqbxx[0]. The DJWbnsrjydbydjVO block is filled
 * mostly from lst_sqbxx[0]. WbnsrjydbydjHwxxGrid is grown to one row per lst_hwxx entry and filled
 * in order. lst_sqbxx and lst_nsrdjxx must each hold at least one entry, or indexing throws. Every
 * value is placed by child position, so the template's element order fixes what each index means.
 */
using Pelbevio.eTax.TaxManagement.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.ClassLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public class PackData_WBBYDJ
    {
        public List<OutboundCertificateInfo> lst_sqbxx;
        public List<GoodsItemInfo> lst_hwxx;
        public List<ServiceItemInfo> lst_lwxx;
        public List<AcceptingAuthorityInfo> lst_sljg;
        public List<TaxpayerRegistrationInfo> lst_nsrdjxx;
        public List<TaxpayerIndustryInfo> lst_nsrdjxx_fyxx;

        public string li_uuid;
        public string GetBwData()
        {
            XmlDocument xmlDoc = new XmlDocument();
            List<string> Terms = new List<string>(); //存放新增行的数据
            string sql;
            string ls_sl;
            string savepath = Application.StartupPath + "\\Temp_TS_SB";
            Sys_Comp sysComp = PublicInfo.Sys_Comp;
            xmlDoc.Load(Path.Combine(System.Windows.Forms.Application.StartupPath, // 当前应用程序的启动路径
                      @"TaxManagement\SBMB\SSSX_WBBYDJ_Request.xml"));
            XmlNode xn = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/BydjjbxxVO");


            // Positions 1, 18, 19, 23–25, 29 and 30 of this block are not written and keep their
            // template values.
            xn.ChildNodes.Item(0).InnerText = sysComp.FxDjxh;
            xn.ChildNodes.Item(2).InnerText = sysComp.NSRSBH;
            xn.ChildNodes.Item(3).InnerText = sysComp.NSRMC;
            xn.ChildNodes.Item(4).InnerText = sysComp.FxDjzclxDm;
            xn.ChildNodes.Item(5).InnerText = sysComp.G3_fddbrxm;
            xn.ChildNodes.Item(6).InnerText = sysComp.G3_fddbrsfzjlxDm;
            xn.ChildNodes.Item(7).InnerText = sysComp.G3_fddbrsfzjhm;
            // A fixed code, the registration's 行业 and the 隶属关系 chosen on the form.
            xn.ChildNodes.Item(8).InnerText ="09";
            xn.ChildNodes.Item(9).InnerText = lst_nsrdjxx[0].hyDm;
            xn.ChildNodes.Item(10).InnerText = lst_sqbxx[0].lsgx_dm; //隶属关系（表上所选）
            xn.ChildNodes.Item(11).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            // Positions 12 and 13 are set to empty text, which clears anything the template holds
            // there.
            xn.ChildNodes.Item(12).InnerText = "";
            xn.ChildNodes.Item(13).InnerText = "";
            // wcjyd and swdjd also go into positions 10 and 12 of the second block, and the three
            // htdfnsr values into its positions 30–32. Both blocks therefore carry the same values
            // from lst_sqbxx[0].
            xn.ChildNodes.Item(14).InnerText = lst_sqbxx[0].wcjyd.ToString();
            xn.ChildNodes.Item(15).InnerText= lst_sqbxx[0].swdjd.ToString();
            xn.ChildNodes.Item(16).InnerText = lst_nsrdjxx[0].scjydzxzqhszDm;
            xn.ChildNodes.Item(17).InnerText = "N";
            xn.ChildNodes.Item(20).InnerText = lst_nsrdjxx[0].jdxzDm;
            xn.ChildNodes.Item(21).InnerText = "Y";
            xn.ChildNodes.Item(22).InnerText = lst_nsrdjxx[0].ssglyDm.ToString();
            xn.ChildNodes.Item(26).InnerText = "N";
            xn.ChildNodes.Item(27).InnerText= sysComp.FxGdslxDm;
            xn.ChildNodes.Item(28).InnerText =sysComp.FxSsdabh;
            xn.ChildNodes.Item(31).InnerText = lst_sqbxx[0].htdfnsrsbh.ToString();
            xn.ChildNodes.Item(32).InnerText = lst_sqbxx[0].htdfnsrmc.ToString();
            xn.ChildNodes.Item(33).InnerText =lst_sqbxx[0].htdfnsrdjxh.ToString(); ;

            xn = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/DJWbnsrjydbydjVO");
            // Positions 0–2, 9, 14, 15, 20–22, 24 and 28 of this block are not written and keep
            // their template values.
            xn.ChildNodes.Item(3).InnerText = lst_sqbxx[0].wcjyzmuuid.ToString();
            xn.ChildNodes.Item(4).InnerText = lst_sqbxx[0].wcjyhtzje.ToString();
            xn.ChildNodes.Item(5).InnerText = lst_sqbxx[0].zmyxqxz.ToString();
            xn.ChildNodes.Item(6).InnerText = lst_sqbxx[0].zmyxqxq.ToString();
            xn.ChildNodes.Item(7).InnerText = lst_sqbxx[0].wszzrq.ToString();
            xn.ChildNodes.Item(8).InnerText = lst_sqbxx[0].wcjyhdssglzmbh.ToString();
            xn.ChildNodes.Item(10).InnerText= lst_sqbxx[0].wcjyd.ToString();
            xn.ChildNodes.Item(11).InnerText = "同意";
            xn.ChildNodes.Item(12).InnerText = lst_sqbxx[0].swdjd.ToString();
            // Each DateTime.Now call formats the local date as yyyy-MM-dd. Positions 13, 17 and 23
            // here, and position 11 of the first block, all take this form.
            xn.ChildNodes.Item(13).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            xn.ChildNodes.Item(16).InnerText = lst_sqbxx[0].ls_lxdh.ToString();
            xn.ChildNodes.Item(17).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            xn.ChildNodes.Item(18).InnerText = SxParm.Entry_Clerk.ToString();
            xn.ChildNodes.Item(19).InnerText = lst_sqbxx[0].lcslid.ToString();
            xn.ChildNodes.Item(23).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            xn.ChildNodes.Item(25).InnerText = lst_sqbxx[0].bsrxm.ToString();
            xn.ChildNodes.Item(26).InnerText = lst_sqbxx[0].jyfsdmjh.ToString();
            xn.ChildNodes.Item(27).InnerText = lst_sqbxx[0].wcjydswjg.ToString();
            xn.ChildNodes.Item(29).InnerText = "Y";
            xn.ChildNodes.Item(30).InnerText = lst_sqbxx[0].htdfnsrsbh.ToString();
            xn.ChildNodes.Item(31).InnerText = lst_sqbxx[0].htdfnsrmc.ToString();
            xn.ChildNodes.Item(32).InnerText = lst_sqbxx[0].htdfnsrdjxh.ToString();

            xn = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/WbnsrjydbydjHwxxGrid");
            // The first row is copied Count−1 times before filling, which gives one row per goods
            // entry when the template holds one row. For 4 entries, i runs 1..3 and adds three
            // copies. An empty lst_hwxx leaves the template row as it is.
            for (int i = 1; i <= lst_hwxx.Count - 1; i++)
            {
                xn.AppendChild(xn.ChildNodes.Item(0).Clone());
            }
            for (int i = 0; i < lst_hwxx.Count; i++)
            {
                // Row i takes lst_hwxx[i]. Positions 1, 2, 4 and 11–13 of each row keep their
                // template values.
                xn.ChildNodes[i].ChildNodes.Item(0).InnerText = lst_hwxx[i].hwuuid.ToString();
                xn.ChildNodes[i].ChildNodes.Item(3).InnerText = lst_hwxx[i].wcjyhwmc.ToString();
                xn.ChildNodes[i].ChildNodes.Item(5).InnerText = lst_hwxx[i].wcjyhwxsdd.ToString();
                xn.ChildNodes[i].ChildNodes.Item(6).InnerText = lst_hwxx[i].wcjyhwyxqxq.ToString();
                xn.ChildNodes[i].ChildNodes.Item(7).InnerText = lst_hwxx[i].wcjyhwyxqxz.ToString();
                xn.ChildNodes[i].ChildNodes.Item(8).InnerText = lst_hwxx[i].wcjyhwzz.ToString();
                xn.ChildNodes[i].ChildNodes.Item(9).InnerText = SxParm.Entry_Clerk.ToString();
                xn.ChildNodes[i].ChildNodes.Item(10).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                xn.ChildNodes[i].ChildNodes.Item(14).InnerText = "Y";

            }

            return xmlDoc.InnerXml;


        }

        /// <summary>
        /// Adds a deep copy of the node's first child to that node. GetBwData grows its grid by
        /// calling Clone directly.
        /// </summary>
        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }
    }
}
