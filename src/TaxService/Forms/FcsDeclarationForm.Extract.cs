/*
 * Handles the extract toolbar action for the property-tax form. It runs when the active sheet's
 * Tag is 21001002 or 21003001 and no matching declaration exists yet for the period: it trims the
 * sheet rows, fills a request template with the registration number and period, submits it
 * compressed through DsSoap and parses the XML that comes back. Nodes from dqCjjzFcsyjskGridlb and
 * dqCzjzFcsyjskGridlb are matched to a fybh in fyxxGridlb, summed per run of equal fyxxuuid, and
 * stored as cj and cz rows with a TS_DSSBB_MAIN record under the BXH of a TS_BB_BSY header for
 * 21001002. The same nodes' reduction slots become 21003001 rows under a second header, and those
 * rows are then read back and merged; CountNodesWithHouse supplies the count that the grouping
 * loops use to spot their last node. Finally the 21001002 sheet is reloaded, and cells on the
 * active sheet are locked, filled or cleared according to the SxParm flags, IsSmallTaxpayerFlag
 * and TaxpayerCategoryCode.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Public;
using FarPoint.Win.Spread;
using System.Xml;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win;
using FarPoint.Excel;
using Ionic.Zip;
using Pelbevio.eTax.Common.Interface;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_FCS : Form, IFormState, ITS_SB_DeclareState
    {
        #region 事件
        /// <summary>
        /// 提取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            // Cell (7,3) gets a fresh multi-option cell type before anything else runs. Its Value
            // is read later, when the 21001002 main record is built, and its Locked state is set
            // again at the end of the method.
            fpSpread1.ActiveSheet.Cells[7, 3].CellType = InitMultiOptionCellType();
            // Extraction runs only for these two sheet tags; for any other tag the click does
            // nothing. The Tag must hold integer text, because Int32.Parse throws on anything else
            // and this check sits outside the try block.
            if (Int32.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 21001002 || Int32.Parse(fpSpread1.ActiveSheet.Tag.ToString()) == 21003001)
            {

                // Without a current company there is no registration number to query or send, so
                // the click ends silently with no message.
                if (PublicInfo.Sys_Comp == null) { return; }
                ITS_SB_SBXX its_sb_sb = BLLFactory.BLLInstance.CreateTS_SB_SBXX();
                // The filter is built from the company's FxDjxh, the form field strSQ and SZLB
                // 10110. Any returned row counts as an earlier declaration for the period.
                IList<DeclarationInfo> listM = its_sb_sb.GetModelList("djxh = '" + PublicInfo.Sys_Comp.FxDjxh + "' and SSSQ = '" + strSQ + "'  and SZLB = 10110 ");
                if (listM.Count > 0)
                {
                    MessageEx.ShowWarnMsg("系统提示", "已经申报过，不能重复提取！");
                    // Disabling the button keeps the user from retrying extraction for a period
                    // that already has a declaration; the method returns before any row trimming
                    // or service call.
                    tsbExtract.Enabled = false;
                    return;
                }
                XmlDocument xmlDoc = new XmlDocument();
                // Clearing XmlResolver stops the response parser from resolving external DTDs or
                // entities referenced by the returned text.
                xmlDoc.XmlResolver = null;
                if (PublicInfo.Sys_Comp == null) { return; }


                // sheet_520601 falls back to a new empty SheetView when no sheet carries Tag
                // 21001002. It is handed to LoadFCS21001002 after extraction, whichever path the
                // try block took.
                FarPoint.Win.Spread.SheetView sheet_520601 = new FarPoint.Win.Spread.SheetView();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // There is no break, so if several sheets carry Tag 21001002 the last one in
                    // the collection is the one reloaded.
                    if (Int32.Parse(fpSpread1.Sheets[i].Tag.ToString()) == 21001002)
                    {
                        sheet_520601 = fpSpread1.Sheets[i];
                    }
                }
                // PhStartKey and PhEndKey are set only when both flags are "Y". They are read
                // again only in the same flagged branch at the end, where TaxpayerCategoryCode
                // "08" passes them to CalculateSubsidyByPeriod.
                if (SxParm.cs_sf_xgm == "Y" && IsSmallTaxpayerFlag == "Y")
                {
                    get_ph_sj();
                    // The key keeps characters 0–3 and 5–6 of the date text, so a string shaped
                    // yyyy-MM-… becomes yyyyMM. It assumes a separator at index 4 and at least
                    // seven characters, or Substring throws.
                    PhStartKey = PhStartDate.ToString().Substring(0, 4) + PhStartDate.ToString().Substring(5, 2);
                    PhEndKey = PhEndDate.ToString().Substring(0, 4) + PhEndDate.ToString().Substring(5, 2);
                }
                // Any cell still being edited is committed first, so the row counts and cell
                // values read below include the user's pending input.
                fpSpread1.StopCellEditing();
                // FindLeaseSectionRow runs before cj_count is first read here, and it runs again
                // after each RemoveRows call before cj_count is used once more.
                FindLeaseSectionRow();
                // Trimming happens only on sheets with more than 22 rows; a sheet of 22 rows or
                // fewer keeps its layout as it is.
                if (fpSpread1.ActiveSheet.RowCount > 22)
                {

                    if (cj_count - 11 > 0)
                    {
                        // Rows are removed starting at row 11. For example, with cj_count 20 the
                        // call removes 20 − 13 = 7 rows, from row 11 through row 17.
                        fpSpread1.ActiveSheet.RemoveRows(11, cj_count - 13);
                    }
                    FindLeaseSectionRow();
                    // The tail after cj_count is trimmed only when more than 9 rows follow it. For
                    // example, RowCount 30 and cj_count 12 give 18 > 9.
                    if (fpSpread1.ActiveSheet.RowCount - cj_count > 9)
                    {
                        if (fpSpread1.ActiveSheet.RowCount > 22)
                        {
                            FindLeaseSectionRow();
                            // Rows are removed from cj_count + 3 so that RowCount ends at 22. With
                            // RowCount 30 and cj_count 12, 8 rows go from row 15, leaving 22 rows.
                            fpSpread1.ActiveSheet.RemoveRows(cj_count + 3, fpSpread1.ActiveSheet.RowCount - 22);

                        }
                    }
                }

                #region
                // The request is built from a template file shipped under the application folder.
                // A missing file throws into the catch below, which reports that the extraction
                // failed.
                string gistrSjdz = System.Windows.Forms.Application.StartupPath + string.Format("\\TaxService\\SBMB\\TaxMLBw_HXZG_SB_FCSCSH.xml");
                try
                {
                    XmlDocument xmlDocToSend = new XmlDocument();
                    // Load reads the template from disk on each click, so changes to the XML file
                    // take effect without a restart.
                    xmlDocToSend.Load(gistrSjdz);
                    XmlNode x = SBBW_XmlOpr.GetNodeByPath(xmlDocToSend, "taxML");
                    // The three children of taxML are filled by position, not by name, so the
                    // template must keep the registration number, start date and end date as its
                    // first three child nodes in that order.
                    x.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh;
                    // periodStart is assumed to be eight characters in yyyyMMdd form and is
                    // rewritten as yyyy-MM-dd. A shorter string makes Substring throw into the
                    // catch below. periodEnd is handled the same way on the next line.
                    x.ChildNodes.Item(1).InnerText = periodStart.Substring(0, 4) + "-" + periodStart.Substring(4, 2) + "-" + periodStart.Substring(6, 2);
                    x.ChildNodes.Item(2).InnerText = periodEnd.Substring(0, 4) + "-" + periodEnd.Substring(4, 2) + "-" + periodEnd.Substring(6, 2);
                    string strXml = xmlDocToSend.InnerXml;

                    String msg_t = DsParm.GetTranSeq("TDCH");
                    // The request text is compressed by SB_CompressStr before submission. res.Flag
                    // reports success, and res.Value carries either the response XML or the error
                    // text shown in the else branch.
                    DsResult res = new DsSoap().Submit_Request("SJJZ.SB.QUERYFCSCJCZSBXX.Commom", SB_CompressStr.Compress(strXml));

                    if (res.Flag)
                    {
                        String gs_cjjzFcsyjskMx = String.Empty;
                        try
                        {
                            // A response that is not well-formed XML fails here. The inner catch
                            // warns, logs and returns, which also skips LoadFCS21001002 and the
                            // cell locking at the end of the method.
                            xmlDoc.LoadXml(res.Value);
                            // A copy of each parsed response is written to FCS.XML in the startup
                            // folder, replacing the copy from the previous extraction.
                            xmlDoc.Save(Application.StartupPath + "\\FCS.XML");
                        }
                        catch (Exception ex)
                        {
                            MessageEx.ShowWarnMsg("提取房产税源信息失败 错误信息：局端返回报文格式错误");
                            Log.Error("加载房产税源返回报文异常", ex);
                            return;
                        }
                        #region 解析返回数据
                        // These locals are shared by all four building loops and the merge pass.
                        // Several are reused as scratch values, which is why the totals and keys
                        // are reset before the cz loop and some values carry over into the merge
                        // pass.
                        decimal o_ybse_all = 0.00M, o_yjse_all = 0.00M, o_jmse_all = 0.00M, o_ynse_all = 0.00M;
                        decimal fwckzl = 0.00M, fcydjzje = 0.00M;
                        string fwbh = string.Empty;
                        decimal str_yhlxfcyz = 0.00M, str_jmsXz = 0.00M;
                        string str_yhlx = "", str_yhlxmc = "", str_yhlxfc = "", gs_yhlx1 = "", gs_yhlx = "";
                        decimal jsbl = 0.00M;
                        string str_sqz = "";
                        decimal sl = 0.000M, o_czwyz = 0.00M, o_ybse = 0.00M, o_yjse = 0.00M, o_fcyz = 0.00M, o_jmse = 0.00M;
                        string FWBH = "";
                        decimal o_ynse = 0.00M;
                        string str_sqq = "";
                        decimal o_jsyj = 0.00M, o_sbsr = 0.00M, o_sbsr_all = 0.00M;
                        int gs_lc = 0, gs_mxlc = 0, gs_jmlc = 0, gs_hblc = 0, ls_count_cj = 0, ls_count_cz = 0;
                        decimal o_jmmj1 = 0.00M, o_jmmj2 = 0.00M, o_jmmj3 = 0.00M;
                        string o_ssjmxzdm1 = string.Empty, o_ssjmxzdm2 = string.Empty, o_ssjmxzdm3 = string.Empty, o_jmsxmmc1 = string.Empty, o_jmsxmmc2 = string.Empty, o_jmsxmmc3 = string.Empty;
                        decimal o_yjmsje1 = 0.00M, o_yjmsje2 = 0.00M, o_yjmsje3 = 0.00M;
                        XmlElement root = (XmlElement)xmlDoc.DocumentElement;
                        // GetElementsByTagName searches all descendants, so these lists hold every
                        // matching node wherever it sits under the root.
                        XmlNodeList nodeList_fqFcsyjskxx = root.GetElementsByTagName("dqCjjzFcsyjskGridlb");
                        XmlNodeList nodeList_fqcFcsyjskxx = root.GetElementsByTagName("dqCzjzFcsyjskGridlb");
                        // The method stops only when both detail lists are empty. If either list
                        // has nodes, extraction goes ahead, and the empty list simply yields no
                        // rows.
                        if (nodeList_fqFcsyjskxx.Count <= 0 && nodeList_fqcFcsyjskxx.Count <= 0) { MessageEx.ShowWarnMsg("没有该用户的税源信息或者该户税源当期已申报！"); return; }


                        string FYXXUUID = string.Empty, xzqhszDm = string.Empty;
                        // The TS_BB_BSY header for 21001002 and strSQ supplies the BXH that every
                        // cj, cz and main row below is stored under, so it must exist before any
                        // child row is built.
                        TS_BB_BSY Model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21001002, strSQ);
                        if (Model == null)
                        {

                            // bsyModel sets no BXH, so after Add the row is read back and Model
                            // takes its BXH from the stored record.
                            TS_BB_BSY bsyModel = new TS_BB_BSY
                            {
                                NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                                BDH = 21001002,
                                SSSQ = strSQ,
                                LRSJ = DateTime.Now,
                                QSSJ = string.Empty,
                                JZSJ = string.Empty,
                                DJXH = PublicInfo.Sys_Comp.G3_djxh //预存登记序号
                            };
                            BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(bsyModel);
                            Model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21001002, strSQ);
                        }

                        // Update runs whether the header was found or just created.
                        BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(Model);
                        #region 建表
                        List<TS_FCS_21001002_cj> cjModels = new List<TS_FCS_21001002_cj>();
                        // The list is fetched again rather than reusing nodeList_fqFcsyjskxx; both
                        // calls use the same tag on the same root, so they cover the same nodes.
                        XmlNodeList nodeList_fqFcsyjskxx_2 = root.GetElementsByTagName("dqCjjzFcsyjskGridlb");
                        // ls_count_cj counts the nodes whose UUID is found in fyxxGridlb, as gs_lc
                        // does. It is compared with gs_lc to detect the last node.
                        ls_count_cj = CountNodesWithHouse(nodeList_fqFcsyjskxx_2, root);
                        // Each pass reads one detail node. Runs of adjacent nodes with the same
                        // fyxxuuid are summed into one cj row, and gs_mxlc numbers the rows in the
                        // order they are written.
                        foreach (XmlNode node in nodeList_fqFcsyjskxx_2)
                        {
                            XmlNodeList xn_jsbl = ((XmlElement)node).GetElementsByTagName("jsbl");
                            XmlNodeList xn_skssqz = ((XmlElement)node).GetElementsByTagName("skssqz");
                            XmlNodeList xn_sl1 = ((XmlElement)node).GetElementsByTagName("sl1");
                            XmlNodeList xn_fyxxuuid = ((XmlElement)node).GetElementsByTagName("fyxxuuid");
                            XmlNodeList xn_czwyz = ((XmlElement)node).GetElementsByTagName("czwyz");
                            XmlNodeList xn_ssjmxzdm1 = ((XmlElement)node).GetElementsByTagName("ssjmxzdm1");
                            XmlNodeList xn_ybtse = ((XmlElement)node).GetElementsByTagName("ybtse");
                            XmlNodeList xn_yjse = ((XmlElement)node).GetElementsByTagName("yjse");
                            XmlNodeList xn_fcyz = ((XmlElement)node).GetElementsByTagName("fcyz");
                            XmlNodeList xn_jmse = ((XmlElement)node).GetElementsByTagName("jmse");
                            XmlNodeList xn_ynse = ((XmlElement)node).GetElementsByTagName("ynse");
                            XmlNodeList xn_skssqq = ((XmlElement)node).GetElementsByTagName("skssqq");
                            XmlNodeList xn_jsyj = ((XmlElement)node).GetElementsByTagName("jsyj");

                            // Nodes without exactly one fyxxuuid child are skipped outright and
                            // leave xzqhszDm unchanged. Nodes that have one must also carry every
                            // tag read below; a missing tag gives a null entry, and its InnerText
                            // throws into the outer catch.
                            if (xn_fyxxuuid.Count == 1)
                            {
                                jsbl = TS_DataConvert.GetDecimalFromCellText(xn_jsbl[0].InnerText);
                                str_sqz = xn_skssqz[0].InnerText;
                                sl = TS_DataConvert.GetDecimalFromCellText(xn_sl1[0].InnerText);
                                FYXXUUID = xn_fyxxuuid[0].InnerText;
                                o_czwyz = TS_DataConvert.GetDecimalFromCellText(xn_czwyz[0].InnerText);
                                o_ybse = TS_DataConvert.GetDecimalFromCellText(xn_ybtse[0].InnerText);
                                o_yjse = TS_DataConvert.GetDecimalFromCellText(xn_yjse[0].InnerText);
                                o_fcyz = TS_DataConvert.GetDecimalFromCellText(xn_fcyz[0].InnerText);
                                o_jmse = TS_DataConvert.GetDecimalFromCellText(xn_jmse[0].InnerText);
                                o_ynse = TS_DataConvert.GetDecimalFromCellText(xn_ynse[0].InnerText);
                                str_sqq = xn_skssqq[0].InnerText;
                                o_jsyj = TS_DataConvert.GetDecimalFromCellText(xn_jsyj[0].InnerText);
                                gs_yhlx = xn_ssjmxzdm1[0].InnerText;
                                FWBH = "";
                                // fyxxGridlb is scanned linearly for each node, and the first
                                // entry whose single fyxxuuid equals the node's UUID supplies
                                // FWBH.
                                XmlNodeList fyxxList = root.GetElementsByTagName("fyxxGridlb");
                                foreach (XmlNode fyxxNode in fyxxList)
                                {
                                    XmlNodeList xn_fyxxuuid_fyxx = ((XmlElement)fyxxNode).GetElementsByTagName("fyxxuuid");
                                    XmlNodeList xn_fybh = ((XmlElement)fyxxNode).GetElementsByTagName("fybh");
                                    if (xn_fyxxuuid_fyxx.Count == 1)
                                    {
                                        string tempFyxxuuid = xn_fyxxuuid_fyxx[0].InnerText;
                                        if (FYXXUUID == tempFyxxuuid)
                                        {
                                            FWBH = xn_fybh[0].InnerText;
                                            break;
                                        }
                                    }
                                }
                                // A detail node whose UUID has no match in fyxxGridlb is skipped
                                // before gs_lc is incremented, so it neither joins a group nor
                                // counts toward the final-node test. FWBH is cleared before each
                                // lookup, so a miss does not keep the previous house
                                // number.
                                if (FWBH == "")
                                {
                                    continue;
                                }
                                // gs_lc counts only nodes that found a house number, matching the
                                // count CountNodesWithHouse gave ls_count_cj, so gs_lc equals
                                // ls_count_cj exactly on the last such node.
                                gs_lc++;
                                // xzqhszDm holds the UUID of the previous counted node, so only
                                // adjacent nodes with equal UUIDs share a group. For UUIDs A, A,
                                // B: node 1 opens A, node 2 adds to A, node 3 writes A as lc 1,
                                // then opens B and writes it as lc 2 because it is the last node.
                                if (xzqhszDm == FYXXUUID || gs_lc == 1)
                                {
                                    o_ybse_all += o_ybse;
                                    o_yjse_all += o_yjse;
                                    o_jmse_all += o_jmse;
                                    o_ynse_all += o_ynse;
                                    // Within a group the taxes are summed, but czwyz, fcyz and the
                                    // house number come from the last node read for that group.
                                    fwckzl = o_czwyz;
                                    fcydjzje = o_fcyz;
                                    fwbh = FWBH;
                                    // This writes the last group when the final node continues an
                                    // existing group. It only fires when gs_lc has reached the
                                    // count of nodes with a house number.
                                    if (ls_count_cj == gs_lc && xzqhszDm == FYXXUUID)
                                    {
                                        gs_mxlc++;
                                        TS_FCS_21001002_cj model2 = new TS_FCS_21001002_cj();
                                        model2 = new TS_FCS_21001002_cj
                                        {
                                            bxh = Model.BXH,
                                            lc = gs_mxlc,
                                            fcbh = fwbh,
                                            fcyz = fcydjzje,
                                            czfcyz = fwckzl,
                                            jsbl = jsbl,
                                            sl = sl,
                                            sqq = periodStart,
                                            sqz = periodEnd,
                                            ynse = o_ynse_all,
                                            jmse = o_jmse_all,
                                            ynse_ls = o_ynse_all,
                                            jmse_ls = o_jmse_all,
                                            yjse = o_yjse_all,
                                            ybse = o_ybse_all,
                                            xgm_jm = 0.00M,
                                            xgm_jmxzdm = ""
                                        };
                                        cjModels.Add(model2);
                                    }
                                    // This covers a single counted node. For it, gs_lc is 1 and
                                    // xzqhszDm is still empty, so the write above does not fire
                                    // and the group is written here instead.
                                    if (ls_count_cj == gs_lc && gs_lc == 1)
                                    {
                                        gs_mxlc++;
                                        TS_FCS_21001002_cj model3 = new TS_FCS_21001002_cj();
                                        model3 = new TS_FCS_21001002_cj
                                        {
                                            bxh = Model.BXH,
                                            lc = gs_mxlc,
                                            fcbh = fwbh,
                                            fcyz = fcydjzje,
                                            czfcyz = fwckzl,
                                            jsbl = jsbl,
                                            sl = sl,
                                            sqq = periodStart,
                                            sqz = periodEnd,
                                            ynse = o_ynse_all,
                                            jmse = o_jmse_all,
                                            ynse_ls = o_ynse_all,
                                            jmse_ls = o_jmse_all,
                                            yjse = o_yjse_all,
                                            ybse = o_ybse_all,
                                            xgm_jm = 0.00M,
                                            xgm_jmxzdm = ""
                                        };
                                        cjModels.Add(model3);
                                    }
                                }

                                else
                                {
                                    // Reaching this branch means the UUID changed, so the group
                                    // built so far, whose totals and house values are still those
                                    // of the previous UUID, is written before the accumulators
                                    // switch to the new node.
                                    gs_mxlc++;
                                    TS_FCS_21001002_cj model1 = new TS_FCS_21001002_cj();
                                    model1 = new TS_FCS_21001002_cj
                                    {
                                        bxh = Model.BXH,
                                        lc = gs_mxlc,
                                        fcbh = fwbh,
                                        fcyz = fcydjzje,
                                        czfcyz = fwckzl,
                                        jsbl = jsbl,
                                        sl = sl,
                                        sqq = periodStart,
                                        sqz = periodEnd,
                                        ynse = o_ynse_all,
                                        jmse = o_jmse_all,
                                        ynse_ls = o_ynse_all,
                                        jmse_ls = o_jmse_all,
                                        yjse = o_yjse_all,
                                        ybse = o_ybse_all,
                                        xgm_jm = 0.00M,
                                        xgm_jmxzdm = ""
                                    };
                                    cjModels.Add(model1);
                                    // Clearing the totals and then adding the current node's
                                    // amounts starts the new group with exactly one node's values.
                                    o_ybse_all = 0.00M;
                                    o_yjse_all = 0.00M;
                                    o_jmse_all = 0.00M;
                                    o_ynse_all = 0.00M;

                                    o_ybse_all += o_ybse;
                                    o_yjse_all += o_yjse;
                                    o_jmse_all += o_jmse;
                                    o_ynse_all += o_ynse;
                                    fwckzl = o_czwyz;
                                    fcydjzje = o_fcyz;
                                    fwbh = FWBH;
                                    // When the node that opens a new group is also the last
                                    // counted node, that one-node group is written at once, since
                                    // no later node will close it. It is written only if its ynse
                                    // total is zero or more.
                                    if ((ls_count_cj == gs_lc) && o_ynse_all >= 0)
                                    {
                                        gs_mxlc++;
                                        TS_FCS_21001002_cj model2 = new TS_FCS_21001002_cj();

                                        model2 = new TS_FCS_21001002_cj
                                        {
                                            bxh = Model.BXH,
                                            lc = gs_mxlc,
                                            fcbh = fwbh,
                                            fcyz = fcydjzje,
                                            czfcyz = fwckzl,
                                            jsbl = jsbl,
                                            sl = sl,
                                            sqq = periodStart,
                                            sqz = periodEnd,
                                            ynse = o_ynse_all,
                                            jmse = o_jmse_all,
                                            ynse_ls = o_ynse_all,
                                            jmse_ls = o_jmse_all,
                                            yjse = o_yjse_all,
                                            ybse = o_ybse_all,
                                            xgm_jm = 0.00M,
                                            xgm_jmxzdm = ""
                                        };
                                        cjModels.Add(model2);
                                    }

                                }
                                // The UUID is recorded only for nodes that got past the
                                // house-number check, so a skipped node never splits or joins a
                                // group.
                                xzqhszDm = FYXXUUID;
                            }
                        }
                        // Update is called on the header again after the cj rows are built, before
                        // the cz pass starts.
                        BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(Model);


                        //入住建表
                        List<TS_FCS_21001002_cz> czModels = new List<TS_FCS_21001002_cz>();
                        // The totals and grouping keys are cleared so the cz pass starts its own
                        // groups. gs_mxlc is not cleared, so cz row numbers continue after the
                        // last cj row number.
                        gs_lc = 0;
                        o_ybse_all = 0;
                        o_yjse_all = 0;
                        o_jmse_all = 0;
                        o_ynse_all = 0;
                        fwckzl = 0;
                        fcydjzje = 0;
                        fwbh = "";
                        xzqhszDm = "";
                        FYXXUUID = "";
                        o_sbsr_all = 0.00M;

                        XmlNodeList czList = root.GetElementsByTagName("dqCzjzFcsyjskGridlb");

                        // ls_count_cz plays the same role for the cz list that ls_count_cj plays
                        // for the cj list, marking which counted node is last.
                        ls_count_cz = CountNodesWithHouse(czList, root);
                        // The cz pass follows the same grouping rules as the cj pass, with sbzjsr
                        // summed into o_sbsr_all in place of the czwyz and fcyz values, which cz
                        // rows do not carry.
                        foreach (XmlNode node in czList)
                        {
                            XmlNodeList xn_sbzjsr = ((XmlElement)node).GetElementsByTagName("sbzjsr");
                            XmlNodeList xn_sl1 = ((XmlElement)node).GetElementsByTagName("sl1");
                            XmlNodeList xn_fyxxuuid = ((XmlElement)node).GetElementsByTagName("fyxxuuid");
                            XmlNodeList xn_ybtse = ((XmlElement)node).GetElementsByTagName("ybtse");
                            XmlNodeList xn_yjse = ((XmlElement)node).GetElementsByTagName("yjse");
                            XmlNodeList xn_jmse = ((XmlElement)node).GetElementsByTagName("jmse");
                            XmlNodeList xn_ynse = ((XmlElement)node).GetElementsByTagName("ynse");

                            // As in the cj pass, a node without exactly one fyxxuuid is skipped,
                            // and a node with one must carry all the tags read below or the outer
                            // catch takes over.
                            if (xn_fyxxuuid.Count == 1)
                            {
                                // o_sbsr is the per-node sbzjsr amount; it is summed per group
                                // alongside the four tax amounts.
                                o_sbsr = TS_DataConvert.GetDecimalFromCellText(xn_sbzjsr[0].InnerText);
                                sl = TS_DataConvert.GetDecimalFromCellText(xn_sl1[0].InnerText);
                                FYXXUUID = xn_fyxxuuid[0].InnerText;
                                o_ybse = TS_DataConvert.GetDecimalFromCellText(xn_ybtse[0].InnerText);
                                o_yjse = TS_DataConvert.GetDecimalFromCellText(xn_yjse[0].InnerText);
                                o_jmse = TS_DataConvert.GetDecimalFromCellText(xn_jmse[0].InnerText);
                                o_ynse = TS_DataConvert.GetDecimalFromCellText(xn_ynse[0].InnerText);
                                FWBH = "";
                                XmlNodeList fyxxList = root.GetElementsByTagName("fyxxGridlb");
                                foreach (XmlNode fyxxNode in fyxxList)
                                {
                                    XmlNodeList xn_fyxxuuid_fyxx = ((XmlElement)fyxxNode).GetElementsByTagName("fyxxuuid");
                                    XmlNodeList xn_fybh = ((XmlElement)fyxxNode).GetElementsByTagName("fybh");
                                    if (xn_fyxxuuid_fyxx.Count == 1)
                                    {
                                        string tempFyxxuuid = xn_fyxxuuid_fyxx[0].InnerText;
                                        if (FYXXUUID == tempFyxxuuid)
                                        {
                                            FWBH = xn_fybh[0].InnerText;
                                            break;
                                        }
                                    }
                                }
                                // A node with no matching fyxxGridlb entry is skipped before gs_lc
                                // is incremented, keeping gs_lc in step with ls_count_cz.
                                if (FWBH == "")
                                {
                                    continue;
                                }
                                gs_lc++;
                                if (xzqhszDm == FYXXUUID || gs_lc == 1)
                                {
                                    o_ybse_all += o_ybse;
                                    o_yjse_all += o_yjse;
                                    o_jmse_all += o_jmse;
                                    o_ynse_all += o_ynse;
                                    o_sbsr_all += o_sbsr;
                                    fwbh = FWBH;
                                    // This writes the last group when the final counted node
                                    // continues the group already open.
                                    if (ls_count_cz == gs_lc && xzqhszDm == FYXXUUID)
                                    {
                                        gs_mxlc++;
                                        TS_FCS_21001002_cz model2 = new TS_FCS_21001002_cz();
                                        model2 = new TS_FCS_21001002_cz
                                        {
                                            bxh = Model.BXH,
                                            lc = gs_mxlc,
                                            sbsr = o_sbsr_all,
                                            sl = sl,
                                            ynse = o_ynse_all,
                                            jmse = o_jmse_all,
                                            ynse_ls = o_ynse_all,
                                            jmse_ls = o_jmse_all,
                                            yjse = o_yjse_all,
                                            ybse = o_ybse_all,
                                            xgm_jm = 0.00M,
                                            xgm_jmxzdm = "",
                                            fcbh = fwbh
                                        };
                                        czModels.Add(model2);
                                    }
                                    // This writes the only group when exactly one cz node has a
                                    // house number.
                                    if (ls_count_cz == gs_lc && gs_lc == 1)
                                    {
                                        gs_mxlc++;
                                        TS_FCS_21001002_cz model3 = new TS_FCS_21001002_cz();
                                        model3 = new TS_FCS_21001002_cz
                                        {
                                            bxh = Model.BXH,
                                            lc = gs_mxlc,
                                            sbsr = o_sbsr_all,
                                            sl = sl,
                                            ynse = o_ynse_all,
                                            jmse = o_jmse_all,
                                            ynse_ls = o_ynse_all,
                                            jmse_ls = o_jmse_all,
                                            yjse = o_yjse_all,
                                            ybse = o_ybse_all,
                                            xgm_jm = 0.00M,
                                            xgm_jmxzdm = "",
                                            fcbh = fwbh
                                        };
                                        czModels.Add(model3);
                                    }

                                }

                                else
                                {

                                    // A UUID change closes the open group. The row is written with
                                    // the totals collected so far, and fwbh is replaced only after
                                    // the write.
                                    gs_mxlc++;

                                    TS_FCS_21001002_cz model1 = new TS_FCS_21001002_cz();
                                    model1 = new TS_FCS_21001002_cz
                                    {
                                        bxh = Model.BXH,
                                        lc = gs_mxlc,
                                        sbsr = o_sbsr_all,
                                        sl = sl,
                                        ynse = o_ynse_all,
                                        jmse = o_jmse_all,
                                        ynse_ls = o_ynse_all,
                                        jmse_ls = o_jmse_all,
                                        yjse = o_yjse_all,
                                        ybse = o_ybse_all,
                                        xgm_jm = 0.00M,
                                        xgm_jmxzdm = "",
                                        fcbh = fwbh
                                    };
                                    czModels.Add(model1);
                                    o_ybse_all = 0.00M;
                                    o_yjse_all = 0.00M;
                                    o_jmse_all = 0.00M;
                                    o_ynse_all = 0.00M;
                                    o_sbsr_all = 0.00M;

                                    o_ybse_all += o_ybse;
                                    o_yjse_all += o_yjse;
                                    o_jmse_all += o_jmse;
                                    o_ynse_all += o_ynse;
                                    o_sbsr_all += o_sbsr;
                                    fwbh = FWBH;
                                    // A last node that starts its own group is written at once if
                                    // its ynse total is zero or more.
                                    if ((ls_count_cz == gs_lc) && o_ynse_all >= 0)
                                    {
                                        gs_mxlc++;
                                        TS_FCS_21001002_cz model2 = new TS_FCS_21001002_cz();

                                        model2 = new TS_FCS_21001002_cz
                                        {
                                            bxh = Model.BXH,
                                            lc = gs_mxlc,
                                            sbsr = o_sbsr_all,
                                            sl = sl,
                                            ynse = o_ynse_all,
                                            jmse = o_jmse_all,
                                            ynse_ls = o_ynse_all,
                                            jmse_ls = o_jmse_all,
                                            yjse = o_yjse_all,
                                            ybse = o_ybse_all,
                                            xgm_jm = 0.00M,
                                            xgm_jmxzdm = "",
                                            fcbh = fwbh
                                        };
                                        czModels.Add(model2);
                                    }
                                }
                                // Recording the UUID here lets the next counted node decide
                                // whether it joins this group.
                                xzqhszDm = FYXXUUID;
                            }
                        }
                        #endregion
                        #region 结算
                        List<TS_DSSBB_MAIN> listMain = new List<TS_DSSBB_MAIN>();

                        string gs_nsrdz = "";

                        // The address for the main record comes from cell (7,3), whose cell type
                        // was reset at the start. Value.ToString() needs that cell to hold a
                        // value.
                        gs_nsrdz = fpSpread1.ActiveSheet.Cells[7, 3].Value.ToString();
                        TS_DSSBB_MAIN mainModel = new TS_DSSBB_MAIN();
                        // One TS_DSSBB_MAIN row with lc 1 is built under the 21001002 header. Most
                        // fields are fixed empty strings or zeros; the rest come from
                        // PublicInfo.Sys_Comp, the period fields, cell (7,3), and bz, read from
                        // column 2 of the third-to-last row, a position that depends on the row
                        // trimming done earlier.
                        mainModel = new TS_DSSBB_MAIN
                        {
                            bxh = Model.BXH,
                            lc = 1,
                            bdh = 21001002,
                            glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                            nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                            nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                            xmdm = "1",
                            xmmc = "",
                            sqq = periodStart,
                            sqz = periodEnd,
                            tbrq = DateTime.Now.ToString("yyyyMMdd"),
                            nsrlb = "0",
                            zclx = PublicInfo.Sys_Comp.G3_djzclxDm,
                            hy = PublicInfo.Sys_Comp.HYDM,
                            sfzjlx = PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm.ToString(),
                            sfzjmc = "",
                            sfzjhm = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString(),
                            lxr = PublicInfo.Sys_Comp.G3_fddbrxm.ToString(),
                            lxfs = PublicInfo.Sys_Comp.G3_scjydlxdh ?? string.Empty,
                            nsrdz = gs_nsrdz,
                            xmdz = "",
                            yzbm = "",
                            khyh = PhEndDate,
                            yhzh = PhStartDate,
                            zgbm = "",
                            sfqswp = "",
                            ksmj = 0,
                            zyczmj = 0,
                            ysmj = 0,
                            ptysmj = 0,
                            fptysmj = 0,
                            qtysmj = 0,
                            sbclsl = 0,
                            sbcbsl = 0,
                            sgsl = 0,
                            sgjk = 0,
                            qccjlx = 0,
                            yslxzj = 0,
                            bsqr = "",
                            sqr = "",
                            bsqrdz = "",
                            smr = "",
                            bsry = "",
                            cwfzr = "",
                            fddbr = "",
                            fddbrlxdh = "",

                            dlr = PublicInfo.Sys_Comp.OD_SB_DLRMC,
                            dlrsfzh = PublicInfo.Sys_Comp.OD_SB_DLRDZ,

                            dlrdz = "",
                            jbr = "",
                            jbrlxdh = "",
                            dlrgz = "",
                            slr = "",
                            slrq = "",
                            sljg = "",
                            bz = fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 2].Text,
                        };
                        listMain.Add(mainModel);
                        // The cj, cz and main lists are stored under Model.BXH through
                        // DeleteAddTran, and the cj and cz lists are passed even when empty.
                        BLLFactory.BLLInstance.CreateTS_FCS_21001002_cj().DeleteAddTran(Model.BXH, cjModels);
                        BLLFactory.BLLInstance.CreateTS_FCS_21001002_cz().DeleteAddTran(Model.BXH, czModels);
                        BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(Model.BXH, listMain);
                        #endregion

                        #region 减免建表
                        // Reduction rows are numbered from 1 by gs_jmlc, which is separate from
                        // gs_mxlc.
                        gs_jmlc = 0;
                        // A second header is fetched or created in the same way as the first,
                        // keyed by 21003001 and strSQ. Its BXH owns all the reduction rows and the
                        // second main record.
                        TS_BB_BSY BSYmodel = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21003001, strSQ);
                        if (BSYmodel == null)
                        {

                            TS_BB_BSY bsyModel = new TS_BB_BSY
                            {
                                NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                                BDH = 21003001,
                                SSSQ = strSQ,
                                LRSJ = DateTime.Now,
                                QSSJ = string.Empty,
                                JZSJ = string.Empty,
                                DJXH = PublicInfo.Sys_Comp.G3_djxh //预存登记序号
                            };
                            BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(bsyModel);
                            BSYmodel = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21003001, strSQ);
                        }
                        BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(BSYmodel);

                        // This reduction list is built from the same dqCjjzFcsyjskGridlb nodes
                        // used for the cj rows, but each node yields one row per filled reduction
                        // slot instead of being grouped.
                        List<TS_FCS_21003001_cj> cjModels21003001 = new List<TS_FCS_21003001_cj>();
                        XmlNodeList nodeList_fqFcsyjskxx_4 = root.GetElementsByTagName("dqCjjzFcsyjskGridlb");

                        // Each node has three reduction slots, 1 to 3, each with a code, a name, a
                        // jmmj amount and a yjmsje amount; every slot whose code is non-empty
                        // becomes its own row.
                        foreach (XmlNode node in nodeList_fqFcsyjskxx_4)
                        {
                            XmlNodeList xn_jsbl = ((XmlElement)node).GetElementsByTagName("jsbl");
                            XmlNodeList xn_sl1 = ((XmlElement)node).GetElementsByTagName("sl1");
                            XmlNodeList xn_fyxxuuid = ((XmlElement)node).GetElementsByTagName("fyxxuuid");
                            XmlNodeList xn_ssjmxzdm1 = ((XmlElement)node).GetElementsByTagName("ssjmxzdm1");
                            XmlNodeList xn_ssjmxzdm2 = ((XmlElement)node).GetElementsByTagName("ssjmxzdm2");
                            XmlNodeList xn_ssjmxzdm3 = ((XmlElement)node).GetElementsByTagName("ssjmxzdm3");
                            XmlNodeList xn_jmsxmmc1 = ((XmlElement)node).GetElementsByTagName("jmsxmmc1");
                            XmlNodeList xn_jmsxmmc2 = ((XmlElement)node).GetElementsByTagName("jmsxmmc2");
                            XmlNodeList xn_jmsxmmc3 = ((XmlElement)node).GetElementsByTagName("jmsxmmc3");
                            XmlNodeList xn_jmmj1 = ((XmlElement)node).GetElementsByTagName("jmmj1");
                            XmlNodeList xn_jmmj2 = ((XmlElement)node).GetElementsByTagName("jmmj2");
                            XmlNodeList xn_jmmj3 = ((XmlElement)node).GetElementsByTagName("jmmj3");
                            XmlNodeList xn_yjmsje1 = ((XmlElement)node).GetElementsByTagName("yjmsje1");
                            XmlNodeList xn_yjmsje2 = ((XmlElement)node).GetElementsByTagName("yjmsje2");
                            XmlNodeList xn_yjmsje3 = ((XmlElement)node).GetElementsByTagName("yjmsje3");


                            // Nodes without exactly one fyxxuuid are skipped; nodes with one must
                            // carry all fifteen tags read below, or the outer catch reports the
                            // failure.
                            if (xn_fyxxuuid.Count == 1)
                            {
                                jsbl = TS_DataConvert.GetDecimalFromCellText(xn_jsbl[0].InnerText);
                                sl = TS_DataConvert.GetDecimalFromCellText(xn_sl1[0].InnerText);
                                FYXXUUID = xn_fyxxuuid[0].InnerText;
                                o_ssjmxzdm1 = xn_ssjmxzdm1[0].InnerText;
                                o_ssjmxzdm2 = xn_ssjmxzdm2[0].InnerText;
                                o_ssjmxzdm3 = xn_ssjmxzdm3[0].InnerText;
                                o_jmsxmmc1 = xn_jmsxmmc1[0].InnerText;
                                o_jmsxmmc2 = xn_jmsxmmc2[0].InnerText;
                                o_jmsxmmc3 = xn_jmsxmmc3[0].InnerText;
                                o_jmmj1 = TS_DataConvert.GetDecimalFromCellText(xn_jmmj1[0].InnerText);
                                o_jmmj2 = TS_DataConvert.GetDecimalFromCellText(xn_jmmj2[0].InnerText);
                                o_jmmj3 = TS_DataConvert.GetDecimalFromCellText(xn_jmmj3[0].InnerText);
                                o_yjmsje1 = TS_DataConvert.GetDecimalFromCellText(xn_yjmsje1[0].InnerText);
                                o_yjmsje2 = TS_DataConvert.GetDecimalFromCellText(xn_yjmsje2[0].InnerText);
                                o_yjmsje3 = TS_DataConvert.GetDecimalFromCellText(xn_yjmsje3[0].InnerText);

                                // The house-number lookup runs only when the node carries at least
                                // one reduction code.
                                FWBH = "";
                                if (o_ssjmxzdm1 != "" || o_ssjmxzdm2 != "" || o_ssjmxzdm3 != "")
                                {
                                    XmlNodeList fyxxList = root.GetElementsByTagName("fyxxGridlb");
                                    foreach (XmlNode fyxxNode in fyxxList)
                                    {
                                        XmlNodeList xn_fyxxuuid_fyxx = ((XmlElement)fyxxNode).GetElementsByTagName("fyxxuuid");
                                        XmlNodeList xn_fybh = ((XmlElement)fyxxNode).GetElementsByTagName("fybh");
                                        if (xn_fyxxuuid_fyxx.Count == 1)
                                        {
                                            string tempFyxxuuid = xn_fyxxuuid_fyxx[0].InnerText;
                                            if (FYXXUUID == tempFyxxuuid)
                                            {
                                                FWBH = xn_fybh[0].InnerText;
                                                break;
                                            }
                                        }
                                    }
                                }

                                // FWBH stays empty when every reduction code is blank or no
                                // fyxxGridlb entry matches, and the node then adds no rows.
                                if (FWBH == "")
                                {
                                    continue;
                                }

                                // fcyz is always 0 in these rows; the slot's jmmj goes into
                                // jmsfcyz and its yjmsje into jmse.
                                TS_FCS_21003001_cj model = new TS_FCS_21003001_cj();
                                // gs_jmlc rises once per written slot across all nodes. A node
                                // with codes in slots 1 and 3 only, seen after four earlier rows,
                                // gets rows lc 5 and lc 6.
                                if (o_ssjmxzdm1 != "")
                                {
                                    gs_jmlc++;
                                    model = new TS_FCS_21003001_cj
                                    {
                                        bxh = BSYmodel.BXH,
                                        lc = gs_jmlc,
                                        fcbh = FWBH,
                                        fcyz = 0M,
                                        sqq = periodStart,
                                        sqz = periodEnd,
                                        jmsfcyz = o_jmmj1,
                                        jsbl = jsbl,
                                        sl = sl,
                                        jmxzdm = o_ssjmxzdm1,
                                        jmxzmc = o_jmsxmmc1,
                                        jmse = o_yjmsje1
                                    };
                                    cjModels21003001.Add(model);
                                }
                                if (o_ssjmxzdm2 != "")
                                {
                                    gs_jmlc++;
                                    model = new TS_FCS_21003001_cj
                                    {
                                        bxh = BSYmodel.BXH,
                                        lc = gs_jmlc,
                                        fcbh = FWBH,
                                        fcyz = 0M,
                                        sqq = periodStart,
                                        sqz = periodEnd,
                                        jmsfcyz = o_jmmj2,
                                        jsbl = jsbl,
                                        sl = sl,
                                        jmxzdm = o_ssjmxzdm2,
                                        jmxzmc = o_jmsxmmc2,
                                        jmse = o_yjmsje2
                                    };
                                    cjModels21003001.Add(model);
                                }
                                if (o_ssjmxzdm3 != "")
                                {
                                    gs_jmlc++;
                                    model = new TS_FCS_21003001_cj
                                    {
                                        bxh = BSYmodel.BXH,
                                        lc = gs_jmlc,
                                        fcbh = FWBH,
                                        fcyz = 0M,
                                        sqq = periodStart,
                                        sqz = periodEnd,
                                        jmsfcyz = o_jmmj3,
                                        jsbl = jsbl,
                                        sl = sl,
                                        jmxzdm = o_ssjmxzdm3,
                                        jmxzmc = o_jmsxmmc3,
                                        jmse = o_yjmsje3
                                    };
                                    cjModels21003001.Add(model);
                                }
                                // The codes are cleared after the node's rows are written; each
                                // later node that passes the fyxxuuid check reads them again from
                                // its own tags.
                                o_ssjmxzdm1 = string.Empty;
                                o_ssjmxzdm2 = string.Empty;
                                o_ssjmxzdm3 = string.Empty;

                            }
                        }
                        BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(Model);

                        //入住建表
                        List<TS_FCS_21003001_cz> czModels21003001 = new List<TS_FCS_21003001_cz>();
                        // Resetting gs_jmlc numbers the cz reduction rows from 1, independently of
                        // the cj reduction rows.
                        gs_jmlc = 0;

                        // The cz reduction pass mirrors the cj one, with the slot amounts stored
                        // as jmszjsr in place of jmsfcyz and with no jsbl or period fields.
                        XmlNodeList nodeList_fqcFcsyjskxx_4 = root.GetElementsByTagName("dqCzjzFcsyjskGridlb");

                        foreach (XmlNode node in nodeList_fqcFcsyjskxx_4)
                        {
                            XmlNodeList xn_sl1 = ((XmlElement)node).GetElementsByTagName("sl1");
                            XmlNodeList xn_fyxxuuid = ((XmlElement)node).GetElementsByTagName("fyxxuuid");
                            XmlNodeList xn_ssjmxzdm1 = ((XmlElement)node).GetElementsByTagName("ssjmxzdm1");
                            XmlNodeList xn_ssjmxzdm2 = ((XmlElement)node).GetElementsByTagName("ssjmxzdm2");
                            XmlNodeList xn_ssjmxzdm3 = ((XmlElement)node).GetElementsByTagName("ssjmxzdm3");
                            XmlNodeList xn_jmsxmmc1 = ((XmlElement)node).GetElementsByTagName("jmsxmmc1");
                            XmlNodeList xn_jmsxmmc2 = ((XmlElement)node).GetElementsByTagName("jmsxmmc2");
                            XmlNodeList xn_jmsxmmc3 = ((XmlElement)node).GetElementsByTagName("jmsxmmc3");
                            XmlNodeList xn_jmmj1 = ((XmlElement)node).GetElementsByTagName("jmmj1");
                            XmlNodeList xn_jmmj2 = ((XmlElement)node).GetElementsByTagName("jmmj2");
                            XmlNodeList xn_jmmj3 = ((XmlElement)node).GetElementsByTagName("jmmj3");
                            XmlNodeList xn_yjmsje1 = ((XmlElement)node).GetElementsByTagName("yjmsje1");
                            XmlNodeList xn_yjmsje2 = ((XmlElement)node).GetElementsByTagName("yjmsje2");
                            XmlNodeList xn_yjmsje3 = ((XmlElement)node).GetElementsByTagName("yjmsje3");

                            if (xn_fyxxuuid.Count == 1)
                            {
                                sl = TS_DataConvert.GetDecimalFromCellText(xn_sl1[0].InnerText);
                                FYXXUUID = xn_fyxxuuid[0].InnerText;
                                o_ssjmxzdm1 = xn_ssjmxzdm1[0].InnerText;
                                o_ssjmxzdm2 = xn_ssjmxzdm2[0].InnerText;
                                o_ssjmxzdm3 = xn_ssjmxzdm3[0].InnerText;
                                o_jmsxmmc1 = xn_jmsxmmc1[0].InnerText;
                                o_jmsxmmc2 = xn_jmsxmmc2[0].InnerText;
                                o_jmsxmmc3 = xn_jmsxmmc3[0].InnerText;
                                o_jmmj1 = TS_DataConvert.GetDecimalFromCellText(xn_jmmj1[0].InnerText);
                                o_jmmj2 = TS_DataConvert.GetDecimalFromCellText(xn_jmmj2[0].InnerText);
                                o_jmmj3 = TS_DataConvert.GetDecimalFromCellText(xn_jmmj3[0].InnerText);
                                o_yjmsje1 = TS_DataConvert.GetDecimalFromCellText(xn_yjmsje1[0].InnerText);
                                o_yjmsje2 = TS_DataConvert.GetDecimalFromCellText(xn_yjmsje2[0].InnerText);
                                o_yjmsje3 = TS_DataConvert.GetDecimalFromCellText(xn_yjmsje3[0].InnerText);

                                // Here the house-number lookup runs for every node, so a node with
                                // a house number but no reduction codes passes the check below and
                                // simply writes no rows.
                                FWBH = "";
                                XmlNodeList fyxxList = root.GetElementsByTagName("fyxxGridlb");
                                foreach (XmlNode fyxxNode in fyxxList)
                                {
                                    XmlNodeList xn_fyxxuuid_fyxx = ((XmlElement)fyxxNode).GetElementsByTagName("fyxxuuid");
                                    XmlNodeList xn_fybh = ((XmlElement)fyxxNode).GetElementsByTagName("fybh");
                                    if (xn_fyxxuuid_fyxx.Count == 1)
                                    {
                                        string tempFyxxuuid = xn_fyxxuuid_fyxx[0].InnerText;
                                        if (FYXXUUID == tempFyxxuuid)
                                        {
                                            FWBH = xn_fybh[0].InnerText;
                                            break;
                                        }
                                    }
                                }

                                if (FWBH == "")
                                {
                                    continue;
                                }

                                TS_FCS_21003001_cz model = new TS_FCS_21003001_cz();
                                // Each filled slot adds one row numbered by gs_jmlc.
                                if (o_ssjmxzdm1 != "")
                                {
                                    gs_jmlc++;
                                    model = new TS_FCS_21003001_cz
                                    {
                                        bxh = BSYmodel.BXH,
                                        lc = gs_jmlc,
                                        fcbh = FWBH,
                                        jmszjsr = o_jmmj1,
                                        sl = sl,
                                        jmxzdm = o_ssjmxzdm1,
                                        jmxzmc = o_jmsxmmc1,
                                        jmse = o_yjmsje1
                                    };
                                    czModels21003001.Add(model);
                                }
                                if (o_ssjmxzdm2 != "")
                                {
                                    gs_jmlc++;
                                    model = new TS_FCS_21003001_cz
                                    {
                                        bxh = BSYmodel.BXH,
                                        lc = gs_jmlc,
                                        fcbh = FWBH,
                                        jmszjsr = o_jmmj2,
                                        sl = sl,
                                        jmxzdm = o_ssjmxzdm2,
                                        jmxzmc = o_jmsxmmc2,
                                        jmse = o_yjmsje2
                                    };
                                    czModels21003001.Add(model);
                                }
                                if (o_ssjmxzdm3 != "")
                                {
                                    gs_jmlc++;
                                    model = new TS_FCS_21003001_cz
                                    {
                                        bxh = BSYmodel.BXH,
                                        lc = gs_jmlc,
                                        fcbh = FWBH,
                                        jmszjsr = o_jmmj3,
                                        sl = sl,
                                        jmxzdm = o_ssjmxzdm3,
                                        jmxzmc = o_jmsxmmc3,
                                        jmse = o_yjmsje3
                                    };
                                    czModels21003001.Add(model);
                                }
                                o_ssjmxzdm1 = string.Empty;
                                o_ssjmxzdm2 = string.Empty;
                                o_ssjmxzdm3 = string.Empty;

                            }
                        }

                        #endregion
                        #region 结算
                        // The second main record, lc 1 under BSYmodel.BXH, fills fewer fields than
                        // the first: identity, contact and address fields are empty strings, and
                        // only bz is read from the sheet.
                        List<TS_DSSBB_MAIN> listMain21003001 = new List<TS_DSSBB_MAIN>();

                        TS_DSSBB_MAIN mainModel21003001 = new TS_DSSBB_MAIN();
                        mainModel21003001 = new TS_DSSBB_MAIN
                        {
                            bxh = BSYmodel.BXH,
                            lc = 1,
                            bdh = 21003001,
                            glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                            nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                            nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                            xmdm = "1",
                            xmmc = "",
                            sqq = periodStart,
                            sqz = periodEnd,
                            tbrq = DateTime.Now.ToString("yyyyMMdd"),
                            nsrlb = "0",
                            zclx = PublicInfo.Sys_Comp.G3_djzclxDm,
                            hy = PublicInfo.Sys_Comp.HYDM,
                            sfzjlx = PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm.ToString(),
                            sfzjmc = "",
                            sfzjhm = "",
                            lxr = "",
                            lxfs = "",
                            nsrdz = "",
                            xmdz = "",
                            yzbm = "",
                            khyh = "",
                            yhzh = "",
                            zgbm = "",
                            sfqswp = "",
                            ksmj = 0,
                            zyczmj = 0,
                            ysmj = 0,
                            ptysmj = 0,
                            fptysmj = 0,
                            qtysmj = 0,
                            sbclsl = 0,
                            sbcbsl = 0,
                            sgsl = 0,
                            sgjk = 0,
                            qccjlx = 0,
                            yslxzj = 0,
                            bsqr = "",
                            sqr = "",
                            bsqrdz = "",
                            smr = "",
                            bsry = "",
                            cwfzr = "",
                            fddbr = "",
                            fddbrlxdh = "",

                            dlr = PublicInfo.Sys_Comp.OD_SB_DLRMC,
                            dlrsfzh = PublicInfo.Sys_Comp.OD_SB_DLRDZ,

                            dlrdz = "",
                            jbr = "",
                            jbrlxdh = "",
                            dlrgz = "",
                            slr = "",
                            slrq = "",
                            sljg = "",
                            bz = fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 2].Text
                        };
                        listMain21003001.Add(mainModel21003001);
                        // The cj and cz reduction lists and the second main record are stored
                        // under BSYmodel.BXH. The cj reduction rows stored here are read back just
                        // below to be merged.
                        BLLFactory.BLLInstance.CreateTS_FCS_TS_FCS21003001_cj().DeleteAddTran(BSYmodel.BXH, cjModels21003001);
                        BLLFactory.BLLInstance.CreateTS_FCS_TS_FCS21003001_cz().DeleteAddTran(BSYmodel.BXH, czModels21003001);
                        BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(BSYmodel.BXH, listMain21003001);

                        // This pass rebuilds the 21003001 cj rows. A row whose house number,
                        // jmsfcyz and code occur only once is copied as it is, while rows that
                        // share all three are summed into one row per run of the same code.
                        List<TS_FCS_21003001_cj> listFCS = new List<TS_FCS_21003001_cj>();
                        // The header is fetched again by the same key as BSYmodel. If it is null,
                        // the loop is skipped and the empty listFCS is stored at the end.
                        TS_BB_BSY fcsBsyModel = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21003001, strSQ);


                        if (fcsBsyModel != null)
                        {

                            TS_FCS_21003001_cj model = new TS_FCS_21003001_cj();
                            // Rows come back ordered by fcbh, jmsfcyz and jmxzdm, so duplicates
                            // are adjacent. Example: (H1,100,X), (H1,100,X), (H2,50,Y). Rows 0 and
                            // 1 each find two matches and accumulate X; row 2 finds one match, so
                            // H2 is written as lc 1, and then the pending X total differs in code
                            // and is written as lc 2.
                            IList<TS_FCS_21003001_cj> listModel = BLLFactory.BLLInstance.CreateTS_FCS_TS_FCS21003001_cj().GetModelList("BXH=" + fcsBsyModel.BXH + " order by fcbh,jmsfcyz,jmxzdm");
                            // The condition !(i > Count − 1) is the same as i < Count; an empty
                            // list runs no passes.
                            for (int i = 0; !(i > listModel.Count - 1); i++)
                            {
                                o_yjmsje2 = TS_DataConvert.GetDecimalFromCellText(listModel[i].jmse.ToString());
                                o_jmmj2 = TS_DataConvert.GetDecimalFromCellText(listModel[i].jmsfcyz.ToString());
                                gs_yhlx = listModel[i].jmxzdm.ToString();
                                gs_yhlx1 = listModel[i].jmxzmc.ToString();
                                string str_fcbh = listModel[i].fcbh.ToString();
                                // Single quotes in the house number and the code are doubled so
                                // they stay inside the SQL string literals. jmsfcyz is inserted
                                // unquoted as a number.
                                string tempstr = string.Format("BXH = '{0}' and fcbh = '{1}' and jmsfcyz = {2} and jmxzdm = '{3}'", fcsBsyModel.BXH, str_fcbh.Replace("'", "''"), o_jmmj2, gs_yhlx.Replace("'", "''"));
                                // The number of stored rows that share this row's BXH, fcbh,
                                // jmsfcyz and jmxzdm decides the path: a count of 1 copies the row
                                // as it is, and a count above 1 adds it to the pending merged
                                // total.
                                IList<TS_FCS_21003001_cj> listCj = BLLFactory.BLLInstance.CreateTS_FCS_TS_FCS21003001_cj().GetModelList(tempstr);
                                if (listCj.Count > 0)
                                {
                                    if (listCj.Count == 1)
                                    {
                                        // gs_hblc numbers the merged list. It starts at 0 from its
                                        // declaration and is not used by the earlier loops.
                                        gs_hblc++;
                                        model = new TS_FCS_21003001_cj
                                        {
                                            bxh = BSYmodel.BXH,
                                            lc = gs_hblc,
                                            fcbh = str_fcbh,
                                            fcyz = 0M,
                                            sqq = periodStart,
                                            sqz = periodEnd,
                                            jmsfcyz = o_jmmj2,
                                            jsbl = jsbl,
                                            sl = sl,
                                            jmxzdm = gs_yhlx,
                                            jmxzmc = gs_yhlx1,
                                            jmse = o_yjmsje2
                                        };
                                        listFCS.Add(model);
                                        // After a single row is written, a pending merged total
                                        // with a different code is flushed. A pending total with
                                        // the same code stays open.
                                        if (str_yhlxfcyz > 0 && gs_yhlx != str_yhlx)
                                        {
                                            gs_hblc++;
                                            model = new TS_FCS_21003001_cj
                                            {
                                                bxh = BSYmodel.BXH,
                                                lc = gs_hblc,
                                                fcbh = str_yhlxfc,
                                                fcyz = 0M,
                                                sqq = periodStart,
                                                sqz = periodEnd,
                                                jmsfcyz = str_jmsXz,
                                                jsbl = jsbl,
                                                sl = sl,
                                                jmxzdm = str_yhlx,
                                                jmxzmc = str_yhlxmc,
                                                jmse = str_yhlxfcyz
                                            };
                                            listFCS.Add(model);
                                            str_yhlxfcyz = 0.00M;
                                        }
                                    }
                                    else
                                    {
                                        // A duplicate row with a code different from the pending
                                        // one flushes the pending total first, then starts a new
                                        // pending total from this row's amount, house number and
                                        // jmsfcyz.
                                        if (str_yhlxfcyz > 0 && gs_yhlx != str_yhlx)
                                        {
                                            gs_hblc++;
                                            model = new TS_FCS_21003001_cj
                                            {
                                                bxh = BSYmodel.BXH,
                                                lc = gs_hblc,
                                                fcbh = str_yhlxfc,
                                                fcyz = 0M,
                                                sqq = periodStart,
                                                sqz = periodEnd,
                                                jmsfcyz = str_jmsXz,
                                                jsbl = jsbl,
                                                sl = sl,
                                                jmxzdm = str_yhlx,
                                                jmxzmc = str_yhlxmc,
                                                jmse = str_yhlxfcyz
                                            };
                                            listFCS.Add(model);

                                            str_yhlxfcyz = 0.00M;
                                            str_yhlxfcyz += o_yjmsje2;
                                            str_yhlx = gs_yhlx;
                                            str_yhlxmc = gs_yhlx1;
                                            str_yhlxfc = str_fcbh;
                                            str_jmsXz = o_jmmj2;
                                        }
                                        else
                                        {
                                            // A duplicate row whose code matches the pending one,
                                            // or that arrives when nothing is pending, adds its
                                            // jmse to the total. The house number and jmsfcyz of
                                            // the pending row become this row's values.
                                            str_yhlxfcyz += o_yjmsje2;
                                            str_yhlx = gs_yhlx;
                                            str_yhlxmc = gs_yhlx1;
                                            str_yhlxfc = str_fcbh;
                                            str_jmsXz = o_jmmj2;
                                        }
                                    }
                                }
                                // On the last row, any pending total still open has to be written,
                                // because no later row will flush it.
                                if (i == listModel.Count - 1)
                                {
                                    // The final flush needs the last row's code to equal the
                                    // pending code; a pending total with a different code was
                                    // already flushed when that last row was read.
                                    if (str_yhlxfcyz > 0 && gs_yhlx == str_yhlx)
                                    {
                                        gs_hblc++;
                                        model = new TS_FCS_21003001_cj
                                        {
                                            bxh = BSYmodel.BXH,
                                            lc = gs_hblc,
                                            fcbh = str_yhlxfc,
                                            fcyz = 0M,
                                            sqq = periodStart,
                                            sqz = periodEnd,
                                            jmsfcyz = str_jmsXz,
                                            jsbl = jsbl,
                                            sl = sl,
                                            jmxzdm = str_yhlx,
                                            jmxzmc = str_yhlxmc,
                                            jmse = str_yhlxfcyz
                                        };
                                        listFCS.Add(model);
                                    }
                                }
                            }
                        }
                        // listFCS is stored under BSYmodel.BXH through DeleteAddTran, the same
                        // call already used at 958 to store cjModels21003001 under that key.
                        BLLFactory.BLLInstance.CreateTS_FCS_TS_FCS21003001_cj().DeleteAddTran(BSYmodel.BXH, listFCS);
                        #endregion
                        // gs_cjjzFcsyjskMx is set to String.Empty above and is not assigned again
                        // in this method, so the completion message follows every run that reaches
                        // this point.
                        if (gs_cjjzFcsyjskMx == String.Empty)
                        {
                            MessageEx.ShowOkMsg("房产税信息提取完成。");
                        }
                        #endregion

                    }
                    else
                    {
                        // When res.Flag is false, res.Value is shown as the reason together with a
                        // prompt to check the network.
                        MessageEx.ShowWarnMsg("提取房产税数据失败。\r\n" + res.Value.ToString() + "或者检查网络是否畅通！");
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from template loading through storage lands here. Rows already
                    // stored by DeleteAddTran calls that ran before the exception stay as they
                    // are.
                    MessageEx.ShowWarnMsg("提取房产税数据失败。\r\n" + ex.Message);
                    Log.Error("提取房产税数据异常", ex);
                }
                // The sheet is reloaded after a successful extraction, after a failed submission
                // and after a caught exception. It is not reloaded after the early returns inside
                // the try block.
                LoadFCS21001002(sheet_520601);
                #endregion

                // The locking below applies to the active sheet and depends on the same two flags
                // that controlled PhStartKey and PhEndKey.
                if (SxParm.cs_sf_xgm == "Y" && IsSmallTaxpayerFlag == "Y")
                {
                    // Both branches put "50" in cell (7,16); cs_xgm_sfqr only decides whether cell
                    // (7,3) stays editable.
                    if (SxParm.cs_xgm_sfqr == "Y")
                    {
                        fpSpread1.ActiveSheet.Cells[7, 3].Locked = true;
                        fpSpread1.ActiveSheet.Cells[7, 16].Text = "50";
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[7, 3].Locked = false;
                        fpSpread1.ActiveSheet.Cells[7, 16].Text = "50";
                    }

                    // "06" locks cells (7,9) and (8,9) and calls CalculateSubsidyRows, while "08"
                    // unlocks them and calls CalculateSubsidyByPeriod with the keys set earlier.
                    // Any other code leaves those cells as they were.
                    if (TaxpayerCategoryCode == "06")
                    {
                        fpSpread1.ActiveSheet.Cells[7, 9].Locked = true;
                        fpSpread1.ActiveSheet.Cells[8, 9].Locked = true;
                        CalculateSubsidyRows();
                    }
                    else if (TaxpayerCategoryCode == "08")
                    {
                        fpSpread1.ActiveSheet.Cells[7, 9].Locked = false;
                        fpSpread1.ActiveSheet.Cells[8, 9].Locked = false;
                        // PhStartKey and PhEndKey were computed at the start under the same two
                        // flags, so they hold this click's values here.
                        CalculateSubsidyByPeriod(PhStartKey, PhEndKey);
                    }
                }
                else
                {
                    // Outside the flagged case, cells (7,3), (7,9) and (8,9) are locked, and the
                    // texts of (7,16), (7,9) and (8,9) are cleared.
                    fpSpread1.ActiveSheet.Cells[7, 3].Locked = true;
                    fpSpread1.ActiveSheet.Cells[7, 16].Text = "";
                    fpSpread1.ActiveSheet.Cells[7, 9].Locked = true;
                    fpSpread1.ActiveSheet.Cells[7, 9].Text = "";
                    fpSpread1.ActiveSheet.Cells[8, 9].Locked = true;
                    fpSpread1.ActiveSheet.Cells[8, 9].Text = "";
                }
            }
        }

        /// <summary>
        /// Counts the nodes whose fyxxuuid matches a fyxxGridlb entry, i.e. the nodes that get a
        /// house number in the extraction.
        /// </summary>
        private static int CountNodesWithHouse(XmlNodeList nodes, XmlElement root)
        {
            // The fyxxGridlb list is read once and then searched again for each node.
            XmlNodeList fyxxList = root.GetElementsByTagName("fyxxGridlb");
            // A node is counted only when it has exactly one fyxxuuid and some fyxxGridlb entry
            // has exactly one fyxxuuid with the same text, which is the same test the grouping
            // loops apply before incrementing gs_lc. Because Any is used, the count is the number
            // of nodes, not the number of matches, so duplicate fyxxGridlb entries do not inflate
            // it.
            return nodes.Cast<XmlElement>().Count(n => n.GetElementsByTagName("fyxxuuid").Count == 1 && fyxxList.Cast<XmlElement>().Any(f => f.GetElementsByTagName("fyxxuuid").Count == 1 && f.GetElementsByTagName("fyxxuuid")[0].InnerText == n.GetElementsByTagName("fyxxuuid")[0].InnerText));
        }
        #endregion
    }
}
