/*
 * Saves the VAT general-taxpayer declaration schedules edited in the form's spread sheets, with
 * one method per schedule. Each method takes the sheet's Tag as the form number and pairs it with
 * the taxpayer identifier from PublicInfo.Sys_Comp and the period from GetSq. With that key it
 * finds or creates the OD_BB_BSY header row. It then refreshes the header's entry time and SFGSJY,
 * reads fixed cell positions into a list of detail models keyed by the header's BXH, passes the
 * list to that schedule's DeleteAddTran and writes an operation log entry. If the header still
 * cannot be read back after being added, nothing is saved and no log is written.
 */
using System;
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YBYQ
    {
        #region 附表4

        private void Save_SB_5FLZL4(SheetView sv)
        {
            // The sheet's Tag must hold a boxed int, because any other value makes this cast throw
            // before anything is read or saved.
            int bdh = (int)sv.Tag;
            string sq = GetSq();

            // The header is keyed by taxpayer identifier, form number and period, so each schedule
            // has at most one header per period for this lookup.
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            if (model == null)
            {
                // A new header starts with empty JZSJ and QSSJ and the current time. SFGSJY is
                // computed from pubXMLFileLst for this form number.
                model = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = sq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(model);

                // The header is read back after Add, and the BXH of that stored row is what every
                // detail row below is keyed by.
                model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            }

            // If the header is still null here, the method ends without saving the sheet or
            // logging.
            if (model != null)
            {
                // LRSJ and SFGSJY are refreshed and updated on every save. A header created just
                // above is therefore written twice.
                model.LRSJ = DateTime.Now;
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(model);

                List<OD_ZZ_FLZL4> lst = new List<OD_ZZ_FLZL4>();

                // Sheet rows 7 to 11 map to lines 1 to 5. Columns 2 to 6 hold the opening balance
                // through the closing balance.
                for (int i = 1; i <= 5; i++)
                {
                    OD_ZZ_FLZL4 model_flzl4 = new OD_ZZ_FLZL4()
                    {
                        BXH = model.BXH,
                        LC = i,
                        QCYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 2].Text),
                        BQFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 3].Text),//本期发生额
                        BQYDJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 4].Text),//本期已预、待缴税额
                        BQSJDJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 5].Text),//本期实际缴税额
                        QMYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 6].Text)
                    };

                    fpSpread1.StopCellEditing();

                    lst.Add(model_flzl4);
                }

                // The first part is handed to DeleteAddTran before the second list is built. The
                // two parts go through separate calls under the same BXH.
                BLLInstance.CreateOD_ZZ_FLZL4().DeleteAddTran(model.BXH, lst);
                // the 加计抵减 lines 6 to 8 of the sheet's second part, which the declaration's packer reads as frmOD_ZZS_YB saves them
                List<OD_ZZ_FLZL4_2SEDJQKB> lst2 = new List<OD_ZZ_FLZL4_2SEDJQKB>();
                // Example: i = 6 reads sheet row 15 and i = 8 reads row 17. LC keeps the 6 to 8
                // numbering, which continues after the first part's 1 to 5. Each row takes six
                // amounts from columns 2 to 7.
                for (int i = 6; i <= 8; i++)
                {
                    lst2.Add(new OD_ZZ_FLZL4_2SEDJQKB
                    {
                        BXH = model.BXH, LC = i,
                        QCYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 9, 2].Text), BQFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 9, 3].Text),
                        BQTJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 9, 4].Text), BQKDJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 9, 5].Text),
                        BQSJDJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 9, 6].Text), QMYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 9, 7].Text)
                    });
                }
                BLLInstance.CreateOD_ZZ_FLZL4_2SEDJQKB().DeleteAddTran(model.BXH, lst2);

                // A new PublicInfo from the Common.Public namespace writes the log entry. It is
                // reached only after both DeleteAddTran calls have run.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附表4-保存数据");
            }

        }
        #endregion

        #region 附表5
        /// <summary>
        /// Saves schedule 5, a variable-length list of rows. The header is found or created and
        /// refreshed the same way as in Save_SB_5FLZL4.
        /// </summary>
        private void Save_SB_FLZL5(SheetView sv)
        {
            int bdh = (int)sv.Tag;
            string sq = GetSq();

            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            if (model == null)
            {
                model = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = sq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(model);

                model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            }

            if (model != null)
            {
                model.LRSJ = DateTime.Now;
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(model);

                List<OD_ZZ_FLZL5> lst = new List<OD_ZZ_FLZL5>();

                // Data rows start at sheet row 4 and run to the last row. Example: with RowCount
                // 10, i runs 1 to 6 over rows 4 to 9. With RowCount 4 or less the loop does not
                // run and an empty list is passed on.
                for (int i = 1; i <= (sv.RowCount - 4); i++)
                {
                    OD_ZZ_FLZL5 model_flzl5 = new OD_ZZ_FLZL5();

                    model_flzl5.BXH = model.BXH;
                    // LC is the position in the sheet, counted from 1. It does not come from any
                    // cell.
                    model_flzl5.LC = i;

                    // The last sheet row keeps its own line number, but its five text fields are
                    // saved as empty strings whatever the cells show.
                    if (i != (sv.RowCount - 4))
                    {
                        model_flzl5.KJRNSRSBH = sv.Cells[i + 3, 0].Text;
                        model_flzl5.KJRMC = sv.Cells[i + 3, 1].Text;
                        model_flzl5.ZSJGMC = sv.Cells[i + 3, 2].Text;
                        model_flzl5.DKDJXM = sv.Cells[i + 3, 3].Text;
                        model_flzl5.DKDJPZBH = sv.Cells[i + 3, 4].Text;
                    }
                    else
                    {
                        model_flzl5.KJRNSRSBH = string.Empty;
                        model_flzl5.KJRMC = string.Empty;
                        model_flzl5.ZSJGMC = string.Empty;
                        model_flzl5.DKDJXM = string.Empty;
                        model_flzl5.DKDJPZBH = string.Empty;
                    }

                    // SE is read from column 5 for every row, including the last one whose text
                    // fields were blanked.
                    model_flzl5.SE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 5].Text);

                    fpSpread1.StopCellEditing();

                    lst.Add(model_flzl5);
                }

                // The full list, including the last row, goes to DeleteAddTran under the header's
                // BXH.
                BLLInstance.CreateOD_ZZ_FLZL5().DeleteAddTran(model.BXH, lst);

                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附表5-保存数据");
            }
        }
        #endregion

        #region 附表6
        /// <summary>
        /// Saves schedule 6 with the same row layout as schedule 5: data from sheet row 4 to the
        /// last row. The columns differ: six text fields in columns 0 to 5 and the amount in column
        /// 6.
        /// </summary>
        private void Save_SB_FLZL6(SheetView sv)
        {
            int bdh = (int)sv.Tag;
            string sq = GetSq();

            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            if (model == null)
            {
                model = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = sq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(model);

                model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            }

            if (model != null)
            {
                model.LRSJ = DateTime.Now;
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(model);

                List<OD_ZZ_FLZL6> lst = new List<OD_ZZ_FLZL6>();

                // Example: with RowCount 8, i runs 1 to 4 over sheet rows 4 to 7, and row 7 is the
                // last one.
                for (int i = 1; i <= (sv.RowCount - 4); i++)
                {
                    OD_ZZ_FLZL6 model_flzl5 = new OD_ZZ_FLZL6();

                    model_flzl5.BXH = model.BXH;
                    model_flzl5.LC = i;

                    // As in schedule 5, the last sheet row keeps only its amount, and its text
                    // fields are stored as empty strings.
                    if (i != (sv.RowCount - 4))
                    {
                        model_flzl5.KPFNSRSBH = sv.Cells[i + 3, 0].Text;
                        model_flzl5.KPFDWMC = sv.Cells[i + 3, 1].Text;
                        model_flzl5.PZZLMC = sv.Cells[i + 3, 2].Text;
                        model_flzl5.FPDM = sv.Cells[i + 3, 3].Text;
                        model_flzl5.FPHM = sv.Cells[i + 3, 4].Text;
                        model_flzl5.FWXMMC = sv.Cells[i + 3, 5].Text;
                    }
                    else
                    {
                        model_flzl5.KPFNSRSBH =string.Empty;
                        model_flzl5.KPFDWMC = string.Empty;
                        model_flzl5.PZZLMC = string.Empty;
                        model_flzl5.FPDM = string.Empty;
                        model_flzl5.FPHM = string.Empty;
                        model_flzl5.FWXMMC = string.Empty;
                    }
                    // JE comes from column 6 for every row, the last row included.
                    model_flzl5.JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 6].Text);

                    fpSpread1.StopCellEditing();

                    lst.Add(model_flzl5);
                }

                BLLInstance.CreateOD_ZZ_FLZL6().DeleteAddTran(model.BXH, lst);

                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附表6-保存数据");
            }

        }
        #endregion

        #region 附表6(工程师)
        private void Save_SB_6GDZCB(SheetView sv)
        {

        }
        #endregion


        #region 资产负债表
        /// <summary>
        /// Saves the balance sheet. Each sheet row carries two independent entries, a left half and
        /// a right half, and each half names its own line number.
        /// </summary>
        private void Save_SB_7ZCFZB(SheetView sv)
        {
            int bdh = (int)sv.Tag;
            string sq = GetSq();
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            if (model == null)
            {
                model = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = sq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(model);

                model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            }

            if (model != null)
            {
                model.LRSJ = DateTime.Now;
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(model);

                List<OD_ZZ_ZCFZB> lst = new List<OD_ZZ_ZCFZB>();

                // Sheet rows 6 to 41 are scanned, no matter what RowCount is.
                for (int i = 6; i <= 41; i++)
                {
                    // The line number is read from column 2 of the left half. Only a parsed value
                    // above zero produces an entry, so heading and blank rows are skipped.
                    int iLc = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 2].Text);
                    if (iLc > 0)
                    {
                        // NCS comes from column 3 and QMS from column 4, and Type is fixed at 0.
                        OD_ZZ_ZCFZB model_zcfzb = new OD_ZZ_ZCFZB()//资产
                        {
                            BXH = model.BXH,
                            LC = iLc,
                            NCS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text),
                            QMS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text),
                            Type = 0
                        };

                        fpSpread1.StopCellEditing();

                        lst.Add(model_zcfzb);
                    }

                    // The right half uses column 7 for its line number and columns 8 and 9 for its
                    // two amounts, with the same positive-number test.
                    iLc = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 7].Text);
                    if (iLc > 0)
                    {
                        OD_ZZ_ZCFZB model_zcfzb2 = new OD_ZZ_ZCFZB()//	负债和所有者权益（或股东权益）
                        {
                            BXH = model.BXH,
                            LC = iLc,
                            NCS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text),
                            QMS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text),
                            Type = 0
                        };

                        fpSpread1.StopCellEditing();

                        // The list holds entries in sheet order, left before right within a row.
                        // LC comes from the sheet, so list order and line order can differ.
                        lst.Add(model_zcfzb2);
                    }
                }

                // Entries from both halves share one list and one DeleteAddTran call under the
                // header's BXH.
                BLLInstance.CreateOD_ZZ_ZCFZB().DeleteAddTran(model.BXH, lst);

                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-资产负债表-保存数据");
            }
        }
        #endregion

        #region 损益表
        /// <summary>
        /// Saves the income statement as a fixed set of 17 lines. The header is handled as in the
        /// other save methods.
        /// </summary>
        private void Save_SB_8SYB(SheetView sv)
        {
            int bdh = (int)sv.Tag;
            string sq = GetSq();

            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            if (model == null)
            {
                model = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = sq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(model);

                model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            }

            if (model != null)
            {
                model.LRSJ = DateTime.Now;
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(model);

                List<OD_ZZ_SYB> lst = new List<OD_ZZ_SYB>();

                for (int i = 1; i <= 17; i++)
                {
                    OD_ZZ_SYB model_syb = new OD_ZZ_SYB()
                    {
                        BXH = model.BXH,
                        LC = i,
                        BYS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 2].Text),
                        BNLJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 3].Text),
                        Type = 0
                    };

                    fpSpread1.StopCellEditing();

                    lst.Add(model_syb);
                }

                BLLInstance.CreateOD_ZZ_SYB().DeleteAddTran(model.BXH, lst);

                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-损益表-保存数据");
            }
        }
        #endregion

        #region 成品油购销明细表
        /// <summary>
        /// Saves the refined-oil purchase and sales detail. Each product row is saved with its
        /// name, a code derived from that name, and its quantity and amount columns.
        /// </summary>
        private void Save_SB_9CPYGXCMX(SheetView sv)
        {

            int bdh = (int)sv.Tag;
            string sq = GetSq();

            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            if (model == null)
            {
                model = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = sq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(model);

                model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            }

            if (model != null)
            {
                model.LRSJ = DateTime.Now;
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(model);

                List<OD_ZZ_CPYGXCMX> lst = new List<OD_ZZ_CPYGXCMX>();

                // Data rows start at sheet row 8 and stop two rows before the end. Example: with
                // RowCount 12, i runs 1 to 3 over rows 8 to 10, and row 11 is not read.
                for (int i = 1; i <= (sv.RowCount - 9); i++)
                {
                    // The product name is trimmed here, so the saved name and the code lookup both
                    // use the trimmed text.
                    string YPXHMC = sv.Cells[i + 7, 0].Text.Trim();

                    // Columns 4, 8 and 14 are not read. The four DCJE amounts and Type are always
                    // stored as 0, whatever the sheet shows.
                    OD_ZZ_CPYGXCMX model_ypmx = new OD_ZZ_CPYGXCMX()
                    {
                        BXH = model.BXH,
                        LC = i,
                        YPXHMC = YPXHMC,
                        YPXHDM = OD_BB_TextToCode.OD_ZZ_CPYGXCMX_PXHDM(YPXHMC),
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

                    fpSpread1.StopCellEditing();

                    lst.Add(model_ypmx);
                }

                // Every row in the range is passed on, including rows whose name cell is blank.
                BLLInstance.CreateOD_ZZ_CPYGXCMX().DeleteAddTran(model.BXH, lst);

                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-成品油购销明细表-保存数据");
            }
        }
        #endregion

        #region 运输发票
        /// <summary>
        /// Saves the transport-invoice deduction list. Each sheet row becomes one invoice entry
        /// with text fields, an issue date and three amounts.
        /// </summary>
        private void Save_SB_10YSFP(SheetView sv)
        {
            int bdh = (int)sv.Tag;
            string sq = GetSq();
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            if (model == null)
            {
                model = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = sq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(model);

                model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);
            }

            if (model != null)
            {
                model.LRSJ = DateTime.Now;
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(model);

                List<OD_ZZ_YSFP> lst = new List<OD_ZZ_YSFP>();

                // Data rows start at sheet row 5 and stop one row before the end. Example: with
                // RowCount 10, i runs 1 to 4 over rows 5 to 8, and row 9 is not read.
                for (int i = 1; i <= (sv.RowCount - 6) ; i++)
                {
                    // Column 0 is not read. The eight text and date fields come trimmed from
                    // columns 1 to 8, the amounts come from columns 9 to 11, and Gdzcxm is always
                    // 0.
                    OD_ZZ_YSFP model_ysfp = new OD_ZZ_YSFP()
                    {
                        BXH = model.BXH,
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

                    fpSpread1.StopCellEditing();

                    lst.Add(model_ysfp);
                }

                // The full list goes to DeleteAddTran under the header's BXH, followed by the log
                // entry for this list.
                BLLInstance.CreateOD_ZZ_YSFP().DeleteAddTran(model.BXH, lst);

                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-增值税运输发票抵扣清单-保存数据");
            }
        }
        #endregion
    }
}
