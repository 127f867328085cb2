/*
 * Saves four yearly related-party forms from spreadsheet sheets into the database. Each method
 * first finds the header record (TS_BB_BSY) for the company's G3_djxh, a fixed BDH value and the
 * current year string. If none exists, it creates one and reads it back. It then refreshes the
 * header's SFGSJY and builds detail models from fixed cell positions. The lists go to
 * DeleteAddTran under the header's BXH, so the header must be obtained before any detail row is
 * built. All four methods use the form's pubXMLFileLst and fpSpread1, expect sheet.Tag to hold an
 * int, and end by writing an operation log entry.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;

using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_GL : Form
    {
        #region 保存金融资产交易表(TS_GL_G106000.xml)
        //保存金融资产交易表(TS_GL_G106000.xml)
        private void SaveG106000(FarPoint.Win.Spread.SheetView sheet)
        {
            // The unboxing cast needs sheet.Tag to be a boxed int: any other type throws
            // InvalidCastException, and null throws NullReferenceException. The value is the index
            // passed to Get_FormulaEn.
            int intbdh = (int)sheet.Tag;

            string yearstr = TS_SB_Date.YearString;

            // The header is keyed by company registration number, BDH 8009 and the year string;
            // null means this form has no header for the year yet.
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8009, yearstr);
            if (bsy == null)
            {
                // A new header starts with empty QSSJ and JZSJ, the current time as LRSJ and the
                // company's NSRSBH and DJXH.
                TS_BB_BSY model = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8009,
                    SSSQ = yearstr,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, intbdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(model);
                // The header is read back after Add so that the stored record supplies the BXH
                // that every detail row carries.
                bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8009, yearstr);
            }
            // If the header still cannot be read, no header or detail data is saved, but the log
            // entry at the end is still written.
            if (bsy != null)
            {
                // SFGSJY is recomputed on every save, so an existing header also picks up the
                // current value; for a header just created, this repeats the value it was given.
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, intbdh);
                BLLInstance.CreateTS_BB_BSY().Update(bsy);

                List<TS_GL_G106000> model_lst = new List<TS_GL_G106000>();

                // Builds exactly 30 models, one per sheet row from 5 to 34 (row = i + 5, LC = i +
                // 1). For example, i = 0 reads row 5 as LC 1, and i = 29 reads row 34 as LC 30.
                // Blank rows are included too.
                for (int i = 0; i < 30; i++)
                {
                    TS_GL_G106000 model = new TS_GL_G106000();
                    // Rows with i in 6, 13, 21, 28, 14 or 29 (LC 7, 14, 22, 29, 15, 30) read only
                    // the amount in column 4 and the ratio in column 5, so GLFMC and GLJYNR keep
                    // their defaults. Both branches build the same fields.
                    if (i == 6 || i == 13 || i == 21 || i == 28)
                    {
                        model = new TS_GL_G106000()
                        {
                            LC = i + 1,
                            BXH = bsy.BXH,
                            JYJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(i + 5), 4].Text.Trim()),
                            BL = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(i + 5), 5].Text.Trim())
                        };
                    }
                    else if (i == 14 || i == 29)
                    {
                        model = new TS_GL_G106000()
                        {
                            LC = i + 1,
                            BXH = bsy.BXH,
                            JYJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(i + 5), 4].Text.Trim()),
                            BL = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(i + 5), 5].Text.Trim())
                        };
                    }
                    else
                    {
                        // Every other row also reads the party name from column 2 and the
                        // transaction content from column 3 as trimmed text.
                        model = new TS_GL_G106000()
                        {
                            LC = i + 1,
                            BXH = bsy.BXH,
                            GLFMC = sheet.Cells[(i + 5), 2].Text.Trim(),
                            GLJYNR = sheet.Cells[(i + 5), 3].Text.Trim(),
                            JYJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(i + 5), 4].Text.Trim()),
                            BL = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(i + 5), 5].Text.Trim())
                        };
                    }
                    model_lst.Add(model);
                }
                // Ends any active cell edit on the spread control before the list is written to
                // the database.
                fpSpread1.StopCellEditing();

                // The whole 30-row list is handed over in one call, keyed by the header's BXH.
                BLLInstance.CreateTS_GL_G106000().DeleteAddTran(bsy.BXH, model_lst);
            }

            // Written whether or not a header was obtained.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("关联关系表-G106000金融资产交易表-保存操作");
        }
        #endregion

        #region 保存融通资金表(TS_GL_G107000.xml)
        //保存融通资金表(TS_GL_G107000.xml)
        private void SaveG107000(FarPoint.Win.Spread.SheetView sheet)
        {
            int intbdh = (int)sheet.Tag;

            string yearstr = TS_SB_Date.YearString;

            // Same header pattern as the financial asset form, keyed by BDH 8010.
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8010, yearstr);
            if (bsy == null)
            {
                TS_BB_BSY model = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8010,
                    SSSQ = yearstr,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, intbdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(model);
                bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8010, yearstr);
            }
            if (bsy != null)
            {
                // This form also refreshes LRSJ on each save, so the header's time reflects the
                // latest save and not only its creation.
                bsy.LRSJ = System.DateTime.Now;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, intbdh);
                BLLInstance.CreateTS_BB_BSY().Update(bsy);

                List<TS_GL_G107000_1> model_lst_1 = new List<TS_GL_G107000_1>();//金融企业往来发生过的交易
                List<TS_GL_G107000_2> model_lst_2 = new List<TS_GL_G107000_2>();//金融企业往来未发生的交易

                //金融企业往来发生过的交易
                int iGetG107000StartLJ = GetG107000StartLJ();

                // With s = GetG107000StartLJ(), this loop reads sheet rows 4 through s, numbering
                // them LC 1 to s - 3. The second loop reads rows s + 1 through Rows.Count - 1 as
                // LC 1 onward. For example, s = 10 and 20 rows give rows 4–10 as LC 1–7 and rows
                // 11–19 as LC 1–9. If s is 3 or less, this loop makes nothing.
                for (int i = 0; i < iGetG107000StartLJ - 3; i++)//减每项明细前面有个一个标题行
                {
                    // The name and content columns are trimmed, but the five amount cells in
                    // columns 4–8 are passed as raw Text to GetDecimalFromCellText.
                    TS_GL_G107000_1 model = new TS_GL_G107000_1()
                    {
                        BXH = bsy.BXH,
                        LC = i + 1,
                        GLFMC = sheet.Cells[(i + 4), 2].Text.Trim(),
                        GLJYNR = sheet.Cells[(i + 4), 3].Text.Trim(),
                        JDJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(i + 4), 4].Text),
                        BNSJZYTS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(i + 4), 5].Text),
                        JWGLJYJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(i + 4), 6].Text),
                        JNGLJYJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(i + 4), 7].Text),
                        NDPJGNZQTZJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(i + 4), 8].Text)
                    };
                    // StopCellEditing is called once for every row added to either list.
                    fpSpread1.StopCellEditing();
                    model_lst_1.Add(model);
                }
                //金融企业往来未发生的交易
                for (int j = 1; j < sheet.Rows.Count - iGetG107000StartLJ; j++)
                {
                    // LC starts at 1 again, and the row is offset from s, so these records are
                    // numbered on their own, separately from the first list.
                    TS_GL_G107000_2 model = new TS_GL_G107000_2()
                    {
                        BXH = bsy.BXH,
                        LC = j,
                        GLFMC = sheet.Cells[(iGetG107000StartLJ + j), 2].Text.Trim(),
                        GLJYNR = sheet.Cells[(iGetG107000StartLJ + j), 3].Text.Trim(),
                        JDJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(j + iGetG107000StartLJ), 4].Text),
                        BNSJZYTS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(j + iGetG107000StartLJ), 5].Text),
                        JWGLJYJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(j + iGetG107000StartLJ), 6].Text),
                        JNGLJYJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(j + iGetG107000StartLJ), 7].Text),
                        NDPJGNZQTZJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(j + iGetG107000StartLJ), 8].Text)
                    };
                    fpSpread1.StopCellEditing();
                    model_lst_2.Add(model);
                }
                // The two lists are saved by two separate DeleteAddTran calls under the same BXH,
                // the first list before the second.
                BLLInstance.CreateTS_GL_G107000_1().DeleteAddTran(bsy.BXH, model_lst_1);
                BLLInstance.CreateTS_GL_G107000_2().DeleteAddTran(bsy.BXH, model_lst_2);

                // This extra log entry is written only when a header was obtained; the general
                // entry below is always written after it.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-减免税申报明细表-保存数据");
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("关联关系表-G107000融通资金表-保存操作");
        }
        #endregion

        #region 保存关联劳务表(TS_GL_G108000.xml)
        //保存关联劳务表(TS_GL_G108000.xml)
        private void SaveG108000(FarPoint.Win.Spread.SheetView sheet)
        {
            int intbdh = (int)sheet.Tag;

            string yearstr = TS_SB_Date.YearString;

            // Same header pattern, keyed by BDH 8011.
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8011, yearstr);
            if (bsy == null)
            {
                TS_BB_BSY model = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8011,
                    SSSQ = yearstr,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, intbdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(model);
                bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8011, yearstr);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, intbdh);
                BLLInstance.CreateTS_BB_BSY().Update(bsy);

                List<TS_GL_G108000> model_lst = new List<TS_GL_G108000>();

                // Uses the same 30-row layout (rows 5–34) and the same row indexes without name
                // and content as the financial asset form.
                for (int i = 0; i < 30; i++)
                {
                    TS_GL_G108000 model = new TS_GL_G108000();
                    if (i == 6 || i == 13 || i == 21 || i == 28)
                    {
                        model = new TS_GL_G108000()
                        {
                            LC = i + 1,
                            BXH = bsy.BXH,
                            JYJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(i + 5), 4].Text.Trim()),
                            BL = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(i + 5), 5].Text.Trim())
                        };
                    }
                    else if (i == 14 || i == 29)
                    {
                        model = new TS_GL_G108000()
                        {
                            LC = i + 1,
                            BXH = bsy.BXH,
                            JYJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(i + 5), 4].Text.Trim()),
                            BL = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(i + 5), 5].Text.Trim())
                        };
                    }
                    else
                    {
                        model = new TS_GL_G108000()
                        {
                            LC = i + 1,
                            BXH = bsy.BXH,
                            GLFMC = sheet.Cells[(i + 5), 2].Text.Trim(),
                            GLJYNR = sheet.Cells[(i + 5), 3].Text.Trim(),
                            JYJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(i + 5), 4].Text.Trim()),
                            BL = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(i + 5), 5].Text.Trim())
                        };
                    }
                    model_lst.Add(model);
                }
                fpSpread1.StopCellEditing();

                // All 30 rows are saved in one call under the header's BXH.
                BLLInstance.CreateTS_GL_G108000().DeleteAddTran(bsy.BXH, model_lst);
            }

            // Written even when no header was obtained.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("关联关系表-G108000关联劳务表-保存操作");
        }
        #endregion

        #region 保存权益性投资表(TS_GL_G109000.xml)
        //保存权益性投资表(TS_GL_G109000.xml)
        private void SaveG109000(FarPoint.Win.Spread.SheetView sheet)
        {
            int intbdh = (int)sheet.Tag;

            string yearstr = TS_SB_Date.YearString;

            // Same header pattern, keyed by BDH 8012.
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8012, yearstr);
            if (bsy == null)
            {
                TS_BB_BSY model = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8012,
                    SSSQ = yearstr,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, intbdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(model);
                bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8012, yearstr);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, intbdh);
                BLLInstance.CreateTS_BB_BSY().Update(bsy);

                // This form saves its three sections into three separate lists, all keyed by the
                // same header's BXH.
                List<TS_GL_G109000_1> model_lst_1 = new List<TS_GL_G109000_1>();
                List<TS_GL_G109000_2> model_lst_2 = new List<TS_GL_G109000_2>();
                List<TS_GL_G109000_3> model_lst_3 = new List<TS_GL_G109000_3>();


                //**********股权投资情况**********
                for (int i = 0; i < 13; i++)
                {
                    TS_GL_G109000_1 model = new TS_GL_G109000_1();
                    // Reads 13 equity rows from sheet rows 5–17 (LC 1–13). Columns 2–5 are all
                    // converted to decimals, and no text fields are read.
                    model = new TS_GL_G109000_1()
                    {
                        LC = i + 1,
                        BXH = bsy.BXH,
                        SYZQYJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(i + 5), 2].Text.Trim()),
                        SSZBJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(i + 5), 3].Text.Trim()),
                        ZBGJJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(i + 5), 4].Text.Trim()),
                        PJQYTZJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(i + 5), 5].Text.Trim())
                    };
                    model_lst_1.Add(model);
                }

                //**********关联债券投资情况**********
                TS_GL_G109000_2 model2 = new TS_GL_G109000_2();
                // The bond investment section is a single record: its five amounts come from fixed
                // row 22, columns 0–4, and LC is always 1.
                model2 = new TS_GL_G109000_2()
                {
                    LC = 1,
                    BXH = bsy.BXH,
                    GXHLJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[22, 0].Text.Trim()),
                    JWGNFGD = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[22, 1].Text.Trim()),
                    JWFGNFGD = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[22, 2].Text.Trim()),
                    JNGNFGD = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[22, 3].Text.Trim()),
                    JNFGNFGD = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[22, 4].Text.Trim())
                };
                model_lst_2.Add(model2);

                //**********其他在境外投资方式情况**********
                for (int i = 0; i < 5; i++)
                {
                    TS_GL_G109000_3 model = new TS_GL_G109000_3();
                    // Reads 5 rows from sheet rows 25–29 (LC 1–5). GJ joins the trimmed column-3
                    // text, a space and the gjdm of the country lookup, which is given the
                    // untrimmed text. For example, text "A" with lookup code "B" is stored as "A
                    // B".
                    model = new TS_GL_G109000_3()
                    {
                        LC = i + 1,
                        BXH = bsy.BXH,
                        GDMC = sheet.Cells[(i + 25), 1].Text.Trim(),
                        GDLX = sheet.Cells[(i + 25), 2].Text.Trim(),
                        GJ = sheet.Cells[(i + 25), 3].Text.Trim() + " " + BLLInstance.CreateTS_BB_DM_Country().GetModelMC(sheet.Cells[(i + 25), 3].Text).gjdm,
                        GXHLJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[(i + 25), 4].Text.Trim())
                    };
                    model_lst_3.Add(model);
                }
                // Ends any active cell edit on the spread control before the three sections are
                // written.
                fpSpread1.StopCellEditing();

                // The three sections are saved in order by separate calls, each passing the same
                // BXH.
                BLLInstance.CreateTS_GL_G109000_1().DeleteAddTran(bsy.BXH, model_lst_1);
                BLLInstance.CreateTS_GL_G109000_2().DeleteAddTran(bsy.BXH, model_lst_2);
                BLLInstance.CreateTS_GL_G109000_3().DeleteAddTran(bsy.BXH, model_lst_3);

            }

            // Written whether or not a header was obtained.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("关联关系表-G109000权益性投资表-保存操作");
        }
        #endregion
    }
}
