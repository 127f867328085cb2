/*
 * Saves two annual related-party report sheets from a FarPoint spreadsheet into storage, one
 * method per sheet. SaveG000000 and SaveG100000 share the same flow. Each first finds or creates
 * the OD_BB_BSY header record for the current taxpayer (NSRSBH), a fixed BDH value and
 * OD_SB_Date.YearString, and refreshes its SFGSJY field. It then reads fixed and computed cell
 * positions into lists of row models keyed by that header's BXH, and hands each list to its
 * business object's DeleteAddTran. Both methods write an operation-log entry whether or not a
 * header record was found.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;


using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_GL : IFormState, IOD_SB_DeclareState
    {
        #region 关联关系表-G000000报告企业信息表-保存操作

        /// <summary>
        /// 关联关系表-G000000报告企业信息表-保存操作
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveG000000(SheetView sheet)
        {             
            // The sheet's Tag must hold a boxed int identifying the sheet's XML file in
            // pubXMLFileLst; any other Tag value makes this cast throw before anything is saved.
            int xmlfileid = (int)sheet.Tag;

            // The three section start rows are used as offsets: each section's data rows begin two
            // rows below its start row, and the next section's start bounds the row count of the
            // one before it.
            int rowStartLJ = GetG000000_200rowStartLJ();
            int rowStart300LJ = GetG000000_300rowStartLJ();
            int rowStart400LJ = GetG000000_400rowStartLJ();
            string year = OD_SB_Date.YearString;
            // Looks up the header record by taxpayer code, BDH 8002 and year; the same three
            // values are used again below to read the record back after creating it.
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 8002, year);
            // No header exists yet for this year, so one is created with empty QSSJ/JZSJ, the
            // current time as LRSJ, and the formula setting of this sheet's XML file as SFGSJY.
            if (model == null)
            {
                Model.OD_BB_BSY newmodel = new Model.OD_BB_BSY();
                newmodel.NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH;
                newmodel.BDH = 8002;
                newmodel.SSSQ = year;
                newmodel.LRSJ = System.DateTime.Now;
                newmodel.QSSJ = string.Empty;
                newmodel.JZSJ = string.Empty;
                newmodel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xmlfileid);
                BLLInstance.CreateOD_BB_BSY().Add(newmodel);
                // Reads the record back instead of using newmodel, because newmodel's BXH is never
                // set here and every row model below is keyed by model.BXH.
                model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 8002, year);
            }
            // If the header still cannot be found, the whole sheet save is skipped, but the log
            // entry after this block is still written.
            if (model != null)
            {
                // LC stays 0 throughout, so the single part-one record always gets LC 1.
                int LC = 0;
                // SFGSJY is set again here so that an existing header, not only a newly created
                // one, is updated with the current formula setting.
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xmlfileid);
                BLLInstance.CreateOD_BB_BSY().Update(model);
                // One list per report section; each list is later passed whole to its own
                // DeleteAddTran call together with the header's BXH.
                List<OD_GL_G000000_1> modelList1 = new List<OD_GL_G000000_1>();

                List<OD_GL_G000000_2> modelList2 = new List<OD_GL_G000000_2>();

                List<OD_GL_G000000_3> modelList3 = new List<OD_GL_G000000_3>();

                List<OD_GL_G000000_4> modelList4 = new List<OD_GL_G000000_4>();
                // Part one is a single record filled from fixed cell addresses; the sections of
                // parts two and three are located with the row starts read above.
                OD_GL_G000000_1 model1 = new OD_GL_G000000_1();
                // Pattern used for each integer choice cell below: a null value, the value "-1",
                // or a value that is not a boxed int (the cast throws and the catch handles it)
                // all store -1; otherwise the boxed int is stored as is.
                if (sheet.Cells[2, 0].Value != null)
                {
                    try
                    {
                        // The value is compared as text first, so a cell holding the string "-1"
                        // gives -1 without reaching the cast.
                        if (sheet.Cells[2, 0].Value.ToString() != "-1")
                        {
                            model1.SBLX = (int)sheet.Cells[2, 0].Value;
                        }
                        else
                        {
                            model1.SBLX = -1;
                        }
                    }
                    catch
                    {
                        model1.SBLX = -1;
                    }
                }
                else
                {
                    model1.SBLX = -1;
                }
                // Same null/-1/cast fallback as SBLX, applied to cell (9,1).
                if (sheet.Cells[9, 1].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[9, 1].Value.ToString() != "-1")
                        {
                            model1.DLFR112 = (int)sheet.Cells[9, 1].Value;
                        }
                        else
                        {
                            model1.DLFR112 = -1;
                        }
                    }
                    catch
                    {
                        model1.DLFR112 = -1;
                    }
                }
                else
                {
                    model1.DLFR112 = -1;
                }
                if (sheet.Cells[9, 8].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[9, 8].Value.ToString() != "-1")
                        {
                            model1.DLHS114 = (int)sheet.Cells[9, 8].Value;
                        }
                        else
                        {
                            model1.DLHS114 = -1;
                        }
                    }
                    catch
                    {
                        model1.DLHS114 = -1;
                    }
                }
                else
                {
                    model1.DLHS114 = -1;
                }
                if (sheet.Cells[18, 1].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[18, 1].Value.ToString() != "-1")
                        {
                            model1.SSGS116 = (int)sheet.Cells[18, 1].Value;
                        }
                        else
                        {
                            model1.SSGS116 = -1;
                        }
                    }
                    catch
                    {
                        model1.SSGS116 = -1;
                    }
                }
                else
                {
                    model1.SSGS116 = -1;
                }
                // Cell (19,2) feeds QYJTZZKGQY120; its matching name and country cells are read
                // further down, at (19,5) and (20,2).
                if (sheet.Cells[19, 2].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[19, 2].Value.ToString() != "-1")
                        {
                            model1.QYJTZZKGQY120 = (int)sheet.Cells[19, 2].Value;
                        }
                        else
                        {
                            model1.QYJTZZKGQY120 = -1;
                        }
                    }
                    catch
                    {
                        model1.QYJTZZKGQY120 = -1;
                    }
                }
                else
                {
                    model1.QYJTZZKGQY120 = -1;
                }
                if (sheet.Cells[20, 7].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[20, 7].Value.ToString() != "-1")
                        {
                            model1.BZDWGBBGDBSQY123 = (int)sheet.Cells[20, 7].Value;
                        }
                        else
                        {
                            model1.BZDWGBBGDBSQY123 = -1;
                        }
                    }
                    catch
                    {
                        model1.BZDWGBBGDBSQY123 = -1;
                    }
                }
                else
                {
                    model1.BZDWGBBGDBSQY123 = -1;
                }
                // Row 21 holds three separate choice cells, at columns 5, 7 and 1, which are read
                // in that order into three fields.
                if (sheet.Cells[21, 5].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[21, 5].Value.ToString() != "-1")
                        {
                            model1.ZXYYDJAP125 = (int)sheet.Cells[21, 5].Value;
                        }
                        else
                        {
                            model1.ZXYYDJAP125 = -1;
                        }
                    }
                    catch
                    {
                        model1.ZXYYDJAP125 = -1;
                    }
                }
                else
                {
                    model1.ZXYYDJAP125 = -1;
                }         
                if (sheet.Cells[21, 7].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[21, 7].Value.ToString() != "-1")
                        {
                            model1.QDHZZXCBFTXY126 = (int)sheet.Cells[21, 7].Value;
                        }
                        else
                        {
                            model1.QDHZZXCBFTXY126 = -1;
                        }
                    }
                    catch
                    {
                        model1.QDHZZXCBFTXY126 = -1;
                    }
                }
                else
                {
                    model1.QDHZZXCBFTXY126 = -1;
                }
                if (sheet.Cells[21, 1].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[21, 1].Value.ToString() != "-1")
                        {
                            model1.BNDZBTQZL124 = (int)sheet.Cells[21, 1].Value;
                        }
                        else
                        {
                            model1.BNDZBTQZL124 = -1;
                        }
                    }
                    catch
                    {
                        model1.BNDZBTQZL124 = -1;
                    }
                }
                else
                {
                    model1.BNDZBTQZL124 = -1;
                }
                // Eight cells, in rows 10 to 17, are joined into one comma-separated string with
                // exactly one entry per cell, so entry positions stay fixed even when cells are
                // empty.
                string SYDKJZZ115 = "";
                if (sheet.Cells[10, 2].Value != null)
                {
                    try
                    {
                        // Unlike the int fields above, the test here parses the text, so a cell
                        // value of any type whose text is an integer passes. The raw value's text
                        // is what gets appended, not the parsed number.
                        if (int.Parse(sheet.Cells[10, 2].Value.ToString()) != -1)
                        {
                            SYDKJZZ115 += ("," + sheet.Cells[10, 2].Value);
                        }
                        else
                        {
                            SYDKJZZ115 += ",-1";
                        }
                    }
                    catch
                    {
                        SYDKJZZ115 += ",-1";
                    }
                }
                else
                {
                    // A null cell still takes up its place in the list as -1; for example, cells
                    // 1, null, 2, then five empty cells build ",1,-1,2,-1,-1,-1,-1,-1".
                    SYDKJZZ115 += ",-1";
                }
                if (sheet.Cells[11, 1].Value != null)
                {
                    try
                    {
                        if (int.Parse(sheet.Cells[11, 1].Value.ToString()) != -1)
                        {
                            SYDKJZZ115 += ("," + sheet.Cells[11, 1].Value);
                        }
                        else
                        {
                            SYDKJZZ115 += ",-1";
                        }
                    }
                    catch
                    {
                        SYDKJZZ115 += ",-1";
                    }
                }
                else
                {
                    SYDKJZZ115 += ",-1";
                }
                if (sheet.Cells[12, 1].Value != null)
                {
                    try
                    {
                        if (int.Parse(sheet.Cells[12, 1].Value.ToString()) != -1)
                        {
                            SYDKJZZ115 += ("," + sheet.Cells[12, 1].Value);
                        }
                        else
                        {
                            SYDKJZZ115 += ",-1";
                        }
                    }
                    catch
                    {
                        SYDKJZZ115 += ",-1";
                    }
                }
                else
                {
                    SYDKJZZ115 += ",-1";
                }
                if (sheet.Cells[13, 2].Value != null)
                {
                    try
                    {
                        if (int.Parse(sheet.Cells[13, 2].Value.ToString()) != -1)
                        {
                            SYDKJZZ115 += ("," + sheet.Cells[13, 2].Value);
                        }
                        else
                        {
                            SYDKJZZ115 += ",-1";
                        }
                    }
                    catch
                    {
                        SYDKJZZ115 += ",-1";
                    }
                }
                else
                {
                    SYDKJZZ115 += ",-1";
                }
                if (sheet.Cells[14, 1].Value != null)
                {
                    try
                    {
                        if (int.Parse(sheet.Cells[14, 1].Value.ToString()) != -1)
                        {
                            SYDKJZZ115 += ("," + sheet.Cells[14, 1].Value);
                        }
                        else
                        {
                            SYDKJZZ115 += ",-1";
                        }
                    }
                    catch
                    {
                        SYDKJZZ115 += ",-1";
                    }
                }
                else
                {
                    SYDKJZZ115 += ",-1";
                }
                if (sheet.Cells[15, 1].Value != null)
                {
                    try
                    {
                        if (int.Parse(sheet.Cells[15, 1].Value.ToString()) != -1)
                        {
                            SYDKJZZ115 += ("," + sheet.Cells[15, 1].Value);
                        }
                        else
                        {
                            SYDKJZZ115 += ",-1";
                        }
                    }
                    catch
                    {
                        SYDKJZZ115 += ",-1";
                    }
                }
                else
                {
                    SYDKJZZ115 += ",-1";
                }
                if (sheet.Cells[16, 1].Value != null)
                {
                    try
                    {
                        if (int.Parse(sheet.Cells[16, 1].Value.ToString()) != -1)
                        {
                            SYDKJZZ115 += ("," + sheet.Cells[16, 1].Value);
                        }
                        else
                        {
                            SYDKJZZ115 += ",-1";
                        }
                    }
                    catch
                    {
                        SYDKJZZ115 += ",-1";
                    }
                }
                else
                {
                    SYDKJZZ115 += ",-1";
                }
                if (sheet.Cells[17, 1].Value != null)
                {
                    try
                    {
                        if (int.Parse(sheet.Cells[17, 1].Value.ToString()) != -1)
                        {
                            SYDKJZZ115 += ("," + sheet.Cells[17, 1].Value);
                        }
                        else
                        {
                            SYDKJZZ115 += ",-1";
                        }
                    }
                    catch
                    {
                        SYDKJZZ115 += ",-1";
                    }
                }
                else
                {
                    SYDKJZZ115 += ",-1";
                }
                // Removes the leading comma that the first append always adds, turning
                // ",1,-1,2,..." into "1,-1,2,...".
                string Value = SYDKJZZ115.Trim(',');



                #region 报表第一部分
             
                model1.LC = LC + 1;
                // Links the part-one record to the header found or created above; every row model
                // in this method carries the same BXH.
                model1.BXH = model.BXH;
                // Text fields are taken from each cell's displayed Text, trimmed, so they hold
                // what the sheet shows rather than the underlying Value.
                model1.NSRMC101 = sheet.Cells[4, 1].Text.Trim();
                model1.NSRSBH102 = sheet.Cells[5, 1].Text.Trim();

                #region 11.27修改 “ZCDZ103GJ JYDZ104GJ QYJTZZKGQYSZGJ122” 等与国籍代码有关的字段读取
                // Country fields store the cell text, a space, and the gjdm of the country model
                // that OD_BB_DM_Country's GetModelMC returns for that text. The untrimmed text is
                // used for the lookup and the trimmed text is stored.
                model1.ZCDZ103GJ = sheet.Cells[4, 4].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sheet.Cells[4, 4].Text).gjdm;
                model1.ZCDZ103SF = sheet.Cells[4, 6].Text.Trim();
                model1.ZCDZ103DJS = sheet.Cells[4, 8].Text.Trim();

                model1.JYDZ104GJ = sheet.Cells[5, 4].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sheet.Cells[5, 4].Text).gjdm;
                model1.JYDZ104SF = sheet.Cells[5, 6].Text.Trim();
                model1.JYDZ104DJS = sheet.Cells[5, 8].Text.Trim();
                model1.JYFW105 = sheet.Cells[6, 1].Text.Trim();
                model1.ZGGSJG106 = sheet.Cells[7, 1].Text.Trim();
                model1.ZGDSJG107 = sheet.Cells[8, 1].Text.Trim();
                // Currency fields follow the same pattern as the country fields, joining the cell
                // text with the HBSZ_DM of the model that OD_BB_DM_HBDM returns for it.
                model1.ZCZB108BZ = sheet.Cells[7, 4].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_HBDM().GetModelMC(sheet.Cells[7, 4].Text).HBSZ_DM;
                // Amounts are converted from the cell's display text by
                // OD_DataConvert.GetDecimalFromCellText, not read from the cell Value.
                model1.ZCZB108JE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[7, 6].Text.Trim());
                model1.TZZE109BZ = sheet.Cells[8, 4].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_HBDM().GetModelMC(sheet.Cells[8, 4].Text).HBSZ_DM;
                model1.TZZE109JE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[8, 6].Text.Trim());
                model1.DJZCLX110 = sheet.Cells[7, 8].Text.Trim();
                model1.SSHY111 = sheet.Cells[8, 8].Text.Trim();
                model1.FDDBR113 = sheet.Cells[9, 3].Text.Trim();
                
				// Stores the comma-joined eight-entry string built above from rows 10 to 17.
				model1.SYDKJZZ115 = Value;
                model1.SSGPDM117 = sheet.Cells[18, 3].Text.Trim();
                model1.SSJYS118 = sheet.Cells[18, 6].Text.Trim();
                model1.JZBWB119 = sheet.Cells[18, 8].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_HBDM().GetModelMC(sheet.Cells[18, 8].Text).HBSZ_DM;
                model1.QYJTZZKGQYMC121 = sheet.Cells[19, 5].Text.Trim();
                model1.QYJTZZKGQYSZGJ122 = sheet.Cells[20, 2].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sheet.Cells[20, 2].Text).gjdm;

                #endregion
                // Part one always adds exactly one record, so its DeleteAddTran list has one
                // element.
                modelList1.Add(model1);
                #endregion

                #region 报表第二部分

                // Data rows run from two rows below the part-two start up to the row before the
                // part-three start. For example, starts 24 and 30 give 4 rows, 26 to 29. A gap
                // below 2 gives a negative bound, and the loop then adds no rows.
                for (int i = 0; i < rowStart300LJ - rowStartLJ - 2; i++)
                {
                    Model.OD_GL_G000000_2 model2 = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_2();

                    // LC numbers the rows from 1 in sheet order; columns 3 to 5 of each row are
                    // not read.
                    model2 = new Model.OD_GL_G000000_2
                        {
                            LC = i + 1,
                            BXH = model.BXH,
                            BMMC201 = sheet.Cells[rowStartLJ + 2 + i, 1].Text.Trim(),
                            BMLXDZJYWFW202 = sheet.Cells[rowStartLJ + 2 + i, 2].Text.Trim(),
                            YGSL203 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[rowStartLJ + 2 + i, 6].Text.Trim()),
                            SYJBMMC204 = sheet.Cells[rowStartLJ + 2 + i, 7].Text.Trim(),

                        };
                    modelList2.Add(model2);
                }
                #endregion

                #region 报表第三部分

                // Same bounds rule as part two, using the part-four start as the end; for example,
                // starts 30 and 37 read rows 32 to 36.
                for (int i = 0; i < rowStart400LJ - rowStart300LJ - 2; i++)
                {
                    Model.OD_GL_G000000_3 model3 = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_3();

                    // Nationality uses the country text-plus-code form, and the two date columns
                    // are converted from display text by OD_DataConvert.GetDatetimeFromCellText.
                    model3 = new Model.OD_GL_G000000_3
                        {
                            LC = i + 1,
                            BXH = model.BXH,
                            ZWMC301 = sheet.Cells[rowStart300LJ + 2 + i, 1].Text.Trim(),
                            XM302 = sheet.Cells[rowStart300LJ + 2 + i, 2].Text.Trim(),
                            GJ303 = sheet.Cells[rowStart300LJ + 2 + i, 3].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sheet.Cells[rowStart300LJ + 2 + i, 3].Text).gjdm,
                            SFZJMC304 = sheet.Cells[rowStart300LJ + 2 + i, 4].Text.Trim(),
                            SFZJHM305 = sheet.Cells[rowStart300LJ + 2 + i, 5].Text.Trim(),
                            RZQSRQ306 = OD_DataConvert.GetDatetimeFromCellText(sheet.Cells[rowStart300LJ + 2 + i, 6].Text.Trim()),
                            RZJZRQ307 = OD_DataConvert.GetDatetimeFromCellText(sheet.Cells[rowStart300LJ + 2 + i, 7].Text.Trim()),
                            WRFMC308 = sheet.Cells[rowStart300LJ + 2 + i, 8].Text.Trim(),
                        };
                    modelList3.Add(model3);
                }
                #endregion

                #region 报表第四部分

                // Part four always reads exactly five rows below its start, whatever the sheet's
                // row count, so it always stores five records even when rows are blank.
                for (int i = 0; i < 5; i++)
                {
                    Model.OD_GL_G000000_4 model4 = new Pelbevio.eTax.OnlineDeclare.Model.OD_GL_G000000_4();

                    // Each record mixes plain text, country text-plus-code, a converted date and a
                    // converted decimal taken from columns 1 to 8 of the row.
                    model4 = new Model.OD_GL_G000000_4
                        {
                            LC = i + 1,
                            BXH = model.BXH,
                            GDMC401 = sheet.Cells[rowStart400LJ + 2 + i, 1].Text.Trim(),
                            GDLX402 = sheet.Cells[rowStart400LJ + 2 + i, 2].Text.Trim(),
                            GJ403 = sheet.Cells[rowStart400LJ + 2 + i, 3].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sheet.Cells[rowStart400LJ + 2 + i, 3].Text).gjdm,
                            DJZCLX404 = sheet.Cells[rowStart400LJ + 2 + i, 4].Text.Trim(),
                            ZJZL405 = sheet.Cells[rowStart400LJ + 2 + i, 5].Text.Trim(),
                            NSRSBHHSFZH406 = sheet.Cells[rowStart400LJ + 2 + i, 6].Text.Trim(),
                            CGQSRQ407 = OD_DataConvert.GetDatetimeFromCellText(sheet.Cells[rowStart400LJ + 2 + i, 7].Text.Trim()),
                            CGBL408 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[rowStart400LJ + 2 + i, 8].Text.Trim()),
                        };
                    modelList4.Add(model4);
                }
                #endregion
                // Ends any cell edit in progress on fpSpread1; this happens after all cells above
                // have been read and before anything is written.
                fpSpread1.StopCellEditing();

                // The four lists are written by four separate calls in part order, each keyed by
                // the same BXH; a failure in a later call does not undo the earlier calls.
                BLLInstance.CreateOD_GL_G000000_1().DeleteAddTran(model.BXH, modelList1);

                BLLInstance.CreateOD_GL_G000000_2().DeleteAddTran(model.BXH, modelList2);

                BLLInstance.CreateOD_GL_G000000_3().DeleteAddTran(model.BXH, modelList3);

                BLLInstance.CreateOD_GL_G000000_4().DeleteAddTran(model.BXH, modelList4);


            }

            // The log entry is written after the if block, so it is recorded even when no header
            // record could be found or created.
            Pelbevio.eTax.Common.Public.PublicInfo oPublicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();

            oPublicInfo.AddOprLog("关联关系表-G000000报告企业信息表-保存操作");

        }
        #endregion
        /// <summary>
        /// 关联关系表-G100000中华人民共和国企业年度关联业务往来汇总表-保存操作
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveG100000(SheetView sheet)
        {
            // As in SaveG000000, the Tag must be a boxed int. This sheet uses BDH 8003 with the
            // same taxpayer and year lookup.
            int xmlfileid = (int)sheet.Tag;
            string year = OD_SB_Date.YearString;
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 8003, year);
            // Creates the header with the same defaults as SaveG000000, then reads it back below
            // so that model.BXH is available for the row models.
            if (model == null)
            {
                Model.OD_BB_BSY newmodel = new Model.OD_BB_BSY();
                newmodel.NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH;
                newmodel.BDH = 8003;
                newmodel.SSSQ = year;
                newmodel.LRSJ = System.DateTime.Now;
                newmodel.QSSJ = string.Empty;
                newmodel.JZSJ = string.Empty;
                newmodel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xmlfileid);
                BLLInstance.CreateOD_BB_BSY().Add(newmodel);
                model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 8003, year);
            }
            // Without a header record, none of the four lists is built or saved, but the log line
            // is still written.
            if (model != null)
            {
                // LC is never changed here, so the single records in lists two and four both get
                // LC 1.
                int LC = 0;
                // Updates the formula setting on the header every time, whether it was just
                // created or already existed.
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xmlfileid);
                BLLInstance.CreateOD_BB_BSY().Update(model);
                #region 保存报表中的所有数据

                List<OD_GL_G100000_1> modelList1 = new List<OD_GL_G100000_1>();
                List<OD_GL_G100000_2> modelList2 = new List<OD_GL_G100000_2>();
                List<OD_GL_G100000_3> modelList3 = new List<OD_GL_G100000_3>();
                List<OD_GL_G100000_4> modelList4 = new List<OD_GL_G100000_4>();

                #region 表格Ⅰ-年度关联业务往来汇总表-交易
                // c is declared outside the loop because the same counter is reset and reused for
                // table II below.
                int c = 0;
                OD_GL_G100000_1 model1;
                for (; c < 15; c++)
                {
                    model1 = new OD_GL_G100000_1();
                    // Columns 2 to 5 hold four amounts per row, each parsed from display text;
                    // columns 0 and 1 are not read.
                    model1 = new OD_GL_G100000_1
                       {
                           LC = c + 1,
                           BXH = model.BXH,
                           JWGLJYJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[c + 5, 2].Text.Trim()),
                           JNGLJYJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[c + 5, 3].Text.Trim()),
                           GLJYHJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[c + 5, 4].Text.Trim()),
                           JYZJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[c + 5, 5].Text.Trim())
                       };
                    modelList1.Add(model1);
                }
                #endregion

                #region 表格第一行
                // The single first-line record is read from fixed cells in row 22, at columns 0, 3
                // and 5.
                OD_GL_G100000_2 model2 = new OD_GL_G100000_2();
                model2 = new OD_GL_G100000_2
                         {
                             LC = LC + 1,
                             BXH = model.BXH,
                             NDPJGLZQTZJE201 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[22, 0].Text.Trim()),
                             NDPJQYTZJE202 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[22, 3].Text.Trim()),
                             ZZBL203 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[22, 5].Text.Trim()),
                         };
                modelList2.Add(model2);
                #endregion

                #region 表格Ⅱ
                // Table II begins two rows below this start row and ends one row above the sheet's
                // last row, which belongs to the third-line record.
                int rowtart500 = GetG100000rowStartLJ();
              
                c = 0;
                OD_GL_G100000_3 model3;
                // The count is RowCount minus the start minus 3. For example, with RowCount 40 and
                // start 30 this gives 7 rows, 32 to 38, leaving row 39 for the last record.
                for (; c < (sheet.RowCount - rowtart500) - 3; c++)
                {
                    model3 = new OD_GL_G100000_3();
                    model3.LC = c + 1;
                    model3.BXH = model.BXH;
                    // Columns 2 to 4 are amounts taken from display text; column 1 is not read.
                    model3.BNDSJFTCBJE302 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[rowtart500 + 2 + c, 2].Text.Trim());
                    model3.BNDJRZFJE303 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[rowtart500 + 2 + c, 3].Text.Trim());
                    model3.BNDTCBCJE304 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[rowtart500 + 2 + c, 4].Text.Trim());
                    // Column 0 is an integer choice read with the same null, "-1" and failed-cast
                    // fallback to -1 used in SaveG000000.
                    if (sheet.Cells[rowtart500 + 2 + c, 0].Value != null)
                    {
                        try
                        {
                            if (sheet.Cells[rowtart500 + 2 + c, 0].Value.ToString() != "-1")
                            {
                                model3.QDHZZXCBFTXY301 = (int)sheet.Cells[rowtart500 + 2 + c, 0].Value;
                            }
                            else
                            {
                                model3.QDHZZXCBFTXY301 = -1;
                            }
                        }
                        catch
                        {
                            model3.QDHZZXCBFTXY301 = -1;
                        }
                    }
                    else
                    {
                        model3.QDHZZXCBFTXY301 = -1;
                    }
                    modelList3.Add(model3);

                }
                #endregion

                #region 表格第三行
                // The third-line record always comes from column 2 of the sheet's last row, so
                // that row must stay last if rows are added to table II.
                OD_GL_G100000_4 model4 = new OD_GL_G100000_4();
                model4.LC = LC + 1;
                model4.BXH = model.BXH;
                // Same fallback: a null, "-1" or non-int value in the last row's column 2 stores
                // -1.
                if (sheet.Cells[sheet.RowCount - 1, 2].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[sheet.RowCount - 1, 2].Value.ToString() != "-1")
                        {
                            model4.BNDZBTQZL400 = (int)sheet.Cells[sheet.RowCount - 1, 2].Value;
                        }
                        else
                        {
                            model4.BNDZBTQZL400 = -1;
                        }
                    }
                    catch
                    {
                        model4.BNDZBTQZL400 = -1;
                    }
                }
                else
                {
                    model4.BNDZBTQZL400 = -1;
                }       
               
                modelList4.Add(model4);

                #endregion
                #endregion
                // Ends any in-progress cell edit after the reads and before the four writes.
                fpSpread1.StopCellEditing();
                //将修改后的数据保存到数据库中
                BLLInstance.CreateOD_GL_G100000_1().DeleteAddTran(model.BXH, modelList1);
                // The lists are saved in table order by independent calls, each keyed by the
                // header's BXH. Lists two and four each hold exactly one record.
                BLLInstance.CreateOD_GL_G100000_2().DeleteAddTran(model.BXH, modelList2);
                BLLInstance.CreateOD_GL_G100000_3().DeleteAddTran(model.BXH, modelList3);
                BLLInstance.CreateOD_GL_G100000_4().DeleteAddTran(model.BXH, modelList4);


            }
            // The log entry is written outside the header check, so it is recorded even when
            // nothing was saved.
            Pelbevio.eTax.Common.Public.PublicInfo oPublicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();

            oPublicInfo.AddOprLog("关联关系表-G100000中华人民共和国企业年度关联业务往来汇总表-保存操作");
        }
    }
}
