/*
 * Copies the cells of several spreadsheet sheets into detail-row models and stores them, with one
 * save method per sheet. Every method follows the same path. It looks up an OD_BB_BSY header by
 * the company's NSRSBH, a fixed BDH value and the period string from GetSq, and inserts and
 * re-reads that header if none exists. It then refreshes the header's LRSJ and SFGSJY, builds a
 * row list from fixed or searched cell positions, and passes that list with the header's BXH to
 * the matching DeleteAddTran. Methods with the same BDH (7004 for the DX pair, 7003 for the four
 * DL methods, 7005 for the HK pair) share one header record, so each of them re-stamps it when it
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using FarPoint.Win.Spread;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 增值税

        /// <summary>
        /// 增值税大项_1
        /// </summary>
        /// <param name="sv"></param>
        private void Save_ZZS_DX1(SheetView sv)
        {
            // 7004 is also used by Save_ZZS_DX2, so both methods read and update the same
            // OD_BB_BSY header for a given taxpayer and period.
            int pubken = 7004;
            // The header lookup is keyed by NSRSBH, BDH and this period string together, so a
            // different GetSq result leads to a separate header.
            string pubsq = GetSq();

            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, pubken, pubsq);
            if (bsy == null)
            {
                // A new header starts with LRSJ set to now and JZSJ and QSSJ empty; SFGSJY is
                // computed from pubXMLFileLst for this BDH.
                bsy = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = pubken,
                    SSSQ = pubsq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubken)
                };
                // After Add the header is fetched again instead of keeping the object built above,
                // so the bsy.BXH used below is the value held by the stored record.
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, pubken, pubsq);
            }
            // If the re-read still returns null, nothing is written and the method returns without
            // any message.
            if (bsy != null)
            {
                //计算公式更新
                bsy.LRSJ = DateTime.Now;
                // SFGSJY is recomputed on every save, not only when the header is created, so an
                // existing header picks up the current value.
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubken);
                // The header update is stored before the detail rows are written; if the detail
                // write then fails, the new LRSJ and SFGSJY remain stored.
                BLLInstance.CreateOD_BB_BSY().Update(bsy);

                List<OD_ZZ_CDD_DX1> LstModel = new List<OD_ZZ_CDD_DX1>();
                // Sheet rows 6 to 13 map to LC 1 to 8; for example i = 3 reads row 9 and stores LC
                // 4. Columns 1 to 7 become decimals, while columns 0 and 8 stay text.
                for (int i = 0; i < 8; i++)//共8行
                {
                    LstModel.Add
                    (
                        new OD_ZZ_CDD_DX1()
                        {
                            BXH = bsy.BXH,
                            LC = i + 1,
                            XMDM = "",
                            XMMC = sv.Cells[i + 6, 0].Text.Trim(),
                            XSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 1].Text.Trim()),
                            YSK = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 2].Text.Trim()),
                            YZL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 3].Text.Trim()),
                            YJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 4].Text.Trim()),
                            CBXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 5].Text.Trim()),
                            SYSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 6].Text.Trim()),
                            CBSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 7].Text.Trim()),
                            BZ = sv.Cells[i + 6, 8].Text.Trim()
                        }
                    );
                }

                // The whole eight-row list goes to DeleteAddTran in one call under the header's
                // BXH.
                BLLInstance.CreateOD_ZZ_CDD_DX1().DeleteAddTran(bsy.BXH, LstModel);
            }

        }

        /// <summary>
        /// 增值税大项_2
        /// </summary>
        /// <param name="sv"></param>
        private void Save_ZZS_DX2(SheetView sv)
        {
            // Same BDH as Save_ZZS_DX1, so this method shares and re-stamps that header.
            int pubken = 7004;
            string pubsq = GetSq();

            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, pubken, pubsq);
            if (bsy == null)
            {
                bsy = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = pubken,
                    SSSQ = pubsq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubken)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, pubken, pubsq);
            }
            if (bsy != null)
            {
                //计算公式更新
                bsy.LRSJ = DateTime.Now;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubken);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);

                List<OD_ZZ_CDD_DX2> LstModel = new List<OD_ZZ_CDD_DX2>();
                // The row count is taken from the active sheet of fpSpread1, while the cell values
                // are read from sv.
                SheetView tempsv = this.fpSpread1.ActiveSheet;
                int rowcount = tempsv.RowCount;
                // Detail rows start at sheet row 16 and the last sheet row is left out, so
                // RowCount - 17 rows are read; with RowCount 20, i runs from 0 to 2 and reads rows
                // 16, 17 and 18. A RowCount of 17 or less gives an empty list.
                for (int i = 0; i < rowcount - (16 + 1); i++)
                {
                    // Row i = RowCount - 18 is the last one read; it keeps the name and amounts
                    // but stores RZ as 0 and BZ as empty instead of reading columns 7 and 8.
                    if (i == rowcount - (16 + 2))//最后一个
                    {
                        LstModel.Add
                        (
                            new OD_ZZ_CDD_DX2()
                            {
                                BXH = bsy.BXH,
                                LC = i + 1,
                                XH = i + 1,
                                PZZLDM = "",
                                PZZLMC = sv.Cells[i + 16, 1].Text.Trim(),
                                JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 16, 3].Text.Trim()),
                                JXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 16, 4].Text.Trim()),
                                SKSB = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 16, 6].Text.Trim()),
                                RZ = 0,
                                BZ = ""
                            }
                        );
                    }
                    else
                    {
                        // Columns 2 and 5 are not read; LC and XH both hold the same 1-based
                        // position.
                        LstModel.Add
                        (
                            new OD_ZZ_CDD_DX2()
                            {
                                BXH = bsy.BXH,
                                LC = i + 1,
                                XH = i + 1,
                                PZZLDM = "",
                                PZZLMC = sv.Cells[i + 16, 1].Text.Trim(),
                                JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 16, 3].Text.Trim()),
                                JXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 16, 4].Text.Trim()),
                                SKSB = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 16, 6].Text.Trim()),
                                RZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 16, 7].Text.Trim()),
                                BZ = sv.Cells[i + 16, 8].Text.Trim()
                            }
                        );
                    }

                }

                BLLInstance.CreateOD_ZZ_CDD_DX2().DeleteAddTran(bsy.BXH, LstModel);

            }
        }

        #endregion


        #region 增值税_附表一（1），一（2），一（3），一（4）

        /// <summary>
        /// 增值税附表一_1
        /// </summary>
        /// <param name="sv"></param>
        private void Save_ZZS_DL1(SheetView sv)
        {
            // 7003 is shared by Save_ZZS_DL1 through Save_ZZS_DL4, so all four sheets update one
            // header.
            int pubken = 7003;
            string pubsq = GetSq();

            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, pubken, pubsq);
            if (bsy == null)
            {
                bsy = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = pubken,
                    SSSQ = pubsq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubken)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, pubken, pubsq);
            }
            if (bsy != null)
            {
                //计算公式更新
                bsy.LRSJ = DateTime.Now;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubken);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);

                List<OD_ZZ_CDD_DL1> LstModel = new List<OD_ZZ_CDD_DL1>();
                // The loop runs once, producing a single row with LC 1 built from fixed cells in
                // rows 3 to 6.
                for (int i = 0; i < 1; i++)//实际保存1行
                {
                    // YHZH is not read from the sheet; it is taken from PublicInfo.Sys_Comp.KHZH,
                    // so it carries the company's stored value whatever the sheet shows.
                    LstModel.Add
                    (
                        new OD_ZZ_CDD_DL1()
                        {
                            BXH = bsy.BXH,
                            LC = i + 1,
                            NSRDJH = sv.Cells[3, 1].Text.Trim(),
                            SLSDLJT = sv.Cells[3, 4].Text.Trim(),
                            NSRMC = sv.Cells[4, 1].Text.Trim(),
                            FDDBR = sv.Cells[4, 3].Text.Trim(),
                            SCJYD = sv.Cells[4, 5].Text.Trim(),
                            KHYH = sv.Cells[5, 1].Text.Trim(),
                            YHZH = PublicInfo.Sys_Comp.KHZH,
                            LXDH = sv.Cells[6, 4].Text.Trim(),
                            QYLX = sv.Cells[6, 1].Text.Trim()
                        }
                    );
                }

                BLLInstance.CreateOD_ZZ_CDD_DL1().DeleteAddTran(bsy.BXH, LstModel);
            }
        }

        /// <summary>
        /// 增值税附表一_2
        /// </summary>
        /// <param name="sv"></param>
        private void Save_ZZS_DL2(SheetView sv)
        {
            int pubken = 7003;
            string pubsq = GetSq();

            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, pubken, pubsq);
            if (bsy == null)
            {
                bsy = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = pubken,
                    SSSQ = pubsq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubken)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, pubken, pubsq);
            }
            if (bsy != null)
            {
                //计算公式更新
                bsy.LRSJ = DateTime.Now;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubken);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);

                List<OD_ZZ_CDD_DL2> LstModel = new List<OD_ZZ_CDD_DL2>();
                // Because the search never stops early, jindx ends at the last row whose column 0
                // matches the text below; if no row matches, it stays 0.
                int jindx = 0;
                int irow = 0;
                for (irow = 0; irow < sv.RowCount; irow++)
                {
                    // The comparison is exact after Trim, including the run of non-breaking
                    // spaces, so a cell written with ordinary spaces does not match.
                    if (sv.Cells[irow, 0].Text.Trim() == "进\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 项")
                        jindx = irow;
                }

                // Rows from 12 up to the row before jindx are detail rows; with jindx = 15, rows
                // 12, 13 and 14 become LC 1 to 3. When jindx is 12 or less, including the no-match
                // case of 0, the list is empty.
                for (irow = 0; irow < jindx - 12; irow++)
                {
                    // All six columns, 0 to 5, pass through GetDecimalFromCellText, so this row
                    // type keeps no text fields.
                    LstModel.Add
                    (
                        new OD_ZZ_CDD_DL2()
                        {
                            BXH = bsy.BXH,
                            LC = irow + 1,
                            XSDL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[irow + 12, 0].Text.Trim()),
                            DJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[irow + 12, 1].Text.Trim()),
                            SDSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[irow + 12, 2].Text.Trim()),
                            QZBZSEJWFY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[irow + 12, 3].Text.Trim()),
                            YSJWFY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[irow + 12, 4].Text.Trim()),
                            DESLHZSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[irow + 12, 5].Text.Trim())
                        }
                    );
                }

                BLLInstance.CreateOD_ZZ_CDD_DL2().DeleteAddTran(bsy.BXH, LstModel);

            }

        }

        /// <summary>
        /// 增值税附表一_3
        /// </summary>
        /// <param name="sv"></param>
        private void Save_ZZS_DL3(SheetView sv)
        {
            // Same BDH as the other DL methods, so this save re-stamps the shared header again.
            int pubken = 7003;
            string pubsq = GetSq();

            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, pubken, pubsq);
            if (bsy == null)
            {
                bsy = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = pubken,
                    SSSQ = pubsq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubken)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, pubken, pubsq);
            }
            if (bsy != null)
            {
                //计算公式更新
                bsy.LRSJ = DateTime.Now;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubken);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);

                List<OD_ZZ_CDD_DL3> LstModel = new List<OD_ZZ_CDD_DL3>();
                int mmxb2indx = GetJmmxbRg2RowNoDL() + 1;

                int jindx = 0;
                int irow = 0;
                // This is the same search as in Save_ZZS_DL2: jindx keeps the last matching row,
                // or 0 when none matches.
                for (irow = 0; irow < sv.RowCount; irow++)
                {
                    if (sv.Cells[irow, 0].Text.Trim() == "进\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 项")
                        jindx = irow;
                }

                // The number of rows saved is GetJmmxbRg2RowNoDL() + 1, read starting four rows
                // below the found row; with jindx = 20 and a result of 1, rows 24 and 25 become LC
                // 1 and 2.
                for (irow = 0; irow < (GetJmmxbRg2RowNoDL() + 1); irow++)
                {
                    // Columns 0 to 4 are all converted to decimals; no text column is kept for
                    // this sheet.
                    LstModel.Add
                    (
                        new OD_ZZ_CDD_DL3()
                        {
                            BXH = bsy.BXH,
                            LC = irow + 1,
                            BQFSJX = OD_DataConvert.GetDecimalFromCellText(sv.Cells[jindx + 4 + irow, 0].Text.Trim()),
                            FSHWY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[jindx + 4 + irow, 1].Text.Trim()),
                            FZCSS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[jindx + 4 + irow, 2].Text.Trim()),
                            ZR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[jindx + 4 + irow, 3].Text.Trim()),
                            BQSJDKJX = OD_DataConvert.GetDecimalFromCellText(sv.Cells[jindx + 4 + irow, 4].Text.Trim())
                        }
                    );
                }

                BLLInstance.CreateOD_ZZ_CDD_DL3().DeleteAddTran(bsy.BXH, LstModel);

            }
        }

        /// <summary>
        /// 增值税附表一_4
        /// </summary>
        /// <param name="sv"></param>
        private void Save_ZZS_DL4(SheetView sv)
        {
            // Same BDH as the other DL methods, so this header is the one they also update.
            int pubken = 7003;
            string pubsq = GetSq();

            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, pubken, pubsq);
            if (bsy == null)
            {
                bsy = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = pubken,
                    SSSQ = pubsq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubken)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, pubken, pubsq);
            }
            if (bsy != null)
            {
                //计算公式更新
                bsy.LRSJ = DateTime.Now;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubken);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);

                List<OD_ZZ_CDD_DL4> LstModel = new List<OD_ZZ_CDD_DL4>();
                int jindx = 0;
                int irow = 0;
                // This search looks for a different column-0 text than the one in Save_ZZS_DL2 and
                // Save_ZZS_DL3; jindx again holds the last match, or 0.
                for (irow = 0; irow < sv.RowCount; irow++)
                {
                    if (sv.Cells[irow, 0].Text.Trim() == "税\u00A0\u00A0\u00A0\u00A0 款\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 征\u00A0\u00A0\u00A0\u00A0\u00A0 收")
                        jindx = irow;
                }

                // Only one row is saved, read from two rows below the found text; if nothing
                // matched, that is row 2.
                for (irow = 0; irow < 1; irow++)
                {
                    // Column 2 of that row is skipped, so BQQJZZS comes from column 3 and
                    // BNLJJNZZS from column 4.
                    LstModel.Add
                    (
                        new OD_ZZ_CDD_DL4()
                        {
                            BXH = bsy.BXH,
                            LC = irow + 1,
                            BQYJZZS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[jindx + 2, 0].Text.Trim()),
                            BQYJZZSH = OD_DataConvert.GetDecimalFromCellText(sv.Cells[jindx + 2, 1].Text.Trim()),
                            BQQJZZS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[jindx + 2, 3].Text.Trim()),
                            BNLJJNZZS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[jindx + 2, 4].Text.Trim())
                        }
                    );
                }

                BLLInstance.CreateOD_ZZ_CDD_DL4().DeleteAddTran(bsy.BXH, LstModel);

            }
        }

        #endregion

        #region 增值税_附表二（1），二（2）

        /// <summary>
        /// 增值税附表二_1
        /// </summary>
        /// <param name="sv"></param>
        private void Save_ZZS_HK1(SheetView sv)
        {
            // 7005 is shared with Save_ZZS_HK2, so both methods update the same header.
            int pubken = 7005;
            string pubsq = GetSq();

            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, pubken, pubsq);
            if (bsy == null)
            {
                bsy = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = pubken,
                    SSSQ = pubsq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubken)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, pubken, pubsq);
            }
            if (bsy != null)
            {
                //计算公式更新
                bsy.LRSJ = DateTime.Now;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubken);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);

                List<OD_ZZ_CDD_HK1> LstModel = new List<OD_ZZ_CDD_HK1>();
                // Sheet rows 4 to 7 become LC 1 to 4; columns 0 and 5 stay text, and columns 1 to
                // 4 become decimals.
                for (int i = 0; i < 4; i++)//共4行
                {
                    LstModel.Add
                    (
                        new OD_ZZ_CDD_HK1()
                        {
                            BXH = bsy.BXH,
                            LC = i + 1,
                            ZSXM = sv.Cells[4 + i, 0].Text.Trim(),
                            XSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4 + i, 1].Text.Trim()),
                            YZL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4 + i, 2].Text.Trim()),
                            YJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4 + i, 3].Text.Trim()),
                            BJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4 + i, 4].Text.Trim()),
                            BZ = sv.Cells[4 + i, 5].Text.Trim()
                        }
                    );
                }

                BLLInstance.CreateOD_ZZ_CDD_HK1().DeleteAddTran(bsy.BXH, LstModel);

            }
        }

        /// <summary>
        /// 增值税附表二_2
        /// </summary>
        /// <param name="sv"></param>
        private void Save_ZZS_HK2(SheetView sv)
        {
            // Same BDH as Save_ZZS_HK1, so this method re-stamps that shared header.
            int pubken = 7005;
            string pubsq = GetSq();

            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, pubken, pubsq);
            if (bsy == null)
            {
                bsy = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = pubken,
                    SSSQ = pubsq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubken)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, pubken, pubsq);
            }
            if (bsy != null)
            {
                //计算公式更新
                bsy.LRSJ = DateTime.Now;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubken);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);

                //取得进项税额情况起始行
                int jindx = 0;
                int irow = 0;
                // jindx ends as the last row whose column 0 equals the text below, or 0 when none
                // does.
                for (irow = 0; irow < sv.RowCount; irow++)
                {
                    if (sv.Cells[irow, 0].Text.Trim() == "取得进项税额情况")
                        jindx = irow;
                }
                //明细行数
                int mingxirows = sv.RowCount - jindx - 3;
                // mingxirows rows are read from fixed row 10 onward. With RowCount 16 and jindx 9
                // that is 16 - 9 - 3 = 4 rows, rows 10 to 13, saved as LC 1 to 4. If no row
                // matched, jindx stays 0 and RowCount - 3 rows are read.
                List<OD_ZZ_CDD_HK2> LstModel = new List<OD_ZZ_CDD_HK2>();
                for (irow = 0; irow < mingxirows; irow++)
                {
                    // Here RZ is kept as trimmed text, unlike the decimal RZ in Save_ZZS_DX2; FPDM
                    // and BZ are text as well, and only JE and JXSE are converted.
                    LstModel.Add
                    (
                        new OD_ZZ_CDD_HK2()
                        {
                            BXH = bsy.BXH,
                            LC = irow + 1,
                            FPDM = sv.Cells[10 + irow, 0].Text.Trim(),
                            JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10 + irow, 1].Text.Trim()),
                            JXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10 + irow, 2].Text.Trim()),
                            RZ = sv.Cells[10 + irow, 3].Text.Trim(),
                            BZ = sv.Cells[10 + irow, 4].Text.Trim()
                        }
                    );
                }

                // The list goes out under the header's BXH even when mingxirows is zero or less
                // and no rows were built.
                BLLInstance.CreateOD_ZZ_CDD_HK2().DeleteAddTran(bsy.BXH, LstModel);

            }
        }
        #endregion

    }
}
