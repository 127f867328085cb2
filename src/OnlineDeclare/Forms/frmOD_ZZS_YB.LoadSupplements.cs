/*
 * Fills the supplementary sheets of the general VAT return in a FarPoint SheetView, either from
 * records saved for the current period or, when none exist, by preparing them for new entry. Each
 * loader gets the period from GetSq and looks up the report record for the taxpayer number, sheet
 * id and period. It then uses that record's BXH to fetch the sheet's detail rows. The record's
 * SFGSJY value decides whether tsbFormula is checked, and tsbFormula_CheckedChanged is then called
 * directly to apply that state; with no record the flag is checked. Grid rows are added before
 * values are written, so a long saved list still fits, and most loaders leave any cell whose text
 * contains "--" as it is.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.Common.Security;
using Microsoft.VisualBasic;
using FarPoint.Win.Spread;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 一般纳税人增值税纳税申报表主界面
    /// </summary>
    public partial class frmOD_ZZS_YB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region                                 增值税一般申报项目 补充资料 加载与查询数据

        /// <summary>
        /// Loads the sheet saved under SB_9CPYGXCMX, writing detail records from row 8 downward.
        /// With no saved record it only turns the formula flag on and leaves the rows as laid out.
        /// </summary>
        private void Load_SB_9CPYGXCMX(SheetView sv)
        {
           
            // GetSq supplies the period key that, with the taxpayer number and sheet id, selects
            // the saved report record.
            string sq = GetSq();
            sv.Cells[1, 0].Text = GetSpanString();
            sv.Cells[2, 0].Text = string.Format("单位名称（印章）：{0}", PublicInfo.Sys_Comp.NSRMC);

            // A null result means nothing was saved for this period, which sends control to the
            // else branch.
            OD_BB_BSY b_modle = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)SB_ID.SB_9CPYGXCMX, sq);
            if (b_modle != null)
            {
                // SFGSJY equal to 1 restores a checked tsbFormula, and any other value unchecks
                // it. The handler is invoked directly with null sender and arguments, so it must
                // not depend on either.
                if (b_modle.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // The report record's BXH is the key tying these detail rows to it; the filter is
                // passed as a plain string expression.
                List<OD_ZZ_CPYGXCMX> lst_cp = BLLInstance.CreateOD_ZZ_CPYGXCMX().GetModelList("BXH = " + b_modle.BXH);
                // Adds one grid row for each record beyond the first two, so five records call
                // tsbAddLine_8 three times; with zero, one or two records the loop body never
                // runs.
                for (int i = 0; i < lst_cp.Count - 2; i++)
                {
                    tsbAddLine_8();
                }
                FarPoint.Win.Spread.CellType.ComboBoxCellType comb = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                // Record i lands on row i + 8. Quantity columns are written only where the cell
                // text does not contain "--", so such a marker survives the load. The name in
                // column 0 and the amount columns 3, 7, 10, 13 and 17 are always overwritten.
                for (int i = 0; i < lst_cp.Count; i++)
                {
                    sv.Cells[i + 8, 0].Text = lst_cp[i].YPXHMC.ToString();
                    if (!sv.Cells[i + 8, 1].Text.Contains("--"))
                    {
                        sv.Cells[i + 8, 1].Text = lst_cp[i].QCKCZGSL.ToString();
                    }
                    if (!sv.Cells[i + 8, 2].Text.Contains("--"))
                    {
                        sv.Cells[i + 8, 2].Text = lst_cp[i].QCKCDCSL.ToString();
                    }
                    if (!sv.Cells[i + 8, 5].Text.Contains("--"))
                    {
                        sv.Cells[i + 8, 5].Text = lst_cp[i].BQRKZGSL.ToString();
                    }
                    if (!sv.Cells[i + 8, 6].Text.Contains("--"))
                    {
                        sv.Cells[i + 8, 6].Text = lst_cp[i].BQRKDCSL.ToString();
                    }
                    if (!sv.Cells[i + 8, 9].Text.Contains("--"))
                    {
                        sv.Cells[i + 8, 9].Text = lst_cp[i].BQCKYSSL.ToString();
                    }
                    if (!sv.Cells[i + 8, 11].Text.Contains("--"))
                    {
                        sv.Cells[i + 8, 11].Text = lst_cp[i].BQCKFYSZYSL.ToString();
                    }
                    if (!sv.Cells[i + 8, 12].Text.Contains("--"))
                    {
                        sv.Cells[i + 8, 12].Text = lst_cp[i].BQCKFYSDCSL.ToString();
                    }
                    if (!sv.Cells[i + 8, 15].Text.Contains("--"))
                    {
                        sv.Cells[i + 8, 15].Text = lst_cp[i].QMKCZGSL.ToString();
                    }
                    if (!sv.Cells[i + 8, 16].Text.Contains("--"))
                    {
                        sv.Cells[i + 8, 16].Text = lst_cp[i].QMKCDCSL.ToString();
                    }
                    sv.Cells[i + 8, 3].Text = lst_cp[i].QCKCZGJE.ToString();
                    sv.Cells[i + 8, 7].Text = lst_cp[i].BQRKZGJE.ToString();
                    sv.Cells[i + 8, 10].Text = lst_cp[i].BQCKYSJE.ToString();
                    sv.Cells[i + 8, 13].Text = lst_cp[i].BQCKFYSZYJE.ToString();
                    sv.Cells[i + 8, 17].Text = lst_cp[i].QMKCZGJE.ToString();
                }
            }
            else
            {
                // With no saved record, the formula flag is switched on and applied through the
                // same handler.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

        }
        /// <summary>
        /// Loads the sheet saved under SB_10YSFP. Each record goes on the row given by its LC value
        /// plus 4, not by its position in the list.
        /// </summary>
        private void Load_SB_10YSFP(SheetView sv)
        {
            string sq = GetSq();

            // The record's LRSJ dates the sheet in row 1 when a record exists; otherwise today's
            // date is shown there.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)SB_ID.SB_10YSFP, sq);
            if (bsy != null)
            {
                sv.Cells[1, 0].Text = Convert.ToDateTime(bsy.LRSJ).ToString("yyyy-MM-dd");
            }
            else
            {
                sv.Cells[1, 0].Text = System.DateTime.Now.ToString("yyyy-MM-dd");
            }
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // The declaration-period label in row 2 column 7 always shows the current date, even
            // when a saved record exists.
            sv.Cells[2, 7].Text = string.Format("申报时期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd"));
            sv.Cells[3, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);

            if (bsy != null)
            {
                //1.是否点击过表达式
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_ZZ_YSFP> ysfp = BLLInstance.CreateOD_ZZ_YSFP().GetModelList("BXH = " + bsy.BXH);
                // Inside the loop the condition i < ysfp.Count always holds, so one row is added
                // for every record after the first: three records call tsbAddLine_9 twice.
                for (int i = 0; i < ysfp.Count; i++)
                {
                    if (i >= 1 && i < ysfp.Count)
                    {
                        tsbAddLine_9();
                    }
                    // A record with LC 1 lands on row 5. Each column is skipped separately when
                    // its cell already contains "--".
                    if (!sv.Cells[ysfp[i].LC + 4, 1].Text.Contains("--"))
                    {
                        sv.Cells[ysfp[i].LC + 4, 1].Text = ysfp[i].Fpzl.ToString();
                    }
                    if (!sv.Cells[ysfp[i].LC + 4, 2].Text.Contains("--"))
                    {
                        sv.Cells[ysfp[i].LC + 4, 2].Text = ysfp[i].Fpdm.ToString();
                    }
                    if (!sv.Cells[ysfp[i].LC + 4, 3].Text.Contains("--"))
                    {
                        sv.Cells[ysfp[i].LC + 4, 3].Text = ysfp[i].Fphm.ToString();
                    }
                    if (!sv.Cells[ysfp[i].LC + 4, 4].Text.Contains("--"))
                    {
                        // A Kprq equal to 1900-01-01 is treated as no date, and the cell keeps its
                        // current text.
                        if (ysfp[i].Kprq != null && (ysfp[i].Kprq != DateTime.Parse("1900-01-01")))
                        {
                            sv.Cells[ysfp[i].LC + 4, 4].Text = ysfp[i].Kprq.ToString();
                        }
                    }
                    if (!sv.Cells[ysfp[i].LC + 4, 5].Text.Contains("--"))
                    {
                        sv.Cells[ysfp[i].LC + 4, 5].Text = ysfp[i].Mc.ToString();
                    }
                    if (!sv.Cells[ysfp[i].LC + 4, 6].Text.Contains("--"))
                    {
                        sv.Cells[ysfp[i].LC + 4, 6].Text = ysfp[i].Sbh.ToString();
                    }
                    if (!sv.Cells[ysfp[i].LC + 4, 7].Text.Contains("--"))
                    {
                        sv.Cells[ysfp[i].LC + 4, 7].Text = ysfp[i].Swjmc.ToString();
                    }
                    if (!sv.Cells[ysfp[i].LC + 4, 8].Text.Contains("--"))
                    {
                        sv.Cells[ysfp[i].LC + 4, 8].Text = ysfp[i].Swjdm.ToString();
                    }
                    if (!sv.Cells[ysfp[i].LC + 4, 9].Text.Contains("--"))
                    {
                        sv.Cells[ysfp[i].LC + 4, 9].Text = ysfp[i].Kpje.ToString();
                    }
                    if (!sv.Cells[ysfp[i].LC + 4, 10].Text.Contains("--"))
                    {
                        sv.Cells[ysfp[i].LC + 4, 10].Text = ysfp[i].Yfje.ToString();
                    }
                    if (!sv.Cells[ysfp[i].LC + 4, 11].Text.Contains("--"))
                    {
                        sv.Cells[ysfp[i].LC + 4, 11].Text = ysfp[i].Jxse.ToString();
                    }
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Loads the sheet saved under SB_11DKSEJSB into row 5, columns 0 to 6. With no saved
        /// record it derives those seven values from last month's records instead.
        /// </summary>
        private void Load_SB_11DKSEJSB(SheetView sv)
        {
            string sq = GetSq();
            sv.Cells[1, 0].Text = GetSpanString();
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);

            OD_BB_BSY b_modle = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)SB_ID.SB_11DKSEJSB, sq);
            //1.是否点击过表达式
            if (b_modle != null)
            {
                if (b_modle.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_ZZ_DKSEJSB> ds = BLLInstance.CreateOD_ZZ_DKSEJSB().GetModelList("BXH = " + b_modle.BXH);
                // Every pass writes the first record's ITEM1 to ITEM7, so only ds[0] reaches the
                // sheet; an empty list leaves row 5 untouched.
                for (int i = 0; i < ds.Count; i++)
                {
                    sv.Cells[5, 0].Text = ds[0].ITEM1.ToString();
                    sv.Cells[5, 1].Text = ds[0].ITEM2.ToString();
                    sv.Cells[5, 2].Text = ds[0].ITEM3.ToString();
                    sv.Cells[5, 3].Text = ds[0].ITEM4.ToString();
                    sv.Cells[5, 4].Text = ds[0].ITEM5.ToString();
                    sv.Cells[5, 5].Text = ds[0].ITEM6.ToString();
                    sv.Cells[5, 6].Text = ds[0].ITEM7.ToString();
                    fpSpread1.StopCellEditing();
                }

            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                // Last month's records are looked up under sheet ids 100 and 101 for the period in
                // OD_SB_Date.MonthString, and either may be null.
                string lastmonth = OD_SB_Date.MonthString;
                OD_BB_BSY jx = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, lastmonth);
                OD_BB_BSY th = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 101, lastmonth);
                // All seven values are nullable decimals that start at 0. A null read from the
                // records carries through the arithmetic and shows as an empty cell, because a
                // nullable without a value prints as an empty string.
                decimal? khsl = new decimal();
                decimal? lsyttdi = new decimal();
                decimal? lsyttxj = new decimal();
                decimal? yingtuitdi = new decimal();
                decimal? mianditui = new decimal();
                decimal? dkjy = new decimal();
                decimal? mdtjy = new decimal();
                if (jx != null)
                {
                    // Fixed positions are read from the main table: YBBNLJ of entry 12 and YBBYS
                    // of entries 10 and 17. The list must therefore hold at least 18 entries.
                    List<OD_ZZ_ZB> zb = BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH=" + jx.BXH);
                    khsl = zb[12].YBBNLJ;
                    lsyttdi = zb[10].YBBYS;
                    lsyttxj = zb[17].YBBYS;
                    if (th != null)
                    {

                        List<OD_ZZ_FLZL1> th2 = BLLInstance.CreateOD_ZZ_FLZL1().GetModelList("BXH=" + th.BXH);
                        // th2 must hold at least seven entries. The ratio is HJ_YNSE of entry 0
                        // plus entry 2 minus entry 6, divided by lsyttdi. It is forced to 0 when
                        // lsyttdi is 0, which avoids dividing by zero, or when no record 101
                        // exists.
                        if (lsyttdi != 0)
                        {
                            yingtuitdi = ((th2[0].HJ_YNSE + th2[2].HJ_YNSE) - th2[6].HJ_YNSE) / lsyttdi;
                        }
                        else
                        {
                            yingtuitdi = 0;
                        }
                    }
                    else
                    {
                        yingtuitdi = 0;
                    }
                    // When lsyttxj exceeds lsyttdi the product is 0. A null in either value makes
                    // the comparison false, so the product is still computed and comes out null.
                    if (!(lsyttxj > lsyttdi))
                    {
                        mianditui = (lsyttdi - lsyttxj) * yingtuitdi;
                    }
                    else
                    {
                        mianditui = 0;
                    }
                    // Worked example: khsl 500, lsyttdi 1000, lsyttxj 400, and HJ_YNSE entries
                    // 300, 100 and 100 give yingtuitdi 0.3, mianditui 600 × 0.3 = 180, dkjy 180
                    // because 500 > 180, and mdtjy 500 − 180 = 320.
                    dkjy = khsl > mianditui ? mianditui : khsl;//抵扣结余
                    mdtjy = khsl - dkjy;//免抵退结余
                }
                else
                {
                    // Without last month's record 100, every value is 0, so row 5 shows seven
                    // zeros.
                    mdtjy = 0;
                    dkjy = 0;
                    mianditui = 0;
                    yingtuitdi = 0;
                    lsyttxj = 0;
                    lsyttdi = 0;
                    khsl = 0;
                }
                sv.Cells[5, 0].Text = khsl.ToString();
                sv.Cells[5, 1].Text = lsyttdi.ToString();
                sv.Cells[5, 2].Text = lsyttxj.ToString();
                sv.Cells[5, 3].Text = yingtuitdi.ToString();
                sv.Cells[5, 4].Text = mianditui.ToString();
                sv.Cells[5, 5].Text = dkjy.ToString();
                sv.Cells[5, 6].Text = mdtjy.ToString();



            }
        }//抵扣税额计算表
        /// <summary>
        /// Loads the sheet saved under SB_Cpxstj. Record i fills columns 2 and 3 of row i + 4 with
        /// XSSL and XSE; no rows are added and no "--" check is made.
        /// </summary>
        private void Load_SB_Cpxstj(SheetView sv)
        {
            string sq = GetSq();
            sv.Cells[1, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[1, 1].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            // The fill date first shows today. It is replaced by the record's LRSJ when a record
            // exists and LRSJ has a value.
            sv.Cells[2, 0].Text = string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));
            OD_BB_BSY b_modle = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)SB_ID.SB_Cpxstj, sq);
            if (b_modle != null)
            {
                DateTime b_date = b_modle.LRSJ.HasValue ? b_modle.LRSJ.Value : DateTime.Now;
                sv.Cells[2, 0].Text = string.Format("填表日期：{0}", b_date.ToString("yyyy年MM月dd日"));

                //1.是否点击过表达式
                if (b_modle.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZZ_Cpxstj> cplist = BLLInstance.CreateOD_ZZ_Cpxstj().GetModelList("BXH = " + b_modle.BXH);
                for (int i = 0; i < cplist.Count; i++)
                {
                    sv.Cells[i + 4, 2].Text = cplist[i].XSSL.ToString();
                    sv.Cells[i + 4, 3].Text = cplist[i].XSE.ToString();
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

        }//产品销售情况及增值税办法缴纳情况表
        /// <summary>
        /// Loads the sheet saved under SB_JMMXB, which holds two blocks: JmType 0 records in the
        /// upper block and JmType 1 records starting from the row returned by GetJmmxbRg2RowStart.
        /// </summary>
        private void Load_SB_Jmxmb(SheetView sv)
        {
            string sq = GetSq();
            sv.Cells[1, 0].Text = GetSpanString();
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            OD_BB_BSY b_modle = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)SB_ID.SB_JMMXB, sq);
            if (b_modle != null)
            {
                DateTime b_date = b_modle.LRSJ.HasValue ? b_modle.LRSJ.Value : DateTime.Now;
                // When a saved record exists, this writes the fill date into row 2 column 0,
                // replacing the taxpayer name set above.
                sv.Cells[2, 0].Text = string.Format("填表日期：{0}", b_date.ToString("yyyy年MM月dd日"));
                //1.是否点击过表达式
                if (b_modle.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                List<OD_ZZ_Com_Jmmxb> jmmxblist = BLLInstance.CreateOD_ZZ_Com_Jmmxb().GetModelList("BXH = " + b_modle.BXH);
                // Each block is sorted by LC, so row placement follows LC, not the order the
                // records were loaded.
                List<OD_ZZ_Com_Jmmxb> pp = jmmxblist.FindAll(o => o.JmType == 0).ToList().OrderBy(o => o.LC).ToList();

                for (int i = 0; i < pp.Count; i++)
                {
                    // The first record of the upper block is never written. Record i goes to row i
                    // + 6, and a row is added from i = 2 on: four records fill rows 7 to 9 and
                    // call AddLineJmmxb1 twice.
                    if (i == 0)
                    {
                    }
                    else
                    {
                        if (i > 1)
                        {
                            AddLineJmmxb1();
                        }
                        if (!sv.Cells[i + 6, 0].Text.Contains("--"))
                        {
                            // An empty name or the text "0" leaves the name cell unchanged.
                            if (!string.IsNullOrEmpty(pp[i].JmxzMC) && pp[i].JmxzMC != "0")
                            {
                                sv.Cells[i + 6, 0].Text = pp[i].JmxzMC;
                            }
                        }
                        if (!sv.Cells[i + 6, 3].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 3].Text = pp[i].QCYE.ToString();
                        }
                        if (!sv.Cells[i + 6, 4].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 4].Text = pp[i].BQFSE.ToString();
                        }
                        if (!sv.Cells[i + 6, 6].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 6].Text = pp[i].BQSJDJSE.ToString();
                        }
                        if (!sv.Cells[i + 6, 7].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 7].Text = pp[i].QMYE.ToString();
                        }
                    }
                }
                List<OD_ZZ_Com_Jmmxb> pq = jmmxblist.FindAll(o => o.JmType == 1).ToList().OrderBy(o => o.LC).ToList();
                // longEnd anchors the lower block, whose record i goes to row longEnd + 3 + i.
                int longEnd = GetJmmxbRg2RowStart(sv);
                for (int i = 0; i < pq.Count; i++)
                {
                    // Records 0 and 1 are handled the same way: only the opening balance in column
                    // 3 is written for them.
                    if (i == 0)
                    {
                        if (!sv.Cells[i + longEnd + 3, 3].Text.Contains("--"))
                        {
                            sv.Cells[i + longEnd + 3, 3].Text = pq[i].QCYE.ToString();
                        }
                    }
                    else if (i == 1)
                    {
                        if (!sv.Cells[i + longEnd + 3, 3].Text.Contains("--"))
                        {
                            sv.Cells[i + longEnd + 3, 3].Text = pq[i].QCYE.ToString();
                        }
                    }
                    else
                    {
                        if (i == 2)
                        {
                            // Only record 2's name is checked. If its trimmed length exceeds 8 and
                            // its first seven characters differ from the expected prefix, a
                            // warning is shown and the method returns. Rows already written stay
                            // in place, and the remaining records are not loaded.
                            if (pq[i].JmxzMC.Trim().Length > 8 && pq[i].JmxzMC.Substring(0, 7) != "其中：跨境服务")
                            {
                                MessageEx.ShowWarnMsg("您的免税项目数据有误，没有加载。可能是升级之前保存的数据，请重新填写免税项目！");
                                return;
                            }
                        }
                        // Rows are added from i = 4 on: six records in the lower block call
                        // AddLineJmmxb2 twice.
                        if (i > 3)
                        {
                            AddLineJmmxb2();
                        }
                        if (!sv.Cells[i + longEnd + 3, 0].Text.Contains("--"))
                        {
                            if (!string.IsNullOrEmpty(pq[i].JmxzMC) && pq[i].JmxzMC != "0")
                            {
                                sv.Cells[i + longEnd + 3, 0].Text = pq[i].JmxzMC;
                            }
                        }
                        if (!sv.Cells[i + longEnd + 3, 3].Text.Contains("--"))
                        {
                            sv.Cells[i + longEnd + 3, 3].Text = pq[i].QCYE.ToString();
                        }
                        if (!sv.Cells[i + longEnd + 3, 4].Text.Contains("--"))
                        {
                            sv.Cells[i + longEnd + 3, 4].Text = pq[i].BQFSE.ToString();
                        }
                        if (!sv.Cells[i + longEnd + 3, 6].Text.Contains("--"))
                        {
                            sv.Cells[i + longEnd + 3, 6].Text = pq[i].BQSJDJSE.ToString();
                        }
                        if (!sv.Cells[i + longEnd + 3, 7].Text.Contains("--"))
                        {
                            sv.Cells[i + longEnd + 3, 7].Text = pq[i].QMYE.ToString();
                        }
                    }
                }




            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                // With no saved record, LoadSQSJ runs after the formula flag is set, and the
                // totals are then set up as spreadsheet formulas.
                LoadSQSJ();
                int longEnd = GetJmmxbRg2RowStart(sv);
                // Row 6, columns 3 to 7, sums 1-based rows 8 to longEnd, which are row indexes 7
                // to longEnd − 1; longEnd 12 gives SUM(D8:D12). Each formula is also copied into
                // the cell's note.
                if (longEnd > 8)
                {
                    sv.Cells[6, 3].Formula = string.Format("SUM(D{0}:D{1})", 8, longEnd);
                    sv.Cells[6, 3].Note = sv.Cells[6, 3].Formula;
                    sv.Cells[6, 4].Formula = string.Format("SUM(E{0}:E{1})", 8, longEnd);
                    sv.Cells[6, 4].Note = sv.Cells[6, 4].Formula;
                    sv.Cells[6, 5].Formula = string.Format("SUM(F{0}:F{1})", 8, longEnd);
                    sv.Cells[6, 5].Note = sv.Cells[6, 5].Formula;
                    sv.Cells[6, 6].Formula = string.Format("SUM(G{0}:G{1})", 8, longEnd);
                    sv.Cells[6, 6].Note = sv.Cells[6, 6].Formula;
                    sv.Cells[6, 7].Formula = string.Format("SUM(H{0}:H{1})", 8, longEnd);
                    sv.Cells[6, 7].Note = sv.Cells[6, 7].Formula;
                }
                // The lower total row, at index longEnd + 3, sums from the next row down to the
                // last row: with longEnd 12 and 20 rows, row index 15 gets SUM(D17:D20).
                if (sv.RowCount > 15)
                {
                    sv.Cells[longEnd + 3, 3].Formula = string.Format("SUM(D{0}:D{1})", longEnd + 5, sv.Rows.Count);
                    sv.Cells[longEnd + 3, 3].Note = sv.Cells[longEnd + 3, 3].Formula;
                    sv.Cells[longEnd + 3, 4].Formula = string.Format("SUM(E{0}:E{1})", longEnd + 5, sv.Rows.Count);
                    sv.Cells[longEnd + 3, 4].Note = sv.Cells[longEnd + 3, 4].Formula;
                    sv.Cells[longEnd + 3, 5].Formula = string.Format("SUM(F{0}:F{1})", longEnd + 5, sv.Rows.Count);
                    sv.Cells[longEnd + 3, 5].Note = sv.Cells[longEnd + 3, 5].Formula;
                    sv.Cells[longEnd + 3, 6].Formula = string.Format("SUM(G{0}:G{1})", longEnd + 5, sv.Rows.Count);
                    sv.Cells[longEnd + 3, 6].Note = sv.Cells[longEnd + 3, 6].Formula;
                    sv.Cells[longEnd + 3, 7].Formula = string.Format("SUM(H{0}:H{1})", longEnd + 5, sv.Rows.Count);
                    sv.Cells[longEnd + 3, 7].Note = sv.Cells[longEnd + 3, 7].Formula;
                }
            }
        }//减免税额明细
        /// <summary>
        /// Loads the sheet saved under SB_FLZL5_YGZ. Only the first detail record is shown, in row
        /// 6 columns 0 to 5, and an empty list leaves that row untouched.
        /// </summary>
        private void Load_FLZL5Ygz(SheetView sv)
        {
            string sq = GetSq();
            OD_BB_BSY b_modle = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)SB_ID.SB_FLZL5_YGZ, sq);
            sv.Cells[2, 0].Text = GetSpanString();
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            if (b_modle != null)
            {
                //1.是否点击过表达式
                if (b_modle.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZZ_FLZL5Ygz> zgzlist = BLLInstance.CreateOD_ZZ_FLZL5Ygz().GetModelList("BXH = " + b_modle.BXH);
                if (zgzlist.Count > 0)
                {
                    sv.Cells[6, 0].Text = zgzlist[0].QCDDK.ToString();
                    sv.Cells[6, 1].Text = zgzlist[0].BQJXZJ.ToString();
                    sv.Cells[6, 2].Text = zgzlist[0].BQKDK.ToString();
                    sv.Cells[6, 3].Text = zgzlist[0].BQZRDDK.ToString();
                    sv.Cells[6, 4].Text = zgzlist[0].BQZCDDK.ToString();
                    sv.Cells[6, 5].Text = zgzlist[0].QMDDK.ToString();
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                // Here LoadSQSJ runs before the formula flag is set, which is the reverse of the
                // order used in Load_SB_Jmxmb.
                LoadSQSJ();
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// The body is empty, so a call leaves sv unchanged.
        /// </summary>
        private void Load_Jxjgmxb(SheetView sv)
        {
            #endregion
        }
    }
}
