/*
 * Fills the sheets of a monthly VAT return form from saved declaration records, with one loader
 * per sheet. Each loader takes the period from GetSq and looks up a header record by taxpayer id,
 * report code and period. When that header exists, the loader reads the detail records filtered by
 * the header's BXH and writes them into fixed cell positions. Some loaders first add rows so that
 * every record has a row. Cells whose text carries a dash marker are skipped. When no header
 * exists, the loader switches the formula toggle on and, except for codes 125 and 126, calls
 * LoadSQSJ; loaders that share a report code read the same header.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Compression;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 月报增值税一般纳税人

        #region 增值税及附加税费申报表（一般纳税人适用）

        /// <summary>
        /// 加载月报数据:汇缴计算表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_HK1(SheetView sv)
        {
            // GetSq supplies the period string that, together with the taxpayer id and report code
            // 7005, selects the saved header; Load_SB_HK2 repeats the same lookup, so both sheets
            // load against one header record.
            string sqrq = GetSq();
            sv.Cells[1, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            // The period text from GetSpanString goes into column 4 of the title row, beside the
            // taxpayer name in column 0.
            sv.Cells[1, 4].Text = GetSpanString();
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY bbbsy = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7005, sqrq);
            // A null header means nothing has been saved for this taxpayer, code and period, and
            // control takes the new-data branch below.
            if (bbbsy != null)
            {
                // Detail records are fetched with a filter string built from the header's BXH, so
                // every record belongs to that one header; they are used in list order.
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HK1> list = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_CDD_HK1().GetModelList("BXH = " + bbbsy.BXH);

                // Record i fills row 4 + i, columns 1–5, and no rows are added here, so the sheet
                // must already have a row for every record; for example, 3 records fill rows 4, 5
                // and 6.
                for (int i = 0; i < list.Count; i++)
                {
                    // A cell whose text contains "--" is left unchanged, so the marker stays and
                    // the record's value for that cell is dropped.
                    if (!sv.Cells[4 + i, 1].Text.Contains("--"))
                    {
                        sv.Cells[4 + i, 1].Text = list[i].XSE.ToString();
                    }
                    if (!sv.Cells[4 + i, 2].Text.Contains("--"))
                    {
                        sv.Cells[4 + i, 2].Text = list[i].YZL.ToString();
                    }
                    if (!sv.Cells[4 + i, 3].Text.Contains("--"))
                    {
                        sv.Cells[4 + i, 3].Text = list[i].YJSE.ToString();
                    }
                    if (!sv.Cells[4 + i, 4].Text.Contains("--"))
                    {
                        sv.Cells[4 + i, 4].Text = list[i].BJSE.ToString();
                    }
                    if (!sv.Cells[4 + i, 5].Text.Contains("--"))
                    {
                        sv.Cells[4 + i, 5].Text = list[i].BZ.ToString();
                    }
                }
            }
            else // 新数据
            {
                // Sets the formula toggle, then calls its handler directly with null sender and
                // args so its work runs before LoadSQSJ; the handler must therefore accept nulls.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
        }


        /// <summary>
        /// 加载月报数据:汇缴进项税额明细
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_HK2(SheetView sv)
        {
            string sqrq = GetSq();
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY bbbsy = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7005, sqrq);
            if (bbbsy != null)
            {
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HK2> list = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_CDD_HK2().GetModelList("BXH = " + bbbsy.BXH);

                // Inserts Count − 1 rows so that, together with row 10, there is one row per
                // record. Each new row goes just above the sheet's last row (index RowCount − 2
                // after insertion), receives a copy of row 10 across all columns, and has columns
                // 0–4 cleared so copied text does not show. An empty or single-record list inserts
                // nothing.
                for (int i = 0; i < list.Count - 1; i++)
                {
                    int rowCount = sv.RowCount;
                    sv.AddRows(sv.RowCount - 1, 1);
                    sv.CopyRange(10, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                    sv.Cells[sv.RowCount - 2, 0].Text = "";
                    sv.Cells[sv.RowCount - 2, 1].Text = "";
                    sv.Cells[sv.RowCount - 2, 2].Text = "";
                    sv.Cells[sv.RowCount - 2, 3].Text = "";
                    sv.Cells[sv.RowCount - 2, 4].Text = "";

                }

                // Record i fills row 10 + i, columns 0–4. This lines up with the inserted rows
                // only when row 10 sits directly above the last row before insertion; for example,
                // 3 records use rows 10, 11 and 12.
                for (int i = 0; i < list.Count; i++)
                {
                    if (!sv.Cells[10 + i, 0].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 0].Text = list[i].FPDM.ToString();
                    }
                    if (!sv.Cells[10 + i, 1].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 1].Text = list[i].JE.ToString();
                    }
                    if (!sv.Cells[10 + i, 2].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 2].Text = list[i].JXSE.ToString();
                    }
                    if (!sv.Cells[10 + i, 3].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 3].Text = list[i].RZ.ToString();
                    }
                    if (!sv.Cells[10 + i, 4].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 4].Text = list[i].BZ.ToString();
                    }

                }
            }
            else // 新数据
            {
                // Same new-data path as Load_SB_HK1: formula toggle on, handler run directly, then
                // LoadSQSJ.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }


        }


        #region 附列资料（二）（税额抵减情况表）
        /// <summary>
        /// 加载月报数据:税额抵减情况表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_TL1(SheetView sv)
        {
            // Title cells: period text in row 2, name and taxpayer id in row 1 at columns 0 and 5.
            string sqrq = GetSq();
            sv.Cells[2, 0].Text = GetSpanString();
            sv.Cells[1, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[1, 5].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // Report code 7007 is shared with Load_SB_TL2, so both sheets read the same header.
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY bbbsy = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7007, sqrq);
            if (bbbsy != null)
            {
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_TL1> list = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_CDD_TL1().GetModelList("BXH = " + bbbsy.BXH);
                // Record i fills row 5 + i, columns 1–7, with no rows added; records 0–2 land in
                // rows 5–7.
                for (int i = 0; i < list.Count; i++)
                {
                    if (!sv.Cells[5 + i, 1].Text.Contains("--"))
                    {
                        sv.Cells[5 + i, 1].Text = list[i].XSE.ToString();
                    }
                    if (!sv.Cells[5 + i, 2].Text.Contains("--"))
                    {
                        sv.Cells[5 + i, 2].Text = list[i].YZL.ToString();
                    }
                    if (!sv.Cells[5 + i, 3].Text.Contains("--"))
                    {
                        sv.Cells[5 + i, 3].Text = list[i].YJSE.ToString();
                    }
                    if (!sv.Cells[5 + i, 4].Text.Contains("--"))
                    {
                        sv.Cells[5 + i, 4].Text = list[i].CBXSE.ToString();
                    }
                    if (!sv.Cells[5 + i, 5].Text.Contains("--"))
                    {
                        sv.Cells[5 + i, 5].Text = list[i].SL.ToString();
                    }
                    if (!sv.Cells[5 + i, 6].Text.Contains("--"))
                    {
                        sv.Cells[5 + i, 6].Text = list[i].CBSE.ToString();
                    }
                    if (!sv.Cells[5 + i, 7].Text.Contains("--"))
                    {
                        sv.Cells[5 + i, 7].Text = list[i].TLJSJJ.ToString();
                    }
                }
            }
            else // 新数据
            {
                // Without a saved header, the sheet keeps its template contents and is prepared by
                // the formula toggle and LoadSQSJ.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
        }

        /// <summary>
        /// 加载月报数据:扣除项目明细表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_TL2(SheetView sv)
        {
            string sqrq = GetSq();
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY bbbsy = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7007, sqrq);
            if (bbbsy != null)
            {
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_TL2> list = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_CDD_TL2().GetModelList("BXH = " + bbbsy.BXH);

                // Same row-insertion scheme as Load_SB_HK2: Count − 1 rows above the last row,
                // each copied from row 10 with columns 0–4 cleared.
                for (int i = 0; i < list.Count - 1; i++)
                {
                    int rowCount = sv.RowCount;
                    sv.AddRows(sv.RowCount - 1, 1);
                    sv.CopyRange(10, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                    sv.Cells[sv.RowCount - 2, 0].Text = "";
                    sv.Cells[sv.RowCount - 2, 1].Text = "";
                    sv.Cells[sv.RowCount - 2, 2].Text = "";
                    sv.Cells[sv.RowCount - 2, 3].Text = "";
                    sv.Cells[sv.RowCount - 2, 4].Text = "";
                }
                // Column 1 is never written from the record, so on inserted rows it stays cleared.
                // Columns 0, 2, 3, 4 and 5 take FPDM, JE, JXSE, RZ and BZ.
                for (int i = 0; i < list.Count; i++)
                {
                    if (!sv.Cells[10 + i, 0].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 0].Text = list[i].FPDM.ToString();
                    }
                    if (!sv.Cells[10 + i, 2].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 2].Text = list[i].JE.ToString();
                    }
                    if (!sv.Cells[10 + i, 3].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 3].Text = list[i].JXSE.ToString();
                    }
                    if (!sv.Cells[10 + i, 4].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 4].Text = list[i].RZ.ToString();
                    }
                    if (!sv.Cells[10 + i, 5].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 5].Text = list[i].BZ.ToString();
                    }
                }
            }
            else // 新数据
            {
                // New-data path for code 7007, identical to the other loaders of this report.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
        }


        /// <summary>
        /// 加载月报数据:增值税预缴税款表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_YZ1(SheetView sv)
        {
            string sqrq = GetSq();
            // Title cells: period text in row 1 column 5, name in row 1 column 0, taxpayer id in
            // row 2 column 0.
            sv.Cells[1, 5].Text = GetSpanString();
            sv.Cells[1, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // Report code 7008 is shared with Load_SB_YZ2.
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY bbbsy = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7008, sqrq);
            if (bbbsy != null)
            {
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_YZ1> list = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_CDD_YZ1().GetModelList("BXH = " + bbbsy.BXH);
                // Every record except the last fills row 6 + i, columns 1–8. The last record
                // supplies only its XSE, written to the fixed cell (15, 1). For example, 9 records
                // put records 0–7 in rows 6–13 and record 8's value in row 15.
                for (int i = 0; i < list.Count; i++)
                {
                    if (i != list.Count - 1)
                    {
                        // This sheet tests for the em dash "—" instead of "--", so a cell holding
                        // only "--" is overwritten here.
                        if (!sv.Cells[6 + i, 1].Text.Contains("—"))
                        {
                            sv.Cells[6 + i, 1].Text = list[i].XSE.ToString();
                        }
                        if (!sv.Cells[6 + i, 2].Text.Contains("—"))
                        {
                            sv.Cells[6 + i, 2].Text = list[i].YDK.ToString();
                        }
                        if (!sv.Cells[6 + i, 3].Text.Contains("—"))
                        {
                            sv.Cells[6 + i, 3].Text = list[i].YZL.ToString();
                        }
                        if (!sv.Cells[6 + i, 4].Text.Contains("—"))
                        {
                            sv.Cells[6 + i, 4].Text = list[i].YJSE.ToString();
                        }
                        if (!sv.Cells[6 + i, 5].Text.Contains("—"))
                        {
                            sv.Cells[6 + i, 5].Text = list[i].CBXSE.ToString();
                        }
                        if (!sv.Cells[6 + i, 6].Text.Contains("—"))
                        {
                            sv.Cells[6 + i, 6].Text = list[i].SYSL.ToString();
                        }
                        if (!sv.Cells[6 + i, 7].Text.Contains("—"))
                        {
                            sv.Cells[6 + i, 7].Text = list[i].CBSE.ToString();
                        }
                        if (!sv.Cells[6 + i, 8].Text.Contains("—"))
                        {
                            sv.Cells[6 + i, 8].Text = list[i].BZ.ToString();
                        }
                    }
                    else
                    {
                        // Row 15 is fixed regardless of record count, so with fewer records the
                        // rows in between keep their template contents.
                        if (!sv.Cells[15, 1].Text.Contains("—"))
                        {
                            sv.Cells[15, 1].Text = list[i].XSE.ToString();
                        }
                    }
                }
            }
            else // 新数据
            {
                // New-data path for code 7008.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }

        }
        /// <summary>
        /// 加载月报数据:预征缴款表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_YZ2(SheetView sv)
        {
            string sqrq = GetSq();
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY bbbsy = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7008, sqrq);
            if (bbbsy != null)
            {
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_YZ2> list = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_CDD_YZ2().GetModelList("BXH = " + bbbsy.BXH);

                // Inserts Count − 2 rows, each just above the second-to-last row (index RowCount −
                // 3 after insertion). Each new row copies row 18 and clears columns 1, 3, 5 and 7.
                // Column 0 gets RowCount − 20 as a sequence number: a row inserted at index 20
                // when RowCount is 23 is numbered 3, so row index r shows r − 17 and row 18 is
                // item 1.
                for (int i = 0; i < list.Count - 2; i++)
                {
                    int rowCount = sv.RowCount;
                    sv.AddRows(sv.RowCount - 2, 1);
                    sv.CopyRange(18, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                    sv.Cells[sv.RowCount - 3, 0].Text = (sv.RowCount - 20).ToString();
                    sv.Cells[sv.RowCount - 3, 1].Text = "";
                    sv.Cells[sv.RowCount - 3, 3].Text = "";
                    sv.Cells[sv.RowCount - 3, 5].Text = "";
                    sv.Cells[sv.RowCount - 3, 7].Text = "";
                }


                // Record i fills row 18 + i. Columns 1, 7 and 8 skip on the em dash, while columns
                // 3 and 5 skip on "--".
                for (int i = 0; i < list.Count; i++)
                {
                    if (!sv.Cells[18 + i, 1].Text.Contains("—"))
                    {
                        sv.Cells[18 + i, 1].Text = list[i].PZZL.ToString();
                    }
                    if (!sv.Cells[18 + i, 3].Text.Contains("--"))
                    {
                        sv.Cells[18 + i, 3].Text = list[i].JE.ToString();
                    }
                    if (!sv.Cells[18 + i, 5].Text.Contains("--"))
                    {
                        sv.Cells[18 + i, 5].Text = list[i].JXSE.ToString();
                    }
                    if (!sv.Cells[18 + i, 7].Text.Contains("—"))
                    {
                        sv.Cells[18 + i, 7].Text = list[i].RZ.ToString();
                    }
                    if (!sv.Cells[18 + i, 8].Text.Contains("—"))
                    {
                        sv.Cells[18 + i, 8].Text = list[i].BZ.ToString();
                    }
                }
                // The total formulas in row RowCount − 2 are rebuilt after insertion so they span
                // the grown block. The one-based range D19:D(RowCount − 2) covers zero-based rows
                // 18 through RowCount − 3; for example, RowCount 23 gives SUM(D19:D21) in row
                // index 21. Column F gets the same range.
                sv.Cells[sv.RowCount - 2, 3].Formula = "SUM(D19:D" + (sv.RowCount - 2) + ")";
                sv.Cells[sv.RowCount - 2, 5].Formula = "SUM(F19:F" + (sv.RowCount - 2) + ")";
            }
            else // 新数据
            {
                // New-data path; the template's own totals are left in place.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
        }


        /// <summary>
        /// 加载月报数据:汇总纳税申报表主表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_HZ1(SheetView sv)
        {
            string sqrq = GetSq();
            sv.Cells[1, 0].Text = GetSpanString();
            sv.Cells[2, 2].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);


            // Report code 7006 is shared with Load_SB_HZ2 and Load_SB_HZ3. The header is needed
            // before the branch because the fill date depends on it.
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY bbbsy = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7006, sqrq);
            // The fill date is today when nothing is saved. Otherwise it is the header's LRSJ
            // converted with Convert.ToDateTime. Both are shown as year, month and day with
            // Chinese unit characters.
            if (bbbsy == null)
            {
                sv.Cells[1, 2].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            }
            else
            {
                sv.Cells[1, 2].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bbbsy.LRSJ).ToString("yyyy年MM月dd日"));
            }

            sv.Cells[1, 0].Text = GetSpanString();
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[2, 2].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);

            if (bbbsy != null)
            {
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HZ1> list = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_CDD_HZ1().GetModelList("BXH = " + bbbsy.BXH);

                // Every record writes the same fixed cells in rows 3–5, so with several records
                // the last record's values are the ones that remain.
                for (int i = 0; i < list.Count; i++)
                {
                    if (!sv.Cells[3, 1].Text.Contains("--"))
                    {
                        sv.Cells[3, 1].Text = list[i].FDDBRXM.ToString();
                    }
                    if (!sv.Cells[3, 3].Text.Contains("--"))
                    {
                        sv.Cells[3, 3].Text = list[i].LXDH.ToString();
                    }
                    if (!sv.Cells[3, 5].Text.Contains("--"))
                    {
                        sv.Cells[3, 5].Text = list[i].YYDZ.ToString();
                    }
                    if (!sv.Cells[4, 1].Text.Contains("--"))
                    {
                        sv.Cells[4, 1].Text = list[i].KHYH.ToString();
                    }
                    // The account number comes from the current company info, not from the saved
                    // record. An empty value stays empty; otherwise the first and last four
                    // characters are kept with asterisks between them. For example, a 16-character
                    // number shows 4 characters, 8 asterisks, then 4 characters.
                    if (!sv.Cells[5, 1].Text.Contains("--"))
                    {
                        //账号
                        if (PublicInfo.Sys_Comp.KHZH.Equals(""))
                        {
                            sv.Cells[5, 1].Text = "";
                        }
                        else
                        {
                            sv.Cells[5, 1].Text = PublicInfo.Sys_Comp.KHZH.Substring(0, 4) + string.Empty.PadRight(PublicInfo.Sys_Comp.KHZH.Length - 8, '*') + PublicInfo.Sys_Comp.KHZH.Substring(PublicInfo.Sys_Comp.KHZH.Length - 4, 4);
                        }
                    }
                    if (!sv.Cells[4, 3].Text.Contains("--"))
                    {
                        sv.Cells[4, 3].Text = list[i].BSRY.ToString();
                    }
                    if (!sv.Cells[4, 5].Text.Contains("--"))
                    {
                        sv.Cells[4, 5].Text = list[i].DUHM.ToString();
                    }
                }

            }
            else // 新数据
            {
                // With nothing saved, the header cells come from the company info. Cell (4, 3) is
                // cleared, and the contact phone FxScjydlxdh fills both (3, 3) and (4, 5).
                sv.Cells[3, 1].Text = PublicInfo.Sys_Comp.FRXM;
                sv.Cells[3, 3].Text = PublicInfo.Sys_Comp.FxScjydlxdh;
                sv.Cells[3, 5].Text = PublicInfo.Sys_Comp.YYDZ;
                sv.Cells[4, 1].Text = PublicInfo.Sys_Comp.KHYH;
                sv.Cells[4, 3].Text = "";
                sv.Cells[4, 5].Text = PublicInfo.Sys_Comp.FxScjydlxdh;
                // Same masking as above: first four and last four characters kept, with asterisks
                // for the length minus eight.
                if (PublicInfo.Sys_Comp.KHZH.Equals(""))
                {
                    sv.Cells[5, 1].Text = "";
                }
                else
                {
                    sv.Cells[5, 1].Text = PublicInfo.Sys_Comp.KHZH.Substring(0, 4) + string.Empty.PadRight(PublicInfo.Sys_Comp.KHZH.Length - 8, '*') + PublicInfo.Sys_Comp.KHZH.Substring(PublicInfo.Sys_Comp.KHZH.Length - 4, 4);
                }
                // The formula toggle and LoadSQSJ run only after the header cells are filled.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
        }


        /// <summary>
        /// 加载月报数据:汇总纳税申报表应税项目部分
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_HZ2(SheetView sv)
        {
            string sqrq = GetSq();
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY bbbsy = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7006, sqrq);
            if (bbbsy != null)
            {
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HZ2> list = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_CDD_HZ2().GetModelList("BXH = " + bbbsy.BXH);
                // AddLineJmmxb1HZ runs Count − 1 times before the fill. The fill below writes rows
                // 10 + i without further checks, so those rows must exist after these calls.
                for (int i = 0; i < list.Count - 1; i++)
                {
                    AddLineJmmxb1HZ();
                }
                // Record i fills row 10 + i, columns 0–5; an empty list skips both loops.
                for (int i = 0; i < list.Count; i++)
                {
                    if (!sv.Cells[10 + i, 0].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 0].Text = list[i].YSXM.ToString();
                    }
                    if (!sv.Cells[10 + i, 1].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 1].Text = list[i].YSXSSR.ToString();
                    }
                    if (!sv.Cells[10 + i, 2].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 2].Text = list[i].YZL.ToString();
                    }
                    if (!sv.Cells[10 + i, 3].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 3].Text = list[i].YNSE.ToString();
                    }
                    if (!sv.Cells[10 + i, 4].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 4].Text = list[i].FPSK.ToString();
                    }
                    if (!sv.Cells[10 + i, 5].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 5].Text = list[i].YJSK.ToString();
                    }

                }

            }
            else // 新数据
            {
                // New-data path shared by the code 7006 sheets.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }

        }

        /// <summary>
        /// 加载月报数据:汇总纳税申报表进项税额部分
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_HZ3(SheetView sv)
        {
            string sqrq = GetSq();
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY bbbsy = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7006, sqrq);
            if (bbbsy != null)
            {
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_HZ3> list = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_CDD_HZ3().GetModelList("BXH = " + bbbsy.BXH);
                // AddLineJmmxb1HZ2 runs Count − 1 times, which can shift rows, so the section
                // start is searched for afterwards rather than taken as a fixed index.
                for (int i = 0; i < list.Count - 1; i++)
                {
                    AddLineJmmxb1HZ2();
                }
                // Locates the section row by exact text in column 0. Trim only removes surrounding
                // whitespace, so the inner non-breaking spaces must match exactly. The loop does
                // not stop at a match, so the last matching row wins; with no match, row stays 0
                // and data starts at row 5.
                int row = 0;
                for (int i = 0; i < sv.RowCount; i++)
                {
                    if (sv.Cells[i, 0].Text.Trim() == "进\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 项\u00A0\u00A0\u00A0\u00A0\u00A0 税\u00A0\u00A0\u00A0\u00A0\u00A0 额")
                        row = i;
                }
                // Record i fills row row + 5 + i, columns 0–5; for example, a label found at row
                // 12 puts records in rows 17 onward.
                for (int i = 0; i < list.Count; i++)
                {
                    if (!sv.Cells[row + 5 + i, 0].Text.Contains("--"))
                    {
                        sv.Cells[row + 5 + i, 0].Text = list[i].BQFSJX.ToString();
                    }
                    if (!sv.Cells[row + 5 + i, 1].Text.Contains("--"))
                    {
                        sv.Cells[row + 5 + i, 1].Text = list[i].MSHWY.ToString();
                    }
                    if (!sv.Cells[row + 5 + i, 2].Text.Contains("--"))
                    {
                        sv.Cells[row + 5 + i, 2].Text = list[i].FZCSS.ToString();
                    }
                    if (!sv.Cells[row + 5 + i, 3].Text.Contains("--"))
                    {
                        sv.Cells[row + 5 + i, 3].Text = list[i].QT.ToString();
                    }
                    if (!sv.Cells[row + 5 + i, 4].Text.Contains("--"))
                    {
                        sv.Cells[row + 5 + i, 4].Text = list[i].XJ.ToString();
                    }
                    if (!sv.Cells[row + 5 + i, 5].Text.Contains("--"))
                    {
                        sv.Cells[row + 5 + i, 5].Text = list[i].BQSJDKE.ToString();
                    }

                }
            }
            else // 新数据
            {
                // New-data path; the section search is skipped because nothing is written.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }

        }
        #endregion

        /// <summary>
        /// 加载月报数据:农产品核定扣除增值税进项税额汇总表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_Hdkcsbbfj1(SheetView sv)
        {
            string sqrq = GetSq();
            // Report code 125 is looked up before the title cells are written, and nothing else on
            // this sheet depends on it until the branch.
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY bbbsy = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 125, sqrq);

            sv.Cells[2, 0].Text = GetSpanString();
            sv.Cells[3, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[4, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);

            if (bbbsy != null)
            {
                // A saved SFGSJY of 1 turns the formula toggle on, and any other value turns it
                // off. The handler is called directly in both cases so the new state is applied.
                if (bbbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj1> list = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_Hdkcsbbfj1().GetModelList("BXH = " + bbbsy.BXH);

                // Record i writes columns 3 and 4 of row 6 + i with no marker check and no rows
                // added.
                for (int i = 0; i < list.Count; i++)
                {
                    sv.Cells[i + 6, 3].Text = list[i].DQYXDKNCPZZSJXSE.ToString();
                    sv.Cells[i + 6, 4].Text = list[i].BZ.ToString();

                    // StopCellEditing runs on fpSpread1 after each row, ending any active cell
                    // edit while the values are written.
                    fpSpread1.StopCellEditing();
                }

            }
            else // 新数据
            {
                // New data here only turns the formula toggle on; unlike the report loaders,
                // LoadSQSJ is not called.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }


        #region 附列资料（三）（农产品核定扣除增值税税额情况报告表） 
        /// <summary>
        /// 加载月报数据:农产品核定扣除增值税税额情况报告表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_Hdkcsbbfj2(SheetView sv)
        {
            string sqrq = GetSq();
            // Report code 126; the title cells are written whether or not a header exists.
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY bbbsy = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 126, sqrq);

            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 5].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[2, 9].Text = GetSpanString();
            if (bbbsy != null)
            {
                // Same SFGSJY rule as Load_SB_Hdkcsbbfj1: 1 means formulas on, anything else off.
                if (bbbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hdkcsbbfj2> list = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_Hdkcsbbfj2().GetModelList("BXH = " + bbbsy.BXH);

                // tsbAddLine_Hdkcsbbfj2 runs on the first Count − 2 passes, interleaved with
                // filling, so Count − 2 lines are added in total. Every record except the last
                // fills row 5 + i across columns 0–11, and the last writes only column 11. For
                // example, 4 records add 2 lines, fill rows 5–7, and put record 3's value in (8,
                // 11); a single record writes only (5, 11).
                for (int i = 0; i < list.Count; i++)
                {
                    if (i < list.Count - 2)
                    {
                        tsbAddLine_Hdkcsbbfj2();
                    }
                    if (i != list.Count - 1)
                    {
                        sv.Cells[i + 5, 0].Text = list[i].XH.ToString();
                        sv.Cells[i + 5, 1].Text = list[i].CPMC.ToString();
                        sv.Cells[i + 5, 2].Text = list[i].HYNCPMC.ToString();
                        sv.Cells[i + 5, 3].Text = list[i].HDDXHSL.ToString();
                        sv.Cells[i + 5, 4].Text = list[i].QCKCNCPSL.ToString();
                        sv.Cells[i + 5, 5].Text = list[i].QCPJSJ.ToString();
                        sv.Cells[i + 5, 6].Text = list[i].DQGJNCPSL.ToString();
                        sv.Cells[i + 5, 7].Text = list[i].DQMJ.ToString();
                        sv.Cells[i + 5, 8].Text = list[i].PJGMDJ.ToString();
                        sv.Cells[i + 5, 9].Text = list[i].DQXSHWSL.ToString();
                        sv.Cells[i + 5, 10].Text = list[i].KCL.ToString();
                        sv.Cells[i + 5, 11].Text = list[i].DQYXDKNCPJXSE.ToString();
                    }
                    else
                        sv.Cells[i + 5, 11].Text = list[i].DQYXDKNCPJXSE.ToString();
                    // Ends any active cell edit after each record, as in Load_SB_Hdkcsbbfj1.
                    fpSpread1.StopCellEditing();
                }

            }
            else // 新数据
            {
                // New-data path for code 126: formula toggle on, with no LoadSQSJ call.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion

        #endregion
        #endregion
    }
}
