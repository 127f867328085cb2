/*
 * Builds the list of report sheets for the monthly or quarterly category-A income tax return,
 * loads each sheet's saved data once, and writes sheets back to storage one at a time or all
 * together. pubXMLFileLst is the shared state. LoadTS_XMLFileInfo fills it, layout loading must
 * set IsLoadXML before Load_SB_Data may run, and its data and editing flags decide what is loaded
 * again and whether declaring is allowed. Each save routine here first refreshes the period's
 * header row through SaveBsy, then replaces every detail row keyed by its BXH in one DeleteAddTran
 * call. Cell changes mark the active sheet as being edited, and saving clears that mark.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using TS_BB_BSY = Pelbevio.eTax.TaxService.Model.TS_BB_BSY;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_SD_A_YJ
    {
        #region 报表清单及数据加载

        /// <summary>
        /// 加载 TS_XMLFileInfo：所得税 A 类月（季）报的报表清单；汇总纳税的总机构（SD_SFFZJG 1）、分支机构（2）另加各自的分摊表
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // Clearing first means that a repeated call rebuilds the list instead of appending
            // duplicate entries.
            pubXMLFileLst.Clear();
            // The base tables are always included. SD_SFFZJG 1 adds the head-office allocation
            // tables, 2 adds the branch tables, and any other value adds nothing.
            List<TS_BB_BXX> tl = BLLInstance.CreateTS_BB_BXX().GetModelList((int)EnumTS_SB_UISZDM.SD_YJ_CZZS);
            if (PublicInfo.Sys_Comp.SD_SFFZJG == 1)
            {
                tl.AddRange(BLLInstance.CreateTS_BB_BXX().GetModelList((int)EnumTS_SB_UISZDM.SD_ZJG_YJ_FPB));
            }
            else if (PublicInfo.Sys_Comp.SD_SFFZJG == 2)
            {
                tl.AddRange(BLLInstance.CreateTS_BB_BXX().GetModelList((int)EnumTS_SB_UISZDM.SD_FZJG_YJ_FPB));
            }
            // Sorting after AddRange interleaves the added tables by OrderNo, so sheet order comes
            // from OrderNo and not from the order of the queries.
            tl = tl.OrderBy(r => r.OrderNo).ToList();

            for (int i = 0; i < tl.Count; i++)
            {
                // Layout paths are resolved under the BBBY folder beside the executable, with
                // XmlPath relative to it. Both load flags start false because layout and data are
                // loaded later, on demand.
                TS_XMLFileInfoEx t = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = tl[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\TaxService\BBBY", tl[i].XmlPath),
                    IsMust = tl[i].IsMust == 1 ? true : false,
                    IsVisible = true,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(t);
            }
        }

        /// <summary>
        /// 加载某表已保存的数据（每表只加载一次）
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // Only the first entry with this BDH is examined. If none matches, nothing is marked
            // and execution still reaches the active-sheet check below.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    if (pubXMLFileLst[i].IsLoadXML == false)
                    {
                        // Data may only be loaded after the layout, because the cells it fills
                        // come from that layout.
                        throw new Exception("没有有加载XML");
                    }
                    if (pubXMLFileLst[i].IsLoadData == true)
                    {
                        return;
                    }
                    // The flag is set before the data is read, so any later call for the same
                    // table returns at once.
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }
            // Sheet Tag holds the table's BDH as a boxed int. Data is read only when the active
            // sheet is this table.
            if (fpSpread1.ActiveSheet != null && (int)fpSpread1.ActiveSheet.Tag == inBDH)
            {
                LoadzzsYBSQSJDb();
            }
        }

        /// <summary>
        /// 获取报表对应的主表（报表说明行），没有则新建（同 frmTS_SD_B_YJN）
        /// </summary>
        public TS_BB_BSY GetBsy(string strSQ, int BDH)
        {
            // Delegates to the static lookup on frmTS_SD_B_YJN, keyed by period and BDH, so both
            // forms use the same header-row logic.
            return frmTS_SD_B_YJN.GetBsy(strSQ, BDH);
        }

        #endregion

        #region 校验及保存

        /// <summary>
        /// 校验：本期该表已申报（不可修改）时不保存
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // Commits the pending cell edit so that the save reads the typed value, not the
            // previous one.
            this.fpSpread1.StopCellEditing();
            // The result of IfCanEditMsg alone decides whether this sheet may be saved for the
            // current period.
            return TS_SB_Declare.IfCanEditMsg((int)sv.Tag, pubSQ);
        }

        /// <summary>
        /// 保存全部已加载的报表
        /// </summary>
        private void Save_SB_All()
        {
            // Each sheet is made active in turn during the loop, and the original active sheet is
            // restored at the end.
            SheetView svOld = fpSpread1.ActiveSheet;
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                SheetView sv = fpSpread1.Sheets[i];
                // 只保存已加载版式的表
                TS_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(x => x.TS_BB_BXX.BDH == (int)sv.Tag);
                // Sheets whose layout was never loaded, or whose Tag has no entry in the list, are
                // skipped.
                if (info == null || !info.IsLoadXML) continue;
                fpSpread1.ActiveSheet = sv;
                // A failed check ends the whole run. Later sheets are not saved, the original
                // active sheet is not restored, and no success message is shown.
                if (!Check_Data(sv)) return;
                // A tag not listed here saves nothing, yet its editing flag is still cleared
                // below.
                switch ((int)sv.Tag)
                {
                    case 510: SaveSheet1(sv); break;
                    case 512: SaveSheet2(sv); break;
                    case 511: SaveSheet3(sv); break;
                    case 513: SaveSheet4(sv); break;
                    case 5101: SaveFB1(sv); break;
                    case 5102: SaveFB2(sv); break;
                    case 5103: SaveFB3(sv); break;
                    case 516: SaveTS_SD_YJA_ZB_YJNSSBB(sv); break;
                    case 517: SaveTS_SD_YJA_MSJJSDJMYHMXB(sv); break;
                    case 518: SaveTS_SD_YJA_GDZCJSZJYHMXB(sv); break;
                    case 519: SaveTS_SD_YJA_JMSDSYHMXB(sv); break;
                    case 520: SaveTS_SD_YJA_FZJG_HZNSFZJGFPB(sv); break;
                }
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)sv.Tag, false);
            }
            fpSpread1.ActiveSheet = svOld;
            MessageEx.ShowOkMsg("全部保存成功！");
        }

        /// <summary>
        /// 取得本期该表的报表说明行并刷新录入时间、公式开关
        /// </summary>
        private TS_BB_BSY SaveBsy(SheetView sv)
        {
            int iBDH = (int)sv.Tag;
            // Null from GetBsy is the only case in which the caller skips saving the table.
            TS_BB_BSY bsy = GetBsy(pubSQ, iBDH);
            if (bsy != null)
            {
                // LRSJ records the save time, and SFGSJY copies this table's formula switch from
                // pubXMLFileLst into the header row.
                bsy.LRSJ = DateTime.Now;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH);
                BLLInstance.CreateTS_BB_BSY().Update(bsy);
            }
            return bsy;
        }

        /// <summary>
        /// 月（季）度预缴纳税申报表 510：第 i 栏在第 i+5 行，本期金额第 3 列、累计金额第 4 列（与重填相同）
        /// </summary>
        private void SaveSheet1(SheetView sv)
        {
            TS_BB_BSY bsy = SaveBsy(sv);
            if (bsy == null) return;
            List<TS_SD_YJ_ZB_CZZS> lst = new List<TS_SD_YJ_ZB_CZZS>();
            for (int i = 1; i <= 34; i++)
            {
                TS_SD_YJ_ZB_CZZS m = new TS_SD_YJ_ZB_CZZS();
                m.BXH = bsy.BXH;
                m.LC = i;
                // 合并单元格的行为标题行，无金额
                if (sv.Cells[i + 5, 1].ColumnSpan <= 2)
                {
                    m.BQJE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 3].Text);
                    m.LJJE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 4].Text);
                }
                lst.Add(m);
            }
            // Removes every stored line for this BXH and adds these 34, so lines from an earlier
            // save do not remain.
            BLLInstance.CreateTS_SD_YJ_ZB_CZZS().DeleteAddTran(bsy.BXH, lst);
            new PublicInfo().AddOprLog("企业所得税-月报A-月季度预缴纳税申报表-保存数据");
        }

        /// <summary>
        /// 512：保存报表说明行及各栏次（第 6 行起，末 5 行为表尾）
        /// </summary>
        private void SaveSheet2(SheetView sheet)
        {
            TS_BB_BSY bsy = SaveBsy(sheet);
            if (bsy == null) return;
            List<TS_SD_KJBGB_CZZS> lst = new List<TS_SD_KJBGB_CZZS>();
            for (int i = 1; i <= sheet.RowCount - 10; i++)
            {
                lst.Add(new TS_SD_KJBGB_CZZS() { BXH = bsy.BXH, LC = i });
            }
            BLLInstance.CreateTS_SD_KJBGB_CZZS().DeleteAddTran(bsy.BXH, lst);
        }

        /// <summary>
        /// 511：保存报表说明行及分支机构各行（第 8 行起，末 4 行为表尾，与删行相同）
        /// </summary>
        private void SaveSheet3(SheetView sheet)
        {
            TS_BB_BSY bsy = SaveBsy(sheet);
            if (bsy == null) return;
            List<TS_SD_ZJG_YJ_FPB> lst = new List<TS_SD_ZJG_YJ_FPB>();
            // The line count is RowCount - 11, so a 30-row sheet gives 19 lines. With 11 rows or
            // fewer, the list is empty and all stored lines for this BXH are removed.
            for (int i = 1; i <= sheet.RowCount - 11; i++)
            {
                lst.Add(new TS_SD_ZJG_YJ_FPB() { BXH = bsy.BXH, LC = i });
            }
            BLLInstance.CreateTS_SD_ZJG_YJ_FPB().DeleteAddTran(bsy.BXH, lst);
        }

        /// <summary>
        /// 513：保存报表说明行及分支机构各行（第 8 行起，末 4 行为表尾，与删行相同）
        /// </summary>
        private void SaveSheet4(SheetView sheet)
        {
            TS_BB_BSY bsy = SaveBsy(sheet);
            if (bsy == null) return;
            List<TS_SD_FZJG_YJ_FPB> lst = new List<TS_SD_FZJG_YJ_FPB>();
            // Same count rule as table 511: RowCount - 11 lines.
            for (int i = 1; i <= sheet.RowCount - 11; i++)
            {
                lst.Add(new TS_SD_FZJG_YJ_FPB() { BXH = bsy.BXH, LC = i });
            }
            BLLInstance.CreateTS_SD_FZJG_YJ_FPB().DeleteAddTran(bsy.BXH, lst);
        }

        /// <summary>
        /// 附表一 5101：34 栏，第 5～38 行（与累计数加载相同）
        /// </summary>
        private void SaveFB1(SheetView sheet)
        {
            TS_BB_BSY bsy = SaveBsy(sheet);
            if (bsy == null) return;
            List<TS_SD_YJ_FB1Bzs> lst = new List<TS_SD_YJ_FB1Bzs>();
            // The line count is fixed at 34, whatever the sheet's row count.
            for (int i = 1; i <= 34; i++)
            {
                lst.Add(new TS_SD_YJ_FB1Bzs() { BXH = bsy.BXH, LC = i });
            }
            BLLInstance.CreateTS_SD_YJ_FB1Bzs().DeleteAddTran(bsy.BXH, lst);
        }

        /// <summary>
        /// 附表二 5102：30 栏，第 5～34 行（与累计数加载相同）
        /// </summary>
        private void SaveFB2(SheetView sheet)
        {
            TS_BB_BSY bsy = SaveBsy(sheet);
            if (bsy == null) return;
            List<TS_SD_YJ_FB2Gdzc> lst = new List<TS_SD_YJ_FB2Gdzc>();
            // Fixed 30 lines, whatever the sheet's row count.
            for (int i = 1; i <= 30; i++)
            {
                lst.Add(new TS_SD_YJ_FB2Gdzc() { BXH = bsy.BXH, LC = i });
            }
            BLLInstance.CreateTS_SD_YJ_FB2Gdzc().DeleteAddTran(bsy.BXH, lst);
        }

        /// <summary>
        /// 附表三 5103：30 栏，第 5～34 行（与累计数加载相同）
        /// </summary>
        private void SaveFB3(SheetView sheet)
        {
            TS_BB_BSY bsy = SaveBsy(sheet);
            if (bsy == null) return;
            List<TS_SD_YJ_FB3Jm> lst = new List<TS_SD_YJ_FB3Jm>();
            // Fixed 30 lines, as for table 5102.
            for (int i = 1; i <= 30; i++)
            {
                lst.Add(new TS_SD_YJ_FB3Jm() { BXH = bsy.BXH, LC = i });
            }
            BLLInstance.CreateTS_SD_YJ_FB3Jm().DeleteAddTran(bsy.BXH, lst);
        }

        /// <summary>
        /// A 类主表 516：与 LoadzzsYBSQSJDb 读回的单元格相同——第 1 栏带表头各项，第 1～15 栏在第 栏+6 行、第 16～21 栏在第 栏+7 行，本年累计在第 6 列
        /// </summary>
        private void SaveTS_SD_YJA_ZB_YJNSSBB(SheetView sv)
        {
            TS_BB_BSY bsy = SaveBsy(sv);
            if (bsy == null) return;
            List<TS_SD_YJA_ZB_YJNSSBB> lst = new List<TS_SD_YJA_ZB_YJNSSBB>();
            for (int lc = 1; lc <= 21; lc++)
            {
                TS_SD_YJA_ZB_YJNSSBB m = new TS_SD_YJA_ZB_YJNSSBB();
                m.BXH = bsy.BXH;
                m.LC = lc;
                int row = lc <= 15 ? lc + 6 : lc + 7;
                // A cell showing "--" is not an entry cell, so BNLJJE keeps its default value.
                if (!sv.Cells[row, 6].Text.Contains("--"))
                {
                    m.BNLJJE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 6].Text);
                }
                if (lc == 1)
                {
                    // The choice cells are read through Value rather than the displayed Text, then
                    // converted to int.
                    m.YJFS = TS_DataConvert.GetInt32FromCellText(Convert.ToString(sv.Cells[3, 1].Value));
                    m.QYLX = TS_DataConvert.GetInt32FromCellText(Convert.ToString(sv.Cells[4, 1].Value));
                    // 附报信息 (0 是, 1 否) left blank is kept as -1, as 提取 and the national form keep it, so it reopens blank
                    m.GXJSQY = sv.Cells[30, 1].Text == "" ? -1 : TS_DataConvert.GetInt32FromCellText(Convert.ToString(sv.Cells[30, 1].Value));
                    m.KJXZXQY = sv.Cells[30, 3].Text == "" ? -1 : TS_DataConvert.GetInt32FromCellText(Convert.ToString(sv.Cells[30, 3].Value));
                    m.JSRGDYNSSX = sv.Cells[31, 1].Text == "" ? -1 : TS_DataConvert.GetInt32FromCellText(Convert.ToString(sv.Cells[31, 1].Value));
                    m.XXWLQY = sv.Cells[35, 5].Text == "" ? -1 : TS_DataConvert.GetInt32FromCellText(Convert.ToString(sv.Cells[35, 5].Value));
                    m.Jccyrs = TS_DataConvert.GetDecimalFromCellText(sv.Cells[33, 1].Text);
                    m.Jmcyrs = TS_DataConvert.GetDecimalFromCellText(sv.Cells[33, 5].Text);
                    m.Jczcze = TS_DataConvert.GetDecimalFromCellText(sv.Cells[34, 1].Text);
                    m.Jmzcze = TS_DataConvert.GetDecimalFromCellText(sv.Cells[34, 5].Text);
                    m.ZJGFTBL = TS_DataConvert.GetDecimalFromCellText(sv.Cells[24, 3].Text);
                    m.CZJZFPBL = TS_DataConvert.GetDecimalFromCellText(sv.Cells[25, 3].Text);
                    m.QBFZJGFTBL = TS_DataConvert.GetDecimalFromCellText(sv.Cells[26, 3].Text);
                    m.ZJGJYZTSCJYZNBMFTBL = TS_DataConvert.GetDecimalFromCellText(sv.Cells[26, 5].Text);
                    // BY1 keeps the text of row 2, column 3 as is, without parsing.
                    m.BY1 = sv.Cells[2, 3].Text;
                }
                lst.Add(m);
            }
            BLLInstance.CreateTS_SD_YJA_ZB_YJNSSBB().DeleteAddTran(bsy.BXH, lst);
            new PublicInfo().AddOprLog("企业所得税-月季报A-预缴纳税申报表-保存数据");
        }

        /// <summary>
        /// 517：保存报表说明行及各栏次（第 6 行起）
        /// </summary>
        private void SaveTS_SD_YJA_MSJJSDJMYHMXB(SheetView sheet)
        {
            TS_BB_BSY bsy = SaveBsy(sheet);
            if (bsy == null) return;
            List<TS_SD_YJA_MSJJSDJMYHMXB> lst = new List<TS_SD_YJA_MSJJSDJMYHMXB>();
            for (int i = 1; i <= sheet.RowCount - 5; i++)
            {
                lst.Add(new TS_SD_YJA_MSJJSDJMYHMXB() { BXH = bsy.BXH, LC = i });
            }
            BLLInstance.CreateTS_SD_YJA_MSJJSDJMYHMXB().DeleteAddTran(bsy.BXH, lst);
        }

        /// <summary>
        /// 519：保存报表说明行及各栏次（第 6 行起）
        /// </summary>
        private void SaveTS_SD_YJA_JMSDSYHMXB(SheetView sheet)
        {
            TS_BB_BSY bsy = SaveBsy(sheet);
            if (bsy == null) return;
            List<TS_SD_YJA_JMSDSYHMXB> lst = new List<TS_SD_YJA_JMSDSYHMXB>();
            // Same count rule as table 517: RowCount - 5 lines.
            for (int i = 1; i <= sheet.RowCount - 5; i++)
            {
                lst.Add(new TS_SD_YJA_JMSDSYHMXB() { BXH = bsy.BXH, LC = i });
            }
            BLLInstance.CreateTS_SD_YJA_JMSDSYHMXB().DeleteAddTran(bsy.BXH, lst);
        }

        #endregion

        #region 表格事件及按钮

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            // The handler is also called from code, so it returns quietly when no sheet is active.
            if (fpSpread1.ActiveSheet == null) return;
            // 由单元格修改触发时记为编辑中；公式法时重算本表
            if (e != null)
            {
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
            }
            if (tsbFormula.Checked)
            {
                fpSpread1.ActiveSheet.RecalculateAll();
            }
        }

        /// <summary>
        /// 触发行列改变事件
        /// </summary>
        public void changeEventTrigger(int row, int col)
        {
            // Passes non-null event arguments, so unlike direct calls with null, this marks the
            // active sheet as being edited.
            fpSpread1_Change(null, new ChangeEventArgs(null, row, col));
        }

        private void fpSpread1_LeaveCell(object sender, LeaveCellEventArgs e)
        {
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // Changing Checked raises tsbFormula_CheckedChanged, which stores and applies the new
            // setting.
            tsbFormula.Checked = !tsbFormula.Checked;
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null) return;
            // The switch is stored for this table first. SaveBsy later writes the stored value to
            // SFGSJY.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            tsbFormula.ForeColor = tsbFormula.Checked ? Color.Red : Color.Black;
            // A call with null arguments recalculates the sheet when formulas are on, but does not
            // mark it as being edited.
            fpSpread1_Change(null, null);
        }

        /// <summary>
        /// 提取：重新带入本表已保存的数据及本年累计数
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null) return;
            // Extraction is refused when this table may not be edited for the period.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, pubSQ)) return;
            // Calls the loader directly, without the IsLoadData check in Load_SB_Data, so each
            // click reads the saved data again.
            LoadzzsYBSQSJDb();
            fpSpread1_Change(null, null);
        }

        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is blocked while any sheet in the list is flagged as being edited.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            frmTS_SB_Declare f = new frmTS_SB_Declare();
            f.EnumTS_SB_SZ = EnumTS_SB_SZLB.SDS;
            f.EnumMonthSeasonYear = pubMonthSeasonYear;
            // The dialog is modal, so its report and result lists are read only after it closes.
            f.ShowDialog();

            // 必填未保存的报表、审核结果显示在填表说明栏
            List<TS_SB_SBReport> lstNoSave = f.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();
            // When both lists have entries, the audit-result tab is selected last and is the one
            // shown.
            if (lstNoSave.Count > 0)
            {
                dgvBXX.DataSource = lstNoSave;
                tcInfo.SelectedTab = tpBXX;
            }
            if (f.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = f.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            // The notes panel opens only when there is something to show. Otherwise it keeps its
            // current state.
            if (lstNoSave.Count > 0 || f.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            // The declare state is refreshed whether or not anything was reported.
            UpdateSBState();
        }

        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                TS_SB_SBReport sb = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;
                // Builds the display name as "BJC(BSM)". For example, BJC "A" and BSM "510" show
                // as "A(510)".
                dgvBXX.Rows[i].Cells[colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", sb.TS_BB_BXX.BJC, sb.TS_BB_BXX.BSM);
                dgvBXX.Rows[i].Cells[colIsMust.Name].Value = sb.IsMust ? "√" : "";
                if (sb.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    // Unsaved reports are shown with a red cross so that they stand out from the
                    // saved ones.
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmTS_SD_A_YJ_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape runs the same handler as the full-screen button.
                this.tsbFullScreen_Click(null, null);
            }
        }

        #endregion
    }
}
