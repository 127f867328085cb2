/*
 * Declares a Windows Forms form for filing the land-use tax return, with toolbar buttons, a
 * spreadsheet control and information grids held as fields. Building the form sets the period
 * strings to today's date and creates a temporary download folder under the start-up path.
 * LoadTS_XMLFileInfo builds the list of report layouts for group 21299 and decides which are
 * visible. Load_SB_Data then requires the chosen layout's XML to be marked loaded, loads its
 * formulas, and fills data only the first time for each report. For sheet 21299001 the fill writes
 * the taxpayer header and one row per active land-use record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;


using System.Xml.Serialization;
using FarPoint.Excel;
using FarPoint.CalcEngine;


namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 土地使用税纳税申报
    /// </summary>
    public partial class frmTS_TDSY : Form, Pelbevio.eTax.Common.Interface.IFormState, ITS_SB_DeclareState
    {
        #region private var
        ToolStrip toolStrip1;
        private ToolStripButton tsbExtract;
        private ToolStripButton tsbAddLine;
        private ToolStripButton tsbDeleteLine;
        private ToolStripButton tsbClear;
        private ToolStripButton tsbSave;
        private ToolStripButton tsbDeclare;
        private ToolStripButton tsbFeedback;
        private ToolStripButton tsbPrint;
        private ToolStripButton tsbSelect;
        private ToolStripButton tsbExport;
        private SaveFileDialog saveFileDialog1;
        private SplitContainer scTBSM;
        private FpSpread fpSpread1;
        private ToolStripButton tsbTBSM;
        private ToolStripButton tsbFormula;
        private ToolStripButton tsbExcelImport;
        private ToolStripButton tsbExcelDownload;
        private TabControl tcInfo;
        private TabPage tpTBSM;
        private TextBox txtTBSM;
        private TabPage tpBXX;
        private DataGridView dgvBXX;
        private DataGridViewTextBoxColumn colOrderNo;
        private DataGridViewTextBoxColumn colTS_BB_BXXBSM;
        private DataGridViewTextBoxColumn colIsMust;
        private DataGridViewTextBoxColumn colIsSaved;
        private TabPage tpSHJG;
        private ToolStripButton tsbFullScreen;
        private DataGridView dgvSHJG;
        private DataGridViewTextBoxColumn colResultBSM;
        private DataGridViewTextBoxColumn colResultLC;
        private DataGridViewTextBoxColumn colResultSHGX;
        private DataGridViewTextBoxColumn colResultGZMS;

        /// <summary>
        /// strSQ is built in init_var from sq_q and sq_z and is passed as the period to the
        /// selection query, so it must be rebuilt whenever either date changes.
        /// </summary>
        string strSQ = string.Empty;        //通用SQ（起始日期-截止日期）
        string sq_q = string.Empty;          //起始日期
        string sq_z = string.Empty;          //截止日期
        string xqrq = string.Empty;          //选取日期
        string dqrq = DateTime.Now.ToString("yyyyMMdd");          //当前日期

        private EnumModuleType pubModuleType = EnumModuleType.None;     //功能菜单类型
        /// <summary>
        /// Holds one entry per report definition. Each entry's IsLoadXML and IsLoadData flags
        /// control what Load_SB_Data does, and every LoadTS_XMLFileInfo call clears and refills the
        /// list.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();       //表样列表
        private bool bIsClickSheet = false;     //是否单击表样
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// 土地使用税（场地使用税）
        /// </summary>
        public frmTS_TDSY()
        {
            InitializeComponent();

            init_var();
        }

        public void init_var()
        {
            // All three dates take today's value in yyyyMMdd form, so strSQ becomes the same day
            // on both sides of the hyphen.
            xqrq = DateTime.Now.ToString("yyyyMMdd");
            sq_q = DateTime.Now.ToString("yyyyMMdd");
            sq_z = DateTime.Now.ToString("yyyyMMdd");
            strSQ = sq_q + "-" + sq_z;
            string tempPath = Application.StartupPath + "\\Temp_TS_SB";     //Excel临时文件下载目录
            // The folder is created only when it is missing, so calling this again leaves existing
            // files in place.
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }
        }
        /// <summary>
        /// 功能菜单类型
        /// </summary>
        public EnumModuleType ModuleType
        {
            set { pubModuleType = value; }
            get { return pubModuleType; }
        }

        #region 申报表加载所需方法
        private void LoadTS_XMLFileInfo()
        {
            pubXMLFileLst.Clear();
            #region 获取报表定义
            List<TS_BB_BXX> lstBB = new Pelbevio.eTax.TaxService.BLL.TS_BB_BXX().GetModelList(21299);
            // Sorting by OrderNo fixes the order of pubXMLFileLst, and later code depends on that
            // order.
            lstBB = lstBB.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < lstBB.Count; i++)
            {
                TS_XMLFileInfoEx item = new TS_XMLFileInfoEx
                {
                    TS_BB_BXX = lstBB[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", lstBB[i].XmlPath),
                    IsMust = lstBB[i].IsMust == 1 ? true : false,
                    IsVisible = lstBB[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(item);
            }
            // Each saved selection for this taxpayer and period makes the matching report visible.
            // The break stops at the first entry with that BDH.
            List<TS_BB_BXXSel> lstBBSel = new Pelbevio.eTax.TaxService.BLL.TS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 21299, strSQ);
            for (int i = 0; i < lstBBSel.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (lstBBSel[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 加载申报数据
        /// </summary>
        /// <param name="inBDH">报表代号</param>
        private void Load_SB_Data(int inBDH)
        {
            #region 获取报表代号对应的SheetView
            // If no sheet's Tag matches, sv stays a new, detached SheetView. The loop has no
            // break, so the last matching sheet wins.
            SheetView sv = new SheetView();
            //根据报表代号，获取对应的表页
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }
            #endregion

            #region 获取报表结构XmlFile对象、
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    //必须先加载表样XML
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        // The layout XML must be loaded before this call. Otherwise the caller
                        // gets an exception and nothing is filled.
                        throw new Exception("没有有加载XML");
                    }
                }
            }
            #endregion

            #region 加载最基础的数据
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    //加载报表公式，公式是一定要事先加载的
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);

                    //只有当从来没有加载过数据，才运行下面代码
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        // A second call for the same report stops here, which keeps user edits
                        // from being overwritten by a fresh fill.
                        return;
                    }
                    else
                    {
                        pubXMLFileLst[i].IsLoadData = true;
                    }
                    break;
                }
            }
            //土地使用税
            if (inBDH == 21299001)
            {
                LoadTDSY21299001(sv);
            }
            #endregion
        }
        /// <summary>
        /// 土地使用税
        /// </summary>
        private void LoadTDSY21299001(SheetView sv)
        {
            // The header goes to the active sheet rather than sv, so the target sheet has to be
            // active when this runs.
            fpSpread1.ActiveSheet.Cells[1, 3].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[1, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            if (fpSpread1.ActiveSheet.RowCount > 4)
            {
                // This keeps the first three rows plus the last one. For example, with 7 rows,
                // rows 3 to 5 are removed and the old row 6 becomes row 3, which the lines below
                // reset as the single blank entry row.
                fpSpread1.ActiveSheet.RemoveRows(3, fpSpread1.ActiveSheet.RowCount - 4);//删除多余行
            }
            fpSpread1.ActiveSheet.Cells[3, 1].Value = "1";
            fpSpread1.ActiveSheet.Cells[3, 2].Value = "";
            fpSpread1.ActiveSheet.Cells[3, 3].Text = "";
            fpSpread1.ActiveSheet.Cells[3, 4].Text = "";
            fpSpread1.ActiveSheet.Cells[3, 5].Text = "";
            fpSpread1.ActiveSheet.Cells[3, 6].Text = "";
            fpSpread1.ActiveSheet.Cells[3, 7].Text = "0";
            fpSpread1.ActiveSheet.Cells[3, 13].Text = "";

            // Single quotes in the registration number are doubled before it goes into the filter
            // text, and only records with yxbz='Y' are read.
            IList<TS_CXS_TDSYXXCJB> li = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_CXS_TDSYXXCJB().GetModelList("djxh='" + ("" + PublicInfo.Sys_Comp.G3_djxh).Replace("'", "''") + "' and yxbz='Y'");
            if (li.Count > 0)//有土地使用税信息时，先增加行
            {
                AddRowsFromDeclarationModels();
                // Data rows start at index 3, and li[i] is read for each one, so the sheet must
                // not hold more data rows than there are records after the rows are added.
                for (int i = 0; i < sv.RowCount - 3; i++)
                {
                    sv.Cells[i + 3, 1].Text = (i + 1).ToString();
                    sv.Cells[i + 3, 2].Text = li[i].tdsybh.ToString();
                    sv.Cells[i + 3, 3].Text = li[i].tdsyzbh.ToString();
                    sv.Cells[i + 3, 4].Text = li[i].tdmc_1.ToString();
                    sv.Cells[i + 3, 5].Text = li[i].tdzldz.ToString();
                    // The stored time text is parsed and rewritten in the short date format of the
                    // current culture.
                    sv.Cells[i + 3, 6].Text = Convert.ToDateTime(li[i].csqdsj.ToString()).ToShortDateString().ToString();
                    sv.Cells[i + 3, 7].Text = li[i].zytdmj1.ToString();
                    sv.Cells[i + 3, 13].Text = li[i].syuuid.ToString();
                    FarPoint.Win.Spread.CellType.ButtonCellType buttonCell = new FarPoint.Win.Spread.CellType.ButtonCellType();
                    // An empty or blank czrsj means the obligation is still open. The button then
                    // offers termination, and column 15 gets 0. Otherwise the button shows it as
                    // already ended, and column 15 gets 1.
                    if (((Object)li[i].czrsj) == null || li[i].czrsj.Trim() == "")
                    {
                        buttonCell.Text = "义务终止";
                        sv.Cells[i + 3, 15].Text = "0";
                    }
                    else
                    {
                        buttonCell.Text = "《义务已终止》";
                        sv.Cells[i + 3, 15].Text = "1";
                    }
                    // A new button cell type is made for each row so that each row can carry its
                    // own caption.
                    sv.Cells[i + 3, 11].CellType = buttonCell;
                }
            }
            else
            {
                // With no records, the single reset row keeps sequence number 1.
                sv.Cells[3, 1].Text = "1";
            }
        }
        #endregion
    }
}
