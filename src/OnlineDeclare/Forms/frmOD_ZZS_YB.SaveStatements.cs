/*
 * Copies the sheets of a VAT general-taxpayer return from the spreadsheet control into database
 * entities, one save method per sheet, each taking the SheetView to save. Every method follows the
 * same path. It finds or creates the header record OD_BB_BSY for the current taxpayer
 * (PublicInfo.Sys_Comp.NSRSBH), the sheet number held in sv.Tag and the period from GetSq(), then
 * refreshes its LRSJ and SFGSJY. Next it reads cells at fixed row and column offsets into a list
 * of detail models stamped with the header's BXH. It hands that list to DeleteAddTran and writes
 * an operation log entry. The header must be stored and read back before any detail row is built,
 * because BXH comes from the stored record.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 
        /// <summary>
        /// 一般纳税人-附表5-保存数据
        /// </summary>
        private void Save_SB_FLZL5(SheetView sv)
        {
            // The sheet number lives in the SheetView's Tag; the unboxing cast throws
            // InvalidCastException if Tag is not a boxed int.
            int bdh = (int)sv.Tag;
            // The value from GetSq() becomes SSSQ on a new header and is the third lookup key, so
            // each sheet gets one header per taxpayer and period.
            string ywbbid = GetSq();
            // Looks up the existing header by taxpayer id, sheet number and period; null means
            // this sheet has not been saved for the period yet.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, ywbbid);
            if (bsy == null)
            {
                // A first save builds the header with LRSJ set to now, empty JZSJ and QSSJ, and
                // SFGSJY taken from Get_FormulaEn over the loaded XML file list for this sheet
                // number.
                bsy = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = ywbbid,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);

                // The object built above never sets BXH, so the header is read back to get the
                // stored record whose BXH keys the detail rows.
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, ywbbid);
            }
            // If the header still cannot be found, the method returns without saving detail rows
            // or writing the log.
            if (bsy == null) return;
            //新增或修改数据
            bsy.LRSJ = DateTime.Now;
            // LRSJ and SFGSJY are refreshed on every save, including right after a first insert,
            // so the header reflects the latest save.
            bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
            BLLInstance.CreateOD_BB_BSY().Update(bsy);
            //填充数据并实体化
            List<OD_ZZ_FLZL5> ls = new List<OD_ZZ_FLZL5>();
            // Detail rows start at sheet row 4 (index i + 3), and four rows of the sheet are left
            // out of the count. Example: RowCount 10 gives i = 1..6, reading sheet rows 4..9. With
            // RowCount below 5 the loop never runs and an empty list is saved.
            for (int i = 1; i <= sv.RowCount - 4; i++)
            {
                OD_ZZ_FLZL5 model = new OD_ZZ_FLZL5();
                model.BXH = bsy.BXH;
                // LC is the position in the loop, not a value read from the sheet, so line numbers
                // are always 1..n in sheet order.
                model.LC = i;
                // On the last counted row the five text fields are stored as empty strings instead
                // of being read. In the RowCount 10 example this is i = 6, sheet row 9.
                if (i == sv.RowCount - 4)
                {
                    model.KJRNSRSBH = string.Empty;
                    model.KJRMC = string.Empty;
                    model.ZSJGMC = string.Empty;
                    model.DKDJXM = string.Empty;
                    model.DKDJPZBH = string.Empty;
                }
                else
                {
                    model.KJRNSRSBH = sv.Cells[i + 3, 0].Text;
                    model.KJRMC = sv.Cells[i + 3, 1].Text;
                    model.ZSJGMC = sv.Cells[i + 3, 2].Text;
                    model.DKDJXM = sv.Cells[i + 3, 3].Text;
                    model.DKDJPZBH = sv.Cells[i + 3, 4].Text;
                }
                // The amount in column 5 is read for every row, including the last one whose text
                // fields were blanked.
                model.SE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 5].Text);
                // Ends any active edit in fpSpread1; the cells for this row have already been read
                // by this point.
                this.fpSpread1.StopCellEditing();
                ls.Add(model);
            }
            //持久化到数据库
            BLLInstance.CreateOD_ZZ_FLZL5().DeleteAddTran(bsy.BXH, ls);
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附表5-保存数据");
        }
        /// <summary>
        /// 一般纳税人-附表6-保存数据
        /// </summary>
        private void Save_SB_FLZL6(SheetView sv)
        {
            // Same header steps as the 附表5 save, with this sheet's own Tag as the sheet number.
            int bdh = (int)sv.Tag;
            string ywbbid = GetSq();
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, ywbbid);
            if (bsy == null)
            {
                bsy = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = ywbbid,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);

                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, ywbbid);
            }
            if (bsy == null) return;
            //新增或修改数据
            bsy.LRSJ = DateTime.Now;
            bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
            BLLInstance.CreateOD_BB_BSY().Update(bsy);
            //填充数据并实体化
            List<OD_ZZ_FLZL6> ls = new List<OD_ZZ_FLZL6>();
            // Uses the same layout rule as 附表5: i = 1..RowCount-4 maps to sheet rows 4 and on.
            // Here six text columns (0..5) are read, and the amount sits in column 6.
            for (int i = 1; i <= sv.RowCount - 4; i++)
            {
                OD_ZZ_FLZL6 model = new OD_ZZ_FLZL6();
                model.BXH = bsy.BXH;
                model.LC = i;
                // The last counted row keeps only its JE amount; its six text fields are saved
                // empty.
                if (i == sv.RowCount - 4)
                {
                    model.KPFNSRSBH = string.Empty;
                    model.KPFDWMC = string.Empty;
                    model.PZZLMC = string.Empty;
                    model.FPDM = string.Empty;
                    model.FPHM = string.Empty;
                    model.FWXMMC = string.Empty;
                }
                else
                {
                    model.KPFNSRSBH = sv.Cells[i + 3, 0].Text;
                    model.KPFDWMC = sv.Cells[i + 3, 1].Text;
                    model.PZZLMC = sv.Cells[i + 3, 2].Text;
                    model.FPDM = sv.Cells[i + 3, 3].Text;
                    model.FPHM = sv.Cells[i + 3, 4].Text;
                    model.FWXMMC = sv.Cells[i + 3, 5].Text;
                }
                // JE is read from column 6 for every row, blanked last row included.
                model.JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 6].Text);
                this.fpSpread1.StopCellEditing();
                ls.Add(model);
            }
            //持久化到数据库
            BLLInstance.CreateOD_ZZ_FLZL6().DeleteAddTran(bsy.BXH, ls);
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附表6-保存数据");
        }
        /// <summary>
        /// 一般纳税人-6固定资产表-保存数据
        /// </summary>
        private void Save_SB_6GDZCB(SheetView sv)
        {
        }
        /// <summary>
        /// 一般纳税人-7资产负债表-保存数据
        /// </summary>
        private void Save_SB_7ZCFZB(SheetView sv)
        {
            // The header is found or created in the same way as in the other save methods.
            int bdh = (int)sv.Tag;
            string ywbbid = GetSq();
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, ywbbid);
            if (bsy == null)
            {
                bsy = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = ywbbid,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);

                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, ywbbid);
            }
            if (bsy == null) return;
            //新增或修改数据
            bsy.LRSJ = DateTime.Now;
            bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
            BLLInstance.CreateOD_BB_BSY().Update(bsy);
            //填充数据并实体化
            List<OD_ZZ_ZCFZB> ls = new List<OD_ZZ_ZCFZB>();
            int lc;
            OD_ZZ_ZCFZB item;
            // Sheet rows 6..41 (36 rows) hold two side-by-side halves. Each half can yield one
            // item, so at most 72 items are saved.
            for (int i = 6; i <= 41; i++)
            {
                #region 左半部分
                // The left half's line number is taken from the cell in column 2, not from the
                // loop index. Rows whose line number does not parse above zero are skipped, and
                // the values in columns 3 and 4 on those rows are ignored.
                lc = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 2].Text);
                if (lc > 0)
                {
                    item = new OD_ZZ_ZCFZB()
                    {
                        BXH = bsy.BXH,
                        LC = lc,
                        NCS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text),
                        QMS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text),
                        Type = 0
                    };
                    this.fpSpread1.StopCellEditing();
                    ls.Add(item);
                }
                #endregion
                #region 右半部分
                // The right half repeats the rule on columns 7 (line number), 8 and 9. Both halves
                // produce the same item type with Type 0, so they are told apart only by LC.
                lc = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 7].Text);
                if (lc > 0)
                {
                    item = new OD_ZZ_ZCFZB()
                    {
                        BXH = bsy.BXH,
                        LC = lc,
                        NCS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text),
                        QMS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text),
                        Type = 0
                    };
                    this.fpSpread1.StopCellEditing();
                    ls.Add(item);
                }
                #endregion
            }
            //持久化到数据库
            BLLInstance.CreateOD_ZZ_ZCFZB().DeleteAddTran(bsy.BXH, ls);
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-资产负债表-保存数据");
        }
        /// <summary>
        /// 一般纳税人-8损益表-保存数据
        /// </summary>
        private void Save_SB_8SYB(SheetView sv)
        {
            // The header is found or created in the same way as in the other save methods.
            int bdh = (int)sv.Tag;
            string ywbbid = GetSq();
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, ywbbid);
            if (bsy == null)
            {
                bsy = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = ywbbid,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);

                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, ywbbid);
            }
            if (bsy == null) return;
            //新增或修改数据
            bsy.LRSJ = DateTime.Now;
            bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
            BLLInstance.CreateOD_BB_BSY().Update(bsy);
            //填充数据并实体化
            List<OD_ZZ_SYB> ls = new List<OD_ZZ_SYB>();
            // Fixed at 17 lines whatever the sheet size: i = 1..17 reads sheet rows 5..21 (i + 4),
            // columns 2 and 3, and LC is set to i.
            for (int i = 1; i <= 17; i++)
            {
                OD_ZZ_SYB item = new OD_ZZ_SYB()
                {
                    BXH = bsy.BXH,
                    LC = i,
                    BYS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 2].Text),
                    BNLJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 3].Text),
                    Type = 0
                };
                this.fpSpread1.StopCellEditing();
                ls.Add(item);
            }
            //持久化到数据库
            BLLInstance.CreateOD_ZZ_SYB().DeleteAddTran(bsy.BXH, ls);
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-损益表-保存数据");
        }
        /// <summary>
        /// 一般纳税人-9成品油购销明细表-保存数据
        /// </summary>
        private void Save_SB_9CPYGXCMX(SheetView sv)
        {
            // The header is found or created in the same way as in the other save methods.
            int bdh = (int)sv.Tag;
            string ywbbid = GetSq();
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, ywbbid);
            if (bsy == null)
            {
                bsy = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = ywbbid,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);

                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, ywbbid);
            }
            if (bsy == null) return;
            //新增或修改数据
            bsy.LRSJ = DateTime.Now;
            bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
            BLLInstance.CreateOD_BB_BSY().Update(bsy);
            //填充数据并实体化
            List<OD_ZZ_CPYGXCMX> ls = new List<OD_ZZ_CPYGXCMX>();
            // Data rows start at sheet row 8 (i + 7), and nine rows are left out of the count.
            // Example: RowCount 15 gives i = 1..6, reading rows 8..13.
            for (int i = 1; i <= sv.RowCount - 9; i++)
            {
                // The trimmed text of column 0 is stored as YPXHMC and also passed to
                // OD_BB_TextToCode to derive YPXHDM, so name and code stay paired.
                string Code = sv.Cells[i + 7, 0].Text.Trim();
                // Columns 4, 8 and 14 are not read. The four DCJE amounts are always stored as 0,
                // and Type as 0.
                OD_ZZ_CPYGXCMX model = new OD_ZZ_CPYGXCMX()
                {
                    BXH = bsy.BXH,
                    LC = i,
                    YPXHMC = Code,
                    YPXHDM = OD_BB_TextToCode.OD_ZZ_CPYGXCMX_PXHDM(Code),
                    QCKCZGSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 1].Text.Trim()),
                    QCKCDCSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 2].Text.Trim()),
                    QCKCZGJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 3].Text.Trim()),
                    BQRKZGSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 5].Text.Trim()),
                    BQRKDCSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 6].Text.Trim()),
                    BQRKZGJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 7].Text.Trim()),
                    BQCKYSSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 9].Text),
                    BQCKYSJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 10].Text),
                    BQCKFYSZYSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 11].Text),
                    BQCKFYSDCSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 12].Text),
                    BQCKFYSZYJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 13].Text),
                    QMKCZGSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 15].Text),
                    QMKCDCSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 16].Text),
                    QMKCZGJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 17].Text),
                    BQCKFYSDCJE = 0,
                    BQRKDCJE = 0,
                    QCKCDCJE = 0,
                    QMKCDCJE = 0,
                    Type = 0
                };
                this.fpSpread1.StopCellEditing();
                ls.Add(model);
            }
            //持久化到数据库
            BLLInstance.CreateOD_ZZ_CPYGXCMX().DeleteAddTran(bsy.BXH, ls);
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-成品油购销明细表-保存数据");
        }
        /// <summary>
        /// 一般纳税人-10运输企业发票抵扣清单-保存数据
        /// </summary>
        private void Save_SB_10YSFP(SheetView sv)
        {
            // The header is found or created in the same way as in the other save methods.
            int bdh = (int)sv.Tag;
            string ywbbid = GetSq();
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, ywbbid);
            if (bsy == null)
            {
                bsy = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = ywbbid,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);

                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, ywbbid);
            }
            if (bsy == null) return;
            //新增或修改数据
            bsy.LRSJ = DateTime.Now;
            bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
            BLLInstance.CreateOD_BB_BSY().Update(bsy);
            //填充数据并实体化
            List<OD_ZZ_YSFP> ls = new List<OD_ZZ_YSFP>();
            // Rows start at sheet row 5 (i + 4), and six rows are left out of the count. Example:
            // RowCount 12 gives i = 1..6, reading rows 5..10. Column 0 is not read.
            for (int i = 1; i <= sv.RowCount - 6; i++)
            {
                // The invoice date goes through GetDatetimeFromCellText2, the three amounts
                // through GetDecimalFromCellText, and Gdzcxm is always 0.
                OD_ZZ_YSFP model = new OD_ZZ_YSFP()
                {
                    BXH = bsy.BXH,
                    LC = i,
                    Fpzl = sv.Cells[i + 4, 1].Text.Trim(),
                    Fpdm = sv.Cells[i + 4, 2].Text.Trim(),
                    Fphm = sv.Cells[i + 4, 3].Text.Trim(),
                    Kprq = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 4, 4].Text.Trim()),
                    Mc = sv.Cells[i + 4, 5].Text.Trim(),
                    Sbh = sv.Cells[i + 4, 6].Text.Trim(),
                    Swjmc = sv.Cells[i + 4, 7].Text.Trim(),
                    Swjdm = sv.Cells[i + 4, 8].Text.Trim(),
                    Kpje = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 9].Text),
                    Yfje = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 10].Text),
                    Jxse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 11].Text),
                    Gdzcxm = 0
                };
                this.fpSpread1.StopCellEditing();
                ls.Add(model);
            }
            //持久化到数据库
            BLLInstance.CreateOD_ZZ_YSFP().DeleteAddTran(bsy.BXH, ls);
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-增值税运输发票抵扣清单-保存数据");
        }
        /// <summary>
        /// 一般纳税人-11抵扣税额计算表-保存数据
        /// </summary>
        private void Save_SB_11DKSEJSB(SheetView sv)
        {
            // The header is found or created in the same way as in the other save methods.
            int bdh = (int)sv.Tag;
            string ywbbid = GetSq();
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, ywbbid);
            if (bsy == null)
            {
                bsy = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = ywbbid,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);

                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, ywbbid);
            }
            if (bsy == null) return;
            //新增或修改数据
            bsy.LRSJ = DateTime.Now;
            bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
            BLLInstance.CreateOD_BB_BSY().Update(bsy);
            //填充数据并实体化
            List<OD_ZZ_DKSEJSB> ls = new List<OD_ZZ_DKSEJSB>();
            // This sheet saves exactly one record with LC 1, built from the seven cells of sheet
            // row 5, columns 0..6, in order into ITEM1..ITEM7.
            OD_ZZ_DKSEJSB model = new OD_ZZ_DKSEJSB()
            {
                BXH = bsy.BXH,
                LC = 1,
                ITEM1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 0].Text),
                ITEM2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 1].Text),
                ITEM3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 2].Text),
                ITEM4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 3].Text),
                ITEM5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 4].Text),
                ITEM6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 5].Text),
                ITEM7 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 6].Text)
            };
            this.fpSpread1.StopCellEditing();
            ls.Add(model);
            //持久化到数据库
            BLLInstance.CreateOD_ZZ_DKSEJSB().DeleteAddTran(bsy.BXH, ls);
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-增值税运输发票抵扣清单-保存数据");
        }
        #endregion
    }
}
