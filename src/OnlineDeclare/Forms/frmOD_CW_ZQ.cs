/*
 * Edits, checks and saves the four 证券类 financial statement sheets in a FarPoint spreadsheet, and
 * fills them from stored reports, the previous period's report or an .xls workbook. On Shown, the
 * table list is built from the catalogue plus the user's saved selection, the sheets are laid out,
 * and each table's stored data is loaded once, the first time its sheet becomes active through a
 * tab click or an explicit handler call. Every load and save finds a header record by taxpayer,
 * table code and a period key chosen from CW_YJNBZ (month, season or year), and reaches the cell
 * rows through that header's BXH. pubXMLFileLst is the shared state: it carries per-table layout,
 * data, editing and formula flags that the toolbar handlers read and write through FpSOperater.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.IO;
using NPOI.HSSF.UserModel;
using Pelbevio.eTax.Common.Utility;
using System.Text;
using Pelbevio.eTax.Common.Interface;
using System.Drawing;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 财务报表（证券类）
    /// </summary>
    /// <remarks>
    /// 创建时间：20130116
    /// </remarks>
    public partial class frmOD_CW_ZQ : Form , IFormState , IOD_SB_DeclareState
    {
        /// <summary>
        /// 起始period
        /// </summary>
        private string sq_start = "";
        /// <summary>
        /// 终止period
        /// </summary>
        private string sq_stop = "";

        /// <summary>
        /// Allocated with 100 slots in the constructor.
        /// </summary>
        decimal[] xjllb = null;  //现金流量表
        /// <summary>
        /// This array and zcfzb are both allocated with 150 slots in init_var.
        /// </summary>
        string[]  lrb = null;    //利润表
        string[] zcfzb = null;    //资产负债表

        /// <summary>
        /// 申报类型
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.InfoMgr;

        /// <summary>
        /// 申报类型
        /// </summary>
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            // Must be assigned before the form's Load event runs, because frmOD_CW_ZQ_Load hides
            // the line and declaration buttons only when this is Venus at that moment.
            set { pubModuleType = value; }
        }

        /// <summary>
        /// 报表文件信息集
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();

        /// <summary>
        /// 是否单击工作表
        /// </summary>
        /// <remarks>单击工作表，加载信息。</remarks>
        private bool bIsClickSheet = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmOD_CW_ZQ()
        {
            InitializeComponent();

            // Both allocations come after InitializeComponent, so the controls exist by then.
            // init_var reads PublicInfo.Sys_Comp, so the company context must already be set when
            // this form is constructed.
            xjllb = new decimal[100];
            init_var();
        }
        /// <summary>
        /// 初始化期间与数组
        /// </summary>
        public void init_var()
        {

             //得到期间
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                // CW_YJNBZ picks the reporting cycle: 1 month, 2 season, 3 year. Any other value
                // falls back to the month bounds, the same fallback used by most period switches
                // in this form.
                case 1:  // 月份
                    sq_start = OD_SB_Date.MonthStartString;
                    sq_stop = OD_SB_Date.MonthEndString;
                    break;
                case 2: //季度
                    sq_start = OD_SB_Date.SeasonStartString;
                    sq_stop = OD_SB_Date.SeasonEndString;
                    break;
                case 3: // 年份
                    sq_start = OD_SB_Date.YearStartString;
                    sq_stop = OD_SB_Date.YearEndString;
                    break;
                default:
                    sq_start = OD_SB_Date.MonthStartString;
                    sq_stop = OD_SB_Date.MonthEndString;
                    break;
            }

            // Both text arrays get 150 fresh slots on every call, so calling init_var again
            // discards their earlier contents.
            lrb = new string[150]; 
            zcfzb = new string[150]; 
        }
        /// <summary>
        /// 加载XML文件信息
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            IList<OD_BB_BXX> lst = null;

            // Clearing first means repeated calls rebuild the list instead of appending
            // duplicates; tsbSelect_Click depends on this when it builds a separate list for the
            // selection dialog.
            pubXMLFileLst.Clear();

            //获取网上电税所有报表记录信息集
            lst = BLLInstance.CreateOD_BB_BXX().GetModelList((int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQ);

            // Sorting by OrderNo fixes the order in which entries are added to pubXMLFileLst.
            lst =lst.OrderBy(r => r.OrderNo).ToList(); //排序

            OD_XMLFileInfoEx xi_tmp;
            for (int i = 0; i < lst.Count; i++)
            {
                xi_tmp = new OD_XMLFileInfoEx();

                xi_tmp.OD_BB_BXX = lst[i];
                // The catalogue's XmlPath is joined under the application's OnlineDeclare\BBBY
                // folder; Path.Combine returns XmlPath unchanged if it is already rooted.
                xi_tmp.PathAbsolute = Path.Combine(Application.StartupPath + @"\OnlineDeclare\BBBY", lst[i].XmlPath);
                xi_tmp.IsMust = lst[i].IsMust == 1 ? true : false;
                // Visibility starts equal to IsMust: required tables are shown, optional ones stay
                // hidden unless the saved selection below marks them.
                xi_tmp.IsVisible = (lst[i].IsMust == 1 ? true : false);
                // Both load flags start false: Load_SB_Data throws while IsLoadXML is false and
                // applies stored data only while IsLoadData is false.
                xi_tmp.IsLoadXML = false;
                xi_tmp.IsLoadData = false;

                pubXMLFileLst.Add(xi_tmp);
            }

            // The selection lookup uses the plain period key (MonthString, SeasonString or
            // YearString), not the start and stop bounds kept in sq_start and sq_stop.
            string period = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: // 月份
                    period = OD_SB_Date.MonthString;
                    break;
                case 2: //季度
                    period = OD_SB_Date.SeasonString;
                    break;
                case 3: // 年份
                    period = OD_SB_Date.YearString;
                    break;
                default:
                    period = OD_SB_Date.MonthString;
                    break;
            }

            // Saved table choices for this taxpayer, category and period; an empty result leaves
            // only the required tables visible.
            IList<OD_BB_BXXSel> lstSel = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQ, period);

            for (int i = 0; i < lstSel.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    // Matching is by table code BDH, and the break stops at the first entry with
                    // that code, so a later entry with the same code would not be marked.
                    if (lstSel[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 加载报表数据
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // Falls back to a new blank SheetView if no sheet's Tag equals inBDH; when several
            // match, the last one wins because this loop does not break.
            SheetView tmp = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // Every sheet's Tag must hold a boxed int, or this cast throws.
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    tmp = fpSpread1.Sheets[i];
                }
            }

            // Stored data can only be applied after the sheet's XML layout is loaded; otherwise an
            // exception is thrown, which Save_SB_All treats as a failed sheet.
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

            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // The saved formula-check switch is reapplied every time the sheet is shown,
                    // even when its data was loaded earlier, so the toolbar button follows the
                    // active sheet.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    // Data is loaded once per table; revisiting a sheet keeps whatever the user
                    // typed instead of reloading it from the database.
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    // Marked loaded before the loader runs; if loading throws during Save_SB_All,
                    // that method clears the flag again for tables it was loading for the first
                    // time.
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            // Exactly one of the four loaders runs, chosen by table code; any other code gets no
            // data here.
            if (inBDH == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQZCFZB)
            {
                LoadCW_ZQ_ZCFZ(tmp);
            }

            if (inBDH == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQLRB)
            {
                LoadCW_ZQ_LRB(tmp);
            }
            if (inBDH == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQXJLLB)
            {
                LoadCW_ZQ_XJLL(tmp);
            }
            if (inBDH == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQQYBDB)
            {
                LoadCW_ZQ_QYBD(tmp);

            }

        }

        /// <summary>
        /// Fills the income-statement sheet for the current period: header texts, then stored
        /// amounts, or previous-period amounts when no report is stored yet. Rows 5 to 21 (17 rows)
        /// are scanned, with column 1 holding the left line number and column 5 the right one.
        /// </summary>
        private void LoadCW_ZQ_LRB(SheetView sv)
        {

            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string nf = null;
            string times = string.Empty;
            // nf is the period key for the header lookup and times the span text shown on the
            // sheet; for an unknown cycle nf falls back to the month key while times stays empty.
            switch (yjnbz)
            {
                case 1:  ///月  年份
                    nf = OD_SB_Date.MonthString;
                    times = OD_SB_Date.MonthSpanString;
                    break;
                case 2: //季度  年份
                    nf = OD_SB_Date.SeasonString;
                    times = OD_SB_Date.SeasonSpanString;
                    break;
                case 3: // 年份
                    nf = OD_SB_Date.YearString;
                    times = OD_SB_Date.YearSpanString;
                    break;
                default:
                    nf = OD_SB_Date.MonthString;
                    break;
            }
          

            // Header texts go to the active sheet rather than sv, so they land on the intended
            // sheet when sv is the active one, as it is when called from
            // fpSpread1_ActiveSheetChanged.
            fpSpread1.ActiveSheet.Cells[3, 0].Text = times;
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH;
            fpSpread1.ActiveSheet.Cells[2, 4].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC;
            // The header record for this taxpayer, table and period: its BXH links the detail rows
            // and its SFGSJY records whether formula checks were on at save time.
            OD_BB_BSY modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQLRB, nf);

            if (modelBSY != null)
            {
                // SFGSJY 1 turns formula checks on; any other value turns them off.
                if(modelBSY.SFGSJY == 1){
                    tsbFormula.Checked = true;
                    // Setting Checked raises CheckedChanged only when the value actually changes,
                    // so the explicit call makes sure the flag is written and the formulas applied
                    // even when the button already had that state.
                    tsbFormula_CheckedChanged(null,null); //公式变了 手动触发
                }else{
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null); //公式变了 手动触发
                }

                //刷新单元格信息
                IList<OD_CW_ZQ_Lrb> lstLRB = BLLInstance.CreateOD_CW_ZQ_Lrb().GetModelList("BXH=" + modelBSY.BXH);
                // Example: i = 0 reads row 5; if column 1 converts to 3, the stored row with LC 3
                // supplies BQJE for column 3 and SNJE for column 2 of row 5. Column 5 drives
                // columns 7 and 6 the same way.
                for (int i = 0; i < 17; i++)
                {
                    //行号
                    int lcZB = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 5, 1].Text);
                    int lcYB = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 5, 5].Text);

                    for (int j = 0; j < lstLRB.Count; j++)
                    {
                        // The left and right tests are independent, so one stored row fills both
                        // halves if its LC equals both line numbers, and a later stored row with
                        // the same LC overwrites an earlier one.
                        if (lstLRB[j].LC == lcZB)
                        {
                            sv.Cells[i + 5, 3].Text = lstLRB[j].BQJE.ToString();  //lcZB
                            sv.Cells[i + 5, 2].Text = lstLRB[j].SNJE.ToString();
                        }
                        if (lstLRB[j].LC == lcYB)
                        {
                            sv.Cells[i + 5, 7].Text = lstLRB[j].BQJE.ToString(); //lcYB
                            sv.Cells[i + 5, 6].Text = lstLRB[j].SNJE.ToString();

                        }
                    }
                }
       
            }
            else
            {
                //不显示提示

                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null); //公式变了 手动触发
                // With no stored header the sheet starts with formula checks on and is prefilled
                // from the previous period's stored report through LoadSQSJ.
                LoadSQSJ();
            }
        }

        /// <summary>
        /// Balance-sheet version of the same loader: rows 6 to 43 (38 rows), QMYE into columns 3
        /// and 7, NCYE into columns 2 and 6, matched by the line numbers in columns 1 and 5.
        /// </summary>
        private void LoadCW_ZQ_ZCFZ(SheetView sv)
        {

            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string nf = null;
            string times = string.Empty;
            switch (yjnbz)
            {
                case 1:  ///月  年份
                    nf = OD_SB_Date.MonthString;
                    times = OD_SB_Date.MonthSpanString;
                    break;
                case 2: //季度  年份
                    nf = OD_SB_Date.SeasonString;
                    times = OD_SB_Date.SeasonSpanString;
                    break;
                case 3: // 年份
                    nf = OD_SB_Date.YearString;
                    times = OD_SB_Date.YearSpanString;
                    break;
                default:
                    nf = OD_SB_Date.MonthString;
                    break;
            }
           

            fpSpread1.ActiveSheet.Cells[3, 0].Text = times;
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH;
            fpSpread1.ActiveSheet.Cells[2, 4].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC;
            OD_BB_BSY modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQZCFZB, nf);

            if (modelBSY != null)
            {
                if (modelBSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null); //公式变了 手动触发
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null); //公式变了 手动触发
                }

                //刷新单元格信息
                IList<OD_CW_ZQ_Zcfzb> lstZCFZB = BLLInstance.CreateOD_CW_ZQ_Zcfzb().GetModelList("BXH=" + modelBSY.BXH);
                // Example: i = 37 reads row 43, the row Check_Data compares across the two halves.
                for (int i = 0; i < 38; i++)
                {
                    //行号
                    int lcZB = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 6, 1].Text);
                    int lcYB = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 6, 5].Text);

                    for (int j = 0; j < lstZCFZB.Count; j++)
                    {
                        if (lstZCFZB[j].LC == lcZB)
                        {
                            sv.Cells[i + 6, 3].Text = lstZCFZB[j].QMYE.ToString();  //lcZB
                            sv.Cells[i + 6, 2].Text = lstZCFZB[j].NCYE.ToString();
                        }
                        if (lstZCFZB[j].LC == lcYB)
                        {
                            sv.Cells[i + 6, 7].Text = lstZCFZB[j].QMYE.ToString(); //lcYB
                            sv.Cells[i + 6, 6].Text = lstZCFZB[j].NCYE.ToString();

                        }
                    }
                }
               

            }
            else
            {
                //不显示提示

                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null); //公式变了 手动触发
                LoadSQSJ();
            }
        }

        /// <summary>
        /// Cash-flow version: the left half covers rows 5 to 24 (20 rows) and the right half rows 5
        /// to 23 (19 rows), so row 24's right-hand line number is not read.
        /// </summary>
        private void LoadCW_ZQ_XJLL(SheetView sv)
        {

            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string nf = null;
            string times = string.Empty;
            switch (yjnbz)
            {
                case 1:  ///月  年份
                    nf = OD_SB_Date.MonthString;
                    times = OD_SB_Date.MonthSpanString;
                    break;
                case 2: //季度  年份
                    nf = OD_SB_Date.SeasonString;
                    times = OD_SB_Date.SeasonSpanString;
                    break;
                case 3: // 年份
                    nf = OD_SB_Date.YearString;
                    times = OD_SB_Date.YearSpanString;
                    break;
                default:
                    nf = OD_SB_Date.MonthString;
                    break;
            }
           

            fpSpread1.ActiveSheet.Cells[3, 0].Text = times;
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH;
            fpSpread1.ActiveSheet.Cells[2, 4].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC;
            OD_BB_BSY modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQXJLLB, nf);

            if (modelBSY != null)
            {
                //得到报表模型列表
                IList<OD_CW_ZQ_Xjllb> lstXJLLB = BLLInstance.CreateOD_CW_ZQ_Xjllb().GetModelList("BXH=" + modelBSY.BXH);
                // The body does not use k, so with N stored rows the same fill runs N times with
                // the same result; with no stored rows the formula switch is not restored and no
                // cells change.
                for (int k = 0; k < lstXJLLB.Count; k++)
                {
                    if (modelBSY.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null); //公式变了 手动触发
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null); //公式变了 手动触发
                    }

                    //刷新单元格信息
                    for (int i = 0; i < 20; i++)
                    {
                        //行号
                        int lcZB = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 5, 1].Text);


                        for (int j = 0; j < lstXJLLB.Count; j++)
                        {
                            if (lstXJLLB[j].LC == lcZB)
                            {
                                sv.Cells[i + 5, 3].Text = lstXJLLB[j].BQJE.ToString();  //lcZB
                                sv.Cells[i + 5, 2].Text = lstXJLLB[j].SNJE.ToString();
                            }
                        }
                    }

                    //刷新单元格信息
                    for (int i = 0; i < 19; i++)
                    {
                        //行号
                        int lcYB = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 5, 5].Text);

                        for (int j = 0; j < lstXJLLB.Count; j++)
                        {
                            if (lstXJLLB[j].LC == lcYB)
                            {
                                sv.Cells[i + 5, 7].Text = lstXJLLB[j].BQJE.ToString(); //lcYB
                                sv.Cells[i + 5, 6].Text = lstXJLLB[j].SNJE.ToString();

                            }
                        }
                    }


                }
            }
            else
            {
                //不显示提示

                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null); //公式变了 手动触发
                LoadSQSJ();
            }
        }

        /// <summary>
        /// Equity-changes loader. Unlike the other three it places each stored row by its LC
        /// instead of matching line numbers read from the sheet, and it does not prefill from the
        /// previous period when no report is stored.
        /// </summary>
        private void LoadCW_ZQ_QYBD(SheetView sv)
        {

            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string nf = null;
            string times = string.Empty;
            switch (yjnbz)
            {
                case 1:  ///月  年份
                    nf = OD_SB_Date.MonthString;
                    times = OD_SB_Date.MonthSpanString;
                    break;
                case 2: //季度  年份
                    nf = OD_SB_Date.SeasonString;
                    times = OD_SB_Date.SeasonSpanString;
                    break;
                case 3: // 年份
                    nf = OD_SB_Date.YearString;
                    times = OD_SB_Date.YearSpanString;
                    break;
                default:
                    nf = OD_SB_Date.MonthString;
                    break;
            }
            

            // This sheet keeps its span text in row 2, column 10 and the taxpayer name in row 2,
            // column 2, a different layout from the other three sheets.
            fpSpread1.ActiveSheet.Cells[2, 10].Text = times;
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人识别号:" +PublicInfo.Sys_Comp.NSRSBH;
            fpSpread1.ActiveSheet.Cells[2, 2].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC;
            OD_BB_BSY modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQQYBDB, nf);

            if (modelBSY != null)
            {
                if (modelBSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null); //公式变了 手动触发
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null); //公式变了 手动触发
                }
              
                //刷新单元格信息
                IList<OD_CW_ZQ_Syzqybdb> lstXJLLB = BLLInstance.CreateOD_CW_ZQ_Syzqybdb().GetModelList("BXH=" + modelBSY.BXH);
                // At most the first 29 stored rows are used. Row index is LC + 6, so LC 1 lands on
                // row 7 and LC 29 on row 35, the range SaveSheet4 writes; columns 2 to 10 take BN1
                // to BN9 and columns 11 to 19 take SN1 to SN9.
                for (int i = 0; i < lstXJLLB.Count && i < 29; i++)
                {
                    // Cells whose text contains "--" keep their text; the same guard applies to
                    // every column below.
                    if (!sv.Cells[lstXJLLB[i].LC + 6, 2].Text.Contains("--"))
                    {
                        sv.Cells[lstXJLLB[i].LC + 6, 2].Text = lstXJLLB[i].BN1.ToString();
                    }
                    if (!sv.Cells[lstXJLLB[i].LC + 6, 3].Text.Contains("--"))
                    {
                        sv.Cells[lstXJLLB[i].LC + 6, 3].Text = lstXJLLB[i].BN2.ToString();
                    }
                    if (!sv.Cells[lstXJLLB[i].LC + 6, 4].Text.Contains("--"))
                    {
                        sv.Cells[lstXJLLB[i].LC + 6, 4].Text = lstXJLLB[i].BN3.ToString();
                    }
                    if (!sv.Cells[lstXJLLB[i].LC + 6, 5].Text.Contains("--"))
                    {
                        sv.Cells[lstXJLLB[i].LC + 6, 5].Text = lstXJLLB[i].BN4.ToString();
                    }
                    if (!sv.Cells[lstXJLLB[i].LC + 6, 6].Text.Contains("--"))
                    {
                        sv.Cells[lstXJLLB[i].LC + 6, 6].Text = lstXJLLB[i].BN5.ToString();
                    }
                    if (!sv.Cells[lstXJLLB[i].LC + 6, 7].Text.Contains("--"))
                    {
                        sv.Cells[lstXJLLB[i].LC + 6, 7].Text = lstXJLLB[i].BN6.ToString();
                    }
                    if (!sv.Cells[lstXJLLB[i].LC + 6, 8].Text.Contains("--"))
                    {
                        sv.Cells[lstXJLLB[i].LC + 6, 8].Text = lstXJLLB[i].BN7.ToString();
                    }
                    if (!sv.Cells[lstXJLLB[i].LC + 6, 9].Text.Contains("--"))
                    {
                        sv.Cells[lstXJLLB[i].LC + 6, 9].Text = lstXJLLB[i].BN8.ToString();
                    }
                    if (!sv.Cells[lstXJLLB[i].LC + 6, 10].Text.Contains("--"))
                    {
                        sv.Cells[lstXJLLB[i].LC + 6, 10].Text = lstXJLLB[i].BN9.ToString();
                    }
                    if (!sv.Cells[lstXJLLB[i].LC + 6, 11].Text.Contains("--"))
                    {
                        sv.Cells[lstXJLLB[i].LC + 6, 11].Text = lstXJLLB[i].SN1.ToString();
                    }
                    if (!sv.Cells[lstXJLLB[i].LC + 6, 12].Text.Contains("--"))
                    {
                        sv.Cells[lstXJLLB[i].LC + 6, 12].Text = lstXJLLB[i].SN2.ToString();
                    }
                    if (!sv.Cells[lstXJLLB[i].LC + 6, 13].Text.Contains("--"))
                    {
                        sv.Cells[lstXJLLB[i].LC + 6, 13].Text = lstXJLLB[i].SN3.ToString();
                    }
                    if (!sv.Cells[lstXJLLB[i].LC + 6, 14].Text.Contains("--"))
                    {
                        sv.Cells[lstXJLLB[i].LC + 6, 14].Text = lstXJLLB[i].SN4.ToString();
                    }
                    if (!sv.Cells[lstXJLLB[i].LC + 6, 15].Text.Contains("--"))
                    {
                        sv.Cells[lstXJLLB[i].LC + 6, 15].Text = lstXJLLB[i].SN5.ToString();
                    }
                    if (!sv.Cells[lstXJLLB[i].LC + 6, 16].Text.Contains("--"))
                    {
                        sv.Cells[lstXJLLB[i].LC + 6, 16].Text = lstXJLLB[i].SN6.ToString();
                    }
                    if (!sv.Cells[lstXJLLB[i].LC + 6, 17].Text.Contains("--"))
                    {
                        sv.Cells[lstXJLLB[i].LC + 6, 17].Text = lstXJLLB[i].SN7.ToString();
                    }
                    if (!sv.Cells[lstXJLLB[i].LC + 6, 18].Text.Contains("--"))
                    {
                        sv.Cells[lstXJLLB[i].LC + 6, 18].Text = lstXJLLB[i].SN8.ToString();
                    }
                    if (!sv.Cells[lstXJLLB[i].LC + 6, 19].Text.Contains("--"))
                    {
                        sv.Cells[lstXJLLB[i].LC + 6, 19].Text = lstXJLLB[i].SN9.ToString();
                    }
                }
                
            }
            else
            {
                //不显示提示
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null); //公式变了 手动触发
            }
        }

        /// <summary>
        /// 相关校验
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // All checks are skipped while formula checking is off, and a sheet with any other
            // table code passes. Each failing check shows a warning naming the sheet and returns
            // false at the first failure.
            if (tsbFormula.Checked)
            {
                // Balance check on row 43: column 2 must equal column 6 and column 3 must equal
                // column 7, each compared after converting the cell text to decimal.
                if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQZCFZB)  //资产负债表
                {
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[43, 2].Text) !=
                                OD_DataConvert.GetDecimalFromCellText(sv.Cells[43, 6].Text) ||
                        OD_DataConvert.GetDecimalFromCellText(sv.Cells[43, 3].Text) !=
                                OD_DataConvert.GetDecimalFromCellText(sv.Cells[43, 7].Text)

                       )
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n29行数据不等于66行数据");
                        return false;
                    }
                }

                if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQLRB)  //利润表
                {
                    // Income-statement checks use column 7 only. Example: with [13,7] = 300 and
                    // [14,7] = 80, [12,7] must be 380, and then [10,7] − [11,7] must also give
                    // 380, for instance 500 − 120.
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[12, 7].Text) !=
                               OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 7].Text) +
                               OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 7].Text)
                        )
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n25行数据不等于26行+27行数据");
                        return false;
                    }

                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[12, 7].Text) !=
                               OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 7].Text) -
                               OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 7].Text)
                        )
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + ":\r\n25行数据不等于23行-24行数据");
                        return false;
                    }

                    // Row 19 must equal both rows 20 + 21 and rows 12 + 18 in column 7, so a
                    // change in row 12 affects two of these checks.
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, 7].Text) !=
                               OD_DataConvert.GetDecimalFromCellText(sv.Cells[20, 7].Text) +
                               OD_DataConvert.GetDecimalFromCellText(sv.Cells[21, 7].Text)
                        )
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n32行数据不等于33行+34行数据");
                        return false;
                    }

                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, 7].Text) !=
                               OD_DataConvert.GetDecimalFromCellText(sv.Cells[12, 7].Text) +
                               OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 7].Text)
                        )
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n32行数据不等于25行+31行数据");
                        return false;
                    }
                }

            }

            return true;
        }

  

        /// <summary>
        /// 保存报表数据
        /// </summary>
        private void Save_SB_All()
        {
            // Save_SB_All works in three passes: load every sheet, validate the loaded ones, then
            // save all of them. A validation failure returns before any sheet is written; an
            // exception in any pass ends in one error message.
            frmProgress FP = new frmProgress();

            try
            {
              
                FP = new frmProgress();
                FP.ProValue = 0;
                FP.Text = "正在保存报表...";

            
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer percentage: with 4 sheets the values shown are 0, 25, 50 and 75.
                    FP.ProValue = (i) * 100 / fpSpread1.Sheets.Count;
                    // The label takes the table name from pubXMLFileLst by position i, while the
                    // lookup below finds the entry by the sheet's Tag.
                    FP.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);

                    OD_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(x => x.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    // Remembers whether the data had been loaded before this pass, so a failure
                    // undoes only a flag this pass set.
                    bool bWasLoaded = info != null && info.IsLoadData;
                    try
                    {
                        // Setting the click flag first is required: fpSpread1_ActiveSheetChanged
                        // returns at once unless bIsClickSheet is true. The explicit handler call
                        // then loads the layout, data and instructions for sheet i.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);

                    }
                    catch (Exception ex)
                    {
                        // A sheet that fails to load is logged and the whole save stops, so no
                        // sheet is written from cells that were not loaded.
                        Log.Error(ex);
                        // Only a flag this pass set is undone, so a later visit or save can load
                        // that table again; a table loaded earlier keeps its state. The rethrow
                        // reaches the outer catch.
                        if (info != null && !bWasLoaded) { info.IsLoadData = false; }
                        throw;
                    }
                   
              

                }

                FP.Close();


                //判断是否要都保存               
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                        // Only sheets whose data has been loaded are validated.
                        OD_XMLFileInfoEx temp = pubXMLFileLst.FirstOrDefault(r => r.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                        if (!temp.IsLoadData)
                        {
                            continue;
                        }   
                        else
                        {
                            if (!Check_Data(fpSpread1.Sheets[i]))
                            {
                                // The first sheet that fails is made active so the user sees the
                                // sheet the warning names; nothing is saved and no operation log
                                // is written, because the return leaves the try block.
                                fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                                return;
                            }
                        }
                }

                FP = new frmProgress();
                FP.ProValue = 0;
                FP.Text = "正在保存报表...";
                FP.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    FP.ProValue = (i) * 100 / fpSpread1.Sheets.Count;
                    FP.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    // Each sheet goes to the saver for its table code; a sheet with any other code
                    // is not saved but still has its editing flag cleared below.
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQZCFZB)  //资产负债表
                    {
                        SaveSheet1ZCFZ(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQLRB)  //利润表
                    {
                        SaveSheet2LRB(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQXJLLB)  //现金流量
                    {
                        SaveSheet3XJLL(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQQYBDB)  //所有者权益变动表
                    {
                        SaveSheet4(fpSpread1.Sheets[i]);
                    }

                    // Clearing the editing flag after saving lets tsbDeclare_Click proceed without
                    // its unsaved-data prompt.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }

                FP.Close();
                // Brings this form back to the front after the progress window closes, before the
                // success message appears.
                Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                // Any exception, including one rethrown from the load pass, closes the current
                // progress window and shows a single generic error; the details go only to the
                // log.
                FP.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }

            // Reached after success or after an exception, but not after a validation failure.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-证券类-全部保存数据");
        }

        #region 四个报表保存具体实现
        /// <summary>
        /// 保存资产负债表数据
        /// </summary>
        private void SaveSheet1ZCFZ(SheetView sheet)
        {
           
            
            // bdh is the sheet's own code and is used to read the formula flag from pubXMLFileLst;
            // the header lookup itself uses the enum code.
            int bdh = (int)sheet.Tag;

            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string nf = null;
            switch (yjnbz)
            {
                case 1:  ///月  年份
                    nf = OD_SB_Date.MonthString;
                    break;
                case 2: //季度  年份
                    nf = OD_SB_Date.SeasonString;
                    break;
                case 3: // 年份
                    nf = OD_SB_Date.YearString;
                    break;
                default:
                    nf = OD_SB_Date.MonthString;
                    break;
            }


            // Find-or-create: if no header exists for this period one is added and then read back,
            // so modelBSY carries the BXH assigned on insert.
            OD_BB_BSY modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQZCFZB, nf);

            if (modelBSY == null)
            {
                // A new header gets empty QSSJ and JZSJ and the local time of this first save as
                // LRSJ.
                OD_BB_BSY modelBSYTmp = new OD_BB_BSY();
                modelBSYTmp.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                modelBSYTmp.BDH =954; //资产负债表
                modelBSYTmp.SSSQ = nf; //月份period
                modelBSYTmp.LRSJ = DateTime.Now;
                modelBSYTmp.QSSJ = string.Empty;
                modelBSYTmp.JZSJ = string.Empty;
                modelBSYTmp.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);

                BLLInstance.CreateOD_BB_BSY().Add(modelBSYTmp);

                modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQZCFZB, nf);

            }
            if (modelBSY != null)
            {
                // The formula flag is written on every save, so a header just created above is
                // updated again with the same value.
                modelBSY.SFGSJY= FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(modelBSY);

                IList<OD_CW_ZQ_Zcfzb> LstZL = new List<OD_CW_ZQ_Zcfzb>();


                OD_CW_ZQ_Zcfzb modelZL;
                // Rows 6 to 43 are read once per half: columns 1, 2 and 3 (line number, NCYE,
                // QMYE) here, columns 5, 6 and 7 in the next loop. Rows whose line number converts
                // to 0 are skipped, so unnumbered heading rows are not stored.
                for (int i = 0; i < 38; i++)
                {
                    modelZL = new OD_CW_ZQ_Zcfzb();
                    modelZL = new OD_CW_ZQ_Zcfzb();
                    modelZL.BXH = modelBSY.BXH;
                    modelZL.LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[i+6, 1].Text);
                    modelZL.NCYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 2].Text);
                    modelZL.QMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 3].Text);

                    if (modelZL.LC == 0)
                    {
                        continue;
                    }

                    // Ends any cell edit still open in the spreadsheet; this row's amounts have
                    // already been read above.
                    fpSpread1.StopCellEditing();

                    LstZL.Add(modelZL);

                }

                // Right half of the same rows; its entries follow the left half's in the same list
                // passed to DeleteAddTran.
                for (int i = 0; i < 38; i++)
                {
                    modelZL = new OD_CW_ZQ_Zcfzb();
                    modelZL = new OD_CW_ZQ_Zcfzb();
                    modelZL.BXH = modelBSY.BXH;
                    modelZL.LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[i + 6, 5].Text);
                    modelZL.NCYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 6].Text);
                    modelZL.QMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 7].Text);

                    if (modelZL.LC == 0)
                    {
                        continue;
                    }

                    fpSpread1.StopCellEditing();

                    LstZL.Add(modelZL);

                }

               
                //保存结果
                BLLInstance.CreateOD_CW_ZQ_Zcfzb().DeleteAddTran(modelBSY.BXH, LstZL);

              
            }

            // Written outside the if, so the log entry is added even when no header could be found
            // or created.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-证券类-资产负债表-保存数据");
        }

        /// <summary>
        /// Income-statement saver: the same find-or-create header as SaveSheet1ZCFZ, then rows 5 to
        /// 21 from both halves, with columns 3 and 7 as BQJE and columns 2 and 6 as SNJE.
        /// </summary>
        private void SaveSheet2LRB(SheetView sheet)
        {
          
            int bdh = (int)sheet.Tag;

            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string nf = null;
            switch (yjnbz)
            {
                case 1:  ///月  年份
                    nf = OD_SB_Date.MonthString;
                    break;
                case 2: //季度  年份
                    nf = OD_SB_Date.SeasonString;
                    break;
                case 3: // 年份
                    nf = OD_SB_Date.YearString;
                    break;
                default:
                    nf = OD_SB_Date.MonthString;
                    break;
            }

            OD_BB_BSY modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQLRB, nf);

            if (modelBSY == null)
            {
                OD_BB_BSY modelBSYTmp = new OD_BB_BSY();
                modelBSYTmp.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                modelBSYTmp.BDH = 951; //利润表
                modelBSYTmp.SSSQ = nf; //月份period
                modelBSYTmp.LRSJ = DateTime.Now;
                modelBSYTmp.QSSJ = string.Empty;
                modelBSYTmp.JZSJ = string.Empty;
                modelBSYTmp.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);

                BLLInstance.CreateOD_BB_BSY().Add(modelBSYTmp);

                modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQLRB, nf);

            }
            if (modelBSY != null)
            {
                modelBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(modelBSY);

                IList<OD_CW_ZQ_Lrb> LstZL = new List<OD_CW_ZQ_Lrb>();


                OD_CW_ZQ_Lrb modelZL;
                for (int i = 0; i < 17; i++)
                {
                    modelZL = new OD_CW_ZQ_Lrb();
                    modelZL = new OD_CW_ZQ_Lrb();
                    modelZL.BXH = modelBSY.BXH;
                    modelZL.LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[i+5, 1].Text);
                    modelZL.BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 3].Text);
                    modelZL.SNJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 2].Text);

                    if (modelZL.LC == 0)
                    {
                        continue;
                    }

                    fpSpread1.StopCellEditing();

                    LstZL.Add(modelZL);

                }
                for (int i = 0; i < 17; i++)
                {
                    modelZL = new OD_CW_ZQ_Lrb();
                    modelZL = new OD_CW_ZQ_Lrb();
                    modelZL.BXH = modelBSY.BXH;
                    modelZL.LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[i + 5, 5].Text);
                    modelZL.BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 7].Text);
                    modelZL.SNJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 6].Text);

                    if (modelZL.LC == 0)
                    {
                        continue;
                    }

                    fpSpread1.StopCellEditing();

                    LstZL.Add(modelZL);
                }

                //保存结果
                BLLInstance.CreateOD_CW_ZQ_Lrb().DeleteAddTran(modelBSY.BXH, LstZL);


            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-证券类-利润表-保存数据");
        }

        /// <summary>
        /// 保存现金流量表数据
        /// </summary>
        private void SaveSheet3XJLL(SheetView sheet)
        {
          
            // Cash-flow saver; its left half spans 20 rows (5 to 24) and its right half 19 rows (5
            // to 23), the same ranges LoadCW_ZQ_XJLL fills.
            int bdh = (int)sheet.Tag;


            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string nf = null;
            switch (yjnbz)
            {
                case 1:  ///月  年份
                    nf = OD_SB_Date.MonthString;
                    break;
                case 2: //季度  年份
                    nf = OD_SB_Date.SeasonString;
                    break;
                case 3: // 年份
                    nf = OD_SB_Date.YearString;
                    break;
                default:
                    nf = OD_SB_Date.MonthString;
                    break;
            }

            OD_BB_BSY modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQXJLLB, nf);

            if (modelBSY == null)
            {
                OD_BB_BSY modelBSYTmp = new OD_BB_BSY();
                modelBSYTmp.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                modelBSYTmp.BDH = 953; //现金流量表
                modelBSYTmp.SSSQ = nf; //月份period
                modelBSYTmp.LRSJ = DateTime.Now;
                modelBSYTmp.QSSJ = string.Empty;
                modelBSYTmp.JZSJ = string.Empty;
                modelBSYTmp.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);

                BLLInstance.CreateOD_BB_BSY().Add(modelBSYTmp);

                modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQXJLLB, nf);

            }
            if (modelBSY != null)
            {
                modelBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(modelBSY);

                IList<OD_CW_ZQ_Xjllb> LstZL = new List<OD_CW_ZQ_Xjllb>();


                OD_CW_ZQ_Xjllb modelZL;
                for (int i = 0; i < 20; i++)
                {
                    modelZL = new OD_CW_ZQ_Xjllb();
                    modelZL = new OD_CW_ZQ_Xjllb();
                    modelZL.BXH = modelBSY.BXH;
                    modelZL.LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[i+5, 1].Text);
                    modelZL.BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 3].Text);
                    modelZL.SNJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 2].Text);

                    if (modelZL.LC == 0)
                    {
                        continue;
                    }

                    fpSpread1.StopCellEditing();

                    LstZL.Add(modelZL);
                }

                for (int i = 0; i < 19; i++)
                {
                    modelZL = new OD_CW_ZQ_Xjllb();
                    modelZL = new OD_CW_ZQ_Xjllb();
                    modelZL.BXH = modelBSY.BXH;
                    modelZL.LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[i + 5, 5].Text);
                    modelZL.BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 7].Text);
                    modelZL.SNJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 6].Text);

                    if (modelZL.LC == 0)
                    {
                        continue;
                    }

                    fpSpread1.StopCellEditing();

                    LstZL.Add(modelZL);
                }


                //保存结果
                BLLInstance.CreateOD_CW_ZQ_Xjllb().DeleteAddTran(modelBSY.BXH, LstZL);


            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-证券类-现金流量表-保存数据");
        }

        /// <summary>
        /// Equity-changes saver. Unlike the others it stores every one of the 29 rows, with LC = i
        /// + 1, so row 7 becomes LC 1 and row 35 becomes LC 29, the mapping LoadCW_ZQ_QYBD reverses
        /// with LC + 6.
        /// </summary>
        private void SaveSheet4(SheetView sheet)
        {

            int bdh = (int)sheet.Tag;

            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string nf = null;
            switch (yjnbz)
            {
                case 1:  ///月  年份
                    nf = OD_SB_Date.MonthString;
                    break;
                case 2: //季度  年份
                    nf = OD_SB_Date.SeasonString;
                    break;
                case 3: // 年份
                    nf = OD_SB_Date.YearString;
                    break;
                default:
                    nf = OD_SB_Date.MonthString;
                    break;
            }


            OD_BB_BSY modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQQYBDB, nf);

            if (modelBSY == null)
            {
                OD_BB_BSY modelBSYTmp = new OD_BB_BSY();
                modelBSYTmp.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                modelBSYTmp.BDH = 952; //所有者权益变动表
                modelBSYTmp.SSSQ = nf; //月份period
                modelBSYTmp.LRSJ = DateTime.Now;
                modelBSYTmp.QSSJ = string.Empty;
                modelBSYTmp.JZSJ = string.Empty;
                modelBSYTmp.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);

                BLLInstance.CreateOD_BB_BSY().Add(modelBSYTmp);

                modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQQYBDB, nf);

            }
            if (modelBSY != null)
            {
                modelBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(modelBSY);

                IList<OD_CW_ZQ_Syzqybdb> LstZL = new List<OD_CW_ZQ_Syzqybdb>();
                
                  
                    OD_CW_ZQ_Syzqybdb modelZL;
                    for (int i = 0; i < 29; i++)
                    {
                        modelZL = new OD_CW_ZQ_Syzqybdb();
                        modelZL = new OD_CW_ZQ_Syzqybdb();
                        modelZL.BXH = modelBSY.BXH;
                        modelZL.LC = i+1;
                        // Columns 2 to 10 become BN1 to BN9 and columns 11 to 19 become SN1 to
                        // SN9, including cells that contain "--", which are converted like any
                        // other text.
                        modelZL.BN1 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i+7, 2].Text);
                        modelZL.BN2 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 3].Text);
                        modelZL.BN3 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 4].Text);
                        modelZL.BN4 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 5].Text);
                        modelZL.BN5 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 6].Text);
                        modelZL.BN6 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 7].Text);
                        modelZL.BN7 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 8].Text);
                        modelZL.BN8 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 9].Text);
                        modelZL.BN9 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 10].Text);
                        modelZL.SN1 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 11].Text);
                        modelZL.SN2 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 12].Text);
                        modelZL.SN3 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 13].Text);
                        modelZL.SN4 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 14].Text);
                        modelZL.SN5 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 15].Text);
                        modelZL.SN6 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 16].Text);
                        modelZL.SN7 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 17].Text);
                        modelZL.SN8 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 18].Text);
                        modelZL.SN9 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 19].Text);
                        fpSpread1.StopCellEditing();

                        LstZL.Add(modelZL);


                    }
                    
              

                //保存结果
                BLLInstance.CreateOD_CW_ZQ_Syzqybdb().DeleteAddTran(modelBSY.BXH, LstZL);


            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-证券类-所有者权益表-保存数据");
        }
        #endregion



        #region 窗体事件
        /// <summary>
        /// Runs before Shown; it only prepares toolbar and panel state, while data loading waits
        /// for frmOD_CW_ZQ_Shown.
        /// </summary>
        private void frmOD_CW_ZQ_Load(object sender, EventArgs e)
        {
            switch (this.ModuleType)
            {
                // The Venus module type hides the line editing and declaration buttons; every
                // other type keeps the designer defaults.
                case EnumModuleType.Venus:
                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
                default:
                    break;
            }

            Application.DoEvents(); //保证光标不闪烁

            //隐藏填报说明
            scTBSM.Panel2Collapsed = true;
            // Integer arithmetic: with the designer height of 512 this gives 512 / 3 = 170, then
            // 170 * 2 = 340.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;

            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            // Feedback is hidden for every module type, after the Venus switch above.
            tsbFeedback.Visible = false;



        }

        /// <summary>
        /// 窗体显示后事件
        /// </summary>
        private void frmOD_CW_ZQ_Shown(object sender, EventArgs e)
        {
            //获取XML文件要显示的报表
            LoadOD_XMLFileInfo();
            //加载报表数据
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst,true);


            // The first sheet is loaded by setting the flag and calling the change handler
            // directly, because no tab has been clicked yet.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            // QYDM 22 only triggers an informational message; loading is not affected.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");

            }
        }


        /// <summary>
        /// 保存
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
          

            // Commits an open cell editor first so the value being typed is part of both the check
            // and the save.
            fpSpread1.StopCellEditing();

            try
            {
                // Saves only the active sheet; a failed check returns inside the try, so no
                // operation log is written for it.
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }

                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQZCFZB)  //资产负债表
                {
                    SaveSheet1ZCFZ(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQLRB)  //利润表
                {
                    SaveSheet2LRB(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQXJLLB)  //现金流量
                {
                    SaveSheet3XJLL(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQQYBDB)  //所有者权益变动表
                {
                    SaveSheet4(fpSpread1.ActiveSheet);
                }

                MessageEx.ShowOkMsg("保存成功！");
                // The editing flag is cleared only after the save and the success message
                // completed without throwing.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                // Unlike Save_SB_All, this handler shows the exception's message text to the user.
                MessageBox.Show("保存过程中出现错误！\r\n" + ex.Message + "\r\n");
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-证券类-保存数据");
        }

      

        /// <summary>
        /// Save-all entry point: commits the open editor, then Save_SB_All loads, checks and saves
        /// every sheet.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {


            fpSpread1.StopCellEditing();

            //保存报表数据
            Save_SB_All();
        }
      
        /// <summary>
        /// 清空数据
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // Exits silently when FxIfCanEditMsg, given the ZhongTianTi menu code, returns false.
            if (!OD_SB_Declare.FxIfCanEditMsg((int)EnumMenu_SB_SZWG.ZhongTianTi)) return;

            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                // Clears through FpSOperater rather than this form's ClearData, then refills from
                // the previous period's stored report, so after a reset the sheet shows last
                // period's figures whenever such a report exists.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
                LoadSQSJ(); //重填后加载上期数据
            }
        }

        /// <summary>
        /// 申报
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaration is blocked while any table has unsaved edits, as tracked by EditChange
            // and cleared by the save handlers.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            #region 跳转

            frmOD_SB_Declare frm = new frmOD_SB_Declare();
            frm.EnumOD_SB_SZ = EnumOD_SB_SZLB.SZWG_WSSB_CW;
            // Modal; the two lists read below are the ones the dialog holds after it closes.
            frm.ShowDialog();

            //未填写的必填表
            List<OD_SB_SBReport> l = frm.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
            if (l.Count > 0)
            {
                dgvBXX.DataSource = l;
                tcInfo.SelectedTab = tpBXX;
            }

            //显示申报提交结果信息
            if (frm.LstResult.Count > 0)
            {
                // If both lists have entries, the results tab ends up selected because it is
                // chosen second.
                dgvSHJG.DataSource = frm.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }

            if (l.Count > 0 || frm.LstResult.Count > 0)
            {
                // The lower panel is opened and the instructions button checked, keeping both in
                // step with tsbTBSM_Click's toggle.
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            #endregion
            // After the dialog, the sheets are relocked for the current period key; an unknown
            // cycle uses the month key.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:  ///月  年份
                     FpSOperater.DeclareLocked(fpSpread1, ((int)EnumMenu_SB_SZWG.ZhongTianTi).ToString(), OD_SB_Date.MonthString);
                    break;
                case 2: //季度  年份
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumMenu_SB_SZWG.ZhongTianTi).ToString(), OD_SB_Date.SeasonString);
                    break;
                case 3: // 年份
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumMenu_SB_SZWG.ZhongTianTi).ToString(), OD_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumMenu_SB_SZWG.ZhongTianTi).ToString(), OD_SB_Date.MonthString);
                    break;
            }


        }

        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmOD_SB_Result frm = new frmOD_SB_Result();
            frm.ShowDialog();
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints only the active sheet.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// 选择报表
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            //选择报表
            string period = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:  ///月  年份
                    period  = OD_SB_Date.MonthString;
                    break;
                case 2: //季度  年份
                    period = OD_SB_Date.SeasonString;
                    break;
                case 3: // 年份
                    period = OD_SB_Date.YearString;
                    break;
                default:
                    period = OD_SB_Date.MonthString;
                    break;
            }
            frmOD_BB_SelEx frm = new frmOD_BB_SelEx(period);

         
            // pubXMLFileLst is swapped out so LoadOD_XMLFileInfo can build a fresh list for the
            // dialog without clearing the list the open sheets depend on; the original is restored
            // before the dialog is shown.
            IList<OD_XMLFileInfoEx> lstCurXMLFileInfo = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();
            frm.pubXMLFileInfoLst = pubXMLFileLst;
            pubXMLFileLst = lstCurXMLFileInfo;
            frm.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQ;

            // Only on OK is the dialog's list adopted and the spreadsheet rebuilt; cancelling
            // keeps the current sheets and their flags.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> tmp = frm.pubXMLFileInfoLst;

                pubXMLFileLst = tmp;

                //加载报表数据
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst,false);
            }
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        private void ClearData()
        {
            // Blanks only cells whose Tag text is "1", leaving every other cell, including those
            // with a null Tag, unchanged.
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

            //刷新公式运算时用Next方式
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            // Net change in position is zero: +1,+1 then −1,−1 returns the active cell to its
            // original row and column.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            //回车改变活动单元格
            if (e.KeyData == Keys.Return)
            {
                // Enter becomes a Tab keystroke, so Enter moves on like Tab; SendWait blocks until
                // the keystroke has been processed.
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// 当前期间
        /// </summary>
        private void LoadSQSJDB()
        {
            // Fills the active sheet from another period's stored report, for the income
            // statement, cash-flow statement and balance sheet only. The loop runs once per list
            // entry but acts only for the entry whose BDH equals the active sheet's Tag.
            foreach (OD_XMLFileInfoEx temp in pubXMLFileLst)
            {
                #region 利润表
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQLRB)  //利润表
                {
                    if (temp.OD_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                    {

                        if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQLRB)  //利润表
                        {
                            string period = string.Empty;
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)  //月
                            {
                                // Same period one year earlier: the first four characters of
                                // MonthString are replaced with MonthYearInt − 1, and Replace
                                // swaps every occurrence of those four characters. For a yearly
                                // cycle period stays empty.
                                period = OD_SB_Date.MonthString.Replace( OD_SB_Date.MonthString.Substring(0,4),(OD_SB_Date.MonthYearInt-1).ToString() );
                            }
                            else if(PublicInfo.Sys_Comp.CW_YJNBZ == 2) //季
                            {
                                period = OD_SB_Date.SeasonString.Replace(OD_SB_Date.SeasonString.Substring(0, 4), (OD_SB_Date.SeasonYearInt-1).ToString());
                            }

                            // In the first month or first season BQJE is copied into column 3;
                            // otherwise the else branch copies SNJE into the same column.
                            if( (PublicInfo.Sys_Comp.CW_YJNBZ == 1 && OD_SB_Date.MonthMonthInt == 1 ) ||  //月
                                (PublicInfo.Sys_Comp.CW_YJNBZ == 2 && OD_SB_Date.SeasonSeasonInt==1)    //季
                               )
                            {//本月为1月,取期初报表
                                OD_BB_BSY tmpBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQLRB, period);
                                if (tmpBSY != null)
                                {
                                    IList<OD_CW_ZQ_Lrb> lst = BLLInstance.CreateOD_CW_ZQ_Lrb().GetModelList("BXH = " + tmpBSY.BXH);
                                    if (lst.Count != 0)
                                    {
                                      // Rows 5 to 38 (34 rows) are filled by position from list
                                      // entries 0 to 33, not by matching line numbers, so the
                                      // stored list's order has to follow the sheet's rows.
                                      for (int i = 5; i <=  38; i++)
                                      {
                                          if (!fpSpread1.ActiveSheet.Cells[i, 3].Text.Contains("--"))
                                          {
                                              fpSpread1.ActiveSheet.Cells[i, 3].Text = lst[i-5].BQJE.ToString();
                                          }
                                      }

                                    }
                                }
                            }
                            else//否则取上申报
                            {
                                 OD_BB_BSY tmpBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQLRB, period);
                                 if (tmpBSY != null)
                                 {
                                     IList<OD_CW_ZQ_Lrb> lst = BLLInstance.CreateOD_CW_ZQ_Lrb().GetModelList("BXH = " + tmpBSY.BXH);
                                     if (lst.Count != 0)
                                     {
                                         for (int i = 5; i <= 38; i++)
                                         {
                                             if (!fpSpread1.ActiveSheet.Cells[i, 3].Text.Contains("--"))
                                             {
                                                 fpSpread1.ActiveSheet.Cells[i, 3].Text = lst[i - 5].SNJE.ToString();
                                             }

                                         }
                                     }
                                 }
                            }
                            
                        }
                    }
                }
                #endregion

                #region 现金流量表
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQXJLLB)  //现金流量表
                {
                    if (temp.OD_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                    {

                        if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQXJLLB)  //现金流量表
                        {
                            string period = string.Empty;
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)  //月
                            {
                                // Previous month or season via the ...Last period keys; the
                                // cash-flow BQJE values are copied by position into column 2 of
                                // rows 5 to 43.
                                period = OD_SB_Date.MonthStringLast;
                            }
                            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2) //季
                            {
                                period = OD_SB_Date.SeasonStringLast;
                            }


                            //取上季度数据
                            {
                                 OD_BB_BSY tmpBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQXJLLB, period);
                                 if (tmpBSY != null)
                                 {
                                     IList<OD_CW_ZQ_Xjllb> lst = BLLInstance.CreateOD_CW_ZQ_Xjllb().GetModelList("BXH = " + tmpBSY.BXH);
                                     if (lst.Count != 0)
                                     {
                                         for (int i = 5; i <= 43; i++)
                                         {
                                             if (!fpSpread1.ActiveSheet.Cells[i, 2].Text.Contains("--"))
                                             {
                                                 fpSpread1.ActiveSheet.Cells[i, 2].Text = lst[i - 5].BQJE.ToString();
                                             }

                                         }
                                     }
                                 }
                            }
                            
                        }
                    }
                }
                #endregion

                #region 资产负债表
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQZCFZB)  //资产负债表
                {
                    if (temp.OD_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                    {

                        if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQZCFZB)  //资产负债表
                        {
                            string period = string.Empty;
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)  //月
                            {
                                period = OD_SB_Date.MonthStringLast;
                            }
                            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2) //季
                            {
                                period = OD_SB_Date.SeasonStringLast;
                            }

                            // Balance sheet: in the first month or season the previous report's
                            // QMYE is used, otherwise its NCYE; both go into columns 3 and 7.
                            if ((PublicInfo.Sys_Comp.CW_YJNBZ == 1 && OD_SB_Date.MonthMonthInt == 1) ||  //月
                                (PublicInfo.Sys_Comp.CW_YJNBZ == 2 && OD_SB_Date.SeasonSeasonInt == 1)    //季
                               )
                            {//本月为1月,取期末数
                               OD_BB_BSY tmpBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQZCFZB, period);
                               if (tmpBSY != null)
                               {
                                   IList<OD_CW_ZQ_Zcfzb> lst = BLLInstance.CreateOD_CW_ZQ_Zcfzb().GetModelList("BXH = " + tmpBSY.BXH);
                                   if (lst.Count != 0)
                                   {
                                       // Each of the first 63 stored rows is matched by LC against
                                       // the line numbers in columns 1 and 5 of rows 6 to 42.
                                       for (int i = 1; i <= 63; i++)
                                       {
                                           for (int j = 6; j <= 42; j++)
                                           {
                                               if (OD_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 1].Text) == lst[i - 1].LC)
                                               {
                                                   if (!fpSpread1.ActiveSheet.Cells[j, 3].Text.Contains("--"))
                                                   {
                                                       fpSpread1.ActiveSheet.Cells[j, 3].Text = lst[i - 1].QMYE.ToString();
                                                   }

                                               }

                                               if (OD_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 5].Text) == lst[i - 1].LC)
                                               {
                                                   if (!fpSpread1.ActiveSheet.Cells[j, 7].Text.Contains("--"))
                                                   {
                                                       fpSpread1.ActiveSheet.Cells[j, 7].Text = lst[i - 1].QMYE.ToString();
                                                   }
                                               }
                                           }
                                       }
                                   }
                               }
                            }
                            else//否则取年初数
                            {
                               OD_BB_BSY tmpBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQZCFZB, period);
                               if (tmpBSY != null)
                               {
                                   IList<OD_CW_ZQ_Zcfzb> lst = BLLInstance.CreateOD_CW_ZQ_Zcfzb().GetModelList("BXH = " + tmpBSY.BXH);
                                   if (lst.Count != 0)
                                   {
                                       for (int i = 1; i <= 63; i++)
                                       {
                                           for (int j = 6; j <= 42; j++)
                                           {
                                               if (OD_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 1].Text) == lst[i - 1].LC)
                                               {
                                                   if (!fpSpread1.ActiveSheet.Cells[j, 3].Text.Contains("--"))
                                                   {
                                                       fpSpread1.ActiveSheet.Cells[j, 3].Text = lst[i - 1].NCYE.ToString();
                                                   }

                                               }

                                               if (OD_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 5].Text) == lst[i - 1].LC)
                                               {
                                                   if (!fpSpread1.ActiveSheet.Cells[j, 7].Text.Contains("--"))
                                                   {
                                                       fpSpread1.ActiveSheet.Cells[j, 7].Text = lst[i - 1].NCYE.ToString();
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
                #endregion

            }
        }
        /// <summary>
        /// 当前工作表改变事件
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Acts only after a tab click or a caller setting bIsClickSheet; sheet changes without
            // the flag do nothing here.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet) return; 

            // The extract button is offered only on sheets outside the four tables handled by this
            // form.
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQZCFZB || (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQLRB || (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQXJLLB || (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQQYBDB)
            {
                tsbExtract.Visible = false;
            }
            else
            {
                tsbExtract.Visible = true;
            }

            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQZCFZB || (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQLRB || (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQXJLLB || (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQQYBDB)
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            else
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            // The flag is cleared before loading so any sheet change raised during loading is
            // ignored.
            bIsClickSheet = false;
            //加载表结构与公式
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            //加载报表数据
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag); //根据SheetIndex获取XML文件名信息


            //加载报表填报说明
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            //控制只能申报当期
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string nf = string.Empty;
            switch (yjnbz)
            {
                case 1:  ///月  年份
                    nf = OD_SB_Date.MonthString;
                    break;
                case 2: //季度  年份
                    nf = OD_SB_Date.SeasonString;
                    break;
                case 3: // 年份
                    nf = OD_SB_Date.YearString;
                    break;
                default:
                    nf = OD_SB_Date.MonthString;
                    break;
            }
            // Uses the same cycle-to-period mapping as the loaders, with the month key for an
            // unknown cycle.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumMenu_SB_SZWG.ZhongTianTi).ToString(), nf);
        }

        /// <summary>
        /// 当前工作表改变事件
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
        {
            // Only sets the flag; the loading itself happens in fpSpread1_ActiveSheetChanged,
            // which clears it again.
            bIsClickSheet = true;
        }


        /// <summary>
        /// 记录当前值是否被修改过
        /// 2012-10-31
        /// </summary>
        public bool IsEditing()
        {
            // Reports unsaved edits across all tables, for callers that reach this form through
            // IFormState.
            return FpSOperater.Get_IsEditing( pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// EditChange事件
        /// </summary>
        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // Marks the active sheet's table as edited; tsbFormula_Click also calls this, so a
            // formula toggle counts as an unsaved change.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

      


        /// <summary>
        /// 导出
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Every sheet is made active and loaded before export so tables never visited still
            // carry their stored data; a sheet that fails to load is logged and skipped, while any
            // other error aborts the export.
            frmProgress FP = new frmProgress();

            try
            {
                FP.ProValue = 0;
                FP.Text = "正在保存报表...";
          
                FP.Show();

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    FP.ProValue = (i) * 100 / fpSpread1.Sheets.Count;
                    FP.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);

                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);

                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                  

                }

                FP.Close();
            }
            catch (Exception ex)
            {
                FP.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }

            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }


        #region 填报说明
        /// <summary>
        /// 填报说明
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // Toggles the button and the lower panel together; Panel2 is collapsed whenever the
            // button is unchecked.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }
        #endregion

        #region 数据提取
        /// <summary>
        /// 提取
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            // strNSXL stays empty when CW_YJNBZ is not 1, 2 or 3, since there is no fallback
            // branch here.
            string strNSXL = string.Empty;
            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
            {
                strNSXL = OD_SB_Date.MonthString;
            }
            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
            {
                strNSXL = OD_SB_Date.SeasonString;
            }
            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
            {
                strNSXL = OD_SB_Date.YearString;
            }

            // Extraction targets the active sheet only; fpSpread1_ActiveSheetChanged hides this
            // button on the four tables.
            OD_SB_ExtractCheck.ExtractData(fpSpread1.ActiveSheet, strNSXL);
        }
        #endregion
        #endregion

        #region 公式校验
        /// <summary>
        /// 公式校验（不再触发值改变事件）
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Committing the editor first keeps a half-typed value out of the recalculation;
            // toggling Checked raises CheckedChanged, which stores and applies the flag.
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// 公式校验
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored in pubXMLFileLst for the active sheet's table before it is
            // applied, so the savers' Get_FormulaEn reads the same value into SFGSJY.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst,fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
            {
                // Red text marks formula checks as on, black as off.
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }
        #endregion

        #region 模板导入
        /// <summary>
        /// Excel文件导入(NPOI)
        /// </summary>
        /// <remarks>
        /// [1]利润表、所有者权益变动表、现金流量表、资产负债表(模板格式与表格式一致，等比例显示列)
        /// </remarks>
        private void ExcelImport()
        {
            #region 选择文件
            // Only .xls workbooks are read, through HSSF. Each table comes from a fixed workbook
            // sheet index, balance sheet 0, income statement 1, cash flow 2, equity changes 3, and
            // is copied cell for cell at the same row and column.
            OpenFileDialog OFD = new OpenFileDialog();
            OFD.Filter = "Excel 文件(*.xls)|*.xls";
            if (OFD.ShowDialog() == DialogResult.OK)
            {
                // The HSSFWorkbook constructor reads the whole workbook into memory, so the stream
                // can be closed right after.
                FileStream fs = new FileStream(OFD.FileName, FileMode.Open, FileAccess.Read);
                NPOI.HSSF.UserModel.HSSFWorkbook hssfworkbook = new NPOI.HSSF.UserModel.HSSFWorkbook(fs);
                fs.Close();

                int spCount = fpSpread1.Sheets.Count;
                int excelCount = hssfworkbook.NumberOfSheets;
                // Example: 4 spreadsheet sheets with a 3-sheet workbook stop the import with a
                // warning; a workbook with 4 or more sheets proceeds.
                if (spCount > excelCount)
                {
                    MessageEx.ShowWarnMsg("当前软件选择的报表数量大于Excel文件中表的数量");
                    return;
                }
                #endregion
                #region 遍历区域
                else if (spCount <= excelCount)
                {
                    //进度条
                    frmProgress FP = new frmProgress();
                    FP = new frmProgress();
                    FP.ProValue = 0;
                    FP.Text = "正在导入报表...";
                    for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                    {
                        FP.ProValue = (i) * 100 / fpSpread1.Sheets.Count;
                        FP.Text = string.Format("正在导入“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                        try
                        {
                            fpSpread1_SheetTabClick(null, null);
                            // Only the click flag is set and the sheet made active; the data
                            // loader is not called here, so imported values are written into the
                            // sheet as it stands.
                            fpSpread1.ActiveSheet = fpSpread1.Sheets[i];

                            #region 资产负债表
                            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQZCFZB)
                            {
                                HSSFSheet excelSheet = (HSSFSheet)hssfworkbook.GetSheetAt(0);
                                if (excelSheet != null)
                                {
                                    // Rows 6 to 43, columns 2–3 and 6–7, the same cells
                                    // SaveSheet1ZCFZ reads.
                                    for (int row = 6; row <= 43; row++)
                                    {
                                        HSSFRow excelRow = (HSSFRow)excelSheet.GetRow(row);
                                        for (int column = 2; column <= 3; column++)
                                        {
                                            // Only cells whose text is exactly "--" are skipped
                                            // here, a narrower test than the Contains checks in
                                            // the loaders.
                                            if (fpSpread1.ActiveSheet.Cells[row, column].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[row, column].Text = HSSFOp.GetCellString(excelRow, column);
                                            }
                                        }
                                        for (int column = 6; column <= 7; column++)
                                        {
                                            if (fpSpread1.ActiveSheet.Cells[row, column].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[row, column].Text = HSSFOp.GetCellString(excelRow, column);
                                            }
                                        }
                                    }
                                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-证券类-资产负债表-导入数据");
                                }
                                else
                                {
                                    // A null workbook sheet stops the whole import with a warning.
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }

                            }
                            #endregion
                            #region 利润表
                            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQLRB)
                            {
                                HSSFSheet excelSheet = (HSSFSheet)hssfworkbook.GetSheetAt(1);
                                if (excelSheet != null)
                                {
                                    // Rows 5 to 21, the income-statement save range.
                                    for (int row = 5; row <= 21; row++)
                                    {
                                        HSSFRow excelRow = (HSSFRow)excelSheet.GetRow(row);
                                        for (int column = 2; column <= 3; column++)
                                        {
                                            if (fpSpread1.ActiveSheet.Cells[row, column].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[row, column].Text = HSSFOp.GetCellString(excelRow, column);
                                            }
                                        }
                                        for (int column = 6; column <= 7; column++)
                                        {
                                            if (fpSpread1.ActiveSheet.Cells[row, column].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[row, column].Text = HSSFOp.GetCellString(excelRow, column);
                                            }
                                        }
                                    }
                                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-证券类-利润表-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }

                            }
                            #endregion
                            #region 现金流量表
                            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQXJLLB)
                            {
                                HSSFSheet excelSheet = (HSSFSheet)hssfworkbook.GetSheetAt(2);
                                if (excelSheet != null)
                                {
                                    // Rows 5 to 24, columns 2–3 and 6–7.
                                    for (int row = 5; row <= 24; row++)
                                    {
                                        HSSFRow excelRow = (HSSFRow)excelSheet.GetRow(row);
                                        for (int column = 2; column <= 3; column++)
                                        {
                                            if (fpSpread1.ActiveSheet.Cells[row, column].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[row, column].Text = HSSFOp.GetCellString(excelRow, column);
                                            }
                                        }
                                        for (int column = 6; column <= 7; column++)
                                        {
                                            if (fpSpread1.ActiveSheet.Cells[row, column].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[row, column].Text = HSSFOp.GetCellString(excelRow, column);
                                            }
                                        }
                                    }
                                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-证券类-现金流量表-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }
                            }
                            #endregion
                            #region 所有者权益变动表
                            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQQYBDB)
                            {
                                HSSFSheet excelSheet = (HSSFSheet)hssfworkbook.GetSheetAt(3);
                                if (excelSheet != null)
                                {
                                    // Rows 7 to 35 and columns 2 to 19, the block SaveSheet4
                                    // stores as LC 1 to 29.
                                    for (int row = 7; row <= 35; row++)
                                    {
                                        HSSFRow excelRow = (HSSFRow)excelSheet.GetRow(row);
                                        for (int column = 2; column <= 19; column++)
                                        {
                                            if (fpSpread1.ActiveSheet.Cells[row, column].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[row, column].Text = HSSFOp.GetCellString(excelRow, column);
                                            }
                                        }
                                    }
                                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-证券类-变动表-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;

                                }

                            }
                            #endregion

                        }
                        catch (Exception ex)
                        {
                            // An error on one sheet is logged and the loop continues with the next
                            // sheet.
                            Log.Error(ex);
                        }

                    }
                    FP.Close();
                }
                #endregion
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
                // Any exception from the dialog, the file or the workbook ends in one generic
                // message; it is not logged.
                MessageEx.ShowErrorMsg("导入Excel发生错误！");
            }
        }
        #endregion

        #region 下载模板
        private void ExcelDownload()
        {
            SaveFileDialog SFD = new SaveFileDialog();
            //第三步:设置文件类型  
            SFD.Filter = "Excel 文件(*.xls)|*.xls";
           
            // Initial bytes that every case below replaces; an unknown table code throws instead.
            byte[] streamByte = Encoding.Default.GetBytes("财务报表-保险类-下载模板");
            // The template resource is chosen by the active sheet's table code, and the same text
            // becomes both the dialog title and the suggested file name.
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQLRB:    //利润表
                    SFD.Title = SFD.FileName = "财务报表-证券类-利润表";
                    streamByte = Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources.Cwbb2013ZqlLrb;
                    break;
                case (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQQYBDB: //变动表
                    SFD.Title =  SFD.FileName = "财务报表-证券类-所有者权益变动表";
                    streamByte = Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources.Cwbb2013ZqlBdb; 
                    break;
                case(int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQXJLLB:    //现金流量表
                    SFD.Title = SFD.FileName = "财务报表-证券类-现金流量表";
                    streamByte = Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources.Cwbb2013ZqlXjllb;
                    break;
                case (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQZCFZB:     //资产负债表
                    SFD.Title = SFD.FileName = "财务报表-证券类-资产负债表";
                    streamByte = Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources.Cwbb2013ZqlZcfzb;
                    break;
                default:
                    throw new Exception("表代号错误");
            }
            //第五步:保存文件  
            if (SFD.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create overwrites an existing file at the chosen path.
                FileStream fs = new FileStream(SFD.FileName, FileMode.Create, FileAccess.Write);
                fs.Write(streamByte, 0, streamByte.Length);   
                fs.Close();
            }
        }


        private void FileDownload()
        {
            SaveFileDialog SFD = new SaveFileDialog();
            //第三步:设置文件类型 
            SFD.Filter = "压缩包文件(*.zip)|*.zip|压缩包文件(*.rar)|*.rar";
            SFD.FileName = "研发费加计扣除模板";
            if (SFD.ShowDialog() == DialogResult.OK)
            {
                // The source archive sits at a fixed path under the application folder; if it is
                // missing, nothing is copied and no message is shown.
                string SrcPath = Path.Combine(Application.StartupPath, @"OnlineDeclare\MuBan\YFFJJKC\研发费加计扣除模板.zip");
                String DstPath = SFD.FileName;
                if (File.Exists(SrcPath))
                {

                    // CheckPathExists is the dialog's own setting, true unless changed, so with
                    // the default dialog this test passes.
                    if (SFD.CheckPathExists)
                    {
                        // Overwrite is true, so an existing file at the destination is replaced.
                        File.Copy(SrcPath, DstPath, true);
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
                // Shows the exception text, including the message thrown by ExcelDownload for an
                // unknown table code.
                MessageEx.ShowErrorMsg("下载Excel模板发生错误！\r\n"+ex.Message);
            }
              
        }

        private void tsbXiazai_Click(object sender, EventArgs e)
        {
            try
            {
                FileDownload();
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("文件下载错误！\r\n"+ex.Message);
                Log.Error(ex);
            }
        }
        #endregion

        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                // Each bound row is an OD_SB_SBReport from the filtered list tsbDeclare_Click
                // binds.
                OD_SB_SBReport model = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                // The name column shows BJC followed by BSM in parentheses, replacing the value
                // bound through DataPropertyName.
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", model.OD_BB_BXX.BJC, model.OD_BB_BXX.BSM);
                if (model.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (model.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    // Unsaved reports get a red cross; since tsbDeclare_Click binds only unsaved
                    // required reports, every row it binds takes this branch.
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        #region 全屏
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmOD_CW_ZQ_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape calls the same toggle as the full-screen button.
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }
        #endregion

        #region IOD_SB_DeclareState 成员

        /// <summary>
        /// IOD_SB_DeclareState hook: relocks the sheets with the current period key chosen from
        /// CW_YJNBZ, the same mapping tsbDeclare_Click uses.
        /// </summary>
        public void UpdateSBState()
        {
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:  ///月  年份
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumMenu_SB_SZWG.ZhongTianTi).ToString(), OD_SB_Date.MonthString);
                    break;
                case 2: //季度  年份
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumMenu_SB_SZWG.ZhongTianTi).ToString(), OD_SB_Date.SeasonString);
                    break;
                case 3: // 年份
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumMenu_SB_SZWG.ZhongTianTi).ToString(), OD_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumMenu_SB_SZWG.ZhongTianTi).ToString(), OD_SB_Date.MonthString);
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Subscribed to the spreadsheet's Change event but empty; edits are tracked through
        /// EditChange instead.
        /// </summary>
        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
        }

        #region 加载上期数据
        /// <summary>
        /// 加载上期申报数据
        /// </summary>
        private void LoadSQSJ()
        {
            // Single entry point for previous-period prefill, used by three of the loaders when no
            // current report is stored and by tsbClear_Click after a reset.
            LoadcwYBSQSJ_DB();


        }
        /// <summary>
        /// 加载证券类上期数据
        /// </summary>
        private void LoadcwYBSQSJ_DB()
        {
           
            // Works on the active sheet, so callers must have made the target sheet active first.
            SheetView tmp = fpSpread1.ActiveSheet;

            if ((int)tmp.Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQZCFZB)  //资产负债表
            {
                
                //获取上期数据期间
                string nf = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                {
                    // Previous-period keys come from the ...StringL properties, year included; an
                    // unknown cycle leaves nf empty.
                    nf = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    nf = OD_SB_Date.SeasonStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    nf = OD_SB_Date.YearStringL;
                }
                OD_BB_BSY tmpBSY = null;  
                tmpBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQZCFZB, nf);

                if (tmpBSY != null)
                {
                    //刷新单元格信息
                    IList<OD_CW_ZQ_Zcfzb> lstZCFZB = BLLInstance.CreateOD_CW_ZQ_Zcfzb().GetModelList("BXH = " + tmpBSY.BXH);

                    // The balance-sheet prefill writes columns 2, 3, 6 and 7 without the "--" test
                    // the other three tables apply.
                    for (int i = 0; i < 38; i++)
                    {
                        int iZC = OD_DataConvert.GetInt32FromCellText(tmp.Cells[i + 6, 1].Text);
                        int iFC = OD_DataConvert.GetInt32FromCellText(tmp.Cells[i + 6, 5].Text);

                        for (int j = 0; j < lstZCFZB.Count; j++)
                        {
                            //左列
                            if (lstZCFZB[j].LC == iZC)
                            {
                              
                                    tmp.Cells[i + 6, 3].Text = lstZCFZB[j].QMYE.ToString();
                                    tmp.Cells[i + 6, 2].Text = lstZCFZB[j].NCYE.ToString();

                            }
                            //右列
                            if (lstZCFZB[j].LC == iFC)
                            {
                              
                                    tmp.Cells[i + 6, 7].Text = lstZCFZB[j].QMYE.ToString();
                                    tmp.Cells[i + 6, 6].Text = lstZCFZB[j].NCYE.ToString();
                            }
                        }
                    }
                }
            }
            //利润表
            if ((int)tmp.Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQLRB)  //利润表
            {
                //获取上期数据期间
                string nf = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                {
                    nf = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    nf = OD_SB_Date.SeasonStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    nf = OD_SB_Date.YearStringL;
                }

                OD_BB_BSY tmpBSY = null;  //上期数据
                tmpBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQLRB, nf);

                if (tmpBSY != null)
                {
                    //刷新单元格信息
                    IList<OD_CW_ZQ_Lrb> lstLRB = BLLInstance.CreateOD_CW_ZQ_Lrb().GetModelList("BXH = " + tmpBSY.BXH);

                    // Same row and column mapping as LoadCW_ZQ_LRB, except that cells containing
                    // "--" keep their text.
                    for (int i = 0; i < 17; i++)
                    {
                        int iZC = OD_DataConvert.GetInt32FromCellText(tmp.Cells[i + 5, 1].Text);
                        int iFC = OD_DataConvert.GetInt32FromCellText(tmp.Cells[i + 5, 5].Text);

                        for (int j = 0; j < lstLRB.Count; j++)
                        {
                            if (lstLRB[j].LC == iZC)
                            {
                                if (!tmp.Cells[i + 5, 3].Text.Contains("--"))
                                {
                                    tmp.Cells[i + 5, 3].Text = lstLRB[j].BQJE.ToString();
                                }
                                if (!tmp.Cells[i + 5, 2].Text.Contains("--"))
                                {
                                    tmp.Cells[i + 5, 2].Text = lstLRB[j].SNJE.ToString();
                                }
                            }
                            if (lstLRB[j].LC == iFC)
                            {
                                if (!tmp.Cells[i + 5, 7].Text.Contains("--"))
                                {
                                    tmp.Cells[i + 5, 7].Text = lstLRB[j].BQJE.ToString();
                                }
                                if (!tmp.Cells[i + 5, 6].Text.Contains("--"))
                                {
                                    tmp.Cells[i + 5, 6].Text = lstLRB[j].SNJE.ToString();
                                }
                            }
                        }
                    }

                }
            }
            //现金流量表
            if ((int)tmp.Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQXJLLB)  //现金流量表
            {
                //获取上期数据期间
                string nf = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                {
                    nf = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    nf = OD_SB_Date.SeasonStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    nf = OD_SB_Date.YearStringL;
                }

                OD_BB_BSY tmpBSY = null;  //上期数据
                tmpBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQXJLLB, nf);

                if (tmpBSY != null)
                {
                    //刷新单元格信息
                    IList<OD_CW_ZQ_Xjllb> lstZCFZB = BLLInstance.CreateOD_CW_ZQ_Xjllb().GetModelList("BXH = " + tmpBSY.BXH);

                    for (int i = 0; i < 20; i++)
                    {
                        int iZC = OD_DataConvert.GetInt32FromCellText(tmp.Cells[i + 5, 1].Text);

                        for (int j = 0; j < lstZCFZB.Count; j++)
                        {
                            //左列
                            if (lstZCFZB[j].LC == iZC)
                            {
                                if (!tmp.Cells[i + 5, 3].Text.Contains("--"))
                                {
                                    tmp.Cells[i + 5, 3].Text = lstZCFZB[j].BQJE.ToString();
                                }
                                if (!tmp.Cells[i + 5, 2].Text.Contains("--"))
                                {
                                    tmp.Cells[i + 5, 2].Text = lstZCFZB[j].SNJE.ToString();
                                }

                            }
                        }
                    }

                    // The right half stops at row 23, matching the 19-row range of the cash-flow
                    // loader and saver.
                    for (int i = 0; i < 19; i++)
                    {
                        int iFC = OD_DataConvert.GetInt32FromCellText(tmp.Cells[i + 5, 5].Text);
                        for (int j = 0; j < lstZCFZB.Count; j++)
                        {
                            //右列
                            if (lstZCFZB[j].LC == iFC)
                            {
                                if (!tmp.Cells[i + 5, 7].Text.Contains("--"))
                                {
                                    tmp.Cells[i + 5, 7].Text = lstZCFZB[j].BQJE.ToString();
                                }
                                if (!tmp.Cells[i + 5, 6].Text.Contains("--"))
                                {
                                    tmp.Cells[i + 5, 6].Text = lstZCFZB[j].SNJE.ToString();
                                }
                            }
                        }
                    }
                }
            }
            //所有者权益变动表
            if ((int)tmp.Tag == (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQQYBDB)  //所有者权益变动表
            {
                //获取上期数据期间
                string nf = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                {
                    nf = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    nf = OD_SB_Date.SeasonStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    nf = OD_SB_Date.YearStringL;
                }
                OD_BB_BSY tmpBSY = null;  
                tmpBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.SZDM_2002_CWBB_ZQQYBDB, nf);

                if (tmpBSY != null)
                {
                    //刷新单元格信息
                    IList<OD_CW_ZQ_Syzqybdb> lstXJLLB = BLLInstance.CreateOD_CW_ZQ_Syzqybdb().GetModelList("BXH = " + tmpBSY.BXH);

                    // Same placement as LoadCW_ZQ_QYBD: row LC + 6, so a stored row with LC 3 goes
                    // to row 9.
                    for (int i = 0; i < lstXJLLB.Count && i < 29; i++)
                    {
                        if (!tmp.Cells[lstXJLLB[i].LC + 6, 2].Text.Contains("--"))
                        {
                            tmp.Cells[lstXJLLB[i].LC + 6, 2].Text = lstXJLLB[i].BN1.ToString();
                        }
                        if (!tmp.Cells[lstXJLLB[i].LC + 6, 3].Text.Contains("--"))
                        {
                            tmp.Cells[lstXJLLB[i].LC + 6, 3].Text = lstXJLLB[i].BN2.ToString();
                        }
                        if (!tmp.Cells[lstXJLLB[i].LC + 6, 4].Text.Contains("--"))
                        {
                            tmp.Cells[lstXJLLB[i].LC + 6, 4].Text = lstXJLLB[i].BN3.ToString();
                        }
                        if (!tmp.Cells[lstXJLLB[i].LC + 6, 5].Text.Contains("--"))
                        {
                            tmp.Cells[lstXJLLB[i].LC + 6, 5].Text = lstXJLLB[i].BN4.ToString();
                        }
                        if (!tmp.Cells[lstXJLLB[i].LC + 6, 6].Text.Contains("--"))
                        {
                            tmp.Cells[lstXJLLB[i].LC + 6, 6].Text = lstXJLLB[i].BN5.ToString();
                        }
                        if (!tmp.Cells[lstXJLLB[i].LC + 6, 7].Text.Contains("--"))
                        {
                            tmp.Cells[lstXJLLB[i].LC + 6, 7].Text = lstXJLLB[i].BN6.ToString();
                        }
                        if (!tmp.Cells[lstXJLLB[i].LC + 6, 8].Text.Contains("--"))
                        {
                            tmp.Cells[lstXJLLB[i].LC + 6, 8].Text = lstXJLLB[i].BN7.ToString();
                        }
                        if (!tmp.Cells[lstXJLLB[i].LC + 6, 9].Text.Contains("--"))
                        {
                            tmp.Cells[lstXJLLB[i].LC + 6, 9].Text = lstXJLLB[i].BN8.ToString();
                        }
                        if (!tmp.Cells[lstXJLLB[i].LC + 6, 10].Text.Contains("--"))
                        {
                            tmp.Cells[lstXJLLB[i].LC + 6, 10].Text = lstXJLLB[i].BN9.ToString();
                        }
                        if (!tmp.Cells[lstXJLLB[i].LC + 6, 11].Text.Contains("--"))
                        {
                            tmp.Cells[lstXJLLB[i].LC + 6, 11].Text = lstXJLLB[i].SN1.ToString();
                        }
                        if (!tmp.Cells[lstXJLLB[i].LC + 6, 12].Text.Contains("--"))
                        {
                            tmp.Cells[lstXJLLB[i].LC + 6, 12].Text = lstXJLLB[i].SN2.ToString();
                        }
                        if (!tmp.Cells[lstXJLLB[i].LC + 6, 13].Text.Contains("--"))
                        {
                            tmp.Cells[lstXJLLB[i].LC + 6, 13].Text = lstXJLLB[i].SN3.ToString();
                        }
                        if (!tmp.Cells[lstXJLLB[i].LC + 6, 14].Text.Contains("--"))
                        {
                            tmp.Cells[lstXJLLB[i].LC + 6, 14].Text = lstXJLLB[i].SN4.ToString();
                        }
                        if (!tmp.Cells[lstXJLLB[i].LC + 6, 15].Text.Contains("--"))
                        {
                            tmp.Cells[lstXJLLB[i].LC + 6, 15].Text = lstXJLLB[i].SN5.ToString();
                        }
                        if (!tmp.Cells[lstXJLLB[i].LC + 6, 16].Text.Contains("--"))
                        {
                            tmp.Cells[lstXJLLB[i].LC + 6, 16].Text = lstXJLLB[i].SN6.ToString();
                        }
                        if (!tmp.Cells[lstXJLLB[i].LC + 6, 17].Text.Contains("--"))
                        {
                            tmp.Cells[lstXJLLB[i].LC + 6, 17].Text = lstXJLLB[i].SN7.ToString();
                        }
                        if (!tmp.Cells[lstXJLLB[i].LC + 6, 18].Text.Contains("--"))
                        {
                            tmp.Cells[lstXJLLB[i].LC + 6, 18].Text = lstXJLLB[i].SN8.ToString();
                        }
                        if (!tmp.Cells[lstXJLLB[i].LC + 6, 19].Text.Contains("--"))
                        {
                            tmp.Cells[lstXJLLB[i].LC + 6, 19].Text = lstXJLLB[i].SN9.ToString();
                        }
                    }
                }
            }
        }


        #endregion

    }
}
