/*
 * Fetches the opening figures of the insurance-format and securities-format accounting statements
 * from the tax service and stores them locally as balance-sheet, income-statement and cash-flow
 * rows. Each method follows the same path: choose a date range from the reporting cycle in
 * CW_YJNBZ, call GetInitCw, get a document id through GetZlbsUuid, call GetInitCwstr with that id,
 * and unwrap the reply with ExtractDataXml. The reply is then parsed and written into zero-filled
 * row lists, each keyed by a BXH from GetBsy and saved with DeleteAddTran. Both methods read
 * PublicInfo.Sys_Comp and the OD_SB_Date period strings, and both turn every exception into a
 * Flag=false FxResult.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Pelbevio.eTax.OnlineDeclare.Model;
using FarPoint.Win.Spread;
using FarPoint.Win;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;
using System.Xml;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;
using OD_CW_BX_Zcfzb_BLL = Pelbevio.eTax.OnlineDeclare.IBLL.IOD_CW_BX_Zcfzb;
using OD_CW_BX_Lrb_BLL = Pelbevio.eTax.OnlineDeclare.IBLL.IOD_CW_BX_Lrb;
using OD_CW_BX_Xjllb_BLL = Pelbevio.eTax.OnlineDeclare.IBLL.IOD_CW_BX_Xjllb;
using OD_CW_ZQ_Zcfzb_BLL = Pelbevio.eTax.OnlineDeclare.IBLL.IOD_CW_ZQ_Zcfzb;
using OD_CW_ZQ_Lrb_BLL = Pelbevio.eTax.OnlineDeclare.IBLL.IOD_CW_ZQ_Lrb;
using OD_CW_ZQ_Xjllb_BLL = Pelbevio.eTax.OnlineDeclare.IBLL.IOD_CW_ZQ_Xjllb;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmODFxExtract : Form, IFxRfsQingce
    {
        /// <summary>
        /// Fetches the opening figures of the insurance-format statements from the tax service and
        /// saves them locally. It returns the result of the second service call. If no document id
        /// comes back, it returns a Flag=true result and saves nothing. Any exception is logged and
        /// returned as Flag=false with the exception message as Value.
        /// </summary>
        private FxResult DownFromDz_CW_BX()
        {
            // thisComp supplies the taxpayer id, name and the two tax office codes for the first
            // call, while the cycle checks below read PublicInfo.Sys_Comp directly.
            Sys_Comp thisComp = PublicInfo.Sys_Comp;
            try
            {
                // fxresLC holds the range call's result, and fx2 holds the second call's result.
                // When no id is found, fx2 is still the returned object, with Flag and Value
                // copied over from fxresLC.
                FxResult fxresLC = new FxResult();
                FxResult fx2 = new FxResult();
                //本期会计报表期初数取数
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                {
                    // Cycle 1 sends the CW month bounds together with the taxpayer identity and
                    // office codes.
                    fxresLC = new FxSoap().GetInitCw(FxServiceID.Init_CW_BX, OD_SB_Date.CWMonthStartString, OD_SB_Date.CWMonthEndString, thisComp.NSRSBH, thisComp.NSRMC, thisComp.FxZgswjDm, thisComp.FxZgswskfjDm);
                }
                else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    // Cycle 2 sends the CW season bounds instead.
                    fxresLC = new FxSoap().GetInitCw(FxServiceID.Init_CW_BX, OD_SB_Date.CWSeasonStartString, OD_SB_Date.CWSeasonEndString, thisComp.NSRSBH, thisComp.NSRMC, thisComp.FxZgswjDm, thisComp.FxZgswskfjDm);
                }
                else if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    // Cycle 3 uses the plain year bounds, not a CW-prefixed range.
                    fxresLC = new FxSoap().GetInitCw(FxServiceID.Init_CW_BX, OD_SB_Date.YearStartString, OD_SB_Date.YearEndString, thisComp.NSRSBH, thisComp.NSRMC, thisComp.FxZgswjDm, thisComp.FxZgswskfjDm);
                }
                // If CW_YJNBZ is not 1, 2 or 3, no range call is made and the default FxResult is
                // passed on here.
                object pingzhengid = GetZlbsUuid(fxresLC);
                //调用无申报的会计报表初始化数据接口 
                if (pingzhengid != "")
                {
                    // The id is turned into text and passed to GetInitCwstr under Init_CW. The
                    // securities method passes the same service id for this second call.
                    fx2 = new FxSoap().GetInitCwstr(FxServiceID.Init_CW, pingzhengid.ToString());
                    // The extracted XML is only parsed below when the service reports success.
                    object param = ExtractDataXml(fx2.Value);
                    // ExtractDataXml has already run on fx2.Value at this point, whatever the
                    // Flag. When Flag is false, param is simply not used.
                    if (fx2.Flag)
                    {
                        XmlDocument doc = new XmlDocument();
                        // Assigning InnerXml parses the extracted text. Malformed XML throws
                        // XmlException, which ends in the catch as a failed result.
                        doc.InnerXml = param.ToString();
                        XmlNode ntable = XmlOpr.GetNodeByPath(doc, "taxML/initData/cwbbQcs/sbbqqcsnbyueji/sybxlzcfzbVO/sybxlzcfzdxxGrid");
                        // GetElementsByTagName matches by name at any depth, so the VO is found
                        // wherever it sits in the reply.
                        XmlNodeList nlist = doc.GetElementsByTagName("sybxlzcfzbVO");
                        // If the balance-sheet VO is absent, no table is saved. The service result
                        // is still returned unchanged.
                        XmlNode tablenode = nlist[0];
                        // The XmlNodeList indexer returns null rather than throwing when the list
                        // is empty, which is what makes this null test work.
                        if (tablenode != null)
                        {
                            string year = string.Empty;
                            // The period label follows the same cycle as the requested range:
                            // month for 1, season for 2, year for 3. For any other cycle it stays
                            // empty.
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1) { year = OD_SB_Date.MonthStringL; }
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 2) { year = OD_SB_Date.SeasonStringL; }
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 3) { year = OD_SB_Date.YearStringL; }

                            List<OD_CW_BX_Zcfzb> zcfzb = new List<OD_CW_BX_Zcfzb>();
                            // The BSY fetched with code 944 supplies the BXH that keys every
                            // balance-sheet row and the save call.
                            OD_BB_BSY bsyzcfzb = GetBsy(year, 944);
                            // List index i always maps to LC i+1. For example, grid row 0 becomes
                            // LC 1, and grid row 74 becomes LC 75.
                            for (int i = 0; i < 75; i++)
                            {
                                OD_CW_BX_Zcfzb list = new OD_CW_BX_Zcfzb();
                                list.BXH = bsyzcfzb.BXH;
                                list.LC = i + 1;
                                // NCYE is the only field later read from the XML. QMYE keeps the 0
                                // set on the next line.
                                list.NCYE = 0;
                                list.QMYE = 0;
                                zcfzb.Add(list);
                            }
                            // This node and its row children are not null-checked. A missing grid,
                            // or one with fewer rows than the loop expects, throws and ends in the
                            // catch with Flag=false.
                            XmlNode zcfzbnode = doc.GetElementsByTagName("sybxlzcfzdxxGrid")[0];
                            // This is the month of the season start, whatever the reporting cycle.
                            // "01" selects the first-quarter layout, which reads the 4th child of
                            // each row; every other period reads the 3rd child.
                            string qsq = Convert.ToDateTime(OD_SB_Date.SeasonStartString).ToString("MM");
                            // Only the string "01" picks this branch. Any other two-digit month
                            // goes to the else branch.
                            if (qsq.Equals("01"))
                            {
                                for (int i = 0; i < 75; i++)
                                {
                                    // Worked example: i = 74 needs the grid to hold at least 75
                                    // row elements, each with at least four children. Otherwise
                                    // ChildNodes returns null and the next access throws.
                                    string ncye = zcfzbnode.ChildNodes[i].ChildNodes[3].InnerText;

                                  // The parsed cell text becomes the opening balance NCYE of line
                                  // LC i+1.
                                  zcfzb[i].NCYE =OD_DataConvert.GetDecimalFromCellText( ncye);

                                }
                                // A fresh BLL instance is created for each table save.
                                OD_CW_BX_Zcfzb_BLL zcfzbbll = BLLInstance.CreateOD_CW_BX_Zcfzb();
                                // Each table is saved as soon as it is built. If a later table
                                // fails to parse, the tables already saved stay stored.
                                zcfzbbll.DeleteAddTran(bsyzcfzb.BXH, zcfzb);

                                // In the first-quarter branch only the balance sheet and income
                                // statement are saved. The cash-flow table is read only in the
                                // other branch.
                                var xtable = doc.GetElementsByTagName("sybxllrbVO");
                                // The same null-returning indexer lets a missing income-statement
                                // VO skip this table without failing the method.
                                var ytable = xtable[0];
                                if (ytable != null)
                                {
                                    string year2 = string.Empty;
                                    // The label follows the same cycle rule as the balance sheet,
                                    // so both tables are stored under the same period string.
                                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 1) { year2 = OD_SB_Date.MonthStringL; }
                                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 2) { year2 = OD_SB_Date.SeasonStringL; }
                                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 3) { year2 = OD_SB_Date.YearStringL; }
                                    List<OD_CW_BX_Lrb> bx = new List<OD_CW_BX_Lrb>();
                                    // The income statement gets its own BSY, fetched with code
                                    // 941, so its BXH differs from the balance sheet's.
                                    OD_BB_BSY bsyzcfzb2 = GetBsy(year2, 941);
                                    // 41 income-statement lines are pre-filled with zeros. Only
                                    // SNJE is taken from the XML; BQJE stays 0.
                                    for (int i = 0; i < 41; i++)
                                    {
                                        OD_CW_BX_Lrb list = new OD_CW_BX_Lrb();
                                        list.BXH = bsyzcfzb2.BXH;
                                        list.LC = i + 1;
                                        // BQJE is never read in this method and stays 0 for every
                                        // line.
                                        list.BQJE = 0;
                                        list.SNJE = 0;
                                        bx.Add(list);
                                    }

                                    // As with the balance sheet, a missing sybxllrbxxGrid gives
                                    // null here and throws on the first ChildNodes access.
                                    XmlNode zcfzbnode2 = doc.GetElementsByTagName("sybxllrbxxGrid")[0];
                                    for (int i = 0; i < 41; i++)
                                    {
                                        // Skipping index 34 leaves line LC 35 at SNJE 0. The grid
                                        // still needs 41 rows, because i = 40 is read.
                                        if (i == 34) { continue; }
                                        // This branch reads column index 3, matching the
                                        // first-quarter balance-sheet layout.
                                        string ncye = zcfzbnode2.ChildNodes[i].ChildNodes[3].InnerText;

                                        bx[i].SNJE =OD_DataConvert.GetDecimalFromCellText( ncye);

                                    }
                                    OD_CW_BX_Lrb_BLL zcfzbbll2 = BLLInstance.CreateOD_CW_BX_Lrb();
                                    // The income statement is saved under bsyzcfzb2.BXH, separate
                                    // from the balance-sheet rows saved just before.
                                    zcfzbbll2.DeleteAddTran(bsyzcfzb2.BXH, bx);

                                }
                            }
                            else
                            {
                                // This branch covers every season start other than "01" and reads
                                // column index 2 throughout.
                                for (int i = 0; i < 75; i++)
                                {
                                    // For example, i = 0 reads the third child of the first grid
                                    // row into LC 1.
                                    string ncye = zcfzbnode.ChildNodes[i].ChildNodes[2].InnerText;

                                    zcfzb[i].NCYE =OD_DataConvert.GetDecimalFromCellText( ncye);

                                }
                                OD_CW_BX_Zcfzb_BLL zcfzbbll = BLLInstance.CreateOD_CW_BX_Zcfzb();
                                // The balance sheet is stored before the income statement and
                                // cash-flow tables are parsed. A throw in either of those leaves
                                // this table saved.
                                zcfzbbll.DeleteAddTran(bsyzcfzb.BXH, zcfzb);

                                var xtable = doc.GetElementsByTagName("sybxllrbVO");
                                var ytable = xtable[0];
                                // The income-statement check does not depend on the cash-flow
                                // check, so either table can be saved without the other.
                                if (ytable != null)
                                {
                                    string year2 = string.Empty;
                                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 1) { year2 = OD_SB_Date.MonthStringL; }
                                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 2) { year2 = OD_SB_Date.SeasonStringL; }
                                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 3) { year2 = OD_SB_Date.YearStringL; }
                                    List<OD_CW_BX_Lrb> bx = new List<OD_CW_BX_Lrb>();
                                    // Code 941 is used again, so this branch writes to the same
                                    // income-statement BSY as the first-quarter branch.
                                    OD_BB_BSY bsyzcfzb2 = GetBsy(year2, 941);
                                    for (int i = 0; i < 41; i++)
                                    {
                                        OD_CW_BX_Lrb list = new OD_CW_BX_Lrb();
                                        list.BXH = bsyzcfzb2.BXH;
                                        list.LC = i + 1;
                                        list.BQJE = 0;
                                        list.SNJE = 0;
                                        bx.Add(list);
                                    }

                                    XmlNode zcfzbnode2 = doc.GetElementsByTagName("sybxllrbxxGrid")[0];
                                    for (int i = 0; i < 41; i++)
                                    {
                                        // The i < 34 and i > 34 tests together skip only index 34,
                                        // giving the same result as the continue in the
                                        // first-quarter branch: LC 35 keeps SNJE 0.
                                        if (i < 34)
                                        {
                                            string ncye = zcfzbnode2.ChildNodes[i].ChildNodes[2].InnerText;

                                            bx[i].SNJE =OD_DataConvert.GetDecimalFromCellText( ncye);
                                        }
                                        else if (i > 34)
                                        {
                                            // This body is the same as the i < 34 one, so the
                                            // split exists only to step over index 34.
                                            string ncye = zcfzbnode2.ChildNodes[i].ChildNodes[2].InnerText;

                                            bx[i].SNJE =OD_DataConvert.GetDecimalFromCellText( ncye);
                                        }

                                    }
                                    OD_CW_BX_Lrb_BLL zcfzbbll2 = BLLInstance.CreateOD_CW_BX_Lrb();
                                    // The income statement is saved before the cash-flow VO is
                                    // looked up.
                                    zcfzbbll2.DeleteAddTran(bsyzcfzb2.BXH, bx);

                                }

                                // The cash-flow table is handled only in this branch and is
                                // checked on its own, after the income statement.
                                var xtable2 = doc.GetElementsByTagName("sybxlxjllbVO");
                                var ytable2 = xtable2[0];
                                if (ytable2 != null)
                                {
                                    string year2 = string.Empty;
                                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 1) { year2 = OD_SB_Date.MonthStringL; }
                                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 2) { year2 = OD_SB_Date.SeasonStringL; }
                                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 3) { year2 = OD_SB_Date.YearStringL; }
                                    List<OD_CW_BX_Xjllb> bx = new List<OD_CW_BX_Xjllb>();
                                    // The cash-flow rows are keyed by the BSY fetched with code
                                    // 943.
                                    OD_BB_BSY bsyzcfzb2 = GetBsy(year2, 943);
                                    // The cash-flow table has 41 lines, the same count as the
                                    // income statement. It is saved under the BSY fetched with
                                    // code 943.
                                    for (int i = 0; i < 41; i++)
                                    {
                                        OD_CW_BX_Xjllb list = new OD_CW_BX_Xjllb();
                                        list.BXH = bsyzcfzb2.BXH;
                                        list.LC = i + 1;
                                        list.BQJE = 0;
                                        list.SNJE = 0;
                                        bx.Add(list);
                                    }



                                    // This grid is not null-checked either. It must have at least
                                    // 41 row children, since i = 40 is read.
                                    XmlNode zcfzbnode2 = doc.GetElementsByTagName("sybxlxjllbxxGrid")[0];
                                    // The three loops read indices 1–13, 15–24 and 26–40. Indices
                                    // 0, 14 and 25 are skipped, so LC 1, 15 and 26 keep SNJE 0.
                                    // For example, i = 15 writes LC 16.
                                    for (int i = 1; i < 14; i++)
                                    {

                                        string ncye = zcfzbnode2.ChildNodes[i].ChildNodes[2].InnerText;

                                        bx[i].SNJE =OD_DataConvert.GetDecimalFromCellText( ncye);

                                    }
                                    // This loop resumes after index 14 and stops before index 25.
                                    for (int i = 15; i < 25; i++)
                                    {

                                        string ncye = zcfzbnode2.ChildNodes[i].ChildNodes[2].InnerText;

                                        bx[i].SNJE =OD_DataConvert.GetDecimalFromCellText( ncye);

                                    }
                                    // The last loop runs to index 40, the final line of the 41.
                                    for (int i = 26; i < 41; i++)
                                    {

                                        string ncye = zcfzbnode2.ChildNodes[i].ChildNodes[2].InnerText;

                                        bx[i].SNJE =OD_DataConvert.GetDecimalFromCellText( ncye);

                                    }
                                    OD_CW_BX_Xjllb_BLL bll = BLLInstance.CreateOD_CW_BX_Xjllb();
                                    // The cash-flow rows are saved under the 943 BSY's BXH.
                                    bll.DeleteAddTran(bsyzcfzb2.BXH, bx);
                                }
                            }
                        }
                    }
                    else
                    {
                        // On failure the service value is logged and fx2 is returned as is, with
                        // its Flag still false.
                        Log.Error(fx2.Value);
                    }

                    // fx2 is returned as the service reported it. Flag stays true even when no VO
                    // was found and nothing was saved.
                    return fx2;
                }
                else { fx2.Flag = fxresLC.Flag; fx2.Value = fxresLC.Value; return fx2; }
            }
            catch (Exception ex)
            {
                // The full exception object is logged, while the caller sees only its message.
                Log.Error(ex);
                // Callers get the exception text in Value.
                return new FxResult() { Flag = false, Value = ex.Message };
            }
        }
        /// <summary>
        /// This mirrors DownFromDz_CW_BX for the securities format, with different table codes,
        /// line counts and skipped rows. In the first-quarter layout only the balance sheet is
        /// saved. The income statement and cash-flow table are read only in the other branch.
        /// </summary>
        private FxResult DownFromDz_CW_ZQ()
        {
            // The securities method keeps the same structure: thisComp supplies identity fields
            // for the first call, and the cycle checks read PublicInfo.Sys_Comp.
            Sys_Comp thisComp = PublicInfo.Sys_Comp;
            try
            {
                FxResult fxresLC = new FxResult();
                FxResult fx2 = new FxResult();
                //本期会计报表期初数取数
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                {
                    // The first call here uses Init_CW_ZQ, while the ranges for each cycle match
                    // the insurance method.
                    fxresLC = new FxSoap().GetInitCw(FxServiceID.Init_CW_ZQ, OD_SB_Date.CWMonthStartString, OD_SB_Date.CWMonthEndString, thisComp.NSRSBH, thisComp.NSRMC, thisComp.FxZgswjDm, thisComp.FxZgswskfjDm);
                }
                else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    fxresLC = new FxSoap().GetInitCw(FxServiceID.Init_CW_ZQ, OD_SB_Date.CWSeasonStartString, OD_SB_Date.CWSeasonEndString, thisComp.NSRSBH, thisComp.NSRMC, thisComp.FxZgswjDm, thisComp.FxZgswskfjDm);
                }
                else if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    // Cycle 3 again uses the plain year bounds.
                    fxresLC = new FxSoap().GetInitCw(FxServiceID.Init_CW_ZQ, OD_SB_Date.YearStartString, OD_SB_Date.YearEndString, thisComp.NSRSBH, thisComp.NSRMC, thisComp.FxZgswjDm, thisComp.FxZgswskfjDm);
                }
                // If CW_YJNBZ is not 1, 2 or 3, the default FxResult is passed on here without a
                // service call.
                object pingzhengid = GetZlbsUuid(fxresLC);
                //调用无申报的会计报表初始化数据接口 
                if (pingzhengid != "")
                {
                    // The second call uses Init_CW, the same service id as the insurance format.
                    // Only the tag names read afterwards differ.
                    fx2 = new FxSoap().GetInitCwstr(FxServiceID.Init_CW, pingzhengid.ToString());
                    // ExtractDataXml runs before the Flag is checked, as in the insurance method.
                    object param = ExtractDataXml(fx2.Value);
                    if (fx2.Flag)
                    {
                        XmlDocument doc = new XmlDocument();
                        // Malformed extracted XML throws here and is caught as Flag=false.
                        doc.InnerXml = param.ToString();

                        XmlNodeList nlist = doc.GetElementsByTagName("syzqlzcfzbVO");
                        // An empty match list yields null here instead of an exception.
                        XmlNode tablenode = nlist[0];
                        // Without the balance-sheet VO, no table is saved and the service result
                        // is returned.
                        if (tablenode != null)
                        {
                            string year = string.Empty;
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1) { year = OD_SB_Date.MonthStringL; }
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 2) { year = OD_SB_Date.SeasonStringL; }
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 3) { year = OD_SB_Date.YearStringL; }

                            List<OD_CW_ZQ_Zcfzb> zcfzb = new List<OD_CW_ZQ_Zcfzb>();
                            // The balance sheet uses the BSY fetched with code 954.
                            OD_BB_BSY bsyzcfzb = GetBsy(year, 954);
                            // The 66 balance-sheet lines are zero-filled so unread lines are still
                            // saved. QMYE is never filled from the XML.
                            for (int i = 0; i < 66; i++)
                            {
                                OD_CW_ZQ_Zcfzb list = new OD_CW_ZQ_Zcfzb();
                                list.BXH = bsyzcfzb.BXH;
                                list.LC = i + 1;
                                list.NCYE = 0;
                                list.QMYE =0;
                                zcfzb.Add(list);
                            }
                            // A missing syzqlzcfzdxxGrid gives null and throws on the first
                            // ChildNodes access inside the loops.
                            XmlNode zcfzbnode = doc.GetElementsByTagName("syzqlzcfzdxxGrid")[0];
                            // Convert.ToDateTime throws FormatException on unparsable text, which
                            // the catch reports as a failure before anything is saved.
                            string qsq = Convert.ToDateTime(OD_SB_Date.SeasonStartString).ToString("MM");
                            // A season starting in month "01" reads the 4th child of each row;
                            // other periods read the 3rd.
                            if (qsq.Equals("01"))
                            {

                                // Indices 0–48 and 50–65 are read, so index 49 (LC 50) keeps NCYE
                                // 0. The grid still needs 66 rows, because i = 65 is read.
                                for (int i = 0; i < 49; i++)
                                {
                                    string ncye = zcfzbnode.ChildNodes[i].ChildNodes[3].InnerText;

                                    zcfzb[i].NCYE =OD_DataConvert.GetDecimalFromCellText( ncye);

                                }
                                // This loop resumes after the skipped index 49.
                                for (int i = 50; i < 66; i++)
                                {
                                    string ncye = zcfzbnode.ChildNodes[i].ChildNodes[3].InnerText;

                                    zcfzb[i].NCYE =OD_DataConvert.GetDecimalFromCellText( ncye);

                                }
                                OD_CW_ZQ_Zcfzb_BLL zcfzbbll = BLLInstance.CreateOD_CW_ZQ_Zcfzb();
                                // In the first-quarter branch this is the only save. Control then
                                // goes straight to returning fx2.
                                zcfzbbll.DeleteAddTran(bsyzcfzb.BXH, zcfzb);

                            }
                            else
                            {
                                // The other branch skips the same index 49 but reads column index
                                // 2.
                                for (int i = 0; i < 49; i++)
                                {
                                    string ncye = zcfzbnode.ChildNodes[i].ChildNodes[2].InnerText;

                                    zcfzb[i].NCYE =OD_DataConvert.GetDecimalFromCellText( ncye);

                                }
                                // This loop covers indices 50–65 in this branch.
                                for (int i = 50; i < 66; i++)
                                {
                                    string ncye = zcfzbnode.ChildNodes[i].ChildNodes[2].InnerText;

                                    zcfzb[i].NCYE =OD_DataConvert.GetDecimalFromCellText( ncye);

                                }
                                OD_CW_ZQ_Zcfzb_BLL zcfzbbll = BLLInstance.CreateOD_CW_ZQ_Zcfzb();
                                // This table is stored before the income statement is parsed. A
                                // later failure leaves it saved.
                                zcfzbbll.DeleteAddTran(bsyzcfzb.BXH, zcfzb);

                                var xtable = doc.GetElementsByTagName("syzqllrbVO");
                                var ytable = xtable[0];
                                // A missing income-statement VO skips only this table. The
                                // cash-flow check below still runs.
                                if (ytable != null)
                                {
                                    string year2 = string.Empty;
                                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 1) { year2 = OD_SB_Date.MonthStringL; }
                                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 2) { year2 = OD_SB_Date.SeasonStringL; }
                                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 3) { year2 = OD_SB_Date.YearStringL; }
                                    List<OD_CW_ZQ_Lrb> bx = new List<OD_CW_ZQ_Lrb>();
                                    // The income statement uses the BSY fetched with code 951.
                                    OD_BB_BSY bsy = GetBsy(year2, 951);
                                    // 34 income-statement lines are zero-filled; only SNJE is
                                    // read.
                                    for (int i = 0; i < 34; i++)
                                    {
                                        OD_CW_ZQ_Lrb list = new OD_CW_ZQ_Lrb();
                                        list.BXH = bsy.BXH;
                                        list.LC = i + 1;
                                        list.BQJE =0;
                                        list.SNJE =0;
                                        bx.Add(list);
                                    }


                                    XmlNode zcfzbnode2 = doc.GetElementsByTagName("syzqllrbxxGrid")[0];
                                    // Indices 0–26 and 28–33 are read, so index 27 (LC 28) keeps
                                    // SNJE 0. The grid needs at least 34 rows.
                                    for (int i = 0; i < 27; i++)
                                    {
                                        string ncye = zcfzbnode2.ChildNodes[i].ChildNodes[2].InnerText;

                                        bx[i].SNJE =OD_DataConvert.GetDecimalFromCellText( ncye);

                                    }
                                    // This loop resumes after index 27 and ends at the last of the
                                    // 34 lines.
                                    for (int i = 28; i < 34; i++)
                                    {
                                        string ncye = zcfzbnode2.ChildNodes[i].ChildNodes[2].InnerText;

                                        bx[i].SNJE =OD_DataConvert.GetDecimalFromCellText( ncye);

                                    }

                                    OD_CW_ZQ_Lrb_BLL zcfzbbll2 = BLLInstance.CreateOD_CW_ZQ_Lrb();
                                    // The income statement is saved before the cash-flow VO is
                                    // looked up.
                                    zcfzbbll2.DeleteAddTran(bsy.BXH, bx);

                                }

                                var xtable2 = doc.GetElementsByTagName("syzqlxjllbVO");
                                var ytable2 = xtable2[0];
                                // The cash-flow table is checked independently of the income
                                // statement.
                                if (ytable2 != null)
                                {
                                    string year2 = string.Empty;
                                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 1) { year2 = OD_SB_Date.MonthStringL; }
                                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 2) { year2 = OD_SB_Date.SeasonStringL; }
                                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 3) { year2 = OD_SB_Date.YearStringL; }
                                    List<OD_CW_ZQ_Xjllb> bx = new List<OD_CW_ZQ_Xjllb>();
                                    // The cash-flow rows are keyed by the BSY fetched with code
                                    // 953.
                                    OD_BB_BSY bsy = GetBsy(year2, 953);
                                    // 39 cash-flow lines are zero-filled before reading.
                                    for (int i = 0; i < 39; i++)
                                    {
                                        OD_CW_ZQ_Xjllb list = new OD_CW_ZQ_Xjllb();
                                        list.BXH = bsy.BXH;
                                        list.LC = i + 1;
                                        list.BQJE = 0;
                                        list.SNJE = 0;
                                        bx.Add(list);
                                    }



                                    // This grid must have at least 39 row children, since i = 38
                                    // is read.
                                    XmlNode zcfzbnode2 = doc.GetElementsByTagName("syzqlxjllbxxGrid")[0];
                                    // Indices 1–12, 14–22 and 24–38 are read, so indices 0, 13 and
                                    // 23 leave LC 1, 14 and 24 at SNJE 0. For example, i = 14
                                    // writes LC 15.
                                    for (int i = 1; i < 13; i++)
                                    {

                                        string ncye = zcfzbnode2.ChildNodes[i].ChildNodes[2].InnerText;

                                        bx[i].SNJE =OD_DataConvert.GetDecimalFromCellText( ncye);

                                    }
                                    // This loop resumes after index 13 and stops before index 23.
                                    for (int i = 14; i < 23; i++)
                                    {

                                        string ncye = zcfzbnode2.ChildNodes[i].ChildNodes[2].InnerText;

                                        bx[i].SNJE =OD_DataConvert.GetDecimalFromCellText( ncye);

                                    }
                                    // The last loop runs to index 38, the final line of the 39.
                                    for (int i = 24; i < 39; i++)
                                    {

                                        string ncye = zcfzbnode2.ChildNodes[i].ChildNodes[2].InnerText;

                                        bx[i].SNJE =OD_DataConvert.GetDecimalFromCellText( ncye);

                                    }
                                    OD_CW_ZQ_Xjllb_BLL bll = BLLInstance.CreateOD_CW_ZQ_Xjllb();
                                    // The cash-flow rows are saved under the 953 BSY's BXH.
                                    bll.DeleteAddTran(bsy.BXH, bx);
                                }
                            }
                        }
                    }
                    else
                    {
                        // On failure the service value is logged and fx2 is returned with its Flag
                        // still false.
                        Log.Error(fx2.Value);
                    }

                    // fx2 is returned with the service's Flag and Value, whether or not any table
                    // was saved.
                    return fx2;
                }
                else { fx2.Flag = fxresLC.Flag; fx2.Value = fxresLC.Value; return fx2; }
            }
            catch (Exception ex)
            {
                // The exception object is logged in full, and only its message reaches the caller.
                Log.Error(ex);
                // The exception message is returned to the caller as Value.
                return new FxResult() { Flag = false, Value = ex.Message };
            }
        }        
    }
}
