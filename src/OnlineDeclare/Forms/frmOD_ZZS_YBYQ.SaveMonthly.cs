/*
 * Copies several VAT attachment sheets from FarPoint spread sheets into stored records. Each Save_
 * method does the same steps: it looks up an OD_BB_BSY header by the company's NSRSBH, a fixed
 * form number and the period from GetSq, and creates and re-reads that header if none exists. It
 * then refreshes the header's LRSJ and SFGSJY and calls Update. Next it reads cells into a list of
 * detail models that carry the header's BXH, and passes that list to DeleteAddTran on the matching
 * BLL. Paired methods (HK1/HK2, TL1/TL2, YZ1/YZ2, HZ1/HZ2) use the same form number, so each pair
 * writes under one shared header. Rows are found either at fixed offsets or by scanning column 0
 * for a label text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    ///<summary>
    /// 增值税一般纳税人(适用于一般纳税人) 界面
    ///</summary>
    public partial class frmOD_ZZS_YBYQ : Form, IFormState, IOD_SB_DeclareState,IFinalGetData
    {
        #region Save表单
        /// <summary>
        /// 增值税声明-电力
        /// </summary>
        private void Save_ZZS_DL4(SheetView sv)
        {
            // 7003 is the BDH value for this sheet's header; with NSRSBH and the period it forms
            // the key passed to GetModel both here and after Add.
            int internalNum = 7003;
            string sq = this.GetSq();
          // GetModel yields null when no header exists yet for this taxpayer, form number and
          // period, which sends control into the creation branch.
          OD_BB_BSY mBB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, internalNum, sq);
            if (mBB_BSY == null)
            {
                // A new header starts with LRSJ set to now, JZSJ and QSSJ empty, and SFGSJY
                // computed by Get_FormulaEn from pubXMLFileLst for this form number.
                mBB_BSY = new OD_BB_BSY
                              {
                                  NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                                  BDH = internalNum,
                                  SSSQ = sq,
                                  LRSJ = System.DateTime.Now,
                                  JZSJ = string.Empty,
                                  QSSJ = string.Empty,
                                  SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, internalNum)
                              };
                BLLInstance.CreateOD_BB_BSY().Add(mBB_BSY);
                // The header is read back after Add instead of keeping the object just built, so
                // the BXH used for the detail rows comes from the stored record.
                mBB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, internalNum, sq);
            }
            // If the re-read still returns null, no update or detail save happens and the method
            // returns without any message.
            if (mBB_BSY != null)
            {
                // LRSJ and SFGSJY are rewritten on every save, so an existing header gets a fresh
                // timestamp and a recomputed SFGSJY, and a just-created one is updated once more.
                mBB_BSY.LRSJ = System.DateTime.Now;
                mBB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, internalNum);
                BLLInstance.CreateOD_BB_BSY().Update(mBB_BSY);

                var mCDD = new List<OD_ZZ_CDD_DL4>();
                // rowotheradd stays 0 when no cell in column 0 matches the label, and the read
                // below then falls back to row 2.
                int rowotheradd = 0;   //税收缴款项的行数
                // The scan runs over every row and keeps the last match, so a repeated label moves
                // the anchor to its final occurrence.
                for (int i = 0; i < sv.RowCount; i++)
                {
                    if (sv.Cells[i, 0].Text.Trim() == "税\u00A0\u00A0\u00A0\u00A0 款\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 征\u00A0\u00A0\u00A0\u00A0\u00A0 收")
                        rowotheradd = i;
                }

                // The loop runs exactly once, so the list holds a single detail model with LC = 1.
                for (int i = 0; i < 1; i++)
                {
                    mCDD.Add(new OD_ZZ_CDD_DL4
                                 {
                                     BXH = mBB_BSY.BXH,
                                     LC = i + 1,
                                     BQYJZZS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowotheradd + 2, 0].Text.Trim()),
                                     BQYJZZSH = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowotheradd + 2, 1].Text.Trim()),
                                     BQQJZZS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowotheradd + 2, 3].Text.Trim()),
                                     BNLJJNZZS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowotheradd + 2, 4].Text.Trim())
                                 });
                }
                                
                // The header's BXH and the built list go together to DeleteAddTran, so the detail
                // rows are tied to the header updated above.
                BLLInstance.CreateOD_ZZ_CDD_DL4().DeleteAddTran(mBB_BSY.BXH, mCDD);
            }


        }

        /// <summary>
        /// 增值税附加税申报（四）-电力
        /// </summary>
        /// <param name="sv"></param>
        private void Save_ZZS_HK1(SheetView sv)
        {
            // 7005 is also used by Save_ZZS_HK2, so both methods find or create the same header
            // and each refreshes its LRSJ and SFGSJY.
            int internalNum = 7005;
            string sq = this.GetSq();

          OD_BB_BSY mBB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, internalNum, sq);
            if (mBB_BSY == null)
            {
                mBB_BSY = new OD_BB_BSY
                              {
                                  NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                                  BDH = internalNum,
                                  SSSQ = sq,
                                  LRSJ = System.DateTime.Now,
                                  JZSJ = string.Empty,
                                  QSSJ = string.Empty,
                                  SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, internalNum)
                              };
                BLLInstance.CreateOD_BB_BSY().Add(mBB_BSY);
                mBB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, internalNum, sq);

            }
            if (mBB_BSY != null)
            {
                mBB_BSY.LRSJ = System.DateTime.Now;
                mBB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, internalNum);
                BLLInstance.CreateOD_BB_BSY().Update(mBB_BSY);
                var mCDD = new List<OD_ZZ_CDD_HK1>();
                // Four fixed rows, 4 through 7, become LC 1 to 4. For example, i = 2 reads row 6
                // and stores LC = 3.
                for (int i = 0; i < 4; i++)
                {
                    mCDD.Add(new OD_ZZ_CDD_HK1
                                 {
                                     BXH = mBB_BSY.BXH,
                                     LC = i + 1,
                                     ZSXM = sv.Cells[4 + i, 0].Text.Trim(),
                                     XSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4 + i, 1].Text.Trim()),
                                     YZL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4 + i, 2].Text.Trim()),
                                     YJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4 + i, 3].Text.Trim()),
                                     BJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4 + i, 4].Text.Trim()),
                                     BZ = sv.Cells[4 + i, 5].Text.Trim()
                                 });
                }
                // The four-item list is always passed, even when the cells are blank, because
                // every row is added without a content check.
                BLLInstance.CreateOD_ZZ_CDD_HK1().DeleteAddTran(mBB_BSY.BXH, mCDD);
            }
        }

        /// <summary>
        /// 增值税附加税申报（四）-电力-增值税抵扣明细表
        /// </summary>
        /// <param name="sv"></param>
        private void Save_ZZS_HK2(SheetView sv)
        {
            // Same form number as Save_ZZS_HK1, so this sheet's details are stored under the same
            // header BXH.
            int internalNum = 7005;
            string sq = this.GetSq();

           OD_BB_BSY mBB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, internalNum, sq);
            if (mBB_BSY == null)
            {
                mBB_BSY = new OD_BB_BSY
                              {
                                  NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                                  BDH = internalNum,
                                  SSSQ = sq,
                                  LRSJ = System.DateTime.Now,
                                  JZSJ = string.Empty,
                                  QSSJ = string.Empty,
                                  SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, internalNum)
                              };
                BLLInstance.CreateOD_BB_BSY().Add(mBB_BSY);
                mBB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, internalNum, sq);
            }
            if (mBB_BSY != null)
            {
                mBB_BSY.LRSJ = System.DateTime.Now;
                mBB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, internalNum);
                BLLInstance.CreateOD_BB_BSY().Update(mBB_BSY);

                var mCDD = new List<OD_ZZ_CDD_HK2>();
                // rowothersub stays 0 if the label is absent, which makes the count below RowCount
                // - 3.
                int rowothersub = 0;    //取得进项税额情况下的行数
                for (int i = 0; i < sv.RowCount; i++)
                {
                    if (sv.Cells[i, 0].Text.Trim() == "取得进项税额情况")
                        rowothersub = i;
                }
                // The row count is what lies after the label minus three. For example, RowCount 15
                // with the label at row 7 gives 15 - 7 - 3 = 5 rows. A result of zero or less
                // skips the loop, and an empty list is passed on.
                int addothersubrow = sv.RowCount - rowothersub - 3;
                for (int i = 0; i < addothersubrow; i++)
                {
                    mCDD.Add(new OD_ZZ_CDD_HK2
                                 {
                                     BXH = mBB_BSY.BXH,
                                     LC = i + 1,
                                     FPDM = sv.Cells[10 + i, 0].Text.Trim(),
                                     JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10 + i, 1].Text.Trim()),
                                     JXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10 + i, 2].Text.Trim()),
                                     RZ = sv.Cells[10 + i, 3].Text.Trim(),
                                     BZ = sv.Cells[10 + i, 4].Text.Trim()
                                 });
                }
                // The list, possibly empty, is handed to DeleteAddTran with the shared 7005
                // header's BXH.
                BLLInstance.CreateOD_ZZ_CDD_HK2().DeleteAddTran(mBB_BSY.BXH, mCDD);
            }
        }

        /// <summary>
        /// 增值税附加税申报（四）-铁路运输
        /// </summary>
        /// <param name="sv"></param>
        private void Save_ZZS_TL1(SheetView sv)
        {
            // 7007 is shared with Save_ZZS_TL2, so both railway sheets write under one header.
            int internalNum = 7007;
            string sq = this.GetSq();

          OD_BB_BSY mBB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, internalNum, sq);
            if (mBB_BSY == null)
            {
                mBB_BSY = new OD_BB_BSY
                              {
                                  NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                                  BDH = internalNum,
                                  SSSQ = sq,
                                  LRSJ = System.DateTime.Now,
                                  JZSJ = string.Empty,
                                  QSSJ = string.Empty,
                                  SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, internalNum)
                              };
                BLLInstance.CreateOD_BB_BSY().Add(mBB_BSY);
                mBB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, internalNum, sq);
            }
            if (mBB_BSY != null)
            {
                mBB_BSY.LRSJ = System.DateTime.Now;
                mBB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, internalNum);
                BLLInstance.CreateOD_BB_BSY().Update(mBB_BSY);

                var mCDD = new List<OD_ZZ_CDD_TL1>();
                // Three fixed rows, 5 through 7, become LC 1 to 3. Columns 1 to 7 are parsed as
                // decimals, and only column 0 is kept as text.
                for (int i = 0; i < 3; i++)
                {
                    mCDD.Add(new OD_ZZ_CDD_TL1
                                 {
                                     BXH = mBB_BSY.BXH,
                                     LC = i + 1,
                                     ZSXM = sv.Cells[5 + i, 0].Text.Trim(),
                                     ZSXMDM = "",
                                     XSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5 + i, 1].Text.Trim()),
                                     YZL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5 + i, 2].Text.Trim()),
                                     YJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5 + i, 3].Text.Trim()),
                                     CBXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5 + i, 4].Text.Trim()),
                                     SL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5 + i, 5].Text.Trim()),
                                     CBSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5 + i, 6].Text.Trim()),
                                     TLJSJJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5 + i, 7].Text.Trim())
                                 });
                }
                // Detail rows are saved against the header re-read or updated above.
                BLLInstance.CreateOD_ZZ_CDD_TL1().DeleteAddTran(mBB_BSY.BXH, mCDD);
            }
        }

        /// <summary>
        /// 增值税附加税申报（四）-铁路运输
        /// </summary>
        /// <param name="sv"></param>
        private void Save_ZZS_TL2(SheetView sv)
        {
            // Same form number 7007 as Save_ZZS_TL1, so both share a header record.
            int internalNum = 7007;
            string sq = this.GetSq();

          OD_BB_BSY mBB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, internalNum, sq);
            if (mBB_BSY == null)
            {
                mBB_BSY = new OD_BB_BSY
                              {
                                  NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                                  BDH = internalNum,
                                  SSSQ = sq,
                                  LRSJ = System.DateTime.Now,
                                  JZSJ = string.Empty,
                                  QSSJ = string.Empty,
                                  SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, internalNum)
                              };
                BLLInstance.CreateOD_BB_BSY().Add(mBB_BSY);
                mBB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, internalNum, sq);
            }
            if (mBB_BSY != null)
            {
                mBB_BSY.LRSJ = System.DateTime.Now;
                mBB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, internalNum);
                BLLInstance.CreateOD_BB_BSY().Update(mBB_BSY);

                var mCDD = new List<OD_ZZ_CDD_TL2>();
                int rowothersub = 0;    //取得进项税额情况下的行数
                for (int i = 0; i < sv.RowCount; i++)
                {
                    if (sv.Cells[i, 0].Text.Trim() == "取得进项税额情况")
                        rowothersub = i;
                }
                // The count works as in Save_ZZS_HK2: rows after the label minus three, or
                // RowCount - 3 when the label is missing. A non-positive result leaves the list
                // empty.
                int addothersubrow = sv.RowCount - rowothersub - 3;
                for (int i = 0; i < addothersubrow; i++)
                {
                    mCDD.Add(new OD_ZZ_CDD_TL2
                                 {
                                     BXH = mBB_BSY.BXH,
                                     LC = i + 1,
                                     FPDM = sv.Cells[10 + i, 0].Text.Trim(),
                                     JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10 + i, 2].Text.Trim()),
                                     JXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10 + i, 3].Text.Trim()),
                                     RZ = sv.Cells[10 + i, 4].Text.Trim(),
                                     BZ = sv.Cells[10 + i, 5].Text.Trim()
                                 });
                }
                // The list goes to DeleteAddTran of the TL2 BLL with the shared 7007 header's BXH.
                BLLInstance.CreateOD_ZZ_CDD_TL2().DeleteAddTran(mBB_BSY.BXH, mCDD);
            }
        }

        /// <summary>
        /// 增值税附加税申报（四）-邮政
        /// </summary>
        /// <param name="sv"></param>
        private void Save_ZZS_YZ1(SheetView sv)
        {
            // 7008 is shared with Save_ZZS_YZ2, so both postal sheets write under one header.
            int internalNum = 7008;
            string sq = this.GetSq();

          OD_BB_BSY mBB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, internalNum, sq);
            if (mBB_BSY == null)
            {
                mBB_BSY = new OD_BB_BSY
                              {
                                  NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                                  BDH = internalNum,
                                  SSSQ = sq,
                                  LRSJ = System.DateTime.Now,
                                  JZSJ = string.Empty,
                                  QSSJ = string.Empty,
                                  SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, internalNum)
                              };
                BLLInstance.CreateOD_BB_BSY().Add(mBB_BSY);
                mBB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, internalNum, sq);
            }
            if (mBB_BSY != null)
            {
                mBB_BSY.LRSJ = System.DateTime.Now;
                mBB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, internalNum);
                BLLInstance.CreateOD_BB_BSY().Update(mBB_BSY);

                var mCDD = new List<OD_ZZ_CDD_YZ1>();
                // Ten models are built, LC 1 to 10. Entries 0 to 8 read rows 6 to 14 in full.
                for (int i = 0; i < 10; i++)
                {
                    // The tenth entry reads row 15, which is also 6 + 9, but only columns 0 and 1.
                    // Its other numeric fields are forced to 0 and BZ to empty, whatever the sheet
                    // shows.
                    if (i == 9)
                    {
                        mCDD.Add(new OD_ZZ_CDD_YZ1
                                     {
                                         BXH = mBB_BSY.BXH,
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
                                     });
                    }
                    else
                    {
                        mCDD.Add(new OD_ZZ_CDD_YZ1
                                     {
                                         BXH = mBB_BSY.BXH,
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
                                     });
                    }
                }
                // All ten models are passed to DeleteAddTran with the 7008 header's BXH.
                BLLInstance.CreateOD_ZZ_CDD_YZ1().DeleteAddTran(mBB_BSY.BXH, mCDD);
            }
        }

        /// <summary>
        /// 增值税附加税申报（四）-邮政-抵扣明细表
        /// </summary>
        /// <param name="sv"></param>
        private void Save_ZZS_YZ2(SheetView sv)
        {
            // Same form number as Save_ZZS_YZ1, so this sheet's details attach to that header.
            int internalNum = 7008;
            string sq = this.GetSq();

          OD_BB_BSY mBB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, internalNum, sq);
            if (mBB_BSY == null)
            {
                mBB_BSY = new OD_BB_BSY
                              {
                                  NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                                  BDH = internalNum,
                                  SSSQ = sq,
                                  LRSJ = System.DateTime.Now,
                                  JZSJ = string.Empty,
                                  QSSJ = string.Empty,
                                  SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, internalNum)
                              };
                BLLInstance.CreateOD_BB_BSY().Add(mBB_BSY);
                mBB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, internalNum, sq);

            }
            if (mBB_BSY != null)
            {
                mBB_BSY.LRSJ = System.DateTime.Now;
                mBB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, internalNum);
                BLLInstance.CreateOD_BB_BSY().Update(mBB_BSY);

                var mCDD = new List<OD_ZZ_CDD_YZ2>();
                int rowothersub = 0;    //取得进项税额情况下的行数
                for (int i = 0; i < sv.RowCount; i++)
                {
                    if (sv.Cells[i, 0].Text.Trim() == "取得进项税额情况")
                        rowothersub = i;
                }
                // The count uses the same rule as the other sheets: RowCount minus the label row
                // minus three. A missing label gives RowCount - 3, and a non-positive result gives
                // an empty list.
                int addothersubrow = sv.RowCount - rowothersub - 3;
                for (int i = 0; i < addothersubrow; i++)
                {
                    mCDD.Add(new OD_ZZ_CDD_YZ2
                                 {
                                     BXH = mBB_BSY.BXH,
                                     LC = i + 1,
                                     XH = sv.Cells[18 + i, 0].Text.Trim(),
                                     PZZL = sv.Cells[18 + i, 1].Text.Trim(),
                                     PZZLDM = "",
                                     JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18 + i, 3].Text.Trim()),
                                     JXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18 + i, 5].Text.Trim()),
                                     RZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18 + i, 7].Text.Trim()),
                                     BZ = sv.Cells[18 + i, 8].Text.Trim()
                                 });
                }
                // The list, possibly empty, goes to the YZ2 BLL under the shared 7008 header.
                BLLInstance.CreateOD_ZZ_CDD_YZ2().DeleteAddTran(mBB_BSY.BXH, mCDD);
            }
        }

        /// <summary>
        /// 增值税附加税申报（四）-金融保险
        /// </summary>
        /// <param name="sv"></param>
        private void Save_ZZS_HZ1(SheetView sv)
        {
            // 7006 is shared with Save_ZZS_HZ2, so both sheets use one header record.
            int internalNum = 7006;
            string sq = this.GetSq();

          OD_BB_BSY mBB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, internalNum, sq);
            if (mBB_BSY == null)
            {
                mBB_BSY = new OD_BB_BSY
                              {
                                  NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                                  BDH = internalNum,
                                  SSSQ = sq,
                                  LRSJ = System.DateTime.Now,
                                  JZSJ = string.Empty,
                                  QSSJ = string.Empty,
                                  SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, internalNum)
                              };
                BLLInstance.CreateOD_BB_BSY().Add(mBB_BSY);
                mBB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, internalNum, sq);
            }
            if (mBB_BSY != null)
            {
                mBB_BSY.LRSJ = System.DateTime.Now;
                mBB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, internalNum);
                BLLInstance.CreateOD_BB_BSY().Update(mBB_BSY);

                var mCDD = new List<OD_ZZ_CDD_HZ1>();
                // A single model with LC = 1 is built from fixed cells in rows 3 and 4, columns 1,
                // 3 and 5.
                for (int i = 0; i < 1; i++)
                {
                    mCDD.Add(new OD_ZZ_CDD_HZ1
                                 {
                                     BXH = mBB_BSY.BXH,
                                     LC = i + 1,
                                     FDDBRXM = sv.Cells[3, 1].Text.Trim(),
                                     LXDH = sv.Cells[3, 3].Text.Trim(),
                                     YYDZ = sv.Cells[3, 5].Text.Trim(),
                                     KHYH = sv.Cells[4, 1].Text.Trim(),
                                     YHZH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.KHZH,
                                     BSRY = sv.Cells[4, 3].Text.Trim(),
                                     DUHM = sv.Cells[4, 5].Text.Trim()
                                 });
                }
                // The one-item list goes to the HZ1 BLL with the 7006 header's BXH.
                BLLInstance.CreateOD_ZZ_CDD_HZ1().DeleteAddTran(mBB_BSY.BXH, mCDD);
            }
        }

        /// <summary>
        /// 增值税附加税申报（四）-金融保险
        /// </summary>
        /// <param name="sv"></param>
        private void Save_ZZS_HZ2(SheetView sv)
        {
            // Same form number as Save_ZZS_HZ1, so both methods refresh and use one header.
            int internalNum = 7006;
            string sq = this.GetSq();

          OD_BB_BSY mBB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, internalNum, sq);
            if (mBB_BSY == null)
            {
                mBB_BSY = new OD_BB_BSY
                              {
                                  NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                                  BDH = internalNum,
                                  SSSQ = sq,
                                  LRSJ = System.DateTime.Now,
                                  JZSJ = string.Empty,
                                  QSSJ = string.Empty,
                                  SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, internalNum)
                              };
                BLLInstance.CreateOD_BB_BSY().Add(mBB_BSY);
                mBB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, internalNum, sq);
            }
            if (mBB_BSY != null)
            {
                mBB_BSY.LRSJ = System.DateTime.Now;
                mBB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, internalNum);
                BLLInstance.CreateOD_BB_BSY().Update(mBB_BSY);

                var mCDD = new List<OD_ZZ_CDD_HZ2>();
                // rowothersub stays 0 if the label text is never found in column 0, and the last
                // matching row wins if it repeats.
                int rowothersub = 0;    //进项税额的行数
                for (int i = 0; i < sv.RowCount; i++)
                {
                    if (sv.Cells[i, 0].Text.Trim() == "进\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 项\u00A0\u00A0\u00A0\u00A0\u00A0 税\u00A0\u00A0\u00A0\u00A0\u00A0 额")
                        rowothersub = i;
                }

                // Rows from 10 up to, but not including, the label row are read. For example, a
                // label at row 14 gives 4 rows, 10 to 13, as LC 1 to 4. A missing label, or one at
                // row 10 or above it, makes the bound zero or negative, so nothing is added.
                for (int i = 0; i < rowothersub - 10; i++)
                {
                    mCDD.Add(new OD_ZZ_CDD_HZ2
                                 {
                                     BXH = mBB_BSY.BXH,
                                     LC = i + 1,
                                     YSXM = sv.Cells[10 + i, 0].Text.Trim(),
                                     YSXMDM = "",
                                     YSXSSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10 + i, 1].Text.Trim()),
                                     YZL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10 + i, 2].Text.Trim()),
                                     YNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10 + i, 3].Text.Trim()),
                                     FPSK = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10 + i, 4].Text.Trim()),
                                     YJSK = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10 + i, 5].Text.Trim())
                                 });
                }
                // The list, empty when no rows precede the label, is passed to DeleteAddTran with
                // the shared 7006 header's BXH.
                BLLInstance.CreateOD_ZZ_CDD_HZ2().DeleteAddTran(mBB_BSY.BXH, mCDD);
            }
        }
        #endregion
    }
}
