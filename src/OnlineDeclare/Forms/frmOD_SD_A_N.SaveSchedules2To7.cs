/*
 * Writes the contents of several spreadsheet sheets to their detail tables. Each save method
 * follows the same path: look up a header record by company number, a fixed form number and the
 * current year string, inserting and re-reading it if absent, then refresh its SFGSJY value from
 * the sheet's formula settings and update it. Next it builds one model per sheet line, with LC
 * running from 1, reading cells at a fixed row offset, and hands the whole list with the header's
 * BXH to DeleteAddTran before writing an operation log entry. All methods share the form's
 * fpSpread1 control, pubXMLFileLst, PublicInfo.Sys_Comp.NSRSBH and OD_SB_Date.YearString.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Pelbevio;

using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Security;

using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;

using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;

using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : Form, IFormState,IOD_SB_DeclareState,IFinalGetData
    {
        #region 保存按钮事件 save data
        /// <summary>
        /// 保存附表2金融企业
        /// </summary>
        /// <param name="sv"></param>
        private void SaveSheet02JR(SheetView sv)
        {
            // The sheet's Tag must hold a boxed int; unboxing throws if it holds anything else or
            // is null. The value selects this sheet's entry in pubXMLFileLst for Get_FormulaEn.
            int shtFormID = (int)sv.Tag;
            // The same year string is used for the lookup, the insert and the re-read, so the
            // re-read finds the row just added.
            string yearStr = OD_SB_Date.YearString;
            // The header is keyed by company number, the form number 5322 and the year; all three
            // lookups in this method must use the same form number.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5322, yearStr);
            if (bsy == null)//添加表单报送
            {
                // A new header starts with empty QSSJ and JZSJ, LRSJ set to the current time, and
                // SFGSJY taken from the formula settings.
                bsy = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = 5322,
                        SSSQ = yearStr,
                        LRSJ = DateTime.Now,
                        QSSJ = string.Empty,
                        JZSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, shtFormID)
                    };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                // The header is read again after Add, and the detail rows below take BXH from this
                // re-read record, not from the model built here.
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5322, yearStr);
            }
            // If the header still cannot be read, nothing is saved and no log entry is written,
            // with no message to the user.
            if (bsy != null)
            {
                // SFGSJY is recomputed and updated on every save, so a freshly inserted header is
                // written a second time here.
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, shtFormID);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);
                List<OD_SD_FLZL_02JR> list = new List<OD_SD_FLZL_02JR>();

                for (int i = 1; i <= 50; i++)
                {
                    OD_SD_FLZL_02JR model = new OD_SD_FLZL_02JR()
                    {
                        BXH = bsy.BXH,
                        LC = i,
                        JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 2, 2].Text)
                    };
                    // Ends any cell edit still active in fpSpread1; this is called once per line.
                    fpSpread1.StopCellEditing();
                    list.Add(model);
                }
                // Every line is sent, including ones whose cells are blank, so each save passes
                // the full set of 50 rows for this BXH rather than only the changed ones.
                BLLInstance.CreateOD_SD_FLZL_02JR().DeleteAddTran(bsy.BXH, list);
                // A new PublicInfo instance is created only to write the operation log entry after
                // the detail rows are saved.
                PublicInfo publicInfo = new PublicInfo();
                publicInfo.AddOprLog("企业所得税-月报A-附表2金融企业-保存数据");
            }
        }
        /// <summary>
        /// 保存附表2事业单位
        /// </summary>
        /// <param name="sv"></param>
        private void SaveSheet02SY(SheetView sv)
        {
            // Same Tag rule as the other save methods: it must be a boxed int naming this sheet in
            // pubXMLFileLst.
            int shtFormID = (int)sv.Tag;
            string yearStr = OD_SB_Date.YearString;
            // Header lookup for form number 5323; the insert and the re-read below use the same
            // number.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5323, yearStr);
            if (bsy == null)//添加表单报送
            {
                bsy = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = 5323,
                        SSSQ = yearStr,
                        LRSJ = DateTime.Now,
                        QSSJ = string.Empty,
                        JZSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, shtFormID)
                    };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                // Re-read so the detail rows take BXH from the stored header.
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5323, yearStr);
            }
            // A header that is still missing skips both the save and the log entry.
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, shtFormID);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);
                List<OD_SD_FLZL_02SY> list = new List<OD_SD_FLZL_02SY>();

                for (int i = 1; i <= 14; i++)
                {
                    OD_SD_FLZL_02SY model = new OD_SD_FLZL_02SY()
                    {
                        BXH = bsy.BXH,
                        LC = i,
                        JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 2].Text)
                    };
                    fpSpread1.StopCellEditing();
                    list.Add(model);
                }
                // Passes all 14 lines for this header's BXH in one call.
                BLLInstance.CreateOD_SD_FLZL_02SY().DeleteAddTran(bsy.BXH, list);
                PublicInfo publicInfo = new PublicInfo();
                publicInfo.AddOprLog("企业所得税-月报A-附表2事业单位、社会团体、民办非企业单位收入明细表-保存数据");
            }
        }
        /// <summary>
        /// 保存附表3
        /// </summary>
        /// <param name="sv"></param>
        private void SaveSheet3(SheetView sv)
        {
            // The Tag cast throws unless the sheet was tagged with an int.
            int shtFormID = (int)sv.Tag;
            string yearStr = OD_SB_Date.YearString;
            // Header lookup for form number 533, repeated with the same key after an insert.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 533, yearStr);
            if (bsy == null)//添加表单报送
            {
                bsy = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = 533,
                        SSSQ = yearStr,
                        LRSJ = DateTime.Now,
                        QSSJ = string.Empty,
                        JZSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, shtFormID)
                    };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                // The re-read header supplies BXH for all 55 detail rows.
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 533, yearStr);
            }
            // Without a header, neither the detail rows nor the log entry are written.
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, shtFormID);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);
                List<OD_SD_FLZL_03> list = new List<OD_SD_FLZL_03>();

                for (int i = 1; i <= 55; i++)
                {
                    OD_SD_FLZL_03 model = new OD_SD_FLZL_03()
                    {
                        BXH = bsy.BXH,
                        LC = i,
                        ZZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 2].Text),
                        SSJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 3].Text),
                        TZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 4].Text),
                        TJJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 5].Text),
                    };
                    fpSpread1.StopCellEditing();
                    list.Add(model);
                }
                // All 55 lines are passed together under the header's BXH.
                BLLInstance.CreateOD_SD_FLZL_03().DeleteAddTran(bsy.BXH, list);
                PublicInfo publicInfo = new PublicInfo();
                publicInfo.AddOprLog("企业所得税-月报A-附表3-保存数据");
            }
        }
        /// <summary>
        /// 保存附表4
        /// </summary>
        /// <param name="sv"></param>
        private void SaveSheet4(SheetView sv)
        {
            // The Tag must be an int identifying this sheet's formula entry.
            int shtFormID = (int)sv.Tag;
            string yearStr = OD_SB_Date.YearString;
            // Header lookup for form number 534; the insert and the re-read use the same key.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 534, yearStr);
            if (bsy == null)//添加表单报送
            {
                bsy = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = 534,
                        SSSQ = yearStr,
                        LRSJ = DateTime.Now,
                        QSSJ = string.Empty,
                        JZSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, shtFormID)
                    };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                // BXH for the detail rows comes from this re-read header.
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 534, yearStr);
            }
            // A missing header ends the method with nothing saved.
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, shtFormID);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);
                List<OD_SD_FLZL_04> list = new List<OD_SD_FLZL_04>();

                for (int i = 1; i <= 7; i++)
                {
                    OD_SD_FLZL_04 model = new OD_SD_FLZL_04()
                    {
                        BXH = bsy.BXH,
                        LC = i,
                        ND = sv.Cells[i + 5, 2].Text,
                        YLEHKSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 3].Text),
                        HBFLQYZRKMBKSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 4].Text),
                        DNKMBSDE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 5].Text),
                        DERN = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 6].Text),
                        DSANN = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 7].Text),
                        DSIN = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 8].Text),
                        DWUN = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 9].Text),
                        DHJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 10].Text),
                        BNDKMBKSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 11].Text),
                        KZJMBKSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 12].Text),
                    };
                    fpSpread1.StopCellEditing();
                    list.Add(model);
                }
                // All seven lines replace this header's detail set in one call.
                BLLInstance.CreateOD_SD_FLZL_04().DeleteAddTran(bsy.BXH, list);
                PublicInfo publicInfo = new PublicInfo();
                publicInfo.AddOprLog("企业所得税-月报A-附表4-保存数据");
            }
        }
        /// <summary>
        /// 保存附表5
        /// </summary>
        /// <param name="sv"></param>
        private void SaveSheet5(SheetView sv)
        {
            // The Tag must be an int naming this sheet in pubXMLFileLst.
            int shtFormID = (int)sv.Tag;
            string yearStr = OD_SB_Date.YearString;
            // Header lookup for form number 535, reused for the re-read after an insert.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 535, yearStr);
            if (bsy == null)//添加表单报送
            {
                bsy = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = 535,
                        SSSQ = yearStr,
                        LRSJ = DateTime.Now,
                        QSSJ = string.Empty,
                        JZSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, shtFormID)
                    };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 535, yearStr);
            }
            // Detail rows are written only when a header is available.
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, shtFormID);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);
                List<OD_SD_FLZL_05> list = new List<OD_SD_FLZL_05>();

                for (int i = 1; i <= 47; i++)
                {
                    // This initial model is replaced in both branches below, so its default values
                    // never reach the list.
                    OD_SD_FLZL_05 model = new OD_SD_FLZL_05();
                    if (i != 47)
                    {
                        model = new OD_SD_FLZL_05()
                        {
                            BXH = bsy.BXH,
                            LC = i,
                            JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 2, 2].Text),
                            QY = string.Empty
                        };
                    }
                    else
                    {
                        model = new OD_SD_FLZL_05()
                        {
                            BXH = bsy.BXH,
                            LC = i,
                            QY = sv.Cells[i + 2, 2].Text,
                            JE = new Decimal(0.0),
                        };
                    }
                    fpSpread1.StopCellEditing();
                    list.Add(model);
                }
                // All 47 lines, including the text line, are passed together under the header's
                // BXH.
                BLLInstance.CreateOD_SD_FLZL_05().DeleteAddTran(bsy.BXH, list);
                PublicInfo publicInfo = new PublicInfo();
                publicInfo.AddOprLog("企业所得税-月报A-附表5-保存数据");
            }
        }
        /// <summary>
        /// 保存附表6
        /// </summary>
        /// <param name="sv"></param>
        private void SaveSheet6(SheetView sv)
        {
            // The Tag must be a boxed int identifying this sheet.
            int shtFormID = (int)sv.Tag;
            string yearStr = OD_SB_Date.YearString;
            // Header lookup for form number 536; the insert and the re-read use the same key.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 536, yearStr);
            if (bsy == null)//添加表单报送
            {
                bsy = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = 536,
                        SSSQ = yearStr,
                        LRSJ = DateTime.Now,
                        QSSJ = string.Empty,
                        JZSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, shtFormID)
                    };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 536, yearStr);
            }
            // Detail rows are written only when a header is available.
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, shtFormID);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);
                List<OD_SD_FLZL_06> list = new List<OD_SD_FLZL_06>();

                int rowMax = sv.RowCount - 5;
                for (int i = 1; i <= rowMax; i++)
                {
                    // Every integer line is either at most GetJianjieIndex() - 5 or at least
                    // GetJianjieIndex() - 4, so one of the two branches below replaces this
                    // placeholder model.
                    OD_SD_FLZL_06 model = new OD_SD_FLZL_06();
                    if (i >= 1 && i <= GetJianjieIndex() - 5)
                    {
                        model = new OD_SD_FLZL_06()
                        {
                            BXH = bsy.BXH,
                            LC = i,
                            GJMC = sv.Cells[i + 3, 1].Text,
                            GJDM = BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sv.Cells[i + 3, 1].Text).gjdm,
                            ITEM1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 2].Text),
                            ITEM2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 3].Text),
                            ITEM3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 4].Text),
                            ITEM4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 5].Text),
                            ITEM5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 6].Text),
                            ITEM6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 7].Text),
                            ITEM7 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 8].Text),
                            ITEM8 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 9].Text),
                            ITEM9 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 10].Text),
                            ITEM10 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 11].Text),
                            ITEM11 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 12].Text),
                            ITEM12 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 13].Text),
                            ITEM13 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 14].Text),
                            ITEM14 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 15].Text),
                            ITEM15 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 16].Text),
                            ITEM16 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 17].Text),
                            BZ = 0,
                        };
                    }
                    if (i >= GetJianjieIndex() - 4 && i <= rowMax)
                    {
                        string gjdm = string.Empty;

                        // The country name in column 1 is looked up by name; when no country
                        // matches, GJDM falls back to "0".
                        OD_BB_DM_Country country = BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sv.Cells[i + 3, 1].Text);
                        if (country != null)
                        {
                            gjdm = country.gjdm;
                        }
                        else
                        {
                            gjdm = "0";
                        }
                        // Sixteen amounts are read from columns 2 to 17 into ITEM1 to ITEM16, in
                        // the same layout as the other branch; only GJDM handling and BZ differ.
                        model = new OD_SD_FLZL_06()
                        {
                            BXH = bsy.BXH,
                            LC = i,
                            GJMC = sv.Cells[i + 3, 1].Text,
                            GJDM = gjdm,
                            ITEM1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 2].Text),
                            ITEM2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 3].Text),
                            ITEM3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 4].Text),
                            ITEM4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 5].Text),
                            ITEM5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 6].Text),
                            ITEM6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 7].Text),
                            ITEM7 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 8].Text),
                            ITEM8 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 9].Text),
                            ITEM9 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 10].Text),
                            ITEM10 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 11].Text),
                            ITEM11 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 12].Text),
                            ITEM12 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 13].Text),
                            ITEM13 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 14].Text),
                            ITEM14 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 15].Text),
                            ITEM15 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 16].Text),
                            ITEM16 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 17].Text),
                            BZ = 1,
                        };
                    }
                    // Null name or code values are replaced with empty strings before the line is
                    // added to the list.
                    if (model.GJDM == null) model.GJDM = string.Empty;
                    if (model.GJMC == null) model.GJMC = string.Empty;
                    list.Add(model);
                }
                // The full list built from the sheet's current rows is passed under the header's
                // BXH, so the number of stored lines follows the sheet's row count at save time.
                BLLInstance.CreateOD_SD_FLZL_06().DeleteAddTran(bsy.BXH, list);
                PublicInfo publicInfo = new PublicInfo();
                publicInfo.AddOprLog("企业所得税-月报A-附表6-保存数据");
            }
        }
        /// <summary>
        /// 保存附表7
        /// </summary>
        /// <param name="sv"></param>
        private void SaveSheet7(SheetView sv)
        {
            // The Tag must be an int identifying this sheet's formula entry.
            int shtFormID = (int)sv.Tag;
            string yearStr = OD_SB_Date.YearString;
            // Header lookup for form number 537, reused for the re-read after an insert.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 537, yearStr);
            if (bsy == null)//添加表单报送
            {
                bsy = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = 537,
                        SSSQ = yearStr,
                        LRSJ = DateTime.Now,
                        QSSJ = string.Empty,
                        JZSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, shtFormID)
                    };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 537, yearStr);
            }
            // If the header is missing, no detail rows or log entry are written.
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, shtFormID);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);
                List<OD_SD_FLZL_07> list = new List<OD_SD_FLZL_07>();

                for (int i = 1; i <= 10; i++)
                {
                    OD_SD_FLZL_07 model = new OD_SD_FLZL_07()
                    {
                        BXH = bsy.BXH,
                        LC = i,
                        QCZZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 2].Text),
                        QCJSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 3].Text),
                        QMZZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 4].Text),
                        QMJSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 5].Text),
                        NSTZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 6].Text),
                    };
                    fpSpread1.StopCellEditing();
                    list.Add(model);
                }
                // All ten lines are passed together under the header's BXH, followed by the log
                // entry for this sheet.
                BLLInstance.CreateOD_SD_FLZL_07().DeleteAddTran(bsy.BXH, list);
                PublicInfo publicInfo = new PublicInfo();
                publicInfo.AddOprLog("企业所得税-月报A-附表7-保存数据");
            }
        }
        #endregion
    }
}
