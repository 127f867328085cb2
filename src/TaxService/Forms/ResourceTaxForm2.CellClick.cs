/*
 * Handles clicks on the resource-tax declaration spreadsheet. The handler branches on the integer
 * Tag of the active sheet, and within that on the clicked column and a data-row band. It opens
 * picker dialogs whose candidate codes come from business-layer queries built as SQL filter
 * strings. Those queries are scoped by the company's DJXH and sometimes by the current year and
 * month. The chosen codes go back into the grid. On some sheets they then drive a lookup through
 * TS_BB_CodeToText.TS_SD_Comlst_ZYS_CS, which fills, locks and greys dependent cells. Later steps
 * read cells written by earlier clicks, so column 2 always filters on whatever is in column 1 of
 * the same row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.BLLFactory ;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLL;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using TS_SFZRDXXB = Pelbevio.eTax.TaxService.Model.TS_SFZRDXXB;
using TS_YSBXX = Pelbevio.eTax.TaxService.Model.TS_YSBXX;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_ZYS : System.Windows.Forms.Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Makes a value safe to embed between single quotes in the filter strings below by
        /// doubling every quote: O'Brien becomes O''Brien. Convert.ToString turns a null cell value
        /// into an empty string, so an empty column 1 yields ZSPM_DM = '' rather than an exception.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Click handler for fpSpread1. Each sheet-Tag block is a separate if, and each column test
        /// inside a block is also separate. Because the column numbers in one block differ, at most
        /// one column branch runs per click. The exception is the 20702001 recalculation loop,
        /// which runs on every click on that sheet. Nothing is returned; every effect is a write to
        /// cells, Locked flags or BackColor of the active sheet.
        /// </summary>
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // Builds the lookup prefix from the first five characters of the tax-office code,
            // padded with six zeros. A code beginning 12345 gives 12345000000. Substring(0, 5)
            // throws if the code is shorter than five characters, and this runs before any other
            // check.
            string str_nssbm = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_zgswjDm.Substring(0, 5) + "000000";
            // A red fore color on the top-left cell turns off all click handling on every sheet.
            // Nothing after this point runs, not even the recalculation loop.
            if (fpSpread1 .ActiveSheet .Cells [0,0].ForeColor ==System .Drawing .Color .Red)
            {
                return ;
            }
            // These strings are pasted straight into SQL "in (...)" clauses, so each must already
            // be a valid comma-separated SQL list. They are also used with IndexOf, which tests
            // for a substring and not for exact list membership.
            string ComStrZm_cj = Get_xmlcode("zys_zspm_cj");
            string ComStrZm_yk = Get_xmlcode("zys_zspm_yk");
            string ComStrZm_ykjk = Get_xmlcode("zys_zspm_ykjk");
            string ComStrSfzr_cj = Get_xmlcode("zys_zszm_cj");
            string ComStrSfzr_cl = Get_xmlcode("zys_zszm_cl");
            string ComStrSfzr_yk = Get_xmlcode("zys_zszm_yk");
            string ComStrSfzr_jk = Get_xmlcode("zys_zszm_jk");
            // Shared by the column 1 and column 2 branches of the 20703002 and 20703003 sheets to
            // build the lookup key. Both start empty on each click.
            string ProjectCode = "";
            string ZmCode = "";
            
            // Unboxes the sheet Tag. Every sheet must carry a boxed int, because a null Tag or one
            // of another type makes this cast throw before any branch is chosen.
            if ((int)fpSpread1.ActiveSheet.Tag == 20701001)
            {
                // Data rows on this sheet run from row 7 through RowCount - 7 inclusive. Clicks on
                // header rows above and on the last six rows are ignored.
                if ((e.Column == 1) && ((e.Row >= 7) && (e.Row <= fpSpread1.ActiveSheet.RowCount - 7)))
                {
                    List<string> tslist = new List<string>();
                    ITS_YSBXX bll = BLLInstance .CreateTS_YSBXX ();
                    // Lists item codes already recorded for this company under project 10107 with
                    // zsdlfsdm 0, restricted to the cj list, for the current year and month. Month
                    // is two digits, so March is matched as '03'.
                    IList<TS_YSBXX> wlst = bll.GetModelList("DJXH= '" + PublicInfo.Sys_Comp.G3_djxh +
                        "' and ZSXM_DM = '10107' and zsdlfsdm='0' and ZSPM_DM in (" + ComStrZm_cj +
                        ") and ND ='" + DateTime.Now.Year.ToString() +
                        "' and YF ='" + DateTime.Now.Month.ToString("00") + "'");
                    // A null or empty result still opens the picker, just with an empty candidate
                    // list.
                    if (wlst != null)
                    {
                        for (int i = 0; i < wlst.Count; i++)
                        {
                            tslist.Add(wlst[i].ZSPM_DM.ToString());
                        }
                    }

                    // Only this picker receives the extra "zys_zspm_cj" argument alongside the
                    // candidate list.
                    frmTS_BB_ComLst_Only cd = new frmTS_BB_ComLst_Only(tslist, "zys_zspm_cj");//根据入参进行条件过滤

                    cd.Owner = this;

                    // OK writes the trimmed chosen code into the clicked cell. Any other result
                    // clears the cell, so cancelling also removes a previous choice.
                    if (cd.ShowDialog() == DialogResult.OK)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = cd.CodeName.Code.ToString().Trim();

                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = "";
                    }
                }
                // Column 2 depends on column 1: the candidate sub-item codes are the active (yxbz
                // = 'Y') records whose ZSPM_DM equals the code currently in column 1 of the same
                // row.
                if ((e.Column == 2) && ((e.Row >= 7) && (e.Row <= fpSpread1.ActiveSheet.RowCount - 7)))
                {
                    List<string> tslist = new List<string>();
                    FpSOperater.SetComLstCodeNameTSDATA(fpSpread1.ActiveSheet, e.Row, e.Column, "zszm_zys");

                    ITS_SFZRDXXB bll = BLLInstance.CreateTS_SFZRDXXB();
                    // The column 1 value is user-chosen text, so it passes through SqlText before
                    // it is placed inside quotes.
                    IList<TS_SFZRDXXB> wlst = bll.GetModelList("DJXH= '" + PublicInfo.Sys_Comp.G3_djxh +
                        "' and ZSPM_DM = '" + SqlText(fpSpread1.ActiveSheet.Cells[e.Row, 1].Value) + "' and zsdlfs_dm='0' and yxbz='Y'");
                    if (wlst != null)
                    {
                        for (int i = 0; i < wlst.Count; i++)
                        {
                            tslist.Add(wlst[i].ZSZM_DM.ToString());
                        }
                    }

                    frmTS_BB_ComLst_Only cd = new frmTS_BB_ComLst_Only(tslist);//根据入参进行条件过滤

                    cd.Owner = this;

                    if (cd.ShowDialog() == DialogResult.OK)
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = cd.CodeName.Code.ToString().Trim();
                    else
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = "";
                }

                if ((e.Column == 14) && (e.Row >= 7) && (e.Row <= fpSpread1.ActiveSheet.RowCount - 7))//资源税-减免性质
                {
                    // The dialog is given the spread and the clicked row and column, and this
                    // handler writes no value for column 14 itself.
                    frmTS_BB_ComLstset frm = new frmTS_BB_ComLstset("zys_jmxzdm", "1", fpSpread1, e.Row, e.Column);

                    frm.Owner = this;

                    frm.ShowDialog();
                }
            }
            // Sheet 20702001 uses the same 7 to RowCount - 7 data band as 20701001, but its
            // columns are laid out differently: unit in column 4 and relief type in column 13.
            if ((int)fpSpread1.ActiveSheet.Tag == 20702001)
            {
                if ((int)fpSpread1.ActiveSheet.Tag == 20702001)
                {
                    if ((e.Column == 4) && ((e.Row >= 7) && (e.Row <= fpSpread1.ActiveSheet.RowCount - 7)))//资源税-数量单位
                    {
                        // The unit picker is built from the DM_GY_JLDW code set with mode "2", and
                        // receives the spread and cell coordinates to act on.
                        frmTS_BB_ComLstset frm = new frmTS_BB_ComLstset("DM_GY_JLDW", "2", fpSpread1, e.Row, e.Column);//2：单位

                        frm.Owner = this;

                        frm.ShowDialog();
                    }
                }
                if ((e.Column == 13) && ((e.Row >= 7) && (e.Row <= fpSpread1.ActiveSheet.RowCount - 7)))//资源税-减免性质
                {
                    // The same relief-type dialog as column 14 on sheet 20701001, opened here for
                    // column 13.
                    frmTS_BB_ComLstset frm = new frmTS_BB_ComLstset("zys_jmxzdm", "1", fpSpread1, e.Row, e.Column);

                    frm.Owner = this;

                    frm.ShowDialog();
                }

                if ((e.Column == 1) && ((e.Row >= 7) && (e.Row <= fpSpread1.ActiveSheet.RowCount - 7)))
                {
                    List<string> tslist = new List<string>();
                    ITS_YSBXX bll = BLLInstance.CreateTS_YSBXX();
                    // The candidate filter is the complement of the 20701001 one: item codes not
                    // in the cj list, with the same company, project, year and month scope.
                    IList<TS_YSBXX> wlst = bll.GetModelList("DJXH= '" + PublicInfo.Sys_Comp.G3_djxh +
                        "' and ZSXM_DM = '10107' and zsdlfsdm='0' and ZSPM_DM not in (" + ComStrZm_cj +
                        ") and ND ='" + DateTime.Now.Year.ToString() +
                        "' and YF ='" + DateTime.Now.Month.ToString("00") + "'");
                    if (wlst != null)
                    {
                        for (int i = 0; i < wlst.Count; i++)
                        {
                            tslist.Add(wlst[i].ZSPM_DM.ToString());
                        }
                    }

                    frmTS_BB_ComLst_Only cd = new frmTS_BB_ComLst_Only(tslist);//根据入参进行条件过滤

                    cd.Owner = this;

                    // Unlike the other pickers, a cancelled dialog here leaves the existing column
                    // 1 value untouched.
                    if (cd.ShowDialog() == DialogResult.OK)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = cd.CodeName.Code.ToString().Trim();

                    }
                }

                if ((e.Column == 2) && ((e.Row >= 7) && (e.Row <= fpSpread1.ActiveSheet.RowCount - 7)))
                {
                    List<string> tslist = new List<string>();
                    // Same column 2 behaviour as on 20701001: the sub-item list is filtered by the
                    // column 1 code of this row, and cancelling clears the cell.
                    FpSOperater.SetComLstCodeNameTSDATA(fpSpread1.ActiveSheet, e.Row, e.Column, "zszm_zys");

                    ITS_SFZRDXXB bll = BLLInstance.CreateTS_SFZRDXXB();
                    IList<TS_SFZRDXXB> wlst = bll.GetModelList("DJXH= '" + PublicInfo.Sys_Comp.G3_djxh +
                        "' and ZSPM_DM = '" + SqlText(fpSpread1.ActiveSheet.Cells[e.Row, 1].Value) + "' and zsdlfs_dm='0' and yxbz='Y'");
                    if (wlst != null)
                    {
                        for (int i = 0; i < wlst.Count; i++)
                        {
                            tslist.Add(wlst[i].ZSZM_DM.ToString());
                        }
                    }

                    frmTS_BB_ComLst_Only cd = new frmTS_BB_ComLst_Only(tslist);//根据入参进行条件过滤

                    cd.Owner = this;

                    if (cd.ShowDialog() == DialogResult.OK)
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = cd.CodeName.Code.ToString().Trim();
                    else
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = "";
                }

                // Runs after any click on this sheet, whatever the column, so column 11 is
                // recomputed for every data row each time.
                SheetView se = fpSpread1.ActiveSheet;
                decimal total = 0;
                for (int i = 7; i <= se.RowCount - 7; i++)
                {
                    // Unlocks first so that a row whose column 10 has dropped to zero or below
                    // becomes editable again. In that case the existing column 11 value is kept.
                    fpSpread1.ActiveSheet.Cells[i, 11].Locked = false;
                    if (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 10].Text) > 0)
                    {
                        fpSpread1.ActiveSheet.Cells[i, 11].Locked = true;
                        // Column 11 becomes column 10 times column 7 and is locked against
                        // editing. For example, 2.5 in column 10 and 100 in column 7 store 250.
                        total = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 10].Text) * TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 7].Text);
                        fpSpread1.ActiveSheet.Cells[i, 11].Value = total;
                    }
                }
            }
            // On the 20703002 and 20703003 sheets the data band runs from row 7 through RowCount -
            // 2, so only the last row is excluded.
            if ((int)fpSpread1.ActiveSheet.Tag == 20703002)
            {
                if ((int)fpSpread1.ActiveSheet.Tag == 20703002)//资源税-数量单位
                {
                    if ((e.Column == 10) && ((e.Row >= 7) && (e.Row <= fpSpread1.ActiveSheet.RowCount - 2)))
                    {
                        // Grey 238 in column 10 is set only by the lookup branches below, and it
                        // marks the unit as fixed by the lookup. Column 10 is coloured but never
                        // Locked there, so this colour test is what keeps the unit dialog from
                        // opening.
                        if (fpSpread1.ActiveSheet.Cells[e.Row, 10].BackColor == Color.FromArgb(238, 238, 238))
                        {
                            return;
                        }

                        frmTS_BB_ComLstset frm = new frmTS_BB_ComLstset("DM_GY_JLDW", "2", fpSpread1, e.Row, e.Column);//2：单位

                        frm.Owner = this;

                        frm.ShowDialog();
                    }
                }

                if ((e.Column == 1) && ((e.Row >= 7) && (e.Row <= fpSpread1.ActiveSheet.RowCount - 2)))
                {
                    List<string> tslist = new List<string>();
                    ITS_YSBXX bll = BLLInstance.CreateTS_YSBXX();
                    // Item candidates are codes at or above '101070800', compared as strings. A
                    // code qualifies if it is in the yk list, or if it has an active sub-item
                    // record whose ZSZM_DM is in the yk sub-item list. The usual company, project,
                    // year and month scope applies.
                    IList<TS_YSBXX> wlst = bll.GetModelList("DJXH= '" + PublicInfo.Sys_Comp.G3_djxh +
                        "' and ZSXM_DM = '10107' and zsdlfsdm='0' and ZSPM_DM>='101070800' and (ZSPM_DM in (" +
                        ComStrZm_yk + ") or ZSPM_DM in (select ZSPM_DM from ts_sfzrdxxb where djxh='" + PublicInfo.Sys_Comp.G3_djxh + "' and zszm_dm in (" + ComStrSfzr_yk +
                        ") and zsdlfs_dm='0' and yxbz='Y'))  and ND ='" + DateTime.Now.Year.ToString() +
                        "' and YF ='" + DateTime.Now.Month.ToString("00") + "'");
                    if (wlst != null)
                    {
                        for (int i = 0; i < wlst.Count; i++)
                        {
                            tslist.Add(wlst[i].ZSPM_DM.ToString());
                        }
                    }

                    frmTS_BB_ComLst_Only cd = new frmTS_BB_ComLst_Only(tslist);//根据入参进行条件过滤

                    cd.Owner = this;

                    if (cd.ShowDialog() == DialogResult.OK)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = cd.CodeName.Code.ToString().Trim();
                        ProjectCode = cd.CodeName.Code.ToString().Trim();
                        // If the chosen code does not occur as a substring of the cj list, columns
                        // 3, 4, 5, 7 and 8 are locked and greyed. Otherwise they are unlocked and
                        // set to white, which undoes an earlier lock when the item is changed.
                        if (ComStrZm_cj.IndexOf(ProjectCode) < 0)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 3].Locked = true;
                            fpSpread1.ActiveSheet.Cells[e.Row, 3].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[e.Row, 4].Locked = true;
                            fpSpread1.ActiveSheet.Cells[e.Row, 4].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[e.Row, 5].Locked = true;
                            fpSpread1.ActiveSheet.Cells[e.Row, 5].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Locked = true;
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[e.Row, 8].Locked = true;
                            fpSpread1.ActiveSheet.Cells[e.Row, 8].BackColor = Color.FromArgb(238, 238, 238);
                        }
                        else
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 3].Locked = false;
                            fpSpread1.ActiveSheet.Cells[e.Row, 3].BackColor = Color.FromArgb(255, 255, 255);
                            fpSpread1.ActiveSheet.Cells[e.Row, 4].Locked = false;
                            fpSpread1.ActiveSheet.Cells[e.Row, 4].BackColor = Color.FromArgb(255, 255, 255);
                            fpSpread1.ActiveSheet.Cells[e.Row, 5].Locked = false;
                            fpSpread1.ActiveSheet.Cells[e.Row, 5].BackColor = Color.FromArgb(255, 255, 255);
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Locked = false;
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].BackColor = Color.FromArgb(255, 255, 255);
                            fpSpread1.ActiveSheet.Cells[e.Row, 8].Locked = false;
                            fpSpread1.ActiveSheet.Cells[e.Row, 8].BackColor = Color.FromArgb(255, 255, 255);
                        }
                        // The lookup key is prefix*item* with an empty sub-item part. For example,
                        // 12345000000 and X give 12345000000*X*. The result must have at least
                        // five elements. Element 3 goes to column 5, element 1 to column 10 and
                        // element 4 to column 13.
                        string[] ComCode = TS_BB_CodeToText.TS_SD_Comlst_ZYS_CS(str_nssbm + "*" + ProjectCode + "*");
                        fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = ComCode[3];
                        fpSpread1.ActiveSheet.Cells[e.Row, 10].Text = ComCode[1];
                        fpSpread1.ActiveSheet.Cells[e.Row, 13].Text = ComCode[4];
                        // A first element of "0" leaves column 10 white and column 13 editable.
                        // Any other value greys column 10, and locks and greys columns 13 and 5.
                        // This overrides the column 5 unlock done just above.
                        if (ComCode[0] == "0")
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 10].BackColor = Color.FromArgb(255, 255, 255);
                            fpSpread1.ActiveSheet.Cells[e.Row, 13].Locked = false;
                            fpSpread1.ActiveSheet.Cells[e.Row, 13].BackColor = Color.FromArgb(255, 255, 255);
                        }
                        else
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 10].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[e.Row, 13].Locked = true;
                            fpSpread1.ActiveSheet.Cells[e.Row, 13].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[e.Row, 5].Locked = true;
                            fpSpread1.ActiveSheet.Cells[e.Row, 5].BackColor = Color.FromArgb(238, 238, 238);
                        }                        

                    }
                    // Column 2 is cleared after every column 1 click, including a cancelled one,
                    // because the sub-item list depends on the item in column 1.
                    fpSpread1.ActiveSheet.Cells[e.Row, 2].Value = "";

                }

                if ((e.Column == 2) && ((e.Row >= 7) && (e.Row <= fpSpread1.ActiveSheet.RowCount - 2)))
                {
                    List<string> tslist = new List<string>();
                    FpSOperater.SetComLstCodeNameTSDATA(fpSpread1.ActiveSheet, e.Row, e.Column, "zszm_zys");

                    ITS_SFZRDXXB bll = BLLInstance.CreateTS_SFZRDXXB();
                    // Sub-item candidates must match the column 1 item. For items in the ykjk
                    // list, only sub-items in the yk sub-item list are offered; other items offer
                    // all their active sub-items.
                    IList<TS_SFZRDXXB> wlst = bll.GetModelList("DJXH= '" + PublicInfo.Sys_Comp.G3_djxh +
                        "' and (ZSPM_DM = '" + SqlText(fpSpread1.ActiveSheet.Cells[e.Row, 1].Value) + "' and (zspm_dm not in (" + ComStrZm_ykjk + ") or zszm_dm in (" + ComStrSfzr_yk +"))) and zsdlfs_dm='0' and yxbz='Y'");
                    if (wlst != null)
                    {
                        for (int i = 0; i < wlst.Count; i++)
                        {
                            tslist.Add(wlst[i].ZSZM_DM.ToString());
                        }
                    }

                    frmTS_BB_ComLst_Only cd = new frmTS_BB_ComLst_Only(tslist);//根据入参进行条件过滤

                    cd.Owner = this;

                    if (cd.ShowDialog() == DialogResult.OK)
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = cd.CodeName.Code.ToString().Trim();
                    else
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = "";

                    // Compares against "" by reference. An empty string that is a different
                    // instance falls to the else branch, which still yields an empty ProjectCode
                    // after Trim.
                    if (fpSpread1.ActiveSheet.Cells[e.Row, 1].Value == null || fpSpread1.ActiveSheet.Cells[e.Row, 1].Value == (object)"")
                    {
                        ProjectCode = "";
                    }
                    else
                    {
                        ProjectCode = fpSpread1.ActiveSheet.Cells[e.Row, 1].Value.ToString().Trim();
                    }
                    // Column 2 was just written with either the chosen code or an empty string, so
                    // its Value is non-null here.
                    ZmCode = fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value.ToString().Trim();
                    // Locks only when IndexOf returns a position above 0. An empty code (a
                    // cancelled dialog) gives 0 and leaves the row alone. There is no branch that
                    // unlocks, so the lock state from the column 1 click otherwise stays as it
                    // was.
                    if (ComStrSfzr_cl.IndexOf(fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value.ToString().Trim()) > 0)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, 3].Locked = true;
                        fpSpread1.ActiveSheet.Cells[e.Row, 3].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[e.Row, 4].Locked = true;
                        fpSpread1.ActiveSheet.Cells[e.Row, 4].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[e.Row, 5].Locked = true;
                        fpSpread1.ActiveSheet.Cells[e.Row, 5].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[e.Row, 7].Locked = true;
                        fpSpread1.ActiveSheet.Cells[e.Row, 7].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[e.Row, 8].Locked = true;
                        fpSpread1.ActiveSheet.Cells[e.Row, 8].BackColor = Color.FromArgb(238, 238, 238);
                    }
                    // Same lookup as the column 1 branch, now with the sub-item appended. Item X
                    // with sub-item Y gives 12345000000*X*Y, which refills columns 5, 10 and 13
                    // and reapplies the lock rules.
                    string[] FPcode = TS_BB_CodeToText.TS_SD_Comlst_ZYS_CS(str_nssbm + "*" + ProjectCode + "*" + ZmCode);
                    fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = FPcode[3];
                    fpSpread1.ActiveSheet.Cells[e.Row, 10].Text = FPcode[1];
                    fpSpread1.ActiveSheet.Cells[e.Row, 13].Text = FPcode[4]; 
                    if (FPcode[0] == "0")
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, 10].BackColor = Color.FromArgb(255, 255, 255);
                        fpSpread1.ActiveSheet.Cells[e.Row, 13].Locked = false;
                        fpSpread1.ActiveSheet.Cells[e.Row, 13].BackColor = Color.FromArgb(255, 255, 255);
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, 10].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[e.Row, 13].Locked = true;
                        fpSpread1.ActiveSheet.Cells[e.Row, 13].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[e.Row, 5].Locked = true;
                        fpSpread1.ActiveSheet.Cells[e.Row, 5].BackColor = Color.FromArgb(238, 238, 238);
                    }                  
                }
            }

            // Sheet 20703003 repeats the 20703002 logic with three differences: its item filter,
            // its sub-item filter, and the lookup prefix used for one tax office.
            if ((int)fpSpread1.ActiveSheet.Tag == 20703003)
            {
                if ((int)fpSpread1.ActiveSheet.Tag == 20703003)//资源税-数量单位
                {
                    if ((e.Column == 10) && ((e.Row >= 7) && (e.Row <= fpSpread1.ActiveSheet.RowCount - 2)))
                    {
                        if (fpSpread1.ActiveSheet.Cells[e.Row, 10].BackColor == Color.FromArgb(238, 238, 238))
                        {
                            return;
                        }

                        frmTS_BB_ComLstset frm = new frmTS_BB_ComLstset("DM_GY_JLDW", "2", fpSpread1, e.Row, e.Column);//2：单位

                        frm.Owner = this;

                        frm.ShowDialog();
                    }
                }

                if ((e.Column == 1) && ((e.Row >= 7) && (e.Row <= fpSpread1.ActiveSheet.RowCount - 2)))
                {
                    List<string> tslist = new List<string>();
                    ITS_YSBXX bll = BLLInstance.CreateTS_YSBXX();
                    // Item candidates are codes at or above '101070800' that are in neither the yk
                    // nor the ykjk list. A code also qualifies if it has an active sub-item whose
                    // ZSZM_DM is in the jk sub-item list. Year and month are scoped as before.
                    IList<TS_YSBXX> wlst = bll.GetModelList("DJXH= '" + PublicInfo.Sys_Comp.G3_djxh +
                        "' and ZSXM_DM = '10107' and zsdlfsdm='0' and ZSPM_DM>='101070800' and ((ZSPM_DM not in (" +
                        ComStrZm_yk + ") and zspm_dm not in (" + ComStrZm_ykjk + ")) or ZSPM_DM in (select ZSPM_DM from ts_sfzrdxxb where djxh='" + PublicInfo.Sys_Comp.G3_djxh +
                        "' and zszm_dm in (" + ComStrSfzr_jk + ") and zsdlfs_dm='0' and yxbz='Y')) and ND ='" + DateTime.Now.Year.ToString() +
                        "' and YF ='" + DateTime.Now.Month.ToString("00") + "'");
                    if (wlst != null)
                    {
                        for (int i = 0; i < wlst.Count; i++)
                        {
                            tslist.Add(wlst[i].ZSPM_DM.ToString());
                        }
                    }

                    frmTS_BB_ComLst_Only cd = new frmTS_BB_ComLst_Only(tslist);//根据入参进行条件过滤

                    cd.Owner = this;

                    if (cd.ShowDialog() == DialogResult.OK)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = cd.CodeName.Code.ToString().Trim();
                        ProjectCode = cd.CodeName.Code.ToString().Trim();
                        if (ComStrZm_cj.IndexOf(ProjectCode) < 0)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 3].Locked = true;
                            fpSpread1.ActiveSheet.Cells[e.Row, 3].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[e.Row, 4].Locked = true;
                            fpSpread1.ActiveSheet.Cells[e.Row, 4].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[e.Row, 5].Locked = true;
                            fpSpread1.ActiveSheet.Cells[e.Row, 5].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Locked = true;
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[e.Row, 8].Locked = true;
                            fpSpread1.ActiveSheet.Cells[e.Row, 8].BackColor = Color.FromArgb(238, 238, 238);
                        }
                        else
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 3].Locked = false;
                            fpSpread1.ActiveSheet.Cells[e.Row, 3].BackColor = Color.FromArgb(255, 255, 255);
                            fpSpread1.ActiveSheet.Cells[e.Row, 4].Locked = false;
                            fpSpread1.ActiveSheet.Cells[e.Row, 4].BackColor = Color.FromArgb(255, 255, 255);
                            fpSpread1.ActiveSheet.Cells[e.Row, 5].Locked = false;
                            fpSpread1.ActiveSheet.Cells[e.Row, 5].BackColor = Color.FromArgb(255, 255, 255);
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Locked = false;
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].BackColor = Color.FromArgb(255, 255, 255);
                            fpSpread1.ActiveSheet.Cells[e.Row, 8].Locked = false;
                            fpSpread1.ActiveSheet.Cells[e.Row, 8].BackColor = Color.FromArgb(255, 255, 255);
                        }

                        string[] ComCode;

                        // For this one tax-office code, the full office code is used as the lookup
                        // prefix instead of the five-character prefix padded with zeros. Every
                        // other office uses str_nssbm.
                        if (PublicInfo.Sys_Comp.G3_zgswjDm == "22327430000")
                        {
                            ComCode = TS_BB_CodeToText.TS_SD_Comlst_ZYS_CS(PublicInfo.Sys_Comp.G3_zgswjDm + "*" + ProjectCode + "*");
                        }
                        else
                        {
                            ComCode = TS_BB_CodeToText.TS_SD_Comlst_ZYS_CS(str_nssbm + "*" + ProjectCode + "*");
                        }

                        fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = ComCode[3];
                        fpSpread1.ActiveSheet.Cells[e.Row, 10].Text = ComCode[1];
                        fpSpread1.ActiveSheet.Cells[e.Row, 13].Text = ComCode[4];
                        if (ComCode[0] == "0")
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 10].BackColor = Color.FromArgb(255, 255, 255);
                            fpSpread1.ActiveSheet.Cells[e.Row, 13].Locked = false;
                            fpSpread1.ActiveSheet.Cells[e.Row, 13].BackColor = Color.FromArgb(255, 255, 255);
                        }
                        else
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 10].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[e.Row, 13].Locked = true;
                            fpSpread1.ActiveSheet.Cells[e.Row, 13].BackColor = Color.FromArgb(238, 238, 238);
                            fpSpread1.ActiveSheet.Cells[e.Row, 5].Locked = true;
                            fpSpread1.ActiveSheet.Cells[e.Row, 5].BackColor = Color.FromArgb(238, 238, 238);
                        }
                    }
                    // As on 20703002, column 2 is cleared whether or not a new item was chosen.
                    fpSpread1.ActiveSheet.Cells[e.Row, 2].Value = "";

                }

                if ((e.Column == 2) && ((e.Row >= 7) && (e.Row <= fpSpread1.ActiveSheet.RowCount - 2)))
                {
                    List<string> tslist = new List<string>();
                    FpSOperater.SetComLstCodeNameTSDATA(fpSpread1.ActiveSheet, e.Row, e.Column, "zszm_zys");

                    ITS_SFZRDXXB bll = BLLInstance.CreateTS_SFZRDXXB();
                    // This mirrors the 20703002 sub-item filter, except that items in the ykjk
                    // list here offer only sub-items from the jk list.
                    IList<TS_SFZRDXXB> wlst = bll.GetModelList("DJXH= '" + PublicInfo.Sys_Comp.G3_djxh +
                        "' and (ZSPM_DM = '" + SqlText(fpSpread1.ActiveSheet.Cells[e.Row, 1].Value) + "' and (zspm_dm not in (" + ComStrZm_ykjk + ") or zszm_dm in (" + ComStrSfzr_jk + "))) and zsdlfs_dm='0' and yxbz='Y'");
                    if (wlst != null)
                    {
                        for (int i = 0; i < wlst.Count; i++)
                        {
                            tslist.Add(wlst[i].ZSZM_DM.ToString());
                        }
                    }

                    frmTS_BB_ComLst_Only cd = new frmTS_BB_ComLst_Only(tslist);//根据入参进行条件过滤

                    cd.Owner = this;

                    if (cd.ShowDialog() == DialogResult.OK)
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = cd.CodeName.Code.ToString().Trim();
                    else
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = "";

                    if (fpSpread1.ActiveSheet.Cells[e.Row, 1].Value == null || fpSpread1.ActiveSheet.Cells[e.Row, 1].Value == (object)"")
                    {
                        ProjectCode = "";
                    }
                    else
                    {
                        ProjectCode = fpSpread1.ActiveSheet.Cells[e.Row, 1].Value.ToString().Trim();
                    }
                    ZmCode = fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value.ToString().Trim();
                    // Same substring rule as on 20703002: a match at a position above 0 locks
                    // columns 3, 4, 5, 7 and 8, and there is no unlocking branch.
                    if (ComStrSfzr_cl.IndexOf(fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value.ToString().Trim()) > 0)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, 3].Locked = true;
                        fpSpread1.ActiveSheet.Cells[e.Row, 3].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[e.Row, 4].Locked = true;
                        fpSpread1.ActiveSheet.Cells[e.Row, 4].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[e.Row, 5].Locked = true;
                        fpSpread1.ActiveSheet.Cells[e.Row, 5].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[e.Row, 7].Locked = true;
                        fpSpread1.ActiveSheet.Cells[e.Row, 7].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[e.Row, 8].Locked = true;
                        fpSpread1.ActiveSheet.Cells[e.Row, 8].BackColor = Color.FromArgb(238, 238, 238);
                    }
                    // This lookup always uses the five-character prefix, even for the office that
                    // gets the full code in the column 1 branch.
                    string[] FPcode = TS_BB_CodeToText.TS_SD_Comlst_ZYS_CS(str_nssbm + "*" + ProjectCode + "*" + ZmCode);
                    fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = FPcode[3];
                    fpSpread1.ActiveSheet.Cells[e.Row, 10].Text = FPcode[1];
                    fpSpread1.ActiveSheet.Cells[e.Row, 13].Text = FPcode[4];
                    if (FPcode[0] == "0")
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, 10].BackColor = Color.FromArgb(255, 255, 255);
                        fpSpread1.ActiveSheet.Cells[e.Row, 13].Locked = false;
                        fpSpread1.ActiveSheet.Cells[e.Row, 13].BackColor = Color.FromArgb(255, 255, 255);
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, 10].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[e.Row, 13].Locked = true;
                        fpSpread1.ActiveSheet.Cells[e.Row, 13].BackColor = Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[e.Row, 5].Locked = true;
                        fpSpread1.ActiveSheet.Cells[e.Row, 5].BackColor = Color.FromArgb(238, 238, 238);
                    }
                }
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 20703004)
            {
                // On sheet 20703004 only column 8 reacts, opening the relief-type dialog within
                // the 7 to RowCount - 2 band.
                if ((e.Column == 8) && ((e.Row >= 7) && (e.Row <= fpSpread1.ActiveSheet.RowCount - 2)))//资源税-减免性质
                {
                    frmTS_BB_ComLstset frm = new frmTS_BB_ComLstset("zys_jmxzdm", "1", fpSpread1, e.Row, e.Column);

                    frm.Owner = this;

                    frm.ShowDialog();
                }
            }
            
        }
    }
}
