/*
 * Event handlers and loaders for the declaration form frmTS_SD_A_YJ, whose fpSpread1 hosts several
 * sheets, each told apart by an int Tag compared against BBYWLX values. A tab click sets
 * bIsClickSheet, and ActiveSheetChanged runs its load-and-lock sequence only while that flag is
 * set. LoadzzsYBSQSJDb fills the active sheet either from stored year-to-date rows or from a saved
 * return. State shared across the handlers includes bIsClickSheet, pubSQ, pubXMLFileLst and
 * PublicInfo.Sys_Comp. Export walks every sheet through the same activation path before writing to
 * Excel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using TS_BB_BSY = Pelbevio.eTax.TaxService.Model.TS_BB_BSY;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;
using TS_SD_YJA_FZJG_HZNSFZJGFPB1 = Pelbevio.eTax.TaxService.Model.TS_SD_YJA_FZJG_HZNSFZJGFPB1;
using TS_SD_YJA_FZJG_HZNSFZJGFPB2 = Pelbevio.eTax.TaxService.Model.TS_SD_YJA_FZJG_HZNSFZJGFPB2;
using TS_SD_YJA_ZB_YJNSSBB = Pelbevio.eTax.TaxService.Model.TS_SD_YJA_ZB_YJNSSBB;
using TS_SD_YJ_A_LJ = Pelbevio.eTax.TaxService.Model.TS_SD_YJ_A_LJ;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_SD_A_YJ : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal in the filter
        /// strings built below. A null input returns null, which string concatenation then treats
        /// as an empty string.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Uses the active sheet's Tag to pick the stored data that fills that sheet. The first
        /// three cases read TS_SD_YJ_A_LJ rows by taxpayer djxh and an lb group. They fill cells
        /// only when the row count matches the sheet's layout exactly, so a partial or oversized
        /// set leaves the sheet untouched. None of these cases runs when pubMMOrSSInt equals
        /// EnumMMOrSS.实时.
        /// </summary>
        private void LoadzzsYBSQSJDb()
        {
            SheetView fsActiveSheet = fpSpread1.ActiveSheet;
            List<TS_SD_YJ_A_LJ> list = new List<TS_SD_YJ_A_LJ>();
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case (int)BBYWLX.企业所得税月度A100010:
                    if (pubMMOrSSInt != (int)EnumMMOrSS.实时)
                    {
                        // Requires exactly 29 'zb' rows. The mapping into column 4 is not
                        // one-to-one: list indices 8, 11 and 18 are never read. Rows 15, 23, 26,
                        // 30 and 32 are left as they are. Each filled cell gets the same string in
                        // both Text and Tag.
                        list = BLLInstance.CreateTS_SD_YJ_A_LJ().GetModelList("djxh='" + EscapeSqlValue(PublicInfo.Sys_Comp.G3_djxh) + "' and lb='zb'");
                        if (list.Count == 29)
                        {
                            fsActiveSheet.Cells[7, 4].Text = list[0].LJJE1.ToString();
                            fsActiveSheet.Cells[7, 4].Tag = list[0].LJJE1.ToString();
                            fsActiveSheet.Cells[8, 4].Text = list[1].LJJE1.ToString();
                            fsActiveSheet.Cells[8, 4].Tag = list[1].LJJE1.ToString();
                            fsActiveSheet.Cells[9, 4].Text = list[2].LJJE1.ToString();
                            fsActiveSheet.Cells[9, 4].Tag = list[2].LJJE1.ToString();
                            fsActiveSheet.Cells[10, 4].Text = list[3].LJJE1.ToString();
                            fsActiveSheet.Cells[10, 4].Tag = list[3].LJJE1.ToString();
                            fsActiveSheet.Cells[11, 4].Text = list[4].LJJE1.ToString();
                            fsActiveSheet.Cells[11, 4].Tag = list[4].LJJE1.ToString();
                            fsActiveSheet.Cells[12, 4].Text = list[5].LJJE1.ToString();
                            fsActiveSheet.Cells[12, 4].Tag = list[5].LJJE1.ToString();
                            fsActiveSheet.Cells[13, 4].Text = list[6].LJJE1.ToString();
                            fsActiveSheet.Cells[13, 4].Tag = list[6].LJJE1.ToString();
                            fsActiveSheet.Cells[14, 4].Text = list[7].LJJE1.ToString();
                            fsActiveSheet.Cells[14, 4].Tag = list[7].LJJE1.ToString();

                            fsActiveSheet.Cells[16, 4].Text = list[9].LJJE1.ToString();
                            fsActiveSheet.Cells[16, 4].Tag = list[9].LJJE1.ToString();
                            fsActiveSheet.Cells[17, 4].Text = list[10].LJJE1.ToString();
                            fsActiveSheet.Cells[17, 4].Tag = list[10].LJJE1.ToString();
                            // Row 18 is forced to "0" instead of taking list[11]. In
                            // ActiveSheetChanged this row also falls between the two LockBlock
                            // ranges for column 4.
                            fsActiveSheet.Cells[18, 4].Text = "0";
                            fsActiveSheet.Cells[18, 4].Tag = "0";
                            fsActiveSheet.Cells[19, 4].Text = list[12].LJJE1.ToString();
                            fsActiveSheet.Cells[19, 4].Tag = list[12].LJJE1.ToString();
                            fsActiveSheet.Cells[20, 4].Text = list[13].LJJE1.ToString();
                            fsActiveSheet.Cells[20, 4].Tag = list[13].LJJE1.ToString();
                            fsActiveSheet.Cells[21, 4].Text = list[14].LJJE1.ToString();
                            fsActiveSheet.Cells[21, 4].Tag = list[14].LJJE1.ToString();
                            fsActiveSheet.Cells[22, 4].Text = list[15].LJJE1.ToString();
                            fsActiveSheet.Cells[22, 4].Tag = list[15].LJJE1.ToString();

                            // From here on the list index lags further behind the row. For
                            // example, list[19] lands on row 27 because list[18] and row 26 are
                            // skipped.
                            fsActiveSheet.Cells[24, 4].Text = list[16].LJJE1.ToString();
                            fsActiveSheet.Cells[24, 4].Tag = list[16].LJJE1.ToString();
                            fsActiveSheet.Cells[25, 4].Text = list[17].LJJE1.ToString();
                            fsActiveSheet.Cells[25, 4].Tag = list[17].LJJE1.ToString();
                            fsActiveSheet.Cells[27, 4].Text = list[19].LJJE1.ToString();
                            fsActiveSheet.Cells[27, 4].Tag = list[19].LJJE1.ToString();
                            fsActiveSheet.Cells[28, 4].Text = list[20].LJJE1.ToString();
                            fsActiveSheet.Cells[28, 4].Tag = list[20].LJJE1.ToString();
                            fsActiveSheet.Cells[29, 4].Text = list[21].LJJE1.ToString();
                            fsActiveSheet.Cells[29, 4].Tag = list[21].LJJE1.ToString();
                            fsActiveSheet.Cells[31, 4].Text = list[22].LJJE1.ToString();
                            fsActiveSheet.Cells[31, 4].Tag = list[22].LJJE1.ToString();

                            fsActiveSheet.Cells[33, 4].Text = list[23].LJJE1.ToString();
                            fsActiveSheet.Cells[33, 4].Tag = list[23].LJJE1.ToString();

                            fsActiveSheet.Cells[34, 4].Text = list[24].LJJE1.ToString();
                            fsActiveSheet.Cells[34, 4].Tag = list[24].LJJE1.ToString();
                            fsActiveSheet.Cells[35, 4].Text = list[25].LJJE1.ToString();
                            fsActiveSheet.Cells[35, 4].Tag = list[25].LJJE1.ToString();

                            fsActiveSheet.Cells[36, 4].Text = list[26].LJJE1.ToString();
                            fsActiveSheet.Cells[36, 4].Tag = list[26].LJJE1.ToString();
                            fsActiveSheet.Cells[37, 4].Text = list[27].LJJE1.ToString();
                            fsActiveSheet.Cells[37, 4].Tag = list[27].LJJE1.ToString();
                            fsActiveSheet.Cells[38, 4].Text = list[28].LJJE1.ToString();
                            fsActiveSheet.Cells[38, 4].Tag = list[28].LJJE1.ToString();
                        }
                    }
                    break;
                case (int)BBYWLX.企业所得税月度季度预缴纳税申报表A100011:
                    if (pubMMOrSSInt != (int)EnumMMOrSS.实时)
                    {
                        // Requires exactly 34 'f1' rows, written in order to column 5 at row 4 +
                        // i. So i = 0 goes to row 4 and i = 33 goes to row 37, the same range that
                        // ActiveSheetChanged locks for this form.
                        list = BLLInstance.CreateTS_SD_YJ_A_LJ().GetModelList("djxh='" + EscapeSqlValue(PublicInfo.Sys_Comp.G3_djxh) + "' and lb='f1'");
                        if (list.Count == 34)
                        {
                            for (int i = 0; i <= list.Count - 1; i++)
                            {
                                fsActiveSheet.Cells[4 + i, 5].Text = list[i].LJJE1.ToString();
                                fsActiveSheet.Cells[4 + i, 5].Tag = list[i].LJJE1.ToString();
                            }
                        }
                    }
                    break;
                case (int)BBYWLX.企业所得税A100012:
                case (int)BBYWLX.企业所得税月度减免所得税优惠明细表A100013:
                    if (pubMMOrSSInt != (int) EnumMMOrSS.实时)
                    {
                        // Both Tags share one loader that requires exactly 30 'f3' rows. These go
                        // to column 4 at rows 4 through 33, which matches the block locked for
                        // A100013 on activation.
                        list = BLLInstance.CreateTS_SD_YJ_A_LJ().GetModelList("djxh='" + EscapeSqlValue(PublicInfo.Sys_Comp.G3_djxh) + "' and lb='f3'");
                        if (list.Count == 30)
                        {
                            for (int i = 0; i <= list.Count - 1; i++)
                            {
                                if (i > 30)
                                {
                                    continue;
                                }
                                fsActiveSheet.Cells[4 + i, 4].Text = list[i].LJJE1.ToString();
                                fsActiveSheet.Cells[4 + i, 4].Tag = list[i].LJJE1.ToString();
                            }
                        }
                    }
                    break;
            }

            // Loads the A200000 sheet from a saved return header (TS_BB_BSY) and its line rows
            // rather than from the year-to-date table. The pubMMOrSSInt check does not apply here.
            if ((int)fpSpread1.ActiveSheet.Tag == (int)BBYWLX.企业所得税月度A200000)
            {
                string sbrq = string.Empty;
                // The fallback period key depends on QYSDSYJBZ: 1 uses the month string and 2 uses
                // the season string. Any other value leaves sbrq empty, so the fallback lookup is
                // made with an empty period.
                if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
                    sbrq = TS_SB_Date.MonthStringL;
                else if (PublicInfo.Sys_Comp.QYSDSYJBZ == 2)
                    sbrq = TS_SB_Date.SeasonStringL;

                // Loads the saved return header for this taxpayer, form and period. When nothing
                // is saved, the sheet keeps its defaults.
                // the return saved for the form's period (its save keys it by pubSQ), else what 提取 stored
                TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)BBYWLX.企业所得税月度A200000, pubSQ)
                    ?? BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)BBYWLX.企业所得税月度A200000, sbrq);

                if (bsy != null)
                {
                    // All line rows of the saved return are fetched by its BXH number. The loop
                    // below places each row by its line code LC, not by its position in the list.
                    IList<TS_SD_YJA_ZB_YJNSSBB> modelList = BLLFactory.BLLInstance.CreateTS_SD_YJA_ZB_YJNSSBB().GetModelList("BXH = " + bsy.BXH);
                    if (modelList.Count > 0)
                    {

                        for (int i = 0; i < modelList.Count ; i++)
                        {
                            // Line 1 also holds the header fields and ratios of the form
                            // (its year-to-date amount is loaded below with the other lines).
                            if (modelList[i].LC == 1)
                            {
                                fsActiveSheet.Cells[3, 1].Value = modelList[i].YJFS.ToString();
                                fsActiveSheet.Cells[4, 1].Value = modelList[i].QYLX.ToString();
                                fsActiveSheet.Cells[30, 1].Value = modelList[i].GXJSQY.ToString();
                                fsActiveSheet.Cells[30, 3].Value = modelList[i].KJXZXQY.ToString();
                                fsActiveSheet.Cells[31, 1].Value = modelList[i].JSRGDYNSSX.ToString();
                                fsActiveSheet.Cells[35, 5].Value = modelList[i].XXWLQY.ToString();

                                //小型微利从业人数  从业总资产
                                fsActiveSheet.Cells[33, 1].Text = modelList[i].Jccyrs.ToString();
                                fsActiveSheet.Cells[33, 5].Text = modelList[i].Jmcyrs.ToString();
                                fsActiveSheet.Cells[34, 1].Text = modelList[i].Jczcze.ToString();
                                fsActiveSheet.Cells[34, 5].Text = modelList[i].Jmzcze.ToString();


                                fsActiveSheet.Cells[24, 3].Text = modelList[i].ZJGFTBL.ToString();
                                fsActiveSheet.Cells[25, 3].Text = modelList[i].CZJZFPBL.ToString();
                                fsActiveSheet.Cells[26, 3].Text = modelList[i].QBFZJGFTBL.ToString();
                                fsActiveSheet.Cells[26, 5].Text = modelList[i].ZJGJYZTSCJYZNBMFTBL.ToString();  
                                fsActiveSheet.Cells[2, 3].Text = Convert.ToString(modelList[i].BY1);

                            }
                            if (modelList[i].LC >= 1 &&
                                 modelList[i].LC <= 15)
                            {
                                // A cell whose text contains "--" is left unchanged, so the
                                // sheet's dash markers survive the load.
                                if (!fsActiveSheet.Cells[modelList[i].LC + 6, 6].Text.Contains("--"))
                                {
                                    fsActiveSheet.Cells[modelList[i].LC + 6, 6].Text = modelList[i].BNLJJE.ToString();
                                }
                            }
                            else if (modelList[i].LC >= 16 &&
                                modelList[i].LC <= 21)
                            {
                                if (!fsActiveSheet.Cells[modelList[i].LC + 7, 6].Text.Contains("--"))
                                {
                                    fsActiveSheet.Cells[modelList[i].LC + 7, 6].Text = modelList[i].BNLJJE.ToString();
                                }
                            }
                        }
                    }
                }
                // These lines run whether or not a saved return was found. Row 16 corresponds to
                // LC 10, so this replaces any amount loaded there. Rows 16 and 17 (LC 10 and 11)
                // are then locked.
                fpSpread1.ActiveSheet.Cells[16, 6].Text = "0.25";
                fpSpread1.ActiveSheet.Cells[16, 6].Locked = true;
                fpSpread1.ActiveSheet.Cells[17, 6].Locked = true;
                // 第五部分 ：弃税
                fpSpread1.ActiveSheet.Cells[35, 1].Text = "否";

            }
            // Loads the A210000 sheet from its saved header and two detail tables. Unlike A200000,
            // the period comes from pubMonthSeasonYear, and there is no lookup by pubSQ first.
            if ((int)fpSpread1.ActiveSheet.Tag == (int)BBYWLX.企业所得税月度A210000)
            {
                string sbrq = string.Empty;
                if (pubMonthSeasonYear == EnumMonthSeasonYear.月份)
                    sbrq = TS_SB_Date.MonthStringL;
                else if (pubMonthSeasonYear == EnumMonthSeasonYear.季度)
                    sbrq = TS_SB_Date.SeasonStringL;

                TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)BBYWLX.企业所得税月度A210000, sbrq);

                if (bsy != null)
                {
                    // 是否公式法
                    if (bsy.SFGSJY == 1)
                    {
                        // The handler is called directly as well as setting Checked, because a
                        // ToolStripButton raises CheckedChanged only when the value actually
                        // changes. This way the sheet follows the saved flag even when Checked
                        // already had that value.
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }

                    IList<TS_SD_YJA_FZJG_HZNSFZJGFPB1> fpb1 = BLLFactory.BLLInstance.CreateTS_SD_YJA_FZJG_HZNSFZJGFPB1().GetModelList("BXH = " + bsy.BXH);
                    IList<TS_SD_YJA_FZJG_HZNSFZJGFPB2> fpb2 = BLLFactory.BLLInstance.CreateTS_SD_YJA_FZJG_HZNSFZJGFPB2().GetModelList("BXH = " + bsy.BXH);

                    // Every header row writes to the same fixed cells, so when several rows exist,
                    // the last one in the list is what stays on the sheet.
                    for (int i = 0; i < fpb1.Count; i++)
                    {
                        fsActiveSheet.Cells[2, 1].Text = fpb1[i].ZJGMC.Trim();
                        fsActiveSheet.Cells[5, 0].Text = fpb1[i].ZJGNSRSBH.Trim();
                        fsActiveSheet.Cells[5, 1].Text = fpb1[i].YNSSDE.ToString();
                        fsActiveSheet.Cells[5, 3].Text = fpb1[i].ZJGFTSDSE.ToString();
                        fsActiveSheet.Cells[5, 5].Text = fpb1[i].ZJGCZJZFPSDSE.ToString();
                        fsActiveSheet.Cells[5, 7].Text = fpb1[i].FZJGFTSDSE.ToString();
                    }

                    // 初始就有两行，其余的再添加
                    for (int i = 0; i < fpb2.Count - 2; i++)
                    {
                        // Called fpb2.Count - 2 times, so 5 saved rows give 3 calls. With two rows
                        // or fewer the loop does not run.
                        AddLineHZNSFZJGFPB();
                    }

                    // Detail row i goes to sheet row i + 8. For example, 5 saved rows fill rows 8
                    // to 12. Columns 6 and 7 are not written here.
                    for (int i = 0; i < fpb2.Count; ++i)
                    {
                        fsActiveSheet.Cells[i + 8, 0].Text = fpb2[i].FZJGNSRSBH.Trim();
                        fsActiveSheet.Cells[i + 8, 1].Text = fpb2[i].FZJGMC.Trim();
                        fsActiveSheet.Cells[i + 8, 2].Text = fpb2[i].YYSR.ToString();
                        fsActiveSheet.Cells[i + 8, 3].Text = fpb2[i].ZGXC.ToString();
                        fsActiveSheet.Cells[i + 8, 4].Text = fpb2[i].ZCZE.ToString();
                        fsActiveSheet.Cells[i + 8, 5].Text = fpb2[i].FPBL.ToString();
                        fsActiveSheet.Cells[i + 8, 8].Text = fpb2[i].FPSE.ToString();
                    }

                }
            }
        }

        /// <summary>
        /// 回车==Tab
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // SendWait blocks until the Tab keystroke has been processed, so Enter moves the
            // cursor exactly as Tab would.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// 只有是点击了报表sheet才执行相应的事件，主要是报表左键出发SheetChange事件，导致第一张报表可以触发上一次打开已经关闭的另外一张报表
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Only sets the flag; the sheet-change handler reads it and then clears it.
            // tsbExport_Click also calls this directly to force a load for each sheet.
            bIsClickSheet = true;
        }

        /// <summary>
        /// 活动表单切换时
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Returns early unless a tab click or the export loop has set bIsClickSheet first.
            // This blocks sheet changes that happen without one.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet) return;

            // tsbExtract is hidden on the listed sheet types and shown on all others.
            if ((int)fpSpread1.ActiveSheet.Tag == (int)BBYWLX.企业所得税月度A100011 || (int)fpSpread1.ActiveSheet.Tag == (int)BBYWLX.企业所得税月度季度预缴纳税申报表A100011F1 || (int)fpSpread1.ActiveSheet.Tag == (int)BBYWLX.企业所得税月度季度预缴纳税申报表A100011 || (int)fpSpread1.ActiveSheet.Tag == (int)BBYWLX.企业所得税A100012 || (int)fpSpread1.ActiveSheet.Tag == (int)BBYWLX.企业所得税月度防范税基侵蚀本期适用特别纳税调整相关情况报告表 )
            {
                tsbExtract.Visible = false;
            }
            else
            { 
                tsbExtract.Visible = true;
            }

            // The add-line and delete-line buttons are shown only on the four sheet types listed
            // here.
            if ((int) fpSpread1.ActiveSheet.Tag == (int) BBYWLX.企业所得税月度A100011 || (int) fpSpread1.ActiveSheet.Tag == (int) BBYWLX.企业所得税月度季度预缴纳税申报表A100011F1 || (int) fpSpread1.ActiveSheet.Tag == (int) BBYWLX.企业所得税月度防范税基侵蚀本期适用特别纳税调整相关情况报告表 || (int) fpSpread1.ActiveSheet.Tag == (int) BBYWLX.企业所得税月度A210000)
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            else
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }

            if ((int) fpSpread1.ActiveSheet.Tag == (int) BBYWLX.企业所得税月度季度预缴纳税申报表A100011F1 || (int) fpSpread1.ActiveSheet.Tag == (int) BBYWLX.企业所得税月度防范税基侵蚀本期适用特别纳税调整相关情况报告表)
            {
                tsbFormula.Visible = false;
            }
            else
            {
                tsbFormula.Visible = false;
            }

            // The flag is cleared before the loading steps below. Any sheet change that happens
            // during those steps therefore returns early instead of running this sequence again.
            bIsClickSheet = false;
            
            // The load order is: sheet definition, then declared data, then the fill-in notes,
            // then declaration locking, then formulas. The per-form locks in the switch below come
            // last, after all data and formulas are in place.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            string currBBSQFF = pubSQ;
            FpSOperater.DeclareLocked(fpSpread1, ((int)TS_SB_DataFrom.NetSdjkData).ToString(), currBBSQFF);

            AddFormula(fpSpread1.ActiveSheet);

            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                //企业所得税月度A100010
                case (int)BBYWLX.企业所得税月度A100010:
                    // Column 4 is locked in two blocks, rows 7–17 and 19–38, which leaves row 18
                    // out. The choices below then lock further parts of column 3 and unlock single
                    // column 4 cells, depending on QYSDSYJ_A_YJFS and SD_SFFZJG.
                    FpSOperater.LockBlock(fpSpread1.ActiveSheet, 7, 17, 4, 4);
                    FpSOperater.LockBlock(fpSpread1.ActiveSheet, 19, 38, 4, 4);          
                    if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS ==1)
                    {
                        FpSOperater.LockBlock(fpSpread1.ActiveSheet, 24, 31, 3, 3);
                    }
                    else if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 2)
                    {
                        // A cell re-opened after a block lock also takes the background of cell
                        // (0,0), so its look matches that of cell (0,0).
                        fpSpread1.ActiveSheet.Cells[24, 4].Locked = false;
                        fpSpread1.ActiveSheet.Cells[24, 4].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                        FpSOperater.LockBlock(fpSpread1.ActiveSheet, 7, 22, 3, 3);
                        FpSOperater.LockBlock(fpSpread1.ActiveSheet, 31, 31, 3, 3);
                    }
                    else if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 3)
                    {
                        FpSOperater.LockBlock(fpSpread1.ActiveSheet, 7, 29, 3, 3);
                    }
                    // The two SD_SFFZJG checks are separate ifs, not else-if. Any value other than
                    // 1 or 2 adds no extra locks.
                    if (PublicInfo.Sys_Comp.SD_SFFZJG ==1)
                    {
                        FpSOperater.LockBlock(fpSpread1.ActiveSheet, 37, 38, 3, 3);
                    }
                    if (PublicInfo.Sys_Comp.SD_SFFZJG ==2)
                    {
                        FpSOperater.LockBlock(fpSpread1.ActiveSheet, 7, 34, 3, 3);
                        FpSOperater.LockBlock(fpSpread1.ActiveSheet, 36, 36, 3, 3);

                        // The lock at 366 covers rows 7–34 of column 3, and these lines open row
                        // 33 of column 3 again. Column 4 cells at rows 33, 34 and 37 are re-opened
                        // from the earlier column 4 lock.
                        fpSpread1.ActiveSheet.Cells[33, 3].Locked = false;
                        fpSpread1.ActiveSheet.Cells[33, 4].Locked = false;
                        fpSpread1.ActiveSheet.Cells[33, 3].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                        fpSpread1.ActiveSheet.Cells[33, 4].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;

                        fpSpread1.ActiveSheet.Cells[34, 4].Locked = false;
                        fpSpread1.ActiveSheet.Cells[34, 4].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;

                        fpSpread1.ActiveSheet.Cells[37, 4].Locked = false;
                        fpSpread1.ActiveSheet.Cells[37, 4].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                    }

                    break;

                //企业所得税月度季度预缴纳税申报表A100011
                case (int)BBYWLX.企业所得税月度季度预缴纳税申报表A100011:
                    // Locks column 5 at rows 4 to 37, the same cells that LoadzzsYBSQSJDb fills
                    // from the 34 'f1' rows.
                    FpSOperater.LockBlock(fpSpread1.ActiveSheet, 4, 37, 5, 5);
                    break;

                //企业所得税月度减免所得税优惠明细表A100013
                case (int)BBYWLX.企业所得税月度减免所得税优惠明细表A100013:
                    // Locks column 4 at rows 4 to 33, which matches the 'f3' load range. Rows 5
                    // and 6 are then opened again for input.
                    FpSOperater.LockBlock(fpSpread1.ActiveSheet, 4, 33, 4, 4);
                    fpSpread1.ActiveSheet.Cells[5, 4].Locked = false;
                    fpSpread1.ActiveSheet.Cells[5, 4].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                    fpSpread1.ActiveSheet.Cells[6, 4].Locked = false;
                    fpSpread1.ActiveSheet.Cells[6, 4].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                    break;

            }
        }

        /// <summary>
        /// 如果有数据为true
        /// </summary>
        public bool IsEditing()
        {
            // The result comes from FpSOperater.Get_IsEditing, using pubXMLFileLst together with
            // the spread control.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// 申报状态改变后重新锁定表单
        /// </summary>
        public void UpdateSBState()
        {
            // Makes the same DeclareLocked call as the sheet-change sequence, keyed by pubSQ,
            // without reloading any data.
            FpSOperater.DeclareLocked(fpSpread1, ((int)TS_SB_DataFrom.NetSdjkData).ToString(), pubSQ);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any edit marks the active sheet's entry in pubXMLFileLst, found by its Tag, as
            // edited.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            if ((int)fpSpread1.ActiveSheet.Tag == (int)BBYWLX.企业所得税月度A100011)
            {
                // On A100011, clicking column 2 anywhere from row 7 to RowCount − 6 opens the
                // country picker as a modal dialog owned by this form. For example, with 20 rows,
                // rows 7 to 14 respond.
                if (e.Column == 2 && (e.Row >= 7 && e.Row <= fpSpread1.ActiveSheet.RowCount - 6))
                {
                    frmTS_BB_DM_Country fm = new frmTS_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    fm.Owner = this;
                    fm.ShowDialog();
                }
            }

            if ((int)fpSpread1.ActiveSheet.Tag == (int)BBYWLX.企业所得税A100012)
            {
                SheetView sheetView = fpSpread1.ActiveSheet;
                // On A100012 only cell (8,1) opens the HYDM picker, with hydmCD set to "3" before
                // it is shown.
                if (e.Column == 1 && e.Row == 8)
                {
                    frmTS_BB_DM_HYDM fm = new frmTS_BB_DM_HYDM(fpSpread1, e.Row, e.Column);
                    fm.hydmCD = "3";
                    fm.Owner = this;
                    fm.ShowDialog();
                }
            }
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress frmScll = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
            try
            {
                frmScll.Show();
                // pubXMLFileLst is indexed in step with fpSpread1.Sheets, one entry per sheet.
                // Progress is i × 100 / count, so 4 sheets show 0, 25, 50 and 75 before the window
                // closes.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frmScll.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmScll.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // The flag is set before ActiveSheet is assigned. If the assignment raises
                        // ActiveSheetChanged, that run loads the sheet and clears the flag, so the
                        // explicit call returns early. If it does not, the explicit call does the
                        // load. Either way each sheet is loaded once.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ee)
                    {
                        // A failure on one sheet is logged and the loop moves on to the next
                        // sheet.
                        Log.Error(ee);
                    }
                }
                frmScll.Close();
            }
            catch (Exception ee2)
            {
                frmScll.Close();
                Log.Error(ee2);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                // Any failure outside the per-sheet catch closes the progress window, warns the
                // user and skips the export.
                return;
            }
            // Runs after the loop, with the last sheet left active.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The panel is collapsed whenever the button ends up unchecked, so the button state
            // and the panel's visibility stay in step.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        private bool IsKJGEmpty()
        {
            // Checks columns 3 and 8 starting at row 7, passing RowCount − 12 each time (8 for a
            // 20-row sheet). It returns true only when both calls report empty.
            if (FpSOperater.IsCellEmpty(fpSpread1.ActiveSheet, 7, 3, fpSpread1.ActiveSheet.RowCount - 12) && FpSOperater.IsCellEmpty(fpSpread1.ActiveSheet, 7, 8, fpSpread1.ActiveSheet.RowCount - 12))
            {
                return true;
            }
            return false;
        }
    }
}
