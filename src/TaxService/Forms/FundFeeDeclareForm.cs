/*
 * Drives a Windows Forms entry screen for report 20001001. The report is kept as a tagged sheet in
 * a FarPoint Spread workbook, alongside the other catalogue reports of group 20002. The
 * constructor fixes the filing period and deadline from pre-declaration or registration records.
 * Shown warns when the deadline has passed, builds pubXMLFileLst, creates the sheets and forces a
 * load of the active sheet; each later activation loads a sheet's template and then its data, once
 * per sheet, through Load_SB_Data. Saving validates with Check_Data, then writes a header record
 * and line rows keyed by the BXH the store assigns. The layout is positional: header rows 0–4,
 * data lines from index 5, totals at RowCount-3, signer row at RowCount-2 and handler row at
 * RowCount-1. strSQ, the per-sheet flags in pubXMLFileLst and the bIsClickSheet gate are shared by
 * all of these steps.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using FarPoint.Win.Spread;
using System.IO;
using NPOI.HSSF.UserModel;
using System.Drawing;
using System.Collections;
using Pelbevio.eTax.Common.Interface;
using System.Linq;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_TYSB_CBJ : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Toolbar commands; their visibility is reset per sheet in fpSpread1_ActiveSheetChanged
        /// and per module in the Load handler.
        /// </summary>
        private ToolStrip toolStrip1;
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
        /// <summary>
        /// Holds one sheet per report. Every sheet's Tag is cast to int and compared with a report
        /// code, so each sheet must carry an int Tag, or the casts throw InvalidCastException.
        /// </summary>
        private FpSpread fpSpread1;
        private ToolStripButton tsbTBSM;
        private ToolStripButton tsbFormula;
        private ToolStripButton tsbExcelImport;
        private ToolStripButton tsbExcelDownload;
        /// <summary>
        /// Tab panel in the lower half of scTBSM. Its tabs show the filling notes for the active
        /// report, the required reports still unsaved, and the audit results returned by a
        /// declaration.
        /// </summary>
        private TabControl tcInfo;
        private TabPage tpTBSM;
        private TextBox txtTBSM;
        private TabPage tpBXX;
        /// <summary>
        /// Bound to the unsaved required reports after declaring. DataBindingComplete then fills
        /// the name, required and saved cells by hand.
        /// </summary>
        private DataGridView dgvBXX;
        private DataGridViewTextBoxColumn colOrderNo;
        private DataGridViewTextBoxColumn colTS_BB_BXXBSM;
        private DataGridViewTextBoxColumn colIsMust;
        private DataGridViewTextBoxColumn colIsSaved;
        private TabPage tpSHJG;
        private ToolStripButton tsbFullScreen;
        /// <summary>
        /// Bound to the declaration dialog's result list. Its columns take their values through
        /// DataPropertyName.
        /// </summary>
        private DataGridView dgvSHJG;
        private DataGridViewTextBoxColumn colResultBSM;
        private DataGridViewTextBoxColumn colResultLC;
        private DataGridViewTextBoxColumn colResultSHGX;
        private DataGridViewTextBoxColumn colResultGZMS;

        /// <summary>
        /// Filing period as "start-end" in yyyyMMdd form, e.g. "20240101-20241231". It keys the
        /// saved declaration record (TS_BB_BSY) and the lock check, so it must match the format
        /// used when the record was saved.
        /// </summary>
        string strSQ = string.Empty; //申请申报的所属期起止
        /// <summary>
        /// Period start as yyyyMMdd. init_var needs it to hold eight digits before it builds sqq.
        /// </summary>
        string sq_q = string.Empty; //所属期起
        /// <summary>
        /// Period end as yyyyMMdd. When a line is prefilled from a registration record, it is
        /// written to row 5, column 3.
        /// </summary>
        string sq_z = string.Empty; //所属期止
        /// <summary>
        /// sqq and sqz hold the same period as yyyy-MM-dd, for comparison with the RDYXQQ/RDYXQZ
        /// text columns in the tax-registration query.
        /// </summary>
        string sqq = string.Empty;
        string sqz = string.Empty;
        /// <summary>
        /// Filing deadline as yyyyMMdd. It is compared as a string with dqrq, which works only
        /// because both are fixed-width yyyyMMdd.
        /// </summary>
        string xqrq = string.Empty;
        /// <summary>
        /// Captured when the form instance is created. Shown compares the deadline with this value,
        /// not with the time Shown runs.
        /// </summary>
        string dqrq = DateTime.Now.ToString("yyyyMMdd");

        /// <summary>
        /// Defaults to the data-report module. The ModuleType setter must be used before the form
        /// loads, because the Load handler reads this value once to hide buttons.
        /// </summary>
        EnumModuleType pubModuleType = EnumModuleType.TSSBDataReport;
        /// <summary>
        /// One entry per report sheet. It carries per-sheet flags (IsLoadXML, IsLoadData, formula
        /// and editing state) that the FpSOperater helpers read and write.
        /// </summary>
        IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();//定义一个类，在打开窗体时初始化
        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged. Only a tab click or an explicit set lets the
        /// handler reload a sheet.
        /// </summary>
        bool bIsClickSheet = false;

        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 初始化


        /// <summary>
        /// init_var runs in the constructor, so the period and deadline are fixed before Shown
        /// compares them.
        /// </summary>
        public frmTS_TYSB_CBJ()
        {
            InitializeComponent();
            // Runs database queries during construction, so PublicInfo.Sys_Comp must already hold
            // the filer's G3_djxh when the form is created.
            init_var();
        }

        /// <summary>
        /// SQL 字符串值转义
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles every single quote so a value can sit inside a quoted literal of the filter
            // strings below. Example: a'b becomes a''b. A null value passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 初始化属性变量
        /// </summary>
        public void init_var()
        {

            //获得具本税种的年限
            ITS_YSBXX bll = BLLFactory.BLLInstance.CreateTS_YSBXX();
            // Only the current year and the two-digit month are matched, e.g. ND='2024' and
            // YF='03'.
            IList<TS_YSBXX> list_YSBXX = bll.GetModelList("djxh = '" + SqlText(PublicInfo.Sys_Comp.G3_djxh) + "' and ZSXM_DM  = '30218' and  ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' AND ZSDLFSDM = '0' order by ZSXM_DM");
            // Only the first pre-declaration row supplies the deadline and period; any further
            // rows are ignored here.
            if (list_YSBXX.Count > 0)
            {
                // These three values are later used as yyyyMMdd text: the deadline in a string
                // comparison, and the period in the substring splits below.
                xqrq = list_YSBXX[0].SBQX;
                sq_q = list_YSBXX[0].SKSSQQ;
                sq_z = list_YSBXX[0].SKSSQZ;
            }
            else
            {
                // With no pre-declaration record the deadline is today, so the overdue prompt in
                // Shown never fires on this path.
                xqrq = DateTime.Now.ToString("yyyyMMdd");
                // Fallback lookup of effective registration rows for this filer and item code,
                // with no date filter. Only the first row, ordered by ZSPM_DM, is used.
                IList<TS_SFZRDXXB> lstTS_SFZRDXXB = BLLFactory.BLLInstance.CreateTS_SFZRDXXB().GetModelList("DJXH ='" + SqlText(PublicInfo.Sys_Comp.G3_djxh) + "' and ZSXM_DM = '30218' and NSQX_DM in ( '11','99' ) AND ZSDLFS_DM = '0' AND YXBZ = 'Y' order by ZSPM_DM");
                if (lstTS_SFZRDXXB.Count > 0)
                {
                    // Both sides are yyyy-MM-dd text, so a string compare orders them as dates.
                    if (string.Compare(lstTS_SFZRDXXB[0].RDYXQQ, TS_SB_Date.YearString + "-01-01") < 0)
                    {
                        // A registration starting before January 1 of the year given by
                        // TS_SB_Date.YearString is replaced by TS_SB_Date.YearStartString1. That
                        // value needs at least eight characters for sqq to be built below.
                        sq_q = TS_SB_Date.YearStartString1;
                    }
                    else
                    {
                        // Converts "yyyy-MM-dd" to yyyyMMdd, e.g. "2024-03-15" becomes "20240315".
                        sq_q = lstTS_SFZRDXXB[0].RDYXQQ.Substring(0, 4) + lstTS_SFZRDXXB[0].RDYXQQ.Substring(5, 2) + lstTS_SFZRDXXB[0].RDYXQQ.Substring(8, 2);
                    }
                    
                    // On this path the period end always comes from TS_SB_Date.YearEndString1,
                    // whatever the registration's own end date is.
                    sq_z = TS_SB_Date.YearEndString1;
                }

            }
            // If neither query returned a row, sq_q and sq_z are still empty, and sqq and sqz are
            // left empty as well.
            if (sq_q.Length >= 8 && sq_z.Length >= 8)
            {
                // Splits yyyyMMdd into yyyy-MM-dd. Example: "20240315" becomes "2024-03-15", and
                // "20241231" becomes "2024-12-31" for sqz.
                sqq = sq_q.Substring(0, 4) + "-" + sq_q.Substring(4, 2) + "-" + sq_q.Substring(6, 2);
                sqz = sq_z.Substring(0, 4) + "-" + sq_z.Substring(4, 2) + "-" + sq_z.Substring(6, 2);
            }
            // Example: sq_q "20240315" and sq_z "20241231" give strSQ "20240315-20241231".
            strSQ = sq_q + "-" + sq_z;
        }

        /// <summary>
        /// 模块类型（申报||报表）
        /// </summary>
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }

        /// <summary>
        /// Rebuilds pubXMLFileLst from the report catalogue for group 20002, ordered by OrderNo.
        /// Required reports start visible. Any report already chosen for this filer and period is
        /// made visible too.
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // Clearing first makes a repeated call rebuild the list rather than append to it.
            pubXMLFileLst.Clear();
            // Reads the catalogue for group 20002 through a direct BLL instance, not through
            // BLLFactory as the other lookups do.
            List<TS_BB_BXX> lstMain = new BLL.TS_BB_BXX().GetModelList(20002);
            // The OrderNo order becomes the order of pubXMLFileLst. The export loop pairs
            // pubXMLFileLst[i] with sheet i, so the two orders need to agree.
            lstMain = lstMain.OrderBy(r => r.OrderNo).ToList<TS_BB_BXX>();
            for (int i = 0; i < lstMain.Count; i++)
            {
                // Each entry starts with IsLoadXML and IsLoadData false, so the first activation
                // of each sheet loads both its template and its data. XmlPath is resolved under
                // TaxService\BBBY beside the executable.
                TS_XMLFileInfoEx dt = new TS_XMLFileInfoEx
                {
                    TS_BB_BXX = lstMain[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\TaxService\BBBY", lstMain[i].XmlPath),
                    IsMust = lstMain[i].IsMust == 1 ? true : false,
                    IsVisible = (lstMain[i].IsMust == 1 ? true : false),
                    IsLoadXML = false,
                    IsLoadData =false
                };
                pubXMLFileLst.Add(dt);
            }
            //2、根据SBQX查所属期
            List<TS_BB_BXXSel> lstBBBChoose = new BLL.TS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 20002, strSQ);
            for (int i = 0; i < lstBBBChoose.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    // The break stops at the first catalogue entry with a matching BDH. This
                    // assumes BDH is unique in the catalogue.
                    if (lstBBBChoose[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }
        #endregion

        #region 加载数据


        /// <summary>
        /// 加载表数据
        /// </summary>
        /// <param name="inBDH"></param>
        private void Load_SB_Data(int inBDH)
        {

            // If no sheet carries this Tag, sv stays as a new empty SheetView.
            SheetView sv = new SheetView();
            // Scans every sheet and keeps the last one whose Tag equals inBDH. A sheet whose Tag
            // is not an int makes the cast throw.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }
            // Enforces the order of calls: the sheet's template must be loaded before its data.
            // Otherwise an exception is thrown; the export loop catches it and logs it.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw (new Exception("没有有加载XML"));
                    }
                }
            }
            // The loaded flag is set before any data is filled in. If filling then fails, the
            // sheet still counts as loaded, and later activations skip it.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // Formula state is reapplied on every activation, even when the data is
                    // already loaded.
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
            //残疾人就业保障金 

            if (inBDH == 20001001)
            {
                LoadTYSB20001001(sv);
            }
        }

        /// <summary>
        /// 加载残疾人就业保障金 
        /// </summary>
        /// <param name="sv"></param>
        private void LoadTYSB20001001(SheetView sv)
        {
            // Header and signer cells are written to the active sheet, while line data is written
            // to sv. The two only match when this sheet is active, which is the case when the
            // activation handler calls this.
            fpSpread1.ActiveSheet.Cells[1, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            // Writes the signer row (RowCount-2): the operator name in column 1 and today's date
            // as yyyyMMdd in column 3. The saved-record path below may overwrite both.
            fpSpread1.ActiveSheet.Cells[sv.RowCount - 2, 1].Text = PublicInfo.Sys_Comp.G3_bsrxm.ToString();
            fpSpread1.ActiveSheet.Cells[sv.RowCount - 2, 3].Text = DateTime.Now.ToString("yyyyMMdd");

            // Attaches the ID-type code list to the handler row, column 3. Check_Data later
            // requires this cell to be filled.
            FpSOperater.SetComLstCodeNameTSDATA(sv, fpSpread1.ActiveSheet.RowCount - 1, 3, "sfzjlx");
            //获取申报款项数据
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20001001, strSQ);
            // Data comes from one of three sources, in this order: the previously saved
            // declaration, then this month's pre-declaration lines, then a single line from the
            // tax-registration record.
            if (bsy == null)
            {
                ITS_YSBXX YSBXXbll = BLLFactory.BLLInstance.CreateTS_YSBXX();
                // Same pre-declaration query as init_var, matched on the current year and
                // two-digit month.
                IList<TS_YSBXX> list_YSBXX = YSBXXbll.GetModelList("djxh = '" + SqlText(PublicInfo.Sys_Comp.G3_djxh) + "' and ZSXM_DM = '30218' and  ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' AND ZSDLFSDM = '0' order by ZSXM_DM");
                if (list_YSBXX.Count > 0)//从预申报表中加载数据
                {
                    for (int i = 0; i <= list_YSBXX.Count - 1; i++)
                    {
                        // The template holds one data row, so a row is added only from the second
                        // record on. AddLineTYSB20001001 clears the bottom data row, and that row
                        // is index i + 5, the one written next.
                        if (i > 0)
                        {
                            AddLineTYSB20001001();
                        }
                        // Codes go into Value. SetComLstCodeNameTSDATA then attaches the code
                        // lists; the item list for column 1 is chosen from the column 0 code.
                        sv.Cells[i + 5, 0].Value = list_YSBXX[i].ZSXM_DM.ToString();
                        sv.Cells[i + 5, 1].Value = list_YSBXX[i].ZSPM_DM.ToString();
                        sv.Cells[i + 5, 2].Text = list_YSBXX[i].SKSSQQ.ToString();
                        sv.Cells[i + 5, 3].Text = list_YSBXX[i].SKSSQZ.ToString();
                        FpSOperater.SetComLstCodeNameTSDATA(sv, i + 5, 0, "zsxm");
                        FpSOperater.SetComLstCodeNameTSDATA(sv, i + 5, 1, TS_BB_CodeToText.TS_SD_Comlst_ZSXM(list_YSBXX[i].ZSXM_DM.ToString()));
                    }
                }
                else
                {
                    // Only registrations valid today are used, whereas RemoveRows_20001001 filters
                    // on the filing period instead.
                    IList<TS_SFZRDXXB> lstTS_SFZRDXXB = BLLFactory.BLLInstance.CreateTS_SFZRDXXB().GetModelList("DJXH ='" + SqlText(PublicInfo.Sys_Comp.G3_djxh) + "' and ZSXM_DM = '30218' and NSQX_DM in ( '11','99' ) AND ZSDLFS_DM = '0' AND YXBZ = 'Y' AND RDYXQQ <= '" + DateTime.Now.ToString("yyyy-MM-dd") + "' AND RDYXQZ >= '" + DateTime.Now.ToString("yyyy-MM-dd") + "' order by ZSPM_DM");

                    if (lstTS_SFZRDXXB.Count > 0)
                    {
                        sv.Cells[5, 0].Value = lstTS_SFZRDXXB[0].ZSXM_DM.ToString();
                        sv.Cells[5, 1].Value = lstTS_SFZRDXXB[0].ZSPM_DM.ToString();
                        sv.Cells[5, 2].Text = sq_q;
                        sv.Cells[5, 3].Text = sq_z;
                        FpSOperater.SetComLstCodeNameTSDATA(sv, 5, 0, "zsxm");
                        FpSOperater.SetComLstCodeNameTSDATA(sv, 5, 1, TS_BB_CodeToText.TS_SD_Comlst_ZSXM(lstTS_SFZRDXXB[0].ZSXM_DM.ToString()));
                    }
                }
            }
            else if (bsy != null)//从申报款项表中加载数据
            {
                // Restores the saved formula-check flag. Lines 331–332 then force it back on, so
                // the saved value does not persist on screen.
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Rows are placed in list order as the store returns them. Nothing here sorts them
                // by lc.
                IList<TS_TYSB_20001001> lstBBBMAIN = BLLFactory.BLLInstance.CreateTS_TYSB_20001001().GetModelList("BXH=" + bsy.BXH);
                if (lstBBBMAIN.Count > 0)
                {
                    // The saved list includes the totals row as its last entry, since
                    // SaveTYSB20001001 stores rows 5 through RowCount-3. So Count-1 lines are
                    // restored and the last record is skipped. Example: 3 records give 2 data rows
                    // and 1 added line.
                    for (int i = 0; i <= lstBBBMAIN.Count - 2; i++)
                    {
                        // No row is added on the final pass, because the template's own data row
                        // absorbs one record.
                        if (i != lstBBBMAIN.Count - 2)
                        {
                            AddLineTYSB20001001();
                        }

                        // On this path the code columns are set through Text, whereas both prefill
                        // paths set Value.
                        sv.Cells[i + 5, 0].Text = lstBBBMAIN[i].zsxm.ToString();
                        sv.Cells[i + 5, 1].Text = lstBBBMAIN[i].zspm.ToString();
                        sv.Cells[i + 5, 2].Text = lstBBBMAIN[i].sqq.ToString();
                        sv.Cells[i + 5, 3].Text = lstBBBMAIN[i].sqz.ToString();
                        sv.Cells[i + 5, 4].Text = lstBBBMAIN[i].ysx.ToString();
                        sv.Cells[i + 5, 5].Text = lstBBBMAIN[i].jcx.ToString();
                        sv.Cells[i + 5, 6].Text = lstBBBMAIN[i].jsyj.ToString();
                        sv.Cells[i + 5, 7].Text = lstBBBMAIN[i].sl.ToString();
                        sv.Cells[i + 5, 8].Text = lstBBBMAIN[i].ssccs.ToString();
                        sv.Cells[i + 5, 9].Text = lstBBBMAIN[i].ynse.ToString();
                        sv.Cells[i + 5, 10].Text = lstBBBMAIN[i].jmse.ToString();
                        sv.Cells[i + 5, 11].Text = lstBBBMAIN[i].yjse.ToString();
                        sv.Cells[i + 5, 12].Text = lstBBBMAIN[i].ybse.ToString();

                        FpSOperater.SetComLstCodeNameTSDATA(sv, i + 5, 0, "zsxm");
                        FpSOperater.SetComLstCodeNameTSDATA(sv, i + 5, 1, TS_BB_CodeToText.TS_SD_Comlst_ZSXM(lstBBBMAIN[i].zsxm.ToString()));
                    }
                }
                // Header details saved with the lines under the same BXH. Only the first record is
                // read.
                IList<TS_DSSBB_MAIN> lstDSSBB = BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + bsy.BXH);
                if (lstDSSBB.Count > 0)
                {
                    sv.Cells[1, 6].Text = lstDSSBB[0].nsrmc;
                    sv.Cells[1, 1].Text = lstDSSBB[0].nsrsbh;
                    // The saved values overwrite the header and signer cells written at the start
                    // of this method.
                    sv.Cells[sv.RowCount - 2, 1].Text = lstDSSBB[0].sqr;
                    sv.Cells[sv.RowCount - 2, 6].Text = lstDSSBB[0].slr;
                    sv.Cells[sv.RowCount - 2, 9].Text = lstDSSBB[0].slrq;
                    sv.Cells[sv.RowCount - 2, 3].Text = lstDSSBB[0].bz;

                    // dlrdz holds the ID-type code taken from handler-row column 3 at save time.
                    // It is restored as Value, so the attached code list can show its name.
                    sv.Cells[sv.RowCount - 1, 3].Value = lstDSSBB[0].dlrdz.ToString();
                    sv.Cells[sv.RowCount - 1, 9].Text = lstDSSBB[0].dlrsfzh;
                }

            }
            // The load always ends with formula checking on, so the totals formulas and validation
            // apply.
            tsbFormula.Checked = true;
            tsbFormula_CheckedChanged(null, null);
            // Refreshes the report-status display for this period after the data is filled in.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);

        }
        #endregion

        #region 保存数据


        /// <summary>
        /// 保存前的数据校验
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private bool Check_Data(SheetView sv)
        {
            // Commits the cell being edited so its latest text is validated.
            fpSpread1.StopCellEditing();
            // With formula checking off, every check is skipped and the sheet is accepted as it
            // stands.
            if (tsbFormula.Checked)//公式校验
            {
                #region 残疾人就业保障金
                if ((int)sv.Tag == 20001001)
                {
                    // The handler row (RowCount-1) needs an ID type in column 3 and an ID number
                    // in column 9. Both are read from the active sheet rather than from sv.
                    if (fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 3].Text == "" || fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 3].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "办理人员身份证件类型不能为空，请选择征收项目！");
                        return false;
                    }
                    if (fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 9].Text == "" || fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 9].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "办理人员身份证件号码不能为空，请选择征收项目！");
                        return false;
                    }
                    // The upper bound RowCount - 2 is exclusive, so the totals row (RowCount-3) is
                    // checked too.
                    for (int i = 5; i < sv.RowCount - 2; i++)
                    {
                        if (sv.Cells[i, 0].Text == "" || sv.Cells[i, 0].Text == null)
                        {
                            // Messages give 1-based row numbers. Example: index 5 is reported as
                            // row 6.
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行征收项目不能为空，请选择征收项目！");
                            return false;
                        }
                        if (sv.Cells[i, 1].Text == "" || sv.Cells[i, 1].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行征收品目不能为空，请选择征收品目！");
                            return false;
                        }
                        // A line with an empty paid amount (column 11) skips the amount
                        // comparison.
                        if (sv.Cells[i, 11].Text == "" || sv.Cells[i, 11].Text == null)
                        {
                            continue;
                        }
                        else if (Convert.ToDecimal(sv.Cells[i, 11].Text) > Convert.ToDecimal(sv.Cells[i, 9].Text))
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行本期已缴税（费）额应小于本期应纳税（费）额");
                            return false;
                        }
                    }
                }
                #endregion
            }
            return true;
        }

        #region 通用申报-残保金申报表

        /// <summary>
        /// 保存通用申报>残保金申报表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveTYSB20001001(SheetView sheet)
        {
            // ibdh is the sheet Tag. It only selects the formula flag; the record itself is always
            // saved under 20001001.
            int ibdh = (int)sheet.Tag;
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20001001, strSQ);
            // A header is created only once per filer and period; later saves update it.
            if (bsy == null)
            {
                TS_BB_BSY bsyadd = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20001001,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, ibdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(bsyadd);
                // The record is read back after Add to obtain the BXH the store assigns; the line
                // rows are keyed on it.
                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20001001, strSQ);
            }
            if (bsy != null)
            {
                // The header is updated on every save, to record whether formula checking is on
                // for this sheet.
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, ibdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);
                // Row bounds below come from the active sheet, while cell values come from sheet.
                // tsbSave_Click passes the active sheet, so the two agree.
                var spActSheet = fpSpread1.ActiveSheet;
                List<TS_TYSB_20001001> lstbbbmain = new List<TS_TYSB_20001001>();

                // Saves every row from index 5 through the totals row inclusive. The loader skips
                // the last stored row for this reason.
                for (int i = 5; i <= fpSpread1.ActiveSheet.RowCount - 3; i++)
                {
                    TS_TYSB_20001001 spMain = new TS_TYSB_20001001();
                    // lc stores the 1-based row number, e.g. index 5 gives lc 6. The code columns
                    // use Value.ToString(), which throws NullReferenceException when a code cell
                    // was never set. Amounts are converted from cell text by TS_DataConvert.
                    spMain = new TS_TYSB_20001001
                    {
                        bxh = bsy.BXH,
                        lc = i + 1,
                        zsxm = sheet.Cells[i, 0].Value.ToString(),
                        zspm = sheet.Cells[i, 1].Value.ToString(),
                        sqq = sheet.Cells[i, 2].Text,
                        sqz = sheet.Cells[i, 3].Text,
                        ysx = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                        jcx = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                        jsyj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                        ssccs = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text),
                        ynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text),
                        jmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text),
                        yjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text),
                        ybse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text)
                    };
                    // Re-applying the SUM formulas on each row keeps the totals in step before the
                    // total row itself is read.
                    Cumulative_20001001();//算和
                    fpSpread1.StopCellEditing();
                    lstbbbmain.Add(spMain);
                }
                //保存申请报表主表
                List<TS_DSSBB_MAIN> lstbbbma = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN BBBMA = new TS_DSSBB_MAIN();
                BBBMA = new TS_DSSBB_MAIN
                {
                    bxh = bsy.BXH,
                    lc = 1,
                    bdh = (int)sheet.Tag,
                    glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrsbh = sheet.Cells[1, 1].Text.Trim(),
                    nsrmc = sheet.Cells[1, 6].Text.Trim(),
                    xmdm = string.Empty,
                    xmmc = string.Empty,
                    sqq = sheet.Cells[5, 2].Text.Trim(),
                    sqz = sheet.Cells[5, 3].Text.Trim(),
                    tbrq = DateTime.Now.ToString("yyyyMMdd"),
                    nsrlb = string.Empty,
                    zclx = string.Empty,
                    hy = string.Empty,
                    sfzjlx = string.Empty,
                    sfzjmc = string.Empty,
                    sfzjhm = string.Empty,
                    lxr = string.Empty,
                    lxfs = string.Empty,
                    nsrdz = string.Empty,
                    xmdz = string.Empty,
                    yzbm = string.Empty,
                    khyh = string.Empty,
                    yhzh = string.Empty,
                    zgbm = string.Empty,
                    sfqswp = string.Empty,
                    ksmj = 0,
                    zyczmj = 0,
                    ysmj = 0,
                    ptysmj = 0,
                    fptysmj = 0,
                    qtysmj = 0,
                    sbclsl = 0,
                    sbcbsl = 0,
                    sgsl = 0,
                    sgjk = 0,
                    qccjlx = 0,
                    yslxzj = 0,
                    bsqr = string.Empty,
                    sqr = sheet.Cells[spActSheet.RowCount - 2, 1].Text.Trim(),
                    bsqrdz = string.Empty,
                    smr = string.Empty,
                    bsry = string.Empty,
                    cwfzr = string.Empty,
                    fddbr = string.Empty,
                    fddbrlxdh = string.Empty,
                    dlr = string.Empty,
                    dlrsfzh = sheet.Cells[spActSheet.RowCount - 1, 9].Text.Trim(),
                    dlrdz = sheet.Cells[spActSheet.RowCount - 1, 3].Value.ToString(),
                    jbr = string.Empty,
                    jbrlxdh = string.Empty,
                    dlrgz = string.Empty,
                    slr = sheet.Cells[spActSheet.RowCount - 2, 6].Text.Trim(),
                    slrq = sheet.Cells[spActSheet.RowCount - 2, 9].Text.Trim(),
                    sljg = string.Empty,
                    bz = sheet.Cells[spActSheet.RowCount - 2, 3].Text.Trim()
                };
                fpSpread1.StopCellEditing();
                lstbbbma.Add(BBBMA);
                //保存申报款项数据
                BLLFactory.BLLInstance.CreateTS_TYSB_20001001().DeleteAddTran(bsy.BXH, lstbbbmain);
                BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(bsy.BXH, lstbbbma);

            }
            // The log entry is written on every call that gets this far, whether or not a header
            // was found.
            new Common.Public.PublicInfo().AddOprLog("通用申报（基金规费）-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        #endregion

        #endregion

        #region 事件


        /// <summary>
        /// 窗体加载
        /// </summary>

        private void frmOD_TYSB_SmallQY_Load(object sender, EventArgs e)
        {
            #region 操作权限限制
            // The taxation-report module is view-oriented, so the line-editing and declaration
            // buttons are hidden there.
            switch (pubModuleType)
            {
                case EnumModuleType.TSSBDataReport:
                    break;
                case EnumModuleType.TSTaxationReport:
                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;

                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
                default:
                    break;
            }
            #endregion


            // Lets pending layout finish before sizing, so scTBSM.Height is the real height.
            Application.DoEvents();
            // The info panel starts collapsed. The notes button and a declaration with results
            // open it again.
            scTBSM.Panel2Collapsed = true;
            // Integer arithmetic: a height of 499 gives 499 / 3 = 166, times 2 = 332.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            // The columns are defined in InitializeComponent. Turning auto-generation off stops
            // the bound lists from adding columns of their own.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            // The feedback button is hidden in both modules, after the switch has run.
            tsbFeedback.Visible = false;
        }
        /// <summary>
        /// 窗体显示
        /// </summary>
        private void frmOD_TYSB_Shown(object sender, EventArgs e)
        {
            // Dates are compared as yyyyMMdd strings, e.g. "20240115" < "20240120" means overdue.
            // Declining closes the form before any sheet loads.
            if (xqrq.CompareTo(dqrq) < 0)
            {
                if (MessageEx.ShowAskMsg("系统提示", "该税种本期申报已逾期！是否继续申报？") != DialogResult.OK)
                {
                    Close();
                    return;
                }
            }
            // Order matters here. The list must exist before LoadSpreadSheetEx builds sheets from
            // it, and the sheets must exist before the activation handler loads one.
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // Setting the flag and calling the handler directly forces the first sheet to load;
            // there is no tab click at startup.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            // Shows an extra notice only when PublicInfo.Sys_Comp.QYDM equals 22.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }

            // Shown on every opening that was not closed at the overdue prompt.
            MessageEx.ShowWarnMsg("满足工商登记注册未满3年的企业在职职工包含30人及以下请零申报残疾人保障金");
            
        }

        #region 主工具按钮

        /// <summary>
        /// 保存
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Blocks saving a sheet that is already declared for this period; IfCanEditMsg shows
            // its own message.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, strSQ))
            {
                return;
            }
            // Commits any cell still being edited so its text is included in validation and save.
            fpSpread1.StopCellEditing();

            try
            {
                //校验数据是否合法
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }
                // Only sheet 20001001 has a save routine. For any other tag, the method goes
                // straight to the success message.
                if ((int)fpSpread1.ActiveSheet.Tag == 20001001)
                {
                    SaveTYSB20001001(fpSpread1.ActiveSheet);
                }
                //保存数据
                MessageEx.ShowOkMsg("保存成功！");
                // Clears the unsaved-changes flag only after a successful save; the declare button
                // checks this flag.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception se)
            {
                // Any exception from validation or saving is logged and shown as a general error.
                // The sheet's editing flag stays set in that case.
                Log.Error(se);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // Written after a save attempt, whether it succeeded or failed. It is not written when
            // the lock check or validation returns early.
            new Common.Public.PublicInfo().AddOprLog("通用申报-残保费申报表-保存数据");
        }


        /// <summary>
        ///保存全部
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// 重填
        /// </summary>

        private void tsbClear_Click(object sender, EventArgs e)
        {
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, strSQ))
            {
                return;
            }
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                // This calls FpSOperater.ClearData on the sheet, not the form's own ClearData
                // method.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
                // Resets the sheet to one data row and prefills it again from the record sources.
                RemoveRows_20001001();

            }
            //重算
            fpSpread1_Change(null, null);
        }

        /// <summary>
        /// 申报
        /// </summary>

        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring requires every sheet to be saved first.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            frmTS_SB_Declare fTemp = new frmTS_SB_Declare();

            fTemp.EnumTS_SB_SZ = EnumTS_SB_SZLB.TYSBSMALLQY;
            // The declaration dialog runs modally. Its LstReport and LstResult are read only after
            // it closes.
            fTemp.ShowDialog();
            // Required reports that are still unsaved are listed in the info panel.
            List<TS_SB_SBReport> lstNotSaved = fTemp.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
            if (lstNotSaved.Count > 0)
            {
                dgvBXX.DataSource = lstNotSaved;
                tcInfo.SelectedTab = tpBXX;
            }
            if (fTemp.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = fTemp.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            // The info panel opens only when there are unsaved required reports or audit results
            // to show.
            if (lstNotSaved.Count > 0 || fTemp.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            // Locks declared sheets; a locked sheet is signalled by a red fore colour in cell
            // [0,0], which the next check reads.
            FpSOperater.DeclareLocked(fpSpread1, "30218", strSQ);

            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                tsbDeclare.Enabled = false;
                tsbSave.Enabled = false;
                tsbExtract.Enabled = false;
                tsbClear.Enabled = false;
            }
        }

        /// <summary>
        /// 反馈
        /// </summary>

        private void tsbFeedback_Click(object sender, EventArgs e)
        {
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
        /// 选择报表
        /// </summary>

        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> lstDiff = new List<TS_XMLFileInfoEx>();
            frmTS_BB_SelEx frmTemp = new frmTS_BB_SelEx(strSQ);

            // A fresh list is built for the dialog, so its edits do not touch the current list
            // unless OK is pressed. On cancel, the previous list is put back.
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frmTemp.pubXMLFileInfoLst = pubXMLFileLst;
            frmTemp.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.TYSBSMALLQY;
            if (frmTemp.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> lstAll = frmTemp.pubXMLFileInfoLst;
                for (int i = 0; i < lstAll.Count; i++)
                {
                    if (!lstAll[i].IsVisible)
                    {
                        continue;
                    }
                    else
                    {
                        for (int j = 0; j < pubXMLFileLst.Count; j++)
                        {
                            // The visibility test reads pubXMLFileLst[i] with the outer index, not
                            // j.
                            if ((pubXMLFileLst[j].TS_BB_BXX.BJC == lstAll[i].TS_BB_BXX.BJC) && !pubXMLFileLst[i].IsVisible)
                            {
                                lstDiff.Add(lstAll[i]); break;
                            }
                        }
                    }
                }
                // The list returned by the dialog replaces the current one, and the sheets are
                // rebuilt from it.
                pubXMLFileLst = lstAll;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // The progress window stays open for the whole loop and is closed on both the normal
            // and the error path.
            frmProgress pf = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
            try
            {
                pf.Show();
                // Activating each sheet in turn forces its one-time data load, so the export
                // contains every sheet's data. Progress is i * 100 / count, e.g. sheet 2 of 4
                // shows 50.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    pf.ProValue = (i * 100) / fpSpread1.Sheets.Count;
                    pf.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // Sets the click flag first; otherwise the activation handler would return
                        // without loading.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                pf.Close();
            }
            catch (Exception ex)
            {
                pf.Close();
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                return;
            }
            // Runs only if the activation loop completed; an error ends the method early.
            FpSOperater.ExportToExcel(fpSpread1, Text);
        }

        /// <summary>
        /// 填报说明
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // Keeps the button's check state and the panel's collapsed state in step.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// 公式校验
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // Setting Checked raises CheckedChanged, which applies the new state to the sheet.
            tsbFormula.Checked = !tsbFormula.Checked;
        }

        /// <summary>
        /// Called directly elsewhere with null arguments to push the button state into the
        /// per-sheet formula flag and the spreadsheet.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored for the active sheet's entry first; EnableFormula then applies
            // it, so the two calls must stay in this order.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
            {
                // Red text marks formula checking as on, black marks it as off.
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        #endregion

        #region Excel导入/模板下载

        private void ExcelImport()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel 文件(*.xls)|*.xls";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook workbook = new HSSFWorkbook(fs);
                HSSFSheet sheet = (HSSFSheet)workbook.GetSheetAt(0);
            }
        }

        /// <summary>
        /// Any exception, including one raised while opening the chosen file, is reported as an
        /// import error.
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！");
            }
        }

        private void ExcelDownload()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel 文件(*.xls)|*.xls";
            // The downloaded file contains only these encoded bytes, not an xls workbook.
            byte[] content = Encoding.Default.GetBytes("通用申报-下载模板");
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 20001001:
                    sfd.FileName = sfd.Title = "通用申报-残保金申报表";
                    break;
                default:
                    // Only sheet 20001001 has a download name; any other sheet reaches the catch
                    // in the click handler.
                    throw new Exception("表代号错误");
            }
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create overwrites any existing file of the same name.
                FileStream fs = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write);
                fs.Write(content, 0, content.Length);
                fs.Close();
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
                // The exception text is appended to the message, so the unknown-report-code case
                // shows its own text.
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        #endregion

        #region 提取/重填数据

        /// <summary>
        /// 清除数据
        /// </summary>
        private void ClearData()
        {
            // Visits every cell and blanks only those whose Tag text is "1"; all other cells keep
            // their contents.
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, j].Tag != null)
                    {
                        if (fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                        }
                    }
                }
            }
            // Moving the active cell away and back makes the grid refresh after the text changes.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);

        }
        /// <summary>
        /// 回车键代替Tab键被按下时激发
        /// </summary>

        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Enter moves to the next cell, as Tab does.
            if (e.KeyData == Keys.Return)
            {
                SendKeys.SendWait("{Tab}");
            }
        }
        #endregion



        /// <summary>
        /// Reloads the activated sheet only when bIsClickSheet is set. For this sheet the extract,
        /// line and import buttons are hidden, because rows are managed by prefill and reset.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            if (!bIsClickSheet)
            {
                return;
            }
            // For every sheet, the select, template-download and import buttons are hidden; only
            // the extract and line buttons differ between the two branches.
            if ((int)fpSpread1.ActiveSheet.Tag == 20001001)
            {
                tsbExtract.Visible = false;
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
                tsbSelect.Visible = false;
                tsbExcelDownload.Visible = false;
                tsbExcelImport.Visible = false;
            }
            else
            {
                tsbExtract.Visible = true;
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
                tsbSelect.Visible = false;
                tsbExcelDownload.Visible = false;
                tsbExcelImport.Visible = false;
            }
            // Cleared before loading, so activations triggered during the load do not reload.
            bIsClickSheet = false;
            // Loads the template for the active sheet before its data. Load_SB_Data throws if
            // IsLoadXML is still false at that point.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            // Shows the filling notes for the active report in txtTBSM.
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            FpSOperater.DeclareLocked(fpSpread1, "30218", strSQ);

            // Reapplies the totals formulas after loading.
            fpSpread1_Change(null, null);
            // Once a locked sheet disables these buttons, nothing in this handler enables them
            // again when another sheet is activated.
            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                tsbDeclare.Enabled = false;
                tsbSave.Enabled = false;
                tsbExtract.Enabled = false;
                tsbClear.Enabled = false;
            }
        }
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Arms the gate so the next activation reloads the sheet; the activation handler
            // clears it again.
            bIsClickSheet = true;
        }

        /// <summary>
        /// 是否有未保存的数据
        /// </summary>
        public bool IsEditing()
        {
            // Uses the same unsaved-data check that tsbDeclare_Click relies on before declaring.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any edit marks the active sheet as unsaved; only a successful save clears the mark.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        /// <summary>
        /// Recomputes the totals after every cell change, but only while formula checking is on.
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            if (tsbFormula.Checked)
            {
                // Only sheet 20001001 has totals formulas to reapply.
                if ((int)fpSpread1.ActiveSheet.Tag == 20001001)
                {
                    Cumulative_20001001();
                }
            }
        }

        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                // Each row is bound to a TS_SB_SBReport. The name cell is rewritten as BJC with
                // BSM in parentheses, replacing the bound value.
                TS_SB_SBReport report = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;
                dgvBXX.Rows[i].Cells[colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", report.TS_BB_BXX.BJC, report.TS_BB_BXX.BSM);
                if (report.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (report.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    // An unsaved report gets a red cross, so it stands out from the ticks.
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

        private void frmOD_TYSB_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape calls the same toggle as the toolbar button, so it switches the full-screen
            // state in either direction.
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }
        #endregion

        #region 接口
        public void UpdateSBState()
        {
        }

        #endregion




        private void tsbAddLine_Click(object sender, EventArgs e)
        {

            // Commits the cell being edited before rows shift, so its text stays in the right
            // cell.
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            else if ((int)fpSpread1.ActiveSheet.Tag == 20001001)
            {
                AddLineTYSB20001001();
            }
        }

        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            else if ((int)fpSpread1.ActiveSheet.Tag == 20001001)
            {
                fpSpread1.StopCellEditing();
                SheetView spActSheet = fpSpread1.ActiveSheet;
                // Deletes only a row between index 4 and the row above the signer row, and only
                // while more than 7 rows exist.
                if (spActSheet.RowCount > 7 && spActSheet.ActiveCell.Row.Index < (spActSheet.RowCount - 2) && spActSheet.ActiveCell.Row.Index >= 4)
                {
                    spActSheet.RemoveRows(spActSheet.ActiveCell.Row.Index, 1);
                    // Reapplies the SUM ranges, which must shrink by one row after the removal.
                    Cumulative_20001001();
                }
                else
                {
                    MessageEx.ShowInfoMsg("不能删除");
                }
            }
        }
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            if ((int)fpSpread1.ActiveSheet.Tag == 20001001)
            {
            }
        }

        /// <summary>
        /// 算合计
        /// </summary>
        private void Cumulative_20001001()
        {
            // Updates every sheet tagged 20001001, not only the active one.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 20001001)
                {
                    var sheet = fpSpread1.Sheets[i];
                    // The totals row is RowCount-3. Each formula sums from spreadsheet row 6
                    // (index 5) to the row just above it. Example: with 10 rows, the totals row is
                    // index 7 (spreadsheet row 8) and gets SUM(J6:J7). Columns J to M are indexes
                    // 9 to 12.
                    sheet.Cells[sheet.RowCount - 3, 9].Formula = "SUM(J6:J" + (sheet.RowCount - 3) + ")";
                    sheet.Cells[sheet.RowCount - 3, 10].Formula = "SUM(K6:K" + (sheet.RowCount - 3) + ")";
                    sheet.Cells[sheet.RowCount - 3, 11].Formula = "SUM(L6:L" + (sheet.RowCount - 3) + ")";
                    sheet.Cells[sheet.RowCount - 3, 12].Formula = "SUM(M6:M" + (sheet.RowCount - 3) + ")";
                }
            }
        }
        #region 增减行

        private void AddLineTYSB20001001()
        {
            for (int j = 0; j < fpSpread1.Sheets.Count; j++)
            {
                if ((int)fpSpread1.Sheets[j].Tag == 20001001)
                {
                    var sheet = fpSpread1.Sheets[j];
                    // Inserts a row just above the bottom data row. It then copies that bottom
                    // row, formats included because dataOnly is false, into the new row. Finally
                    // it resets the bottom row: amount columns get "0.00", and the others are
                    // blanked, including column 10. The last column is left untouched.
                    sheet.AddRows(sheet.RowCount - 4, 1);
                    // Example: with 9 rows, a row is inserted at index 5 and the old data row
                    // moves to index 6. That row is copied into index 5, and index 6 is then
                    // reset, so the existing entries stay at index 5 and the new blank line is
                    // index 6.
                    sheet.CopyRange(sheet.RowCount - 4, 0, sheet.RowCount - 5, 0, 1, sheet.ColumnCount, false);
                    for (int i = 0; i < sheet.ColumnCount - 1; i++)
                    {
                        if (!((i == 4) || (i == 5) || (i == 6) || (i == 7) || (i == 8) || (i == 9) || (i == 11) || (i == 12)))
                        {
                            sheet.Cells[sheet.RowCount - 4, i].Text = "";
                        }
                        else
                        {
                            sheet.Cells[sheet.RowCount - 4, i].Text = "0.00";
                        }
                    }
                    // The totals ranges are rebuilt so they cover the new line.
                    Cumulative_20001001();
                    break;
                }
            }
        }

        /// <summary>
        /// 通用申报>残保金申报表->重填
        /// </summary>
        private void RemoveRows_20001001()
        {
            fpSpread1.StopCellEditing();
            // Works on the active sheet, while AddLineTYSB20001001 finds its sheet by Tag. The two
            // match when sheet 20001001 is active, as when called from tsbClear_Click.
            SheetView spActSheet = fpSpread1.ActiveSheet;
            for (int j = 5; j <= spActSheet.RowCount - 4; j++)
            {

                if (fpSpread1.ActiveSheet.RowCount > 9)
                {
                    // Removes rows from index 6 until RowCount is 9. After the first pass the
                    // condition is false, so the loop repeats no work.
                    fpSpread1.ActiveSheet.RemoveRows(6, fpSpread1.ActiveSheet.RowCount - 9);
                }
            }
            fpSpread1.ActiveSheet.Cells[5, 0].Text = "";
            fpSpread1.ActiveSheet.Cells[5, 1].Text = "";
            fpSpread1.ActiveSheet.Cells[5, 2].Text = "";
            fpSpread1.ActiveSheet.Cells[5, 3].Text = "";
            fpSpread1.ActiveSheet.Cells[5, 4].Text = "0.00";
            fpSpread1.ActiveSheet.Cells[5, 5].Text = "0.00";
            fpSpread1.ActiveSheet.Cells[5, 6].Text = "0.00";
            fpSpread1.ActiveSheet.Cells[5, 7].Text = "0.00";
            fpSpread1.ActiveSheet.Cells[5, 8].Text = "0.00";
            fpSpread1.ActiveSheet.Cells[5, 9].Text = "0.00";
            fpSpread1.ActiveSheet.Cells[5, 10].Text = "";
            fpSpread1.ActiveSheet.Cells[5, 11].Text = "0.00";
            fpSpread1.ActiveSheet.Cells[5, 12].Text = "0.00";
            ITS_YSBXX YSBXXbll = BLLFactory.BLLInstance.CreateTS_YSBXX();
            // Same pre-declaration query as the initial load, with the item code written as an IN
            // list.
            IList<TS_YSBXX> list_YSBXX = YSBXXbll.GetModelList("djxh = '" + SqlText(PublicInfo.Sys_Comp.G3_djxh) + "' and ZSXM_DM  in ('30218') and  ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' AND ZSDLFSDM = '0' order by ZSXM_DM");
            if (list_YSBXX.Count > 0)
            {
                for (int i = 0; i <= list_YSBXX.Count - 1; i++)
                {
                    if (i > 0)
                    {
                        AddLineTYSB20001001();
                    }
                    spActSheet.Cells[i + 5, 0].Value = list_YSBXX[i].ZSXM_DM.ToString();
                    spActSheet.Cells[i + 5, 1].Value = list_YSBXX[i].ZSPM_DM.ToString();
                    spActSheet.Cells[i + 5, 2].Text = list_YSBXX[i].SKSSQQ.ToString();
                    spActSheet.Cells[i + 5, 3].Text = list_YSBXX[i].SKSSQZ.ToString();
                    FpSOperater.SetComLstCodeNameTSDATA(spActSheet, i + 5, 0, "zsxm");
                    FpSOperater.SetComLstCodeNameTSDATA(spActSheet, i + 5, 1, TS_BB_CodeToText.TS_SD_Comlst_ZSXM(list_YSBXX[i].ZSXM_DM.ToString()));

                }
                // The operator's name goes into the handler row, RowCount-1. The initial load
                // writes it into the signer row instead.
                fpSpread1.ActiveSheet.Cells[spActSheet.RowCount - 1, 1].Text = PublicInfo.Sys_Comp.G3_bsrxm.ToString();
            }
            else
            {
                // Unlike the initial load, this lookup filters registrations by the filing period:
                // a record must start on or before sqq and end on or after sqz.
                IList<TS_SFZRDXXB> lstTS_SFZRDXXB = BLLFactory.BLLInstance.CreateTS_SFZRDXXB().GetModelList("DJXH ='" + SqlText(PublicInfo.Sys_Comp.G3_djxh) + "' and ZSXM_DM = '30218' and NSQX_DM in ( '11','99' ) AND ZSDLFS_DM = '0' AND YXBZ = 'Y' AND RDYXQQ <= '" + SqlText(sqq) + "' AND RDYXQZ >= '" + SqlText(sqz) + "' order by ZSPM_DM");
                if (lstTS_SFZRDXXB.Count > 0)
                {
                    spActSheet.Cells[5, 0].Value = lstTS_SFZRDXXB[0].ZSXM_DM.ToString();
                    spActSheet.Cells[5, 1].Value = lstTS_SFZRDXXB[0].ZSPM_DM.ToString();
                    spActSheet.Cells[5, 2].Text = sq_q;
                    spActSheet.Cells[5, 3].Text = sq_z;
                    FpSOperater.SetComLstCodeNameTSDATA(spActSheet, 5, 0, "zsxm");
                    FpSOperater.SetComLstCodeNameTSDATA(spActSheet, 5, 1, TS_BB_CodeToText.TS_SD_Comlst_ZSXM(lstTS_SFZRDXXB[0].ZSXM_DM.ToString()));
                }

            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the component container when managed resources are being released, then
            // lets the base form dispose its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// Builds the toolbar, the horizontal split with the spreadsheet above and the info tabs
        /// below, and wires the form, spreadsheet and button event handlers. tsbFormula starts
        /// checked but hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTS_TYSB_CBJ));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.toolStrip1 = new ToolStrip();
            this.tsbSelect = new ToolStripButton();
            this.tsbExcelDownload = new ToolStripButton();
            this.tsbExcelImport = new ToolStripButton();
            this.tsbExtract = new ToolStripButton();
            this.tsbAddLine = new ToolStripButton();
            this.tsbDeleteLine = new ToolStripButton();
            this.tsbClear = new ToolStripButton();
            this.tsbSave = new ToolStripButton();
            this.tsbDeclare = new ToolStripButton();
            this.tsbFeedback = new ToolStripButton();
            this.tsbFormula = new ToolStripButton();
            this.tsbTBSM = new ToolStripButton();
            this.tsbPrint = new ToolStripButton();
            this.tsbExport = new ToolStripButton();
            this.tsbFullScreen = new ToolStripButton();
            this.saveFileDialog1 = new SaveFileDialog();
            this.scTBSM = new SplitContainer();
            this.fpSpread1 = new FpSpread();
            this.tcInfo = new TabControl();
            this.tpTBSM = new TabPage();
            this.txtTBSM = new TextBox();
            this.tpBXX = new TabPage();
            this.dgvBXX = new DataGridView();
            this.colOrderNo = new DataGridViewTextBoxColumn();
            this.colTS_BB_BXXBSM = new DataGridViewTextBoxColumn();
            this.colIsMust = new DataGridViewTextBoxColumn();
            this.colIsSaved = new DataGridViewTextBoxColumn();
            this.tpSHJG = new TabPage();
            this.dgvSHJG = new DataGridView();
            this.colResultBSM = new DataGridViewTextBoxColumn();
            this.colResultLC = new DataGridViewTextBoxColumn();
            this.colResultSHGX = new DataGridViewTextBoxColumn();
            this.colResultGZMS = new DataGridViewTextBoxColumn();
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
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new Size(20, 20);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsbSelect,
            this.tsbExcelDownload,
            this.tsbExcelImport,
            this.tsbExtract,
            this.tsbAddLine,
            this.tsbDeleteLine,
            this.tsbClear,
            this.tsbSave,
            this.tsbDeclare,
            this.tsbFeedback,
            this.tsbFormula,
            this.tsbTBSM,
            this.tsbPrint,
            this.tsbExport,
            this.tsbFullScreen});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(994, 27);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSelect
            // 
            this.tsbSelect.Image = ((Image)(resources.GetObject("tsbSelect.Image")));
            this.tsbSelect.ImageTransparentColor = Color.Magenta;
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Size = new Size(80, 24);
            this.tsbSelect.Text = "选择报表";
            this.tsbSelect.Click += new EventHandler(this.tsbSelect_Click);
            // 
            // tsbExcelDownload
            // 
            this.tsbExcelDownload.Image = Properties.Resources._30;
            this.tsbExcelDownload.ImageTransparentColor = Color.Magenta;
            this.tsbExcelDownload.Name = "tsbExcelDownload";
            this.tsbExcelDownload.Size = new Size(80, 24);
            this.tsbExcelDownload.Text = "模板下载";
            this.tsbExcelDownload.Click += new EventHandler(this.tsbExcelDownload_Click);
            // 
            // tsbExcelImport
            // 
            this.tsbExcelImport.Image = Properties.Resources._9;
            this.tsbExcelImport.ImageTransparentColor = Color.Magenta;
            this.tsbExcelImport.Name = "tsbExcelImport";
            this.tsbExcelImport.Size = new Size(56, 24);
            this.tsbExcelImport.Text = "导入";
            this.tsbExcelImport.Click += new EventHandler(this.tsbExcelImport_Click);
            // 
            // tsbExtract
            // 
            this.tsbExtract.Image = ((Image)(resources.GetObject("tsbExtract.Image")));
            this.tsbExtract.ImageTransparentColor = Color.Magenta;
            this.tsbExtract.Name = "tsbExtract";
            this.tsbExtract.Size = new Size(56, 24);
            this.tsbExtract.Text = "提取";
            // 
            // tsbAddLine
            // 
            this.tsbAddLine.Image = ((Image)(resources.GetObject("tsbAddLine.Image")));
            this.tsbAddLine.ImageTransparentColor = Color.Magenta;
            this.tsbAddLine.Name = "tsbAddLine";
            this.tsbAddLine.Size = new Size(68, 24);
            this.tsbAddLine.Text = "增加行";
            this.tsbAddLine.Click += new EventHandler(this.tsbAddLine_Click);
            // 
            // tsbDeleteLine
            // 
            this.tsbDeleteLine.Image = ((Image)(resources.GetObject("tsbDeleteLine.Image")));
            this.tsbDeleteLine.ImageTransparentColor = Color.Magenta;
            this.tsbDeleteLine.Name = "tsbDeleteLine";
            this.tsbDeleteLine.Size = new Size(68, 24);
            this.tsbDeleteLine.Text = "删除行";
            this.tsbDeleteLine.Click += new EventHandler(this.tsbDeleteLine_Click);
            // 
            // tsbClear
            // 
            this.tsbClear.Image = ((Image)(resources.GetObject("tsbClear.Image")));
            this.tsbClear.ImageTransparentColor = Color.Magenta;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new Size(56, 24);
            this.tsbClear.Text = "重填";
            this.tsbClear.Click += new EventHandler(this.tsbClear_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Image = ((Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new Size(56, 24);
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new EventHandler(this.tsbSave_Click);
            // 
            // tsbDeclare
            // 
            this.tsbDeclare.Image = ((Image)(resources.GetObject("tsbDeclare.Image")));
            this.tsbDeclare.ImageTransparentColor = Color.Magenta;
            this.tsbDeclare.Name = "tsbDeclare";
            this.tsbDeclare.Size = new Size(56, 24);
            this.tsbDeclare.Text = "申报";
            this.tsbDeclare.Click += new EventHandler(this.tsbDeclare_Click);
            // 
            // tsbFeedback
            // 
            this.tsbFeedback.Image = ((Image)(resources.GetObject("tsbFeedback.Image")));
            this.tsbFeedback.ImageTransparentColor = Color.Magenta;
            this.tsbFeedback.Name = "tsbFeedback";
            this.tsbFeedback.Size = new Size(56, 24);
            this.tsbFeedback.Text = "反馈";
            this.tsbFeedback.Click += new EventHandler(this.tsbFeedback_Click);
            // 
            // tsbFormula
            // 
            this.tsbFormula.Checked = true;
            this.tsbFormula.CheckState = CheckState.Checked;
            this.tsbFormula.Image = Properties.Resources.Formula;
            this.tsbFormula.ImageTransparentColor = Color.Magenta;
            this.tsbFormula.Name = "tsbFormula";
            this.tsbFormula.Size = new Size(80, 24);
            this.tsbFormula.Text = "公式校验";
            this.tsbFormula.Visible = false;
            this.tsbFormula.CheckedChanged += new EventHandler(this.tsbFormula_CheckedChanged);
            this.tsbFormula.Click += new EventHandler(this.tsbFormula_Click);
            // 
            // tsbTBSM
            // 
            this.tsbTBSM.Image = Properties.Resources._151;
            this.tsbTBSM.ImageTransparentColor = Color.Magenta;
            this.tsbTBSM.Name = "tsbTBSM";
            this.tsbTBSM.Size = new Size(80, 24);
            this.tsbTBSM.Text = "填报说明";
            this.tsbTBSM.Click += new EventHandler(this.tsbTBSM_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.Image = ((Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageTransparentColor = Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new Size(56, 24);
            this.tsbPrint.Text = "打印";
            this.tsbPrint.Click += new EventHandler(this.tsbPrint_Click);
            // 
            // tsbExport
            // 
            this.tsbExport.Image = ((Image)(resources.GetObject("tsbExport.Image")));
            this.tsbExport.ImageTransparentColor = Color.Magenta;
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Size = new Size(56, 24);
            this.tsbExport.Text = "导出";
            this.tsbExport.Click += new EventHandler(this.tsbExport_Click);
            // 
            // tsbFullScreen
            // 
            this.tsbFullScreen.Image = Properties.Resources._29;
            this.tsbFullScreen.ImageTransparentColor = Color.Magenta;
            this.tsbFullScreen.Name = "tsbFullScreen";
            this.tsbFullScreen.Size = new Size(56, 24);
            this.tsbFullScreen.Text = "全屏";
            this.tsbFullScreen.Click += new EventHandler(this.tsbFullScreen_Click);
            // 
            // scTBSM
            // 
            this.scTBSM.Dock = DockStyle.Fill;
            this.scTBSM.Location = new Point(0, 27);
            this.scTBSM.Name = "scTBSM";
            this.scTBSM.Orientation = Orientation.Horizontal;
            this.scTBSM.Panel1.Controls.Add(this.fpSpread1);
            this.scTBSM.Panel2.Controls.Add(this.tcInfo);
            this.scTBSM.Size = new Size(994, 499);
            this.scTBSM.SplitterDistance = 282;
            this.scTBSM.TabIndex = 27;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, 运输发票, Row 0, Column 0, ";
            this.fpSpread1.Dock = DockStyle.Fill;
            this.fpSpread1.Location = new Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new Size(994, 282);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.TabStripRatio = 0.8;
            this.fpSpread1.DialogKey += new DialogKeyEventHandler(this.fpSpread1_DialogKey);
            this.fpSpread1.SheetTabClick += new SheetTabClickEventHandler(this.fpSpread1_SheetTabClick);
            this.fpSpread1.ActiveSheetChanged += new EventHandler(this.fpSpread1_ActiveSheetChanged);
            this.fpSpread1.Change += new ChangeEventHandler(this.fpSpread1_Change);
            this.fpSpread1.CellClick += new CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.EditChange += new EditorNotifyEventHandler(this.fpSpread1_EditChange);
            // 
            // tcInfo
            // 
            this.tcInfo.Alignment = TabAlignment.Bottom;
            this.tcInfo.Controls.Add(this.tpTBSM);
            this.tcInfo.Controls.Add(this.tpBXX);
            this.tcInfo.Controls.Add(this.tpSHJG);
            this.tcInfo.Dock = DockStyle.Fill;
            this.tcInfo.Location = new Point(0, 0);
            this.tcInfo.Name = "tcInfo";
            this.tcInfo.SelectedIndex = 0;
            this.tcInfo.Size = new Size(994, 213);
            this.tcInfo.TabIndex = 2;
            // 
            // tpTBSM
            // 
            this.tpTBSM.Controls.Add(this.txtTBSM);
            this.tpTBSM.Location = new Point(4, 4);
            this.tpTBSM.Name = "tpTBSM";
            this.tpTBSM.Padding = new Padding(3);
            this.tpTBSM.Size = new Size(986, 187);
            this.tpTBSM.TabIndex = 0;
            this.tpTBSM.Text = "填报说明";
            this.tpTBSM.UseVisualStyleBackColor = true;
            // 
            // txtTBSM
            // 
            this.txtTBSM.BackColor = Color.WhiteSmoke;
            this.txtTBSM.Dock = DockStyle.Fill;
            this.txtTBSM.Location = new Point(3, 3);
            this.txtTBSM.Multiline = true;
            this.txtTBSM.Name = "txtTBSM";
            this.txtTBSM.ReadOnly = true;
            this.txtTBSM.ScrollBars = ScrollBars.Vertical;
            this.txtTBSM.Size = new Size(980, 181);
            this.txtTBSM.TabIndex = 0;
            // 
            // tpBXX
            // 
            this.tpBXX.Controls.Add(this.dgvBXX);
            this.tpBXX.Location = new Point(4, 4);
            this.tpBXX.Name = "tpBXX";
            this.tpBXX.Padding = new Padding(3);
            this.tpBXX.Size = new Size(986, 187);
            this.tpBXX.TabIndex = 2;
            this.tpBXX.Text = "表信息";
            this.tpBXX.UseVisualStyleBackColor = true;
            // 
            // dgvBXX
            // 
            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.AllowUserToDeleteRows = false;
            this.dgvBXX.BackgroundColor = Color.FromArgb(181, 203, 227);
            this.dgvBXX.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBXX.Columns.AddRange(new DataGridViewColumn[] {
            this.colOrderNo,
            this.colTS_BB_BXXBSM,
            this.colIsMust,
            this.colIsSaved});
            this.dgvBXX.Dock = DockStyle.Fill;
            this.dgvBXX.Location = new Point(3, 3);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.Size = new Size(980, 181);
            this.dgvBXX.TabIndex = 30;
            this.dgvBXX.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);
            // 
            // colOrderNo
            // 
            this.colOrderNo.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.colOrderNo.DataPropertyName = "OrderNo";
            this.colOrderNo.HeaderText = "序号";
            this.colOrderNo.Name = "colOrderNo";
            this.colOrderNo.ReadOnly = true;
            this.colOrderNo.Width = 54;
            // 
            // colTS_BB_BXXBSM
            // 
            this.colTS_BB_BXXBSM.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.colTS_BB_BXXBSM.DataPropertyName = "TS_BB_BXX.BSM";
            this.colTS_BB_BXXBSM.HeaderText = "报表名称";
            this.colTS_BB_BXXBSM.Name = "colTS_BB_BXXBSM";
            this.colTS_BB_BXXBSM.ReadOnly = true;
            this.colTS_BB_BXXBSM.Width = 78;
            // 
            // colIsMust
            // 
            this.colIsMust.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsMust.HeaderText = "是否必填表";
            this.colIsMust.Name = "colIsMust";
            this.colIsMust.ReadOnly = true;
            this.colIsMust.Width = 90;
            // 
            // colIsSaved
            // 
            this.colIsSaved.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsSaved.HeaderText = "是否已保存";
            this.colIsSaved.Name = "colIsSaved";
            this.colIsSaved.ReadOnly = true;
            this.colIsSaved.Width = 90;
            // 
            // tpSHJG
            // 
            this.tpSHJG.Controls.Add(this.dgvSHJG);
            this.tpSHJG.Location = new Point(4, 4);
            this.tpSHJG.Name = "tpSHJG";
            this.tpSHJG.Padding = new Padding(3);
            this.tpSHJG.Size = new Size(986, 187);
            this.tpSHJG.TabIndex = 1;
            this.tpSHJG.Text = "审核结果";
            this.tpSHJG.UseVisualStyleBackColor = true;
            // 
            // dgvSHJG
            // 
            this.dgvSHJG.AllowUserToAddRows = false;
            this.dgvSHJG.AllowUserToDeleteRows = false;
            this.dgvSHJG.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgvSHJG.BackgroundColor = Color.FromArgb(181, 203, 227);
            this.dgvSHJG.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSHJG.Columns.AddRange(new DataGridViewColumn[] {
            this.colResultBSM,
            this.colResultLC,
            this.colResultSHGX,
            this.colResultGZMS});
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvSHJG.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSHJG.Dock = DockStyle.Fill;
            this.dgvSHJG.Location = new Point(3, 3);
            this.dgvSHJG.MultiSelect = false;
            this.dgvSHJG.Name = "dgvSHJG";
            this.dgvSHJG.ReadOnly = true;
            this.dgvSHJG.RowTemplate.Height = 23;
            this.dgvSHJG.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvSHJG.Size = new Size(980, 181);
            this.dgvSHJG.TabIndex = 31;
            // 
            // colResultBSM
            // 
            this.colResultBSM.DataPropertyName = "BSM";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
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
            this.colResultGZMS.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colResultGZMS.DataPropertyName = "GZMS";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.colResultGZMS.DefaultCellStyle = dataGridViewCellStyle3;
            this.colResultGZMS.HeaderText = "公式";
            this.colResultGZMS.Name = "colResultGZMS";
            this.colResultGZMS.ReadOnly = true;
            // 
            // frmTS_TYSB_CBJ
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(994, 526);
            this.Controls.Add(this.scTBSM);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmTS_TYSB_CBJ";
            this.Text = "政府基金（费）申报表";
            this.Load += new EventHandler(this.frmOD_TYSB_SmallQY_Load);
            this.Shown += new EventHandler(this.frmOD_TYSB_Shown);
            this.PreviewKeyDown += new PreviewKeyDownEventHandler(this.frmOD_TYSB_PreviewKeyDown);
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
