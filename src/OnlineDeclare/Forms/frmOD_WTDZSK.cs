/*
 * Builds and fills the entrusted-collection tax declaration sheets in a FarPoint spread, working
 * from report definitions and saved declaration records. LoadOD_XMLFileInfo rebuilds the shared
 * pubXMLFileLst from the group-150 report definitions and marks which reports are visible for the
 * current period. Load_SB_Data finds the sheet whose Tag equals a report number and requires that
 * report's XML to be flagged as loaded. It then applies formula settings, marks the data as loaded
 * and dispatches to a report-specific loader such as LoadOD_WTDZSK_BGB. That loader writes header
 * cells and then either restores saved rows from the database or fills in default dates. Small
 * helpers derive the prior period or test the current month against quarter positions, some from
 * the calendar and some from the quarterly-declaration config setting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.IO;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread;
using System.Xml.XPath;
using System.Collections;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_WTDZSK : Form, IFormState, IOD_SB_DeclareState
    {
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSelect;
        private System.Windows.Forms.ToolStripButton tsbExtract;
        private System.Windows.Forms.ToolStripButton tsbAddLine;
        private System.Windows.Forms.ToolStripButton tsbDeleteLine;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbDeclare;
        private System.Windows.Forms.ToolStripButton tsbFeedback;
        private System.Windows.Forms.ToolStripButton tsbFormula;
        private System.Windows.Forms.ToolStripButton tsbTBSM;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private System.Windows.Forms.ToolStripButton tsbFullScreen;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.SplitContainer scTBSM;
        private System.Windows.Forms.Panel pnlFPSpread;
        public FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.TabControl tcInfo;
        private System.Windows.Forms.TabPage tpTBSM;
        private System.Windows.Forms.Button btnTBSMClose;
        private System.Windows.Forms.TextBox txtTBSM;
        private System.Windows.Forms.TabPage tpBXX;
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOD_BB_BXXBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsMust;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsSaved;
        private System.Windows.Forms.TabPage tpSHJG;
        private System.Windows.Forms.DataGridView dgvSHJG;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultLC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultSHGX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultGZMS;
        private System.Windows.Forms.ToolStripButton tsbImport;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripButton tsbModel;

        public event EventHandler Invoke_FIBootTree2View_Handler;
        private List<String> listNeedhydm = new List<string>();
        private List<String> listNeedzsxm = new List<string>();
        private List<String> listNeedzspm = new List<string>();
        /// <summary>
        /// Maps a string key to a list of strings; no shown method reads or writes it.
        /// </summary>
        private Dictionary<string, List<string>> dicZSXM_HY = new Dictionary<string, List<string>>();
        /// <summary>
        /// Shared state between LoadOD_XMLFileInfo, which rebuilds it, and Load_SB_Data, which
        /// reads and updates its IsLoadXML/IsLoadData flags; one entry per report definition, in
        /// OrderNo order.
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
        public bool bIsClickSheet = false;
        private bool tq_tag = false;
        /// <summary>
        /// These three combo cell types are single instances reused for every data-row cell in
        /// columns 0, 1 and 2 of the report sheet, so any change to one instance's items or
        /// settings reaches every cell that uses it.
        /// </summary>
        private ComboBoxCellType cbctzsxm = new ComboBoxCellType();
        private ComboBoxCellType cbcthydm = new ComboBoxCellType();
        private ComboBoxCellType cbctzspm = new ComboBoxCellType();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The constructor builds the designer controls first and then calls GetGlobal. Any
        /// exception from GetGlobal is swallowed, so the form is still created even when that setup
        /// fails.
        /// </summary>
        public frmOD_WTDZSK()
        {
            InitializeComponent();
            try
            {
                GetGlobal();
            }
            catch (Exception)
            {
            }
        }

        public IList<OD_XMLFileInfoEx> XMLList
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the first day of the previous month. In January the month would become 0, so it
        /// rolls back to December of the previous year; in March of year Y it parses "Y-2-1".
        /// </summary>
        private static DateTime GetMonthNow()
        {
            if (DateTime.Now.Month == 1)
            {
                return DateTime.Parse(string.Format("{0}-{1}-{2}", DateTime.Now.Year - 1, 12, 1));
            }
            return DateTime.Parse(string.Format("{0}-{1}-{2}", DateTime.Now.Year, DateTime.Now.Month - 1, 1));
        }

        /// <summary>
        /// 上一季度
        /// </summary>
        /// <returns></returns>
        private static int GetSeasonNowSeason()
        {
            // Maps the current month to the previous quarter's number: months 1–3 give 4, 4–6 give
            // 1, 7–9 give 2, and 10–12 fall through to 3. For example, May returns 1.
            // GetSeasonNowYear supplies the matching year.
            if (DateTime.Now.Month <= 3)
            {
                return 4;
            }
            if (DateTime.Now.Month >= 4 && DateTime.Now.Month <= 6)
            {
                return 1;
            }
            if (DateTime.Now.Month >= 7 && DateTime.Now.Month <= 9)
            {
                return 2;
            }
            return 3;
        }

        /// <summary>
        /// Pairs with GetSeasonNowSeason. In months 1–3 the previous quarter is quarter 4 of last
        /// year, so the year is decremented; in every other month the current year is returned.
        /// </summary>
        private static int GetSeasonNowYear()
        {
            if (DateTime.Now.Month <= 3)
            {
                return DateTime.Now.Year - 1;
            }
            return DateTime.Now.Year;
        }

        /// <summary>
        /// Picks the period string from the calendar rather than the config. In the first month of
        /// a quarter (1, 4, 7, 10) it returns the quarter string, otherwise the month string. If
        /// reading the quarter string throws, a warning is shown and the month string is returned
        /// instead.
        /// </summary>
        private string GetSq2()
        {
            try
            {
                if (DateTime.Now.Month == 1 || DateTime.Now.Month == 4 || DateTime.Now.Month == 7 || DateTime.Now.Month == 10)
                {
                    return OD_SB_Date.SeasonString;
                }
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg(ex.Message);
            }

            return OD_SB_Date.MonthString;
        }

        /// <summary>
        /// 上一月月份
        /// </summary>
        /// <returns></returns>
        private string GetSq()
        {
            //增值税申报季度
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报季度) == "30")
            {
                // When the quarterly-declaration setting equals "30", the quarter variant is used,
                // and any other value gives the month variant. GetSqL, GetSqP and GetSqLast repeat
                // this same test, each creating a new OD_SB_Config, to choose between their own
                // quarter and month strings.
                return OD_SB_Date.SeasonString;
            }

            return OD_SB_Date.MonthString;
        }

        /// <summary>
        /// 上期月份、日期
        /// </summary>
        /// <returns></returns>
        private string GetSqL()
        {
            //增值税申报季度
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报季度) == "30")
            {
                return OD_SB_Date.SeasonStringL;
            }

            return OD_SB_Date.MonthStringL;
        }

        /// <summary>
        /// 上期月份、小数点日期
        /// </summary>
        /// <returns></returns>
        private string GetSqP()
        {
            //增值税申报季度
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报季度) == "30")
            {
                return OD_SB_Date.SeasonStringP;
            }

            return OD_SB_Date.MonthStringP;
        }

        /// <summary>
        /// 上期月份、大写日期
        /// </summary>
        /// <returns></returns>
        private string GetSqLast()
        {
            //增值税申报季度
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报季度) == "30")
            {
                return OD_SB_Date.SeasonStringLast;
            }

            return OD_SB_Date.MonthStringLast;
        }

        /// <summary>
        /// Same "30" quarterly-setting test as the GetSq family, choosing between the quarter span
        /// string and the month span string.
        /// </summary>
        private string GetSpanString()
        {
            //增值税申报季度
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报季度) == "30")
            {
                return OD_SB_Date.SeasonSpanString;
            }

            return OD_SB_Date.MonthSpanString;
        }

        /// <summary>
        /// True only in the second month of a quarter (2, 5, 8, 11).
        /// </summary>
        private bool GetZDSYNowMonth()
        {
            try
            {
                if (DateTime.Now.Month == 2 || DateTime.Now.Month == 5 || DateTime.Now.Month == 8 || DateTime.Now.Month == 11)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// True only in the first month of a quarter (1, 4, 7, 10), the same months in which GetSq2
        /// returns the quarter string.
        /// </summary>
        private bool GetZDSYNowMonthjb()
        {
            try
            {
                if (DateTime.Now.Month == 1 || DateTime.Now.Month == 4 || DateTime.Now.Month == 7 || DateTime.Now.Month == 10)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// 是否为月份单报
        /// </summary>
        /// <returns></returns>
        private bool GetZDSYNowMonthYF()
        {
            // True only in the third month of a quarter (3, 6, 9, 12).
            try
            {
                if (DateTime.Now.Month == 3 || DateTime.Now.Month == 6 || DateTime.Now.Month == 9 || DateTime.Now.Month == 12)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// 是否为月份单报
        /// </summary>
        /// <returns></returns>
        private bool GetZDSYNowMonthYF258()
        {
            // Like GetZDSYNowMonthYF but without December: true only for months 3, 6 and 9.
            try
            {
                if (DateTime.Now.Month == 3 || DateTime.Now.Month == 6 || DateTime.Now.Month == 9)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// 是否为月份单报
        /// </summary>
        /// <returns></returns>
        private bool GetZDSYNowMonthYF11()
        {
            // True only in December, the one quarter-end month that GetZDSYNowMonthYF258 leaves
            // out.
            try
            {
                if (DateTime.Now.Month == 12)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// True only for June or September.
        /// </summary>
        private bool GetZDSYNowMonth6and9()
        {
            try
            {
                if (DateTime.Now.Month == 6 || DateTime.Now.Month == 9)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// True only in January.
        /// </summary>
        private bool GetZDSYNowMonth1()
        {
            try
            {
                if (DateTime.Now.Month == 1)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// True only in February.
        /// </summary>
        private bool GetZDSYNowMonth2()
        {
            try
            {
                if (DateTime.Now.Month == 2)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        //是否为SSSQ第一个月

        private bool GetZDSYSSSQ1Month()
        {
            try
            {
                // Checks that the fifth character of MonthString is "1" and that the string is at
                // most six characters long. Substring(4, 1) runs before the length test, so a
                // string shorter than five characters throws ArgumentOutOfRangeException; that
                // exception is caught, logged, and the method returns false.
                if (OD_SB_Date.MonthString.Substring(4, 1) == "1" && OD_SB_Date.MonthString.Length <= 6)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// 从本地xml读取申报信息
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            //从本地xml读取申报信息

            pubXMLFileLst.Clear();
            // Loads the report definitions for group 150 and sorts them by OrderNo, so index order
            // in pubXMLFileLst follows display order.
            List<OD_BB_BXX> modelList = BLLInstance.CreateOD_BB_BXX().GetModelList(150);
            modelList = (from r in modelList
                         orderby r.OrderNo
                         select r).ToList();
            for (int i = 0; i < modelList.Count; i++)
            {
                // Path.Combine resolves XmlPath under the startup folder's OnlineDeclare\BBBY
                // directory; if XmlPath is already rooted, Path.Combine returns it unchanged.
                // Mandatory reports (IsMust == 1) start visible. Both load flags start false, so
                // Load_SB_Data will insist on the XML load and will fetch data only once.
                OD_XMLFileInfoEx item = new OD_XMLFileInfoEx
                {
                    OD_BB_BXX = modelList[i],
                    PathAbsolute = System.IO.Path.Combine(Application.StartupPath + @"\OnlineDeclare\BBBY", modelList[i].XmlPath),
                    IsMust = modelList[i].IsMust == 1,
                    IsVisible = modelList[i].IsMust == 1,
                    IsLoadXML = false,
                    IsLoadData = false
                };

                pubXMLFileLst.Add(item);
            }

            // 查询已选中的明细报表
            string currSk = OD_SB_Date.OD_SB_WTDZSKMonth();
            // Reads the reports this taxpayer selected for the current period key. For each
            // selection, the first pubXMLFileLst entry with the same BDH is made visible and the
            // inner loop stops, so a duplicate BDH in the list only updates its first entry.
            // Selections that match no definition are ignored, and visibility is only ever
            // switched on here, never off.
            List<OD_BB_BXXSel> modelList2 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 150, currSk);
            // 更新待选明细表

            for (int i = 0; i < modelList2.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (modelList2[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }

        private void Load_SB_Data(int inBDH)
        {
            // sv starts as a new detached SheetView. It is replaced by the last sheet in the
            // spread whose Tag, unboxed as int, equals inBDH.
            SheetView sv = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            //先判断是否已加载XML文件，如果没有，则应先加载XML文件
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                // Every list entry for this report must already have IsLoadXML set; if not, an
                // exception is thrown. Callers must therefore load the report's XML before asking
                // for its data.
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        //未加载xml
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            // Formula settings are applied on every call, even when the data is already loaded.
            // IsLoadData is set before the report loader runs, so any later call returns early at
            // this point however the first load ended. If no entry matches inBDH, the loop
            // completes without returning and the report loaders below still run.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    //已加载数据

                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    //标记为已加载
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            //加载申报数据

            //业务逻辑
            if (inBDH == (int)EnumOD_BB_BXX.委托代征税款报告表)
            {
                // Dispatches on the report number. Only the two entrusted-collection report types
                // have loaders here; any other number gets formula settings and nothing more.
                LoadOD_WTDZSK_BGB(sv);
            }
            if (inBDH == (int)EnumOD_BB_BXX.委托代征税款明细报告表)
            {
                LoadOD_WTDZSK_MXBGB(sv);
            }
        }

        #region 修改业务时间  委托代征税款报告表
        /// <summary>
        /// 加载委托代征税款报告表数据
        /// </summary>
        /// <param name="sv"></param>
        private void LoadOD_WTDZSK_BGB(SheetView sv)
        {
            // Runs only when the sheet's Tag identifies the entrusted-collection tax report.
            // Header cells are fixed: taxpayer ID at row 2 column 3, name at row 3 column 3, and
            // today's fill date at row 1 column 0.
            if ((int)sv.Tag == (int)EnumOD_BB_BXX.委托代征税款报告表)
            {
                #region 取得申报数据
                string currSk = OD_SB_Date.OD_SB_WTDZSKMonth();
                sv.Cells[2, 3].Text = string.Format("{0}", PublicInfo.Sys_Comp.NSRSBH);
                sv.Cells[3, 3].Text = string.Format("{0}", PublicInfo.Sys_Comp.NSRMC);

                sv.Cells[1, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

                //加载该申报数据
                OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_BB_BXX.委托代征税款报告表, currSk);

                // A null model means nothing has been saved for this taxpayer, report and period,
                // so the else branch fills in defaults instead of restoring rows.
                if (model != null)
                {
                    //是否调用公式
                    if (model.SFGSJY == 1)
                    {
                        // The formula handler is called directly with null arguments, not left to
                        // the CheckedChanged event. That event fires only when Checked actually
                        // changes, so a direct call is needed to apply the saved formula state
                        // when the toggle already had that value.
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }

                    //加载表数据
                    IList<OD_WTDZSK_BGB> modelList = BLLInstance.CreateOD_WTDZSK_BGB().GetModelList("BXH=" + model.BXH);

                    //先添加一行
                    int vrow = sv.RowCount;
                    // Lines are added only for records past the second, so this relies on the
                    // sheet already holding two data rows starting at row 5. For example, 5 saved
                    // records trigger additions at i = 3, 4 and 5, which gives three extra lines.
                    for (int i = 1; i <= modelList.Count; i++)
                    {
                        if (i > 2)
                        {
                            tsbAddLine_OD_WTDZSK_BGB();
                        }
                    }

                    for (int i = 0; i < modelList.Count; i++)
                    {
                        // The 1900-01-01 value is treated as "no date". The header period cells
                        // (2,12) and (3,12) are rewritten for each record, so the last record with
                        // a real date sets what is shown.
                        if (null != modelList[i].DZRSKSSQQ & modelList[i].DZRSKSSQQ != DateTime.Parse("1900-01-01"))
                        {
                            sv.Cells[2, 12].Text = modelList[i].DZRSKSSQQ.ToString();
                        }
                        if (null != modelList[i].DZRSKSSQZ & modelList[i].DZRSKSSQZ != DateTime.Parse("1900-01-01"))
                        {
                            sv.Cells[3, 12].Text = modelList[i].DZRSKSSQZ.ToString();
                        }

                        // Record i is written to sheet row i + 5, and only the part before the
                        // first '|' is shown. Rows whose first part is "合计" or "--" keep their
                        // template cell type and text. The combo cell type is assigned before the
                        // text so the value is set on a combo cell.
                        if (modelList[i].SSHY.ToString() != "")
                        {
                            string[] hydm = modelList[i].SSHY.ToString().Split('|');
                            if (hydm[0] != "合计" && hydm[0] != "--")
                            {
                                sv.Cells[i + 5, 0].CellType = cbcthydm;
                                sv.Cells[i + 5, 0].Text = hydm[0];
                            }
                        }
                        //税种税目
                        if (modelList[i].ZSXM.ToString() != "")
                        {
                            string[] zsxm = modelList[i].ZSXM.ToString().Split('|');

                            if (zsxm[0] != "合计" && zsxm[0] != "--")
                            {

                                sv.Cells[i + 5, 1].CellType = cbctzsxm;
                                sv.Cells[i + 5, 1].Text = zsxm[0];
                            }
                        }
                        //征收品目
                        if (modelList[i].ZSPM.ToString() != "")
                        {
                            string[] zspm = modelList[i].ZSPM.ToString().Split('|');
                            if (zspm[0] != "合计" && zspm[0] != "--")
                            {
                                sv.Cells[i + 5, 2].CellType = cbctzspm;
                                sv.Cells[i + 5, 2].Text = zspm[0];
                            }

                        }
                        // From column 3 onward, a value is written only when the template cell
                        // text does not contain "--", so placeholder cells keep their marker. The
                        // columns are: 3–4 period start and end, then 5–15 basis, rate, unit tax,
                        // payable, prepaid, relief, amount to collect, amount collected, count,
                        // remark and Flag1.
                        if (null != modelList[i].BDZRSKSSQQ & modelList[i].BDZRSKSSQQ != DateTime.Parse("1900-01-01"))
                        {
                            if (!sv.Cells[i + 5, 3].Text.Contains("--"))
                            {
                                sv.Cells[i + 5, 3].Text = modelList[i].BDZRSKSSQQ.ToString();
                            }
                        }
                        if (null != modelList[i].BDZRSKSSQZ & modelList[i].BDZRSKSSQZ != DateTime.Parse("1900-01-01"))
                        {
                            if (!sv.Cells[i + 5, 4].Text.Contains("--"))
                            {
                                sv.Cells[i + 5, 4].Text = modelList[i].BDZRSKSSQZ.ToString();
                            }
                        }
                        if (!sv.Cells[i + 5, 5].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 5].Text = modelList[i].JSYJ.ToString();
                        }
                        if (!sv.Cells[i + 5, 6].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 6].Text = modelList[i].SL.ToString();
                        }
                        if (!sv.Cells[i + 5, 7].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 7].Text = modelList[i].DWSE.ToString();
                        }
                        if (!sv.Cells[i + 5, 8].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 8].Text = modelList[i].YNSE.ToString();
                        }
                        if (!sv.Cells[i + 5, 9].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 9].Text = modelList[i].YJSK.ToString();
                        }
                        if (!sv.Cells[i + 5, 10].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 10].Text = modelList[i].JMSE.ToString();
                        }
                        if (!sv.Cells[i + 5, 11].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 11].Text = modelList[i].YDZSE.ToString();
                        }
                        if (!sv.Cells[i + 5, 12].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 12].Text = modelList[i].YJDZSE.ToString();
                        }
                        if (!sv.Cells[i + 5, 13].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 13].Text = modelList[i].DZHS.ToString();
                        }
                        if (!sv.Cells[i + 5, 14].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 14].Text = modelList[i].BZ.ToString();
                        }
                        if (!sv.Cells[i + 5, 15].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 15].Text = modelList[i].Flag1.ToString();
                        }
                    }
                    // Runs once, after every row has been added and filled.
                    AddLineFormula();
                }
                else
                {
                    //设置缺省值

                    //单报情况
                    try
                    {
                        // Default period: dt11 is the first day of the current month, and adding
                        // one month and subtracting one day gives that month's last day. For
                        // example, in February of a leap year the period runs from day 1 to day
                        // 29. Both dates go into the header period cells as short-date text.
                        DateTime dt = DateTime.Now;
                        DateTime dt11 = new DateTime(dt.Year, dt.Month, 1);
                        dt = dt11.AddMonths(1);
                        DateTime dt2 = dt.AddDays(-1);

                        sv.Cells[2, 12].Text = dt11.ToShortDateString().ToString();
                        sv.Cells[3, 12].Text = dt2.ToShortDateString().ToString();

                        ((DateTimeCellType)sv.Cells[(sv.RowCount - 8), 3].CellType).DateDefault = DateTime.Now;
                        ((DateTimeCellType)sv.Cells[(sv.RowCount - 8), 4].CellType).DateDefault = DateTime.Now;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    // New declarations default to formulas switched on, again applied by calling
                    // the handler directly so the state takes effect even if Checked was already
                    // true.
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);

                    //设置上期征收日期区间
                    LoadSQSJ();

                    //增加本期征收项目
                    SetBGMZsxm();
                }
                #endregion 取得申报数据
            }
        }
        #endregion 修改业务时间  委托代征税款报告表
    }
}
