/*
 * Saves schedules 8 to 13 of the monthly enterprise income tax report A from the spread control,
 * and loads the sheets when the form first opens. Each of the six SaveSheet methods unboxes the
 * sheet's int Tag and finds or creates an OD_BB_BSY header row keyed by taxpayer NSRSBH, a fixed
 * BDH code and the OD_SB_Date.YearString period. It then refreshes that row's SFGSJY from
 * FpSOperater.Get_FormulaEn and reads detail rows from fixed cell positions into a list. The list
 * goes to DeleteAddTran under the header's BXH, and an operation log entry is added. The Shown
 * handler loads the XML file list before building the sheets from it.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using System.Collections.Generic;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 附表8 A

        /// <summary>
        /// Saves schedule 8 as 11 lines (LC 1 to 11) holding one amount each. The cast on Tag
        /// throws if the sheet's Tag is null or not a boxed int, and nothing is saved in that case.
        /// </summary>
        private void SaveSheet8(SheetView sv)
        {
            //1、先获取sheetview中的Tag值
            int iTag = (int)sv.Tag;
            //2、获取计算公式en值
            string ssqString = OD_SB_Date.YearString;
            // The header row is looked up by taxpayer id, form code 538 and period string; null
            // means none exists yet for this period.
            OD_BB_BSY entity = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 538, ssqString);
            if (entity == null)
            {
                // A new header gets the current time as LRSJ, empty QSSJ and JZSJ, and the formula
                // value of this sheet's Tag.
                entity = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 538,
                    SSSQ = ssqString,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iTag)
                };
                // The header must be stored before any detail rows because they are saved under
                // its BXH.
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(entity);
                // Reads the row back so the BXH used below comes from the stored record rather
                // than from the object handed to Add.
                entity = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 538, ssqString);
            }
            // If the header is still missing after the read-back, the method returns without
            // saving details or writing a log entry.
            if (entity != null)
            {
                // SFGSJY is refreshed and updated on every save, so a header that already existed
                // gets the current formula value as well.
                entity.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iTag);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(entity);
                //3、构建主表数据中的要保存的集合，然后做删除，添加数据操作
                List<OD_SD_FLZL_08> list1 = new List<OD_SD_FLZL_08>();
                #region 构建FLZL_08对象集合
                // Line LC i is read from row i + 2, column 2: LC 1 is row 3 and LC 11 is row 13.
                // Empty or non-numeric text is turned into a decimal by OD_DataConvert.
                for (int i = 1; i <= 11; i++)
                {
                    OD_SD_FLZL_08 flzl_8 = new OD_SD_FLZL_08()
                    {
                        BXH = entity.BXH,
                        LC = i,
                        JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 2, 2].Text)
                    };
                    // Ends any cell edit still open on fpSpread1. It runs once per row built,
                    // after that row's cells have been read.
                    fpSpread1.StopCellEditing();
                    list1.Add(flzl_8);
                }
                #endregion
                // The header key and the full list of built rows go to the detail business object
                // in one call.
                BLLFactory.BLLInstance.CreateOD_SD_FLZL_08().DeleteAddTran(entity.BXH, list1);
                Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                // The log entry is written only after the detail save returns, so a thrown
                // exception leaves no log.
                pi.AddOprLog("企业所得税-月报A-附表8-保存数据");
            }
        }

        #endregion

        #region 附表9 A

        /// <summary>
        /// Saves schedule 9 as 18 lines under form code 539. The header steps match SaveSheet8.
        /// </summary>
        private void SaveSheet9(SheetView sv)
        {
            #region 计算公式取值

            //1、先获取sheetview中的Tag值
            int iTag = (int)sv.Tag;
            //2、获取计算公式en值
            string ssqString = OD_SB_Date.YearString;
            OD_BB_BSY entity = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 539, ssqString);
            if (entity == null)
            {
                entity = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 539,
                    SSSQ = ssqString,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iTag)
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(entity);
                entity = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 539, ssqString);
            }
            #endregion
            if (entity != null)
            {
                entity.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iTag);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(entity);
                //3、构建主表数据中的要保存的集合，然后做删除，添加数据操作
                List<OD_SD_FLZL_09> list1 = new List<OD_SD_FLZL_09>();
                #region 构建FLZL_09对象集合
                // Line LC i is read from row i + 4, columns 2 to 7: LC 1 is row 5 and LC 18 is row
                // 22. NSTZE is not read from the sheet and is always stored as 0.
                for (int i = 1; i <= 18; i++)
                {
                    OD_SD_FLZL_09 flzl_9 = new OD_SD_FLZL_09()
                    {
                        BXH = entity.BXH,
                        LC = i,
                        ZZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 2].Text),
                        JSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 3].Text),
                        KJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 4].Text),
                        SS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 5].Text),
                        BQKJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 6].Text),
                        BQSS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 7].Text),
                        NSTZE = 0
                    };
                    // Ends any open cell edit, once per line, after that line's six cells have
                    // been read.
                    fpSpread1.StopCellEditing();
                    list1.Add(flzl_9);
                }
                #endregion
                // Every line built above is passed with the header's BXH in one call.
                BLLFactory.BLLInstance.CreateOD_SD_FLZL_09().DeleteAddTran(entity.BXH, list1);
                Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                pi.AddOprLog("企业所得税-月报A-附表9-保存数据");
            }
        }

        #endregion

        #region 附表10 A

        /// <summary>
        /// Saves schedule 10 as 17 lines under form code 540, following the same header steps.
        /// </summary>
        private void SaveSheet10(SheetView sv)
        {
            //1、先获取sheetview中的Tag值
            int iTag = (int)sv.Tag;
            //2、获取计算公式en值
            string ssqString = OD_SB_Date.YearString;
            OD_BB_BSY entity = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 540, ssqString);
            if (entity == null)
            {
                entity = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 540,
                    SSSQ = ssqString,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iTag)
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(entity);
                entity = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 540, ssqString);
            }
            if (entity != null)
            {
                entity.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iTag);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(entity);
                //3、构建主表数据中的要保存的集合，然后做删除，添加数据操作
                List<OD_SD_FLZL_10> list1 = new List<OD_SD_FLZL_10>();
                #region 构建FLZL_10对象集合
                // Line LC i is read from row i + 3, columns 2 to 6: LC 1 is row 4 and LC 17 is row
                // 20. Here NSTZE comes from column 6 rather than being fixed at 0.
                for (int i = 1; i <= 17; i++)
                {
                    OD_SD_FLZL_10 flzl_10 = new OD_SD_FLZL_10()
                    {
                        BXH = entity.BXH,
                        LC = i,
                        QCYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 2].Text),
                        BQZHE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 3].Text),
                        BQJTE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 4].Text),
                        QMYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 5].Text),
                        NSTZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 6].Text)
                    };
                    fpSpread1.StopCellEditing();
                    list1.Add(flzl_10);
                }
                #endregion
                // The 17 lines are passed together with the header's BXH.
                BLLFactory.BLLInstance.CreateOD_SD_FLZL_10().DeleteAddTran(entity.BXH, list1);
                Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                pi.AddOprLog("企业所得税-月报A-附表10-保存数据");
            }
        }

        #endregion

        #region 附表11 A

        /// <summary>
        /// Saves schedule 11 under form code 541. Unlike schedules 8 to 10, its number of lines
        /// depends on sv.RowCount, so the sheet can have a variable number of item rows above a
        /// fixed six-row block.
        /// </summary>
        private void SaveSheet11(SheetView sv)
        {
            //1、先获取sheetview中的Tag值
            int iTag = (int)sv.Tag;
            //2、获取计算公式en值
            string ssqString = OD_SB_Date.YearString;
            OD_BB_BSY entity = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 541, ssqString);
            if (entity == null)
            {
                entity = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 541,
                    SSSQ = ssqString,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iTag)
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(entity);
                entity = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 541, ssqString);
            }
            if (entity != null)
            {
                entity.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iTag);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(entity);
                //3、构建主表数据中的要保存的集合，然后做删除，添加数据操作
                List<OD_SD_FLZL_11> list1 = new List<OD_SD_FLZL_11>();
                #region 构建FLZL_11对象集合
                // The item part covers LC 1 to RowCount - 15, read from row i + 5. For example,
                // with RowCount 25 it covers LC 1 to 10 from rows 6 to 15. If RowCount is 15 or
                // less, this loop adds nothing.
                for (int i = 1; i <= sv.RowCount - 15; i++)
                {
                    OD_SD_FLZL_11 flzl_11 = new OD_SD_FLZL_11()
                    {
                        BXH = entity.BXH,
                        LC = i,
                        ITEM1 = sv.Cells[i + 5, 1].Text,
                        ITEM2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 2].Text),
                        ITEM3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 3].Text),
                        ITEM4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 4].Text),
                        ITEM5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 5].Text),
                        ITEM6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 6].Text),
                        ITEM7 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 7].Text),
                        ITEM8 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 8].Text),
                        ITEM9 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 9].Text),
                        ITEM10 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 10].Text),
                        ITEM11 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 11].Text),
                        ITEM12 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 12].Text),
                        ITEM13 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 13].Text),
                        ITEM14 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 14].Text),
                        ITEM15 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 15].Text),
                        ITEM16 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 16].Text),
                        ND = string.Empty,
                        BNDMBJE = 0.00M,
                        BZ = string.Empty,
                        JZMBJE = 0.00M,
                        NDJZJE = 0.00M,
                        YMBJE = 0.00M
                    };
                    fpSpread1.StopCellEditing();
                    list1.Add(flzl_11);
                }
                // The block continues LC from RowCount - 14 to RowCount - 9, which is six lines,
                // and reads from row i + 7. With RowCount 25, LC 11 to 16 come from rows 18 to 23,
                // and rows 16 and 17 are not read.
                for (int i = sv.RowCount - 14; i <= sv.RowCount - 9; i++)
                {
                    // The first block line is the only one whose BZ is read from column 7. The
                    // other five store an empty BZ.
                    if (i == sv.RowCount - 14)
                    {
                        OD_SD_FLZL_11 flzl_11 = new OD_SD_FLZL_11()
                        {
                            BXH = entity.BXH,
                            LC = i,
                            ITEM1 = string.Empty,
                            ITEM10 = 0,
                            ITEM11 = 0,
                            ITEM12 = 0,
                            ITEM13 = 0,
                            ITEM14 = 0,
                            ITEM15 = 0,
                            ITEM16 = 0,
                            ITEM2 = 0,
                            ITEM3 = 0,
                            ITEM4 = 0,
                            ITEM5 = 0,
                            ITEM6 = 0,
                            ITEM7 = 0,
                            ITEM8 = 0,
                            ITEM9 = 0,
                            ND = sv.Cells[i + 7, 2].Text == null ? string.Empty : sv.Cells[i + 7, 2].Text,
                            NDJZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 3].Text),
                            YMBJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 4].Text),
                            BNDMBJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 5].Text),
                            JZMBJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 6].Text),
                            BZ = sv.Cells[i + 7, 7].Text
                        };
                        fpSpread1.StopCellEditing();
                        list1.Add(flzl_11);
                    }
                    else
                    {
                        // The remaining five block lines match the first except that BZ is always
                        // empty.
                        OD_SD_FLZL_11 flzl_11 = new OD_SD_FLZL_11()
                        {
                            BXH = entity.BXH,
                            LC = i,
                            ITEM1 = string.Empty,
                            ITEM10 = 0,
                            ITEM11 = 0,
                            ITEM12 = 0,
                            ITEM13 = 0,
                            ITEM14 = 0,
                            ITEM15 = 0,
                            ITEM16 = 0,
                            ITEM2 = 0,
                            ITEM3 = 0,
                            ITEM4 = 0,
                            ITEM5 = 0,
                            ITEM6 = 0,
                            ITEM7 = 0,
                            ITEM8 = 0,
                            ITEM9 = 0,
                            ND = sv.Cells[i + 7, 2].Text == null ? string.Empty : sv.Cells[i + 7, 2].Text,
                            NDJZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 3].Text),
                            YMBJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 4].Text),
                            BNDMBJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 5].Text),
                            JZMBJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 6].Text),
                            BZ = string.Empty
                        };
                        fpSpread1.StopCellEditing();
                        list1.Add(flzl_11);
                    }
                }
                #endregion
                // Item lines and block lines go out together in one list, in LC order, under the
                // header's BXH.
                BLLFactory.BLLInstance.CreateOD_SD_FLZL_11().DeleteAddTran(entity.BXH, list1);
                Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                pi.AddOprLog("企业所得税-月报A-附表11-保存数据");
            }
        }

        #endregion

        #region 附表12 A

        /// <summary>
        /// Saves the schedule that the log names the annual declaration form, under form code 530,
        /// as 46 lines.
        /// </summary>
        private void SaveSheet12(SheetView sv)
        {
            //1、先获取sheetview中的Tag值
            int iTag = (int)sv.Tag;
            //2、获取计算公式en值
            string ssqString = OD_SB_Date.YearString;
            OD_BB_BSY entity = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 530, ssqString);
            if (entity == null)
            {
                entity = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 530,
                    SSSQ = ssqString,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iTag)
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(entity);
                entity = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 530, ssqString);
            }
            if (entity != null)
            {
                entity.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iTag);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(entity);
                //3、构建主表数据中的要保存的集合，然后做删除，添加数据操作
                List<OD_SD_ND_ZB_CZZS> list1 = new List<OD_SD_ND_ZB_CZZS>();
                #region 构建OD_SD_ND_ZB_CZZS对象集合
                // Line LC i takes only column 6 of row i + 4: LC 1 is row 5 and LC 46 is row 50.
                // The other columns on those rows are not saved.
                for (int i = 1; i <= 46; i++)
                {
                    OD_SD_ND_ZB_CZZS flzl_11 = new OD_SD_ND_ZB_CZZS()
                    {
                        BXH = entity.BXH,
                        LC = i,
                        JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 6].Text)
                    };
                    fpSpread1.StopCellEditing();
                    list1.Add(flzl_11);
                }
                #endregion
                // The 46 lines are passed as OD_SD_ND_ZB_CZZS rows under the header's BXH.
                BLLFactory.BLLInstance.CreateOD_SD_ND_ZB_CZZS().DeleteAddTran(entity.BXH, list1);
                Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                pi.AddOprLog("企业所得税-月报A-年度纳税申报表-保存数据");
            }
        }

        #endregion

        #region 附表13 A

        /// <summary>
        /// Saves the branch allocation schedule under form code 542. Its line count follows
        /// sv.RowCount, and the last line also carries four summary amounts from the top of the
        /// sheet.
        /// </summary>
        private void SaveSheet13(SheetView sv)
        {
            //1、先获取sheetview中的Tag值
            int iTag = (int)sv.Tag;
            //2、获取计算公式en值
            string ssqString = OD_SB_Date.YearString;
            OD_BB_BSY entity = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 542, ssqString);
            if (entity == null)
            {
                entity = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 542,
                    SSSQ = ssqString,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iTag)
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(entity);
                entity = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 542, ssqString);
            }
            if (entity != null)
            {
                entity.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iTag);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(entity);
                //3、构建主表数据中的要保存的集合，然后做删除，添加数据操作
                List<OD_SD_ZJG_ND_FPB> list1 = new List<OD_SD_ZJG_ND_FPB>();
                #region 构建OD_SD_ZJG_ND_FPB对象集合
                // Line LC i is read from row i + 8, so lines run from row 9 to row RowCount - 1.
                // If RowCount is 9 or less, the list is empty and only the header is refreshed.
                for (int i = 1; i <= sv.RowCount - 9; i++)
                {
                    // Every line except the last stores only its own row. With RowCount 12, LC 1
                    // and 2 come from rows 9 and 10, and LC 3 from row 11 also gets the summary
                    // amounts.
                    if (i != sv.RowCount - 9)
                    {
                        OD_SD_ZJG_ND_FPB flzl_11 = new OD_SD_ZJG_ND_FPB()
                        {
                            BXH = entity.BXH,
                            LC = i,
                            NSRSBH = sv.Cells[i + 8, 1].Text,
                            FZJGMC = sv.Cells[i + 8, 2].Text,
                            SRZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 4].Text),
                            GZZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 6].Text),
                            ZCZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 8].Text),
                            FPBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 10].Text),
                            FPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 11].Text)
                        };
                        fpSpread1.StopCellEditing();
                        list1.Add(flzl_11);
                    }
                    else
                    {
                        OD_SD_ZJG_ND_FPB flzl_11 = new OD_SD_ZJG_ND_FPB()
                        {
                            BXH = entity.BXH,
                            LC = i,
                            NSRSBH = sv.Cells[i + 8, 1].Text,
                            FZJGMC = sv.Cells[i + 8, 2].Text,
                            SRZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 4].Text),
                            GZZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 6].Text),
                            ZCZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 8].Text),
                            FPBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 10].Text),
                            FPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 11].Text),
                            YNSSDE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[3, 3].Text),
                            ZJGFTSDSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[3, 9].Text),
                            ZJGCZJZFPSDSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 3].Text),
                            FZJGFTSDSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 9].Text)
                        };
                        fpSpread1.StopCellEditing();
                        list1.Add(flzl_11);
                    }
                }
                #endregion
                // All lines, including the one carrying the summary amounts, are passed in one
                // call under the header's BXH.
                BLLFactory.BLLInstance.CreateOD_SD_ZJG_ND_FPB().DeleteAddTran(entity.BXH, list1);
                Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                pi.AddOprLog("企业所得税-月报A-汇总纳税分支机构企业所得税分配表-保存数据");
            }
        }

        #endregion

        #region 工具栏事件

        /// <summary>
        /// Turning off AutoGenerateColumns makes the two DataGridViews show only their designed
        /// columns when a data source is bound. The tsbGetData button is hidden on this form.
        /// </summary>
        private void frmODSdsNb_Load(object sender, EventArgs e)
        {
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            tsbGetData.Visible = false;
        }
        #endregion

        /// <summary>
        /// Order matters here: the XML file list must be loaded before LoadSpreadSheetEx reads
        /// pubXMLFileLst to build the sheets.
        /// </summary>
        private void frmOD_SD_A_N_Shown(object sender, EventArgs e)
        {
            LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // The flag is set before the sheet-change handler is called directly. That call passes
            // null sender and args, so the handler has to cope with both being null.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
        }
    }
}
