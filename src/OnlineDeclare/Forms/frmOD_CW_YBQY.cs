/*
 * Edits, checks, saves and imports four financial statements (balance sheet, income, cash flow,
 * equity changes), in general or consolidated form, on a spread control whose sheets carry their
 * table code in Tag. pubXMLFileLst holds per-sheet state: layout and data loaded, formula switch
 * and unsaved edits. A tab click sets bIsClickSheet, then fpSpread1_ActiveSheetChanged lays out
 * the sheet and Load_SB_Data fills it from the saved filing, or via LoadSQSJ from the previous
 * period. Data is keyed by taxpayer ID, table code and a period string chosen from CW_YJNBZ, and
 * saving replaces the detail rows under that header.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using NPOI.HSSF.UserModel;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.Forms.Properties;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 财务报表一般企业窗体【中华人民共和国企业会计准则】
    /// </summary>
    public partial class frmOD_CW_YBQY : Form, IFormState, IOD_SB_DeclareState
    {
        #region 全局变量

        /// <summary>
        /// 用于保存利润表期初栏次与期末栏次的对应关系
        /// </summary>
        private string[] lrb;

        /// <summary>
        /// 用于保存现金流表期初栏次与期末栏次的对应关系
        /// </summary>
        private string[] xjllb;

        /// <summary>
        /// 用于保存资产负债表期初栏次与期末栏次的对应关系
        /// </summary>
        private string[] zcfzb;

        /// <summary>
        /// 用来保存模块类型：首次申报、变更申报
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.首次;

        /// <summary>
        /// 当前所属期的开始
        /// </summary>
        private string sq_start = "";

        /// <summary>
        /// 当前所属期的结束
        /// </summary>
        private string sq_stop = "";

        /// <summary>
        /// 判断是否获取过钻天同行的数据
        /// </summary>
        private int zdtxBZ = 0;

        /// <summary>
        /// 已启用的表格所有XML文件信息  BXDYDA.XML注意是否需要跟主窗体操作的文件列表保持一致，
        /// 注意：修改设置时会发生变更
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();

        /// <summary>
        /// 表示进入标签事件 需要转换
        /// </summary>
        public bool bIsClickSheet = false;

        #endregion

        #region 构造方法

        /// <summary>
        /// 构造方法
        /// </summary>
        public frmOD_CW_YBQY()
        {
            // The designer controls are built first. init_var, which runs next, reads only
            // PublicInfo and OD_SB_Date and touches no control, so the order of the two calls
            // matters only if init_var is later changed to use controls.
            InitializeComponent();

            // The period bounds are fixed once, at construction. A change to CW_YJNBZ made after
            // the form exists is not reflected in sq_start or sq_stop, although every other method
            // re-reads CW_YJNBZ each time it runs.
            init_var();
        }

        #endregion

        #region 属性

        /// <summary>
        /// 一般企业还是总公司（总公司子公司填报口径是一样的，但子公司报表名字需要修改）
        /// </summary>
        public string YBorJTflag { get; set; }

        /// <summary>
        /// 界面操作模式：首次申报、变更申报
        /// </summary>
        public EnumModuleType ModuleType
        {
            // Reads the same field that frmOD_CW_GeneralQY_Load tests when it decides whether to
            // hide the add-line, delete-line, declare and feedback buttons.
            get
            {
                return pubModuleType;
            }
            // The value only matters before the Load event. Assigning it afterwards changes the
            // field but does not run the button hiding again, because that happens only inside
            // frmOD_CW_GeneralQY_Load.
            set
            {
                pubModuleType = value;
            }
        }

        #endregion

        #region 初始化变量

        /// <summary>
        /// 初始化变量
        /// </summary>
        public void init_var()
        {
            // CW_YJNBZ values 1, 2 and 3 mean monthly, quarterly and yearly. Anything else falls
            // back to monthly.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                // Monthly filing takes the start and end strings of the current month from
                // OD_SB_Date. The quarterly and yearly cases follow the same pattern with the
                // season and year values.
                case 1:
                    sq_start = OD_SB_Date.MonthStartString;         //月初
                    sq_stop = OD_SB_Date.MonthEndString;            //月末
                    break;
                case 2:
                    sq_start = OD_SB_Date.SeasonStartString;        //季初
                    sq_stop = OD_SB_Date.SeasonEndString;           //季末
                    break;
                case 3:
                    sq_start = OD_SB_Date.YearStartString;          //年初 2011-1-1
                    sq_stop = OD_SB_Date.YearEndString;             //年末 2011-12-31
                    break;
                default:
                    sq_start = OD_SB_Date.MonthStartString;         //月初
                    sq_stop = OD_SB_Date.MonthEndString;            //月末
                    break;
            }
            // These arrays hold up to 150 column mappings per statement and are never filled in
            // this form.
            lrb = new string[150];
            xjllb = new string[150];
            zcfzb = new string[150];
        }

        #endregion

        #region 加载类方法

        /// <summary>
        /// 加载OD_XMLFileInfo
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // The list is rebuilt from scratch, so every sheet is marked not loaded again.
            pubXMLFileLst.Clear();
            // Holds the table definitions of the chosen set. They are sorted and wrapped as
            // OD_XMLFileInfoEx entries below, and only those entries are kept in the field.
            List<OD_BB_BXX> lstBXX;
            // CW_LB 99 selects the group table set, and any other value selects the
            // general-enterprise set.
            if (PublicInfo.Sys_Comp.CW_LB == 0)
            {
                lstBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList((int)EnumOD_SB_UISZDM.财务报表一般企业);
            }
            else if (PublicInfo.Sys_Comp.CW_LB == 99)
            {
                lstBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList((int)EnumOD_SB_UISZDM.财务报表一般企业集团);
            }
            else
            {
                lstBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList((int)EnumOD_SB_UISZDM.财务报表一般企业);
            }
            // Sheets follow OrderNo. Other code indexes this list by sheet position, so the order
            // must match the sheet order.
            lstBXX = lstBXX.OrderBy(r => r.OrderNo).ToList();
            // One entry is made per table definition, in OrderNo order. Save, export and both
            // import paths later read progress text from this list by sheet index, so a change
            // here must keep list order and sheet order the same.
            for (int i = 0; i < lstBXX.Count; i++)
            {
                // IsVisible starts equal to IsMust, so a required table is always shown and an
                // optional one only through a selection record found below. Both load flags start
                // false so each sheet is laid out and filled afresh. Path.Combine returns XmlPath
                // unchanged when it is already a rooted path.
                OD_XMLFileInfoEx t = new OD_XMLFileInfoEx()
                {
                    OD_BB_BXX = lstBXX[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\OnlineDeclare\BBBY", lstBXX[i].XmlPath),
                    IsMust = lstBXX[i].IsMust == 1 ? true : false,
                    IsVisible = lstBXX[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(t);
            }

            //取消选择的
            string sJZRQ = string.Empty;
            // The stored selections are looked up with the same month, season or year string that
            // the loaders and savers use as the period key, so selections belong to one period
            // each.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    sJZRQ = OD_SB_Date.MonthString;
                    break;
                case 2:
                    sJZRQ = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    sJZRQ = OD_SB_Date.YearString;
                    break;
                default:
                    sJZRQ = OD_SB_Date.MonthString;
                    break;
            }
            // Selections saved for this taxpayer, table set and period. Each one names a table by
            // BDH, and the loop below uses only that field.
            List<OD_BB_BXXSel> lstBBXSel;
            if (PublicInfo.Sys_Comp.CW_LB == 0)
            {
                lstBBXSel = BLLFactory.BLLInstance.CreateOD_BB_BXXSel().GetModelList(
                PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表一般企业, sJZRQ);
            }
            else if (PublicInfo.Sys_Comp.CW_LB == 99)
            {
                lstBBXSel = BLLFactory.BLLInstance.CreateOD_BB_BXXSel().GetModelList(
                PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表一般企业集团, sJZRQ);
            }
            else
            {
                lstBBXSel = BLLFactory.BLLInstance.CreateOD_BB_BXXSel().GetModelList(
                    PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表一般企业, sJZRQ);
            }
            // Every selection is compared with every table entry. The inner break stops at the
            // first entry with a matching BDH, so if two entries shared a BDH only the first would
            // become visible.
            for (int i = 0; i < lstBBXSel.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    // A selected table code that matches no known table is ignored.
                    if (lstBBXSel[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        // Visibility is only ever switched on in this method. A selection record
                        // therefore cannot hide a table, and a required table stays visible
                        // whatever the selection holds.
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }


        #endregion

        #region 加载表格数据

        /// <summary>
        /// 加载表格数据
        /// </summary>
        /// <param name="inBDH">表单代号</param>
        private void Load_SB_Data(int inBDH)
        {
            #region 强制条件

            // If no sheet has this table code as its Tag, an empty SheetView stays in use, and the
            // loaders below write into that detached sheet.
            SheetView sheetView = new SheetView();
            // All sheets are scanned without stopping early, so if two sheets carried the same Tag
            // the later one would be used. Every sheet must hold a boxed int Tag, because the
            // unboxing cast throws on null or on a value of another type.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sheetView = fpSpread1.Sheets[i];
                }
            }
            // Precondition check. The entry for this code must already have its XML layout loaded,
            // which fpSpread1_ActiveSheetChanged arranges by calling
            // FpSOperater.LoadSpreadSheetActiveEx just before this method.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // Loading data before the XML layout is an error. The layout provides the
                    // line-number and "--" cells that the loaders depend on.
                    if (pubXMLFileLst[i].IsLoadXML == false)
                    {
                        // The exception is not caught here. From fpSpread1_ActiveSheetChanged it
                        // reaches that handler's caller; inside Save_SB_All it is logged, the
                        // loaded mark is rolled back and the whole save fails without writing
                        // anything.
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            #endregion

            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // The formula switch is reapplied every time, even when the data is already
                    // loaded. This keeps checking consistent with the stored per-sheet setting.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);

                    // Data is read from the database only once per sheet. Later visits keep
                    // whatever the user has typed since.
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    // The loaded mark is set before the loader runs. If the loader then throws,
                    // the sheet still counts as loaded; Save_SB_All undoes the mark only for
                    // sheets that were not loaded before its own pass.
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }
            //资产负债表
            if (inBDH == (int)EnumOD_SB_ZXBBZL.资产负债表)
            {
                // Each loader serves both the general and the consolidated code of a statement.
                // Inside, the storage code is chosen from YBorJTflag, not from inBDH, so the flag
                // alone decides which saved filing is read.
                LoadCW_YBQY_ZCFZ(sheetView);
            }
            //利润表
            if (inBDH == (int)EnumOD_SB_ZXBBZL.利润表)
            {
                LoadCW_YBQY_LRB(sheetView);
            }
            //现金流量表
            if (inBDH == (int)EnumOD_SB_ZXBBZL.现金流量表)
            {
                LoadCW_YBQY_XJLL(sheetView);
            }
            //企业变动表
            if (inBDH == (int)EnumOD_SB_ZXBBZL.所有者权益变动表)
            {
                LoadCW_YBQY_QYBD(sheetView);
            }
            //资产负债表
            if (inBDH == (int)EnumOD_SB_ZXBBZL.合并资产负债表)
            {
                // A consolidated balance sheet goes to the same loader as the general one; that
                // loader reads the consolidated storage code only when YBorJTflag is "JTQY".
                LoadCW_YBQY_ZCFZ(sheetView);
            }
            //利润表
            if (inBDH == (int)EnumOD_SB_ZXBBZL.合并利润表)
            {
                LoadCW_YBQY_LRB(sheetView);
            }
            //现金流量表
            if (inBDH == (int)EnumOD_SB_ZXBBZL.合并现金流量表)
            {
                LoadCW_YBQY_XJLL(sheetView);
            }
            //企业变动表
            if (inBDH == (int)EnumOD_SB_ZXBBZL.合并所有者权益变动表)
            {
                LoadCW_YBQY_QYBD(sheetView);
            }
        }

        /// <summary>
        /// 加载资产负债表
        /// </summary>
        /// <param name="sv">表格对象</param>
        private void LoadCW_YBQY_ZCFZ(SheetView sv)
        {
            #region 获得年月日

            // jzrq picks which OD_SB_Date strings are used: sJZRQ becomes the period key of the
            // stored header, and sSSSQ the span text written into the sheet's period cell.
            int jzrq = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sJZRQ = null;
            string sSSSQ = string.Empty;
            switch (jzrq)
            {
                case 1:
                    sJZRQ = OD_SB_Date.MonthString;
                    sSSSQ = OD_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sJZRQ = OD_SB_Date.SeasonString;
                    sSSSQ = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sJZRQ = OD_SB_Date.YearString;
                    sSSSQ = OD_SB_Date.YearSpanString;
                    break;
                // For an unknown frequency sJZRQ falls back to the month string but sSSSQ keeps
                // its empty initial value, so the period cell is blanked while data still loads
                // for the month.
                default:
                    sJZRQ = OD_SB_Date.MonthString;
                    break;
            }
            // The header goes to the active sheet, not sv. Callers make sv the active sheet before
            // loading.
            fpSpread1.ActiveSheet.Cells[2, 0].Text = sSSSQ;
            // The taxpayer ID goes to row 3, column 0 and the name to row 2, column 4. The name
            // column differs per statement to fit each layout: 4 here, 2 for income, 1 for equity
            // changes, and none at all for cash flow.
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 4].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();

            #endregion

            // Row 1, column 0 holds the subtitle. Only "JTQY" gets the group wording; "YBQY", any
            // other text and null all get the general wording.
            if (YBorJTflag == "YBQY")
            {
                sv.Cells[1, 0].Text = "（适用执行企业会计准则的一般企业）";
            }
            else if (YBorJTflag == "JTQY")
            {
                sv.Cells[1, 0].Text = "（适用执行企业会计准则的集团企业）";
            }
            else
            {
                sv.Cells[1, 0].Text = "（适用执行企业会计准则的一般企业）";
            }

            int xBDH = (int)EnumOD_SB_ZXBBZL.资产负债表;
            // xBDH is the table code under which this statement is read and stored. It depends
            // only on YBorJTflag, not on the sheet's Tag, and the same three-way test is repeated
            // in the matching save method.
            if (YBorJTflag == "YBQY")
            {
                xBDH = (int)EnumOD_SB_ZXBBZL.资产负债表;
            }
            else if (YBorJTflag == "JTQY")
            {
                xBDH = (int)EnumOD_SB_ZXBBZL.合并资产负债表;
            }
            else
            {
                xBDH = (int)EnumOD_SB_ZXBBZL.资产负债表;
            }
            // The header is looked up by taxpayer ID, storage code and period. SaveSheet1Zcfz uses
            // the same three values to find or create it, so a filing saved there is found here on
            // the next load.
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                PublicInfo.Sys_Comp.NSRSBH, xBDH, sJZRQ);
            if (model != null)
            {
                // Any SFGSJY value other than EnumOD_SB_SFGSJY.是 switches checking off for this
                // sheet. In both branches the handler is called directly after Checked is set.
                if (model.SFGSJY == (int)EnumOD_SB_SFGSJY.是)
                {
                    tsbFormula.Checked = true;
                    // The handler is called directly so the saved formula setting takes effect
                    // now, even if Checked did not change.
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows are fetched by the header's BXH, which is passed to GetModelList as
                // a filter string built by concatenation.
                IList<OD_CW_YBQY_Zcfzb> lstZcfzb = BLLFactory.BLLInstance.CreateOD_CW_YBQY_Zcfzb().GetModelList("BXH=" + model.BXH);
                // The left half is matched by line number rather than position. Lines 1 to 34 are
                // sheet rows 6 to 39, and the LC is read from column 1.
                for (int i = 1; i <= 34; i++)
                {
                    // Example: if sheet row 8 shows "3" in column 1, the stored row with LC 3
                    // writes its QMYE to column 2 and its NCYE to column 3. Every stored row is
                    // compared, so with duplicate LC values the last one in the list wins.
                    int lc = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 5, 1].Text);
                    for (int j = 0; j < lstZcfzb.Count; j++)
                    {
                        if (lstZcfzb[j].LC == lc)
                        {
                            // Cells containing "--" are fixed placeholders and are never
                            // overwritten. The opening column is written under the same test as
                            // the closing column.
                            if (!sv.Cells[i + 5, 2].Text.Contains("--"))
                            {
                                sv.Cells[i + 5, 2].Text = lstZcfzb[j].QMYE.ToString();
                                sv.Cells[i + 5, 3].Text = lstZcfzb[j].NCYE.ToString();
                            }
                        }
                    }
                }
                // The right half covers rows 6 to 45. The line number is read from column 5, and
                // the closing and opening balances go to columns 6 and 7, matched the same way as
                // on the left.
                for (int i = 1; i <= 40; i++)
                {
                    int lc = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 5, 5].Text);
                    for (int j = 0; j < lstZcfzb.Count; j++)
                    {
                        if (lstZcfzb[j].LC == lc)
                        {
                            if (!sv.Cells[i + 5, 6].Text.Contains("--"))
                            {
                                sv.Cells[i + 5, 6].Text = lstZcfzb[j].QMYE.ToString();
                                sv.Cells[i + 5, 7].Text = lstZcfzb[j].NCYE.ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                // With no saved filing for this period, balance-sheet checking starts off. The
                // prior period is then used to fill in the form.
                tsbFormula.Checked = false;
                tsbFormula_CheckedChanged(null, null);
                // LoadSQSJ fills the active sheet rather than sv, so this prefill reaches sv only
                // while sv is the active sheet, as it is when fpSpread1_ActiveSheetChanged drives
                // the load.
                LoadSQSJ();
            }
        }

        /// <summary>
        /// 加载利润表
        /// </summary>
        /// <param name="sv">表格对象</param>
        private void LoadCW_YBQY_LRB(SheetView sv)
        {
            #region 获得年月日

            int jzrq = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sJZRQ = null;
            string sSSSQ = string.Empty;
            switch (jzrq)
            {
                case 1:
                    sJZRQ = OD_SB_Date.MonthString;
                    sSSSQ = OD_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sJZRQ = OD_SB_Date.SeasonString;
                    sSSSQ = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sJZRQ = OD_SB_Date.YearString;
                    sSSSQ = OD_SB_Date.YearSpanString;
                    break;
                default:
                    sJZRQ = OD_SB_Date.MonthString;
                    break;
            }
            fpSpread1.ActiveSheet.Cells[2, 0].Text = sSSSQ;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // On the income statement layout the taxpayer name goes to row 2, column 2; the period
            // and taxpayer ID cells are the same as on the balance sheet.
            fpSpread1.ActiveSheet.Cells[2, 2].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();

            #endregion

            if (YBorJTflag == "YBQY")
            {
                sv.Cells[1, 0].Text = "（适用执行企业会计准则的一般企业）";
            }
            else if (YBorJTflag == "JTQY")
            {
                sv.Cells[1, 0].Text = "（适用执行企业会计准则的集团企业）";
            }
            else
            {
                sv.Cells[1, 0].Text = "（适用执行企业会计准则的一般企业）";
            }

            int xBDH = (int)EnumOD_SB_ZXBBZL.利润表;
            if (YBorJTflag == "YBQY")
            {
                xBDH = (int)EnumOD_SB_ZXBBZL.利润表;
            }
            else if (YBorJTflag == "JTQY")
            {
                xBDH = (int)EnumOD_SB_ZXBBZL.合并利润表;
            }
            else
            {
                xBDH = (int)EnumOD_SB_ZXBBZL.利润表;
            }
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                PublicInfo.Sys_Comp.NSRSBH, xBDH, sJZRQ);
            // A saved filing restores its own formula switch. Without one, checking starts on for
            // the income statement, unlike the balance sheet, which starts off.
            if (model != null)
            {
                if (model.SFGSJY == (int)EnumOD_SB_SFGSJY.是)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // All detail rows under the header are read. The loop below uses them in the order
                // GetModelList returns, since its cap of 34 counts list positions and not LC
                // values.
                IList<OD_CW_YBQY_Lrb> lstLrb = BLLFactory.BLLInstance.CreateOD_CW_YBQY_Lrb().GetModelList("BXH=" + model.BXH);
                // Stored rows are placed by their own LC at row LC + 5, and at most the first 34
                // are used.
                for (int i = 0; i < lstLrb.Count && (i <= 33); i++)
                {
                    if (!sv.Cells[lstLrb[i].LC + 5, 2].Text.Contains("--"))
                    {
                        // BQJE fills the current-period column 2 and SNJE the prior-year column 3,
                        // each only where the cell has no "--". For example, a stored row with LC
                        // 4 lands on row 4 + 5 = 9.
                        sv.Cells[lstLrb[i].LC + 5, 2].Text = lstLrb[i].BQJE.ToString();
                    }
                    if (!sv.Cells[lstLrb[i].LC + 5, 3].Text.Contains("--"))
                    {
                        sv.Cells[lstLrb[i].LC + 5, 3].Text = lstLrb[i].SNJE.ToString();
                    }
                }
            }
            else
            {
                //增加利润公式校验的开关
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                // Checking is switched on before the prefill, so figures copied from the previous
                // period are checked on the next save like typed ones.
                LoadSQSJ();
            }
        }

        /// <summary>
        /// 加载现金流量表
        /// </summary>
        /// <param name="sv">表格对象</param>
        private void LoadCW_YBQY_XJLL(SheetView sv)
        {
            #region 获得年月日

            int jzrq = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sJZRQ = null;
            string sSSSQ = string.Empty;
            switch (jzrq)
            {
                case 1:
                    sJZRQ = OD_SB_Date.MonthString;
                    sSSSQ = OD_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sJZRQ = OD_SB_Date.SeasonString;
                    sSSSQ = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sJZRQ = OD_SB_Date.YearString;
                    sSSSQ = OD_SB_Date.YearSpanString;
                    break;
                default:
                    sJZRQ = OD_SB_Date.MonthString;
                    break;
            }
            fpSpread1.ActiveSheet.Cells[2, 0].Text = sSSSQ;
            // Only the period and taxpayer ID are written for the cash flow statement; this layout
            // gets no name cell.
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();

            #endregion

            if (YBorJTflag == "YBQY")
            {
                sv.Cells[1, 0].Text = "（适用执行企业会计准则的一般企业）";
            }
            else if (YBorJTflag == "JTQY")
            {
                sv.Cells[1, 0].Text = "（适用执行企业会计准则的集团企业）";
            }
            else
            {
                sv.Cells[1, 0].Text = "（适用执行企业会计准则的一般企业）";
            }

            int xBDH = (int)EnumOD_SB_ZXBBZL.现金流量表;
            if (YBorJTflag == "YBQY")
            {
                xBDH = (int)EnumOD_SB_ZXBBZL.现金流量表;
            }
            else if (YBorJTflag == "JTQY")
            {
                xBDH = (int)EnumOD_SB_ZXBBZL.合并现金流量表;
            }
            else
            {
                xBDH = (int)EnumOD_SB_ZXBBZL.现金流量表;
            }
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                PublicInfo.Sys_Comp.NSRSBH, xBDH, sJZRQ);

            if (model != null)
            {
                if (model.SFGSJY == (int)EnumOD_SB_SFGSJY.是)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Rows come back under the header's BXH. The cap of 38 below matches the 38 rows
                // that SaveSheet3Xjll writes, LC 0 to 37.
                IList<OD_CW_YBQY_Xjllb> lstXjllb = BLLFactory.BLLInstance.CreateOD_CW_YBQY_Xjllb().GetModelList("BXH=" + model.BXH);
                // At most 38 stored cash flow rows are used, each placed at row LC + 5.
                for (int i = 0; i < lstXjllb.Count && i < 38; i++)
                {
                    if (!sv.Cells[lstXjllb[i].LC + 5, 2].Text.Contains("--"))
                    {
                        // BQJE goes to column 2 and SNJE to column 3. LC 0 lands on row 5, which
                        // is the same row SaveSheet3Xjll reads for LC 0, so the round trip keeps
                        // values in place.
                        sv.Cells[lstXjllb[i].LC + 5, 2].Text = lstXjllb[i].BQJE.ToString();
                    }
                    if (!sv.Cells[lstXjllb[i].LC + 5, 3].Text.Contains("--"))
                    {
                        sv.Cells[lstXjllb[i].LC + 5, 3].Text = lstXjllb[i].SNJE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                // With no saved filing, checking starts on and LoadSQSJ copies the previous
                // period's SNJE figures into column 3.
                LoadSQSJ();
            }
        }

        /// <summary>
        /// 加载企业变动表
        /// </summary>
        /// <param name="sv">表格对象</param>
        private void LoadCW_YBQY_QYBD(SheetView sv)
        {
            #region 获得年月日

            int jzrq = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sJZRQ = null;
            string sSSSQ = string.Empty;
            switch (jzrq)
            {
                case 1:
                    sJZRQ = OD_SB_Date.MonthString;
                    sSSSQ = OD_SB_Date.MonthSpanString;
                    break;
                case 2:
                    sJZRQ = OD_SB_Date.SeasonString;
                    sSSSQ = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    sJZRQ = OD_SB_Date.YearString;
                    sSSSQ = OD_SB_Date.YearSpanString;
                    break;
                default:
                    sJZRQ = OD_SB_Date.MonthString;
                    break;
            }
            fpSpread1.ActiveSheet.Cells[2, 0].Text = sSSSQ;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // On the equity statement layout the taxpayer name goes to row 2, column 1.
            fpSpread1.ActiveSheet.Cells[2, 1].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();

            #endregion

            if (YBorJTflag == "YBQY")
            {
                sv.Cells[1, 0].Text = "（适用执行企业会计准则的一般企业）";
            }
            else if (YBorJTflag == "JTQY")
            {
                sv.Cells[1, 0].Text = "（适用执行企业会计准则的集团企业）";
            }
            else
            {
                sv.Cells[1, 0].Text = "（适用执行企业会计准则的一般企业）";
            }

            int xBDH = (int)EnumOD_SB_ZXBBZL.所有者权益变动表;
            if (YBorJTflag == "YBQY")
            {
                xBDH = (int)EnumOD_SB_ZXBBZL.所有者权益变动表;
            }
            else if (YBorJTflag == "JTQY")
            {
                xBDH = (int)EnumOD_SB_ZXBBZL.合并所有者权益变动表;
            }
            else
            {
                xBDH = (int)EnumOD_SB_ZXBBZL.所有者权益变动表;
            }
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                PublicInfo.Sys_Comp.NSRSBH, xBDH, sJZRQ);
            if (model != null)
            {
                if (model.SFGSJY == (int)EnumOD_SB_SFGSJY.是)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_YBQY_Syzqybdb> lstSyzqybdb = BLLFactory.BLLInstance.CreateOD_CW_YBQY_Syzqybdb().GetModelList("BXH=" + model.BXH);
                // Equity rows are placed at row LC + 5. Stored LC starts at 1, so the first data
                // row is sheet row 6.
                for (int i = 0; i < lstSyzqybdb.Count; i++)
                {
                    if (!sv.Cells[lstSyzqybdb[i].LC + 5, 2].Text.Contains("--"))
                    {
                        // Current-year fields fill columns 2 to 8 in the order BN1, BN2, BN3,
                        // BnQtzhsy, BN4, BN5, BN6. SaveSheet4QYBD reads the same columns in the
                        // same order, so each value returns to its own cell after a save and
                        // reload.
                        sv.Cells[lstSyzqybdb[i].LC + 5, 2].Text = lstSyzqybdb[i].BN1.ToString();
                    }
                    if (!sv.Cells[lstSyzqybdb[i].LC + 5, 3].Text.Contains("--"))
                    {
                        sv.Cells[lstSyzqybdb[i].LC + 5, 3].Text = lstSyzqybdb[i].BN2.ToString();
                    }
                    if (!sv.Cells[lstSyzqybdb[i].LC + 5, 4].Text.Contains("--"))
                    {
                        sv.Cells[lstSyzqybdb[i].LC + 5, 4].Text = lstSyzqybdb[i].BN3.ToString();
                    }
                    if (!sv.Cells[lstSyzqybdb[i].LC + 5, 5].Text.Contains("--"))
                    {
                        sv.Cells[lstSyzqybdb[i].LC + 5, 5].Text = lstSyzqybdb[i].BnQtzhsy.ToString();
                    }
                    if (!sv.Cells[lstSyzqybdb[i].LC + 5, 6].Text.Contains("--"))
                    {
                        sv.Cells[lstSyzqybdb[i].LC + 5, 6].Text = lstSyzqybdb[i].BN4.ToString();
                    }
                    if (!sv.Cells[lstSyzqybdb[i].LC + 5, 7].Text.Contains("--"))
                    {
                        sv.Cells[lstSyzqybdb[i].LC + 5, 7].Text = lstSyzqybdb[i].BN5.ToString();
                    }
                    if (!sv.Cells[lstSyzqybdb[i].LC + 5, 8].Text.Contains("--"))
                    {
                        sv.Cells[lstSyzqybdb[i].LC + 5, 8].Text = lstSyzqybdb[i].BN6.ToString();
                    }
                    //上年金额
                    if (!sv.Cells[lstSyzqybdb[i].LC + 5, 9].Text.Contains("--"))
                    {
                        // Prior-year fields SN1, SN2, SN3, SnQtzhsy, SN4, SN5, SN6 fill columns 9
                        // to 15, the current-year pattern shifted seven columns to the right.
                        sv.Cells[lstSyzqybdb[i].LC + 5, 9].Text = lstSyzqybdb[i].SN1.ToString();
                    }
                    if (!sv.Cells[lstSyzqybdb[i].LC + 5, 10].Text.Contains("--"))
                    {
                        sv.Cells[lstSyzqybdb[i].LC + 5, 10].Text = lstSyzqybdb[i].SN2.ToString();
                    }
                    if (!sv.Cells[lstSyzqybdb[i].LC + 5, 11].Text.Contains("--"))
                    {
                        sv.Cells[lstSyzqybdb[i].LC + 5, 11].Text = lstSyzqybdb[i].SN3.ToString();
                    }
                    if (!sv.Cells[lstSyzqybdb[i].LC + 5, 12].Text.Contains("--"))
                    {
                        sv.Cells[lstSyzqybdb[i].LC + 5, 12].Text = lstSyzqybdb[i].SnQtzhsy.ToString();
                    }
                    if (!sv.Cells[lstSyzqybdb[i].LC + 5, 13].Text.Contains("--"))
                    {
                        sv.Cells[lstSyzqybdb[i].LC + 5, 13].Text = lstSyzqybdb[i].SN4.ToString();
                    }
                    if (!sv.Cells[lstSyzqybdb[i].LC + 5, 14].Text.Contains("--"))
                    {
                        sv.Cells[lstSyzqybdb[i].LC + 5, 14].Text = lstSyzqybdb[i].SN5.ToString();
                    }
                    if (!sv.Cells[lstSyzqybdb[i].LC + 5, 15].Text.Contains("--"))
                    {
                        sv.Cells[lstSyzqybdb[i].LC + 5, 15].Text = lstSyzqybdb[i].SN6.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                // With no saved filing, checking starts on and LoadSQSJ copies both year blocks of
                // the previous period's equity statement.
                LoadSQSJ();
            }
        }

        #endregion

        #region 检查表格数据是否通过

        /// <summary>
        /// 检查数据
        /// </summary>
        /// <param name="sv">表格对象</param>
        private bool Check_Data(SheetView sv)
        {
            // Any cell still being edited is committed first, so the check reads what the user
            // typed.
            fpSpread1.StopCellEditing();
            // Tag must be a boxed int. The general and the consolidated balance-sheet codes get
            // identical rules, and sheets of any other code pass straight through to the final
            // return.
            if ((int)sv.Tag == (int)EnumOD_SB_ZXBBZL.资产负债表)
            {
                //我们修改过公式，企业要求资产总计不为0
                if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[39, 2].Text) <= 0)
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n33行“资产总计期末余额必须大于0.00”，保存失败");
                    return false;
                }
            }
            if ((int)sv.Tag == (int)EnumOD_SB_ZXBBZL.合并资产负债表)
            {
                //我们修改过公式，企业要求资产总计不为0
                if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[39, 2].Text) <= 0)
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n33行“资产总计期末余额必须大于0.00”，保存失败");
                    return false;
                }
            }

            //非常重要的判断，是否进行公式校验，失去此判断，填报困难
            if (tsbFormula.Checked)
            {
                // Rows 39 and 45 are compared column by column: closing column 2 with column 6,
                // opening column 3 with column 7. Decimal comparison is exact, so 1000.00 against
                // 1000.01 fails and blocks the save.
                if ((int)sv.Tag == (int)EnumOD_SB_ZXBBZL.资产负债表)
                {
                    //33行与71行相等
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[39, 2].Text) != OD_DataConvert.GetDecimalFromCellText(sv.Cells[45, 6].Text) ||
                        OD_DataConvert.GetDecimalFromCellText(sv.Cells[39, 3].Text) != OD_DataConvert.GetDecimalFromCellText(sv.Cells[45, 7].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n33行不等于71行，不能保存");
                        return false;
                    }
                }

                if ((int)sv.Tag == (int)EnumOD_SB_ZXBBZL.合并资产负债表)
                {
                    //33行与71行相等
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[39, 2].Text) != OD_DataConvert.GetDecimalFromCellText(sv.Cells[45, 6].Text) ||
                        OD_DataConvert.GetDecimalFromCellText(sv.Cells[39, 3].Text) != OD_DataConvert.GetDecimalFromCellText(sv.Cells[45, 7].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n33行不等于71行，不能保存");
                        return false;
                    }
                }
            }
            // Sheets of other codes, and balance sheets that pass both rules, return true so the
            // caller goes on to save.
            return true;
        }

        #endregion

        #region 保存数据

        /// <summary>
        /// 保存数据，分表保存
        /// </summary>
        private void Save_SB_All()
        {
            // The first progress form is replaced before use. The outer catch closes whichever
            // instance the variable holds at the moment of the exception.
            frmProgress frmProgress = new frmProgress();
            try
            {
                #region 第1步、保存数据

                #region 显示进度条

                frmProgress = new frmProgress() { ProValue = 0, Text = @"正在保存报表..." };
                #endregion

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress is the share of sheets done so far. With 3 sheets it shows 0, 33,
                    // then 66; it never reaches 100 before the form is closed.
                    frmProgress.ProValue = (i * 100) / (fpSpread1.Sheets.Count);
                    // Progress text is taken from pubXMLFileLst by the same index as the sheet.
                    // This assumes the list order matches the sheet order.
                    frmProgress.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    // Sheet state is looked up by Tag rather than by index, so the rollback below
                    // finds the right entry even if list order and sheet order differ.
                    OD_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(x => x.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    // Records whether the sheet's data was loaded before this pass, so a failure
                    // can tell a sheet loaded just now apart from one loaded earlier.
                    bool bWasLoaded = info != null && info.IsLoadData;
                    try
                    {
                        // Setting the click flag, switching the active sheet, then calling the
                        // change handler directly makes every sheet load its layout and data. Only
                        // then can every sheet be checked and saved.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        // This is called explicitly because setting ActiveSheet to the sheet that
                        // is already active may not raise the event.
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        // If this pass was the one that marked the sheet loaded, the mark is
                        // undone so a later visit loads it again. Rethrowing then sends control to
                        // the outer catch, which reports failure and saves nothing.
                        if (info != null && !bWasLoaded) { info.IsLoadData = false; }
                        throw;
                    }
                }
                // Every sheet has now been visited. Checks run next, before anything is written to
                // the database.
                frmProgress.Close();

                #endregion

                #region 第2步、检查数据

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Only sheets whose data was actually loaded are checked. A sheet the user
                    // never opened is skipped here, although it is still saved in step 3.
                    OD_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(temp => temp.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    // An entry must exist for every sheet's Tag. A missing one leaves info null,
                    // and reading IsLoadData then throws, which ends in the outer catch with the
                    // general error message.
                    if (!info.IsLoadData)
                    {
                        continue;
                    }
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        // The first sheet that fails the check is brought to the front, and
                        // nothing is saved.
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        // Returning from inside the try also skips the operation log at the end of
                        // this method, since that call sits after the try block.
                        return;
                    }
                }
                #endregion

                #region 第3步、保存数据

                // A fresh progress form is shown for the write step; the one used in step 1 was
                // closed above.
                frmProgress = new frmProgress() { ProValue = 0, Text = @"正在保存报表..." };
                frmProgress.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frmProgress.ProValue = (i * 100) / (fpSpread1.Sheets.Count);
                    // Progress text in this step uses the sheet's own SheetName rather than the
                    // list entry read by index in step 1.
                    frmProgress.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    //一般企业 资产负债表
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_ZXBBZL.资产负债表)
                    {
                        // Each sheet goes to the saver for its code. General and consolidated
                        // codes share a saver, and the saver picks the storage code from
                        // YBorJTflag.
                        SaveSheet1Zcfz(fpSpread1.Sheets[i]);
                    }
                    //一般企业 利润表
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_ZXBBZL.利润表)
                    {
                        SaveSheet2Lrb(fpSpread1.Sheets[i]);
                    }
                    //一般企业 现金流量表
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_ZXBBZL.现金流量表)
                    {
                        SaveSheet3Xjll(fpSpread1.Sheets[i]);
                    }
                    //一般企业 所有者权益变动表
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_ZXBBZL.所有者权益变动表)
                    {
                        SaveSheet4QYBD(fpSpread1.Sheets[i]);
                    }
                    //一般企业集团 资产负债表
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_ZXBBZL.合并资产负债表)
                    {
                        SaveSheet1Zcfz(fpSpread1.Sheets[i]);
                    }
                    //一般企业集团 利润表
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_ZXBBZL.合并利润表)
                    {
                        SaveSheet2Lrb(fpSpread1.Sheets[i]);
                    }
                    //一般企业集团 现金流量表
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_ZXBBZL.合并现金流量表)
                    {
                        SaveSheet3Xjll(fpSpread1.Sheets[i]);
                    }
                    //一般企业集团 所有者权益变动表
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_ZXBBZL.合并所有者权益变动表)
                    {
                        SaveSheet4QYBD(fpSpread1.Sheets[i]);
                    }

                    //保存成功后，写入状态
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                frmProgress.Close();
                // Activate brings this form back to the front after the progress form closes,
                // before the success message is shown.
                Activate();
                MessageEx.ShowOkMsg("全部保存成功！");

                #endregion
            }
            catch (Exception ex)
            {
                // Any failure in the three steps ends here: the progress form is closed, the error
                // is logged and a general error message is shown; the operation log below still
                // runs.
                frmProgress.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            //用户日志上传
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-一般企业-全部保存数据");
        }

        /// <summary>
        /// 保存一般企业 资产负债表
        /// </summary>
        /// <param name="sheet">表格对象</param>
        private void SaveSheet1Zcfz(SheetView sheet)
        {
            // bdh is the sheet's own code and selects its per-sheet formula switch. xBDH, below,
            // is the storage code, which is chosen from YBorJTflag and can differ from bdh.
            int bdh = (int)sheet.Tag;
            #region 获得年月日

            // The period key is chosen exactly as in LoadCW_YBQY_ZCFZ. If the two switches ever
            // diverged, saved data would be written under a period that the loader does not read.
            int jzrq = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sJZRQ = null;

            switch (jzrq)
            {
                case 1:
                    sJZRQ = OD_SB_Date.MonthString;
                    break;
                case 2:
                    sJZRQ = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    sJZRQ = OD_SB_Date.YearString;
                    break;
                default:
                    sJZRQ = OD_SB_Date.MonthString;
                    break;
            }

            #endregion
            int xBDH = (int)EnumOD_SB_ZXBBZL.资产负债表;
            if (YBorJTflag == "YBQY")
            {
                xBDH = (int)EnumOD_SB_ZXBBZL.资产负债表;
            }
            else if (YBorJTflag == "JTQY")
            {
                xBDH = (int)EnumOD_SB_ZXBBZL.合并资产负债表;
            }
            else
            {
                xBDH = (int)EnumOD_SB_ZXBBZL.资产负债表;
            }
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                PublicInfo.Sys_Comp.NSRSBH, xBDH, sJZRQ);
            // When no header row exists for this taxpayer, table and period, one is added and then
            // read back. The re-read is what gives the database-assigned BXH that the detail rows
            // need.
            if (model == null)
            {
                // A new header records taxpayer ID, storage code and period, the current time in
                // LRSJ, empty QSSJ and JZSJ, and the sheet's formula switch as read from
                // pubXMLFileLst.
                OD_BB_BSY m = new OD_BB_BSY
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = xBDH,
                        SSSQ = sJZRQ,
                        LRSJ = DateTime.Now,
                        QSSJ = string.Empty,
                        JZSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                    };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(m);
                model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.NSRSBH, xBDH, sJZRQ);
            }

            // If the header still cannot be read back after Add, no detail rows are written, yet
            // the operation log at the end is still recorded.
            if (model != null)
            {
                // The formula-check switch is stored on the header each time the sheet is saved,
                // so the next load restores the toggle state.
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                // The switch is written back on every save, including for a header that was just
                // created with the same value.
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(model);

                IList<OD_CW_YBQY_Zcfzb> data = new List<OD_CW_YBQY_Zcfzb>();

                // Left half of the balance sheet: sheet rows 6 to 39. Column 1 holds the line
                // number, column 2 the closing balance and column 3 the opening balance.
                for (int i = 1; i <= 34; i++)
                {
                    OD_CW_YBQY_Zcfzb zcfzb = new OD_CW_YBQY_Zcfzb();
                    // Example: row 8 holding "3" in column 1, "120.50" in column 2 and "100" in
                    // column 3 becomes LC 3, QMYE 120.50 and NCYE 100 under the current BXH.
                    zcfzb = new OD_CW_YBQY_Zcfzb()
                    {
                        BXH = model.BXH,
                        LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[i + 5, 1].Text),
                        NCYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 3].Text),
                        QMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 2].Text)
                    };
                    // Rows whose line-number cell is empty or not numeric parse to LC 0. They are
                    // headings, not data, and are not stored.
                    if (zcfzb.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();//保存值之前停止单元格的编辑状态
                    data.Add(zcfzb);
                }

                // Right half: rows 6 to 45. Column 5 holds the line number, column 6 the closing
                // balance and column 7 the opening balance.
                for (int i = 6; i <= 45; i++)
                {
                    OD_CW_YBQY_Zcfzb zcfzb = new OD_CW_YBQY_Zcfzb();
                    // The right half uses the loop variable directly as the row index, rows 6 to
                    // 45, where the left half uses i + 5; both cover the rows the loader fills.
                    zcfzb = new OD_CW_YBQY_Zcfzb()
                    {
                        BXH = model.BXH,
                        LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        NCYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                        QMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text)
                    };
                    // Right-half rows without a line number in column 5 are left out in the same
                    // way as left-half headings.
                    if (zcfzb.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();//保存值之前停止单元格的编辑状态
                    // Rows from both halves go into one list, so the whole balance sheet is
                    // replaced together under the same BXH.
                    data.Add(zcfzb);
                }

                // DeleteAddTran replaces every detail row under this BXH with the new list. Rows
                // left out here are deleted from the database.
                BLLFactory.BLLInstance.CreateOD_CW_YBQY_Zcfzb().DeleteAddTran(model.BXH, data);
            }
            //用户日志上传
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-一般企业-资产负债表-保存数据");
        }

        /// <summary>
        /// 保存一般企业 利润表
        /// </summary>
        /// <param name="sheet">表格对象</param>
        private void SaveSheet2Lrb(SheetView sheet)
        {
            // Editing is committed once, before any cell is read, so the value still in the editor
            // is included in the saved rows.
            fpSpread1.StopCellEditing();
            #region 获得年月日

            // dTemp, the sheet's Tag, selects the per-sheet formula switch; xBDH, below, decides
            // under which table code the rows are stored.
            int dTemp = (int)sheet.Tag;
            int jzrq = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sJZRQ = null;

            switch (jzrq)
            {
                case 1:
                    sJZRQ = OD_SB_Date.MonthString;
                    break;
                case 2:
                    sJZRQ = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    sJZRQ = OD_SB_Date.YearString;
                    break;
                default:
                    sJZRQ = OD_SB_Date.MonthString;
                    break;
            }

            #endregion
            int xBDH = (int)EnumOD_SB_ZXBBZL.利润表;
            if (YBorJTflag == "YBQY")
            {
                xBDH = (int)EnumOD_SB_ZXBBZL.利润表;
            }
            else if (YBorJTflag == "JTQY")
            {
                xBDH = (int)EnumOD_SB_ZXBBZL.合并利润表;
            }
            else
            {
                xBDH = (int)EnumOD_SB_ZXBBZL.利润表;
            }
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                PublicInfo.Sys_Comp.NSRSBH, xBDH, sJZRQ);
            if (model == null)
            {
                OD_BB_BSY m = new OD_BB_BSY
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = xBDH,
                        SSSQ = sJZRQ,
                        LRSJ = DateTime.Now,
                        QSSJ = string.Empty,
                        JZSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, dTemp)
                    };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(m);
                model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.NSRSBH, xBDH, sJZRQ);
            }

            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, dTemp);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(model);

                IList<OD_CW_YBQY_Lrb> data = new List<OD_CW_YBQY_Lrb>();

                // Income statement rows are stored by position, with LC = i and sheet row = i + 5.
                // LC 0 is sheet row 5, and 34 rows are written (LC 0 to 33).
                for (int i = 0; i <= 33; i++)
                {
                    OD_CW_YBQY_Lrb lrb = new OD_CW_YBQY_Lrb();
                    // Example: i = 3 reads row 8, columns 2 and 3, and stores LC 3 with BQJE and
                    // SNJE. LoadCW_YBQY_LRB later puts LC 3 back on row 3 + 5 = 8.
                    lrb = new OD_CW_YBQY_Lrb()
                    {
                        BXH = model.BXH,
                        LC = i,
                        BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 2].Text),
                        SNJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 3].Text)
                    };
                    // Unlike the balance sheet, no row is skipped here. Heading rows are stored as
                    // well, with whatever amounts their cells parse to.
                    data.Add(lrb);
                }

                // All 34 rows replace the header's previous detail rows in one DeleteAddTran call.
                BLLFactory.BLLInstance.CreateOD_CW_YBQY_Lrb().DeleteAddTran(model.BXH, data);
            }
            //用户日志上传
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-一般企业-利润表-保存数据");
        }

        /// <summary>
        /// 保存一般企业 现金流量表
        /// </summary>
        /// <param name="sheet">表格对象</param>
        private void SaveSheet3Xjll(SheetView sheet)
        {
            // As with the income statement, the sheet's own Tag selects the formula switch, while
            // the storage code below comes from YBorJTflag.
            int dTemp = (int)sheet.Tag;

            #region 获得年月日

            int jzrq = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sJZRQ = null;

            switch (jzrq)
            {
                case 1:
                    sJZRQ = OD_SB_Date.MonthString;
                    break;
                case 2:
                    sJZRQ = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    sJZRQ = OD_SB_Date.YearString;
                    break;
                default:
                    sJZRQ = OD_SB_Date.MonthString;
                    break;
            }
            #endregion

            int xBDH = (int)EnumOD_SB_ZXBBZL.现金流量表;
            if (YBorJTflag == "YBQY")
            {
                xBDH = (int)EnumOD_SB_ZXBBZL.现金流量表;
            }
            else if (YBorJTflag == "JTQY")
            {
                xBDH = (int)EnumOD_SB_ZXBBZL.合并现金流量表;
            }
            else
            {
                xBDH = (int)EnumOD_SB_ZXBBZL.现金流量表;
            }
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                PublicInfo.Sys_Comp.NSRSBH, xBDH, sJZRQ);
            if (model == null)
            {
                OD_BB_BSY m = new OD_BB_BSY
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = xBDH,
                        SSSQ = sJZRQ,
                        LRSJ = DateTime.Now,
                        QSSJ = string.Empty,
                        JZSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, dTemp)
                    };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(m);
                model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.NSRSBH, xBDH, sJZRQ);
            }

            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, dTemp);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(model);

                IList<OD_CW_YBQY_Xjllb> data = new List<OD_CW_YBQY_Xjllb>();

                // The cash flow statement stores 38 rows by position, with LC = i at sheet row i +
                // 5.
                for (int i = 0; i < 38; i++)
                {
                    OD_CW_YBQY_Xjllb xjllb = new OD_CW_YBQY_Xjllb();
                    // Example: i = 0 reads row 5 as LC 0, and i = 37 reads row 42 as LC 37, the
                    // last row written.
                    xjllb = new OD_CW_YBQY_Xjllb()
                    {
                        BXH = model.BXH,
                        LC = i,
                        BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 2].Text),
                        SNJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 3].Text)
                    };
                    fpSpread1.StopCellEditing();//保存值之前停止单元格的编辑状态
                    data.Add(xjllb);
                }

                // Only these 38 rows are stored; cells lower down on the sheet are not saved by
                // this method.
                BLLFactory.BLLInstance.CreateOD_CW_YBQY_Xjllb().DeleteAddTran(model.BXH, data);
            }
            //用户日志上传
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-一般企业-现金流量表-保存数据");
        }

        /// <summary>
        /// 保存一般企业 所有者权益变动表
        /// </summary>
        /// <param name="sheet">表格对象</param>
        private void SaveSheet4QYBD(SheetView sheet)
        {
            int dTemp = (int)sheet.Tag;

            #region 获得年月日

            int jzrq = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sJZRQ = null;

            switch (jzrq)
            {
                case 1:
                    sJZRQ = OD_SB_Date.MonthString;
                    break;
                case 2:
                    sJZRQ = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    sJZRQ = OD_SB_Date.YearString;
                    break;
                default:
                    sJZRQ = OD_SB_Date.MonthString;
                    break;
            }

            #endregion
            int xBDH = (int)EnumOD_SB_ZXBBZL.所有者权益变动表;
            if (YBorJTflag == "YBQY")
            {
                xBDH = (int)EnumOD_SB_ZXBBZL.所有者权益变动表;
            }
            else if (YBorJTflag == "JTQY")
            {
                xBDH = (int)EnumOD_SB_ZXBBZL.合并所有者权益变动表;
            }
            else
            {
                xBDH = (int)EnumOD_SB_ZXBBZL.所有者权益变动表;
            }
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                PublicInfo.Sys_Comp.NSRSBH, xBDH, sJZRQ);
            if (model == null)
            {
                OD_BB_BSY m = new OD_BB_BSY
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = xBDH,
                        SSSQ = sJZRQ,
                        LRSJ = DateTime.Now,
                        QSSJ = string.Empty,
                        JZSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, dTemp)
                    };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(m);
                model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.NSRSBH, xBDH, sJZRQ);
            }

            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, dTemp);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(model);

                IList<OD_CW_YBQY_Syzqybdb> data = new List<OD_CW_YBQY_Syzqybdb>();

                // The equity-changes statement stores 21 rows, with LC = i + 1 at sheet row i + 6.
                // That is the same row as LC + 5, which the loaders use.
                for (int i = 0; i < 21; i++)
                {
                    OD_CW_YBQY_Syzqybdb syzqybdb = new OD_CW_YBQY_Syzqybdb();
                    // Example: i = 0 reads row 6 into LC 1 and i = 20 reads row 26 into LC 21.
                    // Columns 2 to 8 hold the current-year block and 9 to 15 the prior-year block.
                    syzqybdb = new OD_CW_YBQY_Syzqybdb()
                    {
                        BXH = model.BXH,
                        LC = i + 1,
                        /*本年金额*/
                        BN1 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 2].Text),
                        BN2 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 3].Text),
                        BN3 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 4].Text),
                        BnQtzhsy = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 5].Text),
                        BN4 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 6].Text),
                        BN5 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 7].Text),
                        BN6 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 8].Text),
                        /*上年金额*/
                        SN1 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 9].Text),
                        SN2 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 10].Text),
                        SN3 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 11].Text),
                        SnQtzhsy = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 12].Text),
                        SN4 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 13].Text),
                        SN5 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 14].Text),
                        SN6 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 15].Text),
                    };
                    fpSpread1.StopCellEditing();//保存值之前停止单元格的编辑状态
                    data.Add(syzqybdb);
                }

                // All 21 rows replace the header's previous detail rows together in one
                // DeleteAddTran call.
                BLLFactory.BLLInstance.CreateOD_CW_YBQY_Syzqybdb().DeleteAddTran(model.BXH, data);
            }
            //用户日志上传
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-一般企业-所有者权益表-保存数据");
        }

        #endregion

        #region 界面初始化

        /// <summary>
        /// 窗体载入
        /// </summary>
        private void frmOD_CW_GeneralQY_Load(object sender, EventArgs e)
        {
            // In change-filing mode, declaring and feedback are hidden, so filing can only be done
            // from the main filing screen.
            if (ModuleType == EnumModuleType.变更)
            {
                tsbAddLine.Visible = false;//上海增加行删除行该成不可用
                tsbDeleteLine.Visible = false;
                
                tsbDeclare.Visible = false;//变更界面：申报按钮应不显示，企业网上申报内按钮保存一致
                tsbFeedback.Visible = false; //变更界面：反馈按钮应不显示
            }

            // DoEvents lets pending window messages run before the remote service calls below,
            // which run on the UI thread.
            Application.DoEvents();
            #region 界面布局

            // The lower panel, with filling instructions and filing results, starts collapsed.
            // tsbTBSM_Click and the declare results open it.
            scTBSM.Panel2Collapsed = true;
            // Two thirds of the height goes to the sheet. This only takes effect once the help
            // panel is expanded.
            scTBSM.SplitterDistance = (scTBSM.Height / 3) * 2;

            // Both grids show only their designer-defined columns. dgvBXX's display columns are
            // filled in dgvBXX_DataBindingComplete.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            #region 暂时不启用的按钮 20110806
            // These two buttons are hidden in every mode, whatever the module type.
            tsbFeedback.Visible = false;
            tsbGetData.Visible = false;
            #endregion


            #endregion
            //钻天同行
            XmlDocument xDoc = new XmlDocument();
            // The remote service decides whether the software-import button appears. A failure is
            // shown to the user but does not stop the form from opening.
            FxResult fxr = new FxSoap().GetCwbbZdtxNew();
            // The import button's visibility is set from the flag only when both service calls
            // report success. If only the second call fails, no message appears and the button
            // keeps its designer setting.
            if (fxr.Flag)
            {
                FxResult fxr1 = new FxSoap().GetSljgNew();
                if (fxr1.Flag)
                {
                    // XmlDocument.LoadXml throws on malformed text, and that exception leaves the
                    // Load handler.
                    xDoc.LoadXml(fxr1.Value);
                    XmlNode xNode = XmlOpr.GetNodeByPath(xDoc, "yyqxFlagGrid/yyqxFlagGridlb/flag");
                    // A missing flag node throws here.
                    if (xNode.InnerText == "true")
                    {
                        tsbZDTX.Visible = true;
                    }
                    else
                    {
                        tsbZDTX.Visible = false;
                    }
                }
            }
            else
            {
                // When the first call fails, its Value text is shown to the user and the form
                // still opens.
                MessageEx.ShowOkMsg(fxr.Value);
            }
        }

        /// <summary>
        /// 窗体显示
        /// </summary>
        private void frmOD_CW_YBQY_Shown(object sender, EventArgs e)
        {
            // The table list is built at show time, from the company settings current then.
            // LoadSpreadSheetEx then creates the sheets from that list.
            LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

            // The first sheet's data is loaded by imitating a tab click, because the sheets were
            // just built from code.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            // QYDM 22 only adds a hint about how to switch statement types.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        #endregion

        #region 工具栏按钮事件

        #region 保存数据

        /// <summary>
        /// 保存当前表格数据
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            try
            {
                #region 取消编辑中的状态
                fpSpread1.StopCellEditing();
                #endregion

                #region 检查当前报表数据是否符合规定
                // Saving a single sheet applies the same checks as saving all sheets.
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }
                #endregion

                // The active sheet goes to the saver for its code. Only the eight statement codes
                // have a saver, so for any other code nothing is written.
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.资产负债表)
                {
                    SaveSheet1Zcfz(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.利润表)
                {
                    SaveSheet2Lrb(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.现金流量表)
                {
                    SaveSheet3Xjll(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.所有者权益变动表)
                {
                    SaveSheet4QYBD(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.合并资产负债表)
                {
                    SaveSheet1Zcfz(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.合并利润表)
                {
                    SaveSheet2Lrb(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.合并现金流量表)
                {
                    SaveSheet3Xjll(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.合并所有者权益变动表)
                {
                    SaveSheet4QYBD(fpSpread1.ActiveSheet);
                }

                // The unsaved flag is cleared after the success message, using whichever sheet is
                // active at that point.
                MessageEx.ShowOkMsg("保存成功！");
                //保存成功后，写入状态
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                // The exception message is appended so the user sees the cause. The unsaved mark
                // is left set because the code that clears it is never reached.
                MessageEx.ShowErrorMsg("保存失败。\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// 全部保存
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Editing is committed before the full save, so the last typed cell is included.
            fpSpread1.StopCellEditing();
            // Save_SB_All catches its own errors, so no exception comes back through this handler.
            Save_SB_All();
        }
        #endregion

        #region 清空所有报表的数据

        /// <summary>
        /// 清空数据
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            string sJZRQ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    sJZRQ = OD_SB_Date.MonthString;
                    break;
                case 2:
                    sJZRQ = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    sJZRQ = OD_SB_Date.YearString;
                    break;
                default:
                    sJZRQ = OD_SB_Date.MonthString;
                    break;
            }

            // Reset is refused once the filing can no longer be edited.
            if (!OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_SZLB.财务报表)) return;

            // Nothing is cleared unless the user confirms with OK.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                // FpSOperater.ClearData empties the active sheet; the private ClearData method of
                // this form is a different routine.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);

                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.资产负债表)
                {
                    // After a reset, the balance sheet goes back to checking on. It is then
                    // prefilled from the previous period, as on first load.
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.合并资产负债表)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                // The previous-period prefill runs for every table code, including income
                // statements, whose checking switch is left as it was before the reset.
                LoadSQSJ();
            }
        }
        #endregion

        #region 报表申报

        /// <summary>
        /// 申报
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Filing is refused while any sheet has unsaved edits.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
            }
            else
            {
                #region 显示
                // The declare dialog is modal. Its LstReport and LstResult are read only after it
                // closes.
                frmOD_SB_Declare xfrmOD_SB_Declare = new frmOD_SB_Declare();
                //制度代码
                xfrmOD_SB_Declare.EnumOD_SB_SZ = EnumOD_SB_SZLB.财务报表;
                xfrmOD_SB_Declare.ShowDialog();
                #endregion

                #region 计算显示
                // Only required tables that are not yet saved are listed, so the user sees what
                // blocks filing.
                List<OD_SB_SBReport> lstOD_SB_SBReport = xfrmOD_SB_Declare.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();

                if (lstOD_SB_SBReport.Count > 0)
                {
                    // Binding raises dgvBXX_DataBindingComplete, which fills the name and tick
                    // columns for each row.
                    dgvBXX.DataSource = lstOD_SB_SBReport;
                    tcInfo.SelectedTab = tpBXX;
                }

                if (xfrmOD_SB_Declare.LstResult.Count > 0)
                {
                    dgvSHJG.DataSource = xfrmOD_SB_Declare.LstResult;
                    // When both lists have entries, the results tab is the one left selected
                    // because it is selected last.
                    tcInfo.SelectedTab = tpSHJG;
                }

                if (lstOD_SB_SBReport.Count > 0 || xfrmOD_SB_Declare.LstResult.Count > 0)
                {
                    // Opening the panel and checking tsbTBSM together keeps tsbTBSM_Click's toggle
                    // in step with the panel.
                    scTBSM.Panel2Collapsed = false;
                    tsbTBSM.Checked = true;
                }
                #endregion

                #region 界面锁定
                // After the filing dialog closes, the sheets are locked according to the current
                // filing state.
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.财务报表).ToString(), OD_SB_Date.MonthString);
                        break;
                    case 2:
                        FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.财务报表).ToString(), OD_SB_Date.SeasonString);
                        break;
                    case 3:
                        FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.财务报表).ToString(), OD_SB_Date.YearString);
                        break;
                    default:
                        FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.财务报表).ToString(), OD_SB_Date.MonthString);
                        break;
                }
                #endregion
            }
        }
        #endregion

        #region 申报反馈

        /// <summary>
        /// 反馈
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmOD_SB_Result frm_SBJG = new frmOD_SB_Result();
            frm_SBJG.ShowDialog();
        }

        #endregion

        #region 报表打印

        /// <summary>
        /// 打印
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Only the active sheet is printed.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        #endregion

        #region 选择报表

        /// <summary>
        /// 选择报表界面
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<OD_XMLFileInfoEx> lstHistoryXMLList = new List<OD_XMLFileInfoEx>();

            string sJZRQ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    sJZRQ = OD_SB_Date.MonthString;
                    break;
                case 2:
                    sJZRQ = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    sJZRQ = OD_SB_Date.YearString;
                    break;
                default:
                    sJZRQ = OD_SB_Date.MonthString;
                    break;
            }
            // The dialog gets the current period string, the same key under which the selections
            // are stored.
            frmOD_BB_SelEx frmShow = new frmOD_BB_SelEx(sJZRQ);
            // The list is reloaded first, so the selection dialog starts from the stored choices
            // for this period.
            IList<OD_XMLFileInfoEx> lstCurXMLFileInfo = pubXMLFileLst;
            // LoadOD_XMLFileInfo fills the field, so the field is swapped: a fresh list is built
            // for the dialog and the working list is put back before the dialog opens.
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();
            frmShow.pubXMLFileInfoLst = pubXMLFileLst;
            pubXMLFileLst = lstCurXMLFileInfo;
            // The table set follows CW_LB as in LoadOD_XMLFileInfo: 99 gives the group set, and
            // anything else gives the general set.
            if (PublicInfo.Sys_Comp.CW_LB == 0)
            {
                frmShow.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.财务报表一般企业;
            }
            else if (PublicInfo.Sys_Comp.CW_LB == 99)
            {
                frmShow.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.财务报表一般企业集团;
            }
            else
            {
                frmShow.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.财务报表一般企业;
            }

            // Cancelling leaves both the list and the sheets as they were.
            if (frmShow.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> newLst = frmShow.pubXMLFileInfoLst;
                for (int i = 0; i < newLst.Count; i++)
                {
                    if (!newLst[i].IsVisible)
                    {
                        continue;
                    }
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].OD_BB_BXX.BJC == newLst[i].OD_BB_BXX.BJC &&
                            !pubXMLFileLst[i].IsVisible)
                        {
                            lstHistoryXMLList.Add(newLst[i]);
                            break;
                        }
                    }
                }

                // The new selection replaces the list, and the sheets are rebuilt. Their loaded
                // flags come from the dialog's list.
                pubXMLFileLst = newLst;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
        }
        #endregion

        #endregion

        #region 其它事件



        /// <summary>
        /// 清除报表数据
        /// </summary>
        private void ClearData()
        {
            // Only cells whose Tag is "1" are input cells and get cleared.
            for (int r = 0; r < fpSpread1.ActiveSheet.RowCount; r++)
            {
                for (int c = 0; c < fpSpread1.ActiveSheet.ColumnCount; c++)
                {
                    // Cells with no Tag are skipped before the comparison, so ToString is never
                    // called on null.
                    if (fpSpread1.ActiveSheet.Cells[r, c].Tag != null)
                    {
                        if (fpSpread1.ActiveSheet.Cells[r, c].Tag.ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[r, c].Text = "";
                        }
                    }
                }
            }
            // Moving the active cell away and back refreshes the display. This fails when the
            // active cell is in row 0 or column 0.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1,
                fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1,
                fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        /// <summary>
        /// 表格中回车转移到下一个单元格的事件方法
        /// </summary>
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            // SendWait blocks until the Tab key has been processed, so the move to the next cell
            // has happened when the handler returns.
            if (e.KeyData == Keys.Enter)
            {
                // Enter moves to the next cell by sending Tab.
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// 从数据库中加载上个周期的数据到当前界面
        /// </summary>
        private void LoadSQSJDB()
        {
            // The loop visits every list entry, but each branch acts only on the entry whose BDH
            // matches the active sheet's Tag, so the work runs at most once per call.
            foreach (OD_XMLFileInfoEx temp in pubXMLFileLst)
            {
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.利润表)
                {
                    if (temp.OD_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                    {
                        if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.利润表)
                        {
                            //1月份不涉及，跳过
                            string sJZRQ = string.Empty;
                            // For yearly filing neither branch runs, and sJZRQ stays empty.
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按月申报)
                            {
                                sJZRQ = OD_SB_Date.MonthStringLast;
                            }
                            else if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按季申报)
                            {
                                sJZRQ = OD_SB_Date.SeasonStringLast;
                            }
                            // When filing monthly, January has no previous month in the year; when
                            // filing quarterly, the first quarter has none. These are skipped.
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按月申报 && OD_SB_Date.MonthMonthInt == 1 ||
                                PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按季申报 && OD_SB_Date.SeasonSeasonInt == 1)
                            {
                                continue;
                            }

                            // The previous filing is read under the general income-statement code.
                            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                                PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_ZXBBZL.利润表, sJZRQ);
                            if (model != null)
                            {
                                IList<OD_CW_YBQY_Lrb> lstLrb =
                                    BLLFactory.BLLInstance.CreateOD_CW_YBQY_Lrb().GetModelList(
                                        "BXH = " + model.BXH);
                                // A header with no detail rows leaves the sheet unchanged.
                                if (lstLrb.Count == 0)
                                {
                                    continue;
                                }

                                // Only the first 20 prior-period income rows are copied, by
                                // position, into the prior-year column 3. This assumes the stored
                                // list has at least 20 rows.
                                for (int j = 0; j < 20; j++)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[j + 5, 3].Text.Contains("--"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[j + 5, 3].Text = lstLrb[j].BQJE.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.现金流量表)
                {
                    if (temp.OD_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                    {
                        if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.现金流量表)
                        {
                            string sJZRQ = string.Empty;
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按月申报)
                            {
                                sJZRQ = OD_SB_Date.MonthStringLast;
                            }
                            else if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按季申报)
                            {
                                sJZRQ = OD_SB_Date.SeasonStringLast;
                            }

                            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                                PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_ZXBBZL.现金流量表, sJZRQ);
                            if (model != null)
                            {
                                IList<OD_CW_YBQY_Xjllb> lstXjllb =
                                    BLLFactory.BLLInstance.CreateOD_CW_YBQY_Xjllb().GetModelList("BXH = " + model.BXH);
                                if (lstXjllb.Count == 0)
                                {
                                    continue;
                                }

                                // The first 38 stored rows fill rows 5 to 42 of column 3 with
                                // their BQJE.
                                for (int j = 0; j < 38; j++)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[j + 5, 3].Text.Contains("--"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[j + 5, 3].Text = lstXjllb[j].BQJE.ToString();
                                    }
                                }
                                // Positions 38 and above are shifted one row further down (j + 6).
                                // The sheet has one extra layout row between the two blocks.
                                for (int j = 38; j < 66; j++)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[j + 6, 3].Text.Contains("--"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[j + 6, 3].Text = lstXjllb[j].BQJE.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.资产负债表)
                {
                    if (temp.OD_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                    {
                        if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.资产负债表)
                        {
                            string sJZRQ = string.Empty;
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按月申报)
                            {
                                sJZRQ = OD_SB_Date.MonthStringLast;
                            }
                            else if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按季申报)
                            {
                                sJZRQ = OD_SB_Date.SeasonStringLast;
                            }

                            //1月份不涉及，跳过
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按月申报 && OD_SB_Date.MonthMonthInt == 1 ||
                                PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按季申报 && OD_SB_Date.SeasonSeasonInt == 1)
                            {
                                continue;
                            }

                            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                                PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_ZXBBZL.资产负债表, sJZRQ);
                            if (model != null)
                            {
                                IList<OD_CW_YBQY_Zcfzb> lstZcfzb =
                                    BLLFactory.BLLInstance.CreateOD_CW_YBQY_Zcfzb().GetModelList("BXH = " + model.BXH);
                                if (lstZcfzb.Count == 0)
                                {
                                    continue;
                                }

                                // Stored rows are read by index 0 to 65 through i - 1, so the list
                                // must hold at least 66 entries.
                                for (int i = 1; i <= 66; i++)
                                {
                                    for (int j = 6; j <= 37; j++)
                                    {
                                        // Prior opening balances are matched to sheet rows by line
                                        // number, across both halves. Every row from 6 to 37 is
                                        // scanned for each stored line.
                                        if (OD_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 1].Text) == lstZcfzb[i - 1].LC)
                                        {
                                            if (!fpSpread1.ActiveSheet.Cells[j, 3].Text.Contains("--"))
                                            {
                                                // The prior period's NCYE goes into the opening
                                                // column, column 3 on the left and column 7 on the
                                                // right.
                                                fpSpread1.ActiveSheet.Cells[j, 3].Text = lstZcfzb[i - 1].NCYE.ToString();
                                            }
                                        }
                                        if (OD_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 5].Text) == lstZcfzb[i - 1].LC)
                                        {
                                            if (!fpSpread1.ActiveSheet.Cells[j, 7].Text.Contains("--"))
                                            {
                                                fpSpread1.ActiveSheet.Cells[j, 7].Text = lstZcfzb[i - 1].NCYE.ToString();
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

        /// <summary>
        /// 设置SHEET发生变化事件
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // The handler does real work only after a sheet tab click (or a caller imitating one)
            // sets bIsClickSheet. Sheet switches from loading or from code are ignored until the
            // flag is set again.
            if (fpSpread1.ActiveSheet == null) return;
            //为了解决不设置IsMust的问题 20120120
            if (!bIsClickSheet)
            {
                return;
            }

            //控制进入哪个标签事件不显示部分按钮
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.资产负债表
                || (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.利润表
                || (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.现金流量表
                || (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.所有者权益变动表)
            {
                // The extraction, add-line and delete-line buttons are hidden for all eight
                // statement codes, and nothing in this handler shows them again.
                tsbExtract.Visible = false;
            }
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.资产负债表
                || (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.利润表
                || (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.现金流量表
                || (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.所有者权益变动表)
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }

            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.合并资产负债表
                || (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.合并利润表
                || (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.合并现金流量表
                || (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.合并所有者权益变动表)
            {
                tsbExtract.Visible = false;
            }
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.合并资产负债表
                || (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.合并利润表
                || (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.合并现金流量表
                || (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.合并所有者权益变动表)
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }

            // The flag is cleared before loading starts. Any ActiveSheetChanged raised while the
            // sheet is being built or filled then returns at the guard above, so loading does not
            // run again inside itself.
            bIsClickSheet = false;

            //加载内容
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            // The layout is loaded first, then the data. Load_SB_Data throws if the layout for
            // this code has not been loaded.
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

            #region 填报说明
            // The filling instructions in txtTBSM are replaced with the text for the active table
            // code.
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            #endregion

            string sJZRQ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    sJZRQ = OD_SB_Date.MonthString;
                    break;
                case 2:
                    sJZRQ = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    sJZRQ = OD_SB_Date.YearString;
                    break;
                default:
                    sJZRQ = OD_SB_Date.MonthString;
                    break;
            }
            // The declared-state lock is applied after the data is filled in, so cells filled
            // during loading are locked with the rest.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.财务报表).ToString(), sJZRQ);
        }

        /// <summary>
        /// 设置SHEET单击事件
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
        {
            // Only the flag is set here. The loading happens in fpSpread1_ActiveSheetChanged,
            // which also clears the flag.
            bIsClickSheet = true;
        }

        /// <summary>
        /// 判断表格是否被改变
        /// </summary>
        public bool IsEditing()
        {
            // True when FpSOperater finds any sheet in pubXMLFileLst marked as edited.
            // fpSpread1_EditChange sets that mark and the save paths clear it.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// 编辑状态下  保存是否改变为true
        /// </summary>
        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // Any edit marks the active sheet unsaved, and tsbDeclare_Click refuses to file until
            // that mark is cleared by a save.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        #region 导出Excel文件

        /// <summary>
        /// 导出Excel文件
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress frmProgress = new frmProgress() { ProValue = 0, Text = @"正在保存报表..." };
            try
            {
                #region 显示进度条

                // The progress form is shown before the load pass, although its text speaks of
                // saving.
                frmProgress.Show();
                #endregion

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Export loads every sheet the same way the full save does, so unopened sheets
                    // are not exported empty.
                    frmProgress.ProValue = (i * 100) / (fpSpread1.Sheets.Count);
                    frmProgress.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A failing sheet is only logged. The loop goes on, and the export still
                        // runs with that sheet as it stands.
                        Log.Error(ex);
                    }
                }
                frmProgress.Close();
            }
            catch (Exception ex)
            {
                // An error outside the per-sheet catch closes the progress form and returns before
                // any export happens.
                frmProgress.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }
            // Export runs only if loading did not throw outside the per-sheet catch.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        #endregion

        /// <summary>
        /// 填报说明
        /// </summary>
        private void tsbTBSM_Click( object sender, EventArgs e )
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            // The panel's collapsed state follows the button, so the two stay in step.
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// 提取报表
        /// </summary>
        private void tsbExtract_Click( object sender, EventArgs e )
        {
            // Each filing frequency has its own period string. Any other value of CW_YJNBZ leaves
            // sJZRQ empty.
            string sJZRQ = string.Empty;
            if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按月申报)
            {
                sJZRQ = OD_SB_Date.MonthString;
            }
            else if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按季申报)
            {
                sJZRQ = OD_SB_Date.SeasonString;
            }
            else if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按年申报)
            {
                sJZRQ = OD_SB_Date.YearString;
            }
            // Extraction acts on the active sheet only.
            OD_SB_ExtractCheck.ExtractData( fpSpread1.ActiveSheet, sJZRQ );
        }

        /// <summary>
        /// 公式校验
        /// </summary>
        private void tsbFormula_Click( object sender, EventArgs e )
        {
            fpSpread1.StopCellEditing();
            // The per-sheet setting is stored only when tsbFormula_CheckedChanged runs; this
            // handler itself flips Checked and marks the sheet edited.
            tsbFormula.Checked = !tsbFormula.Checked;
            // Toggling the formula check counts as an edit, so saving is required before filing.
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// 是否启用校验公式公式
        /// </summary>
        private void tsbFormula_CheckedChanged( object sender, EventArgs e )
        {
            // The switch is stored for the active sheet only. Callers must make the target sheet
            // active first.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            // After the switch is stored, EnableFormula applies the active sheet's stored setting
            // to the spread.
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);

            //标记为红色
            if (tsbFormula.Checked)
            {
                // The button turns red while checking is on and black while it is off.
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        #region Excel导入
        
        /// <summary>
        /// Excel导入方法
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // Only .xls files are offered, the format read by NPOI's HSSFWorkbook below.
            ofd.Filter = "Excel 文件(*.xls)|*.xls";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The stream is opened read-only and stays open for as long as the workbook is
                // used.
                FileStream fs = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read);
                // The workbook is read from the stream before any sheet is touched.
                HSSFWorkbook hssfworkbook = new HSSFWorkbook(fs);
                //最大 少一个
                int xTotal = fpSpread1.Sheets.Count;
                // The workbook must have at least as many sheets as the form. Worksheets are then
                // read by fixed position: 0 for the balance sheet, 1 for the income statement, 2
                // for cash flow and 3 for equity changes.
                int yTotal = hssfworkbook.NumberOfSheets;

                //如果拿到的数量 少一个
                if (xTotal > yTotal)
                {
                    MessageEx.ShowWarnMsg("当前软件选择的报表数量大于Excel文件中表的数量");
                }
                else if (xTotal <= yTotal)
                {
                    frmProgress frmProgress = new frmProgress();
                    #region 显示进度条

                    frmProgress = new frmProgress() { ProValue = 0, Text = @"正在导入报表..." };
                    #endregion

                    for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                    {
                        frmProgress.ProValue = (i * 100) / (fpSpread1.Sheets.Count);
                        frmProgress.Text = string.Format("正在导入“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);

                        try
                        {
                            fpSpread1_SheetTabClick(null, null);
                            // Unlike the save and export loops, this loop does not call
                            // fpSpread1_ActiveSheetChanged itself, so the sheet is loaded only if
                            // assigning ActiveSheet raises that event.
                            fpSpread1.ActiveSheet = fpSpread1.Sheets[i];

                            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.资产负债表)
                            {
                                // Balance-sheet data always comes from the first worksheet,
                                // whatever position the balance sheet holds in the form.
                                HSSFSheet hssfsheet = (HSSFSheet)hssfworkbook.GetSheetAt(0);
                                if (hssfsheet != null)
                                {
                                    // Rows 5 to 45 are copied: columns 2 and 3 for the left half
                                    // and columns 6 and 7 for the right.
                                    for (int x = 5; x <= 45; x++)
                                    {
                                        // NPOI's GetRow returns null for a row that does not
                                        // exist, and the GetCell call then throws. The per-sheet
                                        // catch logs that, and the rest of this sheet is skipped.
                                        HSSFRow hssfrow = (HSSFRow)hssfsheet.GetRow(x);
                                        for (Int32 j = 2; j <= 3; j++)
                                        {
                                            //如果等于 -- 跳过循环并且进入下一次循环
                                            if (fpSpread1.ActiveSheet.Cells[x, j].Text != "--")
                                            {
                                                // Excel row and column indexes are copied one-to-one
                                                // into the sheet. The template layout must match the
                                                // form layout cell for cell.
                                                fpSpread1.ActiveSheet.Cells[x, j].Text = HSSFOp.GetCellString(hssfrow.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                            }
                                        }
                                        for (Int32 j = 6; j <= 7; j++)
                                        {
                                            //如果等于 -- 跳过循环并且进入下一次循环
                                            if (fpSpread1.ActiveSheet.Cells[x, j].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[x, j].Text = HSSFOp.GetCellString(hssfrow.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                            }
                                        }
                                    }
                                    // The import is logged once per sheet, after all its rows have
                                    // been copied.
                                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-一般企业-资产负债表-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    // This return leaves the whole import, so later sheets are not
                                    // imported.
                                    return;
                                }
                            }
                            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.利润表)
                            {
                                HSSFSheet hssfsheet = (HSSFSheet)hssfworkbook.GetSheetAt(1);
                                if (hssfsheet != null)
                                {

                                    // Rows 5 to 38 cover the 34 income statement rows that
                                    // SaveSheet2Lrb stores.
                                    for (int x = 5; x <= 38; x++)
                                    {
                                        HSSFRow hssfrow = (HSSFRow)hssfsheet.GetRow(x);
                                        for (Int32 j = 2; j <= 3; j++)
                                        {
                                            //如果等于 -- 跳过循环并且进入下一次循环
                                            if (fpSpread1.ActiveSheet.Cells[x, j].Text != "--")
                                            {
                                                try
                                                {
                                                    fpSpread1.ActiveSheet.Cells[x, j].Text = HSSFOp.GetCellString(hssfrow.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                                }
                                                catch
                                                {
                                                    // A bad income statement cell is reported and the
                                                    // import goes on with the next cell. In the other
                                                    // tables, one failure ends the whole sheet, and the
                                                    // error is only logged.
                                                    MessageEx.ShowWarnMsg(string.Format("第{0}行{1}列数据导入失败。", x + 1, j + 1));
                                                }
                                            }
                                        }
                                    }
                                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-一般企业-利润表-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }
                            }
                            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.现金流量表)
                            {
                                HSSFSheet hssfsheet = (HSSFSheet)hssfworkbook.GetSheetAt(2);
                                if (hssfsheet != null)
                                {
                                    // Rows 5 to 71 are copied for the cash flow statement, apart
                                    // from row 43.
                                    for (int x = 5; x <= 71; x++)
                                    {
                                        // Row 43 is skipped. It is the extra layout row that
                                        // splits the two cash flow blocks.
                                        if (x==43)
                                        {
                                            continue;
                                        }
                                        HSSFRow hssfrow = (HSSFRow)hssfsheet.GetRow(x);
                                        for (Int32 j = 2; j <= 3; j++)
                                        {
                                            //如果等于 -- 跳过循环并且进入下一次循环
                                            if (fpSpread1.ActiveSheet.Cells[x, j].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[x, j].Text = HSSFOp.GetCellString(hssfrow.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                            }
                                        }
                                    }
                                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-一般企业-现金流量表-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }
                            }
                            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.所有者权益变动表)
                            {
                                HSSFSheet hssfsheet = (HSSFSheet)hssfworkbook.GetSheetAt(3);
                                if (hssfsheet != null)
                                {
                                    // Rows 6 to 31 are copied for the equity statement.
                                    for (int x = 6; x <= 31; x++)
                                    {
                                        HSSFRow hssfrow = (HSSFRow)hssfsheet.GetRow(x);
                                        // Equity columns 2 to 15 are imported, the columns the
                                        // save step reads.
                                        for (Int32 j = 2; j <= 15; j++)
                                        {
                                            //如果等于 -- 跳过循环并且进入下一次循环
                                            if (fpSpread1.ActiveSheet.Cells[x, j].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[x, j].Text = HSSFOp.GetCellString(hssfrow.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                            }
                                        }
                                    }
                                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-一般企业-变动表-导入数据");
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
                            // A failure in one sheet is logged, and the import goes on with the
                            // next sheet.
                            Log.Error(ex);
                        }
                    }
                    frmProgress.Close();
                }
            }
        }

        #endregion

        #region Excel下载模板


        /// <summary>
        /// 研发费加计扣除模板下载
        /// </summary>
        private void FileDownload()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            // Two filters are offered, but the file copied is always the .zip template.
            sfd.Filter = "压缩包文件(*.zip)|*.zip|压缩包文件(*.rar)|*.rar";
            sfd.FileName = "研发费加计扣除模板";

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // The template file is copied from the install folder. Nothing happens if it is
                // missing.
                string fileName = Path.Combine(System.Windows.Forms.Application.StartupPath, @"OnlineDeclare\MuBan\YFFJJKC\研发费加计扣除模板.zip");
                string filePath = sfd.FileName;
                if (File.Exists(fileName))
                {
                    if (sfd.CheckPathExists)
                    {
                        // The copy overwrites any existing file at the chosen path.
                        File.Copy(fileName, filePath, true);//复制文件,
                    }
                }
            }
        }

        #endregion

        #endregion

        #region Excel下载模板
        /// <summary>
        /// Excel模板下载
        /// </summary>
        private void ExcelDownload()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel 文件(*.xls)|*.xls";

            byte[] bb = Encoding.Default.GetBytes("财务报表-保险类-下载模板");
            // Template download exists only for the four general-enterprise tables. Any other
            // table code throws and is reported to the user.
            switch (int.Parse(fpSpread1.ActiveSheet.Tag.ToString()))
            {
                case (int)EnumOD_SB_ZXBBZL.利润表:
                    sfd.Title = sfd.FileName = "财务报表-一般企业-利润表";
                    // Each template is an embedded resource byte array, written out unchanged.
                    bb = Resources.Cwbb2013YbqyLrb;
                    break;
                case (int)EnumOD_SB_ZXBBZL.所有者权益变动表:
                    sfd.Title = sfd.FileName = "财务报表-一般企业-所有者权益变动表";
                    bb = Resources.Cwbb2013YbqyBdb;
                    break;
                case (int)EnumOD_SB_ZXBBZL.现金流量表:
                    sfd.Title = sfd.FileName = "财务报表-一般企业-现金流量表";
                    bb = Resources.Cwbb2013YbqyXjllb;
                    break;
                case (int)EnumOD_SB_ZXBBZL.资产负债表:
                    sfd.Title = sfd.FileName = "财务报表-一般企业-资产负债表";
                    bb = Resources.Cwbb2013YbqyZcfzb;
                    break;
                default: throw new Exception("表代号错误");
            }

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create replaces any existing file at the chosen path.
                FileStream fs = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write);
                fs.Write(bb, 0, bb.Length);
                fs.Close();
            }
        }
        #endregion

        #region Excel导入

        /// <summary>
        /// Excel导入
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                // Errors that escape ExcelImport, such as a file that cannot be opened or read,
                // are logged and shown with their message.
                MessageEx.ShowErrorMsg("导入Excel发生错误！\r\n" + ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// 下载研发费加计扣除模板
        /// </summary>
        private void tsbXiazai_Click(object sender, EventArgs e)
        {
            try
            {
                FileDownload();
            }
            catch (Exception ex)
            {
                // Errors from FileDownload are shown with their message and then logged.
                MessageEx.ShowErrorMsg("文件下载错误！\r\n" + ex.Message);
                Log.Error(ex);
            }
        }

        #region Excel下载

        /// <summary>
        /// Excel下载
        /// </summary>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();
            }
            catch (Exception ex)
            {
                // The wrong-code exception from ExcelDownload, and any write error, end here and
                // are shown with their message.
                MessageEx.ShowErrorMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// 申报表信息数据绑定
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int r = 0; r < dgvBXX.Rows.Count; r++)
            {
                // Rows are expected to be bound to OD_SB_SBReport; the as-cast gives null for
                // anything else.
                OD_SB_SBReport rModel = dgvBXX.Rows[r].DataBoundItem as OD_SB_SBReport;
                // The table name column shows the short name with the full name in brackets.
                dgvBXX.Rows[r].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})",
                    rModel.OD_BB_BXX.BJC, rModel.OD_BB_BXX.BSM);

                // A tick marks required tables, and optional ones get an empty cell.
                if (rModel.IsMust) { dgvBXX.Rows[r].Cells[colIsMust.Name].Value = "√"; }
                else { dgvBXX.Rows[r].Cells[colIsMust.Name].Value = ""; }

                if (rModel.IsSaved)
                {
                    // Saved tables get a tick in the default colour.
                    dgvBXX.Rows[r].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    // Unsaved required tables are marked with a red cross.
                    dgvBXX.Rows[r].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[r].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        #region 窗体状态管理

        #region 全屏

        /// <summary>
        /// 全屏/退出全屏
        /// </summary>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        /// <summary>
        /// 窗体按键
        /// </summary>
        private void frmOD_CW_YBQY_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            //退出全屏
            if (e.KeyCode == Keys.Escape)
            {
                // Escape calls the same handler as the full-screen button.
                tsbFullScreen_Click(null, null);
            }
        }

        #endregion

        /// <summary>
        /// 更新申报状态
        /// </summary>
        public void UpdateSBState()
        {
            // Locks all sheets for the period that matches the filing frequency.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.财务报表).ToString(), OD_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.财务报表).ToString(), OD_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.财务报表).ToString(), OD_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.财务报表).ToString(), OD_SB_Date.MonthString);
                    break;
            }
        }
        #endregion

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
        }

        private void LoadSQSJ()
        {
            // This is the single entry point for the previous-period prefill, used by the loaders
            // and by tsbClear_Click; it always acts on the active sheet.
            LoadcwYBSQSJ_DB();
        }

        /// <summary>
        /// 从数据库中加载上月相同类型报表的数据
        /// </summary>
        private void LoadcwYBSQSJ_DB()
        {
            // sv is whichever sheet is active, so that sheet is the one filled, whichever caller
            // asked.
            SheetView sv = fpSpread1.ActiveSheet;
            // TJYF is not used below. The previous period comes from the MonthStringL,
            // SeasonStringL or YearStringL matching the filing frequency.
            string TJYF = OD_SB_Date.MonthStringLast;
            if ((int)sv.Tag == (int)EnumOD_SB_ZXBBZL.资产负债表)
            {
                string sJZRQ = string.Empty;
                // The three tests are separate ifs. For an unknown frequency sJZRQ stays empty,
                // and that empty string is passed to the header lookup.
                if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按月申报)
                {
                    sJZRQ = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按季申报)
                {
                    sJZRQ = OD_SB_Date.SeasonStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按年申报)
                {
                    sJZRQ = OD_SB_Date.YearStringL;
                }
                OD_BB_BSY info = null;
                // The previous filing is read under the general balance-sheet code.
                info = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_ZXBBZL.资产负债表, sJZRQ);
                if (info != null)
                {
                    IList<OD_CW_YBQY_Zcfzb> listZcfzb = BLLFactory.BLLInstance.CreateOD_CW_YBQY_Zcfzb().GetModelList(
                        "BXH = " + info.BXH);
                    //资产账面值期末写入到表的期末列	
                    for (int j = 1; j <= 34; j++)
                    {
                        // Matching is by line number, as in LoadCW_YBQY_ZCFZ. Stored rows with no
                        // matching sheet row are ignored.
                        int lc = OD_DataConvert.GetInt32FromCellText(sv.Cells[j + 5, 1].Text);
                        for (int i = 0; i < listZcfzb.Count; i++)
                        {
                            if (listZcfzb[i].LC == lc)
                            {
                                if (!sv.Cells[j + 5, 2].Text.Contains("--"))
                                {
                                    // For the balance sheet, both columns are copied from the
                                    // previous period as a starting point: closing balance into
                                    // column 2 and opening balance into column 3.
                                    sv.Cells[j + 5, 2].Text = listZcfzb[i].QMYE.ToString();
                                    sv.Cells[j + 5, 3].Text = listZcfzb[i].NCYE.ToString();
                                }
                            }
                        }
                    }
                    // The right half uses rows 6 to 45, with line numbers read from column 5.
                    for (int j = 1; j <= 40; j++)
                    {
                        int lc = OD_DataConvert.GetInt32FromCellText(sv.Cells[j + 5, 5].Text);
                        for (int i = 0; i < listZcfzb.Count; i++)
                        {
                            if (listZcfzb[i].LC == lc)
                            {
                                // Line 50 is written even when its cell shows "--". The "--" test
                                // below then sees the new value and writes the same numbers again.
                                if (listZcfzb[i].LC == 50)
                                {
                                    sv.Cells[j + 5, 6].Text = listZcfzb[i].QMYE.ToString();
                                    sv.Cells[j + 5, 7].Text = listZcfzb[i].NCYE.ToString();
                                }
                                if (!sv.Cells[j + 5, 6].Text.Contains("--"))
                                {
                                    sv.Cells[j + 5, 6].Text = listZcfzb[i].QMYE.ToString();
                                    sv.Cells[j + 5, 7].Text = listZcfzb[i].NCYE.ToString();
                                }
                            }
                        }
                    }
                }
            }
            if ((int)sv.Tag == (int)EnumOD_SB_ZXBBZL.利润表)
            {
                string sJZRQ = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按月申报)
                {
                    sJZRQ = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按季申报)
                {
                    sJZRQ = OD_SB_Date.SeasonStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按年申报)
                {
                    sJZRQ = OD_SB_Date.YearStringL;
                }
                OD_BB_BSY info = null;
                info = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                   PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_ZXBBZL.利润表, sJZRQ);
                if (info != null)
                {
                    IList<OD_CW_YBQY_Lrb> listLrb = BLLFactory.BLLInstance.CreateOD_CW_YBQY_Lrb().GetModelList(
                        "BXH = " + info.BXH);
                    for (int i = 0; i <= 33; i++)
                    {
                        if (!sv.Cells[i + 5, 3].Text.Contains("--"))
                        {
                            // Only the prior-year column 3 is filled from the previous period's
                            // SNJE. The current column is left for the user. This assumes at least
                            // 34 stored rows.
                            sv.Cells[i + 5, 3].Text = listLrb[i].SNJE.ToString();
                        }
                    }
                }
            }
            if ((int)sv.Tag == (int)EnumOD_SB_ZXBBZL.现金流量表)
            {
                string sJZRQ = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按月申报)
                {
                    sJZRQ = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按季申报)
                {
                    sJZRQ = OD_SB_Date.SeasonStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按年申报)
                {
                    sJZRQ = OD_SB_Date.YearStringL;
                }
                OD_BB_BSY info = null;
                info = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_ZXBBZL.现金流量表, sJZRQ);
                if (info != null)
                {
                    IList<OD_CW_YBQY_Xjllb> listXjllb = BLLFactory.BLLInstance.CreateOD_CW_YBQY_Xjllb().GetModelList(
                        "BXH = " + info.BXH);
                    for (int i = 0; i < 38; i++)
                    {
                        if (!sv.Cells[i + 5, 3].Text.Contains("--"))
                        {
                            // The cash flow statement copies 38 rows of SNJE by position into
                            // column 3.
                            sv.Cells[i + 5, 3].Text = listXjllb[i].SNJE.ToString();
                        }
                    }
                }
            }
            if ((int)sv.Tag == (int)EnumOD_SB_ZXBBZL.所有者权益变动表)
            {
                string sJZRQ = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按月申报)
                {
                    sJZRQ = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按季申报)
                {
                    sJZRQ = OD_SB_Date.SeasonStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按年申报)
                {
                    sJZRQ = OD_SB_Date.YearStringL;
                }
                OD_BB_BSY info = null;
                info = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_ZXBBZL.所有者权益变动表, sJZRQ);
                if (info != null)
                {
                    IList<OD_CW_YBQY_Syzqybdb> listSyzqybdb = BLLFactory.BLLInstance.CreateOD_CW_YBQY_Syzqybdb().GetModelList(
                        "BXH = " + info.BXH);
                    // Every stored equity row is copied into both year blocks at row LC + 5,
                    // wherever the sheet cell has no "--".
                    for (int i = 0; i < listSyzqybdb.Count; i++)
                    {
                        if (!sv.Cells[listSyzqybdb[i].LC + 5, 2].Text.Contains("--"))
                        {
                            sv.Cells[listSyzqybdb[i].LC + 5, 2].Text = listSyzqybdb[i].BN1.ToString();
                        }
                        if (!sv.Cells[listSyzqybdb[i].LC + 5, 3].Text.Contains("--"))
                        {
                            sv.Cells[listSyzqybdb[i].LC + 5, 3].Text = listSyzqybdb[i].BN2.ToString();
                        }
                        if (!sv.Cells[listSyzqybdb[i].LC + 5, 4].Text.Contains("--"))
                        {
                            sv.Cells[listSyzqybdb[i].LC + 5, 4].Text = listSyzqybdb[i].BN3.ToString();
                        }
                        if (!sv.Cells[listSyzqybdb[i].LC + 5, 5].Text.Contains("--"))
                        {
                            sv.Cells[listSyzqybdb[i].LC + 5, 5].Text = listSyzqybdb[i].BnQtzhsy.ToString();
                        }
                        if (!sv.Cells[listSyzqybdb[i].LC + 5, 6].Text.Contains("--"))
                        {
                            sv.Cells[listSyzqybdb[i].LC + 5, 6].Text = listSyzqybdb[i].BN4.ToString();
                        }
                        if (!sv.Cells[listSyzqybdb[i].LC + 5, 7].Text.Contains("--"))
                        {
                            sv.Cells[listSyzqybdb[i].LC + 5, 7].Text = listSyzqybdb[i].BN5.ToString();
                        }
                        if (!sv.Cells[listSyzqybdb[i].LC + 5, 8].Text.Contains("--"))
                        {
                            sv.Cells[listSyzqybdb[i].LC + 5, 8].Text = listSyzqybdb[i].BN6.ToString();
                        }
                        //上年金额
                        if (!sv.Cells[listSyzqybdb[i].LC + 5, 9].Text.Contains("--"))
                        {
                            sv.Cells[listSyzqybdb[i].LC + 5, 9].Text = listSyzqybdb[i].SN1.ToString();
                        }
                        if (!sv.Cells[listSyzqybdb[i].LC + 5, 10].Text.Contains("--"))
                        {
                            sv.Cells[listSyzqybdb[i].LC + 5, 10].Text = listSyzqybdb[i].SN2.ToString();
                        }
                        if (!sv.Cells[listSyzqybdb[i].LC + 5, 11].Text.Contains("--"))
                        {
                            sv.Cells[listSyzqybdb[i].LC + 5, 11].Text = listSyzqybdb[i].SN3.ToString();
                        }
                        if (!sv.Cells[listSyzqybdb[i].LC + 5, 12].Text.Contains("--"))
                        {
                            sv.Cells[listSyzqybdb[i].LC + 5, 12].Text = listSyzqybdb[i].SnQtzhsy.ToString();
                        }
                        if (!sv.Cells[listSyzqybdb[i].LC + 5, 13].Text.Contains("--"))
                        {
                            sv.Cells[listSyzqybdb[i].LC + 5, 13].Text = listSyzqybdb[i].SN4.ToString();
                        }
                        if (!sv.Cells[listSyzqybdb[i].LC + 5, 14].Text.Contains("--"))
                        {
                            sv.Cells[listSyzqybdb[i].LC + 5, 14].Text = listSyzqybdb[i].SN5.ToString();
                        }
                        if (!sv.Cells[listSyzqybdb[i].LC + 5, 15].Text.Contains("--"))
                        {
                            sv.Cells[listSyzqybdb[i].LC + 5, 15].Text = listSyzqybdb[i].SN6.ToString();
                        }
                    }
                }
            }
            if ((int)sv.Tag == (int)EnumOD_SB_ZXBBZL.合并资产负债表)
            {
                string sJZRQ = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按月申报)
                {
                    sJZRQ = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按季申报)
                {
                    sJZRQ = OD_SB_Date.SeasonStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按年申报)
                {
                    sJZRQ = OD_SB_Date.YearStringL;
                }
                OD_BB_BSY info = null;
                // The consolidated balance sheet is prefilled from the non-consolidated balance
                // sheet code, as are the other consolidated branches below.
                info = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_ZXBBZL.资产负债表, sJZRQ);
                if (info != null)
                {
                    IList<OD_CW_YBQY_Zcfzb> listZcfzb = BLLFactory.BLLInstance.CreateOD_CW_YBQY_Zcfzb().GetModelList(
                        "BXH = " + info.BXH);
                    //资产账面值期末写入到表的期末列	
                    for (int j = 1; j <= 34; j++)
                    {
                        int lc = OD_DataConvert.GetInt32FromCellText(sv.Cells[j + 5, 1].Text);
                        for (int i = 0; i < listZcfzb.Count; i++)
                        {
                            if (listZcfzb[i].LC == lc)
                            {
                                if (!sv.Cells[j + 5, 2].Text.Contains("--"))
                                {
                                    sv.Cells[j + 5, 2].Text = listZcfzb[i].QMYE.ToString();
                                    sv.Cells[j + 5, 3].Text = listZcfzb[i].NCYE.ToString();
                                }
                            }
                        }
                    }
                    for (int j = 1; j <= 40; j++)
                    {
                        int lc = OD_DataConvert.GetInt32FromCellText(sv.Cells[j + 5, 5].Text);
                        for (int i = 0; i < listZcfzb.Count; i++)
                        {
                            if (listZcfzb[i].LC == lc)
                            {
                                if (listZcfzb[i].LC == 50)
                                {
                                    sv.Cells[j + 5, 6].Text = listZcfzb[i].QMYE.ToString();
                                    sv.Cells[j + 5, 7].Text = listZcfzb[i].NCYE.ToString();
                                }
                                if (!sv.Cells[j + 5, 6].Text.Contains("--"))
                                {
                                    sv.Cells[j + 5, 6].Text = listZcfzb[i].QMYE.ToString();
                                    sv.Cells[j + 5, 7].Text = listZcfzb[i].NCYE.ToString();
                                }
                            }
                        }
                    }
                }
            }
            if ((int)sv.Tag == (int)EnumOD_SB_ZXBBZL.合并利润表)
            {
                string sJZRQ = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按月申报)
                {
                    sJZRQ = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按季申报)
                {
                    sJZRQ = OD_SB_Date.SeasonStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按年申报)
                {
                    sJZRQ = OD_SB_Date.YearStringL;
                }
                OD_BB_BSY info = null;
                info = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                   PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_ZXBBZL.利润表, sJZRQ);
                if (info != null)
                {
                    IList<OD_CW_YBQY_Lrb> listLrb = BLLFactory.BLLInstance.CreateOD_CW_YBQY_Lrb().GetModelList(
                        "BXH = " + info.BXH);
                    for (int i = 0; i <= 33; i++)
                    {
                        if (!sv.Cells[i + 5, 3].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 3].Text = listLrb[i].SNJE.ToString();
                        }
                    }
                }
            }
            if ((int)sv.Tag == (int)EnumOD_SB_ZXBBZL.合并现金流量表)
            {
                string sJZRQ = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按月申报)
                {
                    sJZRQ = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按季申报)
                {
                    sJZRQ = OD_SB_Date.SeasonStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按年申报)
                {
                    sJZRQ = OD_SB_Date.YearStringL;
                }
                OD_BB_BSY info = null;
                info = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_ZXBBZL.现金流量表, sJZRQ);
                if (info != null)
                {
                    IList<OD_CW_YBQY_Xjllb> listXjllb = BLLFactory.BLLInstance.CreateOD_CW_YBQY_Xjllb().GetModelList(
                        "BXH = " + info.BXH);
                    for (int i = 0; i < 38; i++)
                    {
                        if (!sv.Cells[i + 5, 3].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 3].Text = listXjllb[i].SNJE.ToString();
                        }
                    }
                }
            }
            if ((int)sv.Tag == (int)EnumOD_SB_ZXBBZL.合并所有者权益变动表)
            {
                string sJZRQ = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按月申报)
                {
                    sJZRQ = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按季申报)
                {
                    sJZRQ = OD_SB_Date.SeasonStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == (int)EnumOD_SB_JZXS.按年申报)
                {
                    sJZRQ = OD_SB_Date.YearStringL;
                }
                OD_BB_BSY info = null;
                info = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_ZXBBZL.所有者权益变动表, sJZRQ);
                if (info != null)
                {
                    IList<OD_CW_YBQY_Syzqybdb> listSyzqybdb = BLLFactory.BLLInstance.CreateOD_CW_YBQY_Syzqybdb().GetModelList(
                        "BXH = " + info.BXH);
                    for (int i = 0; i < listSyzqybdb.Count; i++)
                    {
                        if (!sv.Cells[listSyzqybdb[i].LC + 5, 2].Text.Contains("--"))
                        {
                            sv.Cells[listSyzqybdb[i].LC + 5, 2].Text = listSyzqybdb[i].BN1.ToString();
                        }
                        if (!sv.Cells[listSyzqybdb[i].LC + 5, 3].Text.Contains("--"))
                        {
                            sv.Cells[listSyzqybdb[i].LC + 5, 3].Text = listSyzqybdb[i].BN2.ToString();
                        }
                        if (!sv.Cells[listSyzqybdb[i].LC + 5, 4].Text.Contains("--"))
                        {
                            sv.Cells[listSyzqybdb[i].LC + 5, 4].Text = listSyzqybdb[i].BN3.ToString();
                        }
                        if (!sv.Cells[listSyzqybdb[i].LC + 5, 5].Text.Contains("--"))
                        {
                            sv.Cells[listSyzqybdb[i].LC + 5, 5].Text = listSyzqybdb[i].BnQtzhsy.ToString();
                        }
                        if (!sv.Cells[listSyzqybdb[i].LC + 5, 6].Text.Contains("--"))
                        {
                            sv.Cells[listSyzqybdb[i].LC + 5, 6].Text = listSyzqybdb[i].BN4.ToString();
                        }
                        if (!sv.Cells[listSyzqybdb[i].LC + 5, 7].Text.Contains("--"))
                        {
                            sv.Cells[listSyzqybdb[i].LC + 5, 7].Text = listSyzqybdb[i].BN5.ToString();
                        }
                        if (!sv.Cells[listSyzqybdb[i].LC + 5, 8].Text.Contains("--"))
                        {
                            sv.Cells[listSyzqybdb[i].LC + 5, 8].Text = listSyzqybdb[i].BN6.ToString();
                        }
                        //上年金额
                        if (!sv.Cells[listSyzqybdb[i].LC + 5, 9].Text.Contains("--"))
                        {
                            sv.Cells[listSyzqybdb[i].LC + 5, 9].Text = listSyzqybdb[i].SN1.ToString();
                        }
                        if (!sv.Cells[listSyzqybdb[i].LC + 5, 10].Text.Contains("--"))
                        {
                            sv.Cells[listSyzqybdb[i].LC + 5, 10].Text = listSyzqybdb[i].SN2.ToString();
                        }
                        if (!sv.Cells[listSyzqybdb[i].LC + 5, 11].Text.Contains("--"))
                        {
                            sv.Cells[listSyzqybdb[i].LC + 5, 11].Text = listSyzqybdb[i].SN3.ToString();
                        }
                        if (!sv.Cells[listSyzqybdb[i].LC + 5, 12].Text.Contains("--"))
                        {
                            sv.Cells[listSyzqybdb[i].LC + 5, 12].Text = listSyzqybdb[i].SnQtzhsy.ToString();
                        }
                        if (!sv.Cells[listSyzqybdb[i].LC + 5, 13].Text.Contains("--"))
                        {
                            sv.Cells[listSyzqybdb[i].LC + 5, 13].Text = listSyzqybdb[i].SN4.ToString();
                        }
                        if (!sv.Cells[listSyzqybdb[i].LC + 5, 14].Text.Contains("--"))
                        {
                            sv.Cells[listSyzqybdb[i].LC + 5, 14].Text = listSyzqybdb[i].SN5.ToString();
                        }
                        if (!sv.Cells[listSyzqybdb[i].LC + 5, 15].Text.Contains("--"))
                        {
                            sv.Cells[listSyzqybdb[i].LC + 5, 15].Text = listSyzqybdb[i].SN6.ToString();
                        }
                    }
                }
            }
            return;
        }


        /// <summary>
        /// 自动提醒的财务报表
        /// </summary>
        private void tsbZDTX_Click(object sender, EventArgs e)
        {
            try
            {
                tsbFormula.Checked = false;
                // zdtxBZ counts import runs and is not read in this form.
                zdtxBZ++;
                ZDTXXMLImport();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("导入XML数据发生错误！\r\n" + ex.Message);
            }
        }

        #region 自动提醒的EXCEL导入

        /// <summary>
        /// 自动提醒XML到EXCEL
        /// </summary>
        private void ZDTXXMLImport()
        {
            try
            {
                #region 变量
                // The period kind is chosen from CW_YJNBZ below, and a later step replaces any
                // kind other than SSSQ_MONTH with it.
                const string SSSQ_MONTH = "month";
                const string SSSQ_QUARTER = "quarter";
                const string SSSQ_YEAR = "year";

                // Editing is committed so that pending input has reached the cells before the
                // import overwrites them.
                fpSpread1.StopCellEditing();

                // Checking is switched off before importing, because imported figures may not
                // balance yet.
                tsbFormula.Checked = false;
                //最大 少一个
                int xTotal = fpSpread1.Sheets.Count;
                int yTotal = 0;

                // These lists hold the parsed rows of the three statement grids. They are filled
                // from the XML before any sheet is touched.
                List<OD_CW_YBQY_Zcfzb_XML> lstZcfzbXML = new List<OD_CW_YBQY_Zcfzb_XML>();
                List<OD_CW_YBQY_Lrb_XML> lstLrbXML = new List<OD_CW_YBQY_Lrb_XML>();
                List<OD_CW_YBQY_Xjllb_XML> lstXjllbXML = new List<OD_CW_YBQY_Xjllb_XML>();

                #endregion

                #region 方法内变量

                XmlDocument xDoc = new XmlDocument();

                XmlNode xNodeLst0;
                XmlNode xNodeLst1;
                XmlNode xNodeLst2;

                Pelbevio.eTax.Common.Utility.ClassLib classLib = new Pelbevio.eTax.Common.Utility.ClassLib();
                #region 获得XML文件

                int jzrq = PublicInfo.Sys_Comp.CW_YJNBZ;
                string sssq = "";
                string sREQPERIOD = "";
                switch (jzrq)
                {
                    case 1:
                        sssq = SSSQ_MONTH;
                        break;
                    case 2:
                        sssq = SSSQ_QUARTER;
                        break;
                    case 3:
                        sssq = SSSQ_YEAR;
                        break;
                    default:
                        sssq = SSSQ_MONTH;
                        break;
                }
                DateTime curDate = DateTime.Now;

                // curDate is last month. Its text is used only for yearly filing, because the
                // monthly and quarterly branches below replace it.
                curDate = curDate.AddMonths(-1); //取上个月的报表数据
                //1 月份没有该提醒
                string strCurDate = curDate.ToString();

                //得到上个月的月末或季末时间
                if (jzrq == 1)
                {
                    // Monthly filing uses the current month's end string rather than last month's
                    // date.
                    strCurDate = OD_SB_Date.MonthEndString;
                }
                else if (jzrq == 2)
                {
                    strCurDate = OD_SB_Date.SeasonEndString;
                }

                // The end date of the current month or quarter becomes the request period. For
                // yearly filing, the string is last month's DateTime.ToString(), which
                // Convert.ToDateTime reads back under the same culture.
                DateTime sbDateCode = Convert.ToDateTime(strCurDate);
                // The period is written as year plus a two-digit month. For example, 2011-03-31
                // gives "201103" and 2011-11-30 gives "201111".
                if (sbDateCode.Month < 10)
                {
                    sREQPERIOD = string.Format("{0}{1}{2}", sbDateCode.Year, 0, sbDateCode.Month);
                }
                else
                {
                    sREQPERIOD = string.Format("{0}{1}", sbDateCode.Year, sbDateCode.Month);
                }

                // The service request always asks for monthly data, whatever the filing frequency.
                if (sssq != SSSQ_MONTH)
                {
                    sssq = SSSQ_MONTH;
                }

                // The request sends taxpayer ID, period kind and the year-and-month period. An
                // empty or null reply shows the no-data message.
                string strXML = classLib.ShenCengXML_CWBB(PublicInfo.Sys_Comp.NSRSBH, sssq, sREQPERIOD);
                if (!string.IsNullOrEmpty(strXML))
                {
                    xDoc.LoadXml(strXML);
                    if (xDoc != null)
                    {
                        // The three grids are found by fixed paths under taxML.
                        xNodeLst0 = SBBW_XmlOpr.GetNodeByPath(xDoc, "taxML/ybqyzcfzbVO/ybqyzcfzbzbGrid");
                        xNodeLst1 = SBBW_XmlOpr.GetNodeByPath(xDoc, "taxML/ybqylrbVO/ybqylrbGrid");
                        xNodeLst2 = SBBW_XmlOpr.GetNodeByPath(xDoc, "taxML/ybqyxjllbVO/ybqyxjllbGrid");
                        // A missing balance sheet grid is treated as having no data at all. The
                        // income and cash flow grids may be absent without stopping the import.
                        if (xNodeLst0 == null)//添加为空处理
                        {
                            MessageEx.ShowInfoMsg("未获取到该用户的财务报表信息，请确认是否在用友软件中进行了填写上传");
                            return;
                        }

                        #region 资产
                        if (xNodeLst0 != null && xNodeLst0.ChildNodes.Count > 0)
                        {
                            // Each child of the grid is one row. Its fields are picked by element
                            // name, and elements with other names are ignored.
                            for (int i = 0; i < xNodeLst0.ChildNodes.Count; i++)
                            {
                                OD_CW_YBQY_Zcfzb_XML item = new OD_CW_YBQY_Zcfzb_XML();
                                XmlNode parent = xNodeLst0.ChildNodes.Item(i);//第一个节点
                                for (int j = 0; j < parent.ChildNodes.Count; j++)
                                {
                                    if (parent.ChildNodes[j].Name == "ewbhxh")
                                    {
                                        item.ewbhxh = parent.ChildNodes[j].InnerText;
                                    }
                                    if (parent.ChildNodes[j].Name == "zcxmmc")
                                    {
                                        string t = parent.ChildNodes[j].InnerText.Trim();
                                        if (!string.IsNullOrEmpty(t))
                                        {
                                            // Item names have all whitespace removed. This is
                                            // because they are matched against the sheet's column
                                            // 0 and 4 labels, which are only trimmed.
                                            item.zcxmmc = t.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                                        }
                                    }

                                    // Amounts are kept as raw text and are later written to cells
                                    // unchanged.
                                    if (parent.ChildNodes[j].Name == "qmyeZc")
                                    {
                                        item.qmyeZc = parent.ChildNodes[j].InnerText;
                                    }
                                    if (parent.ChildNodes[j].Name == "ncyeZc")
                                    {
                                        item.ncyeZc = parent.ChildNodes[j].InnerText;
                                    }


                                    if (parent.ChildNodes[j].Name == "qyxmmc")
                                    {
                                        string t = parent.ChildNodes[j].InnerText.Trim();
                                        if (!string.IsNullOrEmpty(t))
                                        {
                                            item.qyxmmc = t.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                                        }
                                    }

                                    if (parent.ChildNodes[j].Name == "qmyeQy")
                                    {
                                        item.qmyeQy = parent.ChildNodes[j].InnerText;
                                    }
                                    if (parent.ChildNodes[j].Name == "ncyeQy")
                                    {
                                        item.ncyeQy = parent.ChildNodes[j].InnerText;
                                    }
                                }
                                lstZcfzbXML.Add(item);
                            }
                        }
                        #endregion

                        #region 利润
                        if (xNodeLst1 != null && xNodeLst1.ChildNodes.Count > 0)
                        {
                            // Income statement rows keep their label together with the bnljje,
                            // byje, bqje and sqje1 texts.
                            for (int i = 0; i < xNodeLst1.ChildNodes.Count; i++)
                            {
                                OD_CW_YBQY_Lrb_XML item = new OD_CW_YBQY_Lrb_XML();
                                XmlNode parent = xNodeLst1.ChildNodes[i];//第一个节点
                                for (int j = 0; j < parent.ChildNodes.Count; j++)
                                {
                                    if (parent.ChildNodes[j].Name == "ewbhxh")
                                    {
                                        item.ewbhxh = parent.ChildNodes[j].InnerText;
                                    }
                                    if (parent.ChildNodes[j].Name == "hmc")
                                    {
                                        string t = parent.ChildNodes[j].InnerText.Trim();
                                        if (!string.IsNullOrEmpty(t))
                                        {
                                            item.hmc = t.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                                        }
                                    }

                                    if (parent.ChildNodes[j].Name == "bnljje")
                                    {
                                        item.bnljje = parent.ChildNodes[j].InnerText;
                                    }
                                    if (parent.ChildNodes[j].Name == "byje")
                                    {
                                        item.byje = parent.ChildNodes[j].InnerText;
                                    }
                                    if (parent.ChildNodes[j].Name == "bqje")
                                    {
                                        item.bqje = parent.ChildNodes[j].InnerText;
                                    }
                                    if (parent.ChildNodes[j].Name == "sqje1")
                                    {
                                        item.sqje1 = parent.ChildNodes[j].InnerText;
                                    }
                                }
                                lstLrbXML.Add(item);
                            }
                        }
                        #endregion

                        #region 现金流

                        if (xNodeLst2 != null && xNodeLst2.ChildNodes.Count > 0)
                        {
                            // Cash flow rows are parsed the same way as income statement rows,
                            // with the same element names.
                            for (int i = 0; i < xNodeLst2.ChildNodes.Count; i++)
                            {
                                OD_CW_YBQY_Xjllb_XML item = new OD_CW_YBQY_Xjllb_XML();
                                XmlNode parent = xNodeLst2.ChildNodes[i];//第一个节点
                                for (int j = 0; j < parent.ChildNodes.Count; j++)
                                {
                                    if (parent.ChildNodes[j].Name == "ewbhxh")
                                    {
                                        item.ewbhxh = parent.ChildNodes[j].InnerText;
                                    }
                                    if (parent.ChildNodes[j].Name == "hmc")
                                    {
                                        string t = parent.ChildNodes[j].InnerText.Trim();
                                        if (!string.IsNullOrEmpty(t))
                                        {
                                            item.hmc = t.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                                        }
                                    }

                                    if (parent.ChildNodes[j].Name == "bnljje")
                                    {
                                        item.bnljje = parent.ChildNodes[j].InnerText;
                                    }
                                    if (parent.ChildNodes[j].Name == "byje")
                                    {
                                        item.byje = parent.ChildNodes[j].InnerText;
                                    }
                                    if (parent.ChildNodes[j].Name == "bqje")
                                    {
                                        item.bqje = parent.ChildNodes[j].InnerText;
                                    }
                                    if (parent.ChildNodes[j].Name == "sqje1")
                                    {
                                        item.sqje1 = parent.ChildNodes[j].InnerText;
                                    }
                                }
                                lstXjllbXML.Add(item);
                            }
                        }
                        #endregion


                        #region 更新EXCEL中的数据
                        frmProgress frmProgress = new frmProgress();

                        #region 显示进度条
                        frmProgress = new frmProgress() { ProValue = 0, Text = "正在导入XML数据..." };
                        #endregion

                        for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                        {
                            frmProgress.ProValue = (i * 100) / (fpSpread1.Sheets.Count);
                            frmProgress.Text = string.Format("正在导入“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                            try
                            {
                                // The tab-click flag is set and the active sheet switched for each
                                // sheet in turn, so t always points at the sheet being filled.
                                fpSpread1_SheetTabClick(null, null);
                                fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                                SheetView t = fpSpread1.ActiveSheet;
                                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.资产负债表)
                                {
                                    #region 赋值

                                    if (lstZcfzbXML != null && lstZcfzbXML.Count > 0)
                                    {
                                        //模版中没有该字段
                                        OD_CW_YBQY_Zcfzb_XML model = lstZcfzbXML.Find(o => o.zcxmmc == "资产合计");
                                        if (model != null)
                                        {
                                            // Row 39, the total-assets row that Check_Data tests,
                                            // is filled directly from the item labelled as total
                                            // assets.
                                            if (model.zcxmmc == "资产合计")
                                            {
                                                if (!t.Cells[39, 2].Text.Contains("--"))
                                                {
                                                    // If that XML row lacked qmyeZc, the field is null
                                                    // and ToString throws. The per-sheet catch logs
                                                    // this, and the rest of this sheet is skipped.
                                                    t.Cells[39, 2].Text = model.qmyeZc.ToString();
                                                }
                                                if (!t.Cells[39, 3].Text.Contains("--"))
                                                {
                                                    t.Cells[39, 3].Text = model.ncyeZc.ToString();
                                                }
                                            }
                                        }

                                        // Each sheet row is matched by its label text: column 0
                                        // against asset names and column 4 against liability and
                                        // equity names. Rows with no matching label are left as
                                        // they were.
                                        for (int j = 6; j <= 45; j++)
                                        {
                                            OD_CW_YBQY_Zcfzb_XML xmodel = null;
                                            OD_CW_YBQY_Zcfzb_XML ymodel = null;
                                            var z = new zcfzbOp()
                                                        { xmmcZC = t.Cells[j, 0].Text.Trim(), xmmcFZheSYZQY = t.Cells[j, 4].Text.Trim() };
                                            if (!string.IsNullOrEmpty(z.xmmcZC) && z.xmmcZC != "--")//不为--的写注释
                                            {
                                                // Find returns the first match, so when two XML rows
                                                // share a name only the first is used.
                                                xmodel = lstZcfzbXML.Find(o => o.zcxmmc == z.xmmcZC);

                                                if (xmodel != null)
                                                {
                                                    if (!t.Cells[j, 2].Text.Contains("--"))
                                                    {
                                                        t.Cells[j, 2].Text = xmodel.qmyeZc.ToString();
                                                    }
                                                    if (!t.Cells[j, 3].Text.Contains("--"))
                                                    {
                                                        t.Cells[j, 3].Text = xmodel.ncyeZc.ToString();
                                                    }
                                                }
                                            }
                                            if (!string.IsNullOrEmpty(z.xmmcFZheSYZQY) && z.xmmcFZheSYZQY != "--")//不为--的写注释
                                            {
                                                // Liability and equity labels from column 4 are
                                                // matched against qyxmmc, not against zcxmmc.
                                                ymodel = lstZcfzbXML.Find(o => o.qyxmmc == z.xmmcFZheSYZQY);
                                                if (ymodel != null)
                                                {

                                                    if (!t.Cells[j, 6].Text.Contains("--"))
                                                    {
                                                        t.Cells[j, 6].Text = ymodel.qmyeQy.ToString();
                                                    }
                                                    if (!t.Cells[j, 7].Text.Contains("--"))
                                                    {
                                                        t.Cells[j, 7].Text = ymodel.ncyeQy.ToString();
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    #endregion
                                }
                                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.利润表)
                                {
                                    if (lstLrbXML != null && lstLrbXML.Count > 0)
                                    {
                                        // Rows 5 to 38 are matched by their column 0 label.
                                        for (int j = 5; j <= 38; j++)
                                        {
                                            OD_CW_YBQY_Lrb_XML model = null;
                                            var z = new lrbOp() { xmmc = t.Cells[j, 0].Text.Trim(), };
                                            if (!string.IsNullOrEmpty(z.xmmc) && z.xmmc != "--")//不为--的写注释
                                            {
                                                model = lstLrbXML.Find(o => o.hmc == z.xmmc);
                                                if (model != null)
                                                {
                                                    // Monthly and quarterly filing fill the same fields.
                                                    // Yearly filing writes nothing to the income
                                                    // statement.
                                                    if (jzrq == 1)
                                                    {
                                                        if (!t.Cells[j, 2].Text.Contains("--"))
                                                        {
                                                            // bqje fills column 2 and sqje1 fills column 3.
                                                            t.Cells[j, 2].Text = model.bqje.ToString();
                                                        }
                                                        if (!t.Cells[j, 3].Text.Contains("--"))
                                                        {
                                                            t.Cells[j, 3].Text = model.sqje1.ToString();
                                                        }
                                                    }
                                                    else if (jzrq == 2)
                                                    {
                                                        if (!t.Cells[j, 2].Text.Contains("--"))
                                                        {
                                                            t.Cells[j, 2].Text = model.bqje.ToString();
                                                        }
                                                        if (!t.Cells[j, 3].Text.Contains("--"))
                                                        {
                                                            t.Cells[j, 3].Text = model.sqje1.ToString();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_ZXBBZL.现金流量表)
                                {
                                    if (lstXjllbXML != null && lstXjllbXML.Count > 0)
                                    {
                                        // Cash flow labels are matched on rows 6 to 42 only.
                                        for (int j = 6; j <= 42; j++)
                                        {
                                            OD_CW_YBQY_Xjllb_XML model = null;
                                            var z = new xjllbOp() { xmmc = t.Cells[j, 0].Text.Trim(), };
                                            if (!string.IsNullOrEmpty(z.xmmc) && z.xmmc != "--")//不为--的写注释
                                            {
                                                model = lstXjllbXML.Find(o => o.hmc == z.xmmc);
                                                if (model != null)
                                                {
                                                    if (!t.Cells[j, 2].Text.Contains("--"))
                                                    {
                                                        t.Cells[j, 2].Text = model.bqje.ToString();
                                                    }
                                                    if (!t.Cells[j, 3].Text.Contains("--"))
                                                    {
                                                        t.Cells[j, 3].Text = model.sqje1.ToString();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure in one sheet is logged, and the next sheet is still
                                // filled.
                                Log.Error(ex);
                            }
                        }
                        frmProgress.Close();
                        // Everything imported is saved right away through the full-save path,
                        // including its checks. Formula checking was switched off above, so only
                        // the positive-total rule applies.
                        Save_SB_All();
                        #endregion
                    }
                }
                else
                {
                    // No reply from the service gives the same no-data message as a reply that
                    // lacks the balance-sheet grid.
                    MessageEx.ShowInfoMsg("未获取到该用户的财务报表信息，请确认是否在用友软件中进行了填写上传");
                    return;
                }
                #endregion

                #endregion
            }
            catch (Exception ex)
            {
                Log.Error("自动导入财务报表数据出错", ex);
                // The full exception text, including the stack trace, is shown to the user.
                MessageEx.ShowInfoMsg(ex.ToString());
            }
        }

        #endregion
    }

    #region 操作类
    /// <summary>
    /// Holds the two label texts of one balance sheet row, used when matching XML items by name.
    /// </summary>
    class zcfzbOp
    {
        /// <summary>
        /// The trimmed label from column 0, matched against asset names.
        /// </summary>
        public string xmmcZC;
        /// <summary>
        /// The trimmed label from column 4, matched against liability and equity names.
        /// </summary>
        public string xmmcFZheSYZQY;
    }
    /// <summary>
    /// Holds the trimmed column 0 label of one income statement row, for matching against XML row
    /// names.
    /// </summary>
    class lrbOp
    {
        public string xmmc;
    }
    /// <summary>
    /// Holds the trimmed column 0 label of one cash flow row, for matching against XML row names.
    /// </summary>
    class xjllbOp
    {
        public string xmmc;
    }
    #endregion
}
