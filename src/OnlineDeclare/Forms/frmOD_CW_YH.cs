/*
 * Hosts a FarPoint spreadsheet with four bank-type financial statements, told apart by each
 * sheet's integer Tag (931 to 934), and moves their figures between cells and storage. Activating
 * a sheet runs fpSpread1_ActiveSheetChanged, which loads the sheet's template, fills saved figures
 * once (or, for three statements, the previous period's figures when none are saved) and reapplies
 * the declaration lock. Saving reads fixed cell ranges back into detail rows under one header
 * record per taxpayer, statement and period. The period string comes from CW_YJNBZ: 1 month, 2
 * season, 3 year, and most places fall back to month. pubXMLFileLst holds the shared per-sheet
 * state: load, editing and formula flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Ionic.Zip;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using FarPoint.Win.Spread;
using NPOI.HSSF.UserModel;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 财务报表_银行类
    /// </summary>
    public partial class frmOD_CW_YH : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// Designer controls are created first; init_var then sets the period bounds and buffers,
        /// and it touches no control.
        /// </summary>
        public frmOD_CW_YH()
        {
            InitializeComponent();
            init_var();
        }

        #region "模块变量设置"
        private string[] lrb;
        private string[] xjllb;
        private string[] zcfzb;
        #endregion

        #region "属性"

        /// <summary>
        /// 代码所属模块
        /// </summary>
        /// <value></value>
        public EnumModuleType ModuleType { get; set; }
        #endregion

        /// <summary>
        /// Sets sq_start and sq_stop from the reporting cycle in CW_YJNBZ: 1 takes the month
        /// bounds, 2 the season bounds, 3 the year bounds, and any other value falls back to the
        /// month bounds. The field initializers set both to empty text before the constructor body
        /// runs, so this call overwrites them. It is public, so calling it again recomputes them
        /// from the current CW_YJNBZ.
        /// </summary>
        public void init_var()
        {
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    sq_start = OD_SB_Date.MonthStartString;
                    sq_stop = OD_SB_Date.MonthEndString;
                    break;
                case 2:
                    sq_start = OD_SB_Date.SeasonStartString;
                    sq_stop = OD_SB_Date.SeasonEndString;
                    break;
                case 3:
                    sq_start = OD_SB_Date.YearStartString;
                    sq_stop = OD_SB_Date.YearEndString;
                    break;
                default:
                    sq_start = OD_SB_Date.MonthStartString;
                    sq_stop = OD_SB_Date.MonthEndString;
                    break;
            }
            lrb = new string[150];
            xjllb = new string[150];
            zcfzb = new string[150];
        }

        /// <summary>
        /// 起始日期
        /// </summary>
        string sq_start = "";
        /// <summary>
        /// 截止日期
        /// </summary>
        string sq_stop = "";

        /// <summary>
        /// 当前表单关联的XML文件
        /// </summary>
        IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();

        /// <summary>
        /// 加载表单的XML信息
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Cleared first, so repeated calls rebuild the list instead of appending a second copy
            // of every entry.
            pubXMLFileLst.Clear();

            // Report definitions of the bank-type statement group, sorted by OrderNo; this order
            // becomes the order of the list that LoadSpreadSheetEx later receives.
            var _bbbyLst = BLLInstance.CreateOD_BB_BXX().GetModelList((int)EnumOD_SB_UISZDM.财务报表_银行类).OrderBy(r => r.OrderNo).ToList();
            for (int x = 0; x < _bbbyLst.Count; x++)
            {
                // Each definition gets its template path, the startup folder's OnlineDeclare\BBBY
                // joined with its XmlPath. Mandatory reports (IsMust 1) start visible and optional
                // ones hidden until a saved selection below turns them on. Both load flags start
                // false, so Load_SB_Data treats every sheet as not yet filled.
                OD_XMLFileInfoEx info = new OD_XMLFileInfoEx
                {
                    OD_BB_BXX = _bbbyLst[x],
                    PathAbsolute = Path.Combine(
                        Application.StartupPath + @"\OnlineDeclare\BBBY",
                        _bbbyLst[x].XmlPath
                     ),
                    IsMust = (_bbbyLst[x].IsMust == 1 ? true : false),
                    IsVisible = (_bbbyLst[x].IsMust == 1 ? true : false),
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(info);
            }
            // Period-type string that keys the taxpayer's saved report selection, mapped from
            // CW_YJNBZ the same way init_var maps the bounds.
            string _bblx = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: _bblx = OD_SB_Date.MonthString; break;
                case 2: _bblx = OD_SB_Date.SeasonString; break;
                case 3: _bblx = OD_SB_Date.YearString; break;
                default:
                    _bblx = OD_SB_Date.MonthString; break;
            }
            // Saved selections for this taxpayer, this statement group and this period type.
            var _bbbyselLst = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表_银行类, _bblx);

            // Selections match definitions by BDH and only ever set IsVisible to true, so a
            // mandatory report stays visible, duplicate selections change nothing, and a selection
            // without a matching definition is ignored.
            for (int x = 0; x < _bbbyselLst.Count; x++)
            {
                for (int y = 0; y < pubXMLFileLst.Count; y++)
                {
                    if (_bbbyselLst[x].BDH == pubXMLFileLst[y].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[y].IsVisible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the sheet whose Tag equals inBDH with stored figures, at most once per list entry.
        /// If no sheet carries that Tag, sheet stays a detached new SheetView and the fill writes
        /// into it rather than into the spreadsheet.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            SheetView sheet = new SheetView();
            for (int x = 0; x < fpSpread1.Sheets.Count; x++)
            {
                // The cast unboxes Tag, so every sheet Tag must hold a boxed int; any other value
                // throws InvalidCastException. The scan keeps the last match.
                if ((int)fpSpread1.Sheets[x].Tag == inBDH)
                {
                    sheet = fpSpread1.Sheets[x];
                }
            }
            // The fill writes into template cells, so an entry whose XML is not marked loaded is
            // refused with an exception; Save_SB_All and tsbExport_Click catch it.
            for (int x = 0; x < pubXMLFileLst.Count; x++)
            {
                if (pubXMLFileLst[x].OD_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[x].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }
            for (int x = 0; x < pubXMLFileLst.Count; x++)
            {
                if (pubXMLFileLst[x].OD_BB_BXX.BDH == inBDH)
                {
                    // The formula state is reapplied on every activation, before the once-only
                    // test, so switching back to an already filled sheet still restores its
                    // formula setting.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    // IsLoadData is set before the fill, not after, so a fill that throws leaves
                    // the flag true; Save_SB_All resets it in that case.
                    if (pubXMLFileLst[x].IsLoadData)
                    {
                        return;
                    }
                    else
                    {
                        pubXMLFileLst[x].IsLoadData = true;
                    }
                    break;
                }
            }
            //资产负债表
            if (inBDH == 934)
            {
                // Tag 934 is the balance sheet, 931 the income statement, 933 the cash flow
                // statement and 932 the owners' equity changes statement, the same routing the
                // save paths use.
                LoadCW_YH_ZCFZ(sheet);
            }
            //利润表
            if (inBDH == 931)
            {
                LoadCW_YH_LRB(sheet);
            }
            //现金流量表
            if (inBDH == 933)
            {
                LoadCW_YH_XJLL(sheet);
            }
            //所有者权益变动表
            if (inBDH == 932)
            {
                LoadCW_YH_QYBD(sheet);
            }
        }

        /// <summary>
        /// Fills the income statement from the record saved for the current period; without one,
        /// formula checking is turned on and the previous period is copied in through LoadSQSJ.
        /// Header cells are written to the active sheet rather than sv; both are the same sheet
        /// when the call comes from fpSpread1_ActiveSheetChanged.
        /// </summary>
        private void LoadCW_YH_LRB(SheetView sv)
        {
            int month = PublicInfo.Sys_Comp.CW_YJNBZ;
            string yearmonth = null;
            string yearmonthSpan = string.Empty;
            // CW_YJNBZ picks both the record key and the header text; the default branch sets only
            // the key and leaves yearmonthSpan as empty text.
            switch (month)
            {
                case 1:
                    yearmonth = OD_SB_Date.MonthString;
                    yearmonthSpan = OD_SB_Date.MonthSpanString;
                    break;
                case 2:
                    yearmonth = OD_SB_Date.SeasonString;
                    yearmonthSpan = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    yearmonth = OD_SB_Date.YearString;
                    yearmonthSpan = OD_SB_Date.YearSpanString;
                    break;
                default:
                    yearmonth = OD_SB_Date.MonthString;
                    break;
            }

            //设置表头信息
            fpSpread1.ActiveSheet.Cells[2, 0].Text = yearmonthSpan;
            // With the line above, rows 2 and 3 of column 0 form the sheet header: the period span
            // and the taxpayer id.
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();

            // The header record is looked up by taxpayer id, statement code and period string; its
            // BXH keys the detail rows.
            var _model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表_银行类_利润表, yearmonth);
            if (_model != null)
            {
                // The saved SFGSJY flag restores the formula toggle. The handler is called
                // directly because CheckedChanged fires only when the value differs, and the
                // per-sheet formula flag must be written either way.
                if (_model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // GetModelList takes a filter text; the details are selected by the header's BXH.
                var _mxblist = BLLInstance.CreateOD_CW_YH_Lrb().GetModelList("BXH=" + _model.BXH);
                for (int x = 0; x < _mxblist.Count; x++)
                {
                    // Row is LC + 4: LC 1 lands on row 5 and LC 33 on row 37, the range SaveSheet2
                    // reads back. Column 2 takes BQJE and column 3 SNJE; a cell whose text
                    // contains '--' keeps its text.
                    if (!sv.Cells[_mxblist[x].LC + 4, 2].Text.Contains("--"))
                    {
                        sv.Cells[_mxblist[x].LC + 4, 2].Text = _mxblist[x].BQJE.ToString();
                    }
                    if (!sv.Cells[_mxblist[x].LC + 4, 3].Text.Contains("--"))
                    {
                        sv.Cells[_mxblist[x].LC + 4, 3].Text = _mxblist[x].SNJE.ToString();
                    }
                }
            }
            else
            {
                //自动提取本期与上期
                this.tsbFormula.Checked = true;
                // No record for this period yet, so the previous period's saved figures fill the
                // sheet instead.
                LoadSQSJ();

            }
        }

        /// <summary>
        /// Fills the balance sheet. Rows are not derived from LC here: each row from 6 to 40
        /// carries two LC numbers in its own cells, column 1 for the left half and column 5 for the
        /// right half, and the details are matched against them.
        /// </summary>
        private void LoadCW_YH_ZCFZ(SheetView sv)
        {
            int month = PublicInfo.Sys_Comp.CW_YJNBZ;
            string yearmonth = null;
            string yearmonthSpan = string.Empty;
            switch (month)
            {
                case 1:
                    yearmonth = OD_SB_Date.MonthString;
                    yearmonthSpan = OD_SB_Date.MonthSpanString;
                    break;
                case 2:
                    yearmonth = OD_SB_Date.SeasonString;
                    yearmonthSpan = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    yearmonth = OD_SB_Date.YearString;
                    yearmonthSpan = OD_SB_Date.YearSpanString;
                    break;
                default:
                    yearmonth = OD_SB_Date.MonthString;
                    break;
            }
            //设置表头信息
            fpSpread1.ActiveSheet.Cells[2, 0].Text = yearmonthSpan;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();

            var _model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表_银行类_资产负债表, yearmonth);
            if (_model != null)
            {
                if (_model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                var _mxblist = BLLInstance.CreateOD_CW_YH_Zcfzb().GetModelList("BXH=" + _model.BXH);
                // Every detail is compared with both LCs of each row. Example: if row 10 shows LC
                // 3 in column 1 and LC 40 in column 5, detail LC 3 fills column 3 with QMYE and
                // column 2 with NCYE, and detail LC 40 fills columns 7 and 6 the same way. No '--'
                // test is made on this sheet.
                for (int x = 6; x <= 40; x++)
                {
                    int _zcLin1 = OD_DataConvert.GetInt32FromCellText(sv.Cells[x, 1].Text);
                    int _zcLin2 = OD_DataConvert.GetInt32FromCellText(sv.Cells[x, 5].Text);
                    for (int y = 0; y < _mxblist.Count; y++)
                    {
                        if (_mxblist[y].LC == _zcLin1)
                        {
                            sv.Cells[x, 3].Text = _mxblist[y].QMYE.ToString();
                            sv.Cells[x, 2].Text = _mxblist[y].NCYE.ToString();
                        }
                        if (_mxblist[y].LC == _zcLin2)
                        {
                            sv.Cells[x, 7].Text = _mxblist[y].QMYE.ToString();
                            sv.Cells[x, 6].Text = _mxblist[y].NCYE.ToString();
                        }
                    }
                }
            }
            else
            {
                //自动提取本期与上期
                this.tsbFormula.Checked = true;
                LoadSQSJ();

            }
        }

        /// <summary>
        /// Fills the cash flow statement with the income statement's layout, row = LC + 4, but over
        /// LC 1 to 41, rows 5 to 45, the range SaveSheet3 reads.
        /// </summary>
        private void LoadCW_YH_XJLL(SheetView sv)
        {
            int month = PublicInfo.Sys_Comp.CW_YJNBZ;
            string yearmonth = null;
            string yearmonthSpan = string.Empty;
            switch (month)
            {
                case 1:
                    yearmonth = OD_SB_Date.MonthString;
                    yearmonthSpan = OD_SB_Date.MonthSpanString;
                    break;
                case 2:
                    yearmonth = OD_SB_Date.SeasonString;
                    yearmonthSpan = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    yearmonth = OD_SB_Date.YearString;
                    yearmonthSpan = OD_SB_Date.YearSpanString;
                    break;
                default:
                    yearmonth = OD_SB_Date.MonthString;
                    break;
            }

            //设置表头信息
            fpSpread1.ActiveSheet.Cells[2, 0].Text = yearmonthSpan;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();

            var _model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表_银行类_现金流量表, yearmonth);
            if (_model != null)
            {
                if (_model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                var _mxblist = BLLInstance.CreateOD_CW_YH_Xjllb().GetModelList("BXH=" + _model.BXH);
                for (int x = 0; x < _mxblist.Count; x++)
                {
                    // Same '--' rule as the income statement: such cells keep their text.
                    if (!sv.Cells[_mxblist[x].LC + 4, 2].Text.Contains("--"))
                    {
                        sv.Cells[_mxblist[x].LC + 4, 2].Text = _mxblist[x].BQJE.ToString();
                    }
                    if (!sv.Cells[_mxblist[x].LC + 4, 3].Text.Contains("--"))
                    {
                        sv.Cells[_mxblist[x].LC + 4, 3].Text = _mxblist[x].SNJE.ToString();
                    }
                }
            }
            else
            {
                //自动提取本期与上期
                this.tsbFormula.Checked = true;
                LoadSQSJ();

            }
        }

        /// <summary>
        /// Fills the owners' equity changes statement, whose rows start lower: row = LC + 7, so LC
        /// 1 lands on row 8 and LC 29 on row 36, matching SaveSheet4QYBD. Columns 2 to 10 take BN1
        /// to BN9 and columns 11 to 19 take SN1 to SN9, each skipped when the cell text contains
        /// '--'.
        /// </summary>
        private void LoadCW_YH_QYBD(SheetView sv)
        {
            int month = PublicInfo.Sys_Comp.CW_YJNBZ;
            string yearmonth = null;
            string yearmonthSpan = string.Empty;
            switch (month)
            {
                case 1:
                    yearmonth = OD_SB_Date.MonthString;
                    yearmonthSpan = OD_SB_Date.MonthSpanString;
                    break;
                case 2:
                    yearmonth = OD_SB_Date.SeasonString;
                    yearmonthSpan = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    yearmonth = OD_SB_Date.YearString;
                    yearmonthSpan = OD_SB_Date.YearSpanString;
                    break;
                default:
                    yearmonth = OD_SB_Date.MonthString;
                    break;
            }

            //设置表头信息
            fpSpread1.ActiveSheet.Cells[2, 0].Text = yearmonthSpan;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();

            var _model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表_银行类_所有者权益变动表, yearmonth);
            if (_model != null)
            {
                if (_model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                var _mxblist = BLLInstance.CreateOD_CW_YH_Syzqybdb().GetModelList("BXH=" + _model.BXH);
                // At most 29 details are used, the count SaveSheet4QYBD writes; the limit counts
                // list positions, not LC values.
                for (int x = 0; (x < _mxblist.Count) && (x < 29); x++)
                {
                    if (!sv.Cells[_mxblist[x].LC + 7, 2].Text.Contains("--"))
                    {
                        sv.Cells[_mxblist[x].LC + 7, 2].Text = _mxblist[x].BN1.ToString();
                    }
                    if (!sv.Cells[_mxblist[x].LC + 7, 3].Text.Contains("--"))
                    {
                        sv.Cells[_mxblist[x].LC + 7, 3].Text = _mxblist[x].BN2.ToString();
                    }
                    if (!sv.Cells[_mxblist[x].LC + 7, 4].Text.Contains("--"))
                    {
                        sv.Cells[_mxblist[x].LC + 7, 4].Text = _mxblist[x].BN3.ToString();
                    }
                    if (!sv.Cells[_mxblist[x].LC + 7, 5].Text.Contains("--"))
                    {
                        sv.Cells[_mxblist[x].LC + 7, 5].Text = _mxblist[x].BN4.ToString();
                    }
                    if (!sv.Cells[_mxblist[x].LC + 7, 6].Text.Contains("--"))
                    {
                        sv.Cells[_mxblist[x].LC + 7, 6].Text = _mxblist[x].BN5.ToString();
                    }
                    if (!sv.Cells[_mxblist[x].LC + 7, 7].Text.Contains("--"))
                    {
                        sv.Cells[_mxblist[x].LC + 7, 7].Text = _mxblist[x].BN6.ToString();
                    }
                    if (!sv.Cells[_mxblist[x].LC + 7, 8].Text.Contains("--"))
                    {
                        sv.Cells[_mxblist[x].LC + 7, 8].Text = _mxblist[x].BN7.ToString();
                    }
                    if (!sv.Cells[_mxblist[x].LC + 7, 9].Text.Contains("--"))
                    {
                        sv.Cells[_mxblist[x].LC + 7, 9].Text = _mxblist[x].BN8.ToString();
                    }
                    if (!sv.Cells[_mxblist[x].LC + 7, 10].Text.Contains("--"))
                    {
                        sv.Cells[_mxblist[x].LC + 7, 10].Text = _mxblist[x].BN9.ToString();
                    }

                    if (!sv.Cells[_mxblist[x].LC + 7, 11].Text.Contains("--"))
                    {
                        sv.Cells[_mxblist[x].LC + 7, 11].Text = _mxblist[x].SN1.ToString();
                    }
                    if (!sv.Cells[_mxblist[x].LC + 7, 12].Text.Contains("--"))
                    {
                        sv.Cells[_mxblist[x].LC + 7, 12].Text = _mxblist[x].SN2.ToString();
                    }
                    if (!sv.Cells[_mxblist[x].LC + 7, 13].Text.Contains("--"))
                    {
                        sv.Cells[_mxblist[x].LC + 7, 13].Text = _mxblist[x].SN3.ToString();
                    }
                    if (!sv.Cells[_mxblist[x].LC + 7, 14].Text.Contains("--"))
                    {
                        sv.Cells[_mxblist[x].LC + 7, 14].Text = _mxblist[x].SN4.ToString();
                    }
                    if (!sv.Cells[_mxblist[x].LC + 7, 15].Text.Contains("--"))
                    {
                        sv.Cells[_mxblist[x].LC + 7, 15].Text = _mxblist[x].SN5.ToString();
                    }
                    if (!sv.Cells[_mxblist[x].LC + 7, 16].Text.Contains("--"))
                    {
                        sv.Cells[_mxblist[x].LC + 7, 16].Text = _mxblist[x].SN6.ToString();
                    }
                    if (!sv.Cells[_mxblist[x].LC + 7, 17].Text.Contains("--"))
                    {
                        sv.Cells[_mxblist[x].LC + 7, 17].Text = _mxblist[x].SN7.ToString();
                    }
                    if (!sv.Cells[_mxblist[x].LC + 7, 18].Text.Contains("--"))
                    {
                        sv.Cells[_mxblist[x].LC + 7, 18].Text = _mxblist[x].SN8.ToString();
                    }
                    if (!sv.Cells[_mxblist[x].LC + 7, 19].Text.Contains("--"))
                    {
                        sv.Cells[_mxblist[x].LC + 7, 19].Text = _mxblist[x].SN9.ToString();
                    }
                }
            }
            else
            {
                //自动提取本期与上期
                this.tsbFormula.Checked = true;
            }
        }

        /// <summary>
        /// Applies the balance rules only while formula checking is on; with it off every sheet
        /// passes. The first broken rule shows a warning naming the sheet and returns false.
        /// Messages speak in LC numbers while cells are addressed by row; on the income sheet row =
        /// LC + 4.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            if (tsbFormula.Checked)
            {
                //利润表
                if ((int)sv.Tag == 931)
                {
                    // The loop runs for column 2 only, since x starts at 2 and must stay below 3.
                    for (int x = 2; x < 3; x++)
                    {
                        // Row 35 (LC 31) must equal row 36 (LC 32) plus row 37 (LC 33). Example:
                        // 100 against 30 + 70 passes, against 30 + 60 fails. fpSpread1_Change
                        // keeps this rule by recomputing one of rows 36 and 37 when the other is
                        // edited.
                        if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[35, x].Text) != OD_DataConvert.GetDecimalFromCellText(sv.Cells[36, x].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[37, x].Text))
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n31行数据不等于32行数据加33行数据");
                            return false;
                        }
                        // Row 35 (LC 31) must also equal row 28 (LC 24) plus row 34 (LC 30).
                        if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[35, x].Text) != OD_DataConvert.GetDecimalFromCellText(sv.Cells[28, x].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[34, x].Text))
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n31行数据不等于24行数据加30行数据");
                            return false;
                        }
                        // Row 28 (LC 24) must equal row 29 plus row 30 (LC 25 and 26).
                        if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[28, x].Text) != OD_DataConvert.GetDecimalFromCellText(sv.Cells[29, x].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[30, x].Text))
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n24行数据不等于25行数据加26行数据");
                            return false;
                        }
                        // Row 28 (LC 24) must also equal row 26 (LC 22) minus row 27 (LC 23), so
                        // both breakdowns of it have to agree.
                        if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[28, x].Text) != OD_DataConvert.GetDecimalFromCellText(sv.Cells[26, x].Text) - OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, x].Text))
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n24行数据不等于22行数据减23行数据");
                            return false;
                        }
                    }
                }
                //资产负债表
                if ((int)sv.Tag == 934)
                {
                    // Balance sheet: row 40 must agree across the two halves, column 2 with column
                    // 6 and column 3 with column 7; the message names LC 27 and LC 61 for that
                    // row.
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[40, 2].Text) != OD_DataConvert.GetDecimalFromCellText(sv.Cells[40, 6].Text)
                        || OD_DataConvert.GetDecimalFromCellText(sv.Cells[40, 3].Text) != OD_DataConvert.GetDecimalFromCellText(sv.Cells[40, 7].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n27行数据不等于61行数据");
                        return false;
                    }
                    // Only column 6 is checked: row 24 may not be less than rows 25 + 26 + 27 + 29
                    // + 30, row 28 left out. Example: 10, 20, 0, 5 and 5 sum to 40, so 40 passes
                    // and 39 fails. fpSpread1_Change writes exactly that sum into row 24, so an
                    // untouched row passes with equality.
                    for (int x = 6; x < 7; x++)
                    {
                        if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[24, x].Text) <
                            OD_DataConvert.GetDecimalFromCellText(sv.Cells[25, x].Text)
                            + OD_DataConvert.GetDecimalFromCellText(sv.Cells[26, x].Text)
                            + OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, x].Text)
                            + OD_DataConvert.GetDecimalFromCellText(sv.Cells[29, x].Text)
                            + OD_DataConvert.GetDecimalFromCellText(sv.Cells[30, x].Text))
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n45行数据应大于等于46+47+48+50+51");
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Saves every sheet in three passes: first each sheet is activated so its template and
        /// figures are loaded, then each loaded sheet is validated, then each sheet is written by
        /// Tag and its editing flag cleared. An exception in the first or third pass lands in the
        /// outer catch with one error message; a failed check returns early with the offending
        /// sheet active.
        /// </summary>
        private void Save_SB_All()
        {
            frmProgress pp = new frmProgress();
            try
            {
                //保存当前页面信息
                pp = new frmProgress
                {
                    ProValue = 0,
                    Text = "正在保存报表...",
                };
                for (int x = 0; x < fpSpread1.Sheets.Count; x++)
                {
                    // Progress percent by integer division: with 4 sheets it shows 0, 25, 50 and
                    // 75.
                    pp.ProValue = (x * 100) / fpSpread1.Sheets.Count;
                    pp.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[x].OD_BB_BXX.BJC);
                    // The entry's load flag is noted before activation so a failed load can be
                    // undone below.
                    OD_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(o => o.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[x].Tag);
                    bool bWasLoaded = info != null && info.IsLoadData;
                    try
                    {
                        // The tab-click handler only opens the gate that lets
                        // fpSpread1_ActiveSheetChanged do its work. If the assignment itself
                        // raises ActiveSheetChanged, that run closes the gate and the direct call
                        // returns at once; otherwise, for example when the sheet is already
                        // active, the direct call does the load.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[x];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        // A sheet that was not loaded before this attempt is marked not loaded
                        // again, since Load_SB_Data sets IsLoadData before filling; the rethrow
                        // then aborts the whole save.
                        if (info != null && !bWasLoaded) { info.IsLoadData = false; }
                        throw;
                    }
                }
                pp.Close();
                //提交的时候，表信息都是算过的
                for (int x = 0; x < fpSpread1.Sheets.Count; x++)
                {
                    // Sheets whose figures were never loaded from storage are left out of
                    // validation.
                    var temp2 = pubXMLFileLst.FirstOrDefault(temp => temp.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[x].Tag);
                    if (!temp2.IsLoadData)
                    {
                        continue;
                    }
                    // Nothing is written if any loaded sheet fails; the method returns before the
                    // operation log at its end. The gate is closed at this point, so activating
                    // the failing sheet triggers no reload.
                    if (!Check_Data(fpSpread1.Sheets[x]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[x];
                        return;
                    }
                }
                pp = new frmProgress
                {
                    ProValue = 0,
                    Text = "正在保存报表...",
                };
                pp.Show();
                // Every sheet is written, not only edited ones; the Tag picks the writer, and a
                // sheet with a Tag outside 931 to 934 is written by none yet still has its editing
                // flag cleared.
                for (int x = 0; x < fpSpread1.Sheets.Count; x++)
                {
                    pp.ProValue = (x * 100) / fpSpread1.Sheets.Count;
                    pp.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[x].SheetName);

                    if ((int)fpSpread1.Sheets[x].Tag == 934)
                    {
                        SaveSheet1(fpSpread1.Sheets[x]);
                    }
                    if ((int)fpSpread1.Sheets[x].Tag == 931)
                    {
                        SaveSheet2(fpSpread1.Sheets[x]);
                    }
                    if ((int)fpSpread1.Sheets[x].Tag == 933)
                    {
                        SaveSheet3(fpSpread1.Sheets[x]);
                    }
                    if ((int)fpSpread1.Sheets[x].Tag == 932)
                    {
                        SaveSheet4QYBD(fpSpread1.Sheets[x]);
                    }
                    // Cleared per sheet right after its write; if a later sheet throws, the
                    // earlier ones stay saved and unflagged while the rest keep their flag.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[x].Tag, false);
                }
                pp.Close();
                // Brings the form back to the front after the progress window closes, before the
                // success message.
                this.Activate();
                MessageEx.ShowOkMsg("保存成功！");
            }
            catch (Exception ex)
            {
                pp.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            //记录日志
            Pelbevio.eTax.Common.Public.PublicInfo pInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            // Reached after success and after a caught exception alike, so the log does not show
            // whether saving worked.
            pInfo.AddOprLog("财务报表-银行类-全部保存数据");

        }

        /// <summary>
        /// Writes the balance sheet. The header record for taxpayer, statement and period is
        /// fetched, or added and fetched again, and its SFGSJY is updated from the sheet's formula
        /// flag. Detail rows are built from rows 6 to 40, left half first and then right half, and
        /// handed with the header's BXH to DeleteAddTran.
        /// </summary>
        private void SaveSheet1(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            int month = PublicInfo.Sys_Comp.CW_YJNBZ;
            string yearmonth = null;
            switch (month)
            {
                case 1:
                    yearmonth = OD_SB_Date.MonthString;
                    break;
                case 2:
                    yearmonth = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    yearmonth = OD_SB_Date.YearString;
                    break;
                default:
                    yearmonth = OD_SB_Date.MonthString;
                    break;
            }
            //报送原始表主键
            var _bsybmodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表_银行类_资产负债表, yearmonth);
            if (_bsybmodel == null)
            {
                OD_BB_BSY _bsymodel = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumOD_SB_UISZDM.财务报表_银行类_资产负债表,
                    SSSQ = yearmonth,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                // Re-reading after Add yields the stored record with its BXH; the added object
                // itself is not used again.
                BLLInstance.CreateOD_BB_BSY().Add(_bsymodel);
                _bsybmodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表_银行类_资产负债表, yearmonth);
            }
            // If even the re-read finds no record, no figures are written and only the operation
            // log is recorded.
            if (_bsybmodel != null)
            {
                _bsybmodel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(_bsybmodel);
                //资产负债表-原始数据
                #region "资产负债表"
                var mx = new List<OD_CW_YH_Zcfzb>();
                // Left half: LC from column 1, NCYE from column 2, QMYE from column 3.
                for (int j = 6; j <= 40; j++)
                {
                    OD_CW_YH_Zcfzb _mx = new OD_CW_YH_Zcfzb();
                    _mx = new OD_CW_YH_Zcfzb
                    {
                        BXH = _bsybmodel.BXH,
                        LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[j, 1].Text),
                        QMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 3].Text),
                        NCYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 2].Text)
                    };
                    //排除栏次为空的项
                    if (_mx.LC == 0)
                    {
                        continue;
                    }
                    this.fpSpread1.StopCellEditing();
                    mx.Add(_mx);
                }
                // Right half: LC from column 5, NCYE from column 6, QMYE from column 7. A half
                // whose LC parses to 0 adds nothing, so one row adds zero, one or two details.
                for (int j = 6; j <= 40; j++)
                {
                    OD_CW_YH_Zcfzb _mx = new OD_CW_YH_Zcfzb();
                    _mx = new OD_CW_YH_Zcfzb
                    {
                        BXH = _bsybmodel.BXH,
                        LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[j, 5].Text),
                        QMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 7].Text),
                        NCYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 6].Text)
                    };
                    //排除栏次为空的项
                    if (_mx.LC == 0)
                    {
                        continue;
                    }
                    this.fpSpread1.StopCellEditing();
                    mx.Add(_mx);
                }
                // The list holds every balance-sheet LC found on the sheet, not only changed ones,
                // and goes in one call with the header's BXH.
                BLLInstance.CreateOD_CW_YH_Zcfzb().DeleteAddTran(_bsybmodel.BXH, mx);
                #endregion
            }
            //记录日志
            Pelbevio.eTax.Common.Public.PublicInfo pInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            pInfo.AddOprLog("财务报表-银行类-资产负债表-保存数据");
        }

        /// <summary>
        /// Writes the income statement with the header handling of SaveSheet1. LC is not read from
        /// cells: j runs 1 to 33 and row j + 4 is read, so LC 1 is row 5 and LC 33 row 37, the
        /// inverse of LoadCW_YH_LRB. All 33 rows are stored, '--' cells included, as whatever
        /// GetDecimalFromCellText makes of their text.
        /// </summary>
        private void SaveSheet2(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            int month = PublicInfo.Sys_Comp.CW_YJNBZ;
            string yearmonth = null;
            switch (month)
            {
                case 1:
                    yearmonth = OD_SB_Date.MonthString;
                    break;
                case 2:
                    yearmonth = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    yearmonth = OD_SB_Date.YearString;
                    break;
                default:
                    yearmonth = OD_SB_Date.MonthString;
                    break;
            }
            //报送原始表主键
            var _bsybmodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表_银行类_利润表, yearmonth);
            if (_bsybmodel == null)
            {
                OD_BB_BSY _bsymodel = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumOD_SB_UISZDM.财务报表_银行类_利润表,
                    SSSQ = yearmonth,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(_bsymodel);
                _bsybmodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表_银行类_利润表, yearmonth);
            }
            if (_bsybmodel != null)
            {
                _bsybmodel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(_bsybmodel);
                //利润表-原始数据
                #region "利润表"
                var mx = new List<OD_CW_YH_Lrb>();
                for (int j = 1; j <= 33; j++)
                {
                    OD_CW_YH_Lrb _mx = new OD_CW_YH_Lrb
                    {
                        BXH = _bsybmodel.BXH,
                        LC = j,
                        BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 4, 2].Text),
                        SNJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 4, 3].Text)
                    };
                    this.fpSpread1.StopCellEditing();
                    mx.Add(_mx);

                }
                BLLInstance.CreateOD_CW_YH_Lrb().DeleteAddTran(_bsybmodel.BXH, mx);
                #endregion

            }
            //记录日志
            Pelbevio.eTax.Common.Public.PublicInfo pInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            pInfo.AddOprLog("财务报表-银行类-利润表-保存数据");
        }

        /// <summary>
        /// Writes the cash flow statement like SaveSheet2, but for LC 1 to 41 read from rows 5 to
        /// 45.
        /// </summary>
        private void SaveSheet3(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            int month = PublicInfo.Sys_Comp.CW_YJNBZ;
            string yearmonth = null;
            switch (month)
            {
                case 1:
                    yearmonth = OD_SB_Date.MonthString;
                    break;
                case 2:
                    yearmonth = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    yearmonth = OD_SB_Date.YearString;
                    break;
                default:
                    yearmonth = OD_SB_Date.MonthString;
                    break;
            }
            //报送原始表主键
            var _bsybmodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表_银行类_现金流量表, yearmonth);
            if (_bsybmodel == null)
            {
                OD_BB_BSY _bsymodel = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumOD_SB_UISZDM.财务报表_银行类_现金流量表,
                    SSSQ = yearmonth,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(_bsymodel);
                _bsybmodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表_银行类_现金流量表, yearmonth);
            }
            if (_bsybmodel != null)
            {
                _bsybmodel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(_bsybmodel);
                //现金流量表-原始数据
                #region "现金流量表"
                var mx = new List<OD_CW_YH_Xjllb>();
                for (int j = 1; j <= 41; j++)
                {
                    OD_CW_YH_Xjllb _mx = new OD_CW_YH_Xjllb
                    {
                        BXH = _bsybmodel.BXH,
                        LC = j,
                        BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 4, 2].Text),
                        SNJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 4, 3].Text)
                    };
                    this.fpSpread1.StopCellEditing();
                    mx.Add(_mx);

                }
                BLLInstance.CreateOD_CW_YH_Xjllb().DeleteAddTran(_bsybmodel.BXH, mx);
                #endregion
            }
            //记录日志
            Pelbevio.eTax.Common.Public.PublicInfo pInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            pInfo.AddOprLog("财务报表-银行类-现金流量表-保存数据");
        }

        /// <summary>
        /// Writes the owners' equity changes statement; the header is keyed by the literal 932, the
        /// same Tag that routes a sheet here. Each of 29 rows, 8 to 36, becomes one detail with 18
        /// amounts: columns 2 to 10 go to BN1 to BN9 and columns 11 to 19 to SN1 to SN9.
        /// </summary>
        private void SaveSheet4QYBD(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            int month = PublicInfo.Sys_Comp.CW_YJNBZ;
            string yearmonth = null;
            switch (month)
            {
                case 1:
                    yearmonth = OD_SB_Date.MonthString;
                    break;
                case 2:
                    yearmonth = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    yearmonth = OD_SB_Date.YearString;
                    break;
                default:
                    yearmonth = OD_SB_Date.MonthString;
                    break;
            }
            //报送原始表主键
            var _bsybmodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 932, yearmonth);
            if (_bsybmodel == null)
            {
                OD_BB_BSY _bsymodel = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 932,
                    SSSQ = yearmonth,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(_bsymodel);
                _bsybmodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 932, yearmonth);
            }
            if (_bsybmodel != null)
            {
                _bsybmodel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(_bsybmodel);
                //所有者权益变动表-原始数据
                #region "所有者权益变动表"
                var mx = new List<OD_CW_YH_Syzqybdb>();
                for (int j = 0; j < 29; j++)
                {
                    // LC = j + 1 while row j + 8 is read, so row = LC + 7, the offset the load and
                    // copy methods use.
                    OD_CW_YH_Syzqybdb _mx = new OD_CW_YH_Syzqybdb
                    {
                        BXH = _bsybmodel.BXH,
                        LC = j + 1,
                        BN1 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 8, 2].Text),//本年数
                        BN2 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 8, 3].Text),
                        BN3 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 8, 4].Text),
                        BN4 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 8, 5].Text),
                        BN5 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 8, 6].Text),
                        BN6 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 8, 7].Text),
                        BN7 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 8, 8].Text),
                        BN8 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 8, 9].Text),
                        BN9 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 8, 10].Text),
                        SN1 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 8, 11].Text),//上年数
                        SN2 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 8, 12].Text),
                        SN3 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 8, 13].Text),
                        SN4 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 8, 14].Text),
                        SN5 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 8, 15].Text),
                        SN6 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 8, 16].Text),
                        SN7 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 8, 17].Text),
                        SN8 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 8, 18].Text),
                        SN9 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 8, 19].Text)
                    };
                    this.fpSpread1.StopCellEditing();
                    mx.Add(_mx);

                }
                BLLInstance.CreateOD_CW_YH_Syzqybdb().DeleteAddTran(_bsybmodel.BXH, mx);
                #endregion
            }
            //记录日志
            Pelbevio.eTax.Common.Public.PublicInfo pInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            pInfo.AddOprLog("财务报表-银行类-所有者权益表-保存数据");
        }

        /// <summary>
        /// In the 网上申报 module the row and declaration buttons are hidden; the feedback button is
        /// hidden further down in every module. The lower panel starts collapsed, with its splitter
        /// at two thirds of the height by integer division: 500 gives (500 / 3) * 2 = 332.
        /// </summary>
        private void frmOD_CW_Bank_Load(object sender, EventArgs e)
        {
            switch (ModuleType)
            {
                case EnumModuleType.网上申报:
                    //隐藏多余的信息，不支持行操作，不支持审核
                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
            }
            Application.DoEvents();

            this.scTBSM.Panel2Collapsed = true;
            this.scTBSM.SplitterDistance = (this.scTBSM.Height / 3) * 2;

            // Grid columns then come only from the designer, bound by DataPropertyName or filled
            // in dgvBXX_DataBindingComplete.
            this.dgvBXX.AutoGenerateColumns = false;
            this.dgvSHJG.AutoGenerateColumns = false;

            tsbFeedback.Visible = false;
        }

        /// <summary>
        /// Sheets are built when the form is first shown: the report list is read, the spreadsheet
        /// is populated, and the gate is opened before the handler is called directly, so the first
        /// active sheet is loaded without a tab click.
        /// </summary>
        private void frmOD_CW_YH_Shown(object sender, EventArgs e)
        {
            //加载用户NSRCLBZ.选中的报表
            //加载当前期间已经申报过的报表
            LoadOD_XMLFileInfo();

            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        #region "工具栏"

        /// <summary>
        /// Saves the active sheet only. Editing is stopped first so text still being typed is in
        /// the cell before Check_Data reads it. The editing flag is cleared only after a successful
        /// write; an exception is logged and leaves the flag set, and a failed check returns before
        /// the operation log.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {

            fpSpread1.StopCellEditing();
            try
            {
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 934)
                {
                    SaveSheet1(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 931)
                {
                    SaveSheet2(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 933)
                {
                    SaveSheet3(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 932)
                {
                    SaveSheet4QYBD(fpSpread1.ActiveSheet);
                }
                MessageEx.ShowOkMsg("保存成功！");
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            //记录日志
            Pelbevio.eTax.Common.Public.PublicInfo pInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            pInfo.AddOprLog("财务报表-银行类-保存数据");
        }

        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// Refill: FxIfCanEditMsg(4) must allow editing and the user must confirm; then the active
        /// sheet is cleared and the previous period's saved figures are copied back in.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            string _bblx = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: _bblx = OD_SB_Date.MonthString; break;
                case 2: _bblx = OD_SB_Date.SeasonString; break;
                case 3: _bblx = OD_SB_Date.YearString; break;
                default:
                    _bblx = OD_SB_Date.MonthString; break;
            }

            if (!OD_SB_Declare.FxIfCanEditMsg(4)) return;
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                // Clearing comes before the copy, so cells the previous period has no value for
                // end up empty.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
                LoadSQSJ();
            }
        }

        /// <summary>
        /// Declaration is refused while the shared editing flags show unsaved edits. After the
        /// modal dialog closes, its lists drive the lower panel: mandatory unsaved reports go to
        /// the table grid, audit results to the result grid, which wins the tab selection when both
        /// exist.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            frmOD_SB_Declare dec = new frmOD_SB_Declare
            {
                EnumOD_SB_SZ = EnumOD_SB_SZLB.银行类
            };
            // ShowDialog blocks, so LstReport and LstResult are read only after the dialog has
            // closed.
            dec.ShowDialog();
            //绑定界面
            var _cannotSaveLst = dec.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
            if (_cannotSaveLst.Count > 0)
            {
                dgvBXX.DataSource = _cannotSaveLst;
                tcInfo.SelectedTab = tpBXX;
            }
            if (dec.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = dec.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            // The lower panel opens and the notes button shows checked only when there is a report
            // or a result to show.
            if (_cannotSaveLst.Count > 0 || dec.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            // The lock is reapplied for the current period, with month as fallback, so cells
            // follow the state the dialog left.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: FpSOperater.DeclareLocked(this.fpSpread1, ((int)
                    EnumOD_SB_SZLB.银行类).ToString(), OD_SB_Date.MonthString);
                    break;
                case 2: FpSOperater.DeclareLocked(this.fpSpread1, ((int)
                    EnumOD_SB_SZLB.银行类).ToString(), OD_SB_Date.SeasonString);
                    break;
                case 3: FpSOperater.DeclareLocked(this.fpSpread1, ((int)
                    EnumOD_SB_SZLB.银行类).ToString(), OD_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(this.fpSpread1, ((int)
                   EnumOD_SB_SZLB.银行类).ToString(), OD_SB_Date.MonthString);
                    break;
            }
        }

        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmOD_SB_Result sh = new frmOD_SB_Result();
            sh.ShowDialog();
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);

        }

        /// <summary>
        /// Lets the user change which optional reports are shown. On OK the dialog's list replaces
        /// pubXMLFileLst outright and the spreadsheet is rebuilt from it, so per-sheet flags now
        /// come from the new entries, not the old ones; on cancel nothing changes.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            IList<OD_XMLFileInfoEx> _pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            string _bblx = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: _bblx = OD_SB_Date.MonthString; break;
                case 2: _bblx = OD_SB_Date.SeasonString; break;
                case 3: _bblx = OD_SB_Date.YearString; break;
                default:
                    _bblx = OD_SB_Date.MonthString; break;
            }
            frmOD_BB_SelEx dialog = new frmOD_BB_SelEx(_bblx);
            // The list is reloaded from storage before the dialog opens, so the dialog starts from
            // the saved selection. The dialog receives a newly built list; the current list is
            // kept as it is.
            IList<OD_XMLFileInfoEx> lstCurXMLFileInfo = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();
            dialog.pubXMLFileInfoLst = pubXMLFileLst;
            pubXMLFileLst = lstCurXMLFileInfo;
            dialog.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.财务报表_银行类;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> selXMLFileLst = dialog.pubXMLFileInfoLst;

                for (int x = 0; x < selXMLFileLst.Count; x++)
                {
                    if (!selXMLFileLst[x].IsVisible) continue;
                    for (int y = 0; y < pubXMLFileLst.Count; y++)
                    {
                        if (pubXMLFileLst[y].OD_BB_BXX.BJC == selXMLFileLst[x].OD_BB_BXX.BJC
                            && !pubXMLFileLst[x].IsVisible)
                        {
                            _pubXMLFileLst.Add(selXMLFileLst[x]);
                            break;
                        }
                    }
                }
                // LoadSpreadSheetEx rebuilds the sheets from the selection, called with false
                // where frmOD_CW_YH_Shown passes true.
                pubXMLFileLst = selXMLFileLst;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
        }


        /// <summary>
        /// 行包含所选单元格 清零。
        /// </summary>
        private void ClearData()
        {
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
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        #endregion

        /// <summary>
        /// Enter is turned into Tab, so Enter moves on to the next cell as Tab does; SendWait
        /// blocks until the key has been processed.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        private void LoadSQSJDB()
        {
            string spansnq;
            //自动提取本期
            foreach (var temp in pubXMLFileLst)
            {
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表_银行类_利润表)
                {
                    if (temp.OD_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                    {
                        //加载上期发生额
                        if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表_银行类_利润表)
                        {
                            spansnq = string.Empty;
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                            {
                                spansnq = OD_SB_Date.MonthStringLast;
                            }
                            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                            {
                                spansnq = OD_SB_Date.SeasonStringLast;
                            }
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1 && OD_SB_Date.MonthMonthInt == 1 ||
                                 PublicInfo.Sys_Comp.CW_YJNBZ == 2 && OD_SB_Date.SeasonSeasonInt == 1)
                            {
                                var asnq = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表_银行类_利润表, spansnq);
                                if (asnq != null)
                                {
                                    var mxblist = BLLInstance.CreateOD_CW_YH_Lrb().GetModelList("BXH = " + asnq.BXH);
                                    if (mxblist.Count != 0)
                                    {
                                        for (int x = 5; x <= 37; x++)
                                        {
                                            if (!fpSpread1.ActiveSheet.Cells[x, 3].Text.Contains("--"))
                                            {
                                                fpSpread1.ActiveSheet.Cells[x, 3].Text = mxblist[x - 5].BQJE.ToString();
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                var asnq = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表_银行类_利润表, spansnq);
                                if (asnq != null)
                                {
                                    var mxblist = BLLInstance.CreateOD_CW_YH_Lrb().GetModelList("BXH = " + asnq.BXH);
                                    if (mxblist.Count != 0)
                                    {
                                        for (int x = 5; x <= 37; x++)
                                        {
                                            if (!fpSpread1.ActiveSheet.Cells[x, 3].Text.Contains("--"))
                                            {
                                                fpSpread1.ActiveSheet.Cells[x, 3].Text = mxblist[x - 5].SNJE.ToString();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表_银行类_现金流量表)
                {
                    if (temp.OD_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                    {
                        //加载上期发生额 
                        if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表_银行类_现金流量表)
                        {
                            spansnq = string.Empty;
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                            {
                                spansnq = OD_SB_Date.MonthStringLast;
                            }
                            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                            {
                                spansnq = OD_SB_Date.SeasonStringLast;
                            }
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1 && OD_SB_Date.MonthMonthInt == 1 ||
                                  PublicInfo.Sys_Comp.CW_YJNBZ == 2 && OD_SB_Date.SeasonSeasonInt == 1)
                            {
                                var asnq = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表_银行类_现金流量表, spansnq);
                                if (asnq != null)
                                {
                                    var mxblist = BLLInstance.CreateOD_CW_YH_Xjllb().GetModelList("BXH = " + asnq.BXH);
                                    if (mxblist.Count != 0)
                                    {
                                        for (int x = 5; x <= 45; x++)
                                        {
                                            if (!fpSpread1.ActiveSheet.Cells[x, 3].Text.Contains("--"))
                                            {
                                                fpSpread1.ActiveSheet.Cells[x, 3].Text = mxblist[x - 5].BQJE.ToString();
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                var asnq = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表_银行类_现金流量表, spansnq);
                                if (asnq != null)
                                {
                                    var mxblist = BLLInstance.CreateOD_CW_YH_Xjllb().GetModelList("BXH = " + asnq.BXH);
                                    if (mxblist.Count != 0)
                                    {
                                        for (int x = 5; x <= 45; x++)
                                        {
                                            if (!fpSpread1.ActiveSheet.Cells[x, 3].Text.Contains("--"))
                                            {
                                                fpSpread1.ActiveSheet.Cells[x, 3].Text = mxblist[x - 5].SNJE.ToString();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表_银行类_资产负债表)
                {
                    if (temp.OD_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                    {
                        //加载上期发生额 
                        if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表_银行类_资产负债表)
                        {
                            spansnq = string.Empty;
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                            {
                                spansnq = OD_SB_Date.MonthStringLast;
                            }
                            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                            {
                                spansnq = OD_SB_Date.SeasonStringLast;
                            }
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1 && OD_SB_Date.MonthMonthInt == 1 ||
                                PublicInfo.Sys_Comp.CW_YJNBZ == 2 && OD_SB_Date.SeasonSeasonInt == 1)
                            {
                            }
                            else
                            {
                                var asnq = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 934, spansnq);
                                if (asnq != null)
                                {
                                    var mxblist = BLLInstance.CreateOD_CW_YH_Zcfzb().GetModelList("BXH = " + asnq.BXH);
                                    if (mxblist.Count != 0)
                                    {
                                        for (int x = 1; x <= 61; x++)
                                        {
                                            for (int y = 6; y <= 40; y++)
                                            {
                                                if (OD_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[y, 1].Text) == mxblist[x - 1].LC)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[y, 3].Text.Contains("--"))
                                                    {
                                                        fpSpread1.ActiveSheet.Cells[y, 3].Text = mxblist[x - 1].NCYE.ToString();
                                                    }
                                                }
                                                if (OD_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[y, 5].Text) == mxblist[x - 1].LC)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[y, 7].Text.Contains("--"))
                                                    {
                                                        fpSpread1.ActiveSheet.Cells[y, 7].Text = mxblist[x - 1].NCYE.ToString();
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
            }
        }

        #region "辅助"
        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged: opened by a tab click or by code that wants a
        /// full load, closed by the handler before it loads. Sheet changes made while it is closed
        /// skip the template load, data fill, notes and lock.
        /// </summary>
        bool bIsClickSheet = false;
        /// <summary>
        /// Runs both as the spreadsheet event and as a direct call with null arguments. It does
        /// nothing without an active sheet or with the gate closed; otherwise it sets toolbar
        /// visibility by Tag, loads the template, fills figures through Load_SB_Data, shows the
        /// filling notes and reapplies the declaration lock.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null) return;
            if (!bIsClickSheet)
            {
                return;
            }
            // The extract and row buttons are shown only for Tags outside the four statements
            // handled here.
            if (
                (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表_银行类_资产负债表
                || (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表_银行类_利润表
                || (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表_银行类_现金流量表
                || (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表_银行类_所有者权益变动表)
            {
                this.tsbExtract.Visible = false;
            }
            else
            {
                this.tsbExtract.Visible = true;
            }
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表_银行类_资产负债表 ||
                (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表_银行类_利润表 ||
                (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表_银行类_现金流量表 ||
                (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表_银行类_所有者权益变动表)
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            else
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }

            // The gate is closed before loading, so sheet changes caused while loading do not
            // repeat this work.
            bIsClickSheet = false; ;
            // The template load comes before the fill, as Load_SB_Data throws while the entry's
            // IsLoadXML is false.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            //在这里加载数据
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

            //填报说明
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            //设置申报后是否允许编辑
            int month = PublicInfo.Sys_Comp.CW_YJNBZ;
            string yearmonth = string.Empty;
            switch (month)
            {
                case 1:
                    yearmonth = OD_SB_Date.MonthString;
                    break;
                case 2:
                    yearmonth = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    yearmonth = OD_SB_Date.YearString;
                    break;
                default:
                    yearmonth = OD_SB_Date.MonthString;
                    break;
            }
            // The lock is applied last on every activation, after the figures are in place.
            FpSOperater.DeclareLocked(this.fpSpread1, ((int)
                EnumOD_SB_SZLB.银行类).ToString(), yearmonth);
        }


        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }

        #endregion

        #region "IFormState 成员"

        /// <summary>
        /// 判断数据是否被编辑。
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            // Part of IFormState; delegates to the shared editing flags that fpSpread1_EditChange
            // and tsbFormula_Click set and the save paths clear.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }
        #endregion

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Marks the active sheet's entry as edited on every editor change; tsbDeclare refuses
            // to run while such a flag is set.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        /// <summary>
        /// Loads every sheet before exporting, the same way Save_SB_All does, so sheets never
        /// opened still carry their figures in the workbook. A sheet that fails to load is logged
        /// and skipped and the export still runs; only a failure outside the loop stops it with an
        /// error message.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            //保存全部报表数据
            frmProgress pp = new frmProgress
            {
                ProValue = 0,
                Text = "正在保存报表...",
            };
            try
            {
                pp.Show();
                for (int x = 0; x < fpSpread1.Sheets.Count; x++)
                {
                    pp.ProValue = (x * 100) / fpSpread1.Sheets.Count;
                    pp.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[x].OD_BB_BXX.BJC);
                    try
                    {
                        //用点击事件的原因是为了：点击事件加载当前sheet权限，加载数据
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[x];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                pp.Close();
            }
            catch (Exception ex)
            {
                pp.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }

            FpSOperater.ExportToExcel(this.fpSpread1, this.Text);
        }


        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The button does not toggle itself, so it is toggled here and the lower panel follows
            // it: checked shows the panel, unchecked collapses it.
            tsbTBSM.Checked = !tsbTBSM.Checked;

            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// Builds the period string for ExtractData; unlike the other period switches there is no
        /// month fallback, so a CW_YJNBZ outside 1 to 3 passes empty text.
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            string _nsrsssq = string.Empty;
            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
            {
                _nsrsssq = OD_SB_Date.MonthString;
            }
            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
            {
                _nsrsssq = OD_SB_Date.SeasonString;
            }
            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
            {
                _nsrsssq = OD_SB_Date.YearString;
            }

            //提取算法：累计-上期累计+本期
            OD_SB_ExtractCheck.ExtractData(this.fpSpread1.ActiveSheet, _nsrsssq);
        }

        /// <summary>
        /// The button has no CheckOnClick in the designer, so Click toggles it. Changing Checked
        /// raises CheckedChanged, which stores and applies the flag; the EditChange call then marks
        /// the sheet as edited so the new flag is saved with it. StopCellEditing first commits any
        /// open cell edit.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            //修改状态
            this.fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            this.fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// Stores the toggle as the active sheet's formula flag, which the save methods read back
        /// through Get_FormulaEn into SFGSJY, then applies it to the spreadsheet. Red text marks
        /// formula checking as on. The load methods also call this directly with null arguments.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Imports an .xls workbook into the open sheets by fixed position: the balance sheet reads
        /// workbook sheet 0, the income statement 1, cash flow 2 and equity changes 3, whatever
        /// their order in the spreadsheet. Cell addresses are copied one to one, so the workbook
        /// must keep the templates' row and column layout; cells whose text is exactly '--' are
        /// left alone.
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog op = new OpenFileDialog();
            op.Filter = "Excel 文件(*.xls)|*.xls";
            if (op.ShowDialog() == DialogResult.OK)
            {
                FileStream file = new FileStream(op.FileName, FileMode.Open, FileAccess.Read);
                // NPOI reads the whole workbook in the constructor, so the stream can be closed
                // right after.
                HSSFWorkbook hssfworkbook = new HSSFWorkbook(file);
                file.Close();
                //以文件的每张表为准进行处理服务器端提取数据
                int _fpSpreadshetCount = fpSpread1.Sheets.Count;
                int _excelSheetCount = hssfworkbook.NumberOfSheets;
                // The workbook needs at least as many sheets as the spreadsheet; with 4 open
                // sheets a 3-sheet file imports nothing.
                if (_fpSpreadshetCount > _excelSheetCount)
                {
                    MessageEx.ShowWarnMsg("当前软件选择的报表数量大于Excel文件中表的数量");
                    return;
                }
                {
                    frmProgress pp = new frmProgress();

                    pp = new frmProgress
                    {
                        ProValue = 0,
                        Text = "正在导入报表...",
                    };
                    for (int x = 0; x < fpSpread1.Sheets.Count; x++)
                    {
                        pp.ProValue = (x * 100) / fpSpread1.Sheets.Count;
                        pp.Text = string.Format("正在导入“{0}”...", pubXMLFileLst[x].OD_BB_BXX.BJC);
                        try
                        {
                            //用点击事件的原因是为了：点击事件加载当前sheet权限，加载数据
                            fpSpread1_SheetTabClick(null, null);
                            // Only the gate is opened and ActiveSheet assigned here, so the
                            // sheet's load relies on the assignment raising ActiveSheetChanged.
                            fpSpread1.ActiveSheet = fpSpread1.Sheets[x];

                            //资产负债表
                            if ((int)fpSpread1.ActiveSheet.Tag == 934)
                            {
                                HSSFSheet hfs = (HSSFSheet)hssfworkbook.GetSheetAt(0);
                                if (hfs != null)
                                {
                                    // Rows 6 to 40 in columns 2, 3, 6 and 7: both halves of the
                                    // balance sheet, as SaveSheet1 reads them.
                                    for (int i = 6; i <= 40; i++)
                                    {
                                        HSSFRow hsfrow = (HSSFRow)hfs.GetRow(i);
                                        for (int j = 2; j <= 3; j++)
                                        {
                                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                                            {
                                                // CREATE_NULL_AS_BLANK yields a blank cell where the
                                                // workbook row has none, so GetCellString always
                                                // receives a cell object.
                                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(hsfrow.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                            }
                                        }
                                        for (int j = 6; j <= 7; j++)
                                        {
                                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(hsfrow.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                            }
                                        }
                                    }
                                    //记录日志
                                    Pelbevio.eTax.Common.Public.PublicInfo pInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
                                    pInfo.AddOprLog("财务报表-银行类-资产负债表-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }
                            }
                            //利润表
                            if ((int)fpSpread1.ActiveSheet.Tag == 931)
                            {
                                HSSFSheet hfs = (HSSFSheet)hssfworkbook.GetSheetAt(1);
                                if (hfs != null)
                                {
                                    // Rows 5 to 37 in columns 2 and 3: LC 1 to 33, as SaveSheet2
                                    // reads them.
                                    for (int i = 5; i <= 37; i++)
                                    {
                                        HSSFRow hsfrow = (HSSFRow)hfs.GetRow(i);
                                        for (int j = 2; j <= 3; j++)
                                        {
                                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(hsfrow.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                            }
                                        }
                                    }
                                    //记录日志
                                    Pelbevio.eTax.Common.Public.PublicInfo pInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
                                    pInfo.AddOprLog("财务报表-银行类-利润表-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }
                            }
                            //现金流量表
                            if ((int)fpSpread1.ActiveSheet.Tag == 933)
                            {
                                HSSFSheet hfs = (HSSFSheet)hssfworkbook.GetSheetAt(2);
                                if (hfs != null)
                                {
                                    // Rows 5 to 45 in columns 2 and 3: LC 1 to 41, as SaveSheet3
                                    // reads them.
                                    for (int i = 5; i <= 45; i++)
                                    {
                                        HSSFRow hsfrow = (HSSFRow)hfs.GetRow(i);
                                        for (int j = 2; j <= 3; j++)
                                        {
                                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(hsfrow.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                            }
                                        }
                                    }
                                    //记录日志
                                    Pelbevio.eTax.Common.Public.PublicInfo pInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
                                    pInfo.AddOprLog("财务报表-银行类-现金流量表-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }
                            }
                            //变动表
                            if ((int)fpSpread1.ActiveSheet.Tag == 932)
                            {
                                HSSFSheet hfs = (HSSFSheet)hssfworkbook.GetSheetAt(3);
                                if (hfs != null)
                                {
                                    // Rows 8 to 36 in columns 2 to 19: the 29 rows of BN and SN
                                    // amounts that SaveSheet4QYBD reads.
                                    for (int i = 8; i <= 36; i++)
                                    {
                                        HSSFRow hsfrow = (HSSFRow)hfs.GetRow(i);
                                        for (int j = 2; j <= 19; j++)
                                        {
                                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(hsfrow.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                            }
                                        }
                                    }
                                    //记录日志
                                    Pelbevio.eTax.Common.Public.PublicInfo pInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
                                    pInfo.AddOprLog("财务报表-银行类-变动表-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure on one sheet is logged and the loop goes on with the next;
                            // imported text stays in the cells until the user saves.
                            Log.Error(ex);
                        }
                    }
                    pp.Close();
                }
            }
        }

        /// <summary>
        /// Errors outside the per-sheet catch, such as a file that cannot be read, end in one
        /// generic message and are not logged here.
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch
            {
                MessageEx.ShowErrorMsg("导入Excel发生错误！");
            }
        }

        /// <summary>
        /// Writes the embedded .xls template for the active sheet's Tag to a file the user picks;
        /// the dialog title and file name share the statement's name. Any other Tag throws before
        /// the dialog opens, and tsbExcelDownload_Click turns that into an error message.
        /// FileMode.Create overwrites an existing file.
        /// </summary>
        private void ExcelDownload()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Excel 文件(*.xls)|*.xls";
            byte[] bytes = System.Text.Encoding.Default.GetBytes("财务报表-保险类-下载模板");
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                //利润表
                case 931:
                    dialog.Title = dialog.FileName = "财务报表-银行类-利润表";
                    bytes = Properties.Resources.Cwbb2013YhlLrb;
                    break;
                //变动表
                case 932:
                    dialog.Title = dialog.FileName = "财务报表-银行类-所有者权益变动表";
                    bytes = Properties.Resources.Cwbb2013YhlBdb;
                    break;
                //现金流量表
                case 933:
                    dialog.Title = dialog.FileName = "财务报表-银行类-现金流量表";
                    bytes = Properties.Resources.Cwbb2013YhlXjllb;
                    break;
                //资产负债表
                case 934:
                    dialog.Title = dialog.FileName = "财务报表-银行类-资产负债表";
                    bytes = Properties.Resources.Cwbb2013YhlZcfzb;
                    break;
                default:
                    throw new Exception("表代号错误");
            }
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                FileStream fileStream = new FileStream(dialog.FileName, FileMode.Create, FileAccess.Write);
                fileStream.Write(bytes, 0, bytes.Length);
                fileStream.Close();
            }
        }
        /// <summary>
        /// Copies the zip bundled under the startup folder's OnlineDeclare\MuBan\YFFJJKC to the
        /// path the user picks, overwriting any file there. If the bundled zip is absent nothing is
        /// copied and no message appears.
        /// </summary>
        private void FileDownload()
        {
            System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            dialog.Filter = "压缩包文件(*.zip)|*.zip|压缩包文件(*.rar)|*.rar";
            dialog.FileName = "研发费加计扣除模板";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string startPath = System.IO.Path.Combine(Application.StartupPath, @"OnlineDeclare\MuBan\YFFJJKC\研发费加计扣除模板.zip");
                string targetPath = dialog.FileName;
                if (System.IO.File.Exists(startPath))
                {
                    if (dialog.CheckPathExists)
                    {
                        System.IO.File.Copy(startPath, targetPath, true);
                    }
                }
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
                MessageEx.ShowErrorMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        private void tsbXiazai_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors are shown with their message and also logged.
                FileDownload();
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("文件下载错误！\r\n" + ex.Message);
                Log.Error(ex);
            }
        }

        /// <summary>
        /// colIsMust and colIsSaved have no DataPropertyName and the name column binds to a nested
        /// path, so after each binding every row is filled from its OD_SB_SBReport. The name shows
        /// as BJC(BSM), so 'A' and 'B' give 'A(B)'; a mandatory report gets '√', an unsaved one a
        /// red '×'.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int x = 0; x < dgvBXX.Rows.Count; x++)
            {
                var temp = dgvBXX.Rows[x].DataBoundItem as OD_SB_SBReport;
                dgvBXX.Rows[x].Cells[this.colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", temp.OD_BB_BXX.BJC, temp.OD_BB_BXX.BSM);
                if (temp.IsMust)
                {
                    dgvBXX.Rows[x].Cells[this.colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[x].Cells[this.colIsMust.Name].Value = "";
                }
                if (temp.IsSaved)
                {
                    dgvBXX.Rows[x].Cells[this.colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[x].Cells[this.colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[x].Cells[this.colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmOD_CW_YH_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape calls the full-screen button's handler, so it behaves as the same toolbar
            // toggle.
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }

        /// <summary>
        /// Keeps derived cells in step while formula checking is on; the null test on e skips calls
        /// made without event data.
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if (tsbFormula.Checked)
            {
                // Balance sheet: any change recomputes row 24 in columns 6 and 7 as rows 25 + 26 +
                // 27 + 29 + 30, row 28 left out; 10, 20, 0, 5 and 5 give 40. This is the sum
                // Check_Data compares row 24 against.
                if ((int)sv.Tag == 934)
                {
                    if (e != null)
                    {
                        decimal _z1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[25, 6].Text);
                        decimal _z2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[26, 6].Text);
                        decimal _z3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, 6].Text);
                        decimal _z4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[29, 6].Text);
                        decimal _z5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[30, 6].Text);
                        decimal _w1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[25, 7].Text);
                        decimal _w2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[26, 7].Text);
                        decimal _w3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, 7].Text);
                        decimal _w4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[29, 7].Text);
                        decimal _w5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[30, 7].Text);
                        sv.Cells[24, 6].Text = (_z1 + _z2 + _z3 + _z4 + _z5).ToString();
                        sv.Cells[24, 7].Text = (_w1 + _w2 + _w3 + _w4 + _w5).ToString();
                    }
                }
                // Income statement, columns 2 and 3: editing row 36 sets row 37 to row 35 minus
                // row 36, and editing row 37 sets row 36 the other way round, so row 35 = row 36 +
                // row 37 holds. Example: row 35 is 100 and 30 is typed into row 36, so row 37
                // becomes 70. Row 35 itself is never recomputed.
                if ((int)fpSpread1.ActiveSheet.Tag == 931)
                {
                    if (e != null)
                    {
                        if (tsbFormula.Checked)
                        {
                            //1、发生额修改时，自动计算平衡公式
                            if (e.Row == 36 && e.Column == 2)
                            {
                                fpSpread1.ActiveSheet.Cells[37, 2].Text = (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[35, 2].Text) - OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[36, 2].Text)).ToString();
                            }
                            if (e.Row == 36 && e.Column == 3)
                            {
                                fpSpread1.ActiveSheet.Cells[37, 3].Text = (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[35, 3].Text) - OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[36, 3].Text)).ToString();
                            }
                            if (e.Row == 37 && e.Column == 2)
                            {
                                fpSpread1.ActiveSheet.Cells[36, 2].Text = (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[35, 2].Text) - OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[37, 2].Text)).ToString();
                            }
                            if (e.Row == 37 && e.Column == 3)
                            {
                                fpSpread1.ActiveSheet.Cells[36, 3].Text = (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[35, 3].Text) - OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[37, 3].Text)).ToString();
                            }
                        }
                    }
                }
            }
        }

        #region IOD_SB_DeclareState 成员

        /// <summary>
        /// Part of IOD_SB_DeclareState; lets code outside this form reapply the declaration lock
        /// for the current period, month as fallback.
        /// </summary>
        public void UpdateSBState()
        {
            //更新申报状态
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: FpSOperater.DeclareLocked(this.fpSpread1, ((int)
                    EnumOD_SB_SZLB.银行类).ToString(), OD_SB_Date.MonthString);
                    break;
                case 2: FpSOperater.DeclareLocked(this.fpSpread1, ((int)
                    EnumOD_SB_SZLB.银行类).ToString(), OD_SB_Date.SeasonString);
                    break;
                case 3: FpSOperater.DeclareLocked(this.fpSpread1, ((int)
                    EnumOD_SB_SZLB.银行类).ToString(), OD_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(this.fpSpread1, ((int)
                   EnumOD_SB_SZLB.银行类).ToString(), OD_SB_Date.MonthString);
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Single entry for copying previous-period figures into the active sheet, used by the load
        /// methods when the current period has no record and by the refill button.
        /// </summary>
        private void LoadSQSJ()
        {
            LoadcwYBSQSJ_DB();
        }

        /// <summary>
        /// Picks the statement by the active sheet's Tag and the previous period string by CW_YJNBZ
        /// (MonthStringL, SeasonStringL or YearStringL). With a value outside 1 to 3, or no saved
        /// record for that period, the sheet keeps its cells. Each statement uses its load method's
        /// cell mapping, so a copied sheet looks like the earlier period reloaded.
        /// </summary>
        private void LoadcwYBSQSJ_DB()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            string spansnq = OD_SB_Date.MonthStringLast;
            //自动提取本期
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.财务报表_银行类_资产负债表)
            {
                spansnq = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                {
                    spansnq = OD_SB_Date.MonthStringL;
                }
                else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    spansnq = OD_SB_Date.SeasonStringL;
                }
                else if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    spansnq = OD_SB_Date.YearStringL;
                }
                //上期信息
                OD_BB_BSY _shangqi = null;

                _shangqi = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表_银行类_资产负债表, spansnq);

                // Rows are matched on their two LC cells exactly as in LoadCW_YH_ZCFZ, and both
                // QMYE and NCYE of the earlier period are copied.
                if (_shangqi != null)
                {
                    var mxblist = BLLInstance.CreateOD_CW_YH_Zcfzb().GetModelList("BXH = " + _shangqi.BXH);
                    for (int i = 6; i <= 40; i++)
                    {
                        //按照栏次提取数据

                        int _zcLin1 = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        int _zcLin2 = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                        for (int j = 0; j < mxblist.Count; j++)
                        {
                            if (mxblist[j].LC == _zcLin1)
                            {
                                sv.Cells[i, 3].Text = mxblist[j].QMYE.ToString();
                                sv.Cells[i, 2].Text = mxblist[j].NCYE.ToString();
                            }
                            if (mxblist[j].LC == _zcLin2)
                            {
                                sv.Cells[i, 7].Text = mxblist[j].QMYE.ToString();
                                sv.Cells[i, 6].Text = mxblist[j].NCYE.ToString();
                            }
                        }
                    }
                }
            }
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.财务报表_银行类_利润表)
            {
                spansnq = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                {
                    spansnq = OD_SB_Date.MonthStringL;
                }
                else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    spansnq = OD_SB_Date.SeasonStringL;
                }
                else if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    spansnq = OD_SB_Date.YearStringL;
                }
                //上期信息
                OD_BB_BSY _shangqi = null;
                _shangqi = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表_银行类_利润表, spansnq);

                if (_shangqi != null)
                {
                    var mxblist = BLLInstance.CreateOD_CW_YH_Lrb().GetModelList("BXH = " + _shangqi.BXH);
                    // Rows are LC + 4 and '--' cells are skipped, as in LoadCW_YH_LRB; both BQJE
                    // and SNJE are copied.
                    for (int i = 0; i < mxblist.Count; i++)
                    {
                        if (!sv.Cells[mxblist[i].LC + 4, 2].Text.Contains("--"))
                        {
                            sv.Cells[mxblist[i].LC + 4, 2].Text = mxblist[i].BQJE.ToString();
                        }
                        if (!sv.Cells[mxblist[i].LC + 4, 3].Text.Contains("--"))
                        {
                            sv.Cells[mxblist[i].LC + 4, 3].Text = mxblist[i].SNJE.ToString();
                        }
                    } 
                }
            }
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.财务报表_银行类_现金流量表)
            {
                spansnq = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                {
                    spansnq = OD_SB_Date.MonthStringL;
                }
                else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    spansnq = OD_SB_Date.SeasonStringL;
                }
                else if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    spansnq = OD_SB_Date.YearStringL;
                }
                //上期信息
                OD_BB_BSY _shangqi = null;

                _shangqi = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表_银行类_现金流量表, spansnq);

                if (_shangqi != null)
                {
                    var mxblist = BLLInstance.CreateOD_CW_YH_Xjllb().GetModelList("BXH = " + _shangqi.BXH);
                    // Same LC + 4 mapping over the cash flow range, as in LoadCW_YH_XJLL.
                    for (int i = 0; i < mxblist.Count; i++)
                    {
                        if (!sv.Cells[mxblist[i].LC + 4, 2].Text.Contains("--"))
                        {
                            sv.Cells[mxblist[i].LC + 4, 2].Text = mxblist[i].BQJE.ToString();
                        }
                        if (!sv.Cells[mxblist[i].LC + 4, 3].Text.Contains("--"))
                        {
                            sv.Cells[mxblist[i].LC + 4, 3].Text = mxblist[i].SNJE.ToString();
                        }
                    }
                }
            }
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.财务报表_银行类_所有者权益变动表)
            {
                spansnq = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                {
                    spansnq = OD_SB_Date.MonthStringL;
                }
                else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    spansnq = OD_SB_Date.SeasonStringL;
                }
                else if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    spansnq = OD_SB_Date.YearStringL;
                }
                //上期信息
                OD_BB_BSY _shangqi = null;

                _shangqi = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表_银行类_所有者权益变动表, spansnq);

                if (_shangqi != null)
                {
                    var mxblist = BLLInstance.CreateOD_CW_YH_Syzqybdb().GetModelList("BXH = " + _shangqi.BXH);
                    // Rows are LC + 7 with at most 29 details used, as in LoadCW_YH_QYBD, and all
                    // 18 amounts are copied except into '--' cells.
                    for (int i = 0; (i < mxblist.Count) && (i < 29); i++)
                    {
                        if (!sv.Cells[mxblist[i].LC + 7, 2].Text.Contains("--"))
                        {
                            sv.Cells[mxblist[i].LC + 7, 2].Text = mxblist[i].BN1.ToString();
                        }
                        if (!sv.Cells[mxblist[i].LC + 7, 3].Text.Contains("--"))
                        {
                            sv.Cells[mxblist[i].LC + 7, 3].Text = mxblist[i].BN2.ToString();
                        }
                        if (!sv.Cells[mxblist[i].LC + 7, 4].Text.Contains("--"))
                        {
                            sv.Cells[mxblist[i].LC + 7, 4].Text = mxblist[i].BN3.ToString();
                        }
                        if (!sv.Cells[mxblist[i].LC + 7, 5].Text.Contains("--"))
                        {
                            sv.Cells[mxblist[i].LC + 7, 5].Text = mxblist[i].BN4.ToString();
                        }
                        if (!sv.Cells[mxblist[i].LC + 7, 6].Text.Contains("--"))
                        {
                            sv.Cells[mxblist[i].LC + 7, 6].Text = mxblist[i].BN5.ToString();
                        }
                        if (!sv.Cells[mxblist[i].LC + 7, 7].Text.Contains("--"))
                        {
                            sv.Cells[mxblist[i].LC + 7, 7].Text = mxblist[i].BN6.ToString();
                        }
                        if (!sv.Cells[mxblist[i].LC + 7, 8].Text.Contains("--"))
                        {
                            sv.Cells[mxblist[i].LC + 7, 8].Text = mxblist[i].BN7.ToString();
                        }
                        if (!sv.Cells[mxblist[i].LC + 7, 9].Text.Contains("--"))
                        {
                            sv.Cells[mxblist[i].LC + 7, 9].Text = mxblist[i].BN8.ToString();
                        }
                        if (!sv.Cells[mxblist[i].LC + 7, 10].Text.Contains("--"))
                        {
                            sv.Cells[mxblist[i].LC + 7, 10].Text = mxblist[i].BN9.ToString();
                        }

                        if (!sv.Cells[mxblist[i].LC + 7, 11].Text.Contains("--"))
                        {
                            sv.Cells[mxblist[i].LC + 7, 11].Text = mxblist[i].SN1.ToString();
                        }
                        if (!sv.Cells[mxblist[i].LC + 7, 12].Text.Contains("--"))
                        {
                            sv.Cells[mxblist[i].LC + 7, 12].Text = mxblist[i].SN2.ToString();
                        }
                        if (!sv.Cells[mxblist[i].LC + 7, 13].Text.Contains("--"))
                        {
                            sv.Cells[mxblist[i].LC + 7, 13].Text = mxblist[i].SN3.ToString();
                        }
                        if (!sv.Cells[mxblist[i].LC + 7, 14].Text.Contains("--"))
                        {
                            sv.Cells[mxblist[i].LC + 7, 14].Text = mxblist[i].SN4.ToString();
                        }
                        if (!sv.Cells[mxblist[i].LC + 7, 15].Text.Contains("--"))
                        {
                            sv.Cells[mxblist[i].LC + 7, 15].Text = mxblist[i].SN5.ToString();
                        }
                        if (!sv.Cells[mxblist[i].LC + 7, 16].Text.Contains("--"))
                        {
                            sv.Cells[mxblist[i].LC + 7, 16].Text = mxblist[i].SN6.ToString();
                        }
                        if (!sv.Cells[mxblist[i].LC + 7, 17].Text.Contains("--"))
                        {
                            sv.Cells[mxblist[i].LC + 7, 17].Text = mxblist[i].SN7.ToString();
                        }
                        if (!sv.Cells[mxblist[i].LC + 7, 18].Text.Contains("--"))
                        {
                            sv.Cells[mxblist[i].LC + 7, 18].Text = mxblist[i].SN8.ToString();
                        }
                        if (!sv.Cells[mxblist[i].LC + 7, 19].Text.Contains("--"))
                        {
                            sv.Cells[mxblist[i].LC + 7, 19].Text = mxblist[i].SN9.ToString();
                        }
                    }
                }
            }
        }
    }
}
