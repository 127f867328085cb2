/*
 * Saves several sheets of the enterprise income tax declaration from spreadsheet views into the
 * database, one method per sheet. Each method first finds the header record for the taxpayer, a
 * fixed report number and the current year string. If that record is missing, it inserts it and
 * reads it back. It then refreshes the record's SFGSJY from pubXMLFileLst for the sheet index held
 * in sv.Tag, builds detail models from fixed cell positions and hands them to DeleteAddTran keyed
 * by the header's BXH. Finally it writes an operation log entry. The methods share fpSpread1,
 * pubXMLFileLst and the static company and date settings, and they are independent of each other,
 * so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Xml.XPath;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using FarPoint.Win.Spread;
using FarPoint.Win;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 中华人民共和国企业所得税年度纳税申报表(A类,2008年版)
    /// </summary>
    public partial class frmOD_SD_A_N : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 基础属性······
        /// <summary>
        /// Spread control on which every save method calls StopCellEditing after reading cells and
        /// before the detail rows are handed to the business layer.
        /// </summary>
        public FpSpread fpSpread1 = new FpSpread();
        /// <summary>
        /// Passed with a sheet index to FpSOperater.Get_FormulaEn to produce each header's SFGSJY
        /// value; it starts empty and nothing in these methods adds to it.
        /// </summary>
        IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
        #endregion
        #region OD_SD_A_N_YFXMQKGJB 6-1
        /// <summary>
        /// 研发项目可加计扣除研究开发费用情况归集表
        /// </summary>
        /// <param name="sv"></param>
        void SaveSD_A_N_YFXMQKGJB(FarPoint.Win.Spread.SheetView sv)
        {
            // Unboxing cast, so Tag must hold a boxed int: a null Tag or a value of another type
            // throws here, before anything is read or written.
            int sheetindex = (int)sv.Tag;

            string nd = OD_SB_Date.YearString;
            // The header is keyed by taxpayer id, report number 40000001 and the year string, so
            // each taxpayer has one header per report per year.
            OD_BB_BSY odbsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000001, nd);

            // First save for this report and year: the header is created with empty QSSJ and JZSJ
            // and the current time as LRSJ.
            if (odbsy == null)
            {
                odbsy = new OD_BB_BSY();

                odbsy.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                odbsy.BDH = 40000001;
                odbsy.SSSQ = nd;
                odbsy.LRSJ = DateTime.Now;
                odbsy.QSSJ = string.Empty;
                odbsy.JZSJ = string.Empty;
                odbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetindex);

                BLLInstance.CreateOD_BB_BSY().Add(odbsy);

                // The new object never sets BXH, so the stored row is read back to get the BXH
                // that the detail rows below are keyed on.
                odbsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000001, nd);
            }
            // If the read-back still yields null, no detail rows are saved and no log entry is
            // written.
            if (odbsy != null)
            {
                // SFGSJY is recomputed and updated on every save, including right after an insert,
                // so an existing header always gets the current value.
                odbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetindex);

                BLLInstance.CreateOD_BB_BSY().Update(odbsy);

                List<OD_SD_A_N_YFXMQKGJB> list = new List<OD_SD_A_N_YFXMQKGJB>();

                // Only rows strictly between these two start rows get their item name read from
                // column 1; every other row leaves XM unset.
                int rowstart = this.GetYFXGQKGJB6rowStart();

                int rowend = this.GetYFXGQKGJB7rowStart();

                // Reads every row from row 4 to the last row of the sheet, and LC numbers them
                // from 1, so row 4 gets LC 1 and row 10 gets LC 7; column 2 is never read.
                for (int i = 4; i < sv.RowCount;i++ )
                {
                    OD_SD_A_N_YFXMQKGJB xmgjbmodel = new OD_SD_A_N_YFXMQKGJB();

                    xmgjbmodel.BXH = odbsy.BXH;
                    xmgjbmodel.LC = i - 3;
                    xmgjbmodel.XH = sv.Cells[i, 0].Text;
                    if (i > rowstart && i < rowend)
                    {
                        xmgjbmodel.XM = sv.Cells[i, 1].Text;
                    }
                    // The cell text is converted to decimal by OD_DataConvert rather than parsed
                    // here, so blank or non-numeric text is handled by that helper.
                    xmgjbmodel.FSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i,3].Text); 


                    fpSpread1.StopCellEditing();
                    
                    list.Add(xmgjbmodel);
                }
                // The list holds every row of the sheet, not only edited ones, because it is
                // passed whole with the header key on each save.
                BLLInstance.CreateOD_SD_A_N_YFXMQKGJB().DeleteAddTran(odbsy.BXH,list);
                new PublicInfo().AddOprLog("企业所得税A年报-OD_SD_A_N_YFXMQKGJB-研发项目可加计扣除研究开发费用情况归集表");
            }

        }
        #endregion
        #region OD_SD_A_N_SKWGQYXXBGB 13-1
        /// <summary>
        /// 受控外国企业信息报告表
        /// </summary>
        /// <param name="sv"></param>
        /// <exception cref="Exception">保存失败</exception>
        void SaveSD_A_N_SKWGQYXXBGB(FarPoint.Win.Spread.SheetView sv)
        {
            // Same unboxing rule as the other save methods: sv.Tag must be a boxed int.
            int sheetindex = (int)sv.Tag;

            string nd = OD_SB_Date.YearString;
            // Same header lookup pattern, with report number 40000002.
            OD_BB_BSY odbsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000002, nd);

            if (odbsy == null)
            {
                odbsy = new OD_BB_BSY();

                odbsy.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                odbsy.BDH = 40000002;
                odbsy.SSSQ = nd;
                odbsy.LRSJ = DateTime.Now;
                odbsy.QSSJ = string.Empty;
                odbsy.JZSJ = string.Empty;
                odbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetindex);

                BLLInstance.CreateOD_BB_BSY().Add(odbsy);

                odbsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000002, nd);
            }
            if (odbsy != null)
            {
                odbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetindex);

                BLLInstance.CreateOD_BB_BSY().Update(odbsy);

                // lc stays 0 throughout, so the single part-one row is saved with LC 1 and the
                // single part-three row with LC 3.
                int lc = 0;//序列

                List<OD_SD_A_N_SKWGQYXXBGB_1> list1 = new List<OD_SD_A_N_SKWGQYXXBGB_1>();
                // Start rows of the shareholder section (4), the condition section (5) and the
                // profit section (6); all cells in those sections are addressed relative to them.
                int rowstart4 = this.GetSKWGQYXXBGB4rowStart();
                int rowstart5 = this.GetSKWGQYXXBGB5rowStart();
                int rowstart6 = this.GetSKWGQYXXBGB6rowStart();

                //OD_SD_A_N_SKWGQYXXBGB_1
                OD_SD_A_N_SKWGQYXXBGB_1 sd1 = new OD_SD_A_N_SKWGQYXXBGB_1();
                sd1.BXH = odbsy.BXH;
                sd1.LC = lc + 1;
                // Part one reads fixed cells in rows 4 to 11, with captions in between, so the
                // labels sit in column 2 and column 8 of each row.
                sd1.BGRQYMC = sv.Cells[4, 2].Text.Trim();
                sd1.BGRNSRSBH = sv.Cells[4, 8].Text.Trim();
                sd1.SKWGQYQYMC = sv.Cells[6, 2].Text.Trim();
                sd1.SKWGQYNSRSBH = sv.Cells[6, 8].Text.Trim();
                sd1.ZCDZ = sv.Cells[7, 2].Text.Trim();
                sd1.FDDBR = sv.Cells[7, 8].Text.Trim();
                sd1.CLSJ = OD_DataConvert.GetDatetimeFromCellText(sv.Cells[8, 2].Text.Trim());
                // The period start and end are stored as the string form of the converted date,
                // not as a DateTime field.
                sd1.NSNDQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[8, 8].Text.Trim()).ToString();
                sd1.NSNDZ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[8, 10].Text.Trim()).ToString();
                // Stores the currency text and the code looked up by that text, joined with "|";
                // the lookup result is dereferenced directly, so it must return a model for any
                // text present in the cell.
                sd1.JZBWHB = sv.Cells[9, 2].Text.Trim() + "|" + BLLInstance.CreateOD_BB_DM_HBDM().GetModelMC(sv.Cells[9, 2].Text).HBSZ_DM;
                sd1.ZHRMBHLXY = sv.Cells[9, 8].Text.Trim();
                sd1.ZYYWFW = sv.Cells[10, 2].Text.Trim();

                // The cell Value is an object, so -1 is stored whenever it is null, equals "-1",
                // or is not a boxed int (a boxed double or string makes the cast throw, and the
                // catch maps that to -1).
                if (sv.Cells[11, 3].Value != null)
                {
                    try 
                    {
                        if (sv.Cells[11, 3].Value.ToString() != "-1")
                        {
                            sd1.SKWGQYGCTJ = (int)sv.Cells[11, 3].Value;
                        }
                        else
                        {
                            sd1.SKWGQYGCTJ = -1;
                        }
                    }
                    catch 
                    {
                        sd1.SKWGQYGCTJ = -1;
                    }
                        
                }
                else
                {
                    sd1.SKWGQYGCTJ = -1;
                }

                list1.Add(sd1);

                //OD_SD_A_N_SKWGQYXXBGB_2
                List<OD_SD_A_N_SKWGQYXXBGB_2> list2 = new List<OD_SD_A_N_SKWGQYXXBGB_2>();

                // The number of shareholder rows is the gap between the two section starts minus 2
                // header rows. For example, rowstart4 = 10 and rowstart5 = 15 give 3 rows, read
                // from rows 12, 13 and 14.
                for (int i = 0; i < this.GetSKWGQYXXBGB5rowStart() - this.GetSKWGQYXXBGB4rowStart() - 2; i++)
                {
                    OD_SD_A_N_SKWGQYXXBGB_2 sd2 = new OD_SD_A_N_SKWGQYXXBGB_2();

                    sd2.BXH = odbsy.BXH;
                    // Unlike the other parts, shareholder rows are numbered from LC 0.
                    sd2.LC = i;
                    // GDMC is the cell text, a space, and the gjdm code found by looking up the
                    // same text; as with the currency, the lookup result is dereferenced without a
                    // check.
                    sd2.GDMC = sv.Cells[rowstart4+2 + i, 0].Text.Trim()
                        + " "
                        + BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sv.Cells[rowstart4+2 + i, 0].Text).gjdm;
                    sd2.CGSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowstart4 + 2 + i, 1].Text.Trim());
                    sd2.CGBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowstart4 + 2 + i, 2].Text.Trim());
                    sd2.ZJCGSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowstart4 + 2 + i, 3].Text.Trim());
                    sd2.ZJCGBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowstart4 + 2 + i, 4].Text.Trim());
                    sd2.ZJQZSJQ = OD_DataConvert.GetDatetimeFromCellText(sv.Cells[rowstart4 + 2 + i, 5].Text.Trim());
                    sd2.ZJQZSJZ = OD_DataConvert.GetDatetimeFromCellText(sv.Cells[rowstart4 + 2 + i, 6].Text.Trim());
                    sd2.JJCGSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowstart4 + 2 + i, 7].Text.Trim());
                    sd2.JJCGBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowstart4 + 2 + i, 8].Text.Trim());
                    sd2.JJQZSJQ = OD_DataConvert.GetDatetimeFromCellText(sv.Cells[rowstart4 + 2 + i, 9].Text.Trim());
                    sd2.JJQZSJZ = OD_DataConvert.GetDatetimeFromCellText(sv.Cells[rowstart4 + 2 + i, 10].Text.Trim());

                    list2.Add(sd2);
                }

                //OD_SD_A_N_SKWGQYXXBGB_3
                List<OD_SD_A_N_SKWGQYXXBGB_3> list3 = new List<OD_SD_A_N_SKWGQYXXBGB_3>();

                OD_SD_A_N_SKWGQYXXBGB_3 sd3 = new OD_SD_A_N_SKWGQYXXBGB_3();

                sd3.BXH = odbsy.BXH;
                // Part three is a single row, saved with LC 3.
                sd3.LC = lc+3;

                // The three answer cells at (rowstart5+1, 7), (rowstart5+3, 8) and (rowstart5+4,
                // 8) use the same rule as part one: -1 for null, "-1" or any value that is not a
                // boxed int.
                if (sv.Cells[rowstart5 + 1, 7].Value != null)
                {
                    try
                    {
                        if (sv.Cells[rowstart5 + 1, 7].Value.ToString() != "-1")
                        {
                            sd3.SKWGQYSFZGJSWZJZDDFDSLGJ = (int)sv.Cells[rowstart5 + 1, 7].Value;
                        }
                        else
                        {
                            sd3.SKWGQYSFZGJSWZJZDDFDSLGJ = -1;
                        }
                    }
                    catch 
                    {
                        sd3.SKWGQYSFZGJSWZJZDDFDSLGJ = -1;
                    }

                }
                else
                {
                    sd3.SKWGQYSFZGJSWZJZDDFDSLGJ = -1;
                }

                if (sv.Cells[rowstart5 + 3, 8].Value != null)
                {
                    try
                    {
                        if (sv.Cells[rowstart5 + 3, 8].Value.ToString() != "-1")
                        {
                            sd3.SKWGQYNDLRSFBGY500WRMB = (int)sv.Cells[rowstart5 + 3, 8].Value;
                        }
                        else
                        {
                            sd3.SKWGQYNDLRSFBGY500WRMB = -1;
                        }
                    }
                    catch 
                    {
                        sd3.SKWGQYNDLRSFBGY500WRMB = -1;
                    }

                }
                else
                {
                    sd3.SKWGQYNDLRSFBGY500WRMB = -1;
                }

                if (sv.Cells[rowstart5 + 4, 8].Value != null)
                {
                    try
                    {
                        if (sv.Cells[rowstart5 + 4, 8].Value.ToString() != "-1")
                        {
                            sd3.SKWGQYZYQDJJJYHDSD = (int)sv.Cells[rowstart5 + 4, 8].Value;
                        }
                        else
                        {
                            sd3.SKWGQYZYQDJJJYHDSD = -1;
                        }
                    }
                    catch 
                    {
                        sd3.SKWGQYZYQDJJJYHDSD = -1;
                    }

                }
                else
                {
                    sd3.SKWGQYZYQDJJJYHDSD = -1;
                }

                // SJSF comes from the row between the first two answer cells, in column 7.
                sd3.SJSF = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowstart5 + 2, 7].Text.Trim());
                // Profit rows rowstart6+1 to rowstart6+6 pair an amount in column 3 with a deemed
                // tax amount in column 8. For example, rowstart6+2 fills YQNDYSTFPE and KMDWGSE2.
                sd3.KFPLRZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowstart6 + 1, 3].Text.Trim());
                sd3.KMDWGSE1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowstart6 + 1, 8].Text.Trim());
                sd3.YQNDYSTFPE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowstart6 + 2, 3].Text.Trim());
                sd3.KMDWGSE2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowstart6 + 2, 8].Text.Trim());
                sd3.BNDFPCCYQNDYSTFPEDSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowstart6 + 3, 3].Text.Trim());
                sd3.KMDWGSE3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowstart6 + 3, 8].Text.Trim());
                sd3.WFPLRE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowstart6 + 4, 3].Text.Trim());
                sd3.KMDWGSE4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowstart6 + 4, 8].Text.Trim());
                sd3.STFPGBGRGX = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowstart6 + 5, 3].Text.Trim());
                sd3.KMDWGSE5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowstart6 + 5, 8].Text.Trim());
                sd3.STFPGQTZGJMGDDGX = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowstart6 + 6, 3].Text.Trim());
                sd3.KMDWGSE6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowstart6 + 6, 8].Text.Trim());
                // The remark is read from the row after the last profit row, in column 1.
                sd3.BZ = sv.Cells[rowstart6 + 7, 1].Text.Trim();

                list3.Add(sd3);

                // Called once here, after all three models are built and before they are written.
                fpSpread1.StopCellEditing();

                // The three parts are written by three separate DeleteAddTran calls, each with the
                // same header key; nothing here ties them into one unit, so one call can succeed
                // while a later one throws.
                BLLInstance.CreateOD_SD_A_N_SKWGQYXXBGB_1().DeleteAddTran(odbsy.BXH, list1);
                BLLInstance.CreateOD_SD_A_N_SKWGQYXXBGB_2().DeleteAddTran(odbsy.BXH, list2);
                BLLInstance.CreateOD_SD_A_N_SKWGQYXXBGB_3().DeleteAddTran(odbsy.BXH, list3);
            }

            // The log call sits outside the null check, so an entry is written even when no header
            // could be obtained and nothing was saved.
            new PublicInfo().AddOprLog("所得税年报A类-受控外国企业信息报告表-保存操作");
        }
        #endregion

        #region OD_SD_FLZL_01YB 1-1-2008
        /// <summary>
        /// 企业所得税月报A 一般企业附表一资金来源
        /// </summary>
        /// <param name="sv">活动工作表</param>
        /// <exception cref="Exception">保存失败</exception>
        void SaveSheet01YB(FarPoint.Win.Spread.SheetView sv)
        {
            // Same Tag rule; this sheet's header uses report number 5311.
            int sheetindex = (int)sv.Tag;

            string nd = OD_SB_Date.YearString;
            OD_BB_BSY odbsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5311, nd);

            if (odbsy == null)
            {
                odbsy = new OD_BB_BSY();

                odbsy.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                odbsy.BDH = 5311;
                odbsy.SSSQ = nd;
                odbsy.LRSJ = DateTime.Now;
                odbsy.QSSJ = string.Empty;
                odbsy.JZSJ = string.Empty;
                odbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetindex);

                BLLInstance.CreateOD_BB_BSY().Add(odbsy);

                // The read-back supplies the BXH, since the newly built header never sets it.
                odbsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5311, nd);
            }
            if (odbsy != null)
            {
                // SFGSJY is refreshed and the header updated on every save, not only on creation.
                odbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetindex);

                BLLInstance.CreateOD_BB_BSY().Update(odbsy);

                List<OD_SD_FLZL_01YB> list = new List<OD_SD_FLZL_01YB>();

                // 26 fixed lines, LC 1 to 26, read from column 2 of rows 4 to 29 (row = LC + 3).
                for (int i = 1; i <= 26; i++)
                {
                    OD_SD_FLZL_01YB flzlYB = new OD_SD_FLZL_01YB()
                    {
                        BXH = odbsy.BXH,
                        LC = i,
                        JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 2].Text),
                    };

                    fpSpread1.StopCellEditing();

                    list.Add(flzlYB);
                }
                // All 26 lines are sent on each save, with the header key.
                BLLInstance.CreateOD_SD_FLZL_01YB().DeleteAddTran(odbsy.BXH, list);

                new PublicInfo().AddOprLog("企业所得税-月报A-附表1一般企业-保存数据");
            }

        }
        #endregion

        #region OD_SD_FLZL_01JR 1-2-2008
        /// <summary>
        /// 企业所得税月报A 金融企业附表一资金来源
        /// </summary>
        /// <param name="sv">活动工作表</param>
        /// <exception cref="Exception">保存失败</exception>
        void SaveSheet01JR(FarPoint.Win.Spread.SheetView sv)
        {
            // Same pattern for the financial-enterprise version, with header report number 5312.
            int sheetindex = (int)sv.Tag;

            string nd = OD_SB_Date.YearString;
            OD_BB_BSY odbsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5312, nd);

            if (odbsy == null)
            {
                odbsy = new OD_BB_BSY();

                odbsy.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                odbsy.BDH = 5312;
                odbsy.SSSQ = nd;
                odbsy.LRSJ = DateTime.Now;
                odbsy.QSSJ = string.Empty;
                odbsy.JZSJ = string.Empty;
                odbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetindex);

                BLLInstance.CreateOD_BB_BSY().Add(odbsy);

                // Re-read so that odbsy.BXH is filled before the detail rows use it.
                odbsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5312, nd);
            }
            if (odbsy != null)
            {
                // The header is updated even when it was inserted a moment earlier.
                odbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetindex);

                BLLInstance.CreateOD_BB_BSY().Update(odbsy);

                List<OD_SD_FLZL_01JR> list = new List<OD_SD_FLZL_01JR>();

                // 48 fixed lines, LC 1 to 48, read from column 2 of rows 4 to 51; the offset
                // matches the general-enterprise sheet, and only the line count differs.
                for (int i = 1; i <= 48; i++)
                {
                    OD_SD_FLZL_01JR flzlJR = new OD_SD_FLZL_01JR()
                    {
                        BXH = odbsy.BXH,
                        LC = i,
                        JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 2].Text),
                    };

                    fpSpread1.StopCellEditing();

                    list.Add(flzlJR);
                }
                // The full 48-line list is passed with the header key on each save.
                BLLInstance.CreateOD_SD_FLZL_01JR().DeleteAddTran(odbsy.BXH, list);

                new PublicInfo().AddOprLog("企业所得税-月报A-附表1金融企业-保存数据");
            }

        }
        #endregion

        #region OD_SD_FLZL_01SY 1-3-2008
        /// <summary>
        /// 企业所得税月报A 事业单位社会单位和民办非企业单位附表一资金来源
        /// </summary>
        /// <param name="sv">活动工作表</param>
        /// <exception cref="Exception">保存失败</exception>
        void SaveSheet01SY(FarPoint.Win.Spread.SheetView sv)
        {
            // Same pattern with header report number 5313.
            int sheetindex = (int)sv.Tag;

            string nd = OD_SB_Date.YearString;
            OD_BB_BSY odbsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5313, nd);

            if (odbsy == null)
            {
                odbsy = new OD_BB_BSY();

                odbsy.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                odbsy.BDH = 5313;
                odbsy.SSSQ = nd;
                odbsy.LRSJ = DateTime.Now;
                odbsy.QSSJ = string.Empty;
                odbsy.JZSJ = string.Empty;
                odbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetindex);

                BLLInstance.CreateOD_BB_BSY().Add(odbsy);

                // The read-back provides the BXH, which the new object lacks.
                odbsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5313, nd);
            }
            if (odbsy != null)
            {
                odbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetindex);

                BLLInstance.CreateOD_BB_BSY().Update(odbsy);

                List<OD_SD_FLZL_01SY> list = new List<OD_SD_FLZL_01SY>();

                // 16 fixed lines with a row offset of 2 instead of 3: LC 1 to 16 come from column
                // 2 of rows 3 to 18.
                for (int i = 1; i <= 16; i++)
                {
                    OD_SD_FLZL_01SY flzlSY = new OD_SD_FLZL_01SY()
                    {
                        BXH = odbsy.BXH,
                        LC = i,
                        JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 2, 2].Text),
                    };

                    fpSpread1.StopCellEditing();

                    list.Add(flzlSY);
                }
                // The complete 16-line list is handed over with the header key.
                BLLInstance.CreateOD_SD_FLZL_01SY().DeleteAddTran(odbsy.BXH, list);

                new PublicInfo().AddOprLog("企业所得税-月报A-附表1事业单位、社会团体、民办非企业单位收入明细表-保存数据");
            }

        }
        #endregion

        #region OD_SD_FLZL_02YB 2-1-2008

        /// <summary>
        /// 企业所得税月报A 一般企业附表二费用明细表
        /// </summary>
        /// <param name="sv">活动工作表</param>
        /// <exception cref="Exception">保存失败</exception>
        void SaveSheet02YB(FarPoint.Win.Spread.SheetView sv)
        {
            // Same pattern with header report number 5321.
            int sheetindex = (int)sv.Tag;

            string nd = OD_SB_Date.YearString;
            OD_BB_BSY odbsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5321, nd);

            if (odbsy == null)
            {
                odbsy = new OD_BB_BSY();

                odbsy.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                odbsy.BDH = 5321;
                odbsy.SSSQ = nd;
                odbsy.LRSJ = DateTime.Now;
                odbsy.QSSJ = string.Empty;
                odbsy.JZSJ = string.Empty;
                odbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetindex);

                BLLInstance.CreateOD_BB_BSY().Add(odbsy);

                // The read-back supplies the BXH used by the detail rows below.
                odbsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5321, nd);
            }
            if (odbsy != null)
            {
                odbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetindex);

                BLLInstance.CreateOD_BB_BSY().Update(odbsy);

                List<OD_SD_FLZL_02YB> list = new List<OD_SD_FLZL_02YB>();

                // 28 fixed lines with a row offset of 2: LC 1 to 28 come from column 2 of rows 3
                // to 30, so a layout change to this sheet must keep this loop bound and offset in
                // step.
                for (int i = 1; i <= 28; i++)
                {
                    OD_SD_FLZL_02YB flzlYB = new OD_SD_FLZL_02YB()
                    {
                        BXH = odbsy.BXH,
                        LC = i,
                        JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 2, 2].Text),
                    };

                    fpSpread1.StopCellEditing();

                    list.Add(flzlYB);
                }
                // The full 28-line list is passed with the header key; the log entry below is
                // written only when a header was found or created.
                BLLInstance.CreateOD_SD_FLZL_02YB().DeleteAddTran(odbsy.BXH, list);

                new PublicInfo().AddOprLog("企业所得税-月报A-附表2一般企业-保存数据");
            }

        }

        #endregion
    }
}
