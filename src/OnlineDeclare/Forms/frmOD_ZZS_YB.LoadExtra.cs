/*
 * Fills several declaration sheets from saved records. Each loader gets the period from GetSq and
 * looks up a saved header (BSY) by taxpayer ID, a numeric key and that period. If a header exists,
 * the loader reads its detail records by the header's BXH and writes them into fixed or computed
 * cells of the given SheetView. Where there are more records than template fill lines, rows are
 * inserted and a template row is copied into them before any values are written, so growing the
 * sheet must come before filling it. Most loaders leave a cell alone when its template text
 * contains "--". With no saved header, several loaders switch the formula toggle on and call
 * LoadSQSJ, and one fills cells from the company profile in PublicInfo.Sys_Comp.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using NPOI.HSSF.UserModel;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 增值税-异常增值税缴纳情况说明表(base2_105)
        /// <summary>
        /// 增值税-异常增值税缴纳情况说明表(加载)
        /// </summary>
        private void Load_YgzSffx(SheetView sv)
        {
            // GetSq supplies the period key. Together with the taxpayer ID and key 117, it selects
            // the saved header BSY, which is null when nothing has been saved for this period.
            string SQ = GetSq();
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 117, SQ);
            sv.Cells[1, 0].Text = GetSpanString();
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            if (BSY != null)
            {
                // SFGSJY restores the saved formula toggle: 1 turns it on and any other value
                // turns it off. The handler is called directly after each assignment so the sheet
                // follows the new state at once.
                if (BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail records are fetched by the header's BXH. Each record carries its line
                // number LC, and LC alone decides the row it is written to.
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Ygzsffx> ZZ_Ygzsffx = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_Ygzsffx().GetModelList("BXH = " + BSY.BXH);
                for (int i = 0; i < ZZ_Ygzsffx.Count; i++)
                {
                    // The template already holds two fill lines, so the first two records use
                    // them. Each further record (i = 2, 3, …) adds one line before it is written.
                    if (i >= 2) tsbAddLine_Ygzsffx();

                    if (ZZ_Ygzsffx[i].LC > 1) { sv.Cells[ZZ_Ygzsffx[i].LC + 6, 0].Text = ZZ_Ygzsffx[i].XMMC.ToString(); sv.Cells[ZZ_Ygzsffx[i].LC + 6, 1].Value = ZZ_Ygzsffx[i].ZzSlOrZsl; sv.Cells[ZZ_Ygzsffx[i].LC + 6, 2].Text = ZZ_Ygzsffx[i].YysSl.ToString(); }
                    sv.Cells[ZZ_Ygzsffx[i].LC + 6, 3].Text = ZZ_Ygzsffx[i].ZZ_Bhsxse.ToString();
                    sv.Cells[ZZ_Ygzsffx[i].LC + 6, 4].Text = ZZ_Ygzsffx[i].ZZ_Xxse.ToString();
                    sv.Cells[ZZ_Ygzsffx[i].LC + 6, 5].Text = ZZ_Ygzsffx[i].ZZ_Jshj.ToString();
                    sv.Cells[ZZ_Ygzsffx[i].LC + 6, 6].Text = ZZ_Ygzsffx[i].ZZ_Bqsjkcje.ToString();
                    sv.Cells[ZZ_Ygzsffx[i].LC + 6, 7].Text = ZZ_Ygzsffx[i].ZZ_KchHsxse.ToString();
                    sv.Cells[ZZ_Ygzsffx[i].LC + 6, 8].Text = ZZ_Ygzsffx[i].ZZ_KchXxse.ToString();
                    sv.Cells[ZZ_Ygzsffx[i].LC + 6, 9].Text = ZZ_Ygzsffx[i].ZZ_Ynse.ToString();
                    sv.Cells[ZZ_Ygzsffx[i].LC + 6, 10].Text = ZZ_Ygzsffx[i].YY_Qcye.ToString();
                    sv.Cells[ZZ_Ygzsffx[i].LC + 6, 11].Text = ZZ_Ygzsffx[i].YY_Bqfse.ToString();
                    sv.Cells[ZZ_Ygzsffx[i].LC + 6, 12].Text = ZZ_Ygzsffx[i].YY_Bqykcje.ToString();
                    sv.Cells[ZZ_Ygzsffx[i].LC + 6, 13].Text = ZZ_Ygzsffx[i].YY_Bqsjkcje.ToString();
                    sv.Cells[ZZ_Ygzsffx[i].LC + 6, 14].Text = ZZ_Ygzsffx[i].YY_Qmye.ToString();
                    sv.Cells[ZZ_Ygzsffx[i].LC + 6, 15].Text = ZZ_Ygzsffx[i].YY_Ysyye.ToString();
                    sv.Cells[ZZ_Ygzsffx[i].LC + 6, 16].Text = ZZ_Ygzsffx[i].YY_Ynse.ToString();
                    //lock
                    fpSpread1.StopCellEditing();
                    // The code-table entry for the record's XMDM decides which input columns on
                    // this row stay editable.
                    Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_ZzSffxSl DM_ZzSffxSl = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_DM_ZzSffxSl().GetModelDM(ZZ_Ygzsffx[i].XMDM);
                    // ZZ_Flag 0 locks column 6 and forces it to "0", replacing the value just
                    // loaded from the record.
                    if (DM_ZzSffxSl.ZZ_Flag == 0)
                    {
                        sv.Cells[ZZ_Ygzsffx[i].LC + 6, 6].Locked = true;
                        sv.Cells[ZZ_Ygzsffx[i].LC + 6, 6].Text = "0";
                    }
                    else
                    {
                        sv.Cells[ZZ_Ygzsffx[i].LC + 6, 6].Locked = false;
                    }
                    // YY_Flag 0 does the same for columns 10 and 11. Any other value unlocks them,
                    // so the lock state of every loaded row is set explicitly either way.
                    if (DM_ZzSffxSl.YY_Flag == 0)
                    {
                        sv.Cells[ZZ_Ygzsffx[i].LC + 6, 10].Locked = true;
                        sv.Cells[ZZ_Ygzsffx[i].LC + 6, 11].Locked = true;
                        sv.Cells[ZZ_Ygzsffx[i].LC + 6, 10].Text = "0";
                        sv.Cells[ZZ_Ygzsffx[i].LC + 6, 11].Text = "0";
                    }
                    else
                    {
                        sv.Cells[ZZ_Ygzsffx[i].LC + 6, 10].Locked = false;
                        sv.Cells[ZZ_Ygzsffx[i].LC + 6, 11].Locked = false;
                    }
                }
            }
            else
            {
                // With no saved header, the formula toggle starts on and the sheet keeps its
                // template content.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion

        #region 附表2(base2_111)
        /// <summary>
        /// 增值税-汇总纳税企业分支机构所得税分配表(加载)
        /// </summary>
        /// <param name="sv">SheetView</param>
        private void OD_ZZ_Hznsqyfpb(SheetView sv)
        {
            // This uses the same header lookup as the loader above, with key 118.
            string SQ = GetSq();
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 118, SQ);
            sv.Cells[1, 0].Text = GetSpanString();
            // The fill date comes from the saved header's LRSJ. With no header, today's date is
            // shown instead. Both are formatted as year-month-day text.
            if (BSY != null)
                sv.Cells[1, 4].Text = string.Format("填表日期：{0}", Convert.ToDateTime(BSY.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 4].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            if (BSY != null)
            {
                if (BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Every record of this first list writes to the same row 4, so with several
                // records the last one's values remain.
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hznsqyfpb1> fpb1 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_Hznsqyfpb1().GetModelList("BXH = " + BSY.BXH);
                for (int i = 0; i < fpb1.Count; i++)
                {
                    sv.Cells[4, 0].Text = fpb1[i].ZJGNSRSBH.ToString();
                    sv.Cells[4, 1].Text = fpb1[i].YBTSE.ToString();
                    sv.Cells[4, 2].Text = fpb1[i].ZFJGXSE.ToString();
                    sv.Cells[4, 3].Text = fpb1[i].ZJGGDYJBL.ToString();
                    sv.Cells[4, 4].Text = fpb1[i].ZJGYBHWJLWXSSR.ToString();
                    sv.Cells[4, 5].Text = fpb1[i].ZJGYBHWJLWJZJTXSSR.ToString();
                    sv.Cells[4, 6].Text = fpb1[i].ZJGYSFWXSSR.ToString();
                    sv.Cells[4, 7].Text = fpb1[i].ZJGYSFWJZJTXSSR.ToString();
                    sv.Cells[4, 8].Text = fpb1[i].ZJGYBHWJLWFPBL.ToString();
                    sv.Cells[4, 9].Text = fpb1[i].ZJGYBHWJLWJZJTFPBL.ToString();
                    sv.Cells[4, 10].Text = fpb1[i].ZJGYSFWFPBL.ToString();
                    sv.Cells[4, 11].Text = fpb1[i].ZJGYSFWJZJTFPBL.ToString();
                    sv.Cells[4, 12].Text = fpb1[i].ZJGYBHWJLWFPSE.ToString();
                    sv.Cells[4, 13].Text = fpb1[i].ZJGYBHWJLWJZJTFPSE.ToString();
                    sv.Cells[4, 14].Text = fpb1[i].ZJGYSFWFPSE.ToString();
                    sv.Cells[4, 15].Text = fpb1[i].ZJGYSFWJZJTFPSE.ToString();
                }

                // SJK_rownum is Count − 1, so the fill loop below writes every record except the
                // last. The row loop adds Count − 2 rows to the two template lines. Example: 5
                // records add 3 rows, giving fill rows 7-11, and rows 7-10 receive records 0-3.
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Hznsqyfpb2> fpb2 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_Hznsqyfpb2().GetModelList("BXH = " + BSY.BXH);
                //读取数据库下载该行数
                int SJK_rownum = fpb2.Count - 1;

                //默认模板2行
                for (int i = 0; i < fpb2.Count - 2; i++)
                {
                    // Inserting at RowCount − 2 keeps the SUM row and the row after it at the
                    // bottom. The new row ends up at the new RowCount − 3, which is exactly where
                    // the copy below writes.
                    sv.AddRows(sv.RowCount - 2, 1);
                    // The copy takes row 7 from column 1 across ColumnCount − 1 columns, not
                    // data-only, so the new line gets the template line's formatting and formulas.
                    // Column 0 is not copied.
                    sv.CopyRange(7, 1, sv.RowCount - 3, 1, 1, sv.ColumnCount - 1, false);//复制第2行填报行
                }

                for (int i = 0; i < SJK_rownum; i++)
                {
                    // Records fill from row 7 downward, one per row. Columns 0 and 3 are not
                    // written by this loop.
                    sv.Cells[i + 7, 1].Text = fpb2[i].FZJGNSRSBH.ToString();
                    sv.Cells[i + 7, 2].Text = fpb2[i].FZJGMC.ToString();
                    sv.Cells[i + 7, 4].Text = fpb2[i].FZJGYBHWJLWXSSR.ToString();
                    sv.Cells[i + 7, 5].Text = fpb2[i].FZJGYBHWJLWJZJTXSSR.ToString();
                    sv.Cells[i + 7, 6].Text = fpb2[i].FZJGYSFWXSSR.ToString();
                    sv.Cells[i + 7, 7].Text = fpb2[i].FZJGYSFWJZJTXSSR.ToString();
                    sv.Cells[i + 7, 8].Text = fpb2[i].FZJGYBHWJLWFPBL.ToString();
                    sv.Cells[i + 7, 9].Text = fpb2[i].FZJGYBHWJLWJZJTFPBL.ToString();
                    sv.Cells[i + 7, 10].Text = fpb2[i].FZJGYSFWFPBL.ToString();
                    sv.Cells[i + 7, 11].Text = fpb2[i].FZJGYSFWJZJTFPBL.ToString();
                    sv.Cells[i + 7, 12].Text = fpb2[i].FZJGYBHWJLWFPSE.ToString();
                    sv.Cells[i + 7, 13].Text = fpb2[i].FZJGYBHWJLWJZJTFPSE.ToString();
                    sv.Cells[i + 7, 14].Text = fpb2[i].FZJGYSFWFPSE.ToString();
                    sv.Cells[i + 7, 15].Text = fpb2[i].FZJGYSFWJZJTFPSE.ToString();
                }

                // The total sits in 0-based row RowCount − 2, while the range ends at 1-based
                // RowCount − 2, which is 0-based RowCount − 3, the last fill line. Example: with
                // RowCount 12, the total is in row 10 and reads SUM(E8:E10), adding 0-based rows
                // 7-9. The formulas are built after the row insertion, so they cover the added
                // lines. Only columns 4-7 and 12-15 get totals; the ratio columns 8-11 do not.
                sv.Cells[sv.RowCount - 2, 4].Formula = "SUM(E8:E" + (sv.RowCount - 2).ToString() + ")";
                sv.Cells[sv.RowCount - 2, 5].Formula = "SUM(F8:F" + (sv.RowCount - 2).ToString() + ")";
                sv.Cells[sv.RowCount - 2, 6].Formula = "SUM(G8:G" + (sv.RowCount - 2).ToString() + ")";
                sv.Cells[sv.RowCount - 2, 7].Formula = "SUM(H8:H" + (sv.RowCount - 2).ToString() + ")";
                sv.Cells[sv.RowCount - 2, 12].Formula = "SUM(M8:M" + (sv.RowCount - 2).ToString() + ")";
                sv.Cells[sv.RowCount - 2, 13].Formula = "SUM(N8:N" + (sv.RowCount - 2).ToString() + ")";
                sv.Cells[sv.RowCount - 2, 14].Formula = "SUM(O8:O" + (sv.RowCount - 2).ToString() + ")";
                sv.Cells[sv.RowCount - 2, 15].Formula = "SUM(P8:P" + (sv.RowCount - 2).ToString() + ")";
            }
            else
            {
                // With nothing saved, the template's row count is used unchanged and each range
                // ends at 1-based row RowCount - 2.
                sv.Cells[sv.RowCount - 2, 4].Formula = "SUM(E8:E" + (sv.RowCount - 2).ToString() + ")";
                sv.Cells[sv.RowCount - 2, 5].Formula = "SUM(F8:F" + (sv.RowCount - 2).ToString() + ")";
                sv.Cells[sv.RowCount - 2, 6].Formula = "SUM(G8:G" + (sv.RowCount - 2).ToString() + ")";
                sv.Cells[sv.RowCount - 2, 7].Formula = "SUM(H8:H" + (sv.RowCount - 2).ToString() + ")";
                sv.Cells[sv.RowCount - 2, 12].Formula = "SUM(M8:M" + (sv.RowCount - 2).ToString() + ")";
                sv.Cells[sv.RowCount - 2, 13].Formula = "SUM(N8:N" + (sv.RowCount - 2).ToString() + ")";
                sv.Cells[sv.RowCount - 2, 14].Formula = "SUM(O8:O" + (sv.RowCount - 2).ToString() + ")";
                sv.Cells[sv.RowCount - 2, 15].Formula = "SUM(P8:P" + (sv.RowCount - 2).ToString() + ")";
            }
        }
        #endregion

        #region 消费大类(ZZ_CDD_DX1,ZZ_CDD_DX2)

        /// <summary>
        ///  加载 消费大类 ZZ_CDD_DX1
        /// </summary>
        private void Load_SB_DX1(SheetView sv)
        {
            // Header cells with the taxpayer name, period span and ID are filled before any data
            // lookup, so they appear even when nothing is saved.
            string SQ = GetSq();
            sv.Cells[1, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[1, 6].Text = GetSpanString();
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // Key 7004 with the same period is looked up twice. BSY guards the first detail list
            // and BSY2 guards the second.
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7004, SQ);

            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY BSY2 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7004, SQ);
            if (BSY != null)
            {
                //明细表2 ZZ_CDD_DX1
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DX1> ZZ_CDD_DX1 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_CDD_DX1().GetModelList("BXH = " + BSY.BXH);
                for (int i = 0; i < ZZ_CDD_DX1.Count; i++)
                {
                    // Records land on row LC + 5, so LC 1 goes to row 6. A cell whose current text
                    // contains "--" is left as it is; the same check applies to every column write
                    // below.
                    if (!sv.Cells[ZZ_CDD_DX1[i].LC + 5, 1].Text.Contains("--"))
                        sv.Cells[ZZ_CDD_DX1[i].LC + 5, 1].Text = ZZ_CDD_DX1[i].XSE.ToString();
                    if (!sv.Cells[ZZ_CDD_DX1[i].LC + 5, 2].Text.Contains("--"))
                        sv.Cells[ZZ_CDD_DX1[i].LC + 5, 2].Text = ZZ_CDD_DX1[i].YSK.ToString();
                    if (!sv.Cells[ZZ_CDD_DX1[i].LC + 5, 3].Text.Contains("--"))
                        sv.Cells[ZZ_CDD_DX1[i].LC + 5, 3].Text = ZZ_CDD_DX1[i].YZL.ToString();
                    if (!sv.Cells[ZZ_CDD_DX1[i].LC + 5, 4].Text.Contains("--"))
                        sv.Cells[ZZ_CDD_DX1[i].LC + 5, 4].Text = ZZ_CDD_DX1[i].YJSE.ToString();
                    if (!sv.Cells[ZZ_CDD_DX1[i].LC + 5, 5].Text.Contains("--"))
                        sv.Cells[ZZ_CDD_DX1[i].LC + 5, 5].Text = ZZ_CDD_DX1[i].CBXSE.ToString();
                    if (!sv.Cells[ZZ_CDD_DX1[i].LC + 5, 6].Text.Contains("--"))
                        sv.Cells[ZZ_CDD_DX1[i].LC + 5, 6].Text = ZZ_CDD_DX1[i].SYSL.ToString();
                    if (!sv.Cells[ZZ_CDD_DX1[i].LC + 5, 7].Text.Contains("--"))
                        sv.Cells[ZZ_CDD_DX1[i].LC + 5, 7].Text = ZZ_CDD_DX1[i].CBSE.ToString();
                    if (!sv.Cells[ZZ_CDD_DX1[i].LC + 5, 8].Text.Contains("--"))
                        sv.Cells[ZZ_CDD_DX1[i].LC + 5, 8].Text = ZZ_CDD_DX1[i].BZ.ToString();
                }
            }
            else
            {
                // With no header for the first list, the toggle is switched on and LoadSQSJ runs.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
            //明细表2数据加载

            if (BSY2 != null)
            {


                // Both lists come from the DX2 source. The list fetched by BSY.BXH is the one that
                // drives row growth and filling.
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DX2> ZZ_CDD_DX2 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_CDD_DX2().GetModelList("BXH = " + BSY2.BXH);
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DX2> ZZ_CDD_DX2_Rows = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_CDD_DX2().GetModelList("BXH = " + BSY.BXH);
                //读取数据库下载该行数
                int SJK_rownum = ZZ_CDD_DX2.Count;
                // The template has two fill lines starting at row 16, so Count − 2 rows are added.
                // Each is inserted above the last two rows and becomes a full-width copy of row
                // 16.
                for (int i = 0; i < ZZ_CDD_DX2_Rows.Count - 2; i++)
                {
                    sv.AddRows(sv.RowCount - 2, 1);
                    sv.CopyRange(16, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);//复制第1行填报行
                    // The new row sits at RowCount − 3, so RowCount − 18 is its index minus 15,
                    // the same offset used for LC. For example, a row inserted at index 18 is
                    // numbered 3, matching the record with LC 3.
                    sv.Cells[sv.RowCount - 3, 0].Text = (sv.RowCount - 18).ToString();
                }
                for (int i = 0; i < ZZ_CDD_DX2_Rows.Count; i++)
                {
                    // Records are placed at row LC + 15, so LC 1 goes to row 16, the first
                    // template line.
                    if (!sv.Cells[ZZ_CDD_DX2_Rows[i].LC + 15, 1].Text.Contains("--"))
                        sv.Cells[ZZ_CDD_DX2_Rows[i].LC + 15, 1].Text = ZZ_CDD_DX2_Rows[i].PZZLMC.ToString();
                    if (!sv.Cells[ZZ_CDD_DX2_Rows[i].LC + 15, 3].Text.Contains("--"))
                        sv.Cells[ZZ_CDD_DX2_Rows[i].LC + 15, 3].Text = ZZ_CDD_DX2_Rows[i].JE.ToString();
                    if (!sv.Cells[ZZ_CDD_DX2_Rows[i].LC + 15, 4].Text.Contains("--"))
                        sv.Cells[ZZ_CDD_DX2_Rows[i].LC + 15, 4].Text = ZZ_CDD_DX2_Rows[i].JXSE.ToString();
                    if (!sv.Cells[ZZ_CDD_DX2_Rows[i].LC + 15, 6].Text.Contains("--"))
                        sv.Cells[ZZ_CDD_DX2_Rows[i].LC + 15, 6].Text = ZZ_CDD_DX2_Rows[i].SKSB.ToString();
                    if (!sv.Cells[ZZ_CDD_DX2_Rows[i].LC + 15, 7].Text.Contains("--"))
                        sv.Cells[ZZ_CDD_DX2_Rows[i].LC + 15, 7].Text = ZZ_CDD_DX2_Rows[i].RZ.ToString();
                    if (!sv.Cells[ZZ_CDD_DX2_Rows[i].LC + 15, 8].Text.Contains("--"))
                        sv.Cells[ZZ_CDD_DX2_Rows[i].LC + 15, 8].Text = ZZ_CDD_DX2_Rows[i].BZ.ToString();

                    // Totals for columns 3, 4 and 6 run from spreadsheet row 17 (0-based 16) to
                    // 1-based RowCount − 2, the last fill line. They are rewritten with the same
                    // text on every pass and are not set at all when the list is empty.
                    sv.Cells[sv.RowCount - 2, 3].Formula = "SUM(D17:D" + (sv.RowCount - 2).ToString() + ")";
                    sv.Cells[sv.RowCount - 2, 4].Formula = "SUM(E17:E" + (sv.RowCount - 2).ToString() + ")";
                    sv.Cells[sv.RowCount - 2, 6].Formula = "SUM(G17:G" + (sv.RowCount - 2).ToString() + ")";
                }
            }
            else
            {
                // Reached when BSY2 is null. If BSY was also null, the toggle and LoadSQSJ then
                // run here as well as in the branch above.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
        }

        #endregion

        #region 被兼并企业弥补亏损情况(ZZ_CDD_DL1-DL4)

        /// <summary>
        /// 消费大类被兼并企业弥补亏损情况表 DL1
        /// </summary>
        private void Load_SB_DL1(SheetView sv)
        {
            string SQ = GetSq();
            // The fill date is always today's date, even when a saved header exists.
            sv.Cells[2, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            sv.Cells[1, 0].Text = GetSpanString();
            // Key 7003 is shared by all four DL loaders, so they all read the same saved header.
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7003, SQ);
            if (BSY != null)
            {
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DL1> ZZ_CDD_DL1 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_CDD_DL1().GetModelList("BXH = " + BSY.BXH);
                // Every record writes the same fixed cells in rows 3-6, so with several records
                // the last one's values stay.
                for (int i = 0; i < ZZ_CDD_DL1.Count; i++)
                {
                    if (!sv.Cells[3, 1].Text.Contains("--"))
                        sv.Cells[3, 1].Text = ZZ_CDD_DL1[i].NSRDJH.ToString();
                    if (!sv.Cells[3, 4].Text.Contains("--"))
                        sv.Cells[3, 4].Text = ZZ_CDD_DL1[i].SLSDLJT.ToString();
                    if (!sv.Cells[4, 1].Text.Contains("--"))
                        sv.Cells[4, 1].Text = ZZ_CDD_DL1[i].NSRMC.ToString();
                    if (!sv.Cells[4, 3].Text.Contains("--"))
                        sv.Cells[4, 3].Text = ZZ_CDD_DL1[i].FDDBR.ToString();
                    if (!sv.Cells[4, 5].Text.Contains("--"))
                        sv.Cells[4, 5].Text = ZZ_CDD_DL1[i].SCJYD.ToString();
                    if (!sv.Cells[5, 1].Text.Contains("--"))
                        sv.Cells[5, 1].Text = ZZ_CDD_DL1[i].KHYH.ToString();
                    if (!sv.Cells[5, 4].Text.Contains("--"))
                    {
                        //银行账号脱敏处理
                        if (PublicInfo.Sys_Comp.KHZH.Equals(""))
                        {
                            sv.Cells[5, 4].Text = "";
                        }
                        else
                        {
                            // The account shown comes from the company profile, not from the
                            // record. The first 4 and last 4 characters are kept and the middle
                            // becomes Length − 8 asterisks; for example, 16 characters give 4 + 8
                            // '*' + 4. PadRight needs a non-negative count, so a non-empty account
                            // must be at least 8 characters long.
                            sv.Cells[5, 4].Text = PublicInfo.Sys_Comp.KHZH.Substring(0, 4) + string.Empty.PadRight(PublicInfo.Sys_Comp.KHZH.Length - 8, '*') + PublicInfo.Sys_Comp.KHZH.Substring(PublicInfo.Sys_Comp.KHZH.Length - 4, 4);
                        }
                    }
                    if (!sv.Cells[6, 4].Text.Contains("--"))
                        sv.Cells[6, 4].Text = ZZ_CDD_DL1[i].LXDH.ToString();
                    // QYLX is filled only from a saved record; the no-header branch below leaves
                    // this cell as the template has it.
                    if (!sv.Cells[6, 1].Text.Contains("--"))
                        sv.Cells[6, 1].Text = ZZ_CDD_DL1[i].QYLX.ToString();
                }
            }
            else
            {
                // With no saved header, the identity cells are filled from the company profile
                // instead. Unlike the other DL loaders, this one does not touch the formula toggle
                // or LoadSQSJ.
                sv.Cells[3, 1].Text = PublicInfo.Sys_Comp.FxDjxh;
                sv.Cells[4, 1].Text = PublicInfo.Sys_Comp.NSRMC;
                sv.Cells[4, 3].Text = PublicInfo.Sys_Comp.FRXM;
                sv.Cells[4, 5].Text = PublicInfo.Sys_Comp.FxScjydz;
                sv.Cells[5, 1].Text = PublicInfo.Sys_Comp.KHYH;
                if (PublicInfo.Sys_Comp.KHZH.Equals(""))
                {
                    sv.Cells[5, 4].Text = "";
                }
                else
                {
                    // This applies the same first-4/last-4 masking as the saved branch above.
                    sv.Cells[5, 4].Text = PublicInfo.Sys_Comp.KHZH.Substring(0, 4) + string.Empty.PadRight(PublicInfo.Sys_Comp.KHZH.Length - 8, '*') + PublicInfo.Sys_Comp.KHZH.Substring(PublicInfo.Sys_Comp.KHZH.Length - 4, 4);
                }
                sv.Cells[6, 4].Text = PublicInfo.Sys_Comp.FxScjydlxdh;
            }
        }

        /// <summary>
        /// 消费大类被兼并企业弥补亏损情况表 DL2
        /// </summary>
        private void Load_SB_DL2(SheetView sv)
        {
            string SQ = GetSq();
            // This reads the same 7003 header as DL1.
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7003, SQ);
            if (BSY != null)
            {
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DL2> ZZ_CDD_DL2 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_CDD_DL2().GetModelList("BXH = " + BSY.BXH);

                //默认模板1行
                for (int i = 0; i < ZZ_CDD_DL2.Count - 1; i++)
                {
                    // The active cell edit is ended before each change to the sheet's rows.
                    fpSpread1.StopCellEditing();
                    // The template has one fill line at row 12, so Count − 1 rows are added.
                    // GetJmmxbRg2RowStartDL gives the insert position and is called again after
                    // the insert, so the copy of row 12 goes to one row above what it returns at
                    // that point.
                    sv.AddRows(GetJmmxbRg2RowStartDL(), 1);
                    sv.CopyRange(12, 0, GetJmmxbRg2RowStartDL() - 1, 0, 1, sv.ColumnCount, false);//复制第1行填报行
                }
                for (int i = 0; i < ZZ_CDD_DL2.Count; i++)
                {
                    // Record i fills row 12 + i, so record 0 uses the template line and records 1
                    // onward use the added rows.
                    if (!sv.Cells[i + 12, 0].Text.Contains("--"))
                        sv.Cells[i + 12, 0].Text = ZZ_CDD_DL2[i].XSDL.ToString();
                    if (!sv.Cells[i + 12, 1].Text.Contains("--"))
                        sv.Cells[i + 12, 1].Text = ZZ_CDD_DL2[i].DJ.ToString();
                    if (!sv.Cells[i + 12, 2].Text.Contains("--"))
                        sv.Cells[i + 12, 2].Text = ZZ_CDD_DL2[i].SDSR.ToString();
                    if (!sv.Cells[i + 12, 3].Text.Contains("--"))
                        sv.Cells[i + 12, 3].Text = ZZ_CDD_DL2[i].QZBZSEJWFY.ToString();
                    if (!sv.Cells[i + 12, 4].Text.Contains("--"))
                        sv.Cells[i + 12, 4].Text = ZZ_CDD_DL2[i].YSJWFY.ToString();
                    if (!sv.Cells[i + 12, 5].Text.Contains("--"))
                        sv.Cells[i + 12, 5].Text = ZZ_CDD_DL2[i].DESLHZSL.ToString();
                }
            }
            else
            {
                // With no saved header, the toggle goes on and LoadSQSJ runs.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
        }

        /// <summary>
        /// 消费大类被兼并企业弥补亏损情况表 DL3
        /// </summary>
        private void Load_SB_DL3(SheetView sv)
        {
            string SQ = GetSq();
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7003, SQ);
            if (BSY != null)
            {
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DL3> ZZ_CDD_DL3 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_CDD_DL3().GetModelList("BXH = " + BSY.BXH);
                // This assumes one fill line; each extra record inserts a row above the last nine
                // rows.
                for (int i = 0; i < ZZ_CDD_DL3.Count - 1; i++)
                {
                    fpSpread1.StopCellEditing();
                    sv.AddRows(sv.RowCount - 9, 1);
                    // After the insert, the new row is at RowCount − 10 and the source RowCount −
                    // 11 is the row just above it, so each added row repeats the preceding fill
                    // line in full width.
                    sv.CopyRange(sv.RowCount - 11, 0, sv.RowCount - 10, 0, 1, sv.ColumnCount, false);//复制第1行填报行
                }
                // nStartRow becomes the row whose column-0 text, trimmed, equals the marker below,
                // which is padded with non-breaking spaces. The scan runs to the end, so the last
                // match wins; with no match, it stays 0.
                int nStartRow = 0;
                for (int i = 0; i < sv.RowCount; i++)
                {
                    if (sv.Cells[i, 0].Text.Trim() == "进\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 项") nStartRow = i;
                }
                for (int i = 0; i < ZZ_CDD_DL3.Count; i++)
                {
                    // Data starts four rows below the marker row. For example, a marker at row 10
                    // puts record 0 at row 14 and record 1 at row 15. The marker is searched after
                    // rows are added, so the offset uses the final layout.
                    if (!sv.Cells[i + nStartRow + 4, 0].Text.Contains("--"))
                        sv.Cells[i + nStartRow + 4, 0].Text = ZZ_CDD_DL3[i].BQFSJX.ToString();
                    if (!sv.Cells[i + nStartRow + 4, 1].Text.Contains("--"))
                        sv.Cells[i + nStartRow + 4, 1].Text = ZZ_CDD_DL3[i].FSHWY.ToString();
                    if (!sv.Cells[i + nStartRow + 4, 2].Text.Contains("--"))
                        sv.Cells[i + nStartRow + 4, 2].Text = ZZ_CDD_DL3[i].FZCSS.ToString();
                    if (!sv.Cells[i + nStartRow + 4, 3].Text.Contains("--"))
                        sv.Cells[i + nStartRow + 4, 3].Text = ZZ_CDD_DL3[i].ZR.ToString();
                    if (!sv.Cells[i + nStartRow + 4, 4].Text.Contains("--"))
                        sv.Cells[i + nStartRow + 4, 4].Text = ZZ_CDD_DL3[i].BQSJDKJX.ToString();
                }
            }
            else
            {
                // With no saved header, the toggle goes on and LoadSQSJ runs.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
        }

        /// <summary>
        /// 消费大类被兼并企业弥补亏损情况表 DL4
        /// </summary>
        private void Load_SB_DL4(SheetView sv)
        {
            string SQ = GetSq();
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7003, SQ);
            if (BSY != null)
            {
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_CDD_DL4> ZZ_CDD_DL4 = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_CDD_DL4().GetModelList("BXH = " + BSY.BXH);
                // This uses the same marker search as DL3 with a different marker. No rows are
                // added here.
                int nStartRow = 0;
                for (int i = 0; i < sv.RowCount; i++)
                {
                    if (sv.Cells[i, 0].Text.Trim() == "税\u00A0\u00A0\u00A0\u00A0 款\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 征\u00A0\u00A0\u00A0\u00A0\u00A0 收") nStartRow = i;
                }
                for (int i = 0; i < ZZ_CDD_DL4.Count; i++)
                {
                    // Every record writes to row nStartRow + 2, so the last record's values
                    // remain. Column 2 is not written. With no marker found, this is row 2.
                    if (!sv.Cells[nStartRow + 2, 0].Text.Contains("--"))
                        sv.Cells[nStartRow + 2, 0].Text = ZZ_CDD_DL4[i].BQYJZZS.ToString();
                    if (!sv.Cells[nStartRow + 2, 1].Text.Contains("--"))
                        sv.Cells[nStartRow + 2, 1].Text = ZZ_CDD_DL4[i].BQYJZZSH.ToString();
                    if (!sv.Cells[nStartRow + 2, 3].Text.Contains("--"))
                        sv.Cells[nStartRow + 2, 3].Text = ZZ_CDD_DL4[i].BQQJZZS.ToString();
                    if (!sv.Cells[nStartRow + 2, 4].Text.Contains("--"))
                        sv.Cells[nStartRow + 2, 4].Text = ZZ_CDD_DL4[i].BNLJJNZZS.ToString();
                }
            }
            else
            {
                // With no saved header, the toggle goes on and LoadSQSJ runs.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
        }

        #endregion
    }
}
