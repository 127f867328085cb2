/*
 * Lets a taxpayer enter, check, save and import four financial statements, each on a spread sheet
 * whose Tag holds either a general or a group (范类) report code. Shown builds pubXMLFileLst from
 * the report catalogue and the stored selections, lays out the sheets and loads the first one.
 * Every later load goes through fpSpread1_ActiveSheetChanged, which acts only once bIsClickSheet
 * is set. A sheet shows figures stored for the current period, or prior-period ones when none
 * exist. Saving writes one header record per taxpayer, code and period, then replaces its detail
 * rows. Several loops assume pubXMLFileLst and the sheets share one order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Collections;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 财务报表-一般企业报表录入
    /// </summary>
    public partial class frmOD_CW_JTQY : Form, IFormState, IOD_SB_DeclareState
    {
        #region 变量
        //公共变量
        EnumModuleType pubModuleType = EnumModuleType.模拟申报;

        //Sheet操作相关变量
        string sq_start = "";
        string sq_stop = "";

        //自动填写次数
        int zdtxBZ = 0;

        //XML文档列表
        IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();

        //是否点击过SHEET标签
        public bool bIsClickSheet = false;

        //报表简称对应的行，用于快速查找
        string[] lrb;
        string[] xjllb;
        string[] zcfzb;
        /// <summary>
        /// Backing field for YBorJTflag. It starts as null, which every loader handles like "YBQY",
        /// so a form whose flag is never set shows the general-enterprise subtitle.
        /// </summary>
        string axq;
        #endregion

        #region 属性
        /// <summary>
        /// Selects the group wording in the loaders when set to "JTQY". Any other value, including
        /// null, gives the general-enterprise wording. Stored figures use the general codes either way.
        /// </summary>
        public string YBorJTflag
        {
            get
            {
                return axq;
            }
            set
            {
                axq = value;
            }
        }

        /// <summary>
        /// Read only by the Load handler, so it must be assigned before the form is shown to have
        /// any effect. 反馈结果查询 hides the add-line, delete-line, declare and feedback buttons; 模拟申报
        /// and any other value leave them as the designer set them.
        /// </summary>
        public EnumModuleType ModuleType
        {
            get
            {
                return pubModuleType;
            }
            set
            {
                pubModuleType = value;
            }
        }
        #endregion

        #region Form窗口事件
        //构造函数
        public frmOD_CW_JTQY()
        {
            // init_var must run after InitializeComponent. It reads PublicInfo.Sys_Comp, so the
            // company settings must be in place before the form is constructed; a null Sys_Comp
            // throws here.
            InitializeComponent();
            init_var();
        }

        //初始化信息
        public void init_var()
        {
            // CW_YJNBZ 1 is monthly, 2 seasonal and 3 yearly; any other value is treated as
            // monthly. The same mapping recurs wherever a period string is chosen.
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

            // Fixed capacity of 150 entries for each report's line lookup.
            lrb = new string[150];
            xjllb = new string[150];
            zcfzb = new string[150];
        }

        #region 载入下级XML文件信息
        /// <summary>
        /// 载入下级XML文件信息
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Emptying the list first means a second call rebuilds it from scratch instead of
            // appending a duplicate entry for every report.
            pubXMLFileLst.Clear();

            //加载XML文件列表

            List<OD_BB_BXX> lstBXX = null;
            // CW_LB 99 selects the group (范类) report set; every other value, 0 included, selects
            // the general annual set.
            if (PublicInfo.Sys_Comp.CW_LB == 0)
                lstBXX = BLLInstance.CreateOD_BB_BXX().GetModelList((int)EnumOD_SB_UISZDM.财务报表年报一般企业);
            else
            if (PublicInfo.Sys_Comp.CW_LB == 99)
            {
                lstBXX = BLLInstance.CreateOD_BB_BXX().GetModelList((int)EnumOD_SB_UISZDM.财务报表范类_一般企业);
            }
            else
            {
                lstBXX = BLLInstance.CreateOD_BB_BXX().GetModelList((int)EnumOD_SB_UISZDM.财务报表年报一般企业);
            }
            // Sorting by OrderNo fixes the sheet order. Code elsewhere relies on list index and
            // sheet index matching.
            lstBXX = lstBXX.OrderBy(r => r.OrderNo).ToList();

            for (int i = 0; i < lstBXX.Count; i++)
            {
                // Each catalogue row becomes one entry with neither its layout nor its data loaded
                // yet. IsMust drives two flags: a row with IsMust 1 is required and starts
                // visible, while any other value gives a report that is neither required nor
                // visible until a stored selection below marks it. The XML path is resolved under
                // the OnlineDeclare\BBBY folder below the startup directory.
                OD_XMLFileInfoEx xmlOBJ = new OD_XMLFileInfoEx()
                {
                    OD_BB_BXX = lstBXX[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\" + "OnlineDeclare" + "\\" + "BBBY", lstBXX[i].XmlPath),
                    IsMust = (lstBXX[i].IsMust == 1),
                    IsVisible = (lstBXX[i].IsMust == 1),
                    IsLoadXML = false,
                    IsLoadData = false
                };

                //已选样表
                pubXMLFileLst.Add(xmlOBJ);
            }



            // sssq is the current-period string for the configured cycle. It is the key under
            // which the taxpayer's stored report selections are read below.
            string sssq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    sssq = OD_SB_Date.MonthString;
                    break;
                case 2:
                    sssq = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    sssq = OD_SB_Date.YearString;
                    break;
                default:
                    sssq = OD_SB_Date.MonthString;
                    break;
            }

            // The same CW_LB rule as the catalogue query chooses which stored selections to read,
            // so the catalogue and the selections always come from one report set.
            List<OD_BB_BXXSel> cwReport = null;
            if (PublicInfo.Sys_Comp.CW_LB == 0)
                cwReport = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表年报一般企业, sssq);
            else
                if (PublicInfo.Sys_Comp.CW_LB == 99)
                {
                    cwReport = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表范类_一般企业, sssq);
                }
                else
                {
                    cwReport = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表年报一般企业, sssq);
                }
            //加载已有数据
            for (int sumCW = 0; sumCW < cwReport.Count; sumCW++)
            {
                // For each stored selection the inner scan stops at the first entry with the same
                // BDH. A selection can only turn visibility on, never off, so required reports
                // stay visible either way.
                for (int lstCW = 0; lstCW < pubXMLFileLst.Count; lstCW++)
                {
                    // A stored selection marks the matching report visible. Codes with no entry in
                    // the list are ignored.
                    if (cwReport[sumCW].BDH == pubXMLFileLst[lstCW].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[lstCW].IsVisible = true;
                        break;
                    }
                }
            }
        }
        #endregion

        #region 加载财务报表
        /// <summary>
        /// 加载报表表信息
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            //查找报表控件
            SheetView sv = new SheetView();
            // When no sheet carries this Tag, sv stays a new detached SheetView, and the loaders
            // below write into it without any visible effect.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    // The loop does not stop at a match, so if two sheets carried the same Tag the
                    // later one would be used. Every sheet's Tag must hold a boxed int, or the
                    // cast throws.
                    sv = fpSpread1.Sheets[i];
                }
            //检查报表是否已加载
            for (int i = 0; i < pubXMLFileLst.Count; i++)
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        // Reaching this point means the sheet's XML layout was never loaded. The
                        // throw stops the data loaders from writing into an empty grid.
                        throw new Exception("没有有加载XML");
                    }

            //加载表内数据
            for (int i = 0; i < pubXMLFileLst.Count; i++)
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    //加载公式开关
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    // Data for a report is loaded at most once per form instance. Later
                    // activations only reapply the formula switch, so edits made on screen are not
                    // overwritten by stored figures.
                    if (pubXMLFileLst[i].IsLoadData) return;
                    // The flag is set before the loaders below run, so a loader that throws still
                    // leaves it true. Save_SB_All resets it in its catch, but only for a sheet it
                    // was loading for the first time.
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }

            //加载报表控件中的数据
            if (inBDH == (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表)
            {
                // Each code selects exactly one loader. The group codes below reuse the same four
                // loaders, which look up stored data under the general codes, so a general and a
                // group sheet of one statement show the same stored figures.
                LoadCW_YBQY_ZCFZ(sv);
            }
            if (inBDH == (int)EnumOD_SB_UISZDM.财务报表年报一般企业利润表)
            {
                LoadCW_YBQY_LRB(sv);
            }
            if (inBDH == (int)EnumOD_SB_UISZDM.财务报表年报一般企业现金流量表)
            {
                LoadCW_YBQY_XJLL(sv);
            }
            if (inBDH == (int)EnumOD_SB_UISZDM.财务报表年报一般企业股东权益变动表)
            {
                LoadCW_YBQY_QYBD(sv);
            }

            // The group balance-sheet code reaches the general loader; only the sheet is passed
            // on, not its Tag.
            if (inBDH == (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表范类)
            {
                LoadCW_YBQY_ZCFZ(sv);
            }
            if (inBDH == (int)EnumOD_SB_UISZDM.财务报表年报一般企业利润表范类)
            {
                LoadCW_YBQY_LRB(sv);
            }
            if (inBDH == (int)EnumOD_SB_UISZDM.财务报表年报一般企业现金流量表范类)
            {
                LoadCW_YBQY_XJLL(sv);
            }
            if (inBDH == (int)EnumOD_SB_UISZDM.财务报表年报一般企业股东权益变动表范类)
            {
                LoadCW_YBQY_QYBD(sv);
            }
        }

        /// <summary>
        /// Fills the balance sheet in sv from the header and detail records stored for the current
        /// period, or from the prior period when no header exists yet. The cycle picks both the
        /// storage key saveQJ and the displayed span Qj. For a cycle other than 1, 2 or 3, saveQJ
        /// falls back to the month string while Qj stays empty, so the span cell is blanked.
        /// </summary>
        private void LoadCW_YBQY_ZCFZ(SheetView sv)
        {

            //申报期起止日期
            int sssqzq = PublicInfo.Sys_Comp.CW_YJNBZ;
            string saveQJ = null;
            string Qj = string.Empty;
            switch (sssqzq)
            {
                case 1:
                    saveQJ = OD_SB_Date.MonthString;
                    Qj = OD_SB_Date.MonthSpanString;
                    break;
                case 2:
                    saveQJ = OD_SB_Date.SeasonString;
                    Qj = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    saveQJ = OD_SB_Date.YearString;
                    Qj = OD_SB_Date.YearSpanString;
                    break;
                default:
                    saveQJ = OD_SB_Date.MonthString;
                    break;
            }
            // These header cells are written to the active sheet, not to sv. They land on the
            // intended sheet only because the caller has just made it active.
            fpSpread1.ActiveSheet.Cells[2, 0].Text = Qj;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // The name cell sits in a different column per report to suit each layout: column 4
            // here, 2 for the income statement and 1 for equity changes. The cash flow loader
            // writes no name at all.
            fpSpread1.ActiveSheet.Cells[2, 4].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();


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

            // All three branches pick the same general code, so the stored record that is read
            // never depends on YBorJTflag; only the subtitle above does.
            int zcflx = (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表;
            if (YBorJTflag == "YBQY")
            {
                zcflx = (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表;
            }
            else if (YBorJTflag == "JTQY")
            {
                zcflx = (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表;
            }
            else
            {
                zcflx = (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表;
            }
            //查找该报表在服务器是否已经保存过
            OD_BB_BSY bsModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, zcflx, saveQJ);
            // A header exists once SaveSheet1Zcfz has run for this taxpayer, code and period. Its
            // SFGSJY restores the formula toggle, and its BXH keys the detail query below.
            if (bsModel != null)
            {
                //服务器上已保存过数据
                //是否公式校验
                if (bsModel.SFGSJY == 1)
                {
                    // The handler is called directly after setting Checked. That way the toggle is
                    // recorded for this sheet and formulas are reapplied even when Checked already
                    // had this value, in which case the button raises no change event.
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //加载报表数据
                IList<OD_CW_YBQY_Zcfzb> zcfz = BLLInstance.CreateOD_CW_YBQY_Zcfzb().GetModelList("BXH=" + bsModel.BXH);
                int i;
                int lx0;
                // i = 1..34 walks sheet rows 6..39 of the left half. Each row is matched to a
                // saved record through the line number in column 1.
                for (i = 1; i <= 34; i++)
                {
                    lx0 = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 5, 1].Text);
                    // Every stored record is compared with the row's number. A record whose LC
                    // appears in no row is ignored, and if two records share an LC the later one
                    // in the list wins the row.
                    for (int l = 0; l < zcfz.Count; l++)
                    {
                        if (zcfz[l].LC == lx0)
                        {
                            // Cells showing "--" are fixed blanks in the template and are never
                            // overwritten. The opening balance in column 3 is written only when
                            // the closing-balance cell is not "--".
                            if (!sv.Cells[i + 5, 2].Text.Contains("--"))
                            {
                                sv.Cells[i + 5, 2].Text = zcfz[l].QMYE.ToString();
                                sv.Cells[i + 5, 3].Text = zcfz[l].NCYE.ToString();
                            }
                        }
                    }
                }
                // The right half runs further down than the left, i = 1..40 giving rows 6..45. It
                // is matched through the line number in column 5.
                for (i = 1; i <= 40; i++)
                {
                    // The right half uses the same matching. The records are not split by half, so
                    // one record can fill a row on each side when both number cells hold its LC.
                    int lx1 = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 5, 5].Text);
                    for (int l = 0; l < zcfz.Count; l++)
                    {
                        if (zcfz[l].LC == lx1)
                        {
                            if (!sv.Cells[i + 5, 6].Text.Contains("--"))
                            {
                                sv.Cells[i + 5, 6].Text = zcfz[l].QMYE.ToString();
                                sv.Cells[i + 5, 7].Text = zcfz[l].NCYE.ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                // A balance sheet with nothing saved for the period starts with formula checking
                // off, then pulls prior-period figures. The other three reports start with
                // checking on.
                tsbFormula.Checked = false;
                tsbFormula_CheckedChanged(null, null);
                // LoadSQSJ works on the active sheet, not on sv. The fallback fills the intended
                // sheet because the caller has just activated it.
                LoadSQSJ();
            }
        }
        /// <summary>
        /// Income-statement loader with the same period, header and toggle handling as the
        /// balance-sheet loader. Stored records are placed by their own LC rather than by matching
        /// a number cell, so a record with LC 7 goes to row 12.
        /// </summary>
        private void LoadCW_YBQY_LRB(SheetView sv)
        {
            //申报期起止日期
            int sssqzq = PublicInfo.Sys_Comp.CW_YJNBZ;
            string saveQJ = null;
            string Qj = string.Empty;
            switch (sssqzq)
            {
                case 1:
                    saveQJ = OD_SB_Date.MonthString;
                    Qj = OD_SB_Date.MonthSpanString;
                    break;
                case 2:
                    saveQJ = OD_SB_Date.SeasonString;
                    Qj = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    saveQJ = OD_SB_Date.YearString;
                    Qj = OD_SB_Date.YearSpanString;
                    break;
                default:
                    saveQJ = OD_SB_Date.MonthString;
                    break;
            }
            fpSpread1.ActiveSheet.Cells[2, 0].Text = Qj;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();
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

            // As in the balance-sheet loader, every branch yields the general income-statement
            // code.
            int lrblx = (int)EnumOD_SB_UISZDM.财务报表年报一般企业利润表;
            if (YBorJTflag == "YBQY")
            {
                lrblx = (int)EnumOD_SB_UISZDM.财务报表年报一般企业利润表;
            }
            else if (YBorJTflag == "JTQY")
            {
                lrblx = (int)EnumOD_SB_UISZDM.财务报表年报一般企业利润表;
            }
            else
            {
                lrblx = (int)EnumOD_SB_UISZDM.财务报表年报一般企业利润表;
            }
            OD_BB_BSY bsModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, lrblx, saveQJ);
            if (bsModel != null)
            {
                //是否公式校验
                if (bsModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //服务器上已保存过数据
                //加载报表数据
                IList<OD_CW_YBQY_Lrb> lrbdata = BLLInstance.CreateOD_CW_YBQY_Lrb().GetModelList("BXH=" + bsModel.BXH);
                for (int l = 0; l < lrbdata.Count; l++)
                {
                    // At most the first 34 records are applied, matching the 34 lines (LC 0..33)
                    // that SaveSheet2Lrb writes. Each record is placed by its LC at row LC + 5.
                    if (l > 33) break;
                    //本期金额
                    if (!sv.Cells[lrbdata[l].LC + 5, 2].Text.Contains("--"))
                    {
                        // Columns 2 (BQJE) and 3 (SNJE) are guarded one by one, so a row can keep
                        // a fixed blank in one column and take a figure in the other.
                        sv.Cells[lrbdata[l].LC + 5, 2].Text = lrbdata[l].BQJE.ToString();
                    }
                    //上期金额
                    if (!sv.Cells[lrbdata[l].LC + 5, 3].Text.Contains("--"))
                    {
                        sv.Cells[lrbdata[l].LC + 5, 3].Text = lrbdata[l].SNJE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                // The prior-period fallback fills only column 3 of this sheet, from the prior
                // record's SNJE. Column 2 keeps whatever the template holds.
                LoadSQSJ();
            }
        }
        /// <summary>
        /// Cash-flow loader with the same period, header and toggle handling, but no taxpayer-name
        /// cell. Records are placed at row LC + 5, so LC 0 fills row 5.
        /// </summary>
        private void LoadCW_YBQY_XJLL(SheetView sv)
        {
            //申报期起止日期
            int sssqzq = PublicInfo.Sys_Comp.CW_YJNBZ;
            string saveQJ = null;
            string Qj = string.Empty;
            switch (sssqzq)
            {
                case 1:
                    saveQJ = OD_SB_Date.MonthString;
                    Qj = OD_SB_Date.MonthSpanString;
                    break;
                case 2:
                    saveQJ = OD_SB_Date.SeasonString;
                    Qj = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    saveQJ = OD_SB_Date.YearString;
                    Qj = OD_SB_Date.YearSpanString;
                    break;
                default:
                    saveQJ = OD_SB_Date.MonthString;
                    break;
            }
            fpSpread1.ActiveSheet.Cells[2, 0].Text = Qj;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();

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

            int lrblx = (int)EnumOD_SB_UISZDM.财务报表年报一般企业现金流量表;
            if (YBorJTflag == "YBQY")
            {
                lrblx = (int)EnumOD_SB_UISZDM.财务报表年报一般企业现金流量表;
            }
            else if (YBorJTflag == "JTQY")
            {
                lrblx = (int)EnumOD_SB_UISZDM.财务报表年报一般企业现金流量表;
            }
            else
            {
                lrblx = (int)EnumOD_SB_UISZDM.财务报表年报一般企业现金流量表;
            }
            OD_BB_BSY bsModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, lrblx, saveQJ);
            if (bsModel != null)
            {
                //是否公式校验
                if (bsModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //服务器上已保存过数据
                //加载报表数据
                IList<OD_CW_YBQY_Xjllb> lb = BLLInstance.CreateOD_CW_YBQY_Xjllb().GetModelList("BXH=" + bsModel.BXH);

                for (int l = 0; l < lb.Count; l++)
                {
                    // At most 38 records are applied, matching the LC 0..37 range written by
                    // SaveSheet3Xjll.
                    if (l >= 38) break;
                    // For example, a record with LC 10 fills row 15: BQJE into column 2 and SNJE
                    // into column 3, each only where the template shows no "--".
                    if (!sv.Cells[lb[l].LC + 5, 2].Text.Contains("--"))
                        sv.Cells[lb[l].LC + 5, 2].Text = lb[l].BQJE.ToString();
                    if (!sv.Cells[lb[l].LC + 5, 3].Text.Contains("--"))
                        sv.Cells[lb[l].LC + 5, 3].Text = lb[l].SNJE.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                // The fallback copies prior-period SNJE into column 3 of rows 5..42, taking the
                // records by list position.
                LoadSQSJ();
            }
        }
        /// <summary>
        /// Equity-changes loader. Each stored record fills up to fourteen columns, 2 to 15, of row
        /// LC + 5: seven take BN fields and seven take SN fields, and each is skipped where the
        /// template shows "--".
        /// </summary>
        private void LoadCW_YBQY_QYBD(SheetView sv)
        {
            //申报期起止日期
            int sssqzq = PublicInfo.Sys_Comp.CW_YJNBZ;
            string saveQJ = null;
            string Qj = string.Empty;
            switch (sssqzq)
            {
                case 1:
                    saveQJ = OD_SB_Date.MonthString;
                    Qj = OD_SB_Date.MonthSpanString;
                    break;
                case 2:
                    saveQJ = OD_SB_Date.SeasonString;
                    Qj = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    saveQJ = OD_SB_Date.YearString;
                    Qj = OD_SB_Date.YearSpanString;
                    break;
                default:
                    saveQJ = OD_SB_Date.MonthString;
                    break;
            }
            fpSpread1.ActiveSheet.Cells[2, 0].Text = Qj;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 1].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();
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

            int lrblx = (int)EnumOD_SB_UISZDM.财务报表年报一般企业股东权益变动表;
            if (YBorJTflag == "YBQY")
            {
                lrblx = (int)EnumOD_SB_UISZDM.财务报表年报一般企业股东权益变动表;
            }
            else if (YBorJTflag == "JTQY")
            {
                lrblx = (int)EnumOD_SB_UISZDM.财务报表年报一般企业股东权益变动表;
            }
            else
            {
                lrblx = (int)EnumOD_SB_UISZDM.财务报表年报一般企业股东权益变动表;
            }
            OD_BB_BSY bsModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, lrblx, saveQJ);
            if (bsModel != null)
            {//服务器上已保存过数据
                //是否公式校验
                if (bsModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //加载报表数据
                IList<OD_CW_YBQY_Syzqybdb> qybd = BLLInstance.CreateOD_CW_YBQY_Syzqybdb().GetModelList("BXH=" + bsModel.BXH);
                // Every stored equity record is applied, each placed at row LC + 5. There is no
                // cap on the count here, unlike the income and cash flow loaders.
                for (int l = 0; l < qybd.Count; l++)
                {
                    // A record with LC 1, as SaveSheet4QYBD writes it, lands on row 6; LC 21 lands
                    // on row 26.
                    if (!sv.Cells[qybd[l].LC + 5, 2].Text.Contains("--"))
                    {
                        sv.Cells[qybd[l].LC + 5, 2].Text = qybd[l].BN1.ToString();
                    }

                    if (!sv.Cells[qybd[l].LC + 5, 3].Text.Contains("--"))
                    {
                        sv.Cells[qybd[l].LC + 5, 3].Text = qybd[l].BN2.ToString();
                    }

                    if (!sv.Cells[qybd[l].LC + 5, 4].Text.Contains("--"))
                    {
                        sv.Cells[qybd[l].LC + 5, 4].Text = qybd[l].BN3.ToString();
                    }

                    if (!sv.Cells[qybd[l].LC + 5, 5].Text.Contains("--"))
                    {
                        // BnQtzhsy sits in column 5, between BN3 and BN4. SaveSheet4QYBD reads the
                        // same column back into it, so the two column orders must stay identical.
                        sv.Cells[qybd[l].LC + 5, 5].Text = qybd[l].BnQtzhsy.ToString();
                    }

                    if (!sv.Cells[qybd[l].LC + 5, 6].Text.Contains("--"))
                    {
                        sv.Cells[qybd[l].LC + 5, 6].Text = qybd[l].BN4.ToString();
                    }

                    if (!sv.Cells[qybd[l].LC + 5, 7].Text.Contains("--"))
                    {
                        sv.Cells[qybd[l].LC + 5, 7].Text = qybd[l].BN5.ToString();
                    }

                    if (!sv.Cells[qybd[l].LC + 5, 8].Text.Contains("--"))
                    {
                        sv.Cells[qybd[l].LC + 5, 8].Text = qybd[l].BN6.ToString();
                    }

                    if (!sv.Cells[qybd[l].LC + 5, 9].Text.Contains("--"))
                    {
                        sv.Cells[qybd[l].LC + 5, 9].Text = qybd[l].SN1.ToString();
                    }

                    if (!sv.Cells[qybd[l].LC + 5, 10].Text.Contains("--"))
                    {
                        sv.Cells[qybd[l].LC + 5, 10].Text = qybd[l].SN2.ToString();
                    }

                    if (!sv.Cells[qybd[l].LC + 5, 11].Text.Contains("--"))
                    {
                        sv.Cells[qybd[l].LC + 5, 11].Text = qybd[l].SN3.ToString();
                    }

                    if (!sv.Cells[qybd[l].LC + 5, 12].Text.Contains("--"))
                    {
                        // SnQtzhsy likewise sits in column 12, between SN3 and SN4, mirroring the
                        // save.
                        sv.Cells[qybd[l].LC + 5, 12].Text = qybd[l].SnQtzhsy.ToString();
                    }

                    if (!sv.Cells[qybd[l].LC + 5, 13].Text.Contains("--"))
                    {
                        sv.Cells[qybd[l].LC + 5, 13].Text = qybd[l].SN4.ToString();
                    }

                    if (!sv.Cells[qybd[l].LC + 5, 14].Text.Contains("--"))
                    {
                        sv.Cells[qybd[l].LC + 5, 14].Text = qybd[l].SN5.ToString();
                    }

                    if (!sv.Cells[qybd[l].LC + 5, 15].Text.Contains("--"))
                    {
                        sv.Cells[qybd[l].LC + 5, 15].Text = qybd[l].SN6.ToString();
                    }

                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                // Unlike the income and cash flow fallbacks, the equity fallback copies every
                // column of the prior record, not just a prior-year half.
                LoadSQSJ();
            }
        }


        #endregion

        #region 报表Check_SB_Data
        /// <summary>
        /// Returns false after one warning for the first rule that fails, and true otherwise. Only
        /// balance-sheet codes have rules, so income, cash flow and equity sheets always pass.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // Commits any cell still in edit mode, so the values compared below are the ones the
            // user typed.
            fpSpread1.StopCellEditing();

            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表)
            {
                // Total assets at sheet row 39, column 2 must be positive for the general balance
                // sheet. This check runs whether or not formula checking is on.
                if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[39, 2].Text) <= 0)
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n33行“资产总计期末余额必须大于0.00”，保存失败");
                    return false;
                }
            }
            if (tsbFormula.Checked)
            {
                if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表)
                {
                    // With formula checking on, total assets (row 39, columns 2 and 3) must equal
                    // total liabilities and equity (row 45, columns 6 and 7) for both closing and
                    // opening balances. The message refers to these rows by their report line
                    // numbers, 33 and 71.
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[39, 2].Text) != OD_DataConvert.GetDecimalFromCellText(sv.Cells[45, 6].Text) ||
                        OD_DataConvert.GetDecimalFromCellText(sv.Cells[39, 3].Text) != OD_DataConvert.GetDecimalFromCellText(sv.Cells[45, 7].Text))
                    {
                        // Either mismatch fails. For example, closing totals of 1000.00 and
                        // 1000.00 with opening totals of 500.00 and 499.00 still block the save.
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n33行不等于71行，不能保存");
                        return false;
                    }
                }
                // The group balance sheet has only this balance rule; the positive-total rule
                // above is tested for the general code alone. With checking off, a group sheet
                // therefore always passes.
                if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表范类)
                {
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[39, 2].Text) != OD_DataConvert.GetDecimalFromCellText(sv.Cells[45, 6].Text) ||
                        OD_DataConvert.GetDecimalFromCellText(sv.Cells[39, 3].Text) != OD_DataConvert.GetDecimalFromCellText(sv.Cells[45, 7].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n33行不等于71行，不能保存");
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion


        #region 保存财务报表 - 全部
        /// <summary>
        /// 保存财务报表 - 全部
        /// </summary>
        private void Save_SB_All()
        {
            // The first progress form is never shown. The one created at 813 is the one displayed
            // during the actual save.
            frmProgress pd = new frmProgress();
            try
            {
                pd = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress is the share of sheets already passed, e.g. sheet index 2 of 4
                    // gives 2 * 100 / 4 = 50. Integer division means the bar never reaches 100
                    // inside the loop.
                    pd.ProValue = i * (100) / fpSpread1.Sheets.Count;
                    // The progress caption indexes pubXMLFileLst by sheet position. This assumes
                    // the list and the sheets are in the same order and of equal length.
                    pd.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    // Looks the entry up by the sheet's Tag, independent of list order, to learn
                    // whether this sheet's data was loaded before this pass.
                    OD_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(x => x.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    // bWasLoaded keeps that earlier state. The catch below can then undo only the
                    // IsLoadData flag that this activation set, so a later attempt reloads the
                    // sheet.
                    bool bWasLoaded = info != null && info.IsLoadData;
                    try
                    {

                        // Each sheet is made active in turn so that the ActiveSheetChanged handler
                        // loads its XML and data. Sheets that were never opened would otherwise
                        // have no figures to check or save. bIsClickSheet is set first because the
                        // handler returns early while it is false.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        if (info != null && !bWasLoaded) { info.IsLoadData = false; }
                        // Rethrowing ends the whole save at the outer catch, which closes the
                        // progress form and shows a generic error. At this stage no sheet has been
                        // written yet.
                        throw;
                    }
                }

                pd.Close();

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Matches the XML entry by the sheet's Tag, not by position. FirstOrDefault
                    // returns null when no entry has this BDH.
                    OD_XMLFileInfoEx xmlTemp = pubXMLFileLst.Where(temp => temp.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag).FirstOrDefault();
                    // Only sheets whose data has actually been loaded are checked. A sheet that
                    // failed to activate in the loop above stops the save before this point.
                    if (!xmlTemp.IsLoadData) continue;
                    // All loaded sheets must pass Check_Data before any sheet is written. The
                    // first failing sheet is made active and the method returns without saving
                    // anything and without writing the operation log.
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }

                // A second progress form, this time shown, covers the writing phase. Its value
                // again follows i * 100 / count.
                pd = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
                pd.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    pd.ProValue = i * (100) / fpSpread1.Sheets.Count;
                    // Captions in this phase take the sheet name, so the phase does not depend on
                    // list order.
                    pd.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);


                    // The four general report codes and the four group (范类) codes are saved
                    // here.
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表 || (int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表范类)
                    {
                        // Sheets are written in tab order by the saver for their statement. Each
                        // saver writes its own rows and its own log entry, so a throw on a later
                        // sheet leaves the earlier sheets saved.
                        SaveSheet1Zcfz(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业利润表 || (int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业利润表范类)
                    {
                        SaveSheet2Lrb(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业现金流量表 || (int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业现金流量表范类)
                    {
                        SaveSheet3Xjll(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业股东权益变动表 || (int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业股东权益变动表范类)
                    {
                        SaveSheet4QYBD(fpSpread1.Sheets[i]);
                    }

                    // Clears the editing flag for every sheet, including ones whose Tag matched
                    // none of the four save branches above.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }

                pd.Close();

                // Brings this form back to the front before the success message, once the progress
                // form has closed.
                Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                // pd holds whichever progress form existed when the failure happened, and that one
                // is closed.
                pd.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // The full-save log entry is written after both success and a caught failure, but not
            // when a failed check returns early.
            Pelbevio.eTax.Common.Public.PublicInfo pub = new Pelbevio.eTax.Common.Public.PublicInfo();
            pub.AddOprLog("财务报表-一般企业-全部保存数据");
        }

        /// <summary>
        /// Saves the balance sheet in two steps. First it finds or creates the header record for
        /// the current period; then it replaces that header's detail rows with one record per sheet
        /// row whose number cell holds a non-zero value. The period string follows the same cycle
        /// rule as the loaders, with month used for unknown cycles.
        /// </summary>
        private void SaveSheet1Zcfz(SheetView sheet)
        {
            // tag is used only to read this sheet's formula toggle through Get_FormulaEn; the
            // header itself is keyed by the general code below.
            int tag = (int)sheet.Tag;
            int sssqzq = PublicInfo.Sys_Comp.CW_YJNBZ;
            string saveQJ = null;
            switch (sssqzq)
            {
                case 1:
                    saveQJ = OD_SB_Date.MonthString;
                    break;
                case 2:
                    saveQJ = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    saveQJ = OD_SB_Date.YearString;
                    break;
                default:
                    saveQJ = OD_SB_Date.MonthString;
                    break;
            }

            // The header record is always looked up and stored under the general balance-sheet
            // code, whichever Tag the sheet carries. The group sheet saved through tsbSave
            // therefore writes into the same record.
            OD_BB_BSY bsModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表, saveQJ);
            // When no header record exists for this taxpayer, report and period, one is added and
            // then read back. Reading it back is what supplies the store-assigned BXH that the
            // detail rows need.
            if (bsModel == null)
            {
                OD_BB_BSY bdModel = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表,
                    SSSQ = saveQJ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bdModel);
                bsModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表, saveQJ);
            }

            // bsModel is still null only if the read-back after Add finds nothing. In that case no
            // rows are written, but the log entry at the end is still added.
            if (bsModel != null)
            {
                //是否公式校验
                bsModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag);
                // The formula-check flag is written back on every save. Reopening the sheet then
                // restores the toggle state from SFGSJY.
                BLLInstance.CreateOD_BB_BSY().Update(bsModel);

                List<OD_CW_YBQY_Zcfzb> cwData = new List<OD_CW_YBQY_Zcfzb>();
                // Left half of the balance sheet: i = 1..34 reads sheet rows 6..39. Column 1 holds
                // the line number, column 2 the closing balance and column 3 the opening balance.
                for (int i = 1; i <= 34; i++)
                {
                    OD_CW_YBQY_Zcfzb model = new OD_CW_YBQY_Zcfzb();
                    model = new OD_CW_YBQY_Zcfzb()
                    {
                        BXH = bsModel.BXH,
                        LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[i + 5, 1].Text),
                        NCYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 3].Text),
                        QMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 2].Text)
                    };
                    // A row whose line-number cell does not parse to a non-zero value is a heading
                    // or blank row, so it is not stored.
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    cwData.Add(model);
                }
                // Right half of the balance sheet, rows 6..45. Column 5 holds the line number, 6
                // the closing balance and 7 the opening balance. Both halves go into one list,
                // told apart only by LC.
                for (int i = 6; i <= 45; i++)
                {
                    OD_CW_YBQY_Zcfzb model = new OD_CW_YBQY_Zcfzb();
                    model = new OD_CW_YBQY_Zcfzb()
                    {
                        BXH = bsModel.BXH,
                        LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        NCYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                        QMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text)
                    };
                    // For example, a right-half row whose column 5 holds 50 gives a record with LC
                    // 50, QMYE from column 6 and NCYE from column 7.
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    cwData.Add(model);
                }
                // Replaces all detail rows under this BXH with cwData. Judging by the name this is
                // done as one delete-then-add transaction, so lines left out of the list do not
                // survive the save.
                BLLInstance.CreateOD_CW_YBQY_Zcfzb().DeleteAddTran(bsModel.BXH, cwData);
            }
            // One operation-log entry is added per balance-sheet save, so a full save logs each
            // report first and then the full-save entry.
            Pelbevio.eTax.Common.Public.PublicInfo pub = new Pelbevio.eTax.Common.Public.PublicInfo();
            pub.AddOprLog("财务报表-一般企业-资产负债表-保存数据");
        }

        /// <summary>
        /// Saves the income statement with the same find-or-create, update-flag and replace steps
        /// as SaveSheet1Zcfz. Unlike the balance sheet, all 34 rows are stored whether or not they
        /// hold a figure, with whatever GetDecimalFromCellText returns for their text.
        /// </summary>
        private void SaveSheet2Lrb(SheetView sheet)
        {
            // Commits an open editor once, before any cell is read.
            fpSpread1.StopCellEditing();
            int tag = (int)sheet.Tag;
            int sssqzq = PublicInfo.Sys_Comp.CW_YJNBZ;
            string saveQJ = null;
            switch (sssqzq)
            {
                case 1:
                    saveQJ = OD_SB_Date.MonthString;
                    break;
                case 2:
                    saveQJ = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    saveQJ = OD_SB_Date.YearString;
                    break;
                default:
                    saveQJ = OD_SB_Date.MonthString;
                    break;
            }

            // Keyed by the general income-statement code whatever the sheet's Tag, so the group
            // sheet writes into the same record.
            OD_BB_BSY bsModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表年报一般企业利润表, saveQJ);
            if (bsModel == null)
            {
                OD_BB_BSY bdModel = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumOD_SB_UISZDM.财务报表年报一般企业利润表,
                    SSSQ = saveQJ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bdModel);
                bsModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表年报一般企业利润表, saveQJ);
            }

            if (bsModel != null)
            {
                //是否公式校验
                bsModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag);
                BLLInstance.CreateOD_BB_BSY().Update(bsModel);

                List<OD_CW_YBQY_Lrb> cwData = new List<OD_CW_YBQY_Lrb>();
                // Income statement lines are stored with LC = i for i = 0..33, read from sheet
                // rows 5..38. The loaders put them back at row LC + 5, so these two offsets must
                // stay in step.
                for (int i = 0; i <= 33; i++)
                {
                    OD_CW_YBQY_Lrb model = new OD_CW_YBQY_Lrb();
                    // For example, i = 4 reads row 9 and stores LC 4, with BQJE from column 2 and
                    // SNJE from column 3.
                    model = new OD_CW_YBQY_Lrb()
                    {
                        BXH = bsModel.BXH,
                        LC = i,
                        BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 2].Text),
                        SNJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 3].Text)
                    };
                    cwData.Add(model);
                }

                // All detail rows stored for this BXH are replaced by these 34.
                BLLInstance.CreateOD_CW_YBQY_Lrb().DeleteAddTran(bsModel.BXH, cwData);
            }
            Pelbevio.eTax.Common.Public.PublicInfo pub = new Pelbevio.eTax.Common.Public.PublicInfo();
            pub.AddOprLog("财务报表-一般企业-利润表-保存数据");
        }

        /// <summary>
        /// Saves the cash flow statement with the same steps, keyed by the general cash flow code
        /// whatever the sheet's Tag.
        /// </summary>
        private void SaveSheet3Xjll(SheetView sheet)
        {
            int tag = (int)sheet.Tag;
            int sssqzq = PublicInfo.Sys_Comp.CW_YJNBZ;
            string saveQJ = null;
            switch (sssqzq)
            {
                case 1:
                    saveQJ = OD_SB_Date.MonthString;
                    break;
                case 2:
                    saveQJ = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    saveQJ = OD_SB_Date.YearString;
                    break;
                default:
                    saveQJ = OD_SB_Date.MonthString;
                    break;
            }

            OD_BB_BSY bsModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表年报一般企业现金流量表, saveQJ);
            if (bsModel == null)
            {
                OD_BB_BSY bdModel = new OD_BB_BSY()
                {

                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumOD_SB_UISZDM.财务报表年报一般企业现金流量表,
                    SSSQ = saveQJ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bdModel);

                bsModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表年报一般企业现金流量表, saveQJ);
            }

            if (bsModel != null)
            {
                //是否公式校验
                bsModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag);
                BLLInstance.CreateOD_BB_BSY().Update(bsModel);

                List<OD_CW_YBQY_Xjllb> cwData = new List<OD_CW_YBQY_Xjllb>();

                // Cash flow lines are stored with LC = 0..37 from rows 5..42. Only this first
                // block of 38 rows is saved.
                for (int i = 0; i <= 37; i++)
                {
                    OD_CW_YBQY_Xjllb model = new OD_CW_YBQY_Xjllb();
                    // For example, i = 10 reads row 15 and stores LC 10, with BQJE from column 2
                    // and SNJE from column 3.
                    model = new OD_CW_YBQY_Xjllb()
                    {
                        BXH = bsModel.BXH,
                        LC = i,
                        BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 2].Text),
                        SNJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 3].Text)
                    };
                    fpSpread1.StopCellEditing();
                    cwData.Add(model);
                }

                BLLInstance.CreateOD_CW_YBQY_Xjllb().DeleteAddTran(bsModel.BXH, cwData);
            }
            Pelbevio.eTax.Common.Public.PublicInfo pub = new Pelbevio.eTax.Common.Public.PublicInfo();
            pub.AddOprLog("财务报表-一般企业-现金流量表-保存数据");
        }
        /// <summary>
        /// Saves the equity-changes statement with the same steps, storing 21 records of fourteen
        /// amounts each.
        /// </summary>
        private void SaveSheet4QYBD(SheetView sheet)
        {
            int tag = (int)sheet.Tag;
            int sssqzq = PublicInfo.Sys_Comp.CW_YJNBZ;
            string saveQJ = null;
            switch (sssqzq)
            {
                case 1:
                    saveQJ = OD_SB_Date.MonthString;
                    break;
                case 2:
                    saveQJ = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    saveQJ = OD_SB_Date.YearString;
                    break;
                default:
                    saveQJ = OD_SB_Date.MonthString;
                    break;
            }

            // Keyed by the general equity code whatever the sheet's Tag, so the group equity sheet
            // shares this record.
            OD_BB_BSY bsModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表年报一般企业股东权益变动表, saveQJ);
            if (bsModel == null)
            {
                OD_BB_BSY bdModel = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumOD_SB_UISZDM.财务报表年报一般企业股东权益变动表,
                    SSSQ = saveQJ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bdModel);
                bsModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.财务报表年报一般企业股东权益变动表, saveQJ);
            }

            if (bsModel != null)
            {
                //是否公式校验
                bsModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag);
                BLLInstance.CreateOD_BB_BSY().Update(bsModel);

                List<OD_CW_YBQY_Syzqybdb> cwData = new List<OD_CW_YBQY_Syzqybdb>();
                // Equity-change rows are stored with LC = i + 1 from sheet row i + 6, giving 21
                // lines on rows 6..26. Loading uses LC + 5, which maps LC 1 back to row 6.
                for (int i = 0; i < 21; i++)
                {
                    // For i = 0 the record gets LC 1, read from row 6. Columns 2 to 8 fill BN1,
                    // BN2, BN3, BnQtzhsy, BN4, BN5 and BN6; columns 9 to 15 fill SN1, SN2, SN3,
                    // SnQtzhsy, SN4, SN5 and SN6, in the same order the loaders use.
                    OD_CW_YBQY_Syzqybdb model = new OD_CW_YBQY_Syzqybdb()
                    {
                        BXH = bsModel.BXH,
                        LC = i + 1,
                        BN1 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 2].Text),
                        BN2 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 3].Text),
                        BN3 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 4].Text),
                        BnQtzhsy = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 5].Text),
                        BN4 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 6].Text),
                        BN5 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 7].Text),
                        BN6 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 8].Text),
                        SN1 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 9].Text),
                        SN2 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 10].Text),
                        SN3 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 11].Text),
                        SnQtzhsy = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 12].Text),
                        SN4 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 13].Text),
                        SN5 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 14].Text),
                        SN6 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 15].Text)
                    };
                    fpSpread1.StopCellEditing();
                    cwData.Add(model);
                }

                // All detail rows stored for this BXH are replaced by the 21 built above.
                BLLInstance.CreateOD_CW_YBQY_Syzqybdb().DeleteAddTran(bsModel.BXH, cwData);

            }
            Pelbevio.eTax.Common.Public.PublicInfo pub = new Pelbevio.eTax.Common.Public.PublicInfo();
            pub.AddOprLog("财务报表-一般企业-所有者权益表-保存数据");
        }

        #endregion
        #endregion

        #region 窗体事件

        //窗体载入
        private void frmOD_CW_GeneralQY_Load(object sender, EventArgs e)
        {
            // ModuleType is read only here, so it must be set before the form loads for button
            // visibility to follow it.
            switch (ModuleType)
            {
                case EnumModuleType.模拟申报:
                    break;

                case EnumModuleType.反馈结果查询:
                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;

                default:
                    break;
            }
            // Lets pending paint messages run before the service calls below, which block the UI
            // thread.
            Application.DoEvents();

            scTBSM.Panel2Collapsed = true;
            // The bottom panel is collapsed here but sized to one third of the height for when it
            // is shown.
            scTBSM.SplitterDistance = (scTBSM.Height / 3) * 2;
            // With AutoGenerateColumns off, both grids keep only their designer columns when
            // tsbDeclare_Click binds the report and result lists to them.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            // The feedback and get-data buttons end up hidden whatever the module type, because
            // this runs after the switch above.
            tsbFeedback.Visible = false;
            tsbGetData.Visible = false;

            XmlDocument zdtxDoc = new XmlDocument();
            // A null resolver stops the document from fetching external DTDs or entities while the
            // service reply is parsed.
            zdtxDoc.XmlResolver = null;
            // On success only the Flag of this first reply is used; on failure its Value is shown
            // as the message.
            FxResult fxRet = new Pelbevio.eTax.OnlineDeclare.ClassLib.FxSoap().GetCwbbZdtxNew();
            // When the first service call reports failure, its message is shown and the second
            // call is not made. The auto-fill button keeps its designer default of hidden.
            if (!fxRet.Flag)
            {
                MessageEx.ShowOkMsg(fxRet.Value);
            }
            else
            {
                // A second reply is requested only after the first one succeeded. When it reports
                // failure, the auto-fill button keeps its designer default.
                FxResult result = new Pelbevio.eTax.OnlineDeclare.ClassLib.FxSoap().GetSljgNew();
                if (result.Flag)
                {
                    // The reply must be well-formed XML, or LoadXml throws out of the Load
                    // handler.
                    zdtxDoc.LoadXml(result.Value);

                    XmlNode node = XmlOpr.GetNodeByPath(zdtxDoc, "yyqxFlagGrid/yyqxFlagGridlb/flag");
                    // The auto-fill button is shown only when the service reply carries the exact
                    // text "true" at this node. If the node is absent, InnerText is read from null
                    // and throws.
                    if (node.InnerText == "true")
                    {
                        tsbZDTX.Visible = true;
                    }
                    else
                    {
                        tsbZDTX.Visible = false;
                    }
                }
            }

        }

        /// <summary>
        /// Delegates to FpSOperater.Get_IsEditing over the shared list and the spread;
        /// tsbDeclare_Click makes the same call before declaring.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// The order of the calls below matters: the list must be built before the spread is laid
        /// out from it, and the spread must exist before its first sheet can be loaded.
        /// </summary>
        private void frmOD_CW_JTQY_Shown(object sender, EventArgs e)
        {
            //载入下级XML文件信息
            LoadOD_XMLFileInfo();

            //加载报表表格
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // Set before the call so that fpSpread1_ActiveSheetChanged loads the first sheet
            // instead of returning at its guard.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            // QYDM 22 only adds an information message; nothing else in this form reads that
            // value.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        #region 保存设置信息

        /// <summary>
        /// Saves only the active sheet. It commits the editor, runs Check_Data, dispatches by Tag
        /// to one saver, then reports success and passes false to Write_IsEditing. Nothing is saved
        /// when the check fails.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            try
            {
                fpSpread1.StopCellEditing();
                //根据是否公式校验查找某些条件的错误
                if (!Check_Data(fpSpread1.ActiveSheet)) return;


                // The general and group codes of a statement reach the same saver, which stores
                // under the general code.
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表)
                {
                    SaveSheet1Zcfz(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业利润表)
                {
                    SaveSheet2Lrb(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业现金流量表)
                {
                    SaveSheet3Xjll(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业股东权益变动表)
                {
                    SaveSheet4QYBD(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表范类)
                {
                    SaveSheet1Zcfz(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业利润表范类)
                {
                    SaveSheet2Lrb(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业现金流量表范类)
                {
                    SaveSheet3Xjll(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业股东权益变动表范类)
                {
                    SaveSheet4QYBD(fpSpread1.ActiveSheet);
                }

                // The success message and the editing reset also run when the Tag matched no
                // saver.
                MessageEx.ShowOkMsg("保存成功！");
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                // A throw from a saver is logged and its message shown. A header record already
                // added or updated before the throw stays as it is.
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存失败。\r\n" + ex.Message);
            }
        }

        #endregion

        //全部保存
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited before the save loop starts activating other sheets.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }


        //重填
        private void tsbClear_Click(object sender, EventArgs e)
        {
            string saveQJ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    saveQJ = OD_SB_Date.MonthString;
                    break;

                case 2:
                    saveQJ = OD_SB_Date.SeasonString;
                    break;

                case 3:
                    saveQJ = OD_SB_Date.YearString;
                    break;
                default:
                    saveQJ = OD_SB_Date.MonthString;
                    break;
            }
            // Clearing is refused while the period's financial statements are no longer editable.
            if (!OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_SZLB.财务报表)) return;
            // Clearing happens only after the user confirms. The period check above has already
            // run, so a locked period never shows this prompt.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                // Only the active sheet is cleared and refilled; the other sheets keep their
                // values.
                fpSpread1.StopCellEditing();
                //清空数据
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表)
                {
                    // After clearing a balance sheet, formula checking is turned back on before
                    // prior-period figures are reloaded.
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表范类)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                // LoadSQSJ refills the sheet from the prior period. For income and cash flow
                // sheets it writes only column 3, so their current-period column stays empty after
                // clearing.
                LoadSQSJ();
            }

        }

        //申报
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            //检查当前报表是否保存
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                // Declaring is refused while Get_IsEditing reports unsaved edits.
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
            }
            else
            {
                //申报
                frmOD_SB_Declare frmDeclare = new frmOD_SB_Declare();
                frmDeclare.EnumOD_SB_SZ = EnumOD_SB_SZLB.财务报表;
                // ShowDialog blocks until the declaration form closes; its LstReport and LstResult
                // are read only afterwards.
                frmDeclare.ShowDialog();

                //申报结果
                List<OD_SB_SBReport> lstSbReport = frmDeclare.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
                // Only required reports that are not yet saved are listed. When both lists have
                // entries, the result tab is selected last and ends up in front.
                if (lstSbReport.Count > 0)
                {
                    dgvBXX.DataSource = lstSbReport;
                    tcInfo.SelectedTab = tpBXX;
                }

                //审核结果
                if (frmDeclare.LstResult.Count > 0)
                {
                    dgvSHJG.DataSource = frmDeclare.LstResult;
                    tcInfo.SelectedTab = tpSHJG;
                }

                //表信息或审核结果
                if (lstSbReport.Count > 0 || frmDeclare.LstResult.Count > 0)
                {
                    // Opens the bottom panel and checks the toggle button to match, the same
                    // pairing tsbTBSM_Click keeps.
                    scTBSM.Panel2Collapsed = false;
                    tsbTBSM.Checked = true;
                }

                //申报表锁定
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    // The lock is reapplied for the current period after the dialog, using the
                    // same cycle rule as UpdateSBState.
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
        }

        //反馈结果
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // The result form is modal, and nothing is read back from it.
            frmOD_SB_Result frmResult = new frmOD_SB_Result();
            frmResult.ShowDialog();
        }

        //打印
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints only the active sheet.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        //报表选择
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<OD_XMLFileInfoEx> XmlAdd = new List<OD_XMLFileInfoEx>();
            string saveQJ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    saveQJ = OD_SB_Date.MonthString;
                    break;

                case 2:
                    saveQJ = OD_SB_Date.SeasonString;
                    break;

                case 3:
                    saveQJ = OD_SB_Date.YearString;
                    break;
                default:
                    saveQJ = OD_SB_Date.MonthString;
                    break;
            }

            // The dialog receives the current-period string for the configured cycle.
            frmOD_BB_SelEx frmSB_Sel = new frmOD_BB_SelEx(saveQJ);

            // The live list is set aside so that LoadOD_XMLFileInfo fills a fresh copy for the
            // dialog, and then the live list is restored. The dialog edits only the copy; the live
            // list stays untouched until OK.
            IList<OD_XMLFileInfoEx> lstCurXMLFileInfo = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();
            frmSB_Sel.pubXMLFileInfoLst = pubXMLFileLst;
            pubXMLFileLst = lstCurXMLFileInfo;
            if (PublicInfo.Sys_Comp.CW_LB == 0)
                frmSB_Sel.pubOD_SB_UISZDM = (EnumOD_SB_UISZDM.财务报表年报一般企业);
            else
                if (PublicInfo.Sys_Comp.CW_LB == 99)
                {
                    frmSB_Sel.pubOD_SB_UISZDM = (EnumOD_SB_UISZDM.财务报表范类_一般企业);
                }
                else
                {
                    frmSB_Sel.pubOD_SB_UISZDM = (EnumOD_SB_UISZDM.财务报表年报一般企业);
                }
            // On OK the dialog's list replaces the form's list; any other result changes nothing.
            if (frmSB_Sel.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> lstTemp = frmSB_Sel.pubXMLFileInfoLst;

                for (int i = 0; i < lstTemp.Count; i++)
                {
                    //加载
                    if (!lstTemp[i].IsVisible) continue;

                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        // The visibility test looks at pubXMLFileLst[i], using the outer index,
                        // not j.
                        if (pubXMLFileLst[j].OD_BB_BXX.BJC == lstTemp[i].OD_BB_BXX.BJC && !pubXMLFileLst[i].IsVisible)
                        {
                            XmlAdd.Add(lstTemp[i]);
                            break;
                        }
                    }
                }

                // The selection dialog's list replaces the form's list, and the spread is rebuilt
                // from it.
                pubXMLFileLst = lstTemp;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
        }
        //清除残留数据
        private void ClearData()
        {
            //清除残留数据
            for (int R = 0; R < fpSpread1.ActiveSheet.RowCount; R++)
            {
                for (int C = 0; C < fpSpread1.ActiveSheet.ColumnCount; C++)
                {
                    if (fpSpread1.ActiveSheet.Cells[R, C].Tag != null)
                    {
                        // Only cells whose Tag is "1" are cleared; labels and fixed cells keep
                        // their text.
                        if (fpSpread1.ActiveSheet.Cells[R, C].Tag.ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[R, C].Text = "";
                        }
                    }
                }
            }
            // Moving the active cell away and back forces the spread to refresh the cleared cells.
            // This fails if the active cell is in the last row or column.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        #endregion

        #region fpSpread1事件

        //焦点切换后处理
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Enter is turned into Tab so that the cursor moves to the next cell instead of
                // staying in place.
                System.Windows.Forms.SendKeys.SendWait("{Tab}");
            }
        }
        private void LoadSQSJDB()
        {
            OD_BB_BSY bsModel;
            IList<OD_CW_YBQY_Lrb> lb;
            IList<OD_CW_YBQY_Xjllb> JZ;
            IList<OD_CW_YBQY_Zcfzb> zcfz = null;
            foreach (OD_XMLFileInfoEx obj in pubXMLFileLst)
            {
                //财务报表
                {
                    #region 利润表
                    if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业利润表)
                    {
                        if (obj.OD_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                        {
                            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业利润表)
                            {
                                string saveQJ1 = string.Empty;
                                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1) //月季年判断
                                {
                                    saveQJ1 = OD_SB_Date.MonthStringLast;
                                }
                                else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                                {
                                    saveQJ1 = OD_SB_Date.SeasonStringLast;
                                }
                                // In the first month of a monthly period, or the first season of a
                                // seasonal period, nothing is carried over for this report. The
                                // loop simply moves on to the next entry.
                                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1 && OD_SB_Date.MonthMonthInt == 1
                                    || PublicInfo.Sys_Comp.CW_YJNBZ == 2 && OD_SB_Date.SeasonSeasonInt == 1)
                                {
                                    continue;
                                }
                                bsModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)(EnumOD_SB_UISZDM.财务报表年报一般企业利润表), saveQJ1);
                                if (bsModel != null)
                                {
                                    lb = BLLInstance.CreateOD_CW_YBQY_Lrb().GetModelList("BXH = " + bsModel.BXH);
                                    if (lb.Count != 0)
                                    {
                                        // Copies the prior period's current amounts (BQJE) into
                                        // the prior-amount column 3 for the first 20 lines. The
                                        // record at index m lands on row m + 5.
                                        for (int m = 0; m <= 19; m++)
                                            if (!fpSpread1.ActiveSheet.Cells[m + 5, 3].Text.Contains("--"))
                                                fpSpread1.ActiveSheet.Cells[m + 5, 3].Text = lb[m].BQJE.ToString();
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    #region 现金流量表
                    if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业现金流量表)
                    {
                        if (obj.OD_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                        {
                            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业现金流量表)
                            {
                                string saveQJ = string.Empty;
                                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1) //月季年判断
                                {
                                    saveQJ = OD_SB_Date.MonthStringLast;
                                }
                                else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                                {
                                    saveQJ = OD_SB_Date.SeasonStringLast;
                                }
                                bsModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)(EnumOD_SB_UISZDM.财务报表年报一般企业现金流量表), saveQJ);
                                if (bsModel != null)
                                {
                                    JZ = BLLInstance.CreateOD_CW_YBQY_Xjllb().GetModelList("BXH = " + bsModel.BXH);
                                    if (JZ.Count != 0)
                                    {
                                        for (int m = 0; m <= 37; m++)
                                        {
                                            if (!fpSpread1.ActiveSheet.Cells[m + 5, 3].Text.Contains("--"))
                                                fpSpread1.ActiveSheet.Cells[m + 5, 3].Text = JZ[m].BQJE.ToString();
                                        }
                                        // Rows from 38 on sit one sheet row lower than the first
                                        // block (m + 6 instead of m + 5), so sheet row 43 is never
                                        // written. For example, record 38 goes to row 44. The
                                        // record list must hold at least 66 entries, or indexing
                                        // JZ[m] throws.
                                        for (int m = 38; m <= 65; m++)
                                        {
                                            if (!fpSpread1.ActiveSheet.Cells[m + 6, 3].Text.Contains("--"))
                                                fpSpread1.ActiveSheet.Cells[m + 6, 3].Text = JZ[m].BQJE.ToString();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    #region 资产负债表
                    if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表)
                    {
                        if (obj.OD_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                        {
                            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表)
                            {
                                string saveQJ = string.Empty;
                                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1) //月季年判断
                                {
                                    saveQJ = OD_SB_Date.MonthStringLast;
                                }
                                else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                                {
                                    saveQJ = OD_SB_Date.SeasonStringLast;
                                }
                                if ((PublicInfo.Sys_Comp.CW_YJNBZ == 1 && OD_SB_Date.MonthMonthInt == 1)
                                    || (PublicInfo.Sys_Comp.CW_YJNBZ == 2 && OD_SB_Date.SeasonSeasonInt == 1))
                                {
                                    continue;
                                }

                                bsModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)(EnumOD_SB_UISZDM.财务报表年报一般企业负债表), saveQJ);
                                if (bsModel != null)
                                {
                                    zcfz = BLLInstance.CreateOD_CW_YBQY_Zcfzb().GetModelList("BXH = " + bsModel.BXH);
                                    if (zcfz.Count != 0)
                                    {
                                        for (int m = 1; m <= 66; m++)
                                        {
                                            for (int l = 6; l <= 37; l++)
                                                if (OD_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[l, 1].Text) == zcfz[m - 1].LC)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[l, 3].Text.Contains("--"))
                                                        fpSpread1.ActiveSheet.Cells[l, 3].Text = zcfz[m - 1].NCYE.ToString();
                                                }
                                            for (int l = 6; l <= 37; l++)
                                                if (OD_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[l, 5].Text) == zcfz[m - 1].LC)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[l, 7].Text.Contains("--"))
                                                        fpSpread1.ActiveSheet.Cells[l, 7].Text = zcfz[m - 1].NCYE.ToString();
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

        //选中标签页后载入数据
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // bIsClickSheet gates this handler. Only a tab click, or a caller that sets the flag
            // first, lets a sheet change load data; programmatic sheet switches with the flag
            // cleared do nothing.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet) return;

            //载入控件内容
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表 ||
                (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业利润表 ||
                (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业现金流量表 ||
                (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业股东权益变动表)
            {
                tsbExtract.Visible = false;
            }
            else
            {
                tsbExtract.Visible = true;
            }
            //范类
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表范类 ||
               (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业利润表范类 ||
               (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业现金流量表范类 ||
               (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业股东权益变动表范类)
            {
                tsbExtract.Visible = false;
            }
            else
            {
                tsbExtract.Visible = true;
            }

            //报表按钮处理
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表 ||
                (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业利润表 ||
                (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业现金流量表 ||
                (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业股东权益变动表)
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            else
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            //范类
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表范类 ||
                (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业利润表范类 ||
                (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业现金流量表范类 ||
                (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业股东权益变动表范类)
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            else
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }

            //控制按钮
            bIsClickSheet = false;
            // Clearing the flag first means the next sheet change loads data only if a tab click
            // or a caller sets it again. LoadSpreadSheetActiveEx runs before Load_SB_Data, which
            // throws unless the sheet's entry is marked as having its XML loaded.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            //加载表控件
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

            //加载填报说明
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            //申报表锁定
            string saveQJ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    saveQJ = OD_SB_Date.MonthString;
                    break;

                case 2:
                    saveQJ = OD_SB_Date.SeasonString;
                    break;

                case 3:
                    saveQJ = OD_SB_Date.YearString;
                    break;
                default:
                    saveQJ = OD_SB_Date.MonthString;
                    break;
            }
            // Applies the declaration lock after the data load, so stored values are filled in
            // before the sheet is possibly made read-only.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.财务报表).ToString(), saveQJ);
        }

        //激活Sheet
        private void fpSpread1_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
        {
            // Only sets the flag that ActiveSheetChanged checks. Save_SB_All, the export, the
            // import and the auto-fill call this with null arguments before switching sheets
            // themselves.
            bIsClickSheet = true;
        }
        //编辑时
        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // Every edit marks the active sheet's entry as editing, which IsEditing and
            // tsbDeclare_Click later read through Get_IsEditing. The save handlers pass false
            // again after saving.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }
        //导出Excel
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // The sheets are activated one by one so that every report's data is loaded before the
            // whole spread is exported.
            frmProgress pd = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
            try
            {
                // Unlike the save, a sheet that fails to activate is only logged and the loop goes
                // on, so the export may include a sheet without its stored figures.
                pd.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    pd.ProValue = i * (100) / fpSpread1.Sheets.Count;
                    pd.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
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

                pd.Close();
            }
            catch (Exception ex)
            {
                pd.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                // The export is skipped only when activating the sheets throws outside the
                // per-sheet handler.
                return;
            }

            //完成写入操作
            //导出Excel
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        #endregion

        #region 公用方法

        #region 填报说明
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // After a click, the panel's collapsed state is always the inverse of the button's
            // checked state.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }
        #endregion

        #region 提取
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            // For a cycle other than 1, 2 or 3, saveQJ stays empty here, whereas the switches
            // elsewhere fall back to the month string.
            string saveQJ = string.Empty;
            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1) //月季年判断
            {
                saveQJ = OD_SB_Date.MonthString;
            }
            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
            {
                saveQJ = OD_SB_Date.SeasonString;
            }
            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
            {
                saveQJ = OD_SB_Date.YearString;
            }

            // Extraction works on the active sheet only.
            OD_SB_ExtractCheck.ExtractData(fpSpread1.ActiveSheet, saveQJ);
        }
        #endregion

        #region 公式校验
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Commits an open editor before the toggle changes.
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;

            // Toggling formula checking counts as an unsaved edit of the active sheet.
            fpSpread1_EditChange(null, null);
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Records the toggle state per sheet in pubXMLFileLst and reapplies formulas. The
            // saves later read this state back through Get_FormulaEn.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            // Red text shows checking on; black shows it off.
            if (tsbFormula.Checked) tsbFormula.ForeColor = System.Drawing.Color.Red;
            else
                tsbFormula.ForeColor = System.Drawing.Color.Black;

        }
        #endregion

        #region Excel导入
        /// <summary>
        /// Reads an .xls workbook through NPOI's HSSF classes and copies cell text into each
        /// matching sheet, activating the sheets one by one. Nothing is checked or saved here; the
        /// imported values stay on screen until a save.
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // Only .xls is offered, which matches the HSSFWorkbook reader below.
            dialog.Filter = ("Excel 文件(*.xls)|*.xls");

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The stream is opened for reading only. It stays open until it is collected, so
                // the file stays locked while the form holds it.
                FileStream file = new FileStream(dialog.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);

                //传入Excel文件流，构建工作薄类
                HSSFWorkbook hssfworkbook = new HSSFWorkbook(file);

                //当前软件的报表个数
                int vspreadSheetsCount = fpSpread1.Sheets.Count;
                //上传文件的报表个数
                int excelsSheetsCount = hssfworkbook.NumberOfSheets;
                // The workbook must have at least as many sheets as the spread. Extra workbook
                // sheets are ignored.
                if (vspreadSheetsCount > excelsSheetsCount)
                {
                    MessageEx.ShowWarnMsg("当前软件选择的报表数量大于Excel文件中表的数量");
                    return;
                }

                if (!(vspreadSheetsCount > excelsSheetsCount))
                {

                    frmProgress pd = new frmProgress();
                    pd = new frmProgress() { ProValue = 0, Text = "正在导入报表..." };
                    // Spread sheets are visited by index, but the workbook sheet is chosen from
                    // the spread sheet's Tag. Group codes match none of the blocks below and are
                    // left as they are.
                    for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                    {
                        pd.ProValue = i * (100) / fpSpread1.Sheets.Count;
                        pd.Text = string.Format("正在导入“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                        try
                        {

                            fpSpread1_SheetTabClick(null, null);
                            // Unlike the save loop, the sheet-change handler is not called
                            // directly here.
                            fpSpread1.ActiveSheet = fpSpread1.Sheets[i];

                            //单张报表Excel导入
                            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表)
                            {
                                // Workbook sheets are taken by fixed position: 0 balance sheet, 1
                                // income statement, 2 cash flow, 3 equity changes. Their names are
                                // not checked.
                                HSSFSheet xssf = (HSSFSheet)hssfworkbook.GetSheetAt(0);
                                if (xssf != null)
                                {
                                    // Excel rows and columns are read at the same indexes as the
                                    // sheet cells, so the workbook must follow the template layout
                                    // exactly. Cells whose whole text is "--" are skipped; cells
                                    // that only contain "--" are overwritten.
                                    for (int R = 5; R <= 45; R++)
                                    {
                                        // NPOI's GetRow returns null for a row that holds no
                                        // cells. Reading a cell from it then throws, the per-sheet
                                        // catch logs the error, and the rest of that sheet is
                                        // skipped.
                                        HSSFRow hssrow = (HSSFRow)xssf.GetRow(R);
                                        // Columns 2..3 and 6..7 mirror the two halves of the
                                        // balance sheet; for example, workbook row 10 column 6
                                        // goes to sheet row 10 column 6.
                                        for (int C = 2; C <= 3; C++)
                                            if (fpSpread1.ActiveSheet.Cells[R, C].Text != "--")
                                                fpSpread1.ActiveSheet.Cells[R, C].Text = HSSFOp.GetCellString(hssrow.GetCell(C, MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                        for (int C = 6; C <= 7; C++)
                                            if (fpSpread1.ActiveSheet.Cells[R, C].Text != "--")
                                                fpSpread1.ActiveSheet.Cells[R, C].Text = HSSFOp.GetCellString(hssrow.GetCell(C, MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                    }

                                    Pelbevio.eTax.Common.Public.PublicInfo pub = new Pelbevio.eTax.Common.Public.PublicInfo();
                                    // One log entry is added per imported sheet.
                                    pub.AddOprLog("财务报表-一般企业-资产负债表-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }

                            }
                            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业利润表)
                            {
                                HSSFSheet xssf = (HSSFSheet)hssfworkbook.GetSheetAt(1);
                                if (xssf != null)
                                {
                                    // Rows 5..38 are the same 34 rows that SaveSheet2Lrb stores.
                                    for (int R = 5; R <= 38; R++)
                                    {
                                        HSSFRow hssrow = (HSSFRow)xssf.GetRow(R);
                                        for (int C = 2; C <= 3; C++)
                                            if (fpSpread1.ActiveSheet.Cells[R, C].Text != "--")
                                            {
                                                // Only the income statement catches per-cell
                                                // failures. It reports the cell 1-based and goes on
                                                // with the next one.
                                                try
                                                {
                                                    fpSpread1.ActiveSheet.Cells[R, C].Text = HSSFOp.GetCellString(hssrow.GetCell(C, MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                                }
                                                catch
                                                {
                                                    MessageEx.ShowWarnMsg(string.Format("第{0}行{1}列数据导入失败。", R + 1, C + 1));
                                                }
                                            }
                                    }

                                    Pelbevio.eTax.Common.Public.PublicInfo pub = new Pelbevio.eTax.Common.Public.PublicInfo();
                                    pub.AddOprLog("财务报表-一般企业-利润表-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }

                            }
                            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业现金流量表)
                            {
                                HSSFSheet xssf = (HSSFSheet)hssfworkbook.GetSheetAt(2);
                                if (xssf != null)
                                {
                                    // The import reaches row 71, further down than rows 5..42,
                                    // which are all SaveSheet3Xjll stores.
                                    for (int R = 5; R <= 71; R++)
                                    {
                                        // Row 43 is skipped because the cash flow sheet has no
                                        // figures at that row; the second block starts one row
                                        // lower.
                                        if (R == 43) continue;
                                        HSSFRow hssrow = (HSSFRow)xssf.GetRow(R);
                                        for (int C = 2; C <= 3; C++)
                                            if (fpSpread1.ActiveSheet.Cells[R, C].Text != "--")
                                                fpSpread1.ActiveSheet.Cells[R, C].Text = HSSFOp.GetCellString(hssrow.GetCell(C, MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                    }

                                    Pelbevio.eTax.Common.Public.PublicInfo pub = new Pelbevio.eTax.Common.Public.PublicInfo();
                                    pub.AddOprLog("财务报表-一般企业-现金流量表-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }

                            }
                            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业股东权益变动表)
                            {
                                HSSFSheet xssf = (HSSFSheet)hssfworkbook.GetSheetAt(3);
                                if (xssf != null)
                                {
                                    // Rows 6..31 and columns 2..15 are copied; SaveSheet4QYBD
                                    // stores only rows 6..26.
                                    for (int R = 6; R <= 31; R++)
                                    {
                                        HSSFRow hssrow = (HSSFRow)xssf.GetRow(R);
                                        for (int C = 2; C <= 15; C++)
                                            if (fpSpread1.ActiveSheet.Cells[R, C].Text != "--")
                                                fpSpread1.ActiveSheet.Cells[R, C].Text = HSSFOp.GetCellString(hssrow.GetCell(C, MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                    }

                                    Pelbevio.eTax.Common.Public.PublicInfo pub = new Pelbevio.eTax.Common.Public.PublicInfo();
                                    pub.AddOprLog("财务报表-一般企业-变动表-导入数据");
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
                            // A failure on one sheet is logged and the import continues with the
                            // next sheet.
                            Log.Error(ex);
                        }
                    }
                    pd.Close();

                }

            }
        }
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Failures outside the per-sheet catch, such as a file NPOI cannot read as .xls,
                // land here.
                ExcelImport();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("导入Excel发生错误！\r\n" + ex.Message);
            }
        }
        #endregion

        #region Excel模板下载
        /// <summary>
        /// Writes the embedded template bytes for the active report's statement to a file the user
        /// chooses.
        /// </summary>
        private void ExcelDownload()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = ("Excel 文件(*.xls)|*.xls");

            byte[] arrlogo = Encoding.Default.GetBytes("财务报表-保险类-下载模板");
            // Only the four general report codes have templates. Any other Tag throws, which
            // tsbExcelDownload_Click reports as an error.
            switch ((int)(fpSpread1.ActiveSheet.Tag))
            {
                case (int)EnumOD_SB_UISZDM.财务报表年报一般企业利润表:
                    // The chained assignment sets the dialog title and the suggested file name to
                    // the same text.
                    dialog.Title = dialog.FileName = "财务报表-一般企业-利润表";
                    arrlogo = OnlineDeclare.Forms.Properties.Resources.Cwbb2013YbqyLrb;
                    break;
                case (int)EnumOD_SB_UISZDM.财务报表年报一般企业股东权益变动表:
                    dialog.Title = dialog.FileName = "财务报表-一般企业-所有者权益变动表";
                    arrlogo = OnlineDeclare.Forms.Properties.Resources.Cwbb2013YbqyBdb;
                    break;
                case (int)EnumOD_SB_UISZDM.财务报表年报一般企业现金流量表:
                    dialog.Title = dialog.FileName = "财务报表-一般企业-现金流量表";
                    arrlogo = OnlineDeclare.Forms.Properties.Resources.Cwbb2013YbqyXjllb;
                    break;
                case (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表:
                    dialog.Title = dialog.FileName = "财务报表-一般企业-资产负债表";
                    arrlogo = OnlineDeclare.Forms.Properties.Resources.Cwbb2013YbqyZcfzb;
                    break;
                default:
                    throw new Exception("表代号错误");
            }
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create replaces an existing file at the chosen path.
                FileStream fileStream = new FileStream(dialog.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                fileStream.Write(arrlogo, 0, arrlogo.Length);
                fileStream.Close();
            }
        }
        #endregion

        #region 文件下载研发费扣除
        /// <summary>
        /// Copies a bundled zip under the startup folder to the chosen path. When that source file
        /// is missing, nothing happens and no message is shown.
        /// </summary>
        private void FileDownload()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = ("压缩包文件(*.zip)|*.zip|压缩包文件(*.rar)|*.rar");
            dialog.FileName = "研发费加计扣除模板";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string srcPath = Path.Combine(Application.StartupPath, @"OnlineDeclare\MuBan\YFFJJKC\研发费加计扣除模板.zip");
                string dstPath = dialog.FileName;

                if (File.Exists(srcPath))
                {
                    // CheckPathExists is a dialog setting, not a test of the chosen path. The copy
                    // overwrites any existing target file.
                    if (dialog.CheckPathExists)
                    {
                        File.Copy(srcPath, dstPath, true);
                    }
                }
            }
        }
        #endregion

        #region Excel模板下载
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors here are shown but, unlike in the import handler, not logged.
                ExcelDownload();
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }
        #endregion

        #region 研发费加技扣除下载
        private void tsbXiazai_Click(object sender, EventArgs e)
        {
            try
            {
                FileDownload();
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("文件下载错误！\r\n" + ex.Message);
                Log.Error(ex);
            }
        }
        #endregion

        #endregion

        #region DataGridView事件

        //DataBounding
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Fills the display-only columns after each bind: the name as BJC(BSM), a tick for
            // required reports, and a tick or a cross for saved state.
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                // Every bound row is expected to be an OD_SB_SBReport; any other item would throw
                // here.
                OD_SB_SBReport rpt = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", rpt.OD_BB_BXX.BJC, rpt.OD_BB_BXX.BSM);
                if (rpt.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }

                if (rpt.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    // Unsaved reports get a cross drawn in red.
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        #endregion
        #region 全屏
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmOD_CW_JTQY_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape calls the same handler as the toolbar button.
                tsbFullScreen_Click(null, null);
            }
        }
        #endregion

        #region IOD_SB_DeclareState 成员


        /// <summary>
        /// Reapplies the declaration lock for the current period when the declaration state changes
        /// elsewhere.
        /// </summary>
        public void UpdateSBState()
        {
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



        /// <summary>
        /// All prior-period loading goes through LoadcwYBSQSJ_DB on the active sheet.
        /// </summary>
        private void LoadSQSJ()
        {
            LoadcwYBSQSJ_DB();
        }

        /// <summary>
        /// Fills the active sheet from the record stored for the preceding period, dispatching on
        /// its Tag to one of eight blocks, one per general and group code. Each group block reads
        /// data stored under the matching general code. A period with no header record leaves the
        /// sheet as it is.
        /// </summary>
        private void LoadcwYBSQSJ_DB()
        {
            // Because this works on the active sheet, callers must activate the target sheet
            // before calling.
            SheetView sv = fpSpread1.ActiveSheet;
            // For a month cycle this takes MonthStringL; the L-suffixed period strings below pick
            // the prior period to load.
            string Qj = OD_SB_Date.MonthStringLast;
            #region 资产负债表
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表)
            {
                string saveQJ = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1) //月季年判断
                {
                    saveQJ = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    saveQJ = OD_SB_Date.SeasonStringL;
                }
                // For cycles other than 1, 2 or 3, saveQJ stays empty and the lookup is made with
                // an empty period.
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    saveQJ = OD_SB_Date.YearStringL;
                }

                OD_BB_BSY bsModel = null;
                {
                    // If no record exists for the prior period, the block below is skipped and the
                    // sheet is unchanged.
                    bsModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)(EnumOD_SB_UISZDM.财务报表年报一般企业负债表), saveQJ);
                }
                if (bsModel != null)
                {


                    IList<OD_CW_YBQY_Zcfzb> zcfz = BLLInstance.CreateOD_CW_YBQY_Zcfzb().GetModelList("BXH = " + bsModel.BXH);

                    // Same two-half matching as LoadCW_YBQY_ZCFZ: rows 6..39 matched by column 1
                    // and rows 6..45 by column 5, copying both the prior closing and the prior
                    // opening values.
                    for (int m = 1; m <= 34; m++)
                    {
                        int lx0 = OD_DataConvert.GetInt32FromCellText(sv.Cells[m + 5, 1].Text);
                        for (int l = 0; l < zcfz.Count; l++)
                            if (zcfz[l].LC == lx0)
                            {
                                if (!sv.Cells[m + 5, 2].Text.Contains("--"))
                                {
                                    sv.Cells[m + 5, 2].Text = zcfz[l].QMYE.ToString();
                                    sv.Cells[m + 5, 3].Text = zcfz[l].NCYE.ToString();
                                }
                            }
                    }
                    for (int m = 1; m <= 40; m++)
                    {
                        int lx1 = OD_DataConvert.GetInt32FromCellText(sv.Cells[m + 5, 5].Text);
                        for (int l = 0; l < zcfz.Count; l++)
                            if (zcfz[l].LC == lx1)
                            {
                                // Line 50 is written even when its cell shows "--"; every other
                                // line keeps the template blank.
                                if (zcfz[l].LC == 50)
                                {
                                    sv.Cells[m + 5, 6].Text = zcfz[l].QMYE.ToString();
                                    sv.Cells[m + 5, 7].Text = zcfz[l].NCYE.ToString();
                                }
                                // When the cell already held a figure, a line-50 record passes
                                // both tests and is written twice with the same values.
                                if (!sv.Cells[m + 5, 6].Text.Contains("--"))
                                {
                                    sv.Cells[m + 5, 6].Text = zcfz[l].QMYE.ToString();
                                    sv.Cells[m + 5, 7].Text = zcfz[l].NCYE.ToString();
                                }
                            }
                    }


                }

            }
            #endregion
            #region jk
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业利润表)
            {
                string saveQJ = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1) //月季年判断
                {
                    saveQJ = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    saveQJ = OD_SB_Date.SeasonStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    saveQJ = OD_SB_Date.YearStringL;
                }

                OD_BB_BSY bsModel = null;
                {
                    bsModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)(EnumOD_SB_UISZDM.财务报表年报一般企业利润表), saveQJ);
                }
                if (bsModel != null)
                {
                    // Records are taken by list position m, not matched by LC, so the order in
                    // which the store returns them decides which row each lands on.
                    IList<OD_CW_YBQY_Lrb> lb = BLLInstance.CreateOD_CW_YBQY_Lrb().GetModelList("BXH = " + bsModel.BXH);
                    // Copies the prior period's prior-year amounts (SNJE) into column 3 for lines
                    // 0..33. The prior-period list must hold at least 34 records.
                    for (int m = 0; m <= 33; m++)
                        if (!sv.Cells[m + 5, 3].Text.Contains("--"))
                            sv.Cells[m + 5, 3].Text = lb[m].SNJE.ToString();
                }

            }
            #endregion

            #region jk
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业现金流量表)
            {
                string saveQJ = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1) //月季年判断
                {
                    saveQJ = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    saveQJ = OD_SB_Date.SeasonStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    saveQJ = OD_SB_Date.YearStringL;
                }

                OD_BB_BSY bsModel = null;
                {
                    bsModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)(EnumOD_SB_UISZDM.财务报表年报一般企业现金流量表), saveQJ);
                }
                if (bsModel != null)
                {
                    IList<OD_CW_YBQY_Xjllb> lb = BLLInstance.CreateOD_CW_YBQY_Xjllb().GetModelList("BXH = " + bsModel.BXH);
                    // These records are also taken by list position, for rows 5..42.
                    for (int m = 0; m <= 37; m++)
                        if (!sv.Cells[m + 5, 3].Text.Contains("--"))
                            sv.Cells[m + 5, 3].Text = lb[m].SNJE.ToString();
                }

            }
            #endregion
            #region 股东权益变动表
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业股东权益变动表)
            {
                string saveQJ = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1) //月季年判断
                {
                    saveQJ = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    saveQJ = OD_SB_Date.SeasonStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    saveQJ = OD_SB_Date.YearStringL;
                }

                OD_BB_BSY bsModel = null;
                {
                    bsModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)(EnumOD_SB_UISZDM.财务报表年报一般企业股东权益变动表), saveQJ);
                }
                if (bsModel != null)
                {
                    IList<OD_CW_YBQY_Syzqybdb> qybd = BLLInstance.CreateOD_CW_YBQY_Syzqybdb().GetModelList("BXH = " + bsModel.BXH);
                    // Equity records are placed by their own LC, so their order does not matter
                    // here, and all fourteen columns come from the prior record.
                    for (int m = 0; m < qybd.Count; m++)
                    {
                        if (!sv.Cells[qybd[m].LC + 5, 2].Text.Contains("--"))
                            sv.Cells[qybd[m].LC + 5, 2].Text = qybd[m].BN1.ToString();
                        if (!sv.Cells[qybd[m].LC + 5, 3].Text.Contains("--"))
                            sv.Cells[qybd[m].LC + 5, 3].Text = qybd[m].BN2.ToString();
                        if (!sv.Cells[qybd[m].LC + 5, 4].Text.Contains("--"))
                            sv.Cells[qybd[m].LC + 5, 4].Text = qybd[m].BN3.ToString();
                        if (!sv.Cells[qybd[m].LC + 5, 5].Text.Contains("--"))
                            sv.Cells[qybd[m].LC + 5, 5].Text = qybd[m].BnQtzhsy.ToString();
                        if (!sv.Cells[qybd[m].LC + 5, 6].Text.Contains("--"))
                            sv.Cells[qybd[m].LC + 5, 6].Text = qybd[m].BN4.ToString();
                        if (!sv.Cells[qybd[m].LC + 5, 7].Text.Contains("--"))
                            sv.Cells[qybd[m].LC + 5, 7].Text = qybd[m].BN5.ToString();
                        if (!sv.Cells[qybd[m].LC + 5, 8].Text.Contains("--"))
                            sv.Cells[qybd[m].LC + 5, 8].Text = qybd[m].BN6.ToString();
                        if (!sv.Cells[qybd[m].LC + 5, 9].Text.Contains("--"))
                            sv.Cells[qybd[m].LC + 5, 9].Text = qybd[m].SN1.ToString();
                        if (!sv.Cells[qybd[m].LC + 5, 10].Text.Contains("--"))
                            sv.Cells[qybd[m].LC + 5, 10].Text = qybd[m].SN2.ToString();
                        if (!sv.Cells[qybd[m].LC + 5, 11].Text.Contains("--"))
                            sv.Cells[qybd[m].LC + 5, 11].Text = qybd[m].SN3.ToString();
                        if (!sv.Cells[qybd[m].LC + 5, 12].Text.Contains("--"))
                            sv.Cells[qybd[m].LC + 5, 12].Text = qybd[m].SnQtzhsy.ToString();
                        if (!sv.Cells[qybd[m].LC + 5, 13].Text.Contains("--"))
                            sv.Cells[qybd[m].LC + 5, 13].Text = qybd[m].SN4.ToString();
                        if (!sv.Cells[qybd[m].LC + 5, 14].Text.Contains("--"))
                            sv.Cells[qybd[m].LC + 5, 14].Text = qybd[m].SN5.ToString();
                        if (!sv.Cells[qybd[m].LC + 5, 15].Text.Contains("--"))
                            sv.Cells[qybd[m].LC + 5, 15].Text = qybd[m].SN6.ToString();

                    }
                }
            }
            #endregion

            #region 资产负债表
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表范类)
            {
                string saveQJ = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1) //月季年判断
                {
                    saveQJ = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    saveQJ = OD_SB_Date.SeasonStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    saveQJ = OD_SB_Date.YearStringL;
                }

                OD_BB_BSY bsModel = null;
                {
                    // The group (范类) balance sheet reads the prior period stored under the general
                    // balance-sheet code, the same code SaveSheet1Zcfz writes.
                    bsModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)(EnumOD_SB_UISZDM.财务报表年报一般企业负债表), saveQJ);
                }
                if (bsModel != null)
                {
                    IList<OD_CW_YBQY_Zcfzb> zcfz = BLLInstance.CreateOD_CW_YBQY_Zcfzb().GetModelList("BXH = " + bsModel.BXH);
                    // Same matching as the general block above, including the line-50 case.
                    for (int m = 1; m <= 34; m++)
                    {
                        int lx0 = OD_DataConvert.GetInt32FromCellText(sv.Cells[m + 5, 1].Text);
                        for (int l = 0; l < zcfz.Count; l++)
                            if (zcfz[l].LC == lx0)
                            {
                                if (!sv.Cells[m + 5, 2].Text.Contains("--"))
                                {
                                    sv.Cells[m + 5, 2].Text = zcfz[l].QMYE.ToString();
                                    sv.Cells[m + 5, 3].Text = zcfz[l].NCYE.ToString();
                                }
                            }
                    }
                    for (int m = 1; m <= 40; m++)
                    {
                        int lx1 = OD_DataConvert.GetInt32FromCellText(sv.Cells[m + 5, 5].Text);
                        for (int l = 0; l < zcfz.Count; l++)
                            if (zcfz[l].LC == lx1)
                            {
                                if (zcfz[l].LC == 50)
                                {
                                    sv.Cells[m + 5, 6].Text = zcfz[l].QMYE.ToString();
                                    sv.Cells[m + 5, 7].Text = zcfz[l].NCYE.ToString();
                                }
                                if (!sv.Cells[m + 5, 6].Text.Contains("--"))
                                {
                                    sv.Cells[m + 5, 6].Text = zcfz[l].QMYE.ToString();
                                    sv.Cells[m + 5, 7].Text = zcfz[l].NCYE.ToString();
                                }
                            }
                    }
                }

            }
            #endregion
            #region jk
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业利润表范类)
            {
                string saveQJ = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1) //月季年判断
                {
                    saveQJ = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    saveQJ = OD_SB_Date.SeasonStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    saveQJ = OD_SB_Date.YearStringL;
                }

                OD_BB_BSY bsModel = null;
                {
                    // The group income sheet also reads the prior record stored under the general
                    // income code.
                    bsModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)(EnumOD_SB_UISZDM.财务报表年报一般企业利润表), saveQJ);
                }
                if (bsModel != null)
                {
                    IList<OD_CW_YBQY_Lrb> lb = BLLInstance.CreateOD_CW_YBQY_Lrb().GetModelList("BXH = " + bsModel.BXH);
                    for (int m = 0; m <= 33; m++)
                        if (!sv.Cells[m + 5, 3].Text.Contains("--"))
                            sv.Cells[m + 5, 3].Text = lb[m].SNJE.ToString();
                }

            }
            #endregion

            #region jk
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业现金流量表范类)
            {
                string saveQJ = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1) //月季年判断
                {
                    saveQJ = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    saveQJ = OD_SB_Date.SeasonStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    saveQJ = OD_SB_Date.YearStringL;
                }

                OD_BB_BSY bsModel = null;
                {
                    // Likewise, the group cash flow sheet reads the general cash flow record.
                    bsModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)(EnumOD_SB_UISZDM.财务报表年报一般企业现金流量表), saveQJ);
                }
                if (bsModel != null)
                {
                    IList<OD_CW_YBQY_Xjllb> lb = BLLInstance.CreateOD_CW_YBQY_Xjllb().GetModelList("BXH = " + bsModel.BXH);
                    for (int m = 0; m <= 37; m++)
                        if (!sv.Cells[m + 5, 3].Text.Contains("--"))
                            sv.Cells[m + 5, 3].Text = lb[m].SNJE.ToString();
                }

            }
            #endregion
            #region 股东权益变动表
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业股东权益变动表范类)
            {
                string saveQJ = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1) //月季年判断
                {
                    saveQJ = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    saveQJ = OD_SB_Date.SeasonStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    saveQJ = OD_SB_Date.YearStringL;
                }

                OD_BB_BSY bsModel = null;
                {
                    // The group equity sheet reads the general equity record in the same way.
                    bsModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)(EnumOD_SB_UISZDM.财务报表年报一般企业股东权益变动表), saveQJ);
                }
                if (bsModel != null)
                {
                    IList<OD_CW_YBQY_Syzqybdb> qybd = BLLInstance.CreateOD_CW_YBQY_Syzqybdb().GetModelList("BXH = " + bsModel.BXH);
                    for (int m = 0; m < qybd.Count; m++)
                    {
                        if (!sv.Cells[qybd[m].LC + 5, 2].Text.Contains("--"))
                            sv.Cells[qybd[m].LC + 5, 2].Text = qybd[m].BN1.ToString();
                        if (!sv.Cells[qybd[m].LC + 5, 3].Text.Contains("--"))
                            sv.Cells[qybd[m].LC + 5, 3].Text = qybd[m].BN2.ToString();
                        if (!sv.Cells[qybd[m].LC + 5, 4].Text.Contains("--"))
                            sv.Cells[qybd[m].LC + 5, 4].Text = qybd[m].BN3.ToString();
                        if (!sv.Cells[qybd[m].LC + 5, 5].Text.Contains("--"))
                            sv.Cells[qybd[m].LC + 5, 5].Text = qybd[m].BnQtzhsy.ToString();
                        if (!sv.Cells[qybd[m].LC + 5, 6].Text.Contains("--"))
                            sv.Cells[qybd[m].LC + 5, 6].Text = qybd[m].BN4.ToString();
                        if (!sv.Cells[qybd[m].LC + 5, 7].Text.Contains("--"))
                            sv.Cells[qybd[m].LC + 5, 7].Text = qybd[m].BN5.ToString();
                        if (!sv.Cells[qybd[m].LC + 5, 8].Text.Contains("--"))
                            sv.Cells[qybd[m].LC + 5, 8].Text = qybd[m].BN6.ToString();
                        if (!sv.Cells[qybd[m].LC + 5, 9].Text.Contains("--"))
                            sv.Cells[qybd[m].LC + 5, 9].Text = qybd[m].SN1.ToString();
                        if (!sv.Cells[qybd[m].LC + 5, 10].Text.Contains("--"))
                            sv.Cells[qybd[m].LC + 5, 10].Text = qybd[m].SN2.ToString();
                        if (!sv.Cells[qybd[m].LC + 5, 11].Text.Contains("--"))
                            sv.Cells[qybd[m].LC + 5, 11].Text = qybd[m].SN3.ToString();
                        if (!sv.Cells[qybd[m].LC + 5, 12].Text.Contains("--"))
                            sv.Cells[qybd[m].LC + 5, 12].Text = qybd[m].SnQtzhsy.ToString();
                        if (!sv.Cells[qybd[m].LC + 5, 13].Text.Contains("--"))
                            sv.Cells[qybd[m].LC + 5, 13].Text = qybd[m].SN4.ToString();
                        if (!sv.Cells[qybd[m].LC + 5, 14].Text.Contains("--"))
                            sv.Cells[qybd[m].LC + 5, 14].Text = qybd[m].SN5.ToString();
                        if (!sv.Cells[qybd[m].LC + 5, 15].Text.Contains("--"))
                            sv.Cells[qybd[m].LC + 5, 15].Text = qybd[m].SN6.ToString();

                    }
                }
            }
            #endregion
        }

        private void tsbZDTX_Click(object sender, EventArgs e)
        {
            try
            {
                //取消公式校验
                tsbFormula.Checked = false;

                // Counts auto-fill runs for the life of the form.
                zdtxBZ++;

                // The import catches its own failures too, and shows the full exception text.
                ZDTXXMLImport();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("导入XML数据发生错误！\r\n" + ex.Message);
            }
        }


        /// <summary>
        /// 自动填写XML（原：上次财务报表数据，改为自动填写）
        /// </summary>
        private void ZDTXXMLImport()
        {
            // Runs in three stages. It fetches one XML reply for the taxpayer and period, parses
            // the balance, income and cash flow grids into lists of raw text fields, then copies
            // matching values into the general sheets by item name and runs Save_SB_All.
            try
            {
                //设置无公式校验
                fpSpread1.StopCellEditing();
                // Formula checking is switched off before filling. Imported totals then do not
                // have to balance for the data to be saved.
                tsbFormula.Checked = false;

                int vspreadSheetsCount = fpSpread1.Sheets.Count;

                int counts = 0;
                List<OD_CW_YBQY_Zcfzb_XML> zcfzb_XML = new List<OD_CW_YBQY_Zcfzb_XML>();
                List<OD_CW_YBQY_Lrb_XML> lrb_XML = new List<OD_CW_YBQY_Lrb_XML>();
                List<OD_CW_YBQY_Xjllb_XML> xjllb_XML = new List<OD_CW_YBQY_Xjllb_XML>();

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;

                XmlNode nodezcfz = null;
                XmlNode nodelrb = null;
                XmlNode nodexjlr = null;

                // classlib builds the request that returns the XML reply used below.
                Pelbevio.eTax.Common.Utility.ClassLib classlib = new Pelbevio.eTax.Common.Utility.ClassLib();

                int sssqzq = PublicInfo.Sys_Comp.CW_YJNBZ;

                // kjqj receives a period-type word and kjqj2 the year followed by a two-digit
                // month; both are sent with the request.
                string kjqj = "";
                string kjqj2 = "";
                switch (sssqzq)
                {
                    case 1:
                        kjqj = "month";
                        break;
                    case 2:
                        kjqj = "quarter";
                        break;
                    case 3:
                        kjqj = "year";
                        break;
                    default:
                        kjqj = "month";
                        break;
                }
                #region 用友接口的上月数据
                // For a yearly period the end date is the year end; for any value other than 1, 2
                // and 3 it falls back to the current moment minus one month.
                string enddate = DateTime.Now.AddMonths(-1).ToString();
                // The end-date strings come from OD_SB_Date, and Convert.ToDateTime must be able
                // to parse them, or the outer catch shows the exception text.
                if (sssqzq == 1) enddate = OD_SB_Date.MonthEndString;
                else if (sssqzq == 2) enddate = OD_SB_Date.SeasonEndString;
                else if (sssqzq == 3) enddate = OD_SB_Date.YearEndString;

                DateTime edate = Convert.ToDateTime(enddate);

                // Builds the accounting period as year followed by a two-digit month. For example,
                // month 3 becomes the year followed by "03", and month 11 the year followed by
                // "11".
                if (edate.Month < 10)
                {
                    kjqj2 = string.Format("{0}{1}{2}", edate.Year, 0, edate.Month);
                }
                else
                {
                    kjqj2 = string.Format("{0}{1}", edate.Year, edate.Month);
                }

                // The external service is always queried with the month period type, whatever the
                // configured cycle. Only kjqj2 carries the actual period.
                if (kjqj != "month")
                {
                    kjqj = "month";
                }
                #endregion
                #region 用友接口的上月数据
                // A null or empty reply shows the same message as a reply without a balance-sheet
                // grid.
                string urlSB_GetCWData = classlib.ShenCengXML_CWBB(PublicInfo.Sys_Comp.NSRSBH, kjqj, kjqj2);
                #endregion
                if (!string.IsNullOrEmpty(urlSB_GetCWData))
                {
                    // LoadXml throws on a malformed reply, and the outer catch reports it.
                    doc.LoadXml(urlSB_GetCWData);
                    if (doc != null)
                    {
                        // The three grid paths are fixed. Each child of a grid is one row, and
                        // that row's own children are named fields.
                        nodezcfz = SBBW_XmlOpr.GetNodeByPath(doc, @"taxML/ybqyzcfzbVO/ybqyzcfzbzbGrid");
                        nodelrb = SBBW_XmlOpr.GetNodeByPath(doc, @"taxML/ybqylrbVO/ybqylrbGrid");
                        nodexjlr = SBBW_XmlOpr.GetNodeByPath(doc, @"taxML/ybqyxjllbVO/ybqyxjllbGrid");

                        // Without a balance-sheet node the whole auto-fill is abandoned, even if
                        // income or cash flow nodes are present.
                        if (nodezcfz == null)
                        {
                            MessageEx.ShowInfoMsg("未获取到该用户的财务报表信息，请确认是否在用友软件中进行了填写上传");
                            return;
                        }


                        // Each row node becomes one record. Fields are picked by element name, and
                        // elements with any other name are ignored.
                        if (nodezcfz != null && nodezcfz.ChildNodes.Count > 0)
                        {
                            for (int i = 0; i < nodezcfz.ChildNodes.Count; i++) //资产负债表XML 集合
                            {
                                OD_CW_YBQY_Zcfzb_XML ybqy_zcfzb = new OD_CW_YBQY_Zcfzb_XML();
                                XmlNode node = nodezcfz.ChildNodes.Item(i);
                                for (int j = 0; j < node.ChildNodes.Count; j++)
                                {
                                    if (node.ChildNodes[j].Name == "ewbhxh")
                                    {
                                        ybqy_zcfzb.ewbhxh = node.ChildNodes[j].InnerText;
                                    }

                                    if (node.ChildNodes[j].Name == "zcxmmc")
                                    {
                                        // Item names are trimmed, then stripped of every line
                                        // break, space and tab, so "a b\n" is stored as "ab". An
                                        // empty name leaves the field unset.
                                        string zcxmmc = node.ChildNodes[j].InnerText.Trim();
                                        if (!string.IsNullOrEmpty(zcxmmc))
                                            ybqy_zcfzb.zcxmmc = zcxmmc.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                                    }

                                    // Amounts are kept as raw InnerText and are later copied to
                                    // cells without parsing.
                                    if (node.ChildNodes[j].Name == "qmyeZc")
                                    {
                                        ybqy_zcfzb.qmyeZc = node.ChildNodes[j].InnerText;
                                    }

                                    if (node.ChildNodes[j].Name == "ncyeZc")
                                    {
                                        ybqy_zcfzb.ncyeZc = node.ChildNodes[j].InnerText;
                                    }

                                    if (node.ChildNodes[j].Name == "qyxmmc")
                                    {
                                        string qyxmmc = node.ChildNodes[j].InnerText.Trim();
                                        if (!string.IsNullOrEmpty(qyxmmc))
                                            ybqy_zcfzb.qyxmmc = qyxmmc.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                                    }

                                    if (node.ChildNodes[j].Name == "qmyeQy")
                                    {
                                        ybqy_zcfzb.qmyeQy = node.ChildNodes[j].InnerText;
                                    }

                                    if (node.ChildNodes[j].Name == "ncyeQy")
                                    {
                                        ybqy_zcfzb.ncyeQy = node.ChildNodes[j].InnerText;
                                    }
                                }

                                zcfzb_XML.Add(ybqy_zcfzb);
                            }
                        }

                        //利润表
                        if (nodelrb != null && nodelrb.ChildNodes.Count > 0)
                        {
                            // Income rows are parsed with the same scheme and matched later by
                            // hmc.
                            for (int i = 0; i < nodelrb.ChildNodes.Count; i++) //利润表XML 集合
                            {
                                OD_CW_YBQY_Lrb_XML ybqy_lrb = new OD_CW_YBQY_Lrb_XML();

                                XmlNode node = nodelrb.ChildNodes[i];

                                for (int j = 0; j < node.ChildNodes.Count; j++)
                                {
                                    if (node.ChildNodes[j].Name == "ewbhxh")
                                    {
                                        ybqy_lrb.ewbhxh = node.ChildNodes[j].InnerText;
                                    }

                                    if (node.ChildNodes[j].Name == "hmc")
                                    {
                                        string hmc = node.ChildNodes[j].InnerText.Trim();
                                        if (!string.IsNullOrEmpty(hmc))
                                            ybqy_lrb.hmc = hmc.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                                    }
                                    if (node.ChildNodes[j].Name == "bnljje")
                                    {
                                        ybqy_lrb.bnljje = node.ChildNodes[j].InnerText;
                                    }

                                    if (node.ChildNodes[j].Name == "byje")
                                    {
                                        ybqy_lrb.byje = node.ChildNodes[j].InnerText;
                                    }
                                    if (node.ChildNodes[j].Name == "bqje")
                                    {
                                        ybqy_lrb.bqje = node.ChildNodes[j].InnerText;
                                    }
                                    if (node.ChildNodes[j].Name == "sqje1")
                                    {
                                        ybqy_lrb.sqje1 = node.ChildNodes[j].InnerText;
                                    }
                                }

                                lrb_XML.Add(ybqy_lrb);
                            }
                        }

                        //现金流量表
                        if (nodexjlr != null && nodexjlr.ChildNodes.Count > 0)
                        {
                            // Cash flow rows use the same scheme and field names as the income
                            // rows.
                            for (int i = 0; i < nodexjlr.ChildNodes.Count; i++)  //现金流量表 XML集合
                            {
                                OD_CW_YBQY_Xjllb_XML ybqy_xjllb = new OD_CW_YBQY_Xjllb_XML();
                                XmlNode node = nodexjlr.ChildNodes[i];
                                for (int j = 0; j < node.ChildNodes.Count; j++)
                                {
                                    if (node.ChildNodes[j].Name == "ewbhxh")
                                    {
                                        ybqy_xjllb.ewbhxh = node.ChildNodes[j].InnerText;
                                    }

                                    if (node.ChildNodes[j].Name == "hmc")
                                    {
                                        string hmc = node.ChildNodes[j].InnerText.Trim();
                                        if (!string.IsNullOrEmpty(hmc))
                                            ybqy_xjllb.hmc = hmc.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                                    }
                                    if (node.ChildNodes[j].Name == "bnljje")
                                    {
                                        ybqy_xjllb.bnljje = node.ChildNodes[j].InnerText;
                                    }

                                    if (node.ChildNodes[j].Name == "byje")
                                    {
                                        ybqy_xjllb.byje = node.ChildNodes[j].InnerText;
                                    }
                                    if (node.ChildNodes[j].Name == "bqje")
                                    {
                                        ybqy_xjllb.bqje = node.ChildNodes[j].InnerText;
                                    }
                                    if (node.ChildNodes[j].Name == "sqje1")
                                    {
                                        ybqy_xjllb.sqje1 = node.ChildNodes[j].InnerText;
                                    }
                                }

                                xjllb_XML.Add(ybqy_xjllb);
                            }
                        }

                        frmProgress pd = new frmProgress();
                        pd = new frmProgress() { ProValue = 0, Text = "正在导入XML数据..." };
                        // Only the general balance-sheet, income and cash flow codes are filled.
                        // The equity and group sheets are visited but left as they are.
                        for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                        {
                            pd.ProValue = i * (100) / fpSpread1.Sheets.Count;
                            pd.Text = string.Format("正在导入“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                            try
                            {

                                fpSpread1_SheetTabClick(null, null);
                                fpSpread1.ActiveSheet = fpSpread1.Sheets[i];

                                // sheet is the sheet just activated, and it is used for every read
                                // and write in this pass.
                                SheetView sheet = fpSpread1.ActiveSheet;
                                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业负债表)
                                {
                                    #region 资产负债表
                                    //资产合计

                                    if ((zcfzb_XML != null) && zcfzb_XML.Count > 0)
                                    {
                                        // The asset total is placed at the fixed cell row 39
                                        // rather than by name lookup, because the row loop below
                                        // matches names only.
                                        OD_CW_YBQY_Zcfzb_XML ybqy_zcfzb_XML = zcfzb_XML.Find(o => o.zcxmmc == "资产合计");
                                        if (ybqy_zcfzb_XML != null)
                                        {
                                            if (ybqy_zcfzb_XML.zcxmmc == "资产合计")
                                            {
                                                if (!sheet.Cells[39, 2].Text.Contains("--"))
                                                {
                                                    sheet.Cells[39, 2].Text = ybqy_zcfzb_XML.qmyeZc.ToString();
                                                }
                                                if (!sheet.Cells[39, 3].Text.Contains("--"))
                                                {
                                                    sheet.Cells[39, 3].Text = ybqy_zcfzb_XML.ncyeZc.ToString();
                                                }
                                            }
                                        }
                                    }


                                    // Each row is matched twice: the asset name in column 0
                                    // against zcxmmc, and the liability-and-equity name in column
                                    // 4 against qyxmmc. One row can therefore fill both halves.
                                    for (int lr = 6; lr <= 45; lr++)
                                    {
                                        OD_CW_YBQY_Zcfzb_XML ybqy_zcfzb_XML = null;
                                        OD_CW_YBQY_Zcfzb_XML ybqy_zcfzb_XMLFZheSYZQY = null;

                                        // Sheet text is trimmed only at the ends, while reply
                                        // names have all inner whitespace removed, so a match
                                        // needs a template name that contains none.
                                        string xmmcZC = sheet.Cells[lr, 0].Text.Trim();
                                        string xmmcFZheSYZQY = sheet.Cells[lr, 4].Text.Trim();
                                        //资产
                                        if (!string.IsNullOrEmpty(xmmcZC) && xmmcZC != "--")
                                        {
                                            // Matching is by item name; Find takes the first
                                            // record with that name, so a later duplicate is never
                                            // used.
                                            ybqy_zcfzb_XML = zcfzb_XML.Find(o => o.zcxmmc == xmmcZC);
                                            if (ybqy_zcfzb_XML != null)
                                            {
                                                if (!sheet.Cells[lr, 2].Text.Contains("--"))
                                                {
                                                    sheet.Cells[lr, 2].Text = ybqy_zcfzb_XML.qmyeZc.ToString();
                                                }
                                                if (!sheet.Cells[lr, 3].Text.Contains("--"))
                                                {
                                                    sheet.Cells[lr, 3].Text = ybqy_zcfzb_XML.ncyeZc.ToString();
                                                }
                                            }
                                        }


                                        //负债和所有者权益
                                        if (!string.IsNullOrEmpty(xmmcFZheSYZQY) && xmmcFZheSYZQY != "--")
                                        {
                                            // Liability and equity lookups use qyxmmc, and Find
                                            // returns the first record with that name.
                                            ybqy_zcfzb_XMLFZheSYZQY = zcfzb_XML.Find(o => o.qyxmmc == xmmcFZheSYZQY);
                                            if (ybqy_zcfzb_XMLFZheSYZQY != null)
                                            {
                                                if (!sheet.Cells[lr, 6].Text.Contains("--"))
                                                {
                                                    sheet.Cells[lr, 6].Text = ybqy_zcfzb_XMLFZheSYZQY.qmyeQy.ToString();
                                                }
                                                if (!sheet.Cells[lr, 7].Text.Contains("--"))
                                                {
                                                    sheet.Cells[lr, 7].Text = ybqy_zcfzb_XMLFZheSYZQY.ncyeQy.ToString();
                                                }
                                            }
                                        }
                                    }
                                    #endregion
                                }
                                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业利润表)
                                {
                                    #region 利润表
                                    if ((lrb_XML != null) && lrb_XML.Count > 0)
                                    {
                                        #region 损益表
                                        // Income rows 5..38 are matched by their column-0 text
                                        // against hmc.
                                        for (int lr = 5; lr <= 38; lr++)
                                        {
                                            OD_CW_YBQY_Lrb_XML ybqy_lrb_XML = null;
                                            string xmmc = sheet.Cells[lr, 0].Text.Trim();

                                            if (!string.IsNullOrEmpty(xmmc) && xmmc != "--")
                                            {
                                                ybqy_lrb_XML = lrb_XML.Find(o => o.hmc == xmmc);
                                                if (ybqy_lrb_XML != null)
                                                {
                                                    // Income statement figures are filled only for
                                                    // monthly and seasonal cycles. With a yearly cycle,
                                                    // matched rows are left untouched.
                                                    if (sssqzq == 1)
                                                    {
                                                        // Column 2 takes bqje and column 3 takes sqje1; the
                                                        // monthly and seasonal branches write the same
                                                        // fields.
                                                        if (!sheet.Cells[lr, 2].Text.Contains("--"))
                                                        {
                                                            sheet.Cells[lr, 2].Text = ybqy_lrb_XML.bqje.ToString();
                                                        }
                                                        if (!sheet.Cells[lr, 3].Text.Contains("--"))
                                                        {
                                                            sheet.Cells[lr, 3].Text = ybqy_lrb_XML.sqje1.ToString();
                                                        }
                                                    }
                                                    else if (sssqzq == 2)
                                                    {
                                                        if (!sheet.Cells[lr, 2].Text.Contains("--"))
                                                        {
                                                            sheet.Cells[lr, 2].Text = ybqy_lrb_XML.bqje.ToString();
                                                        }
                                                        if (!sheet.Cells[lr, 3].Text.Contains("--"))
                                                        {
                                                            sheet.Cells[lr, 3].Text = ybqy_lrb_XML.sqje1.ToString();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        #endregion
                                    }
                                    #endregion
                                }
                                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.财务报表年报一般企业现金流量表)
                                {
                                    #region 现金流量表
                                    if ((xjllb_XML != null) && xjllb_XML.Count > 0)
                                    {
                                        // Only cash flow rows 6..42 are filled from the service
                                        // data.
                                        for (int lr = 6; lr <= 42; lr++)  //获取一般企业现金流量表直接法XML现金，表行数加5
                                        {
                                            OD_CW_YBQY_Xjllb_XML ybqy_xjllb_XML = null;
                                            string xmmc = sheet.Cells[lr, 0].Text.Trim();

                                            if (!string.IsNullOrEmpty(xmmc) && xmmc != "--")
                                            {
                                                // Cash flow names are matched the same way, taking
                                                // the first record with an equal hmc.
                                                ybqy_xjllb_XML = xjllb_XML.Find(o => o.hmc == xmmc);
                                                if (ybqy_xjllb_XML != null)
                                                {
                                                    if (!sheet.Cells[lr, 2].Text.Contains("--"))
                                                    {
                                                        sheet.Cells[lr, 2].Text = ybqy_xjllb_XML.bqje.ToString();
                                                    }
                                                    if (!sheet.Cells[lr, 3].Text.Contains("--"))
                                                    {
                                                        sheet.Cells[lr, 3].Text = ybqy_xjllb_XML.sqje1.ToString();
                                                    }
                                                }
                                            }
                                        }


                                    }
                                    #endregion
                                }

                            }
                            catch (Exception ex)
                            {
                                // A failure on one sheet is logged, and filling goes on with the
                                // next sheet.
                                Log.Error(ex);
                            }
                        }
                        pd.Close();

                        // After filling, every sheet goes through the full save, including its
                        // validity checks. A failing check stops the save and leaves the filled
                        // values unsaved on screen.
                        Save_SB_All();
                    }
                }
                else
                {
                    // This is the same notice as for a missing balance-sheet grid.
                    MessageEx.ShowInfoMsg("未获取到该用户的财务报表信息，请确认是否在用友软件中进行了填写上传");
                    return;
                }
            }
            catch (Exception ex)
            {
                Log.Error("自动导入财务报表数据出错", ex);
                // ToString shows the exception type, message and stack trace, not just the
                // message.
                MessageEx.ShowInfoMsg(ex.ToString());
            }




        }


    }
}
