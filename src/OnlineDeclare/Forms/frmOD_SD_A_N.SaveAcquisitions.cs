/*
 * Saves two annual-return sheets from a FarPoint spreadsheet into the database: an equity
 * acquisition special-treatment report and an asset acquisition report. Each save method first
 * finds or creates the OD_BB_BSY header row for the company's NSRSBH, a fixed BDH and the current
 * year string. It then refreshes that header's timestamp and formula flag and takes its BXH. Next
 * it walks the sheet in sections whose boundary rows come from the GetGQSGBGBIndex or
 * GetZCSGBGBIndex helpers, turning cell text into model lists stamped with that BXH. Each list is
 * then handed to DeleteAddTran, and an operation log entry is added last.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// frmOD_SD_A_N.cs（年报A表加载.cs） 
    /// </summary>
    ///
    ///2016_08_05,年,A报表保存方法数据项补全
    public partial class frmOD_SD_A_N : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {	
		#region frmOD_SD_A_N 成员  


        /// <summary>
        /// 企业所得税年度申报表
        /// 股权(股份)收购所得税特殊性税务处理申报表（适用于股权收购,股权、资产收购重组特殊性税务处理管理办法(国家税务总局公告 2010 年第 4 号))
        /// 2016-07-29
        /// </summary>
        /// <param name="sv"></param>
        private void SaveSheetGQSGBGB(FarPoint.Win.Spread.SheetView sv)
        {
            // The sheet's Tag must hold a boxed int, or this cast throws before anything is saved.
            // The value is used only to compute SFGSJY through Get_FormulaEn.
            int intBDH = (int)sv.Tag;
            //申报月份
            string sbdate = OD_SB_Date.YearString;
            //得到表1企业所得税年度纳税申报表获取流转主表的报告序号
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY BByModel = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000019, sbdate);
            // When no header exists for this taxpayer, BDH and year, one is inserted and then read
            // back from the store. Every detail row below takes its BXH from the record that is
            // read back.
            if (BByModel == null)
            {
                BByModel = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 40000019,
                    SSSQ = sbdate,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, intBDH)
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(BByModel);
                BByModel = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000019, sbdate);
            }
            // If the read-back still yields null, the method returns without saving any detail row
            // and without writing the log entry.
            if (BByModel != null)
            {
                // Every save refreshes LRSJ and recomputes SFGSJY, even for a header that already
                // existed, and writes both with Update before any detail row is built.
                BByModel.LRSJ = DateTime.Now;
                BByModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, intBDH);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(BByModel);
                List<OD_SD_A_N_GQSGBGB1> gqsgbgb1 = new List<OD_SD_A_N_GQSGBGB1>();
                List<OD_SD_A_N_GQSGBGB2> gqsgbgb2 = new List<OD_SD_A_N_GQSGBGB2>();
                List<OD_SD_A_N_GQSGBGB3> gqsgbgb3 = new List<OD_SD_A_N_GQSGBGB3>();
                List<OD_SD_A_N_GQSGBGB4> gqsgbgb4 = new List<OD_SD_A_N_GQSGBGB4>();
                List<OD_SD_A_N_GQSGBGB5> gqsgbgb5 = new List<OD_SD_A_N_GQSGBGB5>();
                List<OD_SD_A_N_GQSGBGB6> gqsgbgb6 = new List<OD_SD_A_N_GQSGBGB6>();//股权(股份)收购保留可弥补亏损额明细表
                // These are row indexes of section boundaries in the sheet. Each variable-length
                // section's record count is derived from the gap between two of them. The bounds
                // of the next two loops call the index helpers again instead of using these
                // locals.
                int index1 = GetGQSGBGBIndex1();
                int index2 = GetGQSGBGBIndex2();
                int index3 = GetGQSGBGBIndex3();
                int index4 = GetGQSGBGBIndex4();
                int index5 = GetGQSGBGBIndex5();
                // Runs exactly once. Section 1 is a single fixed record read from absolute rows 3
                // and 4 plus the sign-off row at the bottom of the sheet.
                for (int i = 1; i <= 1; i++)
                {
                    OD_SD_A_N_GQSGBGB1 model1 = new OD_SD_A_N_GQSGBGB1();
                    model1.BXH = BByModel.BXH;
                    model1.LC = i;

                    model1.BSGQYMC = sv.Cells[3, 1].Text.Trim();
                    model1.BSGQYNSSBH = sv.Cells[3, 3].Text.Trim();
                    model1.BSGQYSSZGSWJG = sv.Cells[3, 5].Text.Trim();

                    model1.GQSGFMC = sv.Cells[4, 1].Text.Trim();
                    model1.GQSGFNSSBH = sv.Cells[4, 3].Text.Trim();
                    model1.GQSGFSSZGSWJG = sv.Cells[4, 5].Text.Trim();

                    // The filler name and date come from the last sheet row, so the footer has to
                    // stay the final row. TBRQ is parsed from the cell text by
                    // GetDatetimeFromCellText2.
                    model1.TBR = sv.Cells[sv.RowCount - 1, 2].Text.Trim();
                    model1.TBRQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[sv.RowCount - 1, 5].Text.Trim());
                    gqsgbgb1.Add(model1);
                }
                // Section 2 skips one row after index1 and the row before index2. Example: index1
                // = 10 and index2 = 15 give 15 - 10 - 2 = 3 records, read from rows 12, 13 and 14.
                // A gap of 2 or less means the loop does not run and an empty list is passed on.
                for (int i = 1; i <= GetGQSGBGBIndex2() - GetGQSGBGBIndex1() - 2; i++)
                {
                    OD_SD_A_N_GQSGBGB2 model2 = new OD_SD_A_N_GQSGBGB2();
                    model2.BXH = BByModel.BXH;
                    model2.LC = i;

                    model2.GQZRFNSSBH = sv.Cells[i + index1 + 1, 0].Text.Trim();
                    model2.GQZRFMC = sv.Cells[i + index1 + 1, 1].Text.Trim();
                    model2.GQZRFSSZGSWJG = sv.Cells[i + index1 + 1, 2].Text.Trim();
                    // Numeric cells go through GetDecimalFromCellText on the raw Text, while text
                    // fields are trimmed first.
                    model2.ZRBSGQYGQZQBGQBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + index1 + 1, 3].Text);
                    model2.FGQZFDYDZCZRSDHSS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + index1 + 1, 4].Text);
                    gqsgbgb2.Add(model2);
                }
                // Section 3 uses the same minus-two rule, offset from index2. Example: index2 = 15
                // and index3 = 19 read rows 17 and 18.
                for (int i = 1; i <= GetGQSGBGBIndex3() - GetGQSGBGBIndex2() - 2; i++)
                {
                    OD_SD_A_N_GQSGBGB3 model3 = new OD_SD_A_N_GQSGBGB3();
                    model3.BXH = BByModel.BXH;
                    model3.LC = i;

                    model3.GQZRFNSSBH = sv.Cells[i + index2 + 1, 0].Text.Trim();
                    model3.XMMC = sv.Cells[i + index2 + 1, 1].Text.Trim();
                    model3.GYJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + index2 + 1, 2].Text);
                    model3.ZMJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + index2 + 1, 3].Text);
                    model3.YJSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + index2 + 1, 4].Text);
                    gqsgbgb3.Add(model3);
                }
                // Section 4 uses the locals index3 and index4 with the same minus-two rule.
                // Example: index3 = 19 and index4 = 23 read rows 21 and 22.
                for (int i = 1; i <= index4 - index3 - 2; i++)
                {
                    OD_SD_A_N_GQSGBGB4 model4 = new OD_SD_A_N_GQSGBGB4();
                    model4.BXH = BByModel.BXH;
                    model4.LC = i;
                    model4.GQZRFNSSBH = sv.Cells[i + index3 + 1, 0].Text.Trim();
                    model4.XMMC = sv.Cells[i + index3 + 1, 1].Text.Trim();
                    model4.GYJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + index3 + 1, 2].Text);
                    model4.JSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + index3 + 1, 4].Text);
                    gqsgbgb4.Add(model4);
                }
                // Runs exactly once. Section 5 is one fixed record spread over the four rows
                // directly below index4, so its cells are addressed by offsets from index4 rather
                // than by the loop counter.
                for (int i = 1; i <= 1; i++)
                {
                    OD_SD_A_N_GQSGBGB5 model5 = new OD_SD_A_N_GQSGBGB5();
                    model5.BXH = BByModel.BXH;
                    model5.LC = i;
                    
                    model5.GQSGFGMDGQZQBGQDBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index4 + 1, 2].Text);
                    model5.GQSGFGQZFJEZZFZEDBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index4 + 1, 4].Text);
                    model5.GQSGJYZFZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index4 + 2, 1].Text);
                    model5.QZGQZFE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index4 + 2, 3].Text);
                    model5.FGQZFE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index4 + 2, 5].Text);
                    model5.GQZRHTSXR = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[index4 + 3, 1].Text); ;
                    model5.GQSGFSSGGQDGSBGDJR = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[index4 + 3, 3].Text); ;
                    // This cell stores -1 when its Value is null, when the Value's text is "-1",
                    // or when the Value cannot be unboxed to int, so -1 serves as the not-selected
                    // marker. The unboxing cast only succeeds for a boxed int, so a Value stored
                    // as a long, double or string also lands in the catch and becomes -1.
                    if (sv.Cells[index4 + 3, 5].Value != null)
                    {
                        try
                        {
                            if (sv.Cells[index4 + 3, 5].Value.ToString() != "-1")
                            { model5.ZRFYSGFSFWGLQY = (int)sv.Cells[index4 + 3, 5].Value; }
                            else
                            { model5.ZRFYSGFSFWGLQY = -1; }
                        }
                        catch { model5.ZRFYSGFSFWGLQY = -1; }
                    }
                    else
                    { model5.ZRFYSGFSFWGLQY = -1; }
                    // Uses the same -1 fallback for the cell at row index4 + 4, column 4.
                    if (sv.Cells[index4 + 4, 4].Value != null)
                    {
                        try
                        {
                            if (sv.Cells[index4 + 4, 4].Value.ToString() != "-1")
                            { model5.BSGQYYYGXJSJCSFBCBB = (int)sv.Cells[index4 + 4, 4].Value; }
                            else
                            { model5.BSGQYYYGXJSJCSFBCBB = -1; }
                        }
                        catch { model5.BSGQYYYGXJSJCSFBCBB = -1; }
                    }
                    else
                    { model5.BSGQYYYGXJSJCSFBCBB = -1; }
                    gqsgbgb5.Add(model5);
                }
                // Section 6 counts from the end of the sheet. Example: RowCount = 40 and index5 =
                // 30 give 40 - 30 - 7 = 3 records. The three values taken from rows index5 + 1 and
                // index5 + 2 do not depend on i, so each record in this section carries the same
                // copies of them.
                for (int i = 1; i <= sv.RowCount - index5 - 7; i++)
                {
                    OD_SD_A_N_GQSGBGB6 model6 = new OD_SD_A_N_GQSGBGB6();
                    model6.BXH = BByModel.BXH;
                    model6.LC = i;

                    model6.FGQZFDYDZCZRSDHSS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index5 + 1, 2].Text);
                    model6.BSGQYGQGYJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index5 + 2, 3].Text);
                    model6.BSGQYGQJSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index5 + 2, 5].Text);
                    model6.XMMC = sv.Cells[index5 + i + 4, 0].Text.Trim();
                    model6.GYJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index5 + i + 3, 2].Text);
                    model6.ZMJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index5 + i + 3, 3].Text);
                    model6.YJSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index5 + i + 3, 4].Text);
                    gqsgbgb6.Add(model6);
                }
                // Ends any cell edit still open on fpSpread1. This call comes after every cell
                // above has been read.
                fpSpread1.StopCellEditing();
                //事务处理
                BLLFactory.BLLInstance.CreateOD_SD_A_N_GQSGBGB1().DeleteAddTran(BByModel.BXH, gqsgbgb1);
                BLLFactory.BLLInstance.CreateOD_SD_A_N_GQSGBGB2().DeleteAddTran(BByModel.BXH, gqsgbgb2);
                BLLFactory.BLLInstance.CreateOD_SD_A_N_GQSGBGB3().DeleteAddTran(BByModel.BXH, gqsgbgb3);
                BLLFactory.BLLInstance.CreateOD_SD_A_N_GQSGBGB4().DeleteAddTran(BByModel.BXH, gqsgbgb4);
                BLLFactory.BLLInstance.CreateOD_SD_A_N_GQSGBGB5().DeleteAddTran(BByModel.BXH, gqsgbgb5);
                BLLFactory.BLLInstance.CreateOD_SD_A_N_GQSGBGB6().DeleteAddTran(BByModel.BXH, gqsgbgb6);
                // The log entry is written only after all six DeleteAddTran calls have returned.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-年报A2017-股权收购报告表-保存数据");
            }
        }

        /// <summary>
        /// 企业所得税年度申报表
        /// 股权(资产)收购所得税特殊性税务处理申报表（适用于资产收购）
        /// 2016-08-16
        /// </summary>
        /// <param name="sv"></param>
        private void SaveSheetZCSGBGB(FarPoint.Win.Spread.SheetView sv)
        {
            // As in the equity save, the Tag must be a boxed int, and it is used only for the
            // formula flag.
            int intBDH=(int)sv.Tag;
            //申报月份
            string sbdate =OD_SB_Date.YearString;
            //得到表1企业所得税年度纳税申报表获取流转主表的报告序号
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY BByModel = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000020, sbdate);
            // Same find-or-create and read-back step as the equity save, using this sheet's own
            // fixed BDH.
            if (BByModel == null)
            {
                BByModel = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 40000020,
                    SSSQ = sbdate,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, intBDH)
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(BByModel);
                BByModel = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000020, sbdate);
            }
            if (BByModel != null)
            {
                BByModel.LRSJ = DateTime.Now;
                BByModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, intBDH);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(BByModel);
                List<OD_SD_A_N_ZCSGBGB1> zcsgbgb1 = new List<OD_SD_A_N_ZCSGBGB1>();
                List<OD_SD_A_N_ZCSGBGB2> zcsgbgb2 = new List<OD_SD_A_N_ZCSGBGB2>();
                List<OD_SD_A_N_ZCSGBGB3> zcsgbgb3 = new List<OD_SD_A_N_ZCSGBGB3>();
                List<OD_SD_A_N_ZCSGBGB4> zcsgbgb4 = new List<OD_SD_A_N_ZCSGBGB4>();
                List<OD_SD_A_N_ZCSGBGB5> zcsgbgb5 = new List<OD_SD_A_N_ZCSGBGB5>();
                List<OD_SD_A_N_ZCSGBGB6> zcsgbgb6 = new List<OD_SD_A_N_ZCSGBGB6>();
                int index1 = GetZCSGBGBIndex1();
                int index2 = GetZCSGBGBIndex2();
                int index3 = GetZCSGBGBIndex3();
                int index4 = GetZCSGBGBIndex4();
                int index5 = GetZCSGBGBIndex5();
                // Runs exactly once. It reads a single fixed record from absolute rows 3 to 8 and
                // from the last row. The transferor name and taxpayer number sit in column 1 of
                // rows 3 and 4, which differs from the equity sheet's side-by-side layout.
                for (int i = 1; i <= 1; i++)
                {
                    OD_SD_A_N_ZCSGBGB1 model1 = new OD_SD_A_N_ZCSGBGB1();
                    model1.BXH = BByModel.BXH;
                    model1.LC = i;
                    
                    model1.ZCZRFMC = sv.Cells[3, 1].Text.Trim();
                    model1.ZCZRFNSSBH = sv.Cells[4, 1].Text.Trim();
                    model1.ZCZRFSSZGSWJG = sv.Cells[3, 5].Text.Trim();
                    
                    model1.ZCZRFQBZCDGYJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 1].Text);
                    model1.ZCZRFSZRZCDGYJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 3].Text);
                    model1.SZRZCZQBZCDBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 5].Text);

                    model1.ZCSRFMC = sv.Cells[6, 1].Text.Trim();
                    model1.ZCSRFNSSBH = sv.Cells[7, 1].Text.Trim();
                    model1.ZCSRFSSZGSWJG = sv.Cells[6, 3].Text;

                    model1.GQZFJEZJYZFZEDBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 5].Text);
                    model1.ZCSGJYZFZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, 1].Text);
                    model1.QZGQZFE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, 3].Text);
                    model1.FGQZFE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, 5].Text);

                    // Here the filler name is read from column 1 of the last row, whereas the
                    // equity sheet reads column 2.
                    model1.TBR = sv.Cells[sv.RowCount - 1, 1].Text.Trim();
                    model1.TBRQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[sv.RowCount - 1, 5].Text.Trim());
                    zcsgbgb1.Add(model1);
                }
                // Section 2 skips two rows after index1 and one row before index2. Example: index1
                // = 9 and index2 = 15 give 15 - 9 - 3 = 3 records, read from rows 12, 13 and 14.
                for (int i = 1; i <= index2 - index1-3; i++)
                {
                    OD_SD_A_N_ZCSGBGB2 model2 = new OD_SD_A_N_ZCSGBGB2();
                    model2.BXH = BByModel.BXH;
                    model2.LC = i;
                    
                    model2.XMMCADL = sv.Cells[index1 + i + 2, 0].Text.Trim();
                    model2.GYJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index1 + i + 2, 1].Text);
                    model2.ZMJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index1 + i + 2, 2].Text);
                    model2.YJSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index1 + i + 2, 3].Text);
                    // This column is read from the same row as the rest of the record.
                    model2.FGQZFDYDZCZRSDHSS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index1 + i + 2, 4].Text);
                    zcsgbgb2.Add(model2);
                }
                // Section 3 reads from one row after index2 up to the row before index3. Example:
                // index2 = 15 and index3 = 19 give 2 records, read from rows 17 and 18.
                for (int i = 1; i <= index3 - index2 - 2; i++)
                {
                    OD_SD_A_N_ZCSGBGB3 model3 = new OD_SD_A_N_ZCSGBGB3();

                    model3.BXH = BByModel.BXH;
                    model3.LC = i;
                    
                    model3.XMMC = sv.Cells[index2 + i + 1, 0].Text.Trim();
                    model3.GYJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index2 + i + 1, 2].Text);
                    model3.JSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index2 + i + 1, 4].Text);
                    zcsgbgb3.Add(model3);
                }
                // Section 4 starts two rows below index3 and leaves the two rows above index4
                // unread. Example: index3 = 19 and index4 = 25 give 3 records, read from rows 21,
                // 22 and 23.
                for (int i = 1; i <= index4 - index3 - 3; i++)
                {
                    OD_SD_A_N_ZCSGBGB4 model4 = new OD_SD_A_N_ZCSGBGB4();

                    model4.BXH = BByModel.BXH;
                    model4.LC = i;
                    
                    model4.XMMCADL = sv.Cells[index3 + i + 1, 0].Text.Trim();
                    model4.GYJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + i + 1, 1].Text);
                    model4.ZMJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + i + 1, 2].Text);
                    model4.YJSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + i + 1, 3].Text);
                    model4.FGQZFDYDZCZRSDHSS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + i + 1, 4].Text);
                    zcsgbgb4.Add(model4);
                }
                // Section 5 starts directly below index4 and stops at the row before index5.
                // Example: index4 = 25 and index5 = 29 give 3 records, read from rows 26, 27 and
                // 28.
                for (int i = 1; i <= index5 - index4 - 1; i++)
                {
                    OD_SD_A_N_ZCSGBGB5 model5 = new OD_SD_A_N_ZCSGBGB5();

                    model5.BXH = BByModel.BXH;
                    model5.LC = i;

                    model5.XMMCADL = sv.Cells[index4 + i, 0].Text.Trim();
                    model5.GYJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index4 + i, 1].Text);
                    model5.ZMJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index4 + i, 2].Text);
                    model5.YJSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index4 + i, 3].Text);
                    model5.FGQZFDYDZCZRSDHSS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index4 + i, 4].Text);
                    zcsgbgb5.Add(model5);
                }
                // The last section counts from the end of the sheet. Example: RowCount = 40 and
                // index5 = 29 give 40 - 29 - 5 = 6 records, read from rows 31 to 36.
                for (int i = 1; i <= sv.RowCount - index5 - 5; i++)
                {
                    OD_SD_A_N_ZCSGBGB6 model6 = new OD_SD_A_N_ZCSGBGB6();
                    model6.BXH = BByModel.BXH;
                    model6.LC = i;
                    model6.XMMCADL = sv.Cells[index5 + i + 1, 0].Text.Trim();
                    model6.GYJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index5 + i + 1, 2].Text);
                    model6.JSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index5 + i + 1, 4].Text);
                    // The yes/no cell and the two numbers after it come from the fixed row
                    // RowCount - 3, so each record in this section gets the same three values. The
                    // yes/no cell uses the same -1 fallback as the equity sheet.
                    if (sv.Cells[sv.RowCount - 3, 1].Value != null)
                    {
                        try
                        {
                            if (sv.Cells[sv.RowCount - 3, 1].Value.ToString() != "-1")
                            { model6.SFCZZCSGSJXMSDDSSYHCJ = (int)sv.Cells[sv.RowCount - 3, 1].Value; }
                            else
                            { model6.SFCZZCSGSJXMSDDSSYHCJ = -1; }
                        }
                        catch { model6.SFCZZCSGSJXMSDDSSYHCJ = -1; }
                    }
                    else
                    { model6.SFCZZCSGSJXMSDDSSYHCJ = -1; }
                    model6.YHYZXNX = OD_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount-3, 3].Text);//QYZGQ02038
                    model6.YHSYNX = OD_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 3, 5].Text);//QYZGQ02039
                    zcsgbgb6.Add(model6);
                }
                // Ends any open cell edit on fpSpread1, after all the cells above have been read.
                fpSpread1.StopCellEditing();

                //事务处理
                BLLFactory.BLLInstance.CreateOD_SD_A_N_ZCSGBGB1().DeleteAddTran(BByModel.BXH, zcsgbgb1);
                BLLFactory.BLLInstance.CreateOD_SD_A_N_ZCSGBGB2().DeleteAddTran(BByModel.BXH, zcsgbgb2);
                BLLFactory.BLLInstance.CreateOD_SD_A_N_ZCSGBGB3().DeleteAddTran(BByModel.BXH, zcsgbgb3);
                BLLFactory.BLLInstance.CreateOD_SD_A_N_ZCSGBGB4().DeleteAddTran(BByModel.BXH, zcsgbgb4);
                BLLFactory.BLLInstance.CreateOD_SD_A_N_ZCSGBGB5().DeleteAddTran(BByModel.BXH, zcsgbgb5);
                BLLFactory.BLLInstance.CreateOD_SD_A_N_ZCSGBGB6().DeleteAddTran(BByModel.BXH, zcsgbgb6);
                // The log entry is written only after the sixth DeleteAddTran call returns.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-年报A2017-资产收购报告表-保存数据");
            }
        }
        #endregion 
    }
}
