/*
 * Saves five related-party report sheets from the spread control into the database, one method per
 * sheet, each started from the sheet it is given. Every method follows the same sequence: it finds
 * or creates a TS_BB_BSY header keyed by the company's G3_djxh, a fixed per-form code and the
 * current year string. It then rebuilds the header's SFGSJY from pubXMLFileLst and updates it,
 * turns fixed sheet rows and columns into child model lists stamped with the header's BXH, ends
 * cell editing and passes each list to its table's DeleteAddTran. An operation log entry closes
 * each method.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.ClassLib;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 关联关系主界面
    /// </summary>
    public partial class frmTS_GL : Form
    {
        #region 保存

        /// <summary>
        /// G100000 中华人民共和国企业年度关联业务往来汇总表 保存
        /// </summary>
        private void SaveG100000(SheetView sheet)
        {
            // The sheet's Tag must hold a boxed int, because it is unboxed here and used as the
            // index into pubXMLFileLst when the SFGSJY formula text is generated.
            int fpIndex = (int)sheet.Tag;

            string curY = TS_SB_Date.YearString;

            // The header is looked up by registration number, the fixed code 8003 and the year,
            // and the same three values are used again in the creation and re-read below.
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8003, curY);
            // When no header exists yet, a new one is added with empty QSSJ and JZSJ strings, the
            // current time as LRSJ and the company's NSRSBH.
            if (bsy == null)
            {
                TS_BB_BSY bsyadd = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8003,
                    SSSQ = curY,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, fpIndex),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };

                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(bsyadd);
                // The header is read back after Add because every child row is stamped with
                // bsy.BXH, taken from this re-read model and not from bsyadd.
                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8003, curY);
            }

            // If the header is still null after the add-and-reread, no child data is written, but
            // the log entry at the end of the method still runs.
            if (bsy != null)
            {
                int j = 0;
                //重新生成校验公式
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, fpIndex);
                // SFGSJY is regenerated and written back on every save, so a header created just
                // above gets the same formula text a second time.
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);
                #region 组织数据G100000_1
                List<TS_GL_G100000_1> dic_add = new List<TS_GL_G100000_1>();
                List<TS_GL_G100000_2> lmodel_add_2 = new List<TS_GL_G100000_2>();
                List<TS_GL_G100000_3> lmodel_add_3 = new List<TS_GL_G100000_3>();
                List<TS_GL_G100000_4> lmodel_add_4 = new List<TS_GL_G100000_4>();

                //附表1
                for (int i = 0; i < 15; i++)
                {
                    // Attachment 1 reads 15 fixed sheet rows, 5 to 19 (i + 5), taking columns 2 to
                    // 5 as decimals, and numbers the records LC 1 to 15.
                    TS_GL_G100000_1 model_tmp = new TS_GL_G100000_1();

                    model_tmp = new TS_GL_G100000_1
                    {
                        LC = i + 1,
                        BXH = bsy.BXH,
                        JWGLJYJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 2].Text.Trim()),
                        JNGLJYJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 3].Text.Trim()),
                        GLJYHJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                        JYZJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text.Trim())
                    };

                    dic_add.Add(model_tmp);
                }

                // Attachment 2 is a single record from sheet row 22, columns 0, 3 and 5; j is
                // still 0, so its LC is 1.
                TS_GL_G100000_2 model_tmp_2 = new TS_GL_G100000_2();
                //附表2
                model_tmp_2 = new TS_GL_G100000_2
                {
                    LC = j + 1,
                    BXH = bsy.BXH,
                    NDPJGLZQTZJE201 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[22, 0].Text.Trim()),
                    NDPJQYTZJE202 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[22, 3].Text.Trim()),
                    ZZBL203 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[22, 5].Text.Trim())
                };
                lmodel_add_2.Add(model_tmp_2);


                //附表3
                int nn = GetG100000rowStartLJ();
                // Attachment 3 covers sheet rows nn + 2 up to RowCount - 2, with nn taken from
                // GetG100000rowStartLJ. For example, with RowCount 40 and nn 30 the loop runs for
                // i 0 to 6 and reads rows 32 to 38, stopping just before the last row that
                // attachment 4 reads. If RowCount - nn - 3 is zero or less, no attachment 3
                // records are built.
                for (int i = 0; i < sheet.RowCount - nn - 3; i++)
                {
                    TS_GL_G100000_3 model_tmp_3 = new TS_GL_G100000_3();
                    model_tmp_3.LC = i + 1;
                    model_tmp_3.BXH = bsy.BXH;
                    // Columns 2, 3 and 4 of each attachment 3 row are parsed as decimals, and LC
                    // again counts from 1.
                    model_tmp_3.BNDSJFTCBJE302 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[nn + 2 + i, 2].Text.Trim());
                    model_tmp_3.BNDJRZFJE303 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[nn + 2 + i, 3].Text.Trim());
                    model_tmp_3.BNDTCBCJE304 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[nn + 2 + i, 4].Text.Trim());
                    // Column 0 holds the cell's Value, not its text, and -1 is stored whenever no
                    // usable int is there.
                    if (sheet.Cells[nn + 2 + i, 0].Value != null)
                    {
                        try
                        {
                            // A value whose string form is "-1" is stored as -1 directly, and any
                            // other value is unboxed as an int.
                            if (sheet.Cells[nn + 2 + i, 0].Value.ToString() != "-1")
                            {
                                // The (int) cast is an unboxing conversion, so it succeeds only
                                // when the cell holds a boxed int. A boxed double, decimal or
                                // string throws and ends in the catch below.
                                model_tmp_3.QDHZZXCBFTXY301 = (int)sheet.Cells[nn + 2 + i, 0].Value;
                            }
                            else
                            {
                                model_tmp_3.QDHZZXCBFTXY301 = -1;
                            }
                        }
                        catch
                        {
                            // Any failure while reading the value, including an unboxing mismatch,
                            // falls back to -1, so the save goes on instead of stopping on this
                            // cell.
                            model_tmp_3.QDHZZXCBFTXY301 = -1;
                        }
                    }
                    else
                    {
                        model_tmp_3.QDHZZXCBFTXY301 = -1;
                    }

                    lmodel_add_3.Add(model_tmp_3);
                }

                //附表4
                TS_GL_G100000_4 model_tmp_4 = new TS_GL_G100000_4();
                // Attachment 4 is a single record with LC 1, built from column 2 of the sheet's
                // last row using the same null, "-1" and unboxing rules as attachment 3's column
                // 0.
                model_tmp_4.LC = j + 1;
                model_tmp_4.BXH = bsy.BXH;
                if (sheet.Cells[sheet.RowCount - 1, 2].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[sheet.RowCount - 1, 2].Value.ToString() != "-1")
                        {
                            model_tmp_4.BNDZBTQZL400 = (int)sheet.Cells[sheet.RowCount - 1, 2].Value;
                        }
                        else
                        {
                            model_tmp_4.BNDZBTQZL400 = -1;
                        }
                    }
                    catch
                    {
                        model_tmp_4.BNDZBTQZL400 = -1;
                    }
                }
                else
                {
                    model_tmp_4.BNDZBTQZL400 = -1;
                }
                lmodel_add_4.Add(model_tmp_4);

                #endregion

                // Any active cell edit in fpSpread1 is ended before the child tables are written.
                // The values above were already read from the cells by this point.
                fpSpread1.StopCellEditing();
                // Each of the four child lists is written by its own DeleteAddTran call keyed by
                // the same BXH, so the four tables are handled by four separate calls.
                BLLFactory.BLLInstance.CreateTS_GL_G100000_1().DeleteAddTran(bsy.BXH, dic_add);
                BLLFactory.BLLInstance.CreateTS_GL_G100000_2().DeleteAddTran(bsy.BXH, lmodel_add_2);
                BLLFactory.BLLInstance.CreateTS_GL_G100000_3().DeleteAddTran(bsy.BXH, lmodel_add_3);
                BLLFactory.BLLInstance.CreateTS_GL_G100000_4().DeleteAddTran(bsy.BXH, lmodel_add_4);
            }

            // The log entry is added after the save block whether or not a header was available.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("关联关系表-G100000中华人民共和国企业年度关联业务往来汇总表-保存操作");
        }

        /// <summary>
        /// G101000 关联关系表  保存
        /// </summary>
        private void SaveG101000(SheetView sheet)
        {
            // The same Tag-to-index rule applies as in SaveG100000, and this sheet's header uses
            // the fixed code 8004.
            int fpIndex = (int)sheet.Tag;

            string curY = TS_SB_Date.YearString;
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8004, curY);
            if (bsy == null)
            {
                TS_BB_BSY bsyadd = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8004,
                    SSSQ = curY,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, fpIndex),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };

                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(bsyadd);
                // The header is re-read after Add so that the child rows below get their BXH from
                // the stored record.
                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8004, curY);
            }

            // The header update comes before the child rows are built, so SFGSJY is refreshed even
            // if building a row later throws.
            if (bsy != null)
            {
                //重新生成校验公式
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, fpIndex);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);

                List<TS_GL_G101000> lmodel_add = new List<TS_GL_G101000>();

                // Every row from 4 to RowCount - 1 becomes one record, with blank rows included.
                // For example, RowCount 10 gives i 0 to 5 and rows 4 to 9, numbered LC 1 to 6.
                for (int i = 0; i < sheet.RowCount - 4; i++)
                {
                    TS_GL_G101000 a = new TS_GL_G101000();
                    // GJ combines the trimmed country text, a space and the gjdm that GetModelMC
                    // returns for the untrimmed cell text, so surrounding spaces reach the lookup.
                    // QSRQ and JZRQ come from columns 7 and 8 through GetDatetimeFromCellText.
                    a = new TS_GL_G101000
                    {
                        LC = i + 1,
                        BXH = bsy.BXH,
                        GLFMC = sheet.Cells[i + 4, 1].Text.Trim(),
                        GLFLX = sheet.Cells[i + 4, 2].Text.Trim(),
                        GJ = sheet.Cells[i + 4, 3].Text.Trim() + " " + BLLFactory.BLLInstance.CreateTS_BB_DM_Country().GetModelMC(sheet.Cells[i + 4, 3].Text).gjdm,
                        ZJZL = sheet.Cells[i + 4, 4].Text.Trim(),
                        NSRSBHHSFZHM = sheet.Cells[i + 4, 5].Text.Trim(),
                        GLGXLX = sheet.Cells[i + 4, 6].Text.Trim(),
                        QSRQ = TS_DataConvert.GetDatetimeFromCellText(sheet.Cells[i + 4, 7].Text.Trim()),
                        JZRQ = TS_DataConvert.GetDatetimeFromCellText(sheet.Cells[i + 4, 8].Text.Trim())
                    };

                    lmodel_add.Add(a);
                }

                fpSpread1.StopCellEditing();
                // The whole list, including empty rows, is handed to DeleteAddTran with this
                // header's BXH.
                BLLFactory.BLLInstance.CreateTS_GL_G101000().DeleteAddTran(bsy.BXH, lmodel_add);
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("关联关系表-G101000关联关系表-保存操作");
        }


        /// <summary>
        /// G102000 有形资产所有权交易汇总表 保存
        /// </summary>
        private void SaveG102000(SheetView sheet)
        {
            int fpIndex = (int)sheet.Tag;

            string curY = TS_SB_Date.YearString;

            // The header uses the fixed code 8005 and the same find, create and re-read steps as
            // the other forms.
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8005, curY);
            if (bsy == null)
            {
                TS_BB_BSY bsyadd = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8005,
                    SSSQ = curY,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, fpIndex),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };

                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(bsyadd);
                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8005, curY);
            }
            if (bsy != null)
            {
                //重新生成校验公式
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, fpIndex);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);

                #region 组织数据
                List<TS_GL_G102000> lmodel_add = new List<TS_GL_G102000>();
                // Exactly 30 records are built from sheet rows 5 to 34 (i + 5), LC 1 to 30, and
                // each record's fields depend on which of three row groups i falls in.
                for (int i = 0; i < 30; i++)
                {
                    TS_GL_G102000 a = new TS_GL_G102000();
                    // For i 6, 13, 21 and 28 (LC 7, 14, 22 and 29), only JYJE and BL are read, so
                    // GLFMC and GLJYNR are not set from the sheet. The single | between the second
                    // and third tests gives the same result as || here.
                    if (i == 6 || i == 13 | i == 21 || i == 28)
                    {
                        a = new TS_GL_G102000
                        {
                            LC = i + 1,
                            BXH = bsy.BXH,
                            JYJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text.Trim())
                        };
                    }
                    else if ((i == 14 || i == 29))
                    {
                        // For i 14 and 29 (LC 15 and 30), BL is read through
                        // GetPercentToDecimalFromCellTextWithBFH instead of the plain decimal
                        // parse, and the name and content columns are skipped.
                        a = new TS_GL_G102000
                        {
                            LC = i + 1,
                            BXH = bsy.BXH,
                            JYJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = TS_DataConvert.GetPercentToDecimalFromCellTextWithBFH(sheet.Cells[i + 5, 5].Text.Trim())
                        };
                    }
                    else
                    {
                        // All other rows also read column 2 as GLFMC and column 3 as GLJYNR, as
                        // trimmed text.
                        a = new TS_GL_G102000
                        {
                            LC = i + 1,
                            BXH = bsy.BXH,
                            GLFMC = sheet.Cells[i + 5, 2].Text.Trim(),
                            GLJYNR = sheet.Cells[i + 5, 3].Text.Trim(),
                            JYJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text.Trim())
                        };
                    }

                    lmodel_add.Add(a);
                }
                #endregion

                fpSpread1.StopCellEditing();
                // The 30-record list replaces this form's rows for the header's BXH in a single
                // DeleteAddTran call.
                BLLFactory.BLLInstance.CreateTS_GL_G102000().DeleteAddTran(bsy.BXH, lmodel_add);
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("关联关系表- G102000有形资产所有权交易表-保存操作");
        }

        /// <summary>
        /// G103000 无形资产所有权交易汇总表 保存
        /// </summary>
        private void SaveG103000(SheetView sheet)
        {
            int fpIndex = (int)sheet.Tag;

            string curY = TS_SB_Date.YearString;

            // The header uses the fixed code 8006. The steps that follow match SaveG102000,
            // including the percent parse for LC 15 and 30.
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8006, curY);
            if (bsy == null)
            {
                TS_BB_BSY bsyadd = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8006,
                    SSSQ = curY,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, fpIndex),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };

                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(bsyadd);
                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8006, curY);
            }
            if (bsy != null)
            {
                //重新生成校验公式
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, fpIndex);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);


                #region 组织数据
                List<TS_GL_G103000> lmodel_add = new List<TS_GL_G103000>();
                // The 30 records are laid out in the same row groups as G102000: sheet rows 5 to
                // 34, with reduced records at LC 7, 14, 22 and 29 and percent-parsed BL at LC 15
                // and 30.
                for (int i = 0; i < 30; i++)
                {
                    TS_GL_G103000 a = new TS_GL_G103000();
                    if (i == 6 || i == 13 | i == 21 || i == 28)
                    {
                        a = new TS_GL_G103000
                        {
                            LC = i + 1,
                            BXH = bsy.BXH,
                            JYJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text.Trim())
                        };
                    }
                    else if ((i == 14 || i == 29))
                    {
                        // Rows at i 14 and 29 convert BL with
                        // GetPercentToDecimalFromCellTextWithBFH, as in G102000.
                        a = new TS_GL_G103000
                        {
                            LC = i + 1,
                            BXH = bsy.BXH,
                            JYJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = TS_DataConvert.GetPercentToDecimalFromCellTextWithBFH(sheet.Cells[i + 5, 5].Text.Trim())
                        };
                    }
                    else
                    {
                        a = new TS_GL_G103000
                        {
                            LC = i + 1,
                            BXH = bsy.BXH,
                            GLFMC = sheet.Cells[i + 5, 2].Text.Trim(),
                            GLJYNR = sheet.Cells[i + 5, 3].Text.Trim(),
                            JYJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text.Trim())
                        };
                    }
                    lmodel_add.Add(a);
                }
                #endregion

                fpSpread1.StopCellEditing();
                BLLFactory.BLLInstance.CreateTS_GL_G103000().DeleteAddTran(bsy.BXH, lmodel_add);
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("关联关系表- G103000无形资产所有权交易表-保存操作");
        }


        /// <summary>
        /// G104000 有形资产使用权交易汇总表  保存
        /// </summary>
        private void SaveG104000(SheetView sheet)
        {
            int fpIndex = (int)sheet.Tag;

            string curY = TS_SB_Date.YearString;

            // The header uses the fixed code 8007, and the 30 records come from sheet rows 5 to
            // 34, as in the two previous forms.
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8007, curY);
            if (bsy == null)
            {
                TS_BB_BSY bsyadd = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8007,
                    SSSQ = curY,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, fpIndex),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };

                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(bsyadd);
                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8007, curY);
            }
            if (bsy != null)
            {
                //重新生成校验公式
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, fpIndex);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);


                #region 组织数据
                List<TS_GL_G104000> lmodel_add = new List<TS_GL_G104000>();
                // Row indexes 6, 13, 21, 28, 14 and 29 store only JYJE and BL, and all other rows
                // also store GLFMC and GLJYNR.
                for (int i = 0; i < 30; i++)
                {
                    TS_GL_G104000 a = new TS_GL_G104000();
                    if (i == 6 || i == 13 | i == 21 || i == 28)
                    {
                        a = new TS_GL_G104000
                        {
                            LC = i + 1,
                            BXH = bsy.BXH,
                            JYJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text.Trim())
                        };
                    }
                    else if ((i == 14 || i == 29))
                    {
                        // Here BL for i 14 and 29 is read with GetDecimalFromCellText, so this
                        // branch builds the same record as the branch above it, not the
                        // percent-parsed value used in G102000 and G103000.
                        a = new TS_GL_G104000
                        {
                            LC = i + 1,
                            BXH = bsy.BXH,
                            JYJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text.Trim())
                        };
                    }
                    else
                    {
                        a = new TS_GL_G104000
                        {
                            LC = i + 1,
                            BXH = bsy.BXH,
                            GLFMC = sheet.Cells[i + 5, 2].Text.Trim(),
                            GLJYNR = sheet.Cells[i + 5, 3].Text.Trim(),
                            JYJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text.Trim())
                        };
                    }
                    lmodel_add.Add(a);
                }
                #endregion

                fpSpread1.StopCellEditing();
                BLLFactory.BLLInstance.CreateTS_GL_G104000().DeleteAddTran(bsy.BXH, lmodel_add);
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("关联关系表-G104000有形资产使用权交易表-保存操作");
        }


        /// <summary>
        /// G105000 无形资产使用权交易汇总表 保存
        /// </summary>
        private void SaveG105000(SheetView sheet)
        {
            int fpIndex = (int)sheet.Tag;

            string curY = TS_SB_Date.YearString;

            // The header uses the fixed code 8008. The record building below follows SaveG104000
            // row for row.
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8008, curY);
            if (bsy == null)
            {
                TS_BB_BSY bsyadd = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8008,
                    SSSQ = curY,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, fpIndex),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };

                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(bsyadd);
                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8008, curY);
            }
            if (bsy != null)
            {
                //重新生成校验公式
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, fpIndex);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);

                #region 组织数据
                List<TS_GL_G105000> lmodel_add = new List<TS_GL_G105000>();
                // The 30 records map sheet rows 5 to 34 to LC 1 to 30. Indexes 6, 13, 21, 28, 14
                // and 29 keep only the amount and BL columns.
                for (int i = 0; i < 30; i++)
                {
                    TS_GL_G105000 a = new TS_GL_G105000();
                    if (i == 6 || i == 13 | i == 21 || i == 28)
                    {
                        a = new TS_GL_G105000
                        {
                            LC = i + 1,
                            BXH = bsy.BXH,
                            JYJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text.Trim())
                        };
                    }
                    else if ((i == 14 || i == 29))
                    {
                        // BL for LC 15 and 30 goes through GetDecimalFromCellText, as in G104000,
                        // so these rows match the other reduced rows.
                        a = new TS_GL_G105000
                        {
                            LC = i + 1,
                            BXH = bsy.BXH,
                            JYJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text.Trim())
                        };
                    }
                    else
                    {
                        a = new TS_GL_G105000
                        {
                            LC = i + 1,
                            BXH = bsy.BXH,
                            GLFMC = sheet.Cells[i + 5, 2].Text.Trim(),
                            GLJYNR = sheet.Cells[i + 5, 3].Text.Trim(),
                            JYJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text.Trim())
                        };
                    }
                    lmodel_add.Add(a);
                }
                #endregion

                fpSpread1.StopCellEditing();
                BLLFactory.BLLInstance.CreateTS_GL_G105000().DeleteAddTran(bsy.BXH, lmodel_add);
            }

            // The log entry is written after the save block whether or not a header was available.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("关联关系表-G105000无形资产使用权交易表-保存操作");
        }
        #endregion
    }
}
