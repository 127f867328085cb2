/*
 * Handles the consumption-tax declaration form's toolbar actions and spreadsheet events. It
 * extracts opening and configured figures into the active sheet, keeps the sheets' added detail
 * rows and total rows consistent, opens code-picker dialogs, and submits a correction declaration
 * to the tax service. Every handler branches on the integer stored in the active sheet's Tag, so
 * one form serves several sheets whose fixed layouts are measured from RowCount. The period key is
 * recomputed in several places from one config setting, where "30" selects the season string. The
 * correction path queries a declaration UUID, packs the current sheet data with an nsrxxVO block
 * appended, and submits only when the corrected amount is not below the original.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_Xfs_Qt : Form, Pelbevio.eTax.Common.Interface.IFormState, IOD_SB_DeclareState
    {
        #region 消费税
        #region 提数按钮
        /// <summary>
        /// 提数按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            // The period key defaults to the month string and switches to the season string when
            // the declaration-period config equals "30". UpdateSBState, GetSQ, GetYJN and the
            // correction handler repeat the same rule, so all of them must change together.
            string sqz = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.OD_SB_SBQXLX_MONTHSEASON) == "30")
            {
                sqz = OD_SB_Date.SeasonString;
            }
            //如果是消费税抽取期初数
            if ((int)fpSpread1.ActiveSheet.Tag == 280)
            {
                //抽取期初数
                OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 282, sqz);
                // Looks up the saved report header for sheet 282 in the same period. When one
                // exists, its BXH selects the detail rows, and the last of those rows supplies the
                // opening figure.
                if (model != null)
                {
                    List<OD_XF_QT_BQZYKCSEJSB> ii = BLLInstance.CreateOD_XF_QT_BQZYKCSEJSB().GetModelList("BXH=" + model.BXH.ToString());
                    if (ii.Count != 0)
                    {
                        // The opening figure goes into column 1, eight rows above the bottom of
                        // the sheet. If the detail list is empty, the cell keeps whatever text it
                        // already had.
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 1].Text = ii[ii.Count - 1].BQZYKCSKHJ.ToString();
                    }
                }
                else
                {
                    // With no saved header, the opening cell is set to zero text, so later
                    // calculations read a number rather than an empty cell.
                    fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 1].Text = "0.00";//抽取期初数
                }
                // The generic extraction runs only after the opening cell is filled, and it works
                // on the whole active sheet for the same period key.
                OD_SB_ExtractCheck.ExtractData(fpSpread1.ActiveSheet, sqz);//抽取期初数
            }
            //如果是消费税计算说明表
            if ((int)fpSpread1.ActiveSheet.Tag == 286)
            {
                // The three configured defaults go into column 11 of rows 10, 11 and 12, one value
                // per row. These are the first data rows of sheet 286.
                string dj = new OD_SB_Config().GetValue(EnumOD_SB_Config.OD_XF_QT_XSE_DEF);
                fpSpread1.ActiveSheet.Cells[10, 11].Text = dj;

                string dj1 = new OD_SB_Config().GetValue(EnumOD_SB_Config.OD_XF_QT_XSLS_DEF);
                fpSpread1.ActiveSheet.Cells[11, 11].Text = dj1;

                string dj2 = new OD_SB_Config().GetValue(EnumOD_SB_Config.OD_XF_QT_CJLS_DEF);
                fpSpread1.ActiveSheet.Cells[12, 11].Text = dj2;

                // 小规模纳税人减免信息提取
                if ((int)fpSpread1.ActiveSheet.Tag == 286)
                {
                    // Copying happens only when IFCZ reports sheet 280 as "Y", a saved header
                    // exists, and its main-table rows include one with the listed ZSPMDM.
                    // Otherwise column 4 of rows 10–12 is left untouched.
                    if (IFCZ(280) == "Y")
                    {
                        OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 280, sqz);
                        if (model!=null)
                        {
                            List<OD_XF_QT_NSSB> lstZb = BLLInstance.CreateOD_XF_QT_NSSB().GetModelList("BXH = " + model.BXH);
                            if (lstZb!=null && lstZb.Count>0)
                            {
                                OD_XF_QT_NSSB zb = lstZb.Find(o => o.ZSPMDM == 101050201);
                                if (zb != null)
                                {
                                    // The same YNSE amount is written to all three rows unrounded,
                                    // so each of those lines starts from an identical figure.
                                    decimal ynse = Convert.ToDecimal(zb.YNSE);
                                    fpSpread1.ActiveSheet.Cells[10, 4].Text = ynse.ToString();
                                    fpSpread1.ActiveSheet.Cells[11, 4].Text = ynse.ToString();
                                    fpSpread1.ActiveSheet.Cells[12, 4].Text = ynse.ToString();
                                }
                            }
                        }
                    }
                }
                // A synthetic change event at row 10, column 4 makes fpSpread1_Change rerun the
                // totals. Because its column is 4 and not 9, the flag-cell warnings never fire
                // from here; only Cumulative_OD_XF_Com_Fjsfb does any work.
                ChangeEventArgs ee = new ChangeEventArgs(null, 10, 4);
                fpSpread1_Change(null, ee);
                // DoEvents lets pending grid events and repaints run first. StopCellEditing then
                // commits any cell still in edit mode.
                System.Windows.Forms.Application.DoEvents();
                fpSpread1.StopCellEditing();//抽取期初数
            }
        }
        #endregion
        /// <summary>
        /// BXX表格绑定完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Each grid row is read back as its bound OD_SB_SBReport. The name column shows BJC
            // followed by BSM in parentheses; for example, BJC "A" with BSM "B" displays "A(B)".
            for (int row = 0; row < dgvBXX.Rows.Count; row++)
            {
                OD_SB_SBReport temp = dgvBXX.Rows[row].DataBoundItem as OD_SB_SBReport;
                dgvBXX.Rows[row].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", temp.OD_BB_BXX.BJC, temp.OD_BB_BXX.BSM);
                // Required reports get a check mark and the others get an empty string, so
                // rebinding also clears marks left from an earlier binding.
                if (temp.IsMust)
                {
                    dgvBXX.Rows[row].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[row].Cells[colIsMust.Name].Value = "";
                }
                // Saved reports show a check mark. Unsaved ones show a cross painted red; only the
                // unsaved branch sets a colour.
                if (temp.IsSaved)
                {
                    dgvBXX.Rows[row].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[row].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[row].Cells[colIsSaved.Name].Style.ForeColor= Color.Red;
                }
            }
        }
        #region 切换全屏

        /// <summary>
        /// 切换全屏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // FullUnFull toggles the mode, so the same button both enters and leaves full screen.
            FullScreenForm.FullUnFull(this, this.tsbFullScreen);
        }

        #endregion 切换全屏
        /// <summary>
        /// 键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_Xfs_Qt_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape calls the same toggle with null arguments. It therefore switches the mode in
            // either direction, not only out of full screen.
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }

        /// <summary>
        /// 更新本地申报状态
        /// </summary>
        public void UpdateSBState()
        {
            string sqz = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.OD_SB_SBQXLX_MONTHSEASON) == "30")
            {
                sqz = OD_SB_Date.SeasonString;
            }
            // Locks the grid for declaration state "40" in the current period, using the same
            // month/season rule as extraction.
            FpSOperater.DeclareLocked(fpSpread1, "40", sqz);
        }


        #region fpSpread1
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;
            //消费税计算说明表
            if ((int)sv.Tag == 286)
            {
                // Only an edit to column 9 six rows above the bottom triggers these warnings. That
                // is the flag cell that Cumulative_OD_XF_Com_Fjsfb also reads, and its value is
                // converted to an integer 0 or 1.
                if (e != null && e.Row == sv.RowCount - 6 && e.Column == 9)
                {
                    object v = sv.Cells[sv.RowCount - 6, 9].Value;
                    // NSRLB selects the warning: taxpayer class 1 is warned when the flag is 0,
                    // and classes 2 and 3 are warned when it is 1. The messages are informational
                    // only; the entered value is kept either way.
                    if (PublicInfo.Sys_Comp.NSRLB == 1) //一般纳税人用户 
                    {
                        if (v != null)
                        {
                            if (Convert.ToInt32(v) == 0)
                            {
                                MessageEx.ShowInfoMsg("“增值税一般纳税人不适用增值税小规模纳税人减征政策，是否确定要申报减征优惠”");
                            }
                        }
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 2) // 符合小规模的新办纳税人
                    {
                        if (v != null)
                        {
                            if (Convert.ToInt32(v) == 1)
                            {
                                MessageEx.ShowInfoMsg("“增值税年应税销售额超过小规模纳税人标准应当登记为一般纳税人而未登记，经税务机关通知，逾期仍不办理登记的，自逾期次月起不再适用减征优惠”");
                            }
                        }
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 3) //符合小规模纳税人
                    {
                        if (v != null)
                        {
                            if (Convert.ToInt32(v) == 1)
                            {
                                MessageEx.ShowInfoMsg("“增值税年应税销售额超过小规模纳税人标准应当登记为一般纳税人而未登记，经税务机关通知，逾期仍不办理登记的，自逾期次月起不再适用减征优惠”");
                            }
                        }
                    }
                }
                /*动态添加行后自动累计*/
                Cumulative_OD_XF_Com_Fjsfb();
            }
        }
        /// <summary>
        /// On sheet 285, the buttons at row 5 manage detail rows: column 0 adds a detail row, and
        /// column 1 removes the detail row just above the total.
        /// </summary>
        private void fpSpread1_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            // Committing the pending edit first keeps a half-typed value from being lost when rows
            // shift.
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 285)
            {
                #region 税收减免及费抵优惠明细表
                if (e.Row == 5 && e.Column == 0)
                {
                    AddLineJmmxb();
                }
                if (e.Row == 5 && e.Column == 1)
                {
                    // Nine rows is the smallest layout: detail rows start at 7 and the total row
                    // is last, so at least one detail row always remains. For example, with 10
                    // rows, row 8 is removed and the total moves back to row 8.
                    if (sv.RowCount > 9)
                    {
                        sv.RemoveRows(sv.RowCount - 2, 1);
                    }
                    //合计没有数据时.
                    if (sv.RowCount == 9)
                    {
                        // With a single detail row left, the total at row 8, column 9 becomes a
                        // plain reference to J8. The formula text is copied into the cell note so
                        // it stays visible.
                        sv.Cells[8, 9].Formula = "J8";
                        sv.Cells[sv.RowCount - 1, 9].Note = sv.Cells[sv.RowCount - 1, 9].Formula;
                    }
                }
                #endregion
            }
        }
        /// <summary>
        /// 添加每一行到优惠明细数据
        /// </summary>
        private void AddLineJmmxb()
        {
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 285)
            {
                #region 税收减免及费抵优惠明细表
                // The inserted row lands just above the last detail row. For example, with 9 rows
                // a row is inserted at 7, the old detail row shifts to 8, and the total shifts to
                // 9. The copy then moves row 8's content and formatting into row 7, and the loop
                // clears row 8, so the blank line always sits directly above the total.
                sv.AddRows(sv.RowCount - 2, 1);
                sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                sv.Rows[sv.RowCount - 2].Height = (float)20.00;
                for (int col = 0; col < sv.ColumnCount; col++)
                {
                    sv.Cells[sv.RowCount - 2, col].Text = "";
                }
                //合计没有数据时.
                if (sv.RowCount == 10)
                {
                    // When the layout first reaches two detail rows (10 rows), the total becomes
                    // SUM(J8:J9) and the note mirrors it. At larger counts this method does not
                    // rewrite the formula.
                    sv.Cells[sv.RowCount - 1, 9].Formula = "SUM(J8:J9)";
                    sv.Cells[sv.RowCount - 1, 9].Note = sv.Cells[sv.RowCount - 1, 9].Formula;
                }
                #endregion
            }
        }
        #region 单击打开字典
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 285)   //税收减免及费抵优惠明细表
            {
                // Column 2 of any detail row, from row 7 up to the row above the total, opens the
                // code list. On OK, the chosen code and name fill columns 2 and 3; cancelling
                // leaves both cells unchanged.
                if (e.Column == 2 && e.Row >= 7 && e.Row <= sv.RowCount - 2)
                {
                    frmOD_BB_ComLstXFS frmComLstXfs = new frmOD_BB_ComLstXFS("xf_jmmxb");
                    if (frmComLstXfs.ShowDialog() == DialogResult.OK)
                    {
                        sv.Cells[e.Row, 2].Text = frmComLstXfs.CodeName.Code;
                        sv.Cells[e.Row, 3].Text = frmComLstXfs.CodeName.Name;
                    }
                }
            }
            else if ((int)sv.Tag == 286)   //消费税计算说明表
            {
                // On sheet 286, column 15 of data rows opens a reduction-code picker; those rows
                // run from 10 up to eight rows above the bottom. The first five characters of the
                // item code, converted from the column 0 text, choose which list opens. An empty
                // name or any other prefix opens nothing.
                if (e.Column == 15 && e.Row >= 10 && e.Row < fpSpread1.ActiveSheet.RowCount - 7)
                {
                    frmOD_BB_ComLstset frmComLstset;
                    if (!string.IsNullOrEmpty(sv.Cells[e.Row, 0].Text) && OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[e.Row, 0].Text).Substring(0, 5) == "10109")//城建附加税
                    {
                        // The picker receives the grid and the cell position instead of returning
                        // a value here, and this form is set as its owner.
                        frmComLstset = new frmOD_BB_ComLstset("cjs_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        frmComLstset.Owner = this;
                        frmComLstset.ShowDialog();
                    }
                    else if (!string.IsNullOrEmpty(sv.Cells[e.Row, 0].Text) && OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[e.Row, 0].Text).Substring(0, 5) == "30203")//教育费附加
                    {
                        frmComLstset = new frmOD_BB_ComLstset("jyffj_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        frmComLstset.Owner = this;
                        frmComLstset.ShowDialog();
                    }
                    else if (!string.IsNullOrEmpty(sv.Cells[e.Row, 0].Text) && OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[e.Row, 0].Text).Substring(0, 5) == "30216")//地方教育附加
                    {
                        frmComLstset = new frmOD_BB_ComLstset("dfjyffj_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        frmComLstset.Owner = this;
                        frmComLstset.ShowDialog();
                    }
                }
            }
            if ((int)sv.Tag == 2801)
            {

                //减免性质代码 
                if (e.Column == 11 && e.Row >= 4 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2)
                {
                    //提示申报完成的不能编辑了               
                    if (!OD_SB_Declare.FxIfCanEditMsg(1)) return;
                    // Column 11, from row 4 up to the row above the last, opens the reduction
                    // list. This happens only after FxIfCanEditMsg allows editing; otherwise the
                    // handler returns without a dialog.
                    frmOD_BB_ComLst frmComLst = new frmOD_BB_ComLst(fpSpread1, e.Row, e.Column);
                    // The list type is picked by testing the trimmed item name for each tax name
                    // in order. A blank name, or one matching none of them, falls back to the
                    // general "dqdejm" list.
                    string sfxm = sv.Cells[e.Row, 0].Text.Trim();
                    if (!string.IsNullOrEmpty(sfxm))
                    {
                        if (sfxm.Contains("个人所得税"))
                        {
                            frmComLst.Type = "grsds_dqdejm";
                        }
                        else
                        {
                            if (sfxm.Contains("城市维护建设税"))
                            {
                                frmComLst.Type = "cjs_dqdejm";
                            }
                            else
                            {
                                if (sfxm.Contains("教育费附加"))
                                {
                                    frmComLst.Type = "jyffj_dqdejm";
                                }
                                else
                                {
                                    if (sfxm.Contains("地方教育附加"))
                                    { frmComLst.Type = "dfjyffj_dqdejm"; }
                                    else
                                    {
                                        frmComLst.Type = "dqdejm";
                                    }                                                                                                  
                                }                          
                            }
                        }
                    }
                    else
                        frmComLst.Type = "dqdejm";

                    frmComLst.Owner = this;
                    frmComLst.ShowDialog();
                }
            }
        }
        #endregion
        #endregion
        #region 增加一行到附加税费申报表
        /// <summary>
        /// 增加一行到附加税费申报表
        /// </summary>
        private void tsbAddLine_OD_XF_Com_Fjsfb()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 286)
            {
                // The new row is inserted seven rows from the bottom, directly under the last data
                // row. For example, with 18 rows it lands at 11, row 10 is copied into it, and the
                // total moves to row 12.
                sv.AddRows(sv.RowCount - 7, 1);
                sv.CopyRange(sv.RowCount - 9, 0, sv.RowCount - 8, 0, 1, sv.ColumnCount, false);
                // Every column except the last is cleared, so the new row keeps the copied
                // formatting and the last column's text.
                for (int i = 0; i < sv.ColumnCount - 1; i++)
                {
                    sv.Cells[sv.RowCount - 8, i].Text = "";
                }
            }
        }

        #region 合计
        /// <summary>
        /// 合计
        /// </summary>
        private void Cumulative_OD_XF_Com_Fjsfb()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 286)
            {
                decimal zzsxfc = 0.00M;//增值税小规模减免金额
                decimal xfc = 0.00M;//消费税减免金额
                decimal cj = 0.00M;//城建
                decimal jy = 0.00M;//教育
                decimal zzssljfw = 0.00M;
                decimal xfsljfw = 0.00M;
                decimal xfsfe = 0.00M;
                // The flag cell six rows from the bottom sets column 20 of each row. A value of 0
                // gives half of (column 14 minus column 18), rounded to cents away from zero; for
                // example, 120.55 and 20.00 give 50.275, which rounds to 50.28. A value of 1 gives
                // 0. Any other value reuses the previous result, which starts at 0.
                object v = sv.Cells[sv.RowCount - 6, 9].Value;
                if (v != null)
                {
                    // This bound includes RowCount-7, so the total row also gets a column-20 value
                    // computed from its old totals. The second loop then overwrites that value.
                    for (int i = 10; i <= sv.RowCount - 7; i++)
                    {
                        zzssljfw = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text);
                        xfsljfw = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text);
                        if (Convert.ToInt32(v) == 0)
                        {
                            xfsfe = Math.Round((zzssljfw - xfsljfw) * 0.5M, 2, MidpointRounding.AwayFromZero);
                        }
                        else if (Convert.ToInt32(v) == 1)
                        {
                            xfsfe = 0.00M;
                        }
                        sv.Cells[i, 20].Text = xfsfe.ToString();
                    }
                }
                // The sums cover only the data rows, because the bound excludes the total row.
                // Each cell's text goes through GetDecimalFromCellText before it is added, and the
                // four totals land in the row seven from the bottom.
                for (int i = 10; i < sv.RowCount - 7; i++)
                {
                    zzsxfc = zzsxfc + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text);
                    xfc = xfc + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text);
                    cj = cj + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 20].Text);
                    jy = jy + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 22].Text);
                }
                sv.Cells[sv.RowCount - 7, 14].Text = Convert.ToString(zzsxfc);
                sv.Cells[sv.RowCount - 7, 18].Text = Convert.ToString(xfc);
                sv.Cells[sv.RowCount - 7, 20].Text = Convert.ToString(cj);
                sv.Cells[sv.RowCount - 7, 22].Text = Convert.ToString(jy);
            }
        }
        #endregion

        /// <summary>
        /// 删除增加行
        /// </summary>
        private void RemoveRows_OD_XF_Com_Fjsfb()
        {
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;
            // After the first pass leaves 18 rows, the condition stays false. The net effect is to
            // delete every added row below row 10, leaving row 10 as the only data row.
            for (int i = 10; i <= sv.RowCount - 6; i++)
            {
                if (fpSpread1.ActiveSheet.RowCount > 18)
                {
                    // RemoveRows starts at row 11 and deletes just enough rows to return to 18.
                    // For example, 21 rows loses rows 11–13.
                    fpSpread1.ActiveSheet.RemoveRows(11, fpSpread1.ActiveSheet.RowCount - 18);
                }
            }
            // 清除第10行的数据
            fpSpread1.ActiveSheet.Cells[10, 0].Text = "";
            // Only the listed columns of row 10 are cleared; other columns, such as 1, keep their
            // content.
            fpSpread1.ActiveSheet.Cells[10, 2].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 3].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 4].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 7].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 8].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 11].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 14].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 15].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 18].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 20].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 22].Text = "";
        }
        #endregion
        #region 增加一行到地区特征类别申报表
        /// <summary>
        /// 增加一行到地区特征类别申报表
        /// </summary>
        private void tsbAddLine_OD_XF_Com_dqdqzxsbb_QT()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 2801)
            {
                // This follows the same pattern as AddLineJmmxb, on sheet 2801. The last detail
                // row's content is copied into the inserted row, and the row just above the last
                // row is then cleared, except for its final column.
                sv.AddRows(sv.RowCount - 2, 1);
                sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                for (int i = 0; i < sv.ColumnCount - 1; i++)
                {
                    sv.Cells[sv.RowCount - 2, i].Text = "";
                }
            }
        }
        #endregion
        #endregion
        private void gzsbDeclare_Click_Click(object sender, EventArgs e)
        {
            #region 实现
            string ss = System.DateTime.Now.ToString("yyyy-MM-dd");
            // The month is taken from characters 5–6 of today's date in yyyy-MM-dd form.
            int xz = int.Parse(ss.Substring(5, 2));

            int year = int.Parse(ss.Substring(0, 4));
            int code;

            // In season mode, the check applies only in January, April, July and October. The
            // month before today must equal the season's end month, with December mapped to 0 so
            // that January (1 − 1 = 0) matches. In other months the check is skipped.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.OD_SB_SBQXLX_MONTHSEASON) == "30")
            {
                if (xz == 1 || xz == 4 || xz == 7 || xz == 10)
                {
                    code = int.Parse(OD_SB_Date.SeasonEndString.Substring(5, 2).ToString());
                    if (code == 12)
                    {
                        code = 0;
                    }
                    if (xz - 1 != code)
                    {
                        MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                        return;
                    }
                }

            }
            else
            {
                // In month mode, the test applies in every month. For example, a period ending in
                // 03 is accepted only when today is in April, and a December period only in
                // January.
                code = int.Parse(OD_SB_Date.MonthEndString.Substring(5, 2).ToString());

                if (code == 12)
                {
                    code = 0;
                }
                if (xz - 1 != code)
                {
                    MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                    return;
                }
            }
            // If the shared list records a successful first declaration for this voucher type, the
            // correction is blocked until the local declaration state is reset.
            List<FxSbqcxx> tt = FxObjTemp.pubFxSbqcxx;
            FxSbqcxx FxSB = tt.FirstOrDefault(o => o.YzpzzlDm == "BDA0610109");
            if (FxSB != null && FxSB.SbResult == "申报成功")
            {
                MessageEx.ShowWarnMsg("请先重置本地申报状态！");
                return;
            }
            try
            {
                // Setting XmlResolver to null keeps this document, and every other XmlDocument
                // built here, from resolving external resources.
                XmlDocument doc = new XmlDocument() { XmlResolver = null };

                string sqz = OD_SB_Date.MonthString;
                string sszq_qssj = "";
                string sszq_jssj = "";
                // 申报日期的设置
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.OD_SB_SBQXLX_MONTHSEASON) == "30")
                {
                    sqz = OD_SB_Date.SeasonString;
                    sszq_qssj = OD_SB_Date.SeasonStartString;
                    sszq_jssj = OD_SB_Date.SeasonEndString;
                }
                else
                {
                    sqz= OD_SB_Date.MonthString;
                    sszq_qssj = OD_SB_Date.MonthStartString;
                    sszq_jssj = OD_SB_Date.MonthEndString;
                }
                // The Gz.xml template in the startup folder is loaded, and its placeholders are
                // replaced with the period start, the period end and the voucher-type code before
                // the UUID query.
                doc.Load(System.IO.Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\Gz.xml"));
                string xml = doc.InnerXml.ToString();
                xml = xml.Replace("---sssqq---", sszq_qssj);
                xml = xml.Replace("---sssqz---", sszq_jssj);
                xml = xml.Replace("---yzpzzldm---", "BDA0610109");
                FxResult rst;
                rst = new FxSoap().RunSbNew(FxServiceID.SB_Sbuuidcx, xml, GetYJN());
                if (rst.Flag)
                {
                    //申报UUID 获取到应补退税额
                    doc = new XmlDocument() { XmlResolver = null, InnerXml = rst.Value.ToString() };
                    // The nsrxxVO children are read by position 0 to 6, so the reply's element
                    // order must match. The values are passed unchanged to PostNsrxxVO.
                    XmlNode nodes = XmlOpr.GetNodeByPath(doc, "taxML/nsrxxVO");
                    string pzxh = nodes.ChildNodes.Item(0).InnerText;//凭证序号
                    string sbuuid = nodes.ChildNodes.Item(1).InnerText;//申报UUID
                    string scenceCs = nodes.ChildNodes.Item(2).InnerText;//机器标识

                    string djxh = nodes.ChildNodes.Item(3).InnerText;//登记序号
                    string sbrq1 = nodes.ChildNodes.Item(4).InnerText;//申报日期
                    string yzpzzlDm = nodes.ChildNodes.Item(5).InnerText;//凭证种类代码
                    string sbsxDm1 = nodes.ChildNodes.Item(6).InnerText;//申报属性代码


                    // The original payable amount is the text of the first child of the first
                    // ybtse element.
                    XmlNodeList x = doc.GetElementsByTagName("ybtse");
                    string sbxx = x[0].ChildNodes.Item(0).InnerText.ToString();                   
                    string newxml = PostNsrxxVO(pzxh, sbuuid, scenceCs, djxh, sbrq1, yzpzzlDm, sbsxDm1);

                    // The corrected figures come from packing the current sheet data. Pd then
                    // extracts the payable amount from that packed XML for the comparison.
                    string bw = new SB_PackData_XFNew().GetBwData(GetYJN());
                    string Ybtse = Pd(bw);
                    // The correction is submitted only when the new amount is at least the
                    // original. For example, an original 1200 against a corrected 1150 is refused
                    // with a warning.
                    if (Convert.ToDouble(Ybtse) >= Convert.ToDouble(sbxx))
                    {
                        try
                        {
                            // Replacing the closing taxML tag places the nsrxxVO block inside the
                            // root element, because PostNsrxxVO ends with its own closing taxML
                            // tag.
                            bw = bw.Replace("</taxML>", newxml);
                            rst=new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.GzXfs", bw, GetYJN());
                            if (rst.Flag)
                            {
                                try
                                {
                                    #region 主动检测
                                    // When bdjg is "N", each child of the grid node supplies four
                                    // texts, shown as two lines per entry in the result dialog.
                                    // The handler then returns without recording success or
                                    // locking the grid.
                                    doc = new XmlDocument() { XmlResolver = null, InnerXml = rst.Value };
                                    XmlNode n1 = XmlOpr.GetNodeByPath(doc, "taxML/SBWbcsHqbdxxJgVO/bdjg");
                                    XmlNode n2 = XmlOpr.GetNodeByPath(doc, "taxML/SBWbcsHqbdxxJgVO/SBWbcsHqbdxxJgNrGrid");
                                    StringBuilder sb = new StringBuilder();
                                    if (n1 != null && n1.InnerText == "N")
                                    {
                                        for (int i = 0; i < n2.ChildNodes.Count; i++)
                                        {
                                            XmlNode n3 = n2.ChildNodes[i];
                                            sb.AppendLine();
                                            sb.Append(n3.ChildNodes[0].InnerText);
                                            sb.AppendLine(n3.ChildNodes[1].InnerText);
                                            sb.Append(n3.ChildNodes[2].InnerText);
                                            sb.AppendLine(n3.ChildNodes[3].InnerText);
                                        }
                                        new frmOD_SB_DeclareRst() { FxResult = new FxResult() { Flag = false, Value = sb.ToString() } }.ShowDialog();
                                        return;
                                    }


                                    #endregion
                                }
                                catch (Exception ex)
                                { throw; }

                                // After success, the declaration is recorded, the welcome list is
                                // rebuilt, any open list form is refreshed, and the grid is locked
                                // with state "40" for the same period.
                                MessageEx.ShowOkMsg("申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
                                WriteSBGL("消费税", "1", GetSQ("消费税"));
                                new frmODWelcome().ConstructFxQingce();
                                //申报完成刷新申报清册
                                IFxRfsQingce ifxfx = FxObjTemp.FrmQingce as IFxRfsQingce;
                                if (ifxfx != null) ifxfx.RefreshQc();
                                FpSOperater.DeclareLocked(fpSpread1, "40", GetSQ("消费税"));
                            }
                            else
                            {
                                // A failed submit shows the service's result unchanged. The grid
                                // stays unlocked and nothing is recorded.
                                new frmOD_SB_DeclareRst() { FxResult = rst }.ShowDialog();
                            }

                        }
                        catch (Exception ex)
                        {
                            MessageEx.ShowErrorMsg("申报过程出错！\r\n" + ex.Message + "\r\n");
                        }
                    }
                    else
                    { MessageEx.ShowWarnMsg("您更正的应补退税额" + Convert.ToDouble(Ybtse) + "元必须大于等于您第一次申报成功的应补退税额" + Convert.ToDouble(sbxx) + "元！"); return; }

                }
                else
                { MessageEx.ShowWarnMsg(rst.Value.ToString()); Log.Error(rst); }


            }
            catch (Exception ex)
            { Log.Error(ex); }
            #endregion
        }
        /// <summary>
        /// 获取期：月、季
        /// </summary>
        /// <param name="SZ"></param>
        /// <returns></returns>
        private string GetSQ(string SZ)
        {
            // Only "消费税" is handled; any other tax name falls through and returns null.
            switch (SZ)
            {
                case "消费税":
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.OD_SB_SBQXLX_MONTHSEASON) == "30")
                    {
                        return OD_SB_Date.SeasonString; 
                    }
                    else
                    {
                        return OD_SB_Date.MonthString; 
                    }            
            
            }
            return null;
        }
        /// <summary>
        /// 获取月或季！
        /// </summary>
        /// <returns></returns>
        private EnumMonthSeasonYear GetYJN()
        {
            // This uses the same "30" config test as the period key, so the packing and service
            // calls use the same month or season choice.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.OD_SB_SBQXLX_MONTHSEASON) == "30")
            {
                return EnumMonthSeasonYear.M_Season;
            }
            else
            {
                return EnumMonthSeasonYear.M_Month;
            }   
        }
        /// <summary>
        /// post 税款信息
        /// </summary>
        /// <param name="pzxh"></param>
        /// <param name="sbuuid"></param>
        /// <param name="scenceCs"></param>
        /// <param name="djxh"></param>
        /// <param name="sbrq1"></param>
        /// <param name="yzpzzlDm"></param>
        /// <param name="sbsxDm1"></param>
        /// <returns></returns>
        private string PostNsrxxVO(string pzxh, string sbuuid, string scenceCs, string djxh, string sbrq1, string yzpzzlDm, string sbsxDm1)
        {
            // The block holds the seven nsrxxVO values in the order they were read. It ends with
            // the closing taxML tag because the caller uses this string to replace the packed
            // data's own closing tag.
            StringBuilder sb = new StringBuilder();
            sb.Append("<nsrxxVO>");
            sb.Append("<pzxh>" + pzxh + "</pzxh>");
            sb.Append("<sbuuid>" + sbuuid + "</sbuuid>");
            sb.Append("<scenceCs>" + scenceCs + "</scenceCs>");
            sb.Append("<djxh>" + djxh + "</djxh>");
            sb.Append("<sbrq1>" + sbrq1 + "</sbrq1>");
            sb.Append("<yzpzzlDm>" + yzpzzlDm + "</yzpzzlDm>");
            sb.Append("<sbsxDm1>" + sbsxDm1 + "</sbsxDm1>");
            sb.Append("</nsrxxVO>");
            sb.Append("</taxML>");
            return sb.ToString();
        }
        /// <summary>
        /// 提取应补退税额和更正后的申报数进行比较！
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        private string Pd(string xml)
        {
            // Ybtse starts at 0. Any failure to find or parse the value is logged and the method
            // returns "0", so the comparison then passes only when the original amount is zero or
            // below.
            double Ybtse = 0;
            try
            {
                XmlDocument doc = new XmlDocument() { XmlResolver = null, InnerXml = xml };
                XmlNodeList xyyl = doc.GetElementsByTagName("sbsjxxForm6");
                // The amount is the fifth child (index 4) of the first sbsjxxForm6 element.
                string ybtse = xyyl[0].ChildNodes.Item(4).InnerText.ToString();
                Ybtse = Convert.ToDouble(ybtse);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return Ybtse.ToString();
        }
    }
}
