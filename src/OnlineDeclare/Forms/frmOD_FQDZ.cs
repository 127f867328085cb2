/*
 * Drives a FarPoint spreadsheet form for one tax category. When the form is shown, it builds
 * pubXMLFileLst from the stored report definitions plus the reports the company picked for the
 * current season, and lets FpSOperater create one sheet per report. Every sheet switch, whether
 * from a user click or from code, passes through the bIsClickSheet flag into
 * fpSpread1_ActiveSheetChanged, which reloads the sheet's layout, its stored data, its fill-in
 * notes and the declare lock. Saving the sheet tagged 410 writes one header record plus 19 detail
 * rows and clears that report's editing mark. Declaring is refused while edits are pending; after
 * the declare dialog closes, unsaved must-fill reports and audit results appear in the bottom tab
 * panel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using System.Drawing;
using System.Linq;
using Pelbevio.eTax.Common.Interface;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 废弃电器电子
    /// </summary>
    public partial class frmOD_FQDZ : Form, IFormState, IOD_SB_DeclareState
    {
        #region 成员变量
        /// <summary>
        /// pubXMLFileLst 报表列表
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();

        /// <summary>
        /// 是否点击了切换Sheet
        /// </summary>
        private bool bIsClickSheet = false;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmOD_FQDZ()
        {
            // Builds the controls and wires the handlers from the designer part; it must run
            // before any member touches fpSpread1 or the toolbar buttons.
            InitializeComponent();
        }
        #endregion

        #region 报表属性和维护
        /// <summary>
        /// LoadOD_XMLFileInfo() 加载报表属性
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            //加载报表目录
            pubXMLFileLst.Clear();
            // Sorting by OrderNo fixes the order of pubXMLFileLst, and so the order of the sheets
            // that FpSOperater later builds from it.
            List<OD_BB_BXX> bxxLst = BLLInstance.CreateOD_BB_BXX().GetModelList((int)EnumOD_SB_UISZDM.废弃电器电子);
            bxxLst = bxxLst.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < bxxLst.Count; i++)
            {
                // Each entry starts with IsLoadXML and IsLoadData false, and with its XML path
                // resolved under the program's OnlineDeclare\BBBY folder; only entries whose
                // IsMust is 1 start out visible.
                OD_XMLFileInfoEx pubXmlTmp = new OD_XMLFileInfoEx()
                {
                    OD_BB_BXX = bxxLst[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\OnlineDeclare\\BBBY", bxxLst[i].XmlPath),
                    IsMust = bxxLst[i].IsMust == 1 ? true : false,
                    IsVisible = bxxLst[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(pubXmlTmp);
            }

            //加载自选表属性
            List<OD_BB_BXXSel> bxxSelLst = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.废弃电器电子, OD_SB_Date.SeasonString);
            // Reports the company selected for this season are made visible as well. Matching is
            // by BDH and stops at the first hit, so if a BDH appears twice in pubXMLFileLst, only
            // its first entry is marked.
            for (int i = 0; i < bxxSelLst.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (bxxSelLst[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }
        #endregion

        #region 加载和保存
        /// <summary>
        /// Load_SB_Data() 加载申报数据
        /// </summary>
        /// <param name="inBDH"></param>
        private void Load_SB_Data(int inBDH)
        {
            // Picks the sheet whose Tag equals inBDH. The loop does not break, so with duplicate
            // tags the last match wins; if nothing matches, sv stays a new SheetView that is not
            // part of fpSpread1. Every sheet's Tag must hold a boxed int, or the cast throws.
            SheetView sv = new SheetView();
            for (int m = 0; m < fpSpread1.Sheets.Count; m++)
            {
                if ((int)fpSpread1.Sheets[m].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[m];
                }
            }

            // The layout must already be loaded for this BDH: if IsLoadXML is false the method
            // throws, and callers such as Save_SB_All catch and log that.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            // The formula-check state is reapplied on every visit, but stored data is read only on
            // the first one. IsLoadData is set here and later visits return early, so edits made
            // on screen survive switching sheets.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }
            // Only BDH 410 has a data loader; sheets with any other BDH receive no stored data.
            switch (inBDH)
            {

                case 410:
                    Load_FQ_DQDZ(sv);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Fills the header cells and detail rows from the stored header record for 410 in the
        /// current season; when no record exists, it only stamps today's date and turns formula
        /// checking on.
        /// </summary>
        private void Load_FQ_DQDZ(SheetView sv)
        {
            string inSSSQ = OD_SB_Date.SeasonString;
            //加载报表
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 410, inSSSQ);

            //加载表头信息
            sv.Cells[3, 2].Text = OD_SB_Date.SeasonSpanString;                               //所属时间
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);    //纳税人名称（公章）：
            sv.Cells[1, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);         //纳税人识别号：
            // The fill date comes from the stored LRSJ when a record exists, and from the current
            // clock otherwise.
            if (bsy != null)
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));        //填表日期：
            }
            else
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));        //填表日期：
            }
            if (bsy != null)
            {
                // SFGSJY 1 restores checking as on, and any other value as off. The handler is
                // called directly because CheckedChanged only fires when the value actually
                // changes, while the state still has to be written into pubXMLFileLst and the
                // spreadsheet.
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
                //加载财务报名细表
                IList<OD_FQ_CLJJSBB> bsymxLst = BLLInstance.CreateOD_FQ_CLJJSBB().GetModelList("BXH = " + bsy.BXH);
                // Each detail record lands on sheet row LC + 4, so LC 1 goes to row 5 and LC 19 to
                // row 23. Columns 2 to 6 take CPZL1 to CPZL5, and column 7 takes HJ.
                for (int i = 0; i < bsymxLst.Count; i++)
                {
                    // A cell whose current text contains an underscore is left as it is; only
                    // other cells are overwritten with stored values.
                    if (!sv.Cells[bsymxLst[i].LC + 4, 2].Text.Contains("_"))
                    {
                        // Only the first record in the returned list is converted through
                        // OD_BB_CodeToText; the others are shown as stored. SaveSheet1 converts
                        // the row with LC 1 back through OD_BB_TextToCode.
                        if (i == 0)
                        {
                            sv.Cells[bsymxLst[i].LC + 4, 2].Text = OD_BB_CodeToText.OD_FQ_CLJJSBB(bsymxLst[i].CPZL1);
                        }
                        else
                        {
                            sv.Cells[bsymxLst[i].LC + 4, 2].Text = bsymxLst[i].CPZL1;
                        }
                    }
                    if (!sv.Cells[bsymxLst[i].LC + 4, 3].Text.Contains("_"))
                    {
                        if (i == 0)
                        {
                            sv.Cells[bsymxLst[i].LC + 4, 3].Text = OD_BB_CodeToText.OD_FQ_CLJJSBB(bsymxLst[i].CPZL2);
                        }
                        else
                        {
                            sv.Cells[bsymxLst[i].LC + 4, 3].Text = bsymxLst[i].CPZL2;
                        }
                    }
                    if (!sv.Cells[bsymxLst[i].LC + 4, 4].Text.Contains("_"))
                    {
                        if (i == 0)
                        {
                            sv.Cells[bsymxLst[i].LC + 4, 4].Text = OD_BB_CodeToText.OD_FQ_CLJJSBB(bsymxLst[i].CPZL3);
                        }
                        else
                        {
                            sv.Cells[bsymxLst[i].LC + 4, 4].Text = bsymxLst[i].CPZL3;
                        }
                    }
                    if (!sv.Cells[bsymxLst[i].LC + 4, 5].Text.Contains("_"))
                    {
                        if (i == 0)
                        {
                            sv.Cells[bsymxLst[i].LC + 4, 5].Text = OD_BB_CodeToText.OD_FQ_CLJJSBB(bsymxLst[i].CPZL4);
                        }
                        else
                        {
                            sv.Cells[bsymxLst[i].LC + 4, 5].Text = bsymxLst[i].CPZL4;
                        }
                    }
                    if (!sv.Cells[bsymxLst[i].LC + 4, 6].Text.Contains("_"))
                    {
                        if (i == 0)
                        {
                            sv.Cells[bsymxLst[i].LC + 4, 6].Text = OD_BB_CodeToText.OD_FQ_CLJJSBB(bsymxLst[i].CPZL5);
                        }
                        else
                        {
                            sv.Cells[bsymxLst[i].LC + 4, 6].Text = bsymxLst[i].CPZL5;
                        }
                    }
                    // HJ is copied as plain text for every record, with no code conversion.
                    if (!sv.Cells[bsymxLst[i].LC + 4, 7].Text.Contains("_"))
                    {
                        sv.Cells[bsymxLst[i].LC + 4, 7].Text = bsymxLst[i].HJ;
                    }
                }
            }
            else
            {
                // With no stored header record, formula checking starts switched on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Save_SB_All() 保存全部
        /// </summary>
        private void Save_SB_All()
        {
            // Walks every sheet and makes each one active in turn, so its layout and data are
            // loaded before it is saved. A sheet that fails to load is logged and skipped without
            // being saved.
            Common.Utility.frmProgress frmPro = new Common.Utility.frmProgress();
            frmPro.ProValue = 0;
            frmPro.Text = "正在保存报表...";

            try
            {
                frmPro.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress is the share of sheets already started: sheet index 2 of 4 gives 2
                    // * 100 / 4 = 50. Integer division keeps the value between 0 and 99.
                    frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmPro.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    try
                    {
                        // Setting the flag through the tab-click handler before switching is what
                        // lets fpSpread1_ActiveSheetChanged do its loading; without it, that
                        // handler returns at once.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        continue;
                    }

                    // Only the sheet tagged 410 has a save routine, but every sheet that loaded
                    // still has its editing mark cleared.
                    if ((int)fpSpread1.Sheets[i].Tag == 410)
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }

                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }

                frmPro.Close();

                this.Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                // A failure outside the per-sheet load, including one inside SaveSheet1, stops the
                // remaining sheets and shows a single error message.
                frmPro.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
        }

        /// <summary>
        /// Ensures a header record exists for the company, 410 and the current season, updates its
        /// formula-check flag, and then hands all detail rows read from the sheet to storage under
        /// that record's BXH.
        /// </summary>
        private void SaveSheet1(SheetView sheet)
        {
            // BDH from the sheet Tag is used only to read the formula-check flag; both header
            // lookups use the literal 410.
            int BDH = (int)sheet.Tag;

            string inSSSQ = OD_SB_Date.SeasonString;
            //加载报表
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 410, inSSSQ);

            // When no header exists, one is added and then read back, so bsy.BXH reflects the
            // stored record that the detail rows point to.
            if (bsy == null)
            {
                bsy = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 410,
                    SSSQ = inSSSQ,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 410, inSSSQ);
            }

            if (bsy != null)
            {
                // The flag is written again even for a header that was just created, so an
                // existing header also picks up the current switch.
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);

                List<OD_FQ_CLJJSBB> mxLst = new List<OD_FQ_CLJJSBB>();
                // LC runs from 1 to 19 and maps to sheet rows 5 to 23 through i + 4, the same
                // offset Load_FQ_DQDZ reads from.
                for (int i = 1; i <= 19; i++)
                {
                    OD_FQ_CLJJSBB mx = new OD_FQ_CLJJSBB();
                    mx.BXH = bsy.BXH;
                    mx.LC = i;
                    //因保存的是编码值需要反解析
                    if (i == 1)
                    {
                        // Row LC 1 is converted from its displayed text back to codes; the other
                        // rows, and HJ in every row, are stored as raw cell text.
                        mx.CPZL1 = OD_BB_TextToCode.OD_FQ_CLJJSBB(sheet.Cells[i + 4, 2].Text);
                        mx.CPZL2 = OD_BB_TextToCode.OD_FQ_CLJJSBB(sheet.Cells[i + 4, 3].Text);
                        mx.CPZL3 = OD_BB_TextToCode.OD_FQ_CLJJSBB(sheet.Cells[i + 4, 4].Text);
                        mx.CPZL4 = OD_BB_TextToCode.OD_FQ_CLJJSBB(sheet.Cells[i + 4, 5].Text);
                        mx.CPZL5 = OD_BB_TextToCode.OD_FQ_CLJJSBB(sheet.Cells[i + 4, 6].Text);
                        mx.HJ = sheet.Cells[i + 4, 7].Text;
                    }
                    else
                    {
                        mx.CPZL1 = sheet.Cells[i + 4, 2].Text;
                        mx.CPZL2 = sheet.Cells[i + 4, 3].Text;
                        mx.CPZL3 = sheet.Cells[i + 4, 4].Text;
                        mx.CPZL4 = sheet.Cells[i + 4, 5].Text;
                        mx.CPZL5 = sheet.Cells[i + 4, 6].Text;
                        mx.HJ = sheet.Cells[i + 4, 7].Text;
                    }
                    fpSpread1.StopCellEditing();
                    mxLst.Add(mx);
                }
                // All 19 rows for this BXH are passed to DeleteAddTran in a single call.
                BLLInstance.CreateOD_FQ_CLJJSBB().DeleteAddTran(bsy.BXH, mxLst);
            }
        }
        #endregion

        #region 挂事件
        /// <summary>
        /// frmOD_FQDZ_Load() 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_FQDZ_Load(object sender, EventArgs e)
        {
            // The bottom info panel starts hidden. The splitter is set to two thirds of the height
            // using integer division: a height of 575 gives 575 / 3 * 2 = 382.
            scTBSM.Panel2Collapsed = true;
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            tsbFeedback.Visible = false;
        }

        /// <summary>
        /// frmOD_FQDZ_Shown() 窗口显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_FQDZ_Shown(object sender, EventArgs e)
        {
            // The sheets are built here, after pubXMLFileLst is filled. The flag is then set and
            // the change handler is called by hand, so the first active sheet loads its data.
            LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
        }

        /// <summary>
        /// tsbSave_Click() 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Closing the open editor first puts any pending text into its cell before SaveSheet1
            // reads the cells.
            fpSpread1.StopCellEditing();
            try
            {
                // Only sheet 410 is written to storage; on any other sheet the success message
                // still shows and the editing mark is still cleared.
                if ((int)fpSpread1.ActiveSheet.Tag == 410)
                {
                    SaveSheet1(fpSpread1.ActiveSheet);
                }
                MessageEx.ShowOkMsg("保存成功！");
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // The operation log entry is added whether saving succeeded or failed.
            new Common.Public.PublicInfo().AddOprLog(string.Format("财务报表-废弃电子-保存数据"));
        }

        /// <summary>
        /// tsbSaveAll_Click() 全部保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Closes the open editor so its text is in the cell before Save_SB_All reads the
            // sheets.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// tsbDeclare_Click() 申报
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is blocked while FpSOperater reports pending edits for any report in
            // pubXMLFileLst.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
            }
            else
            {
                // The declare dialog runs modally, and its LstReport and LstResult are read only
                // after it closes.
                frmOD_SB_Declare winOD_SB_Declare = new frmOD_SB_Declare();
                winOD_SB_Declare.EnumOD_SB_SZ = EnumOD_SB_SZLB.废弃电器电子回收处理应缴纳税金;
                winOD_SB_Declare.ShowDialog();

                // 【必填表检查】
                var lstReport = winOD_SB_Declare.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList<OD_SB_SBReport>();
                // Unsaved must-fill reports are bound to dgvBXX; dgvBXX_DataBindingComplete then
                // fills in the name and check-mark columns.
                if (lstReport.Count > 0)
                {
                    dgvBXX.DataSource = lstReport;
                    this.tcInfo.SelectedTab = tpBXX;
                }
                // 【审核结果】
                if (winOD_SB_Declare.LstResult.Count > 0)
                {
                    // When both lists have rows, the audit-results tab ends up selected because it
                    // is set last.
                    dgvSHJG.DataSource = winOD_SB_Declare.LstResult;
                    this.tcInfo.SelectedTab = tpSHJG;
                }
                // 【显示填报提示】
                if (lstReport.Count > 0 || winOD_SB_Declare.LstResult.Count > 0)
                {
                    // Either list opens the bottom panel and checks the notes button, so the next
                    // tsbTBSM_Click hides the panel again.
                    scTBSM.Panel2Collapsed = false;
                    tsbTBSM.Checked = true;
                }

                //**************************************编辑表修改****************************************// 原编码233替换7
                FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumOD_SB_SZLB.废弃电器电子回收处理应缴纳税金).ToString(), OD_SB_Date.SeasonString);
            }
        }

        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // Opens the result dialog modally; it is reachable only if tsbFeedback is made visible
            // again, since Load hides it.
            new frmOD_SB_Result().ShowDialog();
        }

        /// <summary>
        /// tsbPrint_Click() 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints only the active sheet.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// ssbClear_Click() 清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            //**************************************编辑表修改****************************************//
            if (!OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_SZLB.废弃电器电子回收处理应缴纳税金))
                return;
            //****************************************************************************************//

            if (MessageEx.ShowAskMsg("确定要重填吗？") == System.Windows.Forms.DialogResult.OK)
            {
                // The open editor is closed before FpSOperater.ClearData empties the active sheet,
                // and only after the user confirms.
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }

        /// <summary>
        /// 选择报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<OD_XMLFileInfoEx> selOD_XMLFileInfoLst = new List<OD_XMLFileInfoEx>();
            frmOD_BB_SelEx frmSel = new frmOD_BB_SelEx(OD_SB_Date.SeasonString);
            // The current list is kept aside and pubXMLFileLst is rebuilt from storage, so the
            // selection dialog works on a fresh list. On cancel, the old list is put back together
            // with its load and edit marks.
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            this.LoadOD_XMLFileInfo();      //加载原来
            frmSel.pubXMLFileInfoLst = pubXMLFileLst;
            frmSel.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.废弃电器电子;

            // On OK, the dialog's list replaces pubXMLFileLst and the sheets are rebuilt from it.
            // Entries built by LoadOD_XMLFileInfo start with IsLoadData false, so each sheet reads
            // its stored data again on its next visit.
            if (frmSel.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> newPubFileLst = frmSel.pubXMLFileInfoLst;
                //新增面板
                for (int i = 0; i < newPubFileLst.Count; i++)
                {
                    if (!newPubFileLst[i].IsVisible)
                    {
                        continue;
                    }
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].OD_BB_BXX.BJC == newPubFileLst[i].OD_BB_BXX.BJC)
                        {
                            if (!pubXMLFileLst[j].IsVisible)
                            {
                                selOD_XMLFileInfoLst.Add(newPubFileLst[i]);
                                break;
                            }
                        }
                    }
                }

                pubXMLFileLst = newPubFileLst;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
                bIsClickSheet = true;
                fpSpread1_ActiveSheetChanged(null, null);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// Blanks every cell of the active sheet whose Tag text is "1"; cells with no Tag, or with
        /// another Tag, keep their text.
        /// </summary>
        private void ClearData()
        {
            //清空
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, j].Tag != null)
                    {
                        if (fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                        }
                    }
                }
            }
            //清空后计算一次
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        /// <summary>
        /// fpSpread1_ActiveSheetChanged() 切换Sheet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Returns early when there is no active sheet, or when bIsClickSheet is false, so only
            // switches flagged by a tab click or by code trigger the reload.
            if (fpSpread1.ActiveSheet == null)
                return;
            if (!bIsClickSheet)
                return;

            // The extract and line buttons are hidden on sheet 410 and shown on every other sheet.
            if ((int)fpSpread1.ActiveSheet.Tag == 410)
            {
                tsbExtract.Visible = false;
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            else
            {
                tsbExtract.Visible = true;
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }

            // The flag is cleared before loading, so a later ActiveSheetChanged without a fresh
            // tab click or flag set returns at once.
            bIsClickSheet = false;
            // Load_SB_Data throws unless IsLoadXML is already true for this BDH, so the layout
            // step must run before it; the fill-in notes for the same Tag follow.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)(fpSpread1.ActiveSheet.Tag));
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            //***********************编辑表修改*****************************//// 原编码233替换7
            string strSSSQ = OD_SB_Date.SeasonString;
            // The declare lock is reapplied after every switch, using the category code as a
            // string and the current season.
            FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumOD_SB_SZLB.废弃电器电子回收处理应缴纳税金).ToString(), strSSSQ);
            //**************************************************************//
        }

        /// <summary>
        /// fpSpread1_DialogKey() 回车键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Return is replaced by a Tab keystroke, so Enter moves to the next cell instead of
            // acting as a dialog key.
            if (e.KeyData == Keys.Return)
            {
                System.Windows.Forms.SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// fpSpread1_SheetTabClick() Sheet页切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Only sets the flag; the actual loading waits for the ActiveSheetChanged event that
            // follows.
            bIsClickSheet = true;
        }

        /// <summary>
        /// 是否编辑过，根据 IsEditing 属性判断
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            // Uses the same check that tsbDeclare_Click runs before declaring.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// fpSpread1_EditChange() 单元格编辑改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any editor change marks the active sheet's report as edited; the save paths clear
            // the mark again.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }
        #endregion

        #region 导出
        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            #region 批量保存
            // Before exporting, each sheet is made active in turn so its layout and data are
            // loaded into the workbook. No data is written to storage here, even though the
            // progress text says saving.
            Common.Utility.frmProgress frmPro = new Common.Utility.frmProgress();
            frmPro.ProValue = 0;
            frmPro.Text = "正在保存报表...";

            try
            {
                frmPro.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // The progress text takes its name from pubXMLFileLst at the same index i as
                    // the sheet.
                    frmPro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A sheet that fails to load is logged and the loop goes on, so the export
                        // still includes that sheet in whatever state it is in.
                        Log.Error(ex);
                    }
                }

                frmPro.Close();
            }
            catch (Exception ex)
            {
                frmPro.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                // An error outside the per-sheet loads stops the method before the export.
                return;
            }
            #endregion

            //导出Excel
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }
        #endregion

        #region 操作按钮
        /// <summary>
        /// tsbTBSM_Click() 填报说明
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The button works as a toggle: the bottom panel is shown exactly when the button is
            // checked.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// tsbFormula_Click() 计算公式校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Closes the open editor, then flips Checked, which raises CheckedChanged to store and
            // apply the new state. The sheet is then marked as edited, so the change has to be
            // saved.
            fpSpread1.StopCellEditing();

            tsbFormula.Checked = !tsbFormula.Checked;

            //设置当前表修改标记为true
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// tsbFormula_CheckedChanged() 计算公式属性改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the switch for the active sheet's report first and then applies it to the
            // spreadsheet; red text shows that checking is on.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);

            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }
        #endregion

        #region 【填报结果】
        /// <summary>
        /// 【填报结果】数据绑定处理
        /// 为报表名称增加编号，必填表标记
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after each binding of dgvBXX; every row must be bound to an OD_SB_SBReport,
            // otherwise row is null.
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                var row = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;

                // The name cell shows BJC followed by BSM in brackets, so BJC "A" and BSM "B"
                // display as "A(B)".
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", row.OD_BB_BXX.BJC, row.OD_BB_BXX.BSM);

                // 【必填表检查
                if (row.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }

                // 【已保存】 检查
                if (row.IsSaved)
                {
                    // Saved reports show a tick in the default colour; unsaved ones show a red
                    // cross.
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }
        #endregion

        #region 全屏与退出全屏
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // Passes this form and the button to FullScreenForm.FullUnFull, which handles both
            // entering and leaving full screen.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmOD_FQDZ_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape calls the same toggle as the button, so it also switches into full screen
            // when the form is not in it.
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }
        #endregion

        #region IOD_SB_DeclareState 成员

        public void UpdateSBState()
        {
            // Reapplies the declare lock with the same category code and season that the form uses
            // for its own sheet switches and declares.
            FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumOD_SB_SZLB.废弃电器电子回收处理应缴纳税金).ToString(), OD_SB_Date.SeasonString);
        }
        #endregion
    }
}
