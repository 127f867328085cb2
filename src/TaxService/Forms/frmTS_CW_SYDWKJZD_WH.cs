/*
 * Edits, saves and declares three financial statements in a FarPoint spread, one sheet per
 * statement, picked out by the sheet Tag values 99081, 99082 and 99083. On Shown, the report
 * entries in pubXMLFileLst are read from the database and the sheets are built from them. Each
 * sheet's stored figures load the first time the sheet becomes active, gated by bIsClickSheet.
 * Save handlers turn sheet rows into records and store them under a header record that is found or
 * created per reporting period. FpSOperater keeps per-sheet dirty and formula flags inside
 * pubXMLFileLst, and every period string comes from Sys_Comp.CW_YJNBZ, with monthly as the
 * fallback.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.POIFS.FileSystem;
using NPOI.HPSF;
using NPOI.HSSF.Model;
using NPOI.SS;
using BLLInstance = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CW_SYDWKJZD_WH : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Reads PublicInfo.Sys_Comp again on every access instead of caching it, so each period
        /// switch in the form sees the current CW_YJNBZ value.
        /// </summary>
        private static Sys_Comp Sys_Comp { get { return Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp; } }
        /// <summary>
        /// Start and end of the reporting period, filled by init_var from CW_YJNBZ; both stay empty
        /// until the constructor calls it.
        /// </summary>
        string sq_start = "";//开始
        string sq_stop = "";

     


        /// <summary>
        /// Decimal buffer, given 100 slots by the constructor.
        /// </summary>
        decimal[] srzc;

        /// <summary>
        /// String buffer, created with 150 slots by init_var and replaced in LoadCWBB1 by the array
        /// that frmTS_SB_Extract.init_str_model builds from the active sheet.
        /// </summary>
        string[] zcfzb;

        /// <summary>
        /// Starts as EnumModuleType.Default; the Load handler reads it only once, so a value set
        /// after Load changes no buttons.
        /// </summary>
        EnumModuleType pubModuleType = EnumModuleType.Default;
        /// <summary>
        /// Shared per-report state: one entry per statement, holding its BXX record, XML path and
        /// the IsVisible, IsLoadXML and IsLoadData flags. FpSOperater also stores editing and
        /// formula flags through this list. Handlers find an entry by matching its BDH to a sheet
        /// Tag.
        /// </summary>
        IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();

        /// <summary>
        /// 指示当前点击表格的标志
        /// </summary>
        bool bIsClickSheet = false;


        /// <summary>
        /// 模块类型
        /// </summary>
        public EnumModuleType ModuleType
        {
            // Plain wrapper over pubModuleType with no side effect.
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }


        /// <summary>
        /// 初始化所属期起止日期
        /// </summary>
        public void init_var()
        {
            // Any CW_YJNBZ value other than 1, 2 or 3 uses the monthly bounds, the same fallback
            // that every period switch in this form applies.
            switch (Sys_Comp.CW_YJNBZ)
            {
                case 1: // 月
                   sq_start = TS_SB_Date.MonthStartString;
                   sq_stop = TS_SB_Date.MonthEndString;
                   break;
                case 2: // 季
                   sq_start = TS_SB_Date.SeasonStartString;
                   sq_stop = TS_SB_Date.SeasonEndString;
                   break;
                case 3: // 年
                   sq_start = TS_SB_Date.YearStartString;
                   sq_stop = TS_SB_Date.YearEndString;
                   break;
                default:
                   sq_start = TS_SB_Date.MonthStartString;
                   sq_stop = TS_SB_Date.MonthEndString;
                   break;
            }

            // Allocates a fresh 150-slot array on each call and drops any earlier contents.
            zcfzb = new string[(150)] ;
        }



        #region 构造函数

        /// <summary>
        /// 适用文化事业单位会计制度的财务报表
        /// </summary>
        public frmTS_CW_SYDWKJZD_WH()
        {
            // Builds the controls and wires their events; nothing is read from the database until
            // the Shown event.
            InitializeComponent();
     

            srzc = new decimal[100];
          

            // The period bounds are computed once here from the Sys_Comp of that moment and are
            // not refreshed later.
            init_var();
        }

        #endregion

        #region 界面函数

        /// <summary>
        /// 从数据库中加载界面XML信息
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // Clears the current list object in place, so every other reference to it sees it
            // empty; tsbSelect_Click assigns a new list first to keep the old one intact.
            pubXMLFileLst.Clear();

            //所有表的信息
            List<TS_BB_BXX> lstXXAll = BLLInstance.CreateTS_BB_BXX().GetModelList(Convert.ToInt32(EnumTS_SB_UISZDM.A033016));
            // OrderBy is stable, so entries with equal OrderNo keep the order in which the
            // database returned them.
            lstXXAll=lstXXAll.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < lstXXAll.Count; i++)
            {
                // Each entry starts with IsLoadXML and IsLoadData false and is visible only when
                // IsMust is 1. Path.Combine joins the TaxService\BBBY folder under the startup
                // path with XmlPath; a rooted XmlPath replaces the folder part entirely.
                TS_XMLFileInfoEx xmlFileInfo = new TS_XMLFileInfoEx
                {
                    TS_BB_BXX = lstXXAll[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", lstXXAll[i].XmlPath),
                    IsMust = lstXXAll[i].IsMust == 1 ? true : false,//是否必填
                    IsVisible = lstXXAll[i].IsMust == 1 ? true : false,//是否必填之保证最开始的信息是必填的则可见，主要是为下边的显示做准备
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(xmlFileInfo);
            }
            // Uses the same CW_YJNBZ choice as the load and save code, so saved selections are
            // read for the same period the sheets use.
            string sSSRQ_Q = string.Empty;
            switch (Sys_Comp.CW_YJNBZ)
            {
                case 1: // 月
                    sSSRQ_Q = TS_SB_Date.MonthString;
                    break;
                case 2: // 季
                    sSSRQ_Q = TS_SB_Date.SeasonString;
                    break;
                case 3: // 年
                    sSSRQ_Q = TS_SB_Date.YearString;
                    break;
                default:
                    sSSRQ_Q = TS_SB_Date.MonthString;
                    break;
            }
            // Tables selected for this taxpayer and period also become visible. Example: three
            // tables with IsMust 1, 0, 0 and one selection whose BDH equals the third table's give
            // IsVisible true, false, true. The inner loop stops at the first BDH match, and a
            // selection with no matching table is ignored.
            List<TS_BB_BXXSel> lstXXSel = BLLInstance.CreateTS_BB_BXXSel().GetModelList(Sys_Comp.NSRSBH, Convert.ToInt32(EnumTS_SB_UISZDM.A033016), sSSRQ_Q);
            for (int i = 0; i < lstXXSel.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (lstXXSel[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 载入
        /// </summary>
        private void frmTS_CW_SYDWKJZD_WH_Load(object sender, EventArgs e)
        {
            // Read-only mode hides the declare and feedback buttons; the feedback button is hidden
            // again below in every mode.
            switch (ModuleType)
            {
                case EnumModuleType.OnlyRead:
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
                default:
                    break;
            }
            // Processes pending window messages before the layout changes below.
            Application.DoEvents();



            scTBSM.Panel2Collapsed = true;
            // Uses integer arithmetic: a 509-pixel container gives 509 / 3 = 169, times 2 = 338,
            // so the spread gets about two thirds of the height once the lower panel is shown.
            scTBSM.SplitterDistance = (scTBSM.Height / 3 * 2);
            // Without this, binding a list in tsbDeclare_Click would add extra columns for the
            // properties that the designer columns do not cover.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            tsbFeedback.Visible = false;
           
        }

        /// <summary>
        /// 窗体显示
        /// </summary>
        private void frmTS_CW_SYDWKJZD_WH_Shown(object sender, EventArgs e)
        {
            // Must run before LoadSpreadSheetEx, which builds the sheets from the list it fills.
            LoadTS_XMLFileInfo();//从数据库中读取文件的信息，即当前期的文件中必填表信息
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

            // Opening the gate and calling the handler directly loads the first active sheet.
            // Until this point bIsClickSheet was false, so any earlier call to the handler
            // returned at once.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

          


            //散户提示信息 2014-09-03
            if (Sys_Comp.QYDM == 22) // 农民专业合作社版本
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }


        #endregion

        #region 报表操作

        /// <summary>
        /// 载入表数据
        /// </summary>
        /// <param name="inBDH"></param>
        private void Load_SB_Data(int inBDH)
        {
            // Uses a new empty SheetView when no sheet has the tag; with several matches the last
            // one wins. The cast needs every sheet's Tag to hold a boxed int.
            SheetView sv = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            // Throws when a matching entry has IsLoadXML false. The exception goes back to the
            // caller and on through fpSpread1_ActiveSheetChanged to Save_SB_All or
            // tsbExport_Click.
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


            // Formula settings are applied on every activation, before the early return, while
            // figures load at most once per entry. IsLoadData is set before the cells are filled,
            // so later activations skip the database read and keep what the user has typed. A BDH
            // with no list entry is never flagged and reloads every time.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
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


            /*单元格数据加载*/

            // 资产负债表
            if (inBDH == 99081)
            {
                LoadCWBB1(sv);
            }
            // 收入支出表
            if (inBDH == 99082)
            {
                LoadCWBB2(sv);
            }
            // 财政补助收入支出表
            if (inBDH == 99083)
            {
                LoadCWBB3(sv);
            }
        }


        #region  加载

        /// <summary>
        /// 加载资产负债表财务报告
        /// </summary>
        private void LoadCWBB1(SheetView sv)
        {
            // szsq is the period key of the stored header record; sSSQ is the span text shown on
            // the sheet.
            int yjnbz = Sys_Comp.CW_YJNBZ;
            string szsq = null;
            string sSSQ = string.Empty;
            switch (yjnbz)
            {
                case 1: // 月
                    szsq = TS_SB_Date.MonthString;
                    sSSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2: // 季
                    szsq = TS_SB_Date.SeasonString;
                    sSSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3: // 年
                    szsq = TS_SB_Date.YearString;
                    sSSQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    szsq = TS_SB_Date.MonthString;
                    sSSQ = TS_SB_Date.MonthSpanString;
                    break;
            }


            // Writes today's date in yyyy年MM月dd日 form, then the span text without its first seven
            // characters; a span shorter than seven characters makes Substring throw
            // ArgumentOutOfRangeException.
            fpSpread1.ActiveSheet.Cells[1, 6].Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
            fpSpread1.ActiveSheet.Cells[2, 6].Text = sSSQ.ToString().Substring(7);

            // Sys_Comp.NSRSBH and NSRMC go into column 2 of rows 1 and 2.
            fpSpread1.ActiveSheet.Cells[1, 2].Text = Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = Sys_Comp.NSRMC.ToString();

            // Looks up the header for this statement and period by G3_djxh. Without a header there
            // are no stored figures, and formula checking is switched on.
            TS_BB_BSY modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(Sys_Comp.G3_djxh, 99081, szsq);
            if (modelBSY != null)
            {
                // An SFGSJY of 1 turns checking on and any other value turns it off. The explicit
                // handler call makes Write_FormulaEn and EnableFormula run even when Checked
                // already had this value, since the setter raises CheckedChanged only when the
                // value changes.
                if (modelBSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Fetches every row stored under the header's BXH, using a filter string built
                // from it.
                IList<TS_CW_SYDWKJZD_WH_Zcfzb> lstRes = BLLInstance.CreateTS_CW_SYDWKJZD_WH_Zcfzb().GetModelList("BXH=" + modelBSY.BXH);
                // Rows 5 to 41 each hold two lines. The line number in column 1 selects the values
                // for columns 2 and 3, and the one in column 5 selects columns 6 and 7. Example:
                // if row 10 shows 8 and 40, the record with LC 8 puts NCS and QMS into [10,2] and
                // [10,3], and LC 40 fills [10,6] and [10,7]. A line number with no matching record
                // leaves its cells as they were.
                for (int r = 5; r <= 41; r++)
                {
                    int iLC1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[r, 1].Text);
                    int iLC2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[r, 5].Text);
                    for (int i = 0; i < lstRes.Count; i++)
                    {
                        if (lstRes[i].LC == iLC1)
                        {
                            sv.Cells[r, 2].Text = lstRes[i].NCS.ToString();
                            sv.Cells[r, 3].Text = lstRes[i].QMS.ToString();
                        }
                        if (lstRes[i].LC == iLC2)
                        {
                            sv.Cells[r, 6].Text = lstRes[i].NCS.ToString();
                            sv.Cells[r, 7].Text = lstRes[i].QMS.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // Runs whether or not a header existed, reading the active sheet after its figures are
            // in place.
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            //显示表头状态
            FpSOperater.DisplayBBZT(fpSpread1, szsq);
        }

        
        /// <summary>
        /// 载入 收入支出表
        /// </summary>
        private void LoadCWBB2(SheetView sv)
        {
            int yjnbz = Sys_Comp.CW_YJNBZ;
            string szsq = null;
            string sSSQ = string.Empty;
            switch (yjnbz)
            {
                case 1: // 月
                    szsq = TS_SB_Date.MonthString;
                    sSSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2: // 季
                    szsq = TS_SB_Date.SeasonString;
                    sSSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3: // 年
                    szsq = TS_SB_Date.YearString;
                    sSSQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    szsq = TS_SB_Date.MonthString;
                    sSSQ = TS_SB_Date.MonthSpanString;
                    break;
            }

            // This sheet has no date cell and shows the span in row 3, column 2, cut by the same
            // seven characters.
            fpSpread1.ActiveSheet.Cells[3, 2].Text = sSSQ.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = Sys_Comp.NSRMC.ToString();

            TS_BB_BSY modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(Sys_Comp.G3_djxh, 99082, szsq);
            if (modelBSY != null)
            {
                if (modelBSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Only column 1 holds line numbers here. Across rows 5 to 29, a matching record
                // writes BYS to column 2 and BNLJ to column 3; an empty result leaves the sheet
                // unchanged.
                IList<TS_CW_SYDWKJZD_WH_Srzcb_yb> lstRes = BLLInstance.CreateTS_CW_SYDWKJZD_WH_Srzcb_yb().GetModelList("BXH=" + modelBSY.BXH);
                if (lstRes.Count > 0)
                {
                    for (int d = 5; d <= 29; d++)
                    {
                        int iLC1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[d, 1].Text);
                        for (int i = 0; i < lstRes.Count; i++)
                        {
                            if (lstRes[i].LC == iLC1)
                            {
                                sv.Cells[d, 2].Text = lstRes[i].BYS.ToString();
                                sv.Cells[d, 3].Text = lstRes[i].BNLJ.ToString();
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

            //显示表头状态
            FpSOperater.DisplayBBZT(fpSpread1, szsq);
        }

        /// <summary>
        /// 载入 财政补助收入支出表
        /// </summary>
        private void LoadCWBB3(SheetView sv)
        {
            int yjnbz = Sys_Comp.CW_YJNBZ;
            string szsq = null;
            string sSSQ = string.Empty;
            switch (yjnbz)
            {
                case 1: // 月
                    szsq = TS_SB_Date.MonthString;
                    sSSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2: // 季
                    szsq = TS_SB_Date.SeasonString;
                    sSSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3: // 年
                    szsq = TS_SB_Date.YearString;
                    sSSQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    szsq = TS_SB_Date.MonthString;
                    sSSQ = TS_SB_Date.MonthSpanString;
                    break;
            }

            fpSpread1.ActiveSheet.Cells[3, 2].Text = sSSQ.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = Sys_Comp.NSRMC.ToString();

            TS_BB_BSY modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(Sys_Comp.G3_djxh, 99083, szsq);
            if (modelBSY != null)
            {
                if (modelBSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_SYDWKJZD_WH_Czbzsrzcb> lstRes = BLLInstance.CreateTS_CW_SYDWKJZD_WH_Czbzsrzcb().GetModelList("BXH=" + modelBSY.BXH);
                if (lstRes.Count > 0)
                {
                    for (int d = 5; d <= 51; d++)
                    {
                        int iLC1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[d, 1].Text);
                        if (iLC1 <= 14 || iLC1 >= 41)
                        {
                            for (int i = 0; i < lstRes.Count; i++)
                            {
                                if (lstRes[i].LC == iLC1)
                                {
                                    sv.Cells[d, 2].Text = lstRes[i].BNS.ToString();
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < lstRes.Count; i++)
                            {
                                if (lstRes[i].LC == iLC1)
                                {
                                    sv.Cells[d, 2].Text = lstRes[i].BNS.ToString();
                                    sv.Cells[d, 3].Text = lstRes[i].SNS.ToString();
                                }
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
            //显示表头状态
            FpSOperater.DisplayBBZT(fpSpread1, szsq);
        }


        #endregion

        #region 保存
        /// <summary>
        /// 公式校验
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private bool Check_Data(SheetView sv)
        {
            // Returns true at once when the toolbar's formula button is off. The button's current
            // state applies to whichever sheet is passed in. Only the sheet tagged 99081 has a
            // rule.
            if (tsbFormula.Checked)
            {
                if ((int)sv.Tag == 99081)
                {

                    // Row 41 must match across its two halves: column 2 against column 6 and
                    // column 3 against column 7. Example: values 100 and 100, then 50 and 49, fail
                    // on the second pair, so it shows a warning with the sheet name and returns
                    // false. Sheets with other tags always pass.
                    if ((TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 2].Text) !=
                        TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 6].Text)) ||
                        (TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 3].Text) !=
                        TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 7].Text)))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n67行数据不等于135行数据");
                        return false;
                    }

                }

            }
            return true;
        }

        /// <summary>
        /// 保存加载时默认打开的第一张表的数据
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Commits a cell still in edit mode so that the check and the save read its text.
            fpSpread1.StopCellEditing();
            try
            {


                 // 公式校验
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    // A failed check returns from inside the try, so nothing is saved and no
                    // operation log is written.
                    return;
                }
               
                // The three tag tests pass the sheet to the matching SaveSheet method; a sheet
                // with any other tag goes straight to the success message.
                if ((int)fpSpread1.ActiveSheet.Tag == 99081)
                {
                    SaveSheet1(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 99082)
                {
                    SaveSheet2(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 99083)
                {
                    SaveSheet3(fpSpread1.ActiveSheet);
                }
               
               
                MessageEx.ShowOkMsg("保存成功！");
                // The dirty flag is cleared only after the save returned without throwing. After
                // an error it stays set, so IsEditing and tsbDeclare_Click still report unsaved
                // data.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // Written after a successful save and after a caught error.
            PublicInfo pub = new PublicInfo();
            pub.AddOprLog("财务报表-事业单位会计制度-文化事业单位-保存数据");
        }

        //资产负债表
        private void SaveSheet1(SheetView sheet)
        {

            // iSBB_BH only selects the formula flag below; the header lookups use the fixed code
            // 99081.
            int iSBB_BH = (int)sheet.Tag;
            int yjnbz = Sys_Comp.CW_YJNBZ;
            string szsq = null;
            switch (yjnbz)
            {
                case 1: // 月
                    szsq = TS_SB_Date.MonthString;
                    break;
                case 2: // 季
                    szsq = TS_SB_Date.SeasonString;
                    break;
                case 3: // 年
                    szsq = TS_SB_Date.YearString;
                    break;
                default:
                    szsq = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(Sys_Comp.G3_djxh, 99081, szsq);
            // Get-or-create: when no header exists for this G3_djxh, statement and period, one is
            // added with the current time, empty QSSJ and JZSJ and the formula flag. It is then
            // read back, so modelBSY carries the BXH as stored.
            if (modelBSY == null)
            {
                TS_BB_BSY model = new TS_BB_BSY();
                model.NSRSBH = Sys_Comp.NSRSBH;
                model.BDH = 99081;
                model.SSSQ = szsq;
                model.LRSJ = System.DateTime.Now;
                model.QSSJ = string.Empty;
                model.JZSJ = string.Empty;
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iSBB_BH);
                model.DJXH = Sys_Comp.G3_djxh;
                BLLInstance.CreateTS_BB_BSY().Add(model);
                modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(Sys_Comp.G3_djxh, 99081, szsq);
            }
            if (modelBSY != null)
            {
                // The header is updated with the current formula flag, even when it was just
                // created with that same value.
                modelBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iSBB_BH);
                BLLInstance.CreateTS_BB_BSY().Update(modelBSY);
                List<TS_CW_SYDWKJZD_WH_Zcfzb> LstData = new List<TS_CW_SYDWKJZD_WH_Zcfzb>();
                // Collects the left half (columns 0 to 3 of rows 5 to 41) first, then the right
                // half (columns 4 to 7). A half-row whose line number converts to 0 is skipped.
                // Example: row 10 with line numbers 8 and 40 gives two records: LC 8 with NCS and
                // QMS from columns 2 and 3, and LC 40 with values from columns 6 and 7.
                for (int r = 5; r <= 41; r++)
                {
                    TS_CW_SYDWKJZD_WH_Zcfzb model = new TS_CW_SYDWKJZD_WH_Zcfzb();
                    model = new TS_CW_SYDWKJZD_WH_Zcfzb
                    {
                        BXH = modelBSY.BXH,
                        XM = sheet.Cells[r, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[r, 1].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 2].Text),
                        QMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 3].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    LstData.Add(model);
                }
                for (int r = 5; r <= 41; r++)
                {
                    TS_CW_SYDWKJZD_WH_Zcfzb model = new TS_CW_SYDWKJZD_WH_Zcfzb();
                    model = new TS_CW_SYDWKJZD_WH_Zcfzb
                    {
                        BXH = modelBSY.BXH,
                        XM = sheet.Cells[r, 4].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[r, 5].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 6].Text),
                        QMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 7].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    LstData.Add(model);
                }
                // Passes the header's BXH and the whole list to DeleteAddTran in a single call.
                BLLInstance.CreateTS_CW_SYDWKJZD_WH_Zcfzb().DeleteAddTran(modelBSY.BXH, LstData);
            }
            // Each SaveSheet method writes its own log entry, besides the one from the calling
            // handler, and then refreshes the header status.
            PublicInfo pub = new PublicInfo();
            pub.AddOprLog("财务报表-文化事业单位会计制度-资产负债表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, szsq);
        }


        //收入支出表
        private void SaveSheet2(SheetView sheet)
        {
            int iSBB_BH = (int)sheet.Tag;
            int yjnbz = Sys_Comp.CW_YJNBZ;
            string szsq = null;

            switch (yjnbz)
            {
                case 1: // 月
                    szsq = TS_SB_Date.MonthString;
                    break;
                case 2: // 季
                    szsq = TS_SB_Date.SeasonString;
                    break;
                case 3: // 年
                    szsq = TS_SB_Date.YearString;
                    break;
                default:
                    szsq = TS_SB_Date.MonthString;
                    break;
            }

            
            TS_BB_BSY modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(Sys_Comp.G3_djxh, 99082, szsq);
            if (modelBSY == null)
            {
                TS_BB_BSY model = new TS_BB_BSY();
                model.NSRSBH = Sys_Comp.NSRSBH;
                model.BDH = 99082;
                model.SSSQ = szsq;
                model.LRSJ = System.DateTime.Now;
                model.QSSJ = string.Empty;
                model.JZSJ = string.Empty;
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iSBB_BH);
                model.DJXH = Sys_Comp.G3_djxh;
                BLLInstance.CreateTS_BB_BSY().Add(model);
                modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(Sys_Comp.G3_djxh, 99082, szsq);
            }
            if (modelBSY != null)
            {
                modelBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iSBB_BH);

                BLLInstance.CreateTS_BB_BSY().Update(modelBSY);
                List<TS_CW_SYDWKJZD_WH_Srzcb_yb> LstData = new List<TS_CW_SYDWKJZD_WH_Srzcb_yb>();
                // Each of rows 5 to 29 maps to one record: line number from column 1, BYS from
                // column 2 and BNLJ from column 3. Line number 0 is skipped.
                for (int r = 5; r <= 29; r++)
                {
                    TS_CW_SYDWKJZD_WH_Srzcb_yb model = new TS_CW_SYDWKJZD_WH_Srzcb_yb();
                    model = new TS_CW_SYDWKJZD_WH_Srzcb_yb
                    {
                        BXH = modelBSY.BXH,
                        XM = sheet.Cells[r, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[r, 1].Text),
                        BYS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 2].Text),
                        BNLJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 3].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    LstData.Add(model);
                }
                BLLInstance.CreateTS_CW_SYDWKJZD_WH_Srzcb_yb().DeleteAddTran(modelBSY.BXH, LstData);
            }
            PublicInfo pub = new PublicInfo();
            pub.AddOprLog("财务报表-文化事业单位会计制度-收入支出表-月报-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, szsq);
        }


        //财政补助收入支出表
        private void SaveSheet3(SheetView sheet)
        {

            int iSBB_BH = (int)sheet.Tag;
            int yjnbz = Sys_Comp.CW_YJNBZ;
            string szsq = null;

            switch (yjnbz)
            {
                case 1: // 月
                    szsq = TS_SB_Date.MonthString;
                    break;
                case 2: // 季
                    szsq = TS_SB_Date.SeasonString;
                    break;
                case 3: // 年
                    szsq = TS_SB_Date.YearString;
                    break;
                default:
                    szsq = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(Sys_Comp.G3_djxh, 99083, szsq);
            if (modelBSY == null)
            {
                TS_BB_BSY model = new TS_BB_BSY();
                model.NSRSBH = Sys_Comp.NSRSBH;
                model.BDH = 99083;
                model.SSSQ = szsq;
                model.LRSJ = System.DateTime.Now;
                model.QSSJ = string.Empty;
                model.JZSJ = string.Empty;
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iSBB_BH);
                model.DJXH = Sys_Comp.G3_djxh;
                BLLInstance.CreateTS_BB_BSY().Add(model);
                modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(Sys_Comp.G3_djxh, 99083, szsq);
            }
            if (modelBSY != null)
            {
                modelBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iSBB_BH);

                BLLInstance.CreateTS_BB_BSY().Update(modelBSY);
                List<TS_CW_SYDWKJZD_WH_Czbzsrzcb> LstData = new List<TS_CW_SYDWKJZD_WH_Czbzsrzcb>();
                // Every row from 5 to 51 reads both column 2 into BNS and column 3 into SNS,
                // including lines for which LoadCWBB3 fills only column 2.
                for (int r = 5; r <= 51; r++)
                {
                    TS_CW_SYDWKJZD_WH_Czbzsrzcb model = new TS_CW_SYDWKJZD_WH_Czbzsrzcb();
                    model = new TS_CW_SYDWKJZD_WH_Czbzsrzcb
                    {
                        BXH = modelBSY.BXH,
                        XM = sheet.Cells[r, 0].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[r, 1].Text),
                        BNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 2].Text),
                        SNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 3].Text),
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    LstData.Add(model);
                }
                BLLInstance.CreateTS_CW_SYDWKJZD_WH_Czbzsrzcb().DeleteAddTran(modelBSY.BXH, LstData);
            }
            PublicInfo pub = new PublicInfo();
            pub.AddOprLog("财务报表-文化事业单位会计制度-财政补助收入支出表-保存数据"); FpSOperater.DisplayBBZT(fpSpread1, szsq);
        }


        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Converts Enter into a Tab keystroke, so Enter moves to the next cell as Tab does.
            // SendWait blocks until the keystroke has been processed.
            if (e.KeyData == Keys.Return)
            {
                SendKeys.SendWait("{Tab}");
            }
        }
        /// <summary>
        /// 加载月报的申请截至日期
        /// </summary>
        private void LoadSQSJDB()
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            foreach (TS_XMLFileInfoEx pubXMLFileLst_Select in pubXMLFileLst)
            {
                if ((int)sheetView.Tag == 9901)
                {
                 
                }
            }
        }

        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Gate: the handler proceeds only after a tab click or after code set bIsClickSheet;
            // any other change of active sheet is ignored. Clearing the flag at once means one
            // opening of the gate loads one sheet.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {
                return;
            }

            bIsClickSheet = false;

            // Order matters: LoadSpreadSheetActiveEx runs first, because Load_SB_Data throws
            // unless the sheet's XML is loaded. The help text and the declaration lock follow
            // after the figures are in place.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            this.Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);//填报说明
            int yjnbz = Sys_Comp.CW_YJNBZ;
            string szsq = string.Empty;
            switch (yjnbz)
            {
                case 1: // 月
                    szsq = TS_SB_Date.MonthString;
                    break;
                case 2: // 季
                    szsq = TS_SB_Date.SeasonString;
                    break;
                case 3: // 年
                    szsq = TS_SB_Date.YearString;
                    break;
                default:
                    szsq = TS_SB_Date.MonthString;
                    break;
            }

            // DeclareLocked receives the statement type code and the current period string.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.A033016).ToString(), szsq);
            
        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Only opens the gate; the load happens in fpSpread1_ActiveSheetChanged. If the
            // clicked tab is already active, the flag stays set until the next change of active
            // sheet.
            bIsClickSheet = true;
        }

        /// <summary>
        /// 判断是否有未保存的数据
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            // Delegates to FpSOperater with the shared list and the spread.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any edit in the active sheet marks its entry dirty; a successful save clears the
            // flag.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            if (tsbFormula.Checked)
            {
            }
           SheetView sheetView = fpSpread1.ActiveSheet;
        }

        #region 重置、申报返回修改
        /// <summary>
        /// 重置
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {

            string szsq = string.Empty;
            switch (Sys_Comp.CW_YJNBZ)
            {
                case 1: // 月
                    szsq = TS_SB_Date.MonthString;
                    break;
                case 2: // 季
                    szsq = TS_SB_Date.SeasonString;
                    break;
                case 3: // 年
                    szsq = TS_SB_Date.YearString;
                    break;
                default:
                    szsq = TS_SB_Date.MonthString;
                    break;
            }
            // Stops without clearing when IfCanEditMsg returns false for the active sheet's tag
            // and period.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag,szsq))
            {
                return;
            }
            // Clears the active sheet only after an OK answer; the cleared sheet is not saved
            // here.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }
        /// <summary>
        /// 申报重置
        /// </summary>
        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            int yjnbz = Sys_Comp.CW_YJNBZ;
            string szsq = null;
            switch (yjnbz)
            {
                case 1: // 月
                    szsq = TS_SB_Date.MonthString;
                    break;
                case 2: // 季
                    szsq = TS_SB_Date.SeasonString;
                    break;
                case 3: // 年
                    szsq = TS_SB_Date.YearString;
                    break;
                default:
                    szsq = TS_SB_Date.MonthString;
                    break;
            }
            // Looks up the declaration for G3_djxh, the statement type code and the current
            // period. Without one, a warning is shown and nothing changes.
            DeclarationInfo modelSBXX = BLLInstance.CreateTS_SB_SBXX().GetModel(Sys_Comp.G3_djxh, ((int)EnumTS_SB_SZLB.A033016).ToString(), szsq);
            if (modelSBXX != null)
            {
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    // Deletes the declaration by its BXH, refreshes the header status, then
                    // unlocks every cell of the active sheet by making it focusable and black
                    // again.
                    new Pelbevio.eTax.TaxService.BLL.TS_SB_SBXX().Delete(modelSBXX.BXH);

                    FpSOperater.DisplayBBZT(fpSpread1, szsq);

                    for (int r = 0; r < fpSpread1.ActiveSheet.RowCount; r++)
                    {
                        for (int c = 0; c < fpSpread1.ActiveSheet.ColumnCount; c++)
                        {
                            fpSpread1.StopCellEditing();
                            fpSpread1.ActiveSheet.Cells[r, c].CanFocus = true;
                            fpSpread1.ActiveSheet.Cells[r, c].ForeColor = Color.Black;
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
        #endregion

        #endregion

        #endregion

        #region 页面按钮
        /// <summary>
        /// 全部保存
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited before all sheets are saved.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// 保存全部报表
        /// </summary>
        private void Save_SB_All()
        {
            frmProgress frmPro = new frmProgress();
            try
            {


                frmPro = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };

                // Progress is i * 100 / count in integer steps; three sheets give 0, 33 and 66.
                // The caption indexes pubXMLFileLst by sheet position, so the list is expected to
                // follow sheet order.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmPro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // Setting the gate before each switch makes ActiveSheetChanged load that
                        // sheet. A sheet that fails to load is logged and stops the whole save,
                        // so no sheet is saved from template contents.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        throw;
                    }
                }
                frmPro.Close();
                // Second pass: checks every loaded sheet before any save. The first failure makes
                // that sheet active and returns, so nothing is saved and no log is written. A
                // sheet tag with no list entry makes FirstOrDefault return null, and the resulting
                // exception ends in the error message.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    TS_XMLFileInfoEx temp = pubXMLFileLst.FirstOrDefault(r => r.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    if (!temp.IsLoadData)
                    {
                        continue;
                    }
                    if (!this.Check_Data(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }

                // Third pass: saves each sheet by its tag and clears its dirty flag. An exception
                // stops the loop, so sheets already handled stay saved and later ones are not
                // saved.
                frmPro = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
                frmPro.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmPro.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    if ((int)fpSpread1.Sheets[i].Tag == 99081)
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 99082)
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 99083)
                    {
                        SaveSheet3(fpSpread1.Sheets[i]);
                    }
                 

                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                frmPro.Close();
                this.Activate();//工具栏的控件不失效
                MessageEx.ShowOkMsg("保存成功！");
            }
            catch (Exception ex)
            {
                frmPro.Close();
                Log.Error(ex);
                // The failure is logged and reported, and the operation log below is still
                // written.
                MessageEx.ShowOkMsg("保存过程中出现错误！");
            }
            PublicInfo pub = new PublicInfo();
            pub.AddOprLog("财务报表-事业单位会计制度-文化事业单位-全部保存数据");
        }
        /// <summary>
        /// 申报
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Refuses to open the declare dialog while any sheet has unsaved edits.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            frmTS_SB_Declare frmSBDel = new frmTS_SB_Declare();

            frmSBDel.EnumTS_SB_SZ = EnumTS_SB_SZLB.A033016;
            // Modal, so the lists below are read only after the dialog closes.
            frmSBDel.ShowDialog();
            // Lists only the required reports that are not yet saved, in the dgvBXX tab.
            List<TS_SB_SBReport> lstReport_Must = frmSBDel.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
            if (lstReport_Must.Count > 0)
            {
                dgvBXX.DataSource = lstReport_Must;
                tcInfo.SelectedTab = tpBXX;
            }
            // When both lists have entries, tpSHJG ends up selected because it is set last.
            if (frmSBDel.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frmSBDel.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            // If either list has entries, the lower panel opens and the help button is checked so
            // its state matches the panel.
            if (lstReport_Must.Count > 0 || frmSBDel.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            //更新申报为”申报状态“
            switch (Sys_Comp.CW_YJNBZ)
            {
                case 1: // 月
                    // Runs after every close of the dialog, whatever the outcome, with the same
                    // period choice as UpdateSBState.
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.A033016).ToString(), TS_SB_Date.MonthString);
                    break;
                case 2: // 季
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.A033016).ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3: // 年
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.A033016).ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.A033016).ToString(), TS_SB_Date.MonthString);
                    break;
            }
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
        /// 选择表格
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> pubXMLFileAddLst = new List<TS_XMLFileInfoEx>();

            string sSSRQ_Q = string.Empty;
            switch (Sys_Comp.CW_YJNBZ)
            {
                case 1: // 月
                    sSSRQ_Q = TS_SB_Date.MonthString;
                    break;
                case 2: // 季
                    sSSRQ_Q = TS_SB_Date.SeasonString;
                    break;
                case 3: // 年
                    sSSRQ_Q = TS_SB_Date.YearString;
                    break;
                default:
                    sSSRQ_Q = TS_SB_Date.MonthString;
                    break;
            }


            frmTS_BB_SelEx frmSelect = new frmTS_BB_SelEx(sSSRQ_Q);
            // Keeps the old list aside and assigns a new one before calling LoadTS_XMLFileInfo,
            // whose Clear would otherwise empty the old entries. The fresh list comes from the
            // database with every IsLoadXML and IsLoadData false.
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            // The dialog works on the fresh list by reference and returns its result in the same
            // property.
            frmSelect.pubXMLFileInfoLst = this.pubXMLFileLst;
            frmSelect.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.A033016;
            DialogResult dialogResult = frmSelect.ShowDialog();

            if (dialogResult == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> lstRes = frmSelect.pubXMLFileInfoLst;
                for (int j = 0; j < lstRes.Count; j++)
                {
                    if (!lstRes[j].IsVisible)
                    {
                        continue;
                    }


                    for (int k = 0; k < pubXMLFileLst.Count; k++)
                    {
                        if (pubXMLFileLst[k].TS_BB_BXX.BJC == lstRes[j].TS_BB_BXX.BJC && !pubXMLFileLst[j].IsVisible)
                        {
                            pubXMLFileAddLst.Add(lstRes[j]);
                            break;
                        }
                    }
                }

                // On OK, the dialog's list becomes the state and the spread is rebuilt from it
                // with false as the last argument, where the first build in Shown passes true.
                pubXMLFileLst = lstRes;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            



            }
            else
            {
                // On cancel the earlier list comes back with its loaded and dirty flags unchanged.
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// 公式校验按下
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
           
            // CheckOnClick is not set, so the click toggles the state by hand. The change raises
            // CheckedChanged, which stores and applies the new state. The sheet is then marked
            // dirty so the flag is saved with the next save.
            tsbFormula.Checked = !tsbFormula.Checked;

            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// 公式校验，反馈公式校验执行与未执行状态
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the flag in the active sheet's entry first, then calls EnableFormula, which
            // receives the list and the tag but not the flag. An active sheet is required because
            // its Tag is cast.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);

            if (tsbFormula.Checked)
            {
                // Red text shows that checking is on; black shows that it is off.
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 填报说明显示隐藏控制
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The button's checked state and the panel's collapsed state are always kept opposite.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Loads every sheet first so the export includes stored figures for sheets that were
            // never opened. Unlike Save_SB_All, a sheet that fails to load is logged and skipped,
            // and the export still goes ahead.
            frmProgress frmPro = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };

            try
            {
                frmPro.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmPro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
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
                frmPro.Close();
            }
            catch (Exception ex)
            {
                frmPro.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
                return;
            }

            // Exports the whole spread, passing the form caption as the name argument.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        /// <summary>
        /// 全屏
        /// </summary>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }
        #endregion

        #region EXCEL上传程序
        /// <summary>
        /// 下载Excel模板
        /// </summary>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception becomes a warning that shows its message.
                ExcelDownload();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// 导出Excel文件
        /// </summary>
        private void ExcelDownload()
        {
        }
        #endregion

        #region EXCEL导入程序
        /// <summary>
        /// 导入Excel文件
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！\r\n" + ex.Message);
            }
        }
        /// <summary>
        /// Lets the user pick a file, opens it read-only and parses it with NPOI's HSSFWorkbook,
        /// then takes the first worksheet.
        /// </summary>
        private void ExcelImport()
        {
            //创建HSSFWorkbook对象(excel的文档对象）
            OpenFileDialog pOpenFileDialog = new OpenFileDialog();
            // Offers only .xls, the older binary format that HSSF reads; it does not read .xlsx.
            pOpenFileDialog.Filter = "Excel 文件(*.xls)|*.xls";
            if (pOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                FileStream file = new FileStream(@pOpenFileDialog.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook excelFile = new HSSFWorkbook(file);
                //取第一个工作表
                HSSFSheet sf = (HSSFSheet)excelFile.GetSheetAt(0);
            }
        }
        #endregion

        /// <summary>
        /// 申报反馈
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // Shows the declaration result dialog modally; Load hides this button in every mode.
            frmTS_SB_Result frmSBResult = new frmTS_SB_Result();
            frmSBResult.ShowDialog();
        }

        #region ITS_SB_DeclareState 成员

        /// <summary>
        /// Relocks the sheets for the current declaration period, with the same CW_YJNBZ choice and
        /// monthly fallback as tsbDeclare_Click.
        /// </summary>
        public void UpdateSBState()
        {
            switch (Sys_Comp.CW_YJNBZ)
            {
                case 1: // 月
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.A033016).ToString(), TS_SB_Date.MonthString);
                    break;
                case 2: // 季
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.A033016).ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3: // 年
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.A033016).ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.A033016).ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }

        #endregion
    }
}
