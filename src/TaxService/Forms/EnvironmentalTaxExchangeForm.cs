/*
 * Backs the environmental tax information-collection form, whose FarPoint Spread workbook holds
 * one sheet per report, each tagged with its integer report number (BDH). LoadTS_XMLFileInfo
 * rebuilds pubXMLFileLst from the report definitions and the taxpayer's saved selections.
 * Load_SB_Data reads that list, which must already mark a report's XML as loaded, before it
 * dispatches to a per-report loader. The loaders write header and footer cells and call
 * Data_Download. They then copy the public record lists into rows, skipping any list that is still
 * null. Codes go into cell Tags, and the display names looked up in the XML code tables go into
 * cell Text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.Model;
using System.Xml;
using System.IO;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 环保税信息采集表
    /// </summary>
    public partial class frmTS_HBS_CJB : Form, IFormState, ITS_SB_DeclareState
    {
        #region 全局变量
        /// <summary>
        /// 报表集合
        /// </summary>
        public List<TaxSourceRecord> list_hbs_10121021 = null;
        /// <summary>
        /// 报表集合
        /// </summary>
        public List<TS_HBS_10121021_MAIN> list_hbs_10121021_main = null;
        /// <summary>
        /// 环保税申报附表二-纳税人排放口情况表-外部交换文件集合
        /// </summary>
        public List<TaxSourceRecord> list_hbs_10121021_select = new List<TaxSourceRecord>();
        /// <summary>
        /// 环保税申报附表二-纳税人排放口情况表-外部交换文件集合
        /// </summary>
        public List<WbjhPermitRecord> SelectedWbjhRecords = new List<WbjhPermitRecord>();
        /// <summary>
        /// 报表集合
        /// </summary>
        public List<TS_HBS_10121022> list_hbs_10121022 = null;
        /// <summary>
        /// 环保税申报附表一-纳税人减排设施明细表-外部交换文件集合
        /// </summary>
        public List<TS_HBS_10121022> list_hbs_10121022_select = new List<TS_HBS_10121022>();
        /// <summary>
        /// 环保税申报附表一-纳税人减排设施明细表-外部交换文件集合
        /// </summary>
        public List<WbjhExchangeRecord> lst_10121022_WBSJJH = new List<WbjhExchangeRecord>();
        /// <summary>
        /// 噪声-基本信息报表
        /// </summary>
        public TS_HBS_Noise_10121024 objTS_HBS_Noise_10121024 = new TS_HBS_Noise_10121024();
        /// <summary>
        /// 固体废物-基本信息报表
        /// </summary>
        public TS_HBS_Solid_10121023 objTS_HBS_Solid_10121023 = new TS_HBS_Solid_10121023();
        /// <summary>
        /// 报表集合
        /// </summary>
        public List<TS_HBS_10121025> list_hbs_10121025 = null;
        /// <summary>
        /// 环保税申报附表四-纳税人噪声监测情况表-外部交换文件集合
        /// </summary>
        public List<TS_HBS_10121025> list_hbs_10121025_select = new List<TS_HBS_10121025>();
        int Accumulator = 0;
        /// <summary>
        /// 声明类别信息
        /// </summary>
        List<TaxTypeRecord> lstZSYGNQLX = new List<TaxTypeRecord>();
        /// <summary>
        /// 模块类型
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.Input;

        private string lastMonthString;
        /// <summary>
        /// Period key passed to the saved-selection query in LoadTS_XMLFileInfo, so the visible
        /// report set depends on this value.
        /// </summary>
        private string strSQ = TaxService.ClassLib.TS_SB_Date.SeasonString;
        private string strSQ_HBS = TaxService.ClassLib.TS_SB_Date.YearString;
        private string sq_q = string.Empty;
        private string sq_z = string.Empty;
        private string xqrq = string.Empty;
        /// <summary>
        /// Formatted once, when the form instance is created, so a form left open past midnight
        /// keeps the earlier date.
        /// </summary>
        private string dqrq = System.DateTime.Now.ToString("yyyyMMdd");
        private int li_tmp = 0;
        /// <summary>
        /// 报表文件信息集合
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();
        private bool bIsClickSheet = false;
        #endregion

        #region 控件
        private System.ComponentModel.IContainer components = null;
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
        private System.Windows.Forms.SplitContainer scTBSM;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.ToolStripButton tsbTBSM;
        private System.Windows.Forms.ToolStripButton tsbFormula;
        private System.Windows.Forms.ToolStripButton tsbExcelImport;
        private System.Windows.Forms.ToolStripButton tsbExcelDownload;
        private System.Windows.Forms.TabControl tcInfo;
        private System.Windows.Forms.TabPage tpTBSM;
        private System.Windows.Forms.TextBox txtTBSM;
        private System.Windows.Forms.TabPage tpBXX;
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTS_BB_BXXBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsMust;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsSaved;
        private System.Windows.Forms.TabPage tpSHJG;
        private System.Windows.Forms.ToolStripButton tsbFullScreen;
        private System.Windows.Forms.DataGridView dgvSHJG;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultLC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultSHGX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultGZMS;
        private System.Windows.Forms.ToolStripButton tsbExchange;
        #endregion

        #region 属性
        public EnumModuleType ModuleType
        {
            get
            {
                // Defaults to EnumModuleType.Input until a caller assigns another value.
                return pubModuleType;
            }
            set
            {
                pubModuleType = value;
            }
        }
        #endregion

        #region 构造函数
        public frmTS_HBS_CJB()
        {
            // Designer controls must exist before init_var runs, so any setup added there can
            // touch them.
            InitializeComponent();
            init_var();
        }

        #endregion

        #region 初始化变量
        /// <summary>
        /// 初始化变量
        /// </summary>
        public void init_var()
        {
        }
        #endregion

        #region 加载报表文件信息
        /// <summary>
        /// 加载报表文件信息
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            TaxService.BLL.TS_BB_BXX BLLTS_BB_BXX = new TaxService.BLL.TS_BB_BXX();
            TaxService.BLL.TS_BB_BXXSel BLLTS_BB_BXXSel = new TaxService.BLL.TS_BB_BXXSel();

            #region 读取征收范围报表
            // Cleared first so that calling this again replaces the entries rather than appending
            // duplicates.
            pubXMLFileLst.Clear();
            List<TS_BB_BXX> TS_BB_BXXLst = BLLTS_BB_BXX.GetModelList(10121);
            // Sorting by OrderNo fixes the order of entries in pubXMLFileLst regardless of the
            // order the BLL returns them in.
            TS_BB_BXXLst = TS_BB_BXXLst.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < TS_BB_BXXLst.Count; i++)
            {
                TS_XMLFileInfoEx pubXMLFile = new TS_XMLFileInfoEx()
                    {
                        TS_BB_BXX = TS_BB_BXXLst[i],
                        PathAbsolute = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", TS_BB_BXXLst[i].XmlPath),
                        IsMust = TS_BB_BXXLst[i].IsMust == 1 ? true : false,
                        IsVisible = TS_BB_BXXLst[i].IsMust == 1 ? true : false,
                        IsLoadXML = false,
                        IsLoadData = false
                    };
                pubXMLFileLst.Add(pubXMLFile);
            }
            #endregion

            #region 更新界面状态
            // Saved selections are keyed by taxpayer ID, the 101211 group code and the season
            // string. A BDH with no matching entry in pubXMLFileLst is ignored.
            List<TS_BB_BXXSel> TS_BB_BXXSelLst = BLLTS_BB_BXXSel.GetModelList(PublicInfo.Sys_Comp.NSRSBH, 101211, strSQ);
            for (int i = 0; i < TS_BB_BXXSelLst.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (TS_BB_BXXSelLst[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        // BDH values are treated as unique in the list, so the search stops at the
                        // first match.
                        break;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 填充报表数据
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            #region 校验

            // If no sheet's Tag equals inBDH, sv stays a blank detached SheetView and the loaders
            // write into it. Because the loop does not break, the last matching sheet wins. Each
            // sheet's Tag must be a boxed int, or the cast throws.
            SheetView sv = new SheetView();

            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }
            // Precondition: the report's XML template must already be loaded, otherwise this
            // throws before any cell is touched.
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


                    // Formula state is applied on every call, even when the data is already loaded
                    // and the method returns just below.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);

                    if (pubXMLFileLst[i].IsLoadData == true)
                    {
                        return;
                    }
                    // The flag is set before the loader runs, so a second call for the same report
                    // returns early even if this load threw partway through.
                    pubXMLFileLst[i].IsLoadData = true;

                    break;
                }
            }

            #endregion

            // Reports 10121023 and 10121024 catch their own exceptions and show the text. Errors
            // from the 10121021, 10121022 and 10121025 loaders propagate to the caller.
            if (inBDH == 10121021)
            {
                LoadTS_HBS_10121021(sv);
            }
            if (inBDH == 10121022)
            {
                LoadTS_HBS_10121022(sv);
            }
            if (inBDH == 10121023)
            {
                try
                {
                    GetobjTS_HBS_Solid_10121023();
                    ShowobjTS_HBS_Solid_10121023();
                }
                catch (Exception err)
                {
                    MessageEx.ShowInfoMsg(err.ToString());
                }
            }
            if (inBDH == 10121024)
            {
                try
                {
                    // Cell (4,5) on the active sheet receives the combo cell type before the noise
                    // data is read and shown, so the shown value is bound to the new type.
                    fpSpread1.ActiveSheet.Cells[4, 5].CellType = (FarPoint.Win.Spread.CellType.ICellType)InitCombLX();
                    GetobjTS_HBS_Noise_10121024();
                    ShowobjTS_HBS_Noise_10121024();
                }
                catch (Exception err)
                {
                    MessageEx.ShowInfoMsg(err.ToString());
                }
            }
            if (inBDH == 10121025)
            {
                LoadTS_HBS_10121025(sv);
            }
        }
        #endregion

        #region 装载环保税数据-环保税申报附表二-纳税人排放口情况表
        /// <summary>
        /// 装载环保税数据
        /// </summary>
        /// <param name="sv"></param>
        void LoadTS_HBS_10121021(SheetView sv)
        {
            #region 变量

            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;

            #endregion

            #region 版本号比较并模糊查询、加载

            // Header cells are written to ActiveSheet rather than sv, so this assumes the sheet
            // for report 10121021 is currently active.
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            fpSpread1.ActiveSheet.Cells[1, 7].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            // Footer cells sit two rows above the sheet's last row and take today's date in
            // yyyy-MM-dd form.
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 6].Text = System.DateTime.Now.ToString("yyyy-MM-dd");
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 18].Text = System.DateTime.Now.ToString("yyyy-MM-dd");
            // The first data row gets fixed default validity dates. Loaded records overwrite
            // columns 6 and 7 below.
            fpSpread1.ActiveSheet.Cells[5, 6].Text = "2018-01-01";
            fpSpread1.ActiveSheet.Cells[5, 7].Text = "2099-12-31";
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 10].Text = PublicInfo.Sys_Comp.FxZgswjMc.ToString();
            //加载税务机关行政区划
            string ColPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"TaxService\XMLDB\XML_TS_BB_ComLst.xml");
            XmlDocument xmlDoc = new XmlDocument();
            // The code table is read from the application folder, and ChildNodes[1] is used as the
            // root. The file must have one node, such as the XML declaration, ahead of the root
            // element, and every entry needs Type and Code1 attributes.
            xmlDoc.Load(ColPath);
            foreach (XmlNode node in xmlDoc.ChildNodes[1].ChildNodes)
            {
                // The tax office name is matched on the Type and Code1 attributes. With several
                // matches the last one wins, and with none the cell text is left unchanged.
                if (node.Attributes["Type"].Value.Trim() == "DM_GY_ZGSWJG_FJ_BM" && node.Attributes["Code1"].Value.Trim() == PublicInfo.Sys_Comp.G3_zgswskfjDm.ToString())
                {
                    fpSpread1.ActiveSheet.Cells[5, 20].Text = node.Attributes["Name"].Value.Trim();
                }
            }
            // The code is kept in the Tag even if no name was found, so code and display text are
            // stored separately.
            fpSpread1.ActiveSheet.Cells[5, 20].Tag = PublicInfo.Sys_Comp.G3_zgswskfjDm.ToString();
            //加载下载数据
            Data_Download();

            //加载已采集数据
            {
                if (null != list_hbs_10121021)
                {
                    string ColPathZS = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"TaxService\XMLDB\XML_TS_BB_ComLst.xml");
                    string ColPathSX = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"TaxManagement\XMLDB\XML_TS_SX_ComLst.xml");
                    XmlDocument xmlDocZS = new XmlDocument();
                    XmlDocument xmlDocSX = new XmlDocument();
                    xmlDocZS.Load(ColPathZS);
                    xmlDocSX.Load(ColPathSX);
                    // Record r goes to sheet row r + 5. The template holds one data row, so a new
                    // line is added before each record after the first.
                    for (int r = 0; r <= list_hbs_10121021.Count - 1; r++)
                    {
                        if (r > 0)
                        {
                            Add_line_10121021();
                        }
                        sv.Cells[r + 5, 0].Text = list_hbs_10121021[r].PWXKZBH;
                        sv.Cells[r + 5, 1].Text = list_hbs_10121021[r].SCJYCSDZ;
                        sv.Cells[r + 5, 2].Text = list_hbs_10121021[r].XKZYXQXQ;
                        sv.Cells[r + 5, 3].Text = list_hbs_10121021[r].XKZYXQXZ;
                        // PFKDL, PFFS, PSQX, XKZGKYQ and DQWRWPFKLB are set through Value rather
                        // than Text, so the cell type decides how they display.
                        sv.Cells[r + 5, 4].Value = list_hbs_10121021[r].PFKDL;
                        sv.Cells[r + 5, 5].Text = list_hbs_10121021[r].SYBH;
                        sv.Cells[r + 5, 6].Text = list_hbs_10121021[r].SYYXQXQ;
                        sv.Cells[r + 5, 7].Text = list_hbs_10121021[r].SYYXQXZ;
                        sv.Cells[r + 5, 8].Text = list_hbs_10121021[r].PFKBH;
                        sv.Cells[r + 5, 9].Text = list_hbs_10121021[r].PFKMC;
                        sv.Cells[r + 5, 10].Text = list_hbs_10121021[r].YL1;
                        sv.Cells[r + 5, 10].Tag = list_hbs_10121021[r].XZQH;
                        sv.Cells[r + 5, 11].Text = list_hbs_10121021[r].YL2;
                        sv.Cells[r + 5, 11].Tag = list_hbs_10121021[r].JDXZ;
                        sv.Cells[r + 5, 12].Text = list_hbs_10121021[r].PFKWZ;
                        sv.Cells[r + 5, 13].Text = WDZH(list_hbs_10121021[r].JD.ToString());
                        sv.Cells[r + 5, 13].Tag = list_hbs_10121021[r].JD;
                        sv.Cells[r + 5, 14].Text = WDZH(list_hbs_10121021[r].WD.ToString());
                        sv.Cells[r + 5, 14].Tag = list_hbs_10121021[r].WD;
                        sv.Cells[r + 5, 15].Value = list_hbs_10121021[r].PFFS;
                        sv.Cells[r + 5, 16].Value = list_hbs_10121021[r].PSQX;
                        sv.Cells[r + 5, 17].Value = list_hbs_10121021[r].XKZGKYQ;
                        sv.Cells[r + 5, 18].Value = list_hbs_10121021[r].DQWRWPFKLB;
                        sv.Cells[r + 5, 19].Tag = list_hbs_10121021[r].HJBHZGBM;
                        sv.Cells[r + 5, 20].Tag = list_hbs_10121021[r].ZGSWJ;
                        // The action column shows "修改" while its Tag carries the record's sbbz
                        // flag.
                        sv.Cells[r + 5, 21].Text = "修改";
                        sv.Cells[r + 5, 21].Tag = list_hbs_10121021[r].sbbz;
                        // The record IDs syuuid and wbjhpfkuuid ride in the Tags of columns 0 and
                        // 1, so row contents can later be tied back to their records.
                        sv.Cells[r + 5, 0].Tag = list_hbs_10121021[r].syuuid;
                        sv.Cells[r + 5, 1].Tag = list_hbs_10121021[r].wbjhpfkuuid;
                        // Each name lookup rescans the whole code table for every record, and each
                        // sets Text only, leaving the code in the Tag.
                        foreach (XmlNode node in xmlDocSX.ChildNodes[1].ChildNodes)
                        {
                            if (node.Attributes["Type"].Value.Trim() == "DM_WCJY_XZQH_JD" && node.Attributes["Code1"].Value.Trim() == list_hbs_10121021[r].JDXZ.ToString())
                            {
                                fpSpread1.ActiveSheet.Cells[r + 5, 11].Text = node.Attributes["Name"].Value.Trim();
                            }
                        }
                        foreach (XmlNode node in xmlDocSX.ChildNodes[1].ChildNodes)
                        {
                            // XZQH is split, its first four characters matched against Code and
                            // characters 4–5 against Code1. A six-character code "ABCDEF" compares
                            // "ABCD" and "EF". A value shorter than six characters makes Substring
                            // throw.
                            if (node.Attributes["Type"].Value.Trim() == "DM_WCJY_XZQH_QU" && node.Attributes["Code"].Value.Trim() == list_hbs_10121021[r].XZQH.ToString().Substring(0, 4) && node.Attributes["Code1"].Value.Trim() == list_hbs_10121021[r].XZQH.ToString().Substring(4, 2))
                            {
                                fpSpread1.ActiveSheet.Cells[r + 5, 10].Text = node.Attributes["Name"].Value.Trim();
                            }
                        }
                        foreach (XmlNode node in xmlDocZS.ChildNodes[1].ChildNodes)
                        {
                            if (node.Attributes["Type"].Value.Trim() == "DM_GY_ZGSWJG_FJ_BM" && node.Attributes["Code1"].Value.Trim() == list_hbs_10121021[r].ZGSWJ.ToString())
                            {
                                fpSpread1.ActiveSheet.Cells[r + 5, 20].Text = node.Attributes["Name"].Value.Trim();
                            }
                        }
                        foreach (XmlNode node in xmlDocZS.ChildNodes[1].ChildNodes)
                        {
                            if (node.Attributes["Type"].Value.Trim() == "DM_GY_HJZGBM" && node.Attributes["Code"].Value.Trim() == list_hbs_10121021[r].HJBHZGBM.ToString())
                            {
                                fpSpread1.ActiveSheet.Cells[r + 5, 19].Text = node.Attributes["Name"].Value.Trim();
                            }
                        }
                    }
                }
                if (null != list_hbs_10121021_main)
                {
                    
                    // Only the first element of list_hbs_10121021_main is read, so a non-null list
                    // must contain at least one item.
                    sv.Cells[2, 2].Tag = list_hbs_10121021_main[0].zywrwlbsDm;
                    sv.Cells[2, 7].Text = list_hbs_10121021_main[0].hblxr;   //环保联系人
                    sv.Cells[2, 10].Text = list_hbs_10121021_main[0].lxdh;   //联系电话
                    sv.Cells[2, 12].Text = list_hbs_10121021_main[0].sfczhygc;
                    sv.Cells[1, 12].Text = list_hbs_10121021_main[0].sfcycycsfjsbz;
                    sv.Cells[1, 17].Text = list_hbs_10121021_main[0].sfscxwsjzclcs;
                    sv.Cells[2, 17].Text = list_hbs_10121021_main[0].sfqdpwxkzbz;   //是否取得排放许可证
                    sv.Cells[sv.RowCount - 2, 2].Text = list_hbs_10121021_main[0].jbr;   //经办人
                    sv.Cells[sv.RowCount - 2, 6].Text = list_hbs_10121021_main[0].tbrq;   //填报时间
                    // When sv is the active sheet, this overwrites the filing date just written
                    // from tbrq with today's date, and refreshes the office name.
                    sv.Cells[fpSpread1.ActiveSheet.RowCount - 2, 6].Text = System.DateTime.Now.ToString("yyyy-MM-dd");
                    sv.Cells[fpSpread1.ActiveSheet.RowCount - 2, 18].Text = System.DateTime.Now.ToString("yyyy-MM-dd");
                    sv.Cells[fpSpread1.ActiveSheet.RowCount - 2, 10].Text = PublicInfo.Sys_Comp.FxZgswjMc.ToString();
                    string wrwlx = "";
                    int aa = 0;
                    // A null or empty zywrwlbsDm is skipped, leaving the category text unset.
                    if (!String.IsNullOrEmpty(list_hbs_10121021_main[0].zywrwlbsDm))
                    {
                        // The code is a comma-separated list of single-character category codes,
                        // each translated by TS_DM_WRLB.
                        string strwrws = list_hbs_10121021_main[0].zywrwlbsDm ;
                        if (strwrws.Length == 1)
                        {
                            wrwlx = TS_BB_CodeToText.TS_DM_WRLB(strwrws.Substring(0, 1));
                        }
                        else
                        {
                            // Trace for "1,3": at aa = 0 the text becomes the name for "1". At aa
                            // = 1 the character is ',' and the code at index 2 ("3") is appended
                            // after a comma. At aa = 2 nothing happens. Only the one character
                            // after each comma is read, so multi-character codes are cut to their
                            // first character.
                            foreach (char c in strwrws)
                            {
                                if (aa == 0)
                                {
                                    wrwlx = TS_BB_CodeToText.TS_DM_WRLB(strwrws.Substring(0, 1));
                                }
                                else
                                    if (c.ToString() == ",")
                                    {
                                        wrwlx = wrwlx + "," + TS_BB_CodeToText.TS_DM_WRLB(strwrws.Substring(aa+1, 1));
                                    }
                                aa++;
                            }
                        }
                        // The display text goes into cell (2,2), whose Tag already holds the raw
                        // code string.
                        sv.Cells[2, 2].Text = wrwlx;
                    }
                }
            }
            #endregion

        }
        #endregion

        #region 装载环保税数据-环保税申报附表一-纳税人减排设施明细表
        /// <summary>
        /// 装载环保税数据（10121022）
        /// </summary>
        /// <param name="sv"></param>
        void LoadTS_HBS_10121022(SheetView sv)
        {
            int cw_yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;

            // The same BB code table used for report 10121021 supplies the item and sub-item names
            // here, with the same root-node assumption.
            string ColPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"TaxService\XMLDB\XML_TS_BB_ComLst.xml");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(ColPath);

            // Shown each time this loader runs, which is once per form for this report, because
            // Load_SB_Data returns early once IsLoadData is set.
            MessageEx.ShowWarnMsg("提示：如果环保税信息采集主表通过【外部信息交换】采集并已保存的，请点击【外部信息交换】按钮提取大气、水污染物外部交换信息！");
            //加载下载数据
            Data_Download();

            //加载已采集数据
            if (null != list_hbs_10121022)
            {
                // Record r goes to sheet row r + 4, and column 0 holds the 1-based sequence
                // number. Extra rows are added with Add_line_TY.
                for (int r = 0; r <= list_hbs_10121022.Count - 1; r++)
                {
                    if (r > 0)
                    {
                        Add_line_TY();
                    }
                    TS_HBS_10121022 item = list_hbs_10121022[r];
                    int row = r + 4;
                    sv.Cells[row, 0].Text = (r + 1).ToString();
                    sv.Cells[row, 1].Value = item.PFKDL;
                    sv.Cells[row, 2].Text = item.SYBH;
                    sv.Cells[row, 3].Text = item.PFKBH;
                    sv.Cells[row, 4].Text = item.PFKMC;
                    sv.Cells[row, 5].Tag = item.ZSPM;
                    sv.Cells[row, 6].Tag = item.ZSZM;
                    // The limit values are numeric fields written as their ToString form, so their
                    // format follows the current culture.
                    sv.Cells[row, 7].Text = item.XKPFNDXZ.ToString();
                    sv.Cells[row, 8].Text = item.BZPFXZ_ZXBZ;
                    sv.Cells[row, 9].Text = item.BZPFXZ_BZNDZ.ToString();
                    sv.Cells[row, 10].Value = item.WRWPFLJSFF;
                    sv.Cells[row, 11].Text = "修改";
                    sv.Cells[row, 11].Tag = item.sbbz;
                    //征收品目、征收子目名称
                    foreach (XmlNode node in xmlDoc.ChildNodes[1].ChildNodes)
                    {
                        string nodeType = node.Attributes["Type"].Value.Trim();
                        string nodeCode = node.Attributes["Code"].Value.Trim();
                        if (nodeType == "hbs_zspm" && nodeCode == item.ZSPM.ToString())
                        {
                            fpSpread1.ActiveSheet.Cells[row, 5].Text = node.Attributes["Name"].Value.Trim();
                        }
                        if (nodeType == "hbs_zszm" && nodeCode == item.ZSZM.ToString())
                        {
                            fpSpread1.ActiveSheet.Cells[row, 6].Text = node.Attributes["Name"].Value.Trim();
                        }
                    }
                    // Record identifiers and permit keys are kept in Tags on columns 0–3 and 7 so
                    // they survive alongside the displayed values.
                    sv.Cells[row, 0].Tag = item.dqswrwjcxxuuid;
                    sv.Cells[row, 1].Tag = item.syuuid;
                    sv.Cells[row, 2].Tag = item.pwxkzbh;
                    sv.Cells[row, 3].Tag = item.pfkwybm;
                    sv.Cells[row, 7].Tag = item.xkxzuuid;
                }
            }
            // Taxpayer ID and name are written to the active sheet after the rows are filled,
            // unlike report 10121021, which writes them first.
            fpSpread1.ActiveSheet.Cells[1, 8].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
        }
        #endregion
    }
}
