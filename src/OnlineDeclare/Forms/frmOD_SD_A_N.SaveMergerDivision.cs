/*
 * Saves two annual enterprise income tax report sheets, the enterprise merger report and the
 * enterprise division report, from spreadsheet views into the database. Each save method first
 * gets or creates a header record (OD_BB_BSY) for the current taxpayer, the sheet's fixed form
 * code and the year in OD_SB_Date.YearString. Then it reads five sections of the sheet into five
 * row lists, each row tagged with the header's BXH. It finds section boundaries with the
 * GetQYHBBGBIndexN or GetQYFLBGBIndexN helpers. Finally it calls DeleteAddTran for tables 1 to 5
 * in order and writes an operation log entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.DBUtility;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {

        #region 企业合并报告表
            /// <summary>
            /// Saves the merger report sheet. Sections 2, 3 and 5 have variable row counts, bounded
            /// by the row indexes returned from GetQYHBBGBIndex1 to 4. The header row of each
            /// section and the row after it are skipped, so data starts two rows below each
            /// boundary.
            /// </summary>
            private void SaveSheetQYHBBGB(SheetView sv)
            {
                // The unboxing cast throws if sv.Tag is not a boxed int. bdh is used only to pick
                // the formula setting through Get_FormulaEn; the header itself is looked up and
                // created with the literal code 40000021.
                int bdh = (int)sv.Tag;
                //id：企业合并报告表 此处为：40000021
                //id：企业分立报告表 此处为：40000022
                string sssq = OD_SB_Date.YearString;
                // The header is unique per taxpayer ID, form code and year string, and its BXH
                // keys every row saved below.
                OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000021, sssq);
                if (bsy == null)
                {
                    // No header exists yet for this year, so one is built with the current time,
                    // empty QSSJ and JZSJ, and the formula setting for this sheet.
                    bsy = new OD_BB_BSY();
                    bsy.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                    bsy.BDH = 40000021;
                    bsy.SSSQ = sssq;
                    bsy.LRSJ = DateTime.Now;
                    bsy.QSSJ = "";
                    bsy.JZSJ = "";
                    bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
                    BLLInstance.CreateOD_BB_BSY().Add(bsy);
                    // Re-read after Add so that bsy is the stored record, and the rows below take
                    // their BXH from it.
                    bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000021, sssq);
                }
                // If the re-read still returns null, the method ends and nothing from the sheet is
                // saved or logged.
                if (bsy != null)
                {
                    // Runs for both new and existing headers, so a freshly added header is also
                    // updated here with a new timestamp and the current formula setting.
                    bsy.LRSJ = DateTime.Now;
                    bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
                    BLLInstance.CreateOD_BB_BSY().Update(bsy);

                    //企业所得税报表填报—企业合并报告表—保存数据
                    List<OD_SD_A_N_QYHBBGB1> lstQYHBBGB1 = new List<OD_SD_A_N_QYHBBGB1>();
                    List<OD_SD_A_N_QYHBBGB2> lstQYHBBGB2 = new List<OD_SD_A_N_QYHBBGB2>();
                    List<OD_SD_A_N_QYHBBGB3> lstQYHBBGB3 = new List<OD_SD_A_N_QYHBBGB3>();
                    List<OD_SD_A_N_QYHBBGB4> lstQYHBBGB4 = new List<OD_SD_A_N_QYHBBGB4>();
                    List<OD_SD_A_N_QYHBBGB5> lstQYHBBGB5 = new List<OD_SD_A_N_QYHBBGB5>();
                    // These are sheet row indexes of the section boundaries. The loops below
                    // assume index1 < index2 < index3 < index4, each section's data row count
                    // being the gap between its boundaries minus 2.
                    int index1 = GetQYHBBGBIndex1();
                    int index2 = GetQYHBBGBIndex2();
                    int index3 = GetQYHBBGBIndex3();
                    int index4 = GetQYHBBGBIndex4();

                    //第一页数据  只有一行数据
                    for (int i = 1; i <= 1; i++)
                    {
                        // The first section always yields exactly one row with LC 1. It reads the
                        // merging enterprise's fields from fixed cells at rows 3 and 4.
                        OD_SD_A_N_QYHBBGB1 qyhbbgb1Model1 = new OD_SD_A_N_QYHBBGB1();
                        qyhbbgb1Model1.BXH = bsy.BXH;
                        qyhbbgb1Model1.LC = i;
                        qyhbbgb1Model1.HBQYMC = sv.Cells[4, 0].Text.Trim();
                        qyhbbgb1Model1.HBQYNSSBH = sv.Cells[4, 1].Text.Trim();
                        qyhbbgb1Model1.HBQYSSZGSWJG = sv.Cells[3, 3].Text.Trim();
                        // The filler name and date sit in the sheet's last row, in columns 1 and
                        // 3.
                        qyhbbgb1Model1.TBR = sv.Cells[sv.RowCount - 1, 1].Text.Trim();
                        qyhbbgb1Model1.TBRQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[sv.RowCount - 1, 3].Text.Trim());
                        lstQYHBBGB1.Add(qyhbbgb1Model1);
                    }
                    //表2数据
                    for (int i = 1; i <= index2 - index1 - 2; i++)
                    {
                        // Section 2 reads rows index1+2 through index2-1. For example, index1 = 6
                        // and index2 = 10 give i = 1..2, so rows 8 and 9 become LC 1 and 2. If
                        // index2 <= index1+2, the loop does not run and an empty list is passed
                        // on.
                        OD_SD_A_N_QYHBBGB2 qyhbbgb2Model2 = new OD_SD_A_N_QYHBBGB2();
                        qyhbbgb2Model2.BXH = bsy.BXH;
                        qyhbbgb2Model2.LC = i;
                        qyhbbgb2Model2.BHBQYMC = sv.Cells[index1 + i + 1, 0].Text.Trim();
                        qyhbbgb2Model2.BHBQYNSSBH = sv.Cells[index1 + i + 1, 2].Text.Trim();
                        qyhbbgb2Model2.BHBQYSSZGSWJG = sv.Cells[index1 + i + 1, 3].Text.Trim();
                        lstQYHBBGB2.Add(qyhbbgb2Model2);
                    }
                    //表3数据
                    for (int i = 1; i <= index3 - index2 - 2; i++)
                    {
                        // Section 3 uses the same bounds pattern between index2 and index3. CGBL
                        // is converted to decimal and the other columns stay trimmed text.
                        OD_SD_A_N_QYHBBGB3 qyhbbgb3Model3 = new OD_SD_A_N_QYHBBGB3();
                        qyhbbgb3Model3.BXH = bsy.BXH;
                        qyhbbgb3Model3.LC = i;
                        qyhbbgb3Model3.NSSBH = sv.Cells[index2 + i + 1, 0].Text.Trim();
                        qyhbbgb3Model3.BHBQYGDMC = sv.Cells[index2 + i + 1, 1].Text.Trim();
                        qyhbbgb3Model3.CGBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index2 + i + 1, 2].Text.Trim());
                        qyhbbgb3Model3.BHBQYGDSSZGSWJG = sv.Cells[index2 + i + 1, 3].Text.Trim();
                        lstQYHBBGB3.Add(qyhbbgb3Model3);
                    }
                    //表4数据  只有1行数据
                    for (int i = 1; i <= 1; i++)
                    {
                        // Section 4 is a fixed block of one row with LC 1. Rows index3+1 to
                        // index3+11 each hold up to two values, read from columns 1 and 3.
                        OD_SD_A_N_QYHBBGB4 qyhbbgb4Model4 = new OD_SD_A_N_QYHBBGB4();
                        qyhbbgb4Model4.BXH = bsy.BXH;
                        qyhbbgb4Model4.LC = i;
                        qyhbbgb4Model4.HBJYDZFZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 1, 1].Text.Trim());
                        qyhbbgb4Model4.GQZFEZJYZFZEDBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 1, 3].Text.Trim());
                        qyhbbgb4Model4.GQZFEGYJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 2, 1].Text.Trim());
                        qyhbbgb4Model4.GQZFEYJSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 2, 3].Text.Trim());
                        qyhbbgb4Model4.FGQZFEGYJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 3, 1].Text.Trim());
                        qyhbbgb4Model4.FGQZFEYJSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 3, 3].Text.Trim());
                        // SFWTYKZXQBXYZFDJDHB is stored as -1 when the cell value is null, when
                        // its text is "-1", or when the cast below fails. Otherwise it is stored
                        // as the cell's int value.
                        if (sv.Cells[index3 + 4, 1].Value != null)
                        {
                            try
                            {
                                if (sv.Cells[index3 + 4, 1].Value.ToString() != "-1")
                                {
                                    // Unboxing to int throws unless Value is a boxed int, for
                                    // example a boxed long or a string. The catch then maps that
                                    // case to -1.
                                    qyhbbgb4Model4.SFWTYKZXQBXYZFDJDHB = (int)sv.Cells[index3 + 4, 1].Value;
                                }
                                else
                                {
                                    qyhbbgb4Model4.SFWTYKZXQBXYZFDJDHB = -1;
                                }
                            }
                            catch
                            {
                                qyhbbgb4Model4.SFWTYKZXQBXYZFDJDHB = -1;
                            }
                        }
                        else
                        {
                            qyhbbgb4Model4.SFWTYKZXQBXYZFDJDHB = -1;
                        }
                        // On row index3+4, column 1 holds the flag handled above, and column 3
                        // holds this amount.
                        qyhbbgb4Model4.FGQZFDYDZCZRSDHSS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 4, 3].Text.Trim());
                        qyhbbgb4Model4.BHBQYSQSWMBDKSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 5, 1].Text.Trim());
                        qyhbbgb4Model4.BHBQYJZCGYJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 5, 3].Text.Trim());
                        qyhbbgb4Model4.JZHBYWFSGZLL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 6, 1].Text.Trim());
                        qyhbbgb4Model4.KYHBQYMBDBHBQYKSDXE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 6, 3].Text.Trim());
                        qyhbbgb4Model4.BHBQYZCDYJSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 7, 1].Text.Trim());
                        qyhbbgb4Model4.HBQYJSBHBQYZCDJSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 7, 3].Text.Trim());
                        qyhbbgb4Model4.BHBQYFZDYJSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 8, 1].Text.Trim());
                        qyhbbgb4Model4.HBQYJSBHBQYFZDJSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 8, 3].Text.Trim());
                        qyhbbgb4Model4.WQRDZCSS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 9, 1].Text.Trim());
                        qyhbbgb4Model4.FQQRDSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 9, 3].Text.Trim());
                        qyhbbgb4Model4.BHBQYYGXMSDYHDKSNX = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 10, 1].Text.Trim());
                        qyhbbgb4Model4.BHBQYYGXMSDYHDJSNX = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 10, 3].Text.Trim());
                        // The last row of the block is read only in column 3.
                        qyhbbgb4Model4.BHBQYYGXMSDYHDSYNX = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 11, 3].Text.Trim());
                        lstQYHBBGB4.Add(qyhbbgb4Model4);
                    }
                    //表5数据
                    for (int i = 1; i <= (sv.RowCount - index4 - 4); i++)
                    {
                        // Section 5 reads rows index4+2 through RowCount-3, leaving the last two
                        // rows out. For example, RowCount = 30 and index4 = 20 give 6 rows, 22 to
                        // 27. The final row is where TBR and TBRQ were read.
                        OD_SD_A_N_QYHBBGB5 qyhbbgb5Model5 = new OD_SD_A_N_QYHBBGB5();
                        qyhbbgb5Model5.BXH = bsy.BXH;
                        qyhbbgb5Model5.LC = i;
                        qyhbbgb5Model5.GDMC = sv.Cells[index4 + i + 1, 0].Text.Trim();
                        qyhbbgb5Model5.XMMC = sv.Cells[index4 + i + 1, 1].Text.Trim();
                        qyhbbgb5Model5.GYJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index4 + i + 1, 2].Text.Trim());
                        qyhbbgb5Model5.JSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index4 + i + 1, 3].Text.Trim());
                        lstQYHBBGB5.Add(qyhbbgb5Model5);
                    }

                    // Ends any active cell edit in fpSpread1 before the database writes. Every
                    // cell value above has already been read by this point.
                    fpSpread1.StopCellEditing();

                    // Each child table is replaced for this BXH by its own DeleteAddTran call, in
                    // order 1 to 5. Each call receives the list built for that section, which may
                    // be empty.
                    BLLInstance.CreateOD_SD_A_N_QYHBBGB1().DeleteAddTran(bsy.BXH, lstQYHBBGB1);
                    BLLInstance.CreateOD_SD_A_N_QYHBBGB2().DeleteAddTran(bsy.BXH, lstQYHBBGB2);
                    BLLInstance.CreateOD_SD_A_N_QYHBBGB3().DeleteAddTran(bsy.BXH, lstQYHBBGB3);
                    BLLInstance.CreateOD_SD_A_N_QYHBBGB4().DeleteAddTran(bsy.BXH, lstQYHBBGB4);
                    BLLInstance.CreateOD_SD_A_N_QYHBBGB5().DeleteAddTran(bsy.BXH, lstQYHBBGB5);
                    // The log entry is written only after all five table writes return.
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-年报A2017-企业合并报告表-保存数据");
                }
                
            }
        #endregion
        #region 企业分立报告表
            /// <summary>
            /// Saves the division report sheet. It follows the same get-or-create header, section
            /// reading and write order as the merger save, but with form code 40000022, different
            /// cell columns, and boundaries from GetQYFLBGBIndex1 to 4.
            /// </summary>
            private void SaveSheetQYFLBGB(SheetView sv)
            {
                // The cast throws unless sv.Tag is a boxed int. bdh only selects the formula
                // setting, while the header uses the literal 40000022.
                int bdh = (int)sv.Tag;
                //id：企业合并报告表 此处为：40000021
                //id：企业分立报告表 此处为：40000022
                string sssq = OD_SB_Date.YearString;
                // Looked up by taxpayer ID, form code 40000022 and year, so merger and division
                // data for the same year have separate headers and BXH values.
                OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000022, sssq);
                if (bsy == null)
                {
                    bsy = new OD_BB_BSY();
                    bsy.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                    bsy.BDH = 40000022;
                    bsy.SSSQ = sssq;
                    bsy.LRSJ = DateTime.Now;
                    bsy.QSSJ = "";
                    bsy.JZSJ = "";
                    bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
                    BLLInstance.CreateOD_BB_BSY().Add(bsy);
                    // Re-read after Add so the rows below use the BXH of the stored record.
                    bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000022, sssq);
                }
                // A null here skips all saving and logging for this sheet.
                if (bsy != null)
                {
                    bsy.LRSJ = DateTime.Now;
                    bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
                    // New headers are updated here too, right after being added.
                    BLLInstance.CreateOD_BB_BSY().Update(bsy);

                    //企业所得税报表填报—企业分立报告表—保存数据
                    List<OD_SD_A_N_QYFLBGB1> lstQYFLBGB1Model1 = new List<OD_SD_A_N_QYFLBGB1>();
                    List<OD_SD_A_N_QYFLBGB2> lstQYFLBGB1Model2 = new List<OD_SD_A_N_QYFLBGB2>();
                    List<OD_SD_A_N_QYFLBGB3> lstQYFLBGB1Model3 = new List<OD_SD_A_N_QYFLBGB3>();
                    List<OD_SD_A_N_QYFLBGB4> lstQYFLBGB1Model4 = new List<OD_SD_A_N_QYFLBGB4>();
                    List<OD_SD_A_N_QYFLBGB5> lstQYFLBGB1Model5 = new List<OD_SD_A_N_QYFLBGB5>();
                    // These are row indexes of the division sheet's section boundaries. Each
                    // variable section has its data rows start two rows below its boundary.
                    int index1 = GetQYFLBGBIndex1();
                    int index2 = GetQYFLBGBIndex2();
                    int index3 = GetQYFLBGBIndex3();
                    int index4 = GetQYFLBGBIndex4();

                    //第一页数据  只有一行数据
                    for (int i = 1; i <= 1; i++)
                    {
                        // The first section is one row with LC 1, taken from fixed cells. Names
                        // and IDs come from rows 3 and 4. Tax-basis amounts for assets,
                        // liabilities and net assets come from row 6, columns 1, 4 and 6.
                        // Fair-value amounts come from row 7 in the same columns.
                        OD_SD_A_N_QYFLBGB1 qyflbgb1Model1 = new OD_SD_A_N_QYFLBGB1();
                        qyflbgb1Model1.BXH = bsy.BXH;
                        qyflbgb1Model1.LC = i;
                        qyflbgb1Model1.BFLQYMC = sv.Cells[3, 1].Text.Trim();
                        qyflbgb1Model1.BFLQYNSSBH = sv.Cells[4, 1].Text.Trim();
                        qyflbgb1Model1.BFLQYSSZGSWJG = sv.Cells[3, 4].Text.Trim();
                        qyflbgb1Model1.JSJCZC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 1].Text.Trim());
                        qyflbgb1Model1.JSJCFZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 4].Text.Trim());
                        qyflbgb1Model1.JSJCJZC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 6].Text.Trim());
                        qyflbgb1Model1.GYJZZC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, 1].Text.Trim());
                        qyflbgb1Model1.GYJZFZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, 4].Text.Trim());
                        qyflbgb1Model1.GYJZJZC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, 6].Text.Trim());
                        qyflbgb1Model1.TBR = sv.Cells[sv.RowCount - 1, 1].Text.Trim();
                        // In this sheet, the filler date is in column 5 of the last row, unlike
                        // column 3 in the merger sheet.
                        qyflbgb1Model1.TBRQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[sv.RowCount - 1, 5].Text.Trim());
                        lstQYFLBGB1Model1.Add(qyflbgb1Model1);
                    }
                    //表2数据
                    for (int i = 1; i <= index2 - index1 - 2; i++)
                    {
                        // Section 2 reads rows index1+2 through index2-1, from columns 0, 1, 4, 5,
                        // 6 and 7. Columns 2 and 3 are not read.
                        OD_SD_A_N_QYFLBGB2 qyflbgb2Model2 = new OD_SD_A_N_QYFLBGB2();
                        qyflbgb2Model2.BXH = bsy.BXH;
                        qyflbgb2Model2.LC = i;
                        qyflbgb2Model2.FLQYNSSBH = sv.Cells[index1 + i + 1, 0].Text.Trim();
                        qyflbgb2Model2.BFLQYGDMC = sv.Cells[index1 + i + 1, 1].Text.Trim();
                        qyflbgb2Model2.CGBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index1 + i + 1, 4].Text.Trim());
                        qyflbgb2Model2.GQGYJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index1 + i + 1, 5].Text.Trim());
                        qyflbgb2Model2.GQYJSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index1 + i + 1, 6].Text.Trim());
                        qyflbgb2Model2.BFLQYGDSSZGSWJG = sv.Cells[index1 + i + 1, 7].Text.Trim();
                        lstQYFLBGB1Model2.Add(qyflbgb2Model2);
                    }
                    //表3数据
                    for (int i = 1; i <= index3 - index2 - 2; i++)
                    {
                        // Section 3 reads rows index2+2 through index3-1 across columns 0 to 8.
                        // Columns 3 to 8 are converted to decimals.
                        OD_SD_A_N_QYFLBGB3 qyflbgb3Model3 = new OD_SD_A_N_QYFLBGB3();
                        qyflbgb3Model3.BXH = bsy.BXH;
                        qyflbgb3Model3.LC = i;
                        qyflbgb3Model3.FLQYNSSBH = sv.Cells[index2 + i + 1, 0].Text.Trim();
                        qyflbgb3Model3.FLQYMC = sv.Cells[index2 + i + 1, 1].Text.Trim();
                        qyflbgb3Model3.FLQYSSZGSWJG = sv.Cells[index2 + i + 1, 2].Text.Trim();
                        qyflbgb3Model3.JSJCZC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index2 + i + 1, 3].Text.Trim());
                        qyflbgb3Model3.JSJCFZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index2 + i + 1, 4].Text.Trim());
                        qyflbgb3Model3.JSJCJZC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index2 + i + 1, 5].Text.Trim());
                        qyflbgb3Model3.GYJZZC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index2 + i + 1, 6].Text.Trim());
                        qyflbgb3Model3.GYJZFZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index2 + i + 1, 7].Text.Trim());
                        qyflbgb3Model3.GYJZJZC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index2 + i + 1, 8].Text.Trim());
                        lstQYFLBGB1Model3.Add(qyflbgb3Model3);
                    }
                    //表4数据
                    for (int i = 1; i <= 1; i++)
                    {
                        // Section 4 is a fixed single row with LC 1. Rows index3+1 to index3+7 are
                        // read mostly from columns 1 and 4.
                        OD_SD_A_N_QYFLBGB4 qyflbgb4Model4 = new OD_SD_A_N_QYFLBGB4();
                        qyflbgb4Model4.BXH = bsy.BXH;
                        qyflbgb4Model4.LC = i;
                        qyflbgb4Model4.FLJYDZFZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 1, 1].Text.Trim());
                        qyflbgb4Model4.GQZFEZJYZFZEDBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 1, 4].Text.Trim());
                        qyflbgb4Model4.GQZFEGYJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 2, 1].Text.Trim());
                        qyflbgb4Model4.GYZFEYJSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 2, 4].Text.Trim());
                        qyflbgb4Model4.FGQZFEGYJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 3, 1].Text.Trim());
                        qyflbgb4Model4.FGQZFEYJSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 3, 4].Text.Trim());
                        // On row index3+4, only column 3 is read, and there is no flag field as in
                        // the merger sheet.
                        qyflbgb4Model4.FGQZFDYDZCZRSDHSS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 4, 3].Text.Trim());
                        qyflbgb4Model4.BFLQYFLZCGYJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 5, 1].Text.Trim());
                        qyflbgb4Model4.BFLQYQBZCGYJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 5, 4].Text.Trim());
                        qyflbgb4Model4.BFLQYWCGFDMBQXDKSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 6, 1].Text.Trim());
                        qyflbgb4Model4.FLQYKMBDBFLQYSWMBDKSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 6, 4].Text.Trim());
                        qyflbgb4Model4.WQRDZCSS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 7, 1].Text.Trim());
                        qyflbgb4Model4.FQQRDSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + 7, 4].Text.Trim());
                        lstQYFLBGB1Model4.Add(qyflbgb4Model4);
                    }
                    //表5数据
                    for (int i = 1; i <= (sv.RowCount - index4 - 4); i++)
                    {
                        // Section 5 reads rows index4+2 through RowCount-3, the same row count
                        // rule as the merger sheet. Values are taken from columns 0, 1, 3 and 5.
                        OD_SD_A_N_QYFLBGB5 qyflbgb5Model5 = new OD_SD_A_N_QYFLBGB5();
                        qyflbgb5Model5.BXH = bsy.BXH;
                        qyflbgb5Model5.LC = i;
                        qyflbgb5Model5.GDMC = sv.Cells[index4 + i + 1, 0].Text.Trim();
                        qyflbgb5Model5.XMMC = sv.Cells[index4 + i + 1, 1].Text.Trim();
                        qyflbgb5Model5.GYJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index4 + i + 1, 3].Text.Trim());
                        qyflbgb5Model5.JSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index4 + i + 1, 5].Text.Trim());
                        lstQYFLBGB1Model5.Add(qyflbgb5Model5);
                    }

                    // Ends any cell edit in progress before writing. All cell text has already
                    // been collected above.
                    fpSpread1.StopCellEditing();

                    // The five tables are replaced for this BXH one call at a time, in order 1 to
                    // 5, each with its section's list.
                    BLLInstance.CreateOD_SD_A_N_QYFLBGB1().DeleteAddTran(bsy.BXH, lstQYFLBGB1Model1);
                    BLLInstance.CreateOD_SD_A_N_QYFLBGB2().DeleteAddTran(bsy.BXH, lstQYFLBGB1Model2);
                    BLLInstance.CreateOD_SD_A_N_QYFLBGB3().DeleteAddTran(bsy.BXH, lstQYFLBGB1Model3);
                    BLLInstance.CreateOD_SD_A_N_QYFLBGB4().DeleteAddTran(bsy.BXH, lstQYFLBGB1Model4);
                    BLLInstance.CreateOD_SD_A_N_QYFLBGB5().DeleteAddTran(bsy.BXH, lstQYFLBGB1Model5);
                    // The log entry is written after the fifth table write returns.
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-年报A2017-企业分立报告表-保存数据");
                }
            }
        #endregion
    }
}
