/*
 * Saves every sheet of the spreadsheet control to storage. Save_SB_All first activates each sheet
 * in turn through the tab-click and active-sheet-changed handlers, then runs Check_Data on each
 * sheet whose file entry is loaded, and only if all checks pass calls the save routine chosen by
 * the sheet's Tag. Each SaveSheetN routine follows the same steps: build the period string, fetch
 * or create the header record keyed by taxpayer id, form number and period, and refresh its SFGSJY
 * value from Get_FormulaEn. It then reads fixed cell positions into row models and passes them to
 * DeleteAddTran together with the header's BXH. The routines share the form's fpSpread1 control
 * and pubXMLFileLst list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.Xml.Schema;
using NPOI.HSSF.Util;
using NPOI.POIFS.FileSystem;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Interface;

using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_Xfs_Jjjj : Form, IFormState, IOD_SB_DeclareState
    {
        #region 保存
        /// <summary>
        /// 批量保存报表
        /// </summary>
        private void Save_SB_All()
        {
            // Assigned before the try, so the catch block always has a progress form it can close.
            frmProgress Pro = new frmProgress();
            try
            {
                // This progress form is never shown. Only its value and caption change while the
                // sheets are cycled below.
                Pro = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
                // First pass: each sheet is activated once so the two sheet-switch handlers run
                // for it before anything is checked or saved.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer percentage. For example, with 8 sheets and i = 3 it is 300 / 8 = 37.
                    // The last sheet shows 87, so the bar never reaches 100 here.
                    Pro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // Takes the caption from pubXMLFileLst at the same index as the sheet. The
                    // check loop below instead matches entries by sheet Name.
                    Pro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        // The tab-click handler runs before ActiveSheet changes and the change
                        // handler runs after it, both with null sender and arguments.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // The error is logged and ignored so that one failing sheet does not stop
                        // the rest from being activated.
                        Log.Error(ex);
                    }
                }
                Pro.Close();
                // Validation pass. Every loaded sheet is checked before anything is written, so a
                // single failure stops the save of all sheets.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Finds the file entry whose ZDYBBBH equals the sheet's Name.
                    OD_XMLFileInfoEx fileInfo = pubXMLFileLst.FirstOrDefault(p => p.ZDYBBBH == fpSpread1.Sheets[i].Name);
                    // Sheets whose data was never loaded are not checked. The save loop below
                    // still saves them, because it has no IsLoadData test.
                    if (fileInfo.IsLoadData == false)
                    {
                        continue;
                    }
                    // At the first failing sheet, that sheet is made active for the user and the
                    // method returns. This path shows no success message and also skips the
                    // operation log at the end of the method.
                    if (Check_Data(fpSpread1.Sheets[i]) == false)
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }
                // Second progress form, shown this time, for the actual save pass.
                Pro = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
                Pro.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    Pro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    Pro.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);                    
                    // The sheet Tag is the form number and picks the save routine. Each tag from
                    // 250 to 257 matches exactly one branch. A sheet with any other tag saves
                    // nothing but is still marked as not editing below.
                    if ((int)fpSpread1.Sheets[i].Tag == 250)
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 251)
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 252)
                    {
                        SaveSheet3(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 253)
                    {
                        SaveSheet4(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 254)
                    {
                        SaveSheet5(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 255)
                    {
                        SaveSheet6(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 256)
                    {
                        Save_XF_Jmmxb(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 257)
                    {
                        SaveOD_XF_Com_Fjsfb_JJJJ(fpSpread1.Sheets[i]);
                    }

                    // Every sheet is marked as not editing after its save step, including a sheet
                    // whose tag matched no branch above.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                Pro.Close();
                // Brings the form back to the front after the progress window closes, before the
                // message box appears.
                Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                // Any exception from the check or save passes ends up here. Sheets saved before
                // the failure stay saved.
                Pro.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // Written after a full save and after a caught error, but not when validation returned
            // early.
            new PublicInfo().AddOprLog("消费税-酒及酒精-全部保存数据");
        }

        
        /// <summary>
        /// 保存报表
        /// </summary>
        /// <param name="sheet">sheet</param>
        private void SaveSheet1(FarPoint.Win.Spread.SheetView sheet)
        {
            // bdh is used only for Get_FormulaEn. The header lookups below use the literal 250,
            // which equals the tag the dispatcher matched.
            int bdh = (int)sheet.Tag;
            // The period is the month string by default. It switches to the season string when the
            // 纳税申报期限 setting is "30".
            string strSKSSQ = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税申报期限) == "30")
            {
                strSKSSQ = OD_SB_Date.SeasonString;
            }
            // Header lookup by taxpayer id, form number and period.
            OD_BB_BSY sY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 250, strSKSSQ);
            if (sY == null)
            {
                //不存在则新增
                OD_BB_BSY bsy = new OD_BB_BSY()
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 250,
                    SSSQ = strSKSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                };
                // The header is read back after Add, because the object passed to Add never gets a
                // BXH here. BXH is the key that the detail rows are stored under.
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                sY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 250, strSKSSQ);
            }
            // Runs for both an existing header and a newly added one. A new header therefore gets
            // SFGSJY set at creation and again here, then is updated.
            if (sY != null)
            {
                sY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(sY);
                List<OD_XF_JJJJ_NSSB> lstXXInfo = new List<OD_XF_JJJJ_NSSB>();
                // Always 14 lines. Each a falls into exactly one of the two branches, so the empty
                // model made first is always replaced.
                for (int a = 1; a <= 14; a++)
                {
                    OD_XF_JJJJ_NSSB model = new OD_XF_JJJJ_NSSB();
                    if(a>=1 && a<= 7)
                    {
                        model = new OD_XF_JJJJ_NSSB()
                        {
                            BXH = sY.BXH,
                            LC = a,
                            XSSL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[a + 5, 3].Text),
                            XSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[a + 5, 4].Text),
                            YNSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[a + 5, 5].Text),
                            PMDM = sheet.Cells[a + 5, 6].Text.Trim()
                        };
                    }
                    if (a >= 8 && a <= 14)
                    {
                        model = new OD_XF_JJJJ_NSSB()
                        {
                            BXH = sY.BXH,
                            LC = a,
                            XSSL = OD_DataConvert.GetDecimalFromCellText((string)null),
                            XSE = OD_DataConvert.GetDecimalFromCellText((string)null),
                            YNSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[a + 5, 3].Text),
                        };
                    }
                    // Ends any in-progress cell edit in the control. It runs after this line's
                    // cells have already been read.
                    fpSpread1.StopCellEditing();
                    lstXXInfo.Add(model);
                }
                // The header's BXH and the complete list of all 14 lines go to DeleteAddTran in a
                // single call.
                BLLInstance.CreateOD_XF_JJJJ_NSSB().DeleteAddTran(sY.BXH, lstXXInfo);
            }
            // A per-form log entry, written in addition to the bulk-save entry in Save_SB_All.
            new PublicInfo().AddOprLog("消费税-酒及酒精-酒精纳税申报表-保存数据");
        }
        /// <summary>
        /// Form 251 is saved with the same header-then-rows steps as SaveSheet1, but with six
        /// lines.
        /// </summary>
        private void SaveSheet2(FarPoint.Win.Spread.SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            string strSKSSQ = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税申报期限) == "30")
            {
                strSKSSQ = OD_SB_Date.SeasonString;
            }
            OD_BB_BSY sY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 251, strSKSSQ);
            if (sY == null)
            {
                //不存在则新增
                OD_BB_BSY bsy = new OD_BB_BSY()
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 251,
                    SSSQ = strSKSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                sY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 251, strSKSSQ);
            }
            if (sY != null)
            {
                sY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(sY);
                List<OD_XF_JJJJ_BQDSDJSEJSB> lstXXInfo = new List<OD_XF_JJJJ_BQDSDJSEJSB>();
                // Line a is read from sheet row 7 + a, so rows 8–13, using columns 2–8. JJ is
                // never read from the sheet and is always stored as 0.00m.
                for (int a = 1; a <= 6; a++)
                {
                    OD_XF_JJJJ_BQDSDJSEJSB model = new OD_XF_JJJJ_BQDSDJSEJSB()
                    {
                        BXH = sY.BXH,
                        LC = a,
                        LSBJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[7 + a, 2].Text),
                        SLBJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[7 + a, 3].Text),
                        PJ250=OD_DataConvert.GetDecimalFromCellText(sheet.Cells[7 + a, 4].Text),
                        PJ220 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[7 + a, 5].Text),
                        HUANGJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[7 + a, 6].Text),
                        QTJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[7 + a, 7].Text),
                        JJ = 0.00m,
                        HJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[7 + a, 8].Text)
                    };
                    fpSpread1.StopCellEditing();
                    lstXXInfo.Add(model);
                }
                BLLInstance.CreateOD_XF_JJJJ_BQDSDJSEJSB().DeleteAddTran(sY.BXH, lstXXInfo);
            }
            new PublicInfo().AddOprLog("消费税-酒及酒精-本期代收代缴税额计算表-保存数据");
        }

        /// <summary>
        /// Form 252 has a variable number of lines, split into three groups. The group is recorded
        /// in BJ (0, 1 or 2), and some sheet rows between the groups are skipped.
        /// </summary>
        private void SaveSheet3(FarPoint.Win.Spread.SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            string strSKSSQ = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税申报期限) == "30")
            {
                strSKSSQ = OD_SB_Date.SeasonString;
            }
            OD_BB_BSY sY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 252, strSKSSQ);
            if (sY == null)
            {
                //不存在则新增
                OD_BB_BSY bsy = new OD_BB_BSY()
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 252,
                    SSSQ = strSKSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                sY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 252, strSKSSQ);
            }
            if (sY != null)
            {
                sY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(sY);
                List<OD_XF_JJJJ_BQZYDJSEJSB> lstXXInfo = new List<OD_XF_JJJJ_BQZYDJSEJSB>();
                // Line count is the sheet's row count less 8. For example, 30 rows give zj = 22.
                int zj = sheet.RowCount - 8;
                for (int a = 1; a <= zj; a++)
                {
                    OD_XF_JJJJ_BQZYDJSEJSB model = new OD_XF_JJJJ_BQZYDJSEJSB();
                    if (a >= 1 && a <= 6)
                    {
                        model = new OD_XF_JJJJ_BQZYDJSEJSB()
                        {
                            BXH = sY.BXH,
                            LC = a,
                            HM = OD_DataConvert.GetDecimalFromCellText((string)null).ToString(),
                            KPRQ = OD_DataConvert.GetDecimalFromCellText((string)null).ToString(),
                            SL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[a + 4, 3].Text),
                            DJ = OD_DataConvert.GetDecimalFromCellText((string)null),
                            DESL = OD_DataConvert.GetDecimalFromCellText((string)null),
                            BJ = 0
                        };
                    }
                    if (a >= 7 && a <= GetPuTaoJiuIndex() - 8)
                    {
                        model = new OD_XF_JJJJ_BQZYDJSEJSB()
                        {
                            BXH = sY.BXH,
                            LC = a,
                            HM = sheet.Cells[a + 6, 1].Text.ToString(),
                            KPRQ = sheet.Cells[a + 6, 2].Text.ToString(),
                            SL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[a + 6, 3].Text),
                            DJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[a + 6, 4].Text),
                            DESL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[a + 6, 5].Text),
                            BJ = 1
                        };
                    }
                    if (a >= GetPuTaoJiuIndex() - 7 && a <= zj)
                    {
                        model = new OD_XF_JJJJ_BQZYDJSEJSB()
                        {
                            BXH = sY.BXH,
                            LC = a,
                            HM = sheet.Cells[a + 7, 1].Text.ToString(),
                            KPRQ = sheet.Cells[a + 7, 2].Text.ToString(),
                            SL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[a + 7, 3].Text),
                            DJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[a + 7, 4].Text),
                            DESL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[a + 7, 5].Text),
                            BJ = 2
                        };
                    }
                    fpSpread1.StopCellEditing();
                    lstXXInfo.Add(model);
                }
                BLLInstance.CreateOD_XF_JJJJ_BQZYDJSEJSB().DeleteAddTran(sY.BXH, lstXXInfo);
            }
            new PublicInfo().AddOprLog("消费税-酒及酒精-本期准予抵减税额计算表-保存数据");
        }

        /// <summary>
        /// Form 253 always uses the year string as its period, with no check of the filing-period
        /// setting.
        /// </summary>
        private void SaveSheet4(FarPoint.Win.Spread.SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            string strSKSSQ = OD_SB_Date.YearString;
            OD_BB_BSY sY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 253, strSKSSQ);
            if (sY == null)
            {
                //不存在则新增
                OD_BB_BSY bsy = new OD_BB_BSY()
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 253,
                    SSSQ = strSKSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                sY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 253, strSKSSQ);
            }
            if (sY != null)
            {
                sY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(sY);
                List<OD_XF_JJJJ_SCJYQKB> lstXXInfo = new List<OD_XF_JJJJ_SCJYQKB>();
                // Six lines from sheet rows 7–12 (a + 6), with six amount columns in columns 1–6.
                for (int a = 1; a <= 6; a++)
                {
                    OD_XF_JJJJ_SCJYQKB model = new OD_XF_JJJJ_SCJYQKB()
                    {
                        BXH = sY.BXH,
                        LC = a,
                        LSBJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[a + 6, 1].Text),
                        SLBJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[a + 6, 2].Text),
                        PJ250 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[a + 6, 3].Text),
                        PJ220 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[a + 6, 4].Text),
                        HUANGJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[a + 6, 5].Text),
                        QTJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[a + 6, 6].Text)
                    };
                    fpSpread1.StopCellEditing();
                    lstXXInfo.Add(model);
                }
                BLLInstance.CreateOD_XF_JJJJ_SCJYQKB().DeleteAddTran(sY.BXH, lstXXInfo);
            }
            new PublicInfo().AddOprLog("消费税-酒及酒精-生产经营情况表-保存数据");
        }

        /// <summary>
        /// Form 254 stores one line per sheet row from row 5 to the last row, with free-text
        /// columns kept as raw cell text.
        /// </summary>
        private void SaveSheet5(FarPoint.Win.Spread.SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            string strSKSSQ = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税申报期限) == "30")
            {
                strSKSSQ = OD_SB_Date.SeasonString;
            }
            OD_BB_BSY sY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 254, strSKSSQ);
            if (sY == null)
            {
                //不存在则新增
                OD_BB_BSY bsy = new OD_BB_BSY()
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 254,
                    SSSQ = strSKSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                sY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 254, strSKSSQ);
            }
            if (sY != null)
            {
                sY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(sY);
                List<OD_XF_JJJJ_BJZBSBB> lstXXInfo = new List<OD_XF_JJJJ_BJZBSBB>();
                int zj = sheet.RowCount - 5;
                for (int a = 1; a <= zj; a++)
                {
                    // DWMC, PM, GG and BZ are stored as raw cell text. LYL has "%" removed before
                    // conversion, so a cell showing 12.5% is parsed from the text 12.5.
                    OD_XF_JJJJ_BJZBSBB model = new OD_XF_JJJJ_BJZBSBB()
                    {
                        BXH = sY.BXH,
                        LC = a,
                        DWMC = sheet.Cells[a+4 , 1].Text,
                        PM = sheet.Cells[a+4, 2].Text,
                        GG = sheet.Cells[a+4, 3].Text,
                        CCJG = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[a+4, 4].Text),
                        LYL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[a+4, 5].Text.Replace("%", string.Empty)),
                        XSJG = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[a+4, 6].Text),
                        XSSR = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[a+4, 7].Text),
                        BZ = sheet.Cells[a+4, 8].Text
                    };
                    fpSpread1.StopCellEditing();
                    lstXXInfo.Add(model);
                }
                BLLInstance.CreateOD_XF_JJJJ_BJZBSBB().DeleteAddTran(sY.BXH, lstXXInfo);
            }
            new PublicInfo().AddOprLog("消费税-酒及酒精-白酒相关经济指标申报表-保存数据");
        }
        #endregion
    }
}
