/*
 * Fills the sheets of the monthly prepayment form from saved records. Each loader looks up a saved
 * BSY header for the taxpayer, a numeric form code and the period from GetSq, writes the period
 * and taxpayer header text, then copies the detail records filtered by that header's BXH into
 * fixed cells. When a header exists, most loaders set the tsbFormula toggle from its SFGSJY flag;
 * when none exists, several switch the toggle on and some call LoadSQSJ to pull earlier data
 * instead. Sheets whose row count varies insert and copy template rows before filling, and rebuild
 * SUM formulas so the totals cover the grown range. tsbFormula and fpSpread1 are form-wide state
 * touched by several loaders, so their final state depends on which loader ran last.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Linq;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 月报预缴
    /// </summary>
    public partial class frmOD_ZZS_YBYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 初始化月报预缴404
        private void Load_FLZL5Ygz(FarPoint.Win.Spread.SheetView sv)
        {
            //实 例
            string sq = GetSq();
            // A null result means nothing is saved for this taxpayer, form code and period;
            // control then goes to the else branch, which loads earlier data instead of saved
            // rows.
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 115, sq);
            // The period text is cut from fixed positions: characters 0–3 give the year, 5–6 the
            // month and 8–9 the day. SSSQStr and SSSZStr must therefore be at least ten characters
            // long and laid out as yyyy-MM-dd, with any single separator character.
            sv.Cells[2, 0].Text = "税款所属期： " + SSSQStr.Substring(0, 4).ToString() + "年" + SSSQStr.Substring(5, 2).ToString() + "月" + SSSQStr.Substring(8, 2).ToString() + "日 至" + SSSZStr.Substring(0, 4).ToString() + "年" + SSSZStr.Substring(5, 2).ToString() + "月" + SSSZStr.Substring(8, 2).ToString() + "日";
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            if (model != null)
            {
                // An SFGSJY of 1 turns formula checking on, and any other value turns it off. The
                // handler is then called directly with null arguments, so it runs even when
                // Checked already held that value and no change event would fire.
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }

                // Only the first record of the list is used. Its six values fill row 6, columns 0
                // to 5, in the order the fields appear.
                IList<OD_ZZ_FLZL5Ygz> listOD_ZZ_FLZL5Ygz = BLLFactory.BLLInstance.CreateOD_ZZ_FLZL5Ygz().GetModelList("BXH = " + model.BXH);
                // An empty list leaves row 6 exactly as the template had it.
                if (listOD_ZZ_FLZL5Ygz.Count > 0)
                {
                    sv.Cells[6, 0].Text = listOD_ZZ_FLZL5Ygz[0].QCDDK.ToString();
                    sv.Cells[6, 1].Text = listOD_ZZ_FLZL5Ygz[0].BQJXZJ.ToString();
                    sv.Cells[6, 2].Text = listOD_ZZ_FLZL5Ygz[0].BQKDK.ToString();
                    sv.Cells[6, 3].Text = listOD_ZZ_FLZL5Ygz[0].BQZRDDK.ToString();
                    sv.Cells[6, 4].Text = listOD_ZZ_FLZL5Ygz[0].BQZCDDK.ToString();
                    sv.Cells[6, 5].Text = listOD_ZZ_FLZL5Ygz[0].QMDDK.ToString();
                    // Ends any cell edit in progress on fpSpread1, so an open editor does not keep
                    // a stale value over the text just written.
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                // With nothing saved, LoadSQSJ runs first and formula checking is switched on
                // afterwards.
                LoadSQSJ();
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        private void Load_Jxjgmxb(FarPoint.Win.Spread.SheetView sv)
        {
        }
        private void Load_YgzSffx(FarPoint.Win.Spread.SheetView sv)
        {
            //实 例
            string sq = GetSq();
            // Same lookup pattern as Load_FLZL5Ygz, with form code 117; the period and name lines
            // here sit one row higher, at rows 1 and 2.
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 117, sq);
            sv.Cells[1, 0].Text = "税款所属期： " + SSSQStr.Substring(0, 4).ToString() + "年" + SSSQStr.Substring(5, 2).ToString() + "月" + SSSQStr.Substring(8, 2).ToString() + "日 至" + SSSZStr.Substring(0, 4).ToString() + "年" + SSSZStr.Substring(5, 2).ToString() + "月" + SSSZStr.Substring(8, 2).ToString() + "日";
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);

            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Each record's LC picks its sheet row as LC + 6. For example, LC 1 lands on row 7
                // and LC 3 on row 9, so the records need not arrive in row order.
                IList<OD_ZZ_Ygzsffx> listOD_ZZ_Ygzsffx = BLLFactory.BLLInstance.CreateOD_ZZ_Ygzsffx().GetModelList("BXH = " + model.BXH);
                for (int i = 0; i < listOD_ZZ_Ygzsffx.Count; i++)
                {
                    // The first two records fit the template; from the third record on,
                    // tsbAddLine_Ygzsffx is called once before that record is written. Writes to
                    // row LC + 6 assume the sheet already has that row by then.
                    if (i >= 2)
                    {
                        tsbAddLine_Ygzsffx();
                    }
                    // Only records with LC above 1 overwrite columns 0 to 2, which hold the item
                    // name and the two rates; the LC 1 row keeps the template's text there. Column
                    // 1 takes Value rather than Text, so the cell type formats the raw ZzSlOrZsl.
                    // Columns 3 to 16 are written for every record.
                    if (listOD_ZZ_Ygzsffx[i].LC > 1)
                    {
                        sv.Cells[listOD_ZZ_Ygzsffx[i].LC + 6, 0].Text = listOD_ZZ_Ygzsffx[i].XMMC.ToString();
                        sv.Cells[listOD_ZZ_Ygzsffx[i].LC + 6, 1].Value = listOD_ZZ_Ygzsffx[i].ZzSlOrZsl;
                        sv.Cells[listOD_ZZ_Ygzsffx[i].LC + 6, 2].Text = listOD_ZZ_Ygzsffx[i].YysSl.ToString();
                    }
                    sv.Cells[listOD_ZZ_Ygzsffx[i].LC + 6, 3].Text = listOD_ZZ_Ygzsffx[i].ZZ_Bhsxse.ToString();
                    sv.Cells[listOD_ZZ_Ygzsffx[i].LC + 6, 4].Text = listOD_ZZ_Ygzsffx[i].ZZ_Xxse.ToString();
                    sv.Cells[listOD_ZZ_Ygzsffx[i].LC + 6, 5].Text = listOD_ZZ_Ygzsffx[i].ZZ_Jshj.ToString();
                    sv.Cells[listOD_ZZ_Ygzsffx[i].LC + 6, 6].Text = listOD_ZZ_Ygzsffx[i].ZZ_Bqsjkcje.ToString();
                    sv.Cells[listOD_ZZ_Ygzsffx[i].LC + 6, 7].Text = listOD_ZZ_Ygzsffx[i].ZZ_KchHsxse.ToString();
                    sv.Cells[listOD_ZZ_Ygzsffx[i].LC + 6, 8].Text = listOD_ZZ_Ygzsffx[i].ZZ_KchXxse.ToString();
                    sv.Cells[listOD_ZZ_Ygzsffx[i].LC + 6, 9].Text = listOD_ZZ_Ygzsffx[i].ZZ_Ynse.ToString();
                    sv.Cells[listOD_ZZ_Ygzsffx[i].LC + 6, 10].Text = listOD_ZZ_Ygzsffx[i].YY_Qcye.ToString();
                    sv.Cells[listOD_ZZ_Ygzsffx[i].LC + 6, 11].Text = listOD_ZZ_Ygzsffx[i].YY_Bqfse.ToString();
                    sv.Cells[listOD_ZZ_Ygzsffx[i].LC + 6, 12].Text = listOD_ZZ_Ygzsffx[i].YY_Bqykcje.ToString();
                    sv.Cells[listOD_ZZ_Ygzsffx[i].LC + 6, 13].Text = listOD_ZZ_Ygzsffx[i].YY_Bqsjkcje.ToString();
                    sv.Cells[listOD_ZZ_Ygzsffx[i].LC + 6, 14].Text = listOD_ZZ_Ygzsffx[i].YY_Qmye.ToString();
                    sv.Cells[listOD_ZZ_Ygzsffx[i].LC + 6, 15].Text = listOD_ZZ_Ygzsffx[i].YY_Ysyye.ToString();
                    sv.Cells[listOD_ZZ_Ygzsffx[i].LC + 6, 16].Text = listOD_ZZ_Ygzsffx[i].YY_Ynse.ToString();
                    fpSpread1.StopCellEditing();
                    // Looks up the code entry for the record's XMDM. Its two flags decide which
                    // input columns stay editable for this row.
                    OD_BB_DM_ZzSffxSl modelDM = BLLFactory.BLLInstance.CreateOD_BB_DM_ZzSffxSl().GetModelDM(listOD_ZZ_Ygzsffx[i].XMDM);
                    // A ZZ_Flag of 0 locks column 6 and forces it to "0", overwriting the value
                    // loaded just above. Any other flag unlocks the cell, so the saved value stays
                    // visible and editable.
                    if (modelDM.ZZ_Flag == 0)
                    {
                        sv.Cells[listOD_ZZ_Ygzsffx[i].LC + 6, 6].Locked = true;
                        sv.Cells[listOD_ZZ_Ygzsffx[i].LC + 6, 6].Text = "0";
                    }
                    else
                    {
                        sv.Cells[listOD_ZZ_Ygzsffx[i].LC + 6, 6].Locked = false;
                    }
                    // YY_Flag works the same way for columns 10 and 11: 0 locks both and zeroes
                    // them, and any other value unlocks them.
                    if (modelDM.YY_Flag == 0)
                    {
                        sv.Cells[listOD_ZZ_Ygzsffx[i].LC + 6, 10].Locked = true;
                        sv.Cells[listOD_ZZ_Ygzsffx[i].LC + 6, 11].Locked = true;

                        sv.Cells[listOD_ZZ_Ygzsffx[i].LC + 6, 10].Text = "0";
                        sv.Cells[listOD_ZZ_Ygzsffx[i].LC + 6, 11].Text = "0";
                    }
                    else
                    {
                        sv.Cells[listOD_ZZ_Ygzsffx[i].LC + 6, 10].Locked = false;
                        sv.Cells[listOD_ZZ_Ygzsffx[i].LC + 6, 11].Locked = false;
                    }
                }
            }
            else
            {
                // With no saved header, only the formula toggle is set here; unlike Load_FLZL5Ygz,
                // this loader does not call LoadSQSJ.
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }


        private void OD_ZZ_Hznsqyfpb(FarPoint.Win.Spread.SheetView sv)
        {
            //实 例
            string sq = GetSq();
            // Form code 118. Besides the period line, this loader also fills the fill-date cell at
            // row 1, column 4.
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 118, sq);
            sv.Cells[1, 0].Text = "税款所属期： " + SSSQStr.Substring(0, 4).ToString() + "年" + SSSQStr.Substring(5, 2).ToString() + "月" + SSSQStr.Substring(8, 2).ToString() + "日 至" + SSSZStr.Substring(0, 4).ToString() + "年" + SSSZStr.Substring(5, 2).ToString() + "月" + SSSZStr.Substring(8, 2).ToString() + "日";
            // The fill date is the saved record's LRSJ, converted with Convert.ToDateTime, when a
            // header exists; otherwise it is today's date. Both are shown as year, month and day
            // with Chinese unit characters.
            if (model != null)
                sv.Cells[1, 4].Text = string.Format("填表日期：{0}", Convert.ToDateTime(model.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 4].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Every record writes to the same row 4. With several records, only the last
                // record's values remain on the sheet.
                IList<OD_ZZ_Hznsqyfpb1> listOD_ZZ_Hznsqyfpb1 = BLLFactory.BLLInstance.CreateOD_ZZ_Hznsqyfpb1().GetModelList("BXH = " + model.BXH);
                for (int i = 0; i < listOD_ZZ_Hznsqyfpb1.Count; i++)
                {
                    sv.Cells[4, 0].Text = listOD_ZZ_Hznsqyfpb1[i].ZJGNSRSBH.ToString();
                    sv.Cells[4, 1].Text = listOD_ZZ_Hznsqyfpb1[i].YBTSE.ToString();
                    sv.Cells[4, 2].Text = listOD_ZZ_Hznsqyfpb1[i].ZFJGXSE.ToString();
                    sv.Cells[4, 3].Text = listOD_ZZ_Hznsqyfpb1[i].ZJGGDYJBL.ToString();
                    sv.Cells[4, 4].Text = listOD_ZZ_Hznsqyfpb1[i].ZJGYBHWJLWXSSR.ToString();
                    sv.Cells[4, 5].Text = listOD_ZZ_Hznsqyfpb1[i].ZJGYBHWJLWJZJTXSSR.ToString();
                    sv.Cells[4, 6].Text = listOD_ZZ_Hznsqyfpb1[i].ZJGYSFWXSSR.ToString();
                    sv.Cells[4, 7].Text = listOD_ZZ_Hznsqyfpb1[i].ZJGYSFWJZJTXSSR.ToString();
                    sv.Cells[4, 8].Text = listOD_ZZ_Hznsqyfpb1[i].ZJGYBHWJLWFPBL.ToString();
                    sv.Cells[4, 9].Text = listOD_ZZ_Hznsqyfpb1[i].ZJGYBHWJLWJZJTFPBL.ToString();
                    sv.Cells[4, 10].Text = listOD_ZZ_Hznsqyfpb1[i].ZJGYSFWFPBL.ToString();
                    sv.Cells[4, 11].Text = listOD_ZZ_Hznsqyfpb1[i].ZJGYSFWJZJTFPBL.ToString();
                    sv.Cells[4, 12].Text = listOD_ZZ_Hznsqyfpb1[i].ZJGYBHWJLWFPSE.ToString();
                    sv.Cells[4, 13].Text = listOD_ZZ_Hznsqyfpb1[i].ZJGYBHWJLWJZJTFPSE.ToString();
                    sv.Cells[4, 14].Text = listOD_ZZ_Hznsqyfpb1[i].ZJGYSFWFPSE.ToString();
                    sv.Cells[4, 15].Text = listOD_ZZ_Hznsqyfpb1[i].ZJGYSFWJZJTFPSE.ToString();
                }
                IList<OD_ZZ_Hznsqyfpb2> listOD_ZZ_Hznsqyfpb2 = BLLFactory.BLLInstance.CreateOD_ZZ_Hznsqyfpb2().GetModelList("BXH = " + model.BXH);
                // Branch records fill the sheet from row 7 down; the last record is the saved total row.
                int intTempRowCount = listOD_ZZ_Hznsqyfpb2.Count - 1;
                // Inserts Count - 2 rows, each placed just above the last two rows. For example,
                // with 5 records three rows are added, and the fill loop below writes four records
                // to rows 7 to 10. With 0 or 1 record, neither loop runs.
                for (int i = 0; i < listOD_ZZ_Hznsqyfpb2.Count - 2; i++)
                {
                    //除去默认行之后有几行就加几行
                    sv.AddRows(sv.RowCount - 2, 1);
                    // The new row sits at RowCount - 3 after the insert. It receives a copy of row
                    // 7, starting at column 1 and spanning ColumnCount - 1 columns, so it gets the
                    // template's cells; column 0 is not copied.
                    sv.CopyRange(7, 1, sv.RowCount - 3, 1, 1, sv.ColumnCount - 1, false);
                }
                // Writes Count - 1 records, so the last record is never written. Columns 0 and 3
                // are left as they are.
                for (int i = 0; i < intTempRowCount; i++)
                {
                    sv.Cells[i + 7, 1].Text = listOD_ZZ_Hznsqyfpb2[i].FZJGNSRSBH.ToString();
                    sv.Cells[i + 7, 2].Text = listOD_ZZ_Hznsqyfpb2[i].FZJGMC.ToString();
                    sv.Cells[i + 7, 4].Text = listOD_ZZ_Hznsqyfpb2[i].FZJGYBHWJLWXSSR.ToString();
                    sv.Cells[i + 7, 5].Text = listOD_ZZ_Hznsqyfpb2[i].FZJGYBHWJLWJZJTXSSR.ToString();
                    sv.Cells[i + 7, 6].Text = listOD_ZZ_Hznsqyfpb2[i].FZJGYSFWXSSR.ToString();
                    sv.Cells[i + 7, 7].Text = listOD_ZZ_Hznsqyfpb2[i].FZJGYSFWJZJTXSSR.ToString();
                    sv.Cells[i + 7, 8].Text = listOD_ZZ_Hznsqyfpb2[i].FZJGYBHWJLWFPBL.ToString();
                    sv.Cells[i + 7, 9].Text = listOD_ZZ_Hznsqyfpb2[i].FZJGYBHWJLWJZJTFPBL.ToString();
                    sv.Cells[i + 7, 10].Text = listOD_ZZ_Hznsqyfpb2[i].FZJGYSFWFPBL.ToString();
                    sv.Cells[i + 7, 11].Text = listOD_ZZ_Hznsqyfpb2[i].FZJGYSFWJZJTFPBL.ToString();
                    sv.Cells[i + 7, 12].Text = listOD_ZZ_Hznsqyfpb2[i].FZJGYBHWJLWFPSE.ToString();
                    sv.Cells[i + 7, 13].Text = listOD_ZZ_Hznsqyfpb2[i].FZJGYBHWJLWJZJTFPSE.ToString();
                    sv.Cells[i + 7, 14].Text = listOD_ZZ_Hznsqyfpb2[i].FZJGYSFWFPSE.ToString();
                    sv.Cells[i + 7, 15].Text = listOD_ZZ_Hznsqyfpb2[i].FZJGYSFWJZJTFPSE.ToString();
                }
                int lastrow = listOD_ZZ_Hznsqyfpb2.Count - 1;
                // The totals row is RowCount - 2. Each SUM starts at A1 row 8, which is zero-based
                // row 7, and ends at A1 row RowCount - 2, which is the zero-based row just above
                // the totals. For example, with RowCount 12 the formula is SUM(E8:E10), covering
                // rows 7 to 9. Only columns 4 to 7 and 12 to 15 get totals.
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
                // Without a saved return, no rows are inserted, and the totals end at A1 row
                // RowCount - 2.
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
        private void Load_SB_DX1(FarPoint.Win.Spread.SheetView sv)
        {
            // Form code 7004 is used for both lookups below. The name, period and taxpayer-ID
            // header cells are written before the saved records are checked.
            string sq = GetSq();
            sv.Cells[1, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[1, 6].Text = "税款所属期： " + SSSQStr.Substring(0, 4).ToString() + "年" + SSSQStr.Substring(5, 2).ToString() + "月" + SSSQStr.Substring(8, 2).ToString() + "日 至" + SSSZStr.Substring(0, 4).ToString() + "年" + SSSZStr.Substring(5, 2).ToString() + "月" + SSSZStr.Substring(8, 2).ToString() + "日";
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            //实 例
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7004, sq);
            // modelQnr is fetched with the same taxpayer, code 7004 and period as model, so both
            // lookups return the same record.
            OD_BB_BSY modelQnr = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7004, sq);
            if (model != null)
            {
                // Each record's LC picks its row as LC + 5 in the upper section of the sheet.
                IList<OD_ZZ_CDD_DX1> listOD_ZZ_CDD_DX1 = BLLFactory.BLLInstance.CreateOD_ZZ_CDD_DX1().GetModelList("BXH = " + model.BXH);
                for (int i = 0; i < listOD_ZZ_CDD_DX1.Count; i++)
                {
                    // A cell whose current text contains "--" is skipped, so the template's dash
                    // text survives; only other cells receive the saved value. The same check
                    // guards each of columns 1 to 8.
                    if (sv.Cells[listOD_ZZ_CDD_DX1[i].LC + 5, 1].Text.Contains("--") == false)
                    {
                        sv.Cells[listOD_ZZ_CDD_DX1[i].LC + 5, 1].Text = listOD_ZZ_CDD_DX1[i].XSE.ToString();
                    }
                    if (sv.Cells[listOD_ZZ_CDD_DX1[i].LC + 5, 2].Text.Contains("--") == false)
                    {
                        sv.Cells[listOD_ZZ_CDD_DX1[i].LC + 5, 2].Text = listOD_ZZ_CDD_DX1[i].YSK.ToString();
                    }
                    if (sv.Cells[listOD_ZZ_CDD_DX1[i].LC + 5, 3].Text.Contains("--") == false)
                    {
                        sv.Cells[listOD_ZZ_CDD_DX1[i].LC + 5, 3].Text = listOD_ZZ_CDD_DX1[i].YZL.ToString();
                    }
                    if (sv.Cells[listOD_ZZ_CDD_DX1[i].LC + 5, 4].Text.Contains("--") == false)
                    {
                        sv.Cells[listOD_ZZ_CDD_DX1[i].LC + 5, 4].Text = listOD_ZZ_CDD_DX1[i].YJSE.ToString();
                    }
                    if (sv.Cells[listOD_ZZ_CDD_DX1[i].LC + 5, 5].Text.Contains("--") == false)
                    {
                        sv.Cells[listOD_ZZ_CDD_DX1[i].LC + 5, 5].Text = listOD_ZZ_CDD_DX1[i].CBXSE.ToString();
                    }
                    if (sv.Cells[listOD_ZZ_CDD_DX1[i].LC + 5, 6].Text.Contains("--") == false)
                    {
                        sv.Cells[listOD_ZZ_CDD_DX1[i].LC + 5, 6].Text = listOD_ZZ_CDD_DX1[i].SYSL.ToString();
                    }
                    if (sv.Cells[listOD_ZZ_CDD_DX1[i].LC + 5, 7].Text.Contains("--") == false)
                    {
                        sv.Cells[listOD_ZZ_CDD_DX1[i].LC + 5, 7].Text = listOD_ZZ_CDD_DX1[i].CBSE.ToString();
                    }
                    if (sv.Cells[listOD_ZZ_CDD_DX1[i].LC + 5, 8].Text.Contains("--") == false)
                    {
                        sv.Cells[listOD_ZZ_CDD_DX1[i].LC + 5, 8].Text = listOD_ZZ_CDD_DX1[i].BZ.ToString();
                    }

                }
            }
            else
            {
                // In this loader the toggle is switched on before LoadSQSJ runs, the reverse order
                // from Load_FLZL5Ygz.
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }

            if (modelQnr != null)
            {
                IList<OD_ZZ_CDD_DX2> listOD_ZZ_CDD_DX1 = BLLFactory.BLLInstance.CreateOD_ZZ_CDD_DX2().GetModelList("BXH = " + modelQnr.BXH);
                // This list, queried with model.BXH, drives both the row inserts and the filling
                // below.
                IList<OD_ZZ_CDD_DX2> listOD_ZZ_CDD_DX2 = BLLFactory.BLLInstance.CreateOD_ZZ_CDD_DX2().GetModelList("BXH = " + model.BXH);
                int intQtaxCount = listOD_ZZ_CDD_DX1.Count;
                // Inserts Count - 2 rows just above the last two rows, copies row 16 across the
                // full width onto each new row, and numbers column 0 as RowCount - 18. For
                // example, with RowCount 20 before an insert, the new row is 18, RowCount becomes
                // 21, and column 0 of that row gets 3.
                for (int i = 0; i < listOD_ZZ_CDD_DX2.Count - 2; i++)
                {
                    sv.AddRows(sv.RowCount - 2, 1);
                    sv.CopyRange(16, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                    sv.Cells[sv.RowCount - 3, 0].Text = (sv.RowCount - 18).ToString();
                }
                for (int i = 0; i < listOD_ZZ_CDD_DX2.Count; i++)
                {
                    // Records go to row LC + 15, so LC 1 lands on row 16, the row used as the copy
                    // template. Columns 2 and 5 are not written.
                    if (sv.Cells[listOD_ZZ_CDD_DX2[i].LC + 15, 1].Text.Contains("--") == false)
                    {
                        sv.Cells[listOD_ZZ_CDD_DX2[i].LC + 15, 1].Text = listOD_ZZ_CDD_DX2[i].PZZLMC.ToString();
                    }
                    if (sv.Cells[listOD_ZZ_CDD_DX2[i].LC + 15, 3].Text.Contains("--") == false)
                    {
                        sv.Cells[listOD_ZZ_CDD_DX2[i].LC + 15, 3].Text = listOD_ZZ_CDD_DX2[i].JE.ToString();
                    }
                    if (sv.Cells[listOD_ZZ_CDD_DX2[i].LC + 15, 4].Text.Contains("--") == false)
                    {
                        sv.Cells[listOD_ZZ_CDD_DX2[i].LC + 15, 4].Text = listOD_ZZ_CDD_DX2[i].JXSE.ToString();
                    }
                    if (sv.Cells[listOD_ZZ_CDD_DX2[i].LC + 15, 6].Text.Contains("--") == false)
                    {
                        sv.Cells[listOD_ZZ_CDD_DX2[i].LC + 15, 6].Text = listOD_ZZ_CDD_DX2[i].SKSB.ToString();
                    }
                    if (sv.Cells[listOD_ZZ_CDD_DX2[i].LC + 15, 7].Text.Contains("--") == false)
                    {
                        sv.Cells[listOD_ZZ_CDD_DX2[i].LC + 15, 7].Text = listOD_ZZ_CDD_DX2[i].RZ.ToString();
                    }
                    if (sv.Cells[listOD_ZZ_CDD_DX2[i].LC + 15, 8].Text.Contains("--") == false)
                    {
                        sv.Cells[listOD_ZZ_CDD_DX2[i].LC + 15, 8].Text = listOD_ZZ_CDD_DX2[i].BZ.ToString();
                    }
                    // The totals sit at RowCount - 2, and A1 row 17 is zero-based row 16. The
                    // formulas are rewritten on every pass with the same range because the row
                    // count no longer changes here. An empty list sets no formulas at all.
                    sv.Cells[sv.RowCount - 2, 3].Formula = "SUM(D17:D" + (sv.RowCount - 2).ToString() + ")";
                    sv.Cells[sv.RowCount - 2, 4].Formula = "SUM(E17:E" + (sv.RowCount - 2).ToString() + ")";
                    sv.Cells[sv.RowCount - 2, 6].Formula = "SUM(G17:G" + (sv.RowCount - 2).ToString() + ")";
                }
            }
            else
            {
                // The no-header branch repeats the one above: it turns the toggle on and calls
                // LoadSQSJ, so both can run twice in one load.
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
        }
        private void Load_SB_DL1(FarPoint.Win.Spread.SheetView sv)
        {
            string sq = GetSq();
            // The fill date always shows today, whether or not a saved header exists.
            sv.Cells[2, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            sv.Cells[1, 0].Text = "税款所属期： " + SSSQStr.Substring(0, 4).ToString() + "年" + SSSQStr.Substring(5, 2).ToString() + "月" + SSSQStr.Substring(8, 2).ToString() + "日 至" + SSSZStr.Substring(0, 4).ToString() + "年" + SSSZStr.Substring(5, 2).ToString() + "月" + SSSZStr.Substring(8, 2).ToString() + "日";
            //实 例
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7003, sq);
            // Form code 7003; Load_SB_DL2 uses the same code, so both sheets read one saved
            // header.
            if (model != null)
            {
                IList<OD_ZZ_CDD_DL1> listOD_ZZ_CDD_DL1 = BLLFactory.BLLInstance.CreateOD_ZZ_CDD_DL1().GetModelList("BXH = " + model.BXH);
                // Every record writes the same fixed cells in rows 3 to 6, so only the last
                // record's values remain.
                for (int i = 0; i < listOD_ZZ_CDD_DL1.Count; i++)
                {
                    if (sv.Cells[3, 1].Text.Contains("--") == false)
                    {
                        sv.Cells[3, 1].Text = listOD_ZZ_CDD_DL1[i].NSRDJH.ToString();
                    }
                    if (sv.Cells[3, 4].Text.Contains("--") == false)
                    {
                        sv.Cells[3, 4].Text = listOD_ZZ_CDD_DL1[i].SLSDLJT.ToString();
                    }
                    if (sv.Cells[4, 1].Text.Contains("--") == false)
                    {
                        sv.Cells[4, 1].Text = listOD_ZZ_CDD_DL1[i].NSRMC.ToString();
                    }
                    if (sv.Cells[4, 3].Text.Contains("--") == false)
                    {
                        sv.Cells[4, 3].Text = listOD_ZZ_CDD_DL1[i].FDDBR.ToString();
                    }
                    if (sv.Cells[4, 5].Text.Contains("--") == false)
                    {
                        sv.Cells[4, 5].Text = listOD_ZZ_CDD_DL1[i].SCJYD.ToString();
                    }
                    if (sv.Cells[5, 1].Text.Contains("--") == false)
                    {
                        sv.Cells[5, 1].Text = listOD_ZZ_CDD_DL1[i].KHYH.ToString();
                    }
                    if (sv.Cells[5, 4].Text.Contains("--") == false)
                    {
                        // The account shown always comes from PublicInfo.Sys_Comp, not from the
                        // saved record. An empty KHZH leaves the cell blank.
                        if (PublicInfo.Sys_Comp.KHZH.Equals(""))
                        {
                            sv.Cells[5, 4].Text = "";
                        }
                        else
                        {
                            // Keeps the first four and last four characters and fills the middle
                            // with asterisks. For example, a 12-character account shows 4
                            // characters, 4 asterisks and 4 characters. An 8-character account
                            // gets no asterisks and shows in full.
                            sv.Cells[5, 4].Text = PublicInfo.Sys_Comp.KHZH.Substring(0, 4) + string.Empty.PadRight(PublicInfo.Sys_Comp.KHZH.Length - 8, '*') + PublicInfo.Sys_Comp.KHZH.Substring(PublicInfo.Sys_Comp.KHZH.Length - 4, 4);
                        }
                    }
                    if (sv.Cells[6, 4].Text.Contains("--") == false)
                    {
                        sv.Cells[6, 4].Text = listOD_ZZ_CDD_DL1[i].LXDH.ToString();
                    }
                    if (sv.Cells[6, 1].Text.Contains("--") == false)
                    {
                        sv.Cells[6, 1].Text = listOD_ZZ_CDD_DL1[i].QYLX.ToString();
                    }
                }
            }
            else
            {
                // With nothing saved, the values come from the company profile, and no "--" check
                // is made. Cells (3,4) and (6,1) are not written in this branch.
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
                    // Uses the same four-and-four masking as the saved-record branch above.
                    sv.Cells[5, 4].Text = PublicInfo.Sys_Comp.KHZH.Substring(0, 4) + string.Empty.PadRight(PublicInfo.Sys_Comp.KHZH.Length - 8, '*') + PublicInfo.Sys_Comp.KHZH.Substring(PublicInfo.Sys_Comp.KHZH.Length - 4, 4);
                }
                sv.Cells[6, 4].Text = PublicInfo.Sys_Comp.FxScjydlxdh;
            }
        }
        private void Load_SB_DL2(FarPoint.Win.Spread.SheetView sv)
        {
            string sq = GetSq();
            // Reads the same code 7003 header as Load_SB_DL1; this loader fills only the rows from
            // 12 down.
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7003, sq);
            if (model != null)
            {
                IList<OD_ZZ_CDD_DL2> listOD_ZZ_CDD_DL2 = BLLFactory.BLLInstance.CreateOD_ZZ_CDD_DL2().GetModelList("BXH = " + model.BXH);
                // Inserts Count - 1 rows at the position GetJmmxbRg2RowStartDL returns, then
                // copies row 12 onto the row just above that position. The position is asked for
                // again after the insert, so the copy target follows whatever the method reports
                // for the grown sheet. StopCellEditing before each insert ends any open edit.
                for (int i = 0; i < listOD_ZZ_CDD_DL2.Count - 1; i++)
                {
                    fpSpread1.StopCellEditing();
                    sv.AddRows(GetJmmxbRg2RowStartDL(), 1);
                    sv.CopyRange(12, 0, GetJmmxbRg2RowStartDL() - 1, 0, 1, sv.ColumnCount, false);
                }
                // Record i goes to row 12 + i. The first record fills template row 12, and the
                // inserted rows take the rest.
                for (int i = 0; i < listOD_ZZ_CDD_DL2.Count; i++)
                {
                    if (sv.Cells[i + 12, 0].Text.Contains("--") == false)
                    {
                        sv.Cells[i + 12, 0].Text = listOD_ZZ_CDD_DL2[i].XSDL.ToString();
                    }
                    if (sv.Cells[i + 12, 1].Text.Contains("--") == false)
                    {
                        sv.Cells[i + 12, 1].Text = listOD_ZZ_CDD_DL2[i].DJ.ToString();
                    }
                    if (sv.Cells[i + 12, 2].Text.Contains("--") == false)
                    {
                        sv.Cells[i + 12, 2].Text = listOD_ZZ_CDD_DL2[i].SDSR.ToString();
                    }
                    if (sv.Cells[i + 12, 3].Text.Contains("--") == false)
                    {
                        sv.Cells[i + 12, 3].Text = listOD_ZZ_CDD_DL2[i].QZBZSEJWFY.ToString();
                    }
                    if (sv.Cells[i + 12, 4].Text.Contains("--") == false)
                    {
                        sv.Cells[i + 12, 4].Text = listOD_ZZ_CDD_DL2[i].YSJWFY.ToString();
                    }
                    if (sv.Cells[i + 12, 5].Text.Contains("--") == false)
                    {
                        sv.Cells[i + 12, 5].Text = listOD_ZZ_CDD_DL2[i].DESLHZSL.ToString();
                    }

                }
            }
            else
            {
                // With nothing saved, formula checking is switched on and then LoadSQSJ fills the
                // sheet with earlier data.
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
        }
        #endregion

    }
}
