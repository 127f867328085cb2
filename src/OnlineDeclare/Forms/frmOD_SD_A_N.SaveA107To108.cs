/*
 * Saves six worksheets of an annual return to storage, one method per sheet. Each method first
 * finds or creates a header record (OD_BB_BSY) keyed by the company's NSRSBH, a fixed table code
 * and OD_SB_Date.YearString, then re-reads it so its BXH can key the detail rows. It stores the
 * sheet's formula text from FpSOperater.Get_FormulaEn on that header, reads fixed cell positions
 * from the given SheetView into row models numbered by LC, and passes the whole list to that
 * table's DeleteAddTran with the header's BXH. The last step writes an operation log entry. All
 * six methods share pubXMLFileLst, fpSpread1 and the company and period globals, and each needs
 * sv.Tag to hold a boxed int sheet index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Microsoft.Win32;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : System.Windows.Forms.Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// 保存A107030数据
        /// </summary>
        /// <param name="sv">2010年和2014表最小化页用的是指定SheetView</param>
        private void SaveSDSAN2017_A107030(SheetView sv)
        {
            // The unboxing cast throws if Tag is null or holds anything other than a boxed int;
            // the index selects this sheet's formula entry in pubXMLFileLst.
            int sheetIndex = (int)sv.Tag;
            // The year string is part of the header lookup key, so each tax year gets its own
            // header and its own set of detail rows.
            string ssjd = OD_SB_Date.YearString;

            // The lookup key is company ID, table code and year; a null result means this table
            // has not been saved for the year, so a header is created first.
            var bxh = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000013, ssjd);
            if (bxh == null)
            {
                bxh = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 40000013,
                    SSSQ = ssjd,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetIndex)
                };
                // After Add, the header is read back rather than reusing the local object, so the
                // BXH given to the detail rows is the one held in storage.
                BLLInstance.CreateOD_BB_BSY().Add(bxh);
                // If this read still returns null, the guarded block below is skipped and no
                // detail rows or log entry are written.
                bxh = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000013, ssjd);
            }

            //表内增加计算单元格公式
            if (bxh != null)
            {
                // Formulas are refreshed on every save, so a header that already existed picks up
                // the current formula text, not the text stored when it was first created.
                bxh.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetIndex);
                BLLInstance.CreateOD_BB_BSY().Update(bxh);

                List<OD_SDSAN2017_A107030> itemLst = new List<OD_SDSAN2017_A107030>();
                // Sheet row mapping: LC 1-8 read rows 6-13 (i+5), LC 9-14 read rows 15-20 (i+6),
                // and LC 15 reads row 22 (i+7), so sheet rows 14 and 21 are never read. Columns 2,
                // 3 and 4 feed the three amount fields.
                for (int i = 1; i <= 15; i++)
                {
                    OD_SDSAN2017_A107030 info = new OD_SDSAN2017_A107030();
                    info.BXH = bxh.BXH;
                    info.LC = i;
                    if (i < 9)
                    {
                        info.HJJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 2].Text);
                        info.TZYWSSZXGXJSQY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 3].Text);
                        info.TZYZZQCCQKJXQY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 4].Text);
                    }
                    else if (i < 15)
                    {
                        info.HJJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 2].Text);
                        info.TZYWSSZXGXJSQY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 3].Text);
                        info.TZYZZQCCQKJXQY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 4].Text);
                    }
                    else
                    {
                        info.HJJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 2].Text);
                        info.TZYWSSZXGXJSQY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 3].Text);
                        info.TZYZZQCCQKJXQY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 4].Text);
                    }
                    fpSpread1.StopCellEditing();
                    itemLst.Add(info);
                }
                // All 15 LC rows are passed on each save, whatever the cells contain, keyed by the
                // header's BXH.
                BLLInstance.CreateOD_SDSAN2017_A107030().DeleteAddTran(bxh.BXH, itemLst);
                //增加用户操作日志
                Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                // The log entry is written only after both the header update and the detail save
                // have run.
                pi.AddOprLog("企业所得税-2017A107030-抵扣应纳税所得额明细表");
            }
        }

        /// <summary>
        /// 保存2016A107030减免所得税优惠明细表（A107040）
        /// </summary>
        /// <param name="sv">2010年和2014表最小化页用的是指定SheetView</param>
        private void SaveSDSAN2017_A107040(SheetView sv)
        {
            // The same header pattern as the other methods, with this table's own code.
            int sheetIndex = (int)sv.Tag;
            string ssjd = OD_SB_Date.YearString;
            var bxh = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000014, ssjd);
            if (bxh == null)
            {
                bxh = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 40000014,
                    SSSQ = ssjd,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetIndex)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bxh);
                bxh = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000014, ssjd);
            }

            //表内增加计算单元格公式
            if (bxh != null)
            {
                bxh.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetIndex);
                BLLInstance.CreateOD_BB_BSY().Update(bxh);

                List<OD_SDSAN2017_A107040> itemLst = new List<OD_SDSAN2017_A107040>();
                // LC i maps to sheet row i+3, so the 37 records cover sheet rows 4-40. Column 0
                // gives the text kept in BY1 and column 2 gives the amount.
                for (int i = 1; i <= 37; i++)//OD_SDSAN2017_A107040.xlt有37行需要保存
                {
                    OD_SDSAN2017_A107040 a107040 = new OD_SDSAN2017_A107040();
                    a107040.BXH = bxh.BXH;
                    a107040.BY1 = sv.Cells[i + 3, 0].Text; //编号
                    a107040.LC = i;//行次
                    // LC 35 is sheet row 38. Its column 2 is the cell read below for JZMZ31_1, so
                    // it is not taken as an amount.
                    if (i != 35)
                    {
                        a107040.JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 2].Text);
                    }
                    else
                    {
                        a107040.JE = 0;//第35行保存为0
                    }

                    // The same cell [38,2] is read on every pass, so all 37 records carry the same
                    // JZMZ31_1. Traces: a null value gives -1; a value whose text is "-1" gives
                    // -1; a boxed int 3 gives 3; any other value type, such as a double or a
                    // string like "3", makes the unboxing cast throw, and the catch stores -1.
                    if (sv.Cells[38, 2].Value != null)
                    {
                        try
                        {
                            if (sv.Cells[38, 2].Value.ToString() != "-1")
                            {
                                // An unboxing cast succeeds only when the boxed value is exactly
                                // an int.
                                a107040.JZMZ31_1 = (int)sv.Cells[38, 2].Value;
                            }
                            else
                            {
                                a107040.JZMZ31_1 = -1;
                            }
                        }
                        catch
                        {
                            a107040.JZMZ31_1 = -1;
                        }
                    }
                    else
                    {
                        a107040.JZMZ31_1 = -1;
                    }
                    fpSpread1.StopCellEditing();
                    itemLst.Add(a107040);
                }
                BLLInstance.CreateOD_SDSAN2017_A107040().DeleteAddTran(bxh.BXH, itemLst);
                //增加用户操作日志
                Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                pi.AddOprLog("企业所得税-2017A107040-减免所得税优惠明细表");
            }
        }

        /// <summary>
        ///保存2017A107041  OD_SD_A_N_107041-高新技术企业优惠情况及明细表
        /// </summary>
        /// <param name="sv">当前worksheet的view</param>
        private void SaveSDSAN2017_A107041(SheetView sv)
        {
            // The same header pattern, with table code 40000015.
            int sheetIndex = (int)sv.Tag;
            string ssjd = OD_SB_Date.YearString;
            var bxh = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000015, ssjd);
            if (bxh == null)
            {
                bxh = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 40000015,
                    SSSQ = ssjd,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetIndex)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bxh);
                bxh = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000015, ssjd);
            }

            //表内增加计算单元格公式
            if (bxh != null)
            {
                bxh.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetIndex);
                BLLInstance.CreateOD_BB_BSY().Update(bxh);

                List<OD_SDSAN2017_A107041> itemLst = new List<OD_SDSAN2017_A107041>();
                // Rows 1-32 map as follows: LC 1 takes three texts from column 4 of rows 4-6; LC
                // 4-13 take HJ from column 6 of rows 8-17 (i+4); LC 15-29 take four amounts from
                // columns 3-6 of rows 20-34 (i+5); LC 30-32 take HJ from column 6 of rows 35-37.
                // LC 2, 3 and 14 are still added, with only BXH and LC set.
                for (int i = 1; i <= 32; i++)
                {
                    OD_SDSAN2017_A107041 a107041 = new OD_SDSAN2017_A107041();
                    a107041.BXH = bxh.BXH;
                    a107041.LC = i;
                    if (i == 1)
                    {
                        // The three texts are stacked vertically in one column, so all three go
                        // into the single LC 1 record.
                        a107041.YJLY = sv.Cells[4, 4].Text;
                        a107041.ERJLY = sv.Cells[5, 4].Text;
                        a107041.SJLY = sv.Cells[6, 4].Text;
                    }
                    else if (i >= 4 && i <= 13) //只有【合计项】列有数值
                    {
                        a107041.HJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 6].Text);
                    }
                    else if (i >= 15 && i <= 29)
                    {
                        a107041.BND = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 3].Text);
                        a107041.QYND = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 4].Text);
                        a107041.QEND = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 5].Text);
                        a107041.HJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 6].Text);
                    }
                    else if (i >= 30 && i <= 32)
                    {
                        a107041.HJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 6].Text);
                    }

                    // Every LC from 1 to 32 is added, including those that match no branch, so the
                    // stored row count stays at 32.
                    itemLst.Add(a107041);
                }
                BLLInstance.CreateOD_SDSAN2017_A107041().DeleteAddTran(bxh.BXH, itemLst);
                //增加用户操作日志
                Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                pi.AddOprLog("企业所得税-OD_SD_A_N_107041-高新技术企业优惠情况及明细表");
            }
        }

        /// <summary>
        /// 保存2016A107042	OD_SD_A_N_107042 软件、集成电路企业优惠情况及明细表
        /// </summary>
        /// <param name="sv">2010年和2014表最小化页用的是指定SheetView</param>
        private void SaveSDSAN2017_A107042(SheetView sv)
        {
            // The same header pattern, with table code 40000016.
            int sheetIndex = (int)sv.Tag;
            string ssjd = OD_SB_Date.YearString;
            var bxh = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000016, ssjd);
            if (bxh == null)
            {
                bxh = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 40000016,
                    SSSQ = ssjd,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetIndex)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bxh);
                bxh = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000016, ssjd);
            }

            //表内增加计算单元格公式
            if (bxh != null)
            {
                bxh.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetIndex);
                BLLInstance.CreateOD_BB_BSY().Update(bxh);

                List<OD_SDSAN2017_A107042> itemLst = new List<OD_SDSAN2017_A107042>();
                List<OD_SDSAN2019_A107042_1> it1 = new List<OD_SDSAN2019_A107042_1>();
                List<OD_SDSAN2019_A107042_2> it2 = new List<OD_SDSAN2019_A107042_2>();
                // rcL1 divides the sheet into two sections. The first section is sheet rows 4
                // through rcL1-1, giving rcL1-4 records; the second section is 22 rows starting at
                // rcL1+2. For example, rcL1 = 10 gives 6 first-section records from rows 4-9 and
                // second-section rows 12-33. If rcL1 is 4 or less, the first loop adds nothing.
                int rcL1 = GetA107042Index();
                for (int i = 1; i <= rcL1 - 4; i++)
                {
                    OD_SDSAN2019_A107042_1 it = new OD_SDSAN2019_A107042_1();
                    it.BXH = bxh.BXH;
                    it.LC = i;
                    // Column 1 gives JMFS as trimmed text, and column 4 gives the optional HLND
                    // date.
                    it.JMFS = sv.Cells[i + 3, 1].Text.Trim();
                    // HLND is set only when the cell's trimmed display text is non-blank. It is
                    // then parsed from the cell's Value, not its Text.
                    if (!string.IsNullOrEmpty(sv.Cells[i + 3, 4].Text.Trim()))
                    {
                        it.HLND = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 4].Value.ToString());
                    }
                    it1.Add(it);
                }
                // Second section: LC i reads column 4 of sheet row i+rcL1+1.
                for (int i = 1; i <= 22; i++)
                {
                    OD_SDSAN2019_A107042_2 it = new OD_SDSAN2019_A107042_2();
                    it.BXH = bxh.BXH;
                    it.LC = i;
                    // LC 21 holds text and is stored in BY1; every other LC is converted to a
                    // decimal JE.
                    if (i == 21)
                    {
                        it.BY1 = sv.Cells[i + rcL1 + 1, 4].Text.Trim();
                    }
                    else
                    {
                        it.JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + rcL1 + 1, 4].Text.Trim());
                    }
                    it2.Add(it);
                }
                    //增加2017A107042表，由于一个表单里有两张表一起保存然而模型的结构存在差异，无法封装成数组进行批量删除因此保留原来的旧的表而新建一张表。
                BLLInstance.CreateOD_SDSAN2019_A107042_1().DeleteAddTran(bxh.BXH, it1);
                BLLInstance.CreateOD_SDSAN2019_A107042_2().DeleteAddTran(bxh.BXH, it2);
                //增加用户操作日志
                Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                // Logged once for both sections.
                pi.AddOprLog("企业所得税-2017A107042-软件、集成电路企业优惠情况及明细表");
            }
        }

        /// <summary>
        /// 保存OD_SD_A_N_107050税额抵免优惠明细表
        /// </summary>
        /// <param name="sv"></param>
        private void SaveSD_A_N_107050(SheetView sv)
        {
            // The same header pattern, with table code 40107050.
            int sheetIndex = (int)sv.Tag;
            string ssjd = OD_SB_Date.YearString;
            var bxh = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40107050, ssjd);
            if (bxh == null)
            {
                bxh = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 40107050,
                    SSSQ = ssjd,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetIndex)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bxh);
                bxh = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40107050, ssjd);
            }

            //表内增加计算单元格公式
            if (bxh != null)
            {
                bxh.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetIndex);
                BLLInstance.CreateOD_BB_BSY().Update(bxh);

                List<OD_SD_A_N_107050> itemLst = new List<OD_SD_A_N_107050>();
                // LC i maps to sheet row i+7, so the 11 records cover rows 8-18. LC 1-6 read
                // columns 2-13 in full. LC 7 reads only column 12 and LC 8 only column 13. LC 9
                // and 10 read column 10 into KJZ, and LC 11 carries only BXH and LC.
                for (int i = 1; i <= 11; i++)
                {
                    OD_SD_A_N_107050 info = new OD_SD_A_N_107050();
                    info.BXH = bxh.BXH;
                    info.LC = i;
                    if (i < 7)
                    {
                        // ND is kept as the cell's display text, unconverted.
                        info.ND = sv.Cells[i + 7, 2].Text;
                        // A cell showing "*" is stored as 0; any other text goes through
                        // GetDecimalFromCellText. The same rule applies to each amount column 3-13
                        // below.
                        if (sv.Cells[i + 7, 3].Text != "*")
                        {
                            info.BNDMQSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 3].Text);
                        }
                        else
                        {
                            info.BNDMQSE = 0;
                        }

                        if (sv.Cells[i + 7, 4].Text != "*")
                        {
                            info.BNYX = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 4].Text);
                        }
                        else
                        {
                            info.BNYX = 0;
                        }

                        if (sv.Cells[i + 7, 5].Text != "*")
                        {
                            info.BNDMSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 5].Text);
                        }
                        else
                        {
                            info.BNDMSE = 0;
                        }

                        if (sv.Cells[i + 7, 6].Text != "*")
                        {
                            info.YQWU = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 6].Text);
                        }
                        else
                        {
                            info.YQWU = 0;
                        }

                        if (sv.Cells[i + 7, 7].Text != "*")
                        {
                            info.YQSI = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 7].Text);
                        }
                        else
                        {
                            info.YQSI = 0;
                        }

                        if (sv.Cells[i + 7, 8].Text != "*")
                        {
                            info.YQSAN = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 8].Text);
                        }
                        else
                        {
                            info.YQSAN = 0;
                        }

                        if (sv.Cells[i + 7, 9].Text != "*")
                        {
                            info.YQER = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 9].Text);
                        }
                        else
                        {
                            info.YQER = 0;
                        }

                        if (sv.Cells[i + 7, 10].Text != "*")
                        {
                            info.YQYI = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 10].Text);
                        }
                        else
                        {
                            info.YQYI = 0;
                        }

                        if (sv.Cells[i + 7, 11].Text != "*")
                        {
                            info.YQXJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 11].Text);
                        }
                        else
                        {
                            info.YQXJ = 0;
                        }

                        if (sv.Cells[i + 7, 12].Text != "*")
                        {
                            info.BNSJDM = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 12].Text);
                        }
                        else
                        {
                            info.BNSJDM = 0;
                        }

                        if (sv.Cells[i + 7, 13].Text != "*")
                        {
                            info.KJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 13].Text);
                        }
                        else
                        {
                            info.KJZ = 0;
                        }

                        fpSpread1.StopCellEditing();
                    }
                    else if (i == 7)
                    {
                        //存储顶抵减企业所得税合计
                        info.BNSJDM = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 12].Text);
                    }
                    else if (i == 8)
                    {
                        //存储可结转以后年度抵免企业所得税
                        info.KJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 13].Text);
                    }
                    else if (i == 9 || i == 10)
                    {
                        // These two rows take their value from column 10, not column 13, yet store
                        // it in KJZ like row 8.
                        info.KJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 10].Text);
                    }
                    // Every LC from 1 to 11 is added, so the stored list always has 11 entries.
                    itemLst.Add(info);
                }
                BLLInstance.CreateOD_SD_A_N_107050().DeleteAddTran(bxh.BXH, itemLst);
                //增加用户操作日志
                Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                pi.AddOprLog("企业所得税-OD_SD_A_N_107050-税额抵免优惠明细表");
            }
        }

        /// <summary>
        /// 保存OD_SD_A_N_108000境外所得税收抵免明细表
        /// </summary>
        /// <param name="sv"></param>
        private void SaveSD_A_N_108000(SheetView sv)
        {
            // The same header pattern, with table code 40108000.
            int sheetIndex = (int)sv.Tag;
            string ssjd = OD_SB_Date.YearString;
            var bxh = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40108000, ssjd);
            if (bxh == null)
            {
                bxh = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 40108000,
                    SSSQ = ssjd,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetIndex)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bxh);
                bxh = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40108000, ssjd);
            }

            //表内增加计算单元格公式
            if (bxh != null)
            {
                bxh.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetIndex);
                BLLInstance.CreateOD_BB_BSY().Update(bxh);

                List<OD_SD_A_N_108000> itemLst = new List<OD_SD_A_N_108000>();
                // The row count follows the sheet: LC i maps to sheet row i+11, covering rows 12
                // through RowCount-1. For example, RowCount 20 gives 8 records from rows 12-19. If
                // RowCount is 12 or less, an empty list is still passed to DeleteAddTran.
                for (int i = 1; i <= sv.RowCount - 12; i++)//OD_SD_A_N_108000.xlt的表格具体有(sv.RowCount - 12)行
                {
                    string gjdq = string.Empty;
                    // The last LC (the final sheet row) gets no country, so its GJDQ stays empty
                    // while its amounts are still read.
                    if (i != sv.RowCount - 12)
                    {
                        // Column 1 holds the country name. GJDQ is stored as that name, a pipe,
                        // and the gjdm found by looking the name up, in the form "name|code".
                        gjdq = sv.Cells[i + 11, 1].Text + "|" + BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sv.Cells[i + 11, 1].Text).gjdm;
                    }
                    // Columns 2-19 fill the 18 amount fields in order, each through
                    // GetDecimalFromCellText.
                    OD_SD_A_N_108000 info = new OD_SD_A_N_108000
                    {
                        BXH = bxh.BXH,
                        LC = i,
                        GJDQ = gjdq,
                        JWSQSD = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 11, 2].Text),
                        JWSDNS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 11, 3].Text),
                        MBJWYQ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 11, 4].Text),
                        JWYNSSD = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 11, 5].Text),
                        DJJNKS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 11, 6].Text),
                        DJJNKSHD = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 11, 7].Text),
                        SL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 11, 8].Text),
                        JWSDYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 11, 9].Text),
                        JWSDKD = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 11, 10].Text),
                        JWSDDMXE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 11, 11].Text),
                        BNKDMJW = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 11, 12].Text),
                        WCGJWSD = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 11, 13].Text),
                        BNGJW = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 11, 14].Text),
                        AJAD = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 11, 15].Text),
                        AJA1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 11, 16].Text),
                        AJA2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 11, 17].Text),
                        AJX = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 11, 18].Text),
                        JWSDDMHJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 11, 19].Text)
                    };

                    fpSpread1.StopCellEditing();
                    itemLst.Add(info);
                }

                // The list is saved under the header's BXH, so the stored row count follows the
                // current sheet height.
                BLLInstance.CreateOD_SD_A_N_108000().DeleteAddTran(bxh.BXH, itemLst);
                //增加用户操作日志
                Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                // Logged after the detail save, as in the other methods.
                pi.AddOprLog("企业所得税-OD_SD_A_N_108000-境外所得税收抵免明细表");
            }
        }
    }
}
