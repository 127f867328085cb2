/*
 * Saves the grids of several VAT declaration sheets into the database. Each method runs the same
 * steps. It looks up a header record (OD_BB_BSY) by taxpayer number, form number BDH and the
 * period from GetSq, and adds that header and reads it back if it is missing. It then stamps the
 * entry time, recomputes SFGSJY from pubXMLFileLst and updates the header. Last, it turns grid
 * rows into detail models keyed by the header's BXH and a 1-based line number LC, and hands them
 * to DeleteAddTran. Every method relies on the shared form state PublicInfo.Sys_Comp,
 * pubXMLFileLst and fpSpread1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Ionic.Zip;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 增值税一般纳税人
    /// </summary>
    public partial class frmOD_ZZS_YBYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 保存成数据库
        /// <summary>
        /// 增值税改革后增值税税额申报表（附表三）
        /// </summary>
        /// <param name="sv"></param>
        private void Save_ZZS_HZ3(SheetView sv)
        {
            // The form number for this sheet is fixed in code. The other save methods read it from
            // the sheet's Tag, so this method ignores sv.Tag.
            int BDH = 7006;
            // The header is keyed by taxpayer number, form number and this period string. A save
            // for another period therefore creates or touches a different header.
            string SSSQ = GetSq();

            // If a header already exists for this taxpayer, form and period, it is reused, so
            // saving again in the same period does not create another header.
            OD_BB_BSY BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(
                PublicInfo.Sys_Comp.NSRSBH, BDH, SSSQ);
            // A missing header means this form has not yet been saved for the period.
            if (BSYModel == null)
            {
                #region 添加OD_BB_BSY
                // The new header starts with entry time now and empty JZSJ and QSSJ. SFGSJY is
                // whatever FpSOperater.Get_FormulaEn returns for this form number from
                // pubXMLFileLst.
                BSYModel = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(BSYModel);
                // The header is read back after Add. The detail rows below take BXH from this
                // re-read object, so the re-read must come after the Add.
                BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.NSRSBH, BDH, SSSQ);
                #endregion
            }

            // If the header still cannot be read, for example because Add stored nothing, the
            // method returns without saving any rows and without reporting it.
            if (BSYModel != null)
            {
                #region 更新OD_BB_BSY
                // This update runs for both reused and newly added headers, so each save refreshes
                // LRSJ and recomputes SFGSJY.
                BSYModel.LRSJ = DateTime.Now;
                BSYModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Update(BSYModel);
                #endregion

                // m is the anchor row; the data rows are located relative to it.
                List<OD_ZZ_CDD_HZ3> ModelList = new List<OD_ZZ_CDD_HZ3>();
                int m = 0;
                int i = 0;
                // Every row is scanned and m is overwritten on each match, so m ends as the last
                // row whose column 0 matches. If no row matches, m stays 0.
                for (i = 0;i < sv.RowCount;i++)
                {
                    // The comparison is exact after trimming, including the non-breaking spaces
                    // inside the heading text. The same text typed with ordinary spaces would not
                    // match.
                    if (sv.Cells[i, 0].Text.Trim() == "进\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 项\u00A0\u00A0\u00A0\u00A0\u00A0 税\u00A0\u00A0\u00A0\u00A0\u00A0 额")
                        m = i;
                }
                #region 组织添加的条件
                // Data rows start five rows below the anchor and run to the last grid row, giving
                // RowCount - m - 5 rows. Example: RowCount 20 and m 10 gives 5 rows, grid rows 15
                // to 19, stored as LC 1 to 5. If m + 5 is at least RowCount, the loop body never
                // runs and an empty list is saved.
                for (i = 0; i < sv.RowCount - m - 5; i++)
                {
                    // Each data row maps its first six columns, 0 to 5, to the six amount fields
                    // in order. Every cell is trimmed and then converted with
                    // OD_DataConvert.GetDecimalFromCellText.
                    ModelList.Add(new OD_ZZ_CDD_HZ3()
                    {
                        BXH = BSYModel.BXH,
                        LC = i + 1,
                        BQFSJX = OD_DataConvert.GetDecimalFromCellText(sv.Cells[m + 5 + i, 0].Text.Trim()),
                        MSHWY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[m + 5 + i, 1].Text.Trim()),
                        FZCSS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[m + 5 + i, 2].Text.Trim()),
                        QT = OD_DataConvert.GetDecimalFromCellText(sv.Cells[m + 5 + i, 3].Text.Trim()),
                        XJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[m + 5 + i, 4].Text.Trim()),
                        BQSJDKE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[m + 5 + i, 5].Text.Trim())
                    });
                }
                #endregion

                // The detail list, empty or not, goes to DeleteAddTran with the header's BXH, so
                // the rows are always tied to the header saved above.
                BLLInstance.CreateOD_ZZ_CDD_HZ3().DeleteAddTran(BSYModel.BXH, ModelList);
            }
        }
        
        /// <summary>
        /// 保存一般纳税人附件1农产品核定扣除增值税进项税额计算表（汇总表）数据
        /// </summary>
        private void Save_OD_ZZ_Hdkcsbbfj1(SheetView sv)
        {
            // The form number comes from the sheet's Tag, which must hold a boxed int. Any other
            // Tag value makes this cast throw before anything is saved.
            int BDH = (int)sv.Tag;
            string SSSQ = GetSq();

            OD_BB_BSY BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(
                PublicInfo.Sys_Comp.NSRSBH, BDH, SSSQ);
            if (BSYModel == null)
            {
                #region 添加OD_BB_BSY
                BSYModel = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(BSYModel);
                BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.NSRSBH, BDH, SSSQ);
                #endregion
            }

            if (BSYModel != null)
            {
                #region 更新OD_BB_BSY
                BSYModel.LRSJ = DateTime.Now;
                BSYModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Update(BSYModel);
                #endregion
               
                List<OD_ZZ_Hdkcsbbfj1> ModelList = new List<OD_ZZ_Hdkcsbbfj1>();

                #region 组织添加的条件
                // This sheet has a fixed five lines regardless of RowCount. Line i (1 to 5) is
                // read from grid row i + 5, so grid rows 6 to 10 are used.
                for (int i = 1; i <= 5; i++)
                {
                    OD_ZZ_Hdkcsbbfj1 model = new OD_ZZ_Hdkcsbbfj1()
                    {
                        BXH = BSYModel.BXH,
                        LC = i,
                        DQYXDKNCPZZSJXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 3].Text.Trim()),
                        BZ = sv.Cells[i + 5, 4].Text.Trim()
                    };
                    // This ends any in-progress cell edit on fpSpread1 and runs once per loop
                    // pass, after that row's cells have been read.
                    fpSpread1.StopCellEditing();
                    ModelList.Add(model);
                }
                #endregion

                // All five lines are passed with the header's BXH.
                BLLInstance.CreateOD_ZZ_Hdkcsbbfj1().DeleteAddTran(BSYModel.BXH, ModelList);
                //添加日志
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附件1农产品核定扣除增值税进项税额计算表（汇总表）-保存数据");
            }
        }

        /// <summary>
        /// 保存一般纳税人附件2投入产出法核定农产品增值税进项税额计算表数据
        /// </summary>
        private void Save_OD_ZZ_Hdkcsbbfj2(SheetView sv)
        {
            int BDH = (int)sv.Tag;
            string SSSQ = GetSq();

            OD_BB_BSY BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(
                PublicInfo.Sys_Comp.NSRSBH, BDH, SSSQ);
            if (BSYModel == null)
            {
                #region 添加OD_BB_BSY
                BSYModel = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(BSYModel);
                BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.NSRSBH, BDH, SSSQ);
                #endregion
            }

            if (BSYModel != null)
            {
                #region 更新OD_BB_BSY
                BSYModel.LRSJ = DateTime.Now;
                BSYModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Update(BSYModel);
                #endregion

                List<OD_ZZ_Hdkcsbbfj2> ModelList = new List<OD_ZZ_Hdkcsbbfj2>();

                #region 组织添加的条件
                // Line i comes from grid row i + 4, so the data spans grid row 5 to the last row,
                // RowCount - 5 lines in all. Example: RowCount 8 gives LC 1 to 3 from grid rows 5,
                // 6 and 7. A RowCount of 5 or less saves an empty list.
                for (int i = 1; i <= sv.RowCount -5; i++)
                {
                    OD_ZZ_Hdkcsbbfj2 model = new OD_ZZ_Hdkcsbbfj2();
                    model.BXH = BSYModel.BXH;
                    model.LC = i;
                    // The three text columns, 0 to 2, are stored exactly as shown in the cell,
                    // without trimming.
                    model.XH = sv.Cells[i + 4, 0].Text;
                    model.CPMC = sv.Cells[i + 4, 1].Text;
                    model.HYNCPMC = sv.Cells[i + 4, 2].Text;
                    // Columns 3 to 8 are trimmed before conversion to decimal.
                    model.HDDXHSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 3].Text.Trim());
                    model.QCKCNCPSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 4].Text.Trim());
                    model.QCPJSJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 5].Text.Trim());
                    model.DQGJNCPSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 6].Text.Trim());
                    model.DQMJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 7].Text.Trim());
                    model.PJGMDJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 8].Text.Trim());
                    // Columns 9 to 11 are passed to the conversion without trimming, unlike
                    // columns 3 to 8 above.
                    model.DQXSHWSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 9].Text);
                    model.KCL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 10].Text);
                    model.DQYXDKNCPJXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 11].Text);
                    fpSpread1.StopCellEditing();
                    ModelList.Add(model);
                }
                #endregion

                // The detail lines are handed to DeleteAddTran under the same BXH as the header
                // updated above.
                BLLInstance.CreateOD_ZZ_Hdkcsbbfj2().DeleteAddTran(BSYModel.BXH, ModelList);
                //添加日志
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附件2投入产出法核定农产品增值税进项税额计算表-保存数据");
            }
        }

        /// <summary>
        /// 保存一般纳税人附件3成本法核定农产品增值税进项税额计算表数据
        /// </summary>
        private void Save_OD_ZZ_Hdkcsbbfj3(SheetView sv)
        {
            // As in the other attachment methods, the form number comes from the sheet's Tag and
            // must be a boxed int for this cast to succeed.
            int BDH = (int)sv.Tag;
            string SSSQ = GetSq();

            OD_BB_BSY BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(
                PublicInfo.Sys_Comp.NSRSBH, BDH, SSSQ);
            if (BSYModel == null)
            {
                #region 添加OD_BB_BSY
                BSYModel = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(BSYModel);
                BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.NSRSBH, BDH, SSSQ);
                #endregion
            }

            if (BSYModel != null)
            {
                #region 更新OD_BB_BSY
                BSYModel.LRSJ = DateTime.Now;
                BSYModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Update(BSYModel);
                #endregion

                List<OD_ZZ_Hdkcsbbfj3> ModelList = new List<OD_ZZ_Hdkcsbbfj3>();

                #region 组织添加的条件
                // This sheet has one fewer heading row than attachments 2, 4 and 5. Line i comes
                // from grid row i + 3, so the data spans grid row 4 to the end, RowCount - 4
                // lines. Example: RowCount 10 gives LC 1 to 6 from grid rows 4 to 9.
                for (int i = 1; i <= sv.RowCount - 4; i++)
                {
                    OD_ZZ_Hdkcsbbfj3 model = new OD_ZZ_Hdkcsbbfj3()
                    {
                        BXH = BSYModel.BXH,
                        LC = i,
                        XH = sv.Cells[i + 3, 0].Text,
                        CPMC = sv.Cells[i + 3, 1].Text,
                        KCL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 2].Text.Trim()),
                        DQZYYWCB = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 3].Text.Trim()),
                        NCPHYL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 4].Text.Trim()),
                        DQYXDLNCPJXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 5].Text.Trim())
                    };
                    fpSpread1.StopCellEditing();
                    ModelList.Add(model);
                }
                #endregion

                // The list is saved under the header's BXH; if RowCount is 4 or less, the list is
                // empty.
                BLLInstance.CreateOD_ZZ_Hdkcsbbfj3().DeleteAddTran(BSYModel.BXH, ModelList);
                //添加日志
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附件3成本法核定农产品增值税进项税额计算表-保存数据");
            }
        }

        /// <summary>
        /// 保存一般纳税人附件4购进农产品直接销售核定农产品增值税进项税额计算表数据
        /// </summary>
        private void Save_OD_ZZ_Hdkcsbbfj4(SheetView sv)
        {
            // The form number again comes from sv.Tag, which this cast requires to be a boxed int.
            int BDH = (int)sv.Tag;
            string SSSQ = GetSq();

            OD_BB_BSY BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(
                PublicInfo.Sys_Comp.NSRSBH, BDH, SSSQ);
            if (BSYModel == null)
            {
                #region 添加OD_BB_BSY
                BSYModel = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(BSYModel);
                BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.NSRSBH, BDH, SSSQ);
                #endregion
            }

            if (BSYModel != null)
            {
                #region 更新OD_BB_BSY
                BSYModel.LRSJ = DateTime.Now;
                BSYModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Update(BSYModel);
                #endregion

                List<OD_ZZ_Hdkcsbbfj4> ModelList = new List<OD_ZZ_Hdkcsbbfj4>();

                #region 组织添加的条件
                // Same row layout as attachment 2: line i is grid row i + 4, giving RowCount - 5
                // lines from grid row 5 onward.
                for (int i = 1; i <= sv.RowCount - 5; i++)
                {
                    // Thirteen columns, 0 to 12, are mapped. Columns 0 and 1 stay raw text,
                    // columns 2 to 8 are trimmed before conversion, and columns 9 to 12 are
                    // converted untrimmed.
                    OD_ZZ_Hdkcsbbfj4 model = new OD_ZZ_Hdkcsbbfj4()
                    {
                        BXH = BSYModel.BXH,
                        LC = i,
                        XH = sv.Cells[i + 4, 0].Text,
                        CPMC = sv.Cells[i + 4, 1].Text,
                        DQXSNCPSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 2].Text.Trim()),
                        SHSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 3].Text.Trim()),
                        NCPGJSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 4].Text.Trim()),
                        SHL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 5].Text.Trim()),
                        QCKCNCPSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 6].Text.Trim()),
                        QCPJMJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 7].Text.Trim()),
                        DQGJNCPSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 8].Text.Trim()),
                        DQMJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 9].Text),
                        NCPPJGMDJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 10].Text),
                        KCL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 11].Text),
                        DQYXDKNCPJXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 12].Text),
                    };
                    fpSpread1.StopCellEditing();
                    ModelList.Add(model);
                }
                #endregion

                // The detail lines are saved under the header's BXH before the log entry is
                // written.
                BLLInstance.CreateOD_ZZ_Hdkcsbbfj4().DeleteAddTran(BSYModel.BXH, ModelList);
                //添加日志
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附件4购进农产品直接销售核定农产品增值税进项税额计算表-保存数据");
            }
        }

        /// <summary>
        /// 保存一般纳税人附件5购进农产品用于生产经营且不构成货物实体核定农产品增值税进项税额计算表数据
        /// </summary>
        private void Save_OD_ZZ_Hdkcsbbfj5(SheetView sv)
        {
            // The form number is read from sv.Tag, which must be a boxed int.
            int BDH = (int)sv.Tag;
            string SSSQ = GetSq();

            OD_BB_BSY BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(
                PublicInfo.Sys_Comp.NSRSBH, BDH, SSSQ);
            if (BSYModel == null)
            {
                #region 添加OD_BB_BSY
                BSYModel = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(BSYModel);
                BSYModel = BLLInstance.CreateOD_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.NSRSBH, BDH, SSSQ);
                #endregion
            }

            if (BSYModel != null)
            {
                #region 更新OD_BB_BSY
                BSYModel.LRSJ = DateTime.Now;
                BSYModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Update(BSYModel);
                #endregion

                List<OD_ZZ_Hdkcsbbfj5> ModelList = new List<OD_ZZ_Hdkcsbbfj5>();

                #region 组织添加的条件
                // Same row layout as attachments 2 and 4: line i is grid row i + 4, covering grid
                // row 5 to the last row.
                for (int i = 1; i <= sv.RowCount - 5; i++)
                {
                    // Eleven columns, 0 to 10, are mapped. Columns 0 to 2 stay raw text, columns 3
                    // to 8 are trimmed before conversion, and columns 9 and 10 are converted
                    // untrimmed.
                    OD_ZZ_Hdkcsbbfj5 model = new OD_ZZ_Hdkcsbbfj5()
                    {
                        BXH = BSYModel.BXH,
                        LC = i,
                        XH = sv.Cells[i + 4, 0].Text,
                        CPMC = sv.Cells[i + 4, 1].Text,
                        HYNCPMC = sv.Cells[i + 4, 2].Text,
                        DQHYNCPSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 3].Text.Trim()),
                        QCKCNCPSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 4].Text.Trim()),
                        QCPJMJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 5].Text.Trim()),
                        DQGJNCPSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 6].Text.Trim()),
                        DQMJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 7].Text.Trim()),
                        NCPPJGMDJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 8].Text.Trim()),
                        KCL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 9].Text),
                        DQYXDKNCPJXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 10].Text)
                    };
                    fpSpread1.StopCellEditing();
                    ModelList.Add(model);
                }
                #endregion

                // The detail lines are saved under the header's BXH, and the operation log entry
                // follows only after this call returns.
                BLLInstance.CreateOD_ZZ_Hdkcsbbfj5().DeleteAddTran(BSYModel.BXH, ModelList);
                //添加日志
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附件5购进农产品用于生产经营且不构成货物实体核定农产品增值税进项税额计算表-保存数据");
            }
        }
        #endregion
    }
}
