/*
 * Copies five worksheets of the form's spreadsheet into storage, one private save method per
 * sheet, each keyed by the taxpayer id in PublicInfo.Sys_Comp.NSRSBH and the period in pubSQ.
 * Every method first finds or creates an OD_BB_BSY header row for a fixed form number and
 * refreshes its LRSJ and SFGSJY fields. It then turns fixed spreadsheet rows into a list of row
 * models and hands the list, with the header's BXH key, to DeleteAddTran. SaveFB2 also writes two
 * OD_SB_Confg settings taken from its sheet. The methods share fpSpread1, pubSQ and pubXMLFileLst
 * and end by writing an operation log entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_YJ : Form, Common.Interface.IFormState, IOD_SB_DeclareState, Common.Interface.IFinalGetData
    {
        /// <summary>
        /// 数据保存-- SD_A_YJ_Index4
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet4(SheetView sheet)
        {
            // The sheet's Tag must hold a boxed int; a null or non-int Tag makes this cast throw
            // before anything is saved. The value only selects formulas in Get_FormulaEn, while
            // the header's BDH is the literal 513.
            int bdh = (int)sheet.Tag;
            string sq = this.pubSQ;

            // The header row is looked up by taxpayer id, form number 513 and period; its BXH is
            // the key that ties every saved row model to this header.
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 513, sq);
            if (model == null)
            {
                // BXH is not set here, so the new header cannot supply the key the row models
                // need.
                model = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 513,
                    SSSQ = sq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh),
                };
                BLLInstance.CreateOD_BB_BSY().Add(model);
                // Re-reading after Add is what gives model its stored BXH; if the lookup still
                // returns null, the block below is skipped and nothing is saved or logged.
                model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 513, sq);
            }

            // Runs for both a freshly added and an existing header, so LRSJ and SFGSJY are
            // refreshed and written back on every save.
            if (model != null)
            {
                model.LRSJ = DateTime.Now;
                model.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(model);

                List<OD_SD_FZJG_YJ_FPB> dataModels = new List<OD_SD_FZJG_YJ_FPB>();
                // Data rows start at sheet row 7 (j + 6) and ten rows of the sheet are not data.
                // For example, with RowCount 15, j runs 1 to 5 and reads rows 7 to 11. LC stores
                // j, so line numbers restart at 1 on each save.
                for (int j = 1; j <= sheet.RowCount - 10; j++)
                {
                    // Only the final data row takes this branch, and it fills the same fields from
                    // the same cells as the other branch.
                    if (j == sheet.RowCount - 10)
                    {
                        // ZJGNSRSBH, ZJGNSRMC, YNSSDE and the three ZJG/FZJG amounts come from
                        // fixed cells in rows 2 and 4, so every row model repeats the same values.
                        // Only the row-specific columns 1, 2, 4, 6, 8, 10 and 11 follow j.
                        OD_SD_FZJG_YJ_FPB tempModel = new OD_SD_FZJG_YJ_FPB
                        {
                            BXH = model.BXH,
                            LC = j,
                            ZJGNSRSBH = sheet.Cells[4, 0].Text,
                            ZJGNSRMC = sheet.Cells[2, 1].Text,
                            NSRSBH = sheet.Cells[j + 6, 1].Text,
                            FZJGMC = sheet.Cells[j + 6, 2].Text,
                            SRZE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 4].Text),
                            GZZE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 6].Text),
                            ZCZE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 8].Text),
                            FPBL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 10].Text),
                            FPSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 11].Text),
                            YNSSDE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 2].Text),
                            ZJGFTSDSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 4].Text),
                            ZJGCZJZFPSDSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 8].Text),
                            FZJGFTSDSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 10].Text),
                        };
                        this.fpSpread1.StopCellEditing();   // 解决最后一行无法保存的问题
                        dataModels.Add(tempModel);
                    }
                    else
                    {
                        OD_SD_FZJG_YJ_FPB tempModel = new OD_SD_FZJG_YJ_FPB
                        {
                            BXH = model.BXH,
                            LC = j,
                            ZJGNSRSBH = sheet.Cells[4, 0].Text,
                            ZJGNSRMC = sheet.Cells[2, 1].Text,
                            NSRSBH = sheet.Cells[j + 6, 1].Text,
                            FZJGMC = sheet.Cells[j + 6, 2].Text,
                            SRZE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 4].Text),
                            GZZE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 6].Text),
                            ZCZE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 8].Text),
                            FPBL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 10].Text),
                            FPSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 11].Text),
                            YNSSDE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 2].Text),
                            ZJGFTSDSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 4].Text),
                            ZJGCZJZFPSDSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 8].Text),
                            FZJGFTSDSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 10].Text),
                        };
                        this.fpSpread1.StopCellEditing();   // 解决最后一行无法保存的问题
                        dataModels.Add(tempModel);
                    }
                }
                // The whole list for this header is passed at once together with model.BXH, and
                // the log entry below is written only after this call returns.
                BLLInstance.CreateOD_SD_FZJG_YJ_FPB().DeleteAddTran(model.BXH, dataModels);
                
                (new PublicInfo()).AddOprLog("企业所得税-月报A-月季报分支机构分配表-保存数据");
            }  
            
        }
        /// <summary>
        /// 数据保存-- --附表一
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveFB1(SheetView sheet)
        {
            // Ending any in-progress cell edit before the loop reads cell text lets a value still
            // being typed reach the cells read below.
            this.fpSpread1.StopCellEditing();   // 解决最后一行无法保存的问题
            int bdh = (int)sheet.Tag;
            string sq = this.pubSQ;

            // Same find-or-create header pattern as SaveSheet4, but with form number 5101.
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5101, sq);
            if (model == null)
            {
                model = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 5101,
                    SSSQ = sq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh),
                };
                BLLInstance.CreateOD_BB_BSY().Add(model);
                model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5101, sq);
            }

            if (model != null)
            {
                model.LRSJ = DateTime.Now;
                model.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(model);

                List<OD_SD_YJ_FB1Bzs> dataModels = new List<OD_SD_YJ_FB1Bzs>();
                // There are exactly 34 lines, stored from sheet rows 4 to 37 (j + 3). Amounts come
                // from columns 4 (BQJE) and 5 (LJJE).
                for (int j = 1; j <= 34; j++)
                {
                    OD_SD_YJ_FB1Bzs tempModel = new OD_SD_YJ_FB1Bzs();
                    tempModel.BXH = model.BXH;
                    tempModel.LC = j;
                    // Only these eight lines carry a text entry; both JmCode and JmName get the
                    // text of column 2 of the row. On every other line the two fields stay at
                    // their defaults.
                    if (j == 12 || j == 13 || j == 18 || j == 28 || j == 29 || j == 32 || j == 33 || j == 34)
                    {
                        tempModel.JmCode = sheet.Cells[j + 3, 2].Text;
                        tempModel.JmName = sheet.Cells[j + 3, 2].Text;
                    }
                    tempModel.BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 3, 4].Text);
                    tempModel.LJJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 3, 5].Text);
                    dataModels.Add(tempModel);
                }
                // All 34 models are sent together with the header key, even lines whose cells are
                // empty.
                BLLInstance.CreateOD_SD_YJ_FB1Bzs().DeleteAddTran(model.BXH, dataModels);
                (new PublicInfo()).AddOprLog("企业所得税-月报A-附表一-保存数据");
            }
        }
        /// <summary>
        /// 数据保存-- 附表二
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveFB2(SheetView sheet)
        {
            // Same Tag cast as the other save methods; the header below uses form number 5102.
            int bdh = (int)sheet.Tag;
            string sq = this.pubSQ;

            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5102, sq);
            if (model == null)
            {
                model = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 5102,
                    SSSQ = sq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh),
                };
                BLLInstance.CreateOD_BB_BSY().Add(model);
                model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5102, sq);
            }
            
            if (model != null)
            {
                model.LRSJ = DateTime.Now;
                model.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(model);

                List<OD_SD_YJ_FB2Gdzc> dataModels = new List<OD_SD_YJ_FB2Gdzc>();
                // There are 14 lines, read from sheet rows 7 to 20 (j + 6). Each takes 17 amounts
                // from columns 3 through 19 in order.
                for (int j = 1; j <= 14; j++)
                {
                    OD_SD_YJ_FB2Gdzc tempModel = new OD_SD_YJ_FB2Gdzc();
                    tempModel.BXH = model.BXH;
                    tempModel.LC = j;
                    tempModel.FWYZ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 3].Text);
                    tempModel.FWBQZJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 4].Text);
                    tempModel.FWLJZJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 5].Text);
                    tempModel.JQYZ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 6].Text);
                    tempModel.JQBQZJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 7].Text);
                    tempModel.JQLJZJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 8].Text);
                    tempModel.HJYZ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 9].Text);
                    tempModel.HJBQKJZJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 10].Text);
                    tempModel.HJBQZCZJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 11].Text);
                    tempModel.HJBQSHJSZJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 12].Text);
                    tempModel.HJBQNSTZE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 13].Text);
                    tempModel.HJBQJSZJYH = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 14].Text);
                    tempModel.HJLJKJZJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 15].Text);
                    tempModel.HJLJZCZJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 16].Text);
                    tempModel.HJLJSHJSZJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 17].Text);
                    tempModel.HJLJNSTZE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 18].Text);
                    tempModel.HJLJJSZJYH = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 19].Text);
                    this.fpSpread1.StopCellEditing();   // 解决最后一行无法保存的问题

                    dataModels.Add(tempModel);
                }

                // A setting row for this taxpayer is built from the text in cell (8,1) and is
                // written before the table rows.
                OD_SB_Confg confg1 = new OD_SB_Confg();
                confg1.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                confg1.Name = EnumOD_SB_Config.SDSDC_Conmpany.ToString();
                // When the cell is empty, Value is left unset and the setting is still written.
                if (!string.IsNullOrEmpty(sheet.Cells[8, 1].Text))
                {
                    string s1 = sheet.Cells[8, 1].Text.Trim();
                    // Keeps the text after the first space. For example, "01 Name" gives IndexOf
                    // 2, so Substring(3) is "Name". If there is no space, IndexOf returns -1 and
                    // Substring(0) keeps the whole trimmed text.
                    string s2 = s1.Substring(s1.IndexOf(" ") + 1);
                    confg1.Value = s2;
                }
                // The setting is saved here, before the table rows at the end of the method.
                BLLInstance.CreateOD_SB_Config().DeleteAddTran(confg1);

                OD_SB_Confg confg2 = new OD_SB_Confg();
                confg2.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                confg2.Name = EnumOD_SB_Config.YJChanYeLeiQi.ToString();
                // This setting uses the cell's Value rather than its Text. A null Value leaves
                // confg2.Value unset, and the setting is still saved by the next call.
                if (sheet.Cells[15,1].Value != null)
                confg2.Value = sheet.Cells[15, 1].Value.ToString();
                BLLInstance.CreateOD_SB_Config().DeleteAddTran(confg2);


                // The fixed-asset rows are saved last, after both settings.
                BLLInstance.CreateOD_SD_YJ_FB2Gdzc().DeleteAddTran(model.BXH, dataModels);

                (new PublicInfo()).AddOprLog("企业所得税-月报A-附表二-保存数据");
            }
        }
        /// <summary>
        /// 数据保存-- 附表三
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveFB3(SheetView sheet)
        {
            // The header for this sheet uses form number 5103; the lookup, creation and re-read
            // follow the same pattern as the methods above.
            int bdh = (int)sheet.Tag;
            string sq = this.pubSQ;

            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5103, sq);
            if (model == null)
            {
                model = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 5103,
                    SSSQ = sq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh),
                };
                BLLInstance.CreateOD_BB_BSY().Add(model);
                model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5103, sq);
            }

            if (model != null)
            {
                model.LRSJ = DateTime.Now;
                model.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(model);

                List<OD_SD_YJ_FB3Jm> dataModels = new List<OD_SD_YJ_FB3Jm>();
                // There are 30 lines from sheet rows 4 to 33 (j + 3). Unlike SaveFB1, the amounts
                // are in columns 3 (BQJE) and 4 (LJJE).
                for (int j = 1; j <= 30; j++)
                {
                    OD_SD_YJ_FB3Jm tempModel = new OD_SD_YJ_FB3Jm();
                    tempModel.BXH = model.BXH;
                    tempModel.LC = j;
                    if (j == 29 || j == 30)
                    {
                        tempModel.JmCode = sheet.Cells[j + 3, 2].Text;
                        tempModel.JmName = sheet.Cells[j + 3, 2].Text;
                    }
                    tempModel.BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 3, 3].Text);
                    tempModel.LJJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 3, 4].Text);
                    this.fpSpread1.StopCellEditing();   // 解决最后一行无法保存的问题

                    dataModels.Add(tempModel);
                }
                // The 30 models are saved under the header key, followed by the log entry.
                BLLInstance.CreateOD_SD_YJ_FB3Jm().DeleteAddTran(model.BXH, dataModels);
                (new PublicInfo()).AddOprLog("企业所得税-月报A-附表三-保存数据");
            }
        }
        /// <summary>
        /// 数据保存-- 技术成果投资入股企业所得税递延纳税备案表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveDYNSBAB(SheetView sheet)
        {
            // bdh comes from the sheet parameter, but the rows below are read from
            // fpSpread1.ActiveSheet.
            int bdh = (int)sheet.Tag;
            string sq = this.pubSQ;

            SheetView sheetView = this.fpSpread1.ActiveSheet;
            // The row count is taken once, so the number of saved lines follows the active sheet's
            // size at call time.
            int rowCount = sheetView.RowCount;

            // Form number 515 keys this header, using the same find-or-create steps as the other
            // save methods.
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 515, sq);
            if (model == null)
            {
                model = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 515,
                    SSSQ = sq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh),
                };
                BLLInstance.CreateOD_BB_BSY().Add(model);
                model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 515, sq);
            }

            if (model != null)
            {
                model.LRSJ = DateTime.Now;
                model.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(model);

                List<OD_SD_YJ_DYNSBAB> dataModels = new List<OD_SD_YJ_DYNSBAB>();
                // For example, rowCount 8 gives j from 0 to 2, reading rows 5 to 7 as LC 1 to 3.
                // With fewer than 6 rows the loop does not run, and an empty list is passed on.
                for (int j = 0; j <= rowCount - 6; j++)//数据从第6行算起来，5行均为表头
                {
                    OD_SD_YJ_DYNSBAB tempModel = new OD_SD_YJ_DYNSBAB();
                    tempModel.BXH = model.BXH;
                    // LC is 1-based while j starts at 0.
                    tempModel.LC = j + 1;
                    tempModel.TZQYJSCGMC = sheetView.Cells[j + 5, 1].Text;
                    tempModel.TZQYJSCGLX = sheetView.Cells[j + 5, 2].Text;
                    tempModel.TZQYJSCGBH = sheetView.Cells[j + 5, 3].Text;
                    // Amount cells are trimmed before conversion, while the text columns are
                    // stored as they are.
                    tempModel.TZQYGYJZ = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 5, 4].Text.Trim());
                    tempModel.TZQYJSJC = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 5, 5].Text.Trim());
                    // The converted date is turned back into text and parsed again by
                    // Convert.ToDateTime under the current culture. Text that does not parse as a
                    // date throws FormatException and stops the save before anything in this list
                    // is written.
                    tempModel.TZQYQDGQSJ = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText(sheetView.Cells[j + 5, 6].Text).ToString());
                    tempModel.TZQYDYSD = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[j + 5, 7].Text.Trim());
                    tempModel.BTZQYQYMC = sheetView.Cells[j + 5, 8].Text;
                    tempModel.BTZQYNSRSBH = sheetView.Cells[j + 5, 9].Text;
                    tempModel.BTZQYZGSWJG = sheetView.Cells[j + 5, 10].Text;
                    tempModel.BTZQYSFWGLQY = sheetView.Cells[j + 5, 11].Text;
                    tempModel.BZ = sheetView.Cells[j + 5, 12].Text;
                    this.fpSpread1.StopCellEditing();   // 解决最后一行无法保存的问题

                    dataModels.Add(tempModel);
                }
                // Every row of the active sheet from row 5 onward is saved, including blank ones,
                // under the header key.
                BLLInstance.CreateOD_SD_YJ_DYNSBAB().DeleteAddTran(model.BXH, dataModels);
                (new PublicInfo()).AddOprLog("企业所得税-月季报A-技术成果投资入股企业所得税递延纳税备案表-保存数据");
            }
        }

    }
}
