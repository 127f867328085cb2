/*
 * Saves the rows of several value-added-tax declaration sheets from FarPoint Spread sheet views
 * into storage, one method per sheet layout. Each method first finds or creates a header record
 * (OD_BB_BSY) for the current company's tax ID, a report number and the period returned by GetSq.
 * It then refreshes that header's entry time and its SFGSJY value from FpSOperater.Get_FormulaEn,
 * and updates it. The header's BXH keys a list of detail models built from fixed cell addresses,
 * or from row offsets derived from the sheet's row count or from a located label row. Each list is
 * finally passed with BXH to the matching DeleteAddTran call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 一般企业增值税(原：axls)
    /// </summary>
    public partial class frmOD_ZZS_YBYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 保存－行数据
         
        /// <summary>
        /// 汇总纳税企业增值税分配表-行数据
        /// </summary>
        private void Save_Hznsqyfpb(FarPoint.Win.Spread.SheetView sv)
        {
            // The report number comes from the sheet's Tag, which must hold a boxed int or this
            // cast throws; it is used when building and refreshing the header, while the header
            // lookups below use the literal 118.
            int bdh = (int)sv.Tag;

            // GetSq supplies the declaration period; together with the company tax ID and the
            // report number it identifies the header record.
            string siSq = GetSq();

            // Looks up an existing header for this company, report 118 and period; null means none
            // has been stored yet.
            OD_BB_BSY sbbXxInfo = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 118, siSq);

            if (sbbXxInfo == null)
            {
                // New header: entry time is now, the two other time strings are empty, and SFGSJY
                // comes from the formula settings held in pubXMLFileLst for this report number.
                sbbXxInfo = new OD_BB_BSY
                                     {
                                         NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                                         BDH = bdh,
                                         SSSQ = siSq,
                                         LRSJ = DateTime.Now,
                                         JZSJ = string.Empty,
                                         QSSJ=string.Empty,
                                         SFGSJY=FpSOperater.Get_FormulaEn(pubXMLFileLst,bdh)
                                     };
                BLLInstance.CreateOD_BB_BSY().Add(sbbXxInfo);
                // Re-reads after Add so that the stored record is the one used below, including
                // the BXH that keys every detail row.
                sbbXxInfo = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 118, siSq);
            }
            if (sbbXxInfo != null)
            {
                // Every save refreshes the entry time and recomputes SFGSJY, then writes the
                // header back, so an existing header is brought up to date even when no new one
                // was created.
                sbbXxInfo.LRSJ = DateTime.Now;
                if (sbbXxInfo != null)
                {
                    sbbXxInfo.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                    BLLInstance.CreateOD_BB_BSY().Update(sbbXxInfo);
                }


                List<OD_ZZ_Hznsqyfpb1> hznsqyfpb1Lst = new List<OD_ZZ_Hznsqyfpb1>();
                List<OD_ZZ_Hznsqyfpb2> hznsqyfpb2Lst = new List<OD_ZZ_Hznsqyfpb2>();
                
                // The scan starts at row 1, and only the row equal to RowCount - 9 produces a
                // record, so at most one main-table record is built. With RowCount 12 it is built
                // when rowNo reaches 3; with RowCount 9 or less the condition is never met and the
                // main list stays empty.
                int rowNo = 1;
                //主管表 1
                for (; rowNo < sv.RowCount; rowNo++)
                {
                    if (rowNo == (sv.RowCount - 9))//主管表行号
                    {
                        // Whichever iteration matches, the values are always read from fixed row
                        // 4: column 0 as tax ID text and columns 1 to 15 as decimals parsed by
                        // GetDecimalFromCellText. LC is always 1.
                        OD_ZZ_Hznsqyfpb1 hznsqyfpb1 = new OD_ZZ_Hznsqyfpb1
                    {
                        BXH = sbbXxInfo.BXH,
                        LC = 1,
                        ZJGNSRSBH = sv.Cells[4, 0].Text,
                        YBTSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 1].Text),
                        ZFJGXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 2].Text),
                        ZJGGDYJBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 3].Text),
                        ZJGYBHWJLWXSSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 4].Text),
                        ZJGYBHWJLWJZJTXSSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 5].Text),
                        ZJGYSFWXSSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 6].Text),
                        ZJGYSFWJZJTXSSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 7].Text),
                        ZJGYBHWJLWFPBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 8].Text),
                        ZJGYBHWJLWJZJTFPBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 9].Text),
                        ZJGYSFWFPBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 10].Text),
                        ZJGYSFWJZJTFPBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 11].Text),
                        ZJGYBHWJLWFPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 12].Text),
                        ZJGYBHWJLWJZJTFPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 13].Text),
                        ZJGYSFWFPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 14].Text),
                        ZJGYSFWJZJTFPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 15].Text )
                    };
                        // Ends any cell editing in progress on fpSpread1 before the record is
                        // added to the list.
                        fpSpread1.StopCellEditing();
                        hznsqyfpb1Lst.Add(hznsqyfpb1);
                    }
                }

                // 副表 2
                int paraRowCnt = sv.RowCount - 9;
                // Branch rows: there are paraRowCnt = RowCount - 9 entries, read from sheet rows
                // lc + 6, so row 7 is LC 1. Example: RowCount 12 gives paraRowCnt 3, reading rows
                // 7, 8 and 9 as LC 1 to 3. Columns 1 and 2 are taken as text, column 3 is skipped,
                // and columns 4 to 15 are parsed as decimals.
                for (int lc = 1; lc <= paraRowCnt; lc++)
                {
                    OD_ZZ_Hznsqyfpb2 p = new OD_ZZ_Hznsqyfpb2
                    {
                        BXH = sbbXxInfo.BXH,
                        LC = lc,
                        FZJGNSRSBH = sv.Cells[lc + 6, 1].Text,
                        FZJGMC = sv.Cells[lc + 6, 2].Text.ToString(),
                        FZJGYBHWJLWXSSR  = OD_DataConvert.GetDecimalFromCellText(sv.Cells[lc + 6, 4].Text),
                        FZJGYBHWJLWJZJTXSSR  = OD_DataConvert.GetDecimalFromCellText(sv.Cells[lc + 6, 5].Text),
                        FZJGYSFWXSSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[lc + 6, 6].Text),
                        FZJGYSFWJZJTXSSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[lc + 6, 7].Text),
                        FZJGYBHWJLWFPBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[lc + 6, 8].Text),
                        FZJGYBHWJLWJZJTFPBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[lc + 6, 9].Text),
                        FZJGYSFWFPBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[lc + 6, 10].Text),
                        FZJGYSFWJZJTFPBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[lc + 6, 11].Text),
                        FZJGYBHWJLWFPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[lc + 6, 12].Text),
                        FZJGYBHWJLWJZJTFPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[lc + 6, 13].Text),
                        FZJGYSFWFPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[lc + 6, 14].Text),
                        FZJGYSFWJZJTFPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[lc + 6, 15].Text),
                    };
                    hznsqyfpb2Lst.Add(p);
                } 
                // After the branch rows comes one more record from row paraRowCnt + 7 (row 10 in
                // the 12-row example), with LC paraRowCnt + 1 and "0" in both text fields. Only
                // columns 4 to 7 and 12 to 15 are read here, so the four ratio properties keep
                // their defaults.
                OD_ZZ_Hznsqyfpb2 p2=new OD_ZZ_Hznsqyfpb2
                {
                    BXH = sbbXxInfo.BXH,
                    LC = paraRowCnt +1,
                    FZJGNSRSBH = "0",
                    FZJGMC ="0",
                    FZJGYBHWJLWXSSR  = OD_DataConvert.GetDecimalFromCellText(sv.Cells[paraRowCnt+7, 4].Text),
                    FZJGYBHWJLWJZJTXSSR  = OD_DataConvert.GetDecimalFromCellText(sv.Cells[paraRowCnt+7, 5].Text),
                    FZJGYSFWXSSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[paraRowCnt+7, 6].Text),
                    FZJGYSFWJZJTXSSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[paraRowCnt + 7, 7].Text),
                    FZJGYBHWJLWFPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[paraRowCnt+7, 12].Text),
                    FZJGYBHWJLWJZJTFPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[paraRowCnt + 7, 13].Text),
                    FZJGYSFWFPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[paraRowCnt+7, 14].Text),
                    FZJGYSFWJZJTFPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[paraRowCnt + 7, 15].Text)
                };
                hznsqyfpb2Lst.Add(p2);
                // Both lists go to their DeleteAddTran calls keyed by the header BXH; the main
                // list is empty when the row-count condition above never matched.
                BLLInstance.CreateOD_ZZ_Hznsqyfpb1().DeleteAddTran(sbbXxInfo.BXH, hznsqyfpb1Lst);
                BLLInstance.CreateOD_ZZ_Hznsqyfpb2().DeleteAddTran(sbbXxInfo.BXH, hznsqyfpb2Lst);

                // Writes an operation log entry; this is the only save method here that logs.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("汇总纳税企业增值税分配表-保存数据");//加日志
            }
        }

        /// <summary>
        /// 保存--主表
        /// </summary>
        /// <param name="sv"></param>
        private void Save_ZZS_DX1(FarPoint.Win.Spread.SheetView sv)
        {
            // Fixed report number for this sheet, shared with Save_ZZS_DX2, so both methods save
            // against the same header record.
            int bdh = 7004;//报表号

            string siSq = GetSq();//所属期

            // Same find-or-create header sequence as the other methods, here keyed by report 7004.
            OD_BB_BSY sbbXxInfo = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, siSq);
            if (sbbXxInfo == null)
            {
                sbbXxInfo = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = siSq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(sbbXxInfo);
                // The re-read record supplies the BXH used for the detail rows below.
                sbbXxInfo = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, siSq);
            }
            if (sbbXxInfo != null)
            {
                sbbXxInfo.LRSJ = DateTime.Now;                  
                if (sbbXxInfo != null)
                {
                    sbbXxInfo.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                    BLLInstance.CreateOD_BB_BSY().Update(sbbXxInfo);
                }

                List<OD_ZZ_CDD_DX1> model = new List<OD_ZZ_CDD_DX1>();

                // Exactly 8 item rows are read, from sheet rows 6 to 13, as LC 1 to 8. Columns 0
                // and 8 are stored as trimmed text and columns 1 to 7 are parsed as decimals; XMDM
                // is always empty.
                for (int i2 = 0; i2 < 8; i2++)
                {
                    model.Add(new OD_ZZ_CDD_DX1
                    {
                        BXH = sbbXxInfo.BXH,
                        LC = i2 + 1,
                        XMDM = "",
                        XMMC = sv.Cells[i2 + 6, 0].Text.Trim(),
                        XSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i2 + 6, 1].Text.Trim()),
                        YSK  = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i2 + 6, 2].Text.Trim()),
                        YZL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i2 + 6, 3].Text.Trim()),
                        YJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i2 + 6, 4].Text.Trim()),
                        CBXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i2 + 6, 5].Text.Trim()),
                        SYSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i2 + 6, 6].Text.Trim()),
                        CBSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i2 + 6, 7].Text.Trim()),
                        BZ = sv.Cells[i2 + 6, 8].Text.Trim()
                    });
                }

                // Persists the eight rows under the header's BXH.
                BLLInstance.CreateOD_ZZ_CDD_DX1().DeleteAddTran(sbbXxInfo.BXH, model);
            }
        }

        /// <summary>
        /// 保存--从表1
        /// </summary>
        /// <param name="sv"></param>
        private void Save_ZZS_DX2(FarPoint.Win.Spread.SheetView sv)
        {
            // Same report number as Save_ZZS_DX1, so both detail tables hang off one header.
            int bdh = 7004;//报表号

            string siSq = GetSq();//所属期

            OD_BB_BSY sbbXxInfo = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, siSq);

            if (sbbXxInfo == null)
            {
                sbbXxInfo = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = siSq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(sbbXxInfo);
                sbbXxInfo = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, siSq);
            }
            if (sbbXxInfo != null)
            {
                sbbXxInfo.LRSJ = DateTime.Now;
                
                if (sbbXxInfo != null)
                {
                    sbbXxInfo.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                    BLLInstance.CreateOD_BB_BSY().Update(sbbXxInfo);
                }

                List<OD_ZZ_CDD_DX2> model = new List<OD_ZZ_CDD_DX2>();

                // The row count is taken from fpSpread1's active sheet, while the cell values
                // below are read from sv.
                FarPoint.Win.Spread.SheetView activeSheetView = fpSpread1.ActiveSheet;

                int sv_rowCnt = activeSheetView.RowCount; 				
				// Detail rows start at sheet row 16, and there are RowCount - 17 of them. Example:
				// 20 rows gives 3 records from rows 16, 17 and 18, with LC and XH 1 to 3. If
				// RowCount is 17 or less the loop does not run and an empty list is passed on.
				int paraRowCnt =sv_rowCnt -17;
                for (int i2 = 0; i2 < paraRowCnt; i2++)
                {
                    // The last iteration (i2 = RowCount - 18) is handled separately: RZ is set to
                    // 0 and BZ to empty instead of reading columns 7 and 8. In the 20-row example
                    // that is i2 = 2, sheet row 18.
                    if (i2 == (sv_rowCnt - 18))
                    {
                        model.Add(new OD_ZZ_CDD_DX2
                        {
                            BXH = sbbXxInfo.BXH,
                            LC = i2 + 1,
                            XH = i2 + 1,
                            PZZLDM = "",
                            PZZLMC = sv.Cells[i2 + 16, 1].Text.Trim(),
                            JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i2 + 16, 3].Text.Trim()),
                            JXSE  = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i2 + 16, 4].Text.Trim()),
                            SKSB = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i2 + 16, 6].Text.Trim()),
                            RZ = 0,
                            BZ = ""
                        });
                    }
                    else
                    {
                        // Other rows read the name from column 1, decimals from columns 3, 4, 6
                        // and 7, and the note from column 8; columns 0, 2 and 5 are not read.
                        model.Add(new OD_ZZ_CDD_DX2
                        {
                            BXH = sbbXxInfo.BXH,
                            LC = i2 + 1,
                            XH = i2 + 1,
                            PZZLDM = "",
                            PZZLMC = sv.Cells[i2 + 16, 1].Text.Trim(),
                            JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i2 + 16, 3].Text.Trim()),
                            JXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i2 + 16, 4].Text.Trim()),
                            SKSB = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i2 +16, 6].Text.Trim()),
                            RZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i2 + 16, 7].Text.Trim()),
                            BZ = sv.Cells[i2 + 16, 8].Text.Trim()
                        });
                    }

                }

                // Persists the built list, possibly empty, under the header's BXH.
                BLLInstance.CreateOD_ZZ_CDD_DX2().DeleteAddTran(sbbXxInfo.BXH, model);

            }
        }

        /// <summary>
        /// 保存--主表menu_ctrl_7003
        /// </summary>
        /// <param name="sv"></param>
        private void Save_ZZS_DL1(FarPoint.Win.Spread.SheetView sv)
        {
            // Report 7003 is shared by Save_ZZS_DL1, Save_ZZS_DL2 and Save_ZZS_DL3, so all three
            // fill detail tables under one header record.
            int bdh = 7003;//报表号

            string siSq = GetSq();//所属期

            OD_BB_BSY sbbXxInfo = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, siSq);

            if (sbbXxInfo == null)
            {
                sbbXxInfo = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = siSq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(sbbXxInfo);
                sbbXxInfo = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, siSq);
            }
            if (sbbXxInfo != null)
            {
                sbbXxInfo.LRSJ = DateTime.Now;
                
                if (sbbXxInfo != null)
                {
                    sbbXxInfo.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                    BLLInstance.CreateOD_BB_BSY().Update(sbbXxInfo);
                }

                List<OD_ZZ_CDD_DL1> model = new List<OD_ZZ_CDD_DL1>();

                // The loop runs once, producing a single record with LC 1; every value comes from
                // fixed cells in rows 3 to 6 rather than from the loop index.
                for (int i2 = 0; i2 <1; i2++)//1行
                {
                    // The bank account number is taken from PublicInfo.Sys_Comp.KHZH, not from the
                    // sheet; the other fields are trimmed cell texts at fixed row and column
                    // addresses.
                    model.Add(new OD_ZZ_CDD_DL1
                    {
                        BXH = sbbXxInfo.BXH,
                        LC = i2 + 1,
                        NSRDJH = sv.Cells[3, 1].Text.Trim(),
                        SLSDLJT = sv.Cells[3, 4].Text.Trim(),
                        NSRMC = sv.Cells[4, 1].Text.Trim(),
                        FDDBR = sv.Cells[4, 3].Text.Trim(),
                        SCJYD = sv.Cells[4, 5].Text.Trim(),
                        KHYH = sv.Cells[5, 1].Text.Trim(),
                        YHZH = PublicInfo.Sys_Comp.KHZH,
                        LXDH = sv.Cells[6, 4].Text.Trim(),
                        QYLX = sv.Cells[6, 1].Text.Trim()
                    });
                }

                // Persists the single record under the header's BXH.
                BLLInstance.CreateOD_ZZ_CDD_DL1().DeleteAddTran(sbbXxInfo.BXH, model);
            }
        }

        /// <summary>
        /// 保存--从表1
        /// </summary>
        /// <param name="sv"></param>
        private void Save_ZZS_DL2(FarPoint.Win.Spread.SheetView sv)
        {
            // Same report number as Save_ZZS_DL1, so this table shares that header.
            int bdh = 7003;//报表号

            string siSq = GetSq();//所属期

            OD_BB_BSY sbbXxInfo = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, siSq);
             
            
            if (sbbXxInfo == null)
            {
                sbbXxInfo = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = siSq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(sbbXxInfo);
                sbbXxInfo = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, siSq);
            }
            if (sbbXxInfo != null)
            {
                sbbXxInfo.LRSJ = DateTime.Now; 
                
                if (sbbXxInfo != null)
                {
                    sbbXxInfo.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                    BLLInstance.CreateOD_BB_BSY().Update(sbbXxInfo);
                }

                List<OD_ZZ_CDD_DL2> model = new List<OD_ZZ_CDD_DL2>();

                // Row index of the label row found in column 0 by the scan below; it stays 0 if no
                // row matches.
                int jrowNo = 0; //进项行
                int ItemRowNo = 0;
                for (; ItemRowNo < sv.RowCount; ItemRowNo++)
                {
                    if (sv.Cells[ItemRowNo, 0].Text.Trim() == "进\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 项")
                        jrowNo = ItemRowNo;
                }

                int blRow = 0;
                // Data rows run from sheet row 12 up to the row before the label, giving jrowNo -
                // 12 records. Example: a label at row 15 gives 3 records from rows 12, 13 and 14
                // as LC 1 to 3. If the label is not found (jrowNo 0) or sits at row 12 or above,
                // no records are built and an empty list is saved.
                for (; blRow < (jrowNo - 12); blRow++)
                {
                    // Each row supplies six numeric values from columns 0 to 5, each trimmed and
                    // parsed by GetDecimalFromCellText.
                    model.Add(new OD_ZZ_CDD_DL2
                    {
                        BXH = sbbXxInfo.BXH,
                        LC = blRow + 1,
                        XSDL =OD_DataConvert.GetDecimalFromCellText(sv.Cells[blRow + 12, 0].Text.Trim()),
                        DJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[blRow + 12, 1].Text.Trim()),
                        SDSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[blRow + 12, 2].Text.Trim()),
                        QZBZSEJWFY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[blRow + 12, 3].Text.Trim()),
                        YSJWFY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[blRow + 12, 4].Text.Trim()),
                        DESLHZSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[blRow + 12, 5].Text.Trim()),
                    });
                }

                // Persists the rows above the label under the header's BXH.
                BLLInstance.CreateOD_ZZ_CDD_DL2().DeleteAddTran(sbbXxInfo.BXH, model);
            }
        }

        /// <summary>
        /// 保存--从表2
        /// </summary>
        /// <param name="sv"></param>
        private void Save_ZZS_DL3(FarPoint.Win.Spread.SheetView sv)
        {
            // Same report number as Save_ZZS_DL1 and Save_ZZS_DL2.
            int bdh = 7003;//报表号

            string siSq = GetSq();//所属期

            OD_BB_BSY sbbXxInfo = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, siSq);

            if (sbbXxInfo == null)
            {
                sbbXxInfo = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = siSq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(sbbXxInfo);
                sbbXxInfo = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, siSq);
            }
            if (sbbXxInfo != null)
            {
                sbbXxInfo.LRSJ = DateTime.Now;
                
                if (sbbXxInfo != null)
                {
                    sbbXxInfo.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                    BLLInstance.CreateOD_BB_BSY().Update(sbbXxInfo);
                }

                #region
                List<OD_ZZ_CDD_DL3> model = new List<OD_ZZ_CDD_DL3>();
                int blRow = GetJmmxbRg2RowNoDL() + 1; // 本期实际抵扣税额 法
                int jrowNo = 0; //进项行
                int ItemRowNo = 0;
                // Same label scan as in Save_ZZS_DL2; the rows saved here start four rows below
                // the located label.
                for (; ItemRowNo < sv.RowCount; ItemRowNo++)
                {
                    if (sv.Cells[ItemRowNo, 0].Text.Trim() == "进\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 项")
                        jrowNo = ItemRowNo;
                }
                // The record count is GetJmmxbRg2RowNoDL() + 1, re-evaluated on each loop test,
                // and rows are read from jrowNo + 4 onward. Example: a label at row 20 with
                // GetJmmxbRg2RowNoDL returning 1 gives 2 records from rows 24 and 25, as LC 1 and
                // 2. If the label is not found, reading starts at row 4.
                for (int i2 = 0; i2 < (GetJmmxbRg2RowNoDL() + 1); i2++)
                {
                    // Each row supplies five numeric values from columns 0 to 4, trimmed and
                    // parsed as decimals.
                    model.Add(new OD_ZZ_CDD_DL3
                    {
                        BXH = sbbXxInfo.BXH,
                        LC = i2 + 1,
                        BQFSJX = OD_DataConvert.GetDecimalFromCellText(sv.Cells[jrowNo + 4 + i2, 0].Text.Trim()),
                        FSHWY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[jrowNo + 4 + i2, 1].Text.Trim()),
                        FZCSS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[jrowNo + 4 + i2, 2].Text.Trim()),
                        ZR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[jrowNo + 4 + i2, 3].Text.Trim()),
                        BQSJDKJX = OD_DataConvert.GetDecimalFromCellText(sv.Cells[jrowNo + 4 + i2, 4].Text.Trim())
                    });
                }
                // Persists the rows below the label under the header's BXH.
                BLLInstance.CreateOD_ZZ_CDD_DL3().DeleteAddTran(sbbXxInfo.BXH, model);
                #endregion
            }
        }
        #endregion 保存－行数据
    }
}
