/*
 * Runs the excise tax declaration form. It marks rows in the report-status grid, fills the active
 * FarPoint sheet with extracted data, handles button clicks, cell clicks and edits by sheet tag
 * (256, 257, 251, 2501), and submits a correction filing to a remote service. Each spreadsheet
 * handler reads ActiveSheet.Tag first and acts only for the tags it knows, so the same handlers
 * serve several sheets. The period string for extraction, locking and submission is always picked
 * the same way: the month string, or the season string when the ZZC_SBSDW setting equals "30".
 * Edits on sheet 257 refresh its summary row through Cumulative_OD_XF_Com_Fjsfb. The correction
 * flow checks the period and the local status, queries the service, compares amounts, then submits
 * and locks the sheet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.Common.Interface;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_Xfs_Jjjj : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// 表体项
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after each binding of dgvBXX. The cast result is dereferenced without a null
            // check, so every bound item must be an OD_SB_SBReport.
            for (int i = 0; i < this.dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport mode = this.dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                // The display text joins BJC and BSM. For example, BJC "A" and BSM "B" show as
                // "A(B)".
                this.dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", mode.OD_BB_BXX.BJC, mode.OD_BB_BXX.BSM);
                // Required rows get a check mark and other rows get an empty string, so rebinding
                // never leaves a stale mark.
                if (mode.IsMust)
                {
                    this.dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    this.dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                // Saved rows get a check mark. Only the unsaved branch sets a fore color, which
                // turns the cross red.
                if (mode.IsSaved)
                {
                    this.dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    this.dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    this.dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        #region 报表取数
        /// <summary>
        /// 取数
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            //取数过程
            string sssqStr = OD_SB_Date.MonthString;
            // Chooses the period for extraction. The month string is the default, and a ZZC_SBSDW
            // value of "30" switches to the season string.
            OD_SB_Config odConfig = new OD_SB_Config();
            if (odConfig.GetValue(EnumOD_SB_Config.ZZC_SBSDW) == "30")//申报时段为季
            {
                sssqStr = OD_SB_Date.SeasonString;
            }
            // Generic extraction fills the active sheet for the chosen period before any
            // sheet-specific filling below. The cast of Tag to int requires the tag to hold a
            // boxed int, or it throws.
            OD_SB_ExtractCheck.ExtractData(this.fpSpread1.ActiveSheet, sssqStr);

            //报表取数
            SheetView sheet = fpSpread1.ActiveSheet;
            if ((int)sheet.Tag == 257)
            {
                //纳税人信息
                string dlrname = new OD_SB_Config().GetValue(EnumOD_SB_Config.GJ_DLRXM);
                // Three configuration values go into column 11 of rows 10, 11 and 12, one per row.
                // A new OD_SB_Config is created for each read.
                sheet.Cells[10, 11].Text = dlrname;
                string dlrsj = new OD_SB_Config().GetValue(EnumOD_SB_Config.GJ_DLRSJ);
                sheet.Cells[11, 11].Text = dlrsj;
                string dlrzjhm = new OD_SB_Config().GetValue(EnumOD_SB_Config.GJ_DLRZJHM);
                sheet.Cells[12, 11].Text = dlrzjhm;

                if ((int)sheet.Tag == 257)
                {
                    //从上报表中取对应税额数据
                    if (IFCZ(250) == "Y")
                    {
                        // Runs only when IFCZ(250) returns "Y". It loads the saved report with tag
                        // 250 for this taxpayer and period, then that report's detail rows by its
                        // BXH.
                        OD_BB_BSY bsymodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 250, sssqStr);
                        if (bsymodel != null)
                        {
                            List<OD_XF_JJJJ_NSSB> bsylist = BLLInstance.CreateOD_XF_JJJJ_NSSB().GetModelList("BXH = " + bsymodel.BXH);
                            if (bsylist != null && bsylist.Count > 0)
                            {
                                // The detail row with LC 13 supplies YNSE, which is copied into
                                // column 4 of rows 10 to 12. If no row has LC 13, Find returns
                                // null and the member access throws.
                                decimal sl3 = Convert.ToDecimal((bsylist.Find(o => o.LC == 13)).YNSE);
                                sheet.Cells[10, 4].Text = sl3.ToString();
                                sheet.Cells[11, 4].Text = sl3.ToString();
                                sheet.Cells[12, 4].Text = sl3.ToString();
                            }
                        }
                    }
                }

                //刷新本行数据
                ChangeEventArgs ce = new ChangeEventArgs(null, 10, 4);
                // Calls the change handler directly with row 10 and column 4, so the summary row
                // of sheet 257 is recalculated from the values just written. The null sender is
                // never read there.
                fpSpread1_Change(null, ce);
                // Lets pending window messages run, so the sheet shows the new values before
                // editing is stopped.
                Application.DoEvents();
                //停止编辑
                fpSpread1.StopCellEditing();
            }
        }
        #endregion

        #region 全屏
        /// <summary>
        /// 全屏/还原
        /// </summary>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // FullUnFull switches this form between full-screen and normal view. It also gets the
            // toolbar button that triggers the switch.
            FullScreenForm.FullUnFull(this, this.tsbFullScreen);
        }

        /// <summary>
        /// 预览KeyDown事件：用于Esc键按下退出全屏
        /// </summary>
        private void frmOD_Xfs_Jjjj_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape runs the same toggle as the toolbar button. It passes null arguments, which
            // the click handler never reads.
            if (e.KeyCode == Keys.Escape)
            {
                this.tsbFullScreen_Click(null, null);
            }
        }
        #endregion

        #region 状态控制

        /// <summary>
        /// 申报状态控制
        /// </summary>
        public void UpdateSBState()
        {
            // Uses the same period rule as extraction: the month string unless ZZC_SBSDW is "30".
            string sssqrq = OD_SB_Date.MonthString;
            OD_SB_Config odConfig = new OD_SB_Config();
            if (odConfig.GetValue(EnumOD_SB_Config.ZZC_SBSDW) == "30")//申报时段为季
            {
                sssqrq = OD_SB_Date.SeasonString;
            }
            // Locks the sheet for this period with the identifier "38" (38 + "" yields the string
            // "38"). The successful correction flow later applies the same lock.
            FpSOperater.DeclareLocked(fpSpread1, 38 + "", sssqrq);
        }
        #endregion
        #region mycode
        /// <summary>
        /// On sheet 256, the buttons on row 5 work as add (column 0) and delete (column 1). Editing
        /// is stopped first so a pending cell value is committed before rows move.
        /// </summary>
        private void fpSpread1_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            fpSpread1.StopCellEditing();
            SheetView ssheet = fpSpread1.ActiveSheet;
            //消费税税源明细表
            if ((int)ssheet.Tag == 256)
            {
                //添加行
                if (e.Row == 5 && e.Column == 0)
                {
                    AddLineJmmxb();
                }
                //删除行
                if (e.Row == 5 && e.Column == 1)
                {
                    // Deletion removes the row just above the last (total) row and never goes
                    // below 9 rows. For example, 11 rows become 10 after removing index 9, and at
                    // 9 rows nothing is removed.
                    if (ssheet.RowCount > 9)
                    {
                        ssheet.RemoveRows(ssheet.RowCount - 2, 1);
                    }
                    if (ssheet.RowCount == 9)
                    {
                        // At 9 rows only one detail row (index 7) remains. The total cell at row
                        // 8, column 9 is set to "J8", which is that row's column 9 in A1 notation.
                        // The note mirrors the formula text.
                        ssheet.Cells[8, 9].Formula = "J8";
                        ssheet.Cells[ssheet.RowCount - 1, 9].Note = ssheet.Cells[ssheet.RowCount - 1, 9].Formula;
                    }
                }
            }
        }

        //添加一行
        private void AddLineJmmxb()
        {
            fpSpread1.StopCellEditing();
            SheetView ssheet = fpSpread1.ActiveSheet;
            //消费税税源明细表
            if ((int)ssheet.Tag == 256)
            {
                // Inserts a row at RowCount-2. The existing last detail row and the total row both
                // move down one place.
                ssheet.AddRows(ssheet.RowCount - 2, 1);
                // Copies the row now at RowCount-2 (the previous last detail row) into the new
                // row, including cell settings because dataOnly is false. The next lines then
                // blank the moved row, so the empty line ends up directly above the total.
                ssheet.CopyRange(ssheet.RowCount - 2, 0, ssheet.RowCount - 3, 0, 1, ssheet.ColumnCount, false);
                // The blanked row gets a fixed height of 20 and empty text in every column. Its
                // cell types and styles are kept.
                ssheet.Rows[ssheet.RowCount - 2].Height = 20.0f;
                for (int j = 0; j < ssheet.ColumnCount; j++)
                {
                    ssheet.Cells[ssheet.RowCount - 2, j].Text = "";
                }
                //合计行
                if (ssheet.RowCount == 10)
                {
                    ssheet.Cells[ssheet.RowCount - 1, 9].Formula = "SUM(J8:J9)";
                    ssheet.Cells[ssheet.RowCount - 1, 9].Note = ssheet.Cells[ssheet.RowCount - 1, 9].Formula;
                }
            }
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            //取消单元格编辑状态
            fpSpread1.StopCellEditing();
            SheetView ssheet = fpSpread1.ActiveSheet;
            //弹出窗口选择有关税种代码
            //消费税税源明细表
            if ((int)ssheet.Tag == 256)
            {
                // On sheet 256, a click in column 2 of any detail row (index 7 up to the row above
                // the total) opens a code picker. On OK it writes the code into column 2 and the
                // name into column 3.
                if (e.Column == 2 && (e.Row >= 7 && e.Row <= ssheet.RowCount - 2))
                {
                    frmOD_BB_ComLstXFS frmcomlst = new frmOD_BB_ComLstXFS("xf_jmmxb");
                    if (frmcomlst.ShowDialog() == DialogResult.OK)
                    {
                        ssheet.Cells[e.Row, 2].Text = frmcomlst.CodeName.Code;
                        ssheet.Cells[e.Row, 3].Text = frmcomlst.CodeName.Name;
                    }
                }
            }

            //消费税_附加税费申报表
            if ((int)ssheet.Tag == 257)
            {
                // On sheet 257, column 15 of detail rows opens a picker. Detail rows run from
                // index 10 to just before RowCount-7, the summary row.
                if (e.Column == 15 && (e.Row >= 10 && e.Row < fpSpread1.ActiveSheet.RowCount - 7))
                {
                    // The picker's list key depends on the first five characters of the code that
                    // OD_DM_ZSPM returns for the column 0 text. A code shorter than five
                    // characters makes Substring throw. A prefix matching none of the three
                    // branches opens no picker.
                    if (!string.IsNullOrEmpty(ssheet.Cells[e.Row, 0].Text) && OD_BB_TextToCode.OD_DM_ZSPM(ssheet.Cells[e.Row, 0].Text).Substring(0, 5) == "10109")
                    {
                        // This picker gets the spread, row and column, so it writes its result
                        // into the sheet itself. Owner ties the dialog to this form.
                        frmOD_BB_ComLstset frm = new frmOD_BB_ComLstset("cjs_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        frm.Owner = this;
                        frm.ShowDialog();
                    }
                    else if (!string.IsNullOrEmpty(ssheet.Cells[e.Row, 0].Text) && OD_BB_TextToCode.OD_DM_ZSPM(ssheet.Cells[e.Row, 0].Text).Substring(0, 5) == "30203")
                    {
                        frmOD_BB_ComLstset frm = new frmOD_BB_ComLstset("jyffj_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        frm.Owner = this;
                        frm.ShowDialog();
                    }
                    else if (!string.IsNullOrEmpty(ssheet.Cells[e.Row, 0].Text) && OD_BB_TextToCode.OD_DM_ZSPM(ssheet.Cells[e.Row, 0].Text).Substring(0, 5) == "30216")
                    {
                        frmOD_BB_ComLstset frm = new frmOD_BB_ComLstset("dfjyffj_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        frm.Owner = this;
                        frm.ShowDialog();
                    }
                }
            }

            if ((int)ssheet.Tag == 2501)
            {
                // On sheet 2501, column 11 of rows 4 to RowCount-2 opens a picker. It opens only
                // if FxIfCanEditMsg(1) allows editing; otherwise the handler returns at once.
                if (e.Column == 11 && (e.Row >= 4 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2))
                {
                    if (OD_SB_Declare.FxIfCanEditMsg(1) == false) return;

                    frmOD_BB_ComLst frm = new frmOD_BB_ComLst(fpSpread1, e.Row, e.Column);
                    // The item text in column 0 chooses the picker list by substring match. Text
                    // that is empty, or that matches none of the four names, falls back to
                    // "dqdejm".
                    string xm = ssheet.Cells[e.Row, 0].Text.Trim();
                    if (!string.IsNullOrEmpty(xm))
                    {
                        if (xm.Contains("个人所得税"))
                        {
                            frm.Type = "grsds_dqdejm";
                        }
                        else if (xm.Contains("城市维护建设税"))
                        {
                            frm.Type = "cjs_dqdejm";
                        }
                        else if (xm.Contains("教育费附加"))
                        {
                            frm.Type = "jyffj_dqdejm";
                        }
                        else if (xm.Contains("地方教育附加"))
                        {
                            frm.Type = "dfjyffj_dqdejm";
                        }
                        else
                        {
                            frm.Type = "dqdejm";
                        }
                    }
                    else
                    {
                        frm.Type = "dqdejm";
                    }
                    frm.Owner = this;
                    frm.ShowDialog();
                }
            }
        }

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            SheetView ssheet = fpSpread1.ActiveSheet;
            // On sheet 251, an edit in column 2, 3 or 7 recomputes row 13 of that same column from
            // rows 8, 9 and 12. Edits in other columns recompute nothing.
            if ((int)ssheet.Tag == 251)
            {
                try
                {
                    decimal ylf = OD_DataConvert.GetDecimalFromCellText(ssheet.Cells[8, 2].Text);
                    decimal ylfsyl = OD_DataConvert.GetDecimalFromCellText(ssheet.Cells[9, 2].Text);
                    decimal dgf = OD_DataConvert.GetDecimalFromCellText(ssheet.Cells[12, 2].Text);
                    decimal yjse = OD_DataConvert.GetDecimalFromCellText(ssheet.Cells[13, 2].Text);
                    decimal ylf2 = OD_DataConvert.GetDecimalFromCellText(ssheet.Cells[8, 3].Text);
                    decimal ylfsyl2 = OD_DataConvert.GetDecimalFromCellText(ssheet.Cells[9, 3].Text);
                    decimal dgf2 = OD_DataConvert.GetDecimalFromCellText(ssheet.Cells[12, 3].Text);
                    decimal yjse2 = OD_DataConvert.GetDecimalFromCellText(ssheet.Cells[13, 3].Text);
                    if (e.Column == 2)
                    {
                        // Row 9 counts as empty only if its text is exactly empty or "0.00". For
                        // example, row 12 = 100 and row 8 = 10 give 100*0.2 + 10*0.5 = 25.00. Text
                        // like "0" takes the other branch, but the zero product there gives the
                        // same result.
                        if (ssheet.Cells[9, 2].Text == string.Empty || ssheet.Cells[9, 2].Text == "0.00")
                        {
                            yjse = Math.Round(dgf * Convert.ToDecimal(0.2) + ylf * Convert.ToDecimal(0.5), 2);
                            ssheet.Cells[13, 2].Text = yjse.ToString();
                        }
                        else
                        {
                            // With row 9 = 2 and row 8 = 10, the result is 2*10*0.2 + 10*0.5 =
                            // 9.00. Math.Round without a mode rounds midpoints to even.
                            yjse = Math.Round(ylfsyl * ylf * Convert.ToDecimal(0.2) + ylf * Convert.ToDecimal(0.5), 2);
                            ssheet.Cells[13, 2].Text = yjse.ToString();
                        }
                    }
                    if (e.Column == 3)
                    {
                        if (ssheet.Cells[9, 3].Text == string.Empty || ssheet.Cells[9, 3].Text == "0.00")
                        {
                            // Column 3 uses the same rules as column 2, reading its own column's
                            // rows 8, 9 and 12 and writing its row 13.
                            yjse2 = Math.Round(dgf2 * Convert.ToDecimal(0.2) + ylf2 * Convert.ToDecimal(0.5), 2);
                            ssheet.Cells[13, 3].Text = yjse2.ToString();
                        }
                        else
                        {
                            yjse2 = Math.Round(ylfsyl2 * ylf2 * Convert.ToDecimal(0.2) + ylf2 * Convert.ToDecimal(0.5), 2);
                            ssheet.Cells[13, 3].Text = yjse2.ToString();
                        }
                    }
                    if (e.Column == 7)
                    {
                        decimal zyssflzedl = OD_DataConvert.GetDecimalFromCellText(ssheet.Cells[8, 7].Text);
                        decimal zyssflzese = OD_DataConvert.GetDecimalFromCellText(ssheet.Cells[9, 7].Text);
                        decimal cfzywgjf2 = OD_DataConvert.GetDecimalFromCellText(ssheet.Cells[12, 7].Text);
                        decimal yjse3 = OD_DataConvert.GetDecimalFromCellText(ssheet.Cells[13, 7].Text);
                        // For column 7, an empty or "0.00" row 9 gives row 12 * 0.1; for example,
                        // 50 gives 5.00. Otherwise the result is row 9 * row 8 * 0.1, rounded to
                        // two places.
                        if (ssheet.Cells[9, 7].Text == string.Empty || ssheet.Cells[9, 7].Text == "0.00")
                        {
                            yjse3 = Math.Round(cfzywgjf2 * Convert.ToDecimal(0.1), 2);
                            ssheet.Cells[13, 7].Text = yjse3.ToString();
                        }
                        else
                        {
                            yjse3 = Math.Round(zyssflzese * zyssflzedl * Convert.ToDecimal(0.1), 2);
                            ssheet.Cells[13, 7].Text = yjse3.ToString();
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
            if ((int)ssheet.Tag == 257)
            {
                // The null check on e matters because the reduction choice is checked only for a
                // real change. The choice sits in column 9 of row RowCount-6; per the inline
                // comment, 0 means yes and 1 means no.
                if (e != null && e.Row == ssheet.RowCount - 6 && e.Column == 9)
                {
                    object reductionChoice = ssheet.Cells[ssheet.RowCount - 6, 9].Value;
                    // The messages only inform the user and leave the chosen value as it is.
                    // Category 1 is warned when choosing 0; categories 2 and 3 are warned when
                    // choosing 1. A non-numeric value makes Convert.ToInt32 throw.
                    if (PublicInfo.Sys_Comp.NSRLB == 1)//纳税人类别(1:一般纳税人2:小规模纳税人3:非增值税纳税人        
                    {
                        if (reductionChoice != null)
                        {
                            if (Convert.ToInt32(reductionChoice) == 0)//0:是，1:否
                            {
                                MessageEx.ShowInfoMsg("“增值税一般纳税人不适用增值税小规模纳税人减征政策，是否确定要申报减征优惠”");
                            }
                        }
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 2)
                    {
                        if (reductionChoice != null)
                        {
                            if (Convert.ToInt32(reductionChoice) == 1)
                            {
                                MessageEx.ShowInfoMsg("“增值税年应税销售额超过小规模纳税人标准应当登记为一般纳税人而未登记，经税务机关通知，逾期仍不办理登记的，自逾期次月起不再适用减征优惠”");
                            }
                        }
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 3)
                    {
                        if (reductionChoice != null)
                        {
                            if (Convert.ToInt32(reductionChoice) == 1)
                            {
                                MessageEx.ShowInfoMsg("“增值税年应税销售额超过小规模纳税人标准应当登记为一般纳税人而未登记，经税务机关通知，逾期仍不办理登记的，自逾期次月起不再适用减征优惠”");
                            }
                        }
                    }
                }
                // The summary is recomputed on every change on sheet 257, including the direct
                // call from extraction.
                Cumulative_OD_XF_Com_Fjsfb();
            }
        }

        //添加一行
        private void tsbAddLine_OD_XF_Com_Fjsfb()
        {
            SheetView ssheet = fpSpread1.ActiveSheet;
            //消费税_附加税费申报表
            if ((int)ssheet.Tag == 257)
            {
                // Inserts at RowCount-7, the summary row's index, which pushes the summary and
                // footer rows down one place.
                ssheet.AddRows(ssheet.RowCount - 7, 1);
                // After the insert, RowCount-9 is the previous last detail row and RowCount-8 is
                // the new row. The copy gives the new row that row's cell settings, then its text
                // is cleared in every column except the last.
                ssheet.CopyRange(ssheet.RowCount - 9, 0, ssheet.RowCount - 8, 0, 1, ssheet.ColumnCount, false);
                for (int j = 0; j < ssheet.ColumnCount - 1; j++)//除去排序隐藏列
                {
                    ssheet.Cells[ssheet.RowCount - 8, j].Text = "";
                }
            }
        }

        //累计值
        private void Cumulative_OD_XF_Com_Fjsfb()
        {
            SheetView ssheet = fpSpread1.ActiveSheet;
            //消费税_附加税费申报表
            if ((int)ssheet.Tag == 257)
            {
                decimal zzsse = 0.00M;//增值税
                decimal zzsjmse = 0.00M;//增值税减免
                decimal cjs = 0.00M;//城建税
                decimal cjsjmse = 0.00M;//城建税减免
                decimal ynzzs = 0.00M;//第"14"栏
                decimal rnyjmse = 0.00M;//第"18"栏
                decimal yjzzs = 0.00M;

                // The reduction choice in column 9 of row RowCount-6 drives column 20. If it is
                // empty (null), column 20 is not rewritten.
                object zxjw = ssheet.Cells[ssheet.RowCount - 6, 9].Value;
                if (zxjw != null)
                {
                    // The loop runs through RowCount-7, so the summary row is written too; the
                    // totals below then overwrite it. With choice 0, rows 14 = 101.01 and 18 = 0
                    // give 50.505, which rounds away from zero to 50.51. With choice 1 the result
                    // is 0. Any other value keeps yjzzs at its last value, which starts at 0.
                    for (int i = 10; i <= ssheet.RowCount - 7; i++)
                    {
                        ynzzs = OD_DataConvert.GetDecimalFromCellText(ssheet.Cells[i, 14].Text);
                        rnyjmse = OD_DataConvert.GetDecimalFromCellText(ssheet.Cells[i, 18].Text);
                        if (Convert.ToInt32(zxjw) == 0)
                        {
                            yjzzs = Math.Round((ynzzs - rnyjmse) * 0.5M, 2, MidpointRounding.AwayFromZero);
                        }
                        else if (Convert.ToInt32(zxjw) == 1)
                        {
                            yjzzs = 0;
                        }
                        ssheet.Cells[i, 20].Text = yjzzs.ToString();
                    }
                }

                // Sums detail rows 10 up to but not including RowCount-7 for columns 14, 18, 20
                // and 22. Each total goes into the same column of the summary row.
                for (int i = 10; i < ssheet.RowCount - 7; i++)
                {
                    zzsse += OD_DataConvert.GetDecimalFromCellText(ssheet.Cells[i, 14].Text);
                    zzsjmse += OD_DataConvert.GetDecimalFromCellText(ssheet.Cells[i, 18].Text);
                    cjs += OD_DataConvert.GetDecimalFromCellText(ssheet.Cells[i, 20].Text);
                    cjsjmse += OD_DataConvert.GetDecimalFromCellText(ssheet.Cells[i, 22].Text);
                }
                ssheet.Cells[ssheet.RowCount - 7, 14].Text = Convert.ToString(zzsse);
                ssheet.Cells[ssheet.RowCount - 7, 18].Text = Convert.ToString(zzsjmse);
                ssheet.Cells[ssheet.RowCount - 7, 20].Text = Convert.ToString(cjs);
                ssheet.Cells[ssheet.RowCount - 7, 22].Text = Convert.ToString(cjsjmse);
            }
        }

        //删除最后一行之上的行
        private void RemoveRows_OD_XF_Com_Fjsfb()
        {
            fpSpread1.StopCellEditing();
            SheetView ssheet = fpSpread1.ActiveSheet;
            // Every detail row from index 11 is removed in one call, so row 10 stays as the only
            // detail row.
            for (int i = 10; i <= ssheet.RowCount - 6; i++)
            {
                // Eighteen rows is the layout with a single detail row. One removal brings the
                // sheet back to that size, and the later loop passes do nothing.
                if (fpSpread1.ActiveSheet.RowCount > 18)
                {
                    fpSpread1.ActiveSheet.RemoveRows(11, fpSpread1.ActiveSheet.RowCount - 18);
                }
            }
            // The kept detail row is then blanked in its entry and result columns. The row itself
            // stays, so its cell settings remain for the next entry.
            fpSpread1.ActiveSheet.Cells[10, 0].Text = "";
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

        private void gzsbDeclare_Click_Click(object sender, EventArgs e)
        {
        }
        private void gzsbDeclare_Click_Click_1(object sender, EventArgs e)
        {
            #region
            //validate        验证

            DateTime sjointtest = new DateTime();
            // The current month is read from the "yyyy-MM-dd" text at offset 5.
            sjointtest = DateTime.Now;
            string sjointtestR = sjointtest.ToString("yyyy-MM-dd");
            int gzsssjm = Int32.Parse(sjointtestR.Substring(5, 2));
            int gzsssjn = Int32.Parse(sjointtestR.Substring(0, 4));

            OD_SB_Config odConfig = new OD_SB_Config();
            // In season mode, the period is checked only when the current month is 1, 4, 7 or 10;
            // in other months the check is skipped. The season end month must be the month before
            // the current one. An end month of 12 is mapped to 0, so a January run matches it.
            if (odConfig.GetValue(EnumOD_SB_Config.ZZC_SBSDW) == "30")//申报时段为季
            {
                switch (gzsssjm)
                {
                    case 1:
                    case 4:
                    case 7:
                    case 10:
                        int JDsjm;
                        JDsjm = Int32.Parse(OD_SB_Date.SeasonEndString.Substring(5, 2).ToString());
                        if (JDsjm == 12)
                        {
                            JDsjm = 0;
                        }
                        if (gzsssjm - 1 != JDsjm)
                        {
                            MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                            return;
                        }
                        break;
                }
            }
            else
            {
                int YBsjm;
                // In month mode, the period's end month must be the month before the current one,
                // with 12 mapped to 0 for January. For example, an end month of 5 passes only when
                // the current month is 6.
                YBsjm = Int32.Parse(OD_SB_Date.MonthEndString.Substring(5, 2).ToString());
                if (YBsjm == 12)
                {
                    YBsjm = 0;
                }
                if (gzsssjm - 1 != YBsjm)
                {
                    MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                    return;
                }
            }
            List<FxSbqcxx> hfsbqc = FxObjTemp.pubFxSbqcxx;
            // If the local list holds an entry with this YzpzzlDm whose SbResult is "申报成功", the
            // user must reset the local status before a correction can go out.
            FxSbqcxx hfsbctrlsr = hfsbqc.FirstOrDefault(o => o.YzpzzlDm == "BDA0610744");
            if (hfsbctrlsr != null)
            {
                if (hfsbctrlsr.SbResult == "申报成功")
                {
                    MessageEx.ShowWarnMsg("请先重置本地申报状态！");
                    return;
                }
            }
            Exception ex;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                string sssqStr = OD_SB_Date.MonthString;
                string sssqqStr = "";
                string sssqzStr = "";

                //费用查询获取uuid
                odConfig = new OD_SB_Config();
                if (odConfig.GetValue(EnumOD_SB_Config.ZZC_SBSDW) == "30")//申报时段为季
                {
                    sssqStr = OD_SB_Date.SeasonString;
                    sssqqStr = OD_SB_Date.SeasonStartString;//属期起止
                    sssqzStr = OD_SB_Date.SeasonEndString;//属期起止
                }
                else//月
                {
                    sssqStr = OD_SB_Date.MonthString;
                    sssqqStr = OD_SB_Date.MonthStartString;//属期起止
                    sssqzStr = OD_SB_Date.MonthEndString;//属期起止
                }
                // Loads the query template from the startup folder. It fills the period start and
                // end, plus the fixed YzpzzlDm code, into its placeholders.
                xmlDoc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\Gz.xml"));
                string gzsbxml = xmlDoc.InnerXml.ToString();
                gzsbxml = gzsbxml.Replace("---sssqq---", sssqqStr);
                gzsbxml = gzsbxml.Replace("---sssqz---", sssqzStr);
                gzsbxml = gzsbxml.Replace("---yzpzzldm---", "BDA0610744");
                // The query reply supplies the taxpayer block and the previously filed amount.
                // Both are needed before the correction can be built.
                FxResult fxResult0 = new FxSoap().RunSbNew(FxServiceID.SB_Sbuuidcx, gzsbxml, GetYJN());

                if (fxResult0.Flag)//成功
                {
                    xmlDoc = new XmlDocument() { InnerXml = fxResult0.Value.ToString() };

                    // The seven taxpayer fields are read by child position 0 to 6 of
                    // taxML/nsrxxVO, so the reply must keep that child order.
                    XmlNode xmlNode = XmlOpr.GetNodeByPath(xmlDoc, "taxML/nsrxxVO");
                    string _nsrmc = xmlNode.ChildNodes.Item(0).InnerText; //纳税人名称
                    string _shxydm = xmlNode.ChildNodes.Item(1).InnerText;//社会信用代码
                    string _zsswjgszgjmc = xmlNode.ChildNodes.Item(2).InnerText;//征收机关
                    string _dkkhyh = xmlNode.ChildNodes.Item(3).InnerText;//扣款银行
                    string _dkzh = xmlNode.ChildNodes.Item(4).InnerText;//扣款账户
                    string _frdbxm = xmlNode.ChildNodes.Item(5).InnerText;//法人代表姓名
                    string _cjrxm = xmlNode.ChildNodes.Item(6).InnerText;//财务负责人

                    XmlNodeList xmlNodeList = xmlDoc.GetElementsByTagName("ybtse");
                    // The earlier amount is the text of the first child of the first ybtse
                    // element.
                    string uuidhsdz = xmlNodeList[0].ChildNodes.Item(0).InnerText.ToString();
                    string _nsrxxVO = PostNsrxxVO(_nsrmc, _shxydm, _zsswjgszgjmc, _dkkhyh, _dkzh, _frdbxm, _cjrxm);
                    // Builds the correction package for the same month or season mode. Pd reads
                    // the amount it declares.
                    string SBbw = new SB_PackData_XFNew().GetBwData(GetYJN());

                    string ynje = Pd(SBbw);

                    // Both amounts are compared as doubles, and equal amounts pass. For example,
                    // 120 against an earlier 100 goes on to submission; 90 against 100 shows the
                    // warning and stops.
                    if (Convert.ToDouble(ynje) >= Convert.ToDouble(uuidhsdz))
                    {
                        try
                        {
                            // Each "</taxML>" in the package is replaced by the PostNsrxxVO
                            // result. This is how the taxpayer fields from the query enter the
                            // submitted document.
                            SBbw = SBbw.Replace("</taxML>", _nsrxxVO);
                            fxResult0 = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.GzXfs", SBbw, GetYJN());
                            if (fxResult0.Flag)
                            {
                                try
                                {
                                    xmlDoc = new XmlDocument() { InnerXml = fxResult0.Value };
                                    XmlNode xmlBdjgNode = XmlOpr.GetNodeByPath(xmlDoc, "taxML/SBWbcsHqbdxxJgVO/bdjg");
                                    XmlNode xmlBdjgNrGridNode = XmlOpr.GetNodeByPath(xmlDoc, "taxML/SBWbcsHqbdxxJgVO/SBWbcsHqbdxxJgNrGrid");
                                    StringBuilder sbBdjgMsgHQ = new StringBuilder();
                                    // A "N" comparison result means the service rejected the
                                    // figures. Each grid child is expected to carry at least four
                                    // child nodes, and fewer throw inside the inner try; that
                                    // error ends the filing as failed. A reply without a bdjg
                                    // node counts as accepted.
                                    if (xmlBdjgNode != null && xmlBdjgNode.InnerText == "N")
                                    {
                                        for (int i = 0; i < xmlBdjgNrGridNode.ChildNodes.Count; i++)
                                        {
                                            XmlNode tempNode = xmlBdjgNrGridNode.ChildNodes[i];
                                            sbBdjgMsgHQ.AppendLine();

                                            sbBdjgMsgHQ.Append(tempNode.ChildNodes[0].InnerText);       //比对科目提示信息
                                            sbBdjgMsgHQ.AppendLine(tempNode.ChildNodes[1].InnerText);    //填报信息
                                            sbBdjgMsgHQ.Append(tempNode.ChildNodes[2].InnerText);      //申报提交信息
                                            sbBdjgMsgHQ.AppendLine(tempNode.ChildNodes[3].InnerText);   //发证内容
                                        }
                                        new frmOD_SB_DeclareRst() { FxResult = new FxResult() { Flag = false, Value = sbBdjgMsgHQ.ToString() } }.ShowDialog();
                                        return;
                                    }
                                }
                                catch (Exception ez)
                                {
                                    ex = ez;
                                    throw;
                                }
                                // The success message, filing record and lock are reached whenever
                                // the submit flag is true and bdjg is not "N".
                                MessageEx.ShowOkMsg("申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
                                // After acceptance, the filing is recorded for the current period
                                // and the filing list is rebuilt. The list form is refreshed when
                                // it implements IFxRfsQingce, and the sheet is locked with the
                                // same "38" identifier as UpdateSBState.
                                WriteSBGL("消费税", "1", GetSQ("消费税"));
                                new frmODWelcome().ConstructFxQingce();
                                (FxObjTemp.FrmQingce as IFxRfsQingce)?.RefreshQc();
                                FpSOperater.DeclareLocked(fpSpread1, 38 + "", GetSQ("消费税"));
                            }
                            else
                            {
                                // A submit that returns Flag false shows the service's result in
                                // the result dialog, and nothing is recorded or locked.
                                FxResult retResult = fxResult0;
                                new frmOD_SB_DeclareRst() { FxResult = retResult }.ShowDialog();
                            }
                        }
                        catch (Exception efx)
                        {
                            // Errors from building or submitting the correction, including those
                            // rethrown from reply parsing, are shown to the user with their
                            // message.
                            ex = efx;
                            MessageEx.ShowErrorMsg("申报过程出错！\r\n" + ex.Message + "\r\n");
                        }
                    }
                    else
                    {
                        MessageEx.ShowWarnMsg("您更正的应补退税额" + Convert.ToDouble(ynje) + "元必须大于等于您第一次申报成功的应补退税额" + Convert.ToDouble(uuidhsdz) + "元！");
                        return;
                    }
                }
                else
                {
                    //费用查询出错！
                    MessageEx.ShowWarnMsg(fxResult0.Value.ToString());
                    // A failed query shows the service's text and logs the whole result. Errors
                    // thrown outside the submission block go only to the outer catch, which logs
                    // them without a message.
                    Log.Error(fxResult0);
                }
            }
            catch (Exception ee)
            {
                ex = ee;
                Log.Error(ex);
            }
            #endregion
        }

        private string GetSQ(string SZ)
        {
            // Only "消费税" is mapped to a period, using the same month or season rule as the rest of
            // the form. Any other value returns null.
            switch (SZ)
            {
                case "消费税":
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.ZZC_SBSDW) == "30") return OD_SB_Date.SeasonString;
                    else return OD_SB_Date.MonthString;

            }
            return null;
        }

        private EnumMonthSeasonYear GetYJN()
        {
            // Returns 季 when ZZC_SBSDW is "30" and 月 otherwise. This matches the period strings
            // the other methods choose, so the service calls and the period text always agree.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.ZZC_SBSDW) == "30") return EnumMonthSeasonYear.季;
            else return EnumMonthSeasonYear.月;

        }

        #endregion mycode


    }
}
