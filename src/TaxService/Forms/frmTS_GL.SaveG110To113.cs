/*
 * Copies the contents of five FarPoint Spread sheets into database records, with one private save
 * method per sheet and every method following the same sequence. Each method looks up a TS_BB_BSY
 * header by the company's G3_djxh, a fixed number and TS_SB_Date.YearString. If none exists it
 * adds one and reads it back, then stores a fresh SFGSJY value from FpSOperater.Get_FormulaEn. The
 * header's BXH is copied into every row model built from fixed cell positions, and the lists go to
 * the matching DeleteAddTran call after editing on fpSpread1 is stopped. The header must exist
 * before any row model is built, because the rows take their BXH from it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_GL : Form
    {
        /// <summary>
        /// Saves a sheet with three parts, and each part becomes its own list and its own
        /// DeleteAddTran call. The first is a block of rows from sheet row 5 whose end comes from
        /// GetG110000rowStartLJ. The second starts four rows after that point and ends before the
        /// last two sheet rows. The third is single values read from the last sheet row.
        /// </summary>
        private void SaveG110000(FarPoint.Win.Spread.SheetView sheet)
        {
            // Tag must hold a boxed int; a null or any other type makes this unboxing cast throw
            // before anything is saved. The index selects what Get_FormulaEn reads from
            // pubXMLFileLst.
            int index = (int)sheet.Tag;
            // The same year string is both the lookup key and the SSSQ of a new header, so a
            // second save in the same period finds and reuses the header made by the first.
            string yearMonth = TS_SB_Date.YearString;

            // The lookup uses G3_djxh, while a new header below stores both NSRSBH and G3_djxh.
            TS_BB_BSY modelBsy2 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8013, yearMonth);
            // A missing header is created with empty QSSJ and JZSJ and the current local time as
            // LRSJ.
            if (modelBsy2 == null)
            {
                TS_BB_BSY model = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8013,
                    SSSQ = yearMonth,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, index),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(model);
                // The header is read back instead of keeping the local object, so BXH and the
                // other fields used below come from the stored record.
                modelBsy2 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8013, yearMonth);
            }
            // If the record still cannot be read back, nothing below is saved, yet the operation
            // log at the end of the method is still written.
            if (modelBsy2 != null)
            {
                // SFGSJY is refreshed on every save, so an existing header also gets the current
                // Get_FormulaEn result; a header created just above is written again with the same
                // value.
                modelBsy2.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, index);
                BLLInstance.CreateTS_BB_BSY().Update(modelBsy2);
                List<TS_GL_G110000_1> lst1 = new List<TS_GL_G110000_1>();
                List<TS_GL_G110000_2> lst2 = new List<TS_GL_G110000_2>();
                List<TS_GL_G110000_3> lst3 = new List<TS_GL_G110000_3>();

                // Sheet rows before row1start hold the first block. For example, if
                // GetG110000rowStartLJ returns 9, the loop runs for i = 0 to 3, reads sheet rows 5
                // to 8 and gives LC values 1 to 4; a result of 5 or less gives an empty list.
                int row1start = GetG110000rowStartLJ();
                for (int i = 0; i < row1start - 5; i++)
                {
                    TS_GL_G110000_1 model1 = new TS_GL_G110000_1();
                    model1.BXH = modelBsy2.BXH;
                    model1.LC = i + 1;
                    // Text values are trimmed here, while the date and amount columns go through
                    // TS_DataConvert with the cell text as given.
                    model1.XYXH = sheet.Cells[i + 5, 0].Text.Trim();
                    model1.CBFTXYMC = sheet.Cells[i + 5, 1].Text.Trim();
                    model1.XYSJNR = sheet.Cells[i + 5, 2].Text.Trim();
                    model1.QDRQ = TS_DataConvert.GetDatetimeFromCellText(sheet.Cells[i + 5, 3].Text);
                    model1.XYQXQSRQ = TS_DataConvert.GetDatetimeFromCellText(sheet.Cells[i + 5, 4].Text);
                    model1.XYQXJZRQ = TS_DataConvert.GetDatetimeFromCellText(sheet.Cells[i + 5, 5].Text);
                    // Currency fields are the trimmed cell text, a space, and the HBSZ_DM of the
                    // TS_BB_DM_HBDM record that GetModelMC returns for the untrimmed text. Columns
                    // 8 and 11 are not read, so each currency column pairs with the amount column
                    // right after it.
                    model1.BNDYQSYZEBZ = sheet.Cells[i + 5, 6].Text.Trim() + " " + BLLInstance.CreateTS_BB_DM_HBDM().GetModelMC(sheet.Cells[i + 5, 6].Text).HBSZ_DM;
                    model1.BNDYQSYZEJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 7].Text);
                    model1.BNDSJFSCBZEBZ = sheet.Cells[i + 5, 9].Text.Trim() + " " + BLLInstance.CreateTS_BB_DM_HBDM().GetModelMC(sheet.Cells[i + 5, 9].Text).HBSZ_DM;
                    model1.BNDSJFSCBZEJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 10].Text);
                    model1.BNDSJSYZEBZ = sheet.Cells[i + 5, 12].Text.Trim() + " " + BLLInstance.CreateTS_BB_DM_HBDM().GetModelMC(sheet.Cells[i + 5, 12].Text).HBSZ_DM;
                    model1.BNDSJSYZEJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 13].Text);
                    lst1.Add(model1);
                }

                // The second block begins four rows after row1start, leaving the rows between the
                // two blocks unread; with row1start 9, reading starts at sheet row 13.
                int row2start = row1start + 4;
                // The loop stops before the last two rows, the final one being read separately
                // below. With row2start 13 and RowCount 20 it reads rows 13 to 17 and builds five
                // models.
                for (int i = row2start; i < sheet.RowCount - 2; i++)
                {
                    TS_GL_G110000_2 model2 = new TS_GL_G110000_2();
                    model2.BXH = modelBsy2.BXH;
                    // LC is counted from row2start; for example, if row2start is 10, sheet row 10
                    // gives LC 1 and row 12 gives LC 3.
                    model2.LC = i - row2start + 1;
                    // A cell whose text contains "--" is not copied, so that property keeps its
                    // default value. Each column is checked on its own, so a row can be partly
                    // filled.
                    if (!sheet.Cells[i, 1].Text.Contains("--"))
                        model2.CBFTXYMC = sheet.Cells[i, 1].Text.Trim();
                    if (!sheet.Cells[i, 2].Text.Contains("--"))
                        model2.XYGFCYMC = sheet.Cells[i, 2].Text.Trim();
                    // Country fields follow the currency pattern: trimmed text, a space, and the
                    // gjdm of the TS_BB_DM_Country record found for the untrimmed text.
                    if (!sheet.Cells[i, 3].Text.Contains("--"))
                        model2.GJ = sheet.Cells[i, 3].Text.Trim() + " " + BLLInstance.CreateTS_BB_DM_Country().GetModelMC(sheet.Cells[i, 3].Text).gjdm;
                    if (!sheet.Cells[i, 4].Text.Contains("--"))
                        model2.GLGXLX = sheet.Cells[i, 4].Text.Trim();
                    if (!sheet.Cells[i, 5].Text.Contains("--"))
                        model2.CYXYQSRQ = TS_DataConvert.GetDatetimeFromCellText(sheet.Cells[i, 5].Text);
                    if (!sheet.Cells[i, 6].Text.Contains("--"))
                        model2.CYXYJZRQ = TS_DataConvert.GetDatetimeFromCellText(sheet.Cells[i, 6].Text);
                    if (!sheet.Cells[i, 7].Text.Contains("--"))
                        model2.BNDSJFTCBJEBZ = sheet.Cells[i, 7].Text.Trim() + " " + BLLInstance.CreateTS_BB_DM_HBDM().GetModelMC(sheet.Cells[i, 7].Text).HBSZ_DM;
                    if (!sheet.Cells[i, 8].Text.Contains("--"))
                        model2.BNDSJFTCBJEJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text);
                    if (!sheet.Cells[i, 9].Text.Contains("--"))
                        model2.BNDSJFTCBJERMBJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text);
                    if (!sheet.Cells[i, 10].Text.Contains("--"))
                        model2.BNDJRZFJEBZ = sheet.Cells[i, 10].Text.Trim() + " " + BLLInstance.CreateTS_BB_DM_HBDM().GetModelMC(sheet.Cells[i, 10].Text).HBSZ_DM;
                    if (!sheet.Cells[i, 11].Text.Contains("--"))
                        model2.BNDJRZFJEJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text);
                    if (!sheet.Cells[i, 12].Text.Contains("--"))
                        model2.BNDJRZFJEEMBJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text);
                    if (!sheet.Cells[i, 13].Text.Contains("--"))
                        model2.BNDTCBCJEBZ = sheet.Cells[i, 13].Text.Trim() + " " + BLLInstance.CreateTS_BB_DM_HBDM().GetModelMC(sheet.Cells[i, 13].Text).HBSZ_DM;
                    if (!sheet.Cells[i, 14].Text.Contains("--"))
                        model2.BNDTCBCJEJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 14].Text);
                    if (!sheet.Cells[i, 15].Text.Contains("--"))
                        model2.BNDTCBCJERMBJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 15].Text);
                    lst2.Add(model2);
                }


                // Only one model is built from the last sheet row; jj stays 0, so LC is always 1.
                int jj = 0;
                TS_GL_G110000_3 model3 = new TS_GL_G110000_3();
                model3.LC = jj + 1;
                model3.BXH = modelBsy2.BXH;
                // Integer cells use one rule. A null Value gives -1, a Value whose string form is
                // "-1" gives -1, and otherwise the Value is unboxed to int. The unboxing only
                // succeeds for a boxed int; a string such as "2" or a double makes the cast throw,
                // and the catch stores -1. So a boxed int 2 is saved as 2, while the text "2" is
                // saved as -1.
                if (sheet.Cells[sheet.RowCount - 1, 0].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[sheet.RowCount - 1, 0].Value.ToString() != "-1")
                        {
                            model3.BNDCZFXYCYFSYXYCG300 = (int)sheet.Cells[sheet.RowCount - 1, 0].Value;
                        }
                        else
                        {
                            model3.BNDCZFXYCYFSYXYCG300 = -1;
                        }
                    }
                    catch
                    {
                        model3.BNDCZFXYCYFSYXYCG300 = -1;
                    }
                }
                else
                {
                    model3.BNDCZFXYCYFSYXYCG300 = -1;
                }
                // Column 7 of the last row follows the same rule as column 0 above.
                if (sheet.Cells[sheet.RowCount - 1, 7].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[sheet.RowCount - 1, 7].Value.ToString() != "-1")
                        {
                            model3.CBFTXYBGZZQK400 = (int)sheet.Cells[sheet.RowCount - 1, 7].Value;
                        }
                        else
                        {
                            model3.CBFTXYBGZZQK400 = -1;
                        }
                    }
                    catch
                    {
                        model3.CBFTXYBGZZQK400 = -1;
                    }
                }
                else
                {
                    model3.CBFTXYBGZZQK400 = -1;
                }

                // The two note texts sit in columns 4 and 12 of that last row, alongside the
                // integer values from columns 0 and 7.
                model3.FJSM300 = sheet.Cells[sheet.RowCount - 1, 4].Text.Trim();
                model3.FJSM400 = sheet.Cells[sheet.RowCount - 1, 12].Text.Trim();
                lst3.Add(model3);

                // Ends any cell edit still open in fpSpread1 before the lists are handed to the
                // business layer.
                this.fpSpread1.StopCellEditing();
                // The three lists are passed in three separate calls, one after another, each with
                // the same header BXH.
                BLLInstance.CreateTS_GL_G110000_1().DeleteAddTran(modelBsy2.BXH, lst1);
                BLLInstance.CreateTS_GL_G110000_2().DeleteAddTran(modelBsy2.BXH, lst2);
                BLLInstance.CreateTS_GL_G110000_3().DeleteAddTran(modelBsy2.BXH, lst3);
            }
            
            // Logging happens outside the null check, so an entry is written even when no header
            // was available and nothing was stored.
            Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            publicInfo.AddOprLog("关联关系表-G110000成本分摊协议表-保存操作");
        }

        //对外支付款项情况表
        private void SaveG111000(FarPoint.Win.Spread.SheetView sheet)
        {
            int index = (int)sheet.Tag;
            string yearMonth = TS_SB_Date.YearString;

            // Number 8014 is both the lookup key and the BDH of a new header; otherwise the header
            // is found or created as in SaveG110000.
            TS_BB_BSY modelBsy2 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8014, yearMonth);
            if (modelBsy2 == null)
            {
                TS_BB_BSY model = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8014,
                    SSSQ = yearMonth,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, index),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(model);
                modelBsy2 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8014, yearMonth);
            }
            if (modelBsy2 != null)
            {
                // As above, SFGSJY is refreshed on every save, whether the header is new or
                // existing.
                modelBsy2.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, index);
                BLLInstance.CreateTS_BB_BSY().Update(modelBsy2);
                List<TS_GL_G111000> lst = new List<Model.TS_GL_G111000>();
                // Reads a fixed nine rows, sheet rows 4 to 12, taking amounts from columns 2 and
                // 3. For example, i = 0 gives LC 1 from sheet row 4, and i = 8 gives LC 9 from
                // sheet row 12; the count does not depend on RowCount.
                for (int i = 0; i < 9; i++)
                {
                    TS_GL_G111000 model1 = new TS_GL_G111000();
                    model1 = new TS_GL_G111000()
                    {
                        LC = i + 1,
                        BXH = modelBsy2.BXH,
                        BNDXJWZFKXJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 2].Text.Trim()),
                        QZBNDXJWGLFZFKXJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 3].Text.Trim())
                    };

                    lst.Add(model1);
                }

                this.fpSpread1.StopCellEditing();
                // All nine models are handed over in one call keyed by the header's BXH.
                BLLInstance.CreateTS_GL_G111000().DeleteAddTran(modelBsy2.BXH, lst);
            }
            // Logged whether or not the header lookup succeeded.
            Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            publicInfo.AddOprLog("关联关系表-G111000对外支付款项情况表-保存操作");
        }

        //境外关联方信息表
        private void SaveG112000(FarPoint.Win.Spread.SheetView sheet)
        {
            int index = (int)sheet.Tag;
            string yearMonth = TS_SB_Date.YearString;

            // Number 8015 here; otherwise the header is found or created exactly as in
            // SaveG110000.
            TS_BB_BSY modelBsy2 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8015, yearMonth);
            if (modelBsy2 == null)
            {
                TS_BB_BSY model = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8015,
                    SSSQ = yearMonth,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, index),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(model);
                modelBsy2 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8015, yearMonth);
            }
            if (modelBsy2 != null)
            {
                // rowCount stays 0, so the single model built below always gets LC 1.
                int rowCount = 0;
                modelBsy2.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, index);
                BLLInstance.CreateTS_BB_BSY().Update(modelBsy2);
                List<TS_GL_G112000> lst = new List<Model.TS_GL_G112000>();

                    // The sheet is read as a fixed form rather than a list: one model is filled
                    // from set cells in sheet rows 2 to 9.
                    TS_GL_G112000 model1 = new TS_GL_G112000();
                    model1.LC = rowCount + 1;
                    model1.BXH = modelBsy2.BXH;

                    model1.NSRMC = sheet.Cells[2, 1].Text.Trim();
                    // Both country fields use the lookup pattern: trimmed text, a space, and the
                    // gjdm of the TS_BB_DM_Country record found for the untrimmed cell text.
                    model1.ZCDZGJ = sheet.Cells[2, 7].Text.Trim() + " " + BLLInstance.CreateTS_BB_DM_Country().GetModelMC(sheet.Cells[2, 7].Text).gjdm;
                    model1.NSRSBH = sheet.Cells[3, 1].Text.Trim();
                    model1.JYDZGJ = sheet.Cells[3, 7].Text.Trim() + " " + BLLInstance.CreateTS_BB_DM_Country().GetModelMC(sheet.Cells[3, 7].Text).gjdm;
                    model1.JYFW = sheet.Cells[4, 1].Text.Trim();
                    model1.SYSDSXZDSZMC = sheet.Cells[5, 1].Text.Trim();
                    model1.SJSF = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[5, 3].Text.Trim());
                    // Currency fields at row 5 columns 6 and 11 and at row 9 column 12 use the
                    // TS_BB_DM_HBDM lookup; the amounts at row 5 columns 8 and 13 are read
                    // separately.
                    model1.ZCZBBZ = sheet.Cells[5, 6].Text.Trim() + " " + BLLInstance.CreateTS_BB_DM_HBDM().GetModelMC(sheet.Cells[5, 6].Text).HBSZ_DM;
                    model1.ZCZBJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[5, 8].Text.Trim());
                    model1.TZZEBZ = sheet.Cells[5, 11].Text.Trim() + " " + BLLInstance.CreateTS_BB_DM_HBDM().GetModelMC(sheet.Cells[5, 11].Text).HBSZ_DM;
                    model1.TZZEJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[5, 13].Text.Trim());
                    model1.XSSDSXZDSZDSSYH = sheet.Cells[6, 3].Text.Trim();
                    model1.SSHY = sheet.Cells[7, 1].Text.Trim();
                    // Dates in columns 6 and 11 of row 7 go through
                    // TS_DataConvert.GetDatetimeFromCellText.
                    model1.SZGNSNDQSRQ = TS_DataConvert.GetDatetimeFromCellText(sheet.Cells[7, 6].Text.Trim());
                    model1.SZGNSNDJZRQ = TS_DataConvert.GetDatetimeFromCellText(sheet.Cells[7, 11].Text.Trim());
                    model1.FDDBRHFZR = sheet.Cells[8, 5].Text.Trim();
                    model1.SSGPDM = sheet.Cells[9, 5].Text.Trim();
                    model1.SSJYS = sheet.Cells[9, 8].Text.Trim();
                    model1.JZBWB = sheet.Cells[9, 12].Text.Trim() + " " + BLLInstance.CreateTS_BB_DM_HBDM().GetModelMC(sheet.Cells[9, 12].Text).HBSZ_DM;
                    // Four integer cells (row 8 columns 1, 8 and 12, and row 9 column 1) use the
                    // null, "-1" and unboxing rule described for SaveG110000, so anything other
                    // than a boxed int is stored as -1.
                    if (sheet.Cells[8, 1].Value != null)
                    {
                        try
                        {
                            if (sheet.Cells[8, 1].Value.ToString() != "-1")
                            {
                                model1.DLFR = (int)sheet.Cells[8, 1].Value;
                            }
                            else
                            {
                                model1.DLFR = -1;
                            }
                        }
                        catch
                        {
                            model1.DLFR = -1;
                        }
                    }
                    else
                    {
                        model1.DLFR = -1;
                    }
                    if (sheet.Cells[8, 8].Value != null)
                    {
                        try
                        {
                            if (sheet.Cells[8, 8].Value.ToString() != "-1")
                            {
                                model1.DLHS = (int)sheet.Cells[8, 8].Value;
                            }
                            else
                            {
                                model1.DLHS = -1;
                            }
                        }
                        catch
                        {
                            model1.DLHS = -1;
                        }
                    }
                    else
                    {
                        model1.DLHS = -1;
                    }
                    if (sheet.Cells[8, 12].Value != null)
                    {
                        try
                        {
                            if (sheet.Cells[8, 12].Value.ToString() != "-1")
                            {
                                model1.BZGBCWBB = (int)sheet.Cells[8, 12].Value;
                            }
                            else
                            {
                                model1.BZGBCWBB = -1;
                            }
                        }
                        catch
                        {
                            model1.BZGBCWBB = -1;
                        }
                    }
                    else
                    {
                        model1.BZGBCWBB = -1;
                    }
                    if (sheet.Cells[9, 1].Value != null)
                    {
                        try
                        {
                            if (sheet.Cells[9, 1].Value.ToString() != "-1")
                            {
                                model1.SSGS = (int)sheet.Cells[9, 1].Value;
                            }
                            else
                            {
                                model1.SSGS = -1;
                            }
                        }
                        catch
                        {
                            model1.SSGS = -1;
                        }
                    }
                    else
                    {
                        model1.SSGS = -1;
                    }


                    // The list holds exactly one model.
                    lst.Add(model1);

                this.fpSpread1.StopCellEditing();
                // DeleteAddTran gets a one-item list keyed by the header's BXH.
                BLLInstance.CreateTS_GL_G112000().DeleteAddTran(modelBsy2.BXH, lst);
            }
            // Logging again runs whether or not a header was found.
            Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            publicInfo.AddOprLog("关联关系表-G112000境外关联方信息表-保存操作");
        }

        //年度关联交易财务状况分析表1
        private void SaveG113010(FarPoint.Win.Spread.SheetView sheet)
        {
            int index = (int)sheet.Tag;
            string yearMonth = TS_SB_Date.YearString;

            // Number 8016 here; the header handling matches the other methods.
            TS_BB_BSY modelBsy2 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8016, yearMonth);
            if (modelBsy2 == null)
            {
                TS_BB_BSY model = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8016,
                    SSSQ = yearMonth,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, index),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(model);
                modelBsy2 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8016, yearMonth);
            }
            if (modelBsy2 != null)
            {
                modelBsy2.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, index);
                BLLInstance.CreateTS_BB_BSY().Update(modelBsy2);
                List<TS_GL_G113010> lst = new List<Model.TS_GL_G113010>();
                // The loop runs i = 1 to 20 and LC equals i directly. The sheet row is i + 4, so
                // rows 5 to 24 are read: i = 1 reads row 5 and i = 20 reads row 24.
                for (int i = 1; i < 21; i++)
                {
                    TS_GL_G113010 model1 = new TS_GL_G113010();
                    model1.LC = i;
                    model1.BXH = modelBsy2.BXH;
                    // RQ comes from row 2 column 2 and HFBZSM from row 25 column 1 for every
                    // model, so those two values are repeated on all 20 models.
                    model1.RQ = sheet.Cells[2, 2].Text.Trim();
                    // Columns 2 to 5 feed the four amount fields and column 6 feeds HJ, each
                    // through GetDecimalFromCellText.
                    model1.JWGNJY = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 2].Text.Trim());
                    model1.JWFGNJY = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 3].Text.Trim());
                    model1.JNGNJY = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 4].Text.Trim());
                    model1.JNFGNJY = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 5].Text.Trim());
                    model1.HJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 6].Text.Trim());
                    model1.HFBZSM = sheet.Cells[25, 1].Text.Trim();

                    lst.Add(model1);
                }

                this.fpSpread1.StopCellEditing();
                // All 20 models are handed over in one call keyed by the header's BXH.
                BLLInstance.CreateTS_GL_G113010().DeleteAddTran(modelBsy2.BXH, lst);
            }
            Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            publicInfo.AddOprLog("关联关系表-G113010年度关联交易财务状况分析表（企业个别报表信息）-保存操作");
        }

        //年度关联交易财务状况分析表2
        private void SaveG113020(FarPoint.Win.Spread.SheetView sheet)
        {
            int index = (int)sheet.Tag;
            string yearMonth = TS_SB_Date.YearString;

            // Number 8017 here; the cell layout that follows is the same as in SaveG113010, with
            // only the model types and log text differing.
            TS_BB_BSY modelBsy2 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8017, yearMonth);
            if (modelBsy2 == null)
            {
                TS_BB_BSY model = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8017,
                    SSSQ = yearMonth,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, index),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(model);
                modelBsy2 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8017, yearMonth);
            }
            if (modelBsy2 != null)
            {
                modelBsy2.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, index);
                BLLInstance.CreateTS_BB_BSY().Update(modelBsy2);
                List<TS_GL_G113020> lst = new List<Model.TS_GL_G113020>();
                // Same layout: i = 1 to 20 reads sheet rows 5 to 24 with LC = i, and RQ and HFBZSM
                // come from the same two cells for each model.
                for (int i = 1; i < 21; i++)
                {
                    TS_GL_G113020 model1 = new TS_GL_G113020();
                    model1 = new TS_GL_G113020()
                    {
                        LC = i,
                        BXH = modelBsy2.BXH,
                        RQ = sheet.Cells[2, 2].Text.Trim(),
                        JWGNJY = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 2].Text.Trim()),
                        JWFGNJY = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 3].Text.Trim()),
                        JNGNJY = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 4].Text.Trim()),
                        JNFGNJY = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 5].Text.Trim()),
                        HJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 6].Text.Trim()),
                        HFBZSM = sheet.Cells[25, 1].Text.Trim()
                    };

                    lst.Add(model1);
                }

                this.fpSpread1.StopCellEditing();
                // The 20 models are passed together with the header's BXH.
                BLLInstance.CreateTS_GL_G113020().DeleteAddTran(modelBsy2.BXH, lst);
            }
            // Written even when no header was found and nothing was stored.
            Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            publicInfo.AddOprLog("关联关系表-G113020年度关联交易财务状况分析表（企业合并报表信息）-保存操作");
        }
    }
}
