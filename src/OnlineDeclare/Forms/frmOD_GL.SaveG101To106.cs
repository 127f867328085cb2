/*
 * Saves six FarPoint spreadsheet pages of the related-party form, one method per page, each taking
 * the SheetView to save. Each method runs the same sequence. It finds or creates the OD_BB_BSY
 * header row for the current company's NSRSBH, a fixed BDH code (8004 to 8009) and the current
 * period, and refreshes that row's SFGSJY from the report's formula data. It then turns the
 * sheet's rows into detail models keyed by the header's BXH and passes the whole list to that
 * page's DeleteAddTran call. The sheet's Tag must hold an int report index, and every method ends
 * by writing an operation log entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 关联关系表
    /// </summary>
    public partial class frmOD_GL : Form,IFormState,IOD_SB_DeclareState
    {
        /// <summary>
        /// 保存 G101000 表
        /// </summary>
        private void SaveG101000(FarPoint.Win.Spread.SheetView sheet)
        {
            // Unboxing throws if the sheet's Tag is not a boxed int. The index selects this page's
            // entry in pubXMLFileLst for Get_FormulaEn.
            int _reportIndex = (int)sheet.Tag;

            // The period string feeds both the header lookup and any new header, so a save always
            // targets the period current at that moment.
            string sssq = OD_SB_Date.YearString; //当前所属期
            //getmodel
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 8004, sssq);
            // No header exists yet for this NSRSBH, BDH 8004 and period, so one is created with
            // empty QSSJ and JZSJ, the current time as LRSJ and the current formula value as
            // SFGSJY.
            if (model == null)
            {
                OD_BB_BSY modelAdd = new OD_BB_BSY
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8004,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, _reportIndex)
                };

                BLLInstance.CreateOD_BB_BSY().Add(modelAdd);
                // Re-reading after Add returns the stored row, whose BXH the detail rows reference
                // below. modelAdd itself is not used again.
                model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 8004, sssq);
            }
            // If the header still cannot be read, no detail rows are saved for this page, but the
            // log entry at the end is still written.
            if (model != null)
            {
                // SFGSJY is recomputed on every save, so an existing header picks up the sheet's
                // current formula value. A header just added gets the same value written a second
                // time.
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, _reportIndex);
                // The header update is a separate call made before the detail list is built, so it
                // is not part of the DeleteAddTran call below.
                BLLInstance.CreateOD_BB_BSY().Update(model);

                List<OD_GL_G101000> lst = new List<OD_GL_G101000>();

                // Data rows start at sheet row 4 and run to the last row. Index i maps to sheet
                // row i + 4 and to LC = i + 1, so with RowCount 10 the loop reads sheet rows 4 to
                // 9 as LC 1 to 6. With RowCount 4 or less the body never runs and an empty list is
                // passed on. Blank rows are read like any other and still become models.
                for (int i = 0; i < sheet.RowCount - 4; i++)
                {
                    OD_GL_G101000 modelTemp = new OD_GL_G101000();
                    // GJ joins the trimmed country cell, a space and the gjdm returned by
                    // GetModelMC for the untrimmed cell text. QSRQ and JZRQ are converted from
                    // columns 7 and 8 by GetDatetimeFromCellText. Columns 1, 2, 4, 5 and 6 are
                    // stored as trimmed text.
                    modelTemp = new OD_GL_G101000
                    {
                        LC = i + 1,
                        BXH = model.BXH,
                        GLFMC = sheet.Cells[i + 4, 1].Text.Trim(),
                        GLFLX = sheet.Cells[i + 4, 2].Text.Trim(),
                        GJ = sheet.Cells[i + 4, 3].Text.Trim() + " " + BLLFactory.BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sheet.Cells[i + 4, 3].Text).gjdm,
                        ZJZL = sheet.Cells[i + 4, 4].Text.Trim(),
                        NSRSBHHSFZHM = sheet.Cells[i + 4, 5].Text.Trim(),
                        GLGXLX = sheet.Cells[i + 4, 6].Text.Trim(),
                        QSRQ = OD_DataConvert.GetDatetimeFromCellText(sheet.Cells[i + 4, 7].Text.Trim()),
                        JZRQ = OD_DataConvert.GetDatetimeFromCellText(sheet.Cells[i + 4, 8].Text.Trim()),
                    };
                    lst.Add(modelTemp);
                }
                // Ends any cell edit still in progress in fpSpread1 before the list is handed on.
                this.fpSpread1.StopCellEditing();
                // The complete list, one entry per sheet row, goes to DeleteAddTran together with
                // the header's BXH. No per-row change tracking is done here.
                BLLInstance.CreateOD_GL_G101000().DeleteAddTran(model.BXH, lst);
            }
            Pelbevio.eTax.Common.Public.PublicInfo pubInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            // Logged on every call, including when no header could be read and nothing was saved.
            pubInfo.AddOprLog("关联关系表-G101000关联关系表-保存操作");
        }

        /// <summary>
        /// 保存G102000
        /// </summary>
        private void SaveG102000(FarPoint.Win.Spread.SheetView sheet)
        {
            int _reportIndex = (int)sheet.Tag;

            string sssq = OD_SB_Date.YearString; //当前所属期
            //getmodel
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 8005, sssq);
            // Same find-or-create header step as the G101000 save, here with BDH 8005.
            if (model == null)
            {
                OD_BB_BSY modelAdd = new OD_BB_BSY
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8005,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, _reportIndex)
                };

                BLLInstance.CreateOD_BB_BSY().Add(modelAdd);
                // Re-read so that model carries the stored BXH used by every detail row below.
                model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 8005, sssq);
            }
            if (model != null)
            {
                // Refreshed on every save, as in the G101000 save.
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, _reportIndex);
                BLLInstance.CreateOD_BB_BSY().Update(model);

                List<OD_GL_G102000> lst = new List<OD_GL_G102000>();

                // This page has a fixed 30 lines regardless of RowCount. Index i maps to sheet row
                // i + 5 and to LC i + 1, so LC 1 is sheet row 5 and LC 30 is sheet row 34. The
                // sheet therefore needs at least 35 rows.
                for (int i = 0; i < 30; i++)
                {
                    OD_GL_G102000 modelTemp = new OD_GL_G102000();
                    // Lines LC 7, 14, 22 and 29 (i = 6, 13, 21, 28) store only JYJE from column 4
                    // and BL from column 5, leaving GLFMC and GLJYNR unset. Mixing || and | gives
                    // the same result here because each operand is a plain bool comparison with no
                    // side effects.
                    if (i == 6 || i == 13 | i == 21 | i == 28)
                    {
                        modelTemp = new OD_GL_G102000
                        {
                            LC = i + 1,
                            BXH = model.BXH,
                            JYJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text.Trim()),
                        };
                    }
                    else if (i == 14 || i == 29)
                    {
                        // Lines LC 15 and 30 (i = 14 and 29, sheet rows 19 and 34) also store only
                        // JYJE and BL. Here BL goes through
                        // GetPercentToDecimalFromCellTextWithBFH, the percent-text conversion,
                        // instead of the plain decimal one.
                        modelTemp = new OD_GL_G102000
                        {
                            LC = i + 1,
                            BXH = model.BXH,
                            JYJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = OD_DataConvert.GetPercentToDecimalFromCellTextWithBFH(sheet.Cells[i + 5, 5].Text.Trim()),
                        };
                    }
                    else
                    {
                        // Every remaining line takes GLFMC from column 2 and GLJYNR from column 3,
                        // both trimmed, and JYJE and BL from columns 4 and 5 as plain decimals.
                        // For example, i = 0 reads sheet row 5 as LC 1.
                        modelTemp = new OD_GL_G102000
                        {

                            LC = i + 1,
                            BXH = model.BXH,
                            GLFMC = sheet.Cells[i + 5, 2].Text.Trim(),
                            GLJYNR = sheet.Cells[i + 5, 3].Text.Trim(),
                            JYJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text.Trim()),
                        };
                    }
                    lst.Add(modelTemp);
                }
                // Ends any active cell edit in fpSpread1 before the list is handed on.
                this.fpSpread1.StopCellEditing();
                // All 30 entries are passed with the header's BXH, including lines whose cells are
                // empty.
                BLLInstance.CreateOD_GL_G102000().DeleteAddTran(model.BXH, lst);
            }
            Pelbevio.eTax.Common.Public.PublicInfo pubInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            // Logged whether or not a header was available.
            pubInfo.AddOprLog("关联关系表- G102000有形资产所有权交易表-保存操作");
        }

        /// <summary>
        /// Same header and 30-line steps as SaveG102000, with BDH 8006 and OD_GL_G103000 models.
        /// This includes the percent conversion of BL on LC 15 and LC 30.
        /// </summary>
        private void SaveG103000(FarPoint.Win.Spread.SheetView sheet)
        {
            int _reportIndex = (int)sheet.Tag;

            string sssq = OD_SB_Date.YearString; //当前所属期
            //getmodel
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 8006, sssq);
            if (model == null)
            {
                OD_BB_BSY modelAdd = new OD_BB_BSY
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8006,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, _reportIndex)
                };

                BLLInstance.CreateOD_BB_BSY().Add(modelAdd);
                // Re-read so that the detail rows can use the stored BXH.
                model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 8006, sssq);
            }
            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, _reportIndex);
                BLLInstance.CreateOD_BB_BSY().Update(model);

                List<OD_GL_G103000> lst = new List<OD_GL_G103000>();

                for (int i = 0; i < 30; i++)
                {
                    OD_GL_G103000 modelTemp = new OD_GL_G103000();
                    // LC 7, 14, 22 and 29 store only JYJE and BL, read as plain decimals from
                    // columns 4 and 5 of sheet rows 11, 18, 26 and 33.
                    if (i == 6 || i == 13 | i == 21 | i == 28)
                    {
                        modelTemp = new OD_GL_G103000
                        {
                            LC = i + 1,
                            BXH = model.BXH,
                            JYJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text.Trim()),
                        };
                    }
                    else if (i == 14 || i == 29)
                    {
                        // As in the G102000 save, LC 15 and LC 30 read BL as percent text through
                        // GetPercentToDecimalFromCellTextWithBFH.
                        modelTemp = new OD_GL_G103000
                        {
                            LC = i + 1,
                            BXH = model.BXH,
                            JYJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = OD_DataConvert.GetPercentToDecimalFromCellTextWithBFH(sheet.Cells[i + 5, 5].Text.Trim()),
                        };
                    }
                    else
                    {
                        modelTemp = new OD_GL_G103000
                        {

                            LC = i + 1,
                            BXH = model.BXH,
                            GLFMC = sheet.Cells[i + 5, 2].Text.Trim(),
                            GLJYNR = sheet.Cells[i + 5, 3].Text.Trim(),
                            JYJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text.Trim()),
                        };
                    }
                    lst.Add(modelTemp);
                }
                this.fpSpread1.StopCellEditing();
                // Passes all 30 built entries with the header's BXH.
                BLLInstance.CreateOD_GL_G103000().DeleteAddTran(model.BXH, lst);
            }
            Pelbevio.eTax.Common.Public.PublicInfo pubInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            // Logged even when no header was found.
            pubInfo.AddOprLog("关联关系表- G103000无形资产所有权交易表-保存操作");
        }

        /// <summary>
        /// Same header steps with BDH 8007 and the same 30-line layout starting at sheet row 5.
        /// Here BL is converted as a plain decimal on every line, including LC 15 and LC 30.
        /// </summary>
        private void SaveG104000(FarPoint.Win.Spread.SheetView sheet)
        {
            int _reportIndex = (int)sheet.Tag;

            string sssq = OD_SB_Date.YearString; //当前所属期
            //getmodel
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 8007, sssq);
            if (model == null)
            {
                OD_BB_BSY modelAdd = new OD_BB_BSY
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8007,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, _reportIndex)
                };

                BLLInstance.CreateOD_BB_BSY().Add(modelAdd);
                // Re-read so that model holds the stored BXH.
                model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 8007, sssq);
            }
            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, _reportIndex);
                BLLInstance.CreateOD_BB_BSY().Update(model);

                List<OD_GL_G104000> lst = new List<OD_GL_G104000>();

                for (int i = 0; i < 30; i++)
                {
                    OD_GL_G104000 modelTemp = new OD_GL_G104000();
                    // LC 7, 14, 22 and 29 store only JYJE and BL, without GLFMC and GLJYNR.
                    if (i == 6 || i == 13 | i == 21 | i == 28)
                    {
                        modelTemp = new OD_GL_G104000
                        {
                            LC = i + 1,
                            BXH = model.BXH,
                            JYJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text.Trim()),
                        };
                    }
                    else if (i == 14 || i == 29)
                    {
                        // This branch matches the one above it: LC 15 and LC 30 read JYJE and BL
                        // as plain decimals. These lines differ from detail lines only in leaving
                        // GLFMC and GLJYNR unset. A value typed as percent text here goes through
                        // GetDecimalFromCellText, not the percent conversion used by the G102000
                        // and G103000 saves.
                        modelTemp = new OD_GL_G104000
                        {
                            LC = i + 1,
                            BXH = model.BXH,
                            JYJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text.Trim()),
                        };
                    }
                    else
                    {
                        modelTemp = new OD_GL_G104000
                        {

                            LC = i + 1,
                            BXH = model.BXH,
                            GLFMC = sheet.Cells[i + 5, 2].Text.Trim(),
                            GLJYNR = sheet.Cells[i + 5, 3].Text.Trim(),
                            JYJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text.Trim()),
                        };
                    }
                    lst.Add(modelTemp);
                }
                this.fpSpread1.StopCellEditing();
                // Passes all 30 entries with the header's BXH.
                BLLInstance.CreateOD_GL_G104000().DeleteAddTran(model.BXH, lst);
            }
            Pelbevio.eTax.Common.Public.PublicInfo pubInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            // Logged whether or not anything was saved.
            pubInfo.AddOprLog("关联关系表-G104000有形资产使用权交易表-保存操作");
        }

        /// <summary>
        /// Same steps and line layout as SaveG104000, with BDH 8008 and OD_GL_G105000 models. BL is
        /// a plain decimal on every line.
        /// </summary>
        private void SaveG105000(FarPoint.Win.Spread.SheetView sheet)
        {
            int _reportIndex = (int)sheet.Tag;

            string sssq = OD_SB_Date.YearString; //当前所属期
            //getmodel
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 8008, sssq);
            if (model == null)
            {
                OD_BB_BSY modelAdd = new OD_BB_BSY
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8008,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, _reportIndex)
                };

                BLLInstance.CreateOD_BB_BSY().Add(modelAdd);
                // Re-read so that the detail rows reference the stored BXH.
                model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 8008, sssq);
            }
            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, _reportIndex);
                BLLInstance.CreateOD_BB_BSY().Update(model);

                List<OD_GL_G105000> lst = new List<OD_GL_G105000>();

                for (int i = 0; i < 30; i++)
                {
                    OD_GL_G105000 modelTemp = new OD_GL_G105000();
                    if (i == 6 || i == 13 | i == 21 | i == 28)
                    {
                        modelTemp = new OD_GL_G105000
                        {
                            LC = i + 1,
                            BXH = model.BXH,
                            JYJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text.Trim()),
                        };
                    }
                    else if (i == 14 || i == 29)
                    {
                        // LC 15 and LC 30 store only JYJE and BL, converted as plain decimals as
                        // in the G104000 save.
                        modelTemp = new OD_GL_G105000
                        {
                            LC = i + 1,
                            BXH = model.BXH,
                            JYJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text.Trim()),
                        };
                    }
                    else
                    {
                        modelTemp = new OD_GL_G105000
                        {

                            LC = i + 1,
                            BXH = model.BXH,
                            GLFMC = sheet.Cells[i + 5, 2].Text.Trim(),
                            GLJYNR = sheet.Cells[i + 5, 3].Text.Trim(),
                            JYJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text.Trim()),
                        };
                    }
                    lst.Add(modelTemp);
                }
                this.fpSpread1.StopCellEditing();
                // Passes all 30 built entries with the header's BXH.
                BLLInstance.CreateOD_GL_G105000().DeleteAddTran(model.BXH, lst);
            }
            Pelbevio.eTax.Common.Public.PublicInfo pubInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            // Logged even when no header could be read.
            pubInfo.AddOprLog("关联关系表-G105000无形资产使用权交易表-保存操作");
        }

        /// <summary>
        /// Same steps and line layout as SaveG104000, with BDH 8009 and OD_GL_G106000 models. BL is
        /// a plain decimal on every line.
        /// </summary>
        private void SaveG106000(FarPoint.Win.Spread.SheetView sheet)
        {
            int _reportIndex = (int)sheet.Tag;

            string sssq = OD_SB_Date.YearString; //当前所属期
            //getmodel
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 8009, sssq);
            if (model == null)
            {
                OD_BB_BSY modelAdd = new OD_BB_BSY
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8009,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, _reportIndex)
                };

                BLLInstance.CreateOD_BB_BSY().Add(modelAdd);
                // Re-read so that model holds the stored BXH.
                model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 8009, sssq);
            }
            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, _reportIndex);
                BLLInstance.CreateOD_BB_BSY().Update(model);

                List<OD_GL_G106000> lst = new List<OD_GL_G106000>();

                for (int i = 0; i < 30; i++)
                {
                    OD_GL_G106000 modelTemp = new OD_GL_G106000();
                    if (i == 6 || i == 13 | i == 21 | i == 28)
                    {
                        modelTemp = new OD_GL_G106000
                        {
                            LC = i + 1,
                            BXH = model.BXH,
                            JYJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text.Trim()),
                        };
                    }
                    else if (i == 14 || i == 29)
                    {
                        // LC 15 and LC 30 read JYJE and BL as plain decimals, like the other short
                        // lines.
                        modelTemp = new OD_GL_G106000
                        {
                            LC = i + 1,
                            BXH = model.BXH,
                            JYJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text.Trim()),
                        };
                    }
                    else
                    {
                        // Detail lines read sheet row i + 5: GLFMC from column 2, GLJYNR from
                        // column 3, then JYJE and BL from columns 4 and 5.
                        modelTemp = new OD_GL_G106000
                        {

                            LC = i + 1,
                            BXH = model.BXH,
                            GLFMC = sheet.Cells[i + 5, 2].Text.Trim(),
                            GLJYNR = sheet.Cells[i + 5, 3].Text.Trim(),
                            JYJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text.Trim()),
                        };
                    }
                    lst.Add(modelTemp);
                }
                this.fpSpread1.StopCellEditing();
                // Passes all 30 entries with the header's BXH.
                BLLInstance.CreateOD_GL_G106000().DeleteAddTran(model.BXH, lst);
            }
            Pelbevio.eTax.Common.Public.PublicInfo pubInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            // Written on every call, after the save attempt.
            pubInfo.AddOprLog("关联关系表-G106000金融资产交易表-保存操作");
        }
    }
}
