/*
 * Drives a spreadsheet form whose sheets are tagged 9901, 9902 and 9903. On Shown it builds the
 * report list from the database, loads the sheet layouts into fpSpread1, and fills each sheet only
 * the first time it becomes active. Load_SB_Data routes a sheet tag to one of three loaders, which
 * fill cells from stored rows keyed by the header record's BXH. The save methods read the same
 * cells back and hand the rebuilt rows to DeleteAddTran. CW_YJNBZ chooses the period string (1
 * month, 2 season, 3 year, anything else month) that keys every lookup, save and lock.
 * pubXMLFileLst is the shared state: FpSOperater reads and writes per-report load flags,
 * formula-check flags and unsaved-edit flags in it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Fill;
using FarPoint.Win.Spread.CellType;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CW_NMHZS : Form, IFormState, ITS_SB_DeclareState
    {
        #region 变量

        decimal[] srzc = null;
        /// <summary>
        /// Holds a snapshot of balance sheet cells. init_var sizes it to 150 entries, and
        /// LoadCW_NMHZS_ZCFZ replaces it with the result of init_str_model once the sheet has been
        /// filled.
        /// </summary>
        String[] zcfzb = null;

        /// <summary>
        /// Start and end of the current filing period as strings. init_var sets them from CW_YJNBZ,
        /// and the balance sheet loader passes them to CW_PD when it falls back to the extracted
        /// archive.
        /// </summary>
        String sq_start = "";
        String sq_stop = "";

        /// <summary>
        /// Defaults to SBSBMK. The Load handler hides the declare and feedback buttons only when
        /// this is WJDCMK.
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.SBSBMK;  //模块类型（申报处测试使用）
        //定义XML文件结构变量
        IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();

        /// <summary>
        /// Set to true by SheetTabClick, or by code just before it switches sheets.
        /// ActiveSheetChanged does its load work only while this is true and clears it at once, so
        /// each later sheet change needs the flag set again.
        /// </summary>
        bool bIsClickSheet = false;   //用于点击Tab标签页

        #endregion
        /// <summary>
        /// InitializeComponent has to run first so the controls exist. init_var then reads
        /// PublicInfo.Sys_Comp, so the company settings must be populated before this form is
        /// constructed.
        /// </summary>
        public frmTS_CW_NMHZS()
        {
            InitializeComponent();

            srzc = new decimal[100];
            init_var();
        }

        #region 属性
        //功能模块：申报处、测试使用或问卷调查使用
        public EnumModuleType ModuleType
        {
            // Set this before the form loads, because the Load handler reads it to decide which
            // toolbar buttons stay visible.
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }

        #endregion


        #region 方法
        /// <summary>
        /// Picks the period boundaries by CW_YJNBZ: 1 gives month, 2 gives season, 3 gives year,
        /// and any other value falls back to month. Every period switch in this form uses the same
        /// mapping. Calling this again reallocates zcfzb and drops any snapshot held there.
        /// </summary>
        public void init_var()
        {
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    sq_start = TS_SB_Date.MonthStartString;
                    sq_stop = TS_SB_Date.MonthEndString;
                    break;
                case 2:
                    sq_start = TS_SB_Date.SeasonStartString;
                    sq_stop = TS_SB_Date.SeasonEndString;
                    break;
                case 3:
                    sq_start = TS_SB_Date.YearStartString;
                    sq_stop = TS_SB_Date.YearEndString;
                    break;
                default:
                    sq_start = TS_SB_Date.MonthStartString;
                    sq_stop = TS_SB_Date.MonthEndString;
                    break;
            }

            zcfzb = new String[150];
        }
        #endregion

        /// <summary>
        /// 加载财务报表XML文件信息
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            #region 获取报表文件，并打开
            // The list is cleared and refilled in place, so any holder of this same list instance
            // sees the new content. tsbSelect_Click swaps in a fresh list before calling this, so
            // the old list survives if the dialog is cancelled.
            pubXMLFileLst.Clear();

            //获取显示报表与路径
            List<TS_BB_BXX> modelBXX = BLLInstance.CreateTS_BB_BXX().GetModelList(910)
                .OrderBy(r => r.OrderNo).ToList();

            // Adds one entry per report definition, sorted by OrderNo. That position becomes the
            // sheet order that LoadSpreadSheetEx builds and that Save_SB_All and tsbExport_Click
            // walk by index. Each XML path is resolved under TaxService\BBBY in the startup
            // folder.
            for (int i = 0; i < modelBXX.Count; i++)
            {
                // Reports with IsMust == 1 start visible. Every other report starts hidden until a
                // saved selection below turns it on. Both load flags start false, so the first
                // activation of a sheet loads its layout and then its data.
                TS_XMLFileInfoEx info = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = modelBXX[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", modelBXX[i].XmlPath),
                    IsMust = (modelBXX[i].IsMust == 1 ? true : false),
                    IsVisible = (modelBXX[i].IsMust == 1 ? true : false),
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(info);
            }

            //获取申报可见的报表
            String strSSSQ = String.Empty;
            // Uses the same CW_YJNBZ mapping as init_var to build the period key for the selection
            // lookup. For example, a value of 2 looks up selections under SeasonString.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: strSSSQ = TS_SB_Date.MonthString; break;
                case 2: strSSSQ = TS_SB_Date.SeasonString; break;
                case 3: strSSSQ = TS_SB_Date.YearString; break;
                default: strSSSQ = TS_SB_Date.MonthString; break;
            }
            IList<TS_BB_BXXSel> lstBXXSel = BLLInstance.CreateTS_BB_BXXSel().GetModelList(
                PublicInfo.Sys_Comp.NSRSBH, 910, strSSSQ);
            // A report becomes visible when one of the taxpayer's saved selections for this period
            // names its BDH. The inner search stops at the first entry with that BDH, and
            // selections that match no report are ignored. Visibility is only ever turned on here,
            // never off.
            for (int i = 0; i < lstBXXSel.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (lstBXXSel[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// Only adjusts buttons and layout. Reports and data are not loaded until Shown, after the
        /// form is on screen.
        /// </summary>
        private void frmTS_CW_NMHZS_Load(object sender, EventArgs e)
        {
            switch (ModuleType)
            {
                case EnumModuleType.SBSBMK:   //申报
                    break;
                case EnumModuleType.WJDCMK:  //问卷调查
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
            }

            //立即刷新界面，修改SpreadSheet在Tab页上错位问题
            Application.DoEvents();
            // The lower info panel starts hidden. The splitter is set to two thirds of the
            // container height in integer arithmetic: a 509-pixel container gives 509 / 3 * 2 =
            // 169 * 2 = 338.
            scTBSM.Panel2Collapsed = true;
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;

            // The designer declares the grid columns with DataPropertyName bindings.
            // Auto-generation is turned off so the lists bound in tsbDeclare_Click add no extra
            // column for each of their other properties.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            // Runs after the switch above, so the feedback button ends up hidden whatever the
            // module type is.
            tsbFeedback.Visible = false;
        }

        private void frmTS_CW_NMHZS_Shown(object sender, EventArgs e)
        {
            // The order matters. The list must exist before LoadSpreadSheetEx creates sheets from
            // it. bIsClickSheet must be set before the direct handler call, or that call would
            // return without loading the first active sheet.
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            if (PublicInfo.Sys_Comp.QYDM == 22)
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
        }

        /// <summary>
        /// 加载此报表数据
        /// </summary>
        /// <param name="inBDH"></param>
        private void Load_SB_Data(int inBDH)
        {
            // Finds the sheet whose Tag equals inBDH. Tag must hold a boxed Int32, or the cast
            // throws. If several sheets match, the last one wins.
            SheetView sv = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((Int32)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            // Filling data requires the report's layout to be loaded already. If IsLoadXML is
            // still false, an exception is thrown to the caller.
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

            // Formula checking is re-applied on every activation, but data is filled only once.
            // IsLoadData is set to true before the fill, so a later activation of the same sheet
            // returns here and keeps whatever the user has typed on screen.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    //加载报表公式校验
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);

                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    else
                    {
                        pubXMLFileLst[i].IsLoadData = true; break;
                    }
                }
            }



            // Routes to the loader for this tag. Any tag other than 9901, 9902 or 9903 loads
            // nothing after the flags above are updated.
            if (inBDH == 9901)
            {
                LoadCW_NMHZS_ZCFZ(sv);
            }

            if (inBDH == 9902)
            {
                LoadCW_NMHZS_Qybdb(sv);
            }

            if (inBDH == 9903)
            {
                LoadCW_NMHZS_Yjfpb(sv);
            }
        }

        #region ---------- 资产负债表 ----------

        /// <summary>
        /// 加载生产经营财务报表——资产负债表
        /// </summary>
        private void LoadCW_NMHZS_ZCFZ(SheetView sv)
        {
            // CWBBLB is the period key for the header lookup and the status display. sq is the
            // span text shown on the sheet. Both come from the same CW_YJNBZ switch.
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string CWBBLB = null;
            string sq = string.Empty;
            switch (yjnbz)
            {
                case 1: 
                    CWBBLB = TS_SB_Date.MonthString;
                    sq = TS_SB_Date.MonthSpanString;
                    break;
                case 2: 
                    CWBBLB = TS_SB_Date.SeasonString;
                    sq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3: 
                    CWBBLB = TS_SB_Date.YearString;
                    sq = TS_SB_Date.YearSpanString;
                    break;
                default: 
                    CWBBLB = TS_SB_Date.MonthString; 
                    sq = TS_SB_Date.MonthSpanString;
                    break;
            }

            // Fills the header cells: the span text minus its first seven characters goes in row
            // 2, and the identification number and name go in row 1. Substring throws if sq is
            // shorter than seven characters. These writes go to ActiveSheet rather than sv, so
            // they rely on the sheet being loaded also being the active one.
            fpSpread1.ActiveSheet.Cells[2, 1].Text = sq.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[1, 5].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // Looks for a header record with this registration number, report 9901 and this
            // period, and the result decides the path. If one exists, its stored rows fill the
            // sheet; otherwise the data comes from the extracted archive.
            TS_BB_BSY m = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9901, CWBBLB);

            if (m != null)
            {
                // The stored SFGSJY restores the formula-check toggle. The handler is called
                // directly so the flag is written into the list and the button colour is updated
                // even when Checked keeps its old value, because an unchanged value raises no
                // event.
                if (m.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_NMHZS_Zcfzb> lstZCFZ = BLLInstance.CreateTS_CW_NMHZS_Zcfzb()
                    .GetModelList("BXH=" + m.BXH);

                // Rows 5 to 26 hold two halves side by side. Columns 1 and 5 carry LC numbers, and
                // each stored row whose LC matches fills the two amount columns to its right: 2
                // and 3 on the left, 6 and 7 on the right. A stored row whose LC matches neither
                // half is not shown.
                for (int i = 5; i < 27; i++)
                {
                    int LC_left = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int LC_right = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);

                    for (int j = 0; j < lstZCFZ.Count; j++)
                    {
                        if (lstZCFZ[j].LC == LC_left)
                        {
                            sv.Cells[i, 2].Text = lstZCFZ[j].NCYE.ToString();
                            sv.Cells[i, 3].Text = lstZCFZ[j].QMYE.ToString();
                        }

                        if (lstZCFZ[j].LC == LC_right)
                        {
                            sv.Cells[i, 6].Text = lstZCFZ[j].NCYE.ToString();
                            sv.Cells[i, 7].Text = lstZCFZ[j].QMYE.ToString();
                        }
                    }
                }

                // These seven cells in column 6, rows 30 to 36, are filled by list position, not
                // by LC. SaveSheet1 stores them as LC 35 to 41. So position 34 holds LC 35 only
                // when LC 1 to 34 are all present and the rows come back sorted by LC. This path
                // needs at least 41 stored rows.
                for (int i = 0; i < 7; i++)
                {
                    sv.Cells[i + 30, 6].Text = lstZCFZ[i + 34].NCYE.ToString();
                }
            }
            else
            {
                #region 生产企业从申报数据库
                // Used when there is no header record. Create_Temp, getzipname and EX_ZIP prepare
                // the temp folder and unpack the first archive found under the startup folder. If
                // any of these steps fails or finds nothing usable, the sheet keeps its plain
                // layout.
                String nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
                string startpath = Application.StartupPath;
                bool lqzf = frmTS_SB_Extract.Create_Temp(startpath);
                String xzwj = "";
                if (lqzf == true)
                {
                    List<String> lszf = frmTS_SB_Extract.getzipname(startpath);
                    if (lszf != null)
                    {
                        if (lszf.Count > 0)
                        {
                            xzwj = lszf[0];
                            if (xzwj != "")
                            {
                                bool jyzf = frmTS_SB_Extract.EX_ZIP(startpath, xzwj);
                                if (jyzf == true)
                                {
                                    String csq = frmTS_SB_Extract.get_sq();
                                    // CW_PD looks for an extracted file that matches the
                                    // sq_start/sq_stop period. If it finds one, CW_ADD_DATA copies
                                    // its values into the active sheet and the file is deleted
                                    // afterwards. If it returns an empty name, LoadSQSJDB is
                                    // called instead.
                                    String csbfile = frmTS_SB_Extract.CW_PD(startpath, sq_start, sq_stop, "CWBBSYDW");
                                    if (csbfile != "")
                                    {
                                        bool cjzf = frmTS_SB_Extract.CW_ADD_DATA(fpSpread1.ActiveSheet, startpath, csbfile, 1, 5, 34, 3, 7, 2, "zcfzb");
                                        // The delete path is rebuilt from the same pieces the
                                        // extraction used: the startup folder, Temp_CWSQ, CW_ plus
                                        // the period from get_sq, and the file name.
                                        String lspath = startpath + "\\TaxService\\Temp_CWSQ\\CW_" + csq + "\\" + csbfile;
                                        bool sfds = frmTS_SB_Extract.Del_file(lspath);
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

                // Every path through this else branch reaches this point, so a sheet with no saved
                // header starts with formula checking on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                #endregion
            }

            // Runs on both paths after the fill, so zcfzb holds the sheet's final loaded state.
            // DisplayBBZT then shows the report status for this period.
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            FpSOperater.DisplayBBZT(fpSpread1, CWBBLB);
        }

        #endregion

        #region ---------- 成员权益变动表 ----------

        /// <summary>
        /// 加载生产经营财务报表——成员权益变动表
        /// </summary>
        private void LoadCW_NMHZS_Qybdb(SheetView sv)
        {
            // Same period mapping as the balance sheet loader: CWBBLB keys the lookup and status
            // display, and sq provides the span text.
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string CWBBLB = null;
            string sq = string.Empty;
            switch (yjnbz)
            {
                case 1:
                    CWBBLB = TS_SB_Date.MonthString;
                    sq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    CWBBLB = TS_SB_Date.SeasonString;
                    sq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    CWBBLB = TS_SB_Date.YearString;
                    sq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    CWBBLB = TS_SB_Date.MonthString;
                    sq = TS_SB_Date.MonthSpanString;
                    break;
            }

            // On this sheet the name goes in row 1 column 1 and the identification number in
            // column 5. That is the reverse of the balance sheet layout, so each loader has to
            // keep its own cell positions.
            fpSpread1.ActiveSheet.Cells[2, 1].Text = sq.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 5].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // Looks up the header record for report 9902. If there is none, the sheet keeps its
            // layout and only formula checking is switched on.
            TS_BB_BSY m = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9902, CWBBLB);

            if (m != null)
            {
                if (m.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_NMHZS_Qybdb> lstQybdb = BLLInstance.CreateTS_CW_NMHZS_Qybdb()
                    .GetModelList("BXH=" + m.BXH);

                // Stored rows are placed by list position, not by LC. Positions 0 and 1 fill rows
                // 4 and 5 across columns 1, 3, 5, 7 and 9. Positions 2, 3 and 4 fill rows 7, 8 and
                // 9 with fewer even columns each. Position 5 fills row 10. Positions 6 and 7 put
                // WFPYY into column 10 of rows 12 and 13. This matches the order in which
                // SaveSheet2 writes its rows, as long as they come back in that order.
                if (lstQybdb.Count > 0)
                {
                    for (int i = 0; i <= lstQybdb.Count; i++)
                    {
                        if (i <= 1)
                        {
                            sv.Cells[i + 4, 1].Text = lstQybdb[i].GJ.ToString();
                            sv.Cells[i + 4, 3].Text = lstQybdb[i].ZXJJ.ToString();
                            sv.Cells[i + 4, 5].Text = lstQybdb[i].ZBGJ.ToString();
                            sv.Cells[i + 4, 7].Text = lstQybdb[i].YYGJ.ToString();
                            sv.Cells[i + 4, 9].Text = lstQybdb[i].WFPYY.ToString();
                        }
                        else if (i == 2)
                        {
                            sv.Cells[i + 5, 2].Text = lstQybdb[i].GJ.ToString();
                            sv.Cells[i + 5, 4].Text = lstQybdb[i].ZXJJ.ToString();
                            sv.Cells[i + 5, 6].Text = lstQybdb[i].ZBGJ.ToString();
                            sv.Cells[i + 5, 8].Text = lstQybdb[i].YYGJ.ToString();
                        }
                        else if (i == 3)
                        {
                            sv.Cells[i + 5, 2].Text = lstQybdb[i].GJ.ToString();
                            sv.Cells[i + 5, 4].Text = lstQybdb[i].ZXJJ.ToString();
                            sv.Cells[i + 5, 6].Text = lstQybdb[i].ZBGJ.ToString();
                        }
                        else if (i == 4)
                        {
                            sv.Cells[i + 5, 2].Text = lstQybdb[i].GJ.ToString();
                        }
                        else if (i == 5)
                        {
                            sv.Cells[i + 5, 1].Text = lstQybdb[i].GJ.ToString();
                            sv.Cells[i + 5, 3].Text = lstQybdb[i].ZXJJ.ToString();
                            sv.Cells[i + 5, 5].Text = lstQybdb[i].ZBGJ.ToString();
                            sv.Cells[i + 5, 7].Text = lstQybdb[i].YYGJ.ToString();
                            sv.Cells[i + 5, 9].Text = lstQybdb[i].WFPYY.ToString();
                        }
                        else if (i == 6 || i == 7)
                        {
                            sv.Cells[i + 6, 10].Text = lstQybdb[i].WFPYY.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            FpSOperater.DisplayBBZT(fpSpread1, CWBBLB);
        }

        #endregion

        #region ---------- 盈余分配表 ----------

        /// <summary>
        /// 加载生产经营财务报表——盈余分配表
        /// </summary>
        private void LoadCW_NMHZS_Yjfpb(SheetView sv)
        {
            // Same period mapping as the other two loaders.
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string CWBBLB = null;
            string sq = string.Empty;
            switch (yjnbz)
            {
                case 1:
                    CWBBLB = TS_SB_Date.MonthString;
                    sq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    CWBBLB = TS_SB_Date.SeasonString;
                    sq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    CWBBLB = TS_SB_Date.YearString;
                    sq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    CWBBLB = TS_SB_Date.MonthString;
                    sq = TS_SB_Date.MonthSpanString;
                    break;
            }
            // On this sheet the identification number sits in row 1 column 4 and the name in
            // column 1.
            fpSpread1.ActiveSheet.Cells[2, 1].Text = sq.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 4].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // Looks up the header record for report 9903. If there is none, only formula checking
            // is switched on.
            TS_BB_BSY m = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9903, CWBBLB);

            if (m != null)
            {
                if (m.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_NMHZS_Yjfpb> lstYjfpb = BLLInstance.CreateTS_CW_NMHZS_Yjfpb().GetModelList("BXH=" + m.BXH);

                if (lstYjfpb.Count > 0)
                {
                    // Rows 5 to 13 carry LC numbers in columns 1 and 4. A stored row with a
                    // matching LC writes JE into column 2 or column 5. Placement here depends only
                    // on LC, so the order of the returned list does not matter.
                    for (int i = 5; i <= 13; i++)
                    {
                        int LC_left = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        int LC_right = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 4].Text);

                        for (int j = 0; j < lstYjfpb.Count; j++)
                        {
                            if (lstYjfpb[j].LC == LC_left)
                            {
                                sv.Cells[i, 2].Text = lstYjfpb[j].JE.ToString();
                            }

                            if (lstYjfpb[j].LC == LC_right)
                            {
                                sv.Cells[i, 5].Text = lstYjfpb[j].JE.ToString();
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

            FpSOperater.DisplayBBZT(fpSpread1, CWBBLB);
        }

        #endregion

        //校验报表
        private bool Check_Data(SheetView sv)
        {
            // Only sheet 9901 is checked, and only while the formula button is checked; every
            // other case passes. It compares row 26 columns 2 and 3 with row 27 columns 6 and 7
            // after decimal parsing. For example, 1200.00 against 1200 passes, while 1200 against
            // 1199 shows the warning and returns false. The button state is read, not the
            // per-report flag in pubXMLFileLst.
            if (tsbFormula.Checked)
            {
                if ((Int32)sv.Tag == 9901)
                {
                    if ((TS_DataConvert.GetDecimalFromCellText(sv.Cells[26, 2].Text)
                                != TS_DataConvert.GetDecimalFromCellText(sv.Cells[27, 6].Text)) ||
                            (TS_DataConvert.GetDecimalFromCellText(sv.Cells[26, 3].Text)
                                != TS_DataConvert.GetDecimalFromCellText(sv.Cells[27, 7].Text)))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n"
                            + "17行数据不等于34行数据");
                        return false;
                    }
                }
            }
            return true;
        }

        #region ---------- 工具栏按钮 ----------

        /// <summary>
        /// 保存本页报表数据
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Commits any cell still being edited so its text is included in the check and the
            // save.
            fpSpread1.StopCellEditing();

            try
            {
                // A failed check returns before any database write, and the operation log at the
                // end is skipped too.
                if (!Check_Data(fpSpread1.ActiveSheet))
                    return;

                #region 资产负债表
                // Dispatches by tag. A sheet with any other tag writes nothing, yet still shows
                // the success message and clears its edit flag.
                if ((Int32)fpSpread1.ActiveSheet.Tag == 9901)
                {
                    //財務報表資產負債表
                    SaveSheet1(fpSpread1.ActiveSheet);
                }
                #endregion

                if ((Int32)fpSpread1.ActiveSheet.Tag == 9902)
                {
                    //财务报表成员权益变动表
                    SaveSheet2(fpSpread1.ActiveSheet);
                }

                if ((Int32)fpSpread1.ActiveSheet.Tag == 9903)
                {
                    //财务报表盈余分配表
                    SaveSheet3(fpSpread1.ActiveSheet);
                }
                MessageEx.ShowOkMsg("保存成功！");

                // Clears the unsaved-edit flag for this report, so IsEditing and the declare check
                // stop counting it. If a save throws, control jumps to the catch first and the
                // flag stays set.
                FpSOperater.Write_IsEditing(pubXMLFileLst, Int32.Parse(fpSpread1.ActiveSheet.Tag.ToString()), false);
            }
            catch (Exception ee)
            {
                Log.Error(ee);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }

            // Written after a successful save and after a handled failure, but not after a failed
            // check.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-事业类-保存数据");
        }

        #region ---------- 保存数据（资产负债表 ）----------

        /// <summary>
        /// 保存资产负债表
        /// </summary>
        private void SaveSheet1(SheetView sheet)
        {
            // Tag must parse as an integer. It keys the formula flag that Get_FormulaEn reads from
            // pubXMLFileLst.
            int pubTag = Int32.Parse(sheet.Tag.ToString());
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string SSSQ = null;
            switch (yjnbz)
            {
                case 1: SSSQ = TS_SB_Date.MonthString; break;
                case 2: SSSQ = TS_SB_Date.SeasonString; break;
                case 3: SSSQ = TS_SB_Date.YearString; break;
                default: SSSQ = TS_SB_Date.MonthString; break;
            }
            //数据提交
            //生產經營財務報表_資產負債表
            TS_BB_BSY model_ZCFZ = BLLInstance.CreateTS_BB_BSY()
                .GetModel(PublicInfo.Sys_Comp.G3_djxh, 9901, SSSQ);

            // Makes sure a header record exists. A new one is added with empty start and end times
            // and the current formula flag, then read back so the stored BXH can key the child
            // rows.
            if (model_ZCFZ == null)
            {
                TS_BB_BSY bsyModel = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 9901,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubTag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };

                BLLInstance.CreateTS_BB_BSY().Add(bsyModel);
                model_ZCFZ = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9901, SSSQ);
            }

            // SFGSJY is refreshed from the list on every save, so toggling formula checking and
            // then saving changes the stored flag even if no cell changed.
            if (model_ZCFZ != null)
            {
                model_ZCFZ.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubTag);
                BLLInstance.CreateTS_BB_BSY().Update(model_ZCFZ);

                List<TS_CW_NMHZS_Zcfzb> lstZCFZ = new List<TS_CW_NMHZS_Zcfzb>();

                // Left half, rows 5 to 26: LC comes from column 1 and the amounts from columns 2
                // and 3. Rows whose LC converts to 0 are not added.
                for (int i = 5; i <= 26; i++)
                {
                    TS_CW_NMHZS_Zcfzb modelZCFZ = new TS_CW_NMHZS_Zcfzb();
                    modelZCFZ = new TS_CW_NMHZS_Zcfzb()
                    {
                        BXH = model_ZCFZ.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                    };
                    if (modelZCFZ.LC == 0)
                    {

                    }
                    else
                    {
                        fpSpread1.StopCellEditing();
                        lstZCFZ.Add(modelZCFZ);
                    }
                }

                // The right half runs one row further, to row 27. It reads LC from column 5 and
                // amounts from columns 6 and 7. Row 27 is the row Check_Data compares against row
                // 26 of the left half.
                for (int i = 5; i <= 27; i++)
                {
                    TS_CW_NMHZS_Zcfzb modelZCFZ = new TS_CW_NMHZS_Zcfzb();
                    modelZCFZ = new TS_CW_NMHZS_Zcfzb()
                    {
                        BXH = model_ZCFZ.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                    };
                    if (modelZCFZ.LC == 0)
                    {

                    }
                    else
                    {
                        fpSpread1.StopCellEditing();
                        lstZCFZ.Add(modelZCFZ);
                    }
                }


                // Seven extra rows with fixed LC values 35 to 41 take only NCYE, from column 6 of
                // rows 30 to 36. For example, i = 2 reads row 32 and stores LC 37. The loader
                // reads these back by list position.
                for (int i = 0; i < 7; i++)
                {
                    TS_CW_NMHZS_Zcfzb modelZCFZ = new TS_CW_NMHZS_Zcfzb();
                    modelZCFZ = new TS_CW_NMHZS_Zcfzb()
                    {
                        BXH = model_ZCFZ.BXH,
                        LC = i + 35,
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 30, 6].Text),
                    };
                    fpSpread1.StopCellEditing();

                    lstZCFZ.Add(modelZCFZ);
                }

                // The child list is rebuilt from the sheet each time and handed to DeleteAddTran
                // as a whole for this BXH. It is not merged with the rows already stored.
                BLLInstance.CreateTS_CW_NMHZS_Zcfzb().DeleteAddTran(model_ZCFZ.BXH, lstZCFZ);
            }

            // Logs and refreshes the status on every call. Save_SB_All calls this once per sheet,
            // so each sheet gets its own log entry.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-农民专业合作社-资产负债表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, SSSQ);
        }

        #endregion

        #region ---------- 保存数据（成员权益变动表 ）----------

        /// <summary>
        /// 保存成员权益变动表
        /// </summary>
        private void SaveSheet2(SheetView sheet)
        {
            // Same header handling as SaveSheet1, applied to report 9902.
            int pubTag = Int32.Parse(sheet.Tag.ToString());
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string SSSQ = null;
            switch (yjnbz)
            {
                case 1: SSSQ = TS_SB_Date.MonthString; break;
                case 2: SSSQ = TS_SB_Date.SeasonString; break;
                case 3: SSSQ = TS_SB_Date.YearString; break;
                default: SSSQ = TS_SB_Date.MonthString; break;
            }
            //数据提交
            //生產經營財務報表_成员权益变动表
            TS_BB_BSY model_QYBDB = BLLInstance.CreateTS_BB_BSY()
                .GetModel(PublicInfo.Sys_Comp.G3_djxh, 9902, SSSQ);

            if (model_QYBDB == null)
            {
                TS_BB_BSY bsyModel = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 9902,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubTag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };

                BLLInstance.CreateTS_BB_BSY().Add(bsyModel);
                model_QYBDB = BLLInstance.CreateTS_BB_BSY()
                    .GetModel(PublicInfo.Sys_Comp.G3_djxh, 9902, SSSQ);
            }

            if (model_QYBDB != null)
            {
                model_QYBDB.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubTag);
                BLLInstance.CreateTS_BB_BSY().Update(model_QYBDB);

                List<TS_CW_NMHZS_Qybdb> lstQybdb = new List<TS_CW_NMHZS_Qybdb>();

                // Walks rows 4 to 14 and skips rows 6 and 11, which gives nine entries in row
                // order. LC is the row plus one: row 7 becomes LC 8 and row 12 becomes LC 13.
                for (int i = 4; i <= 14; i++)
                {
                    TS_CW_NMHZS_Qybdb modelQybdb = new TS_CW_NMHZS_Qybdb();

                    if (i == 6 || i == 11)
                    {

                    }
                    else
                    {
                        // The shape of each row decides which columns are read. Rows 7, 8 and 9
                        // read fewer and fewer of the even columns 2 to 8. Rows 12 and 13 read
                        // only WFPYY from column 10. The remaining rows read the odd columns 1 to
                        // 9. Every saved row also takes HJ from column 11.
                        if (i == 7)
                        {
                            modelQybdb.BXH = model_QYBDB.BXH;
                            modelQybdb.LC = i + 1;
                            modelQybdb.GJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text);
                            modelQybdb.ZXJJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text);
                            modelQybdb.ZBGJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text);
                            modelQybdb.YYGJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text);
                            modelQybdb.HJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text);
                        }
                        else if (i == 8)
                        {
                            modelQybdb.BXH = model_QYBDB.BXH;
                            modelQybdb.LC = i + 1;
                            modelQybdb.GJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text);
                            modelQybdb.ZXJJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text);
                            modelQybdb.ZBGJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text);
                            modelQybdb.HJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text);
                        }
                        else if (i == 9)
                        {
                            modelQybdb.BXH = model_QYBDB.BXH;
                            modelQybdb.LC = i + 1;
                            modelQybdb.GJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text);
                            modelQybdb.HJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text);
                        }
                        else if (i == 12 || i == 13)
                        {
                            modelQybdb.BXH = model_QYBDB.BXH;
                            modelQybdb.LC = i + 1;
                            modelQybdb.WFPYY = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text);
                            modelQybdb.HJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text);
                        }
                        else
                        {
                            modelQybdb.BXH = model_QYBDB.BXH;
                            modelQybdb.LC = i + 1;
                            modelQybdb.GJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 1].Text);
                            modelQybdb.ZXJJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text);
                            modelQybdb.ZBGJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text);
                            modelQybdb.YYGJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text);
                            modelQybdb.WFPYY = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text);
                            modelQybdb.HJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text);
                        }
                        fpSpread1.StopCellEditing();
                        lstQybdb.Add(modelQybdb);
                    }
                }

                // Hands the nine entries, in row order, to DeleteAddTran. The loader depends on
                // that order when it places rows by position.
                BLLInstance.CreateTS_CW_NMHZS_Qybdb().DeleteAddTran(model_QYBDB.BXH, lstQybdb);
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-农民专业合作社-成员权益变动表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, SSSQ);
        }

        #endregion

        #region ---------- 保存数据（盈余分配表 ）----------

        /// <summary>
        /// 保存盈余分配表
        /// </summary>
        private void SaveSheet3(SheetView sheet)
        {
            // Same header handling as the other save methods, applied to report 9903.
            int pubTag = Int32.Parse(sheet.Tag.ToString());
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string SSSQ = null;
            switch (yjnbz)
            {
                case 1: SSSQ = TS_SB_Date.MonthString; break;
                case 2: SSSQ = TS_SB_Date.SeasonString; break;
                case 3: SSSQ = TS_SB_Date.YearString; break;
                default: SSSQ = TS_SB_Date.MonthString; break;
            }
            //数据提交
            //生產經營財務報表_盈余分配表
            TS_BB_BSY model_YJFPB = BLLInstance.CreateTS_BB_BSY()
                .GetModel(PublicInfo.Sys_Comp.G3_djxh, 9903, SSSQ);

            if (model_YJFPB == null)
            {
                TS_BB_BSY bsyModel = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 9903,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubTag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };

                BLLInstance.CreateTS_BB_BSY().Add(bsyModel);
                model_YJFPB = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9903, SSSQ);
            }

            if (model_YJFPB != null)
            {
                model_YJFPB.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubTag);
                BLLInstance.CreateTS_BB_BSY().Update(model_YJFPB);

                List<TS_CW_NMHZS_Yjfpb> lstYjfpb = new List<TS_CW_NMHZS_Yjfpb>();

                // Left half, rows 5 to 12: LC from column 1 and JE from column 2. Rows whose LC
                // converts to 0 are skipped.
                for (int i = 5; i <= 12; i++)
                {
                    TS_CW_NMHZS_Yjfpb modelYjfpb = new TS_CW_NMHZS_Yjfpb();
                    modelYjfpb = new TS_CW_NMHZS_Yjfpb()
                    {
                        BXH = model_YJFPB.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                    };
                    if (modelYjfpb.LC == 0)
                    {

                    }
                    else
                    {
                        fpSpread1.StopCellEditing();
                        lstYjfpb.Add(modelYjfpb);
                    }
                }

                // Right half, rows 5 to 13: LC from column 4 and JE from column 5, with the same
                // rule for LC 0.
                for (int i = 5; i <= 13; i++)
                {
                    TS_CW_NMHZS_Yjfpb modelYjfpb = new TS_CW_NMHZS_Yjfpb();
                    modelYjfpb = new TS_CW_NMHZS_Yjfpb()
                    {
                        BXH = model_YJFPB.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 4].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                    };

                    if (modelYjfpb.LC == 0)
                    {

                    }
                    else
                    {
                        fpSpread1.StopCellEditing();
                        lstYjfpb.Add(modelYjfpb);
                    }
                }

                // Replaces the list for this BXH in a single DeleteAddTran call, as the other two
                // save methods do.
                BLLInstance.CreateTS_CW_NMHZS_Yjfpb().DeleteAddTran(model_YJFPB.BXH, lstYjfpb);
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-农民专业合作社-盈余及盈余分配表-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, SSSQ);
        }

        #endregion

        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Turns Enter into Tab so pressing Enter moves to the next cell. SendWait blocks until
            // the key has been processed.
            if (e.KeyData == Keys.Return)
            {
                SendKeys.SendWait("{Tab}");
            }
        }
        private void LoadSQSJDB()
        {
            SheetView sheet = fpSpread1.ActiveSheet;
            foreach (TS_XMLFileInfoEx info in pubXMLFileLst)
            {
                if ((Int32)sheet.Tag == 9901)//资产负债表
                {

                }
            }
        }

        //切换当前报表页
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Does nothing unless a tab click or code has set bIsClickSheet. The flag is cleared
            // before the load work begins.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {
                return;
            }
            bIsClickSheet = false;
            // The layout has to load before the data, because Load_SB_Data throws while the
            // report's IsLoadXML is still false.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data(Int32.Parse(fpSpread1.ActiveSheet.Tag.ToString()));
            // Loads the text for this tag into txtTBSM on every activation.
            TS_BB_TBSM.LoadTBSM(txtTBSM, Int32.Parse(fpSpread1.ActiveSheet.Tag.ToString()));

            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sbyj = string.Empty;
            switch (yjnbz)
            {
                case 1: sbyj = TS_SB_Date.MonthString; break;
                case 2: sbyj = TS_SB_Date.SeasonString; break;
                case 3: sbyj = TS_SB_Date.YearString; break;
                default: sbyj = TS_SB_Date.MonthString; break;
            }
            // Runs after the fill on every activation and passes the BBHZQY category number as a
            // string, along with the period from the usual CW_YJNBZ mapping.
            FpSOperater.DeclareLocked(fpSpread1, ((Int32)EnumTS_SB_SZLB.BBHZQY).ToString(), sbyj);    //判断是否已经申报

        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Arms the ActiveSheetChanged load for the sheet change that follows this click.
            // Save_SB_All and tsbExport_Click call it with nulls for the same purpose.
            bIsClickSheet = true;
        }

        public bool IsEditing()
        {
            // Answers by asking FpSOperater about the per-report edit flags. EditChange sets those
            // flags, and the save paths clear them.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any in-cell edit marks the active report as having unsaved changes. tsbFormula_Click
            // also calls this, so toggling formula checking counts as an edit.
            FpSOperater.Write_IsEditing(pubXMLFileLst, Int32.Parse(fpSpread1.ActiveSheet.Tag.ToString()), true);
        }

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            if (tsbFormula.Checked)
            {
                
            }
            SheetView sheet = fpSpread1.ActiveSheet;
        }

        //重填
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // Builds the period key from CW_YJNBZ for the editability check.
            int yj = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sq = string.Empty;
            switch (yj)
            {
                case 1: sq = TS_SB_Date.MonthString; break;
                case 2: sq = TS_SB_Date.SeasonString; break;
                case 3: sq = TS_SB_Date.YearString;  break;
                default: sq = TS_SB_Date.MonthString; break;
            }
            // Stops without asking the user when IfCanEditMsg returns false for the active report
            // and period.
            if (!TS_SB_Declare.IfCanEditMsg(Int32.Parse(fpSpread1.ActiveSheet.Tag.ToString()), sq))//判断是否已经申报
            {
                return;
            }

            // Clears only the active sheet's data on screen. Stored data stays as it is until the
            // next save.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }

        //申报重置
        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            int yz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sq = string.Empty;
            switch (yz)
            {
                case 1: sq = TS_SB_Date.MonthString; break;
                case 2: sq = TS_SB_Date.SeasonString; break;
                case 3: sq = TS_SB_Date.YearString; break;
                default: sq = TS_SB_Date.MonthString; break;
            }
            // Looks up the declaration record for the BBHZQY category, this registration number
            // and this period. If there is none, a warning is shown and nothing changes.
            DeclarationInfo sbxx = BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, ((Int32)EnumTS_SB_SZLB.BBHZQY).ToString(), sq);
            if (sbxx != null)
            {
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    // Deletes the declaration by its BXH and refreshes the status. Then every cell
                    // of the active sheet is made focusable again and given black text. Only the
                    // active sheet's cells are reset here.
                    new Pelbevio.eTax.TaxService.BLL.TS_SB_SBXX().Delete(sbxx.BXH);
                    FpSOperater.DisplayBBZT(fpSpread1, sq);

                    for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
                    {
                        for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                        {
                            fpSpread1.StopCellEditing();
                            fpSpread1.ActiveSheet.Cells[i, j].CanFocus = true;
                            fpSpread1.ActiveSheet.Cells[i, j].ForeColor = Color.Black;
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

        //全部保存
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        //保存全部
        private void Save_SB_All()
        {
            // Progress windows are created for each pass. The first pass forces every sheet
            // through ActiveSheetChanged so each report's layout and data are loaded before
            // anything is checked or saved.
            frmProgress f = new frmProgress();
            try
            {
                #region 
                f = new frmProgress()
                {
                    ProValue = 0,
                    Text = "正在保存报表..."
                };

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress is a whole percentage. With three sheets, i = 2 gives 200 / 3 = 66.
                    f.ProValue = (i * 100) / fpSpread1.Sheets.Count;
                    f.Text = String.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);

                    // A failure while loading a sheet is logged and rethrown. The outer catch then
                    // ends the whole save before any write happens.
                    try
                    {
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
                f.Close();

                TS_XMLFileInfoEx info;
                // Validation pass: only sheets whose data was loaded are checked. The first
                // failing sheet is made active and the method returns before anything is saved,
                // which also skips the final log entry. bIsClickSheet is not set at this point, so
                // switching sheets does not reload anything.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    info = pubXMLFileLst.FirstOrDefault(temp => temp.TS_BB_BXX.BDH == (Int32)fpSpread1.Sheets[i].Tag);
                    if (!info.IsLoadData)
                    {
                        continue;
                    }

                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }

                // Save pass: each sheet is saved by its tag and its edit flag is cleared. An
                // exception stops the loop, so earlier sheets stay saved and later sheets are not
                // saved.
                f = new frmProgress()
                {
                    ProValue = 0,
                    Text = "正在保存报表..."
                };
                f.Show();

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    f.ProValue = (i * 100) / fpSpread1.Sheets.Count;
                    f.Text = String.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    #region 资产负债表
                    if ((Int32)fpSpread1.Sheets[i].Tag == 9901)
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    #endregion
                    

                    if ((Int32)fpSpread1.Sheets[i].Tag == 9902)
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }

                    if ((Int32)fpSpread1.Sheets[i].Tag == 9903)
                    {
                        SaveSheet3(fpSpread1.Sheets[i]);
                    }

                    FpSOperater.Write_IsEditing(pubXMLFileLst, Int32.Parse(fpSpread1.Sheets[i].Tag.ToString()), false);
                }

                f.Close();
                // Brings this form back to the front after the progress window closes and before
                // the result message is shown.
                Activate();
                MessageEx.ShowOkMsg("保存成功！");
                #endregion
            }
            catch (Exception ex)
            {
                f.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-农民专业合作社-全部保存数据");
        }


        //申报
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while any report still has unsaved edits.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            // frmTS_SB_Declare runs modally for the BBHZQY category. When it closes, its LstReport
            // and LstResult decide what is shown here.
            frmTS_SB_Declare frmcb = new frmTS_SB_Declare();
            frmcb.EnumTS_SB_SZ = EnumTS_SB_SZLB.BBHZQY;
            frmcb.ShowDialog();

            // Required reports that are not yet saved go to the report grid, and the check results
            // go to the results grid. When both are present, the results tab ends up selected
            // because it is set last.
            List<TS_SB_SBReport> lst = frmcb.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
            if (lst.Count > 0)
            {
                dgvBXX.DataSource = lst;
                tcInfo.SelectedTab = tpBXX;
            }


            if (frmcb.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frmcb.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }

            // Opens the lower panel and checks tsbTBSM so that button's toggle state matches the
            // visible panel.
            if (lst.Count > 0 || frmcb.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            
            // Re-applies locking after the dialog closes. Adding "" to the Int32 gives the same
            // string that ToString gives, so the key matches the one used in ActiveSheetChanged.
            int sif = PublicInfo.Sys_Comp.CW_YJNBZ;
            switch (sif)
            {
              case 1: FpSOperater.DeclareLocked(fpSpread1, ((Int32)EnumTS_SB_SZLB.BBHZQY+"").ToString(), TS_SB_Date.MonthString); break;
              case 2: FpSOperater.DeclareLocked(fpSpread1, ((Int32)EnumTS_SB_SZLB.BBHZQY+"").ToString(), TS_SB_Date.SeasonString); break;
              case 3: FpSOperater.DeclareLocked(fpSpread1, ((Int32)EnumTS_SB_SZLB.BBHZQY+"").ToString(), TS_SB_Date.YearString); break;             
              default: FpSOperater.DeclareLocked(fpSpread1, ((Int32)EnumTS_SB_SZLB.BBHZQY + "").ToString(), TS_SB_Date.MonthString); break;
            }        
        }

        //打印
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        //选择报表
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            IList<TS_XMLFileInfoEx> visibleLst = new List<TS_XMLFileInfoEx>();

            String sq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: sq = TS_SB_Date.MonthString; break;
                case 2: sq = TS_SB_Date.SeasonString; break;
                case 3: sq = TS_SB_Date.YearString; break;
                default: sq = TS_SB_Date.MonthString; break;
            }
            // The dialog edits a freshly built list. The previous list object is kept so it can be
            // put back if the dialog is cancelled.
            frmTS_BB_SelEx frm = new frmTS_BB_SelEx(sq);
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frm.pubXMLFileInfoLst = pubXMLFileLst;
            frm.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.CWBBSYDWCW;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> lst = frm.pubXMLFileInfoLst;

                for (int i = 0; i < lst.Count; i++)
                {
                    if (!lst[i].IsVisible)
                    {
                        continue;
                    }

                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == lst[i].TS_BB_BXX.BJC)
                        {
                            if (!pubXMLFileLst[i].IsVisible)
                            {
                                visibleLst.Add(lst[i]);
                                break;
                            }
                        }
                    }
                }
                // On OK the dialog's list becomes the form's list, and the sheets are rebuilt from
                // it by LoadSpreadSheetEx with false as its last argument. Shown passes true
                // there.
                pubXMLFileLst = lst;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                // Cancelling puts the old list object back, so the load flags and edit flags from
                // before the dialog stay in effect.
                pubXMLFileLst = oldPubFileLst;
            }
        }

        //公式校验
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // Flipping Checked raises CheckedChanged, which stores the flag. The EditChange call
            // then marks the report unsaved, so the new flag reaches the database on the next
            // save.
            tsbFormula.Checked = !tsbFormula.Checked;

            fpSpread1_EditChange(null, null);
        }

        //更改公式校验按钮颜色
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the flag for the active report, then lets EnableFormula apply it to the
            // sheet. Red text means checking is on. The loaders call this method with null
            // arguments, so it must not depend on sender or e.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, Int32.Parse(fpSpread1.ActiveSheet.Tag.ToString()), tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, Int32.Parse(fpSpread1.ActiveSheet.Tag.ToString()));

            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The button's checked state mirrors the panel: checked shows the lower panel and
            // unchecked collapses it.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Before exporting, every sheet is cycled through ActiveSheetChanged so that reports
            // not yet visited get their data loaded.
            frmProgress f = new frmProgress()
            {
                ProValue = 0,
                Text = "正在保存报表..."
            };
            try
            {
                f.Show();

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    f.ProValue = (i * 100) / fpSpread1.Sheets.Count;
                    f.Text = String.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);

                    // Unlike Save_SB_All, a sheet that fails to load is only logged here, and the
                    // loop moves on to the next sheet.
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

                f.Close();
            }
            catch (Exception ex)
            {
                f.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
                return;
            }
            // Reached only when nothing throws outside the inner catch. The form title is passed
            // to ExportToExcel.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        //全屏显示
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, this.tsbFullScreen);
        }

        #endregion

        #region ---------- Excel导入导出 ----------

        //Excel模板下载
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            // Any exception from ExcelDownload, including its own exceptions for a bad tag or a
            // missing template, becomes a warning that shows the exception message.
            try
            {
                ExcelDownload();
            }
            catch (Exception x)
            {
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + x.Message);
            }
        }
        private void ExcelDownload()
        {
            //保存文件位置
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "Excel 文件(*.xls)|*.xls";
            byte[] bytes = null;

            // Picks the dialog title and default file name by the active tag. Only tag 9903
            // assigns template bytes, so tags 9901 and 9902 end at the no-template exception
            // below. An unknown tag throws before that point.
            switch (Int32.Parse(fpSpread1.ActiveSheet.Tag.ToString()))
            {
                case 9901:
                    save.Title = save.FileName = "财务报表-农民专业合作社-资产负债表";
                    break;
                case 9902:
                    save.Title = save.FileName = "财务报表-农民专业合作社-成员权益变动表";
                    break;
                case 9903:
                    save.Title = save.FileName = "财务报表-农民专业合作社-盈余与盈余分配表";
                    bytes = TaxService.Forms.Properties.Resources.Cwbb2013BxlXjllb;
                    break;
                default:
                    throw new Exception("表代号错误");
            }
            if (bytes == null)
            {
                throw new Exception("该报表没有Excel模板");
            }
            if (save.ShowDialog() == DialogResult.OK)
            {
                // Writes the embedded bytes exactly as they are. FileMode.Create overwrites any
                // existing file with the chosen name.
                FileStream fs = new FileStream(save.FileName, FileMode.Create, FileAccess.Write);
                fs.Write(bytes, 0, bytes.Length);
                fs.Close();
            }
        }

        //Excel文件导入
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            // Any exception raised while opening or parsing the chosen file is shown as a warning
            // with its message.
            try
            {
                ExcelImport();
            }
            catch (Exception x)
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！\r\n" + x.Message);
            }
        }
        private void ExcelImport()
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "Excel 文件(*.xls)|*.xls";
            if (open.ShowDialog() == DialogResult.OK)
            {
                FileStream fileStream = new FileStream(open.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook workbook = new HSSFWorkbook(fileStream);
                HSSFSheet sheet = (HSSFSheet)workbook.GetSheetAt(0);
            }
        }

        #endregion

        #region --------- 反馈信息 ---------
        /// <summary>
        /// 申报结果反馈
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmTS_SB_Result frm = new frmTS_SB_Result();
            frm.ShowDialog();
        }

        #endregion

        /// <summary>
        /// Re-applies DeclareLocked for the current period. It uses the same CW_YJNBZ mapping and
        /// category key as the end of tsbDeclare_Click, and it is public so code outside the form
        /// can call it.
        /// </summary>
        public void UpdateSBState()
        {
            int sif = PublicInfo.Sys_Comp.CW_YJNBZ;
            switch (sif)
            {
                case 1: FpSOperater.DeclareLocked(fpSpread1, ((Int32)EnumTS_SB_SZLB.BBHZQY+"").ToString(), TS_SB_Date.MonthString); break;
                case 2: FpSOperater.DeclareLocked(fpSpread1, ((Int32)EnumTS_SB_SZLB.BBHZQY+"").ToString(), TS_SB_Date.SeasonString); break;
                case 3: FpSOperater.DeclareLocked(fpSpread1, ((Int32)EnumTS_SB_SZLB.BBHZQY+"").ToString(), TS_SB_Date.YearString); break;
                default: FpSOperater.DeclareLocked(fpSpread1, ((Int32)EnumTS_SB_SZLB.BBHZQY + "").ToString(), TS_SB_Date.MonthString); break;
            }
        }
    }
}
