/*
 * Saves the tax declaration workbook held in fpSpread1, and fills one of its sheets back from
 * stored data. Save_SB_All first makes each sheet active in turn. It then runs Check_Data on every
 * sheet whose file entry is marked as loaded, and stops at the first sheet that fails. Only then
 * does it pass each sheet, chosen by its integer Tag, to a per-table save method. Each save method
 * finds or creates an OD_BB_BSY header keyed by taxpayer id, table number and period, reads fixed
 * cell positions into row models and passes them to DeleteAddTran with the header's BXH.
 * Load_XF_Jmmxb works the other way for the tag-235 sheet, copying stored detail rows into cells
 * from row 7 down.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_Xfs_Yl: Form,IFormState, IOD_SB_DeclareState
    {
        
        private void Save_SB_All()
        {//保存全部数据的方法
            // f1 is created before the try so the catch block always has a form to close; it is
            // replaced right away with a configured instance.
            frmProgress f1 = new frmProgress();
            try
            {
                f1 = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // The percentage uses integer division, so with 8 sheets and i = 3 it shows
                    // 3*100/8 = 37.
                    f1.ProValue = i * 100 / this.fpSpread1.Sheets.Count;
                    // pubXMLFileLst is indexed by position here, so it must be at least as long as
                    // the sheet collection and in the same order as the sheets.
                    f1.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        // Each sheet is made active with the tab-click and active-sheet-changed
                        // handlers called around the switch. A failure on one sheet is only
                        // logged, and the loop goes on to the next sheet.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                f1.Close();
                //保存格式检查
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // The file entry is matched by the sheet's Tag, not its position. Sheets whose
                    // entry is not marked as loaded are left out of the format check.
                    OD_XMLFileInfoEx fi = pubXMLFileLst.FirstOrDefault(p => p.Name == (int)fpSpread1.Sheets[i].Tag);
                    if (!fi.IsLoadData)
                    {
                        continue;
                    }
                    // The first sheet that fails the check is brought to the front and the whole
                    // method returns. Because writing happens only in the loop below, nothing at
                    // all is saved in that case.
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }

                // A new progress form is shown for the write pass; the one used in the first pass
                // was closed above.
                f1 = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
                f1.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    f1.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    f1.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    // Each known Tag maps to one save method: 230–234 to SaveSheet1–5, 235 to
                    // Save_XF_Jmmxb, 236 to the Fjsfb writer and 2301 to the dqdqzxsbb writer.
                    // Each Tag is tested with its own if, so at most one method runs per sheet.
                    if ((int)fpSpread1.Sheets[i].Tag == 230)
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 231)
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 232)
                    {
                        SaveSheet3(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 233)
                    {
                        SaveSheet4(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 234)
                    {
                        SaveSheet5(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 235)
                    {
                        Save_XF_Jmmxb(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 236)
                    {
                        SaveOD_XF_Com_Fjsfb_YL(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 2301)
                    {
                        SaveOD_XF_Com_dqdqzxsbb_YL(fpSpread1.Sheets[i]);
                    }
                    // The editing flag for the sheet's Tag is cleared whether or not one of the
                    // save methods above matched that Tag.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                f1.Close();
                // Brings this form back to the front once the progress form has closed, before the
                // success message appears.
                Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                // Any exception during checking or writing lands here. Sheets already written
                // before the failure are not rolled back by this method.
                f1.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
        }

        private void SaveSheet1(FarPoint.Win.Spread.SheetView sheet)
        {
            #region 保存消费税－烟类－烟类纳税申报表

            // bDH comes from the sheet Tag and is only used to look up the formula flag. The
            // header itself is always keyed with the literal 230.
            int bDH = (int)sheet.Tag;
            // The period string is the month, unless the FilingCycle setting is "30", in which
            // case the season string is used instead.
            string sssq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.FilingCycle) == "30")
            {
                sssq = OD_SB_Date.SeasonString;
            }
            // Looks up the header for this taxpayer, table 230 and period. Its BXH is the key that
            // all detail rows below are saved under.
            OD_BB_BSY model_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 230, sssq);
            if (model_bsy == null)
            {
                // A missing header is created with empty QSSJ and JZSJ and then read back, so
                // model_bsy holds the stored record rather than the local object.
                OD_BB_BSY hModel = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 230,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bDH),
                };
                BLLInstance.CreateOD_BB_BSY().Add(hModel);
                model_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 230, sssq);
            }
            // If the header still cannot be found, no rows are written, but the operation log
            // entry below is added anyway.
            if (model_bsy != null)
            {
                // The entry time and formula flag are refreshed on every save, including for a
                // header that was just created.
                model_bsy.LRSJ = DateTime.Now;
                model_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bDH);
                BLLInstance.CreateOD_BB_BSY().Update(model_bsy);

                List<OD_XF_YL_NSSB> list = new List<OD_XF_YL_NSSB>();
                for (int i = 1; i <= 12; i++)
                {
                    OD_XF_YL_NSSB modelsub = new OD_XF_YL_NSSB();
                    if (i >= 1 && i <= 5)
                    {
                        modelsub = new OD_XF_YL_NSSB()
                        {
                            BXH = model_bsy.BXH,
                            LC = i,
                            XSSL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 3].Text),
                            XSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text),
                            YNSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text),
                            PMDM = sheet.Cells[i + 5, 6].Text.Trim(),
                        };
                    }
                    if (i >= 6 && i <= 12)
                    {
                        modelsub = new OD_XF_YL_NSSB()
                        {
                            BXH = model_bsy.BXH,
                            LC = i,
                            XSSL = OD_DataConvert.GetDecimalFromCellText(null),
                            XSE = OD_DataConvert.GetDecimalFromCellText(null),
                            YNSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 2].Text),
                        };
                    }
                    fpSpread1.StopCellEditing();
                    list.Add(modelsub);
                }
                // The complete list of 12 lines goes to DeleteAddTran together with the header's
                // BXH in a single call.
                BLLInstance.CreateOD_XF_YL_NSSB().DeleteAddTran(model_bsy.BXH, list);
            }
            // This log entry is written even when no header was found and no rows were saved.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-烟类-烟类纳税申报表-保存数据");
            #endregion
        }

        private void SaveSheet2(FarPoint.Win.Spread.SheetView sheet)
        {
            #region 保存消费税－烟类－本期代收代缴税额计算表
            // The same find-or-create header pattern as SaveSheet1 is used, keyed with the literal
            // table number 231.
            int bDH = (int)sheet.Tag;
            string sssq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.FilingCycle) == "30")
            {
                sssq = OD_SB_Date.SeasonString;
            }
            OD_BB_BSY model_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 231, sssq);
            if (model_bsy == null)
            {
                OD_BB_BSY hModel = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 231,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bDH),
                };
                BLLInstance.CreateOD_BB_BSY().Add(hModel);
                model_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 231, sssq);
            }
            if (model_bsy != null)
            {
                model_bsy.LRSJ = DateTime.Now;
                model_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bDH);
                BLLInstance.CreateOD_BB_BSY().Update(model_bsy);

                List<OD_XF_YL_BQDSDJSEJSB> list = new List<OD_XF_YL_BQDSDJSEJSB>();
                
                for (int i = 1; i <= 6; i++)
                {
                    OD_XF_YL_BQDSDJSEJSB modelsub = new OD_XF_YL_BQDSDJSEJSB()
                    {
                        BXH = model_bsy.BXH,
                        LC = i,
                        JY45 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[8 + i, 2].Text),
                        JY30 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[8 + i, 3].Text),
                        XQY = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[8 + i, 4].Text),
                        YS = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[8 + i, 5].Text),
                        HJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[8 + i, 6].Text),
                    };
                    fpSpread1.StopCellEditing();
                    list.Add(modelsub);
                }
                BLLInstance.CreateOD_XF_YL_BQDSDJSEJSB().DeleteAddTran(model_bsy.BXH, list);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-烟类-本期代收代缴税额计算表-保存数据");
            #endregion
        }

        private void SaveSheet3(FarPoint.Win.Spread.SheetView sheet)
        {
            #region 保存消费税－烟类－本期准予扣除税额计算表
            // The same find-or-create header pattern as SaveSheet1 is used, keyed with the literal
            // table number 232.
            int bDH = (int)sheet.Tag;
            string sssq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.FilingCycle) == "30")
            {
                sssq = OD_SB_Date.SeasonString;
            }
            OD_BB_BSY model_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 232, sssq);
            if (model_bsy == null)
            {
                OD_BB_BSY hModel = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 232,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bDH),
                };
                BLLInstance.CreateOD_BB_BSY().Add(hModel);
                model_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 232, sssq);
            }
            if (model_bsy != null)
            {
                model_bsy.LRSJ = DateTime.Now;
                model_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bDH);
                BLLInstance.CreateOD_BB_BSY().Update(model_bsy);

                List<OD_XF_YL_BQZYKCSEJSB> list = new List<OD_XF_YL_BQZYKCSEJSB>();
                for (int i = 1; i <= 9; i++)
                {
                    OD_XF_YL_BQZYKCSEJSB modelsub = new OD_XF_YL_BQZYKCSEJSB();
                    if (i >= 1 && i <= 4)
                    {
                        modelsub = new OD_XF_YL_BQZYKCSEJSB()
                        {
                            BXH = model_bsy.BXH,
                            LC = i,
                            SE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text),

                        };
                    }
                    if (i >= 5 && i <= 9)
                    {
                        modelsub = new OD_XF_YL_BQZYKCSEJSB()
                        {
                            BXH = model_bsy.BXH,
                            LC = i,
                            SE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 5].Text),
                        };
                    }
                    fpSpread1.StopCellEditing();
                    list.Add(modelsub);
                }
                BLLInstance.CreateOD_XF_YL_BQZYKCSEJSB().DeleteAddTran(model_bsy.BXH, list);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-烟类-本期准予扣除税额计算表-保存数据");
            #endregion
        }

        private void SaveSheet4(FarPoint.Win.Spread.SheetView sheet)
        {
            #region  保存消费税－烟类－卷烟销售明细表
            int bDH = (int)sheet.Tag;
            // This table's period is always the year string; the FilingCycle setting is not
            // checked here.
            string sssq = OD_SB_Date.YearString;
            OD_BB_BSY model_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 233, sssq);
            if (model_bsy == null)
            {
                OD_BB_BSY hModel = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 233,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bDH),
                };
                BLLInstance.CreateOD_BB_BSY().Add(hModel);
                model_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 233, sssq);
            }
            if (model_bsy != null)
            {
                model_bsy.LRSJ = DateTime.Now;
                model_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bDH);
                BLLInstance.CreateOD_BB_BSY().Update(model_bsy);

                List<OD_XF_YL_XSMXB> list = new List<OD_XF_YL_XSMXB>();
                // The number of lines follows the sheet's current row count. Line j reads row j+4,
                // from row 5 to the last row. With 12 rows, i = 7 and rows 5–11 are saved. With 5
                // rows or fewer, the loop does not run and an empty list goes to DeleteAddTran.
                for (int i = sheet.Rows.Count-5, j = 1; j <= i; j++)
                {
                    // Columns 0, 1 and 8 are stored as raw text. Columns 2–7 go through
                    // GetDecimalFromCellText.
                    OD_XF_YL_XSMXB modelsub = new OD_XF_YL_XSMXB()
                        {
                            BXH = model_bsy.BXH,
                            LC = j,
                            JYTBZSPTM = sheet.Cells[j+4, 0].Text.ToString(),
                            JYPHGG = sheet.Cells[j + 4, 1].Text.ToString(),
                            CL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 4, 2].Text),
                            XL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 4, 3].Text),
                            XSJG = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 4, 4].Text),
                            TBJG = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 4, 5].Text),
                            XFSJSJG = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 4, 6].Text),
                            XSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 4, 7].Text),
                            BZ = sheet.Cells[j + 4, 8].Text.ToString(),
                        };
                        fpSpread1.StopCellEditing();
                        list.Add(modelsub);
                }
                BLLInstance.CreateOD_XF_YL_XSMXB().DeleteAddTran(model_bsy.BXH, list);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-烟类-卷烟销售明细表-保存数据");
            #endregion
        }

        private void SaveSheet5(FarPoint.Win.Spread.SheetView sheet)
        {
            #region  保存消费税－烟类－各牌号规范卷烟消费税计税价格
            // Uses the month or season period like SaveSheet1, and is keyed with the literal table
            // number 234.
            int bDH = (int)sheet.Tag;
            string sssq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.FilingCycle) == "30")
            {
                sssq = OD_SB_Date.SeasonString;
            }
            OD_BB_BSY model_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 234, sssq);
            if (model_bsy == null)
            {
                OD_BB_BSY hModel = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 234,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bDH),
                };
                BLLInstance.CreateOD_BB_BSY().Add(hModel);
                model_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 234, sssq);
            }
            if (model_bsy != null)
            {
                model_bsy.LRSJ = DateTime.Now;
                model_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bDH);
                BLLInstance.CreateOD_BB_BSY().Update(model_bsy);

                List<OD_XF_YL_GPHJSJG> list = new List<OD_XF_YL_GPHJSJG>();
                // Line j reads row j+2, from row 3 to the last row. With 10 rows, i = 7 and rows
                // 3–9 are saved. With 3 rows or fewer, nothing is collected.
                for (int i = sheet.Rows.Count-3, j = 1; j <= i; j++)
                {
                    // Columns 0, 1 and 5 are kept as raw text; columns 2–4 are parsed as decimals.
                    OD_XF_YL_GPHJSJG modelsub = new OD_XF_YL_GPHJSJG()
                    {
                        BXH = model_bsy.BXH,
                        LC = j,
                        JYPH = sheet.Cells[j + 2, 0].Text.ToString(),
                        YZBZGG = sheet.Cells[j + 2, 1].Text.ToString(),
                        XL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 2, 2].Text),
                        XFSJSJG = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 2, 3].Text),
                        XSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 2, 4].Text),
                        BZ = sheet.Cells[j + 2, 5].Text.ToString(),
                    };
                    fpSpread1.StopCellEditing();
                    list.Add(modelsub);
                }
                BLLInstance.CreateOD_XF_YL_GPHJSJG().DeleteAddTran(model_bsy.BXH, list);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-烟类-各牌号规范卷烟消费税计税价格-保存数据");
            #endregion
        }

        /// <summary>
        /// Fills the tag-235 sheet: the period and taxpayer header cells, the fill date and the
        /// formula toggle, then any detail rows stored under the header for the current period.
        /// </summary>
        private void Load_XF_Jmmxb(FarPoint.Win.Spread.SheetView sv)
        {
            string sssq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.FilingCycle) == "30")
            {
                sssq = OD_SB_Date.SeasonString;
            }
            // The header is only read here; unlike the save methods, no header is created when it
            // is missing.
            OD_BB_BSY model_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 235, sssq);
            // Row 1 shows the month span, or the season span when FilingCycle is "30", matching
            // how the period key is chosen above.
            sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.FilingCycle) == "30")
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 5].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // The fill date is the stored entry time when a header exists, and today's date
            // otherwise.
            if (model_bsy == null)
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            }
            else
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(model_bsy.LRSJ).ToString("yyyy年MM月dd日"));
            }
            FpSOperater.SetComLstName(sv, 7, 0, "xf_yl");
            // The active cell is set to the top-left cell first and then moved to row 7, the first
            // detail row.
            sv.SetActiveCell(0, 0);
            sv.SetActiveCell(7, 0);

            if (model_bsy != null)
            {
                // The formula toggle follows the stored SFGSJY flag: 1 checks it and any other
                // value unchecks it. The change handler is called directly in both cases so it
                // runs even if the checked state did not change.
                if (model_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows are fetched with a filter string built from the header's BXH.
                var list = BLLInstance.CreateOD_XF_Com_Jmmxb().GetModelList("BXH=" + model_bsy.BXH);
                // Row 7 already exists, so index 0 is written without adding a line. Each index
                // between 0 and Count-1 first adds a line. The loop breaks at index Count-1, so
                // that record is not copied. With 4 records, rows 7–9 get records 0–2; with one
                // record, no cells are written.
                for (int i = 0; i < list.Count; i++)
                {
                    if (i > 0 && i < list.Count - 1)
                    {
                        AddLineJmmxb();
                    }
                    else if (i == list.Count - 1)
                    {
                        break;
                    }
                    // Records go to row i+7. Column 1 is not written, and the values are placed as
                    // their ToString text.
                    sv.Cells[i + 7, 0].Text = list[i].YSXFPMC.ToString();
                    sv.Cells[i + 7, 2].Text = list[i].JmxzDM.ToString();
                    sv.Cells[i + 7, 3].Text = list[i].JmxzMC.ToString();
                    sv.Cells[i + 7, 4].Text = list[i].JmxmMC.ToString();
                    sv.Cells[i + 7, 5].Text = list[i].JMJE.ToString();
                    sv.Cells[i + 7, 6].Text = list[i].SYSL_CJ.ToString();
                    sv.Cells[i + 7, 7].Text = list[i].JMSL.ToString();
                    sv.Cells[i + 7, 8].Text = list[i].SYSL_CL.ToString();
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                //默认为选中
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
    }
}
