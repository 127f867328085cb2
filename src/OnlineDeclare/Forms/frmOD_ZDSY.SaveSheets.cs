/*
 * Copies the cell contents of five report sheets into database row models and saves them. Each
 * Save method first looks up the report header (OD_BB_BSY) for the current taxpayer
 * (PublicInfo.Sys_Comp.NSRSBH), a fixed report number and a period string. If no header exists it
 * adds one and reads it back. It then refreshes the header's LRSJ and SFGSJY, builds row models
 * from fixed sheet positions keyed by the header's BXH, and passes the list to DeleteAddTran. The
 * header must exist before any rows are built because every row carries its BXH, and the methods
 * share fpSpread1, pubXMLFileLst and OD_SB_Date.
 */
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    using FarPoint.Win.Spread;
    using Pelbevio.eTax.Common.Interface;
    using Pelbevio.eTax.Common.Model;
    using Pelbevio.eTax.OnlineDeclare.BLLFactory;
    using Pelbevio.eTax.OnlineDeclare.ClassLib;
    using Pelbevio.eTax.OnlineDeclare.Model;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    public partial class frmOD_ZDSY : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// Saves report 804 from sheetView: 64 rows with six decimal columns each.
        /// </summary>
        private void Save_SB_OD_ZDSYQY_CWXXB(SheetView sheetView)
        {
            // The report number is used both as part of the header lookup key and to select this
            // report's formula setting from pubXMLFileLst through Get_FormulaEn.
            int intBDH = 804;
            // This report keys its header on SeasonString, while the other four methods here use
            // MonthString. A header stored under one period string is not found when the other is
            // passed.
            string sssq = OD_SB_Date.SeasonString;
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, intBDH, sssq);
            // With no header for this taxpayer, report and period, a new one is added with empty
            // JZSJ and QSSJ and the current time in LRSJ.
            if (model == null)
            {
                OD_BB_BSY od_bb_bsy2 = new OD_BB_BSY();
                od_bb_bsy2.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                od_bb_bsy2.BDH = intBDH;
                od_bb_bsy2.SSSQ = sssq;
                od_bb_bsy2.LRSJ = new DateTime?(DateTime.Now);
                od_bb_bsy2.JZSJ = string.Empty;
                od_bb_bsy2.QSSJ = string.Empty;
                od_bb_bsy2.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, intBDH);
                OD_BB_BSY od_bb_bsy = od_bb_bsy2;
                BLLInstance.CreateOD_BB_BSY().Add(od_bb_bsy);
                // The header is read back after Add so that model holds the stored record and its
                // BXH. If this read still returns null, no rows are saved, but the log entry at
                // the end is still written.
                model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, intBDH, sssq);
            }
            if (model != null)
            {
                // The header is updated on every save, even one that has just been created, so
                // LRSJ and SFGSJY show the latest save.
                model.LRSJ = new DateTime?(DateTime.Now);
                model.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, intBDH);
                BLLInstance.CreateOD_BB_BSY().Update(model);
                List<OD_ZDSY_ZDSYQYCWXXB> list = new List<OD_ZDSY_ZDSYQYCWXXB>();
                // 0x40 is 64 iterations. Row i is read from sheet row i + 5 and stored with LC i +
                // 3, so i = 0 reads sheet row 5 as LC 3 and i = 63 reads sheet row 68 as LC 66.
                // Columns 2, 3 and 6 to 9 are read, and columns 4 and 5 are not.
                for (int i = 0; i < 0x40; i++)
                {
                    list.Add(new OD_ZDSY_ZDSYQYCWXXB
                    {
                        BXH = model.BXH,
                        LC = i + 3,
                        YLJ1 = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 5, 2].Text)),
                        YLJ2 = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 5, 3].Text)),
                        NC1 = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 5, 6].Text)),
                        QM1 = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 5, 7].Text)),
                        NC2 = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 5, 8].Text)),
                        QM2 = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 5, 9].Text))
                    });
                }
                this.fpSpread1.StopCellEditing();
                // Gives the full 64-row list to DeleteAddTran together with the header's BXH.
                BLLInstance.CreateOD_ZDSY_ZDSYQYCWXXB().DeleteAddTran(model.BXH, list);
            }
            // This runs whether or not a header was found, so a log entry is written even when no
            // rows were saved.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("重点税源-财务信息表-保存数据");
        }

        /// <summary>
        /// Saves report 805. Rows LC 1 to 33 take only YYC, read from cell values, and rows LC 35
        /// to 41 take four decimal columns read from cell text.
        /// </summary>
        private void Save_SB_OD_ZDSYQY_JQDCWJB(SheetView sheetView)
        {
            int intBDH = 805;
            // This report and the three after it key their header on MonthString.
            string sssq = OD_SB_Date.MonthString;
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, intBDH, sssq);
            if (model == null)
            {
                OD_BB_BSY od_bb_bsy2 = new OD_BB_BSY();
                od_bb_bsy2.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                od_bb_bsy2.BDH = intBDH;
                od_bb_bsy2.SSSQ = sssq;
                od_bb_bsy2.LRSJ = new DateTime?(DateTime.Now);
                od_bb_bsy2.JZSJ = string.Empty;
                od_bb_bsy2.QSSJ = string.Empty;
                od_bb_bsy2.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, intBDH);
                OD_BB_BSY od_bb_bsy = od_bb_bsy2;
                BLLInstance.CreateOD_BB_BSY().Add(od_bb_bsy);
                model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, intBDH, sssq);
            }
            if (model != null)
            {
                model.LRSJ = new DateTime?(DateTime.Now);
                model.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, intBDH);
                BLLInstance.CreateOD_BB_BSY().Update(model);
                List<OD_ZDSY_ZDSYQYJQDCWJB> list = new List<OD_ZDSY_ZDSYQYJQDCWJB>();
                // LC runs from 1 to 33 (0x21). The switch below skips LC 4, 5, 9, 16, 19, 22 and
                // 27, so this loop adds 26 rows.
                for (int lc = 1; lc <= 0x21; lc++)
                {
                    switch (lc)
                    {
                        case 4:
                        case 5:
                        case 9:
                        case 0x10:
                        case 0x13:
                        case 0x16:
                        case 0x1b:
                            continue;
                    }
                    OD_ZDSY_ZDSYQYJQDCWJB item = new OD_ZDSY_ZDSYQYJQDCWJB();
                    item.BXH = model.BXH;
                    item.LC = lc;
                    // LC lc lives on sheet row lc + 2, column 1. For example, LC 1 is read
                    // from row 3 and LC 33 (0x21) from row 35. A null cell is stored as -1.
                    if (sheetView.Cells[lc + 2, 1].Value != null)
                    {
                        try
                        {
                            // A value whose string form is "-1" is stored as -1 directly, without
                            // the cast below.
                            if (sheetView.Cells[lc + 2, 1].Value.ToString() != "-1")
                            {
                                // The cast to int unboxes Value. It works only when the cell holds
                                // a boxed int. Any other type, such as a double or a string,
                                // throws, and the catch block stores -1 instead.
                                decimal? nullable = new decimal?((int)sheetView.Cells[lc + 2, 1].Value);
                                item.YYC = nullable.HasValue ? new decimal?(nullable.GetValueOrDefault()) : null;
                            }
                            else
                            {
                                item.YYC = new decimal?(new decimal(-1));
                            }
                        }
                        catch
                        {
                            item.YYC = new decimal?(new decimal(-1));
                        }
                    }
                    else
                    {
                        item.YYC = new decimal?(new decimal(-1));
                    }
                    // For the first block, only YYC comes from the sheet. The other three amounts
                    // are set to 0 for every one of these rows.
                    item.SNTQ = new decimal?(new decimal(0));
                    item.QNYC = new decimal?(new decimal(0));
                    item.QNSJ = new decimal?(new decimal(0));
                    this.fpSpread1.StopCellEditing();
                    list.Add(item);
                }
                // Seven more rows are read from sheet rows 38 to 44 (0x26 + i) and stored as LC 35
                // to 41 (0x23 + i). For example, i = 0 reads sheet row 38 as LC 35. LC 34 is
                // produced by neither loop.
                for (int i = 0; i < 7; i++)
                {
                    OD_ZDSY_ZDSYQYJQDCWJB ojq2 = new OD_ZDSY_ZDSYQYJQDCWJB();
                    ojq2.BXH = model.BXH;
                    ojq2.LC = i + 0x23;
                    // These rows are parsed from cell Text through GetDecimalFromCellText, not
                    // from Value as in the first block.
                    ojq2.YYC = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 0x26, 1].Text));
                    ojq2.SNTQ = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 0x26, 2].Text));
                    ojq2.QNYC = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 0x26, 3].Text));
                    ojq2.QNSJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 0x26, 4].Text));
                    this.fpSpread1.StopCellEditing();
                    list.Add(ojq2);
                }
                // The list holds 33 rows: 26 from the first loop and 7 from the second.
                BLLInstance.CreateOD_ZDSY_ZDSYQYJQDCWJB().DeleteAddTran(model.BXH, list);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("重点税源-问卷调查表-保存数据");
        }

        /// <summary>
        /// Saves report 0x32f (815): 38 rows of text values, with date, country and product rows
        /// given special handling.
        /// </summary>
        private void Save_SB_OD_ZDSYQY_2019JBXXB(SheetView sheetView)
        {
            int intBDH = 0x32f;
            string sssq = OD_SB_Date.MonthString;
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, intBDH, sssq);
            if (model == null)
            {
                OD_BB_BSY od_bb_bsy2 = new OD_BB_BSY();
                od_bb_bsy2.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                od_bb_bsy2.BDH = intBDH;
                od_bb_bsy2.SSSQ = sssq;
                od_bb_bsy2.LRSJ = new DateTime?(DateTime.Now);
                od_bb_bsy2.JZSJ = string.Empty;
                od_bb_bsy2.QSSJ = string.Empty;
                od_bb_bsy2.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, intBDH);
                OD_BB_BSY od_bb_bsy = od_bb_bsy2;
                BLLInstance.CreateOD_BB_BSY().Add(od_bb_bsy);
                model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, intBDH, sssq);
            }
            if (model != null)
            {
                model.LRSJ = new DateTime?(DateTime.Now);
                model.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, intBDH);
                BLLInstance.CreateOD_BB_BSY().Update(model);
                List<OD_ZDSY_2019JBXXB> list = new List<OD_ZDSY_2019JBXXB>();
                // LC 1 to 38 (0x26) are read from column 2 of sheet row lc + 2. For example, LC 1
                // comes from sheet row 3 and LC 38 from sheet row 40.
                for (int lc = 1; lc <= 0x26; lc++)
                {
                    OD_ZDSY_2019JBXXB od_zdsy_2019jbxxb2 = new OD_ZDSY_2019JBXXB();
                    od_zdsy_2019jbxxb2.BXH = model.BXH;
                    od_zdsy_2019jbxxb2.LC = lc;
                    if (lc == 5)
                    {
                        // For LC 5, the cell text is parsed as a date by
                        // GetDatetimeFromCellTextOnlyDate, and the string form of that result is
                        // stored.
                        od_zdsy_2019jbxxb2.JBXX = OD_DataConvert.GetDatetimeFromCellTextOnlyDate(sheetView.Cells[lc + 2, 2].Text.Trim()).ToString();
                    }
                    else if (lc == 6)
                    {
                        // For LC 6, the stored text is the trimmed cell text, a space, and the
                        // gjdm code that GetModelMC returns for that text. The lookup receives the
                        // untrimmed text while the stored name is trimmed.
                        od_zdsy_2019jbxxb2.JBXX = sheetView.Cells[lc + 2, 2].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sheetView.Cells[lc + 2, 2].Text).gjdm;
                    }
                    else if (lc == 20)
                    {
                        // For LC 20, the ZSPMDM code looked up from the cell text is appended
                        // after a space to the trimmed text.
                        string zspmdm = BLLInstance.CreateOD_BB_DM_Zspm().GetModelMC(sheetView.Cells[lc + 2, 2].Text).ZSPMDM;
                        od_zdsy_2019jbxxb2.JBXX = sheetView.Cells[lc + 2, 2].Text.Trim() + " " + zspmdm;
                    }
                    else if (lc == 0x17)
                    {
                        // LC 23 (0x17) stores the trimmed text, which is the same result the final
                        // else branch produces.
                        od_zdsy_2019jbxxb2.JBXX = sheetView.Cells[lc + 2, 2].Text.Trim();
                    }
                    else if (lc == 0x1c)
                    {
                        // LC 28 (0x1c) is handled like LC 6: the trimmed text is followed by the
                        // country code looked up from the untrimmed text.
                        od_zdsy_2019jbxxb2.JBXX = sheetView.Cells[lc + 2, 2].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sheetView.Cells[lc + 2, 2].Text).gjdm;
                    }
                    else
                    {
                        od_zdsy_2019jbxxb2.JBXX = sheetView.Cells[lc + 2, 2].Text.Trim().ToString();
                    }
                    list.Add(od_zdsy_2019jbxxb2);
                }
                // Unlike report 805, this method calls StopCellEditing once after the loop rather
                // than once per row.
                this.fpSpread1.StopCellEditing();
                BLLInstance.CreateOD_ZDSY_2019JBXXB().DeleteAddTran(model.BXH, list);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("重点税源-2019基本信息表-保存数据");
        }

        /// <summary>
        /// Saves report 0x330 (816): one row per LC from 3 to 204, each with a text name and four
        /// decimal amounts.
        /// </summary>
        private void Save_SB_OD_ZDSYQY_2019SSXXB(SheetView sheetView)
        {
            int intBDH = 0x330;
            string sssq = OD_SB_Date.MonthString;
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, intBDH, sssq);
            if (model == null)
            {
                OD_BB_BSY od_bb_bsy2 = new OD_BB_BSY();
                od_bb_bsy2.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                od_bb_bsy2.BDH = intBDH;
                od_bb_bsy2.SSSQ = sssq;
                od_bb_bsy2.LRSJ = new DateTime?(DateTime.Now);
                od_bb_bsy2.JZSJ = string.Empty;
                od_bb_bsy2.QSSJ = string.Empty;
                od_bb_bsy2.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, intBDH);
                OD_BB_BSY od_bb_bsy = od_bb_bsy2;
                BLLInstance.CreateOD_BB_BSY().Add(od_bb_bsy);
                model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, intBDH, sssq);
            }
            if (model != null)
            {
                model.LRSJ = new DateTime?(DateTime.Now);
                model.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, intBDH);
                BLLInstance.CreateOD_BB_BSY().Update(model);
                List<OD_ZDSY_2019SSXXB> list = new List<OD_ZDSY_2019SSXXB>();
                // i runs from 3 to 204 (0xcc), which gives 202 rows. Each row is read from sheet
                // row i + 3, so LC 3 comes from sheet row 6 and LC 204 from sheet row 207.
                for (int i = 3; i <= 0xcc; i++)
                {
                    list.Add(new OD_ZDSY_2019SSXXB
                    {
                        BXH = model.BXH,
                        LC = i,
                        ZBMC = sheetView.Cells[i + 3, 1].Text,
                        BQ1 = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 3, 3].Text)),
                        LJ1 = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 3, 4].Text)),
                        BQ2 = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 3, 5].Text)),
                        LJ2 = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i + 3, 6].Text))
                    });
                }
                this.fpSpread1.StopCellEditing();
                BLLInstance.CreateOD_ZDSY_2019SSXXB().DeleteAddTran(model.BXH, list);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("重点税源-2019税收信息表-保存数据");
        }

        /// <summary>
        /// Saves report 0x331 (817) as two separate row lists, monthly (BY) and cumulative (LJ),
        /// whose boundary depends on the current sheet layout.
        /// </summary>
        private void Save_SB_OD_ZDSYQY_2019ZYCPYSSXXB(SheetView sheetView)
        {
            int intBDH = 0x331;
            string sssq = OD_SB_Date.MonthString;
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, intBDH, sssq);
            if (model == null)
            {
                OD_BB_BSY od_bb_bsy2 = new OD_BB_BSY();
                od_bb_bsy2.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                od_bb_bsy2.BDH = intBDH;
                od_bb_bsy2.SSSQ = sssq;
                od_bb_bsy2.LRSJ = new DateTime?(DateTime.Now);
                od_bb_bsy2.JZSJ = string.Empty;
                od_bb_bsy2.QSSJ = string.Empty;
                od_bb_bsy2.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, intBDH);
                OD_BB_BSY od_bb_bsy = od_bb_bsy2;
                BLLInstance.CreateOD_BB_BSY().Add(od_bb_bsy);
                model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, intBDH, sssq);
            }
            if (model != null)
            {
                model.LRSJ = new DateTime?(DateTime.Now);
                model.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, intBDH);
                BLLInstance.CreateOD_BB_BSY().Update(model);
                List<OD_ZDSY_2019ZYCPYSSXXB_BY> byRows = new List<OD_ZDSY_2019ZYCPYSSXXB_BY>();
                List<OD_ZDSY_2019ZYCPYSSXXB_LJ> ljRows = new List<OD_ZDSY_2019ZYCPYSSXXB_LJ>();
                // Get2019ZycpyssxxbLJRowStartLJ gives the sheet row where the cumulative block
                // begins. The monthly (BY) block is sheet rows 7 to ljRowStart - 1 and takes LC j + 1.
                // The cumulative (LJ) block starts four rows past ljRowStart and runs to the last sheet
                // row, with LC equal to the sheet row + 1. For example, with ljRowStart = 12 the monthly
                // rows are 7 to 11 (LC 1 to 5) and the cumulative rows start at row 16 (LC 17). If
                // ljRowStart is 7 or less, no monthly rows are saved.
                int ljRowStart = this.Get2019ZycpyssxxbLJRowStartLJ();
                for (int j = 0; j < (ljRowStart - 7); j++)
                {
                    OD_ZDSY_2019ZYCPYSSXXB_BY item = new OD_ZDSY_2019ZYCPYSSXXB_BY();
                    item.BXH = model.BXH;
                    item.LC = j + 1;
                    // Both branches give the trimmed text of column 0. A blank cell is stored as
                    // an empty string.
                    if (sheetView.Cells[j + 7, 0].Text.Trim() != "")
                    {
                        item.CPMCDM = sheetView.Cells[j + 7, 0].Text.Trim();
                    }
                    else
                    {
                        item.CPMCDM = "";
                    }
                    // Columns 2 to 19 fill nine field pairs. The BN field of each pair is read
                    // from an even column and its SN field from the odd column right after it.
                    item.JLDW = sheetView.Cells[j + 7, 1].Text.Trim();
                    item.QCCPKCLBN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 7, 2].Text));
                    item.QCCPKCLSN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 7, 3].Text));
                    item.BQCPCLBN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 7, 4].Text));
                    item.BQCPCLSN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 7, 5].Text));
                    item.BQCPXLBN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 7, 6].Text));
                    item.BQCPXLSN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 7, 7].Text));
                    item.CPXSJGBN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 7, 8].Text));
                    item.CPXSJGSN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 7, 9].Text));
                    item.XSSRBN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 7, 10].Text));
                    item.XSSRSN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 7, 11].Text));
                    item.CKXSSRBN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 7, 12].Text));
                    item.CKXSSRSN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 7, 13].Text));
                    item.MSXSSRBN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 7, 14].Text));
                    item.MSXSSRSN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 7, 15].Text));
                    item.YNSSSRBN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 7, 16].Text));
                    item.YNSSSRSN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 7, 17].Text));
                    item.QMCPKCLBN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 7, 18].Text));
                    item.QMCPKCLSN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 7, 19].Text));
                    byRows.Add(item);
                }
                // The cumulative loop runs to the sheet's current RowCount. Every row from
                // ljRowStart + 4 to the last sheet row is saved, including rows whose cells are
                // blank, so rows added to or removed from the sheet change how many LJ rows are
                // written.
                for (int i = ljRowStart + 4; i < sheetView.RowCount; i++)
                {
                    OD_ZDSY_2019ZYCPYSSXXB_LJ item = new OD_ZDSY_2019ZYCPYSSXXB_LJ();
                    item.BXH = model.BXH;
                    // This LC is the sheet row plus one, so it stays unique within the LJ list. It
                    // does not continue on from the BY numbering.
                    item.LC = i + 1;
                    if (sheetView.Cells[i, 0].Text.Trim() != "")
                    {
                        item.CPMCDM = sheetView.Cells[i, 0].Text.Trim();
                    }
                    else
                    {
                        item.CPMCDM = "";
                    }
                    item.JLDW = sheetView.Cells[i, 1].Text.Trim();
                    item.QCCPKCLBN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 2].Text));
                    item.QCCPKCLSN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 3].Text));
                    item.BQCPCLBN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 4].Text));
                    item.BQCPCLSN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 5].Text));
                    item.BQCPXLBN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 6].Text));
                    item.BQCPXLSN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 7].Text));
                    item.CPXSJGBN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 8].Text));
                    item.CPXSJGSN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 9].Text));
                    item.XSSRBN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 10].Text));
                    item.XSSRSN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 11].Text));
                    item.CKXSSRBN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 12].Text));
                    item.CKXSSRSN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 13].Text));
                    item.MSXSSRBN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 14].Text));
                    item.MSXSSRSN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 15].Text));
                    item.YNSSSRBN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 16].Text));
                    item.YNSSSRSN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 17].Text));
                    item.QMCPKCLBN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 18].Text));
                    item.QMCPKCLSN = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 19].Text));
                    ljRows.Add(item);
                }
                this.fpSpread1.StopCellEditing();
                // The BY list is written first and the LJ list second. Both calls use the same
                // BXH, and either list may be empty.
                BLLInstance.CreateOD_ZDSY_2019ZYCPYSSXXB_BY().DeleteAddTran(model.BXH, byRows);
                BLLInstance.CreateOD_ZDSY_2019ZYCPYSSXXB_LJ().DeleteAddTran(model.BXH, ljRows);
            }
            // As in the other methods, this log entry is written even when no header was available
            // and nothing was saved.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("重点税源-主要产品与税收信息表-保存数据");
        }
    }
}
