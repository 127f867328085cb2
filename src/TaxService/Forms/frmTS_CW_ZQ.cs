/*
 * Loads, edits and saves one group of financial statement sheets in a spread control, where each
 * sheet is identified by the table code in its Tag. Shown builds pubXMLFileLst from the database,
 * has FpSOperater create the sheets and then loads the first one. Later loads go through
 * fpSpread1_ActiveSheetChanged, which proceeds only once bIsClickSheet is set, and then through
 * Load_SB_Data to the loader for that code. The loaders and the SaveSheet methods each work out
 * the period string from CW_YJNBZ and find the header row by G3_djxh, code and period.
 * pubXMLFileLst holds the per-sheet loaded, visible, formula and dirty flags that all of them
 * share.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;

using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.Model;

using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.ClassLib;

using System.Linq;

using Ionic.Zip;//压缩，解压
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 证券类财务报表
    /// </summary>
    public class frmTS_CW_ZQ : Form, IFormState, ITS_SB_DeclareState
    {
        //现金流量表数据
        private decimal[] xjllb;
        //利润表数据
        private string[] lrb;
        //资产负债表数据
        private string[] zcfzb;

        //给表赋日期
        private string sq_start = "";
        /// <summary>
        /// sq_start and sq_stop bound the reporting period. init_var sets them once, from the
        /// constructor. The income-statement, balance-sheet and cash-flow loaders pass both to
        /// CW_PD when they pick the extracted folder that matches the period.
        /// </summary>
        private string sq_stop = "";
        /// <summary>
        /// Backing field for ModuleType. It starts as ExadminTax, and under that value
        /// frmTS_CW_ZQ_Load leaves the edit and declare buttons visible.
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.ExadminTax;
        #region ITS_SB_DeclareState 成员

        /// <summary>
        /// Part of ITS_SB_DeclareState. frmTS_CW_ZQ_Load reads the value once, so the caller has to
        /// set CheckTax before the form loads for the buttons to be hidden. Setting it later
        /// changes nothing on screen.
        /// </summary>
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }
        #endregion


        #region 窗体变量
        /// <summary>
        /// Holds one entry per table in the group, in OrderNo order. Load_SB_Data, the save methods
        /// and the FpSOperater helpers look entries up by BDH, while Save_SB_All and
        /// tsbExport_Click also index it by sheet position. tsbSelect_Click can replace the whole
        /// list with a new one.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();
        #endregion

        /// <summary>
        /// This is the gate that fpSpread1_ActiveSheetChanged reads. It starts false, so an
        /// ActiveSheetChanged raised before Shown sets it returns without loading anything.
        /// </summary>
        private bool bIsClickSheet = false;

        /// <summary>
        /// 报表类别（TS_BB_BXX 的分组代码）：证券类 95
        /// </summary>
        protected virtual int BBLB
        {
            // The property is virtual, so a derived form can return another group code.
            // LoadTS_XMLFileInfo passes this value to both the table query and the selection
            // query, so the whole sheet set follows it.
            get { return (int)EnumTS_SB_UISZDM.CW_ZQ; }
        }


        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmTS_CW_ZQ()
        {
            // Runs first because every later step, from the Shown handler to the loaders, relies
            // on tsbFormula, fpSpread1 and the other controls it creates.
            InitializeComponent();
            // Placeholder size; LoadCW_ZQ_XJLL replaces it with the array returned by init_model.
            xjllb = new decimal[100];
            // init_var reads PublicInfo.Sys_Comp here, at construction. sq_start and sq_stop
            // therefore keep the period that was configured when the form was created, even if the
            // setting changes while the form is open.
            init_var();
        }

        #endregion

        #region 根据年报月报需要初始化变量
        /// <summary>
        /// 根据年报月报需要初始化变量
        /// </summary>
        public void init_var()
        {
            // CW_YJNBZ chooses the reporting period: 1 monthly, 2 quarterly, 3 yearly. Any other
            // value is treated as monthly, the same as 1.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1://月报
                    sq_start = TS_SB_Date.MonthStartString;
                    sq_stop = TS_SB_Date.MonthEndString;
                    break;
                case 2://季报
                    sq_start = TS_SB_Date.SeasonStartString;
                    sq_stop = TS_SB_Date.SeasonEndString;
                    break;
                case 3://年报
                    sq_start = TS_SB_Date.YearStartString;
                    sq_stop = TS_SB_Date.YearEndString;
                    break;
                default://月报
                    sq_start = TS_SB_Date.MonthStartString;
                    sq_stop = TS_SB_Date.MonthEndString;
                    break;
            }

            // 150 slots. This is replaced by whatever init_str_model returns once the income
            // statement or balance sheet is loaded.
            lrb = new string[150];
            zcfzb = new string[150];
        }
        #endregion

        #region 加载表格信息
        /// <summary>
        /// 加载表格信息
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // Clearing first means the method can run on a list that already has entries without
            // duplicating them. tsbSelect_Click calls it on a new, empty list.
            pubXMLFileLst.Clear();

            // 95 is the table-group code for this form; every BDH handled below is in the range
            // 951–960.
            List<TS_BB_BXX> lstTS_BB_BXX = BLLFactory.BLLInstance.CreateTS_BB_BXX().GetModelList(BBLB);
            // Sheets are created in OrderNo order, so the position of an entry in pubXMLFileLst is
            // expected to match the sheet index.
            lstTS_BB_BXX = lstTS_BB_BXX.OrderBy(r => r.OrderNo).ToList();

            // Each BXX row becomes one entry. IsMust == 1 makes the table both required and
            // visible; any other value leaves it optional and hidden until a selection row below
            // switches it on. IsLoadData starts false, so Load_SB_Data fills each sheet the first
            // time it is activated.
            for (int i = 0; i < lstTS_BB_BXX.Count; i++)
            {
                // PathAbsolute puts XmlPath under TaxService\BBBY beside the executable. If
                // XmlPath is itself an absolute path, Path.Combine returns it unchanged and the
                // startup folder is ignored.
                TS_XMLFileInfoEx item = new TS_XMLFileInfoEx
                {
                    TS_BB_BXX = lstTS_BB_BXX[i],
                    PathAbsolute = System.IO.Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", lstTS_BB_BXX[i].XmlPath),
                    IsMust = lstTS_BB_BXX[i].IsMust == 1 ? true : false,
                    IsVisible = lstTS_BB_BXX[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                // The list keeps OrderNo order because entries are appended in the order of the
                // sorted query.
                pubXMLFileLst.Add(item);
            }

            //增加选表
            string strSQSYT = string.Empty;
            // Uses the same CW_YJNBZ mapping as init_var, but yields the single period string used
            // as a lookup key instead of start and stop strings.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    strSQSYT = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSQSYT = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSQSYT = TS_SB_Date.YearString;
                    break;
                default:
                    strSQSYT = TS_SB_Date.MonthString;
                    break;
            }
            // The selection rows are keyed by taxpayer ID, table group and period string. A BDH
            // that matches no entry in the list is ignored.
            List<TS_BB_BXXSel> lstTS_BB_BXXSel = BLLFactory.BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, BBLB, strSQSYT);
            // Selection rows can only switch IsVisible on. A required table therefore stays
            // visible whether or not it has a selection row, and an optional table appears only
            // when it is selected for this period.
            for (int i = 0; i < lstTS_BB_BXXSel.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    // The match is on BDH. The break ends the search at the first entry with that
                    // code, so if two entries shared a code only the first would become visible.
                    if (lstTS_BB_BXXSel[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }


        #endregion


        #region 根据表格代号返回指标的值
        /// <summary>
        /// 根据表格代号返回指标的值
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {

            // Falls back to a fresh, empty SheetView when no sheet's Tag equals inBDH, so the
            // loaders below write into a detached sheet and nothing on screen changes. If several
            // sheets share the Tag, the last one wins, because the loop does not break.
            FarPoint.Win.Spread.SheetView sv = new FarPoint.Win.Spread.SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // The cast unboxes Tag, so every sheet's Tag must hold a boxed int. A null Tag or
                // a Tag of another type makes the cast throw, both here and in the other Tag
                // checks in this form.
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    // Keeps overwriting sv on every match, which is what makes the last matching
                    // sheet win.
                    sv = fpSpread1.Sheets[i];
                }
            }


            // The XML layout has to be loaded first. The loaders read row numbers (LC) out of the
            // sheet's cells, and those cells are empty until FpSOperater has built the sheet from
            // its XML.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                // Only the entry whose BDH equals inBDH is checked. A code that has no entry
                // passes this loop and the next one, never gets an IsLoadData flag, and so its
                // loader runs again on every activation.
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    if (pubXMLFileLst[i].IsLoadXML == false)
                    {
                        // Nothing in Load_SB_Data or fpSpread1_ActiveSheetChanged catches this. On
                        // a tab click it reaches the caller of the event; in the save and export
                        // loops it is caught by their try blocks.
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            // The formula state is re-applied on every activation, but the DB data is loaded only
            // once per sheet. The IsLoadData flag is what stops a second activation from
            // overwriting the user's unsaved edits.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                // The formula state is applied only for an entry that exists. A code with no entry
                // skips Load_FormulaEn altogether.
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    //是否加载运算公式
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);

                    if (pubXMLFileLst[i].IsLoadData == true)
                    {
                        // Returning here also skips the dispatch below. A loader's header cells
                        // and the lrb, zcfzb and xjllb snapshots are therefore refreshed only on
                        // the first load of each sheet.
                        return;
                    }

                    // The flag is set before the loader runs. If the loader throws, the sheet is
                    // still marked as loaded and will not be retried until LoadTS_XMLFileInfo
                    // rebuilds the list (全部保存 clears it when its own visit fails).
                    pubXMLFileLst[i].IsLoadData = true;

                    // Leaves after the first matching entry, so only that entry's flag is set.
                    break;
                }
            }

            // Every table code (BDH) maps to exactly one loader. A code that is not listed here
            // gets its formula state set but no data.
            if (inBDH == 954)
            {
                // Each loader writes its header cells to fpSpread1.ActiveSheet and its data to sv.
                // The two are the same sheet only when the sheet for inBDH is the active one,
                // which is the case when the call comes from fpSpread1_ActiveSheetChanged.
                LoadCW_ZQ_ZCFZ(sv);
            }
            // The codes are tested with separate ifs rather than else-if. Since inBDH can equal at
            // most one of them, at most one loader runs.
            if (inBDH == 951)
            {
                LoadCW_ZQ_LRB(sv);
            }
            if (inBDH == 953)
            {
                LoadCW_ZQ_XJLL(sv);
            }
            if (inBDH == 952)
            {
                LoadCW_ZQ_QYBD(sv);
            }
            if (inBDH == 955)
            {
                LoadCW_ZQ_Jbqkb(sv);
            }
            if (inBDH == 956)
            {
                LoadCW_ZQ_Zcqkb(sv);
            }
            if (inBDH == 957)
            {
                LoadCW_ZQ_Zcjzzb(sv);
            }
            if (inBDH == 958)
            {
                LoadCW_ZQ_Zczlqkb(sv);
            }
            if (inBDH == 959)
            {
                LoadCW_ZQ_Sjjnqkb(sv);
            }
            if (inBDH == 960)
            {
                LoadCW_ZQ_Yywszmxb(sv);
            }
        }
        #endregion

        #region 二张主表

        #region LoadCW_ZQ_LRB加载利润表期初数
        /// <summary>
        /// LoadCW_ZQ_LRB加载利润表期初数
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_ZQ_LRB(FarPoint.Win.Spread.SheetView sv)
        {
            // The period string (SQSYTEx) is the key for the header row in TS_BB_BSY. strSSSQ
            // stays empty in the default branch, so an unexpected CW_YJNBZ value gives a blank
            // period label.
            int iYJNBZEx = PublicInfo.Sys_Comp.CW_YJNBZ;

            string SQSYTEx = null;
            string strSSSQ = string.Empty;
            switch (iYJNBZEx)
            {
                case 1:
                    SQSYTEx = TS_SB_Date.MonthString;
                    strSSSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    SQSYTEx = TS_SB_Date.SeasonString;
                    strSSSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    SQSYTEx = TS_SB_Date.YearString;
                    strSSSQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
            }

            // Header cells are filled in from the current system year, not from the reporting
            // period, so a report for the previous year will show this year's year.
            fpSpread1.ActiveSheet.Cells[2, 3].Text = "年度：" + System.DateTime.Now.ToString("yyyy");
            // NSRSBH and NSRMC go into fixed cells of the active sheet with their label text in
            // front. All the loaders except the one for 960 use these same two cells.
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();

            // The header is looked up with the literal 951 here, while SaveSheet2LRB writes under
            // TaxTypeEnum.ZQL_LRB. Saved rows load back only if both name the same code.
            TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 951, SQSYTEx);
            // A null header means nothing has been saved for this period, which sends the method
            // into the archive and previous-period fallback below.
            if (model != null)
            {
                // SFGSJY stores whether formula checking was on when the sheet was last saved.
                // Setting Checked and then calling the handler directly makes sure the formulas
                // are re-applied even if Checked did not change.
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // The filter string is built by appending BXH to "BXH=", so every row returned
                // belongs to the header just found.
                IList<TS_CW_ZQ_Lrb> lstModel = BLLFactory.BLLInstance.CreateTS_CW_ZQ_Lrb().GetModelList("BXH=" + model.BXH);
                // Rows 4–20 have two blocks: the left block has its line number in column 1 and
                // its values in columns 2–3, the right block has its line number in column 5 and
                // its values in columns 6–7. Each sheet line number (LC) is matched against every
                // stored row.
                for (int i = 4; i <= 20; i++)
                {
                    // The LC values come from the template's cells, not from the stored data, so
                    // the template decides where each stored row lands. If two stored rows share
                    // an LC, the one later in the list is what the cells end up showing.
                    int iData = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int iData2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                    for (int j = 0; j < lstModel.Count; j++)
                    {
                        if (lstModel[j].LC == iData)
                        {
                            // SNJE goes to the first value column and BQJE to the second, on both
                            // sides. SaveSheet2LRB reads the two columns back in the same pairing.
                            sv.Cells[i, 2].Text = lstModel[j].SNJE.ToString();
                            sv.Cells[i, 3].Text = lstModel[j].BQJE.ToString();
                        }
                        if (lstModel[j].LC == iData2)
                        {
                            // The value in right-block line 28 is never overwritten from the DB.
                            // It keeps whatever the sheet template shows.
                            if (iData2 == 28)
                            {
                                // continue skips only the right-block write for this stored row.
                                // The left-block check above has already run for it.
                                continue;
                            }
                            else
                            {
                                sv.Cells[i, 6].Text = lstModel[j].SNJE.ToString();
                                sv.Cells[i, 7].Text = lstModel[j].BQJE.ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                //数据库中无数据时，从临时压缩包或上期数据中加载
                string djxh = PublicInfo.Sys_Comp.NSRSBH;
                // Application.StartupPath is the root of the temp folder, the archive and the
                // extracted folder used by every frmTS_SB_Extract call below.
                string gpath = Application.StartupPath;
                // The fallback runs only when Create_Temp returns true. When it returns false, the
                // sheet keeps its template values and no previous-period data is tried either.
                bool isok = frmTS_SB_Extract.Create_Temp(gpath);
                string zipfile = "";
                if (isok == true)
                {
                    // Only the first name getzipname returns is used. LoadSQSJDB runs when that
                    // list is null or empty, or when CW_PD finds no folder. An empty first name or
                    // a failed EX_ZIP leaves the sheet as the template shows it.
                    List<string> arrzip = frmTS_SB_Extract.getzipname(gpath);
                    if (arrzip != null)
                    {
                        if (arrzip.Count > 0)
                        {
                            zipfile = arrzip[0];
                            if (zipfile != "")
                            {
                                bool result = frmTS_SB_Extract.EX_ZIP(gpath, zipfile);
                                if (result == true)
                                {
                                    // get_sq supplies the part of the CW_ folder name under
                                    // Temp_CWSQ where the extracted data sits. The path built from
                                    // it below is the one that gets deleted.
                                    string sq = frmTS_SB_Extract.get_sq();
                                    // CW_PD receives the period bounds from init_var and the
                                    // CWBBJRQYZQL key. An empty result means the archive holds
                                    // nothing for this period.
                                    string dir = frmTS_SB_Extract.CW_PD(gpath, sq_start, sq_stop, "CWBBJRQYZQL");
                                    if (dir != "")
                                    {
                                        // The numeric arguments describe the sheet layout that
                                        // CW_ADD_DATA fills; they have to change together with the
                                        // template's rows and columns.
                                        bool isadd = frmTS_SB_Extract.CW_ADD_DATA(fpSpread1.ActiveSheet, gpath, dir, 1, 0, 39, 3, 0, 2, "lrb");
                                        // The extracted folder is deleted after it is read, so the
                                        // next load extracts the archive again.
                                        string tempdir = gpath + "\\TaxService\\Temp_CWSQ\\CW_" + sq + "\\" + dir;
                                        bool isdel = frmTS_SB_Extract.Del_file(tempdir);
                                    }
                                    else
                                    {
                                        // LoadSQSJDB works on fpSpread1.ActiveSheet and picks its
                                        // branch from the active sheet's Tag, not from sv.
                                        LoadSQSJDB();
                                    }
                                }
                            }
                        }
                        else
                        {
                            LoadSQSJDB();
                        }
                    }
                    else
                    {
                        LoadSQSJDB();
                    }
                }
                
                //加载期初数后判断是否启用运算公式，并加载
                tsbFormula.Checked = true;
                // Every path without a saved header ends with formulas on, whatever was used
                // before. Only a saved header carries an SFGSJY value back.
                tsbFormula_CheckedChanged(null, null);
            }

            // Snapshots the text of rows 0–39, column 3, after loading. It reads the active sheet,
            // so this sheet must be the active one when the method is called.
            lrb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 0, 39);
            //加载当前表状态
            FpSOperater.DisplayBBZT(fpSpread1, SQSYTEx);
        }
        #endregion

        #region LoadCW_ZQ_ZCFZ加载资产负债表期初数
        /// <summary>
        /// LoadCW_ZQ_ZCFZ加载资产负债表期初数
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_ZQ_ZCFZ(FarPoint.Win.Spread.SheetView sv)
        {
            int iYJNBZEx = PublicInfo.Sys_Comp.CW_YJNBZ;

            string SQSYTEx = null;
            string strSSSQ = string.Empty;
            switch (iYJNBZEx)
            {
                case 1:
                    SQSYTEx = TS_SB_Date.MonthString;
                    strSSSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    SQSYTEx = TS_SB_Date.SeasonString;
                    strSSSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    SQSYTEx = TS_SB_Date.YearString;
                    strSSSQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
            }

            // The balance sheet shows the period span here, while the other sheets show the
            // current year.
            fpSpread1.ActiveSheet.Cells[2, 2].Text = strSSSQ;
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();

            // Unlike the income-statement loader, this lookup uses the same TaxTypeEnum.ZQL_ZCFZ
            // code that SaveSheet1ZCFZ writes under.
            TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TaxTypeEnum.ZQL_ZCFZ, SQSYTEx);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // The asset loop below fills rows 5 to 41, while SaveSheet1ZCFZ reads rows 5 to
                // 42. Row 42, which Check_Data compares, is not filled from the database by this
                // loop.
                IList<TS_CW_ZQ_Zcfzb> lstModel = BLLFactory.BLLInstance.CreateTS_CW_ZQ_Zcfzb().GetModelList("BXH=" + model.BXH);
                //资产
                for (int i = 5; i < 42; i++)
                {
                    // Each side is matched through its own LC column: column 1 for columns 2–3 and
                    // column 5 for columns 6–7. NCYE goes to the first column of each pair and
                    // QMYE to the second.
                    int iData = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int iData2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                    for (int j = 0; j < lstModel.Count; j++)
                    {
                        if (lstModel[j].LC == iData)
                        {
                            sv.Cells[i, 2].Text = lstModel[j].NCYE.ToString();
                            sv.Cells[i, 3].Text = lstModel[j].QMYE.ToString();
                        }
                        if (lstModel[j].LC == iData2)
                        {

                            sv.Cells[i, 6].Text = lstModel[j].NCYE.ToString();
                            sv.Cells[i, 7].Text = lstModel[j].QMYE.ToString();
                        }
                    }

                }
                //股东期初数
                for (int i = 60; i < lstModel.Count; i++)
                {
                    // LC 67–71 are written in pairs to rows 44–46, alternating between the left
                    // block (columns 2–3) and the right block (columns 6–7). This matches the
                    // layout SaveSheet1ZCFZ writes.
                    if (lstModel[i].LC == 67)
                    {
                        // Scanning starts at list index 60, so these records are found only at
                        // position 60 or later; SaveSheet1ZCFZ appends them after both blocks. For
                        // example, LC 69 goes to row 45, columns 2–3, and LC 70 to row 45, columns
                        // 6–7.
                        sv.Cells[44, 2].Text = lstModel[i].NCYE.ToString();
                        sv.Cells[44, 3].Text = lstModel[i].QMYE.ToString();
                    }
                    else if (lstModel[i].LC == 68)
                    {
                        sv.Cells[44, 6].Text = lstModel[i].NCYE.ToString();
                        sv.Cells[44, 7].Text = lstModel[i].QMYE.ToString();
                    }
                    else if (lstModel[i].LC == 69)
                    {
                        sv.Cells[45, 2].Text = lstModel[i].NCYE.ToString();
                        sv.Cells[45, 3].Text = lstModel[i].QMYE.ToString();
                    }
                    else if (lstModel[i].LC == 70)
                    {
                        sv.Cells[45, 6].Text = lstModel[i].NCYE.ToString();
                        sv.Cells[45, 7].Text = lstModel[i].QMYE.ToString();
                    }
                    else if (lstModel[i].LC == 71)
                    {
                        sv.Cells[46, 2].Text = lstModel[i].NCYE.ToString();
                        sv.Cells[46, 3].Text = lstModel[i].QMYE.ToString();
                    }

                }

            }
            else
            {
                //数据库中无数据时，从临时压缩包或上期数据中加载
                string djxh = PublicInfo.Sys_Comp.NSRSBH;
                // Same fallback chain as the income-statement loader. Only the CW_ADD_DATA
                // arguments and the tag string passed to it differ.
                string gpath = Application.StartupPath;
                bool isok = frmTS_SB_Extract.Create_Temp(gpath);
                string zipfile = "";
                if (isok == true)
                {
                    List<string> arrzip = frmTS_SB_Extract.getzipname(gpath);
                    if (arrzip != null)
                    {
                        if (arrzip.Count > 0)
                        {
                            zipfile = arrzip[0];
                            if (zipfile != "")
                            {
                                bool result = frmTS_SB_Extract.EX_ZIP(gpath, zipfile);
                                if (result == true)
                                {
                                    string sq = frmTS_SB_Extract.get_sq();
                                    string dir = frmTS_SB_Extract.CW_PD(gpath, sq_start, sq_stop, "CWBBJRQYZQL");
                                    if (dir != "")
                                    {
                                        // Here the zip data starts at row 5 and ends at row 43,
                                        // with columns 3 and 7 as targets, unlike the
                                        // income-statement call.
                                        bool isadd = frmTS_SB_Extract.CW_ADD_DATA(fpSpread1.ActiveSheet, gpath, dir, 1, 5, 43, 3, 7, 2, "zcfzb");
                                        string tempdir = gpath + "\\TaxService\\Temp_CWSQ\\CW_" + sq + "\\" + dir;
                                        bool isdel = frmTS_SB_Extract.Del_file(tempdir);
                                    }
                                    else
                                    {
                                        LoadSQSJDB();
                                    }
                                }
                            }
                        }
                        else
                        {
                            LoadSQSJDB();
                        }
                    }
                    else
                    {
                        LoadSQSJDB();
                    }
                }

                //加载期初数后判断是否启用运算公式，并加载
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);

            }

            // Snapshot range differs from the income statement: column 7, rows up to 43.
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 43);
            //加载当前表状态
            FpSOperater.DisplayBBZT(fpSpread1, SQSYTEx);
        }
        #endregion
        #endregion

        #region 其它表

        #region 现金流量加载
        /// <summary>
        /// 加载现金流量表
        /// </summary>
        private void LoadCW_ZQ_XJLL(FarPoint.Win.Spread.SheetView sv)
        {
            int iYJNBZEx = PublicInfo.Sys_Comp.CW_YJNBZ;

            string SQSYTEx = null;
            string strSSSQ = string.Empty;
            switch (iYJNBZEx)
            {
                case 1:
                    SQSYTEx = TS_SB_Date.MonthString;
                    strSSSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    SQSYTEx = TS_SB_Date.SeasonString;
                    strSSSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    SQSYTEx = TS_SB_Date.YearString;
                    strSSSQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
            }

            // The column that takes the year differs for each sheet template; the cell coordinates
            // must match that template's layout.
            fpSpread1.ActiveSheet.Cells[2, 4].Text = System.DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();

            // Looked up with the literal 953, while SaveSheet3XJLL writes under
            // TaxTypeEnum.ZQL_XJLL. Both have to be the same code for saved data to come back.
            TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 953, SQSYTEx);
            if (model != null)
            {
                // The cash-flow table has no SFGSJY handling; loading it leaves the formula toggle
                // as the previous sheet left it.
                IList<TS_CW_ZQ_Xjllb> lstModel = BLLFactory.BLLInstance.CreateTS_CW_ZQ_Xjllb().GetModelList("BXH=" + model.BXH);
                for (int i = 4; i <= 23; i++)
                {
                    // Column 1 holds the left LC and column 5 the right LC. SNJE and BQJE go to
                    // columns 2–3 and 6–7, the same layout as the income statement.
                    int iData = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int iData2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);

                    for (int j = 0; j < lstModel.Count; j++)
                    {
                        if (lstModel[j].LC == iData)
                        {
                            // Left-block lines 1 and 14, and right-block line 24, are skipped.
                            // Only `continue` is used, so later stored rows are still checked for
                            // the right block.
                            if (iData == 14 || iData == 1)
                            {
                                continue;
                            }
                            else
                            {
                                sv.Cells[i, 2].Text = lstModel[j].SNJE.ToString();
                                sv.Cells[i, 3].Text = lstModel[j].BQJE.ToString();
                            }
                        }
                        if (lstModel[j].LC == iData2)
                        {
                            if (iData2 == 24)
                            {
                                continue;
                            }
                            else
                            {
                                sv.Cells[i, 6].Text = lstModel[j].SNJE.ToString();
                                sv.Cells[i, 7].Text = lstModel[j].BQJE.ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                //数据库中无数据时，从临时压缩包或上期数据中加载
                string djxh = PublicInfo.Sys_Comp.NSRSBH;
                // The cash-flow table uses the same fallback chain as the other two main loaders,
                // with its own CW_ADD_DATA arguments and tag string.
                string gpath = Application.StartupPath;
                bool isok = frmTS_SB_Extract.Create_Temp(gpath);
                string zipfile = "";
                if (isok == true)
                {
                    List<string> arrzip = frmTS_SB_Extract.getzipname(gpath);
                    if (arrzip != null)
                    {
                        if (arrzip.Count > 0)
                        {
                            zipfile = arrzip[0];
                            if (zipfile != "")
                            {
                                bool result = frmTS_SB_Extract.EX_ZIP(gpath, zipfile);
                                if (result == true)
                                {
                                    string sq = frmTS_SB_Extract.get_sq();
                                    string dir = frmTS_SB_Extract.CW_PD(gpath, sq_start, sq_stop, "CWBBJRQYZQL");
                                    if (dir != "")
                                    {
                                        bool isadd = frmTS_SB_Extract.CW_ADD_DATA(fpSpread1.ActiveSheet, gpath, dir, 1, 0, 44, 2, 0, 1, "xjllb");
                                        string tempdir = gpath + "\\TaxService\\Temp_CWSQ\\CW_" + sq + "\\" + dir;
                                        bool isdel = frmTS_SB_Extract.Del_file(tempdir);
                                    }
                                    else
                                    {
                                        LoadSQSJDB();
                                    }
                                }
                            }
                        }
                        else
                        {
                            LoadSQSJDB();
                        }
                    }
                    else
                    {
                        LoadSQSJDB();
                    }
                }

                //加载期初数后判断是否启用运算公式，并加载
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            // init_model returns decimals, not strings. The array replaces the 100-slot
            // placeholder made in the constructor.
            xjllb = frmTS_SB_Extract.init_model(fpSpread1.ActiveSheet, 1, 0, 2, 3, 0, 0, 44);
            //加载当前表状态
            FpSOperater.DisplayBBZT(fpSpread1, SQSYTEx);
        }
        #endregion

        #region 所有者权益变动表
        /// <summary>
        /// 加载所有者权益变动表
        /// </summary>
        private void LoadCW_ZQ_QYBD(FarPoint.Win.Spread.SheetView sv)
        {
            int iYJNBZEx = PublicInfo.Sys_Comp.CW_YJNBZ;

            string SQSYTEx = null;
            string strSSSQ = string.Empty;
            switch (iYJNBZEx)
            {
                case 1:
                    SQSYTEx = TS_SB_Date.MonthString;
                    strSSSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    SQSYTEx = TS_SB_Date.SeasonString;
                    strSSSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    SQSYTEx = TS_SB_Date.YearString;
                    strSSSQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
            }

            fpSpread1.ActiveSheet.Cells[2, 5].Text = "年度：" + System.DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();

            // Looked up with the literal 952, while SaveSheet4 writes under
            // TaxTypeEnum.ZQL_SYZQBDB.
            TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 952, SQSYTEx);


            // When nothing has been saved, the template values stay. This loader has no archive or
            // previous-period fallback, and LoadSQSJDB has no branch for this table either.
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_ZQ_Syzqybdb> lstModel = BLLFactory.BLLInstance.CreateTS_CW_ZQ_Syzqybdb().GetModelList("BXH=" + model.BXH);
                // Stored rows are mapped by position onto sheet rows 7 and on; Count - 1 skips the
                // last stored row. A cell whose text contains "--" is a fixed non-entry cell and
                // keeps its text.
                for (int i = 0; i < lstModel.Count - 1; i++)
                {
                    // For example, stored record 0 fills row 7 and record 3 fills row 10, where
                    // BN5 lands in column 6 and SN5 in column 15.
                    if (!sv.Cells[i + 7, 2].Text.Contains("--"))
                    {
                        // Columns 2–10 are the current-year values BN1–BN9 and columns 11–19 are
                        // the prior-year values SN1–SN9. SaveSheet4 writes the same order.
                        sv.Cells[i + 7, 2].Text = lstModel[i].BN1.ToString();
                    }
                    if (!sv.Cells[i + 7, 3].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 3].Text = lstModel[i].BN2.ToString();
                    }
                    if (!sv.Cells[i + 7, 4].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 4].Text = lstModel[i].BN3.ToString();
                    }
                    if (!sv.Cells[i + 7, 5].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 5].Text = lstModel[i].BN4.ToString();
                    }
                    if (!sv.Cells[i + 7, 6].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 6].Text = lstModel[i].BN5.ToString();
                    }
                    if (!sv.Cells[i + 7, 7].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 7].Text = lstModel[i].BN6.ToString();
                    }
                    if (!sv.Cells[i + 7, 8].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 8].Text = lstModel[i].BN7.ToString();

                    }
                    if (!sv.Cells[i + 7, 9].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 9].Text = lstModel[i].BN8.ToString();

                    }
                    if (!sv.Cells[i + 7, 10].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 10].Text = lstModel[i].BN9.ToString();

                    }
                    if (!sv.Cells[i + 7, 11].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 11].Text = lstModel[i].SN1.ToString();
                    }
                    if (!sv.Cells[i + 7, 12].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 12].Text = lstModel[i].SN2.ToString();
                    }
                    if (!sv.Cells[i + 7, 13].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 13].Text = lstModel[i].SN3.ToString();
                    }
                    if (!sv.Cells[i + 7, 14].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 14].Text = lstModel[i].SN4.ToString();
                    }
                    if (!sv.Cells[i + 7, 15].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 15].Text = lstModel[i].SN5.ToString();
                    }
                    if (!sv.Cells[i + 7, 16].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 16].Text = lstModel[i].SN6.ToString();
                    }
                    if (!sv.Cells[i + 7, 17].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 17].Text = lstModel[i].SN7.ToString();
                    }
                    if (!sv.Cells[i + 7, 18].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 18].Text = lstModel[i].SN8.ToString();
                    }
                    if (!sv.Cells[i + 7, 19].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 19].Text = lstModel[i].SN9.ToString();
                    }
                }
            }
            else
            {
                //加载完后判断是否启用运算公式，并加载
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            //加载当前表状态
            FpSOperater.DisplayBBZT(fpSpread1, SQSYTEx);
        }
        #endregion

        #region 基本情况表
        /// <summary>
        /// LoadInfo_CW_ZQ 证券类基本情况表
        /// </summary>
        private void LoadCW_ZQ_Jbqkb(FarPoint.Win.Spread.SheetView sv)
        {
            int iYJNBZEx = PublicInfo.Sys_Comp.CW_YJNBZ;

            string SQSYTEx = null;
            string strSSSQ = string.Empty;
            switch (iYJNBZEx)
            {
                case 1:
                    SQSYTEx = TS_SB_Date.MonthString;
                    strSSSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    SQSYTEx = TS_SB_Date.SeasonString;
                    strSSSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    SQSYTEx = TS_SB_Date.YearString;
                    strSSSQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
            }

            fpSpread1.ActiveSheet.Cells[2, 3].Text = System.DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();

            // Looked up with the literal 955, while SaveSheet5 writes under TaxTypeEnum.ZQL_JBQKB.
            TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 955, SQSYTEx);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_ZQ_Jbqkb> lstModel = BLLFactory.BLLInstance.CreateTS_CW_ZQ_Jbqkb().GetModelList("BXH=" + model.BXH);
                // Left block: line in column 1, amount in column 2. Right block: line in column 4,
                // amount in column 5. Right-block line 18 is never filled from the DB.
                for (int i = 4; i <= 20; i++)
                {
                    int iData = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int iData2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 4].Text);
                    for (int j = 0; j < lstModel.Count; j++)
                    {
                        if (lstModel[j].LC == iData)
                        {
                            sv.Cells[i, 2].Text = lstModel[j].JE.ToString();
                        }
                        if (lstModel[j].LC == iData2)
                        {
                            if (iData2 == 18)
                            {
                                continue;
                            }
                            else
                            {
                                sv.Cells[i, 5].Text = lstModel[j].JE.ToString();
                            }
                        }
                    }
                }

            }
            else
            {
                //加载完后判断是否启用运算公式，并加载
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            //加载当前表状态
            FpSOperater.DisplayBBZT(fpSpread1, SQSYTEx);
        }
        #endregion

        #region 资产情况及损失表
        /// <summary>
        /// LoadInfo_CW_ZQ 证券类资产情况及损失表
        /// </summary>
        private void LoadCW_ZQ_Zcqkb(FarPoint.Win.Spread.SheetView sv)
        {
            int iYJNBZEx = PublicInfo.Sys_Comp.CW_YJNBZ;

            string SQSYTEx = null;
            string strSSSQ = string.Empty;
            switch (iYJNBZEx)
            {
                case 1:
                    SQSYTEx = TS_SB_Date.MonthString;
                    strSSSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    SQSYTEx = TS_SB_Date.SeasonString;
                    strSSSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    SQSYTEx = TS_SB_Date.YearString;
                    strSSSQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
            }
            fpSpread1.ActiveSheet.Cells[2, 3].Text = System.DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();

            // Looked up with the literal 956, while SaveSheet6 writes under TaxTypeEnum.ZQL_ZCQKB.
            TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 956, SQSYTEx);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_ZQ_Zcqkb> lstModel = BLLFactory.BLLInstance.CreateTS_CW_ZQ_Zcqkb().GetModelList("BXH=" + model.BXH);
                // Rows 4 to 21 are scanned. Left-block LC 1 is never filled from the database, so
                // it keeps its template text, but SaveSheet6 still stores whatever that row shows.
                for (int i = 4; i <= 21; i++)
                {
                    int iData = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int iData2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 4].Text);

                    for (int j = 0; j < lstModel.Count; j++)
                    {
                        if (lstModel[j].LC == iData)
                        {
                            if (iData == 1)
                            {
                                continue;
                            }
                            else
                            {
                                sv.Cells[i, 2].Text = lstModel[j].JE.ToString();
                            }
                        }
                        if (lstModel[j].LC == iData2)
                        {
                            // Right-block line 27 is skipped, and so is any row whose right-side
                            // line cell is blank (its parsed LC would otherwise match a stored 0).
                            if (iData2 == 27 || sv.Cells[i, 4].Text == "")
                            {
                                continue;
                            }
                            else
                            {
                                sv.Cells[i, 5].Text = lstModel[j].JE.ToString();
                            }


                        }
                    }
                }
            }
            else
            {
                //加载完后判断是否启用运算公式，并加载
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            //加载当前表状态
            FpSOperater.DisplayBBZT(fpSpread1, SQSYTEx);
        }
        #endregion

        #region 资产减值准备明细表
        /// <summary>
        /// LoadInfo_CW_ZQ_ZCJZ 证券类资产减值准备明细表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_ZQ_Zcjzzb(FarPoint.Win.Spread.SheetView sv)
        {
            int iYJNBZEx = PublicInfo.Sys_Comp.CW_YJNBZ;

            string SQSYTEx = null;
            string strSSSQ = string.Empty;
            switch (iYJNBZEx)
            {
                case 1:
                    SQSYTEx = TS_SB_Date.MonthString;
                    strSSSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    SQSYTEx = TS_SB_Date.SeasonString;
                    strSSSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    SQSYTEx = TS_SB_Date.YearString;
                    strSSSQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
            }
            fpSpread1.ActiveSheet.Cells[2, 4].Text = System.DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();

            // Looked up with the literal 957, while SaveSheet7 writes under
            // TaxTypeEnum.ZQL_ZCJZZB.
            TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 957, SQSYTEx);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_ZQ_Zcjzzb> lstModel = BLLFactory.BLLInstance.CreateTS_CW_ZQ_Zcjzzb().GetModelList("BXH=" + model.BXH);
                // Filled by position, starting at row 6 with one stored row per sheet row. This
                // assumes the DB returns rows in the same order SaveSheet7 wrote them (rows 6–18).
                for (int i = 0; i <= lstModel.Count - 1; i++)
                {

                    // NQYE, BNJT, HXHS, CXZC, JZHS, QTBH and NMYE fill columns 2 to 8, the same
                    // order SaveSheet7 reads them in. For example, stored record 4 lands in row
                    // 10.
                    sv.Cells[i + 6, 2].Text = lstModel[i].NQYE.ToString();
                    sv.Cells[i + 6, 3].Text = lstModel[i].BNJT.ToString();
                    sv.Cells[i + 6, 4].Text = lstModel[i].HXHS.ToString();
                    sv.Cells[i + 6, 5].Text = lstModel[i].CXZC.ToString();
                    sv.Cells[i + 6, 6].Text = lstModel[i].JZHS.ToString();
                    sv.Cells[i + 6, 7].Text = lstModel[i].QTBH.ToString();
                    sv.Cells[i + 6, 8].Text = lstModel[i].NMYE.ToString();

                }
            }
            else
            {
                //加载完后判断是否启用运算公式，并加载
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            //加载当前表状态
            FpSOperater.DisplayBBZT(fpSpread1, SQSYTEx);
        }
        #endregion

        #region 资产质量情况表
        /// <summary>
        /// LoadInfo_CW_ZQ_ZCZLQK 证类资产质量情况表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_ZQ_Zczlqkb(FarPoint.Win.Spread.SheetView sv)
        {
            int iYJNBZEx = PublicInfo.Sys_Comp.CW_YJNBZ;

            string SQSYTEx = null;
            string strSSSQ = string.Empty;
            switch (iYJNBZEx)
            {
                case 1:
                    SQSYTEx = TS_SB_Date.MonthString;
                    strSSSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    SQSYTEx = TS_SB_Date.SeasonString;
                    strSSSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    SQSYTEx = TS_SB_Date.YearString;
                    strSSSQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
            }
            // This template takes the year in row 3, column 0, below the two taxpayer lines, with
            // a space after the label.
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "年度： " + System.DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();

            // Looked up with the literal 958, while SaveSheet8 writes under
            // TaxTypeEnum.ZQL_ZCZLQKB.
            TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 958, SQSYTEx);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_ZQ_Zczlqkb> lstModel = BLLFactory.BLLInstance.CreateTS_CW_ZQ_Zczlqkb().GetModelList("BXH=" + model.BXH);

                for (int i = 0; i <= lstModel.Count - 1; i++)
                {
                    // Rows whose line-number cell reads "7" or "28" are left as the template shows
                    // them. Positions still advance, so stored row i always goes to sheet row i+5.
                    if (sv.Cells[i + 5, 1].Text == "7" || sv.Cells[i + 5, 1].Text == "28")
                    {
                        continue;
                    }
                    else
                    {
                        // NQS fills column 2 and NMS column 3. For example, record 0 goes to row
                        // 5. If row 7's line cell reads "7", record 2 is dropped and record 3
                        // still goes to row 8.
                        sv.Cells[i + 5, 2].Text = lstModel[i].NQS.ToString();
                        sv.Cells[i + 5, 3].Text = lstModel[i].NMS.ToString();
                    }
                }
            }
            else
            {
                //加载完后判断是否启用运算公式，并加载
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            //加载当前表状态
            FpSOperater.DisplayBBZT(fpSpread1, SQSYTEx);
        }
        #endregion

        #region 税金及社保费用缴纳情况表
        /// <summary>
        /// LoadInfo_CW_ZQ_SJSBXN 证券类税金及社保费用缴纳情况表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_ZQ_Sjjnqkb(FarPoint.Win.Spread.SheetView sv)
        {
            int iYJNBZEx = PublicInfo.Sys_Comp.CW_YJNBZ;

            string SQSYTEx = null;
            string strSSSQ = string.Empty;
            switch (iYJNBZEx)
            {
                case 1:
                    SQSYTEx = TS_SB_Date.MonthString;
                    strSSSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    SQSYTEx = TS_SB_Date.SeasonString;
                    strSSSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    SQSYTEx = TS_SB_Date.YearString;
                    strSSSQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
            }
            fpSpread1.ActiveSheet.Cells[2, 3].Text = System.DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();

            // Looked up with the literal 959, while SaveSheet9 writes under
            // TaxTypeEnum.ZQL_SJJNQKB.
            TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 959, SQSYTEx);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_ZQ_Sjjnqkb> lstModel= BLLFactory.BLLInstance.CreateTS_CW_ZQ_Sjjnqkb().GetModelList("BXH=" + model.BXH);
                // Mapped by position from row 4 to match SaveSheet9, which writes rows 4–20 in
                // order.
                for (int i = 0; i <= lstModel.Count - 1; i++)
                {

                    // NCWJ, BNYJ, BNSJ and NMWJ fill columns 2 to 5 in that order. For example,
                    // stored record 3 lands in row 7.
                    sv.Cells[i + 4, 2].Text = lstModel[i].NCWJ.ToString();
                    sv.Cells[i + 4, 3].Text = lstModel[i].BNYJ.ToString();
                    sv.Cells[i + 4, 4].Text = lstModel[i].BNSJ.ToString();
                    sv.Cells[i + 4, 5].Text = lstModel[i].NMWJ.ToString();

                }
            }
            else
            {
                //加载完后判断是否启用运算公式，并加载
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            //加载当前表状态
            FpSOperater.DisplayBBZT(fpSpread1, SQSYTEx);
        }
        #endregion

        #region 营业外收支明细表
        /// <summary>
        /// LoadInfo_CW_ZQ_YYWSZM 证券类营业外收支明细表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_ZQ_Yywszmxb(FarPoint.Win.Spread.SheetView sv)
        {
            int iYJNBZEx = PublicInfo.Sys_Comp.CW_YJNBZ;

            string SQSYTEx = null;
            string strSSSQ = string.Empty;
            switch (iYJNBZEx)
            {
                case 1:
                    SQSYTEx = TS_SB_Date.MonthString;
                    strSSSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    SQSYTEx = TS_SB_Date.SeasonString;
                    strSSSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    SQSYTEx = TS_SB_Date.YearString;
                    strSSSQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
            }
            // This template has its year and taxpayer fields in different cells from the others,
            // and does not put label prefixes in front of them.
            fpSpread1.ActiveSheet.Cells[1, 4].Text = System.DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC;
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();

            // Looked up with the literal 960, while SaveSheet5Yywszmxb writes under
            // TaxTypeEnum.ZQL_YYWSZMXB.
            TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 960, SQSYTEx);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_ZQ_Yywszmxb> lstModel = BLLFactory.BLLInstance.CreateTS_CW_ZQ_Yywszmxb().GetModelList("BXH=" + model.BXH);
                // Both sides are scanned on rows 4 to 39, with LC in columns 1 and 4 and JE in
                // columns 2 and 5. Unlike the other two-block loaders, no LC is excluded here.
                for (int i = 4; i <= 39; i++)
                {
                    int iData = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int iData2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 4].Text);
                    for (int j = 0; j < lstModel.Count; j++)
                    {
                        if (lstModel[j].LC == iData)
                        {
                            sv.Cells[i, 2].Text = lstModel[j].JE.ToString();
                        }
                        if (lstModel[j].LC == iData2)
                        {
                            sv.Cells[i, 5].Text = lstModel[j].JE.ToString();
                        }
                    }
                }
            }
            else
            {
                //加载完后判断是否启用运算公式，并加载
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            //加载当前表状态
            FpSOperater.DisplayBBZT(fpSpread1, SQSYTEx);
        }
        #endregion

        #endregion

        #region 公式计算方法

        /// <summary>
        /// 是否进行公式检验
        /// </summary>
        bool Check_Data(FarPoint.Win.Spread.SheetView sv)
        {
            // tsbFormula.Checked reflects whichever sheet last set it, not necessarily the sheet
            // passed in as sv. In Save_SB_All the same setting therefore applies to every sheet
            // that gets checked.
            if (tsbFormula.Checked == true)
            {
                #region 资产负债表
                // Balance check: row 42 must match between column 2 and column 6, and between
                // column 3 and column 7. It runs only while formula checking is on; with it off,
                // every sheet passes.
                if ((int)sv.Tag == 954)
                {
                    // Both pairs are compared as the decimals GetDecimalFromCellText returns. A
                    // difference in either pair fails the check, even when the other pair agrees.
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[42, 2].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[42, 6].Text) || TS_DataConvert.GetDecimalFromCellText(sv.Cells[42, 3].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[42, 7].Text))
                    {
                        // The warning names the sheet. The caller gets false and stops before
                        // anything is written.
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n29行数据不等于66行数据");
                        return false;
                    }
                }
                #endregion
            }

            return true;
        }



        #endregion

        #region 保存全部
        /// <summary>
        /// Save_SB_All 保存全部
        /// </summary>
        private void Save_SB_All()
        {
            // This first progress window is never shown. The loop only activates each sheet in
            // turn, which forces Load_SB_Data to run so unvisited sheets get their data before the
            // save.
            frmProgress p = new frmProgress();
            // Runs three phases in order: activate every sheet so its data is loaded, check every
            // loaded sheet, then save every sheet. Writing starts only after all the checks have
            // passed.
            try
            {
                #region 进度条
                p = new frmProgress();
                p.ProValue = 0;
                p.Text = "正在保存报表...";
                #endregion
                // Progress is i * 100 / Count in integer arithmetic. With 4 sheets it shows 0, 25,
                // 50 and 75, and the window is closed before it reaches 100.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    //报表进度
                    p.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // Indexing pubXMLFileLst by sheet index assumes that list has at least as many
                    // entries as there are sheets, in the same order.
                    p.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);

                    // The entry and its IsLoadData value are captured before activation, because
                    // Load_SB_Data sets that flag before its loader runs and the catch below needs
                    // the earlier value.
                    TS_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(x => x.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    bool bWasLoaded = info != null && info.IsLoadData;
                    try
                    {
                        // Calling the tab-click handler sets bIsClickSheet, so that
                        // ActiveSheetChanged really loads instead of returning early.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception er)
                    {
                        Log.Error(er);
                        // Only a sheet first loaded in this pass has its flag cleared, so a later
                        // activation tries it again. A sheet loaded earlier keeps its flag and the
                        // edits on screen.
                        if (info != null && !bWasLoaded) { info.IsLoadData = false; }
                        // Rethrowing ends the whole operation. The outer catch closes the window
                        // and warns, and no sheet is written.
                        throw;
                    }
                }
                p.Close();

                #region 保存前数据检查
                TS_XMLFileInfoEx item;
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // item is null if no entry matches a sheet's Tag, and the IsLoadData read
                    // below would then throw.
                    item = pubXMLFileLst.FirstOrDefault(temp =>
                    {
                        if (temp.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    });

                    if (item.IsLoadData == false)
                    {
                        continue;
                    }

                    // Stops the whole save at the first sheet that fails its check and switches to
                    // that sheet. Sheets before it have only been loaded, not saved.
                    if (Check_Data(fpSpread1.Sheets[i]) == false)
                    {
                        // Switching the active sheet here does not reload it, because the last
                        // activation in the loop above left bIsClickSheet false.
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }
                #endregion

                //进度条
                p = new frmProgress();
                p.ProValue = 0;
                p.Text = "正在保存报表...";
                // This second window covers the write phase. The outer catch closes whichever
                // window p refers to when the failure happens.
                p.Show();

                //真正开始保存报表
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    //报表进度
                    p.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    p.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    #region 证券
                    // Every sheet with one of the ten codes is saved, edited or not, because each
                    // SaveSheet method replaces the stored rows with what the sheet shows now. Any
                    // other Tag saves nothing but still has its dirty flag cleared.
                    if ((int)fpSpread1.Sheets[i].Tag == 954)
                    {
                        SaveSheet1ZCFZ(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 951)
                    {
                        SaveSheet2LRB(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 953)
                    {
                        SaveSheet3XJLL(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 952)
                    {
                        SaveSheet4(fpSpread1.Sheets[i]);
                    }
                    #endregion
                    #region 业务其他表
                    if ((int)fpSpread1.Sheets[i].Tag == 955)
                    {
                        SaveSheet5(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 956)
                    {
                        SaveSheet6(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 957)
                    {
                        SaveSheet7(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 958)
                    {
                        SaveSheet8(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 959)
                    {
                        SaveSheet9(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 960)
                    {
                        SaveSheet5Yywszmxb(fpSpread1.Sheets[i]);
                    }
                    #endregion

                    // The dirty flag is cleared only after that sheet's own save has returned.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                p.Close();

                //保存完激活界面
                this.Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception er)
            {
                // If a SaveSheet call throws, the sheets earlier in the loop are already saved
                // with their dirty flags cleared, while the failing sheet and those after it keep
                // theirs.
                p.Close();
                Log.Error(er);

                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }

            // Logged even when the save failed or returned early because a check failed.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-证券类-全部保存数据");
        }

        #region 保存相关报表 + SaveSheet1ZCFZ/SaveSheet3XJLL/SaveSheet2LRB

        /// <summary>
        /// Upserts the header row for this period, then rewrites all the line rows in a single
        /// DeleteAddTran call, so rows that are not in the list no longer exist afterwards.
        /// </summary>
        private void SaveSheet1ZCFZ(FarPoint.Win.Spread.SheetView sheet)
        {
            // The sheet's Tag is the key Get_FormulaEn uses to read the formula flag stored in
            // pubXMLFileLst for this sheet.
            int i = (int)sheet.Tag;

            int iYJNBZEx = PublicInfo.Sys_Comp.CW_YJNBZ;

            string SQSYTEx = null;
            switch (iYJNBZEx)
            {
                case 1:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SQSYTEx = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SQSYTEx = TS_SB_Date.YearString;
                    break;
                default:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
            }
            #region 保存
            // GetModel returns the single header for this G3_djxh, table code and period string,
            // or null when none exists yet.
            TS_BB_BSY modelBB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TaxTypeEnum.ZQL_ZCFZ, SQSYTEx);
            // Add is followed by a re-read, so BXH comes back as the DB assigned it.
            if (modelBB_BSY == null)
            {
                // A new header records NSRSBH, G3_djxh, the period string, the current time and
                // the formula flag. QSSJ and JZSJ are left empty.
                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)TaxTypeEnum.ZQL_ZCFZ,
                    SSSQ = SQSYTEx,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                modelBB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TaxTypeEnum.ZQL_ZCFZ, SQSYTEx);
            }
            // If the header still cannot be read after Add, no line rows are written. The log
            // entry and the status refresh at the end still run.
            if (modelBB_BSY != null)
            {
                // SFGSJY is written again even on the new-row path. Update therefore always runs.
                modelBB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(modelBB_BSY);

                //减少 Parameters提交次数
                IList<TS_CW_ZQ_Zcfzb> lstModel = new List<TS_CW_ZQ_Zcfzb>();
                //资产期初数 + 期末数//
                for (int x1 = 5; x1 <= 42; x1++)
                {
                    // Left block, rows 5 to 42: LC from column 1, NCYE from column 2, QMYE from
                    // column 3. Rows whose column-1 text converts to 0 are left out of the list.
                    TS_CW_ZQ_Zcfzb model = new TS_CW_ZQ_Zcfzb();
                    model = new TS_CW_ZQ_Zcfzb
                    {
                        BXH = modelBB_BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[x1, 1].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 2].Text),
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 3].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }

                    //强制数据回写
                    fpSpread1.StopCellEditing();

                    lstModel.Add(model);
                }
                // Right block, same rows: LC from column 5, values from columns 6 and 7. Both
                // blocks go into one list, left block first.
                for (int x1 = 5; x1 <= 42; x1++)
                {
                    TS_CW_ZQ_Zcfzb model = new TS_CW_ZQ_Zcfzb();
                    model = new TS_CW_ZQ_Zcfzb
                    {
                        BXH = modelBB_BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[x1, 5].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 6].Text),
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 7].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }

                    //强制数据回写
                    fpSpread1.StopCellEditing();

                    lstModel.Add(model);
                }

                //股东期初数 + 期末数//
                for (int x1 = 0; x1 <= 4; x1++)
                {
                    // 53 is only an initial value. Every x1 from 0 to 4 reassigns the row.
                    int row = 53;
                    int col = 2;
                    // LC is x1 + 67. For example, x1 = 3 stores LC 70 from row 45, columns 6 and
                    // 7, and x1 = 4 stores LC 71 from row 46, columns 2 and 3.
                    if (x1 == 0)
                    {
                        row = 44;
                        col = 2;
                    }
                    else if (x1 == 1)
                    {
                        row = 44;
                        col = 6;
                    }
                    else if (x1 == 2)
                    {
                        row = 45;
                        col = 2;
                    }
                    else if (x1 == 3)
                    {
                        row = 45;
                        col = 6;
                    }
                    else
                    {
                        row = 46;
                        col = 2;
                    }
                    // These five records have no LC check, so they are stored even when their
                    // cells are blank.
                    TS_CW_ZQ_Zcfzb model = new TS_CW_ZQ_Zcfzb();
                    model = new TS_CW_ZQ_Zcfzb
                    {
                        BXH = modelBB_BSY.BXH,
                        LC = x1 + 67,
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, col].Text),
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, col + 1].Text)
                    };

                    //强制数据回写
                    fpSpread1.StopCellEditing();

                    lstModel.Add(model);
                }
                // DeleteAddTran gets the header's BXH and the whole list. On a second save of the
                // same period, it replaces the rows stored by the first save.
                BLLFactory.BLLInstance.CreateTS_CW_ZQ_Zcfzb().DeleteAddTran(modelBB_BSY.BXH, lstModel);

            }
            #endregion
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-证券类-资产负债表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, SQSYTEx);
        }
        /// <summary>
        /// Saves the income statement the same way SaveSheet1ZCFZ saves the balance sheet: create
        /// or update the header under TaxTypeEnum.ZQL_LRB, then rewrite rows 4–20 of both blocks
        /// through DeleteAddTran. Right-block LC 28, which the loader never fills, is still saved
        /// from whatever the sheet shows.
        /// </summary>
        private void SaveSheet2LRB(FarPoint.Win.Spread.SheetView sheet)
        {
            int i = (int)sheet.Tag;

            int iYJNBZEx = PublicInfo.Sys_Comp.CW_YJNBZ;

            string SQSYTEx = null;
            switch (iYJNBZEx)
            {
                case 1:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SQSYTEx = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SQSYTEx = TS_SB_Date.YearString;
                    break;
                default:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
            }
            #region 保存

            TS_BB_BSY modelBB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TaxTypeEnum.ZQL_LRB, SQSYTEx);
            if (modelBB_BSY == null)
            {
                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)TaxTypeEnum.ZQL_LRB,
                    SSSQ = SQSYTEx,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                modelBB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TaxTypeEnum.ZQL_LRB, SQSYTEx);
            }
            if (modelBB_BSY != null)
            {
                // SFGSJY is refreshed on every save, so the loader later restores the formula
                // state that was on when this sheet was last saved.
                modelBB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(modelBB_BSY);

                //减少 Parameters提交次数
                IList<TS_CW_ZQ_Lrb> lstModel = new List<TS_CW_ZQ_Lrb>();
                //////营业收入 - 利润总额  重赋值
                for (int x1 = 4; x1 <= 20; x1++)
                {
                    // The left block reads LC from column 1, with SNJE and BQJE from columns 2 and
                    // 3. The right block below uses columns 5, 6 and 7 the same way.
                    TS_CW_ZQ_Lrb model = new TS_CW_ZQ_Lrb();
                    model = new TS_CW_ZQ_Lrb()
                    {
                        BXH = modelBB_BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[x1, 1].Text),
                        SNJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 2].Text),
                        BQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 3].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }

                    //强制数据回写
                    fpSpread1.StopCellEditing();

                    lstModel.Add(model);
                }
                for (int x1 = 4; x1 <= 20; x1++)
                {
                    TS_CW_ZQ_Lrb model = new TS_CW_ZQ_Lrb();
                    model = new TS_CW_ZQ_Lrb()
                    {
                        BXH = modelBB_BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[x1, 5].Text),
                        SNJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 6].Text),
                        BQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 7].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }

                    //强制数据回写
                    fpSpread1.StopCellEditing();

                    lstModel.Add(model);
                }
                BLLFactory.BLLInstance.CreateTS_CW_ZQ_Lrb().DeleteAddTran(modelBB_BSY.BXH, lstModel);
            }
            #endregion
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-证券类-利润表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, SQSYTEx);
        }
        /// <summary>
        /// Same save pattern for the cash-flow table, under TaxTypeEnum.ZQL_XJLL. Left LC 1 and 14
        /// and right LC 24, which the loader skips, are saved from the sheet like any other line.
        /// </summary>
        private void SaveSheet3XJLL(FarPoint.Win.Spread.SheetView sheet)
        {

            int i = (int)sheet.Tag;

            int iYJNBZEx = PublicInfo.Sys_Comp.CW_YJNBZ;

            string SQSYTEx = null;
            switch (iYJNBZEx)
            {
                case 1:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SQSYTEx = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SQSYTEx = TS_SB_Date.YearString;
                    break;
                default:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
            }
            #region 保存
            TS_BB_BSY modelBB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TaxTypeEnum.ZQL_XJLL, SQSYTEx);
            if (modelBB_BSY == null)
            {
                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)TaxTypeEnum.ZQL_XJLL,
                    SSSQ = SQSYTEx,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                modelBB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TaxTypeEnum.ZQL_XJLL, SQSYTEx);
            }
            if (modelBB_BSY != null)
            {
                modelBB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(modelBB_BSY);

                //减少 Parameters提交次数
                IList<TS_CW_ZQ_Xjllb> lstModel = new List<TS_CW_ZQ_Xjllb>();
                //现金流量 赋值
                for (int x1 = 4; x1 <= 23; x1++)
                {
                    // Same columns as the income statement: LC, SNJE and BQJE from columns 1–3 on
                    // the left and 5–7 on the right.
                    TS_CW_ZQ_Xjllb model = new TS_CW_ZQ_Xjllb();
                    model = new TS_CW_ZQ_Xjllb()
                    {
                        BXH = modelBB_BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[x1, 1].Text),
                        SNJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 2].Text),
                        BQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 3].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }

                    //强制数据回写
                    fpSpread1.StopCellEditing();

                    lstModel.Add(model);
                }
                // The right block stops at row 22 while the left block goes to 23, so anything in
                // row 23's right side is not saved.
                for (int x1 = 4; x1 <= 22; x1++)
                {
                    TS_CW_ZQ_Xjllb model = new TS_CW_ZQ_Xjllb();
                    model = new TS_CW_ZQ_Xjllb()
                    {
                        BXH = modelBB_BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[x1, 5].Text),
                        SNJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 6].Text),
                        BQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 7].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }

                    //强制数据回写
                    fpSpread1.StopCellEditing();

                    lstModel.Add(model);
                }
                BLLFactory.BLLInstance.CreateTS_CW_ZQ_Xjllb().DeleteAddTran(modelBB_BSY.BXH, lstModel);

            }
            #endregion
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-证券类-现金流量表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, SQSYTEx);
        }

        /// <summary>
        /// Saves the equity-change table under TaxTypeEnum.ZQL_SYZQBDB. Unlike the two-block saves,
        /// LC is not read from the sheet but taken from the row position, and no row is skipped.
        /// </summary>
        private void SaveSheet4(FarPoint.Win.Spread.SheetView sheet)
        {
            int i = (int)sheet.Tag;

            int iYJNBZEx = PublicInfo.Sys_Comp.CW_YJNBZ;

            string SQSYTEx = null;
            switch (iYJNBZEx)
            {
                case 1:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SQSYTEx = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SQSYTEx = TS_SB_Date.YearString;
                    break;
                default:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
            }
            #region 保存
            TS_BB_BSY modelBB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TaxTypeEnum.ZQL_SYZQBDB, SQSYTEx);
            if (modelBB_BSY == null)
            {
                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)TaxTypeEnum.ZQL_SYZQBDB,
                    SSSQ = SQSYTEx,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                modelBB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TaxTypeEnum.ZQL_SYZQBDB, SQSYTEx);
            }
            if (modelBB_BSY != null)
            {
                modelBB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(modelBB_BSY);

                //减少 Parameters提交次数
                IList<TS_CW_ZQ_Syzqybdb> lstModel = new List<TS_CW_ZQ_Syzqybdb>();
                //所有者权益变动表 第7-35行
                for (int x1 = 0; x1 <= 28; x1++)
                {
                    // For example, x1 = 0 stores row 7 as LC 1 and x1 = 28 stores row 35 as LC 29,
                    // so each save that reaches DeleteAddTran passes 29 records. With those 29
                    // records, the loader's Count - 1 bound fills rows 7 to 34.
                    TS_CW_ZQ_Syzqybdb model = new TS_CW_ZQ_Syzqybdb()
                    {
                        BXH = modelBB_BSY.BXH,
                        LC = x1 + 1,
                        BN1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1 + 7, 2].Text),
                        BN2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1 + 7, 3].Text),
                        BN3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1 + 7, 4].Text),
                        BN4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1 + 7, 5].Text),
                        BN5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1 + 7, 6].Text),
                        BN6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1 + 7, 7].Text),
                        BN7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1 + 7, 8].Text),
                        BN8 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1 + 7, 9].Text),
                        BN9 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1 + 7, 10].Text),
                        SN1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1 + 7, 11].Text),
                        SN2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1 + 7, 12].Text),
                        SN3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1 + 7, 13].Text),
                        SN4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1 + 7, 14].Text),
                        SN5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1 + 7, 15].Text),
                        SN6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1 + 7, 16].Text),
                        SN7 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1 + 7, 17].Text),
                        SN8 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1 + 7, 18].Text),
                        SN9 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1 + 7, 19].Text)
                    };

                    //强制数据回写
                    fpSpread1.StopCellEditing();

                    lstModel.Add(model);
                }
                BLLFactory.BLLInstance.CreateTS_CW_ZQ_Syzqybdb().DeleteAddTran(modelBB_BSY.BXH, lstModel);

            }
            #endregion
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-证券类-所有者权益表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, SQSYTEx);
        }

        #endregion

        #region 保存相关其他报表
        /// <summary>
        /// 保存基本情况表数据
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet5(FarPoint.Win.Spread.SheetView sheet)
        {
            int i = (int)sheet.Tag;

            int iYJNBZEx = PublicInfo.Sys_Comp.CW_YJNBZ;

            string SQSYTEx = null;
            switch (iYJNBZEx)
            {
                case 1:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SQSYTEx = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SQSYTEx = TS_SB_Date.YearString;
                    break;
                default:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
            }
            #region 保存
            // Looks up and creates the header the same way as SaveSheet1ZCFZ, here under
            // TaxTypeEnum.ZQL_JBQKB.
            TS_BB_BSY modelBB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TaxTypeEnum.ZQL_JBQKB, SQSYTEx);
            if (modelBB_BSY == null)
            {

                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)TaxTypeEnum.ZQL_JBQKB,
                    SSSQ = SQSYTEx,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                modelBB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TaxTypeEnum.ZQL_JBQKB, SQSYTEx);

            }
            if (modelBB_BSY != null)
            {
                modelBB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(modelBB_BSY);

                //减少 Parameters提交次数
                IList<TS_CW_ZQ_Jbqkb> lstModel = new List<TS_CW_ZQ_Jbqkb>();

                // Left block, rows 4 to 20: LC from column 1, a single JE amount from column 2.
                // Rows whose LC converts to 0 are not stored.
                for (int x1 = 4; x1 <= 20; x1++)
                {
                    TS_CW_ZQ_Jbqkb model = new TS_CW_ZQ_Jbqkb()
                    {
                        BXH = modelBB_BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[x1, 1].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 2].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }

                    //强制数据回写
                    fpSpread1.StopCellEditing();

                    lstModel.Add(model);
                }
                // The right block stops at row 19 while the left block goes to 20, so row 20's
                // right side is not saved.
                for (int x1 = 4; x1 <= 19; x1++)
                {
                    // Right block: LC from column 4, JE from column 5. LC 18, which the loader
                    // leaves alone, is stored from whatever the sheet shows.
                    TS_CW_ZQ_Jbqkb model = new TS_CW_ZQ_Jbqkb()
                    {
                        BXH = modelBB_BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[x1, 4].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 5].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }

                    //强制数据回写
                    fpSpread1.StopCellEditing();

                    lstModel.Add(model);
                }
                BLLFactory.BLLInstance.CreateTS_CW_ZQ_Jbqkb().DeleteAddTran(modelBB_BSY.BXH, lstModel);

            }
            #endregion
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-证券类-基本情况表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, SQSYTEx);
        }

        /// <summary>
        /// 资产情况资产损失表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet6(FarPoint.Win.Spread.SheetView sheet)
        {
            int i = (int)sheet.Tag;

            int iYJNBZEx = PublicInfo.Sys_Comp.CW_YJNBZ;

            string SQSYTEx = null;
            switch (iYJNBZEx)
            {
                case 1:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SQSYTEx = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SQSYTEx = TS_SB_Date.YearString;
                    break;
                default:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
            }
            #region 保存
            // Looks up and creates the header the same way as SaveSheet1ZCFZ, here under
            // TaxTypeEnum.ZQL_ZCQKB. Each line stores one JE amount.
            TS_BB_BSY modelBB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TaxTypeEnum.ZQL_ZCQKB, SQSYTEx);
            if (modelBB_BSY == null)
            {

                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)TaxTypeEnum.ZQL_ZCQKB,
                    SSSQ = SQSYTEx,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                modelBB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TaxTypeEnum.ZQL_ZCQKB, SQSYTEx);

            }
            if (modelBB_BSY != null)
            {
                modelBB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(modelBB_BSY);

                //减少 Parameters提交次数
                IList<TS_CW_ZQ_Zcqkb> lstModel = new List<TS_CW_ZQ_Zcqkb>();

                for (int x1 = 4; x1 <= 21; x1++)
                {
                    // Left block, rows 4 to 21: LC from column 1, JE from column 2. LC 1, skipped
                    // on load, is still stored from the sheet.
                    TS_CW_ZQ_Zcqkb model = new TS_CW_ZQ_Zcqkb()
                    {
                        BXH = modelBB_BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[x1, 1].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 2].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }

                    //强制数据回写
                    fpSpread1.StopCellEditing();

                    lstModel.Add(model);
                }
                // The right block stops at row 20, one row before the left block.
                for (int x1 = 4; x1 <= 20; x1++)
                {
                    // Right block: LC from column 4, JE from column 5, matching the columns
                    // LoadCW_ZQ_Zcqkb writes.
                    TS_CW_ZQ_Zcqkb model = new TS_CW_ZQ_Zcqkb()
                    {
                        BXH = modelBB_BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[x1, 4].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 5].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }

                    //强制数据回写
                    fpSpread1.StopCellEditing();

                    lstModel.Add(model);
                }
                BLLFactory.BLLInstance.CreateTS_CW_ZQ_Zcqkb().DeleteAddTran(modelBB_BSY.BXH, lstModel);

            }
            #endregion
            // The log text differs from the table this method saves.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-银行类-固定资产情况表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, SQSYTEx);
        }

        /// <summary>
        /// 资产减值明细表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet7(FarPoint.Win.Spread.SheetView sheet)
        {
            int i = (int)sheet.Tag;

            int iYJNBZEx = PublicInfo.Sys_Comp.CW_YJNBZ;

            string SQSYTEx = null;
            switch (iYJNBZEx)
            {
                case 1:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SQSYTEx = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SQSYTEx = TS_SB_Date.YearString;
                    break;
                default:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
            }
            #region 保存
            // Looks up and creates the header the same way as SaveSheet1ZCFZ, here under
            // TaxTypeEnum.ZQL_ZCJZZB.
            TS_BB_BSY modelBB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TaxTypeEnum.ZQL_ZCJZZB, SQSYTEx);
            if (modelBB_BSY == null)
            {

                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)TaxTypeEnum.ZQL_ZCJZZB,
                    SSSQ = SQSYTEx,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                modelBB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TaxTypeEnum.ZQL_ZCJZZB, SQSYTEx);
            }
            if (modelBB_BSY != null)
            {

                modelBB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(modelBB_BSY);

                //减少 Parameters提交次数
                IList<TS_CW_ZQ_Zcjzzb> lstModel = new List<TS_CW_ZQ_Zcjzzb>();

                // Rows 6–18 are saved. The loader writes one row per stored record starting at row
                // 6, so this range also decides how many rows are loaded.
                for (int x1 = 6; x1 <= 18; x1++)
                {
                    // Seven amounts per row, NQYE to NMYE, from columns 2 to 8. The positional
                    // loader puts each record back on its own row only if every row from 6 to 18
                    // has a nonzero LC and none is dropped.
                    TS_CW_ZQ_Zcjzzb model = new TS_CW_ZQ_Zcjzzb()
                    {
                        BXH = modelBB_BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[x1, 1].Text),
                        NQYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 2].Text),
                        BNJT = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 3].Text),
                        HXHS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 4].Text),
                        CXZC = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 5].Text),
                        JZHS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 6].Text),
                        QTBH = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 7].Text),
                        NMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 8].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }

                    //强制数据回写
                    fpSpread1.StopCellEditing();

                    lstModel.Add(model);
                }
                BLLFactory.BLLInstance.CreateTS_CW_ZQ_Zcjzzb().DeleteAddTran(modelBB_BSY.BXH, lstModel);

            }
            #endregion
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-证券类-资产减值准备明细表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, SQSYTEx);
        }

        /// <summary>
        /// 资产品质情况
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet8(FarPoint.Win.Spread.SheetView sheet)
        {
            int i = (int)sheet.Tag;
            int iYJNBZEx = PublicInfo.Sys_Comp.CW_YJNBZ;
            string SQSYTEx = null;
            switch (iYJNBZEx)
            {
                case 1:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SQSYTEx = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SQSYTEx = TS_SB_Date.YearString;
                    break;
                default:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
            }
            #region 保存
            // Looks up and creates the header the same way as SaveSheet1ZCFZ, here under
            // TaxTypeEnum.ZQL_ZCZLQKB.
            TS_BB_BSY modelBB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TaxTypeEnum.ZQL_ZCZLQKB, SQSYTEx);
            if (modelBB_BSY == null)
            {
                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)TaxTypeEnum.ZQL_ZCZLQKB,
                    SSSQ = SQSYTEx,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                modelBB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TaxTypeEnum.ZQL_ZCZLQKB, SQSYTEx);
            }

            if (modelBB_BSY != null)
            {
                modelBB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(modelBB_BSY);

                //减少 Parameters提交次数
                IList<TS_CW_ZQ_Zczlqkb> lstModel = new List<TS_CW_ZQ_Zczlqkb>();

                // Rows 5–34; the loader's skipped lines 7 and 28 are still saved from whatever the
                // template shows.
                for (int x1 = 5; x1 <= 34; x1++)
                {
                    // NQS comes from column 2 and NMS from column 3. As with SaveSheet7, the
                    // positional loader lines records up with their rows only if no row from 5 to
                    // 34 is dropped for LC 0.
                    TS_CW_ZQ_Zczlqkb model = new TS_CW_ZQ_Zczlqkb()
                    {
                        BXH = modelBB_BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[x1, 1].Text),
                        NQS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 2].Text),
                        NMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 3].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }

                    //强制数据回写
                    fpSpread1.StopCellEditing();

                    lstModel.Add(model);
                }
                BLLFactory.BLLInstance.CreateTS_CW_ZQ_Zczlqkb().DeleteAddTran(modelBB_BSY.BXH, lstModel);
            }
            #endregion
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-证券类-资产质量情况表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, SQSYTEx);
        }

        /// <summary>
        /// 税金缴纳情况表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet9(FarPoint.Win.Spread.SheetView sheet)
        {
            int i = (int)sheet.Tag;

            int iYJNBZEx = PublicInfo.Sys_Comp.CW_YJNBZ;

            string SQSYTEx = null;
            switch (iYJNBZEx)
            {
                case 1:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SQSYTEx = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SQSYTEx = TS_SB_Date.YearString;
                    break;
                default:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
            }
            #region 保存
            // Looks up and creates the header the same way as SaveSheet1ZCFZ, here under
            // TaxTypeEnum.ZQL_SJJNQKB.
            TS_BB_BSY modelBB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TaxTypeEnum.ZQL_SJJNQKB, SQSYTEx);

            if (modelBB_BSY == null)
            {
                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)TaxTypeEnum.ZQL_SJJNQKB,
                    SSSQ = SQSYTEx,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                modelBB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TaxTypeEnum.ZQL_SJJNQKB, SQSYTEx);
            }
            if (modelBB_BSY != null)
            {
                modelBB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(modelBB_BSY);

                //减少 Parameters提交次数
                IList<TS_CW_ZQ_Sjjnqkb> lstModel = new List<TS_CW_ZQ_Sjjnqkb>();

                for (int x1 = 4; x1 <= 20; x1++)
                {
                    // Four amounts per row from columns 2 to 5, in the order the loader writes
                    // them back. Every row from 4 to 20 needs a nonzero LC for the positional
                    // loader to line records up with their rows.
                    TS_CW_ZQ_Sjjnqkb model = new TS_CW_ZQ_Sjjnqkb()
                    {
                        BXH = modelBB_BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[x1, 1].Text),
                        NCWJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 2].Text),
                        BNYJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 3].Text),
                        BNSJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 4].Text),
                        NMWJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 5].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }

                    //强制数据回写
                    fpSpread1.StopCellEditing();

                    lstModel.Add(model);
                }
                BLLFactory.BLLInstance.CreateTS_CW_ZQ_Sjjnqkb().DeleteAddTran(modelBB_BSY.BXH, lstModel);

            }
            #endregion
            // The log text differs from the table this method saves.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-银行类-税金及社保费用缴纳情况表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, SQSYTEx);
        }

        /// <summary>
        /// 营业外收支
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet5Yywszmxb(FarPoint.Win.Spread.SheetView sheet)
        {
            int i = (int)sheet.Tag;

            int iYJNBZEx = PublicInfo.Sys_Comp.CW_YJNBZ;

            string SQSYTEx = null;
            switch (iYJNBZEx)
            {
                case 1:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SQSYTEx = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SQSYTEx = TS_SB_Date.YearString;
                    break;
                default:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
            }
            #region 保存
            // Looks up and creates the header the same way as SaveSheet1ZCFZ, here under
            // TaxTypeEnum.ZQL_YYWSZMXB.
            TS_BB_BSY modelBB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TaxTypeEnum.ZQL_YYWSZMXB, SQSYTEx);
            if (modelBB_BSY == null)
            {
                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)TaxTypeEnum.ZQL_YYWSZMXB,
                    SSSQ = SQSYTEx,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                modelBB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)TaxTypeEnum.ZQL_YYWSZMXB, SQSYTEx);
            }

            if (modelBB_BSY != null)
            {
                modelBB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(modelBB_BSY);

                //减少 Parameters提交次数
                IList<TS_CW_ZQ_Yywszmxb> lstModel = new List<TS_CW_ZQ_Yywszmxb>();

                for (int x1 = 4; x1 <= 39; x1++)
                {
                    // Left block: LC from column 1, JE from column 2. Rows whose LC converts to 0
                    // are not stored.
                    TS_CW_ZQ_Yywszmxb model = new TS_CW_ZQ_Yywszmxb()
                    {
                        BXH = modelBB_BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[x1, 1].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 2].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    //强制数据回写
                    fpSpread1.StopCellEditing();
                    lstModel.Add(model);
                }
                // Both blocks go to row 39, matching the loader.
                for (int x1 = 4; x1 <= 39; x1++)
                {
                    // Right block: LC from column 4, JE from column 5. Both blocks share one list
                    // and are matched back by LC on load, so the order of records does not matter
                    // for this table.
                    TS_CW_ZQ_Yywszmxb model = new TS_CW_ZQ_Yywszmxb()
                    {
                        BXH = modelBB_BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[x1, 4].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[x1, 5].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    //强制数据回写
                    fpSpread1.StopCellEditing();
                    lstModel.Add(model);
                }
                BLLFactory.BLLInstance.CreateTS_CW_ZQ_Yywszmxb().DeleteAddTran(modelBB_BSY.BXH, lstModel);

            }
            #endregion
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-证券-营业外收支明细表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, SQSYTEx);
        }
        #endregion

        #endregion

        #region 窗体事件

        /// <summary>
        /// 窗体加载，根据模块类型设置按钮
        /// </summary>
        private void frmTS_CW_ZQ_Load(object sender, EventArgs e)
        {
            // In check mode the edit and declare buttons are hidden. Feedback is hidden again at
            // the end for every mode.
            switch (ModuleType)
            {
                case EnumModuleType.ExadminTax:
                    break;
                // CheckTax hides these four buttons. Any other module type falls through the
                // switch without changing anything.
                case EnumModuleType.CheckTax:
                    this.tsbAddLine.Visible = false;
                    this.tsbDeleteLine.Visible = false;
                    this.tsbDeclare.Visible = false;
                    this.tsbFeedback.Visible = false;
                    break;
            }

            // Lets pending UI messages be handled before the split panel is laid out.
            Application.DoEvents();

            // The notes panel starts collapsed. tsbTBSM_Click opens and closes it, and
            // tsbDeclare_Click opens it when there is something to show.
            this.scTBSM.Panel2Collapsed = true;
            // SplitterDistance is set while Panel2 is collapsed, so the 2/3 split takes effect
            // once the notes panel is opened.
            this.scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;

            // With automatic columns off, both grids show only their designer columns, each bound
            // through its DataPropertyName.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            this.tsbFeedback.Visible = false;
        }

        /// <summary>
        /// 加载窗体数据
        /// </summary>
        private void frmTS_CW_ZQ_Shown(object sender, EventArgs e)
        {
            // Data loading is done in Shown rather than Load, so the window is already on screen
            // while the sheets are built.
            LoadTS_XMLFileInfo();

            // Builds the sheets from pubXMLFileLst, which has to be filled first; that is why
            // LoadTS_XMLFileInfo runs on the line before.
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

            // Forces the first sheet to load, because the guard in ActiveSheetChanged passes only
            // when bIsClickSheet is true.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        /// <summary>
        /// 保存当前报表
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited so the check and save read the value that was typed.
            fpSpread1.StopCellEditing();
            // Saves only the active sheet: check it, send it by Tag to its SaveSheet method, then
            // confirm. An exception is logged and reported, and the dirty flag is left set.
            try
            {
                //公式校验
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    // Returning here also skips the operation log at the end of the method.
                    return;
                }

                #region 保存新增
                if ((int)fpSpread1.ActiveSheet.Tag == 954)
                {
                    SaveSheet1ZCFZ(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 951)
                {
                    SaveSheet2LRB(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 953)
                {
                    SaveSheet3XJLL(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 952)
                {
                    SaveSheet4(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 955)
                {
                    SaveSheet5(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 956)
                {
                    SaveSheet6(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 957)
                {
                    SaveSheet7(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 958)
                {
                    SaveSheet8(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 959)
                {
                    SaveSheet9(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 960)
                {
                    SaveSheet5Yywszmxb(fpSpread1.ActiveSheet);
                }
                #endregion

                MessageEx.ShowOkMsg("保存成功！");

                // The dirty flag is cleared only after a save that did not throw.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception er)
            {
                Log.Error(er);

                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }

            // Logged after a success and after a caught failure alike, but not after a failed
            // check, which returns earlier.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-证券类-保存数据");
        }

        /// <summary>
        /// 保存全部
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Commits the open cell editor before Save_SB_All starts switching sheets, so the
            // typed value stays in the sheet it was typed in.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// 当前表重填
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            string SQSYTEx = string.Empty;

            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SQSYTEx = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SQSYTEx = TS_SB_Date.YearString;
                    break;
                default:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
            }
            //只有在申报模型下才判断
            if (TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, SQSYTEx) == false)
            {
                // IfCanEditMsg gets the sheet's Tag and the period string. A false result ends the
                // reset before the confirmation question is asked.
                return;
            }

            // Only an OK answer clears the sheet. Any other dialog result leaves it as it is.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                // The clearing itself is done by FpSOperater.ClearData on the active sheet, not by
                // this form's parameterless ClearData.
                fpSpread1.StopCellEditing();
                //除零星税收外，其他的只清空非键盘输入的
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }

        /// <summary>
        /// 申报
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            //有数据被修改未保存,不允许申报
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                // The declare dialog is blocked while any sheet is marked dirty.
                // fpSpread1_EditChange sets those flags and a save that does not throw clears
                // them.
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            // The dialog runs modally, and its LstReport and LstResult lists are read after it
            // closes.
            frmTS_SB_Declare frm = new frmTS_SB_Declare();
            frm.EnumTS_SB_SZ = ClassLib.EnumTS_SB_SZLB.CWBB; //修改申报税种代码: 主表的税种代码
            frm.ShowDialog();

            // The dialog returns the required reports that are still unsaved, plus any check
            // results. Each list is bound to its tab and the notes panel is opened to show it.
            List<TS_SB_SBReport> lstMustNoSave = frm.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();

            if (lstMustNoSave.Count > 0)
            {
                // Binding raises DataBindingComplete, where dgvBXX_DataBindingComplete fills the
                // name and check-mark columns.
                dgvBXX.DataSource = lstMustNoSave;
                tcInfo.SelectedTab = tpBXX;
            }


            if (frm.LstResult.Count > 0)
            {
                // When both lists have entries, this tab is the one left selected because it is
                // set second.
                dgvSHJG.DataSource = frm.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }

            if (lstMustNoSave.Count > 0 || frm.LstResult.Count > 0)
            {
                // Opening the panel also checks tsbTBSM, so the next click on that button
                // collapses the panel again.
                this.scTBSM.Panel2Collapsed = false;
                this.tsbTBSM.Checked = true;
            }

            #region 申报后锁定报表
            // After the declaration, the sheets are locked by the group code CWBB for the current
            // period.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                // DeclareLocked runs after every declare dialog, whatever lists came back. It gets
                // the same code and period as the call made on each sheet activation.
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)TaxTypeEnum.CWBB).ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)TaxTypeEnum.CWBB).ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)TaxTypeEnum.CWBB).ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)TaxTypeEnum.CWBB).ToString(), TS_SB_Date.MonthString);
                    break;
            }
            #endregion
        }

        /// <summary>
        /// 反馈
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // The result dialog is shown modally, and nothing on this form is refreshed when it
            // closes.
            new frmTS_SB_Result().ShowDialog();
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// 选表
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> lstReturn = new List<TS_XMLFileInfoEx>();

            string strSQSYT = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    strSQSYT = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSQSYT = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSQSYT = TS_SB_Date.YearString;
                    break;
                default:
                    strSQSYT = TS_SB_Date.MonthString;
                    break;
            }
            // The dialog gets the same period string that LoadTS_XMLFileInfo uses for its
            // selection query.
            frmTS_BB_SelEx frm = new frmTS_BB_SelEx(strSQSYT);

            // Reloading builds a new list from the DB, so the dialog starts from the stored
            // selection rather than from in-memory flags; the form's list is kept as it is.
            IList<TS_XMLFileInfoEx> lstCurXMLFileInfo = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();

            frm.pubXMLFileInfoLst = pubXMLFileLst;
            // The form's own list is put back before the dialog opens, so a cancelled dialog
            // leaves the current sheets and their flags as they were.
            pubXMLFileLst = lstCurXMLFileInfo;
            frm.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.CW_ZQ;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // On OK, the dialog's list replaces pubXMLFileLst; it was built fresh by
                // LoadTS_XMLFileInfo and then edited by the dialog. The loaded, formula and dirty
                // flags held in the old list are dropped with it.
                IList<TS_XMLFileInfoEx> lstXMLFile = frm.pubXMLFileInfoLst;
                for (int i = 0; i < lstXMLFile.Count; i++)
                {
                    if (lstXMLFile[i].IsVisible == false)
                    {
                        continue;
                    }
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        // The inner condition uses index i on pubXMLFileLst instead of j.
                        // lstReturn is only collected and never read.
                        if (
                            pubXMLFileLst[j].TS_BB_BXX.BJC == lstXMLFile[i].TS_BB_BXX.BJC
                            && pubXMLFileLst[i].IsVisible == false
                            )
                        {
                            lstReturn.Add(lstXMLFile[i]);
                            break;
                        }
                    }
                }

                //重新加载选择的表到窗体
                pubXMLFileLst = lstXMLFile;
                // Rebuilds the sheets from the new list, passing false as the last argument where
                // Shown passes true. bIsClickSheet is not set here.
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
        }

        /// <summary>
        /// 清空当前Sheet中被修改的数据
        /// </summary>
        void ClearData()
        {
            // Clears only cells whose Tag is "1".
            for (int j = 0; j < fpSpread1.ActiveSheet.RowCount; j++)
            {
                for (int i = 0; i < fpSpread1.ActiveSheet.ColumnCount; i++)
                {
                    // The null check has to come first, since ToString on a missing Tag would
                    // throw.
                    if (fpSpread1.ActiveSheet.Cells[j, i].Tag != null)
                    {
                        if (fpSpread1.ActiveSheet.Cells[j, i].Tag.ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[j, i].Text = "";
                        }
                    }
                }
            }

            // Moving the active cell away and then back forces the grid to repaint. It assumes the
            // active cell is not in the last row or column.
            fpSpread1.ActiveSheet.SetActiveCell(
                fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1,
                fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1
            );
            fpSpread1.ActiveSheet.SetActiveCell(
                fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1,
                fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1
            );
        }

        /// <summary>
        /// 申报重置
        /// </summary>
        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            int iYJNBZEx = PublicInfo.Sys_Comp.CW_YJNBZ;

            string SQSYTEx = string.Empty;
            switch (iYJNBZEx)
            {
                case 1:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SQSYTEx = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SQSYTEx = TS_SB_Date.YearString;
                    break;
                default:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
            }
            // The declaration record is found by G3_djxh, the CWBB code as text and the period
            // string, the same code and period that DeclareLocked is called with.
            DeclarationInfo model = BLLFactory.BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, ((int)TaxTypeEnum.CWBB).ToString(), SQSYTEx);

            if (model != null)
            {
                // The record is deleted only after OK. The delete goes through a new
                // BLL.TS_SB_SBXX instance using the record's BXH, not through BLLFactory.
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    //申报数据删除
                    new BLL.TS_SB_SBXX().Delete(model.BXH);
                    //加载表头的申报状态
                    FpSOperater.DisplayBBZT(fpSpread1, SQSYTEx);

                    //页面解锁
                    for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
                    {
                        for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                        {
                            //强制数据回写
                            fpSpread1.StopCellEditing();

                            // Only the active sheet is unlocked here. Other sheets get their state
                            // from DeclareLocked on their next activation. Every cell, labels
                            // included, becomes focusable and black.
                            fpSpread1.ActiveSheet.Cells[i, j].CanFocus = true;
                            fpSpread1.ActiveSheet.Cells[i, j].ForeColor = System.Drawing.Color.Black;
                        }
                    }

                    MessageEx.ShowOkMsg("申报重置成功！");
                }
            }
            else
            {
                // Shown when no declaration record exists for this period. Nothing is changed.
                MessageEx.ShowWarnMsg("无申报记录，请核实！");
            }
        }

        /// <summary>
        /// 当前表按Enter,相当于按Tab
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Sends Tab in place of Enter so that Enter moves to the next input cell.
            if (e.KeyData == Keys.Return)
            {
                // SendWait waits until the sent Tab has been processed, so focus has already moved
                // when the handler returns.
                SendKeys.SendWait("{Tab}");
            }
        }

        #region 加载上期数据作为期初数
        /// <summary>
        /// 加载上期数据作为期初数
        /// </summary>
        /// <returns></returns>
        private void LoadSQSJDB()
        {
            // Loads previous-period values as opening figures for the income statement, cash flow
            // and balance sheet. Other sheets are left unchanged.
            string nd;

            // The outer loop runs once for each list entry, but the BDH match lets the body run
            // only for the entry of the active sheet.
            foreach (Pelbevio.eTax.TaxService.ClassLib.TS_XMLFileInfoEx item in pubXMLFileLst)
            {
                // Tag is tested before BDH, so for any sheet other than 951, 953 and 954 every
                // pass of the loop does nothing. If two entries shared a BDH, the body would run
                // once for each of them.
                if ((int)fpSpread1.ActiveSheet.Tag == 951)
                {
                    if (item.TS_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                    {
                        #region 利润表
                        if ((int)fpSpread1.ActiveSheet.Tag == 951)
                        {
                            nd = "";
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                            {
                                // Gets the same period one year earlier by replacing the year
                                // prefix. For example, with MonthYearInt 2015, the prefix "2015"
                                // becomes "2014". Every occurrence of that four-character text is
                                // replaced, not only the first.
                                nd = TS_SB_Date.MonthString.Replace((TS_SB_Date.MonthString.Substring(0, 4)), (TS_SB_Date.MonthYearInt - 1).ToString());
                            }
                            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                            {
                                // The quarterly key is built the same way from SeasonString and
                                // SeasonYearInt. Under yearly reporting neither branch runs, and
                                // nd stays empty for the lookup.
                                nd = TS_SB_Date.SeasonString.Replace((TS_SB_Date.SeasonString.Substring(0, 4)), (TS_SB_Date.SeasonYearInt - 1).ToString());
                            }

                            // The query differs between the first period of the year and later
                            // periods by the field it copies: BQJE in the first period, SNJE
                            // otherwise. Both branches use the same previous-year key.
                            if ((PublicInfo.Sys_Comp.CW_YJNBZ == 1 && TS_SB_Date.MonthMonthInt == 1) || (PublicInfo.Sys_Comp.CW_YJNBZ == 2 && TS_SB_Date.SeasonSeasonInt == 1))
                            {
                                //查历史数据
                                TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 951, nd);
                                // This lookup passes NSRSBH as its first key, while the loaders
                                // and saves pass G3_djxh.
                                if (model != null)
                                {
                                    IList<TS_CW_ZQ_Lrb> lstModel = BLLFactory.BLLInstance.CreateTS_CW_ZQ_Lrb().GetModelList("BXH = " + model.BXH);

                                    if (lstModel.Count != 0)
                                    {

                                        // Rows 5–38 are copied by position from stored record i-5.
                                        // This needs at least 34 stored records, or indexing
                                        // throws.
                                        for (int i = 5; i <= 38; i++)
                                        {
                                            if (!fpSpread1.ActiveSheet.Cells[i, 3].Text .Contains("--"))
                                            {
                                                // For example, row 5 takes record 0 and row 38 takes
                                                // record 33, always into column 3.
                                                fpSpread1.ActiveSheet.Cells[i, 3].Text = lstModel[i - 5].BQJE.ToString();
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //查历史数据
                                TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 951, nd);
                                if (model != null)
                                {
                                    IList<TS_CW_ZQ_Lrb> lstModel = BLLFactory.BLLInstance.CreateTS_CW_ZQ_Lrb().GetModelList("BXH = " + model.BXH);
                                    if (lstModel.Count != 0)
                                    {
                                        for (int i = 5; i <= 38; i++)
                                        {
                                            if (!fpSpread1.ActiveSheet.Cells[i, 3].Text.Contains("--"))
                                            {
                                                fpSpread1.ActiveSheet.Cells[i, 3].Text = lstModel[i - 5].SNJE.ToString();
                                            }
                                        }
                                    }
                                }
                            }

                        }
                        #endregion
                    }
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 953)
                {
                    if (item.TS_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                    {
                        #region 现金流量表
                        if ((int)fpSpread1.ActiveSheet.Tag == 953)
                        {
                            nd = "";
                            // For yearly reporting, nd stays empty and the lookup is done with an
                            // empty period.
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                            {
                                // MonthStringLast and SeasonStringLast are used as they are, with
                                // no year replacement as in the income-statement branch.
                                nd = TS_SB_Date.MonthStringLast;
                            }
                            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                            {
                                nd = TS_SB_Date.SeasonStringLast;
                            }

                            //查历史数据
                            TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 953, nd);
                            if (model != null)
                            {
                                IList<TS_CW_ZQ_Xjllb> lstModel = BLLFactory.BLLInstance.CreateTS_CW_ZQ_Xjllb().GetModelList("BXH = " + model.BXH);
                                if (lstModel.Count != 0)
                                {
                                    // Rows 5–43 by position need at least 39 stored records.
                                    for (int i = 5; i <= 43; i++)
                                    {
                                        if (!fpSpread1.ActiveSheet.Cells[i, 2].Text.Contains("--"))
                                        {
                                            // BQJE of record i - 5 goes into column 2. For
                                            // example, row 5 takes record 0 and row 43 takes
                                            // record 38.
                                            fpSpread1.ActiveSheet.Cells[i, 2].Text = lstModel[i - 5].BQJE.ToString();
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 954)
                {
                    if (item.TS_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                    {
                        #region 资产负债表
                        if ((int)fpSpread1.ActiveSheet.Tag == 954)
                        {
                            nd = "";
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                            {
                                nd = TS_SB_Date.MonthStringLast;
                            }
                            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                            {
                                nd = TS_SB_Date.SeasonStringLast;
                            }

                            if ((PublicInfo.Sys_Comp.CW_YJNBZ == 1 && TS_SB_Date.MonthMonthInt == 1) || (PublicInfo.Sys_Comp.CW_YJNBZ == 2 && TS_SB_Date.SeasonSeasonInt == 1))
                            {
                                //查历史数据
                                TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 954, nd);
                                if (model != null)
                                {
                                    IList<TS_CW_ZQ_Zcfzb> lstModel = BLLFactory.BLLInstance.CreateTS_CW_ZQ_Zcfzb().GetModelList("BXH = " + model.BXH);
                                    if (lstModel.Count != 0)
                                    {
                                        // Each of the first 63 stored records is matched by line
                                        // number against rows 6–42 on both sides. This needs at
                                        // least 63 records. The first period copies QMYE and later
                                        // periods copy NCYE, into columns 3 and 7.
                                        for (int i = 1; i <= 63; i++)
                                        {
                                            for (int j = 6; j <= 42; j++)
                                            {
                                                // For example, a record with LC 12 is written into
                                                // column 3 of any row whose column 1 reads 12, and
                                                // into column 7 of any row whose column 5 reads 12,
                                                // unless the target text contains "--".
                                                if (TS_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 1].Text) == lstModel[i - 1].LC)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[j, 3].Text.Contains("--"))
                                                    {
                                                        fpSpread1.ActiveSheet.Cells[j, 3].Text = lstModel[i - 1].QMYE.ToString();
                                                    }
                                                }
                                                if (TS_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 5].Text) == lstModel[i - 1].LC)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[j, 7].Text.Contains("--"))
                                                    {
                                                        fpSpread1.ActiveSheet.Cells[j, 7].Text = lstModel[i - 1].QMYE.ToString();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //查历史数据
                                TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 954, nd);
                                if (model != null)
                                {
                                    IList<TS_CW_ZQ_Zcfzb> lstModel = BLLFactory.BLLInstance.CreateTS_CW_ZQ_Zcfzb().GetModelList("BXH = " + model.BXH);

                                    if (lstModel.Count != 0)
                                    {
                                        for (int i = 1; i <= 63; i++)
                                        {
                                            for (int j = 6; j <= 42; j++)
                                            {
                                                if (TS_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 1].Text) == lstModel[i - 1].LC)
                                                {

                                                    if (!fpSpread1.ActiveSheet.Cells[j, 3].Text.Contains("--"))
                                                    {
                                                        fpSpread1.ActiveSheet.Cells[j, 3].Text = lstModel[i - 1].NCYE.ToString();
                                                    }
                                                }
                                                if (TS_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 5].Text) == lstModel[i - 1].LC)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[j, 7].Text.Contains("--"))
                                                    {
                                                        fpSpread1.ActiveSheet.Cells[j, 7].Text = lstModel[i - 1].NCYE.ToString();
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
            }

        }
        #endregion

        /// <summary>
        /// 是否点击切换sheet
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Returns when there is no active sheet, before any Tag is read.
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }

            // Real loading happens only when bIsClickSheet is true. It is true after the tab-click
            // handler, in Shown, and in the save/export loops, and it is reset below so that
            // programmatic sheet changes don't reload.
            if (bIsClickSheet == false)
            {
                return;
            }

            // Extract is hidden on every known sheet except 952.
            if ((int)fpSpread1.ActiveSheet.Tag == 954 ||
                (int)fpSpread1.ActiveSheet.Tag == 951 ||
                (int)fpSpread1.ActiveSheet.Tag == 953 ||
                (int)fpSpread1.ActiveSheet.Tag == 955 ||
                (int)fpSpread1.ActiveSheet.Tag == 956 ||
                (int)fpSpread1.ActiveSheet.Tag == 957 ||
                (int)fpSpread1.ActiveSheet.Tag == 958 ||
                (int)fpSpread1.ActiveSheet.Tag == 959 ||
                (int)fpSpread1.ActiveSheet.Tag == 960)
            {
                tsbExtract.Visible = false;
            }
            else
            {
                tsbExtract.Visible = true;
            }
            // Add row and delete row are hidden for all ten codes and shown for any other Tag.
            if ((int)fpSpread1.ActiveSheet.Tag == 954 || (int)fpSpread1.ActiveSheet.Tag == 951 || (int)fpSpread1.ActiveSheet.Tag == 953 || (int)fpSpread1.ActiveSheet.Tag == 952 || (int)fpSpread1.ActiveSheet.Tag == 955 || (int)fpSpread1.ActiveSheet.Tag == 956 || (int)fpSpread1.ActiveSheet.Tag == 957 || (int)fpSpread1.ActiveSheet.Tag == 958 || (int)fpSpread1.ActiveSheet.Tag == 959 || (int)fpSpread1.ActiveSheet.Tag == 960)
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            else
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }

            // Reset before loading, so the sheet changes made by the loaders do not start a second
            // load.
            bIsClickSheet = false;

            // Has to run before Load_SB_Data, which throws when the entry's IsLoadXML is still
            // false.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            // The notes text box is refilled for this code on every activation, whether or not
            // data was loaded.
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            int iYJNBZEx = PublicInfo.Sys_Comp.CW_YJNBZ;

            string SQSYTEx = string.Empty;
            switch (iYJNBZEx)
            {
                case 1:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SQSYTEx = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SQSYTEx = TS_SB_Date.YearString;
                    break;
                default:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
            }
            // Locking is applied after each activation, because loading the data puts values into
            // cells that had been locked.
            FpSOperater.DeclareLocked(fpSpread1, ((int)TaxTypeEnum.CWBB).ToString(), SQSYTEx);
        }

        /// <summary>
        /// The event arguments are not read, which lets the save and export loops call this
        /// directly with nulls.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }

        /// <summary>
        /// 获取报表是否被修改
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            // Public so that outside code can ask whether any sheet has unsaved edits. It reads
            // the same dirty flags that tsbDeclare_Click checks.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any edit marks the active sheet as dirty. Saving and declaring read this flag.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        #endregion

        #region 导出Excel

        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Unlike Save_SB_All, one window is created and shown before the loop, and it is the
            // only one.
            frmProgress p = new frmProgress();
            p.ProValue = 0;
            p.Text = "正在保存报表...";
            try
            {
                #region 进度条
                p.Show();
                #endregion
                // As in Save_SB_All, each sheet is activated so its data is loaded before export.
                // A sheet that fails to load is logged and the export carries on.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    //报表进度
                    p.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // The caption indexes pubXMLFileLst by sheet position, the same way
                    // Save_SB_All does.
                    p.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);

                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        // A failure is logged and the loop moves on, so the export goes ahead with
                        // whatever that sheet held.
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception er)
                    {
                        Log.Error(er);
                    }
                }
                p.Close();
            }
            catch (Exception er)
            {
                p.Close();
                Log.Error(er);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                // Returns only on a failure outside the per-sheet try, such as while showing the
                // window, and in that case nothing is exported.
                return;
            }


            //导出excel
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        #endregion

        #region 界面辅助功能

        /// <summary>
        /// 展开/折叠界面上的指示信息
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The button's Checked state is the single source for whether the notes panel is open;
            // the next line follows it.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            this.scTBSM.Panel2Collapsed = tsbTBSM.Checked ? false : true;
        }

        #endregion

        #region 提取计算
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            string SQSYTEx = string.Empty;
            // With any other CW_YJNBZ value the period is empty here, while elsewhere such values
            // fall back to monthly.
            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
            {
                SQSYTEx = TS_SB_Date.MonthString;
            }
            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
            {
                SQSYTEx = TS_SB_Date.SeasonString;
            }
            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
            {
                SQSYTEx = TS_SB_Date.YearString;
            }
            TS_SB_ExtractCheck.ExtractData(fpSpread1.ActiveSheet, SQSYTEx);
        }
        #endregion

        #region 公式校验

        /// <summary>
        /// 点击公式校验按钮
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // tsbFormula starts hidden in InitializeComponent, so user clicks reach this handler
            // only once the button is made visible.
            fpSpread1.StopCellEditing();
            // Changing Checked raises CheckedChanged, which stores and applies the new formula
            // state. Marking the sheet dirty makes sure the setting is saved.
            tsbFormula.Checked = !tsbFormula.Checked;
            //标记为编辑状态
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// 公式启用情况在切换sheet以及点击公式按钮的时候同时改变
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The formula state is stored per sheet Tag in pubXMLFileLst, and saves read it back
            // through Get_FormulaEn.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            // EnableFormula is given only the list and the Tag, not the Checked value, so the
            // write above has to come first.
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);

            //按钮文字改变颜色
            if (tsbFormula.Checked == true)
            {
                // Red text marks formulas as on. The loaders' direct calls with null arguments
                // recolour the button the same way.
                tsbFormula.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = System.Drawing.Color.Black;
            }
        }
        #endregion

        #region Excel导入/导出

        /// <summary>
        /// Reads the first worksheet of an .xls workbook into the active sheet, for the four main
        /// tables only. For any other Tag the file is opened and read, but nothing on the sheet
        /// changes.
        /// </summary>
        private void ExcelImport()
        {
            //财务报表路径
            OpenFileDialog ofd = new OpenFileDialog();
            // Only .xls is offered, which matches the HSSF workbook class used below.
            ofd.Filter = "Excel 文件(*.xls)|*.xls";

            //选择文件的路径
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                //打开文件
                FileStream file = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read);

                //利用npoi控件加载excel
                NPOI.HSSF.UserModel.HSSFWorkbook hssfworkbook = new NPOI.HSSF.UserModel.HSSFWorkbook(file);


                //读取excel的第一张表数据
                NPOI.HSSF.UserModel.HSSFSheet sheet = (NPOI.HSSF.UserModel.HSSFSheet)hssfworkbook.GetSheetAt(0);
                // NPOI row and cell indexes are zero-based and taken at the same positions as the
                // sheet. For example, sheet row 5, column 2 reads Excel row 5, cell 2.
                if ((int)fpSpread1.ActiveSheet.Tag == 951)
                {
                    //行
                    for (int r = 5; r <= 38; r++)
                    {
                        //excel中获取行
                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(r);

                        //把excel表格数据 赋值给表格的列
                        for (int c = 2; c <= 3; c++)
                        {
                            // Only a cell whose text is exactly "--" is protected here, whereas
                            // the loaders skip any text that contains it.
                            if (fpSpread1.ActiveSheet.Cells[r, c].Text != "--")
                            {
                                // CREATE_NULL_AS_BLANK returns a blank cell in place of a missing
                                // one. A missing Excel row, however, gives a null row, and the
                                // GetCell call then throws; tsbExcelImport_Click reports that.
                                fpSpread1.ActiveSheet.Cells[r, c].Text = HSSFOp.GetCellString(row.GetCell(c, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-证券类-利润表-导入数据");
                }
                // For this table the Excel data sits one row lower. Sheet row 7 reads Excel row 8
                // and sheet row 40 reads Excel row 41, across columns 2 to 19.
                if ((int)fpSpread1.ActiveSheet.Tag == 952)
                {
                    //行
                    for (int r = 7; r <= 40; r++)
                    {
                        //excel中获取行
                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(r + 1);

                        //把excel表格数据 赋值给表格的列
                        for (int c = 2; c <= 19; c++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[r, c].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[r, c].Text = HSSFOp.GetCellString(row.GetCell(c, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-证券类-变动表-导入数据");
                }
                // Cash-flow rows 5 to 43, columns 2 and 3, read from the same Excel rows.
                if ((int)fpSpread1.ActiveSheet.Tag == 953)
                {
                    //行
                    for (int r = 5; r <= 43; r++)
                    {
                        //excel中获取行
                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(r);

                        //把excel表格数据 赋值给表格的列
                        for (int c = 2; c <= 3; c++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[r, c].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[r, c].Text = HSSFOp.GetCellString(row.GetCell(c, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-证券类-现金流量表-导入数据");
                }
                // Balance-sheet rows 6 to 42, both value pairs in columns 2–3 and 6–7, read from
                // the same Excel rows.
                if ((int)fpSpread1.ActiveSheet.Tag == 954)
                {
                    //行
                    for (int r = 6; r <= 42; r++)
                    {
                        //excel中获取行
                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(r);

                        //把excel表格数据 赋值给表格的列
                        for (int c = 2; c <= 3; c++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[r, c].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[r, c].Text = HSSFOp.GetCellString(row.GetCell(c, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                        for (int c = 6; c <= 7; c++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[r, c].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[r, c].Text = HSSFOp.GetCellString(row.GetCell(c, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-证券类-资产负债表-导入数据");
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
                // Any exception from the dialog, the file or the cells ends the import with one
                // warning. It is not logged, and cells written before the failure keep their new
                // values.
                MessageEx.ShowWarnMsg("导入Excel发生错误！");
            }
        }

        private void ExcelDownload()
        {
            //财务报表路径
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel 文件(*.xls)|*.xls";
            // Overwritten in every valid case; the default case throws before it can be used.
            byte[] input = Encoding.Default.GetBytes("财务报表-保险类-下载模板");
            string name;
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                // Templates exist only for the four main tables. Every other sheet raises an
                // error, which the caller reports.
                case 951:
                    // The chained assignment gives the dialog title, the suggested file name and
                    // name the same text.
                    sfd.Title = sfd.FileName = name = "财务报表-证券类-利润表";
                    input = Properties.Resources.Cwbb2013ZqlLrb;
                    break;
                case 952:
                    sfd.Title = sfd.FileName = name = "财务报表-证券类-所有者权益变动表";
                    input = Properties.Resources.Cwbb2013ZqlBdb;
                    break;
                case 953:
                    sfd.Title = sfd.FileName = name = "财务报表-证券类-现金流量表";
                    input = Properties.Resources.Cwbb2013ZqlXjllb;
                    break;
                case 954:
                    sfd.Title = sfd.FileName = name = "财务报表-证券类-资产负债表";
                    input = Properties.Resources.Cwbb2013ZqlZcfzb;
                    break;
                default:
                    throw new Exception("表代号错误");
            }
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Writes the embedded template bytes unchanged. The stream is not closed if Write
                // throws.
                FileStream sw = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write);
                sw.Write(input, 0, input.Length);
                sw.Close();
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
                // The exception message is appended, so for sheets without a template the default
                // case's text appears in the warning.
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        #endregion

        #region 表信息、审核结果

        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                // DataBoundItem is cast with as. The rows come from lstMustNoSave in
                // tsbDeclare_Click, so each one is a TS_SB_SBReport.
                TS_SB_SBReport tempRow = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;

                // Shows each report as "short name(full name)". The IsMust and IsSaved flags are
                // shown as check marks.
                dgvBXX.Rows[i].Cells[this.colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", tempRow.TS_BB_BXX.BJC, tempRow.TS_BB_BXX.BSM);

                if (tempRow.IsMust)
                {
                    dgvBXX.Rows[i].Cells[this.colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[this.colIsMust.Name].Value = "";
                }

                if (tempRow.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Value = "√";
                }
                else
                {
                    // Unsaved reports get a red cross, while saved ones get a check mark in the
                    // default colour.
                    dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Style.ForeColor = System.Drawing.Color.Red;
                }
            }
        }

        #endregion

        #region 全屏

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmTS_CW_ZQ_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape toggles full screen, so it also enters full screen when the window is not in
            // it.
            if (e.KeyCode == Keys.Escape)
            {
                this.tsbFullScreen_Click(null, null);
            }
        }

        #endregion

        /// <summary>
        /// 刷新申报表头状态
        /// </summary>
        public void UpdateSBState()
        {
            // Public so that outside code can refresh the lock state. It works out the period
            // string the same way the loaders do.
            int iYJNBZEx = PublicInfo.Sys_Comp.CW_YJNBZ;

            string SQSYTEx = string.Empty;
            switch (iYJNBZEx)
            {
                case 1:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SQSYTEx = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SQSYTEx = TS_SB_Date.YearString;
                    break;
                default:
                    SQSYTEx = TS_SB_Date.MonthString;
                    break;
            }

            // Re-applies the lock state for the current period; called from outside after the
            // declaration state changes.
            FpSOperater.DeclareLocked(fpSpread1, ((int)TaxTypeEnum.CWBB).ToString(), SQSYTEx);
        }

        /// <summary>
        /// InitializeComponent attaches this to the spread's Change event. It has no body, so edits
        /// are tracked only through fpSpread1_EditChange.
        /// </summary>
        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
           
        }

        /// <summary>
        /// This is the handler InitializeComponent attaches to CellClick. It has no body, so clicks
        /// do nothing beyond the control's own behaviour.
        /// </summary>
        private void fpSpread1_CellClick_1(object sender, CellClickEventArgs e)
        {
            
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// Designer container. Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStrip1;
        /// <summary>
        /// Visibility is set per sheet in fpSpread1_ActiveSheetChanged, so it is visible only for
        /// Tag 952 or a code outside the ten.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbExtract;
        /// <summary>
        /// tsbAddLine and tsbDeleteLine get no Click handler in InitializeComponent. The code above
        /// only shows or hides them.
        /// </summary>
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
        /// Panel1 holds fpSpread1, and Panel2 holds tcInfo with the notes, report-list and
        /// check-result tabs.
        /// </summary>
        private System.Windows.Forms.SplitContainer scTBSM;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.ToolStripButton tsbTBSM;
        /// <summary>
        /// Its Checked value is the working copy of the current sheet's formula flag. The loaders
        /// set it from SFGSJY, and tsbFormula_CheckedChanged stores it per Tag.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbFormula;
        private System.Windows.Forms.ToolStripButton tsbExcelImport;
        private System.Windows.Forms.ToolStripButton tsbExcelDownload;
        private System.Windows.Forms.TabControl tcInfo;
        private System.Windows.Forms.TabPage tpTBSM;
        private System.Windows.Forms.TextBox txtTBSM;
        private System.Windows.Forms.TabPage tpBXX;
        /// <summary>
        /// Lists the required reports that are still unsaved after declaring. Its cells are filled
        /// in dgvBXX_DataBindingComplete.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTS_BB_BXXBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsMust;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsSaved;
        private System.Windows.Forms.TabPage tpSHJG;
        private System.Windows.Forms.ToolStripButton tsbFullScreen;
        /// <summary>
        /// Shows the declare dialog's LstResult, bound through the BSM, LC, SHGX and GZMS
        /// properties.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvSHJG;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultLC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultSHGX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultGZMS;
        private System.Windows.Forms.ToolStripButton tsbResetDeclare;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only when one exists; base.Dispose then releases the form and
            // its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar, and a split container with the spread above and the tab control
        /// below, then wires the handlers. tsbFormula starts checked and hidden, tsbExcelDownload
        /// starts hidden, and the spread's SheetTabClick, ActiveSheetChanged and EditChange events
        /// drive the loading and dirty tracking above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTS_CW_ZQ));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSelect = new System.Windows.Forms.ToolStripButton();
            this.tsbExcelDownload = new System.Windows.Forms.ToolStripButton();
            this.tsbExcelImport = new System.Windows.Forms.ToolStripButton();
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
            this.toolStrip1.Size = new System.Drawing.Size(999, 27);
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
            this.tsbExcelDownload.Image = ((System.Drawing.Image)(Properties.Resources.Excel));
            this.tsbExcelDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExcelDownload.Name = "tsbExcelDownload";
            this.tsbExcelDownload.Size = new System.Drawing.Size(80, 24);
            this.tsbExcelDownload.Text = "模板下载";
            this.tsbExcelDownload.Visible = false;
            this.tsbExcelDownload.Click += new System.EventHandler(this.tsbExcelDownload_Click);
            // 
            // tsbExcelImport
            // 
            this.tsbExcelImport.Image = ((System.Drawing.Image)(Properties.Resources.Excel));
            this.tsbExcelImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExcelImport.Name = "tsbExcelImport";
            this.tsbExcelImport.Size = new System.Drawing.Size(56, 24);
            this.tsbExcelImport.Text = "导入";
            this.tsbExcelImport.Click += new System.EventHandler(this.tsbExcelImport_Click);
            // 
            // tsbExtract
            // 
            this.tsbExtract.Image = ((System.Drawing.Image)(resources.GetObject("tsbExtract.Image")));
            this.tsbExtract.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExtract.Name = "tsbExtract";
            this.tsbExtract.Size = new System.Drawing.Size(56, 24);
            this.tsbExtract.Text = "提取";
            this.tsbExtract.Click += new System.EventHandler(this.tsbExtract_Click);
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
            this.tsbFormula.Image = ((System.Drawing.Image)(Properties.Resources.Formula));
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
            this.tsbTBSM.Image = ((System.Drawing.Image)(Properties.Resources._15));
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
            this.tsbFullScreen.Image = ((System.Drawing.Image)(Properties.Resources._29));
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
            this.scTBSM.Size = new System.Drawing.Size(999, 512);
            this.scTBSM.SplitterDistance = 289;
            this.scTBSM.TabIndex = 24;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, 运输发票, Row 0, Column 0, ";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new System.Drawing.Size(999, 289);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.TabStripRatio = 0.8D;
            this.fpSpread1.DialogKey += new FarPoint.Win.Spread.DialogKeyEventHandler(this.fpSpread1_DialogKey);
            this.fpSpread1.SheetTabClick += new FarPoint.Win.Spread.SheetTabClickEventHandler(this.fpSpread1_SheetTabClick);
            this.fpSpread1.ActiveSheetChanged += new System.EventHandler(this.fpSpread1_ActiveSheetChanged);
            this.fpSpread1.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread1_Change);
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick_1);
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
            this.tcInfo.Size = new System.Drawing.Size(999, 219);
            this.tcInfo.TabIndex = 2;
            // 
            // tpTBSM
            // 
            this.tpTBSM.Controls.Add(this.txtTBSM);
            this.tpTBSM.Location = new System.Drawing.Point(4, 4);
            this.tpTBSM.Name = "tpTBSM";
            this.tpTBSM.Padding = new System.Windows.Forms.Padding(3);
            this.tpTBSM.Size = new System.Drawing.Size(991, 193);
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
            this.txtTBSM.Size = new System.Drawing.Size(985, 187);
            this.txtTBSM.TabIndex = 0;
            // 
            // tpBXX
            // 
            this.tpBXX.Controls.Add(this.dgvBXX);
            this.tpBXX.Location = new System.Drawing.Point(4, 4);
            this.tpBXX.Name = "tpBXX";
            this.tpBXX.Padding = new System.Windows.Forms.Padding(3);
            this.tpBXX.Size = new System.Drawing.Size(991, 193);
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
            this.dgvBXX.Size = new System.Drawing.Size(985, 187);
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
            this.tpSHJG.Size = new System.Drawing.Size(991, 193);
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
            this.dgvSHJG.Size = new System.Drawing.Size(985, 187);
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
            // frmTS_CW_ZQ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(999, 539);
            this.Controls.Add(this.scTBSM);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmTS_CW_ZQ";
            this.Text = "财务报表证券类";
            this.Load += new System.EventHandler(this.frmTS_CW_ZQ_Load);
            this.Shown += new System.EventHandler(this.frmTS_CW_ZQ_Shown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.frmTS_CW_ZQ_PreviewKeyDown);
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

        #endregion
    }
}
