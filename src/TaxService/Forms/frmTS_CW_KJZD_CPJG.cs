/*
 * Shows a set of financial report sheets in one FarPoint spread, told apart by the integer BDH
 * kept in each sheet's Tag, and loads, checks, saves, exports and declares them for the company
 * held in PublicInfo.Sys_Comp. When the form is shown, LoadTS_XMLFileInfo builds pubXMLFileLst
 * from the sheet definitions and the company's selections, and FpSOperater builds the spread from
 * that list. Each activation that passes the bIsClickSheet gate loads the sheet's layout, fills it
 * once through Load_SB_Data and the matching LoadCWBB method, shows its help text and applies the
 * declaration lock. Saving runs Check_Data and then a SaveSheet method, which finds or creates a
 * TS_BB_BSY header record for the BDH and period and replaces that record's detail rows through
 * DeleteAddTran. pubXMLFileLst carries the per-sheet load, edit and formula flags shared by all
 * these paths, and declaring is refused while any sheet is still marked edited.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.HSSF.Util;
using FarPoint.Excel;
using Pelbevio.eTax.Common.Interface;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CW_KJZD_CPJG :  Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Start and end of the current reporting period, chosen in init_var from the company's
        /// month/season/year setting; empty until the constructor runs it.
        /// </summary>
        private string sq_start = "";
        private string sq_stop = "";

        //模块化子系统的类型：增值税、财务报表，小企业会计准则...
        private EnumModuleType pubModuleType = default(EnumModuleType);
        /// <summary>
        /// One entry per sheet this form can show, in OrderNo order; the sheet tabs, the load flags
        /// and the formula flags are all looked up in this list by BDH, so it must be refilled
        /// before the spread is rebuilt.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();
        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged: the handler only runs after a tab click or a
        /// forced activation has set this true, and it clears it again, so each activation loads
        /// one sheet once.
        /// </summary>
        private bool bIsClickSheet = false;

        /// <summary>
        /// Sized for 100 entries in the constructor; nothing shown here reads or writes it after
        /// that.
        /// </summary>
        private decimal[] srzc;
        /// <summary>
        /// Replaced by each balance/statement loader with the strings init_str_model reads from the
        /// active sheet (column 3, from row 7 to row 34).
        /// </summary>
        private string[] zcfzb;


        /// <summary>
        /// The constructor sets up the period strings before Load runs, so sq_start and sq_stop are
        /// filled even if the form is never shown.
        /// </summary>
        public frmTS_CW_KJZD_CPJG()
        {
            // Designer setup runs first. init_var only reads PublicInfo.Sys_Comp and fills fields,
            // so the company settings must already be available when the form is constructed,
            // because the switch there reads CW_YJNBZ straight away.
            InitializeComponent();
            srzc = new decimal[100];
            init_var();
        }

        /// <summary>
        /// The Load handler reads this once to decide which toolbar buttons to hide, so callers
        /// must set it before the form is shown; setting it afterwards changes nothing on screen.
        /// </summary>
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }

        /// <summary>
        /// 初始化变量
        /// </summary>
        public void init_var()
        {
            // An unknown CW_YJNBZ value falls back to monthly, the same as every other period
            // switch in this form.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)EnumTS_SB_Date.Month:
                    sq_start = TS_SB_Date.MonthStartString;
                    sq_stop = TS_SB_Date.MonthEndString;
                    break;
                case (int)EnumTS_SB_Date.Season:
                    sq_start = TS_SB_Date.SeasonStartString;
                    sq_stop = TS_SB_Date.SeasonEndString;
                    break;
                case (int)EnumTS_SB_Date.Year:
                    sq_start = TS_SB_Date.YearStartString;
                    sq_stop = TS_SB_Date.YearEndString;
                    break;
                default:
                    sq_start = TS_SB_Date.MonthStartString;
                    sq_stop = TS_SB_Date.MonthEndString;
                    break;
            }
            // Reset here and later overwritten by the sheet loaders; 150 is only the starting
            // size.
            zcfzb = new string[150];

        }
        /// <summary>
        /// 加载XML文件信息。
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // Clearing first keeps a second call, made from tsbSelect_Click, from doubling every
            // sheet entry.
            pubXMLFileLst.Clear();
            // One call returns every sheet definition for this form's report group; the same group
            // code is passed to the selection lookup below, so both lists refer to the same set of
            // sheets.
            List<TS_BB_BXX> temp_bxx = BLLInstance.CreateTS_BB_BXX().GetModelList(935);
            // Sorting by OrderNo fixes the sheet order; Save_SB_All and tsbExport_Click index this
            // list with the same i as fpSpread1.Sheets, so the two must stay in the same order.
            temp_bxx = temp_bxx.OrderBy(r => r.OrderNo).ToList();
            // Each definition row becomes one list entry. The XML layout path is built under the
            // program's startup folder in TaxService\BBBY; Path.Combine returns XmlPath unchanged
            // when it is already a rooted path.
            for (int i = 0; i < temp_bxx.Count; i++)
            {
                 // A sheet starts visible only when it is mandatory; optional sheets become
                 // visible below when the company has chosen them for this period.
                 TS_XMLFileInfoEx temp = new TS_XMLFileInfoEx
                {
                    TS_BB_BXX = temp_bxx[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\TaxService\BBBY", temp_bxx[i].XmlPath),
                    IsMust = temp_bxx[i].IsMust == (int)EnumTS_IsMust.IsMust ? true : false,
                    IsVisible = temp_bxx[i].IsMust == (int)EnumTS_IsMust.IsMust ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                // IsLoadXML and IsLoadData start false on every new entry. Load_SB_Data throws for
                // a sheet whose IsLoadXML is still false, so the layout loader must mark the entry
                // before that sheet's data is read.
                pubXMLFileLst.Add(temp);
            }
            // The chosen-sheet lookup is keyed by the current period string, so a change of
            // CW_YJNBZ gives a different set of optional sheets.
            string checkdt = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)EnumTS_SB_Date.Month:
                    checkdt = TS_SB_Date.MonthString;
                    break;
                case (int)EnumTS_SB_Date.Season:
                    checkdt = TS_SB_Date.SeasonString;
                    break;
                case (int)EnumTS_SB_Date.Year:
                    checkdt = TS_SB_Date.YearString;
                    break;
                default:
                    checkdt = TS_SB_Date.MonthString;
                    break;
            }
            // Selections are looked up by taxpayer number (NSRSBH), while the header records the
            // loaders and saves use are looked up by G3_djxh.
            List<TS_BB_BXXSel> temp_sel = BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 935, checkdt);
            for (int j = 0; j < temp_sel.Count; j++)
            {
                // The break stops at the first entry with a matching BDH. Lookups elsewhere in the
                // form also take the first or only entry with a BDH, so each BDH is expected to
                // appear once in the list.
                for (int k = 0; k < pubXMLFileLst.Count; k++)
                {
                    // A match only ever turns IsVisible on; selections for BDH values that are not
                    // in the list are ignored.
                    if (temp_sel[j].BDH == pubXMLFileLst[k].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[k].IsVisible = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Load事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmTS_CW_KJZD_CPJG_Load(object sender, EventArgs e)
        {

            // The ST_NW module hides declaring and feedback; ST_CW keeps both.
            EnumModuleType emt = ModuleType;
            switch (emt)
            {
                case EnumModuleType.ST_NW:
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
                case EnumModuleType.ST_CW:
                    break;
                default:
                    break;
            }

            // Lets the form paint before the layout changes below.
            Application.DoEvents();
            #region 初始化
            // The lower panel starts collapsed; tsbDeclare_Click opens it when there is something
            // to report, and tsbTBSM_Click toggles it by hand.
            scTBSM.Panel2Collapsed = true;
            // The splitter is placed at two thirds of the current height, for when the info panel
            // is opened later; with Panel2 collapsed it has no visible effect yet.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            // Both grids show only the columns defined in the designer; without this, binding the
            // report lists in tsbDeclare_Click would add one column for each public property of
            // the bound items.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            #endregion
            // Feedback is hidden for every module, whatever the switch above set.
            tsbFeedback.Visible = false;

        }

        /// <summary>
        /// Loading is done in Shown, not Load, so the window is already visible while the sheets
        /// and their data are read.
        /// </summary>
        private void frmTS_CW_KJZD_CPJG_Shown(object sender, EventArgs e)
        {
            // The list must be filled before the spread is built from it. LoadSpreadSheetEx
            // receives true here and false from tsbSelect_Click, which rebuilds the spread from a
            // new list.
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // Setting the flag and calling the handler by hand loads the first active sheet;
            // without it no data would show until the user clicked a tab.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);


            // QYDM 22 only gets a notice that the statement category is changed elsewhere; nothing
            // else depends on it here.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                // The notice appears after the first sheet has been loaded, so it shows over a
                // filled sheet rather than an empty form.
                MessageEx.ShowInfoMsg("友情提示：" + Environment.NewLine + "如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }

        }
        /// <summary>
        /// Fills one sheet from the database, at most once per form session: IsLoadData is set
        /// before the loader runs, so a loader that throws is not retried on the next activation.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // If no sheet carries this BDH, sv stays an empty SheetView that is not in the spread,
            // and the loaders write into it to no effect.
            SheetView sv = new SheetView();
            // There is no break, so if two sheets carried the same Tag the last one found would be
            // the one filled.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // A sheet whose Tag is not an int makes this cast throw.
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            // The XML layout must already be loaded for this BDH; loading data into a sheet with
            // no layout is an error the caller has to handle.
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

            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // The formula setting is reapplied on every activation, even when the data is
                    // already loaded and the method returns next.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    else
                    {
                        pubXMLFileLst[i].IsLoadData = true;
                        break;
                    }
                }
            }



            // BDH codes 99160–99169 pick the loader; a BDH with no matching branch is only marked
            // loaded and left blank.
            if (inBDH == 99161)
            {
                //资产负债表
                LoadCWBB1(sv);
            }

            // Each test is a separate if rather than an else-if chain; since inBDH holds one
            // value, at most one loader runs and their order has no effect.
            if (inBDH == 99162)
            {
                //返奖奖金变动明细表
                LoadCWBB2(sv);
            }

            if (inBDH == 99163)
            {
                //彩票资金分配明细表
                LoadCWBB3(sv);
            }

            if (inBDH == 99164)
            {
                //收入支出表_月报
                LoadCWBB4(sv);
            }

            if (inBDH == 99165)
            {
                //收入支出表（年报）
                LoadCWBB5(sv);
            }

            if (inBDH == 99166)
            {
                //财政专户核拨资金收入支出表
                LoadCWBB6(sv);
            }

            if (inBDH == 99167)
            {
                //会计报告-审计报告
                LoadCWBB7(sv);
            }

            if (inBDH == 99168)
            {
                //会计附注
                LoadCWBB8(sv);
            }

            if (inBDH == 99169)
            {
                LoadCWBB9(sv);
            }

            if (inBDH == 99160)
            {
                //研究开发支出辅助账汇总表
                LoadCWBB10(sv);
            }
        }

        /// <summary>
        /// Balance sheet. Values are matched to the row by the line number (LC) in columns 1 and 5,
        /// not by row position, so rows can move in the template without breaking the load.
        /// </summary>
        private void LoadCWBB1(SheetView sv)
        {
            //附表代码，1-资产负债表；2-返奖奖金变动明细表；3-彩票资金分配明细表；4-收入支出表-月度；5-收入支出表-年度；6-收入支出表-财政专户拨款；99167-彩票机构会计报告-审计报告
            int checktype = PublicInfo.Sys_Comp.CW_YJNBZ;
            string checkdt = null;
            string checkdtspan = string.Empty;

            // checkdt is the period key used to find the stored record and to refresh the status
            // display; checkdtspan is used only for the period text in the header. An unknown
            // CW_YJNBZ falls back to the monthly pair, as in init_var.
            switch (checktype)
            {
                case (int)EnumTS_SB_Date.Month:
                    checkdt = TS_SB_Date.MonthString;
                    checkdtspan = TS_SB_Date.MonthSpanString;
                    break;
                case (int)EnumTS_SB_Date.Season:
                    checkdt = TS_SB_Date.SeasonString;
                    checkdtspan = TS_SB_Date.SeasonSpanString;
                    break;
                case (int)EnumTS_SB_Date.Year:
                    checkdt = TS_SB_Date.YearString;
                    checkdtspan = TS_SB_Date.YearSpanString;
                    break;
                default:
                    checkdt = TS_SB_Date.MonthString;
                    checkdtspan = TS_SB_Date.MonthSpanString;
                    break;
            }




            // Header cells are written on the ActiveSheet, not on sv; the two are the same only
            // when this runs from the activation handler.
            fpSpread1.ActiveSheet.Cells[1, 6].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            // Substring(7) drops the first seven characters of the span text; a span text shorter
            // than seven characters makes Substring throw ArgumentOutOfRangeException, which this
            // method does not catch.
            fpSpread1.ActiveSheet.Cells[2, 6].Text = checkdtspan.ToString().Substring(7);
            // The taxpayer number and name fill the header; ToString() on either throws
            // NullReferenceException if the company record leaves it null.
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();


            // The sheet record is looked up by registration number, BDH and period; null means
            // nothing has been saved for this period yet.
            TS_BB_BSY temp = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99161, checkdt);

            if (temp != null)
            {
                // SFGSJY 1 turns formula checking on; any other value turns it off. The handler is
                // called by hand so the saved flag and the spread formulas are updated even when
                // Checked does not change.
                if (temp.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // The filter string selects every detail row stored under this header record's
                // BXH, that is, all rows SaveSheet1 wrote for this period, for both halves of the
                // table.
                IList<TS_CW_KJZD_CPJG_Zcfzb> model = BLLFactory.BLLInstance.CreateTS_CW_KJZD_CPJG_Zcfzb().GetModelList("BXH=" + temp.BXH);
                // Rows 5–35 hold two side-by-side tables: columns 0–3 (left line number in column
                // 1) and columns 4–7 (right line number in column 5). SaveSheet1 and Check_Data
                // use the same rows.
                for (int i = 5; i <= 35; i++)
                {
                    // The line number shown in column 1 becomes the key; for example, a row whose
                    // column 1 reads 3 takes QMYE and NCYE from the stored row with LC 3 into
                    // columns 2 and 3.
                    int a = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int b = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                    for (int k = 0; k < model.Count; k++)
                    {
                        // A line number that appears twice in the data leaves the last match in
                        // the cell; a cell whose text is not a number gives a line number that no
                        // saved row is expected to have.
                        if (model[k].LC == a) 
                        {
                            sv.Cells[i, 2].Text = model[k].QMYE.ToString();
                            sv.Cells[i, 3].Text = model[k].NCYE.ToString();
                        }
                    
                        // The right table is matched on its own: when column 5 of the same row
                        // reads 40, the stored row with LC 40 fills columns 6 and 7. One stored
                        // row can match on the left or the right, never both, unless the template
                        // repeats a line number.
                        if (model[k].LC == b)
                        {
                            sv.Cells[i, 6].Text = model[k].QMYE.ToString();
                            sv.Cells[i, 7].Text = model[k].NCYE.ToString();
                        }
                    }
                }
                
            }
            else 
            {
                // With no saved record, formula checking is on by default.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // Reads the same fixed range for every sheet, whatever its layout.
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            //加载申报状态
            FpSOperater.DisplayBBZT(fpSpread1, checkdt);
            


        }
        /// <summary>
        /// Prize fund change sheet. Rows are filled by position starting at row 4, in the order the
        /// data comes back, not by line number; SaveSheet2 writes rows 4–15 back.
        /// </summary>
        private void LoadCWBB2(SheetView sv)
        {
            //附表代码，1-资产负债表；2-返奖奖金变动明细表；3-彩票资金分配明细表；4-收入支出表-月度；5-收入支出表-年度；6-收入支出表-财政专户拨款；99167-彩票机构会计报告-审计报告

            int checktype = PublicInfo.Sys_Comp.CW_YJNBZ;
            string checkdt = null;
            string checkdtspan = string.Empty;

            switch (checktype)
            {
                case (int)EnumTS_SB_Date.Month:
                    checkdt = TS_SB_Date.MonthString;
                    checkdtspan = TS_SB_Date.MonthSpanString;
                    break;
                case (int)EnumTS_SB_Date.Season:
                    checkdt = TS_SB_Date.SeasonString;
                    checkdtspan = TS_SB_Date.SeasonSpanString;
                    break;
                case (int)EnumTS_SB_Date.Year:
                    checkdt = TS_SB_Date.YearString;
                    checkdtspan = TS_SB_Date.YearSpanString;
                    break;
                default:
                    checkdt = TS_SB_Date.MonthString;
                    checkdtspan = TS_SB_Date.MonthSpanString;
                    break;
            }

            // Header layout differs from sheet to sheet: here the period text goes to row 1,
            // column 7, and no fill date is written.
            fpSpread1.ActiveSheet.Cells[1, 7].Text = checkdtspan.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();


            // The BDH is the literal 99162 rather than sv.Tag; it has to stay equal to the branch
            // in Load_SB_Data that calls this method and to the value SaveSheet2 stores.
            TS_BB_BSY temp = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99162, checkdt);

            if (temp != null)
            {
                if (temp.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_KJZD_CPJG_Fjjjbdmxb> model = BLLFactory.BLLInstance.CreateTS_CW_KJZD_CPJG_Fjjjbdmxb().GetModelList("BXH=" + temp.BXH);
                // More saved rows than the template has would write past the table; the loader
                // does not check.
                for (int i = 0; i <= model.Count() - 1; i++)
                {
                    // For example the third stored row (i = 2) fills sheet row 6, columns 2 to 10,
                    // in the order CTX, JKX, SZX, LTX, JCX, SPX, JNX, YBTJ, HJ, the same columns
                    // SaveSheet2 reads back.
                    sv.Cells[i + 4, 2].Text = model[i].CTX.ToString();
                    sv.Cells[i + 4, 3].Text = model[i].JKX.ToString();
                    sv.Cells[i + 4, 4].Text = model[i].SZX.ToString();
                    sv.Cells[i + 4, 5].Text = model[i].LTX.ToString();
                    sv.Cells[i + 4, 6].Text = model[i].JCX.ToString();
                    sv.Cells[i + 4, 7].Text = model[i].SPX.ToString();
                    sv.Cells[i + 4, 8].Text = model[i].JNX.ToString();
                    sv.Cells[i + 4, 9].Text = model[i].YBTJ.ToString();
                    sv.Cells[i + 4, 10].Text = model[i].HJ.ToString();
                }
            }
            else
            {
                // With no stored record only the formula flag is set; the cells keep whatever the
                // template already holds.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            //加载申报状态
            FpSOperater.DisplayBBZT(fpSpread1, checkdt);
        }
        /// <summary>
        /// Fund allocation sheet. Data rows start at row 8, filled by position; SaveSheet3 reads
        /// rows 8–16, with the line number in column 0 and the item in column 1, the other way
        /// round from the other sheets.
        /// </summary>
        private void LoadCWBB3(SheetView sv)
        {
            int checktype = PublicInfo.Sys_Comp.CW_YJNBZ;
            string checkdt = null;
            string checkdtspan = string.Empty;

            switch (checktype)
            {
                case (int)EnumTS_SB_Date.Month:
                    checkdt = TS_SB_Date.MonthString;
                    checkdtspan = TS_SB_Date.MonthSpanString;
                    break;
                case (int)EnumTS_SB_Date.Season:
                    checkdt = TS_SB_Date.SeasonString;
                    checkdtspan = TS_SB_Date.SeasonSpanString;
                    break;
                case (int)EnumTS_SB_Date.Year:
                    checkdt = TS_SB_Date.YearString;
                    checkdtspan = TS_SB_Date.YearSpanString;
                    break;
                default:
                    checkdt = TS_SB_Date.MonthString;
                    checkdtspan = TS_SB_Date.MonthSpanString;
                    break;
            }
            // Period text sits at row 2, column 13, and the taxpayer number and name go in column
            // 3, one column further right than on most other sheets.
            fpSpread1.ActiveSheet.Cells[2, 13].Text = checkdtspan.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 3].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();


            TS_BB_BSY temp = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99163, checkdt);

            if (temp != null)
            {
                if (temp.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_KJZD_CPJG_Cpzjfpmxb> model = BLLFactory.BLLInstance.CreateTS_CW_KJZD_CPJG_Cpzjfpmxb().GetModelList("BXH=" + temp.BXH);
                // Stored row i goes to sheet row i + 8. SaveSheet3 reads rows 8–16, so nine stored
                // rows fill the table exactly; a tenth would land on row 17, which the save does
                // not read.
                for (int i = 0; i <= model.Count() - 1; i++)
                {
                    sv.Cells[i + 8, 2].Text = model[i].CPXSE.ToString();
                    sv.Cells[i + 8, 3].Text = model[i].CPFJ_BL.ToString();
                    sv.Cells[i + 8, 4].Text = model[i].CPFJ_JJ.ToString();
                    sv.Cells[i + 8, 5].Text = model[i].CPFJ_TJJJ.ToString();
                    sv.Cells[i + 8, 6].Text = model[i].CPFJ_XJ.ToString();
                    sv.Cells[i + 8, 7].Text = model[i].ZJJE.ToString();
                    sv.Cells[i + 8, 8].Text = model[i].CPGY_BL.ToString();
                    sv.Cells[i + 8, 9].Text = model[i].CPGY_JTJJ.ToString();
                    sv.Cells[i + 8, 10].Text = model[i].CPGY_QJJJ.ToString();
                    sv.Cells[i + 8, 11].Text = model[i].CPGY_SJSJ.ToString();
                    sv.Cells[i + 8, 12].Text = model[i].CPYWF_FXJG.ToString();
                    sv.Cells[i + 8, 13].Text = model[i].CPYWF_SJXSJG.ToString();
                    sv.Cells[i + 8, 14].Text = model[i].CPYWF_SJYX.ToString();
                    sv.Cells[i + 8, 15].Text = model[i].CPYWF_XJ.ToString();
                    sv.Cells[i + 8, 16].Text = model[i].CPDXF.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            //加载申报状态
            FpSOperater.DisplayBBZT(fpSpread1, checkdt);
        }
        /// <summary>
        /// Monthly income and expense sheet, rows 5–26, matched by the line number in column 1.
        /// </summary>
        private void LoadCWBB4(SheetView sv)
        {
            int checktype = PublicInfo.Sys_Comp.CW_YJNBZ;
            string checkdt = null;
            string checkdtspan = string.Empty;

            switch (checktype)
            {
                case (int)EnumTS_SB_Date.Month:
                    checkdt = TS_SB_Date.MonthString;
                    checkdtspan = TS_SB_Date.MonthSpanString;
                    break;
                case (int)EnumTS_SB_Date.Season:
                    checkdt = TS_SB_Date.SeasonString;
                    checkdtspan = TS_SB_Date.SeasonSpanString;
                    break;
                case (int)EnumTS_SB_Date.Year:
                    checkdt = TS_SB_Date.YearString;
                    checkdtspan = TS_SB_Date.YearSpanString;
                    break;
                default:
                    checkdt = TS_SB_Date.MonthString;
                    checkdtspan = TS_SB_Date.MonthSpanString;
                    break;
            }

            // The period text goes in row 3, column 2, directly below the taxpayer number in row 1
            // and the name in row 2.
            fpSpread1.ActiveSheet.Cells[3, 2].Text = checkdtspan.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();


            TS_BB_BSY temp = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99164, checkdt);

            if (temp != null)
            {
                if (temp.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Rows 5–26 are the same range SaveSheet4 writes back, so a line number shown
                // outside that range is neither filled here nor saved.
                IList<TS_CW_KJZD_CPJG_Srzcb_yb> model = BLLFactory.BLLInstance.CreateTS_CW_KJZD_CPJG_Srzcb_yb().GetModelList("BXH=" + temp.BXH);
                for (int i = 5; i <= 26; i++) 
                {
                    int a = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    for (int k = 0; k < model.Count; k++)
                    {
                        if (model[k].LC == a)
                        {
                            // A stored row with LC 10 puts BYS in column 2 and BNLJ in column 3 of
                            // whichever row in 5–26 shows 10 in column 1; a stored line number no
                            // row shows is left out.
                            sv.Cells[i, 2].Text = model[k].BYS.ToString();
                            sv.Cells[i, 3].Text = model[k].BNLJ.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            //加载申报状态
            FpSOperater.DisplayBBZT(fpSpread1, checkdt);
        }
        /// <summary>
        /// Yearly income and expense sheet; same rows and matching as the monthly one, with
        /// previous-year and current-year amounts.
        /// </summary>
        private void LoadCWBB5(SheetView sv)
        {
            int checktype = PublicInfo.Sys_Comp.CW_YJNBZ;
            string checkdt = null;
            string checkdtspan = string.Empty;

            switch (checktype)
            {
                case (int)EnumTS_SB_Date.Month:
                    checkdt = TS_SB_Date.MonthString;
                    checkdtspan = TS_SB_Date.MonthSpanString;
                    break;
                case (int)EnumTS_SB_Date.Season:
                    checkdt = TS_SB_Date.SeasonString;
                    checkdtspan = TS_SB_Date.SeasonSpanString;
                    break;
                case (int)EnumTS_SB_Date.Year:
                    checkdt = TS_SB_Date.YearString;
                    checkdtspan = TS_SB_Date.YearSpanString;
                    break;
                default:
                    checkdt = TS_SB_Date.MonthString;
                    checkdtspan = TS_SB_Date.MonthSpanString;
                    break;
            }

            // Header cells match the monthly sheet: period in row 3, column 2, taxpayer number and
            // name in rows 1 and 2.
            fpSpread1.ActiveSheet.Cells[3, 2].Text = checkdtspan.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();


            TS_BB_BSY temp = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99165, checkdt);
            if (temp != null)
            {
                if (temp.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows for the yearly sheet come from their own table, keyed by this
                // record's BXH; SNS goes to column 2 and BNS to column 3, as SaveSheet5 reads
                // them.
                IList<TS_CW_KJZD_CPJG_Srzcb_nb> model = BLLFactory.BLLInstance.CreateTS_CW_KJZD_CPJG_Srzcb_nb().GetModelList("BXH=" + temp.BXH);
                for (int i = 5; i <= 26; i++)
                {
                    int a = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    for (int k = 0; k < model.Count; k++)
                    {
                        if (model[k].LC == a)
                        {
                            sv.Cells[i, 2].Text = model[k].SNS.ToString();
                            sv.Cells[i, 3].Text = model[k].BNS.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            //加载申报状态
            FpSOperater.DisplayBBZT(fpSpread1, checkdt);
        }
        /// <summary>
        /// Fund receipt and expense sheet, rows 5–37, matched by the line number in column 1.
        /// </summary>
        private void LoadCWBB6(SheetView sv)
        {
            int checktype = PublicInfo.Sys_Comp.CW_YJNBZ;
            string checkdt = null;
            string checkdtspan = string.Empty;

            switch (checktype)
            {
                case (int)EnumTS_SB_Date.Month:
                    checkdt = TS_SB_Date.MonthString;
                    checkdtspan = TS_SB_Date.MonthSpanString;
                    break;
                case (int)EnumTS_SB_Date.Season:
                    checkdt = TS_SB_Date.SeasonString;
                    checkdtspan = TS_SB_Date.SeasonSpanString;
                    break;
                case (int)EnumTS_SB_Date.Year:
                    checkdt = TS_SB_Date.YearString;
                    checkdtspan = TS_SB_Date.YearSpanString;
                    break;
                default:
                    checkdt = TS_SB_Date.MonthString;
                    checkdtspan = TS_SB_Date.MonthSpanString;
                    break;
            }

            // Same header cells as the two income and expense sheets, period text in row 3, column
            // 2.
            fpSpread1.ActiveSheet.Cells[3, 2].Text = checkdtspan.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();


            TS_BB_BSY temp = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99166, checkdt);
            if (temp != null)
            {
                if (temp.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows are read from this sheet's own table by BXH and matched on LC over
                // rows 5–37, the range SaveSheet6 writes.
                IList<TS_CW_KJZD_CPJG_Czzhhbzj> model = BLLFactory.BLLInstance.CreateTS_CW_KJZD_CPJG_Czzhhbzj().GetModelList("BXH=" + temp.BXH);
                for (int i = 5; i <= 37; i++)
                {
                    int a = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    // Lines up to 14 and from 27 up fill only column 2; lines 15–26 fill both
                    // columns 2 and 3. This matches SaveSheet6, which saves both columns for every
                    // row.
                    if (a <= 14 || a >= 27)
                    {
                        for (int k = 0; k < model.Count; k++)
                        {
                            if (model[k].LC == a)
                            {
                                sv.Cells[i, 2].Text = model[k].BNS.ToString();
                            }
                        }
                    }
                    else
                    { 

                        for (int k = 0; k < model.Count; k++)
                        {
                            if (model[k].LC == a)
                            {
                                // Here BNS goes to column 2 and SNS to column 3, the reverse of
                                // the yearly sheet, and SaveSheet6 reads them back in this same
                                // order.
                                sv.Cells[i, 2].Text = model[k].BNS.ToString();
                                sv.Cells[i, 3].Text = model[k].SNS.ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            //加载申报状态
            FpSOperater.DisplayBBZT(fpSpread1, checkdt);
        }
        /// <summary>
        /// Audit report. This sheet is keyed by the current calendar year, not the reporting
        /// period, so a monthly filer sees one record for the whole year; checkdt is only used for
        /// the status display.
        /// </summary>
        private void LoadCWBB7(SheetView sv)
        {
            int checktype = PublicInfo.Sys_Comp.CW_YJNBZ;
            string checkdt = null;
            string checkdtspan = string.Empty;

            // The default branch leaves checkdtspan empty, but this method never reads
            // checkdtspan; only checkdt is used, for the status display at the end.
            switch (checktype)
            {
                case (int)EnumTS_SB_Date.Month:
                    checkdt = TS_SB_Date.MonthString;
                    checkdtspan = TS_SB_Date.MonthSpanString;
                    break;
                case (int)EnumTS_SB_Date.Season:
                    checkdt = TS_SB_Date.SeasonString;
                    checkdtspan = TS_SB_Date.SeasonSpanString;
                    break;
                case (int)EnumTS_SB_Date.Year:
                    checkdt = TS_SB_Date.YearString;
                    checkdtspan = TS_SB_Date.YearSpanString;
                    break;
                default:
                    checkdt = TS_SB_Date.MonthString;
                    break;
            }
            // The clock year goes into row 2, column 1, the cell SaveSheet7 saves as BSND; when a
            // stored record exists its own BSND then replaces it below.
            fpSpread1.ActiveSheet.Cells[2, 1].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[1, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // The year comes from the clock; around New Year the load and a later save can pick
            // different years.
            TS_BB_BSY temp = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99167, DateTime.Now.ToString("yyyy"));

            if (temp != null)
            {
                if (temp.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // The detail list is read by the BXH of the record found for the clock year.
                IList<TS_CW_KJZD_CPJG_SJBG> model = BLLFactory.BLLInstance.CreateTS_CW_KJZD_CPJG_SJBG().GetModelList("BXH=" + temp.BXH);
                // Only the first record is used; the save always writes exactly one.
                if (model.Count > 0)
                {
                    // BSND overwrites the year just written from the clock, so a stored record
                    // shows the year it was saved with.
                    sv.Cells[2, 1].Text = model[0].BSND.ToString();
                    sv.Cells[3, 1].Text = model[0].SJQKJYJ_MC.ToString();
                    sv.Cells[3, 3].Text = model[0].KJSSWS.ToString();
                    sv.Cells[4, 1].Text = model[0].BGBH.ToString();
                    sv.Cells[4, 3].Text = model[0].ZCKJSQZ.ToString();
                    // BZ, the report text, fills row 5 from column 0. Each field goes through
                    // ToString(), which throws NullReferenceException if a stored field is null.
                    sv.Cells[5, 0].Text = model[0].BZ.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            //加载申报状态
            FpSOperater.DisplayBBZT(fpSpread1, checkdt);
        }
        /// <summary>
        /// Notes sheet, keyed by calendar year like the audit report; the eight text blocks sit on
        /// every other row from 5 to 19.
        /// </summary>
        private void LoadCWBB8(SheetView sv)
        {
            int checktype = PublicInfo.Sys_Comp.CW_YJNBZ;
            string checkdt = null;
            string checkdtspan = string.Empty;

            switch (checktype)
            {
                case (int)EnumTS_SB_Date.Month:
                    checkdt = TS_SB_Date.MonthString;
                    checkdtspan = TS_SB_Date.MonthSpanString;
                    break;
                case (int)EnumTS_SB_Date.Season:
                    checkdt = TS_SB_Date.SeasonString;
                    checkdtspan = TS_SB_Date.SeasonSpanString;
                    break;
                case (int)EnumTS_SB_Date.Year:
                    checkdt = TS_SB_Date.YearString;
                    checkdtspan = TS_SB_Date.YearSpanString;
                    break;
                default:
                    checkdt = TS_SB_Date.MonthString;
                    break;
            }
            // As with the audit report, the year from the clock goes into row 2, column 1, and the
            // taxpayer number and name into row 1, columns 1 and 3.
            fpSpread1.ActiveSheet.Cells[2, 1].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[1, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // Keyed by the clock year. Unlike the audit report, no stored year is written back
            // into row 2, so the cell keeps the clock year that SaveSheet8 will then save as BSND.
            TS_BB_BSY temp = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99168, DateTime.Now.ToString("yyyy"));

            if (temp != null)
            {
                if (temp.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_KJZD_CPJG_KJFZ> model = BLLFactory.BLLInstance.CreateTS_CW_KJZD_CPJG_KJFZ().GetModelList("BXH=" + temp.BXH);
                if (model.Count > 0)
                {
                    // V1 goes to row 5 and each next block two rows lower, up to V8 in row 19, the
                    // same cells SaveSheet8 reads and Check_Data requires.
                    sv.Cells[5, 0].Text = model[0].V1;
                    sv.Cells[7, 0].Text = model[0].V2;
                    sv.Cells[9, 0].Text = model[0].V3;
                    sv.Cells[11, 0].Text = model[0].V4;
                    sv.Cells[13, 0].Text = model[0].V5;
                    sv.Cells[15, 0].Text = model[0].V6;
                    sv.Cells[17, 0].Text = model[0].V7;
                    sv.Cells[19, 0].Text = model[0].V8;
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            //加载申报状态
            FpSOperater.DisplayBBZT(fpSpread1, checkdt);
        }
        /// <summary>
        /// Ledger summary, keyed by calendar year. Amounts begin at column 10 and row 8; Check_Data
        /// requires rows 8–13 to be filled in every column from 10 on.
        /// </summary>
        private void LoadCWBB9(SheetView sv)
        {
            int checktype = PublicInfo.Sys_Comp.CW_YJNBZ;
            string checkdt = null;
            string checkdtspan = string.Empty;

            switch (checktype)
            {
                case (int)EnumTS_SB_Date.Month:
                    checkdt = TS_SB_Date.MonthString;
                    checkdtspan = TS_SB_Date.MonthSpanString;
                    break;
                case (int)EnumTS_SB_Date.Season:
                    checkdt = TS_SB_Date.SeasonString;
                    checkdtspan = TS_SB_Date.SeasonSpanString;
                    break;
                case (int)EnumTS_SB_Date.Year:
                    checkdt = TS_SB_Date.YearString;
                    checkdtspan = TS_SB_Date.YearSpanString;
                    break;
                default:
                    checkdt = TS_SB_Date.MonthString;
                    break;
            }
            // The clock year is written into row 3, column 7, the cell SaveSheet9 saves as BSND
            // for every row.
            fpSpread1.ActiveSheet.Cells[3, 7].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 7].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 7].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY temp = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99169, DateTime.Now.ToString("yyyy"));

            if (temp != null)
            {
                if (temp.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Stored rows come back under the record for the clock year; SaveSheet9 numbers
                // them LC 1, 2, 3 from row 8 down.
                IList<TS_CW_KJZD_CPJG_FZZHZB_ZB> model = BLLFactory.BLLInstance.CreateTS_CW_KJZD_CPJG_FZZHZB_ZB().GetModelList("BXH=" + temp.BXH);
                if (model.Count > 0)
                {
                    // Stored row i fills sheet row i + 8; with six stored rows, rows 8–13 are
                    // filled, the rows Check_Data requires. No rows are added here, unlike
                    // LoadCWBB10.
                    for (int i = 0; i < model.Count; i++)
                    {
                        // COL1_1 to COL9_1 go into columns 10 to 56 in order, 47 amount columns in
                        // all, the same mapping SaveSheet9 uses. The item names in column 1 are
                        // not written here, so they come from the template.
                        sv.Cells[i + 8, 10].Text = model[i].COL1_1.ToString();
                        sv.Cells[i + 8, 11].Text = model[i].COL1_2.ToString();
                        sv.Cells[i + 8, 12].Text = model[i].COL1_3.ToString();
                        sv.Cells[i + 8, 13].Text = model[i].COL2_1.ToString();
                        sv.Cells[i + 8, 14].Text = model[i].COL2_2.ToString();
                        sv.Cells[i + 8, 15].Text = model[i].COL2_3.ToString();
                        sv.Cells[i + 8, 16].Text = model[i].COL2_4.ToString();
                        sv.Cells[i + 8, 17].Text = model[i].COL2_5.ToString();
                        sv.Cells[i + 8, 18].Text = model[i].COL2_6.ToString();
                        sv.Cells[i + 8, 19].Text = model[i].COL2_7.ToString();
                        sv.Cells[i + 8, 20].Text = model[i].COL2_8.ToString();
                        sv.Cells[i + 8, 21].Text = model[i].COL3_1.ToString();
                        sv.Cells[i + 8, 22].Text = model[i].COL3_2.ToString();
                        sv.Cells[i + 8, 23].Text = model[i].COL4_1.ToString();
                        sv.Cells[i + 8, 24].Text = model[i].COL4_2.ToString();
                        sv.Cells[i + 8, 25].Text = model[i].COL4_3.ToString();
                        sv.Cells[i + 8, 26].Text = model[i].COL5_1.ToString();
                        sv.Cells[i + 8, 27].Text = model[i].COL5_2.ToString();
                        sv.Cells[i + 8, 28].Text = model[i].COL5_3.ToString();
                        sv.Cells[i + 8, 29].Text = model[i].COL5_4.ToString();
                        sv.Cells[i + 8, 30].Text = model[i].COL6_1.ToString();
                        sv.Cells[i + 8, 31].Text = model[i].COL6_2.ToString();
                        sv.Cells[i + 8, 32].Text = model[i].COL6_3.ToString();
                        sv.Cells[i + 8, 33].Text = model[i].COL6_4.ToString();
                        sv.Cells[i + 8, 34].Text = model[i].COL6_5.ToString();
                        sv.Cells[i + 8, 35].Text = model[i].COL6_6.ToString();
                        sv.Cells[i + 8, 36].Text = model[i].COL6_7.ToString();
                        sv.Cells[i + 8, 37].Text = model[i].COL6_8.ToString();
                        sv.Cells[i + 8, 38].Text = model[i].COL6_9.ToString();
                        sv.Cells[i + 8, 39].Text = model[i].COL6_10.ToString();
                        sv.Cells[i + 8, 40].Text = model[i].COL6_11.ToString();
                        sv.Cells[i + 8, 41].Text = model[i].COL6_12.ToString();
                        sv.Cells[i + 8, 42].Text = model[i].COL6_13.ToString();
                        sv.Cells[i + 8, 43].Text = model[i].COL6_14.ToString();
                        sv.Cells[i + 8, 44].Text = model[i].COL6_15.ToString();
                        sv.Cells[i + 8, 45].Text = model[i].COL6_16.ToString();
                        sv.Cells[i + 8, 46].Text = model[i].COL6_17.ToString();
                        sv.Cells[i + 8, 47].Text = model[i].COL6_18.ToString();
                        sv.Cells[i + 8, 48].Text = model[i].COL6_19.ToString();
                        sv.Cells[i + 8, 49].Text = model[i].COL6_20.ToString();
                        sv.Cells[i + 8, 50].Text = model[i].COL6_21.ToString();
                        sv.Cells[i + 8, 51].Text = model[i].COL7_0.ToString();
                        sv.Cells[i + 8, 52].Text = model[i].COL7_1.ToString();
                        sv.Cells[i + 8, 53].Text = model[i].COL8_0.ToString();
                        sv.Cells[i + 8, 54].Text = model[i].COL8_1.ToString();
                        sv.Cells[i + 8, 55].Text = model[i].COL9_0.ToString();
                        sv.Cells[i + 8, 56].Text = model[i].COL9_1.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            //加载申报状态
            FpSOperater.DisplayBBZT(fpSpread1, checkdt);
        }
        /// <summary>
        /// R&amp;D ledger detail, keyed by calendar year. Rows grow with the saved data; Add_Line
        /// works on the active sheet, so this must only run while this sheet is active.
        /// </summary>
        private void LoadCWBB10(SheetView sv)
        {
            int checktype = PublicInfo.Sys_Comp.CW_YJNBZ;
            string checkdt = null;
            string checkdtspan = string.Empty;

            switch (checktype)
            {
                case (int)EnumTS_SB_Date.Month:
                    checkdt = TS_SB_Date.MonthString;
                    checkdtspan = TS_SB_Date.MonthSpanString;
                    break;
                case (int)EnumTS_SB_Date.Season:
                    checkdt = TS_SB_Date.SeasonString;
                    checkdtspan = TS_SB_Date.SeasonSpanString;
                    break;
                case (int)EnumTS_SB_Date.Year:
                    checkdt = TS_SB_Date.YearString;
                    checkdtspan = TS_SB_Date.YearSpanString;
                    break;
                default:
                    checkdt = TS_SB_Date.MonthString;
                    break;
            }
            // The clock year is written into row 3, column 2 here, while SaveSheet10 reads BSND
            // from row 3, column 7.
            fpSpread1.ActiveSheet.Cells[3, 2].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // Keyed by the clock year like the other ledger and report sheets, so the record found
            // is the one for the calendar year.
            TS_BB_BSY temp = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99160, DateTime.Now.ToString("yyyy"));

            if (temp != null)
            {
                if (temp.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Every project row stored under this record's BXH comes back here; SaveSheet10
                // wrote one row per sheet row from 8 down.
                IList<TS_CW_KJZD_CPJG_FZZHZB_FB> model = BLLFactory.BLLInstance.CreateTS_CW_KJZD_CPJG_FZZHZB_FB().GetModelList("BXH=" + temp.BXH);
                if (model.Count > 0)
                {
                    for (int i = 0; i < model.Count; i++)
                    {
                        // The template has one data row; each further saved row first appends a
                        // row by copying the last one.
                        if (i >= 1)
                        {
                            Add_Line();
                        }
                        // The nine text fields go to columns 1–9, then the same 47 amount columns
                        // as the summary ledger from column 10 to 56. With three stored projects,
                        // Add_Line runs twice, so rows 8, 9 and 10 exist before each is filled.
                        sv.Cells[i + 8, 1].Text = model[i].XMMC.ToString();
                        sv.Cells[i + 8, 2].Text = model[i].XMBH.ToString();
                        sv.Cells[i + 8, 3].Text = model[i].YFXS.ToString();
                        sv.Cells[i + 8, 4].Text = model[i].ZBHFYHZC.ToString();
                        sv.Cells[i + 8, 5].Text = model[i].XMSSZT.ToString();
                        sv.Cells[i + 8, 6].Text = model[i].WTYSTSFCZGL.ToString();
                        sv.Cells[i + 8, 7].Text = model[i].SFWTJW.ToString();
                        sv.Cells[i + 8, 8].Text = model[i].YFCG.ToString();
                        sv.Cells[i + 8, 9].Text = model[i].YFCGZSH.ToString();
                        sv.Cells[i + 8, 10].Text = model[i].COL1_1.ToString();
                        sv.Cells[i + 8, 11].Text = model[i].COL1_2.ToString();
                        sv.Cells[i + 8, 12].Text = model[i].COL1_3.ToString();
                        sv.Cells[i + 8, 13].Text = model[i].COL2_1.ToString();
                        sv.Cells[i + 8, 14].Text = model[i].COL2_2.ToString();
                        sv.Cells[i + 8, 15].Text = model[i].COL2_3.ToString();
                        sv.Cells[i + 8, 16].Text = model[i].COL2_4.ToString();
                        sv.Cells[i + 8, 17].Text = model[i].COL2_5.ToString();
                        sv.Cells[i + 8, 18].Text = model[i].COL2_6.ToString();
                        sv.Cells[i + 8, 19].Text = model[i].COL2_7.ToString();
                        sv.Cells[i + 8, 20].Text = model[i].COL2_8.ToString();
                        sv.Cells[i + 8, 21].Text = model[i].COL3_1.ToString();
                        sv.Cells[i + 8, 22].Text = model[i].COL3_2.ToString();
                        sv.Cells[i + 8, 23].Text = model[i].COL4_1.ToString();
                        sv.Cells[i + 8, 24].Text = model[i].COL4_2.ToString();
                        sv.Cells[i + 8, 25].Text = model[i].COL4_3.ToString();
                        sv.Cells[i + 8, 26].Text = model[i].COL5_1.ToString();
                        sv.Cells[i + 8, 27].Text = model[i].COL5_2.ToString();
                        sv.Cells[i + 8, 28].Text = model[i].COL5_3.ToString();
                        sv.Cells[i + 8, 29].Text = model[i].COL5_4.ToString();
                        sv.Cells[i + 8, 30].Text = model[i].COL6_1.ToString();
                        sv.Cells[i + 8, 31].Text = model[i].COL6_2.ToString();
                        sv.Cells[i + 8, 32].Text = model[i].COL6_3.ToString();
                        sv.Cells[i + 8, 33].Text = model[i].COL6_4.ToString();
                        sv.Cells[i + 8, 34].Text = model[i].COL6_5.ToString();
                        sv.Cells[i + 8, 35].Text = model[i].COL6_6.ToString();
                        sv.Cells[i + 8, 36].Text = model[i].COL6_7.ToString();
                        sv.Cells[i + 8, 37].Text = model[i].COL6_8.ToString();
                        sv.Cells[i + 8, 38].Text = model[i].COL6_9.ToString();
                        sv.Cells[i + 8, 39].Text = model[i].COL6_10.ToString();
                        sv.Cells[i + 8, 40].Text = model[i].COL6_11.ToString();
                        sv.Cells[i + 8, 41].Text = model[i].COL6_12.ToString();
                        sv.Cells[i + 8, 42].Text = model[i].COL6_13.ToString();
                        sv.Cells[i + 8, 43].Text = model[i].COL6_14.ToString();
                        sv.Cells[i + 8, 44].Text = model[i].COL6_15.ToString();
                        sv.Cells[i + 8, 45].Text = model[i].COL6_16.ToString();
                        sv.Cells[i + 8, 46].Text = model[i].COL6_17.ToString();
                        sv.Cells[i + 8, 47].Text = model[i].COL6_18.ToString();
                        sv.Cells[i + 8, 48].Text = model[i].COL6_19.ToString();
                        sv.Cells[i + 8, 49].Text = model[i].COL6_20.ToString();
                        sv.Cells[i + 8, 50].Text = model[i].COL6_21.ToString();
                        sv.Cells[i + 8, 51].Text = model[i].COL7_0.ToString();
                        sv.Cells[i + 8, 52].Text = model[i].COL7_1.ToString();
                        sv.Cells[i + 8, 53].Text = model[i].COL8_0.ToString();
                        sv.Cells[i + 8, 54].Text = model[i].COL8_1.ToString();
                        sv.Cells[i + 8, 55].Text = model[i].COL9_0.ToString();
                        sv.Cells[i + 8, 56].Text = model[i].COL9_1.ToString();
                    }
                    // Projects marked not finished get their result cell cleared and locked grey;
                    // finished ones are unlocked. Any other status leaves the cell as it was.
                    for (int i1 = 0; i1 < model.Count; i1++)
                    {
                        if (model[i1].XMSSZT.ToString() == "未完成")
                        {
                            sv.Cells[i1 + 8, 8].Text = "";
                            sv.Cells[i1 + 8, 8].Locked = true;
                            sv.Cells[i1 + 8, 8].BackColor = Color.FromArgb(238, 238, 238);
                        }
                        else if (model[i1].XMSSZT.ToString() == "已完成")
                        {
                            sv.Cells[i1 + 8, 8].Locked = false;
                            sv.Cells[i1 + 8, 8].BackColor = Color.FromArgb(255, 255, 255);
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            //加载申报状态
            FpSOperater.DisplayBBZT(fpSpread1, checkdt);
        }

                            


        /// <summary>
        /// 验证数据。
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private bool Check_Data(SheetView sv)
        {
            // With formula checking off, every sheet passes without any check, including the
            // required-field checks.
            if (FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sv.Tag) == 1)
            {
                // Row 35 holds the totals: current (column 2) and opening (column 3) on the left
                // must equal columns 6 and 7 on the right. For example 1,000.00 against 999.00
                // stops the save.
                if ((int)sv.Tag == 99161)
                {
                    //执行特殊公式
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[35, 2].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[35, 6].Text) || TS_DataConvert.GetDecimalFromCellText(sv.Cells[35, 3].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[35, 7].Text))
                    {
                        // The warning names the sheet and stops at the first failed rule; no other
                        // check on this sheet runs after it.
                        MessageEx.ShowWarnMsg(sv.SheetName + @"：" + Environment.NewLine + "21行数据不等于52行数据");
                        return false;
                    }
                }
                // The audit report fields must all be filled; the first empty one gets the focus.
                if ((int)sv.Tag == 99167)
                {
                    //执行特殊公式
                    if (sv.Cells[3, 1].Text.Trim() == "" || sv.Cells[3, 1].Text.Trim() == string.Empty)
                    {
                        // Text is trimmed first, so a cell holding only spaces counts as empty.
                        // SetActiveCell moves the cursor to the empty field so the user can type
                        // straight away.
                        MessageEx.ShowWarnMsg(sv.SheetName + @"：" + Environment.NewLine + "审计情况及意见不允许为空！");
                        sv.SetActiveCell(3, 1);
                        return false;
                    }
                    if (sv.Cells[3, 3].Text.Trim() == "" || sv.Cells[3, 3].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + @"：" + Environment.NewLine + "审计会计师事务所不允许为空！");
                        sv.SetActiveCell(3, 3);
                        return false;
                    }
                    if (sv.Cells[4, 1].Text.Trim() == "" || sv.Cells[4, 1].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + @"：" + Environment.NewLine + "报告编号不允许为空！");
                        sv.SetActiveCell(4, 1);
                        return false;
                    }
                    if (sv.Cells[4, 3].Text.Trim() == "" || sv.Cells[4, 3].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + @"：" + Environment.NewLine + "签字注册会计师不允许为空！");
                        sv.SetActiveCell(4, 3);
                        return false;
                    }
                    if (sv.Cells[5, 0].Text.Trim() == "" || sv.Cells[5, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + @"：" + Environment.NewLine + "审计报告内容不允许为空！");
                        sv.SetActiveCell(5, 0);
                        return false;
                    }
                }

                // All eight note blocks are required, checked top to bottom.
                if ((int)sv.Tag == 99168)
                {
                    //执行特殊公式
                    if (sv.Cells[5, 0].Text.Trim() == "" || sv.Cells[5, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + @"：" + Environment.NewLine + "存在空值,请输入！");
                        sv.SetActiveCell(5, 0);
                        return false;
                    }
                    if (sv.Cells[7, 0].Text.Trim() == "" || sv.Cells[7, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + @"：" + Environment.NewLine + "存在空值,请输入！");
                        sv.SetActiveCell(7, 0);
                        return false;
                    }
                    if (sv.Cells[9, 0].Text.Trim() == "" || sv.Cells[9, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + @"：" + Environment.NewLine + "存在空值,请输入！");
                        sv.SetActiveCell(9, 0);
                        return false;
                    }
                    if (sv.Cells[11, 0].Text.Trim() == "" || sv.Cells[11, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + @"：" + Environment.NewLine + "存在空值,请输入！");
                        sv.SetActiveCell(11, 0);
                        return false;
                    }
                    if (sv.Cells[13, 0].Text.Trim() == "" || sv.Cells[13, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + @"：" + Environment.NewLine + "存在空值,请输入！");
                        sv.SetActiveCell(13, 0);
                        return false;
                    }
                    if (sv.Cells[15, 0].Text.Trim() == "" || sv.Cells[15, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + @"：" + Environment.NewLine + "存在空值,请输入！");
                        sv.SetActiveCell(15, 0);
                        return false;
                    }
                    if (sv.Cells[17, 0].Text.Trim() == "" || sv.Cells[17, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + @"：" + Environment.NewLine + "存在空值,请输入！");
                        sv.SetActiveCell(17, 0);
                        return false;
                    }
                    if (sv.Cells[19, 0].Text.Trim() == "" || sv.Cells[19, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + @"：" + Environment.NewLine + "存在空值,请输入！");
                        sv.SetActiveCell(19, 0);
                        return false;
                    }
                }

                // Only rows 8–13 are checked; rows added below them are not.
                if ((int)sv.Tag == 99169)
                {
                    // For example, an empty cell at row 10, column 25 stops the check, makes that
                    // the active cell and returns false. Columns 0–9 are not checked here.
                    for (int i = 8; i <= 13; i++)
                    {
                        for (int j = 10; j < sv.ColumnCount;j++ )
                        {
                            if (sv.Cells[i, j].Text.Trim() == "" || sv.Cells[i, j].Text.Trim() == string.Empty) 
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + @"：" + Environment.NewLine + "存在空值，请填写！");
                                sv.SetActiveCell(i, j);
                                return false;
                            }
                        }
                    }
                }

                // Every amount cell on every row from 8 down must be filled. After Add_Line or a
                // clear they hold "0.00", so this mostly catches cells emptied by hand.
                if ((int)sv.Tag == 99160)
                {
                    for (int i = 8; i < sv.RowCount; i++)
                    {
                        for (int j = 10; j < sv.ColumnCount; j++)
                        {
                            if (sv.Cells[i, j].Text.Trim() == "" || sv.Cells[i, j].Text.Trim() == string.Empty)
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + @"：" + Environment.NewLine + "存在空值，请填写！");
                                sv.SetActiveCell(i, j);
                                return false;
                            }
                        }
                    }
                }

                // This second block runs only after every amount cell has passed, so an empty
                // amount anywhere on the sheet is reported before an empty project name in an
                // earlier row.
                if ((int)sv.Tag == 99160)
                {
                    for (int i = 8; i < sv.RowCount; i++)
                    {
                        // The five fields in columns 1–5 are required on every data row, checked
                        // left to right, so the first empty one in the topmost failing row is the
                        // one reported.
                        if (sv.Cells[i, 1].Text.Trim() == "" || sv.Cells[i, 1].Text.Trim() == string.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + @"：" + Environment.NewLine + "项目名称存在空值，请填写！");
                            sv.SetActiveCell(i, 1);
                            return false;
                        }
                        if (sv.Cells[i, 2].Text.Trim() == "" || sv.Cells[i, 2].Text.Trim() == string.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + @"：" + Environment.NewLine + "项目编号存在空值，请填写！");
                            sv.SetActiveCell(i, 2);
                            return false;
                        }
                        if (sv.Cells[i, 3].Text.Trim() == "" || sv.Cells[i, 3].Text.Trim() == string.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + @"：" + Environment.NewLine + "研发形式存在空值，请填写！");
                            sv.SetActiveCell(i, 3);
                            return false;
                        }
                        if (sv.Cells[i, 4].Text.Trim() == "" || sv.Cells[i, 4].Text.Trim() == string.Empty) 
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + @"：" + Environment.NewLine + "资本化、费用化支出选项存在空值，请填写！");
                            sv.SetActiveCell(i, 4);
                            return false;
                        }
                        if (sv.Cells[i, 5].Text.Trim() == "" || sv.Cells[i, 5].Text.Trim() == string.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + @"：" + Environment.NewLine + "项目实施状态存在空值，请填写！");
                            sv.SetActiveCell(i, 5);
                            return false;
                        }
                        // The two relationship fields are required only for commissioned R&D.
                        if (sv.Cells[i, 3].Text.Trim() == "委托研发") 
                        {
                            if (sv.Cells[i, 6].Text.Trim() == "" || sv.Cells[i, 6].Text.Trim() == string.Empty)
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + @"：" + Environment.NewLine + "委托方与受托方是否存在关联关系选项存在空值，请填写！");
                                sv.SetActiveCell(i, 6);
                                return false;
                            }
                            if (sv.Cells[i, 7].Text.Trim() == "" || sv.Cells[i, 7].Text.Trim() == string.Empty)
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + @"：" + Environment.NewLine + "是否委托境外选项存在空值，请填写！");
                                sv.SetActiveCell(i, 7);
                                return false;
                            }
                        }
                        // The result field is required only for finished projects; the certificate
                        // number is required on every row.
                        if (sv.Cells[i, 5].Text.Trim() == "已完成")
                        {
                            if (sv.Cells[i, 8].Text.Trim() == "" || sv.Cells[i, 8].Text.Trim() == string.Empty)
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + @"：" + Environment.NewLine + "研发成果存在空值，请填写！");
                                sv.SetActiveCell(i, 8);
                                return false;
                            }
                        }
                        // Unlike the result in column 8, column 9 is required whatever the status
                        // in column 5.
                        if (sv.Cells[i, 9].Text.Trim() == "" || sv.Cells[i, 9].Text.Trim() == string.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + @"：" + Environment.NewLine + "研发成果证书号存在空值，请填写！");
                            sv.SetActiveCell(i, 9);
                            return false;
                        }
                    }
                }
            }

            // Sheets 99162 to 99166 have no rules here and pass whenever this point is reached;
            // 99161 passes once its totals agree.
            return true;
        }

        /// <summary>
        /// Saves only the active sheet. StopCellEditing runs first so the text of the cell being
        /// edited is committed before it is checked and read.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            try
            {
                // A failed check has already shown its warning and selected the cell.
                if (!Check_Data(fpSpread1.ActiveSheet)) 
                {
                    // Returning leaves the method before the operation log entry at the end is
                    // written, and the sheet keeps its edited mark.
                    return;
                }
                // The cast throws InvalidCastException if the active sheet's Tag is not an int;
                // the catch below then logs it and shows the save error.
                if ((int)fpSpread1.ActiveSheet.Tag == 99161)
                {
                    SaveSheet1(fpSpread1.ActiveSheet);


                }

                if ((int)fpSpread1.ActiveSheet.Tag == 99162)
                {
                    SaveSheet2(fpSpread1.ActiveSheet);

                }

                if ((int)fpSpread1.ActiveSheet.Tag == 99163)
                {
                    SaveSheet3(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 99164)
                {
                    SaveSheet4(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 99165)
                {
                    SaveSheet5(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 99166)
                {
                    SaveSheet6(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 99167)
                {
                    SaveSheet7(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 99168)
                {
                    SaveSheet8(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 99169)
                {
                    SaveSheet9(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 99160)
                {
                    SaveSheet10(fpSpread1.ActiveSheet);
                }
                // Shown once per click whatever the BDH; a Tag with no matching branch reports
                // success without saving anything.
                MessageEx.ShowOkMsg("保存成功！");
                // The sheet is marked not edited only after a save that did not throw; a failure
                // keeps it marked, and declaring stays blocked.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                // The error is logged and a general warning shown; the sheet's edited mark is left
                // as it was.
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }

            // The log entry is written even when the check failed or the save threw.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-会计制度-彩票机构-保存数据");
        }
        /// <summary>
        /// Creates the sheet record if needed, updates its formula flag, then replaces all rows for
        /// that record with those read from the sheet in one DeleteAddTran call.
        /// </summary>
        private void SaveSheet1(SheetView sheet)
        {
            // checkbdh only feeds Get_FormulaEn; the storage calls below use the literal 99161, so
            // both refer to the same sheet only when this runs on the balance sheet.
            int checkbdh = (int)sheet.Tag;

            //会计刊期
            int checktype = PublicInfo.Sys_Comp.CW_YJNBZ;
            string checkdt = null;

            switch (checktype)
            {
                case (int)EnumTS_SB_Date.Month:
                    checkdt = TS_SB_Date.MonthString;
                    break;
                case (int)EnumTS_SB_Date.Season:
                    checkdt = TS_SB_Date.SeasonString;
                    break;
                case (int)EnumTS_SB_Date.Year:
                    checkdt = TS_SB_Date.YearString;
                    break;
                default:
                    checkdt = TS_SB_Date.MonthString;
                    break;
            }

            //申报表
            TS_BB_BSY model1 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99161, checkdt);
            // The record is read again after Add to get the BXH assigned by storage; the row saves
            // all key on it.
            if (model1 == null)
            {
                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99161,
                    SSSQ = checkdt,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, checkbdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                model1 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99161, checkdt);
            }
            // If the record still cannot be read back after Add, nothing is saved, yet the log
            // entry and status refresh at the end still run.
            if (model1 != null)
            {
                // The formula flag is written on every save, so a sheet saved with checking off
                // loads with it off next time, since LoadCWBB1 reads SFGSJY.
                model1.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, checkbdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model1);

                List<TS_CW_KJZD_CPJG_Zcfzb> updateList = new List<TS_CW_KJZD_CPJG_Zcfzb>();
                // Left table: item text in column 0, line number in column 1, closing and opening
                // balances in columns 2 and 3, the same cells LoadCWBB1 fills.
                for (int k = 5; k <= 35; k++)
                {
                    TS_CW_KJZD_CPJG_Zcfzb model = new TS_CW_KJZD_CPJG_Zcfzb();
                    model = new TS_CW_KJZD_CPJG_Zcfzb
                    {
                        BXH = model1.BXH,
                        XM = sheet.Cells[k, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[k, 1].Text), 
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 2].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 3].Text)
                    };
                    // Rows with no line number (headings, blanks, non-numeric text) are not saved.
                    if (model.LC == 0) { continue; }
                    // Ends any cell edit still open; in a single-sheet save tsbSave_Click has
                    // already done so before the checks.
                    fpSpread1.StopCellEditing();
                    updateList.Add(model);
                }
                // The right half of the same rows goes into the same list, so both halves are
                // replaced together.
                for (int k = 5; k <= 35; k++)
                {
                    TS_CW_KJZD_CPJG_Zcfzb model = new TS_CW_KJZD_CPJG_Zcfzb();
                    model = new TS_CW_KJZD_CPJG_Zcfzb
                    {
                        BXH = model1.BXH,
                        XM = sheet.Cells[k, 4].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[k, 5].Text),
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 6].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 7].Text)
                    };
                    if (model.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    updateList.Add(model);
                }
                // DeleteAddTran replaces the record's rows with this list in one call, so a row
                // left out (LC 0) drops out of storage rather than keeping its old values. Rows
                // 5–35 give 31 rows per half, so at most 62 rows are written.
                BLLFactory.BLLInstance.CreateTS_CW_KJZD_CPJG_Zcfzb().DeleteAddTran(model1.BXH, updateList);
            }
            // Each sheet save writes its own log entry naming the sheet; the click handler then
            // adds its own general entry.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-彩票机构会计制度-资产负债表-保存数据");
            // The status display is refreshed with the same period key the record was stored
            // under.
            FpSOperater.DisplayBBZT(fpSpread1, checkdt);
        }

        private void SaveSheet2(SheetView sheet)
        {
            // Like SaveSheet1, the Tag is used only for the formula flag; storage uses the literal
            // 99162.
            int checkbdh = (int)sheet.Tag;

            //会计刊期
            int checktype = PublicInfo.Sys_Comp.CW_YJNBZ;
            string checkdt = null;

            switch (checktype)
            {
                case (int)EnumTS_SB_Date.Month:
                    checkdt = TS_SB_Date.MonthString;
                    break;
                case (int)EnumTS_SB_Date.Season:
                    checkdt = TS_SB_Date.SeasonString;
                    break;
                case (int)EnumTS_SB_Date.Year:
                    checkdt = TS_SB_Date.YearString;
                    break;
                default:
                    checkdt = TS_SB_Date.MonthString;
                    break;
            }

            //申报表
            TS_BB_BSY model1 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99162, checkdt);
            if (model1 == null)
            {
                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99162,
                    SSSQ = checkdt,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, checkbdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                model1 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99162, checkdt);
            }
            //保存数据
            if (model1 != null)
            {
                model1.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, checkbdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model1);

                List<TS_CW_KJZD_CPJG_Fjjjbdmxb> updateList = new List<TS_CW_KJZD_CPJG_Fjjjbdmxb>();
                // Rows 4–15, twelve sheet rows. A row showing 3 in column 1 is saved with LC 3; a
                // row with no number there gives LC 0 and is skipped.
                for (int k = 4; k <= 15; k++)
                {
                    TS_CW_KJZD_CPJG_Fjjjbdmxb model = new TS_CW_KJZD_CPJG_Fjjjbdmxb();
                    model = new TS_CW_KJZD_CPJG_Fjjjbdmxb
                    {
                        BXH = model1.BXH,
                        XM = sheet.Cells[k, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[k, 1].Text),
                        CTX = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 2].Text),
                        JKX = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 3].Text),
                        SZX = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 4].Text),
                        LTX = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 5].Text),
                        JCX = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 6].Text),
                        SPX = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 7].Text),
                        JNX = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 8].Text),
                        YBTJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 9].Text),
                        HJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 10].Text)
                    };
                    if (model.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    updateList.Add(model);
                }
                // All rows for this record are replaced by the list, keyed by the header record's
                // BXH.
                BLLFactory.BLLInstance.CreateTS_CW_KJZD_CPJG_Fjjjbdmxb().DeleteAddTran(model1.BXH, updateList);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-彩票机构会计制度-返奖奖金变动明细表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, checkdt);
        }
        private void SaveSheet3(SheetView sheet)
        {
            int checkbdh = (int)sheet.Tag;

            //会计刊期
            int checktype = PublicInfo.Sys_Comp.CW_YJNBZ;
            string checkdt = null;

            switch (checktype)
            {
                case (int)EnumTS_SB_Date.Month:
                    checkdt = TS_SB_Date.MonthString;
                    break;
                case (int)EnumTS_SB_Date.Season:
                    checkdt = TS_SB_Date.SeasonString;
                    break;
                case (int)EnumTS_SB_Date.Year:
                    checkdt = TS_SB_Date.YearString;
                    break;
                default:
                    checkdt = TS_SB_Date.MonthString;
                    break;
            }

            //申报表
            TS_BB_BSY model1 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99163, checkdt);
            if (model1 == null)
            {
                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99163,
                    SSSQ = checkdt,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, checkbdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                model1 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99163, checkdt);
            }
            //保存数据
            if (model1 != null)
            {
                model1.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, checkbdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model1);

                List<TS_CW_KJZD_CPJG_Cpzjfpmxb> updateList = new List<TS_CW_KJZD_CPJG_Cpzjfpmxb>();
                // Line number from column 0, item name from column 1.
                for (int k = 8; k <= 16; k++)
                {
                    TS_CW_KJZD_CPJG_Cpzjfpmxb model = new TS_CW_KJZD_CPJG_Cpzjfpmxb();
                    model = new TS_CW_KJZD_CPJG_Cpzjfpmxb
                    {
                        BXH = model1.BXH,
                        XM = sheet.Cells[k, 1].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[k, 0].Text),
                        CPXSE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 2].Text),
                        CPFJ_BL = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 3].Text),
                        CPFJ_JJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 4].Text),
                        CPFJ_TJJJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 5].Text),
                        CPFJ_XJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 6].Text),
                        ZJJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 7].Text),
                        CPGY_BL = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 8].Text),
                        CPGY_JTJJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 9].Text),
                        CPGY_QJJJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 10].Text),
                        CPGY_SJSJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 11].Text),
                        CPYWF_FXJG = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 12].Text),
                        CPYWF_SJXSJG = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 13].Text),
                        CPYWF_SJYX = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 14].Text),
                        CPYWF_XJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 15].Text),
                        CPDXF = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 16].Text)
                    };
                    if (model.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    updateList.Add(model);
                }
                // The nine rows 8–16 that carry a line number in column 0 replace whatever this
                // record held.
                BLLFactory.BLLInstance.CreateTS_CW_KJZD_CPJG_Cpzjfpmxb().DeleteAddTran(model1.BXH, updateList);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-彩票机构会计制度-彩票资金分配明细表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, checkdt);
        }
        private void SaveSheet4(SheetView sheet)
        {
            int checkbdh = (int)sheet.Tag;

            //会计刊期
            int checktype = PublicInfo.Sys_Comp.CW_YJNBZ;
            string checkdt = null;

            switch (checktype)
            {
                case (int)EnumTS_SB_Date.Month:
                    checkdt = TS_SB_Date.MonthString;
                    break;
                case (int)EnumTS_SB_Date.Season:
                    checkdt = TS_SB_Date.SeasonString;
                    break;
                case (int)EnumTS_SB_Date.Year:
                    checkdt = TS_SB_Date.YearString;
                    break;
                default:
                    checkdt = TS_SB_Date.MonthString;
                    break;
            }

            //申报表
            TS_BB_BSY model1 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99164, checkdt);
            if (model1 == null)
            {
                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99164,
                    SSSQ = checkdt,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, checkbdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                model1 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99164, checkdt);
            }
            //保存数据
            if (model1 != null)
            {
                model1.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, checkbdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model1);

                List<TS_CW_KJZD_CPJG_Srzcb_yb> updateList = new List<TS_CW_KJZD_CPJG_Srzcb_yb>();
                // Rows 5–26, 22 sheet rows, the same range LoadCWBB4 matches by line number; BYS
                // from column 2 and BNLJ from column 3.
                for (int k = 5; k <= 26; k++)
                {
                    TS_CW_KJZD_CPJG_Srzcb_yb model = new TS_CW_KJZD_CPJG_Srzcb_yb();
                    model = new TS_CW_KJZD_CPJG_Srzcb_yb
                    {
                        BXH = model1.BXH,
                        XM = sheet.Cells[k, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[k, 1].Text),
                        BYS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 2].Text),
                        BNLJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 3].Text)
                    };
                    if (model.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    updateList.Add(model);
                }
                //保存明细表_月报
                BLLFactory.BLLInstance.CreateTS_CW_KJZD_CPJG_Srzcb_yb().DeleteAddTran(model1.BXH, updateList);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-彩票机构会计制度-收入支出表_月报-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, checkdt);
        }

        private void SaveSheet5(SheetView sheet)
        {
            int checkbdh = (int)sheet.Tag;

            //会计刊期
            int checktype = PublicInfo.Sys_Comp.CW_YJNBZ;
            string checkdt = null;

            switch (checktype)
            {
                case (int)EnumTS_SB_Date.Month:
                    checkdt = TS_SB_Date.MonthString;
                    break;
                case (int)EnumTS_SB_Date.Season:
                    checkdt = TS_SB_Date.SeasonString;
                    break;
                case (int)EnumTS_SB_Date.Year:
                    checkdt = TS_SB_Date.YearString;
                    break;
                default:
                    checkdt = TS_SB_Date.MonthString;
                    break;
            }

            //申报表
            TS_BB_BSY model1 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99165, checkdt);
            if (model1 == null)
            {
                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99165,
                    SSSQ = checkdt,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, checkbdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                model1 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99165, checkdt);
            }
            //保存数据
            if (model1 != null)
            {
                model1.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, checkbdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model1);

                List<TS_CW_KJZD_CPJG_Srzcb_nb> updateList = new List<TS_CW_KJZD_CPJG_Srzcb_nb>();
                // Same 22 rows as the monthly sheet, with SNS from column 2 and BNS from column 3,
                // the order LoadCWBB5 fills them in.
                for (int k = 5; k <= 26; k++)
                {
                    TS_CW_KJZD_CPJG_Srzcb_nb model = new TS_CW_KJZD_CPJG_Srzcb_nb();
                    model = new TS_CW_KJZD_CPJG_Srzcb_nb
                    {
                        BXH = model1.BXH,
                        XM = sheet.Cells[k, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[k, 1].Text),
                        SNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 2].Text),
                        BNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 3].Text)
                    };
                    if (model.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    updateList.Add(model);
                }
                BLLFactory.BLLInstance.CreateTS_CW_KJZD_CPJG_Srzcb_nb().DeleteAddTran(model1.BXH, updateList);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-彩票机构会计制度-收入支出表（年报）-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, checkdt);
        }

        private void SaveSheet6(SheetView sheet)
        {
            int checkbdh = (int)sheet.Tag;

            //会计刊期
            int checktype = PublicInfo.Sys_Comp.CW_YJNBZ;
            string checkdt = null;

            switch (checktype)
            {
                case (int)EnumTS_SB_Date.Month:
                    checkdt = TS_SB_Date.MonthString;
                    break;
                case (int)EnumTS_SB_Date.Season:
                    checkdt = TS_SB_Date.SeasonString;
                    break;
                case (int)EnumTS_SB_Date.Year:
                    checkdt = TS_SB_Date.YearString;
                    break;
                default:
                    checkdt = TS_SB_Date.MonthString;
                    break;
            }

            //申报表
            TS_BB_BSY model1 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99166, checkdt);
            if (model1 == null)
            {
                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99166,
                    SSSQ = checkdt,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, checkbdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                model1 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99166, checkdt);
            }
            //保存数据
            if (model1 != null)
            {
                model1.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, checkbdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model1);

                List<TS_CW_KJZD_CPJG_Czzhhbzj> updateList = new List<TS_CW_KJZD_CPJG_Czzhhbzj>();
                // Rows 5–37, 33 sheet rows; BNS comes from column 2 and SNS from column 3 for
                // every numbered row.
                for (int k = 5; k <= 37; k++)
                {
                    TS_CW_KJZD_CPJG_Czzhhbzj model = new TS_CW_KJZD_CPJG_Czzhhbzj();
                    model = new TS_CW_KJZD_CPJG_Czzhhbzj
                    {
                        BXH = model1.BXH,
                        XM = sheet.Cells[k, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[k, 1].Text),
                        BNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 2].Text),
                        SNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 3].Text)
                    };
                    if (model.LC == 0) { continue; }
                    fpSpread1.StopCellEditing();
                    updateList.Add(model);
                }
                // Replaces every stored row of this record with the rows just read.
                BLLFactory.BLLInstance.CreateTS_CW_KJZD_CPJG_Czzhhbzj().DeleteAddTran(model1.BXH, updateList);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-彩票机构会计制度-财政专户核拨资金收入支出表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, checkdt);
        }
        /// <summary>
        /// Audit report save: keyed by the current year, always one row with LC 1.
        /// </summary>
        private void SaveSheet7(SheetView sheet)
        {
            // The Tag feeds only the formula flag; storage uses 99167 and the clock year.
            int checkbdh = (int)sheet.Tag;

            //会计刊期
            string checkdt = DateTime.Now.ToString("yyyy");

            //申报表
            TS_BB_BSY model1 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99167, checkdt);
            if (model1 == null)
            {
                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99167,
                    SSSQ = checkdt,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, checkbdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                model1 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99167, checkdt);
            }
            //保存数据
            if (model1 != null)
            {
                model1.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, checkbdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model1);

                List<TS_CW_KJZD_CPJG_SJBG> updateList = new List<TS_CW_KJZD_CPJG_SJBG>();
                TS_CW_KJZD_CPJG_SJBG model = new TS_CW_KJZD_CPJG_SJBG();
                // Field cells are the same ones LoadCWBB7 fills and Check_Data requires, plus the
                // year in row 2, column 1.
                model = new TS_CW_KJZD_CPJG_SJBG
                {
                    BXH = model1.BXH,
                    LC = 1,
                    BSND = sheet.Cells[2, 1].Text.Trim(),
                    SJQKJYJ_MC = sheet.Cells[3, 1].Text.Trim(),
                    KJSSWS = sheet.Cells[3, 3].Text.Trim(),
                    BGBH = sheet.Cells[4, 1].Text.Trim(),
                    ZCKJSQZ = sheet.Cells[4, 3].Text.Trim(),
                    BZ = sheet.Cells[5, 0].Text.Trim()
                };
                fpSpread1.StopCellEditing();
                updateList.Add(model);
                // One row replaces whatever the record held, so after a save here the loader's
                // first row is this one.
                BLLFactory.BLLInstance.CreateTS_CW_KJZD_CPJG_SJBG().DeleteAddTran(model1.BXH, updateList);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-彩票机构-会计报告审计报告-保存数据");
            // The status refresh here uses the clock year, while LoadCWBB7 refreshes with the
            // reporting-period string.
            FpSOperater.DisplayBBZT(fpSpread1, checkdt);
        }
        private void SaveSheet8(SheetView sheet)
        {
            int checkbdh = (int)sheet.Tag;

            //会计刊期
            string checkdt = DateTime.Now.ToString("yyyy");

            //申报表
            TS_BB_BSY model1 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99168, checkdt);
            if (model1 == null)
            {
                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99168,
                    SSSQ = checkdt,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, checkbdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                model1 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99168, checkdt);
            }
            //保存数据
            if (model1 != null)
            {
                model1.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, checkbdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model1);

                List<TS_CW_KJZD_CPJG_KJFZ> updateList = new List<TS_CW_KJZD_CPJG_KJFZ>();
                TS_CW_KJZD_CPJG_KJFZ model = new TS_CW_KJZD_CPJG_KJFZ();
                // BSND comes from row 2, column 1, where LoadCWBB8 writes the clock year; V1 to V8
                // come from rows 5 to 19, two rows apart.
                model = new TS_CW_KJZD_CPJG_KJFZ
                {
                    BXH = model1.BXH,
                    LC = 1,
                    BSND = sheet.Cells[2, 1].Text.Trim(),
                    V1 = sheet.Cells[5, 0].Text.Trim(),
                    V2 = sheet.Cells[7, 0].Text.Trim(),
                    V3 = sheet.Cells[9, 0].Text.Trim(),
                    V4 = sheet.Cells[11, 0].Text.Trim(),
                    V5 = sheet.Cells[13, 0].Text.Trim(),
                    V6 = sheet.Cells[15, 0].Text.Trim(),
                    V7 = sheet.Cells[17, 0].Text.Trim(),
                    V8 = sheet.Cells[19, 0].Text.Trim()
                };
                fpSpread1.StopCellEditing();
                updateList.Add(model);
                BLLFactory.BLLInstance.CreateTS_CW_KJZD_CPJG_KJFZ().DeleteAddTran(model1.BXH, updateList);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-彩票机构-会计附注-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, checkdt);
        }
        /// <summary>
        /// Every row from 8 to the end is saved with LC and XH numbered from 1 (row 8 is line 1);
        /// nothing is skipped.
        /// </summary>
        private void SaveSheet9(SheetView sheet)
        {
            int checkbdh = (int)sheet.Tag;

            //会计刊期
            string checkdt = DateTime.Now.ToString("yyyy");

            //申报表
            TS_BB_BSY model1 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99169, checkdt);
            if (model1 == null)
            {
                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99169,
                    SSSQ = checkdt,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, checkbdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                model1 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99169, checkdt);
            }
            //保存数据
            if (model1 != null)
            {
                model1.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, checkbdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model1);

                List<TS_CW_KJZD_CPJG_FZZHZB_ZB> updateList = new List<TS_CW_KJZD_CPJG_FZZHZB_ZB>();
                // Row 8 becomes LC 1 and XH "1", row 12 becomes LC 5 and XH "5". BSND is read from
                // row 3, column 7, where LoadCWBB9 writes the year; XMMC is saved from column 1
                // but LoadCWBB9 does not write it back.
                for (int k = 8; k < sheet.RowCount; k++)
                {
                    TS_CW_KJZD_CPJG_FZZHZB_ZB model = new TS_CW_KJZD_CPJG_FZZHZB_ZB();
                    model = new TS_CW_KJZD_CPJG_FZZHZB_ZB
                    {
                        BXH = model1.BXH,
                        LC = k - 7,
                        XH = (k - 7).ToString(),
                        BSND = sheet.Cells[3, 7].Text.Trim(),
                        XMMC = sheet.Cells[k, 1].Text.Trim(),
                        COL1_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 10].Text),
                        COL1_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 11].Text),
                        COL1_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 12].Text),
                        COL2_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 13].Text),
                        COL2_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 14].Text),
                        COL2_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 15].Text),
                        COL2_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 16].Text),
                        COL2_5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 17].Text),
                        COL2_6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 18].Text),
                        COL2_7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 19].Text),
                        COL2_8 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 20].Text),
                        COL3_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 21].Text),
                        COL3_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 22].Text),
                        COL4_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 23].Text),
                        COL4_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 24].Text),
                        COL4_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 25].Text),
                        COL5_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 26].Text),
                        COL5_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 27].Text),
                        COL5_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 28].Text),
                        COL5_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 29].Text),
                        COL6_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 30].Text),
                        COL6_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 31].Text),
                        COL6_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 32].Text),
                        COL6_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 33].Text),
                        COL6_5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 34].Text),
                        COL6_6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 35].Text),
                        COL6_7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 36].Text),
                        COL6_8 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 37].Text),
                        COL6_9 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 38].Text),
                        COL6_10 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 39].Text),
                        COL6_11 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 40].Text),
                        COL6_12 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 41].Text),
                        COL6_13 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 42].Text),
                        COL6_14 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 43].Text),
                        COL6_15 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 44].Text),
                        COL6_16 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 45].Text),
                        COL6_17 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 46].Text),
                        COL6_18 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 47].Text),
                        COL6_19 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 48].Text),
                        COL6_20 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 49].Text),
                        COL6_21 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 50].Text),
                        COL7_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 51].Text),
                        COL7_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 52].Text),
                        COL8_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 53].Text),
                        COL8_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 54].Text),
                        COL9_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 55].Text),
                        COL9_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 56].Text),
                    };
                    fpSpread1.StopCellEditing();
                    updateList.Add(model);
                }
                // The rows replace the record's stored rows, so rows removed from the sheet also
                // disappear from storage.
                BLLFactory.BLLInstance.CreateTS_CW_KJZD_CPJG_FZZHZB_ZB().DeleteAddTran(model1.BXH, updateList);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-彩票机构-会计附注-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, checkdt);
        }
        /// <summary>
        /// Same row numbering as SaveSheet9. The year is read from row 3, column 7; LoadCWBB10
        /// writes the year into row 3, column 2.
        /// </summary>
        private void SaveSheet10(SheetView sheet)
        {
            int checkbdh = (int)sheet.Tag;

            //会计刊期
            string checkdt = DateTime.Now.ToString("yyyy");

            //申报表
            TS_BB_BSY model1 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99160, checkdt);
            if (model1 == null)
            {
                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 99160,
                    SSSQ = checkdt,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, checkbdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                model1 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99160, checkdt);
            }
            //保存数据
            if (model1 != null)
            {
                model1.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, checkbdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model1);

                List<TS_CW_KJZD_CPJG_FZZHZB_FB> updateList = new List<TS_CW_KJZD_CPJG_FZZHZB_FB>();
                // After Add_Line has run twice, rows 8, 9 and 10 are saved as LC 1, 2 and 3; a
                // deleted row shifts the numbers of the rows below it down by one.
                for (int k = 8; k < sheet.RowCount; k++)
                {
                    TS_CW_KJZD_CPJG_FZZHZB_FB model = new TS_CW_KJZD_CPJG_FZZHZB_FB();
                    model = new TS_CW_KJZD_CPJG_FZZHZB_FB
                    {
                        BXH = model1.BXH,
                        LC = k - 7,
                        XH = (k - 7).ToString(),
                        BSND = sheet.Cells[3, 7].Text.Trim(),
                        XMMC = sheet.Cells[k, 1].Text.Trim(),
                        XMBH = sheet.Cells[k, 2].Text.Trim(),
                        YFXS = sheet.Cells[k, 3].Text.Trim(),
                        ZBHFYHZC = sheet.Cells[k, 4].Text.Trim(),
                        XMSSZT = sheet.Cells[k, 5].Text.Trim(),
                        WTYSTSFCZGL = sheet.Cells[k, 6].Text.Trim(),
                        SFWTJW = sheet.Cells[k, 7].Text.Trim(),
                        YFCG = sheet.Cells[k, 8].Text.Trim(),
                        YFCGZSH = sheet.Cells[k, 9].Text.Trim(),
                        COL1_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 10].Text),
                        COL1_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 11].Text),
                        COL1_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 12].Text),
                        COL2_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 13].Text),
                        COL2_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 14].Text),
                        COL2_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 15].Text),
                        COL2_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 16].Text),
                        COL2_5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 17].Text),
                        COL2_6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 18].Text),
                        COL2_7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 19].Text),
                        COL2_8 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 20].Text),
                        COL3_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 21].Text),
                        COL3_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 22].Text),
                        COL4_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 23].Text),
                        COL4_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 24].Text),
                        COL4_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 25].Text),
                        COL5_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 26].Text),
                        COL5_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 27].Text),
                        COL5_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 28].Text),
                        COL5_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 29].Text),
                        COL6_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 30].Text),
                        COL6_2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 31].Text),
                        COL6_3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 32].Text),
                        COL6_4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 33].Text),
                        COL6_5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 34].Text),
                        COL6_6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 35].Text),
                        COL6_7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 36].Text),
                        COL6_8 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 37].Text),
                        COL6_9 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 38].Text),
                        COL6_10 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 39].Text),
                        COL6_11 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 40].Text),
                        COL6_12 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 41].Text),
                        COL6_13 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 42].Text),
                        COL6_14 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 43].Text),
                        COL6_15 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 44].Text),
                        COL6_16 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 45].Text),
                        COL6_17 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 46].Text),
                        COL6_18 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 47].Text),
                        COL6_19 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 48].Text),
                        COL6_20 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 49].Text),
                        COL6_21 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 50].Text),
                        COL7_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 51].Text),
                        COL7_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 52].Text),
                        COL8_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 53].Text),
                        COL8_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 54].Text),
                        COL9_0 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 55].Text),
                        COL9_1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[k, 56].Text),
                    };
                    fpSpread1.StopCellEditing();
                    updateList.Add(model);
                }
                // The whole project list for the year is replaced in one call, keyed by the header
                // record's BXH.
                BLLFactory.BLLInstance.CreateTS_CW_KJZD_CPJG_FZZHZB_FB().DeleteAddTran(model1.BXH, updateList);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-彩票机构-会计附注附表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, checkdt);
        }
        /// <summary>
        /// Enter moves on as Tab does.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Only Enter is turned into Tab; every other key keeps the spread's default handling.
            if (e.KeyData == Keys.Enter)
            {
                // SendWait sends Tab to the focused control and waits until it has been handled,
                // so the cursor moves on before this handler returns.
                SendKeys.SendWait("{Tab}");
            }
        }

        private void LoadSQSJDB()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;

            foreach (TS_XMLFileInfoEx xmlinfo in pubXMLFileLst)
            {
                if ((int)sv.Tag == 9901)
                {
                }
            }
        }

        /// <summary>
        /// Runs only when bIsClickSheet is set, then clears it so the activation caused by loading
        /// does not run again.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // With no active sheet there is nothing to load, and this also skips the Tag casts
            // below.
            if (fpSpread1.ActiveSheet == null) { return; }
            if (!bIsClickSheet) { return; }

            // Adding and deleting rows is offered only on the R&D ledger sheet.
            if ((int)fpSpread1.ActiveSheet.Tag == 99160)
            {
                //显示
                add_lin.Visible = true;
                delete_lin.Visible = true;
            }
            else { 
                //隐藏
                add_lin.Visible = false;
                delete_lin.Visible = false;
            }

            bIsClickSheet = false;
            // Order matters: the layout for the sheet is loaded, then its data, then the help
            // text, and last the declaration lock.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            // Load_SB_Data throws when the layout for this BDH is not marked loaded; the help text
            // and lock steps below then do not run. Save_SB_All and tsbExport_Click catch this per
            // sheet; a tab click does not.
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            // The help text shown in txtTBSM is looked up by the sheet's BDH.
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            //锁定
            int checktype = PublicInfo.Sys_Comp.CW_YJNBZ;
            string checkdt = string.Empty;

            switch (checktype)
            {
                case (int)EnumTS_SB_Date.Month:
                    checkdt = TS_SB_Date.MonthString;
                    break;
                case (int)EnumTS_SB_Date.Season:
                    checkdt = TS_SB_Date.SeasonString;
                    break;
                case (int)EnumTS_SB_Date.Year:
                    checkdt = TS_SB_Date.YearString;
                    break;
                default:
                    checkdt = TS_SB_Date.MonthString;
                    break;
            }

            // Locking is done last so cells filled by the loaders end up locked too when the
            // period is already declared.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumModuleType.ST_CW).ToString(), checkdt);
        }

        /// <summary>
        /// Marks the next ActiveSheetChanged as user-driven, so it loads the sheet.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }

        /// <summary>
        /// True when any sheet has unsaved edits.
        /// </summary>
        public bool IsEditing()
        {
            // Public through IFormState; it reads the edited flags that fpSpread1_EditChange sets
            // and the save paths clear.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// Any edit marks the active sheet as edited until it is saved.
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Called by hand from tsbFormula_Click with null arguments, so it uses only the active
            // sheet, never e.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            if (tsbFormula.Checked)
            {
            }
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            // On the R&D ledger, a new form picked in column 3 clears both relationship cells, so
            // a changed form never keeps old answers.
            if ((int)sv.Tag == 99160 && e.Column == 3 && e.Row > 7)
            {
                // For example, picking a new form in row 9, column 3 empties row 9, columns 6 and
                // 7. Rows 0–7 are header rows and are never cleared here.
                sv.Cells[e.Row, 6].Text = "";
                sv.Cells[e.Row, 7].Text = "";
            }
        }
        /// <summary>
        /// 重填事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            //会计刊期
            int checktype = PublicInfo.Sys_Comp.CW_YJNBZ;
            string checkdt = string.Empty;

            // Clearing is allowed or refused per sheet and period; the period key comes from
            // CW_YJNBZ like everywhere else, falling back to the monthly string.
            switch (checktype)
            {
                case (int)EnumTS_SB_Date.Month:
                    checkdt = TS_SB_Date.MonthString;
                    break;
                case (int)EnumTS_SB_Date.Season:
                    checkdt = TS_SB_Date.SeasonString;
                    break;
                case (int)EnumTS_SB_Date.Year:
                    checkdt = TS_SB_Date.YearString;
                    break;
                default:
                    checkdt = TS_SB_Date.MonthString;
                    break;
            }

            


            // A declared period cannot be cleared; IfCanEditMsg tells the user.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, checkdt))
            {
                return;
            }
            // Only OK goes on; any other answer leaves the sheet as it was.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);

                //查找当前激活的sheet
                SheetView sv = fpSpread1.ActiveSheet;

                // After ClearData the status column is empty, so every row's result cell is locked
                // and both relationship lists are reset to one blank choice.
                if ((int)sv.Tag == 99160)
                {
                    for (int i = 8; i < fpSpread1.ActiveSheet.RowCount;i++)
                    {
                        // New lists for each row, so items built for one row never carry over to
                        // the next.
                        List<string> lstBullet1 = new List<string>();
                        List<string> lstBullet2 = new List<string>();

                        if (sv.Cells[i, 5].Text == "未完成")
                        {
                            sv.Cells[i, 8].Text = "";
                            sv.Cells[i, 8].Locked = true;
                            sv.Cells[i, 8].BackColor = Color.FromArgb(238, 238, 238);
                        }
                        else if (sv.Cells[i, 5].Text == "已完成")
                        {
                            sv.Cells[i, 8].Locked = false;
                            sv.Cells[i, 8].BackColor = Color.FromArgb(255, 255, 255);
                        }
                        else
                        {
                            sv.Cells[i, 8].Text = "";
                            sv.Cells[i, 8].Locked = true;
                            sv.Cells[i, 8].BackColor = Color.FromArgb(238, 238, 238);
                        }

                        if (sv.Cells[i, 3].Text == "委托研发")
                        {
                            lstBullet1.Add("存在");
                            lstBullet1.Add("不存在");
                            // Each cell gets its own ComboBoxCellType instance, so a later change
                            // to one row's choices leaves the other rows alone.
                            ComboBoxCellType cb = new ComboBoxCellType();
                            cb.Items = lstBullet1.ToArray();
                            fpSpread1.ActiveSheet.Cells[i, 6].CellType = cb;

                            lstBullet2.Add("委托境内");
                            lstBullet2.Add("委托境外");
                            ComboBoxCellType cb1 = new ComboBoxCellType();
                            cb1.Items = lstBullet2.ToArray();
                            fpSpread1.ActiveSheet.Cells[i, 7].CellType = cb1;
                        }
                        else
                        {
                            // For any form other than commissioned R&D both lists hold one blank
                            // item, so nothing else can be chosen in columns 6 and 7.
                            lstBullet1.Add("");
                            ComboBoxCellType cb = new ComboBoxCellType();
                            cb.Items = lstBullet1.ToArray();
                            fpSpread1.ActiveSheet.Cells[i, 6].CellType = cb;

                            lstBullet2.Add("");
                            ComboBoxCellType cb1 = new ComboBoxCellType();
                            cb1.Items = lstBullet2.ToArray();
                            fpSpread1.ActiveSheet.Cells[i, 7].CellType = cb1;
                        }
                        
                    }
                }

                // Amount cells on both ledger sheets are refilled with "0.00" so the empty-cell
                // check does not stop the next save.
                if ((int)sv.Tag == 99169 || (int)sv.Tag == 99160)
                {
                    // Every row from 8 down is refilled; if the last column is 56, each row gets
                    // 47 cells of "0.00", so three data rows mean 141 cells.
                    for (int i = 8; i < fpSpread1.ActiveSheet.RowCount; i++)
                    {
                        for (int j = 10; j < sv.ColumnCount; j++)
                        {
                            sv.Cells[i, j].Text = "0.00";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Removes the declaration record for the current period and makes the active sheet's cells
        /// focusable with black text again; other sheets are not touched here.
        /// </summary>
        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            int checktype = PublicInfo.Sys_Comp.CW_YJNBZ;
            string checkdt = null;

            switch (checktype)
            {
                case (int)EnumTS_SB_Date.Month:
                    checkdt = TS_SB_Date.MonthString;
                    break;
                case (int)EnumTS_SB_Date.Season:
                    checkdt = TS_SB_Date.SeasonString;
                    break;
                case (int)EnumTS_SB_Date.Year:
                    checkdt = TS_SB_Date.YearString;
                    break;
                default:
                    checkdt = TS_SB_Date.MonthString;
                    break;
            }

            //查询申报记录
            DeclarationInfo model = BLLFactory.BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, ((int)EnumModuleType.ST_CW).ToString(), checkdt);
            // One declaration record covers the whole module (ST_CW) for the period, not a single
            // sheet, so deleting it unlocks the declaration for every sheet of the form.
            if (model != null)
            {
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    new BLL.TS_SB_SBXX().Delete(model.BXH);
                    FpSOperater.DisplayBBZT(fpSpread1, checkdt);

                    // Every cell of the active sheet, header included, gets CanFocus true and
                    // black text; the Locked property is not changed here.
                    for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
                    {
                        for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                        {
                            #region 恢复格子
                            fpSpread1.StopCellEditing();
                            fpSpread1.ActiveSheet.Cells[i, j].CanFocus = true;
                            fpSpread1.ActiveSheet.Cells[i, j].ForeColor = Color.Black;
                            #endregion
                        }
                    }
                    MessageEx.ShowOkMsg("申报重置成功！");
                }
            }
            else
            {
                MessageEx.ShowWarnMsg("无申报记录，请核实！");
            }
        }
        /// <summary>
        /// Nothing in the designer wires this handler to a button.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }
        /// <summary>
        /// 保存全部事件。
        /// </summary>
        private void Save_SB_All()
        {
            // Created up front so the catch block always has a form to close.
            Pelbevio.eTax.Common.Utility.frmProgress f = new Pelbevio.eTax.Common.Utility.frmProgress();
            try
            {
                #region 强制加载数据
                // First pass: activate each sheet so its data is loaded. One sheet failing is
                // logged and the loop goes on; that sheet is then not saved below.
                List<int> lstFailBDH = new List<int>();
                f = new Pelbevio.eTax.Common.Utility.frmProgress() { ProValue = 0, Text = @"正在保存报表..." };
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer percentage: with 10 sheets, sheet 3 shows 30.
                    f.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    f.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    // The entry is found by the sheet's Tag rather than by i, so a failed load is
                    // undone on the entry that belongs to this sheet.
                    TS_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(temp1 => temp1.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    // Taken before activation, because Load_SB_Data sets IsLoadData before the
                    // loader runs; a sheet that was already loaded keeps its flag even if this
                    // activation throws.
                    bool bWasLoaded = info != null && info.IsLoadData;
                    try
                    {
                        //激活
                        fpSpread1_SheetTabClick(null, null);
                        // Whether the load runs from the event this assignment raises or from the
                        // direct call below, the gate set just before lets it run only once.
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        //错误
                        Log.Error(ex);
                        // The failed BDH is kept so the save pass skips this sheet; when it was
                        // not loaded before, the check pass skips it as well, because IsLoadData
                        // is false again.
                        lstFailBDH.Add((int)fpSpread1.Sheets[i].Tag);
                        if (info != null && !bWasLoaded)
                        {
                            info.IsLoadData = false;
                        }
                    }
                }
                f.Close();
                #endregion

                #region 验证数据赋值
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // FirstOrDefault gives null for a sheet whose Tag has no entry;
                    // temp.IsLoadData then throws and the outer catch ends the whole save.
                    TS_XMLFileInfoEx temp = pubXMLFileLst.FirstOrDefault(temp1 => temp1.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    // Sheets that never loaded are skipped here, so they are not checked.
                    if (!temp.IsLoadData)
                    {
                        continue;
                    }
                    // Checking all sheets comes before saving any, so a failure leaves nothing
                    // half saved and shows the failing sheet.
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        // The failing sheet is made active so the user sees the cell Check_Data
                        // selected. Returning here also skips the operation log entry at the end.
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }
                #endregion
                #region 保存数据

                f = new Pelbevio.eTax.Common.Utility.frmProgress() { ProValue = 0, Text = @"正在保存报表..." };
                f.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    f.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    f.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    // Skipped sheets are also not marked saved below, so their edited mark stays
                    // and declaring remains blocked.
                    if (lstFailBDH.Contains((int)fpSpread1.Sheets[i].Tag))
                    {
                        continue;
                    }

                    // Each sheet is saved by its BDH and then marked not edited below.
                    if ((int)fpSpread1.Sheets[i].Tag == 99161)
                    {
                        // Each SaveSheet method receives the sheet itself, not the active one, so
                        // its cells are read from the right sheet; only the status refresh goes
                        // through fpSpread1.
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 99162)
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 99163)
                    {
                        SaveSheet3(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 99164)
                    {
                        SaveSheet4(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 99165)
                    {
                        SaveSheet5(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 99166)
                    {
                        SaveSheet6(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 99167)
                    {
                        SaveSheet7(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 99168)
                    {
                        SaveSheet8(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 99169)
                    {
                        SaveSheet9(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 99160)
                    {
                        SaveSheet10(fpSpread1.Sheets[i]);
                    }
                    // Each sheet is marked not edited right after its own save; if a later sheet
                    // throws, the earlier ones stay marked saved and the catch shows the error.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                f.Close();
                // Brings this form back to the front after the progress form closes, before the
                // result message.
                Activate();
                // Reports an error if any sheet could not be loaded, even though every other sheet
                // was saved.
                MessageEx.ShowOkMsg(lstFailBDH.Count == 0 ? "保存成功！" : "保存过程中出现错误！");
                #endregion
            }
            catch (Exception ex)
            {
                f.Close();
                Log.Error(ex);
                // An exception during checking or saving ends the loop; sheets saved before it
                // keep their saved state.
                MessageEx.ShowOkMsg("保存过程中出现错误！");
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-会计制度-村集体经济组织-全部保存数据");
        }
        /// <summary>
        /// 申报事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            #region 判断是否编辑
            // Declaring is refused while any sheet has unsaved edits, so what is declared is what
            // was stored.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                // The user is told to save first; nothing else runs, so no declaration dialog
                // opens.
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            #endregion

            // The dialog runs the declaration; its LstReport and LstResult lists are read after
            // ShowDialog returns.
            frmTS_SB_Declare f = new frmTS_SB_Declare();
            f.EnumTS_SB_SZ = EnumTS_SB_SZLB.CW;
            f.ShowDialog();

            // Mandatory sheets not yet saved are listed in the sheet tab; check results go in the
            // result tab and are shown instead when both exist.
            List<TS_SB_SBReport> list1 = (from t in f.LstReport where t.IsSaved == false && t.IsMust == true select t).ToList();
            // Only mandatory sheets with IsSaved false are listed; optional unsaved sheets do not
            // appear.
            if (list1.Count > 0)
            {
                dgvBXX.DataSource = list1;
                tcInfo.SelectedTab = tpBXX;
            }
            if (f.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = f.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            if (list1.Count > 0 || f.LstResult.Count > 0)
            {
                // The panel opens and the toggle button shows as checked only when there is
                // something to show, so the two stay in step.
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            //申报后锁定
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                // The lock is applied after the dialog closes whatever its outcome, with the same
                // module code and period key as in fpSpread1_ActiveSheetChanged.
                case (int)EnumTS_SB_Date.Month:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumModuleType.ST_CW).ToString(), TS_SB_Date.MonthString);
                    break;
                case (int)EnumTS_SB_Date.Season:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumModuleType.ST_CW).ToString(), TS_SB_Date.SeasonString);
                    break;
                case (int)EnumTS_SB_Date.Year:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumModuleType.ST_CW).ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumModuleType.ST_CW).ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Only the active sheet is printed.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> lstRemove = new List<TS_XMLFileInfoEx>();

            //会计刊期
            int checktype = PublicInfo.Sys_Comp.CW_YJNBZ;
            string checkdt = string.Empty;

            switch (checktype)
            {
                case (int)EnumTS_SB_Date.Month:
                    checkdt = TS_SB_Date.MonthString;
                    break;
                case (int)EnumTS_SB_Date.Season:
                    checkdt = TS_SB_Date.SeasonString;
                    break;
                case (int)EnumTS_SB_Date.Year:
                    checkdt = TS_SB_Date.YearString;
                    break;
                default:
                    checkdt = TS_SB_Date.MonthString;
                    break;
            }

            // The list is reloaded from storage before the dialog, so selections made earlier in
            // this session are replaced by the stored ones.
            frmTS_BB_SelEx f = new frmTS_BB_SelEx(checkdt);
            // The old list is kept so Cancel can restore it. LoadTS_XMLFileInfo clears and fills
            // the field itself, so the field must point at a new list first, or the old list would
            // be emptied.
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            // The dialog works on the freshly loaded list, so the visibility it starts from is the
            // stored selection for this period.
            f.pubXMLFileInfoLst = pubXMLFileLst;
            f.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.UISZDM_CWBB;
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> z = f.pubXMLFileInfoLst;
                for (int i = 0; i < z.Count; i++)
                {
                    if (!z[i].IsVisible) { continue; }
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == z[i].TS_BB_BXX.BJC)
                        {
                            if (pubXMLFileLst[i].IsVisible == false)
                            {
                                lstRemove.Add(z[i]);
                                break;
                            }
                        }
                    }
                }
                // The dialog's list becomes the form's list and the spread is rebuilt from it.
                pubXMLFileLst = z;
                // If the dialog hands back the entries it was given, their load flags are all
                // false from LoadTS_XMLFileInfo, so each sheet loads its data again on its next
                // activation.
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                // Cancel puts back the old list object with its load, edit and formula flags, so
                // nothing already loaded or edited is lost.
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// The button is hidden in the designer. Toggling Checked fires CheckedChanged, and the
        /// sheet is then marked edited so the new setting must be saved.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// Stores the flag for the active sheet and turns its formulas on or off; red text shows
        /// that checking is on.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored under the active sheet's BDH, so the loaders, which call this
            // handler, only store it for the right sheet while their own sheet is active.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            // EnableFormula reads the flag just written, so the two calls must stay in this order.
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

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // Checked means the lower panel is open; the button state and the panel are switched
            // together.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// Every sheet is activated first so the export has data in it; the export itself runs only
        /// if this pass does not throw.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            Pelbevio.eTax.Common.Utility.frmProgress f = new Pelbevio.eTax.Common.Utility.frmProgress() { ProValue = 0, Text = @"正在保存报表..." };
            try
            {
                #region 强制加载数据
                // Unlike the load pass in Save_SB_All, the progress form is shown here while the
                // sheets are activated.
                f.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    f.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    f.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        //激活
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        // A sheet that fails to load is logged and skipped, and the export still
                        // runs with that sheet as it is.
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        //错误
                        Log.Error(ex);
                    }
                }
                #endregion
                // The progress form is closed before the export, and the last sheet activated in
                // the loop stays active.
                f.Close();
            }
            catch (Exception ex)
            {
                f.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
                return;
            }
            // Reached only when the load pass did not throw; the export uses the form's title
            // text.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();
            }
            catch (Exception ex)
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        private void ExcelDownload()
        {
        }
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            // Any exception from the file dialog or the workbook read is shown with its message
            // instead of reaching the caller.
            try
            {
                ExcelImport();
            }
            catch (Exception ex)
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("导入Excel发生错误！\r\n" + ex.Message);
            }
        }
        /// <summary>
        /// Opens the first sheet of an .xls workbook; the stream is closed when the using block
        /// ends.
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Excel 文件(*.xls)|*.xls";
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                using (System.IO.FileStream fs = new System.IO.FileStream(openFileDialog.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    //根据excel文件创建实例。
                    HSSFWorkbook hs = new HSSFWorkbook(fs);
                    ISheet sheet1 = (HSSFSheet)hs.GetSheetAt(0);
                }
            }
        }

        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // Modal: this form waits until the result window closes.
            frmTS_SB_Result f = new frmTS_SB_Result();
            f.ShowDialog();
        }

        #region 全部申报
        /// <summary>
        /// 更改状态。
        /// </summary>
        public void UpdateSBState()
        {
            //会计刊期
            int checktype = PublicInfo.Sys_Comp.CW_YJNBZ;
            // Public through ITS_SB_DeclareState; it only reapplies the declaration lock for the
            // current period and reloads no data.
            switch (checktype)
            {
                case (int)EnumTS_SB_Date.Month:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumModuleType.ST_CW).ToString(), TS_SB_Date.MonthString);
                    break;
                case (int)EnumTS_SB_Date.Season:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumModuleType.ST_CW).ToString(), TS_SB_Date.SeasonString);
                    break;
                case (int)EnumTS_SB_Date.Year:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumModuleType.ST_CW).ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumModuleType.ST_CW).ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }
        #endregion

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            List<string> lstBullet1 = new List<string>();
            List<string> lstBullet2 = new List<string>();

            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            // Everything below applies only on the R&D ledger sheet; clicks on other sheets do
            // nothing here.
            if ((int)sv.Tag == 99160)
            {
                // Rows above 8 are the header; data rows start at row 8.
                if ((e.Column == 6 || e.Column == 7) && e.Row > 7) 
                {
                    // The items are rebuilt on each click from the form currently in column 3, so
                    // after changing the form, clicking column 6 or 7 offers the matching choices.
                    if (sv.Cells[e.Row, 3].Text == "委托研发")
                    {
                        lstBullet1.Add("存在");
                        lstBullet1.Add("不存在");
                        ComboBoxCellType cb = new ComboBoxCellType();
                        cb.Items = lstBullet1.ToArray();
                        fpSpread1.ActiveSheet.Cells[e.Row, 6].CellType = cb;

                        lstBullet2.Add("委托境内");
                        lstBullet2.Add("委托境外");
                        ComboBoxCellType cb1 = new ComboBoxCellType();
                        cb1.Items = lstBullet2.ToArray();
                        fpSpread1.ActiveSheet.Cells[e.Row, 7].CellType = cb1;
                    }
                    else
                    {
                        lstBullet1.Add("");
                        ComboBoxCellType cb = new ComboBoxCellType();
                        cb.Items = lstBullet1.ToArray();
                        fpSpread1.ActiveSheet.Cells[e.Row, 6].CellType = cb;

                        lstBullet2.Add("");
                        ComboBoxCellType cb1 = new ComboBoxCellType();
                        cb1.Items = lstBullet2.ToArray();
                        fpSpread1.ActiveSheet.Cells[e.Row, 7].CellType = cb1;
                    }
                }

                // Clicks on the status column itself are skipped; the lock is applied on the next
                // click elsewhere, once the new status is in the cell.
                if (e.Column != 5 && e.Row > 7) 
                {
                    // For example, after row 9's status is set to 未完成, a click on any other column
                    // of row 9 empties and locks row 9, column 8. A status that is neither value
                    // leaves the cell as it is, unlike tsbClear_Click.
                    if (sv.Cells[e.Row, 5].Text == "未完成")
                    {
                        sv.Cells[e.Row, 8].Text = "";
                        sv.Cells[e.Row, 8].Locked = true;
                        sv.Cells[e.Row, 8].BackColor = Color.FromArgb(238, 238, 238);
                    }
                    else if (sv.Cells[e.Row, 5].Text == "已完成")
                    {
                        sv.Cells[e.Row, 8].Locked = false;
                        sv.Cells[e.Row, 8].BackColor = Color.FromArgb(255, 255, 255);
                    }
                }
                
                
            }
            
        }

        /// <summary>
        /// Adds a row in front of the last row and copies the row above it, so the copy keeps the
        /// cell types and styles. The bottom row is then reset: text fields empty, amounts "0.00".
        /// </summary>
        private void Add_Line() 
        {
            // Works on the active sheet, so callers must have the R&D ledger active, as
            // add_lin_Click and LoadCWBB10 do.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            sv.AddRows(sv.RowCount - 1, 1);
            // With RowCount 9 and one data row at 8: AddRows(8, 1) inserts a blank row at 8 and
            // pushes the old row to 9; CopyRange then copies row 9 into row 8 with dataOnly false,
            // so row 8 gets the old row's text and formatting and row 9 becomes the row reset
            // below.
            sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
            // Columns 1–9 are the text fields and are emptied; column 0 is set by the renumbering
            // further down.
            for (int i = 1; i <= 9; i++)
            {
                sv.Cells[sv.RowCount - 1, i].Text = "";
            }
            for (int i = 10; i < sv.ColumnCount; i++)
            {
                sv.Cells[sv.RowCount - 1, i].Text = "0.00";
            }

            // Renumbers column 0 from 1 at row 8, so numbers stay in order after the insert.
            int xh = 1;
            // For example, with data in rows 8–10, column 0 reads 1, 2 and 3 afterwards.
            for (int i = 8; i < sv.RowCount; i++) 
            {
                //序号
                sv.Cells[i, 0].Text = xh.ToString();
                xh++;
            }
        }

        private void add_lin_Click(object sender, EventArgs e)
        {
            // The button is visible only while the R&D ledger is active, so Add_Line runs on that
            // sheet.
            Add_Line();
        }

        private void delete_lin_Click(object sender, EventArgs e)
        {
            // The edit is ended first so the active cell and row count read below are current.
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            // At least one data row always stays; with rows from 8 this means RowCount must be
            // above 9, that is, two or more data rows.
            if (sv.RowCount > 9)
            {
                // Only data rows (8 and below) can be deleted; the header is protected.
                if (sv.ActiveCell.Row.Index <= sv.RowCount - 1 && sv.ActiveCell.Row.Index >= 8)
                {
                    // The row holding the active cell is removed; the header rows above 8 are
                    // never reached because of the range test.
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);

                    // After row 9 of rows 8–10 is removed, the former row 10 moves up to row 9 and
                    // is renumbered 2.
                    int xh = 1;
                    for (int i = 8; i < sv.RowCount; i++)
                    {
                        sv.Cells[i, 0].Text = xh.ToString();
                        xh++;
                    }
                }
                else
                {
                    // The same message is shown for an active cell above the data rows and for a
                    // sheet with only one data row left.
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("非法操作，已经超过删除范围！");
                    return;
                }
            }
            else
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("非法操作，已经超过删除范围！");
                return;
            }
        }
    }
}
