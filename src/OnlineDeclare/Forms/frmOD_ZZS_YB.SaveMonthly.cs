/*
 * These methods copy what the user entered in FarPoint SheetView grids into detail-row models and
 * save them through the BLLInstance factories. Each method first finds the OD_BB_BSY header for
 * the company's NSRSBH, a bdh number and GetSq(), creating it if it is missing. It then stamps
 * LRSJ and SFGSJY on the header and updates it. Next it builds one model per sheet row, taken from
 * fixed cell positions or from positions found by scanning for a label row, and hands the list
 * with the header's BXH to that sheet's DeleteAddTran. Sheets with the same bdh share one header:
 * TL1 and TL2 use 7007, YZ1 and YZ2 use 7008, and HZ1 to HZ3 use 7006. No method depends on
 * another having run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 增值税一般纳税人申报表
    /// </summary>
    public partial class frmOD_ZZS_YB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 保存

        #region 保存-特离1增值税キ
        /// <summary>
        /// Saves the TL1 sheet under header bdh 7007, the same header Save_ZZS_TL2 uses, so saving
        /// either sheet refreshes that header's LRSJ and SFGSJY.
        /// </summary>
        private void Save_ZZS_TL1(SheetView sv)
        {
            int bdh = 7007;
            string sq = GetSq();
            // The header is looked up by three values together: the current company's NSRSBH, bdh
            // and the GetSq() result. A different GetSq() value gives a separate header.
            OD_BB_BSY m_OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            if (m_OD_BB_BSY == null)
            {
                // No header exists yet for this key, so one is built with empty JZSJ and QSSJ and
                // inserted before any detail rows are written.
                m_OD_BB_BSY = new OD_BB_BSY();
                m_OD_BB_BSY.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                m_OD_BB_BSY.BDH = bdh;
                m_OD_BB_BSY.SSSQ = sq;
                m_OD_BB_BSY.LRSJ = DateTime.Now;
                m_OD_BB_BSY.JZSJ = string.Empty;
                m_OD_BB_BSY.QSSJ = string.Empty;
                m_OD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);				
                BLLInstance.CreateOD_BB_BSY().Add(m_OD_BB_BSY);
                // The header is read back after Add, so the code below works with the stored
                // record, including the BXH that keys the detail rows.
                m_OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            }
            // If the header still cannot be read, the method returns without saving any detail
            // rows and without reporting it.
            if (m_OD_BB_BSY != null)
            {
                // This block runs for both new and existing headers, so every save re-stamps LRSJ
                // with the current time and recomputes SFGSJY from pubXMLFileLst for this bdh.
                m_OD_BB_BSY.LRSJ = DateTime.Now;
				m_OD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(m_OD_BB_BSY);

                List<OD_ZZ_CDD_TL1> OD_ZZ_CDD_TL1lst = new List<OD_ZZ_CDD_TL1>();
                // TL1 always has three data rows, sheet rows 5 to 7, read across columns 0 to 7.
                // They are stored with LC 1 to 3, and ZSXMDM is left empty.
                for (int i = 0; i < 3; i++)
                {
                    OD_ZZ_CDD_TL1 m_OD_ZZ_CDD_TL1 = new OD_ZZ_CDD_TL1()
                    {
                        BXH = m_OD_BB_BSY.BXH,
                        LC = i + 1,
                        ZSXM = sv.Cells[5 + i, 0].Text.Trim(),
						ZSXMDM = "",
                        XSE =OD_DataConvert.GetDecimalFromCellText(sv.Cells[5 + i, 1].Text.Trim()),
                        YZL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5 + i, 2].Text.Trim()),
                        YJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5 + i, 3].Text.Trim()),
                        CBXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5 + i, 4].Text.Trim()),
                        SL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5 + i, 5].Text.Trim()),
                        CBSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5 + i, 6].Text.Trim()),
                        TLJSJJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5 + i, 7].Text.Trim())

                    };

                    OD_ZZ_CDD_TL1lst.Add(m_OD_ZZ_CDD_TL1);
                }
                // The full rebuilt list goes to DeleteAddTran together with the header's BXH, so
                // the stored rows for this header come from this one list.
                BLLInstance.CreateOD_ZZ_CDD_TL1().DeleteAddTran(m_OD_BB_BSY.BXH, OD_ZZ_CDD_TL1lst);
            }
        }
        #endregion

        #region 保存-特离2取得进项税额情况表
        /// <summary>
        /// Saves the TL2 invoice rows under the same 7007 header as TL1. The row count depends on
        /// where the label row sits, not on a fixed size.
        /// </summary>
        private void Save_ZZS_TL2(SheetView sv)
        {
            int bdh = 7007;
            string sq = GetSq();
            OD_BB_BSY m_OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            if (m_OD_BB_BSY == null)
            {
                m_OD_BB_BSY = new OD_BB_BSY();
                m_OD_BB_BSY.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                m_OD_BB_BSY.BDH = bdh;
                m_OD_BB_BSY.SSSQ = sq;
                m_OD_BB_BSY.LRSJ = DateTime.Now;
                m_OD_BB_BSY.JZSJ = string.Empty;
                m_OD_BB_BSY.QSSJ = string.Empty;
                m_OD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);				
                BLLInstance.CreateOD_BB_BSY().Add(m_OD_BB_BSY);
                m_OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            }
            if (m_OD_BB_BSY != null)
            {
                m_OD_BB_BSY.LRSJ = DateTime.Now;
				m_OD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(m_OD_BB_BSY);
                List<OD_ZZ_CDD_TL2> OD_ZZ_CDD_TL2lst = new List<OD_ZZ_CDD_TL2>();
                // bg holds the row index of the label cell. It stays 0 if no column-0 cell matches
                // "取得进项税额情况" exactly after trimming.
                int bg=0;
                // The scan runs over every row without stopping early, so if the label appears
                // more than once, the last match sets bg.
                for (int i = 0; i < sv.RowCount; i++)
                {
                    if (sv.Cells[i, 0].Text.Trim() == "取得进项税额情况") bg = i;
                }
                // The count is the rows left after the label minus three. For example, RowCount 15
                // with the label at row 7 gives 15-7-3 = 5 rows. A result of zero or less gives an
                // empty list.
                int row = sv.RowCount-bg-3;
                for (int i = 0; i < row; i++)
                {
                    // Data rows are always read starting at sheet row 10, whatever bg is. Column 1
                    // is not read, and RZ and BZ are kept as trimmed text.
                    OD_ZZ_CDD_TL2 m_OD_ZZ_CDD_TL2 = new OD_ZZ_CDD_TL2()
                    {
                        BXH = m_OD_BB_BSY.BXH,
                        LC = i + 1,
                        FPDM = sv.Cells[10 + i, 0].Text.Trim(),
                        JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10 + i, 2].Text.Trim()),
                        JXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10 + i, 3].Text.Trim()),
                        RZ = sv.Cells[10 + i, 4].Text.Trim(),
                        BZ = sv.Cells[10 + i, 5].Text.Trim()

                    };
                					
                    OD_ZZ_CDD_TL2lst.Add(m_OD_ZZ_CDD_TL2);
                }
                // Even an empty list is passed on, together with the header's BXH.
                BLLInstance.CreateOD_ZZ_CDD_TL2().DeleteAddTran(m_OD_BB_BSY.BXH, OD_ZZ_CDD_TL2lst);
            }
        }
        #endregion

        #region 保存-预征1增值税キ
        /// <summary>
        /// Saves the YZ1 sheet under header bdh 7008, which it shares with Save_ZZS_YZ2.
        /// </summary>
        private void Save_ZZS_YZ1(SheetView sv)
        {
            int bdh = 7008;
            string sq = GetSq();
            OD_BB_BSY m_OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            if (m_OD_BB_BSY == null)
            {
                m_OD_BB_BSY = new OD_BB_BSY();
                m_OD_BB_BSY.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                m_OD_BB_BSY.BDH = bdh;
                m_OD_BB_BSY.SSSQ = sq;
                m_OD_BB_BSY.LRSJ = DateTime.Now;
                m_OD_BB_BSY.JZSJ = string.Empty;
                m_OD_BB_BSY.QSSJ = string.Empty;
                m_OD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);				
                BLLInstance.CreateOD_BB_BSY().Add(m_OD_BB_BSY);
                m_OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            }
            if (m_OD_BB_BSY != null)
            {
                m_OD_BB_BSY.LRSJ = DateTime.Now;
				m_OD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(m_OD_BB_BSY);

                List<OD_ZZ_CDD_YZ1> OD_ZZ_CDD_YZ1lst = new List<OD_ZZ_CDD_YZ1>();
                // Always produces ten rows with LC 1 to 10. The first nine come from sheet rows 6
                // to 14, and the tenth comes from row 15.
                for (int i = 0; i < 10; i++)
                {
                    // The tenth row is read differently. Only ZSXM and XSE come from row 15,
                    // columns 0 and 1. The other amounts are set to zero and BZ to an empty
                    // string, whatever else row 15 contains.
                    if (i == 9)
                    {
                        OD_ZZ_CDD_YZ1 m_OD_ZZ_CDD_YZ1 = new OD_ZZ_CDD_YZ1()
                        {
                            BXH = m_OD_BB_BSY.BXH,
                            LC = i + 1,
                            ZSXM = sv.Cells[15, 0].Text.Trim(),
							ZSXMDM = "",
                            XSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 1].Text.Trim()),
                            YDK = 0,
                            YZL = 0,
                            YJSE = 0,
                            CBXSE = 0,
                            SYSL = 0,
                            CBSE = 0,
                            BZ = ""
                        };

                        OD_ZZ_CDD_YZ1lst.Add(m_OD_ZZ_CDD_YZ1);
                    }
                    else
                    {
                        // Ordinary rows map columns 0 to 8 of row 6+i in order. Column 8 becomes
                        // the text remark BZ.
                        OD_ZZ_CDD_YZ1 m_OD_ZZ_CDD_YZ1 = new OD_ZZ_CDD_YZ1()
                        {
                            BXH = m_OD_BB_BSY.BXH,
                            LC = i + 1,
                            ZSXM = sv.Cells[6 + i, 0].Text.Trim(),
							ZSXMDM = "",
                            XSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6 + i, 1].Text.Trim()),
                            YDK = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6 + i, 2].Text.Trim()),
                            YZL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6 + i, 3].Text.Trim()),
                            YJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6 + i, 4].Text.Trim()),
                            CBXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6 + i, 5].Text.Trim()),
                            SYSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6 + i, 6].Text.Trim()),
                            CBSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6 + i, 7].Text.Trim()),                            
                            BZ = sv.Cells[6 + i, 8].Text.Trim()
                        };

                        OD_ZZ_CDD_YZ1lst.Add(m_OD_ZZ_CDD_YZ1);
                    }
                }
                // All ten rows are passed with the header's BXH.
                BLLInstance.CreateOD_ZZ_CDD_YZ1().DeleteAddTran(m_OD_BB_BSY.BXH, OD_ZZ_CDD_YZ1lst);
            }
        }
        #endregion

        #region 保存-预征2取得进项税额情况表
        /// <summary>
        /// Saves the YZ2 detail rows under the same 7008 header as YZ1. It uses the same label scan
        /// as TL2, but data starts at a different row.
        /// </summary>
        private void Save_ZZS_YZ2(SheetView sv)
        {
            int bdh = 7008;
            string sq = GetSq();
            OD_BB_BSY m_OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            if (m_OD_BB_BSY == null)
            {
                m_OD_BB_BSY = new OD_BB_BSY();
                m_OD_BB_BSY.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                m_OD_BB_BSY.BDH = bdh;
                m_OD_BB_BSY.SSSQ = sq;
                m_OD_BB_BSY.LRSJ = DateTime.Now;
                m_OD_BB_BSY.JZSJ = string.Empty;
                m_OD_BB_BSY.QSSJ = string.Empty;
                m_OD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);				
                BLLInstance.CreateOD_BB_BSY().Add(m_OD_BB_BSY);
                m_OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            }
            if (m_OD_BB_BSY != null)
            {
                m_OD_BB_BSY.LRSJ = DateTime.Now;
				m_OD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(m_OD_BB_BSY);
                List<OD_ZZ_CDD_YZ2> OD_ZZ_CDD_YZ2lst = new List<OD_ZZ_CDD_YZ2>();
                int bg=0;
                for (int i = 0; i < sv.RowCount; i++)
                {
                    if (sv.Cells[i, 0].Text.Trim() == "取得进项税额情况") bg = i;
                }
                // As in TL2, the count is RowCount minus the label row minus three. For example,
                // RowCount 25 with the label at row 15 gives 7 rows, read from sheet rows 18 to
                // 24.
                int row = sv.RowCount-bg-3;
                for (int i = 0; i < row; i++)
                {
                    // Only columns 0, 1, 3, 5, 7 and 8 of row 18+i are read. Unlike TL2, RZ is
                    // converted to a decimal here, and PZZLDM is left empty.
                    OD_ZZ_CDD_YZ2 m_OD_ZZ_CDD_YZ2 = new OD_ZZ_CDD_YZ2()
                    {
                        BXH = m_OD_BB_BSY.BXH,
                        LC = i + 1,
                        XH = sv.Cells[18 + i, 0].Text.Trim(),
                        PZZL = sv.Cells[18 + i, 1].Text.Trim(),
						PZZLDM = "",
                        JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18 + i, 3].Text.Trim()),
                        JXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18 + i, 5].Text.Trim()),
                        RZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18 + i, 7].Text.Trim()),
                        BZ = sv.Cells[18 + i, 8].Text.Trim()
                    };
                    OD_ZZ_CDD_YZ2lst.Add(m_OD_ZZ_CDD_YZ2);
                }
                // Passes the rows with the header's BXH. The scan does not change the header.
                BLLInstance.CreateOD_ZZ_CDD_YZ2().DeleteAddTran(m_OD_BB_BSY.BXH, OD_ZZ_CDD_YZ2lst);
            }
        }
        #endregion

        #region 保存-汇总1-增值税附表
        /// <summary>
        /// Saves the taxpayer details block of the HZ sheets as one row under header bdh 7006,
        /// which HZ2 and HZ3 share.
        /// </summary>
        private void Save_ZZS_HZ1(SheetView sv)
        {
            int bdh = 7006;
            string sq = GetSq();
            OD_BB_BSY m_OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            if (m_OD_BB_BSY == null)
            {
                m_OD_BB_BSY = new OD_BB_BSY();
                m_OD_BB_BSY.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                m_OD_BB_BSY.BDH = bdh;
                m_OD_BB_BSY.SSSQ = sq;
                m_OD_BB_BSY.LRSJ = DateTime.Now;
                m_OD_BB_BSY.JZSJ = string.Empty;
                m_OD_BB_BSY.QSSJ = string.Empty;
                m_OD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);				
                BLLInstance.CreateOD_BB_BSY().Add(m_OD_BB_BSY);
                m_OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            }
            if (m_OD_BB_BSY != null)
            {
                m_OD_BB_BSY.LRSJ = DateTime.Now;
				m_OD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(m_OD_BB_BSY);

                List<OD_ZZ_CDD_HZ1> OD_ZZ_CDD_HZ1lst = new List<OD_ZZ_CDD_HZ1>();
                // This loop runs once, so the list always holds exactly one row with LC 1.
                for (int i = 0; i < 1; i++)
                {
                    // Fields come from fixed cells in sheet rows 3 and 4, columns 1, 3 and 5. YHZH
                    // is the exception: it is taken from PublicInfo.Sys_Comp.KHZH, not from the
                    // sheet.
                    OD_ZZ_CDD_HZ1 m_OD_ZZ_CDD_HZ1 = new OD_ZZ_CDD_HZ1()
                    {
                        BXH = m_OD_BB_BSY.BXH,
                        LC = i + 1,
                        FDDBRXM = sv.Cells[3, 1].Text.Trim(),
                        LXDH = sv.Cells[3, 3].Text.Trim(),
                        YYDZ = sv.Cells[3, 5].Text.Trim(),
                        KHYH = sv.Cells[4, 1].Text.Trim(),
                        YHZH = PublicInfo.Sys_Comp.KHZH,
                        BSRY = sv.Cells[4, 3].Text.Trim(),
                        DUHM = sv.Cells[4, 5].Text.Trim()
                    };                					
                    OD_ZZ_CDD_HZ1lst.Add(m_OD_ZZ_CDD_HZ1);
                }
                // The single-row list is stored with the shared 7006 header's BXH.
                BLLInstance.CreateOD_ZZ_CDD_HZ1().DeleteAddTran(m_OD_BB_BSY.BXH, OD_ZZ_CDD_HZ1lst);
            }
        }
        #endregion

        #region 保存-汇总2-增值税附表
        /// <summary>
        /// Saves the HZ2 item rows that sit between row 10 and a label row, under the shared 7006
        /// header.
        /// </summary>
        private void Save_ZZS_HZ2(SheetView sv)
        {
            int bdh = 7006;
            string sq = GetSq();
            OD_BB_BSY m_OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            if (m_OD_BB_BSY == null)
            {
                m_OD_BB_BSY = new OD_BB_BSY();
                m_OD_BB_BSY.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                m_OD_BB_BSY.BDH = bdh;
                m_OD_BB_BSY.SSSQ = sq;
                m_OD_BB_BSY.LRSJ = DateTime.Now;
                m_OD_BB_BSY.JZSJ = string.Empty;
                m_OD_BB_BSY.QSSJ = string.Empty;
                m_OD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);				
                BLLInstance.CreateOD_BB_BSY().Add(m_OD_BB_BSY);
                m_OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            }
            if (m_OD_BB_BSY != null)
            {
                m_OD_BB_BSY.LRSJ = DateTime.Now;
				m_OD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(m_OD_BB_BSY);
                int bg=0;
                for (int i = 0; i < sv.RowCount; i++)
                {
                    if (sv.Cells[i, 0].Text.Trim() == "进\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 项\u00A0\u00A0\u00A0\u00A0\u00A0 税\u00A0\u00A0\u00A0\u00A0\u00A0 额") bg = i;
                }
                List<OD_ZZ_CDD_HZ2> OD_ZZ_CDD_HZ2lst = new List<OD_ZZ_CDD_HZ2>();
                // Rows 10 up to the row before the label are read. For example, the label at row
                // 18 gives 18-10 = 8 rows, sheet rows 10 to 17. If the label is missing or sits at
                // row 10 or earlier, the list is empty.
                for (int i = 0; i < bg-10; i++)
                {
                    // Each row maps columns 0 to 5 of row 10+i. YSXMDM is left empty.
                    OD_ZZ_CDD_HZ2 m_OD_ZZ_CDD_HZ2 = new OD_ZZ_CDD_HZ2()
                    {
                        BXH = m_OD_BB_BSY.BXH,
                        LC = i + 1,
                        YSXM = sv.Cells[10 + i, 0].Text.Trim(),
						YSXMDM = "",
                        YSXSSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10 + i, 1].Text.Trim()),
                        YZL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10 + i, 2].Text.Trim()),
                        YNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10 + i, 3].Text.Trim()),
                        FPSK = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10 + i, 4].Text.Trim()),
                        YJSK = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10 + i, 5].Text.Trim())
                    };	
                    OD_ZZ_CDD_HZ2lst.Add(m_OD_ZZ_CDD_HZ2);
                }
                // Passes the HZ2 rows with the shared header's BXH.
                BLLInstance.CreateOD_ZZ_CDD_HZ2().DeleteAddTran(m_OD_BB_BSY.BXH, OD_ZZ_CDD_HZ2lst);
            }
        }
        #endregion

        #region 保存-汇总3-增值税附表
        /// <summary>
        /// Saves the HZ3 rows below the same label row that HZ2 uses, still under header 7006.
        /// </summary>
        private void Save_ZZS_HZ3(SheetView sv)
        {
            int bdh = 7006;
            string sq = GetSq();
            OD_BB_BSY m_OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            if (m_OD_BB_BSY == null)
            {
                m_OD_BB_BSY = new OD_BB_BSY();
                m_OD_BB_BSY.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                m_OD_BB_BSY.BDH = bdh;
                m_OD_BB_BSY.SSSQ = sq;
                m_OD_BB_BSY.LRSJ = DateTime.Now;
                m_OD_BB_BSY.JZSJ = string.Empty;
                m_OD_BB_BSY.QSSJ = string.Empty;
                m_OD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Add(m_OD_BB_BSY);
                m_OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            }
            if (m_OD_BB_BSY != null)
            {
                m_OD_BB_BSY.LRSJ = DateTime.Now;
				m_OD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(m_OD_BB_BSY);

                // The label scan is repeated on this sheet, with the same exact text and the same
                // last-match rule as in HZ2.
                int bg = 0;
                for (int i = 0; i < sv.RowCount; i++)
                {
                    if (sv.Cells[i, 0].Text.Trim() == "进\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 项\u00A0\u00A0\u00A0\u00A0\u00A0 税\u00A0\u00A0\u00A0\u00A0\u00A0 额") bg = i;
                }

                List<OD_ZZ_CDD_HZ3> OD_ZZ_CDD_HZ3lst = new List<OD_ZZ_CDD_HZ3>();
                // Data starts five rows below the label and runs to the last sheet row. For
                // example, RowCount 30 with the label at row 18 gives 30-18-5 = 7 rows, rows 23 to
                // 29. If the label is missing, bg is 0 and reading starts at row 5.
                for (int i = 0; i < sv.RowCount - bg - 5; i++)
                {
                    // Columns 0 to 5 of each row are converted to decimals in order. No text
                    // fields are read.
                    OD_ZZ_CDD_HZ3 m_OD_ZZ_CDD_HZ3 = new OD_ZZ_CDD_HZ3()
                    {
                        BXH = m_OD_BB_BSY.BXH,
                        LC = i + 1,
                        BQFSJX = OD_DataConvert.GetDecimalFromCellText(sv.Cells[bg + 5 + i, 0].Text.Trim()),
                        MSHWY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[bg + 5 + i, 1].Text.Trim()),
                        FZCSS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[bg + 5 + i, 2].Text.Trim()),
                        QT = OD_DataConvert.GetDecimalFromCellText(sv.Cells[bg + 5 + i, 3].Text.Trim()),
                        XJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[bg + 5 + i, 4].Text.Trim()),
                        BQSJDKE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[bg + 5 + i, 5].Text.Trim())
                    };
                    OD_ZZ_CDD_HZ3lst.Add(m_OD_ZZ_CDD_HZ3);
                }
                // Passes the HZ3 rows with the shared header's BXH.
                BLLInstance.CreateOD_ZZ_CDD_HZ3().DeleteAddTran(m_OD_BB_BSY.BXH, OD_ZZ_CDD_HZ3lst);
            }
        }
        #endregion

        #region 保存-农产品核定扣除增值税进项税额计算表（汇总表）
        /// <summary>
        /// Saves the five rows of this sheet and then writes an operation-log entry. Of the methods
        /// here, it is the only one that writes a log entry.
        /// </summary>
        private void Save_OD_ZZ_Hdkcsbbfj1(SheetView sv)
        {
            // Unlike the other methods, bdh comes from the sheet's Tag. The cast to int throws if
            // Tag does not hold a boxed int.
            int bdh = (int)sv.Tag;
            string sq = GetSq();
            OD_BB_BSY m_OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            if (m_OD_BB_BSY == null)
            {
                m_OD_BB_BSY = new OD_BB_BSY();
                m_OD_BB_BSY.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                m_OD_BB_BSY.BDH = bdh;
                m_OD_BB_BSY.SSSQ = sq;
                m_OD_BB_BSY.LRSJ = DateTime.Now;
                m_OD_BB_BSY.JZSJ = string.Empty;
                m_OD_BB_BSY.QSSJ = string.Empty;
                m_OD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Add(m_OD_BB_BSY);
                m_OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            }
            if (m_OD_BB_BSY != null)
            {
                m_OD_BB_BSY.LRSJ = DateTime.Now;
                m_OD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(m_OD_BB_BSY);
                List<OD_ZZ_Hdkcsbbfj1> lstOD_ZZ_Hdkcsbbfj1lst = new List<OD_ZZ_Hdkcsbbfj1>();
                // The loop counts from 1, so LC is i itself and sheet rows 6 to 10 are read. Only
                // columns 3 and 4 are used.
                for (int i = 1; i <= 5; i++)
                {
                    OD_ZZ_Hdkcsbbfj1 m_OD_ZZ_Hdkcsbbfj1 = new OD_ZZ_Hdkcsbbfj1()
                    {
                        BXH = m_OD_BB_BSY.BXH,
                        LC = i,
                        DQYXDKNCPZZSJXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 3].Text.Trim()),
                         BZ = sv.Cells[i + 5, 4].Text.Trim()
                    };
                    // Ends cell editing on fpSpread1 on each pass. It runs after this row's cells
                    // have been read.
                    this.fpSpread1.StopCellEditing();
                  
                    lstOD_ZZ_Hdkcsbbfj1lst.Add(m_OD_ZZ_Hdkcsbbfj1);
                }
                // Passes all five rows with the header's BXH.
                BLLInstance.CreateOD_ZZ_Hdkcsbbfj1().DeleteAddTran(m_OD_BB_BSY.BXH, lstOD_ZZ_Hdkcsbbfj1lst);                
                // The log entry is written only when the header was found or created, and it comes
                // after DeleteAddTran returns.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附件1农产品核定扣除增值税进项税额计算表（汇总表）-保存数据");
            }
        }
        #endregion

        #endregion
    }
}
