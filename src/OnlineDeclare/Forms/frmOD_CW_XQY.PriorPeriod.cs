/*
 * Saves and reloads small-enterprise financial statement data held in the form's FarPoint spread
 * sheets. Every save follows one pattern. It picks a period string from the company settings, then
 * fetches the OD_BB_BSY header for the taxpayer number NSRSBH, a BDH code and that period,
 * creating and re-reading the header when it is absent. It refreshes the header's SFGSJY from
 * FpSOperater.Get_FormulaEn, reads fixed cell positions into detail rows keyed by the header's
 * BXH, and passes them to DeleteAddTran. The period helpers map CW_YJNBZ (1 month, 2 season, 3
 * year) onto OD_SB_Date strings, and LoadcwbbXQYSQSJDb writes rows stored under the L-suffixed
 * period back into the active sheet.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Pelbevio.eTax.Common.Interface;

using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.Model;


namespace Pelbevio.eTax.OnlineDeclare.Forms {
    public partial class frmOD_CW_XQY : Form, IFormState, IOD_SB_DeclareState {

        #region 小企业附注保存
        /// <summary>
        /// 应交税费明细保存
        /// </summary>
        private void SaveSheet6_Yjsfmxb(SheetView sheet)
        {
            // The sheet's Tag carries the report id as a boxed int, and the cast throws if Tag is
            // null or holds another type. Here it only feeds Get_FormulaEn.
            int cwId = (int)sheet.Tag;
            string sq = string.Empty;
            // Period choice: when QYDM is 23 the notes are stored per year whatever CW_YJNBZ says.
            // Otherwise CW_YJNBZ 1, 2 or 3 picks month, season or year, and any other value falls
            // back to month.
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                sq = OD_SB_Date.YearString;
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        sq = OD_SB_Date.MonthString;
                        break;
                    case 2:
                        sq = OD_SB_Date.SeasonString;
                        break;
                    case 3:
                        sq = OD_SB_Date.YearString;
                        break;
                    default:
                        sq = OD_SB_Date.MonthString;
                        break;
                }
            }

            // The header is looked up by taxpayer number, BDH 996 and period. The re-read after
            // Add depends on that key finding the record just added.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 
                996, sq);
            if (bsy == null)
            {
                // When no header exists, one is built stamped with the current time and with empty
                // QSSJ and JZSJ. It is then fetched back, because the detail rows need the BXH of
                // the stored header, and bb_bsy itself is not used again.
                OD_BB_BSY bb_bsy = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 996,
                    SSSQ = sq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, cwId)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bb_bsy);
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 996, sq);
            }
            // The null check covers the case where the re-read still finds nothing. The detail
            // save is then skipped, but the log entry below is written anyway.
            if (bsy != null)
            {
                // SFGSJY is recomputed for an existing header too, so every save stores the
                // current Get_FormulaEn result for this sheet.
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, cwId);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);

                List<OD_CW_FZ_Yjsfmxb> list = new List<OD_CW_FZ_Yjsfmxb>();

                // Line items 1 to 16 sit at sheet rows lc+2, so LC 1 is row 3 and LC 16 is row 18.
                // Column 1 goes to QMZMYE and column 2 to NCZMYE, each converted from the cell
                // text by GetDecimalFromCellText.
                for (int lc = 1; lc <= 16; lc++)
                {
                    OD_CW_FZ_Yjsfmxb xq = new OD_CW_FZ_Yjsfmxb()
                    {
                        BXH = bsy.BXH,
                        LC = lc,
                        QMZMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 2, 1].Text),
                        NCZMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 2, 2].Text)

                    };
                    // Ends any edit in progress in the spread. It runs after this line's cells
                    // have already been read.
                    fpSpread1.StopCellEditing();
                    list.Add(xq);
                }
                
                // All 16 rows go to the business layer together with the header's BXH, and
                // DeleteAddTran performs the write for that BXH.
                BLLInstance.CreateOD_CW_FZ_Yjsfmxb().DeleteAddTran(bsy.BXH, list);

            }
            // Records the action name in the operation log, whether or not a header could be
            // obtained.
            Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
            pi.AddOprLog("财务报表-小企业附注-应交税费明细表-保存数据");
        }

        /// <summary>
        /// 应收账款按"账龄结构披露"保存
        /// </summary>
        private void SaveSheet7_Yszkazljgpl(SheetView sheet)
        {
            // Same flow as SaveSheet6_Yjsfmxb, including the QYDM 23 year rule. Only BDH 997, the
            // number of line items and the detail table differ.
            int cwId = (int)sheet.Tag;
            string sq = string.Empty;
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                sq = OD_SB_Date.YearString;
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        sq = OD_SB_Date.MonthString;
                        break;
                    case 2:
                        sq = OD_SB_Date.SeasonString;
                        break;
                    case 3:
                        sq = OD_SB_Date.YearString;
                        break;
                    default:
                        sq = OD_SB_Date.MonthString;
                        break;
                }
            }

            // Header key uses BDH 997, so these notes get their own header per period, separate
            // from the 996 notes.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 
                997, sq);
            if (bsy == null)
            {
                OD_BB_BSY bb_bsy = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 997,
                    SSSQ = sq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, cwId)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bb_bsy);
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 997, sq);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, cwId);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);

                List<OD_CW_FZ_Yszkazljgpl> list = new List<OD_CW_FZ_Yszkazljgpl>();

                // Five line items at rows 3 to 7 (lc+2), with column 1 stored as QMZMYE and column
                // 2 as NCZMYE.
                for (int lc = 1; lc <= 5; lc++)
                {
                    OD_CW_FZ_Yszkazljgpl xq = new OD_CW_FZ_Yszkazljgpl()
                    {
                        BXH = bsy.BXH,
                        LC = lc,
                        QMZMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 2, 1].Text),
                        NCZMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 2, 2].Text)
                    };
                    fpSpread1.StopCellEditing();
                    list.Add(xq);
                }
                // The five rows are handed to DeleteAddTran under this header's BXH.
                BLLInstance.CreateOD_CW_FZ_Yszkazljgpl().DeleteAddTran(bsy.BXH, list);
            }
            // Logged even when the header could not be obtained, as in SaveSheet6_Yjsfmxb.
            Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
            pi.AddOprLog("财务报表-小企业附注-应收账款按账龄结构披露-保存数据");
        }
        #endregion

        #region 当年实现数据中小企业财务报表基础数据、累计数据保存

        /// <summary>
        /// Returns the P-suffixed period string for the filing frequency in CW_YJNBZ. The
        /// SeasonStringP starting value is always replaced because the default branch also assigns,
        /// so an unknown frequency yields the month string. SaveLJ keys its headers with this
        /// result.
        /// </summary>
        private string GetSQP()
        {
            int cwNb = PublicInfo.Sys_Comp.CW_YJNBZ;

            string result = OD_SB_Date.SeasonStringP;

            switch (cwNb)
            {
                case 1:
                    result = OD_SB_Date.MonthStringP;  //月份
                    break;
                case 2:
                    result = OD_SB_Date.SeasonStringP;  //季度
                    break;
                case 3:
                    result = OD_SB_Date.YearStringP;  //年度
                    break;
                default:
                    result = OD_SB_Date.MonthStringP;   //默认月报
                    break;
            }

            return result;
        }

        /// <summary>
        /// Same mapping onto the L-suffixed strings, with month as the fallback. SaveSQSJ keys its
        /// headers with this result.
        /// </summary>
        private string GetSQL()
        {
            int cwNb = PublicInfo.Sys_Comp.CW_YJNBZ;

            string result = OD_SB_Date.SeasonStringL;

            switch (cwNb)
            {
                case 1:
                    result = OD_SB_Date.MonthStringL;  //月份
                    break;
                case 2:
                    result = OD_SB_Date.SeasonStringL;  //季度
                    break;
                case 3:
                    result = OD_SB_Date.YearStringL;  //年度
                    break;
                default:
                    result = OD_SB_Date.MonthStringL;   //默认月报
                    break;
            }

            return result;
        }

        /// <summary>
        /// Same mapping onto the Last-suffixed strings, with month as the fallback.
        /// </summary>
        private string GetSQSeasonLast()
        {
            int cwNb = PublicInfo.Sys_Comp.CW_YJNBZ;

            string result = OD_SB_Date.SeasonStringLast;

            switch (cwNb)
            {
                case 1:
                    result = OD_SB_Date.MonthStringLast;  //月份
                    break;
                case 2:
                    result = OD_SB_Date.SeasonStringLast;  //季度
                    break;
                case 3:
                    result = OD_SB_Date.YearStringLast;  //年度
                    break;
                default:
                    result = OD_SB_Date.MonthStringLast;   //默认月报
                    break;
            }

            return result;
        }

        /// <summary>
        /// Returns a number from OD_SB_Date instead of a string. Unlike the string helpers, an
        /// unknown CW_YJNBZ falls back to the season value rather than month. The starting value 1
        /// is always overwritten.
        /// </summary>
        private int GetMMOrSSInt()
        {
            int cwNb = PublicInfo.Sys_Comp.CW_YJNBZ;

            int result = 1;

            switch (cwNb)
            {
                case 1:
                    result = OD_SB_Date.MonthMonthInt;  //月
                    break;
                case 2:
                    result = OD_SB_Date.SeasonSeasonInt;  //季
                    break;
                case 3:
                    result = OD_SB_Date.YearYearInt;  //年
                    break;
                default:
                    result = OD_SB_Date.SeasonSeasonInt;   //默认季
                    break;
            }

            return result;
        }

        #region LoadSQSJ()

        /// <summary>
        /// Only delegates to LoadcwbbXQYSQSJDb.
        /// </summary>
        private void LoadSQSJ()
        {
            LoadcwbbXQYSQSJDb();
        }

        private void LoadcwbbXQYSQSJDb()
        {
            // sheet and fpSpread1.ActiveSheet are the same object. At most one of the three Tag
            // branches below runs, and any other Tag leaves the sheet unchanged.
            SheetView sheet =  fpSpread1.ActiveSheet;

            #region 资产
            if ((int)fpSpread1.ActiveSheet.Tag == 913)
            {
                string sq = string.Empty;
                // Unlike GetSQL there is no fallback here: when CW_YJNBZ is not 1, 2 or 3, sq
                // stays empty and the header lookup uses it as is.
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                {
                    sq = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    sq = OD_SB_Date.SeasonStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    sq = OD_SB_Date.YearStringL;
                }
                OD_BB_BSY bbModel = null;
                bbModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 913, sq);
                // Without a header for this period nothing is loaded, and the cells keep their
                // current text.
                if (bbModel != null)
                {
                    IList<OD_CW_XQY_Zcfzb> xqList34 = new List<OD_CW_XQY_Zcfzb>();
                    // The detail rows are fetched with a filter string built from the header's
                    // BXH.
                    xqList34 = BLLInstance.CreateOD_CW_XQY_Zcfzb().GetModelList("BXH = " + bbModel.BXH);
                    // Rows 6 to 36 hold two side-by-side halves, with line numbers in columns 1
                    // and 5. A record whose LC matches column 1 fills columns 2 and 3 with QMYE
                    // and NCYE, and one matching column 5 fills columns 6 and 7. For example, if
                    // column 5 of row 10 reads 40, the record with LC 40 fills cells (10,6) and
                    // (10,7). Rows whose line number matches no record keep their text.
                    for (int row = 6; row <= 36; row++)
                    {
                        int txhc = OD_DataConvert.GetInt32FromCellText(sheet.Cells[row, 1].Text);
                        int txhc2 = OD_DataConvert.GetInt32FromCellText(sheet.Cells[row, 5].Text);

                        // Each record is tested against both line numbers of the row, so a single
                        // record can fill both halves when both columns carry its LC.
                        for (int i = 0; i < xqList34.Count; i++)
                        {
                            if (xqList34[i].LC == txhc)
                            {
                                sheet.Cells[row, 2].Text = xqList34[i].QMYE.ToString();
                                sheet.Cells[row, 3].Text = xqList34[i].NCYE.ToString();
                            }
                            if (xqList34[i].LC == txhc2)
                            {
                                sheet.Cells[row, 6].Text = xqList34[i].QMYE.ToString();
                                sheet.Cells[row, 7].Text = xqList34[i].NCYE.ToString();
                            }
                        }
                    }
                }
            }
            #endregion

            #region 利润表
            if ((int)fpSpread1.ActiveSheet.Tag == 911)
            {
                string sq = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                {
                    sq = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    sq = OD_SB_Date.SeasonStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    sq = OD_SB_Date.YearStringL;
                }
                OD_BB_BSY bbModel = null;
                // The income statement header is looked up with BDH 911 and the L-suffixed period
                // chosen above.
                bbModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 911, sq);
                if (bbModel != null)
                {
                    IList<OD_CW_XQY_Lrb> xqList20 = new List<OD_CW_XQY_Lrb>();
                    xqList20 = BLLInstance.CreateOD_CW_XQY_Lrb().GetModelList("BXH = " + bbModel.BXH); 
                    // Income statement rows are placed by list position, not by LC: record i goes
                    // to sheet row i+5, with SNJE in column 2 and BQJE in column 3. The result
                    // therefore follows the order in which GetModelList returns the records. Cells
                    // whose text contains "--" are left as they are.
                    for (int row = 0; row < xqList20.Count; row++)
                    {
                        if (!sheet.Cells[row + 5, 2].Text.Contains("--"))
                            sheet.Cells[row + 5, 2].Text = xqList20[row].SNJE.ToString();
                        if (!sheet.Cells[row + 5, 3].Text.Contains("--"))
                            sheet.Cells[row + 5, 3].Text = xqList20[row].BQJE.ToString();
                    }
                }
            }
            #endregion

            #region 现金流量表
            if ((int)fpSpread1.ActiveSheet.Tag == 912)
            {
                string sq = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                {
                    sq = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    sq = OD_SB_Date.SeasonStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    sq = OD_SB_Date.YearStringL;
                }
                OD_BB_BSY bbModel = null;
                // The cash-flow header is looked up with BDH 912 and the same L-suffixed period.
                bbModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 912, sq);
                if (bbModel != null)
                {
                    IList<OD_CW_XQY_Xjllb> xqList21 = new List<OD_CW_XQY_Xjllb>();
                    xqList21 = BLLInstance.CreateOD_CW_XQY_Xjllb().GetModelList("BXH = " + bbModel.BXH); 
                    for (int row = 0; row < xqList21.Count; row++)
                    {
                        // Unlike the income statement, rows here are placed by LC with the same
                        // block layout as the save, and only SNJE is written back into column 2.
                        int xrow = xqList21[row].LC + (xqList21[row].LC <= 7 ? 5 : (xqList21[row].LC <= 13 ? 6 : 7));
                        // Worked layout: LC 7 goes to row 12, LC 8 to row 14, LC 13 to row 19, LC
                        // 14 to row 21 and LC 22 to row 29. Rows 13 and 20 fall between blocks and
                        // are never written. Cells containing "--" are skipped.
                        if (!sheet.Cells[xrow, 2].Text.Contains("--"))
                            sheet.Cells[xrow, 2].Text = xqList21[row].SNJE.ToString();
                    }
                }
            }
            #endregion
        }
        #endregion 

        /// <summary>
        /// Saves column 2 of the active sheet as BQJE under the GetSQP period, for Tag 911 or 912
        /// only; any other Tag does nothing. SNJE is always stored as zero.
        /// </summary>
        public void SaveLJ()
        {
            SheetView sheet = fpSpread1.ActiveSheet;

            int cwId = (int)sheet.Tag;

            // The P-suffixed period keys these headers, so they are kept apart from the
            // GetSQL-period headers that SaveSQSJ writes and the loader reads.
            string ljsq = GetSQP();

            //累计
            if (cwId == 911)
            {
                OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 
                    911, ljsq);
                // Missing header: one is created and then re-read so that the BXH of the stored
                // record is available for the detail rows.
                if (bb_bsy == null)
                {
                    OD_BB_BSY bsy = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = 911,
                        SSSQ = ljsq,
                        LRSJ = DateTime.Now,
                        JZSJ = string.Empty,
                        QSSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, cwId)
                    };
                    BLLInstance.CreateOD_BB_BSY().Add(bsy);
                    bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                        911, ljsq);
                }
                if (bb_bsy != null)
                {
                    // SFGSJY is refreshed on every save, including for a header that already
                    // existed.
                    bb_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, cwId);
                    BLLInstance.CreateOD_BB_BSY().Update(bb_bsy);

                    List<OD_CW_XQY_Lrb> list = new List<OD_CW_XQY_Lrb>();

                    // LC 1 to 32 are read from rows 5 to 36 (lc+4) in column 2. That is the column
                    // where LoadcwbbXQYSQSJDb places SNJE, and here its value is stored as BQJE.
                    for (int lc = 1; lc <= 32; lc++)
                    {
                        OD_CW_XQY_Lrb xq = new OD_CW_XQY_Lrb()
                        {
                            BXH = bb_bsy.BXH,
                            LC = lc,
                            SNJE = 0.00M,
                            BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 4, 2].Text)
                        };
                        list.Add(xq);
                    }
                    // The 32 rows go to DeleteAddTran under the header's BXH.
                    BLLInstance.CreateOD_CW_XQY_Lrb().DeleteAddTran(bb_bsy.BXH, list);

                    // Unlike the notes saves, the log entry is written only when a header was
                    // obtained and the rows were saved.
                    Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo(); 
                    pi.AddOprLog("财务报表小企业-利润表-保存上期累计数据");
                }
            }

            if (cwId == 912)
            {
                OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 
                    912, ljsq);
                // Same create-then-re-read step for the cash-flow header under BDH 912.
                if (bb_bsy == null)
                {
                    OD_BB_BSY bsy = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = 912,
                        SSSQ = ljsq,
                        LRSJ = DateTime.Now,
                        JZSJ = string.Empty,
                        QSSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, cwId)
                    };

                    BLLInstance.CreateOD_BB_BSY().Add(bsy);

                    bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 
                        912, ljsq);
                }

                if (bb_bsy != null)
                {
                    bb_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, cwId);
                    BLLInstance.CreateOD_BB_BSY().Update(bb_bsy);

                    List<OD_CW_XQY_Xjllb> list = new List<OD_CW_XQY_Xjllb>();

                    // 22 line items in three blocks, with one skipped row between blocks: LC 1–7
                    // come from rows 6–12, LC 8–13 from rows 14–19, and LC 14–22 from rows 21–29.
                    // These are the offsets the loader uses to place SNJE.
                    for (int lc = 1; lc <= 22; lc++)
                    {
                        // This starting instance is always replaced, because the three ranges
                        // together cover every LC from 1 to 22.
                        OD_CW_XQY_Xjllb xq = new OD_CW_XQY_Xjllb();

                        if (lc >= 1 && lc <= 7)
                        {
                            xq = new OD_CW_XQY_Xjllb()
                            {
                                BXH = bb_bsy.BXH,
                                LC = lc,
                                BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 5, 2].Text),
                                SNJE = 0.00M
                            };
                        }
                        if (lc >= 8 && lc <= 13)
                        {
                            xq = new OD_CW_XQY_Xjllb()
                            {
                                BXH = bb_bsy.BXH,
                                LC = lc,
                                BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 6, 2].Text),
                                SNJE = 0.00M
                            };
                        }
                        if (lc >= 14 && lc <= 22)
                        {
                            xq = new OD_CW_XQY_Xjllb()
                            {
                                BXH = bb_bsy.BXH,
                                LC = lc,
                                BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 7, 2].Text),
                                SNJE = 0.00M
                            };
                        }
                        list.Add(xq);
                    }
                    // The 22 rows are saved under the header's BXH, then the action is logged.
                    BLLInstance.CreateOD_CW_XQY_Xjllb().DeleteAddTran(bb_bsy.BXH, list);
                    Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                    pi.AddOprLog("财务报表小企业-现金流量表-保存上期累计数据");
                }
            }
        }
        #endregion

        #region 财务报表小企业 基础数据保存

        /// <summary>
        /// Same header-and-detail flow as SaveLJ, but keyed by the GetSQL period, which for
        /// CW_YJNBZ 1 to 3 is the period LoadcwbbXQYSQSJDb reads back for 911 and 912.
        /// </summary>
        public void SaveSQSJ()
        {
            SheetView sheet = fpSpread1.ActiveSheet;

            int cwId = (int)sheet.Tag;

            // The L-suffixed period, defaulting to month for an unknown CW_YJNBZ.
            string sq = GetSQL();

            if (cwId == 911)
            {
                OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                        911, sq);
                if (bb_bsy == null)
                {
                    OD_BB_BSY bb = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = 911,
                        SSSQ = sq,
                        LRSJ = DateTime.Now,
                        JZSJ = string.Empty,
                        QSSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, cwId)
                    };
                    BLLInstance.CreateOD_BB_BSY().Add(bb);
                    bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                        911, sq);
                }

                if (bb_bsy != null)
                {
                    // SFGSJY is refreshed before the update, so an existing header gets the
                    // current value.
                    bb_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, cwId); ;
                    BLLInstance.CreateOD_BB_BSY().Update(bb_bsy);

                    List<OD_CW_XQY_Lrb> list = new List<OD_CW_XQY_Lrb>();

                    // Income statement items LC 1 to 32 are read from rows 5 to 36 (lc+4) in
                    // column 3 and stored as BQJE with SNJE zero. Because the loader writes BQJE
                    // back into column 3 and SNJE into column 2, a save followed by a load
                    // restores column 3 and sets column 2 to 0.
                    for (int lc = 1; lc <= 32; lc++)
                    {
                        OD_CW_XQY_Lrb xq = new OD_CW_XQY_Lrb();
                        xq.BXH = bb_bsy.BXH;
                        xq.LC = lc;
                        if (lc != 34)
                        {
                            xq.BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 4, 3].Text);
                            xq.SNJE = 0M;
                        }
                        else
                        {
                            xq.BQJE = 0M;
                            xq.SNJE = 0M;
                        }
                        // Ends any in-progress cell edit on each pass, after this line's cell was
                        // read.
                        fpSpread1.StopCellEditing();
                        list.Add(xq);
                    }

                    // The 32 rows are handed to DeleteAddTran with the header's BXH.
                    BLLInstance.CreateOD_CW_XQY_Lrb().DeleteAddTran(bb_bsy.BXH, list);

                    Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                    pi.AddOprLog("财务报表小企业-利润表-保存基础数据");
                }

            }

            if (cwId == 912)
            {
                // Cash-flow header lookup under BDH 912 and the GetSQL period, creating the header
                // when absent.
                OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                        912, sq);
                if (bb_bsy == null)
                {
                    OD_BB_BSY bb = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = 912,
                        SSSQ = sq,
                        LRSJ = DateTime.Now,
                        JZSJ = string.Empty,
                        QSSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, cwId)
                    };
                    BLLInstance.CreateOD_BB_BSY().Add(bb);
                    bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                        912, sq);
                }

                if (bb_bsy != null)
                {
                    bb_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, cwId);
                    BLLInstance.CreateOD_BB_BSY().Update(bb_bsy);

                    List<OD_CW_XQY_Xjllb> list = new List<OD_CW_XQY_Xjllb>();

                    // Same three-block layout as in SaveLJ, reading column 2 into BQJE and storing
                    // SNJE as zero.
                    for (int lc = 1; lc <= 22; lc++)
                    {
                        OD_CW_XQY_Xjllb xq = new OD_CW_XQY_Xjllb();

                        if (lc >= 1 && lc <= 7)
                        {
                            xq = new OD_CW_XQY_Xjllb()
                            {
                                BXH = bb_bsy.BXH,
                                LC = lc,
                                BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 5, 2].Text),
                                SNJE = 0M
                            };
                        }
                        if (lc >= 8 && lc <= 13)
                        {
                            xq = new OD_CW_XQY_Xjllb()
                            {
                                BXH = bb_bsy.BXH,
                                LC = lc,
                                BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 6, 2].Text),
                                SNJE = 0M
                            };
                        }
                        if (lc >= 14 && lc <= 22)
                        {
                            xq = new OD_CW_XQY_Xjllb()
                            {
                                BXH = bb_bsy.BXH,
                                LC = lc,
                                BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 7, 2].Text),
                                SNJE = 0M
                            };
                        }
                        list.Add(xq);
                    }
                    // The 22 rows are saved under the header's BXH, followed by the log entry.
                    BLLInstance.CreateOD_CW_XQY_Xjllb().DeleteAddTran(bb_bsy.BXH, list);
                    Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                    pi.AddOprLog("财务报表小企业-现金流量表-保存基础数据");
                }
            }
        }
        #endregion
    }
}
