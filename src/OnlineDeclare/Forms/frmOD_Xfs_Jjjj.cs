/*
 * Fills the sheets of a spreadsheet-based excise declaration from saved records, or from
 * previous-period records when nothing is saved yet. LoadOD_XMLFileInfo builds pubXMLFileLst, a
 * per-sheet list of template paths with required, visible and loaded flags, filtered by company
 * code and by two configuration settings. Load_SB_Data then finds a sheet by its integer Tag,
 * requires that sheet's template to be marked as loaded, and refreshes its formulas. On the first
 * call for each tag it runs the loader chosen by that tag. Each loader fills the header cells,
 * copies stored rows into cells keyed by their row number (LC), and unlocks the input cells for
 * the collection items returned for code "10102". The period used throughout is the season when
 * the 申报表格式 setting equals "30" and the month otherwise.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms {
    public partial class frmOD_Xfs_Jjjj : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// Controls created by InitializeComponent. The loaders set tsbFormula's Checked state and
        /// then pass the button to the formula helper. Each sheet in fpSpread1 is matched to a
        /// report entry through its Tag, which must hold a boxed int.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbDeclare;
        private System.Windows.Forms.ToolStripButton tsbFeedback;
        private System.Windows.Forms.ToolStripButton tsbAddLine;
        private System.Windows.Forms.ToolStripButton tsbDeleteLine;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripButton tsbExtract;
        private System.Windows.Forms.ToolStripButton tsbSelect;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.SplitContainer scTBSM;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.ToolStripButton tsbTBSM;
        private System.Windows.Forms.ToolStripButton tsbFormula;
        private System.Windows.Forms.TabControl tcInfo;
        private System.Windows.Forms.TabPage tpTBSM;
        private System.Windows.Forms.TextBox txtTBSM;
        private System.Windows.Forms.TabPage tpBXX;
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOD_BB_BXXBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsMust;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsSaved;
        private System.Windows.Forms.TabPage tpSHJG;
        private System.Windows.Forms.ToolStripButton tsbFullScreen;
        private System.Windows.Forms.DataGridView dgvSHJG;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultLC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultSHGX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultGZMS;
        private System.Windows.Forms.ToolStripButton gzsbDeclare_Click;

        /// <summary>
        /// 公共的报表XML文件信息实例，用于报表的加载、保存、导出等功能
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();

        private string sq_q = string.Empty;

        private string sq_z = string.Empty;

        /// <summary>
        /// 判断用户是否点击的表页
        /// </summary>
        private bool bIsClickSheet = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent builds the controls declared above, so any other setup in this
        /// constructor has to come after it.
        /// </summary>
        public frmOD_Xfs_Jjjj()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the current period string. It picks the season form when the 申报表格式 setting
        /// equals "30" and the month form otherwise. It creates a new OD_SB_Config on every call,
        /// so each call reads the setting afresh.
        /// </summary>
        private string GetSq()
        {
            var odSbConfig = new OD_SB_Config();

            if (odSbConfig.GetValue(EnumOD_SB_Config.申报表格式) == "30")
            {
                return OD_SB_Date.SeasonString;
            }
            else
            {
                return OD_SB_Date.MonthString;
            }
        }

        /// <summary>
        /// Applies the same season-or-month test to the "L" period string. LoadXfsJJJJSQSJDb uses
        /// this value to look up the previous-period record.
        /// </summary>
        private string GetSqL()
        {
            var odSbConfig = new OD_SB_Config();

            if (odSbConfig.GetValue(EnumOD_SB_Config.申报表格式) == "30")
            {
                return OD_SB_Date.SeasonStringL;
            }
            else
            {
                return OD_SB_Date.MonthStringL;
            }
        }

        /// <summary>
        /// Applies the same season-or-month test to the "P" period string.
        /// </summary>
        private string GetSqP()
        {
            var odSbConfig = new OD_SB_Config();

            if (odSbConfig.GetValue(EnumOD_SB_Config.申报表格式) == "30")
            {
                return OD_SB_Date.SeasonStringP;
            }
            else
            {
                return OD_SB_Date.MonthStringP;
            }
        }

        /// <summary>
        /// Applies the same season-or-month test to the "Last" period string.
        /// </summary>
        private string GetSqLast()
        {
            var odSbConfig = new OD_SB_Config();

            if (odSbConfig.GetValue(EnumOD_SB_Config.申报表格式) == "30")
            {
                return OD_SB_Date.SeasonStringLast;
            }
            else
            {
                return OD_SB_Date.MonthStringLast;
            }
        }

        /// <summary>
        /// Returns the readable period span that is shown in each sheet's header, chosen by the
        /// same "30" test.
        /// </summary>
        private string GetSpanString()
        {
            var odSbConfig = new OD_SB_Config();

            if (odSbConfig.GetValue(EnumOD_SB_Config.申报表格式) == "30")
            {
                return OD_SB_Date.SeasonSpanString;
            }
            else
            {
                return OD_SB_Date.MonthSpanString;
            }
        }

        /// <summary>
        /// Rebuilds pubXMLFileLst from the report definitions for report code 305. It drops sheets
        /// according to company code and the entry-method setting, then marks visible any sheet the
        /// taxpayer has selected for the current period.
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // The list is cleared first, so repeated calls rebuild it instead of appending
            // duplicate entries.
            pubXMLFileLst.Clear();
            // Ordering by OrderNo fixes the order of the entries, and so the order of the sheets
            // built from them.
            var afxxList = BLLInstance.CreateOD_BB_BXX().GetModelList(305);
            afxxList = afxxList.OrderBy(r => r.OrderNo).ToList();

            // For company code 23, the sheets with tags 254 and 255 are dropped. If one is absent,
            // Find returns null and List.Remove(null) just returns false, so nothing fails.
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                afxxList.Remove(afxxList.Find(P=>P.BDH==254));
                afxxList.Remove(afxxList.Find(P=>P.BDH==255));
            }
            for (int i = 0; i < afxxList.Count; i++)
            {
                // Each template path is the StartupPath\OnlineDeclare\BBBY folder combined with
                // the entry's XmlPath. Required sheets start visible, and both load flags start
                // false; Load_SB_Data checks these flags later.
                var pubFileInfo = new OD_XMLFileInfoEx
                {
                    OD_BB_BXX = afxxList[i],
                    PathAbsolute =
                        Path.Combine(Application.StartupPath + "\\OnlineDeclare\\BBBY", afxxList[i].XmlPath),
                    IsMust = afxxList[i].IsMust == 1,
                    IsVisible = (afxxList[i].IsMust == 1),
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(pubFileInfo);
            }

            var odSbConfig = new OD_SB_Config();
            // The entry-method setting decides between two alternative sheets. "Y" drops tag 257,
            // while null, "" or "N" drops tag 2501. Any other value keeps both sheets.
            var scgsfs = odSbConfig.GetValue(EnumOD_SB_Config.生产工艺免减税录入方式);
            if (scgsfs != null && !string.IsNullOrEmpty(scgsfs))
            {
                if (scgsfs == "Y")
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 257)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                        }
                    }
                }
            }
            // Null, empty and "N" are treated the same, so sheet 2501 appears only when the
            // setting is "Y" or some other non-empty value.
            if (scgsfs == null || scgsfs == "" || scgsfs == "N")
            {
                for (int i = 0; i < pubXMLFileLst.Count; i++)
                {
                    if (pubXMLFileLst[i].OD_BB_BXX.BDH == 2501)
                    {
                        pubXMLFileLst.Remove(pubXMLFileLst[i]);
                    }
                }
            }
            // The selection lookup uses the same period string as the loaders: the season when the
            // format is "30", the month otherwise.
            var sb = OD_SB_Date.MonthString;
            if (odSbConfig.GetValue(EnumOD_SB_Config.申报表格式) == "30")
            {
                sb = OD_SB_Date.SeasonString;
            }
            // Fetches the sheets this taxpayer (NSRSBH) has chosen for report 305 in the current
            // period.
            var subFormList = BLLInstance.CreateOD_BB_BXXSel()
                .GetModelList(PublicInfo.Sys_Comp.NSRSBH, 305, sb);

            // A selected sheet is made visible even when it is not required. IsVisible is never
            // cleared here, so a required sheet stays visible whether it is selected or not.
            for (int i = 0; i < subFormList.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (subFormList[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }

            // The selection list is filtered by the same rules as pubXMLFileLst. This runs after
            // the visibility pass above, so it does not change which entries were marked visible.
            if (scgsfs != null && !string.IsNullOrEmpty(scgsfs))
            {
                if (scgsfs == "Y")
                {
                    for (int i = 0; i < subFormList.Count; i++)
                    {
                        if (subFormList[i].BDH == 257)
                        {
                            subFormList.Remove(subFormList[i]);
                        }
                    }
                }
            }
            if (scgsfs == null || scgsfs == "" || scgsfs == "N")
            {
                for (int i = 0; i < subFormList.Count; i++)
                {
                    if (subFormList[i].BDH == 2501)
                    {
                        subFormList.Remove(subFormList[i]);
                    }
                }
            }
            // For company code 22, the list is replaced by whatever
            // OD_SB_Special.DealXMLOnlyDecember returns. Later code works with that returned list.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                pubXMLFileLst = OD_SB_Special.DealXMLOnlyDecember(pubXMLFileLst);
            }
        }

        /// <summary>
        /// Loads the data for the sheet whose Tag equals inBDH. Formulas are refreshed on every
        /// call, but the data loader for a tag runs only on the first call for that tag.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // If no sheet carries the tag, sv stays a new, detached SheetView, and the loader
            // writes into it instead of into the visible sheet. When several sheets match, the
            // last one wins. The (int) cast throws if any sheet's Tag is null or not an int.
            var sv = new SheetView();
            for (int j = 0; j < fpSpread1.Sheets.Count; j++)
            {
                if ((int)fpSpread1.Sheets[j].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[j];
                }
            }
            
            // Precondition: the template for this tag must already be marked IsLoadXML, or the
            // method throws before touching any cells.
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

            // Load_FormulaEn is called before the IsLoadData check, so formulas are refreshed even
            // on repeat calls. Setting the flag makes a second call for the same tag return here
            // without rerunning the loader and rewriting its cells.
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

            // Runs the loader for this tag. Tags without a loader here, such as 2501, get only the
            // formula handling above.
            if (inBDH == 250)
                Load_JJ_NSZB(sv);
            if (inBDH == 251)
                Load_JJ_DSDJ(sv);
            if (inBDH == 252)
                Load_JJ_DJSE(sv);
            if (inBDH == 253)
                Load_JJ_SCJY(sv);
            if (inBDH == 254)
                Load_JJ_BJSB(sv);
            if (inBDH == 255)
                Load_JJ_ZDJS(sv);
            if (inBDH == 256)
                Load_XF_Jmmxb(sv);
            if (inBDH == 257)
                LoadOD_XF_Com_Fjsfb_JJJJ(sv);
        }

        /// <summary>
        /// 加载对应的报表数据
        /// </summary>
        private void Load_JJ_NSZB(SheetView sv)
        {
            // Period key for the saved record on sheet 250: the season string when the format is
            // "30", the month string otherwise.
            var sq = OD_SB_Date.MonthString;
            var odSbConfig = new OD_SB_Config();

            if (odSbConfig.GetValue(EnumOD_SB_Config.申报表格式) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }
            // A null result means nothing has been saved for sheet 250 in this period. That
            // decides below whether saved rows or previous-period values are loaded.
            var odBbBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 250, sq);

            // Row 1 holds the period span. Row 2 holds the taxpayer name and identification
            // number. Row 3 holds the fill date.
            sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            if (odSbConfig.GetValue(EnumOD_SB_Config.申报表格式) == "30")
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 4].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // The fill date comes from the saved record's LRSJ when one exists, otherwise from
            // today. It is formatted as yyyy年MM月dd日.
            if (odBbBsy != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(odBbBsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));

            if (odBbBsy != null)
            {
                // The saved SFGSJY flag sets the formula toggle, where 1 means checked. The
                // handler is called directly with null arguments so the change takes effect at
                // once.
                if (odBbBsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Stored rows are fetched with a filter string on the saved record's BXH.
                var odSbList =
                    BLLInstance.CreateOD_XF_JJJJ_NSSB()
                        .GetModelList("BXH=" + odBbBsy.BXH);
                for (int i = 0; i < odSbList.Count; i++)
                {
                    // Rows are placed by their position in the returned list, not by LC. The first
                    // seven records fill columns 3, 4 and 5 (XSSL, XSE, YNSE); later records fill
                    // only column 3 with YNSE. Example: a record at position 0 with LC 2 lands in
                    // row 7. Cells whose template text contains "--" are skipped, so those markers
                    // stay.
                    if (i >= 0 && i <= 6)
                    {
                        if (!sv.Cells[odSbList[i].LC + 5, 3].Text.Contains("--"))
                        {
                            sv.Cells[odSbList[i].LC + 5, 3].Text = odSbList[i].XSSL.ToString();
                        }
                        if (!sv.Cells[odSbList[i].LC + 5, 4].Text.Contains("--"))
                        {
                            sv.Cells[odSbList[i].LC + 5, 4].Text = odSbList[i].XSE.ToString();
                        }
                        if (!sv.Cells[odSbList[i].LC + 5, 5].Text.Contains("--"))
                        {
                            sv.Cells[odSbList[i].LC + 5, 5].Text = odSbList[i].YNSE.ToString();
                        }
                    }
                    if (i >= 7 && i <= odSbList.Count - 1)
                    {
                        if (!sv.Cells[odSbList[i].LC + 5, 3].Text.Contains("--"))
                        {
                            sv.Cells[odSbList[i].LC + 5, 3].Text = odSbList[i].YNSE.ToString();
                        }
                    }
                }
            }
            else
            {
                // With no saved record, the formula toggle is switched on and the previous
                // period's values are copied in through LoadSQSJ.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
            // Each known collection-item code for "10102" unlocks its cells and turns them white.
            // Codes not listed in the switch are ignored. The cases only unlock cells, so the
            // order of the codes does not change the result.
            var zspm = new FxOpr().GetZspmByZsxm("10102");
            zspm = zspm.OrderBy(o => o).ToList();
            for (int i = 0; i < zspm.Count; i++)
            {
                switch (zspm[i])
                {

                    case "101020201":
                        // 征收品目0102-02-01
                        sv.Cells[6, 4].Locked = false;
                        sv.Cells[6, 4].BackColor = Color.White;
                        break;
                    case "101020202":
                        // 征收品目0102-02-02
                        sv.Cells[6, 3].Locked = false;
                        sv.Cells[6, 3].BackColor = Color.White;
                        break;
                    // Code 101020203 opens column 4 of row 7, and 101020204 opens column 3 of the
                    // same row.
                    case "101020203":
                        sv.Cells[7, 4].Locked = false;
                        sv.Cells[7, 4].BackColor = Color.White;
                        break;
                    case "101020204":
                        sv.Cells[7, 3].Locked = false;
                        sv.Cells[7, 3].BackColor = Color.White;
                        break;
                    case "101020206":
                        sv.Cells[8, 3].Locked = false;
                        sv.Cells[8, 3].BackColor = Color.White;
                        sv.Cells[8, 4].Locked = false;
                        sv.Cells[8, 4].BackColor = Color.White;
                        break;
                    case "101020207":
                        // 征收品目0102-02-07
                        sv.Cells[9, 3].Locked = false;
                        sv.Cells[9, 3].BackColor = Color.White;
                        sv.Cells[9, 4].Locked = false;
                        sv.Cells[9, 4].BackColor = Color.White;
                        break;
                    case "101020205":
                        // 征收品目0102-02-05
                        sv.Cells[10, 3].Locked = false;
                        sv.Cells[10, 3].BackColor = Color.White;
                        sv.Cells[10, 4].Locked = false;
                        sv.Cells[10, 4].BackColor = Color.White;
                        break;
                    // Code 101020299 opens both quantity and amount columns (3 and 4) in row 11.
                    case "101020299":
                        sv.Cells[11, 3].Locked = false;
                        sv.Cells[11, 3].BackColor = Color.White;
                        sv.Cells[11, 4].Locked = false;
                        sv.Cells[11, 4].BackColor = Color.White;
                        break;
                }
            }
        }

        /// <summary>
        /// Forwards to LoadXfsJJJJSQSJDb. Load_JJ_NSZB calls this only when no record is saved for
        /// the current period.
        /// </summary>
        private void LoadSQSJ()
        {
            LoadXfsJJJJSQSJDb();
        }

        /// <summary>
        /// 加载上期申报数据
        /// </summary>
        private void LoadXfsJJJJSQSJDb()
        {
            // This works on the active sheet, not on the sheet passed to Load_JJ_NSZB.
            // Previous-period values are written only when the active sheet's Tag is 250.
            var sv = fpSpread1.ActiveSheet;
            if ((int)fpSpread1.ActiveSheet.Tag == 250)
            {
                var i = 250;

                OD_BB_BSY odBbBsy = null;
                // Looks up sheet 250's record for the previous period, using GetSqL as the period
                // key. If there is none, nothing is filled.
                odBbBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, i,
                    GetSqL());
                if (odBbBsy == null)
                {
                    return;
                }
                IList<OD_XF_JJJJ_NSSB> sbList = new List<OD_XF_JJJJ_NSSB>();
                if (odBbBsy != null)
                {
                    sbList = BLLInstance.CreateOD_XF_JJJJ_NSSB().GetModelList("BXH=" + odBbBsy.BXH);
                }

                // Only LC 10, 11 and 12 are copied, into rows 15, 16 and 17 of column 3, following
                // the same LC+5 row offset as Load_JJ_NSZB. Other LC values are ignored.
                // YNSE.Value throws InvalidOperationException if YNSE is null for one of these
                // rows.
                for (int j = 0; j < sbList.Count; j++)
                {
                    if (sbList[j].LC == 10)
                    {
                        sv.Cells[15, 3].Text = sbList[j].YNSE.Value.ToString();
                    }
                    if (sbList[j].LC == 11)
                    {
                        sv.Cells[16, 3].Text = sbList[j].YNSE.Value.ToString();
                    }
                    if (sbList[j].LC == 12)
                    {
                        sv.Cells[17, 3].Text = sbList[j].YNSE.Value.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// 加载对应的报表数据
        /// </summary>
        private void Load_JJ_DSDJ(SheetView sv)
        {
            // Period key for the saved record on sheet 251, chosen with the same season-or-month
            // test.
            var sq = OD_SB_Date.MonthString;
            var odSbConfig = new OD_SB_Config();

            if (odSbConfig.GetValue(EnumOD_SB_Config.申报表格式) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }

            // Header layout matches sheet 250, except that the taxpayer number sits in column 6
            // instead of column 4.
            var odBbBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 251, sq);
            sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            if (odSbConfig.GetValue(EnumOD_SB_Config.申报表格式) == "30")
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 6].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (odBbBsy != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(odBbBsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));

            // As on sheet 250, the saved SFGSJY flag sets the formula toggle, and the handler is
            // invoked right away.
            if (odBbBsy != null)
            {
                if (odBbBsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                var odSbList =
                    BLLInstance.CreateOD_XF_JJJJ_BQDSDJSEJSB()
                        .GetModelList("BXH=" + odBbBsy.BXH);
                // Each stored row goes to row LC+7. Its seven values LSBJ, SLBJ, PJ250, PJ220,
                // HUANGJ, QTJ and HJ go into columns 2 to 8. Example: LC 1 lands in row 8. Cells
                // whose text contains "--" are left unchanged.
                for (int i = 0; i < odSbList.Count; i++)
                {
                    if (!sv.Cells[odSbList[i].LC + 7, 2].Text.Contains("--"))
                    {
                        sv.Cells[odSbList[i].LC + 7, 2].Text = odSbList[i].LSBJ.ToString();
                    }
                    if (!sv.Cells[odSbList[i].LC + 7, 3].Text.Contains("--"))
                    {
                        sv.Cells[odSbList[i].LC + 7, 3].Text = odSbList[i].SLBJ.ToString();
                    }
                    if (!sv.Cells[odSbList[i].LC + 7, 4].Text.Contains("--"))
                    {
                        sv.Cells[odSbList[i].LC + 7, 4].Text = odSbList[i].PJ250.ToString();
                    }
                    if (!sv.Cells[odSbList[i].LC + 7, 5].Text.Contains("--"))
                    {
                        sv.Cells[odSbList[i].LC + 7, 5].Text = odSbList[i].PJ220.ToString();
                    }
                    if (!sv.Cells[odSbList[i].LC + 7, 6].Text.Contains("--"))
                    {
                        sv.Cells[odSbList[i].LC + 7, 6].Text = odSbList[i].HUANGJ.ToString();
                    }
                    if (!sv.Cells[odSbList[i].LC + 7, 7].Text.Contains("--"))
                    {
                        sv.Cells[odSbList[i].LC + 7, 7].Text = odSbList[i].QTJ.ToString();
                    }
                    if (!sv.Cells[odSbList[i].LC + 7, 8].Text.Contains("--"))
                    {
                        sv.Cells[odSbList[i].LC + 7, 8].Text = odSbList[i].HJ.ToString();
                    }
                }
            }
            else
            {
                // With no saved record, only the formula toggle is switched on. Unlike sheet 250,
                // no previous-period values are copied here.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            // Codes 101020201 and 101020903 unlock the same cells (rows 8 to 11 of column 2), as
            // do 101020203 and 101020204 (column 3). Codes 101020206 and 101020207 also open row
            // 12, while 101020205 opens only row 8 of column 6.
            var zspm = new FxOpr().GetZspmByZsxm("10102");
            zspm = zspm.OrderBy(o => o).ToList();
            for (int i = 0; i < zspm.Count; i++)
            {
                switch (zspm[i])
                {
                    case "101020201":
                        //征收品目0102-02-01
                        sv.Cells[8, 2].Locked = false;
                        sv.Cells[8, 2].BackColor = Color.White;
                        sv.Cells[9, 2].Locked = false;
                        sv.Cells[9, 2].BackColor = Color.White;
                        sv.Cells[10, 2].Locked = false;
                        sv.Cells[10, 2].BackColor = Color.White;
                        sv.Cells[11, 2].Locked = false;
                        sv.Cells[11, 2].BackColor = Color.White;
                        break;
                    case "101020903":
                        sv.Cells[8, 2].Locked = false;
                        sv.Cells[8, 2].BackColor = Color.White;
                        sv.Cells[9, 2].Locked = false;
                        sv.Cells[9, 2].BackColor = Color.White;
                        sv.Cells[10, 2].Locked = false;
                        sv.Cells[10, 2].BackColor = Color.White;
                        sv.Cells[11, 2].Locked = false;
                        sv.Cells[11, 2].BackColor = Color.White;
                        break;
                    case "101020203":
                        //征收品目0102-02-03
                        sv.Cells[8, 3].Locked = false;
                        sv.Cells[8, 3].BackColor = Color.White;
                        sv.Cells[9, 3].Locked = false;
                        sv.Cells[9, 3].BackColor = Color.White;
                        sv.Cells[10, 3].Locked = false;
                        sv.Cells[10, 3].BackColor = Color.White;
                        sv.Cells[11, 3].Locked = false;
                        sv.Cells[11, 3].BackColor = Color.White;
                        break;
                    case "101020204":
                        //征收品目0102-02-04
                        sv.Cells[8, 3].Locked = false;
                        sv.Cells[8, 3].BackColor = Color.White;
                        sv.Cells[9, 3].Locked = false;
                        sv.Cells[9, 3].BackColor = Color.White;
                        sv.Cells[10, 3].Locked = false;
                        sv.Cells[10, 3].BackColor = Color.White;
                        sv.Cells[11, 3].Locked = false;
                        sv.Cells[11, 3].BackColor = Color.White;
                        break;
                    case "101020206":
                        //征收品目0102-02-06
                        sv.Cells[8, 4].Locked = false;
                        sv.Cells[8, 4].BackColor = Color.White;
                        sv.Cells[9, 4].Locked = false;
                        sv.Cells[9, 4].BackColor = Color.White;
                        sv.Cells[10, 4].Locked = false;
                        sv.Cells[10, 4].BackColor = Color.White;
                        sv.Cells[11, 4].Locked = false;
                        sv.Cells[11, 4].BackColor = Color.White;
                        sv.Cells[12, 4].Locked = false;
                        sv.Cells[12, 4].BackColor = Color.White;
                        break;
                    case "101020207":
                        //征收品目0102-02-07
                        sv.Cells[8, 5].Locked = false;
                        sv.Cells[8, 5].BackColor = Color.White;
                        sv.Cells[9, 5].Locked = false;
                        sv.Cells[9, 5].BackColor = Color.White;
                        sv.Cells[10, 5].Locked = false;
                        sv.Cells[10, 5].BackColor = Color.White;
                        sv.Cells[11, 5].Locked = false;
                        sv.Cells[11, 5].BackColor = Color.White;
                        sv.Cells[12, 5].Locked = false;
                        sv.Cells[12, 5].BackColor = Color.White;
                        break;
                    // Code 101020205 unlocks a single cell, row 8 of column 6.
                    case "101020205":
                        // 征收品目0102-02-05
                        sv.Cells[8, 6].Locked = false;
                        sv.Cells[8, 6].BackColor = Color.White;
                        break;
                    // Code 101020299 unlocks rows 8 to 11 of column 7.
                    case "101020299":
                        sv.Cells[8, 7].Locked = false;
                        sv.Cells[8, 7].BackColor = Color.White;
                        sv.Cells[9, 7].Locked = false;
                        sv.Cells[9, 7].BackColor = Color.White;
                        sv.Cells[10, 7].Locked = false;
                        sv.Cells[10, 7].BackColor = Color.White;
                        sv.Cells[11, 7].Locked = false;
                        sv.Cells[11, 7].BackColor = Color.White;
                        break;
                }
            }
        }


    }
}
