/*
 * Lets a filer edit, check, save, file and export the small-enterprise financial statements for
 * one reporting period, each statement on its own tab of one FarPoint grid. When the form is first
 * shown it builds the catalogue pubXMLFileLst and generates the tabs from it. A tab's cells are
 * filled only when bIsClickSheet lets ActiveSheetChanged run Load_SB_Data. Loaders and savers find
 * a header record by registration number, table code and period string, then read or replace its
 * detail rows. pubXMLFileLst also carries each sheet's loaded, edited and formula flags, which
 * saving, filing and export rely on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.Interface;

using Pelbevio.eTax.Common.Security;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using NPOI.HSSF.UserModel;
using NPOI.SS.Util;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// Data-entry form for the small-enterprise financial statements. Each spreadsheet tab is one
    /// statement, and the tab's Tag holds its BDH table code. Every load, check and save routine
    /// picks its logic by comparing that Tag with an EnumTS_SB_BBLB value.
    /// </summary>
    public class frmTS_CW_XQY : Form, IFormState, ITS_SB_DeclareState
    {
        #region 变量
        /// <summary>
        /// 模块类型
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.税务申报;

        /// <summary>
        /// Buffers sized to cover the statements' line counts. Only zcfzb is assigned after
        /// loading, as a balance-sheet snapshot.
        /// </summary>
        decimal[] lrb;
        /// <summary>
        /// zcfzb is a string array, unlike the two decimal buffers, because it holds cell text
        /// returned by init_str_model in LoadCW_XQY_ZCFZ rather than parsed amounts.
        /// </summary>
        string[] zcfzb;
        decimal[] xjllb;
        /// <summary>
        /// Current reporting window and the yearly flag, all set by init_var from CW_YJNBZ.
        /// </summary>
        string sq_start = "";
        /// <summary>
        /// Both annual loaders pass sq_start and sq_stop to CW_PD. If no report in the downloaded
        /// package falls inside this window, the loader drops to the prior-period copy from the
        /// database instead.
        /// </summary>
        string sq_stop = "";
        /// <summary>
        /// nb only changes the layout key passed to CW_ADD_DATA in the annual loaders. It does not
        /// change which statements are shown or which period string keys the database lookups.
        /// </summary>
        bool nb = false;

        /// <summary>
        /// 系统存在的表的记录
        /// </summary>
        IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();
        #endregion

        /// <summary>
        /// Construction order matters: InitializeComponent creates the controls, then the buffers
        /// are allocated, then init_var reads the company's period type. That period type must
        /// already be set in PublicInfo.Sys_Comp when the form is built.
        /// </summary>
        public frmTS_CW_XQY()
        {
            InitializeComponent();
            lrb = new decimal[100];
            // This 150-slot array is replaced by the one LoadCW_XQY_ZCFZ gets from init_str_model,
            // so it only matters until the balance sheet is first loaded.
            zcfzb = new string[150];
            xjllb = new decimal[100];
            // The reporting window is fixed here, when the form is built, and stays fixed unless
            // init_var is called again. A later change to CW_YJNBZ is not seen by the annual
            // import until then.
            init_var();
        }

        #region 属性
        /// <summary>
        /// 模块类型
        /// </summary>
        public EnumModuleType ModuleType
        {
            get
            {
                return pubModuleType;
            }
            // The setter has no side effects. frmTS_CW_SmallQY_Load reads the value once, so a
            // change made after the form has loaded does not hide or show any button.
            set
            {
                pubModuleType = value;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// Sets the current reporting window from the company's period type: 1 monthly, 2
        /// quarterly, 3 yearly. Any other value is treated as monthly. nb is true only for yearly
        /// reporting and chooses the annual import layout.
        /// </summary>
        public void init_var()
        {
            // CW_YJNBZ is read fresh on every call, so calling init_var again after the period
            // type changes refreshes sq_start, sq_stop and nb together and keeps them consistent.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                // Example: with CW_YJNBZ = 1, sq_start and sq_stop take the month start and end
                // strings and nb is false. The annual loaders then use the periodic layout keys
                // lrb_yb and xjllb_yb.
                case 1:
                    sq_start = TS_SB_Date.MonthStartString;
                    sq_stop = TS_SB_Date.MonthEndString;
                    nb = false;
                    break;
                case 2:
                    sq_start = TS_SB_Date.SeasonStartString;
                    sq_stop = TS_SB_Date.SeasonEndString;
                    nb = false;
                    break;
                case 3:
                    sq_start = TS_SB_Date.YearStartString;
                    sq_stop = TS_SB_Date.YearEndString;
                    nb = true;
                    break;
                default:
                    sq_start = TS_SB_Date.MonthStartString;
                    sq_stop = TS_SB_Date.MonthEndString;
                    nb = false;
                    break;
            }

        }
        #endregion
        #region 初始化
        /// <summary>
        /// 加载存在的表
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // Rebuilds the catalogue of statement definitions from scratch, so repeated calls do
            // not duplicate entries.
            pubXMLFileLst.Clear();
            // 加载行数据
            List<TS_BB_BXX> tlst = BLLFactory.BLLInstance.CreateTS_BB_BXX().GetModelList((int)EnumTS_SB_UISZDM.财务报表_计算机财务系统生成表).ToList();
            // Sheets are created in OrderNo order. Save_SB_All and tsbExport index this list by
            // sheet position, so the two orders must stay aligned.
            tlst = tlst.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < tlst.Count; i++)
            {
                // Mandatory statements (IsMust 1) start visible, and any other value starts hidden
                // until a saved selection below turns it on. IsLoadXML and IsLoadData start false,
                // so each sheet's layout and data load lazily on its first visit.
                TS_XMLFileInfoEx tempInfo = new TS_XMLFileInfoEx
                {
                    TS_BB_BXX = tlst[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\TaxService\BBBY", tlst[i].XmlPath),
                    IsMust = tlst[i].IsMust == 1 ? true : false,
                    IsVisible = tlst[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                //完整的XML文件路径
                pubXMLFileLst.Add(tempInfo);
            }

            // Picks the period string that keys the filer's saved selections, using the same
            // month/season/year mapping as every loader and saver. An unknown period type is
            // treated as monthly.
            string strSsstq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSsstq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSsstq = TS_SB_Date.YearString;
                    break;
                default:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
            }
            // Statements the filer selected for this period are made visible as well, matched by
            // BDH. Selections with no matching definition are ignored.
            List<TS_BB_BXXSel> lstSel = BLLFactory.BLLInstance.CreateTS_BB_BXXSel().GetModelList(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, (int)EnumTS_SB_UISZDM.财务报表_计算机财务系统生成表, strSsstq);
            // The outer loop runs over the selections and the inner one over the catalogue. A
            // selection whose BDH is not in the catalogue changes nothing and is not reported.
            for (int i = 0; i < lstSel.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (lstSel[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        // Stops at the first catalogue entry with that BDH, so if two definitions
                        // shared one code only the first would become visible.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 加载表格数据
        /// </summary>
        /// <param name="inBDH"></param>
        private void Load_SB_Data(int inBDH)
        {
            #region 获取当前具体页的控件
            // The last sheet whose Tag equals inBDH is used. If none matches, sh stays a detached
            // new SheetView, and writes to it never reach the visible grid.
            SheetView sh = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // Tag is unboxed with (int), which throws InvalidCastException if a sheet's Tag is
                // null or not a boxed int. Every tag comparison in this form depends on the tab
                // generator storing an int there.
                if (((int)(fpSpread1.Sheets[i].Tag)) == inBDH)
                {
                    sh = fpSpread1.Sheets[i];
                }
            }
            #endregion

            #region 加载XML
            // The sheet's XML layout must already be loaded, since cell positions come from it.
            // Loading data into an unbuilt sheet throws here instead.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            #endregion

            #region 获取数据
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                // Formula-check settings are applied before the already-loaded test. Every visit
                // therefore refreshes tsbFormula and the sheet's formulas, even when the cells
                // themselves are not refilled.
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    //加载公式校验
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);

                    //已经加载则退出，否则继续加载
                    if (pubXMLFileLst[i].IsLoadData) return;

                    // Marked as loaded before the Load* call runs. If that call throws, the sheet
                    // is still treated as loaded and is not retried on the next visit (全部保存 clears it
                    // when its own visit fails).
                    pubXMLFileLst[i].IsLoadData = true;
                    // Only the first catalogue entry with this code is consulted, and its
                    // IsLoadData decides for the whole table code.
                    break;
                }
            }
            // The chain of independent ifs acts as a switch: each known table code runs exactly
            // one loader. An unknown code runs none and leaves the sheet with its template
            // contents, with IsLoadData already set if it has a catalogue entry.
            if (inBDH == (int)EnumTS_SB_BBLB.财务报表_小企_资产负债表)
            {
                LoadCW_XQY_ZCFZ(sh);
            }
            if (inBDH == (int)EnumTS_SB_BBLB.财务报表_小企_利润表)
            {
                LoadCW_XQY_LRB(sh);
            }
            if (inBDH == (int)EnumTS_SB_BBLB.财务报表_小企_现金流量表)
            {
                LoadCW_XQY_XJLL(sh);
            }
            if (inBDH == (int)EnumTS_SB_BBLB.财务报表_小企_短期投资的披露)
            {
                LoadCW_XQY_Chpl(sh);
            }
            if (inBDH == (int)EnumTS_SB_BBLB.财务报表_小企_短期投资明细表)
            {
                LoadCW_XQY_Dqtzpl(sh);
            }
            if (inBDH == (int)EnumTS_SB_BBLB.财务报表_小企_应交税费明细表)
            {
                LoadCW_XQY_YJSF(sh);
            }
            if (inBDH == (int)EnumTS_SB_BBLB.财务报表_小企_固定资产明细表)
            {
                LoadCW_XQY_GDPL(sh);
            }
            if (inBDH == (int)EnumTS_SB_BBLB.财务报表_小企_利润分配表)
            {
                LoadCW_XQY_LRFP(sh);
            }
            if (inBDH == (int)EnumTS_SB_BBLB.财务报表_小企_应付职工薪酬明细表)
            {
                LoadCW_XQY_YFZG(sh);
            }
            // The two annual codes have their own loaders. When no header is saved for the period,
            // these try a downloaded filing package before falling back to LoadSQSJDB.
            if (inBDH == (int)EnumTS_SB_BBLB.财务报表_小企_年_利润表)
            {
                LoadCW_XQY_LRBNB(sh);
            }
            if (inBDH == (int)EnumTS_SB_BBLB.财务报表_小企_年_现金流量表)
            {
                LoadCW_XQY_XJLLNB(sh);
            }
            #endregion
        }

        private void LoadCW_XQY_LRB(SheetView sv)
        {
            // nbz picks both strings in one branch: strSsstq keys the header lookup and
            // strSSSpanString is the printed caption. Taking them from different branches would
            // caption the sheet with a different period than the data shown.
            int nbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSsstq = null;
            string strSSSpanString = string.Empty;
            switch (nbz)
            {
                case 1:
                    strSsstq = TS_SB_Date.MonthString;
                    strSSSpanString = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    strSsstq = TS_SB_Date.SeasonString;
                    strSSSpanString = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    strSsstq = TS_SB_Date.YearString;
                    strSSSpanString = TS_SB_Date.YearSpanString;
                    break;
                default:
                    // The default branch sets only strSsstq. An unrecognised period type therefore
                    // loads the monthly data under an empty caption in row 2.
                    strSsstq = TS_SB_Date.MonthString;
                    break;
            }
            // Row 2 of the sheet gets the period caption and row 3 the filer's identifier. These
            // lines write to ActiveSheet rather than sv, so callers must make the target sheet
            // active first.
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = strSSSpanString;
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // The header record (TS_BB_BSY) is keyed by registration number, table code and period
            // string. A null result means this statement has never been saved for the period.
            TS_BB_BSY pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_利润表, strSsstq);
            if (pubModel != null)
            {
                // SFGSJY stores whether formula checking was on at the last save. Setting Checked
                // does not by itself rerun the handler's side effects here, so the handler is
                // called directly.
                if (pubModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_XQY_Lrb> tlstTSSBDB = BLLInstance.CreateTS_CW_XQY_Lrb().GetModelList("BXH=" + pubModel.BXH);
                // SaveSheet2 always stores LC 1..32, so a statement saved by this form touches
                // only sheet rows 5..36 here, one row per stored line.
                for (int i = 0; i < tlstTSSBDB.Count; i++)
                {
                    // Income-statement rows sit 4 sheet rows below their LC number, so LC 1 lands
                    // on sheet row 5. Cells whose template text contains "--" are fixed
                    // placeholders and are never overwritten.
                    if (!sv.Cells[tlstTSSBDB[i].LC + 4, 2].Text.Contains("--"))
                    {
                        // BQJE fills column 2 and SNJE column 3, the same cells SaveSheet2 reads.
                        // A save followed by a load returns every non-placeholder value to the
                        // cell it came from.
                        sv.Cells[tlstTSSBDB[i].LC + 4, 2].Text = tlstTSSBDB[i].BQJE.ToString();
                    }
                    if (!sv.Cells[tlstTSSBDB[i].LC + 4, 3].Text.Contains("--"))
                    {
                        sv.Cells[tlstTSSBDB[i].LC + 4, 3].Text = tlstTSSBDB[i].SNJE.ToString();
                    }
                }
            }
            else
            {
                // A never-saved statement starts with formula checking switched on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // Refreshes the declaration-status display for the period after loading.
            FpSOperater.DisplayBBZT(fpSpread1, strSsstq);
        }


        private void LoadCW_XQY_ZCFZ(SheetView sv)
        {
            int nbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSsstq = null;
            string strSSSpanString = string.Empty;
            switch (nbz)
            {
                case 1:
                    strSsstq = TS_SB_Date.MonthString;
                    strSSSpanString = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    strSsstq = TS_SB_Date.SeasonString;
                    strSSSpanString = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    strSsstq = TS_SB_Date.YearString;
                    strSSSpanString = TS_SB_Date.YearSpanString;
                    break;
                default:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
            }
            // The balance sheet uses the same header positions as the income statement: the period
            // caption in row 2 and the labelled company identifier in row 3, both in column 0.
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = strSSSpanString;
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // Looked up with the fixed balance-sheet code rather than sv.Tag, so this loader only
            // ever shows balance-sheet data, whichever sheet it is handed.
            TS_BB_BSY pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_资产负债表, strSsstq);
            if (pubModel != null)
            {
                if (pubModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // A header with no detail rows leaves every amount cell as the template has it,
                // because the loops below then find no matches.
                IList<TS_CW_XQY_Zcfzb> tlstTSSBDB = BLLInstance.CreateTS_CW_XQY_Zcfzb().GetModelList("BXH=" + pubModel.BXH);
                // Balance-sheet rows 6..36 each hold two items: a left line number in column 1 and
                // a right line number in column 5. Stored rows are matched by LC against those
                // numbers, not by position. Reordering template rows therefore stays consistent,
                // but duplicate line numbers would receive the same value.
                for (int j = 6; j <= 36; j++)
                {
                    // A row whose column-1 text converts to 0 can never match, because SaveSheet1
                    // never stores LC 0. Its amount cells keep their template text.
                    int StrVal1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[j, 1].Text);
                    int StrVal2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[j, 5].Text);

                    //获取左边的项目
                    for (int i = 0; i < tlstTSSBDB.Count; i++)
                    {
                        // Each sheet row scans the whole list, about 31 × list-length comparisons,
                        // and no break is taken. If a line number were stored twice, the last
                        // match's values would win.
                        if (tlstTSSBDB[i].LC == StrVal1)
                        {
                            // QMYE goes to column 2 and NCYE to column 3 on the left, the same
                            // columns SaveSheet1 reads for the left half.
                            sv.Cells[j, 2].Text = tlstTSSBDB[i].QMYE.ToString();
                            sv.Cells[j, 3].Text = tlstTSSBDB[i].NCYE.ToString();
                        }
                        //获取右边的项目
                        if (tlstTSSBDB[i].LC == StrVal2)
                        {
                            // Right half: QMYE goes to column 6 and NCYE to column 7, matching
                            // SaveSheet1's second pass over columns 5..7.
                            sv.Cells[j, 6].Text = tlstTSSBDB[i].QMYE.ToString();
                            sv.Cells[j, 7].Text = tlstTSSBDB[i].NCYE.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // Captures the balance-sheet cells into zcfzb after the values are filled in, so the
            // snapshot reflects the loaded data rather than the empty template.
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 37);
            FpSOperater.DisplayBBZT(fpSpread1, strSsstq);
        }

        private void LoadCW_XQY_XJLL(SheetView sv)
        {
            int nbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSsstq = null;
            string strSSSpanString = string.Empty;
            switch (nbz)
            {
                case 1:
                    strSsstq = TS_SB_Date.MonthString;
                    strSSSpanString = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    strSsstq = TS_SB_Date.SeasonString;
                    strSSSpanString = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    strSsstq = TS_SB_Date.YearString;
                    strSSSpanString = TS_SB_Date.YearSpanString;
                    break;
                default:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
            }
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = strSSSpanString;
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // Looked up by the periodic cash-flow code. The annual cash-flow statement has a
            // separate code and is handled by LoadCW_XQY_XJLLNB.
            TS_BB_BSY pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_现金流量表, strSsstq);
            if (pubModel != null)
            {
                if (pubModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_XQY_Xjllb> tlstTSSBDB = BLLInstance.CreateTS_CW_XQY_Xjllb().GetModelList("BXH=" + pubModel.BXH);
                // Rows 6..29 are the rows SaveSheet3 reads, and the line number comes from column
                // 1 on both sides. Stored values therefore return to the row that printed their
                // number.
                for (int j = 6; j <= 29; j++)
                {
                    int StrVal1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[j, 1].Text);
                    for (int i = 0; i < tlstTSSBDB.Count; i++)
                    {
                        if (tlstTSSBDB[i].LC == StrVal1)
                        {
                            // SNJE fills column 3 and BQJE column 2. The two writes are
                            // independent, so their order does not matter.
                            sv.Cells[j, 3].Text = tlstTSSBDB[i].SNJE.ToString();
                            sv.Cells[j, 2].Text = tlstTSSBDB[i].BQJE.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            FpSOperater.DisplayBBZT(fpSpread1, strSsstq);
        }

        private void LoadCW_XQY_Chpl(SheetView sv)
        {
            int nbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSsstq = null;
            string strSSSpanString = string.Empty;
            switch (nbz)
            {
                case 1:
                    strSsstq = TS_SB_Date.MonthString;
                    strSSSpanString = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    strSsstq = TS_SB_Date.SeasonString;
                    strSSSpanString = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    strSsstq = TS_SB_Date.YearString;
                    strSSSpanString = TS_SB_Date.YearSpanString;
                    break;
                default:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
            }
            // This schedule has its caption in row 1 column 0 and no company line, unlike the main
            // statements, which use rows 2 and 3.
            this.fpSpread1.ActiveSheet.Cells[1, 0].Text = strSSSpanString;
            TS_BB_BSY pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_短期投资的披露, strSsstq);
            if (pubModel != null)
            {
                if (pubModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Values are placed by list position from sheet row 3 without reading LC. They
                // land on the right rows only when GetModelList returns them in the LC order 1..11
                // that SaveCW_XQY_Chpl stored.
                IList<TS_CW_XQY_Chpl> tlstTSSBDB = BLLInstance.CreateTS_CW_XQY_Chpl().GetModelList("BXH=" + pubModel.BXH);
                for (int i = 0; i < tlstTSSBDB.Count - 1; i++)
                {
                    // Schedule rows begin at sheet row 3 and are filled by list position.
                    sv.Cells[i + 3, 1].Text = tlstTSSBDB[i].Qmzmye.ToString();
                    sv.Cells[i + 3, 2].Text = tlstTSSBDB[i].Qmsj.ToString();
                    sv.Cells[i + 3, 3].Text = tlstTSSBDB[i].QmCe.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            FpSOperater.DisplayBBZT(fpSpread1, strSsstq);
        }

        private void LoadCW_XQY_Dqtzpl(SheetView sv)
        {
            int nbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSsstq = null;
            string strSSSpanString = string.Empty;
            switch (nbz)
            {
                case 1:
                    strSsstq = TS_SB_Date.MonthString;
                    strSSSpanString = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    strSsstq = TS_SB_Date.SeasonString;
                    strSSSpanString = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    strSsstq = TS_SB_Date.YearString;
                    strSSSpanString = TS_SB_Date.YearSpanString;
                    break;
                default:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
            }
            this.fpSpread1.ActiveSheet.Cells[1, 0].Text = strSSSpanString;
            // Its own table code keeps this schedule's header and detail rows separate from the
            // disclosure schedule, even though both use columns 1..3 starting at row 3.
            TS_BB_BSY pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_短期投资明细表, strSsstq);
            if (pubModel != null)
            {
                if (pubModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_XQY_Dqtzpl> tlstTSSBDB = BLLInstance.CreateTS_CW_XQY_Dqtzpl().GetModelList("BXH=" + pubModel.BXH);
                for (int i = 0; i < tlstTSSBDB.Count - 1; i++)
                {
                    // Same three-column layout as the disclosure schedule. Qmzmye, Qmsj and QmCe
                    // go to columns 1, 2 and 3, the cells SaveCW_XQY_Dqtzpl reads from rows 3..7.
                    sv.Cells[i + 3, 1].Text = tlstTSSBDB[i].Qmzmye.ToString();
                    sv.Cells[i + 3, 2].Text = tlstTSSBDB[i].Qmsj.ToString();
                    sv.Cells[i + 3, 3].Text = tlstTSSBDB[i].QmCe.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            FpSOperater.DisplayBBZT(fpSpread1, strSsstq);
        }

        private void LoadCW_XQY_YJSF(SheetView sv)
        {
            int nbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSsstq = string.Empty;
            string strSSSpanString = string.Empty;
            switch (nbz)
            {
                case 1:
                    strSsstq = TS_SB_Date.MonthString;
                    strSSSpanString = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    strSsstq = TS_SB_Date.SeasonString;
                    strSSSpanString = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    strSsstq = TS_SB_Date.YearString;
                    strSSSpanString = TS_SB_Date.YearSpanString;
                    break;
                default:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
            }
            this.fpSpread1.ActiveSheet.Cells[1, 0].Text = strSSSpanString;
            TS_BB_BSY pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_应交税费明细表, strSsstq);
            if (pubModel != null)
            {
                if (pubModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Detail rows are fetched by this period's header BXH. Rows saved under another
                // period belong to another header and are never mixed in.
                IList<TS_CW_XQY_Yjsfmxb> tlstTSSBDB = BLLInstance.CreateTS_CW_XQY_Yjsfmxb().GetModelList("BXH=" + pubModel.BXH);
                for (int i = 0; i < tlstTSSBDB.Count - 1; i++)
                {
                    // This schedule has two amount columns only: QMZMYE goes to column 1 and
                    // NCZMYE to column 2, matching what SaveSheet_Yjsfmxb reads from rows 3..18.
                    sv.Cells[i + 3, 1].Text = tlstTSSBDB[i].QMZMYE.ToString();
                    sv.Cells[i + 3, 2].Text = tlstTSSBDB[i].NCZMYE.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            FpSOperater.DisplayBBZT(fpSpread1, strSsstq);
        }

        private void LoadCW_XQY_GDPL(SheetView sv)
        {
            int nbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSsstq = string.Empty;
            string strSSSpanString = string.Empty;
            switch (nbz)
            {
                case 1:
                    strSsstq = TS_SB_Date.MonthString;
                    strSSSpanString = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    strSsstq = TS_SB_Date.SeasonString;
                    strSSSpanString = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    strSsstq = TS_SB_Date.YearString;
                    strSSSpanString = TS_SB_Date.YearSpanString;
                    break;
                default:
                    strSsstq = TS_SB_Date.MonthString;
                    strSSSpanString = TS_SB_Date.MonthSpanString;
                    // Unlike the main statements, the default here also sets the span caption. The
                    // Substring call below therefore always has a caption to cut, whatever the
                    // period type.
                    break;
            }
            // Substring(7) drops the first seven characters of the span caption. The caption must
            // be at least seven characters long or this throws ArgumentOutOfRangeException.
            this.fpSpread1.ActiveSheet.Cells[1, 1].Text = strSSSpanString.Substring(7);
            // Row 2 column 1 gets the bare identifier, without the label the main statements print
            // in row 3.
            this.fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            TS_BB_BSY pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_固定资产明细表, strSsstq);
            if (pubModel != null)
            {
                if (pubModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_XQY_Gdzcplb> tlstTSSBDB = BLLInstance.CreateTS_CW_XQY_Gdzcplb().GetModelList("BXH=" + pubModel.BXH);
                for (int i = 0; i < tlstTSSBDB.Count - 1; i++)
                {
                    // Schedule rows begin at sheet row 4 and are written by list position, not by
                    // LC. This relies on GetModelList returning rows in the order they were saved.
                    sv.Cells[i + 4, 1].Text = tlstTSSBDB[i].YJ.ToString();
                    sv.Cells[i + 4, 2].Text = tlstTSSBDB[i].LJZJ.ToString();
                    sv.Cells[i + 4, 3].Text = tlstTSSBDB[i].QMJZ.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            FpSOperater.DisplayBBZT(fpSpread1, strSsstq);
        }

        private void LoadCW_XQY_LRFP(SheetView sv)
        {
            int nbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSsstq = string.Empty;
            string strSSSpanString = string.Empty;
            switch (nbz)
            {
                case 1:
                    strSsstq = TS_SB_Date.MonthString;
                    strSSSpanString = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    strSsstq = TS_SB_Date.SeasonString;
                    strSSSpanString = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    strSsstq = TS_SB_Date.YearString;
                    strSSSpanString = TS_SB_Date.YearSpanString;
                    break;
                default:
                    strSsstq = TS_SB_Date.MonthString;
                    strSSSpanString = TS_SB_Date.MonthSpanString;
                    break;
            }
            // Same caption handling as the fixed-asset schedule: the caption minus its first seven
            // characters goes in row 1 column 1, and the identifier goes in row 2 column 1.
            this.fpSpread1.ActiveSheet.Cells[1, 1].Text = strSSSpanString.Substring(7);
            this.fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            TS_BB_BSY pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_利润分配表, strSsstq);
            if (pubModel != null)
            {
                if (pubModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_XQY_Lrfpb> tlstTSSBDB = BLLInstance.CreateTS_CW_XQY_Lrfpb().GetModelList("BXH=" + pubModel.BXH);
                for (int i = 0; i < tlstTSSBDB.Count - 1; i++)
                {
                    // Amounts start in column 2 because column 1 holds the printed line number,
                    // which SaveSheet_Lrfpb reads back as LC. BNJE goes to column 2 and SNJE to
                    // column 3.
                    sv.Cells[i + 4, 2].Text = tlstTSSBDB[i].BNJE.ToString();
                    sv.Cells[i + 4, 3].Text = tlstTSSBDB[i].SNJE.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            FpSOperater.DisplayBBZT(fpSpread1, strSsstq);
        }

        private void LoadCW_XQY_YFZG(SheetView sv)
        {
            int nbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSsstq = string.Empty;
            string strSSSpanString = string.Empty;
            switch (nbz)
            {
                case 1:
                    strSsstq = TS_SB_Date.MonthString;
                    strSSSpanString = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    strSsstq = TS_SB_Date.SeasonString;
                    strSSSpanString = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    strSsstq = TS_SB_Date.YearString;
                    strSSSpanString = TS_SB_Date.YearSpanString;
                    break;
                default:
                    strSsstq = TS_SB_Date.MonthString;
                    strSSSpanString = TS_SB_Date.MonthSpanString;
                    break;
            }
            this.fpSpread1.ActiveSheet.Cells[1, 1].Text = strSSSpanString.Substring(7);
            this.fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            TS_BB_BSY pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_应付职工薪酬明细表, strSsstq);
            if (pubModel != null)
            {
                if (pubModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_XQY_Yfzgxcmxb> tlstTSSBDB = BLLInstance.CreateTS_CW_XQY_Yfzgxcmxb().GetModelList("BXH=" + pubModel.BXH);
                for (int i = 0; i < tlstTSSBDB.Count - 1; i++)
                {
                    // The first list item goes to row 4, the row SaveSheet_Yfzgxcmx reads for LC 1
                    // (i + 3 with i = 1). QMYE fills column 1 and NCYE column 2.
                    sv.Cells[i + 4, 1].Text = tlstTSSBDB[i].QMYE.ToString();
                    sv.Cells[i + 4, 2].Text = tlstTSSBDB[i].NCYE.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            FpSOperater.DisplayBBZT(fpSpread1, strSsstq);
        }

        private void LoadCW_XQY_LRBNB(SheetView sv)
        {
            int nbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSsstq = null;
            string strSSSpanString = string.Empty;
            switch (nbz)
            {
                case 1:
                    strSsstq = TS_SB_Date.MonthString;
                    strSSSpanString = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    strSsstq = TS_SB_Date.SeasonString;
                    strSSSpanString = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    strSsstq = TS_SB_Date.YearString;
                    strSSSpanString = TS_SB_Date.YearSpanString;
                    break;
                default:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
            }
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = strSSSpanString;
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // The annual income statement is keyed by its own table code, so its header and detail
            // rows stay apart from the periodic income statement's, even under the same period
            // string.
            TS_BB_BSY pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_年_利润表, strSsstq);
            if (pubModel != null)
            {
                if (pubModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_XQY_Lrbnb> tlstTSSBDB = BLLInstance.CreateTS_CW_XQY_Lrbnb().GetModelList("BXH=" + pubModel.BXH);
                // Same placement as the periodic loader: LC + 4 gives the row, so LC 32 lands on
                // row 36, and cells showing "--" are left unchanged.
                for (int i = 0; i < tlstTSSBDB.Count; i++)
                {
                    if (!sv.Cells[tlstTSSBDB[i].LC + 4, 2].Text.Contains("--"))
                    {
                        sv.Cells[tlstTSSBDB[i].LC + 4, 2].Text = tlstTSSBDB[i].BQJE.ToString();
                    }
                    if (!sv.Cells[tlstTSSBDB[i].LC + 4, 3].Text.Contains("--"))
                    {
                        sv.Cells[tlstTSSBDB[i].LC + 4, 3].Text = tlstTSSBDB[i].SNJE.ToString();
                    }
                }
            }
            else
            {
                // No saved annual income statement exists for this period. The code first tries to
                // pull figures from a downloaded filing package, and otherwise copies the previous
                // period from the database.
                string strzh = PublicInfo.Sys_Comp.NSRSBH;
                // Every extraction path below is built from the application's startup folder, so
                // the temporary archive and extracted files sit under the program's own directory.
                string file_name_program = System.Windows.Forms.Application.StartupPath;
                //申报文件下载
                bool a = frmTS_SB_Extract.Create_Temp(file_name_program);
                string tab_name = "";
                if (a)
                {
                    // Only the first archive name is used. A null or empty name list falls back to
                    // the prior-period copy from the database.
                    var names = frmTS_SB_Extract.getzipname(file_name_program);
                    if (names != null && names.Count > 0)
                    {
                        tab_name = names[0];
                        // An empty first name or a failed EX_ZIP skips both the import and the
                        // database fallback, so the sheet keeps its template contents.
                        if (tab_name != "")
                        {
                            bool x = frmTS_SB_Extract.EX_ZIP(file_name_program, tab_name);
                            if (x)
                            {
                                string bbm_num = "";
                                // CW_PD returns the matching report file for the period window set
                                // in init_var. An empty string means no match, which falls back to
                                // the database copy.
                                bbm_num = frmTS_SB_Extract.CW_PD(file_name_program, sq_start, sq_stop, "CWBBXQY");
                                if (bbm_num != "")
                                {

                                    // get_sq supplies the folder suffix used below to rebuild the
                                    // extracted report's full path for deletion.
                                    string file_name = frmTS_SB_Extract.get_sq();


                                    // nb (yearly reporting) selects which layout key the reader
                                    // uses, "lrb" or "lrb_yb". Both read rows 0..37 of the active
                                    // sheet.
                                    if (nb == true)
                                    {
                                        //读取申报表文件，并读取数据
                                        bool bl = false;
                                        // The deletion below runs whether or not CW_ADD_DATA
                                        // reports success, so each load that reaches this point
                                        // works from a fresh extraction.
                                        bl = frmTS_SB_Extract.CW_ADD_DATA(this.fpSpread1.ActiveSheet, file_name_program, bbm_num, 1, 0, 37, 2, 0, 1, "lrb");

                                        //判断申报表文件的文件是否存在，存在即删除
                                        string fileName = file_name_program + "\\TaxService\\Temp_CWSQ\\CW_" + file_name + "\\" + bbm_num;
                                        // The extracted report file is removed after reading, so
                                        // the next load starts from a fresh extraction.
                                        bool y = frmTS_SB_Extract.Del_file(fileName);
                                    }
                                    else
                                    {
                                        //读取申报表文件，并读取数据
                                        bool bl = false;
                                        // Differs from the yearly branch only in the layout key
                                        // lrb_yb. The row limit and the other arguments are
                                        // identical.
                                        bl = frmTS_SB_Extract.CW_ADD_DATA(this.fpSpread1.ActiveSheet, file_name_program, bbm_num, 1, 0, 37, 2, 0, 1, "lrb_yb");

                                        //判断申报表文件的文件是否存在，存在即删除
                                        string fileName = file_name_program + "\\TaxService\\Temp_CWSQ\\CW_" + file_name + "\\" + bbm_num;
                                        bool y = frmTS_SB_Extract.Del_file(fileName);
                                    }
                                }
                                else
                                {
                                    // No matching report was found in the package, so LoadSQSJDB
                                    // is tried instead. It works on whichever sheet is currently
                                    // active.
                                    LoadSQSJDB();
                                }
                            }


                        }
                    }
                    else { LoadSQSJDB(); }
                }

                // Formula checking is forced on for a never-saved statement, whichever import path
                // ran above.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, strSsstq);
        }

        private void LoadCW_XQY_XJLLNB(SheetView sv)
        {
            int nbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSsstq = null;
            string strSSSpanString = string.Empty;
            switch (nbz)
            {
                case 1:
                    strSsstq = TS_SB_Date.MonthString;
                    strSSSpanString = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    strSsstq = TS_SB_Date.SeasonString;
                    strSSSpanString = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    strSsstq = TS_SB_Date.YearString;
                    strSSSpanString = TS_SB_Date.YearSpanString;
                    break;
                default:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
            }
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = strSSSpanString;
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // Keyed by the annual cash-flow code, separate from the periodic cash-flow statement's
            // header for the same period.
            TS_BB_BSY pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_年_现金流量表, strSsstq);
            if (pubModel != null)
            {
                if (pubModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_XQY_Xjllbnb> tlstTSSBDB = BLLInstance.CreateTS_CW_XQY_Xjllbnb().GetModelList("BXH=" + pubModel.BXH);
                // Rows 6..29 and columns 1..3 mirror SaveSheet_Xjllbnb, so a saved annual
                // cash-flow statement reloads into the rows that printed its line numbers.
                for (int j = 6; j <= 29; j++)
                {
                    int StrVal1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[j, 1].Text);
                    for (int i = 0; i < tlstTSSBDB.Count; i++)
                    {
                        if (tlstTSSBDB[i].LC == StrVal1)
                        {
                            sv.Cells[j, 2].Text = tlstTSSBDB[i].BQJE.ToString();
                            sv.Cells[j, 3].Text = tlstTSSBDB[i].SNJE.ToString();
                        }
                    }
                }
            }
            else
            {
                string strzh = PublicInfo.Sys_Comp.NSRSBH;
                string file_name_program = System.Windows.Forms.Application.StartupPath;
                //申报文件下载
                bool a = frmTS_SB_Extract.Create_Temp(file_name_program);
                string tab_name = "";
                if (a)
                {
                    var names = frmTS_SB_Extract.getzipname(file_name_program);
                    if (names != null && names.Count > 0)
                    {
                        tab_name = names[0];
                        if (tab_name != "")
                        {
                            bool x = frmTS_SB_Extract.EX_ZIP(file_name_program, tab_name);
                            if (x)
                            {
                                string bbm_num = "";
                                // Uses the same key and window as the annual income loader, so
                                // both annual sheets look for the same matching report in the
                                // package.
                                bbm_num = frmTS_SB_Extract.CW_PD(file_name_program, sq_start, sq_stop, "CWBBXQY");
                                if (bbm_num != "")
                                {

                                    string file_name = frmTS_SB_Extract.get_sq();

                                    if (nb == true)
                                    {
                                        //读取申报表文件，并读取数据
                                        bool bl = false;
                                        // The cash-flow variant reads rows up to 30 instead of 37,
                                        // matching its shorter sheet.
                                        bl = frmTS_SB_Extract.CW_ADD_DATA(this.fpSpread1.ActiveSheet, file_name_program, bbm_num, 1, 0, 30, 2, 0, 1, "xjllb");

                                        //判断申报表文件的文件是否存在，存在即删除
                                        string fileName = file_name_program + "\\TaxService\\Temp_CWSQ\\CW_" + file_name + "\\" + bbm_num;
                                        // Only the extracted report file is removed. The archive
                                        // and the temporary folder are left in place.
                                        bool y = frmTS_SB_Extract.Del_file(fileName);
                                    }
                                    else
                                    {
                                        //读取申报表文件，并读取数据
                                        bool bl = false;
                                        // The non-yearly branch uses the xjllb_yb key with the
                                        // same row limit of 30 as the yearly one.
                                        bl = frmTS_SB_Extract.CW_ADD_DATA(this.fpSpread1.ActiveSheet, file_name_program, bbm_num, 1, 0, 30, 2, 0, 1, "xjllb_yb");

                                        //判断申报表文件的文件是否存在，存在即删除
                                        string fileName = file_name_program + "\\TaxService\\Temp_CWSQ\\CW_" + file_name + "\\" + bbm_num;
                                        bool y = frmTS_SB_Extract.Del_file(fileName);
                                    }
                                }
                                else
                                {
                                    LoadSQSJDB();
                                }
                            }


                        }
                    }
                    else { LoadSQSJDB(); }
                }

                // Runs after whichever source filled the sheet, so a never-saved annual cash-flow
                // statement always opens with formula checking on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, strSsstq);
        }

        /// <summary>
        /// Validates one sheet before it is saved. Returns false after showing a message, or after
        /// the user cancels a soft warning. Sheets whose Tag matches none of the statements below
        /// always pass.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // Commits any cell still in edit mode so the values being checked include the user's
            // last keystroke.
            fpSpread1.StopCellEditing();
            // Every rule below runs only while formula checking is on. With tsbFormula unchecked
            // this method always returns true, so nothing is validated.
            if (tsbFormula.Checked)
            {
                // The periodic and annual income statements share these rules because both keep
                // line LC at sheet row LC + 4, as their savers show.
                if (((int)sv.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_利润表
                    || ((int)sv.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_年_利润表)
                {

                    // Income-statement check on the current-period column (2). Sheet row 7 must be
                    // at least the sum of sheet rows 8 through 14. The message numbers these as
                    // form rows 3 to 10 because sheet row = form row + 4. Example: row 7 = 1000
                    // and rows 8..14 summing to 1200 blocks the save.
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[7, 2].Text) < (TS_DataConvert.GetDecimalFromCellText(sv.Cells[8, 2].Text)) + (TS_DataConvert.GetDecimalFromCellText(sv.Cells[9, 2].Text)) + (TS_DataConvert.GetDecimalFromCellText(sv.Cells[10, 2].Text)) + (TS_DataConvert.GetDecimalFromCellText(sv.Cells[11, 2].Text)) + (TS_DataConvert.GetDecimalFromCellText(sv.Cells[12, 2].Text)) + (TS_DataConvert.GetDecimalFromCellText(sv.Cells[13, 2].Text)) + (TS_DataConvert.GetDecimalFromCellText(sv.Cells[14, 2].Text)))
                    {
                        // Each hard rule shows one message and returns at once. Only the first
                        // broken rule is reported, even when several fail.
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n3行应大于等于4行+5行+6行+7行+8行+9行+10行");
                        return false;
                    }

                    // Same rule as above, applied to the prior-year column (3). Both columns must
                    // pass before any save goes ahead.
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[7, 3].Text) < (TS_DataConvert.GetDecimalFromCellText(sv.Cells[8, 3].Text)) + (TS_DataConvert.GetDecimalFromCellText(sv.Cells[9, 3].Text)) + (TS_DataConvert.GetDecimalFromCellText(sv.Cells[10, 3].Text)) + (TS_DataConvert.GetDecimalFromCellText(sv.Cells[11, 3].Text)) + (TS_DataConvert.GetDecimalFromCellText(sv.Cells[12, 3].Text)) + (TS_DataConvert.GetDecimalFromCellText(sv.Cells[13, 3].Text)) + (TS_DataConvert.GetDecimalFromCellText(sv.Cells[14, 3].Text)))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n3行应大于等于4行+5行+6行+7行+8行+9行+10行");
                        return false;
                    }

                    // Sheet row 15 must be at least rows 16 + 17 (form rows 11, 12 and 13). Like
                    // the rules above, this is a hard stop: the method returns false with no way
                    // to override.
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[15, 2].Text) < TS_DataConvert.GetDecimalFromCellText(sv.Cells[16, 2].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[17, 2].Text))
                    {
                        // Reached, for example, when row 15 holds 300 and rows 16 and 17 hold 200
                        // and 150: 300 < 350 blocks the save, while 350 or more passes.
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n11行应大于等于12行+13行");
                        return false;
                    }

                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[15, 3].Text) < TS_DataConvert.GetDecimalFromCellText(sv.Cells[16, 3].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[17, 3].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n11行应大于等于12行+13行");
                        return false;
                    }

                    // Sheet row 26 must be at least sheet row 27 (form rows 22 and 23).
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[26, 2].Text) < TS_DataConvert.GetDecimalFromCellText(sv.Cells[27, 2].Text))
                    {
                        // Reached, for example, with 500 in row 26 against 600 in row 27. Equal
                        // values pass, because the test is strictly less-than.
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n22行应大于等于23行");
                        return false;
                    }

                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[26, 3].Text) < TS_DataConvert.GetDecimalFromCellText(sv.Cells[27, 3].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n22行应大于等于23行");
                        return false;
                    }

                    // Unlike the earlier rules, this one only asks. Choosing OK lets the save
                    // continue even though sheet row 28 is less than the sum of rows 29..33. Only
                    // Cancel returns false.
                    if ((TS_DataConvert.GetDecimalFromCellText(sv.Cells[28, 2].Text) < TS_DataConvert.GetDecimalFromCellText(sv.Cells[29, 2].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[30, 2].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[31, 2].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[32, 2].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[33, 2].Text)))
                    {
                        // Only Cancel stops the save. Any other dialog result counts as approval
                        // and moves on to the prior-year column, which can raise the same question
                        // a second time.
                        if (MessageEx.ShowAskMsg(sv.SheetName + "：\r\n24行应大于等于25行+26行+27行+28行+29行,是否继续保存？") == DialogResult.Cancel)
                        {
                            return false;
                        }
                    }

                    if ((TS_DataConvert.GetDecimalFromCellText(sv.Cells[28, 3].Text) < TS_DataConvert.GetDecimalFromCellText(sv.Cells[29, 3].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[30, 3].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[31, 3].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[32, 3].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[33, 3].Text)))
                    {
                        if (MessageEx.ShowAskMsg(sv.SheetName + "：\r\n24行应大于等于25行+26行+27行+28行+29行,是否继续保存？") == DialogResult.Cancel)
                        {
                            return false;
                        }
                    }

                }
                // The balance sheet is tested only on its totals row, so intermediate subtotals
                // are never compared here.
                if (((int)sv.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_资产负债表)
                {
                    // Balance-sheet rule. Sheet row 36 holds the two grand totals. The left side
                    // (columns 2 and 3) must equal the right side (columns 6 and 7) in both the
                    // closing and opening column. Any difference, even 0.01, blocks the save.
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[36, 2].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[36, 6].Text)
                        || TS_DataConvert.GetDecimalFromCellText(sv.Cells[36, 3].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[36, 7].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n30行不等于53行，不能保存");
                        return false;
                    }
                }
            }

            // Reached when checking is off, when every rule passed or every warning was accepted,
            // and for schedules that have no rules.
            return true;
        }
        #endregion

        #region 保存数据
        /// <summary>
        /// Saves every sheet in three passes. Pass one visits each tab so its data gets loaded.
        /// Pass two validates the loaded sheets and stops at the first failure. Pass three writes
        /// each sheet and clears its dirty flag.
        /// </summary>
        private void Save_SB_All()
        {
            frmProgress dlgProgressBar = new frmProgress();
            try
            {
                dlgProgressBar = new frmProgress();
                dlgProgressBar.ProValue = 0;
                dlgProgressBar.Text = "正在保存报表...";
                // Pass one visits every tab in order, so each sheet's layout and saved data are in
                // place before anything is validated or written.
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    // Progress as a whole-number percent. With 11 sheets, sheet 5 shows 45.
                    dlgProgressBar.ProValue = (int)((i * 100) / this.fpSpread1.Sheets.Count);
                    // Reads the label from pubXMLFileLst by sheet index, which assumes the list
                    // and the sheet tabs share the same order.
                    dlgProgressBar.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    // Looked up by the sheet's own Tag, so info is null for a tab with no
                    // catalogue entry. The rollback in the catch checks for that.
                    TS_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(x => x.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    // Records the state before this visit, so a failure clears only the loaded
                    // flag this visit set, not one left by an earlier successful load.
                    bool bWasLoaded = info != null && info.IsLoadData;
                    try
                    {
                        // Setting the click flag first makes ActiveSheetChanged do its full load
                        // instead of returning early. Calling it directly covers the case where
                        // the active sheet does not actually change.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        if (info != null && !bWasLoaded) { info.IsLoadData = false; }
                        // Rethrowing ends pass one at the first failing sheet. The outer catch
                        // reports the error, and nothing has been validated or written yet.
                        throw;
                    }
                }

                // Pass two begins here. Check_Data may show message boxes, so the progress dialog
                // is closed first.
                dlgProgressBar.Close();
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    // temp is used without a null check, so every tab's Tag must have a catalogue
                    // entry by this point.
                    TS_XMLFileInfoEx temp = pubXMLFileLst.FirstOrDefault(r => r.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    // Sheets that were never loaded are skipped by validation. Unloaded sheets
                    // would only hold template values.
                    if (!temp.IsLoadData)
                    {
                        continue;
                    }
                    // Validation stops at the first sheet that fails, so sheets after it are not
                    // checked in this run.
                    if (!Check_Data(this.fpSpread1.Sheets[i]))
                    {
                        // Leaves the failing sheet active so the user lands on the statement that
                        // needs correcting. Nothing has been written at this point.
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
                        // Returning here also skips the operation log written after the try block,
                        // because the method has no finally.
                        return;
                    }
                }
                // Pass three gets a fresh progress dialog that is shown while writing. The
                // pass-one instance was closed before validation.
                dlgProgressBar = new frmProgress();
                dlgProgressBar.ProValue = 0;
                dlgProgressBar.Text = "正在保存报表...";
                dlgProgressBar.Show();

                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    // Example: with 11 tabs, writing tab index 10 shows (10 × 100) / 11 = 90. The
                    // dialog never shows 100, because it is closed after the loop.
                    dlgProgressBar.ProValue = (int)((i * 100) / this.fpSpread1.Sheets.Count);
                    dlgProgressBar.Text = string.Format("正在保存“{0}”...", this.fpSpread1.Sheets[i].SheetName);
                    // All sheets are written here, loaded or not. There is no per-sheet rollback:
                    // a failure part way through leaves the earlier sheets saved.
                    if (((int)this.fpSpread1.Sheets[i].Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_资产负债表)
                    {
                        // Each tab's Tag selects its saver, and each saver finds its header by its
                        // own fixed code. Two tabs with the same code would write the same header
                        // twice.
                        SaveSheet1(this.fpSpread1.Sheets[i]);
                    }
                    if (((int)this.fpSpread1.Sheets[i].Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_利润表)
                    {
                        SaveSheet2(this.fpSpread1.Sheets[i]);
                    }
                    if (((int)this.fpSpread1.Sheets[i].Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_现金流量表)
                    {
                        SaveSheet3(this.fpSpread1.Sheets[i]);
                    }
                    if (((int)this.fpSpread1.Sheets[i].Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_短期投资的披露)
                    {
                        SaveCW_XQY_Chpl(this.fpSpread1.Sheets[i]);
                    }
                    if (((int)this.fpSpread1.Sheets[i].Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_短期投资明细表)
                    {
                        SaveCW_XQY_Dqtzpl(this.fpSpread1.Sheets[i]);
                    }
                    if (((int)this.fpSpread1.Sheets[i].Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_应交税费明细表)
                    {
                        SaveSheet_Yjsfmxb(this.fpSpread1.Sheets[i]);//916
                    }
                    if (((int)this.fpSpread1.Sheets[i].Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_固定资产明细表)
                    {
                        SaveSheet_Gdzcpl(this.fpSpread1.Sheets[i]);//917
                    }
                    if (((int)this.fpSpread1.Sheets[i].Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_利润分配表)
                    {

                        SaveSheet_Lrfpb(this.fpSpread1.Sheets[i]);//918
                    }
                    if (((int)this.fpSpread1.Sheets[i].Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_应付职工薪酬明细表)
                    {

                        SaveSheet_Yfzgxcmx(this.fpSpread1.Sheets[i]);
                    }
                    if (((int)this.fpSpread1.Sheets[i].Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_年_利润表)
                    {
                        SaveSheet_Lrbnb(this.fpSpread1.Sheets[i]);//978
                    }
                    if (((int)this.fpSpread1.Sheets[i].Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_年_现金流量表)
                    {
                        SaveSheet_Xjllbnb(this.fpSpread1.Sheets[i]);//979
                    }

                    // 存储每页独立标志量
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)this.fpSpread1.Sheets[i].Tag, false);
                }
                // The progress dialog is closed and Activate brings this form to the front before
                // the success message appears.
                dlgProgressBar.Close();
                Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                // Any exception from the three passes lands here. Tabs written before the failure
                // stay written and keep their unsaved flags cleared.
                dlgProgressBar.Close();
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // The operation log is written on both success and failure.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-全部保存数据");
        }

        #region 各表报保存方法
        private void SaveSheet1(SheetView sheet)
        {
            // i_bdh is the sheet's own code and is used only to read its stored formula flag. The
            // header itself is found and created under the fixed balance-sheet code.
            int i_bdh = (int)sheet.Tag;
            int nbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSsstq = null;
            switch (nbz)
            {
                case 1:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSsstq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSsstq = TS_SB_Date.YearString;
                    break;
                default:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
            }
            // The header lookup uses G3_djxh, the same key LoadCW_XQY_ZCFZ uses, so what is saved
            // here is what that loader finds for the period.
            TS_BB_BSY pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_资产负债表, strSsstq);
            // The header row is created on first save and then read back, because the generated
            // BXH key that detail rows need is taken from the re-read record.
            if (pubModel == null)
            {
                // A new header stores NSRSBH and DJXH, the table code and period, empty QSSJ and
                // JZSJ, and the current local time in LRSJ. This code sets LRSJ only when it
                // creates the header.
                TS_BB_BSY model1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_BBLB.财务报表_小企_资产负债表,
                    SSSQ = strSsstq,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(model1);
                pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_资产负债表, strSsstq);
            }
            // If the re-read still finds nothing, no detail rows are written, but the operation
            // log and status refresh below still run.
            if (pubModel != null)
            {
                // The formula-check flag is rewritten on every save, including for a header that
                // already existed.
                pubModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_bdh);
                BLLInstance.CreateTS_BB_BSY().Update(pubModel);
                List<TS_CW_XQY_Zcfzb> tlstTSZCFZB = new List<TS_CW_XQY_Zcfzb>();
                // Left half, for example: a row showing 1 in column 1, 5000 in column 2 and 4000
                // in column 3 becomes LC 1 with QMYE 5000 and NCYE 4000.
                for (int i = 6; i <= 36; i++)
                {

                    TS_CW_XQY_Zcfzb tzcfzb = new TS_CW_XQY_Zcfzb();
                    //左侧
                    tzcfzb = new TS_CW_XQY_Zcfzb()
                    {
                        BXH = pubModel.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    // Rows with no line number (LC 0), such as headings and blank rows, are not
                    // stored.
                    if (tzcfzb.LC == 0)
                    {
                        continue;
                    }

                    fpSpread1.StopCellEditing();
                    tlstTSZCFZB.Add(tzcfzb);
                }

                // The right half of the balance sheet is a second pass over the same rows 6..36
                // using columns 5..7. Both halves go into one list under the same header.
                for (int i = 6; i <= 36; i++)
                {

                    // Right half: the same rows give a second record from columns 5, 6 and 7. For
                    // example, a row showing 31 in column 5 stores LC 31 with that row's column 6
                    // and 7 amounts.
                    TS_CW_XQY_Zcfzb tzcfzb = new TS_CW_XQY_Zcfzb();
                    //右侧
                    tzcfzb = new TS_CW_XQY_Zcfzb()
                    {
                        BXH = pubModel.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text)
                    };
                    if (tzcfzb.LC == 0)
                    {
                        continue;
                    }

                    fpSpread1.StopCellEditing();
                    tlstTSZCFZB.Add(tzcfzb);
                }

                // Replaces every detail row for this BXH in one call. Any previously saved line
                // missing from the list is removed.
                BLLInstance.CreateTS_CW_XQY_Zcfzb().DeleteAddTran(pubModel.BXH, tlstTSZCFZB);
            }
            // Logged on every call, including when no header could be obtained and nothing was
            // written.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-资产负债表-保存数据");
            // Refreshes the declaration-status display for the same period string the header was
            // stored under.
            FpSOperater.DisplayBBZT(fpSpread1, strSsstq);
        }

        private void SaveSheet2(SheetView sheet)
        {
            int i_bdh = (int)sheet.Tag;
            int nbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSsstq = null;
            switch (nbz)
            {
                case 1:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSsstq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSsstq = TS_SB_Date.YearString;
                    break;
                default:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
            }

            // Uses the fixed periodic income-statement code, so this saver writes that statement's
            // header whatever sheet it is passed.
            TS_BB_BSY pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_利润表, strSsstq);
            if (pubModel == null)
            {
                TS_BB_BSY model1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_BBLB.财务报表_小企_利润表,
                    SSSQ = strSsstq,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(model1);
                pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_利润表, strSsstq);
            }
            if (pubModel != null)
            {
                // SFGSJY takes the per-sheet formula flag kept in pubXMLFileLst for i_bdh,
                // replacing whatever the header held before.
                pubModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_bdh);
                BLLInstance.CreateTS_BB_BSY().Update(pubModel);
                List<TS_CW_XQY_Lrb> tlstTSQYSDS = new List<TS_CW_XQY_Lrb>();
                // Income-statement lines are stored by fixed number 1..32 from sheet rows 5..36,
                // including placeholder rows. Load reads back with the same +4 offset.
                for (int i = 1; i <= 32; i++)
                {

                    // All 32 lines are stored every time and numbered by position rather than by a
                    // printed number, so unlike the balance sheet this list never skips a row.
                    TS_CW_XQY_Lrb lst = new TS_CW_XQY_Lrb()
                    {
                        BXH = pubModel.BXH,
                        LC = i,
                        BQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 2].Text),
                        SNJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 3].Text)
                    };
                    fpSpread1.StopCellEditing();
                    tlstTSQYSDS.Add(lst);
                }
                // The previous rows for this BXH are replaced by these 32 in one call.
                BLLInstance.CreateTS_CW_XQY_Lrb().DeleteAddTran(pubModel.BXH, tlstTSQYSDS);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-利润表-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, strSsstq);
        }

        private void SaveSheet3(SheetView sheet)
        {
            int i_bdh = (int)sheet.Tag;
            int nbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSsstq = null;
            switch (nbz)
            {
                case 1:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSsstq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSsstq = TS_SB_Date.YearString;
                    break;
                default:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
            }

            // Periodic cash-flow code. The annual cash-flow statement goes through
            // SaveSheet_Xjllbnb under its own code.
            TS_BB_BSY pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_现金流量表, strSsstq);
            if (pubModel == null)
            {
                TS_BB_BSY model1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_BBLB.财务报表_小企_现金流量表,
                    SSSQ = strSsstq,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(model1);
                pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_现金流量表, strSsstq);
            }
            if (pubModel != null)
            {
                pubModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_bdh);
                BLLInstance.CreateTS_BB_BSY().Update(pubModel);
                List<TS_CW_XQY_Xjllb> tlstTSQYSDS = new List<TS_CW_XQY_Xjllb>();
                // Cash-flow lines take their number from column 1. Rows without one are skipped,
                // matching the LC lookup used by LoadCW_XQY_XJLL.
                for (int i = 6; i <= 29; i++)
                {

                    TS_CW_XQY_Xjllb lst = new TS_CW_XQY_Xjllb();

                    // Example: a row showing 4 in column 1, 250 in column 2 and 180 in column 3
                    // stores LC 4 with BQJE 250 and SNJE 180.
                    lst = new TS_CW_XQY_Xjllb()
                    {
                        BXH = pubModel.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        SNJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                        BQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text)
                    };
                    if (lst.LC == 0)
                    {
                        continue;
                    }

                    fpSpread1.StopCellEditing();
                    tlstTSQYSDS.Add(lst);

                }
                // Only numbered rows are in the list, so a row whose printed number is removed
                // also loses its stored line on this save.
                BLLInstance.CreateTS_CW_XQY_Xjllb().DeleteAddTran(pubModel.BXH, tlstTSQYSDS);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-现金流量表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSsstq);
        }

        private void SaveCW_XQY_Chpl(SheetView sheet)
        {
            int i_bdh = (int)sheet.Tag;
            int nbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSsstq = null;
            switch (nbz)
            {
                case 1:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSsstq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSsstq = TS_SB_Date.YearString;
                    break;
                default:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_短期投资的披露, strSsstq);
            if (pubModel == null)
            {
                TS_BB_BSY model1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_BBLB.财务报表_小企_短期投资的披露,
                    SSSQ = strSsstq,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(model1);
                pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_短期投资的披露, strSsstq);
            }
            if (pubModel != null)
            {
                pubModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_bdh);
                BLLInstance.CreateTS_BB_BSY().Update(pubModel);
                List<TS_CW_XQY_Chpl> tlstTSSBDB = new List<TS_CW_XQY_Chpl>();
                // Sheet rows 3..13 become lines 1..11, since LC = row - 2.
                for (int i = 3; i <= 13; i++)
                {

                    // All eleven rows are stored, filled or not. LC comes from the row index, so
                    // the sheet's printed text never affects numbering.
                    TS_CW_XQY_Chpl lst = new TS_CW_XQY_Chpl()
                    {
                        BXH = pubModel.BXH,
                        LC = i - 2,
                        Qmzmye = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 1].Text),
                        Qmsj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        QmCe = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    fpSpread1.StopCellEditing();
                    tlstTSSBDB.Add(lst);
                }
                // Replaces the previous eleven lines for this header in one call.
                BLLInstance.CreateTS_CW_XQY_Chpl().DeleteAddTran(pubModel.BXH, tlstTSSBDB);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-短期投资的披露-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSsstq);
        }

        private void SaveCW_XQY_Dqtzpl(SheetView sheet)
        {
            int i_bdh = (int)sheet.Tag;
            int nbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSsstq = null;
            switch (nbz)
            {
                case 1:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSsstq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSsstq = TS_SB_Date.YearString;
                    break;
                default:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
            }

            TS_BB_BSY pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_短期投资明细表, strSsstq);
            if (pubModel == null)
            {
                TS_BB_BSY model1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_BBLB.财务报表_小企_短期投资明细表,
                    SSSQ = strSsstq,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(model1);
                pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_短期投资明细表, strSsstq);
            }

            if (pubModel != null)
            {
                pubModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_bdh);
                BLLInstance.CreateTS_BB_BSY().Update(pubModel);
                List<TS_CW_XQY_Dqtzpl> tlstTSSBDB = new List<TS_CW_XQY_Dqtzpl>();
                // Sheet rows 3..7 become lines 1..5.
                for (int i = 3; i <= 7; i++)
                {

                    // Five records from rows 3..7, LC 1..5, each with the three amount columns
                    // 1..3 the disclosure schedule also uses.
                    TS_CW_XQY_Dqtzpl lst = new TS_CW_XQY_Dqtzpl()
                    {
                        BXH = pubModel.BXH,
                        LC = i - 2,
                        Qmzmye = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 1].Text),
                        Qmsj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        QmCe = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    fpSpread1.StopCellEditing();
                    tlstTSSBDB.Add(lst);
                }
                BLLInstance.CreateTS_CW_XQY_Dqtzpl().DeleteAddTran(pubModel.BXH, tlstTSSBDB);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-短期投资的披露-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSsstq);
        }

        private void SaveSheet_Yjsfmxb(SheetView sheet)
        {
            int i_bdh = (int)sheet.Tag;
            int nbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSsstq = string.Empty;
            switch (nbz)
            {
                case 1:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSsstq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSsstq = TS_SB_Date.YearString;
                    break;
                default:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
            }

            TS_BB_BSY pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_应交税费明细表, strSsstq);
            if (pubModel == null)
            {
                TS_BB_BSY model1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_BBLB.财务报表_小企_应交税费明细表,
                    SSSQ = strSsstq,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(model1);
                pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_应交税费明细表, strSsstq);
            }
            if (pubModel != null)
            {
                pubModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_bdh);
                BLLInstance.CreateTS_BB_BSY().Update(pubModel);
                List<TS_CW_XQY_Yjsfmxb> tlstTSSBDB = new List<TS_CW_XQY_Yjsfmxb>();
                // Sheet rows 3..18 become lines 1..16.
                for (int i = 3; i <= 18; i++)
                {

                    // Example: sheet row 5 becomes LC 3, with QMZMYE from column 1 and NCZMYE from
                    // column 2. All sixteen rows are stored.
                    TS_CW_XQY_Yjsfmxb lst = new TS_CW_XQY_Yjsfmxb()
                    {
                        BXH = pubModel.BXH,
                        LC = i - 2,
                        QMZMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 1].Text),
                        NCZMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text)
                    };
                    fpSpread1.StopCellEditing();
                    tlstTSSBDB.Add(lst);
                }
                BLLInstance.CreateTS_CW_XQY_Yjsfmxb().DeleteAddTran(pubModel.BXH, tlstTSSBDB);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-应交税费明细表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSsstq);
        }

        private void SaveSheet_Gdzcpl(SheetView sheet)
        {
            int i_bdh = (int)sheet.Tag;
            int nbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSsstq = string.Empty;

            switch (nbz)
            {
                case 1:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSsstq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSsstq = TS_SB_Date.YearString;
                    break;
                default:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
            }

            TS_BB_BSY pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_固定资产明细表, strSsstq);
            if (pubModel == null)
            {
                TS_BB_BSY model1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_BBLB.财务报表_小企_固定资产明细表,
                    SSSQ = strSsstq,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(model1);
                pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_固定资产明细表, strSsstq);
            }
            if (pubModel != null)
            {
                pubModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_bdh);
                BLLInstance.CreateTS_BB_BSY().Update(pubModel);
                List<TS_CW_XQY_Gdzcplb> tlstTSDYSB = new List<TS_CW_XQY_Gdzcplb>();
                // Lines 1..8 are read from sheet rows 4..11.
                for (int i = 1; i <= 8; i++)
                {

                    // LC 1 reads row 4 and LC 8 reads row 11. LoadCW_XQY_GDPL later writes the
                    // list back from row 4 by position, so rows stay aligned when the list returns
                    // in LC order.
                    TS_CW_XQY_Gdzcplb lst = new TS_CW_XQY_Gdzcplb()
                    {
                        BXH = pubModel.BXH,
                        LC = i,
                        YJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 1].Text),
                        LJZJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 2].Text),
                        QMJZ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 3].Text)
                    };
                    fpSpread1.StopCellEditing();
                    tlstTSDYSB.Add(lst);
                }
                BLLInstance.CreateTS_CW_XQY_Gdzcplb().DeleteAddTran(pubModel.BXH, tlstTSDYSB);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-固定资产披露-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSsstq);
        }

        private void SaveSheet_Lrfpb(SheetView sheet)
        {
            int i_bdh = (int)sheet.Tag;
            int nbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSsstq = string.Empty;
            switch (nbz)
            {
                case 1:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSsstq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSsstq = TS_SB_Date.YearString;
                    break;
                default:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
            }

            TS_BB_BSY pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_利润分配表, strSsstq);
            if (pubModel == null)
            {
                TS_BB_BSY model1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_BBLB.财务报表_小企_利润分配表,
                    SSSQ = strSsstq,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(model1);
                pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_利润分配表, strSsstq);
            }
            if (pubModel != null)
            {
                pubModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_bdh);
                BLLInstance.CreateTS_BB_BSY().Update(pubModel);
                List<TS_CW_XQY_Lrfpb> tlstTSDYSB = new List<TS_CW_XQY_Lrfpb>();
                // Profit-distribution lines take their number from column 1 of rows 4..16.
                // Unnumbered rows are skipped.
                for (int i = 4; i <= 16; i++)
                {

                    TS_CW_XQY_Lrfpb lst = new TS_CW_XQY_Lrfpb();

                    // Example: a row showing 5 in column 1 with 1200 in column 2 stores LC 5 with
                    // BNJE 1200. Headings and blank rows give LC 0 and are dropped.
                    lst = new TS_CW_XQY_Lrfpb()
                    {
                        BXH = pubModel.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        BNJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        SNJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    if (lst.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    tlstTSDYSB.Add(lst);
                }
                BLLInstance.CreateTS_CW_XQY_Lrfpb().DeleteAddTran(pubModel.BXH, tlstTSDYSB);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-利润分配表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSsstq);
        }

        private void SaveSheet_Yfzgxcmx(SheetView sheet)
        {
            int i_bdh = (int)sheet.Tag;
            int nbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSsstq = string.Empty;
            switch (nbz)
            {
                case 1:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSsstq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSsstq = TS_SB_Date.YearString;
                    break;
                default:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
            }

            TS_BB_BSY pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_应付职工薪酬明细表, strSsstq);
            if (pubModel == null)
            {
                TS_BB_BSY model1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_BBLB.财务报表_小企_应付职工薪酬明细表,
                    SSSQ = strSsstq,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(model1);
                pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_应付职工薪酬明细表, strSsstq);
            }
            if (pubModel != null)
            {
                pubModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_bdh);
                BLLInstance.CreateTS_BB_BSY().Update(pubModel);
                List<TS_CW_XQY_Yfzgxcmxb> tlstTSSBDB = new List<TS_CW_XQY_Yfzgxcmxb>();
                // Lines 1..11 are read from sheet rows 4..14.
                for (int i = 1; i <= 11; i++)
                {

                    // Always eleven records, LC 1..11 from rows 4..14, with QMYE from column 1 and
                    // NCYE from column 2.
                    TS_CW_XQY_Yfzgxcmxb lst = new TS_CW_XQY_Yfzgxcmxb()
                    {
                        BXH = pubModel.BXH,
                        LC = i,
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 1].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 2].Text)
                    };
                    fpSpread1.StopCellEditing();
                    tlstTSSBDB.Add(lst);
                }
                BLLInstance.CreateTS_CW_XQY_Yfzgxcmxb().DeleteAddTran(pubModel.BXH, tlstTSSBDB);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-应付职工薪酬明细表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSsstq);
        }

        private void SaveSheet_Lrbnb(SheetView sheet)
        {
            int i_bdh = (int)sheet.Tag;
            int nbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSsstq = null;
            switch (nbz)
            {
                case 1:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSsstq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSsstq = TS_SB_Date.YearString;
                    break;
                default:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
            }

            // Annual income-statement code. Its header is independent of the periodic statement's,
            // even under the same period string.
            TS_BB_BSY pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_年_利润表, strSsstq);
            if (pubModel == null)
            {
                TS_BB_BSY model1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_BBLB.财务报表_小企_年_利润表,
                    SSSQ = strSsstq,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(model1);
                pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_年_利润表, strSsstq);
            }
            if (pubModel != null)
            {
                pubModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_bdh);
                BLLInstance.CreateTS_BB_BSY().Update(pubModel);
                List<TS_CW_XQY_Lrbnb> tlstTSQYSDS = new List<TS_CW_XQY_Lrbnb>();
                // Same fixed 1..32 layout as the periodic income statement.
                for (int i = 1; i <= 32; i++)
                {

                    // LC i reads row i + 4, so LC 1 comes from row 5 and LC 32 from row 36, the
                    // same offset LoadCW_XQY_LRBNB uses to write back.
                    TS_CW_XQY_Lrbnb lst = new TS_CW_XQY_Lrbnb()
                    {
                        BXH = pubModel.BXH,
                        LC = i,
                        BQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 2].Text),
                        SNJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 3].Text)
                    };
                    fpSpread1.StopCellEditing();
                    tlstTSQYSDS.Add(lst);
                }
                BLLInstance.CreateTS_CW_XQY_Lrbnb().DeleteAddTran(pubModel.BXH, tlstTSQYSDS);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-利润表年报-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, strSsstq);
        }

        private void SaveSheet_Xjllbnb(SheetView sheet)
        {
            int i_bdh = (int)sheet.Tag;
            int nbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSsstq = null;
            switch (nbz)
            {
                case 1:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSsstq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSsstq = TS_SB_Date.YearString;
                    break;
                default:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
            }

            TS_BB_BSY pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_年_现金流量表, strSsstq);
            if (pubModel == null)
            {
                TS_BB_BSY model1 = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_BBLB.财务报表_小企_年_现金流量表,
                    SSSQ = strSsstq,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(model1);
                pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BBLB.财务报表_小企_年_现金流量表, strSsstq);
            }
            if (pubModel != null)
            {
                pubModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_bdh);
                BLLInstance.CreateTS_BB_BSY().Update(pubModel);
                List<TS_CW_XQY_Xjllbnb> tlstTSQYSDS = new List<TS_CW_XQY_Xjllbnb>();
                for (int i = 6; i <= 29; i++)
                {

                    TS_CW_XQY_Xjllbnb lst = new TS_CW_XQY_Xjllbnb();

                    // BQJE is read from column 2 and SNJE from column 3, the cells
                    // LoadCW_XQY_XJLLNB fills. Rows whose column 1 gives 0 are dropped below.
                    lst = new TS_CW_XQY_Xjllbnb()
                    {
                        BXH = pubModel.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        BQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        SNJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    if (lst.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    tlstTSQYSDS.Add(lst);
                }
                BLLInstance.CreateTS_CW_XQY_Xjllbnb().DeleteAddTran(pubModel.BXH, tlstTSQYSDS);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-现金流量表年报-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSsstq);
        }
        #endregion
        #endregion

        #region 窗体事件
        /// <summary>
        /// Runs before Shown, so buttons hidden here are already hidden when the tabs are generated
        /// and the first sheet loads.
        /// </summary>
        private void frmTS_CW_SmallQY_Load(object sender, EventArgs e)
        {
            // In design mode the row-editing and filing buttons are hidden.
            switch (ModuleType)
            {
                // Design mode hides row editing and both filing buttons. Tax-filing mode and any
                // other value leave the toolbar as the designer built it.
                case EnumModuleType.报表设计:
                    //基本信息报表     
                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;
                    tsbDeclare.Visible = false;//申报
                    tsbFeedback.Visible = false;//反馈
                    break;

                case EnumModuleType.税务申报:
                default:
                    break;
            }
            // Lets pending paint messages run so the form appears before the layout changes below.
            Application.DoEvents();

            //隐藏填报说明
            scTBSM.Panel2Collapsed = true;
            // The splitter sits two thirds down the form. Integer division: a height of 499 gives
            // 499 / 3 * 2 = 332.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;

            // With automatic columns off, binding a list shows only the designer's columns instead
            // of adding one column for each public property of the bound items.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            // The feedback button stays hidden in every mode, even though its handler is wired.
            tsbFeedback.Visible = false;
        }
        /// <summary>
        /// Guard for ActiveSheetChanged. The expensive load runs only when this was set by a tab
        /// click or by code just before. The handler resets it, so each set allows exactly one
        /// load.
        /// </summary>
        bool bIsClickSheet = false;
        /// <summary>
        /// Shown is raised once, after the form first becomes visible, so the catalogue query and
        /// tab generation run after the window has appeared.
        /// </summary>
        private void frmTS_CW_XQY_Shown(object sender, EventArgs e)
        {
            // The catalogue must be built before the sheets are generated from it. The flag is
            // then raised so the first sheet's data loads immediately.
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            // QYDM 22 shows a one-time hint on how to switch statement type.
            if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYDM == 22)
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();

            try
            {
                // Validates only the active sheet. Other sheets keep their unsaved flags.
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }

                if (((int)fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_资产负债表)
                {
                    SaveSheet1(fpSpread1.ActiveSheet);
                }
                if (((int)fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_利润表)
                {
                    SaveSheet2(fpSpread1.ActiveSheet);
                }
                if (((int)fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_现金流量表)
                {
                    SaveSheet3(fpSpread1.ActiveSheet);
                }
                if (((int)fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_短期投资的披露)
                {
                    SaveCW_XQY_Chpl(fpSpread1.ActiveSheet);
                }
                if (((int)fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_短期投资明细表)
                {
                    SaveCW_XQY_Dqtzpl(fpSpread1.ActiveSheet);
                }
                if (((int)fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_应交税费明细表)
                {
                    SaveSheet_Yjsfmxb(fpSpread1.ActiveSheet);//916
                }
                if (((int)fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_固定资产明细表)
                {
                    SaveSheet_Gdzcpl(fpSpread1.ActiveSheet);//917
                }
                if (((int)fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_利润分配表)
                {

                    SaveSheet_Lrfpb(fpSpread1.ActiveSheet);//918
                }
                if (((int)fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_应付职工薪酬明细表)
                {

                    SaveSheet_Yfzgxcmx(fpSpread1.ActiveSheet);
                }
                if (((int)fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_年_利润表)
                {
                    SaveSheet_Lrbnb(fpSpread1.ActiveSheet);//978
                }
                if (((int)fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_年_现金流量表)
                {
                    SaveSheet_Xjllbnb(fpSpread1.ActiveSheet);//979
                }


                // The success message comes before the dirty flag is cleared, so if
                // Write_IsEditing throws, the user still saw success.
                Pelbevio.eTax.Common.Utility.MessageEx.ShowOkMsg("保存成功！");
                // 存储每页独立标志量
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                // Errors from a save routine end up here. Write_IsEditing was not reached, so the
                // sheet stays marked as unsaved and still blocks filing.
                Log.Error(ex);
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // Written after success or after an exception, but not when Check_Data stops the save,
            // because that path returns inside the try.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-保存数据");
        }

        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Commits the open cell edit before Save_SB_All starts switching tabs and reading cell
            // text.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// 重填当前表格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // Must be the same period string the headers were saved under, because IfCanEditMsg
            // decides editability from this table code and period.
            string strSsstq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSsstq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSsstq = TS_SB_Date.YearString;
                    break;
                default:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
            }
            // Clearing is refused for a period that can no longer be edited, with the message
            // coming from IfCanEditMsg.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, strSsstq))
            {
                return;
            }
            // Only OK clears. Any other answer leaves every cell as it was.
            if (Pelbevio.eTax.Common.Utility.MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                // Only cleared after the user confirms, and the cleared values are not saved until
                // Save.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
            fpSpread1_Change(null, null);
        }

        /// <summary>
        /// 申报
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Filing is refused while any sheet has unsaved edits, so only stored figures are
            // sent.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, this.fpSpread1))
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            //初始化需要实际申报的报表
            frmTS_SB_Declare f = new frmTS_SB_Declare();
            // Tells the filing dialog which statement family to file.
            f.EnumTS_SB_SZ = EnumTS_SB_SZLB.财务报表_小企;
            // The dialog is modal, so LstReport and LstResult are read only after it has closed.
            f.ShowDialog();

            // Mandatory statements not yet saved are listed on the report tab. The audit-results
            // tab is selected last, so it wins when both have entries.
            List<TS_SB_SBReport> lstNeed = f.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
            // Only mandatory statements that are not yet saved are listed. Optional unsaved
            // statements and all saved ones are left out.
            if (lstNeed.Count > 0)
            {
                dgvBXX.DataSource = lstNeed;
                tcInfo.SelectedTab = tpBXX;
            }

            // LstResult is dereferenced directly, so the filing dialog must leave it non-null even
            // when it has no findings.
            if (f.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = f.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }

            // The info panel opens automatically when there is something to show.
            if (lstNeed.Count > 0 || f.LstResult.Count > 0)
            {
                // tsbTBSM is checked together with opening the panel, so the next toolbar click
                // collapses the panel instead of trying to open it again.
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            // Relocks the sheets according to the filing state of the current period.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    // Same period mapping as init_var. An unrecognised period type relocks under
                    // the monthly period string.
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.财务报表_小企).ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.财务报表_小企).ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.财务报表_小企).ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.财务报表_小企).ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }

        /// <summary>
        /// 申报反馈
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            new frmTS_SB_Result().ShowDialog();
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// 选择表格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> lstLoad = new List<TS_XMLFileInfoEx>();
            string strSsstq = string.Empty;
            switch (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSsstq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSsstq = TS_SB_Date.YearString;
                    break;
                default:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
            }
            // The picker receives the form's period string, so the visibility choices it saves
            // belong to the period being edited.
            frmTS_BB_SelEx f = new frmTS_BB_SelEx(strSsstq);
            // The catalogue is rebuilt and handed to the picker, which edits IsVisible. The
            // returned list then replaces the form's list and the tabs are regenerated.
            IList<TS_XMLFileInfoEx> lstCurXMLFileInfo = pubXMLFileLst;
            // LoadTS_XMLFileInfo always fills the list held in the field, so the field points at a
            // new list for that call and is then restored. The form keeps its loaded and edited
            // flags if the picker is cancelled.
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            f.pubXMLFileInfoLst = this.pubXMLFileLst;
            pubXMLFileLst = lstCurXMLFileInfo;
            f.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.财务报表_计算机财务系统生成表;
            // Only OK replaces the catalogue and regenerates the tabs. Any other result leaves
            // tabs, data and flags as they were.
            if (f.ShowDialog() == DialogResult.OK)
            {
                // 不管是否保存,同时把 关闭报表存储
                IList<TS_XMLFileInfoEx> tmpLst = f.pubXMLFileInfoLst;
                for (int i = 0; i < tmpLst.Count; i++)
                {
                    if (!tmpLst[i].IsVisible)
                    {
                        continue;
                    }

                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == tmpLst[i].TS_BB_BXX.BJC
                                && pubXMLFileLst[i].IsVisible == false)
                        {
                            lstLoad.Add(tmpLst[i]);
                            break;
                        }
                    }
                }
                // The list given to the picker was freshly built, so unless the picker changed
                // them its entries have IsLoadData false. Each sheet then refills from the
                // database on its next visit.
                pubXMLFileLst = tmpLst;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
        }

        /// <summary>
        /// 清除活动表
        /// </summary>
        private void ClearData()
        {
            // Walks every cell of the active sheet. Only cells tagged "1" are blanked, and
            // untagged or differently tagged cells keep their text.
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    // The null test must come first, because calling ToString on a null Tag would
                    // throw.
                    if (fpSpread1.ActiveSheet.Cells[i, j].Tag == null) continue;
                    if (fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == "1")
                    {
                        fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                    }
                }
            }
            // Moving the active cell away and back forces the grid to repaint the cleared cells.
            // The moves assume the active cell is not in the first row or column.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }
        /// <summary>
        /// 申报重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            int nbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSsstq = null;
            switch (nbz)
            {
                case 1:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSsstq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSsstq = TS_SB_Date.YearString;
                    break;
                default:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
            }
            // Reset works only if a filing record exists for this registration number, statement
            // type and period. It deletes that record and unlocks the active sheet only. Other
            // sheets stay locked until they are reloaded.
            DeclarationInfo hsb = BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, ((int)EnumTS_SB_SZLB.财务报表_小企).ToString(), strSsstq);
            if (hsb != null)
            {
                // Confirmation is asked only when a filing record exists. With no record, the
                // warning below is shown and nothing changes.
                if (Pelbevio.eTax.Common.Utility.MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    // The record is deleted by its BXH before any cell is unlocked. If Delete
                    // throws, the handler ends with the sheet still locked.
                    new BLL.TS_SB_SBXX().Delete(hsb.BXH);
                    // Refreshes the status display for the same period string right after the
                    // record is removed.
                    FpSOperater.DisplayBBZT(fpSpread1, strSsstq);

                    for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
                    {
                        for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                        {
                            // Ends any pending edit before changing focusability, so the
                            // locked-state change applies to committed cells.
                            fpSpread1.StopCellEditing();
                            // Every cell, label or input, becomes focusable with black text.
                            // StopCellEditing runs once for each of the rows × columns cells.
                            fpSpread1.ActiveSheet.Cells[i, j].CanFocus = true;
                            fpSpread1.ActiveSheet.Cells[i, j].ForeColor = Color.Black;
                        }
                    }

                    Pelbevio.eTax.Common.Utility.MessageEx.ShowOkMsg("申报重置成功！");
                }
            }
            else
            {
                // Reached when no filing record exists for this period. No cell state is changed.
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("无申报记录，请核实！");
            }
        }

        /// <summary>
        /// 键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Enter moves to the next cell the way Tab does. SendWait blocks until the key is
            // processed.
            if (e.KeyData == (Keys)(Keys.Return))
            {
                // KeyData includes the modifier keys, so only a plain Enter is redirected.
                // Shift+Enter and Ctrl+Enter keep the grid's own handling.
                SendKeys.SendWait("{Tab}");
            }
        }

        #region 填充数据库里的上期内容

        /// <summary>
        /// Seeds the active sheet from the previous period when no saved data and no filing package
        /// exist. Only the balance sheet, income statement and cash-flow statement are handled.
        /// </summary>
        private void LoadSQSJDB()
        {
            // The foreach only runs the balance-sheet branch when the active tab has a catalogue
            // entry. The income and cash-flow branches below run without that check.
            foreach (TS_XMLFileInfoEx bb in pubXMLFileLst)
            {
                if (bb.TS_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                {
                    if (((int)fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_资产负债表)
                    {
                        // bbm_num holds the previous period string here, not a report file name as
                        // in the annual loaders.
                        string bbm_num = string.Empty;
                        // For yearly reporting bbm_num stays empty, so the prior-period lookup
                        // uses an empty period string.
                        if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                        {
                            bbm_num = TS_SB_Date.MonthStringLast;
                        }
                        else if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                        {
                            bbm_num = TS_SB_Date.SeasonStringLast;
                        }

                        // In the first month or first quarter of a year, the prior period ends a
                        // year. Its closing balances (QMYE) become this period's opening column.
                        // Otherwise the previous period's opening balances (NCYE) are copied.
                        if ((PublicInfo.Sys_Comp.CW_YJNBZ == 1 && TS_SB_Date.MonthMonthInt == 1) || (PublicInfo.Sys_Comp.CW_YJNBZ == 2 && TS_SB_Date.SeasonSeasonInt == 1))
                        {
                            TS_BB_BSY pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumTS_SB_BBLB.财务报表_小企_资产负债表, bbm_num);
                            if (pubModel != null)
                            {
                                IList<TS_CW_XQY_Zcfzb> tlstTSSBDB = BLLInstance.CreateTS_CW_XQY_Zcfzb().GetModelList("BXH = " + pubModel.BXH);
                                if (tlstTSSBDB.Count != 0)
                                {
                                    // For each stored line, every sheet row 6..36 is scanned on
                                    // both halves, and a match writes only the opening column (3
                                    // or 7). Closing columns 2 and 6 are left as they are.
                                    for (int j = 1; j <= 53; j++)
                                    {
                                        for (int k = 6; k <= 36; k++)
                                        {
                                            //左侧数据
                                            if (TS_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[k, 1].Text) == tlstTSSBDB[j - 1].LC)
                                            {
                                                if (!fpSpread1.ActiveSheet.Cells[k, 3].Text.Contains("--"))
                                                {
                                                    fpSpread1.ActiveSheet.Cells[k, 3].Text = tlstTSSBDB[j - 1].QMYE.ToString();
                                                }
                                            }
                                            //右侧数据
                                            if (TS_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[k, 5].Text) == tlstTSSBDB[j - 1].LC)
                                            {
                                                if (!fpSpread1.ActiveSheet.Cells[k, 7].Text.Contains("--"))
                                                {
                                                    fpSpread1.ActiveSheet.Cells[k, 7].Text = tlstTSSBDB[j - 1].QMYE.ToString();
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Other periods copy the previous period's NCYE into the same opening
                            // columns, using the same row matching as the branch above.
                            TS_BB_BSY pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumTS_SB_BBLB.财务报表_小企_资产负债表, bbm_num);
                            if (pubModel != null)
                            {
                                IList<TS_CW_XQY_Zcfzb> tlstTSSBDB = BLLInstance.CreateTS_CW_XQY_Zcfzb().GetModelList("BXH = " + pubModel.BXH);
                                if (tlstTSSBDB.Count != 0)
                                {
                                    for (int j = 1; j <= 53; j++)
                                    {
                                        for (int k = 6; k <= 36; k++)
                                        {
                                            //左侧数据
                                            if (TS_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[k, 1].Text) == tlstTSSBDB[j - 1].LC)
                                            {
                                                if (!fpSpread1.ActiveSheet.Cells[k, 3].Text.Contains("--"))
                                                {
                                                    fpSpread1.ActiveSheet.Cells[k, 3].Text = tlstTSSBDB[j - 1].NCYE.ToString();
                                                }
                                            }
                                            //右侧数据
                                            if (TS_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[k, 5].Text) == tlstTSSBDB[j - 1].LC)
                                            {
                                                if (!fpSpread1.ActiveSheet.Cells[k, 7].Text.Contains("--"))
                                                {
                                                    fpSpread1.ActiveSheet.Cells[k, 7].Text = tlstTSSBDB[j - 1].NCYE.ToString();
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }

            // Runs independently of the catalogue loop above. The active tab's Tag alone decides
            // whether this branch applies.
            if (((int)fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_利润表)
            {
                string bbm_num = string.Empty;
                if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                {
                    bbm_num = TS_SB_Date.MonthStringLast;
                }
                else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    bbm_num = TS_SB_Date.SeasonStringLast;
                }

                // In the first period of a year, the current-period column starts at zero instead
                // of carrying figures over.
                if ((PublicInfo.Sys_Comp.CW_YJNBZ == 1 && TS_SB_Date.MonthMonthInt == 1) || (PublicInfo.Sys_Comp.CW_YJNBZ == 2 && TS_SB_Date.SeasonSeasonInt == 1))
                {
                    // Rows 5..36 hold the 32 income lines, so every non-placeholder current-period
                    // cell becomes the text 0.00. Column 3 is not touched.
                    for (int k = 5; k <= 36; k++)
                    {
                        if (!fpSpread1.ActiveSheet.Cells[k, 2].Text.Contains("--"))
                        {
                            fpSpread1.ActiveSheet.Cells[k, 2].Text = "0.00";
                        }
                    }
                }
                else
                {
                    TS_BB_BSY pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumTS_SB_BBLB.财务报表_小企_利润表, bbm_num);
                    if (pubModel != null)
                    {
                        IList<TS_CW_XQY_Lrb> tlstTSSBDB = BLLInstance.CreateTS_CW_XQY_Lrb().GetModelList("BXH = " + pubModel.BXH);
                        if (tlstTSSBDB.Count != 0)
                        {
                            for (int k = 5; k <= 36; k++)
                            {
                                if (!fpSpread1.ActiveSheet.Cells[k, 2].Text.Contains("--"))
                                {
                                    // Placed by list position k - 5, so row 5 gets the first
                                    // stored item and row 36 the 32nd. This relies on the list
                                    // coming back in the LC order SaveSheet2 stored.
                                    fpSpread1.ActiveSheet.Cells[k, 2].Text = tlstTSSBDB[k - 5].BQJE.ToString();
                                }
                            }
                        }
                    }
                    else
                    {
                        // No prior header exists, so the current column is zeroed exactly as in
                        // the first period of a year.
                        for (int k = 5; k <= 36; k++)
                        {
                            if (!fpSpread1.ActiveSheet.Cells[k, 2].Text.Contains("--"))
                            {
                                fpSpread1.ActiveSheet.Cells[k, 2].Text = "0.00";
                            }
                        }
                    }
                }
            }
            if (((int)fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_现金流量表)
            {
                string bbm_num = string.Empty;
                if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                {
                    bbm_num = TS_SB_Date.MonthStringLast;
                }
                else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    bbm_num = TS_SB_Date.SeasonStringLast;
                }
                
                // The cash-flow statement also zeroes the current column for yearly reporting, not
                // only for the first month or quarter.
                if ((PublicInfo.Sys_Comp.CW_YJNBZ == 1 && TS_SB_Date.MonthMonthInt == 1) || (PublicInfo.Sys_Comp.CW_YJNBZ == 2 && TS_SB_Date.SeasonSeasonInt == 1)|| PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    // Example: for yearly reporting, rows 6..29 of column 2 become 0.00 wherever
                    // the cell does not show "--".
                    for (int k = 6; k <= 29; k++)
                    {
                        if (!fpSpread1.ActiveSheet.Cells[k, 2].Text.Contains("--"))
                        {
                            fpSpread1.ActiveSheet.Cells[k, 2].Text = "0.00";
                        }
                    }
                }
                else
                {
                    TS_BB_BSY pubModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumTS_SB_BBLB.财务报表_小企_现金流量表, bbm_num);
                    if (pubModel != null)
                    {
                        IList<TS_CW_XQY_Xjllb> tlstTSSBDB = BLLInstance.CreateTS_CW_XQY_Xjllb().GetModelList("BXH = " + pubModel.BXH);
                        // The three loops cover list positions 0..6, 7..12 and 13..21. Positions
                        // at or beyond Count are skipped, so a shorter list fills only the lines
                        // it has.
                        for (int k = 0; k <= 6; k++)
                        {
                            if (k < tlstTSSBDB.Count)
                            {
                                // Cash-flow lines map to sheet rows with a section offset: LC + 5
                                // for the first 7 items, LC + 6 for the next 6, and LC + 7 for the
                                // rest. Each later section sits one row further down to skip a
                                // heading. Example: item index 7 with LC 8 lands on row 14.
                                if (!fpSpread1.ActiveSheet.Cells[tlstTSSBDB[k].LC + 5, 2].Text.Contains("--"))
                                {
                                    // Example: position 3 with LC 4 writes row 9, column 2.
                                    fpSpread1.ActiveSheet.Cells[tlstTSSBDB[k].LC + 5, 2].Text = tlstTSSBDB[k].BQJE.ToString();
                                }
                            }
                        }
                        for (int k = 7; k <= 12; k++)
                        {
                            if (k < tlstTSSBDB.Count)
                            {
                                if (!fpSpread1.ActiveSheet.Cells[tlstTSSBDB[k].LC + 6, 2].Text.Contains("--"))
                                {
                                    // Example: position 10 with LC 11 writes row 17, one row lower
                                    // than the first section's offset would give.
                                    fpSpread1.ActiveSheet.Cells[tlstTSSBDB[k].LC + 6, 2].Text = tlstTSSBDB[k].BQJE.ToString();
                                }
                            }
                        }
                        for (int k = 13; k <= 21; k++)
                        {
                            if (k < tlstTSSBDB.Count)
                            {
                                if (!fpSpread1.ActiveSheet.Cells[tlstTSSBDB[k].LC + 7, 2].Text.Contains("--"))
                                {
                                    // Example: position 15 with LC 16 writes row 23.
                                    fpSpread1.ActiveSheet.Cells[tlstTSSBDB[k].LC + 7, 2].Text = tlstTSSBDB[k].BQJE.ToString();
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int k = 6; k <= 29; k++)
                        {
                            if (!fpSpread1.ActiveSheet.Cells[k, 2].Text.Contains("--"))
                            {
                                // With no prior record, the current column is seeded from column
                                // 3.
                                fpSpread1.ActiveSheet.Cells[k, 2].Text = fpSpread1.ActiveSheet.Cells[k, 3].Text;
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region 利用快捷键进行公式校验及填报说明的切换
        /// <summary>
        /// 工作表改变时 刷新显示区域
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Runs the full refresh only when the click flag is set. Resetting the flag first
            // prevents re-entry when the loads below change the active sheet.
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            if (bIsClickSheet == false)
            {
                // Without the flag set, a sheet change is ignored and nothing is loaded. This
                // applies, for example, to code that only assigns ActiveSheet.
                return;
            }

            // Every statement handled here hides the extract and row-editing buttons. Those
            // buttons show only for sheets outside this list.
            if (((int)fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_资产负债表
                || ((int)fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_利润表
                || ((int)fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_现金流量表
                 || ((int)fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_短期投资的披露
                  || ((int)fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_短期投资明细表
                    || ((int)fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_固定资产明细表
                     || ((int)fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_年_利润表
                      || ((int)fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_利润分配表
                       || ((int)fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_年_现金流量表
                || ((int)fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_应付职工薪酬明细表
                || ((int)fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_应交税费明细表
                )
            {
                // Hidden for every statement this form loads. Only a tab with some other code
                // would show these three buttons.
                this.tsbExtract.Visible = false;
                this.tsbAddLine.Visible = false;
                this.tsbDeleteLine.Visible = false;
            }
            else
            {
                this.tsbExtract.Visible = true;
                this.tsbAddLine.Visible = true;
                this.tsbDeleteLine.Visible = true;
            }

            bIsClickSheet = false;
            // The sheet layout is loaded before the data, which Load_SB_Data requires (it throws
            // otherwise).
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            // Load_SB_Data skips refilling a sheet whose IsLoadData is set, so switching back to a
            // tab keeps unsaved edits instead of reloading from the database.
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            // Puts the filing notes for the active statement into the lower text panel.
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            int nbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSsstq = string.Empty;
            switch (nbz)
            {
                case 1:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSsstq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSsstq = TS_SB_Date.YearString;
                    break;
                default:
                    strSsstq = TS_SB_Date.MonthString;
                    break;
            }
            // The lock state is reapplied after loading so stored values do not reopen a filed
            // period for editing.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.财务报表_小企).ToString(), strSsstq);
            fpSpread1_Change(null, null);
        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // The flag stays set until the next ActiveSheetChanged consumes it. A click on the tab
            // that is already active leaves it set for the next change, even one raised by code.
            bIsClickSheet = true;
        }

        public bool IsEditing()
        {
            // Reports unsaved edits on any sheet, the same test tsbDeclare_Click uses to refuse
            // filing.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, this.fpSpread1);
        }

        /// <summary>
        /// Marks the active sheet's catalogue entry as edited. Save_SB_All and tsbSave_Click clear
        /// the mark again after writing.
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // 存储每页独立标志量
            FpSOperater.Write_IsEditing(pubXMLFileLst,
                (int)fpSpread1.ActiveSheet.Tag, true);
        }
        #endregion

        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress dlgProgressBar = new frmProgress();
            try
            {
                dlgProgressBar.ProValue = 0;
                dlgProgressBar.Text = "正在保存报表...";
                // Unlike the first pass of Save_SB_All, this progress dialog is shown while the
                // tabs are visited.
                dlgProgressBar.Show();
                // Export first visits every tab so unloaded sheets get their data, then writes the
                // whole workbook.
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    dlgProgressBar.ProValue = (int)((i * 100) / this.fpSpread1.Sheets.Count);
                    // The caption is read from the catalogue by tab position, so the catalogue and
                    // the tabs must be in the same order.
                    dlgProgressBar.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // Unlike Save_SB_All, a tab that fails to load is only logged and the loop
                        // moves on, so the export can include tabs that still show template
                        // values.
                        Log.Error(ex);
                    }
                }
                dlgProgressBar.Close();
            }
            catch (Exception ex)
            {
                dlgProgressBar.Close();
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                return;
            }
            // Reached only when no exception escaped the visiting loop. The whole workbook is
            // exported, with the form caption passed as the title.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }


        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The check state flips first and the panel follows it, so the button and the panel
            // always agree after a click.
            this.tsbTBSM.Checked = !this.tsbTBSM.Checked;
            this.scTBSM.Panel2Collapsed = !this.tsbTBSM.Checked;
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // Changing Checked raises CheckedChanged, which stores and applies the new setting for
            // the active sheet before the sheet is marked as edited.
            tsbFormula.Checked = !tsbFormula.Checked;
            // A changed formula-check setting counts as an unsaved edit, so it gets persisted with
            // the next save.
            fpSpread1_EditChange(null, null);

        }

        /// <summary>
        /// Every loader also calls this directly with null sender and event, so it must not use
        /// either argument.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the flag per sheet and re-enables or disables that sheet's formulas. The
            // button colour shows the state: red when on.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            // Applies to the active sheet only. Other tabs keep the flags stored for them in
            // pubXMLFileLst.
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
            {
                this.tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                this.tsbFormula.ForeColor = Color.Black;
            }
        }

        #region Excel导入
        /// <summary>
        /// Excel导入
        /// </summary>
        private void ExcelImport()
        {
            // Despite the variable name, this is an open dialog. Only .xls files are offered, the
            // format HSSFWorkbook reads.
            OpenFileDialog saveFileDialog = new OpenFileDialog();
            saveFileDialog.Filter = "Excel 文件(*.xls)|*.xls";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Imports from the first worksheet of an .xls file into the active sheet. Only the
                // income statement, cash-flow and balance sheet are handled, and any other sheet
                // is left unchanged. Errors surface through the caller's catch.
                FileStream file = new FileStream(saveFileDialog.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook wk = new HSSFWorkbook(file);
                // Only the first worksheet is read, however many the workbook holds.
                HSSFSheet sht0 = (HSSFSheet)wk.GetSheetAt(0);

                if (((int)fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_利润表)
                {

                    // Grid rows 5..36 read the same-numbered worksheet rows, so the workbook must
                    // have the grid's row layout.
                    for (int i = 5; i <= 36; i++)
                    {
                        // GetRow returns null for a row that does not exist in the worksheet. The
                        // GetCell call then throws, and tsbExcelImport_Click shows the import
                        // error.
                        HSSFRow row = (HSSFRow)sht0.GetRow(i);
                        for (int j = 2; j <= 3; j++)
                        {
                            // Cells showing exactly "--" are kept. The Excel column is one to the
                            // right of the grid column, so grid column 2 reads Excel column 3.
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                // Example: grid cell [5,2] takes worksheet row 5 column 3. A
                                // missing cell is created as blank instead of coming back null.
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.GetCell(j + 1, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                    }
                    // Imported values are only placed in the grid. Nothing reaches the database
                    // until the sheet is saved.
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-利润表-导入数据");
                }
                if (((int)fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_现金流量表)
                {
                    // Cash-flow rows 6..29 are the rows SaveSheet3 reads, with the same one-column
                    // shift as the income statement.
                    for (int i = 6; i <= 29; i++)
                    {
                        HSSFRow row = (HSSFRow)sht0.GetRow(i);
                        for (int j = 2; j <= 3; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.GetCell(j + 1, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-现金流量表-导入数据");
                }

                if (((int)fpSpread1.ActiveSheet.Tag) == (int)EnumTS_SB_BBLB.财务报表_小企_资产负债表)
                {
                    for (int i = 6; i <= 36; i++)
                    {
                        // Each balance-sheet row 6..36 fills both halves from a single worksheet
                        // row.
                        HSSFRow row = (HSSFRow)sht0.GetRow(i);
                        for (int j = 2; j <= 3; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                // The balance sheet uses the same column numbers in Excel and in
                                // the grid: 2..3 on the left, 6..7 on the right.
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }


                        for (int j = 6; j <= 7; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }

                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-资产负债表-导入数据");
                }


            }
        }

        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch
            {
                // The exception is neither logged nor shown. The user sees only a fixed message.
                MessageEx.ShowWarnMsg("导入Excel发生错误！");
            }
        }
        #endregion

        #region Excel模板导出
        private void ExcelDownload()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel 文件(*.xls)|*.xls";
            byte[] excelByte = Encoding.Default.GetBytes("财务报表-保险类-下载模板");

            // Templates exist only for the three main statements. Any other sheet throws, and the
            // click handler shows the message.
            switch ((int)this.fpSpread1.ActiveSheet.Tag)
            {
                // The dialog title and the suggested file name are set to the same text.
                case (int)EnumTS_SB_BBLB.财务报表_小企_利润表:
                    saveFileDialog.Title = saveFileDialog.FileName = "财务报表-小企业-利润表";
                    excelByte = Properties.Resources.Cwbb2013XqyLrb;
                    break;
                case (int)EnumTS_SB_BBLB.财务报表_小企_现金流量表:
                    saveFileDialog.Title = saveFileDialog.FileName = "财务报表-小企业-现金流量表";
                    excelByte = Properties.Resources.Cwbb2013XqyXjllb;
                    break;
                case (int)EnumTS_SB_BBLB.财务报表_小企_资产负债表:
                    saveFileDialog.Title = saveFileDialog.FileName = "财务报表-小企业-资产负债表";
                    excelByte = Properties.Resources.Cwbb2013XqyZcfzb;
                    break;
                default:
                    throw new Exception("表代号错误");
            }

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create replaces any existing file at the chosen path, and the resource
                // bytes are written unchanged.
                FileStream file = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write);
                file.Write(excelByte, 0, excelByte.Length);
                file.Close();
            }
        }

        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();
            }
            catch (Exception ex)
            {
                // Unlike the import handler, the exception message is appended, so the table-code
                // error thrown for an unsupported tab reaches the user.
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }
        #endregion

        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                // Rows are bound to lstNeed from tsbDeclare_Click, so each DataBoundItem is a
                // TS_SB_SBReport.
                TS_SB_SBReport tempModel = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;
                // Example: BJC "A" with BSM "B" shows as A(B), replacing the text bound from
                // TS_BB_BXX.BSM.
                dgvBXX.Rows[i].Cells[colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", tempModel.TS_BB_BXX.BJC, tempModel.TS_BB_BXX.BSM);
                // BJC and BSM are combined into one label, and unsaved reports are marked in red.
                if (tempModel.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }

                if (tempModel.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    // Unsaved rows get a red cross. Saved rows keep the default colour.
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmTS_CW_XQY_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape toggles full-screen mode.
            if (e.KeyCode == Keys.Escape)
            {
                // Calls the toolbar handler with null arguments, so Escape and the button share
                // one toggle.
                tsbFullScreen_Click(null, null);
            }
        }
        #endregion

        #region ITS_SB_DeclareState 成员
        /// <summary>
        /// 申报状态更新
        /// </summary>
        public void UpdateSBState()
        {
            // Called from outside through ITS_SB_DeclareState to relock the sheets after a
            // filing-state change. The period string is picked the same way as in init_var.
            switch (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                // Same period mapping as init_var and tsbDeclare_Click, so the lock is applied to
                // the period the form is showing.
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.财务报表_小企).ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.财务报表_小企).ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.财务报表_小企).ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.财务报表_小企).ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }
        #endregion

        private void tsbTLImp_Click(object sender, EventArgs e)
        {
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {

        }

        #region 窗体设计
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard dispose pattern: designer components are released only on an explicit Dispose,
        /// not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and wires their events. The SheetTabClick, ActiveSheetChanged and
        /// EditChange handlers wired here drive lazy loading and edit tracking, and tsbFormula
        /// starts checked but hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTS_CW_XQY));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSelect = new System.Windows.Forms.ToolStripButton();
            this.tsbExcelDownload = new System.Windows.Forms.ToolStripButton();
            this.tsbExcelImport = new System.Windows.Forms.ToolStripButton();
            this.tsbTLImp = new System.Windows.Forms.ToolStripButton();
            this.tsbExtract = new System.Windows.Forms.ToolStripButton();
            this.tsbAddLine = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteLine = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbDeclare = new System.Windows.Forms.ToolStripButton();
            this.tsbResetDeclare = new System.Windows.Forms.ToolStripButton();
            this.tsbFeedback = new System.Windows.Forms.ToolStripButton();
            this.tsbFormula = new System.Windows.Forms.ToolStripButton();
            this.tsbTBSM = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbExport = new System.Windows.Forms.ToolStripButton();
            this.tsbFullScreen = new System.Windows.Forms.ToolStripButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.scTBSM = new System.Windows.Forms.SplitContainer();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.tcInfo = new System.Windows.Forms.TabControl();
            this.tpTBSM = new System.Windows.Forms.TabPage();
            this.txtTBSM = new System.Windows.Forms.TextBox();
            this.tpBXX = new System.Windows.Forms.TabPage();
            this.dgvBXX = new System.Windows.Forms.DataGridView();
            this.colOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTS_BB_BXXBSM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsMust = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsSaved = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpSHJG = new System.Windows.Forms.TabPage();
            this.dgvSHJG = new System.Windows.Forms.DataGridView();
            this.colResultBSM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultLC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultSHGX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultGZMS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scTBSM)).BeginInit();
            this.scTBSM.Panel1.SuspendLayout();
            this.scTBSM.Panel2.SuspendLayout();
            this.scTBSM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            this.tcInfo.SuspendLayout();
            this.tpTBSM.SuspendLayout();
            this.tpBXX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).BeginInit();
            this.tpSHJG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSHJG)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSelect,
            this.tsbExcelDownload,
            this.tsbExcelImport,
            this.tsbTLImp,
            this.tsbExtract,
            this.tsbAddLine,
            this.tsbDeleteLine,
            this.tsbClear,
            this.tsbSave,
            this.tsbDeclare,
            this.tsbResetDeclare,
            this.tsbFeedback,
            this.tsbFormula,
            this.tsbTBSM,
            this.tsbPrint,
            this.tsbExport,
            this.tsbFullScreen});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(994, 27);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSelect
            // 
            this.tsbSelect.Image = ((System.Drawing.Image)(resources.GetObject("tsbSelect.Image")));
            this.tsbSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Size = new System.Drawing.Size(80, 24);
            this.tsbSelect.Text = "选择报表";
            this.tsbSelect.Click += new System.EventHandler(this.tsbSelect_Click);
            // 
            // tsbExcelDownload
            // 
            this.tsbExcelDownload.Image = Properties.Resources.Excel;
            this.tsbExcelDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExcelDownload.Name = "tsbExcelDownload";
            this.tsbExcelDownload.Size = new System.Drawing.Size(80, 24);
            this.tsbExcelDownload.Text = "模板下载";
            this.tsbExcelDownload.Visible = false;
            this.tsbExcelDownload.Click += new System.EventHandler(this.tsbExcelDownload_Click);
            // 
            // tsbExcelImport
            // 
            this.tsbExcelImport.Image = Properties.Resources.Excel;
            this.tsbExcelImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExcelImport.Name = "tsbExcelImport";
            this.tsbExcelImport.Size = new System.Drawing.Size(56, 24);
            this.tsbExcelImport.Text = "导入";
            this.tsbExcelImport.Click += new System.EventHandler(this.tsbExcelImport_Click);
            // 
            // tsbTLImp
            // 
            this.tsbTLImp.Image = Properties.Resources.Excel;
            this.tsbTLImp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTLImp.Name = "tsbTLImp";
            this.tsbTLImp.Size = new System.Drawing.Size(80, 24);
            this.tsbTLImp.Text = "记账取数";
            this.tsbTLImp.Visible = false;
            this.tsbTLImp.Click += new System.EventHandler(this.tsbTLImp_Click);
            // 
            // tsbExtract
            // 
            this.tsbExtract.Image = ((System.Drawing.Image)(resources.GetObject("tsbExtract.Image")));
            this.tsbExtract.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExtract.Name = "tsbExtract";
            this.tsbExtract.Size = new System.Drawing.Size(56, 24);
            this.tsbExtract.Text = "提取";
            // 
            // tsbAddLine
            // 
            this.tsbAddLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddLine.Image")));
            this.tsbAddLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddLine.Name = "tsbAddLine";
            this.tsbAddLine.Size = new System.Drawing.Size(68, 24);
            this.tsbAddLine.Text = "增加行";
            // 
            // tsbDeleteLine
            // 
            this.tsbDeleteLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteLine.Image")));
            this.tsbDeleteLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteLine.Name = "tsbDeleteLine";
            this.tsbDeleteLine.Size = new System.Drawing.Size(68, 24);
            this.tsbDeleteLine.Text = "删除行";
            // 
            // tsbClear
            // 
            this.tsbClear.Image = ((System.Drawing.Image)(resources.GetObject("tsbClear.Image")));
            this.tsbClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new System.Drawing.Size(56, 24);
            this.tsbClear.Text = "重填";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(56, 24);
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbDeclare
            // 
            this.tsbDeclare.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeclare.Image")));
            this.tsbDeclare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeclare.Name = "tsbDeclare";
            this.tsbDeclare.Size = new System.Drawing.Size(56, 24);
            this.tsbDeclare.Text = "申报";
            this.tsbDeclare.Click += new System.EventHandler(this.tsbDeclare_Click);
            // 
            // tsbResetDeclare
            // 
            this.tsbResetDeclare.Image = ((System.Drawing.Image)(resources.GetObject("tsbResetDeclare.Image")));
            this.tsbResetDeclare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbResetDeclare.Name = "tsbResetDeclare";
            this.tsbResetDeclare.Size = new System.Drawing.Size(80, 24);
            this.tsbResetDeclare.Text = "申报重置";
            this.tsbResetDeclare.Click += new System.EventHandler(this.tsbResetDeclare_Click);
            // 
            // tsbFeedback
            // 
            this.tsbFeedback.Image = ((System.Drawing.Image)(resources.GetObject("tsbFeedback.Image")));
            this.tsbFeedback.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFeedback.Name = "tsbFeedback";
            this.tsbFeedback.Size = new System.Drawing.Size(56, 24);
            this.tsbFeedback.Text = "反馈";
            this.tsbFeedback.Click += new System.EventHandler(this.tsbFeedback_Click);
            // 
            // tsbFormula
            // 
            this.tsbFormula.Checked = true;
            this.tsbFormula.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbFormula.Image = Properties.Resources.Formula;
            this.tsbFormula.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFormula.Name = "tsbFormula";
            this.tsbFormula.Size = new System.Drawing.Size(80, 24);
            this.tsbFormula.Text = "公式校验";
            this.tsbFormula.Visible = false;
            this.tsbFormula.CheckedChanged += new System.EventHandler(this.tsbFormula_CheckedChanged);
            this.tsbFormula.Click += new System.EventHandler(this.tsbFormula_Click);
            // 
            // tsbTBSM
            // 
            this.tsbTBSM.Image = Properties.Resources._15;
            this.tsbTBSM.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTBSM.Name = "tsbTBSM";
            this.tsbTBSM.Size = new System.Drawing.Size(80, 24);
            this.tsbTBSM.Text = "填报说明";
            this.tsbTBSM.Click += new System.EventHandler(this.tsbTBSM_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(56, 24);
            this.tsbPrint.Text = "打印";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // tsbExport
            // 
            this.tsbExport.Image = ((System.Drawing.Image)(resources.GetObject("tsbExport.Image")));
            this.tsbExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Size = new System.Drawing.Size(56, 24);
            this.tsbExport.Text = "导出";
            this.tsbExport.Click += new System.EventHandler(this.tsbExport_Click);
            // 
            // tsbFullScreen
            // 
            this.tsbFullScreen.Image = Properties.Resources._29;
            this.tsbFullScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFullScreen.Name = "tsbFullScreen";
            this.tsbFullScreen.Size = new System.Drawing.Size(56, 24);
            this.tsbFullScreen.Text = "全屏";
            this.tsbFullScreen.Click += new System.EventHandler(this.tsbFullScreen_Click);
            // 
            // scTBSM
            // 
            this.scTBSM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scTBSM.Location = new System.Drawing.Point(0, 27);
            this.scTBSM.Name = "scTBSM";
            this.scTBSM.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scTBSM.Panel1
            // 
            this.scTBSM.Panel1.Controls.Add(this.fpSpread1);
            // 
            // scTBSM.Panel2
            // 
            this.scTBSM.Panel2.Controls.Add(this.tcInfo);
            this.scTBSM.Size = new System.Drawing.Size(994, 499);
            this.scTBSM.SplitterDistance = 282;
            this.scTBSM.TabIndex = 27;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, 运输发票, Row 0, Column 0, ";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new System.Drawing.Size(994, 282);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.TabStripRatio = 0.8D;
            this.fpSpread1.DialogKey += new FarPoint.Win.Spread.DialogKeyEventHandler(this.fpSpread1_DialogKey);
            this.fpSpread1.SheetTabClick += new FarPoint.Win.Spread.SheetTabClickEventHandler(this.fpSpread1_SheetTabClick);
            this.fpSpread1.ActiveSheetChanged += new System.EventHandler(this.fpSpread1_ActiveSheetChanged);
            this.fpSpread1.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread1_Change);
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.EditChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread1_EditChange);
            // 
            // tcInfo
            // 
            this.tcInfo.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tcInfo.Controls.Add(this.tpTBSM);
            this.tcInfo.Controls.Add(this.tpBXX);
            this.tcInfo.Controls.Add(this.tpSHJG);
            this.tcInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcInfo.Location = new System.Drawing.Point(0, 0);
            this.tcInfo.Name = "tcInfo";
            this.tcInfo.SelectedIndex = 0;
            this.tcInfo.Size = new System.Drawing.Size(994, 213);
            this.tcInfo.TabIndex = 2;
            // 
            // tpTBSM
            // 
            this.tpTBSM.Controls.Add(this.txtTBSM);
            this.tpTBSM.Location = new System.Drawing.Point(4, 4);
            this.tpTBSM.Name = "tpTBSM";
            this.tpTBSM.Padding = new System.Windows.Forms.Padding(3);
            this.tpTBSM.Size = new System.Drawing.Size(986, 187);
            this.tpTBSM.TabIndex = 0;
            this.tpTBSM.Text = "填报说明";
            this.tpTBSM.UseVisualStyleBackColor = true;
            // 
            // txtTBSM
            // 
            this.txtTBSM.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTBSM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTBSM.Location = new System.Drawing.Point(3, 3);
            this.txtTBSM.Multiline = true;
            this.txtTBSM.Name = "txtTBSM";
            this.txtTBSM.ReadOnly = true;
            this.txtTBSM.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTBSM.Size = new System.Drawing.Size(980, 181);
            this.txtTBSM.TabIndex = 0;
            // 
            // tpBXX
            // 
            this.tpBXX.Controls.Add(this.dgvBXX);
            this.tpBXX.Location = new System.Drawing.Point(4, 4);
            this.tpBXX.Name = "tpBXX";
            this.tpBXX.Padding = new System.Windows.Forms.Padding(3);
            this.tpBXX.Size = new System.Drawing.Size(986, 187);
            this.tpBXX.TabIndex = 2;
            this.tpBXX.Text = "表信息";
            this.tpBXX.UseVisualStyleBackColor = true;
            // 
            // dgvBXX
            // 
            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.AllowUserToDeleteRows = false;
            this.dgvBXX.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(227)))));
            this.dgvBXX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBXX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOrderNo,
            this.colTS_BB_BXXBSM,
            this.colIsMust,
            this.colIsSaved});
            this.dgvBXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBXX.Location = new System.Drawing.Point(3, 3);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.Size = new System.Drawing.Size(980, 181);
            this.dgvBXX.TabIndex = 30;
            this.dgvBXX.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);
            // 
            // colOrderNo
            // 
            this.colOrderNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colOrderNo.DataPropertyName = "OrderNo";
            this.colOrderNo.HeaderText = "序号";
            this.colOrderNo.Name = "colOrderNo";
            this.colOrderNo.ReadOnly = true;
            this.colOrderNo.Width = 54;
            // 
            // colTS_BB_BXXBSM
            // 
            this.colTS_BB_BXXBSM.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colTS_BB_BXXBSM.DataPropertyName = "TS_BB_BXX.BSM";
            this.colTS_BB_BXXBSM.HeaderText = "报表名称";
            this.colTS_BB_BXXBSM.Name = "colTS_BB_BXXBSM";
            this.colTS_BB_BXXBSM.ReadOnly = true;
            this.colTS_BB_BXXBSM.Width = 78;
            // 
            // colIsMust
            // 
            this.colIsMust.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsMust.HeaderText = "是否必填表";
            this.colIsMust.Name = "colIsMust";
            this.colIsMust.ReadOnly = true;
            this.colIsMust.Width = 90;
            // 
            // colIsSaved
            // 
            this.colIsSaved.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsSaved.HeaderText = "是否已保存";
            this.colIsSaved.Name = "colIsSaved";
            this.colIsSaved.ReadOnly = true;
            this.colIsSaved.Width = 90;
            // 
            // tpSHJG
            // 
            this.tpSHJG.Controls.Add(this.dgvSHJG);
            this.tpSHJG.Location = new System.Drawing.Point(4, 4);
            this.tpSHJG.Name = "tpSHJG";
            this.tpSHJG.Padding = new System.Windows.Forms.Padding(3);
            this.tpSHJG.Size = new System.Drawing.Size(986, 187);
            this.tpSHJG.TabIndex = 1;
            this.tpSHJG.Text = "审核结果";
            this.tpSHJG.UseVisualStyleBackColor = true;
            // 
            // dgvSHJG
            // 
            this.dgvSHJG.AllowUserToAddRows = false;
            this.dgvSHJG.AllowUserToDeleteRows = false;
            this.dgvSHJG.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgvSHJG.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(227)))));
            this.dgvSHJG.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSHJG.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colResultBSM,
            this.colResultLC,
            this.colResultSHGX,
            this.colResultGZMS});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSHJG.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSHJG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSHJG.Location = new System.Drawing.Point(3, 3);
            this.dgvSHJG.MultiSelect = false;
            this.dgvSHJG.Name = "dgvSHJG";
            this.dgvSHJG.ReadOnly = true;
            this.dgvSHJG.RowTemplate.Height = 23;
            this.dgvSHJG.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSHJG.Size = new System.Drawing.Size(980, 181);
            this.dgvSHJG.TabIndex = 31;
            // 
            // colResultBSM
            // 
            this.colResultBSM.DataPropertyName = "BSM";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colResultBSM.DefaultCellStyle = dataGridViewCellStyle2;
            this.colResultBSM.HeaderText = "报表名称";
            this.colResultBSM.Name = "colResultBSM";
            this.colResultBSM.ReadOnly = true;
            this.colResultBSM.Width = 133;
            // 
            // colResultLC
            // 
            this.colResultLC.DataPropertyName = "LC";
            this.colResultLC.HeaderText = "栏次";
            this.colResultLC.Name = "colResultLC";
            this.colResultLC.ReadOnly = true;
            this.colResultLC.Width = 60;
            // 
            // colResultSHGX
            // 
            this.colResultSHGX.DataPropertyName = "SHGX";
            this.colResultSHGX.HeaderText = "审核关系";
            this.colResultSHGX.Name = "colResultSHGX";
            this.colResultSHGX.ReadOnly = true;
            this.colResultSHGX.Width = 80;
            // 
            // colResultGZMS
            // 
            this.colResultGZMS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colResultGZMS.DataPropertyName = "GZMS";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colResultGZMS.DefaultCellStyle = dataGridViewCellStyle3;
            this.colResultGZMS.HeaderText = "公式";
            this.colResultGZMS.Name = "colResultGZMS";
            this.colResultGZMS.ReadOnly = true;
            // 
            // frmTS_CW_XQY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 526);
            this.Controls.Add(this.scTBSM);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmTS_CW_XQY";
            this.Text = "财务报表小企业";
            this.Load += new System.EventHandler(this.frmTS_CW_SmallQY_Load);
            this.Shown += new System.EventHandler(this.frmTS_CW_XQY_Shown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.frmTS_CW_XQY_PreviewKeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.scTBSM.Panel1.ResumeLayout(false);
            this.scTBSM.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scTBSM)).EndInit();
            this.scTBSM.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            this.tcInfo.ResumeLayout(false);
            this.tpTBSM.ResumeLayout(false);
            this.tpTBSM.PerformLayout();
            this.tpBXX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).EndInit();
            this.tpSHJG.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSHJG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbExtract;
        private System.Windows.Forms.ToolStripButton tsbAddLine;
        private System.Windows.Forms.ToolStripButton tsbDeleteLine;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbDeclare;
        private System.Windows.Forms.ToolStripButton tsbFeedback;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbSelect;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Panel1 holds the grid and Panel2 the info tabs. The Load handler collapses Panel2, and
        /// tsbTBSM_Click toggles it.
        /// </summary>
        private System.Windows.Forms.SplitContainer scTBSM;
        /// <summary>
        /// Holds every statement as a sheet. Each sheet's Tag carries the table code that the
        /// loaders, savers and checks compare against.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.ToolStripButton tsbTBSM;
        /// <summary>
        /// Its Checked state is the switch Check_Data reads. Loaders set it from each header's
        /// SFGSJY, and the designer hides the button.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbFormula;
        private System.Windows.Forms.ToolStripButton tsbExcelImport;
        private System.Windows.Forms.ToolStripButton tsbExcelDownload;
        private System.Windows.Forms.TabControl tcInfo;
        private System.Windows.Forms.TabPage tpTBSM;
        private System.Windows.Forms.TextBox txtTBSM;
        private System.Windows.Forms.TabPage tpBXX;
        /// <summary>
        /// Lists mandatory statements that were still unsaved after a filing attempt, bound to
        /// lstNeed.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTS_BB_BXXBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsMust;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsSaved;
        private System.Windows.Forms.TabPage tpSHJG;
        private System.Windows.Forms.ToolStripButton tsbFullScreen;
        /// <summary>
        /// Shows the filing dialog's audit results, with columns bound to BSM, LC, SHGX and GZMS.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvSHJG;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultLC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultSHGX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultGZMS;
        private System.Windows.Forms.ToolStripButton tsbTLImp;
        private System.Windows.Forms.ToolStripButton tsbResetDeclare;
        #endregion
    }
}
