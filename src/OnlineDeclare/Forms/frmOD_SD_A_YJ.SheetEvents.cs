/*
 * Fills and drives the spreadsheet pages of a monthly or quarterly prepayment declaration form,
 * keyed on each sheet's integer Tag. LoadzzsYBSQSJDb copies stored declaration rows into fixed
 * cell positions for tables 510, 516 and 520. fpSpread1_ActiveSheetChanged does its work only
 * after fpSpread1_SheetTabClick has set bIsClickSheet: it sets toolbar visibility, loads the
 * table's data, locks cells and adds formulas, then clears the flag. The save handler pushes every
 * sheet through that same tab-click and sheet-changed pair before exporting to Excel. The other
 * handlers move focus on Enter, open code pickers on certain cells, record edit state, and test
 * whether two columns are empty.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Utility;
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_YJ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 加载表样
        /// <summary>
        /// 加载上期及本期已存申报数据
        /// </summary>
        private void LoadzzsYBSQSJDb()
        {
            // Every branch below reads and writes this one sheet, so the method only affects the
            // sheet that is active when it is called.
            SheetView sheet = fpSpread1.ActiveSheet;
            #region 企业所得税月(季)度预缴纳税申报表(A类)
            // Tag holds the table number, so at most one of the three independent blocks below
            // runs for a given sheet.
            if ((int)fpSpread1.ActiveSheet.Tag == 510)
            {
                // When pubMMOrSSInt is 1, no stored rows are loaded, but SaveSQSJ below still
                // runs.
                if (pubMMOrSSInt != 1)
                {
                    OD_BB_BSY model = null;
                    OD_BB_BSY large_model = null;
                    List<OD_SD_YJ_ZB_CZZS> list = new List<OD_SD_YJ_ZB_CZZS>();
                    // The current-period record (pubSQL) is preferred, and the previous period
                    // (pubSQLast) is queried only when the current one is missing.
                    large_model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 510, pubSQL);          //获得企业所得税月(季)度预缴纳税申报表(A类)   本月      
                    if (large_model == null)
                    {
                        model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 510, pubSQLast);           //获得企业所得税月(季)度预缴纳税申报表(A类)   上月
                    }
                    // With neither record present, the method returns here and SaveSQSJ is
                    // skipped.
                    if (large_model == null && model == null)
                    {
                        return;
                    }
                    if (large_model != null)
                    {
                        list = BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModelList("BXH=" + large_model.BXH.ToString());
                    }
                    else if (model != null)
                    {
                        list = BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModelList("BXH=" + model.BXH.ToString());
                    }
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Line numbers 0, 9, 10, 11, 21 and 34 are never written. Every other line
                        // LC lands in row LC+5, column 4; for example, LC 3 goes to row 8.
                        if (list[i].LC != 0 && list[i].LC != 9 && list[i].LC != 10 && list[i].LC != 11 && list[i].LC != 21 && list[i].LC != 34)
                        {
                            // Cells whose text contains "--" keep that marker and are not
                            // overwritten by the stored amount.
                            if (!sheet.Cells[list[i].LC + 5, 4].Text.Contains("--"))
                            {
                                sheet.Cells[list[i].LC + 5, 4].Text = list[i].LJJE.ToString();
                            }
                        }
                    }
                    row8QJBL = list.Find(o => o.LC == 8).LJJE.ToString();
                }
                // Runs after any loading, whether the stored values came from the current period,
                // the previous period, or nothing was loaded because pubMMOrSSInt was 1.
                SaveSQSJ();
            }
            #endregion

            #region 小型微利企业预缴申报
            if ((int)fpSpread1.ActiveSheet.Tag == 516)
            {
                // The period string depends on QYSDSYJBZ: 1 selects the month string and 2 the
                // season string. Any other value leaves SBQJ empty.
                string SBQJ = string.Empty;
                if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
                {
                    SBQJ = OD_SB_Date.MonthStringL;
                }
                else if (PublicInfo.Sys_Comp.QYSDSYJBZ == 2)
                {
                    SBQJ = OD_SB_Date.SeasonStringL;
                }
                // Only the selected period is looked up here; unlike table 510, there is no
                // fallback to an earlier period.
                OD_BB_BSY model1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 516, SBQJ);
                if (model1 != null)
                {
                    List<OD_SD_YJA_ZB_YJNSSBB> LST1 = BLLInstance.CreateOD_SD_YJA_ZB_YJNSSBB().GetModelList("BXH = " + model1.BXH);
                    if (LST1.Count > 0)
                    {
                        for (int i = 0; i < LST1.Count; i++)
                        {
                            // Line 1 carries the header and flag fields for the whole form, and its
                            // BNLJJE amount is also placed in column 6 by the range check below.
                            if (LST1[i].LC == 1)
                            {
                                sheet.Cells[3, 1].Value = LST1[i].YJFS.ToString();
                                sheet.Cells[4, 1].Value = LST1[i].QYLX.ToString();
                                sheet.Cells[30, 1].Value = LST1[i].GXJSQY.ToString();
                                sheet.Cells[30, 3].Value = LST1[i].KJXZXQY.ToString();
                                sheet.Cells[31, 1].Value = LST1[i].JSRGDYNSSX.ToString();
                                sheet.Cells[35, 5].Value = LST1[i].XXWLQY.ToString();
                                sheet.Cells[33, 1].Text = LST1[i].Jccyrs.ToString();
                                sheet.Cells[33, 5].Text = LST1[i].Jmcyrs.ToString();
                                sheet.Cells[34, 1].Text = LST1[i].Jczcze.ToString();
                                sheet.Cells[34, 5].Text = LST1[i].Jmzcze.ToString();
                                sheet.Cells[24, 3].Text = LST1[i].ZJGFTBL.ToString();
                                sheet.Cells[25, 3].Text = LST1[i].CZJZFPBL.ToString();
                                sheet.Cells[26, 3].Text = LST1[i].QBFZJGFTBL.ToString();
                                sheet.Cells[26, 5].Text = LST1[i].ZJGJYZTSCJYZNBMFTBL.ToString();
                                sheet.Cells[2, 3].Text = LST1[i].BY1.ToString();
                            }
                            if (LST1[i].LC >= 1 && LST1[i].LC <= 15)//处理行的错位
                            {
                                if (!sheet.Cells[LST1[i].LC + 6, 6].Text.Contains("--"))
                                {
                                    sheet.Cells[LST1[i].LC + 6, 6].Text = LST1[i].BNLJJE.ToString();
                                }
                            }
                            else if (LST1[i].LC >= 16 && LST1[i].LC <= 21)//处理行的错位
                            {
                                if (!sheet.Cells[LST1[i].LC + 7, 6].Text.Contains("--"))
                                {
                                    sheet.Cells[LST1[i].LC + 7, 6].Text = LST1[i].BNLJJE.ToString();
                                }
                            }
                        }
                        row8QJBL = LST1.Find(o => o.LC == 8).BNLJJE.ToString();
                    }
                }
                // These four settings run whether or not a stored record was found. Row 16 is
                // fixed at 0.25, rows 16 and 17 are locked, and cell (35,1) is set to "否" after
                // any loading.
                fpSpread1.ActiveSheet.Cells[16, 6].Text = "0.25";
                fpSpread1.ActiveSheet.Cells[16, 6].Locked = true;
                fpSpread1.ActiveSheet.Cells[17, 6].Locked = true;
                fpSpread1.ActiveSheet.Cells[35, 1].Text = "否";
            }
            #endregion

            #region 《跨地区经营汇总纳税企业分支机构所得税分配表》（A类）
            if ((int)fpSpread1.ActiveSheet.Tag == 520)
            {
                string SBQJ = string.Empty;
                if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
                {
                    SBQJ = OD_SB_Date.MonthStringL;
                }
                else if (PublicInfo.Sys_Comp.QYSDSYJBZ == 2)
                {
                    SBQJ = OD_SB_Date.SeasonStringL;
                }
                OD_BB_BSY model1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 520, SBQJ);

                if (model1 != null)
                {
                    // The stored SFGSJY flag restores the formula-check toggle. The handler is
                    // invoked directly after each assignment, so its logic runs for the restored
                    // state.
                    if (model1.SFGSJY == 1)//是否有公式校验
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    IList<OD_SD_YJA_FZJG_HZNSFZJGFPB1> LST = BLLInstance.CreateOD_SD_YJA_FZJG_HZNSFZJGFPB1().GetModelList("BXH = " + model1.BXH);
                    IList<OD_SD_YJA_FZJG_HZNSFZJGFPB2> LSTS = BLLInstance.CreateOD_SD_YJA_FZJG_HZNSFZJGFPB2().GetModelList("BXH = " + model1.BXH);

                    // Each iteration writes the same header cells, so when several records exist,
                    // the last one's values remain.
                    for (int i = 0; i < LST.Count; i++)
                    {
                        sheet.Cells[2, 1].Text = LST[i].ZJGMC.Trim();
                        sheet.Cells[5, 0].Text = LST[i].ZJGNSRSBH.Trim();
                        sheet.Cells[5, 1].Text = LST[i].YNSSDE.ToString();
                        sheet.Cells[5, 3].Text = LST[i].ZJGFTSDSE.ToString();
                        sheet.Cells[5, 5].Text = LST[i].ZJGCZJZFPSDSE.ToString();
                        sheet.Cells[5, 7].Text = LST[i].FZJGFTSDSE.ToString();
                    }

                    // The sheet already holds two branch rows, so only Count-2 rows are added; 5
                    // records add 3 rows, and 2 or fewer add none.
                    for (int i = 0; i < LSTS.Count - 2; i++)//第一行已有两行
                    {
                        AddLineHZNSFZJGFPB();
                    }


                    // Record i goes to row 8+i. The last record gets only its amount columns
                    // written, while columns 0 and 1 of its row keep what the sheet already has.
                    for (int i = 0; i < LSTS.Count; i++)
                    {
                        if (i != LSTS.Count - 1)
                        {
                            sheet.Cells[8 + i, 0].Text = LSTS[i].FZJGNSRSBH.Trim();
                            sheet.Cells[8 + i, 1].Text = LSTS[i].FZJGMC.Trim();
                        }
                        sheet.Cells[8 + i, 2].Text = LSTS[i].YYSR.ToString();
                        sheet.Cells[8 + i, 3].Text = LSTS[i].ZGXC.ToString();
                        sheet.Cells[8 + i, 4].Text = LSTS[i].ZCZE.ToString();
                        sheet.Cells[8 + i, 5].Text = LSTS[i].FPBL.ToString();
                        sheet.Cells[8 + i, 8].Text = LSTS[i].FPSE.ToString();
                    }
                }
            }

            #endregion
        }


        #endregion

        #region fpSpread1_DialogKey  按键按下触发  Enter键切换行列
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter is turned into a Tab keystroke so focus moves on to the next cell;
                // SendWait blocks until the keystroke has been processed.
                SendKeys.SendWait("{Tab}");
            }
        }

        #endregion

        #region Sheet切换事件

        #region fpSpread1_SheetTabClick  激发Sheet切换，当切换行政区划和编制行业时，需要触发
        /// <summary>
        /// 激发Sheet切换，当切换行政区划和编制行业时，需要触发
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // This flag is the only gate that lets fpSpread1_ActiveSheetChanged proceed, so sheet
            // changes not preceded by this call do nothing.
            bIsClickSheet = true;
        }
        #endregion

        #region fpSpread1_ActiveSheetChanged  SpreadSheet选择时响应事件，主要初始化操作、加载表符、加载表样和加载收入权
        /// <summary>
        /// SpreadSheet选择时响应事件，主要初始化操作、加载表符、加载表样和加载收入权
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Returning here also leaves the flag unchanged.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {
                return;
            }
            #region  初始化操作
            #region 特表导出功能
            // Tables 511, 512, 513, 5101, 5102 and 5103 hide the extract button; every other table
            // shows it.
            if ((int)fpSpread1.ActiveSheet.Tag == 512 || (int)fpSpread1.ActiveSheet.Tag == 511 || (int)fpSpread1.ActiveSheet.Tag == 5101 || (int)fpSpread1.ActiveSheet.Tag == 5102 || (int)fpSpread1.ActiveSheet.Tag == 5103 || (int)fpSpread1.ActiveSheet.Tag == 513)
            {
                tsbExtract.Visible = false;
            }
            else
            {
                tsbExtract.Visible = true;
            }
            #endregion
            #region 增加行功能
            // Row add and delete are offered only on tables 511, 512, 513, 515 and 520, whose row
            // count can grow.
            if ((int)fpSpread1.ActiveSheet.Tag == 512 || (int)fpSpread1.ActiveSheet.Tag == 511 || (int)fpSpread1.ActiveSheet.Tag == 513 || (int)fpSpread1.ActiveSheet.Tag == 515 || (int)fpSpread1.ActiveSheet.Tag == 520)
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            else
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            } 
            #endregion
            #region 添加公式功能
            // This only hides the formula button; for other tags, this method leaves its current
            // visibility unchanged.
            if ((int)fpSpread1.ActiveSheet.Tag == 511||(int)fpSpread1.ActiveSheet.Tag == 513)
            {
                tsbFormula.Visible = false;
            }
            #endregion

            #region 调取同期免抵SB
            if ((int)fpSpread1.ActiveSheet.Tag == 516)
            {
                tsbTQMBKS.Visible = true;
            }
            else
            {
                tsbTQMBKS.Visible = false;
            }
            #endregion

            // The flag is cleared before the loading steps, so a later sheet change needs another
            // tab click to be processed.
            bIsClickSheet = false;
            #region  表符操作

            // Order matters: the sheet is first loaded from pubXMLFileLst, then its declaration
            // data, then the table description and locking, and formulas are added last, after the
            // cells are filled.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            #endregion
            #endregion

            #region 声明打开判断，直接加载SB数据
            //直接加载SB数据
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            #endregion

            #region 加载表样数据
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            string forSQL = pubSQ;
            FpSOperater.DeclareLocked(fpSpread1, 2.ToString(), forSQL);
            if ((int)fpSpread1.ActiveSheet.Tag == 516)
            {
                // On table 516, cells (34,0) and (34,4) are shown in red after locking.
                fpSpread1.ActiveSheet.Cells[34, 0].ForeColor = System.Drawing.Color.Red;
                fpSpread1.ActiveSheet.Cells[34, 4].ForeColor = System.Drawing.Color.Red;
            }

            #endregion
            AddFormula(fpSpread1.ActiveSheet);
        }
        #endregion

        #region IsEditing 获得实例化Spread,前提IsEditing赋值已经改变，标志编辑状态
        /// <summary>
        /// 获得实例化Spread,前提IsEditing赋值已经改变，标志编辑状态
        /// </summary>
        /// <returns>是否处于编辑状态</returns>
        public bool IsEditing()
        {
            // The editing state is kept per table in pubXMLFileLst, not in the spreadsheet
            // control.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }
        #endregion

        #region fpSpread1_EditChange激发Spread改变状态
        /// <summary>
        /// 激发Spread改变状态
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any edit marks the active table as editing in pubXMLFileLst.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }
        #endregion
        #endregion



        #region SpreadSheet事件
        #region fpSpread1_CellClick 表单点击激活事件

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            #region 表次512
            if ((int)fpSpread1.ActiveSheet.Tag == 512)
            {
                // The country picker opens for column 2 on rows 7 through RowCount-6; with 20
                // rows, that means rows 7 to 14.
                if (e.Column == 2 && 7 <= e.Row && e.Row <= fpSpread1.ActiveSheet.RowCount - 6)
                {
                    frmOD_BB_DM_Country countryForm = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    countryForm.Owner = this;
                    countryForm.ShowDialog();
                }
            }
            #endregion
            #region 表次5102
            if ((int)fpSpread1.ActiveSheet.Tag == 5102)
            {
                // The industry-code picker opens only for the single cell at row 8, column 1.
                if (e.Column == 1 && e.Row == 8)
                {
                    frmOD_BB_DM_HYDM industryForm = new frmOD_BB_DM_HYDM(fpSpread1, e.Row, e.Column);
                    industryForm.hydmCD = "3";
                    industryForm.Owner = this;
                    industryForm.ShowDialog();
                }
            }
            #endregion
        }
        #endregion
        #endregion

        #region 菜单工具栏事件
        #region tsbExport_Click保存按钮事件
        /// <summary>
        /// 保存按钮事件
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress frm = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
            try
            {
                frm.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer division gives 0, 25, 50 and 75 for four sheets, so the bar never
                    // reaches 100 before it closes.
                    frm.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // This assumes pubXMLFileLst is in the same order as fpSpread1.Sheets.
                    frm.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        // Setting the click flag first is required, because otherwise
                        // fpSpread1_ActiveSheetChanged returns at once and the sheet is not
                        // loaded. A failure on one sheet is logged and the loop moves on to the
                        // next.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);

                    }
                    catch (Exception err)
                    {
                        Log.Error(err);
                    }
                }
                frm.Close();

            }
            catch (Exception err)
            {
                // An error outside the per-sheet handling closes the progress window, reports it
                // and returns without exporting.
                frm.Close();
                Log.Error(err);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }
            // The export runs after all sheets have been visited, which leaves the last sheet
            // active.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }
        #endregion

        #region tsbTBSM_Click表说明事件
        /// <summary>
        /// 表说明事件
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            // The description panel is collapsed whenever the button ends up unchecked.
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }
        #endregion

        #endregion

        #region 报表业务规则

        #region 判断地区代码列是否都为空
        /// <summary>
        /// 判断地区代码列是否都为空
        /// </summary>
        /// <returns></returns>
        private bool IsKJGEmpty()
        {
            // Returns true only when both column 3 and column 8 are empty from row 7, with
            // RowCount-12 passed as the extent; the nested checks act as a logical AND.
            if (FpSOperater.IsCellEmpty(fpSpread1.ActiveSheet, 7, 3, (fpSpread1.ActiveSheet.RowCount - 12)))
            {
                if (FpSOperater.IsCellEmpty(fpSpread1.ActiveSheet, 7, 8, (fpSpread1.ActiveSheet.RowCount - 12)))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        #endregion

        #endregion
    }
}
