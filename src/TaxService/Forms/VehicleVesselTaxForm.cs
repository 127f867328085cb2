/*
 * Drives the vehicle and vessel tax declaration form. On construction it works out the filing
 * period and joins its start and end into strSQ, the key that later report lookups filter by.
 * LoadTS_XMLFileInfo builds pubXMLFileLst, one entry per report sheet of tax type 21401.
 * Load_SB_Data uses those entries to load a sheet's formulas on each call and its saved data once.
 * LoadCCS21401001 fills the summary sheet from the saved main record and from the vehicle and
 * vessel detail records. It matches each detail row to its summary row by plate or registration
 * number before the sheet is totalled.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using FarPoint.Win.Spread;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.BLLFactory;

using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;


namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CCS : System.Windows.Forms.Form, Pelbevio.eTax.Common.Interface.IFormState, Pelbevio.eTax.TaxService.ClassLib.ITS_SB_DeclareState
    {
        decimal[] ProfitRows;
        string[] BalanceSheetRows;
        decimal[] CashFlowRows;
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
        private System.Windows.Forms.SplitContainer ReviewSplitContainer;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.ToolStripButton ReviewButton;
        private System.Windows.Forms.ToolStripButton tsbFormula;
        private System.Windows.Forms.ToolStripButton tsbExcelImport;
        private System.Windows.Forms.ToolStripButton tsbExcelDownload;
        private System.Windows.Forms.TabControl tcInfo;
        private System.Windows.Forms.TabPage tpTBSM;
        private System.Windows.Forms.TextBox txtTBSM;
        private System.Windows.Forms.TabPage ReportInfoTab;
        private System.Windows.Forms.DataGridView ReportInfoGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTS_BB_BXXBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsMust;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsSaved;
        private System.Windows.Forms.TabPage ReviewResultTab;
        private System.Windows.Forms.ToolStripButton tsbFullScreen;
        private System.Windows.Forms.DataGridView ReviewResultGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultLC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultSHGX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultGZMS;
        /// <summary>
        /// Starts as EnumModuleType.Dec; the ModuleType property reads and writes it with no
        /// checks.
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.Dec;
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }

        /// <summary>
        /// Field initializers, including currentDate, run before this body, so init_var can read
        /// the construction-time date. init_var must run before any sheet loader, because the
        /// loaders filter by the strSQ it builds.
        /// </summary>
        public frmTS_CCS()
        {
            InitializeComponent();
            ProfitRows = new decimal[100];
            BalanceSheetRows = new string[150];
            CashFlowRows = new decimal[100];
            init_var();
        }
 
        //变量定义 
        string sq_start = "";
        string sq_stop = "";
        string ls_zszm = "";
        bool nb = false;
        int chargedVehicleCount = 0;
        int declaredVehicleCount = 0;
        int li_ys = 0;                    
        string currentCode = "a";
        string currentParentCode = "a";
        string calcMethodCode = "1";
        string ls_cpxh = "A";                    
        string ls_str = "";
        decimal d_dwse = 0.00M;
        decimal unitAmount = 0.00M;
        decimal d_dwse_y = 0.00M;
        decimal d_dwse_n = 0.00M;
        string strSQ = string.Empty;
        string PeriodStart = string.Empty;
        string PeriodEnd = string.Empty;
        string deadlineDate = string.Empty;
        /// <summary>
        /// Fixed once at construction in yyyyMMdd form. init_var cuts the year from characters 0 to
        /// 3 and the month from 4 to 5. A form left open across a month boundary therefore keeps
        /// the month it was opened in.
        /// </summary>
        string currentDate = DateTime.Now.ToString("yyyyMMdd");

        private bool bIsClickSheet = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Filters the period table by the company's G3_djxh, tax item 10114 and zsdlfsdm '0'. When
        /// several rows match, only the first is used.
        /// </summary>
        public void init_var()
        {
            string qssj_year = currentDate.Substring(0, 4);
            string qssj_month = currentDate.Substring(4, 2);
            // Looks up the filing period for the current year and month. When no row exists, the
            // period is the filing month of TS_SB_Date, as frmTS_CCSDKDJ takes it, and no deadline
            // is known.
            System.Collections.Generic.IList<TS_YSBXX> dt_slt = BLLFactory.BLLInstance.CreateTS_YSBXX().GetModelList(" djxh = '" + PublicInfo.Sys_Comp.G3_djxh
                                                                       + "' and nd = '" + qssj_year
                                                                       + "' and yf = '" + qssj_month
                                                                       + "' and zsxm_dm = '" + "10114" + "' and zsdlfsdm = '0' ");
            if (dt_slt.Count > 0)
            {
                deadlineDate = dt_slt[0].SBQX.ToString();
                PeriodStart = dt_slt[0].SKSSQQ.ToString();
                PeriodEnd = dt_slt[0].SKSSQZ.ToString();
            }
            else
            {
                PeriodStart = TS_SB_Date.MonthEndString1.Substring(0, 6) + "01";
                PeriodEnd = TS_SB_Date.MonthEndString1;
            }
            // Joins the two yyyyMMdd dates with a hyphen, giving a 17-character key.
            // LoadCCS21401001 and LoadTS_XMLFileInfo pass this exact string to their record
            // lookups, so its format must match the stored key.
            strSQ = PeriodStart + "-" + PeriodEnd;
        }

        /// <summary>
        /// Fills the summary sheet for report 21401001. Header cells are first filled from the
        /// company profile, then overwritten from the saved main record when one exists for strSQ.
        /// Vehicle rows come from report 21401002 and vessel rows from 21401003, each completed
        /// from its matching summary row. Headers are written through fpSpread1.ActiveSheet but
        /// detail rows through sv, so sv is expected to be the active sheet.
        /// </summary>
        private void LoadCCS21401001(SheetView sv)
        {
            int inYJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string vSkssSSRQ = string.Empty;

            vSkssSSRQ = TS_SB_Date.YearSpanString;


            //车船税标代 个代编码
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 4, "zspm_zm");

            //证件类型
            FpSOperater.SetComLstCodeNameTSDATA(sv, 3, 11, "sfzjlx");

            //计量单位
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 5, "ccs_jzdw");

            //查询条件 
            string ls_query;
            string ls_month = DateTime.Now.Month.ToString("00");
            string ls_year = DateTime.Now.Year.ToString();
            string zsxmDm = "10114";
            ls_query = string.Format("djxh = '{0}' and zsxm_dm = '{1}' and nd = '{2}' and yf = '{3}'", PublicInfo.Sys_Comp.G3_djxh, zsxmDm, ls_year, ls_month);

            System.Collections.Generic.IList<TS_YSBXX> dt_slt = BLLFactory.BLLInstance.CreateTS_YSBXX().GetModelList(ls_query);

            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // PeriodStart and PeriodEnd are cut at the fixed offsets 0, 4 and 6. Both must be at
            // least 8 characters in yyyyMMdd form, or Substring throws.
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "税款所属期限:" + PeriodStart.Substring(0, 4) + "年" + PeriodStart.Substring(4, 2) + "月" + PeriodStart.Substring(6, 2) + "日 至 " + PeriodEnd.Substring(0, 4) + "年" + PeriodEnd.Substring(4, 2) + "月" + PeriodEnd.Substring(6, 2) + "日";
            fpSpread1.ActiveSheet.Cells[2, 4].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            fpSpread1.ActiveSheet.Cells[3, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            fpSpread1.ActiveSheet.Cells[5, 10].Text = PublicInfo.Sys_Comp.DHHM.ToString();
            fpSpread1.ActiveSheet.Cells[5, 3].Text = PublicInfo.Sys_Comp.G3_fddbrxm.ToString();
            fpSpread1.ActiveSheet.Cells[4, 11].Text = PublicInfo.Sys_Comp.G3_Zcdz.ToString();
            fpSpread1.ActiveSheet.Cells[5, 11].Text = PublicInfo.Sys_Comp.G3_scjydlxdh ?? string.Empty;
            fpSpread1.ActiveSheet.Cells[3, 11].Value = PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm.ToString();
            // Trims the sheet back to 16 rows by removing the extra rows from row 9 on, which
            // drops detail rows added by an earlier load. For example, a 21-row sheet loses 5
            // rows, rows 9 to 13.
            if (fpSpread1.ActiveSheet.RowCount > 16)
            {
                fpSpread1.ActiveSheet.RemoveRows(9, fpSpread1.ActiveSheet.RowCount - 16);
            }
            //主表
            TS_BB_BSY csBB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, 21401001, strSQ);
            // When a main record exists, its first TS_DSSBB_MAIN row replaces the profile values,
            // and its dates must also be yyyyMMdd strings. Footer cells are found from the bottom
            // of sv, three and six rows up. On a 16-row sheet these are rows 13 and 10.
            if (csBB_BSY != null)
            {
                System.Collections.Generic.IList<TS_DSSBB_MAIN> csdssbbMain = BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + csBB_BSY.BXH);
                if (csdssbbMain.Count > 0)
                {
                    fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号:" + csdssbbMain[0].nsrsbh.ToString();
                    fpSpread1.ActiveSheet.Cells[2, 0].Text = "税款所属期限:" + csdssbbMain[0].sqq.ToString().Substring(0, 4) + "年" + csdssbbMain[0].sqq.ToString().Substring(4, 2) + "月" + csdssbbMain[0].sqq.ToString().Substring(6, 2) + "日 至 " + csdssbbMain[0].sqz.ToString().Substring(0, 4) + "年" + csdssbbMain[0].sqz.ToString().Substring(4, 2) + "月" + csdssbbMain[0].sqz.ToString().Substring(6, 2) + "日";
                    fpSpread1.ActiveSheet.Cells[2, 4].Text = "填表日期：" + csdssbbMain[0].tbrq.Substring(0, 4) + "年" + csdssbbMain[0].tbrq.Substring(4, 2) + "月" + csdssbbMain[0].tbrq.Substring(6, 2) + "日";
                    fpSpread1.ActiveSheet.Cells[3, 3].Text = csdssbbMain[0].nsrmc.ToString();
                    fpSpread1.ActiveSheet.Cells[4, 3].Text = csdssbbMain[0].sfzjhm.ToString();
                    fpSpread1.ActiveSheet.Cells[5, 3].Text = csdssbbMain[0].lxr.ToString();
                    fpSpread1.ActiveSheet.Cells[3, 10].Value = csdssbbMain[0].sfzjlx.ToString().Trim();
                    fpSpread1.ActiveSheet.Cells[4, 10].Text = csdssbbMain[0].nsrdz.ToString();
                    fpSpread1.ActiveSheet.Cells[5, 10].Text = csdssbbMain[0].lxfs.ToString();
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 2].Text = csdssbbMain[0].bz.ToString();
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 7].Text = csdssbbMain[0].dlr.ToString();
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 12].Text = csdssbbMain[0].dlrsfzh.ToString();
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 6, 3].Text = csdssbbMain[0].sbclsl.ToString();
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 6, 10].Text = csdssbbMain[0].sbcbsl.ToString();
                }
            }

            //明细，立即填写，申报数据还没和服务器交互。
            TS_BB_BSY csBB_BSY1 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, 21401001, strSQ);
            TS_BB_BSY csBB_BSY2 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, 21401002, strSQ);
            TS_BB_BSY csBB_BSY3 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, 21401003, strSQ);
            // Vehicle details load only when report 21401002 has a saved record. The vessel block
            // and TotalSheet21401001 sit inside this branch too, so without a vehicle record no
            // vessel rows are filled and no totals are computed.
            if (csBB_BSY2 != null)
            {
                System.Collections.Generic.IList<TS_CCS_21401002> csCCS_21401002 = BLLFactory.BLLInstance.CreateTS_CCS_21401002().GetModelList("BXH=" + csBB_BSY2.BXH);
                if (csCCS_21401002 != null)
                {
                    // The template already has one detail row at row 8, so Count minus one rows
                    // are added. For example, 3 vehicles add 2 rows and fill rows 8, 9 and 10.
                    for (int i = 0; i <= (csCCS_21401002.Count - 1) - 1; i++)
                    {
                        this.AddLine_TS_CCS21401002_tj();
                    }
                }
                // Each vehicle row gets the vehicle-category code list before its type code is
                // written. The summary row whose hphm equals the plate then overrides the type and
                // fills columns 4 to 14. A plate with no summary row keeps only its plate,
                // identification number and type. Single quotes in the plate are doubled so they
                // stay inside the SQL literal.
                for (int i = 0; i <= csCCS_21401002.Count - 1; i++)//从数据库读本期各类车辆明细并赋值给界面集合(sv)
                {
                    FpSOperater.SetComLstCodeNameTSDATA(sv, i + 8, 3, "zspm_ccs_xl");
                    sv.Cells[i + 8, 1].Text = csCCS_21401002[i].hphm.ToString();
                    sv.Cells[i + 8, 2].Text = csCCS_21401002[i].clsbh.ToString();
                    sv.Cells[i + 8, 3].Value = csCCS_21401002[i].cllx.ToString();
                    string ls_hpzl = csCCS_21401002[i].hphm.ToString();
                    if (csBB_BSY1 != null)
                    {
                        if (csBB_BSY1 != null)
                        {
                            //这个方法可能是取一个总表的数据放在明细里
                            System.Collections.Generic.IList<TS_CCS_21401001> ccs = BLLFactory.BLLInstance.CreateTS_CCS_21401001().GetModelList("BXH=" + csBB_BSY1.BXH + " and hphm = '" + ls_hpzl.Replace("'", "''") + "'");
                            // Only the first matching summary row is copied; further rows with the
                            // same plate are ignored.
                            if (ccs.Count > 0)
                            {
                                sv.Cells[i + 8, 3].Value = ccs[0].zspm.ToString();
                                sv.Cells[i + 8, 4].Value = ccs[0].zszm.ToString();
                                sv.Cells[i + 8, 5].Value = ccs[0].jsdw.ToString();
                                sv.Cells[i + 8, 6].Text = ccs[0].jsdwsl.ToString();
                                sv.Cells[i + 8, 7].Text = ccs[0].dwse.ToString();
                                sv.Cells[i + 8, 8].Text = ccs[0].nynse.ToString();
                                sv.Cells[i + 8, 9].Text = ccs[0].njmse.ToString();
                                sv.Cells[i + 8, 10].Text = ccs[0].jmxzdm.ToString();
                                sv.Cells[i + 8, 11].Text = ccs[0].jmzmh.ToString();


                                sv.Cells[i + 8, 12].Text = ccs[0].dnynse.ToString();
                                sv.Cells[i + 8, 13].Text = ccs[0].bnyjse.ToString();
                                sv.Cells[i + 8, 14].Text = ccs[0].bnybse.ToString();

                                //把数据取出来放在sv中

                            }
                        }
                    }
                }

                if (csBB_BSY3 != null)
                {
                    System.Collections.Generic.IList<TS_CCS_21401003> csCCS_21401003 = BLLFactory.BLLInstance.CreateTS_CCS_21401003().GetModelList("BXH=" + csBB_BSY3.BXH);
                    if (csCCS_21401003 != null)
                    {
                        // One row is added per vessel record, not Count minus one as for vehicles.
                        for (int i = 0; i <= csCCS_21401003.Count - 1; i++)
                        {
                            this.AddLine_TS_CCS21401003_tj();
                        }
                    }
                    for (int i = 0; i <= csCCS_21401003.Count - 1; i++)
                    {
                        // Vessel rows are the Count rows directly above the last seven rows. With
                        // RowCount 20 and 2 vessels, i = 0 lands on row 11 and i = 1 on row 12.
                        // The registration number cbdjh is matched against the summary's hphm
                        // column.
                        sv.Cells[i + sv.RowCount - 7 - csCCS_21401003.Count, 1].Text = csCCS_21401003[i].cbdjh.ToString();
                        sv.Cells[i + sv.RowCount - 7 - csCCS_21401003.Count, 2].Text = csCCS_21401003[i].cbsbh.ToString();
                        sv.Cells[i + sv.RowCount - 7 - csCCS_21401003.Count, 3].Value = csCCS_21401003[i].cbzl.ToString();
                        string ls_hpzl = csCCS_21401003[i].cbdjh.ToString();
                        if (csBB_BSY1 != null)
                        {
                            if (csBB_BSY1 != null)
                            {
                                System.Collections.Generic.IList<TS_CCS_21401001> ccs = BLLFactory.BLLInstance.CreateTS_CCS_21401001().GetModelList("BXH=" + csBB_BSY1.BXH + " and hphm =  '" + ls_hpzl.Replace("'", "''") + "'");
                                if (ccs.Count > 0)
                                {
                                    sv.Cells[i + sv.RowCount - 7 - csCCS_21401003.Count, 3].Value = ccs[0].zspm.ToString();
                                    sv.Cells[i + sv.RowCount - 7 - csCCS_21401003.Count, 4].Value = ccs[0].zszm.ToString();
                                    sv.Cells[i + sv.RowCount - 7 - csCCS_21401003.Count, 5].Value = ccs[0].jsdw.ToString();
                                    sv.Cells[i + sv.RowCount - 7 - csCCS_21401003.Count, 6].Text = ccs[0].jsdwsl.ToString();
                                    sv.Cells[i + sv.RowCount - 7 - csCCS_21401003.Count, 7].Text = ccs[0].dwse.ToString();
                                    sv.Cells[i + sv.RowCount - 7 - csCCS_21401003.Count, 8].Text = ccs[0].nynse.ToString();
                                    sv.Cells[i + sv.RowCount - 7 - csCCS_21401003.Count, 9].Text = ccs[0].njmse.ToString();
                                    sv.Cells[i + sv.RowCount - 7 - csCCS_21401003.Count, 10].Text = ccs[0].jmxzdm.ToString();
                                    sv.Cells[i + sv.RowCount - 7 - csCCS_21401003.Count, 11].Text = ccs[0].jmzmh.ToString();


                                    sv.Cells[i + sv.RowCount - 7 - csCCS_21401003.Count, 12].Text = ccs[0].dnynse.ToString();
                                    sv.Cells[i + sv.RowCount - 7 - csCCS_21401003.Count, 13].Text = ccs[0].bnyjse.ToString();
                                    sv.Cells[i + sv.RowCount - 7 - csCCS_21401003.Count, 14].Text = ccs[0].bnybse.ToString();
                                }
                            }
                        }
                    }
                    // The row six from the bottom receives the number of loaded vehicle records in
                    // column 3 and vessel records in column 9.
                    sv.Cells[sv.RowCount - 6, 3].Text = csCCS_21401002.Count.ToString();
                    sv.Cells[sv.RowCount - 6, 9].Text = csCCS_21401003.Count.ToString();
                }
                TotalSheet21401001();//合计
            }

            // Called whether or not any saved data was found, with the same strSQ key.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        /// <summary>
        /// Holds one entry per report sheet of tax type 21401 and is rebuilt by LoadTS_XMLFileInfo.
        /// Load_SB_Data checks its IsLoadXML flag and sets its IsLoadData flag.
        /// </summary>
        private System.Collections.Generic.IList<TS_XMLFileInfoEx> pubXMLFileLst = new System.Collections.Generic.List<TS_XMLFileInfoEx>();

        /// <summary>
        /// Entries are ordered by OrderNo. Required sheets start visible, and any sheet listed in
        /// TS_BB_BXXSel for this taxpayer and strSQ is also made visible.
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            pubXMLFileLst.Clear();
            System.Collections.Generic.List<TS_BB_BXX> lstBB_BXX = new Pelbevio.eTax.TaxService.BLL.TS_BB_BXX().GetModelList(21401);
            lstBB_BXX = lstBB_BXX.OrderBy<TS_BB_BXX, int>(r => r.OrderNo).ToList<TS_BB_BXX>();
            for (int i = 0; i < lstBB_BXX.Count; i++)
            {
                TS_XMLFileInfoEx fi = new TS_XMLFileInfoEx();
                fi.TS_BB_BXX = lstBB_BXX[i];
                // Path.Combine returns XmlPath unchanged when it is rooted. Otherwise the path is
                // resolved under TaxService\BBBY beside the executable.
                fi.PathAbsolute = System.IO.Path.Combine(Application.StartupPath + @"\TaxService\BBBY", lstBB_BXX[i].XmlPath);
                fi.IsMust = lstBB_BXX[i].IsMust == 1;
                fi.IsVisible = lstBB_BXX[i].IsMust == 1;
                // Both load flags start false. After a rebuild, Load_SB_Data throws for each sheet
                // until that sheet's XML is marked loaded again.
                fi.IsLoadXML = false;
                fi.IsLoadData = false;
                pubXMLFileLst.Add(fi);
            }

            System.Collections.Generic.List<TS_BB_BXXSel> lstBB_BXXSel = new Pelbevio.eTax.TaxService.BLL.TS_BB_BXXSel().GetModelList(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 21401, strSQ);
            for (int i = 0; i < lstBB_BXXSel.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    // Only the first entry with the same BDH is flagged before the search stops. A
                    // selection with no matching entry is ignored.
                    if (lstBB_BXXSel[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Loads formulas and saved data for report inBDH. Every sheet's Tag must hold a boxed int,
        /// since each Tag is cast directly.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            SheetView sv = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            // Any entry for inBDH whose XML is not marked loaded raises an exception before
            // formulas or data are touched.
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

            // For a known inBDH, formulas reload on every call, but IsLoadData lets the data
            // loaders run only once until LoadTS_XMLFileInfo resets the flag. When no entry has
            // this BDH, nothing is flagged and the loaders run on every call.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            // The loader is chosen from the active sheet's Tag, not from inBDH, so the sheet for
            // inBDH must be active first. A Tag outside these four values loads no data, yet the
            // entry stays marked as loaded.
            if ((int)fpSpread1.ActiveSheet.Tag == 21401001)
            {
                LoadCCS21401001_tq(fpSpread1.ActiveSheet);     
            }

            if ((int)fpSpread1.ActiveSheet.Tag == 21401002)
            {
                LoadCCS21401002(fpSpread1.ActiveSheet);     
            }

            if ((int)fpSpread1.ActiveSheet.Tag == 21401003)
            {
                LoadCCS21401003(fpSpread1.ActiveSheet); 
            }

            if ((int)fpSpread1.ActiveSheet.Tag == 21402001)
            {
                LoadCCS21402001(fpSpread1.ActiveSheet);   
            }
        }
    }
}
