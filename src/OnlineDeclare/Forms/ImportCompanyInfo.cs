/*
 * Builds a query from the fjsf.xml template with 10101 put in, sends it through FxSoap.RunSbNew,
 * and reads each child of taxML/nsrjbxx into a DjxhInfo. The filtered list goes to
 * frmODSys_CompS_DJXH, and the index it returns picks the registration whose djxh and gdslxDm are
 * saved to the company record and FxParm. Every failure ends in a message and false rather than an
 * exception.
 */
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 导入企业信息：向税务机关查询纳税人的登记序号，由用户选择一个作为当前登记序号
    /// </summary>
    public class ImportCompanyInfo
    {
        /// <summary>
        /// 查询并选择登记序号；inGdslxDm 为 0 时列出全部登记，否则只列出该国地税类型的登记。
        /// 选定后写入当前企业（Sys_Comp.FxDjxh、G3_gdslxDm）与 FxParm.DJXH，返回 true；查询失败或未选择返回 false。
        /// </summary>
        public bool SelectDjxh(int inGdslxDm)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                document.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\fjsf.xml"));
                // The marker is replaced as text across the whole InnerXml, so every occurrence
                // becomes 10101.
                string inPara = document.InnerXml.Replace("---zzxm---", "10101");
                FxResult result = new FxSoap().RunSbNew("C00.TY.SFYZ.nsrjbxxsbhcx", inPara, EnumMonthSeasonYear.Month);
                if (!result.Flag)
                {
                    // On a failed call, result.Value holds the text shown to the user.
                    MessageEx.ShowWarnMsg(result.Value);
                    return false;
                }
                XmlDocument document2 = new XmlDocument();
                document2.InnerXml = result.Value;
                XmlNode nodeByPath = XmlOpr.GetNodeByPath(document2, "taxML/nsrjbxx");
                List<DjxhInfo> lstDjxh = new List<DjxhInfo>();
                for (int i = 0; i < nodeByPath.ChildNodes.Count; i++)
                {
                    XmlNode node = nodeByPath.ChildNodes.Item(i);
                    // A non-numeric gdslxDm makes Convert.ToInt32 throw, which ends in the catch
                    // below.
                    int gdslxDm = Convert.ToInt32(XmlOpr.GetNodeByPath(node, "gdslxDm").InnerText);
                    // For example, inGdslxDm 1 keeps only children whose gdslxDm is 1, while 0
                    // keeps them all. Indexes into lstDjxh therefore count only the kept entries.
                    if (inGdslxDm != 0 && gdslxDm != inGdslxDm) continue;
                    lstDjxh.Add(new DjxhInfo
                    {
                        Djxh = XmlOpr.GetNodeByPath(node, "djxh").InnerText,
                        Nsrzt = OD_BB_CodeToText.OD_DM_NSRZT(XmlOpr.GetNodeByPath(node, "nsrztDm").InnerText),
                        Scjydz = XmlOpr.GetNodeByPath(node, "scjydz").InnerText,
                        Zgswjg = XmlOpr.GetNodeByPath(node, "zgswjDm").InnerText,
                        Zgswjgfj = XmlOpr.GetNodeByPath(node, "zgswskfjDm").InnerText,
                        NkzztdjlxDm = "",
                        Djrq = XmlOpr.GetNodeByPath(node, "djrq").InnerText,
                        Kqccsztdjbz = "",
                        Swjdm = "",
                        GDSLXDM = gdslxDm
                    });
                }
                if (lstDjxh.Count == 0)
                {
                    MessageEx.ShowWarnMsg("未查询到纳税人的登记信息。");
                    return false;
                }
                frmODSys_CompS_DJXH frm = new frmODSys_CompS_DJXH();
                frm.djxhlst = lstDjxh;
                // A result other than OK, an empty NodeSel and "999" all count as no choice.
                if (frm.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(frm.NodeSel) || frm.NodeSel == "999")
                {
                    return false;
                }
                // 选择窗体返回所选行的序号
                string djxh = lstDjxh[Convert.ToInt32(frm.NodeSel)].Djxh;
                Sys_Comp comp = PublicInfo.Sys_Comp;
                comp.FxDjxh = djxh;
                // 所选登记的国地税类型：委托代征申报 opens the view of that registration's kind
                comp.G3_gdslxDm = lstDjxh[Convert.ToInt32(frm.NodeSel)].GDSLXDM;
                // Update receives comp after both FxDjxh and G3_gdslxDm are set. FxParm.DJXH is
                // then changed so later calls use the new registration.
                Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Update(comp);
                FxParm.DJXH = djxh;
                return true;
            }
            catch (Exception ex)
            {
                // This also covers a NodeSel that is not a number or lies outside lstDjxh.
                MessageEx.ShowErrorMsg("查询登记序号出错！\r\n" + ex.Message);
                Log.Error("SelectDjxh", ex);
                return false;
            }
        }
    }
}
