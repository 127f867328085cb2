/*
 * Builds the value-added tax return message for the current period as an XML string. It loads a
 * template file chosen by the company's taxpayer type, writes saved form data into fixed child
 * positions, and removes the sections of forms that take no part in this filing. Each section
 * reads one saved form record by taxpayer number, form code and period key, then loads that form's
 * detail rows through the record's BXH and copies them into the template, cloning template lines
 * where a grid has to grow. Whether most optional forms take part comes from IfExistsBxxSel, and a
 * form that was chosen but not saved stops the whole build with an exception naming it. All
 * sections edit the one XmlDocument in turn, WriteSBFS is called on it, and its InnerXml is
 * returned; a taxpayer type other than 1 or 2 gives an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class SB_PackData_ZZ : ISB_PackData
    {
        /// <summary>
        /// 获取报文数据
        /// </summary>
        public string GetBwData(EnumMonthSeasonYear inMSY)
        {
            #region 声明变量
            // Collects package paths, each built as curPath joined with the report name from
            // Report_CRC_Control_Name. Entries are appended only after the WriteSBFS calls in each
            // branch.
            List<String> zippath = new List<string>();
            // End of the period. Together with the taxpayer number and the form code, it is the
            // key used to look up each saved form below.
            string inSSQZ = "";//税款所属期止              格式：xxxx-01-31
            // The single document that every section edits in place. A node filled or removed by
            // one section is already in that state when the later sections run, and the document's
            // InnerXml at the end of a branch is the method's result.
            XmlDocument xd = new XmlDocument();
            // External resolution is switched off, so loading the template never fetches DTDs or
            // other outside entities.
            xd.XmlResolver = null;
            // Holds the most recent package path before it is added to zippath. It stays empty
            // when the default branch returns.
            string qlys = string.Empty;
            // Captures the company record once. Later sections take the taxpayer number or tax
            // office code from skr in some places and from PublicInfo.Sys_Comp in others, while
            // every sheet header reads PublicInfo.Sys_Comp directly.
            Sys_Comp skr = PublicInfo.Sys_Comp;
            // Working folder under the program directory. Only the package path names in zippath
            // are built from it here; nothing is written to it in this method.
            string curPath = Application.StartupPath + @"\Temp_OD_SB";

            // Written into child 2 of each sheet header. Only the monthly and quarterly branches
            // below assign it.
            string inSSQQ = "";//税款所属期起              格式：xxxx-01-01    
            // Written into child 3 of each sheet header. No header reads inSSQZ; inSSQZ serves
            // only as the lookup key for saved forms and selections.
            string inSSQZ1 = "";//税款所属期止            格式：xxxx-01-31

            #region 获取指定表单的数据
            // For monthly and quarterly returns, the start and end strings go into every sheet
            // header.
            if (inMSY == EnumMonthSeasonYear.月报)
            {
                // Monthly lookup key, passed to every GetModel and IfExistsBxxSel call in both
                // taxpayer branches.
                inSSQZ = OD_SB_Date.MonthStringL;
                // First day of the month, as it appears in the headers.
                inSSQQ = OD_SB_Date.MonthStartString;
                // For a monthly return the lookup key and the header end date are the same string.
                inSSQZ1 = OD_SB_Date.MonthStringL;
            }
            else if (inMSY == EnumMonthSeasonYear.季报)
            {
                // Quarterly lookup key. Every form is fetched with this string, so a form saved
                // under a different key is not found here.
                inSSQZ = OD_SB_Date.SeasonStringL;
                // First day of the quarter for the headers.
                inSSQQ = OD_SB_Date.SeasonStartString;
                // For a quarterly return the lookup key (SeasonStringL) and the header end date
                // (SeasonEndString) come from different properties, so they may differ.
                inSSQZ1 = OD_SB_Date.SeasonEndString;
            }
            else
            {
                // For any other period kind only the lookup key is set, so inSSQQ and inSSQZ1 stay
                // empty and every header gets empty start and end dates.
                inSSQZ = OD_SB_Date.YearString;
            }
            #endregion

            // Scratch node variables shared by all sections. Each section assigns the ones it uses
            // from a path lookup before touching them, so no section depends on a node left behind
            // by an earlier one.
            XmlNodeList xnl = null;
            XmlNode xn = null;
            XmlNodeList xnl1 = null;
            XmlNode xn1 = null;
            XmlNode xn2 = null;
            XmlNode xn3 = null;
            XmlNodeList xnl2 = null;
            XmlNode xn4 = null;

            #endregion

            // NSRLB selects the template: 2 uses the small-scale return message and 1 uses the
            // general taxpayer message.
            switch (PublicInfo.Sys_Comp.NSRLB)
            {
                // Small-scale branch: the additional information block, the main table, schedule 1
                // and the reduction and exemption detail are handled in that order, and the branch
                // returns at its end.
                case 2:                                //小规模纳税人
                    #region 小规模纳税人
                    {
                        // The template already holds every possible schedule. The sections below
                        // either fill a schedule or remove its node, so the order of the child
                        // nodes in the template is a fixed contract with the indexes used below.
                        xd.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\TaxMLBw_HXZG_SB_00045_Request_V1.0.xml"));
                        #region 附加信息
                        // The additional information block is filled from the company record on
                        // every run, whether or not any form was saved.
                        xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/sbbcTjqtxxVO");
                        // Child positions 0 and 4 to 7 are filled; positions 1 to 3 keep whatever
                        // the template holds.
                        xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.FxDjxh.ToString();
                        // Children 4 to 7 take four more fields of the company record in sequence;
                        // the template's child order decides which tag each value lands in.
                        xn.ChildNodes.Item(4).InnerText = PublicInfo.Sys_Comp.HYDMMX.ToString();
                        xn.ChildNodes.Item(5).InnerText = PublicInfo.Sys_Comp.FxZcdzxzqhszDm.ToString();
                        xn.ChildNodes.Item(6).InnerText = PublicInfo.Sys_Comp.FxJdxzDm.ToString();
                        xn.ChildNodes.Item(7).InnerText = PublicInfo.Sys_Comp.FxZgswskfjDm.ToString();
                        #endregion
                        #region 小规模主表
                        {
                            // Form code 120 is the small-scale main table. When it has not been
                            // saved, its template nodes stay as loaded and no error is raised.
                            Model.OD_BB_BSY modelZB = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 120, inSSQZ);
                            // Without a saved main table, its header and grid go out exactly as
                            // the template holds them, and the schedules after it are still
                            // processed.
                            if (modelZB != null)
                            {
                                #region 设置表头
                                // Header children are addressed by position. If the template held
                                // fewer than six children, Item(5) would return null and the
                                // assignment below it would throw.
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzssyyxgmnsrySbSbbdxxVO/zzssyyxgmnsr/sbbhead");
                                // Child 0 takes the taxpayer number and child 1 the company name,
                                // both from the company record rather than from the saved form.
                                xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                xn.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                xn.ChildNodes.Item(2).InnerText = inSSQQ;
                                // The end date printed here comes from inSSQZ1, which for a
                                // quarter may differ from the key used to fetch the form.
                                xn.ChildNodes.Item(3).InnerText = inSSQZ1;
                                // Header child 4 is skipped and keeps its template value; child 5
                                // gets today's date in yyyy-MM-dd form.
                                xn.ChildNodes.Item(5).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                                #endregion
                                #region 具体填充数据
                                // Each saved row fills one column of the grid. Row i is written to
                                // child i + 2, because the first two children of each grid line
                                // are not amount columns. The number of saved rows must not exceed
                                // the number of columns in the template minus 2.
                                List<OD_ZZ_XGM_ZB> lisZb = BLLFactory.BLLInstance.CreateOD_ZZ_XGM_ZB().GetModelList(" BXH = " + modelZB.BXH);
                                // Grid node whose first four children are the lines written below.
                                // In each line the amount columns start at child 2.
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzssyyxgmnsrySbSbbdxxVO/zzssyyxgmnsr/zzsxgmGrid");
                                // Example: with three saved rows, row 0 goes to child 2, row 1 to
                                // child 3 and row 2 to child 4 of each of the four lines; a fourth
                                // row would need a child 5 in every line.
                                for (int i = 0; i < lisZb.Count; i++)
                                {
                                    // Grid lines 0 to 3 always take the same four fields of each
                                    // saved row.
                                    xn.ChildNodes[0].ChildNodes.Item(i + 2).InnerText = lisZb[i].BQYSHW.ToString();
                                    xn.ChildNodes[1].ChildNodes.Item(i + 2).InnerText = lisZb[i].BQYSFW.ToString();
                                    xn.ChildNodes[2].ChildNodes.Item(i + 2).InnerText = lisZb[i].LJYSHW.ToString();
                                    xn.ChildNodes[3].ChildNodes.Item(i + 2).InnerText = lisZb[i].LJYSFW.ToString();
                                }
                                #endregion
                            }
                        }
                        #endregion
                        #region 小规模附表一
                        {
                            // The record is read before the selection check, so it is fetched even
                            // when the schedule is removed below.
                            Model.OD_BB_BSY modelFB1 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 121, inSSQZ);
                            // IfExistsBxxSel tells whether form 121 was chosen for this filing. If
                            // it was chosen, it must also be saved; if it was not chosen, its node
                            // is removed from the message.
                            bool BYXSB = new OD_SB_Declare().IfExistsBxxSel(121, inSSQZ);
                            // Three outcomes follow: chosen and saved fills the schedule, chosen
                            // but not saved throws, and not chosen removes the zzsxgmflzl node.
                            if (BYXSB)
                            {
                                // A chosen schedule with no saved record cannot be sent as the
                                // template holds it; the else branch ends the build.
                                if (modelFB1 != null)
                                {
                                    // This form node has no header or grid of its own; its 14
                                    // children are written straight from one row.
                                    xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzssyyxgmnsrySbSbbdxxVO/zzsxgmflzl/flzlForm");
                                    // Only the first saved row of schedule 1 is used, and at least
                                    // one row must exist.
                                    OD_ZZ_XGM_FB01 modelVat1 = BLLFactory.BLLInstance.CreateOD_ZZ_XGM_FB01().GetModelList("BXH=" + modelFB1.BXH)[0];
                                    // Children 0 to 6 take the first set of balances and children
                                    // 7 to 13 the L-prefixed set, each in the order listed.
                                    // Reordering the template children would put values under the
                                    // wrong tags.
                                    xn.ChildNodes.Item(0).InnerText = modelVat1.QCYE.ToString();
                                    xn.ChildNodes.Item(1).InnerText = modelVat1.BQFSE.ToString();
                                    xn.ChildNodes.Item(2).InnerText = modelVat1.BQKCE1.ToString();
                                    xn.ChildNodes.Item(3).InnerText = modelVat1.QMYE.ToString();
                                    xn.ChildNodes.Item(4).InnerText = modelVat1.QBSR.ToString();
                                    xn.ChildNodes.Item(5).InnerText = modelVat1.HSXSE.ToString();
                                    xn.ChildNodes.Item(6).InnerText = modelVat1.BHSXSE.ToString();
                                    xn.ChildNodes.Item(7).InnerText = modelVat1.L9Qcye.ToString();
                                    xn.ChildNodes.Item(8).InnerText = modelVat1.L10Bqfse.ToString();
                                    xn.ChildNodes.Item(9).InnerText = modelVat1.L11Bqkce.ToString();
                                    xn.ChildNodes.Item(10).InnerText = modelVat1.L12Qmye.ToString();
                                    xn.ChildNodes.Item(11).InnerText = modelVat1.L13Qbhssr.ToString();
                                    xn.ChildNodes.Item(12).InnerText = modelVat1.L15Hsxse.ToString();
                                    xn.ChildNodes.Item(13).InnerText = modelVat1.L16Bhsxse.ToString();
                                }
                                else
                                {
                                    // Chosen but not saved: the whole message build stops, and the
                                    // user sees which form to save.
                                    throw new Exception("你有选择要申报的报表没有保存！\r\n小规模纳税人附表1：增值税纳税申报表（适用于增值税小规模纳税人）附列资料！");
                                }
                            }
                            else
                            {
                                // Removing the unused schedule keeps empty sections out of the
                                // message.
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzssyyxgmnsrySbSbbdxxVO");
                                // Parent of the schedule node. RemoveChild has to be called on the
                                // direct parent of the node being removed.
                                xn1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzssyyxgmnsrySbSbbdxxVO/zzsxgmflzl");
                                // After this the schedule's tags are no longer in the message, so
                                // nothing later can look them up.
                                xn.RemoveChild(xn1);
                            }
                        }
                        #endregion
                        #region 附表二
                        {
                            // Form code 123 holds the reduction and exemption detail. Here
                            // presence alone decides; the form is not checked for having been
                            // chosen.
                            Model.OD_BB_BSY modelFB2 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 123, inSSQZ);
                            // Unlike schedule 1, a missing form 123 does not throw; the detail
                            // node is simply removed in the else branch.
                            if (modelFB2 != null)
                            {
                                #region 初始化一级节点附表2
                                // All reduction and exemption rows of the form come back in one
                                // list and are split below by whether JmxzBH is empty.
                                List<Model.OD_ZZ_Com_Jmmxb> lisMX = BLLFactory.BLLInstance.CreateOD_ZZ_Com_Jmmxb().GetModelList("BXH=" + modelFB2.BXH);
                                // Rows without a JmxzBH code are reduction items; rows with a code
                                // are exemption items. Each group is ordered by BH so that the
                                // list index matches the printed row order.
                                List<Model.OD_ZZ_Com_Jmmxb> lisMX1 = lisMX.FindAll((Model.OD_ZZ_Com_Jmmxb Mx) => { return string.IsNullOrEmpty(Mx.JmxzBH); }).OrderBy(O_Mx => O_Mx.BH).ToList();
                                List<Model.OD_ZZ_Com_Jmmxb> lisMX2 = lisMX.FindAll((Model.OD_ZZ_Com_Jmmxb Mx) => { return !string.IsNullOrEmpty(Mx.JmxzBH); }).OrderBy(O_Mx => O_Mx.BH).ToList();
                                // The schedule is kept only if the second reduction row has a
                                // name, the second exemption row has an opening balance, or the
                                // third exemption row has a name. Otherwise it is removed. lisMX1
                                // needs at least 2 rows and lisMX2 at least 3 for this test.
                                if ((!string.IsNullOrEmpty(lisMX1[1].JmxzMC) || lisMX2[1].QCYE != 0) || !string.IsNullOrEmpty(lisMX2[2].JmxzMC))
                                {
                                    #region 具体填充数据

                                    #region 减税项目
                                    // Reduction grid. In each line, child 0 is the line number,
                                    // child 1 the item name and children 2 to 6 the amounts.
                                    XmlNode xnJS = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzssyyxgmnsrySbSbbdxxVO/zzsjmssbmxb/zzsjmssbmxbjsxmGrid");
                                    // Reduction rows are written only when the second reduction
                                    // row carries a name; otherwise the template rows stay
                                    // unchanged.
                                    if (!string.IsNullOrEmpty(lisMX1[1].JmxzMC))
                                    {
                                        // Every named row except the last in the list clones the
                                        // first template row after it. This grows the grid so that
                                        // each list entry has a line to write into.
                                        for (int i = 0; i < lisMX1.Count - 1; i++)
                                        {
                                            // Calling ToString on JmxzMC needs a non-null name for
                                            // every row checked here; the IsNullOrEmpty tests
                                            // elsewhere accept null.
                                            if (lisMX1[i].JmxzMC.ToString() != "")
                                            {
                                                xnJS.InsertAfter(xnJS.ChildNodes[0].Clone(), xnJS.ChildNodes[0]);
                                            }
                                        }
                                        // Tops up the line count to the number of rows whatever
                                        // the names were. Example: five rows, a one-line template
                                        // and two named rows among rows 0 to 3 give three lines
                                        // after the loop above, and this adds two more to reach
                                        // five.
                                        while (xnJS.ChildNodes.Count < lisMX1.Count)
                                        {
                                            xnJS.InsertAfter(xnJS.ChildNodes[0].Clone(), xnJS.ChildNodes[0]);
                                        }
                                        // Line numbers start at 1. Row 1 is the total line, so it
                                        // gets amounts but no name.
                                        for (int i = lisMX1.Count; i >= 1; i--)
                                        {
                                            // Lines are filled from the last row down to the
                                            // first. A line removed for an empty name has a higher
                                            // index than every line still to be written, so
                                            // removing it never shifts a line the loop has yet to
                                            // reach.
                                            xnJS.ChildNodes[i - 1].ChildNodes[0].InnerText = i.ToString();
                                            // Amount columns 2 to 6 are written for every row,
                                            // including rows whose line is removed a moment later.
                                            xnJS.ChildNodes[i - 1].ChildNodes[2].InnerText = lisMX1[i - 1].QCYE.ToString();
                                            xnJS.ChildNodes[i - 1].ChildNodes[3].InnerText = lisMX1[i - 1].BQFSE.ToString();
                                            xnJS.ChildNodes[i - 1].ChildNodes[4].InnerText = lisMX1[i - 1].BQYDJSE.ToString();
                                            xnJS.ChildNodes[i - 1].ChildNodes[5].InnerText = lisMX1[i - 1].BQSJDJSE.ToString();
                                            xnJS.ChildNodes[i - 1].ChildNodes[6].InnerText = lisMX1[i - 1].QMYE.ToString();
                                            // When i is 1, the first row in BH order, the name
                                            // cell is not written and keeps whatever the template
                                            // or the clone holds.
                                            if (i > 1)
                                            {
                                                string tempS = lisMX1[i - 1].JmxzMC.ToString();
                                                if (tempS != "")
                                                {
                                                    // At most the first 10 characters of the name,
                                                    // taken as the item code, are written.
                                                    xnJS.ChildNodes[i - 1].ChildNodes[1].InnerText = tempS.Substring(0, Math.Min(10, tempS.Length));
                                                }
                                                else
                                                {
                                                    // The name cell is cleared first, then the line at
                                                    // the same index i - 1 is taken out of the first
                                                    // element named zzsjmssbmxbjsxmGrid in the document,
                                                    // which is xnJS when the template holds just one
                                                    // such element.
                                                    xnJS.ChildNodes[i - 1].ChildNodes[1].InnerText = tempS;
                                                    // A row without a name is dropped from the grid
                                                    // after its amounts are written, so unnamed items do
                                                    // not reach the message.
                                                    xd.GetElementsByTagName("zzsjmssbmxbjsxmGrid").Item(0).RemoveChild(xd.GetElementsByTagName("zzsjmssbmxbjsxmGrid").Item(0).ChildNodes.Item(i - 1));
                                                }
                                            }
                                        }
                                    }
                                    #endregion

                                    #region 免税项目
                                    // Exemption grid, with the same column layout as the reduction
                                    // grid: line number, name, then five amount columns.
                                    XmlNode xnMS = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzssyyxgmnsrySbSbbdxxVO/zzsjmssbmxb/zzsjmssbmxbmsxmGrid");
                                    // Extra exemption rows are added only when the fourth
                                    // exemption row has a name. Otherwise only the three fixed
                                    // lines are filled.
                                    if (!string.IsNullOrEmpty(lisMX2[3].JmxzMC))
                                    {
                                        // The first three exemption lines are fixed, so cloning
                                        // counts named rows over Count - 3 entries, and each clone
                                        // is inserted after the third line.
                                        for (int i = 0; i < lisMX2.Count - 3; i++)
                                        {
                                            // Example: six exemption rows check rows 0 to 2, since
                                            // Count - 3 is 3, so at most three clones are added
                                            // here before the top-up loop.
                                            if (lisMX2[i].JmxzMC.ToString() != "")
                                            {
                                                xnMS.InsertAfter(xnMS.ChildNodes[2].Clone(), xnMS.ChildNodes[2]);
                                            }
                                        }
                                        // Ensures one line per exemption row. Example: a
                                        // three-line template and six rows with no name among rows
                                        // 0 to 2 get three copies here.
                                        while (xnMS.ChildNodes.Count < lisMX2.Count)
                                        {
                                            xnMS.InsertAfter(xnMS.ChildNodes[2].Clone(), xnMS.ChildNodes[2]);
                                        }
                                        // As with reductions, lines are filled from the last row
                                        // down, so a removed line cannot shift one that is still
                                        // to be written.
                                        for (int i = lisMX2.Count; i >= 1; i--)
                                        {
                                            // Child 0 takes i, so line numbers run from 1 upward
                                            // in the same order as the BH sort.
                                            xnMS.ChildNodes[i - 1].ChildNodes[0].InnerText = i.ToString();
                                            xnMS.ChildNodes[i - 1].ChildNodes[2].InnerText = lisMX2[i - 1].QCYE.ToString();
                                            xnMS.ChildNodes[i - 1].ChildNodes[3].InnerText = lisMX2[i - 1].BQFSE.ToString();
                                            xnMS.ChildNodes[i - 1].ChildNodes[4].InnerText = lisMX2[i - 1].BQYDJSE.ToString();
                                            xnMS.ChildNodes[i - 1].ChildNodes[5].InnerText = lisMX2[i - 1].BQSJDJSE.ToString();
                                            xnMS.ChildNodes[i - 1].ChildNodes[6].InnerText = lisMX2[i - 1].QMYE.ToString();
                                            // Lines 1 to 3 are the fixed total, export and
                                            // cross-border lines and keep their template names.
                                            // Only later lines take a name from the data.
                                            if (i > 3)
                                            {
                                                string tempS = lisMX2[i - 1].JmxzMC.ToString();
                                                if (tempS != "")
                                                {
                                                    // As for reduction items, at most the first 10
                                                    // characters of the name are written.
                                                    xnMS.ChildNodes[i - 1].ChildNodes[1].InnerText = tempS.Substring(0, Math.Min(10, tempS.Length));
                                                }
                                                else
                                                {
                                                    xnMS.ChildNodes[i - 1].ChildNodes[1].InnerText = tempS;
                                                    // Same drop rule as the reduction grid, applied to
                                                    // the first element named zzsjmssbmxbmsxmGrid in the
                                                    // document.
                                                    xd.GetElementsByTagName("zzsjmssbmxbmsxmGrid").Item(0).RemoveChild(xd.GetElementsByTagName("zzsjmssbmxbmsxmGrid").Item(0).ChildNodes.Item(i - 1));
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Without extra items, the three fixed lines are filled
                                        // from the first three exemption rows, and the names of
                                        // lines 2 and 3 are set to these fixed labels.
                                        xnMS.ChildNodes[0].ChildNodes[2].InnerText = lisMX2[0].QCYE.ToString();
                                        // This branch needs at least four exemption rows, because
                                        // lisMX2[3] is read in the test above it; rows from index
                                        // 3 on are not sent here.
                                        xnMS.ChildNodes[0].ChildNodes[3].InnerText = lisMX2[0].BQFSE.ToString();
                                        xnMS.ChildNodes[0].ChildNodes[4].InnerText = lisMX2[0].BQYDJSE.ToString();
                                        xnMS.ChildNodes[0].ChildNodes[5].InnerText = lisMX2[0].BQSJDJSE.ToString();
                                        xnMS.ChildNodes[0].ChildNodes[6].InnerText = lisMX2[0].QMYE.ToString();
                                        xnMS.ChildNodes[1].ChildNodes[1].InnerText = "出口免税";
                                        xnMS.ChildNodes[1].ChildNodes[2].InnerText = lisMX2[1].QCYE.ToString();
                                        xnMS.ChildNodes[1].ChildNodes[3].InnerText = lisMX2[1].BQFSE.ToString();
                                        xnMS.ChildNodes[1].ChildNodes[4].InnerText = lisMX2[1].BQYDJSE.ToString();
                                        xnMS.ChildNodes[1].ChildNodes[5].InnerText = lisMX2[1].BQSJDJSE.ToString();
                                        xnMS.ChildNodes[1].ChildNodes[6].InnerText = lisMX2[1].QMYE.ToString();
                                        xnMS.ChildNodes[2].ChildNodes[1].InnerText = "其中:跨境服务";
                                        xnMS.ChildNodes[2].ChildNodes[2].InnerText = lisMX2[2].QCYE.ToString();
                                        xnMS.ChildNodes[2].ChildNodes[3].InnerText = lisMX2[2].BQFSE.ToString();
                                        xnMS.ChildNodes[2].ChildNodes[4].InnerText = lisMX2[2].BQYDJSE.ToString();
                                        xnMS.ChildNodes[2].ChildNodes[5].InnerText = lisMX2[2].BQSJDJSE.ToString();
                                        xnMS.ChildNodes[2].ChildNodes[6].InnerText = lisMX2[2].QMYE.ToString();
                                    }
                                    #endregion
                                    #endregion
                                }
                                else
                                {
                                    // None of the three trigger values is set, so the schedule is
                                    // dropped even though the form exists.
                                    xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzssyyxgmnsrySbSbbdxxVO");
                                    xn1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzssyyxgmnsrySbSbbdxxVO/zzsjmssbmxb");
                                    // RemoveChild takes out the whole zzsjmssbmxb node, both grids
                                    // included.
                                    xn.RemoveChild(xn1);
                                }
                                #endregion
                            }
                            else
                            {
                                // Form 123 was not found, so the same removal happens without
                                // reading any rows.
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzssyyxgmnsrySbSbbdxxVO");
                                xn1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzssyyxgmnsrySbSbbdxxVO/zzsjmssbmxb");
                                xn.RemoveChild(xn1);
                            }
                        }
                        #endregion
                        // The same template document is passed in every call; the path of the
                        // return package is added to zippath twice.
                        WriteSBFS(xd);
                        WriteSBFS(xd);
                        // The path is joined with a literal backslash rather than Path.Combine;
                        // curPath itself has no trailing separator.
                        qlys = curPath + @"\" + Report_CRC_Control_Name.OD_ZZ_ReportName;
                        zippath.Add(qlys);
                        WriteSBFS(xd);
                        qlys = curPath + @"\" + Report_CRC_Control_Name.OD_ZZ_ReportName;
                        zippath.Add(qlys);
                        // The filled XML is returned as a string. zippath and qlys are local and
                        // are discarded here.
                        return xd.InnerXml;
                    }
                #endregion
                // General taxpayer branch. Sections run in a fixed order: main table, attachments
                // one to four, fixed assets, installment deduction, deduction structure, the
                // optional lists, the pre-conversion sheet, the transfer sheets, the agricultural
                // sheets and finally the allocation sheet.
                case 1:                                //一般纳税人
                    #region 一般纳税人
                    {
                        // The general taxpayer template holds the main table, the attachments, the
                        // transfer sheets and the agricultural product sheets, all under
                        // zzsybsbSbbdxxVO.
                        xd.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\TaxMLBw_HXZG_SB_00041_Request_V1.0.xml"));
                        #region 具体填充数据

                        #region 主表
                        {
                            // Form code 100 is the general main table. When it is missing, its
                            // nodes keep their template values and no error is raised.
                            Model.OD_BB_BSY modelZZ1 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, inSSQZ);

                            // The main table's grid has four lines, and the saved rows fill it as
                            // columns from child 2.
                            if (modelZZ1 != null)
                            {
                                #region 设置表头
                                // Same header layout as the small-scale main table: child 4 is not
                                // written and keeps its template value.
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_zb/sbbhead");
                                xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                xn.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                xn.ChildNodes.Item(2).InnerText = inSSQQ;
                                xn.ChildNodes.Item(3).InnerText = inSSQZ1;
                                xn.ChildNodes.Item(5).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                                #endregion
                                #region 设置表尾（登记号）
                                // Only the node is looked up; the registration number fields are
                                // not filled.
                                xn1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_zb/slxxForm");
                                #endregion
                                #region 设置表体

                                // The grid is held in xn2, because xn still points at the header
                                // and xn1 at slxxForm.
                                xn2 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_zb/zbGrid");

                                // Each saved row fills one column. Row i goes to child i + 2 of
                                // each of the four grid lines, which are: monthly general, yearly
                                // general, immediate-refund monthly, and immediate-refund yearly.
                                List<OD_ZZ_ZB> lis = BLLFactory.BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH=" + modelZZ1.BXH);
                                //列表
                                for (int i = 0; i < lis.Count; i++)
                                {
                                    // Example: two saved rows put row 0 in child 2 and row 1 in
                                    // child 3 of all four lines.
                                    xn2.ChildNodes[0].ChildNodes.Item(i + 2).InnerText = lis[i].YBBYS.ToString();
                                    xn2.ChildNodes[1].ChildNodes.Item(i + 2).InnerText = lis[i].YBBNLJ.ToString();
                                    xn2.ChildNodes[2].ChildNodes.Item(i + 2).InnerText = lis[i].JZJTBYS.ToString();
                                    xn2.ChildNodes[3].ChildNodes.Item(i + 2).InnerText = lis[i].JZJTBNLJ.ToString();
                                }

                                #endregion
                            }
                        }
                        #endregion

                        #region 附列资料(一) 表
                        {
                            // Form code 101 is attachment one. The template has 23 grid lines, and
                            // each line is mapped by hand to a saved row index.
                            Model.OD_BB_BSY modelFL1 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 101, inSSQZ);
                            // When form 101 is missing, this attachment's node stays in the
                            // message with template values; there is no removal branch.
                            if (modelFL1 != null)
                            {
                                #region 设置表头
                                // Attachment headers write only children 0 to 3; there is no fill
                                // date here.
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr01_bqxsqkmxb/sbbhead");
                                xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                xn.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                xn.ChildNodes.Item(2).InnerText = inSSQQ;
                                xn.ChildNodes.Item(3).InnerText = inSSQZ1;
                                #endregion
                                #region 设置表体
                                ///表体
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr01_bqxsqkmxb/bqxsqkmxbGrid");

                                ///表体节点列表
                                List<OD_ZZ_FLZL1> lis = BLLFactory.BLLInstance.CreateOD_ZZ_FLZL1().GetModelList("BXH=" + modelFL1.BXH);

                                //列表
                                for (int i = 0; i < xn.ChildNodes.Count; i++)
                                {
                                    // Lines differ in how many columns they have, so each branch
                                    // writes only the children that its line holds.
                                    if (i == 0)
                                    {
                                        xn.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lis[0].KJSKZZSZYFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lis[0].KJSKZZSZYFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lis[0].KJQTFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lis[0].KJQTFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lis[0].WKJFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = lis[0].WKJFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = lis[0].NSJCTZ_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = lis[0].NSJCTZ_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = lis[0].HJ_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = lis[0].HJ_YNSE.ToString();
                                    }
                                    else if (i == 1)
                                    {
                                        xn.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lis[1].KJSKZZSZYFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lis[1].KJSKZZSZYFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lis[1].KJQTFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lis[1].KJQTFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lis[1].WKJFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = lis[1].WKJFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = lis[1].NSJCTZ_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = lis[1].NSJCTZ_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = lis[1].HJ_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = lis[1].HJ_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(12).InnerText = lis[1].JSHJ.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(13).InnerText = lis[1].YSFWKCXMBJSJKCJE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(14).InnerText = lis[1].KCH_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(15).InnerText = lis[1].KCH_YNSE.ToString();
                                    }
                                    else if (i == 2)
                                    {
                                        xn.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lis[2].KJSKZZSZYFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lis[2].KJSKZZSZYFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lis[2].KJQTFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lis[2].KJQTFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lis[2].WKJFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = lis[2].WKJFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = lis[2].NSJCTZ_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = lis[2].NSJCTZ_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = lis[2].HJ_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = lis[2].HJ_YNSE.ToString();
                                    }
                                    else if (i == 3)
                                    {
                                        xn.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lis[4].KJSKZZSZYFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lis[4].KJSKZZSZYFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lis[4].KJQTFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lis[4].KJQTFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lis[4].WKJFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = lis[4].WKJFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = lis[4].NSJCTZ_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = lis[4].NSJCTZ_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = lis[4].HJ_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = lis[4].HJ_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(12).InnerText = lis[4].JSHJ.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(13).InnerText = lis[4].YSFWKCXMBJSJKCJE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(14).InnerText = lis[4].KCH_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(15).InnerText = lis[4].KCH_YNSE.ToString();
                                    }
                                    else if (i == 4)
                                    {
                                        xn.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lis[5].KJSKZZSZYFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lis[5].KJSKZZSZYFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lis[5].KJQTFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lis[5].KJQTFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lis[5].WKJFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = lis[5].WKJFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = lis[5].NSJCTZ_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = lis[5].NSJCTZ_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = lis[5].HJ_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = lis[5].HJ_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(12).InnerText = lis[5].JSHJ.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(13).InnerText = lis[5].YSFWKCXMBJSJKCJE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(14).InnerText = lis[5].KCH_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(15).InnerText = lis[5].KCH_YNSE.ToString();
                                    }
                                    else if (i == 5)
                                    {
                                        // Lines 5 and 6 hold only totals and deduction columns, so
                                        // the column index starts again at 2 with fewer fields.
                                        xn.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lis[6].HJ_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lis[6].HJ_YNSE.ToString();
                                    }
                                    else if (i == 6)
                                    {
                                        xn.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lis[7].HJ_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lis[7].HJ_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lis[7].JSHJ.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lis[7].YSFWKCXMBJSJKCJE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lis[7].KCH_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = lis[7].KCH_YNSE.ToString();
                                    }
                                    else if (i == 7)
                                    {
                                        xn.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lis[8].KJSKZZSZYFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lis[8].KJSKZZSZYFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lis[8].KJQTFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lis[8].KJQTFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lis[8].WKJFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = lis[8].WKJFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = lis[8].HJ_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = lis[8].HJ_YNSE.ToString();
                                    }
                                    else if (i == 8)
                                    {
                                        xn.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lis[9].KJSKZZSZYFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lis[9].KJSKZZSZYFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lis[9].KJQTFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lis[9].KJQTFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lis[9].WKJFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = lis[9].WKJFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = lis[9].HJ_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = lis[9].HJ_YNSE.ToString();
                                    }
                                    else if (i == 9)
                                    {
                                        xn.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lis[11].KJSKZZSZYFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lis[11].KJSKZZSZYFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lis[11].KJQTFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lis[11].KJQTFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lis[11].WKJFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = lis[11].WKJFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = lis[11].HJ_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = lis[11].HJ_YNSE.ToString();
                                    }
                                    else if (i == 10)
                                    {
                                        xn.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lis[12].KJSKZZSZYFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lis[12].KJSKZZSZYFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lis[12].KJQTFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lis[12].KJQTFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lis[12].WKJFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = lis[12].WKJFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = lis[12].HJ_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = lis[12].HJ_YNSE.ToString();
                                    }
                                    else if (i == 11)
                                    {
                                        xn.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lis[13].KJSKZZSZYFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lis[13].KJSKZZSZYFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lis[13].KJQTFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lis[13].KJQTFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lis[13].WKJFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = lis[13].WKJFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = lis[13].HJ_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = lis[13].HJ_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = lis[13].JSHJ.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = lis[13].YSFWKCXMBJSJKCJE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(12).InnerText = lis[13].KCH_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(13).InnerText = lis[13].KCH_YNSE.ToString();
                                    }
                                    else if (i == 12)
                                    {
                                        xn.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lis[14].KJSKZZSZYFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lis[14].KJSKZZSZYFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lis[14].KJQTFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lis[14].KJQTFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lis[14].WKJFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = lis[14].WKJFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = lis[14].HJ_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = lis[14].HJ_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = lis[14].JSHJ.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = lis[14].YSFWKCXMBJSJKCJE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(12).InnerText = lis[14].KCH_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(13).InnerText = lis[14].KCH_YNSE.ToString();
                                    }
                                    else if (i == 13)
                                    {
                                        xn.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lis[17].HJ_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lis[17].HJ_YNSE.ToString();
                                    }
                                    else if (i == 14)
                                    {
                                        xn.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lis[18].HJ_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lis[18].HJ_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lis[18].JSHJ.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lis[18].YSFWKCXMBJSJKCJE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lis[18].KCH_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = lis[18].KCH_YNSE.ToString();
                                    }
                                    else if (i == 15)
                                    {
                                        // Lines 15 to 18 have no output-tax columns in the
                                        // template, so only sales amounts are sent.
                                        xn.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lis[19].KJQTFP_XSE.ToString();
                                        // On these shorter lines the child index no longer matches
                                        // the field position used on the earlier lines, so each
                                        // line's mapping has to follow its own template children.
                                        xn.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lis[19].WKJFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lis[19].HJ_XSE.ToString();
                                    }
                                    else if (i == 16)
                                    {
                                        xn.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lis[20].KJQTFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lis[20].WKJFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lis[20].HJ_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lis[20].JSHJ.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lis[20].YSFWKCXMBJSJKCJE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = lis[20].KCH_XSE.ToString();
                                    }
                                    else if (i == 17)
                                    {
                                        xn.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lis[21].KJSKZZSZYFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lis[21].KJSKZZSZYFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lis[21].KJQTFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lis[21].WKJFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lis[21].HJ_XSE.ToString();
                                    }
                                    else if (i == 18)
                                    {
                                        xn.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lis[22].KJQTFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lis[22].WKJFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lis[22].HJ_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lis[22].JSHJ.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lis[22].YSFWKCXMBJSJKCJE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = lis[22].KCH_XSE.ToString();
                                    }
                                    else if (i == 19)
                                    {
                                        xn.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lis[15].KJSKZZSZYFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lis[15].KJSKZZSZYFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lis[15].KJQTFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lis[15].KJQTFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lis[15].WKJFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = lis[15].WKJFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = lis[15].HJ_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = lis[15].HJ_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = lis[15].JSHJ.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = lis[15].YSFWKCXMBJSJKCJE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(12).InnerText = lis[15].KCH_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(13).InnerText = lis[15].KCH_YNSE.ToString();
                                    }
                                    else if (i == 20)
                                    {
                                        xn.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lis[16].KJSKZZSZYFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lis[16].KJSKZZSZYFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lis[16].KJQTFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lis[16].KJQTFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lis[16].WKJFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = lis[16].WKJFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = lis[16].HJ_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = lis[16].HJ_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = lis[16].JSHJ.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = lis[16].YSFWKCXMBJSJKCJE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(12).InnerText = lis[16].KCH_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(13).InnerText = lis[16].KCH_YNSE.ToString();
                                    }
                                    else if (i == 21)
                                    {
                                        xn.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lis[10].KJSKZZSZYFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lis[10].KJSKZZSZYFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lis[10].KJQTFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lis[10].KJQTFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lis[10].WKJFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = lis[10].WKJFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = lis[10].HJ_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = lis[10].HJ_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = lis[10].JSHJ.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = lis[10].YSFWKCXMBJSJKCJE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(12).InnerText = lis[10].KCH_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(13).InnerText = lis[10].KCH_YNSE.ToString();
                                    }
                                    else if (i == 22)
                                    {
                                        xn.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lis[3].KJSKZZSZYFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lis[3].KJSKZZSZYFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lis[3].KJQTFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lis[3].KJQTFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lis[3].WKJFP_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = lis[3].WKJFP_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = lis[3].NSJCTZ_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = lis[3].NSJCTZ_YNSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = lis[3].HJ_XSE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = lis[3].HJ_YNSE.ToString();
                                    }
                                }
                                #endregion
                            }
                        }
                        #endregion

                        #region 附列资料(二) 表
                        {
                            // Form 102 is attachment two. Without it, the node stays in the
                            // message unchanged.
                            Model.OD_BB_BSY modelFl2 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 102, inSSQZ);
                            if (modelFl2 != null)
                            {
                                #region 设置表头
                                // Header children 0 to 3 only, as in attachment one.
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr02_bqjxsemxb/sbbhead");
                                xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                xn.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                xn.ChildNodes.Item(2).InnerText = inSSQQ;
                                xn.ChildNodes.Item(3).InnerText = inSSQZ1;
                                #endregion
                                #region 设置表体
                                ///表体
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr02_bqjxsemxb/bqjxsemxbGrid");
                                ///表体节点列表
                                List<OD_ZZ_FLZL2> lis = BLLFactory.BLLInstance.CreateOD_ZZ_FLZL2().GetModelList("BXH=" + modelFl2.BXH);
                                //列表
                                for (int i = 0; i < xn.ChildNodes.Count; i++)
                                {
                                    // Only lines 0 to 36 are filled; any extra template line is
                                    // left as it is.
                                    if (i <= 32)
                                    {
                                        if (i <= 6)
                                        {
                                            // Each line writes children 4, 5 and 6 from FS, JE and
                                            // SE; children 0 to 3 keep the template content.
                                            xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lis[i].FS.ToString();
                                            xn.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lis[i].JE.ToString();
                                            xn.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lis[i].SE.ToString();
                                        }
                                        else
                                        {
                                            xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lis[i + 1].FS.ToString();
                                            xn.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lis[i + 1].JE.ToString();
                                            xn.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lis[i + 1].SE.ToString();
                                        }
                                    }
                                    if (i >= 33 && i < 36)
                                    {
                                        xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lis[i + 1].FS.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lis[i + 1].JE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lis[i + 1].SE.ToString();
                                    }
                                    if (i == 36)
                                    {
                                        xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lis[7].FS.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lis[7].JE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lis[7].SE.ToString();
                                    }
                                }
                                #endregion
                            }
                        }
                        #endregion

                        #region 附列资料(三) 表
                        {
                            // Form 103 is fetched first; the selection check below decides whether
                            // it has to exist.
                            OD_BB_BSY modelFl3 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 103, inSSQZ);
                            //判断附三是否已生成(存在)
                            bool BYXSB = false;
                            // Form code 103 (attachment three) must be both chosen and saved. When
                            // it is not chosen, its node is removed.
                            BYXSB = new OD_SB_Declare().IfExistsBxxSel(103, inSSQZ);
                            // Chosen: attachment three must be saved, or the build stops.
                            if (BYXSB)
                            {
                                if (modelFl3 != null)
                                {
                                    #region 设置表头
                                    // Header children 0 to 3 take the taxpayer number, name and
                                    // period bounds.
                                    xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr03_ysfwkcxmmx/sbbhead");
                                    xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                    xn.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                    xn.ChildNodes.Item(2).InnerText = inSSQQ;
                                    xn.ChildNodes.Item(3).InnerText = inSSQZ1;

                                    #endregion
                                    #region 设置表体
                                    ///表体
                                    xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr03_ysfwkcxmmx/ysfwkcxmmxGrid");

                                    ///行数
                                    int rowNum = xn.ChildNodes.Count;

                                    ///表体节点列表
                                    List<OD_ZZ_FLZL3> lis = BLLFactory.BLLInstance.CreateOD_ZZ_FLZL3().GetModelList("BXH=" + modelFl3.BXH);

                                    //列表
                                    xn.ChildNodes.Item(0).ChildNodes.Item(2).InnerText = lis[0].QCYE.ToString();
                                    xn.ChildNodes.Item(0).ChildNodes.Item(3).InnerText = lis[0].QMYE.ToString();
                                    xn.ChildNodes.Item(0).ChildNodes.Item(4).InnerText = lis[0].MSXSE.ToString();
                                    xn.ChildNodes.Item(0).ChildNodes.Item(5).InnerText = lis[0].BQYKCJE.ToString();
                                    xn.ChildNodes.Item(0).ChildNodes.Item(6).InnerText = lis[0].BQSJKCJE.ToString();
                                    xn.ChildNodes.Item(0).ChildNodes.Item(7).InnerText = lis[0].BQFSE.ToString();
                                    xn.ChildNodes.Item(1).ChildNodes.Item(2).InnerText = lis[1].QCYE.ToString();
                                    xn.ChildNodes.Item(1).ChildNodes.Item(3).InnerText = lis[1].QMYE.ToString();
                                    xn.ChildNodes.Item(1).ChildNodes.Item(4).InnerText = lis[1].MSXSE.ToString();
                                    xn.ChildNodes.Item(1).ChildNodes.Item(5).InnerText = lis[1].BQYKCJE.ToString();
                                    xn.ChildNodes.Item(1).ChildNodes.Item(6).InnerText = lis[1].BQSJKCJE.ToString();
                                    xn.ChildNodes.Item(1).ChildNodes.Item(7).InnerText = lis[1].BQFSE.ToString();
                                    xn.ChildNodes.Item(2).ChildNodes.Item(2).InnerText = lis[2].QCYE.ToString();
                                    xn.ChildNodes.Item(2).ChildNodes.Item(3).InnerText = lis[2].QMYE.ToString();
                                    xn.ChildNodes.Item(2).ChildNodes.Item(4).InnerText = lis[2].MSXSE.ToString();
                                    xn.ChildNodes.Item(2).ChildNodes.Item(5).InnerText = lis[2].BQYKCJE.ToString();
                                    xn.ChildNodes.Item(2).ChildNodes.Item(6).InnerText = lis[2].BQSJKCJE.ToString();
                                    xn.ChildNodes.Item(2).ChildNodes.Item(7).InnerText = lis[2].BQFSE.ToString();
                                    xn.ChildNodes.Item(3).ChildNodes.Item(2).InnerText = lis[5].QCYE.ToString();
                                    xn.ChildNodes.Item(3).ChildNodes.Item(3).InnerText = lis[5].QMYE.ToString();
                                    xn.ChildNodes.Item(3).ChildNodes.Item(4).InnerText = lis[5].MSXSE.ToString();
                                    xn.ChildNodes.Item(3).ChildNodes.Item(5).InnerText = lis[5].BQYKCJE.ToString();
                                    xn.ChildNodes.Item(3).ChildNodes.Item(6).InnerText = lis[5].BQSJKCJE.ToString();
                                    xn.ChildNodes.Item(3).ChildNodes.Item(7).InnerText = lis[5].BQFSE.ToString();
                                    xn.ChildNodes.Item(4).ChildNodes.Item(2).InnerText = lis[6].QCYE.ToString();
                                    xn.ChildNodes.Item(4).ChildNodes.Item(3).InnerText = lis[6].QMYE.ToString();
                                    xn.ChildNodes.Item(4).ChildNodes.Item(4).InnerText = lis[6].MSXSE.ToString();
                                    xn.ChildNodes.Item(4).ChildNodes.Item(5).InnerText = lis[6].BQYKCJE.ToString();
                                    xn.ChildNodes.Item(4).ChildNodes.Item(6).InnerText = lis[6].BQSJKCJE.ToString();
                                    xn.ChildNodes.Item(4).ChildNodes.Item(7).InnerText = lis[6].BQFSE.ToString();
                                    xn.ChildNodes.Item(5).ChildNodes.Item(2).InnerText = lis[7].QCYE.ToString();
                                    xn.ChildNodes.Item(5).ChildNodes.Item(3).InnerText = lis[7].QMYE.ToString();
                                    xn.ChildNodes.Item(5).ChildNodes.Item(4).InnerText = lis[7].MSXSE.ToString();
                                    xn.ChildNodes.Item(5).ChildNodes.Item(5).InnerText = lis[7].BQYKCJE.ToString();
                                    xn.ChildNodes.Item(5).ChildNodes.Item(6).InnerText = lis[7].BQSJKCJE.ToString();
                                    xn.ChildNodes.Item(5).ChildNodes.Item(7).InnerText = lis[7].BQFSE.ToString();
                                    xn.ChildNodes.Item(6).ChildNodes.Item(2).InnerText = lis[3].QCYE.ToString();
                                    xn.ChildNodes.Item(6).ChildNodes.Item(3).InnerText = lis[3].QMYE.ToString();
                                    xn.ChildNodes.Item(6).ChildNodes.Item(4).InnerText = lis[3].MSXSE.ToString();
                                    xn.ChildNodes.Item(6).ChildNodes.Item(5).InnerText = lis[3].BQYKCJE.ToString();
                                    xn.ChildNodes.Item(6).ChildNodes.Item(6).InnerText = lis[3].BQSJKCJE.ToString();
                                    xn.ChildNodes.Item(6).ChildNodes.Item(7).InnerText = lis[3].BQFSE.ToString();
                                    xn.ChildNodes.Item(7).ChildNodes.Item(2).InnerText = lis[4].QCYE.ToString();
                                    xn.ChildNodes.Item(7).ChildNodes.Item(3).InnerText = lis[4].QMYE.ToString();
                                    xn.ChildNodes.Item(7).ChildNodes.Item(4).InnerText = lis[4].MSXSE.ToString();
                                    xn.ChildNodes.Item(7).ChildNodes.Item(5).InnerText = lis[4].BQYKCJE.ToString();
                                    xn.ChildNodes.Item(7).ChildNodes.Item(6).InnerText = lis[4].BQSJKCJE.ToString();
                                    xn.ChildNodes.Item(7).ChildNodes.Item(7).InnerText = lis[4].BQFSE.ToString();

                                    #endregion
                                }
                                else
                                {
                                    // The exception text names attachment three so that the user
                                    // knows which form to save.
                                    throw new Exception("你有选择要申报的报表没有保存！\r\n增值税附表三！");
                                }
                            }
                            else //判断附三是否已生成(不存在)
                            {
                                //将附三接点删除
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO");
                                // Not chosen: attachment three is removed even if a saved form
                                // exists.
                                xn1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr03_ysfwkcxmmx");
                                xn.RemoveChild(xn1);

                            }
                        }
                        #endregion

                        #region 附列资料(四) 表
                        {
                            // Form code 104 (attachment four) is decided by presence alone. The
                            // number of template lines drives the loop, so the saved rows must be
                            // at least as many as the template lines.
                            Model.OD_BB_BSY modelFl4 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 104, inSSQZ);
                            // Unlike attachments one and two, a missing form 104 removes its
                            // section in the else branch.
                            if (modelFl4 != null)
                            {
                                #region 设置表头
                                // Header children 0 to 3 only.
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr04_bqjxsemxb/sbbhead");
                                xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                xn.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                xn.ChildNodes.Item(2).InnerText = inSSQQ;
                                xn.ChildNodes.Item(3).InnerText = inSSQZ1;
                                #endregion
                                #region 设置表体
                                ///表体
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr04_bqjxsemxb/bqjxsemxbGrid");
                                ///表体节点列表
                                List<OD_ZZ_FLZL4> lis = BLLFactory.BLLInstance.CreateOD_ZZ_FLZL4().GetModelList("BXH=" + modelFl4.BXH);
                                //列表
                                for (int i = 0; i < xn.ChildNodes.Count; i++)
                                {
                                    // Example: a template with five lines reads rows 0 to 4, and
                                    // rows beyond the template's line count are not sent.
                                    xn.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lis[i].QCYE.ToString();
                                    xn.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lis[i].BQYDJSE.ToString();
                                    xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lis[i].BQSJDJSE.ToString();
                                    xn.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lis[i].BQFSE.ToString();
                                    xn.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lis[i].QMYE.ToString();
                                }
                                #endregion
                            }
                            else
                            {
                                // Form 104 is missing, so attachment four is taken out of the
                                // message.
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO");
                                xn1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr04_bqjxsemxb");
                                xn.RemoveChild(xn1);
                            }
                        }
                        #endregion

                        #region 固定资产进项税额抵扣情况表
                        {
                            // Form code 105, the fixed asset sheet, uses the first two saved rows
                            // for its four fields, each row giving an amount and a running total.
                            // When it is missing, its node stays in the message.
                            Model.OD_BB_BSY modelFL5 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 105, inSSQZ);
                            if (modelFL5 != null)
                            {
                                #region 设置表头
                                // This sheet's header tag is sbbheadVO, not sbbhead as in the
                                // attachments.
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_gdzcjxsedkqkb/sbbheadVO");
                                xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                xn.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                xn.ChildNodes.Item(2).InnerText = inSSQQ;
                                xn.ChildNodes.Item(3).InnerText = inSSQZ1;
                                #endregion
                                #region 设置表体
                                ///表体
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_gdzcjxsedkqkb/gdzcjxsedkqkbformVO");
                                ///表体节点列表
                                List<OD_ZZ_GDZCB> lis = BLLFactory.BLLInstance.CreateOD_ZZ_GDZCB().GetModelList("BXH=" + modelFL5.BXH);

                                //列表
                                xn.ChildNodes.Item(0).InnerText = lis[0].JXSE.ToString();
                                // Children 0 and 1 take JXSE and JXSELJ of row 0; children 2 and 3
                                // take the same two fields of row 1.
                                xn.ChildNodes.Item(1).InnerText = lis[0].JXSELJ.ToString();
                                xn.ChildNodes.Item(2).InnerText = lis[1].JXSE.ToString();
                                xn.ChildNodes.Item(3).InnerText = lis[1].JXSELJ.ToString();
                                #endregion
                            }
                        }
                        #endregion

                        #region 不动产分期抵扣计算表
                        {
                            // Form code 115 is the installment deduction sheet. Only the first
                            // saved row is sent, into children 2 to 7 of the single list row.
                            Model.OD_BB_BSY modelFL6 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 115, inSSQZ);
                            // Form 115 has no removal branch, so a missing form leaves the
                            // template section in place.
                            if (modelFL6 != null)
                            {
                                #region 设置表头
                                // Header children 0 to 3 only.
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr05_bdcfqdkjsb/sbbhead");
                                xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                xn.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                xn.ChildNodes.Item(2).InnerText = inSSQQ;
                                xn.ChildNodes.Item(3).InnerText = inSSQZ1;
                                #endregion
                                #region 设置表体
                                ///表体
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr05_bdcfqdkjsb/bdcfqdkjsbGrid/bdcfqdkjsbGridlbVO");
                                ///表体节点列表
                                List<OD_ZZ_FLZL5Ygz> lis = BLLFactory.BLLInstance.CreateOD_ZZ_FLZL5Ygz().GetModelList("BXH=" + modelFL6.BXH);

                                //列表
                                xn.ChildNodes.Item(2).InnerText = lis[0].QCDDK.ToString();
                                // Children 0 and 1 of this row are not written and keep their
                                // template values.
                                xn.ChildNodes.Item(3).InnerText = lis[0].BQKDK.ToString();
                                xn.ChildNodes.Item(4).InnerText = lis[0].BQZRDDK.ToString();
                                xn.ChildNodes.Item(5).InnerText = lis[0].BQZCDDK.ToString();
                                xn.ChildNodes.Item(6).InnerText = lis[0].BQJXZJ.ToString();
                                xn.ChildNodes.Item(7).InnerText = lis[0].QMDDK.ToString();
                                #endregion
                            }
                        }
                        #endregion

                        #region 本期抵扣进项税额结构明细表
                        {
                            // Form code 116 is the deduction structure sheet. Each saved row fills
                            // line i, so the template must hold at least as many lines as there
                            // are saved rows. Its header is looked up but not filled.
                            OD_BB_BSY modelFL7 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 116, inSSQZ);
                            // Form 116 also has no removal branch.
                            if (modelFL7 != null)
                            {
                                #region 设置表头
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_bqdkjxsejgmxb/sbbhead");
                                xn1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_bqdkjxsejgmxb/bqdkjxsejgmxbGrid");
                                #endregion
                                #region 设置表体
                                ///表体节点列表
                                List<OD_ZZ_Jxjgmxb> lis = BLLFactory.BLLInstance.CreateOD_ZZ_Jxjgmxb().GetModelList("BXH=" + modelFL7.BXH);

                                //列表
                                for (int i = 0; i < lis.Count; i++)
                                {
                                    xn1.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lis[i].JE.ToString();
                                    xn1.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lis[i].SE.ToString();
                                }
                                #endregion
                            }
                        }
                        #endregion

                        #region 成品油购销存情况明细表 表
                        {
                            // Form 108's record is read before the selection check.
                            Model.OD_BB_BSY modelFb1 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 108, inSSQZ);                         

                            bool BYXSB = false;
                            // Form code 108, the refined oil sheet, must be saved when it is
                            // chosen; when it is not chosen, it is removed.
                            BYXSB = new OD_SB_Declare().IfExistsBxxSel(108, inSSQZ);
                            // Selection decides first, so a saved form that was not chosen is
                            // still removed.
                            if (BYXSB)
                            {
                                if (modelFb1 != null)
                                {
                                    #region 设置表头
                                    // Header children 0 to 3 only.
                                    xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_cpygxcqkmxb/sbbheadVO");
                                    xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                    xn.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                    xn.ChildNodes.Item(2).InnerText = inSSQQ;
                                    xn.ChildNodes.Item(3).InnerText = inSSQZ1;
                                    #endregion
                                    #region 设置表体
                                    ///表体
                                    xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_cpygxcqkmxb/cpygxcqkmxbGrid");

                                    ///行数
                                    int rowNum = xn.ChildNodes.Count;

                                    ///表体节点列表
                                    List<OD_ZZ_CPYGXCMX> lis = BLLFactory.BLLInstance.CreateOD_ZZ_CPYGXCMX().GetModelList("BXH=" + modelFb1.BXH);

                                    //列表
                                    for (int i = 0; i < lis.Count - 1; i++)
                                    {
                                        if (i >= rowNum)
                                        {
                                            xn.AppendChild(xn.ChildNodes.Item(0).CloneNode(true));
                                        }
                                        // Child 0 holds a line number counted from 1.
                                        xn.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = (i + 1).ToString();
                                        // Children 1 to 18 take eighteen quantity and amount
                                        // fields of the row in the order listed.
                                        xn.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = lis[i].QMKCDCJE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lis[i].QMKCZGJE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lis[i].QMKCDCSL.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lis[i].QMKCZGSL.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lis[i].BQCKFYSDCJE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = lis[i].BQCKFYSZYJE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = lis[i].BQCKFYSDCSL.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = lis[i].BQCKFYSZYSL.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = lis[i].BQCKYSJE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = lis[i].BQCKYSSL.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = lis[i].BQRKDCJE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(12).InnerText = lis[i].BQRKZGJE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(13).InnerText = lis[i].BQRKDCSL.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(14).InnerText = lis[i].BQRKZGSL.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(15).InnerText = lis[i].QCKCDCJE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(16).InnerText = lis[i].QCKCZGJE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(17).InnerText = lis[i].QCKCDCSL.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(18).InnerText = lis[i].QCKCZGSL.ToString();
                                        // The raw name is read first; child 19 receives either the
                                        // mapped code or the name itself.
                                        string nm = lis[i].YPXHMC.ToString();  //商品名称
                                        // The product name is turned into the code the message
                                        // expects. A name not in this list is sent unchanged.
                                        switch (nm)
                                        {
                                            // Each case replaces the name with a code and stops.
                                            // The labels are distinct, so their order in the
                                            // switch has no effect.
                                            case "含铅汽油": nm = "A10"; break;
                                            case "无铅汽油": nm = "A20"; break;
                                            case "90#无铅汽油": nm = "A21"; break;
                                            case "93#无铅汽油": nm = "A22"; break;
                                            case "97#无铅汽油": nm = "A23"; break;
                                            case "98#无铅汽油": nm = "A24"; break;
                                            case "其他无铅汽油": nm = "A99"; break;

                                            case "10#柴油": nm = "B11"; break;
                                            case "5#柴油": nm = "B12"; break;
                                            case "0#柴油": nm = "B13"; break;
                                            case "-10#柴油": nm = "B21"; break;
                                            case "-20#柴油": nm = "B22"; break;
                                            case "-35#柴油": nm = "B23"; break;
                                            case "-50#柴油": nm = "B24"; break;
                                            case "生物柴油": nm = "B25"; break;
                                            case "其他柴油": nm = "B99"; break;
                                            case "石脑油": nm = "400"; break;
                                            case "溶剂油": nm = "500"; break;
                                            case "润滑油": nm = "600"; break;
                                            case "燃料油": nm = "700"; break;
                                            case "航空煤油": nm = "800"; break;
                                            case "92#无铅汽油": nm = "A25"; break;
                                            case "95#无铅汽油": nm = "A26"; break;

                                        }
                                        // Written last, so the mapped value rather than the raw
                                        // name is sent.
                                        xn.ChildNodes.Item(i).ChildNodes.Item(19).InnerText = nm;
                                    }
                                    #endregion
                                }
                                else
                                {
                                    throw new Exception("你有选择要申报的报表没有保存！\r\n增值税成品油购销存明细表！");
                                }
                            }
                            else
                            {
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO");
                                xn1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_cpygxcqkmxb");
                                xn.RemoveChild(xn1); 
                            }
                        }
                        #endregion

                        #region 运输发票抵扣清单 表
                        {
                            // Form code 109, the transport invoice list. The variable name repeats
                            // the one used above, but each block has its own scope.
                            Model.OD_BB_BSY modelFb1 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 109, inSSQZ);

                            // Form 109 is checked for selection the same way as form 108.
                            bool BYXSB = false;
                            BYXSB = new OD_SB_Declare().IfExistsBxxSel(109, inSSQZ);
                            if (BYXSB)
                            {
                                if (modelFb1 != null)
                                {
                                    #region 设置表头
                                    // Header children 0 to 3 only.
                                    xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_zzsysfpdkqd/sbbhead");
                                    xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                    xn.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                    xn.ChildNodes.Item(2).InnerText = inSSQQ;
                                    xn.ChildNodes.Item(3).InnerText = inSSQZ1;
                                    #endregion
                                    #region 设置表体
                                    ///表体
                                    xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_zzsysfpdkqd/dkqdGrid");

                                    ///行数
                                    int rowNum = xn.ChildNodes.Count;

                                    ///表体节点列表
                                    List<OD_ZZ_YSFP> lis = BLLFactory.BLLInstance.CreateOD_ZZ_YSFP().GetModelList("BXH=" + modelFb1.BXH);

                                    //列表
                                    for (int i = 0; i < lis.Count; i++)
                                    {
                                        // Unlike the refined oil sheet, every saved row is sent
                                        // here, including the last.
                                        if (i >= rowNum)
                                        {
                                            xn.AppendChild(xn.ChildNodes.Item(0).CloneNode(true));
                                        }
                                        // Line number counted from 1.
                                        xn.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = (i + 1).ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = lis[i].Fpzl.ToString();
                                        // Children 2 to 7 are cleared on every line written, so
                                        // nothing the template or a cloned line held there is
                                        // sent.
                                        xn.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = "";
                                        xn.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = "";
                                        xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = "";
                                        xn.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = "";
                                        xn.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = "";
                                        xn.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = "";
                                        // Only the Fpzl code and the three amounts in children 8
                                        // to 10 carry data from the row.
                                        xn.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = lis[i].Kpje.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = lis[i].Yfje.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = lis[i].Jxse.ToString();
                                    }
                                    #endregion
                                }
                                else
                                {
                                    // The node is removed before the throw, but the throw ends the
                                    // build anyway, and the message here names the refined oil
                                    // sheet.
                                    xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO");
                                    xn1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_zzsysfpdkqd");
                                    xn.RemoveChild(xn1);

                                    throw new Exception("你有选择要申报的报表没有保存！\r\n增值税成品油购销存明细表！");
                                }
                            }
                            else
                            {
                                // Not chosen: the transport list node is removed.
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO");
                                xn1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_zzsysfpdkqd");
                                xn.RemoveChild(xn1);
                            }
                        }
                        #endregion

                        #region 代扣代缴税收通用缴款书抵扣清单 表
                        {
                            // Form 110's record is read before the selection check.
                            OD_BB_BSY modelFb4 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 110, inSSQZ);
                          
                            bool BYXSB5 = false;
                            // Form code 110, the withholding payment certificate list, must be
                            // saved when it is chosen.
                            BYXSB5 = new OD_SB_Declare().IfExistsBxxSel(110, inSSQZ);
                            if (BYXSB5)
                            {
                                // A chosen list without a saved record ends the build in the else
                                // branch.
                                if (modelFb4 != null)
                                {
                                    #region 设置表头
                                    // Header tag sbbheadVO, children 0 to 3.
                                    xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_dkdjsstyjksdkqd/sbbheadVO");
                                    xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                    xn.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                    xn.ChildNodes.Item(2).InnerText = inSSQQ;
                                    xn.ChildNodes.Item(3).InnerText = inSSQZ1;
                                    #endregion
                                    #region 设置表体
                                    ///表体
                                    xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_dkdjsstyjksdkqd/dkdjsstyjksdkqdGrid");

                                    ///表体节点列表
                                    List<OD_ZZ_FLZL5> lis = BLLFactory.BLLInstance.CreateOD_ZZ_FLZL5().GetModelList("BXH=" + modelFb4.BXH);

                                    //列表
                                    for (int i = 0; i < lis.Count - 1; i++)
                                    {
                                        // From i = 1, every pass appends a line, however many the
                                        // template already holds. Example: four rows and a
                                        // one-line template: i = 1 and 2 append, giving three
                                        // lines for rows 0 to 2, and row 3 is not sent.
                                        if (i >= 1)
                                        {
                                            xn.AppendChild(xn.ChildNodes.Item(0).CloneNode(true));

                                        }
                                        // Children 0 to 5 take SE, DKDJPZBH, DKDJXM, ZSJGMC, KJRMC
                                        // and KJRNSRSBH in that order; this list carries no line
                                        // number.
                                        xn.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = lis[i].SE.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = lis[i].DKDJPZBH.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = lis[i].DKDJXM.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = lis[i].ZSJGMC.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = lis[i].KJRMC.ToString();
                                        xn.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = lis[i].KJRNSRSBH.ToString();

                                    }
                                    #endregion
                                }
                                else
                                {
                                    throw new Exception("你有选择要申报的报表没有保存！\r\n增值税附表五！");
                                }
                            }
                            else
                            {

                               // Not chosen: the whole list node is removed.
                               xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO");
                               xn1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_dkdjsstyjksdkqd");
                               xn.RemoveChild(xn1);
                            }
                        }
                        #endregion

                        #region 减免税申报明细表
                        {
                            // Form code 114 is the general taxpayer's reduction and exemption
                            // detail. Rows are split and tested as in the small-scale schedule,
                            // with the same minimum row counts.
                            Model.OD_BB_BSY modelFb2 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 114, inSSQZ);
                            // Form 114 has no selection check; whether a saved record exists is
                            // the only test.
                            if (modelFb2 != null)
                            {
                                // One list holds both groups; the split below uses JmxzBH the same
                                // way as the small-scale schedule.
                                List<OD_ZZ_Com_Jmmxb> lisMX = BLLFactory.BLLInstance.CreateOD_ZZ_Com_Jmmxb().GetModelList("BXH=" + modelFb2.BXH);
                                List<OD_ZZ_Com_Jmmxb> lisMX1 = lisMX.FindAll((OD_ZZ_Com_Jmmxb Mx) => { return string.IsNullOrEmpty(Mx.JmxzBH); }).OrderBy(O_Mx => O_Mx.BH).ToList();
                                List<OD_ZZ_Com_Jmmxb> lisMX2 = lisMX.FindAll((OD_ZZ_Com_Jmmxb Mx) => { return !string.IsNullOrEmpty(Mx.JmxzBH); }).OrderBy(O_Mx => O_Mx.BH).ToList();
                                // Same three-way trigger as form 123. Too few rows in either group
                                // end the build here with ArgumentOutOfRangeException, before this
                                // section touches the XML.
                                if ((!string.IsNullOrEmpty(lisMX1[1].JmxzMC) || lisMX2[1].QCYE != 0) || !string.IsNullOrEmpty(lisMX2[2].JmxzMC))
                                {
                                    #region 减税项目
                                    // Reduction grid of the general return. Here no second-row
                                    // name check guards the fill: once the trigger passes, the
                                    // lines are grown and written.
                                    XmlNode xnJS = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzsjmssbmxb/zzsjmssbmxbjsxmGrid");
                                    // Here the reduction clones are inserted before the first row,
                                    // not after it; copying is driven by the count of named rows.
                                    for (int i = 0; i < lisMX1.Count - 1; i++)
                                    {
                                        // ToString on the name needs a non-null JmxzMC for every
                                        // row checked.
                                        if (lisMX1[i].JmxzMC.ToString() != "")
                                        {
                                            xnJS.InsertBefore(xnJS.ChildNodes[0].Clone(), xnJS.ChildNodes[0]);
                                        }
                                    }
                                    // Tops up to one line per reduction row, whatever the names
                                    // were.
                                    while (xnJS.ChildNodes.Count < lisMX1.Count)
                                    {
                                        xnJS.InsertBefore(xnJS.ChildNodes[0].Clone(), xnJS.ChildNodes[0]);
                                    }
                                    // Filled from the last row down, so removing an unnamed line
                                    // never shifts one that is still to be written.
                                    for (int i = lisMX1.Count; i >= 1; i--)
                                    {
                                        // Line numbers count from 1, matching the BH order of
                                        // lisMX1.
                                        xnJS.ChildNodes[i - 1].ChildNodes[0].InnerText = i.ToString();
                                        xnJS.ChildNodes[i - 1].ChildNodes[2].InnerText = lisMX1[i - 1].QCYE.ToString();
                                        xnJS.ChildNodes[i - 1].ChildNodes[3].InnerText = lisMX1[i - 1].BQFSE.ToString();
                                        xnJS.ChildNodes[i - 1].ChildNodes[4].InnerText = lisMX1[i - 1].BQYDJSE.ToString();
                                        xnJS.ChildNodes[i - 1].ChildNodes[5].InnerText = lisMX1[i - 1].BQSJDJSE.ToString();
                                        xnJS.ChildNodes[i - 1].ChildNodes[6].InnerText = lisMX1[i - 1].QMYE.ToString();
                                        // The first row in BH order keeps the name cell held by
                                        // its line.
                                        if (i > 1)
                                        {
                                            string tempS = lisMX1[i - 1].JmxzMC.ToString();
                                            if (tempS != "")
                                            {
                                                // At most the first 10 characters of the name are
                                                // written.
                                                xnJS.ChildNodes[i - 1].ChildNodes[1].InnerText = tempS.Substring(0, Math.Min(10, tempS.Length));
                                            }
                                            else
                                            {
                                                xnJS.ChildNodes[i - 1].ChildNodes[1].InnerText = tempS;
                                                // The line just written at index i - 1 is removed
                                                // from the first zzsjmssbmxbjsxmGrid element in the
                                                // document.
                                                xd.GetElementsByTagName("zzsjmssbmxbjsxmGrid").Item(0).RemoveChild(xd.GetElementsByTagName("zzsjmssbmxbjsxmGrid").Item(0).ChildNodes.Item(i - 1));
                                            }
                                        }
                                    }
                                    #endregion
                                    #region 免税项目
                                    // Exemption grid of the general return.
                                    XmlNode xnMS = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzsjmssbmxb/zzsjmssbmxbmsxmGrid");
                                    // Exemption clones go after the third fixed line, as in the
                                    // small-scale schedule. Unlike there, this fill runs from
                                    // index 0 with no check on the fourth row's name.
                                    for (int i = 0; i < lisMX2.Count - 3; i++)
                                    {
                                        if (lisMX2[i].JmxzMC.ToString() != "")
                                        {
                                            xnMS.InsertAfter(xnMS.ChildNodes[2].Clone(), xnMS.ChildNodes[2]);
                                        }
                                    }
                                    // Ensures at least one line per exemption row.
                                    while (xnMS.ChildNodes.Count < lisMX2.Count)
                                    {
                                        xnMS.InsertAfter(xnMS.ChildNodes[2].Clone(), xnMS.ChildNodes[2]);
                                    }
                                    // Zero-based loop from the last row down; the reverse order
                                    // keeps the lines still to be written in place when an unnamed
                                    // line is removed.
                                    for (int i = lisMX2.Count - 1; i >= 0; i--)
                                    {
                                        xnMS.ChildNodes[i].ChildNodes[0].InnerText = (i + 1).ToString();
                                        xnMS.ChildNodes[i].ChildNodes[2].InnerText = lisMX2[i].QCYE.ToString();
                                        xnMS.ChildNodes[i].ChildNodes[3].InnerText = lisMX2[i].BQFSE.ToString();
                                        xnMS.ChildNodes[i].ChildNodes[4].InnerText = lisMX2[i].BQYDJSE.ToString();
                                        xnMS.ChildNodes[i].ChildNodes[5].InnerText = lisMX2[i].BQSJDJSE.ToString();
                                        xnMS.ChildNodes[i].ChildNodes[6].InnerText = lisMX2[i].QMYE.ToString();
                                        // Indexes 0 to 2 are the fixed lines; from index 3 on, at
                                        // most the first 10 characters of the name are written.
                                        if (i > 2)
                                        {
                                            string tempS = lisMX2[i].JmxzMC.ToString();
                                            if (tempS != "")
                                            {
                                                xnMS.ChildNodes[i].ChildNodes[1].InnerText = tempS.Substring(0, Math.Min(10, tempS.Length));
                                            }
                                            else
                                            {
                                                xnMS.ChildNodes[i].ChildNodes[1].InnerText = tempS;
                                                // Removes the line at index i from the first
                                                // zzsjmssbmxbmsxmGrid element in the document.
                                                xd.GetElementsByTagName("zzsjmssbmxbmsxmGrid").Item(0).RemoveChild(xd.GetElementsByTagName("zzsjmssbmxbmsxmGrid").Item(0).ChildNodes.Item(i));
                                            }
                                        }
                                    }
                                    #endregion
                                }
                                else
                                {
                                    // Trigger not met: the whole detail node is removed even
                                    // though form 114 exists.
                                    xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO");
                                    xn1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzsjmssbmxb");
                                    xn.RemoveChild(xn1);
                                }
                            }
                            else
                            {
                                // Form 114 missing: same removal, and no rows are read.
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO");
                                xn1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzsjmssbmxb");
                                xn.RemoveChild(xn1);
                            }
                        }
                        #endregion

                        #region 一般纳税人预转应
                        #region 读取配置文件中本系统是否启用“一般纳税人预转应”
                        // BBQY is "Y" when the pre-conversion feature is switched on in the
                        // settings. With the feature on, form 117 is required whether or not it
                        // was chosen.
                        string BBQY = new OD_SB_Config().GetValue(EnumOD_SB_Config.一般纳税人预转应功能);
                        #endregion
                        {
                            // Form 117 is fetched with the taxpayer number from skr.
                            OD_BB_BSY modelFb2 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(skr.NSRSBH, 117, inSSQZ);
                           
                            //判断附表是否已生成(存在)
                            bool BYXSB7 = false;
                            // Selection state of form 117, used together with the feature switch
                            // below.
                            BYXSB7 = new OD_SB_Declare().IfExistsBxxSel(117, inSSQZ);
                            // Form 117 is dropped only when the feature is off and the form was
                            // not chosen.
                            if (BBQY != "Y" && BYXSB7 == false)
                            {
                                // This removal happens only when the feature is off and the form
                                // was not chosen; a saved but unchosen form is then dropped as
                                // well.
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO");
                                xn1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_ygzsffxcsmxb");
                                xn.RemoveChild(xn1);

                            }
                            else
                            {
                                // The two checks give the user different messages: a required form
                                // that is missing, or a chosen form that was not saved.
                                if (BBQY == "Y" && modelFb2 == null)
                                {
                                    // Feature on and no saved form: the build stops even when the
                                    // form was not chosen.
                                    throw new Exception("请填写并保存《增值税税负分析测算表》！");
                                }

                                // With the feature on, this test is reached only when the form
                                // exists, so it throws only for a chosen, unsaved form while the
                                // feature is off.
                                if (BYXSB7 && modelFb2 == null)
                                {
                                    throw new Exception("您选择了《增值税税负分析测算表》，请填写并保存！");
                                }

                                #region 设置表头
                                // Header children 0 to 3 only.
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_ygzsffxcsmxb/sbbhead");
                                xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                xn.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                xn.ChildNodes.Item(2).InnerText = inSSQQ;
                                xn.ChildNodes.Item(3).InnerText = inSSQZ1;

                                #endregion
                                #region 设置表体
                                ///表体
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_ygzsffxcsmxb/ygzsffxcsmxbGrid");

                                ///行数
                                int rowNum = xn.ChildNodes.Count;

                                ///表体节点列表
                                List<OD_ZZ_Ygzsffx> lis = BLLFactory.BLLInstance.CreateOD_ZZ_Ygzsffx().GetModelList("BXH=" + modelFb2.BXH);

                                //列表
                                for (int i = 1; i < lis.Count; i++)
                                {
                                    if (i > rowNum)
                                    {
                                        xn.AppendChild(xn.ChildNodes.Item(0).CloneNode(true));
                                    }
                                    // The line number written is i, so numbering starts at 1 for
                                    // row 1.
                                    xn.ChildNodes.Item(i - 1).ChildNodes.Item(0).InnerText = i.ToString();
                                    if (!string.IsNullOrEmpty(lis[i].XMMC))
                                    {
                                        // A non-empty name must be at least 6 characters long; its
                                        // first 6 characters go into both the code column and the
                                        // name column.
                                        xn.ChildNodes.Item(i - 1).ChildNodes.Item(1).InnerText = lis[i].XMMC.ToString().Substring(0, 6);
                                        xn.ChildNodes.Item(i - 1).ChildNodes.Item(2).InnerText = lis[i].XMMC.ToString().Substring(0, 6);
                                    }
                                    // Children 3 to 18 take the remaining sixteen fields in the
                                    // order listed.
                                    xn.ChildNodes.Item(i - 1).ChildNodes.Item(3).InnerText = lis[i].ZzSlOrZsl.ToString();
                                    xn.ChildNodes.Item(i - 1).ChildNodes.Item(4).InnerText = lis[i].YysSl.ToString();
                                    xn.ChildNodes.Item(i - 1).ChildNodes.Item(5).InnerText = lis[i].ZZ_Bhsxse.ToString();
                                    xn.ChildNodes.Item(i - 1).ChildNodes.Item(6).InnerText = lis[i].ZZ_Xxse.ToString();
                                    xn.ChildNodes.Item(i - 1).ChildNodes.Item(7).InnerText = lis[i].ZZ_Jshj.ToString();
                                    xn.ChildNodes.Item(i - 1).ChildNodes.Item(8).InnerText = lis[i].ZZ_Bqsjkcje.ToString();
                                    xn.ChildNodes.Item(i - 1).ChildNodes.Item(9).InnerText = lis[i].ZZ_KchHsxse.ToString();
                                    xn.ChildNodes.Item(i - 1).ChildNodes.Item(10).InnerText = lis[i].ZZ_KchXxse.ToString();
                                    xn.ChildNodes.Item(i - 1).ChildNodes.Item(11).InnerText = lis[i].ZZ_Ynse.ToString();
                                    xn.ChildNodes.Item(i - 1).ChildNodes.Item(12).InnerText = lis[i].YY_Qcye.ToString();
                                    xn.ChildNodes.Item(i - 1).ChildNodes.Item(13).InnerText = lis[i].YY_Bqfse.ToString();
                                    xn.ChildNodes.Item(i - 1).ChildNodes.Item(14).InnerText = lis[i].YY_Bqykcje.ToString();
                                    xn.ChildNodes.Item(i - 1).ChildNodes.Item(15).InnerText = lis[i].YY_Bqsjkcje.ToString();
                                    xn.ChildNodes.Item(i - 1).ChildNodes.Item(16).InnerText = lis[i].YY_Qmye.ToString();
                                    xn.ChildNodes.Item(i - 1).ChildNodes.Item(17).InnerText = lis[i].YY_Ysyye.ToString();
                                    xn.ChildNodes.Item(i - 1).ChildNodes.Item(18).InnerText = lis[i].YY_Ynse.ToString();
                                }
                                #endregion
                            }
                        }
                        #endregion
                        #region 电信企业分支机构传递单
                        {
                            // Form 7004 is fetched with the taxpayer number from
                            // PublicInfo.Sys_Comp.
                            Model.OD_BB_BSY modelDx = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7004, inSSQZ);
                           
                            bool BYXSB7004 = false;
                            // Form 7004, the telecom branch transfer sheet, must be saved when it
                            // is chosen.
                            BYXSB7004 = new OD_SB_Declare().IfExistsBxxSel(7004, inSSQZ);
                            if (BYXSB7004)
                            {

                                if (modelDx != null)
                                {
                                    #region 设置表头
                                    // Header tag sbbheadVO, children 0 to 3.
                                    xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_dxqyfzjgzzshznsxxcdd/sbbheadVO");
                                    xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                    xn.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                    xn.ChildNodes.Item(2).InnerText = inSSQQ;//所属期起
                                    xn.ChildNodes.Item(3).InnerText = inSSQZ1;//所属期止
                                    #endregion

                                    // Both parts are read before any line is written; the first
                                    // part feeds dxyjnzzsqkGrid and the second qdjxseqkGrid.
                                    List<OD_ZZ_CDD_DX1> modelglD1 = BLLFactory.BLLInstance.CreateOD_ZZ_CDD_DX1().GetModelList("BXH=" + modelDx.BXH);
                                    List<OD_ZZ_CDD_DX2> modelDX2 = BLLFactory.BLLInstance.CreateOD_ZZ_CDD_DX2().GetModelList("BXH=" + modelDx.BXH);

                                    // No lines are cloned in this grid, so its length is fixed by
                                    // the template.
                                    XmlNode x1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_dxqyfzjgzzshznsxxcdd/dxyjnzzsqkGrid");
                                    // The first grid is filled line for line, so the template must
                                    // hold at least as many lines as there are saved rows.
                                    for (int i = 0; i < modelglD1.Count; i++)
                                    {

                                        // Children 0 to 9 take LC, XMMC, XSE, YSK, YZL, YJSE,
                                        // CBXSE, SYSL, CBSE and BZ.
                                        x1.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = modelglD1[i].LC.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = modelglD1[i].XMMC.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = modelglD1[i].XSE.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = modelglD1[i].YSK.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = modelglD1[i].YZL.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = modelglD1[i].YJSE.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = modelglD1[i].CBXSE.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = modelglD1[i].SYSL.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = modelglD1[i].CBSE.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = modelglD1[i].BZ.ToString();
                                    }
                                    XmlNode x2 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_dxqyfzjgzzshznsxxcdd/qdjxseqkGrid");
                                    // The second grid grows to Count - 2 lines beyond the template
                                    // line, and the last saved row is not sent.
                                    for (int i = 1; i < modelDX2.Count - 1; i++)
                                    {
                                        // Example: five rows give three copies, for i = 1 to 3, so
                                        // a one-line template then has four lines for rows 0 to 3.
                                        x2.InsertAfter(x2.ChildNodes.Item(0).Clone(), x2.ChildNodes.Item(0));
                                    }
                                    // Rows 0 to Count - 2 are written; the last row stays out of
                                    // the message.
                                    for (int i = 0; i < modelDX2.Count - 1; i++)
                                    {
                                        // Children 0 to 6 take LC, RZ, SKSB, JXSE, JE, PZZLMC and
                                        // BZ.
                                        x2.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = modelDX2[i].LC.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = modelDX2[i].RZ.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = modelDX2[i].SKSB.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = modelDX2[i].JXSE.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = modelDX2[i].JE.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = modelDX2[i].PZZLMC.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = modelDX2[i].BZ.ToString();
                                    }
                                }
                                else
                                {
                                    // Chosen but not saved: the build stops with the sheet's name
                                    // in the message.
                                    throw new Exception("你有选择要申报的报表没有保存！\r\n电信企业分支机构增值税汇总纳税信息传递单！");
                                }
                            }
                            else
                            {
                                // Not chosen: the telecom transfer sheet node is removed.
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO");
                                xn1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_dxqyfzjgzzshznsxxcdd");
                                xn.RemoveChild(xn1);
                            }
                        }
                        #endregion
                        #region 电力企业传递单
                        {
                            // Form 7003 is fetched with the taxpayer number from skr.
                            OD_BB_BSY modelDl = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(skr.NSRSBH, 7003, inSSQZ);
                            bool BYXSB7003 = false;
                            // Form 7003, the power company transfer sheet, must be saved when it
                            // is chosen.
                            BYXSB7003 = new OD_SB_Declare().IfExistsBxxSel(7003, inSSQZ);
                            if (BYXSB7003)
                            {
                                if (modelDl != null)
                                {
                                    // Four parts: part 1 supplies only SLSDLJT of row 0, parts 2
                                    // and 3 feed the two grids and the totals, and part 4 supplies
                                    // row 0 for the last four form fields.
                                    List<OD_ZZ_CDD_DL1> modelglD1 = BLLFactory.BLLInstance.CreateOD_ZZ_CDD_DL1().GetModelList("BXH=" + modelDl.BXH);
                                    List<OD_ZZ_CDD_DL2> modelDX2 = BLLFactory.BLLInstance.CreateOD_ZZ_CDD_DL2().GetModelList("BXH=" + modelDl.BXH);
                                    List<OD_ZZ_CDD_DL3> modelDx3 = BLLFactory.BLLInstance.CreateOD_ZZ_CDD_DL3().GetModelList("BXH=" + modelDl.BXH);
                                    List<OD_ZZ_CDD_DL4> modelDx4 = BLLFactory.BLLInstance.CreateOD_ZZ_CDD_DL4().GetModelList("BXH=" + modelDl.BXH);

                                    #region 设置表头
                                    // Header children 0 to 3 only.
                                    xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/dlqyzzsxxsehjxsecdd/sbbhead");
                                    xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                    xn.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                    xn.ChildNodes.Item(2).InnerText = inSSQQ;//所属期起
                                    xn.ChildNodes.Item(3).InnerText = inSSQZ1; //所属期止
                                    #endregion
                                    #region 具体数据
                                    // Sales grid, filled from part 2.
                                    XmlNode x1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/dlqyzzsxxsehjxsecdd/xxGrid");
                                    // Count - 1 copies of line 0 make room for every saved row,
                                    // because the template holds one line.
                                    for (int i = 0; i < modelDX2.Count - 1; i++)
                                    {
                                        // Example: three rows of part 2 give two copies, so a
                                        // one-line template has three lines.
                                        x1.InsertAfter(x1.ChildNodes.Item(0).Clone(), x1.ChildNodes.Item(0));
                                    }
                                    // Every row of part 2 is sent here, unlike the telecom sheet,
                                    // where the last row is held back.
                                    for (int i = 0; i < modelDX2.Count; i++)
                                    {
                                        x1.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = modelDX2[i].LC.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = modelDX2[i].XSDL.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = modelDX2[i].DJ.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = modelDX2[i].SDSR.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = modelDX2[i].QZBZSEJWFY.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = modelDX2[i].YSJWFY.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = modelDX2[i].DESLHZSL.ToString();
                                    }
                                    // Second grid, filled from part 3 with the same copy-then-fill
                                    // pattern.
                                    XmlNode x2 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/dlqyzzsxxsehjxsecdd/jxGrid");
                                    for (int i = 0; i < modelDx3.Count - 1; i++)
                                    {
                                        x2.InsertAfter(x2.ChildNodes.Item(0).Clone(), x2.ChildNodes.Item(0));
                                    }
                                    // Children 0 to 5 take LC, BQFSJX, FSHWY, FZCSS, ZR and
                                    // BQSJDKJX.
                                    for (int i = 0; i < modelDx3.Count; i++)
                                    {
                                        x2.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = modelDx3[i].LC.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = modelDx3[i].BQFSJX.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = modelDx3[i].FSHWY.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = modelDx3[i].FZCSS.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = modelDx3[i].ZR.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = modelDx3[i].BQSJDKJX.ToString();
                                    }
                                    // Form node that receives the totals computed below.
                                    XmlNode x3 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/dlqyzzsxxsehjxsecdd/skzsForm");
                                    double hejiXSDLSum = 0;
                                    for (int i = 0; i < modelDX2.Count; i++)
                                    {
                                        double hejiXSDLCount = Convert.ToDouble(modelDX2[i].XSDL);
                                        hejiXSDLSum = hejiXSDLSum + hejiXSDLCount;
                                    }
                                    // DJ is summed like the other columns, so child 3 receives the
                                    // sum of the per-row values.
                                    double hejiDjSum = 0;
                                    for (int i = 0; i < modelDX2.Count; i++)
                                    {
                                        double hejiDjCount = Convert.ToDouble(modelDX2[i].DJ);
                                        hejiDjSum = hejiDjSum + hejiDjCount;
                                    }
                                    // Sum of SDSR over part 2, sent in child 4.
                                    double SdSrSum = 0;
                                    for (int i = 0; i < modelDX2.Count; i++)
                                    {
                                        double SdSrCount = Convert.ToDouble(modelDX2[i].SDSR);
                                        SdSrSum = SdSrSum + SdSrCount;
                                    }
                                    // Sum of QZBZSEJWFY over part 2, sent in child 5.
                                    double QzBzSeJwfySum = 0;
                                    for (int i = 0; i < modelDX2.Count; i++)
                                    {
                                        double QzBzSeJwfyCount = Convert.ToDouble(modelDX2[i].QZBZSEJWFY);
                                        QzBzSeJwfySum = QzBzSeJwfySum + QzBzSeJwfyCount;
                                    }
                                    // Sum of YSJWFY over part 2, sent in child 6.
                                    double YsJwfySum = 0;
                                    for (int i = 0; i < modelDX2.Count; i++)
                                    {
                                        double YsJwfyCount = Convert.ToDouble(modelDX2[i].YSJWFY);
                                        YsJwfySum = YsJwfySum + YsJwfyCount;
                                    }
                                    // Sum of DESLHZSL over part 2, sent in child 7.
                                    double DesLhzslSum = 0;
                                    for (int i = 0; i < modelDX2.Count; i++)
                                    {
                                        // DESLHZSL must also convert to an int, or the build
                                        // stops, even though only the double sum is used.
                                        int DesLhzslCount = Convert.ToInt32(modelDX2[i].DESLHZSL);
                                        // The double conversion supplies the value that is
                                        // actually added.
                                        double dblFSHWYSum = Convert.ToDouble(modelDX2[i].DESLHZSL);
                                        DesLhzslSum = DesLhzslSum + dblFSHWYSum;
                                    }
                                    // The names of these totals do not match their fields:
                                    // dblFSHWYSumForm4 sums BQFSJX, dblYsJwfySum sums FSHWY, and
                                    // dblDesLhzslSum sums FZCSS.
                                    double dblFSHWYSumForm4 = 0;
                                    // The sums over part 3 start here, each reading one field of
                                    // modelDx3.
                                    for (int i = 0; i < modelDx3.Count; i++)
                                    {

                                        double dblFSHWYCount = Convert.ToDouble(modelDx3[i].BQFSJX);
                                        dblFSHWYSumForm4 = dblFSHWYSumForm4 + dblFSHWYCount;
                                    }
                                    double dblYsJwfySum = 0;
                                    for (int i = 0; i < modelDx3.Count; i++)
                                    {
                                        double dblYsJwfyCount = Convert.ToDouble(modelDx3[i].FSHWY);
                                        dblYsJwfySum = dblYsJwfySum + dblYsJwfyCount;
                                    }
                                    double dblDesLhzslSum = 0;
                                    for (int i = 0; i < modelDx3.Count; i++)
                                    {
                                        double dblDesLhzslCount = Convert.ToDouble(modelDx3[i].FZCSS);
                                        dblDesLhzslSum = dblDesLhzslSum + dblDesLhzslCount;
                                    }
                                    double dblZrSum = 0;
                                    for (int i = 0; i < modelDx3.Count; i++)
                                    {
                                        double dblZrCount = Convert.ToDouble(modelDx3[i].ZR);
                                        dblZrSum = dblZrSum + dblZrCount;
                                    }
                                    double dblBqsjdkjxSumT = 0;
                                    for (int i = 0; i < modelDx3.Count; i++)
                                    {
                                        double dblBqsjdkjxCountT = Convert.ToDouble(modelDx3[i].BQSJDKJX);
                                        dblBqsjdkjxSumT = dblBqsjdkjxSumT + dblBqsjdkjxCountT;
                                    }


                                    // Child 0 is cleared. Only the first row of sheet 1 and the
                                    // first row of sheet 4 feed the fields that are not totals.
                                    x3.ChildNodes.Item(0).InnerText = "";
                                    // Reads row 0 of part 1, so part 1 must hold at least one row.
                                    x3.ChildNodes.Item(1).InnerText = modelglD1[0].SLSDLJT.ToString();
                                    // double.ToString uses the current culture, so the decimal
                                    // separator in these totals follows the machine's settings.
                                    x3.ChildNodes.Item(2).InnerText = hejiXSDLSum.ToString();
                                    x3.ChildNodes.Item(3).InnerText = hejiDjSum.ToString();
                                    x3.ChildNodes.Item(4).InnerText = SdSrSum.ToString();
                                    x3.ChildNodes.Item(5).InnerText = QzBzSeJwfySum.ToString();
                                    x3.ChildNodes.Item(6).InnerText = YsJwfySum.ToString();
                                    x3.ChildNodes.Item(7).InnerText = DesLhzslSum.ToString();
                                    // Children 8 to 12 hold the five part 3 totals in the order
                                    // they were computed.
                                    x3.ChildNodes.Item(8).InnerText = dblFSHWYSumForm4.ToString();
                                    x3.ChildNodes.Item(9).InnerText = dblYsJwfySum.ToString();
                                    x3.ChildNodes.Item(10).InnerText = dblDesLhzslSum.ToString();
                                    x3.ChildNodes.Item(11).InnerText = dblZrSum.ToString();
                                    x3.ChildNodes.Item(12).InnerText = dblBqsjdkjxSumT.ToString();
                                    // Children 13 to 16 take row 0 of part 4 directly, without
                                    // summing, so part 4 must not be empty.
                                    x3.ChildNodes.Item(13).InnerText = modelDx4[0].BQYJZZS.ToString();
                                    x3.ChildNodes.Item(14).InnerText = modelDx4[0].BQYJZZSH.ToString();
                                    x3.ChildNodes.Item(15).InnerText = modelDx4[0].BQQJZZS.ToString();
                                    x3.ChildNodes.Item(16).InnerText = modelDx4[0].BNLJJNZZS.ToString();
                                    #endregion
                                }
                                else
                                {
                                    // Chosen but not saved: the build stops.
                                    throw new Exception("你有选择要申报的报表没有保存！\r\n电力企业增值税销项税额和进项税额传递单！");
                                }
                            }
                            else
                            {
                                // Not chosen: the power transfer sheet node is removed.
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO");
                                xn1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/dlqyzzsxxsehjxsecdd");
                                xn.RemoveChild(xn1);
                            }
                        }
                        #endregion
                        #region 航空运输企业分支机构传递单
                        {
                            // Form 7005 is fetched with the taxpayer number from skr.
                            OD_BB_BSY modelKc = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(skr.NSRSBH, 7005, inSSQZ);
                            bool BYXSB7005 = false;
                            // Form 7005, the aviation branch transfer sheet, must be saved when it
                            // is chosen.
                            BYXSB7005 = new OD_SB_Declare().IfExistsBxxSel(7005, inSSQZ);
                            if (BYXSB7005)
                            {
                                if (modelKc != null)
                                {
                                    // Part 1 feeds yjnzzsqkGrid and part 2 feeds qdjxseqkGrid.
                                    List<OD_ZZ_CDD_HK1> modelContinue = BLLFactory.BLLInstance.CreateOD_ZZ_CDD_HK1().GetModelList("BXH=" + modelKc.BXH);
                                    List<OD_ZZ_CDD_HK2> modelC = BLLFactory.BLLInstance.CreateOD_ZZ_CDD_HK2().GetModelList("BXH=" + modelKc.BXH);

                                    #region 设置表头
                                    // Header children 0 to 3 only.
                                    xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/hqysqyfzjgcdd/sbbhead");
                                    xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                    xn.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                    xn.ChildNodes.Item(2).InnerText = inSSQQ;//所属期起
                                    xn.ChildNodes.Item(3).InnerText = inSSQZ1; //所属期止
                                    #endregion
                                    #region 具体数据
                                    XmlNode x1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/hqysqyfzjgcdd/yjnzzsqkGrid");
                                    for (int i = 0; i < modelContinue.Count - 1; i++)
                                    {
                                        x1.InsertAfter(x1.ChildNodes.Item(0).Clone(), x1.ChildNodes.Item(0));
                                    }
                                    // The last row keeps its own item name and gets an empty
                                    // remark. Rows 0 and 1 get fixed item labels. Rows in between
                                    // get amounts only, with the template names left in place.
                                    for (int i = 0; i < modelContinue.Count; i++)
                                    {
                                        // This test comes first, so a list of one or two rows
                                        // takes the last-row form for its final entry.
                                        if (i == modelContinue.Count - 1)
                                        {
                                            // The last-row test comes first, so a single row is
                                            // written in this form and neither fixed label is
                                            // used.
                                            x1.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = modelContinue[i].ZSXM.ToString();
                                            x1.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = modelContinue[i].XSE.ToString();
                                            x1.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = modelContinue[i].YZL.ToString();
                                            x1.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = modelContinue[i].YJSE.ToString();
                                            x1.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = modelContinue[i].BJSE.ToString();
                                            x1.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = "";
                                        }
                                        else if (i == 0)
                                        {
                                            // Row 0 gets this fixed label in child 0 and its own
                                            // BZ as the remark.
                                            x1.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = "交通";
                                            x1.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = modelContinue[i].XSE.ToString();
                                            x1.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = modelContinue[i].YZL.ToString();
                                            x1.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = modelContinue[i].YJSE.ToString();
                                            x1.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = modelContinue[i].BJSE.ToString();
                                            x1.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = modelContinue[i].BZ.ToString();
                                        }
                                        else if (i == 1)
                                        {
                                            x1.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = "有形";
                                            x1.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = modelContinue[i].XSE.ToString();
                                            x1.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = modelContinue[i].YZL.ToString();
                                            x1.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = modelContinue[i].YJSE.ToString();
                                            x1.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = modelContinue[i].BJSE.ToString();
                                            x1.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = modelContinue[i].BZ.ToString();
                                        }
                                    }
                                    XmlNode x2 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/hqysqyfzjgcdd/qdjxseqkGrid");
                                    // Count - 1 copies give one line per certificate row with a
                                    // one-line template.
                                    for (int i = 0; i < modelC.Count - 1; i++)
                                    {
                                        x2.InsertAfter(x2.ChildNodes.Item(0).Clone(), x2.ChildNodes.Item(0));
                                    }
                                    for (int i = 0; i < modelC.Count; i++)
                                    {
                                        // The first column of each certificate line is always sent
                                        // empty.
                                        x2.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = "";
                                        // Children 1 to 5 take FPDM, JE, JXSE, RZ and BZ; every
                                        // saved row is sent.
                                        x2.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = modelC[i].FPDM.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = modelC[i].JE.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = modelC[i].JXSE.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = modelC[i].RZ.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = modelC[i].BZ.ToString();
                                    }
                                    #endregion
                                }
                                else
                                {
                                    // Chosen but not saved: the build stops.
                                    throw new Exception("你有选择要申报的报表没有保存！\r\n航空运输企业分支机构传递单！");
                                }
                            }
                            else
                            {
                                // Not chosen: the aviation transfer sheet node is removed.
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO");
                                xn1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/hqysqyfzjgcdd");
                                xn.RemoveChild(xn1);
                            }
                        }
                        #endregion
                        #region 汇总纳税企业通用传递单
                        {
                            // Form 7006 is fetched with the taxpayer number from skr.
                            OD_BB_BSY modelHz = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(skr.NSRSBH, 7006, inSSQZ);
                            bool BYXSB7006 = false;
                            // Form 7006, the general consolidated transfer sheet. Its form fields
                            // come only from the first row of part 1.
                            BYXSB7006 = new OD_SB_Declare().IfExistsBxxSel(7006, inSSQZ);
                            if (BYXSB7006)
                            {
                                if (modelHz != null)
                                {
                                    // Three parts: part 1 row 0 fills the form fields, part 2 the
                                    // sales grid and part 3 the second grid.
                                    List<OD_ZZ_CDD_HZ1> modelHz1 = BLLFactory.BLLInstance.CreateOD_ZZ_CDD_HZ1().GetModelList("BXH=" + modelHz.BXH);
                                    List<OD_ZZ_CDD_HZ2> modelHz2 = BLLFactory.BLLInstance.CreateOD_ZZ_CDD_HZ2().GetModelList("BXH=" + modelHz.BXH);
                                    List<OD_ZZ_CDD_HZ3> modelHz3 = BLLFactory.BLLInstance.CreateOD_ZZ_CDD_HZ3().GetModelList("BXH=" + modelHz.BXH);

                                    #region 设置表头
                                    // Header children 0 to 3 only.
                                    xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqytycdd/sbbhead");
                                    xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                    xn.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                    xn.ChildNodes.Item(2).InnerText = inSSQQ;//所属期起
                                    xn.ChildNodes.Item(3).InnerText = inSSQZ1; //所属期止
                                    #endregion
                                    #region 具体数据
                                    XmlNode x1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqytycdd/hznsqytycddxxGrid");
                                    for (int i = 0; i < modelHz2.Count - 1; i++)
                                    {
                                        x1.InsertAfter(x1.ChildNodes.Item(0).Clone(), x1.ChildNodes.Item(0));
                                    }
                                    // Every row of part 2 is sent.
                                    for (int i = 0; i < modelHz2.Count; i++)
                                    {
                                        // Children 0 to 7 take LC, YJSK, FPSK, YNSE, YZL, YSXSSR,
                                        // YSXM and YSXMDM.
                                        x1.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = modelHz2[i].LC.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = modelHz2[i].YJSK.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = modelHz2[i].FPSK.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = modelHz2[i].YNSE.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = modelHz2[i].YZL.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = modelHz2[i].YSXSSR.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = modelHz2[i].YSXM.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = modelHz2[i].YSXMDM.ToString();
                                    }
                                    // Second grid, grown the same way from part 3.
                                    XmlNode x2 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqytycdd/hznsqytycddjxGrid");
                                    for (int i = 0; i < modelHz3.Count - 1; i++)
                                    {
                                        x2.InsertAfter(x2.ChildNodes.Item(0).Clone(), x2.ChildNodes.Item(0));
                                    }
                                    // Children 0 to 6 take LC, BQFSJX, MSHWY, FZCSS, QT, XJ and
                                    // BQSJDKE for every row of part 3.
                                    for (int i = 0; i < modelHz3.Count; i++)
                                    {
                                        x2.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = modelHz3[i].LC.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = modelHz3[i].BQFSJX.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = modelHz3[i].MSHWY.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = modelHz3[i].FZCSS.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = modelHz3[i].QT.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = modelHz3[i].XJ.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = modelHz3[i].BQSJDKE.ToString();
                                    }
                                    // Form node for the sheet's company details.
                                    XmlNode x3 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqytycdd/hznsqytycddForm");
                                    // Children 0 to 5 take six fields of row 0 of part 1, so part
                                    // 1 must not be empty.
                                    x3.ChildNodes.Item(0).InnerText = modelHz1[0].FDDBRXM.ToString();
                                    x3.ChildNodes.Item(1).InnerText = modelHz1[0].LXDH.ToString();
                                    x3.ChildNodes.Item(2).InnerText = modelHz1[0].YYDZ.ToString();
                                    x3.ChildNodes.Item(3).InnerText = modelHz1[0].KHYH.ToString();
                                    x3.ChildNodes.Item(4).InnerText = modelHz1[0].YHZH.ToString();
                                    x3.ChildNodes.Item(5).InnerText = modelHz1[0].DUHM.ToString();
                                    // slxx node; only children 1 and 2 are written below.
                                    XmlNode x4 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqytycdd/slxx");
                                    // Slot 0 of slxx is left as it is; slot 1 gets the tax office
                                    // code and slot 2 today's date.
                                    x4.ChildNodes.Item(1).InnerText = skr.FxZgswjDm;
                                    x4.ChildNodes.Item(2).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                                    #endregion
                                }
                                else
                                {
                                    // Chosen but not saved: the build stops.
                                    throw new Exception("你有选择要申报的报表没有保存！\r\n汇总纳税企业通用传递单！");
                                }
                            }
                            else
                            {
                                // Not chosen: the consolidated transfer sheet node is removed.
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO");
                                xn1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqytycdd");
                                xn.RemoveChild(xn1);
                            }
                        }
                        #endregion
                        #region 邮政企业分支机构传递单
                        {
                            // Form 7008 is fetched with the taxpayer number from skr.
                            OD_BB_BSY modelZz = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(skr.NSRSBH, 7008, inSSQZ);
                            bool BYXSB7008 = false;
                            // Form 7008, the postal branch transfer sheet, must be saved when it
                            // is chosen.
                            BYXSB7008 = new OD_SB_Declare().IfExistsBxxSel(7008, inSSQZ);
                            if (BYXSB7008)
                            {
                                if (modelZz != null)
                                {
                                    // Part 1 fills the single form node and part 2 the certificate
                                    // grid.
                                    List<OD_ZZ_CDD_YZ1> modelglD1 = BLLFactory.BLLInstance.CreateOD_ZZ_CDD_YZ1().GetModelList("BXH=" + modelZz.BXH);
                                    List<OD_ZZ_CDD_YZ2> modelDX2 = BLLFactory.BLLInstance.CreateOD_ZZ_CDD_YZ2().GetModelList("BXH=" + modelZz.BXH);


                                    #region 设置表头
                                    // Header tag sbbheadVO, children 0 to 3.
                                    xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_yzqyfzjgzzshznsxxcdd/sbbheadVO");
                                    xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                    xn.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                    xn.ChildNodes.Item(2).InnerText = inSSQQ;//所属期起
                                    xn.ChildNodes.Item(3).InnerText = inSSQZ1; //所属期止
                                    #endregion
                                    #region 具体数据

                                    // A single form node whose children 0 to 49 are all addressed
                                    // by position.
                                    XmlNode x1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_yzqyfzjgzzshznsxxcdd/zzsybnsrsb_yjnzzsqkForm");

                                    // The form is filled from fixed rows: row 9 gives only sales,
                                    // then rows 7, 6, 5, 4, 2, 1 fill eight fields each. Rows 2
                                    // and 1 list their fields in reverse order. At least 10 saved
                                    // rows are needed.
                                    x1.ChildNodes.Item(0).InnerText = modelglD1[9].XSE.ToString();
                                    // Row 7 fills children 1 to 8 in the order BZ, YDK, XSE, YZL,
                                    // YJSE, CBXSE, SYSL, CBSE.
                                    x1.ChildNodes.Item(1).InnerText = modelglD1[7].BZ.ToString();
                                    x1.ChildNodes.Item(2).InnerText = modelglD1[7].YDK.ToString();
                                    x1.ChildNodes.Item(3).InnerText = modelglD1[7].XSE.ToString();
                                    x1.ChildNodes.Item(4).InnerText = modelglD1[7].YZL.ToString();
                                    x1.ChildNodes.Item(5).InnerText = modelglD1[7].YJSE.ToString();
                                    x1.ChildNodes.Item(6).InnerText = modelglD1[7].CBXSE.ToString();
                                    x1.ChildNodes.Item(7).InnerText = modelglD1[7].SYSL.ToString();
                                    x1.ChildNodes.Item(8).InnerText = modelglD1[7].CBSE.ToString();


                                    // Row 6 repeats the same order in children 9 to 16.
                                    x1.ChildNodes.Item(9).InnerText = modelglD1[6].BZ.ToString();
                                    x1.ChildNodes.Item(10).InnerText = modelglD1[6].YDK.ToString();
                                    x1.ChildNodes.Item(11).InnerText = modelglD1[6].XSE.ToString();
                                    x1.ChildNodes.Item(12).InnerText = modelglD1[6].YZL.ToString();
                                    x1.ChildNodes.Item(13).InnerText = modelglD1[6].YJSE.ToString();
                                    x1.ChildNodes.Item(14).InnerText = modelglD1[6].CBXSE.ToString();
                                    x1.ChildNodes.Item(15).InnerText = modelglD1[6].SYSL.ToString();
                                    x1.ChildNodes.Item(16).InnerText = modelglD1[6].CBSE.ToString();

                                    // Row 5 fills children 17 to 24 in the same order.
                                    x1.ChildNodes.Item(17).InnerText = modelglD1[5].BZ.ToString();
                                    x1.ChildNodes.Item(18).InnerText = modelglD1[5].YDK.ToString();
                                    x1.ChildNodes.Item(19).InnerText = modelglD1[5].XSE.ToString();
                                    x1.ChildNodes.Item(20).InnerText = modelglD1[5].YZL.ToString();
                                    x1.ChildNodes.Item(21).InnerText = modelglD1[5].YJSE.ToString();
                                    x1.ChildNodes.Item(22).InnerText = modelglD1[5].CBXSE.ToString();
                                    x1.ChildNodes.Item(23).InnerText = modelglD1[5].SYSL.ToString();
                                    x1.ChildNodes.Item(24).InnerText = modelglD1[5].CBSE.ToString();


                                    // Row 4 fills children 25 to 32 in the same order.
                                    x1.ChildNodes.Item(25).InnerText = modelglD1[4].BZ.ToString();
                                    x1.ChildNodes.Item(26).InnerText = modelglD1[4].YDK.ToString();
                                    x1.ChildNodes.Item(27).InnerText = modelglD1[4].XSE.ToString();
                                    x1.ChildNodes.Item(28).InnerText = modelglD1[4].YZL.ToString();
                                    x1.ChildNodes.Item(29).InnerText = modelglD1[4].YJSE.ToString();
                                    x1.ChildNodes.Item(30).InnerText = modelglD1[4].CBXSE.ToString();
                                    x1.ChildNodes.Item(31).InnerText = modelglD1[4].SYSL.ToString();
                                    x1.ChildNodes.Item(32).InnerText = modelglD1[4].CBSE.ToString();


                                    // Row 2 fills children 33 to 40 with BZ first and then the
                                    // other seven fields in reverse: CBSE, SYSL, CBXSE, YJSE, YZL,
                                    // YDK, XSE.
                                    x1.ChildNodes.Item(33).InnerText = modelglD1[2].BZ.ToString();
                                    x1.ChildNodes.Item(34).InnerText = modelglD1[2].CBSE.ToString();
                                    x1.ChildNodes.Item(35).InnerText = modelglD1[2].SYSL.ToString();
                                    x1.ChildNodes.Item(36).InnerText = modelglD1[2].CBXSE.ToString();
                                    x1.ChildNodes.Item(37).InnerText = modelglD1[2].YJSE.ToString();
                                    x1.ChildNodes.Item(38).InnerText = modelglD1[2].YZL.ToString();
                                    x1.ChildNodes.Item(39).InnerText = modelglD1[2].YDK.ToString();
                                    x1.ChildNodes.Item(40).InnerText = modelglD1[2].XSE.ToString();

                                    // Row 1 uses the same reversed order in children 41 to 48.
                                    // Rows 0, 3 and 8 are not read by this form.
                                    x1.ChildNodes.Item(41).InnerText = modelglD1[1].BZ.ToString();
                                    x1.ChildNodes.Item(42).InnerText = modelglD1[1].CBSE.ToString();
                                    x1.ChildNodes.Item(43).InnerText = modelglD1[1].SYSL.ToString();
                                    x1.ChildNodes.Item(44).InnerText = modelglD1[1].CBXSE.ToString();
                                    x1.ChildNodes.Item(45).InnerText = modelglD1[1].YJSE.ToString();
                                    x1.ChildNodes.Item(46).InnerText = modelglD1[1].YZL.ToString();
                                    x1.ChildNodes.Item(47).InnerText = modelglD1[1].YDK.ToString();
                                    x1.ChildNodes.Item(48).InnerText = modelglD1[1].XSE.ToString();

                                    // Child 49 takes the tax office code from skr.
                                    x1.ChildNodes.Item(49).InnerText = skr.FxZgswjDm;
                                    XmlNode x2 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_yzqyfzjgzzshznsxxcdd/zzsybnsrsb_qdjxseqkGrid");
                                    // The grid grows to Count - 2 lines; the last saved row is not
                                    // sent.
                                    for (int i = 0; i < modelDX2.Count - 2; i++)
                                    {
                                        // Example: five rows of part 2 give three copies, so a
                                        // one-line template has four lines for rows 0 to 3.
                                        x2.InsertAfter(x2.ChildNodes.Item(0).Clone(), x2.ChildNodes.Item(0));
                                    }
                                    // Rows 0 to Count - 2 are written.
                                    for (int i = 0; i < modelDX2.Count - 1; i++)
                                    {
                                        // Children 0 to 5 take LC, PZZL, JE, JXSE, RZ and BZ.
                                        x2.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = modelDX2[i].LC.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = modelDX2[i].PZZL.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = modelDX2[i].JE.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = modelDX2[i].JXSE.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = modelDX2[i].RZ.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = modelDX2[i].BZ.ToString();
                                    }
                                    #endregion
                                }
                                else
                                {
                                    // Chosen but not saved: the build stops.
                                    throw new Exception("你有选择要申报的报表没有保存！\r\n 邮政企业分支机构增值税汇总纳税信息传递单！");
                                }
                            }
                            else
                            {
                                // Not chosen: the postal transfer sheet node is removed.
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO");
                                xn1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_yzqyfzjgzzshznsxxcdd");
                                xn.RemoveChild(xn1);
                            }
                        }
                        #endregion
                        #region 铁路运输企业分支机构传递单
                        {
                            // Form 7007 reuses the variable name modelZz inside its own block; it
                            // is fetched with skr's taxpayer number.
                            OD_BB_BSY modelZz = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(skr.NSRSBH, 7007, inSSQZ);
                            bool BYXSB7007 = false;
                            // Form 7007, the railway branch transfer sheet, reads the first two
                            // rows of part 1 into one fixed line of 14 fields.
                            BYXSB7007 = new OD_SB_Declare().IfExistsBxxSel(7007, inSSQZ);
                            if (BYXSB7007)
                            {
                                if (modelZz != null)
                                {
                                    // Part 1 feeds the fixed list row and part 2 the certificate
                                    // grid.
                                    List<OD_ZZ_CDD_TL1> modelglD1 = BLLFactory.BLLInstance.CreateOD_ZZ_CDD_TL1().GetModelList("BXH=" + modelZz.BXH);
                                    List<OD_ZZ_CDD_TL2> modelDX2 = BLLFactory.BLLInstance.CreateOD_ZZ_CDD_TL2().GetModelList("BXH=" + modelZz.BXH);

                                    #region 设置表头
                                    // Header tag sbbheadVO, children 0 to 3.
                                    xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_tlysqyfzjgzzshznsxxcdd/sbbheadVO");
                                    xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                    xn.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                    xn.ChildNodes.Item(2).InnerText = inSSQQ;//所属期起
                                    xn.ChildNodes.Item(3).InnerText = inSSQZ1; //所属期止
                                    #endregion
                                    #region 具体数据

                                    // The single list row node under yjnzzsqkGrid, with fourteen
                                    // children.
                                    XmlNode x1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_tlysqyfzjgzzshznsxxcdd/yjnzzsqkGrid/yjnzzskGridlb");

                                    // Row 0 fills children 0 to 6 in the order TLJSJJ, CBSE, SL,
                                    // CBXSE, YJSE, YZL, XSE.
                                    x1.ChildNodes.Item(0).InnerText = modelglD1[0].TLJSJJ.ToString();
                                    x1.ChildNodes.Item(1).InnerText = modelglD1[0].CBSE.ToString();
                                    x1.ChildNodes.Item(2).InnerText = modelglD1[0].SL.ToString();
                                    x1.ChildNodes.Item(3).InnerText = modelglD1[0].CBXSE.ToString();
                                    x1.ChildNodes.Item(4).InnerText = modelglD1[0].YJSE.ToString();
                                    x1.ChildNodes.Item(5).InnerText = modelglD1[0].YZL.ToString();
                                    x1.ChildNodes.Item(6).InnerText = modelglD1[0].XSE.ToString();

                                    // Row 1 fills children 7 to 13 in the same order.
                                    x1.ChildNodes.Item(7).InnerText = modelglD1[1].TLJSJJ.ToString();
                                    x1.ChildNodes.Item(8).InnerText = modelglD1[1].CBSE.ToString();
                                    x1.ChildNodes.Item(9).InnerText = modelglD1[1].SL.ToString();
                                    x1.ChildNodes.Item(10).InnerText = modelglD1[1].CBXSE.ToString();
                                    x1.ChildNodes.Item(11).InnerText = modelglD1[1].YJSE.ToString();
                                    x1.ChildNodes.Item(12).InnerText = modelglD1[1].YZL.ToString();
                                    x1.ChildNodes.Item(13).InnerText = modelglD1[1].XSE.ToString();

                                    XmlNode x2 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_tlysqyfzjgzzshznsxxcdd/qdjxseqkGrid");
                                    for (int i = 0; i < modelDX2.Count - 1; i++)
                                    {
                                        x2.InsertAfter(x2.ChildNodes.Item(0).Clone(), x2.ChildNodes.Item(0));
                                    }
                                    // Every row of part 2 is sent.
                                    for (int i = 0; i < modelDX2.Count; i++)
                                    {
                                        // Children 0 to 4 take FPDM, JE, RZ, JXSE and BZ.
                                        x2.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = modelDX2[i].FPDM.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = modelDX2[i].JE.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = modelDX2[i].RZ.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = modelDX2[i].JXSE.ToString();
                                        x2.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = modelDX2[i].BZ.ToString();
                                    }
                                    #endregion
                                }
                                else
                                {
                                    // Chosen but not saved: the build stops.
                                    throw new Exception("你有选择要申报的报表没有保存！\r\n铁路运输企业分支机构增值税汇总纳税信息传递单！");
                                }
                            }
                            else
                            {
                                // Not chosen: the railway transfer sheet node is removed.
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO");
                                xn1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_tlysqyfzjgzzshznsxxcdd");
                                xn.RemoveChild(xn1);
                            }
                        }
                        #endregion


                        #region 农产品核定扣除增值税进项税额计算表（汇总表） 表
                        {
                            // Form 125, the agricultural deduction summary. Its four field pairs
                            // take rows 3, 2, 1, 0 in that order, so four saved rows are needed.
                            Model.OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 125, inSSQZ);
                            // For form 125, both the record and the selection state are read
                            // before either is used.
                            bool BYXSB125 = new OD_SB_Declare().IfExistsBxxSel(125, inSSQZ);
                            if (BYXSB125)
                            {
                                if (model != null)
                                {
                                    #region 设置表头
                                    // Header tag sbbheadVO, children 0 to 3.
                                    xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_ncphdkczzsjxsejsb/sbbheadVO");
                                    xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                    xn.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                    xn.ChildNodes.Item(2).InnerText = inSSQQ;
                                    xn.ChildNodes.Item(3).InnerText = inSSQZ1;
                                    #endregion
                                    #region 设置表体
                                    // The single list row node of the summary grid.
                                    XmlNode x1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_ncphdkczzsjxsejsb/ncphdkczzsjxsejsbGrid/ncphdkczzsjxsejsbGridlbVO");

                                    // BXH is converted with ToString here, while other sections
                                    // join it into the filter directly; string concatenation calls
                                    // ToString either way, so the filter text is the same.
                                    List<OD_ZZ_Hdkcsbbfj1> modelfj1_all = BLLFactory.BLLInstance.CreateOD_ZZ_Hdkcsbbfj1().GetModelList("BXH=" + model.BXH.ToString());

                                    // Row 3 fills children 0 and 1, row 2 children 2 and 3, row 1
                                    // children 4 and 5, and row 0 children 6 and 7; each pair is
                                    // BZ then DQYXDKNCPZZSJXSE.
                                    x1.ChildNodes.Item(0).InnerText = modelfj1_all[3].BZ.ToString();
                                    x1.ChildNodes.Item(1).InnerText = modelfj1_all[3].DQYXDKNCPZZSJXSE.ToString();

                                    x1.ChildNodes.Item(2).InnerText = modelfj1_all[2].BZ.ToString();
                                    x1.ChildNodes.Item(3).InnerText = modelfj1_all[2].DQYXDKNCPZZSJXSE.ToString();

                                    x1.ChildNodes.Item(4).InnerText = modelfj1_all[1].BZ.ToString();
                                    x1.ChildNodes.Item(5).InnerText = modelfj1_all[1].DQYXDKNCPZZSJXSE.ToString();

                                    x1.ChildNodes.Item(6).InnerText = modelfj1_all[0].BZ.ToString();
                                    x1.ChildNodes.Item(7).InnerText = modelfj1_all[0].DQYXDKNCPZZSJXSE.ToString();
                                    #endregion
                                }
                                else
                                {
                                    // Chosen but not saved: the build stops.
                                    throw new Exception("你有选择要申报的报表没有保存！\r\n附件1农产品核定扣除增值税进项税额计算表（汇总表）！");
                                }
                            }
                            else
                            {
                                // Not chosen: the summary sheet node is removed.
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO");
                                xn1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_ncphdkczzsjxsejsb");
                                xn.RemoveChild(xn1);
                            }
                        }
                        #endregion
                        #region  投入产出法核定农产品增值税进项税额计算表 表
                        {
                            // Form 126 uses the node path hqysqyfzjgcdd under the return and fills
                            // the input-output grid found there. When it is not chosen, that same
                            // node is removed.
                            Model.OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 126, inSSQZ);
                            // Form 126's selection state decides between filling and removal.
                            bool BYXSB126 = new OD_SB_Declare().IfExistsBxxSel(126, inSSQZ);
                            if (BYXSB126)
                            {
                                if (model != null)
                                {
                                    #region 设置表头
                                    // This header path starts with zzssyyybnsr_, so it is a
                                    // different node from the aviation sheet's hqysqyfzjgcdd.
                                    xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hqysqyfzjgcdd/sbbhead");
                                    xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                    xn.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                    xn.ChildNodes.Item(2).InnerText = inSSQQ;
                                    xn.ChildNodes.Item(3).InnerText = inSSQZ1;
                                    #endregion
                                    #region 具体数据
                                    // Input-output grid under the same node.
                                    XmlNode x1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hqysqyfzjgcdd/trccfhdncpzzsjxseGrid");
                                    List<OD_ZZ_Hdkcsbbfj2> modelfj5 = BLLFactory.BLLInstance.CreateOD_ZZ_Hdkcsbbfj2().GetModelList("BXH=" + model.BXH.ToString());
                                    // Count of saved rows rather than template lines; it sets both
                                    // the number of copies and the number of rows sent.
                                    int rowNum = modelfj5.Count;
                                    // The last saved row is not sent. The grid grows by Count - 2
                                    // copies, one for each sent row beyond the first template
                                    // line.
                                    for (int i = 1; i < rowNum - 1; i++)
                                    {
                                        // Example: four rows: i = 1 and 2 insert two copies, so a
                                        // one-line template has three lines for rows 0 to 2.
                                        x1.InsertAfter(x1.ChildNodes.Item(0).Clone(), x1.ChildNodes.Item(0));
                                    }
                                    // Rows 0 to Count - 2 are written, and the last row is held
                                    // back.
                                    for (int i = 0; i < rowNum - 1; i++)
                                    {
                                        // Children 0 to 11 take the twelve fields of the row in
                                        // the order listed.
                                        x1.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = modelfj5[i].LC.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = modelfj5[i].CPMC.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = modelfj5[i].HYNCPMC.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = modelfj5[i].HDDXHSL.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = modelfj5[i].QCKCNCPSL.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = modelfj5[i].QCPJSJ.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = modelfj5[i].DQGJNCPSL.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = modelfj5[i].DQMJ.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = modelfj5[i].PJGMDJ.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = modelfj5[i].DQXSHWSL.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = modelfj5[i].KCL.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = modelfj5[i].DQYXDKNCPJXSE.ToString();
                                    }
                                    #endregion
                                }
                                else
                                {
                                    // Chosen but not saved: the build stops.
                                    throw new Exception("你有选择要申报的报表没有保存！\r\n 附件2投入产出法核定农产品增值税进项税额计算表！");
                                }
                            }
                            else
                            {
                                // Not chosen: the node for form 126 is removed.
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO");
                                xn1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hqysqyfzjgcdd");
                                xn.RemoveChild(xn1);
                            }
                        }
                        #endregion
                        #region  成本法核定农产品增值税进项税额计算表 表
                        {
                            // Form 127 follows the same choose, fill or remove pattern.
                            Model.OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 127, inSSQZ);
                            bool BYXSB127 = new OD_SB_Declare().IfExistsBxxSel(127, inSSQZ);
                            if (BYXSB127)
                            {
                                if (model != null)
                                {
                                    #region 设置表头
                                    // Header tag sbbheadVO, children 0 to 3.
                                    xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_cbfhdccpzzsjxsejsb/sbbheadVO");
                                    xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                    xn.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                    xn.ChildNodes.Item(2).InnerText = inSSQQ;
                                    xn.ChildNodes.Item(3).InnerText = inSSQZ1;
                                    #endregion
                                    #region 具体数据
                                    // Cost method grid.
                                    XmlNode x1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_cbfhdccpzzsjxsejsb/zzsybnsrsb_cbfhdccpzzsjxsejsbbwGrid");
                                    List<OD_ZZ_Hdkcsbbfj3> modelfj6 = BLLFactory.BLLInstance.CreateOD_ZZ_Hdkcsbbfj3().GetModelList("BXH=" + model.BXH.ToString());
                                    int rowNum = modelfj6.Count;
                                    // Same growth rule: Count - 2 copies, and the last row is not
                                    // sent.
                                    for (int i = 1; i < rowNum - 1; i++)
                                    {
                                        x1.InsertAfter(x1.ChildNodes.Item(0).Clone(), x1.ChildNodes.Item(0));
                                    }
                                    // In this grid the columns are written in reverse order: line
                                    // number in child 5 down to the deductible tax in child 0.
                                    for (int i = 0; i < rowNum - 1; i++)
                                    {
                                        x1.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = modelfj6[i].LC.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = modelfj6[i].CPMC.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = modelfj6[i].KCL.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = modelfj6[i].DQZYYWCB.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = modelfj6[i].NCPHYL.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = modelfj6[i].DQYXDLNCPJXSE.ToString();
                                    }
                                    #endregion
                                }
                                else
                                {
                                    // Chosen but not saved: the build stops.
                                    throw new Exception("你有选择要申报的报表没有保存！\r\n附件3成本法核定农产品增值税进项税额计算表！");
                                }
                            }
                            else
                            {
                                // Not chosen: the cost method sheet node is removed.
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO");
                                xn1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzsybnsrsb_cbfhdccpzzsjxsejsb");
                                xn.RemoveChild(xn1);
                            }
                        }
                        #endregion
                        #region 购进农产品直接销售核定农产品增值税进项税额计算表 表
                        {
                            // Form 128 follows the same pattern.
                            Model.OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 128, inSSQZ);
                            bool BYXSB128 = new OD_SB_Declare().IfExistsBxxSel(128, inSSQZ);
                            if (BYXSB128)
                            {
                                if (model != null)
                                {
                                    #region 设置表头
                                    // Header children 0 to 3 only.
                                    xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_gjncpzjxshdncpzzsjxsejsb/sbbhead");
                                    xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                    xn.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                    xn.ChildNodes.Item(2).InnerText = inSSQQ;
                                    xn.ChildNodes.Item(3).InnerText = inSSQZ1;
                                    #endregion
                                    #region 具体数据
                                    // Direct sales grid.
                                    XmlNode x1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_gjncpzjxshdncpzzsjxsejsb/gjncpzjxshdncpzzsjxseGrid");
                                    List<OD_ZZ_Hdkcsbbfj4> modelfj7 = BLLFactory.BLLInstance.CreateOD_ZZ_Hdkcsbbfj4().GetModelList("BXH=" + model.BXH.ToString());
                                    int rowNum = modelfj7.Count;
                                    // Example: three rows give one copy, so a one-line template
                                    // holds rows 0 and 1.
                                    for (int i = 1; i < rowNum - 1; i++)
                                    {
                                        x1.InsertAfter(x1.ChildNodes.Item(0).Clone(), x1.ChildNodes.Item(0));
                                    }
                                    for (int i = 0; i < rowNum - 1; i++)
                                    {
                                        // Children 0 to 12 take thirteen fields of the row in the
                                        // order listed.
                                        x1.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = modelfj7[i].LC.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = modelfj7[i].CPMC.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = modelfj7[i].DQXSNCPSL.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = modelfj7[i].SHSL.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = modelfj7[i].NCPGJSL.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = modelfj7[i].SHL.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = modelfj7[i].QCKCNCPSL.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = modelfj7[i].QCPJMJ.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = modelfj7[i].DQGJNCPSL.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = modelfj7[i].DQMJ.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = modelfj7[i].NCPPJGMDJ.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = modelfj7[i].KCL.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(12).InnerText = modelfj7[i].DQYXDKNCPJXSE.ToString();
                                    }
                                    #endregion
                                }
                                else
                                {
                                    // Chosen but not saved: the build stops.
                                    throw new Exception("你有选择要申报的报表没有保存！\r\n 附件4购进农产品直接销售核定农产品增值税进项税额计算表！");
                                }
                            }
                            else
                            {
                                // Not chosen: the direct sales sheet node is removed.
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO");
                                xn1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_gjncpzjxshdncpzzsjxsejsb");
                                xn.RemoveChild(xn1);
                            }
                        }
                        #endregion
                        #region 购进农产品用于生产经营且不构成货物实体核定农产品增值税进项税额计算表 表
                        {
                            // Form 129 follows the same pattern.
                            Model.OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 129, inSSQZ);
                            bool BYXSB129 = new OD_SB_Declare().IfExistsBxxSel(129, inSSQZ);
                            if (BYXSB129)
                            {
                                if (model != null)
                                {
                                    #region 设置表头
                                    // Header children 0 to 3 only.
                                    xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_gjncpyyscjyqbgchwsthdncpzzsjxsejsb/sbbhead");
                                    xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                    xn.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                    xn.ChildNodes.Item(2).InnerText = inSSQQ;
                                    xn.ChildNodes.Item(3).InnerText = inSSQZ1;
                                    #endregion
                                    #region 具体数据
                                    // Production use grid.
                                    XmlNode x1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_gjncpyyscjyqbgchwsthdncpzzsjxsejsb/gjncpyyscjyqbgchwsthdncpzzsjxsejsbGrid");
                                    List<OD_ZZ_Hdkcsbbfj5> modelfj8 = BLLFactory.BLLInstance.CreateOD_ZZ_Hdkcsbbfj5().GetModelList("BXH=" + model.BXH.ToString());
                                    int rowNum = modelfj8.Count;
                                    for (int i = 1; i < rowNum - 1; i++)
                                    {
                                        x1.InsertAfter(x1.ChildNodes.Item(0).Clone(), x1.ChildNodes.Item(0));
                                    }
                                    for (int i = 0; i < rowNum - 1; i++)
                                    {
                                        // Children 0 to 10 take eleven fields of the row in the
                                        // order listed.
                                        x1.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = modelfj8[i].LC.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = modelfj8[i].CPMC.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = modelfj8[i].HYNCPMC.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = modelfj8[i].DQHYNCPSL.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = modelfj8[i].QCKCNCPSL.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = modelfj8[i].QCPJMJ.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = modelfj8[i].DQGJNCPSL.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = modelfj8[i].DQMJ.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = modelfj8[i].NCPPJGMDJ.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = modelfj8[i].KCL.ToString();
                                        x1.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = modelfj8[i].DQYXDKNCPJXSE.ToString();
                                    }
                                    #endregion
                                }
                                else
                                {
                                    // Chosen but not saved: the build stops.
                                    throw new Exception("你有选择要申报的报表没有保存！\r\n 附件5购进农产品用于生产经营且不构成货物实体核定农产品增值税进项税额计算表！");
                                }
                            }
                            else
                            {
                                // Not chosen: the production use sheet node is removed.
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO");
                                xn1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_gjncpyyscjyqbgchwsthdncpzzsjxsejsb");
                                xn.RemoveChild(xn1);
                            }
                        }
                        #endregion
                        #region 汇总纳税企业增值税分配表
                        {
                            // Form 118 is the allocation sheet for consolidated filers.
                            Model.OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 118, inSSQZ);

                          
                            //判断增值税分配表是否已生成(存在)
                            bool BYXSB10 = false;
                            // Form 118, the allocation sheet for consolidated filers, must be
                            // saved when it is chosen.
                            BYXSB10 = new OD_SB_Declare().IfExistsBxxSel(118, inSSQZ);
                            // Selection decides between filling the sheet and clearing its
                            // children.
                            if (BYXSB10)
                            {
                                if (model != null)
                                {

                                    #region 设置表头
                                    // Header children 0 to 3 only.
                                    xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqyzzsfpb/sbbhead");
                                    xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                    xn.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                    xn.ChildNodes.Item(2).InnerText = inSSQQ;
                                    xn.ChildNodes.Item(3).InnerText = inSSQZ1;

                                    // slxx node with three children written below.
                                    xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqyzzsfpb/slxx");
                                    // Child 0 gets ZGSWRY_DM, child 1 the tax office code and
                                    // child 2 today's date.
                                    xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.ZGSWRY_DM;
                                    xn.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.FxZgswjDm;
                                    xn.ChildNodes.Item(2).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");

                                    #endregion

                                    #region 设置表体
                                    // Form node of the allocation sheet.
                                    xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqyzzsfpb/hznsqyzzsfpbForm");
                                    // Part 1 rows; only row 0 is read.
                                    List<OD_ZZ_Hznsqyfpb1> lft1 = BLLFactory.BLLInstance.CreateOD_ZZ_Hznsqyfpb1().GetModelList("BXH=" + model.BXH.ToString());
                                    // The header fields of the form come from the company record;
                                    // the amounts come from the first row of part 1. Children 9,
                                    // 14 and 19 are skipped and keep their template values.
                                    xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRMC;
                                    // Children 1 to 5 also come from the company record and are
                                    // written as they are, without ToString.
                                    xn.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.FxFddbrhfzrhyzxm;
                                    xn.ChildNodes.Item(2).InnerText = PublicInfo.Sys_Comp.YYDZ;
                                    xn.ChildNodes.Item(3).InnerText = PublicInfo.Sys_Comp.KHYH;
                                    xn.ChildNodes.Item(4).InnerText = PublicInfo.Sys_Comp.KHZH;
                                    xn.ChildNodes.Item(5).InnerText = PublicInfo.Sys_Comp.FxScjydlxdh;
                                    // From child 6 on, the values come from row 0 of part 1, so
                                    // part 1 must have a row.
                                    xn.ChildNodes.Item(6).InnerText = lft1[0].ZJGNSRSBH.ToString();
                                    xn.ChildNodes.Item(7).InnerText = lft1[0].YBTSE.ToString();
                                    xn.ChildNodes.Item(8).InnerText = lft1[0].ZFJGXSE.ToString();
                                    xn.ChildNodes.Item(10).InnerText = lft1[0].ZJGYBHWJLWXSSR.ToString();
                                    xn.ChildNodes.Item(11).InnerText = lft1[0].ZJGYBHWJLWJZJTXSSR.ToString();
                                    xn.ChildNodes.Item(12).InnerText = lft1[0].ZJGYSFWXSSR.ToString();
                                    xn.ChildNodes.Item(13).InnerText = lft1[0].ZJGYSFWJZJTXSSR.ToString();
                                    // Children 15 to 18 take the four FPBL fields of row 0.
                                    xn.ChildNodes.Item(15).InnerText = lft1[0].ZJGYBHWJLWFPBL.ToString();
                                    xn.ChildNodes.Item(16).InnerText = lft1[0].ZJGYBHWJLWJZJTFPBL.ToString();
                                    xn.ChildNodes.Item(17).InnerText = lft1[0].ZJGYSFWFPBL.ToString();
                                    xn.ChildNodes.Item(18).InnerText = lft1[0].ZJGYSFWJZJTFPBL.ToString();
                                    // Children 20 to 23 take the four FPSE fields of row 0.
                                    xn.ChildNodes.Item(20).InnerText = lft1[0].ZJGYBHWJLWFPSE.ToString();
                                    xn.ChildNodes.Item(21).InnerText = lft1[0].ZJGYBHWJLWJZJTFPSE.ToString();
                                    xn.ChildNodes.Item(22).InnerText = lft1[0].ZJGYSFWFPSE.ToString();
                                    xn.ChildNodes.Item(23).InnerText = lft1[0].ZJGYSFWJZJTFPSE.ToString();
                                    xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqyzzsfpb/hznsqyzzsfpbGrid");
                                    xn2 = null;
                                    xn3 = null;
                                    // Part 2 rows for the grid; the loops below derive their
                                    // bounds from zzsfpb2.Count.
                                    List<OD_ZZ_Hznsqyfpb2> zzsfpb2 = BLLFactory.BLLInstance.CreateOD_ZZ_Hznsqyfpb2().GetModelList("BXH=" + model.BXH.ToString());
                                    // xn3 is the sheet node, and the grid is reached as its child
                                    // 1.
                                    xn3 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqyzzsfpb");
                                    xn2 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqyzzsfpb/hznsqyzzsfpbGrid");
                                    int rowNum = zzsfpb2.Count;
                                    // The grid is child 1 of the sheet node. Copies of its first
                                    // line are inserted before it, giving Count - 1 lines, and the
                                    // last saved row is not sent.
                                    for (int i = 1; i < zzsfpb2.Count - 1; i++)
                                    {
                                        xn4 = xn3.ChildNodes.Item(1);
                                        // Copies of the grid's first line are inserted in front of
                                        // it. Example: four rows: i = 1 and 2 make two copies, so
                                        // a one-line grid has three lines.
                                        xn3.ChildNodes.Item(1).InsertBefore(xn3.ChildNodes.Item(1).ChildNodes.Item(0).Clone(), xn3.ChildNodes.Item(1).ChildNodes.Item(0));
                                    }
                                    // Row i - 1 goes to line i - 1, so rows 0 to Count - 2 are
                                    // sent.
                                    for (int i = 1; i < zzsfpb2.Count; i++)
                                    {
                                        // Children 0 and 1 take FZJGNSRSBH and FZJGMC, and child 2
                                        // is skipped.
                                        xn3.ChildNodes.Item(1).ChildNodes.Item(i - 1).ChildNodes.Item(0).InnerText = zzsfpb2[i - 1].FZJGNSRSBH.ToString();
                                        xn3.ChildNodes.Item(1).ChildNodes.Item(i - 1).ChildNodes.Item(1).InnerText = zzsfpb2[i - 1].FZJGMC.ToString();
                                        xn3.ChildNodes.Item(1).ChildNodes.Item(i - 1).ChildNodes.Item(3).InnerText = zzsfpb2[i - 1].FZJGYBHWJLWXSSR.ToString();
                                        xn3.ChildNodes.Item(1).ChildNodes.Item(i - 1).ChildNodes.Item(4).InnerText = zzsfpb2[i - 1].FZJGYBHWJLWJZJTXSSR.ToString();
                                        xn3.ChildNodes.Item(1).ChildNodes.Item(i - 1).ChildNodes.Item(5).InnerText = zzsfpb2[i - 1].FZJGYSFWXSSR.ToString();
                                        xn3.ChildNodes.Item(1).ChildNodes.Item(i - 1).ChildNodes.Item(6).InnerText = zzsfpb2[i - 1].FZJGYSFWJZJTXSSR.ToString();
                                        // Children 7 and 12 are also skipped; children 3 to 6, 8
                                        // to 11 and 13 to 16 take the rest of the row.
                                        xn3.ChildNodes.Item(1).ChildNodes.Item(i - 1).ChildNodes.Item(8).InnerText = zzsfpb2[i - 1].FZJGYBHWJLWFPBL.ToString();
                                        xn3.ChildNodes.Item(1).ChildNodes.Item(i - 1).ChildNodes.Item(9).InnerText = zzsfpb2[i - 1].FZJGYBHWJLWJZJTFPBL.ToString();
                                        xn3.ChildNodes.Item(1).ChildNodes.Item(i - 1).ChildNodes.Item(10).InnerText = zzsfpb2[i - 1].FZJGYSFWFPBL.ToString();
                                        xn3.ChildNodes.Item(1).ChildNodes.Item(i - 1).ChildNodes.Item(11).InnerText = zzsfpb2[i - 1].FZJGYSFWJZJTFPBL.ToString();
                                        xn3.ChildNodes.Item(1).ChildNodes.Item(i - 1).ChildNodes.Item(13).InnerText = zzsfpb2[i - 1].FZJGYBHWJLWFPSE.ToString();
                                        xn3.ChildNodes.Item(1).ChildNodes.Item(i - 1).ChildNodes.Item(14).InnerText = zzsfpb2[i - 1].FZJGYBHWJLWJZJTFPSE.ToString();
                                        xn3.ChildNodes.Item(1).ChildNodes.Item(i - 1).ChildNodes.Item(15).InnerText = zzsfpb2[i - 1].FZJGYSFWFPSE.ToString();
                                        xn3.ChildNodes.Item(1).ChildNodes.Item(i - 1).ChildNodes.Item(16).InnerText = zzsfpb2[i - 1].FZJGYSFWJZJTFPSE.ToString();
                                    }
                                    #endregion
                                }
                                else
                                {
                                    // Chosen but not saved: the build stops.
                                    throw new Exception("你有选择要申报的报表没有保存！\r\n汇总纳税企业增值税分配表！");
                                }
                            }
                            else
                            {
                                // When the sheet is not chosen, its four children are removed one
                                // by one and the empty sheet node stays in the message.
                                xn = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqyzzsfpb");
                                // Every child is looked up by its own path before any removal, so
                                // removing one does not affect finding the others.
                                xn1 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqyzzsfpb/sbbhead");
                                xn2 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqyzzsfpb/hznsqyzzsfpbGrid");
                                xn3 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqyzzsfpb/hznsqyzzsfpbForm");
                                xn4 = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_hznsqyzzsfpb/slxx");
                                xn.RemoveChild(xn1);
                                xn.RemoveChild(xn2);
                                xn.RemoveChild(xn3);
                                xn.RemoveChild(xn4);
                            }
                        }
                        #endregion

                        #endregion

                        // As in the small-scale case, the same template document is passed twice,
                        // and the package path is added once.
                        WriteSBFS(xd);
                        // WriteSBFS is called twice here with no change to xd between the calls,
                        // and both calls come before the package path is built.
                        WriteSBFS(xd);

                        // Same package path form as in the small-scale branch.
                        qlys = curPath + @"\" + Report_CRC_Control_Name.OD_ZZ_ReportName;
                        zippath.Add(qlys);

                        // XmlDocument.InnerXml gives the markup of all the document's children, so
                        // the result includes the root element and any XML declaration the
                        // template has.
                        return xd.InnerXml;
                    }
                #endregion
                // Only taxpayer types 1 and 2 produce a message; any other type returns an empty
                // string.
                default:
                    // No template is loaded and no exception is raised for other taxpayer types.
                    return string.Empty;
            }
        }
    }
}
