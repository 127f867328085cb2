/*
 * Windows form that fills FarPoint spread sheets with saved tax-return data for the current
 * company, keyed by a period string and by report numbers such as 21401001, 21401002 and 21401003.
 * The constructor runs init_var, which builds the period key strSQ from today's date and a
 * TS_YSBXX lookup. LoadTS_XMLFileInfo rebuilds pubXMLFileLst, the list of report definitions whose
 * load flags Load_SB_Data reads and sets. Load_SB_Data requires a definition's XML to be loaded
 * first, applies default formulas, and then, once per BDH, picks a loader from the active sheet's
 * Tag. The loaders write header cells from company info, let a saved main record overwrite them,
 * fill detail rows by matching records across the three report tables on hphm or cbdjh, and then
 * compute totals and show the report status.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Interface;
using NPOI.HSSF.UserModel;
using Pelbevio.eTax.Common.Http4J;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CCSDKDJ : Form, IFormState, ITS_SB_DeclareState
    {
        string path1 = @"c:\ak_fh.txt";
        EnumModuleType pubModuleType = EnumModuleType.Edit;

        //SQ(所属期)
        string sq_start = "";
        string sq_stop = "";
        string ls_zszm = "";
        bool nb = false;
        int li_ys = 0;
        string ls_dm = "a";
        string ls_dm_zm = "a";
        string ls_jssl = "1";
        string ls_cpxh = "A";
        string ls_str = "";

        decimal d_dwse = 0.00M;
        decimal d_dw = 0.00M;
        decimal d_dwse_y = 0.00M;
        decimal d_dwse_n = 0.00M;
        /// <summary>
        /// Period key passed to the BSY and selection lookups in LoadTS_XMLFileInfo and
        /// LoadCCS21401001; init_var sets it to the start and end strings joined by a hyphen.
        /// </summary>
        string strSQ = string.Empty;
        /// <summary>
        /// Period start and end filled by init_var, either from the first matching TS_YSBXX row or
        /// from TS_SB_Date.MonthEndString1.
        /// </summary>
        private string sq_q = string.Empty;
        private string sq_z = string.Empty;

        private string xqrq = string.Empty;
        /// <summary>
        /// Today's date as yyyyMMdd, captured when the form is created; as a field initializer it
        /// is set before the constructor body runs, and init_var depends on that for its year and
        /// month substrings.
        /// </summary>
        private string dqrq = System.DateTime.Now.ToString("yyyyMMdd");

        private string gs_zjhm = "";

        /// <summary>
        /// One entry per report definition, built by LoadTS_XMLFileInfo; Load_SB_Data reads
        /// IsLoadXML here and sets IsLoadData so each sheet's data is loaded once.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();

        private frmTS_BB_ComLst comLstForm;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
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

        public frmTS_CCSDKDJ()
        {
            // InitializeComponent creates the controls first, and init_var runs last, so strSQ is
            // set by the end of construction.
            InitializeComponent();
            // lrb and xjllb get 100 slots each and zcfzb gets 150.
            lrb = new decimal[100];
            zcfzb = new string[150];
            xjllb = new decimal[100];
            init_var();
        }

        #region 公共属性
        /// <summary>
        /// 模块类型：普通填表，总分合并
        /// </summary>
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }
        #endregion

        private decimal[] lrb;
        private string[] zcfzb;
        private decimal[] xjllb;
        private int li_cb;
        private int li_cl;


        private bool bIsClickSheet = false;

        /// <summary>
        /// Sets sq_q, sq_z and strSQ; it is called from the constructor and can be called again to
        /// recompute them from dqrq.
        /// </summary>
        public void init_var()
        {
            // dqrq is yyyyMMdd, so characters 0-3 are the year and 4-5 the two-digit month used in
            // the filter below.
            string part_y = dqrq.Substring(0, 4);
            string part_m = dqrq.Substring(4, 2);
            // The filter is built by string concatenation from the company's G3_djxh and the
            // clock-derived year and month; only the first returned row is used.
            var dt = BLLInstance.CreateTS_YSBXX().GetModelList("djxh = '" + PublicInfo.Sys_Comp.G3_djxh + "' and nd = '" + part_y + "' and yf = '" + part_m + "' and zsxm_dm = '10114' and zsdlfsdm in ('1','2')");
            if (dt.Count > 0)
            {
                sq_q = dt[0].SKSSQQ.ToString();
                sq_z = dt[0].SKSSQZ.ToString();
            }
            else
            {
                // Without a matching row, the period runs from the first of the month named by
                // MonthEndString1 to that string itself: its first six characters keep the year
                // and month, and "01" replaces the day.
                sq_q = Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.MonthEndString1.Substring(0, 6) + "01";
                sq_z = Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.MonthEndString1;
            }
            strSQ = sq_q + "-" + sq_z;// "20150201-20150210";
        }


        #region 装载TS_XMLFileInfo
        /// <summary>
        /// Rebuilds pubXMLFileLst from scratch, so calling it again discards any IsLoadXML or
        /// IsLoadData flags set earlier.
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            pubXMLFileLst.Clear();

            List<TS_BB_BXX> bxxLst = new BLL.TS_BB_BXX().GetModelList(21402);
            // Sorting by OrderNo makes the list order follow that field rather than the order the
            // query returns.
            bxxLst = bxxLst.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0, iCount = bxxLst.Count; i < iCount; i++)
            {
                // Definitions with IsMust == 1 start visible; all others start hidden until the
                // selection pass below. Both load flags start false, and Load_SB_Data checks them.
                TS_XMLFileInfoEx info = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = bxxLst[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", bxxLst[i].XmlPath),
                    IsMust = bxxLst[i].IsMust == 1 ? true : false,
                    IsVisible = bxxLst[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(info);
            }

            // Each selection row for this taxpayer, 21401 and strSQ makes the first definition
            // with the same BDH visible; selections whose BDH matches no definition are ignored.
            IList<TS_BB_BXXSel> bxxSelLst = new BLL.TS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 21401, strSQ);
            for (int i = 0, iCount = bxxSelLst.Count; i < iCount; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (bxxSelLst[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Loads one sheet's data the first time it is called for a BDH. The XML for that BDH must
        /// already be loaded, or this throws. The loader is chosen from the active sheet's Tag
        /// rather than from inBDH, so the target sheet should be the active one.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            FarPoint.Win.Spread.SheetView sv = new FarPoint.Win.Spread.SheetView();
            // The last sheet whose Tag equals inBDH wins; if none matches, sv stays a new empty
            // SheetView. Convert.ToInt32 turns a null Tag into 0 and throws on a non-numeric one.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (Convert.ToInt32(fpSpread1.Sheets[i].Tag) == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }


            // Every entry with this BDH is checked, so a single unloaded entry is enough to throw.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    if (pubXMLFileLst[i].IsLoadXML == false)
                    { throw new Exception("没有有加载XML"); }
                }
            }

            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    //默认公式
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData == true)
                    {
                        return;
                    }

                    // The flag is set before the loader runs, so if the loader throws the flag
                    // stays true, and later calls for this BDH return right after the formula
                    // step.
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }
            // Only four tags get a data load, and 21401001 goes to the _tq loader rather than to
            // LoadCCS21401001; any other active-sheet tag loads nothing further.
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 21401001)
            {
                LoadCCS21401001_tq(fpSpread1.ActiveSheet);
            }
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 21401002)
            {
                LoadCCS21401002(fpSpread1.ActiveSheet);
            }
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 21401003)
            {
                LoadCCS21401003(fpSpread1.ActiveSheet);
            }
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 21402001)
            {
                LoadCCS21402001(fpSpread1.ActiveSheet);
            }
        }




        /// <summary>
        /// Fills the 21401001 sheet for period strSQ: header cells from company info, then from the
        /// saved main record, then one row for each 21401002 record and each 21401003 record, with
        /// tax columns taken from the 21401001 row that has the same hphm.
        /// </summary>
        private void LoadCCS21401001(SheetView sv)
        {
            int Datayjnzb = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            string ls_req_y = string.Empty;
            ls_req_y = TS_SB_Date.YearSpanString;
            // Company defaults are written first; the saved main record below overwrites these
            // cells when one exists.
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH;
            fpSpread1.ActiveSheet.Cells[2, 0].Text = ls_req_y;
            fpSpread1.ActiveSheet.Cells[2, 5].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            fpSpread1.ActiveSheet.Cells[3, 3].Text = PublicInfo.Sys_Comp.NSRMC;
            fpSpread1.ActiveSheet.Cells[5, 10].Text = PublicInfo.Sys_Comp.DHHM;
            fpSpread1.ActiveSheet.Cells[5, 3].Text = PublicInfo.Sys_Comp.OD_SB_JBR;
            fpSpread1.ActiveSheet.Cells[4, 10].Text = PublicInfo.Sys_Comp.YYDZ;

            // Attaches code-name lists to the first data row (row 8, columns 3-5) and to row 3,
            // column 11.
            FpSOperater.SetComLstCodeNameTSDATA(sv,8,3,"zspm_ccs_xl");
            FpSOperater.SetComLstCodeNameTSDATA(sv,8,4,"zspm_ccs_xl_zm");

            FpSOperater.SetComLstCodeNameTSDATA(sv,3,11,"sfzjlx");
            FpSOperater.SetComLstCodeNameTSDATA(sv,8,5,"ccs_jzdw");
            // Shrinks the sheet back to 16 rows by removing rows starting at row 9, so rows added
            // by an earlier load are not kept; for example, 20 rows removes 4, rows 9-12.
            if (fpSpread1.ActiveSheet.RowCount > 16)
            {
                fpSpread1.ActiveSheet.RemoveRows(9, fpSpread1.ActiveSheet.RowCount - 16);
            }
            string ls_hphm;
            // BSY header for 21401001 in this period; its BXH keys the saved main record.
            TS_BB_BSY l_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401001, strSQ);
            IList<TS_DSSBB_MAIN> tX161Mains;
            if (l_bsy != null)
            {
                tX161Mains = BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + l_bsy.BXH);
                if (tX161Mains.Count > 0)
                {
                    this.fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号:" + tX161Mains[0].nsrsbh;
                    this.fpSpread1.ActiveSheet.Cells[2, 0].Text = ls_req_y;
                    // tbrq must have at least eight characters; the first eight are read as year,
                    // month and day, and a shorter value makes Substring throw.
                    this.fpSpread1.ActiveSheet.Cells[2, 5].Text = "填表日期：" + tX161Mains[0].tbrq.Substring(0, 4) + "年" + tX161Mains[0].tbrq.Substring(4, 2) + "月" + tX161Mains[0].tbrq.Substring(6, 2) + "日";
                    this.fpSpread1.ActiveSheet.Cells[3, 3].Text = tX161Mains[0].nsrmc;
                    this.fpSpread1.ActiveSheet.Cells[4, 3].Text = tX161Mains[0].sfzjhm;
                    this.fpSpread1.ActiveSheet.Cells[5, 3].Text = tX161Mains[0].lxr;
                    this.fpSpread1.ActiveSheet.Cells[3, 10].Value = tX161Mains[0].sfzjlx.Trim();
                    this.fpSpread1.ActiveSheet.Cells[4, 10].Text = tX161Mains[0].nsrdz;
                    this.fpSpread1.ActiveSheet.Cells[5, 10].Text = tX161Mains[0].lxfs;
                    // Footer cells are addressed from the bottom (RowCount-3, RowCount-6), so
                    // their position follows the current row count.
                    this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 2].Text = tX161Mains[0].bz;
                    this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 7].Text = tX161Mains[0].dlr;
                    this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 12].Text = tX161Mains[0].dlrsfzh;
                    this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 6, 3].Text = tX161Mains[0].sbclsl.ToString();
                    this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 6, 9].Text = tX161Mains[0].sbcbsl.ToString();
                }
            }

            TS_BB_BSY l_bsy1;
            TS_BB_BSY l_bsy2;
            TS_BB_BSY l_bsy3;
            // l_bsy1 repeats the lookup above; l_bsy2 and l_bsy3 find the headers for the 21401002
            // and 21401003 tables in the same period.
            l_bsy1 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401001, strSQ);
            l_bsy2 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401002, strSQ);
            l_bsy3 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401003, strSQ);
            // None of the row filling below, Hz_21401001 included, runs unless a 21401002 header
            // exists.
            if (l_bsy2 != null)
            {
                IList<TS_CCS_21401002> tX162s;

                tX162s = BLLFactory.BLLInstance.CreateTS_CCS_21401002().GetModelList("BXH=" + l_bsy2.BXH);
                if (tX162s != null)
                {
                    // Count-1 lines are added because row 8 already exists; for example, 3 records
                    // add 2 lines and fill rows 8-10.
                    for (int i = 0; i < tX162s.Count - 1; i++)
                    {
                        AddLine_TS_CCS21401002_tj();
                    }
                }
                // Each row gets its code list and its base fields; the 21401001 row with the same
                // hphm, if there is one, then overwrites column 3 and fills columns 4-14.
                for (int i=0; i<=tX162s.Count-1;i++)
                {
                    FpSOperater.SetComLstCodeNameTSDATA(sv, i + 8, 3, "zspm_ccs_xl");
                    sv.Cells[i +8,1].Text = tX162s[i].hphm;
                    sv.Cells[i +8, 2].Text = tX162s[i].clsbh;
                    sv.Cells[i +8, 3].Value = tX162s[i].cllx;
                    ls_hphm = tX162s[i].hphm;

                    if (l_bsy1 != null)
                    {
                        // Single quotes in hphm are doubled before the value goes into the filter
                        // string, and only the first match is used.
                        IList<TS_CCS_21401001> tX161s = BLLFactory.BLLInstance.CreateTS_CCS_21401001().GetModelList("BXH=" + l_bsy1.BXH + " and hphm = '" + ls_hphm.Replace("'", "''") + "'");
                        if (tX161s.Count > 0)
                        {
                            sv.Cells[i + 8, 3].Value = tX161s[0].zspm;
                            sv.Cells[i + 8, 4].Value = tX161s[0].zszm;
                            sv.Cells[i + 8, 5].Value = tX161s[0].jsdw;
                            sv.Cells[i + 8, 6].Text = tX161s[0].jsdwsl.ToString();
                            sv.Cells[i + 8, 7].Text = tX161s[0].dwse.ToString();
                            sv.Cells[i + 8, 8].Text = tX161s[0].nynse.ToString();
                            sv.Cells[i + 8, 9].Text = tX161s[0].njmse.ToString();
                            sv.Cells[i + 8, 10].Text = tX161s[0].jmxzdm;
                            sv.Cells[i + 8, 11].Text = tX161s[0].jmzmh;
                            sv.Cells[i + 8, 12].Text = tX161s[0].dnynse.ToString();
                            sv.Cells[i + 8, 13].Text = tX161s[0].bnyjse.ToString();
                            sv.Cells[i + 8, 14].Text = tX161s[0].bnybse.ToString();
                        }
                    }
                }


                // Unlike the 21401002 block, one line is added per record here, Count rather than
                // Count-1.
                if (l_bsy3!=null)
                {
                   IList<TS_CCS_21401003> tX163s = BLLFactory.BLLInstance.CreateTS_CCS_21401003().GetModelList("BXH=" + l_bsy3.BXH);
                   if (tX163s!=null)
                    {
                        for (int i=0;i<=tX163s.Count-1;i++)
                        {
                            AddLine_TS_CCS21401003_tj();
                        }
                    }


                    for (int i = 0; i <= tX163s.Count - 1; i++)
                    {
                        // Rows are addressed from the bottom: the block starts at RowCount-7-Count
                        // and its last row is RowCount-8, with seven rows below it. For example,
                        // RowCount 30 and Count 2 give rows 21 and 22.
                        sv.Cells[i + sv.RowCount - 7 - tX163s.Count, 1].Text = tX163s[i].cbdjh;
                        sv.Cells[i + sv.RowCount - 7 - tX163s.Count, 2].Text = tX163s[i].cbsbh;
                        sv.Cells[i + sv.RowCount - 7 - tX163s.Count, 3].Value = tX163s[i].cbzl;
                        // cbdjh is matched against the hphm column of the 21401001 table.
                        ls_hphm = tX163s[i].cbdjh;

                        if (l_bsy1 != null)
                        {
                            IList<TS_CCS_21401001> tX161s = BLLFactory.BLLInstance.CreateTS_CCS_21401001().GetModelList("BXH=" + l_bsy1.BXH + " and hphm =  '" + ls_hphm.Replace("'", "''") + "'");
                            if (tX161s.Count > 0)
                            {
                                sv.Cells[i +  sv.RowCount - 7 - tX163s.Count, 3].Value = tX161s[0].zspm;
                                sv.Cells[i + sv.RowCount - 7 - tX163s.Count, 4].Value = tX161s[0].zszm;
                                sv.Cells[i + sv.RowCount - 7 - tX163s.Count, 5].Value = tX161s[0].jsdw;
                                sv.Cells[i + sv.RowCount - 7 - tX163s.Count, 6].Text = tX161s[0].jsdwsl.ToString();
                                sv.Cells[i + sv.RowCount - 7 - tX163s.Count, 7].Text = tX161s[0].dwse.ToString();
                                sv.Cells[i + sv.RowCount - 7 - tX163s.Count, 8].Text = tX161s[0].nynse.ToString();
                                sv.Cells[i + sv.RowCount - 7 - tX163s.Count, 9].Text = tX161s[0].njmse.ToString();
                                sv.Cells[i + sv.RowCount - 7 - tX163s.Count, 10].Text = tX161s[0].jmxzdm;
                                sv.Cells[i + sv.RowCount - 7 - tX163s.Count, 11].Text = tX161s[0].jmzmh;
                                sv.Cells[i + sv.RowCount - 7 - tX163s.Count, 12].Text = tX161s[0].dnynse.ToString();
                                sv.Cells[i + sv.RowCount - 7 - tX163s.Count, 13].Text = tX161s[0].bnyjse.ToString();
                                sv.Cells[i + sv.RowCount - 7 - tX163s.Count, 14].Text = tX161s[0].bnybse.ToString();
                            }
                        }
                    }
                    // These counts replace the sbclsl and sbcbsl values copied from the main
                    // record, but only when a 21401003 header exists.
                    sv.Cells[sv.RowCount - 6, 3].Text = tX162s.Count.ToString();
                    sv.Cells[sv.RowCount - 6, 9].Text = tX163s.Count.ToString();
                }
                // Totals are computed after all rows are filled.
                Hz_21401001();
            }
            // Runs whether or not any saved data was found.
            Pelbevio.eTax.TaxService.ClassLib.FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        /// <summary>
        /// Loader that Load_SB_Data uses for 21401001. It keys its lookups by
        /// TS_SB_Date.MonthString instead of strSQ and builds rows from the 21401001 records
        /// themselves, keeping only those that have a counterpart in the 21401002 or 21401003
        /// table.
        /// </summary>
        private void LoadCCS21401001_tq(SheetView sv)
        {
            int Datayjnzb = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            string strime = null;
             string ls_req_y = string.Empty;
             strime = TS_SB_Date.MonthString;
            ls_req_y = TS_SB_Date.YearSpanString;
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH;
            fpSpread1.ActiveSheet.Cells[2, 0].Text = ls_req_y;
            fpSpread1.ActiveSheet.Cells[2, 5].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            fpSpread1.ActiveSheet.Cells[3, 3].Text = PublicInfo.Sys_Comp.NSRMC;
            fpSpread1.ActiveSheet.Cells[5, 10].Text = PublicInfo.Sys_Comp.DHHM;
            fpSpread1.ActiveSheet.Cells[5, 3].Text = PublicInfo.Sys_Comp.OD_SB_JBR;
            fpSpread1.ActiveSheet.Cells[4, 10].Text = PublicInfo.Sys_Comp.YYDZ;

            FpSOperater.SetComLstCodeNameTSDATA(sv,8,3,"zspm_ccs_xl");
            FpSOperater.SetComLstCodeNameTSDATA(sv,8,4,"zspm_ccs_xl_zm");

            FpSOperater.SetComLstCodeNameTSDATA(sv,3,11,"sfzjlx");
            FpSOperater.SetComLstCodeNameTSDATA(sv,8,5,"ccs_jzdw");
            // Ends any open cell edit before the sheet layout changes.
            this.fpSpread1.StopCellEditing();
            // One line is added, once, before any data is read, however many records are found
            // later.
            AddLine_TS_CCS21401001_tq();



            //CCS21401001
            TS_BB_BSY l_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401001, strime);
            IList<Model.TS_DSSBB_MAIN> tX161Mains;
            if (l_bsy != null)
            {
                tX161Mains = BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + l_bsy.BXH);
                if (tX161Mains.Count > 0)
                {
                    this.fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号:" + tX161Mains[0].nsrsbh;
                    this.fpSpread1.ActiveSheet.Cells[2, 0].Text = ls_req_y;
                    this.fpSpread1.ActiveSheet.Cells[2, 5].Text = "填表日期：" + tX161Mains[0].tbrq.Substring(0, 4) + "年" + tX161Mains[0].tbrq.Substring(4, 2) + "月" + tX161Mains[0].tbrq.Substring(6, 2) + "日";
                    this.fpSpread1.ActiveSheet.Cells[3,3].Text = tX161Mains[0].nsrmc;
                    this.fpSpread1.ActiveSheet.Cells[4, 3].Text = tX161Mains[0].sfzjhm;
                    this.fpSpread1.ActiveSheet.Cells[5, 3].Text = tX161Mains[0].lxr;
                    // Unlike LoadCCS21401001, the ID type, address and contact go to column 11,
                    // and the footer fields below go to columns 8, 13 and 10, one column further
                    // right.
                    this.fpSpread1.ActiveSheet.Cells[3, 11].Value = tX161Mains[0].sfzjlx;
                    this.fpSpread1.ActiveSheet.Cells[4, 11].Text = tX161Mains[0].nsrdz;
                    this.fpSpread1.ActiveSheet.Cells[5, 11].Text = tX161Mains[0].lxfs;
                    this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 2].Text = tX161Mains[0].bz;
                    this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 8].Text = tX161Mains[0].dlr;
                    this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 13].Text = tX161Mains[0].dlrsfzh;
                    this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 6, 3].Text = tX161Mains[0].sbclsl.ToString();
                    this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 6, 10].Text = tX161Mains[0].sbcbsl.ToString();
                }
            }
            //CCS21401001
            TS_BB_BSY l_bsy1;
            TS_BB_BSY l_bsy2;
            TS_BB_BSY l_bsy3;
              // Only l_bsy1 is used below; the 21401002 and 21401003 lookups in the loop use hphm
              // and cbdjh with no BXH filter.
              l_bsy1 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401001, strime);
            l_bsy2 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401002, strime);
            l_bsy3 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401003, strime);
            IList<TS_CCS_21401001> tX161s;
            if (l_bsy1 != null)
            {
                tX161s = BLLFactory.BLLInstance.CreateTS_CCS_21401001().GetModelList("BXH=" + l_bsy1.BXH);
                string ls_hphm;
                int li_count1, li_count2;
                li_count1 = 0;
                li_count2 = 0;
                for (int i = 0; i < tX161s.Count; i++)
                {
                    ls_hphm = tX161s[i].hphm;
                    // These filters match across all BXH values, not only this period's headers.
                    IList<TS_CCS_21401002> tX162s = BLLFactory.BLLInstance.CreateTS_CCS_21401002().GetModelList("hphm='" + ls_hphm.Replace("'", "''") + "'");
                    IList<TS_CCS_21401003> tX163s = BLLFactory.BLLInstance.CreateTS_CCS_21401003().GetModelList("cbdjh='" + ls_hphm.Replace("'", "''") + "'");
                    // Only records with a counterpart are written, packed onto consecutive rows
                    // from row 8: li_count1 counts the records kept so far and li_count2 is their
                    // zero-based offset. For example, with A matched, B unmatched and C matched, A
                    // goes to row 8 and C to row 9.
                    if (tX162s.Count > 0 || tX163s.Count > 0)
                    {
                        li_count1 = li_count1 + 1;
                        li_count2 = li_count1 - 1;
                        FpSOperater.SetComLstCodeNameTSDATA(sv, li_count2 + 8, 3, "zspm_ccs_xl");
                        sv.Cells[li_count2 + 8,1].Text= tX161s[i].hphm;
                        sv.Cells[li_count2 + 8, 2].Text = tX161s[i].ccsbh;
                        sv.Cells[li_count2 + 8, 3].Value = tX161s[i].zspm;
                        sv.Cells[li_count2 + 8, 4].Value = tX161s[i].zszm;
                        sv.Cells[li_count2 + 8, 5].Value = tX161s[i].jsdw;
                        sv.Cells[li_count2 + 8, 6].Text = tX161s[i].jsdwsl.ToString();
                        sv.Cells[li_count2 + 8, 7].Text = tX161s[i].dwse.ToString();
                        sv.Cells[li_count2 + 8, 8].Text = tX161s[i].nynse.ToString();
                        sv.Cells[li_count2 + 8, 9].Text = tX161s[i].njmse.ToString();
                        sv.Cells[li_count2 + 8, 10].Text = tX161s[i].jmxzdm;
                        sv.Cells[li_count2 + 8, 11].Text = tX161s[i].jmzmh;
                        sv.Cells[li_count2 + 8, 12].Text = tX161s[i].dnynse.ToString();
                        sv.Cells[li_count2 + 8, 13].Text = tX161s[i].bnyjse.ToString();
                        sv.Cells[li_count2 + 8, 14].Text = tX161s[i].bnybse.ToString();
                    }
                }
                // Totals run only when a 21401001 header exists for this period.
                Hz_21401001(); //合计数
            }
            // The status display uses the MonthString key, the same key as the lookups above.
            Pelbevio.eTax.TaxService.ClassLib.FpSOperater.DisplayBBZT(fpSpread1, strime);
        }

    }
}
