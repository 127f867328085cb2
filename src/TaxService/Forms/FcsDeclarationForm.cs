/*
 * Drives a tax declaration form that shows several report sheets in one FarPoint spreadsheet. The
 * constructor takes the filing period and deadline from the taxpayer's filing record and joins
 * them into the strSQ key. LoadTS_XMLFileInfo then uses that key to build pubXMLFileLst, a state
 * entry for each report of group 21001, and makes any report saved earlier visible. Load_SB_Data
 * takes a report code, finds the sheet tagged with it, checks that its layout XML is loaded, and
 * fills the sheet once through the loader for that code. LoadFCS21001002_Tq writes the company and
 * period headers, then reloads two saved row lists into the sheet.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.XPath;
using System.IO;
using System.IO.Compression;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Ionic.Zip;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Interface;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_FCS : Form, IFormState, ITS_SB_DeclareState
    {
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
        private System.Windows.Forms.SplitContainer sidePanelSplitter;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.ToolStripButton toggleSidePanelButton;
        private System.Windows.Forms.ToolStripButton tsbFormula;
        private System.Windows.Forms.ToolStripButton tsbExcelImport;
        private System.Windows.Forms.ToolStripButton tsbExcelDownload;
        private System.Windows.Forms.TabControl tcInfo;
        private System.Windows.Forms.TabPage tpTBSM;
        private System.Windows.Forms.TextBox txtTBSM;
        private System.Windows.Forms.TabPage tpBXX;
        private System.Windows.Forms.DataGridView itemsGrid;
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
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Row counters used to place rows; the second saved list in LoadFCS21001002_Tq is written
        /// at positions relative to cj_count.
        /// </summary>
        int cj_count=0;
        int cj_count1=0;
        int li_add_row = 11;
        private EnumModuleType pubModuleType = EnumModuleType.Declare;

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

        /// <summary>
        /// Fixed-size buffers that the constructor allocates with 100 values, 150 names and 100
        /// values.
        /// </summary>
        decimal[] IncomeStatementValues;
        string[] BalanceSheetNames;
        decimal[] CashFlowValues;
        string sq_start = "";
        string sq_stop = "";
        bool IsChanged = false;

        #region 声明 变量

        /// <summary>
        /// Filing period key made of the period start and end joined by a hyphen. init_var sets it,
        /// and it is used to look up saved reports and the saved detail record.
        /// </summary>
        string strSQ = string.Empty;
        string periodStart = string.Empty;
        string periodEnd = string.Empty;
        string DeadlineDate = string.Empty;
        /// <summary>
        /// Read once, when the form is built, in yyyyMMdd form, so the year and month that init_var
        /// uses stay fixed while the form is open.
        /// </summary>
        string CurrentDateString = DateTime.Now.ToString("yyyyMMdd");
        string TaxpayerCategoryCode = string.Empty;
        string PhStartDate = string.Empty;
        string PhEndDate = string.Empty;
        string PhStartKey = string.Empty;
        string PhEndKey = string.Empty;
        string IsSmallTaxpayerFlag = string.Empty;

        #endregion

        /// <summary>
        /// One entry per report of group 21001, holding its definition, template path and load
        /// flags. LoadTS_XMLFileInfo rebuilds it and Load_SB_Data reads it.
        /// </summary>
        IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();

        bool bIsClickSheet = false;

        #region 窗体加载
        /// <summary>
        /// The buffers are allocated first and init_var runs last, so the period fields are set
        /// before any report data is loaded.
        /// </summary>
        public frmTS_FCS()
        {
            InitializeComponent();

            IncomeStatementValues = new decimal[100];
            BalanceSheetNames = new string[150];
            CashFlowValues = new decimal[100];
            init_var();

        }

        public void init_var()
        {
            string _year = CurrentDateString.Substring(0, 4);
            string _month = CurrentDateString.Substring(4, 2);
            // Finds this taxpayer's filing record for the current year and month under tax item
            // code 10110. The registration number is quote-escaped before it is built into the
            // filter. If nothing matches, the period is the filing month of TS_SB_Date and the
            // deadline is today, as for the land use tax.
            IList<TS_YSBXX> list = BLLFactory.BLLInstance.CreateTS_YSBXX().GetModelList("djxh = '" + EscapeSqlLiteral(PublicInfo.Sys_Comp.G3_djxh) + "' and nd = '" + _year + "' and yf = '" + _month + "' and zsxm_dm = '10110' ");
            if (list.Count == 0)
            {
                DeadlineDate = CurrentDateString;
                periodStart = TS_SB_Date.MonthStartString1;
                periodEnd = TS_SB_Date.MonthEndString1;
            }
            else
            {
                // Only the first matching record is used. TaxpayerCategoryCode is set only in this
                // branch and stays empty when nothing matches.
                DeadlineDate = list[0].SBQX.ToString();
                periodStart = list[0].SKSSQQ.ToString();
                periodEnd = list[0].SKSSQZ.ToString();
                TaxpayerCategoryCode = list[0].NSQXDM.ToString();
            }
            // Both halves are expected in yyyyMMdd form, because LoadFCS21001002_Tq slices them
            // that way.
            strSQ = periodStart + "-" + periodEnd;

            get_xgm_month();
            // PhStartKey and PhEndKey are built only when the flag is Y; otherwise they stay
            // empty.
            if (SxParm.cs_sf_xgm == "Y")
            {
                get_ph_sj();
                // Takes characters 0-3 and 5-6, so PhStartDate must be at least seven characters
                // long with a separator at index 4. A value in yyyy-MM-dd form becomes yyyyMM.
                PhStartKey = PhStartDate.ToString().Substring(0, 4) + PhStartDate.ToString().Substring(5, 2);
                PhEndKey = PhEndDate.ToString().Substring(0, 4) + PhEndDate.ToString().Substring(5, 2);
            }

        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal: a'b becomes
        /// a''b. A null value comes back as null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 给申报界面的XMLPath赋值
        /// 用于重新申报 或 保存后 再次打开
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // Clearing first means a repeat call rebuilds the list instead of appending
            // duplicates, and every load flag starts false again.
            pubXMLFileLst.Clear();

            List<TS_BB_BXX> lstTS_BB_BXX = new BLL.TS_BB_BXX().GetModelList(21001);
            // Sorting by OrderNo makes the list position follow the report order rather than the
            // order the query returns.
            lstTS_BB_BXX = lstTS_BB_BXX.OrderBy(r => r.OrderNo).ToList<TS_BB_BXX>();

            for (int i = 0; i < lstTS_BB_BXX.Count; i++)
            {
                // Required reports start visible. The others stay hidden unless the saved-report
                // pass below marks them.
                TS_XMLFileInfoEx tmpTS_XMLFileInfoEx = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = lstTS_BB_BXX[i],
                    PathAbsolute = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath + @"\TaxService\BBBY", lstTS_BB_BXX[i].XmlPath),
                    IsMust = lstTS_BB_BXX[i].IsMust == 1 ? true : false,
                    IsVisible = lstTS_BB_BXX[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };

                pubXMLFileLst.Add(tmpTS_XMLFileInfoEx);
            }

            // 设置保存过的表 为可见 
            List<TS_BB_BXXSel> lstBXXSel = new BLL.TS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 21001, strSQ);
            // Any report already saved for this taxpayer, group and period is made visible. strSQ
            // must be set by init_var before this runs. Only the first entry with a matching BDH
            // changes.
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


        }

        #endregion 窗体加载

        #region 数据加载

        /// <summary>
        /// 动态生成的页面 初始化操作
        /// </summary>
        /// <param name="inBDH"></param>
        private void Load_SB_Data(int inBDH)
        {
            // If no sheet carries the code, sv stays a new sheet that is not part of fpSpread1. If
            // several sheets carry it, the last one wins. Each Tag is cast to int, so every
            // sheet's Tag must hold an int.
            FarPoint.Win.Spread.SheetView sv = new FarPoint.Win.Spread.SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }

            }

            // Fails when the report's layout has not been loaded. A code with no entry in
            // pubXMLFileLst passes this check.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    if (pubXMLFileLst[i].IsLoadXML == false)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }


            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // Formulas load on every call for a listed code, before the once-only check
                    // below, so a repeat call skips only the data fill.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);

                    if (pubXMLFileLst[i].IsLoadData == true)
                    {
                        // init行为 只初始一次
                        return;
                    }
                    // The flag is set before the loader runs, so a later call for the same code
                    // returns above without refilling the sheet or overwriting edits.
                    pubXMLFileLst[i].IsLoadData = true;

                    break;
                }
            }





            // The codes are distinct, so at most one loader runs. Any other code fills nothing.
            if (inBDH == 21001002)
            {
                LoadFCS21001002(sv);
            }


            if (inBDH == 21001001)
            {
                LoadFCS21001001(sv);
            }

            if (inBDH == 21001003)
            {
                LoadFCS21001003(sv);
            }

            if (inBDH == 21001004)
            {
                LoadFCS21001004(sv);
            }

            if (inBDH == 21003001)
            {
                LoadFCS21003001(sv);
            }             
        }

        /// <summary>
        /// Refills the sheet in four steps: header cells, then the template reset to 11 rows, then
        /// the saved rows from the record for strSQ, then the report status.
        /// </summary>
        private void LoadFCS21001002_Tq(FarPoint.Win.Spread.SheetView sv)
        {
            int iprint = PublicInfo.Sys_Comp.CW_YJNBZ;// 会计制度
            string Span = TS_SB_Date.MonthSpanString;               
            FpSOperater.SetComLstCodeNameTSDATA(sv, 5, 3, "sfzjlx");

            // Header cells go to the active sheet while the saved rows go to sv, so this assumes
            // sv is the active sheet.
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[3, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            fpSpread1.ActiveSheet.Cells[4, 3].Text = PublicInfo.Sys_Comp.DJLX.ToString();
            fpSpread1.ActiveSheet.Cells[4,11].Text = PublicInfo.Sys_Comp.HYDM.ToString();
            fpSpread1.ActiveSheet.Cells[6, 3].Text = PublicInfo.Sys_Comp.G3_fddbrxm.ToString();
            fpSpread1.ActiveSheet.Cells[6,11].Text = PublicInfo.Sys_Comp.G3_scjydlxdh ?? string.Empty;
            // periodStart and periodEnd are sliced as yyyyMMdd, so each must be at least eight
            // characters long.
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "税款所属期限:" + periodStart.Substring(0,4) + "年" + periodStart.Substring(4,2)+"月"+periodStart.Substring(6,2)+"日 至 " +periodEnd.Substring(0,4) + "年" + periodEnd.Substring(4, 2) + "月" + periodEnd.Substring(6, 2) + "日";
            fpSpread1.ActiveSheet.Cells[2, 8].Text = "填表日期：" + System.DateTime.Now.ToString("yyyy年MM月dd日");
            // Ends any cell edit in progress before rows are removed and rewritten.
            fpSpread1.StopCellEditing();           
            
            // Shrinks a sheet longer than 19 rows back to 11 rows by removing everything from row
            // 9 except the last two rows. With 25 rows, rows 9 to 22 (14 rows) are removed, and
            // the two closing rows move up to rows 9 and 10.
            if (fpSpread1.ActiveSheet.RowCount>19)
                fpSpread1.ActiveSheet.RemoveRows(9,fpSpread1.ActiveSheet.RowCount-11);
                       
            //读取明细表
            TS_BB_BSY tmodel = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21001003, strSQ);
            // With no saved record for this taxpayer and period, only the header and status are
            // shown.
            if (tmodel!=null)
            {
                AddRow_21001002_CJ();
                // BXH comes from the saved record and is joined directly into the filter text.
                IList<TS_FCS_21001002_cj> tslist = BLLFactory.BLLInstance.CreateTS_FCS_21001002_cj().GetModelList("BXH="+tmodel.BXH);
                if (tslist.Count > 0)
                {
                    for (int i = 0; i <= tslist.Count - 1; i++)
                    {           
                        // Rows of the first list start at row 9, the first row the reset above
                        // leaves free. Columns 2, 11 and 13 are left untouched.
                        sv.Cells[i + 9, 0].Text = tslist[i].lc.ToString();
                        sv.Cells[i + 9, 1].Text = tslist[i].fcbh.ToString();                        
                        sv.Cells[i + 9, 3].Text = tslist[i].fcyz.ToString();
                        sv.Cells[i + 9, 4].Text = tslist[i].czfcyz.ToString();
                        sv.Cells[i + 9, 5].Text = tslist[i].jsbl.ToString();
                        sv.Cells[i + 9, 6].Text = tslist[i].sl.ToString();
                        sv.Cells[i + 9, 7].Text = tslist[i].sqq.ToString();
                        sv.Cells[i + 9, 8].Text = tslist[i].sqz.ToString();
                        sv.Cells[i + 9, 9].Text = tslist[i].ynse.ToString();
                        sv.Cells[i + 9, 10].Text = tslist[i].jmse.ToString();
                        sv.Cells[i + 9,12].Text = tslist[i].yjse.ToString();
                        sv.Cells[i + 9,14].Text = tslist[i].ybse.ToString();
                    }

                }

                IList<TS_FCS_21001002_cz> tslist1 = BLLFactory.BLLInstance.CreateTS_FCS_21001002_cz().GetModelList("BXH=" + tmodel.BXH);
                // The second list is placed two rows below cj_count, so cj_count must hold the
                // right row when the loop runs; FindLeaseSectionRow runs just before it. With
                // cj_count at 15, the first row lands on row 17.
                FindLeaseSectionRow();
                if (tslist1.Count > 0)
                {
                    for (int i = 0; i <= tslist1.Count - 1; i++)
                    {
                        sv.Cells[i + cj_count + 2,0].Text = tslist1[i].lc.ToString();
                        sv.Cells[i + cj_count + 2,1].Text = tslist1[i].sbsr.ToString();                        
                        sv.Cells[i + cj_count + 2,4].Text = tslist1[i].sl.ToString();
                        sv.Cells[i + cj_count + 2,6].Text = tslist1[i].ynse.ToString();
                        sv.Cells[i + cj_count + 2,9].Text = tslist1[i].jmse.ToString();
                        sv.Cells[i + cj_count + 2,11].Text = tslist1[i].yjse.ToString();
                        sv.Cells[i + cj_count + 2,13].Text = tslist1[i].ybse.ToString();
                    }
                }
            }


            // Runs whether or not a saved record was found.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
    
                                            
        }




        #endregion 数据加载
    }
}
