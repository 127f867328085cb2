/*
 * Loads the return sheets of one tax filing into a FarPoint spread control, one sheet per report
 * code from 10121000 up to 10121005. The constructor calls init_var, which replaces the default
 * quarter with the period of a filing row for the current month when one exists; strSQ then serves
 * as the period key for every later lookup. LoadTS_XMLFileInfo fills pubXMLFileLst with one entry
 * per report definition. Load_SB_Data dispatches a report code to its sheet loader and uses each
 * entry's IsLoadXML and IsLoadData flags to require a loaded template and to fill saved data only
 * once. Each loader writes header cells, restores the formula-check toggle, then writes one spread
 * row per saved record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Model;
using System.IO;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxService.BLLFactory;
using System.Xml.Serialization;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Interface;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_HBS_SBB : Form, IFormState, ITS_SB_DeclareState
    {

        //日期
        string strSQ = TS_SB_Date.SeasonString;
        string strSQ_HBS = TS_SB_Date.YearString;

        /// <summary>
        /// These default period bounds are used only when init_var finds no filing row for the
        /// current month: the quarter of strSQ.
        /// </summary>
        string periodStart = TS_SB_Date.SeasonStartString1;
        string periodEnd = TS_SB_Date.SeasonEndString1;
        string declarationDate = string.Empty;
        /// <summary>
        /// Captured once, when the form is created, in yyyyMMdd form, so init_var takes its year
        /// and month from the creation time rather than from the moment of loading.
        /// </summary>
        string currentDate = System.DateTime.Now.ToString("yyyyMMdd");
        int li_tmp = 0, quarterOffset = 0;
        //V7.0增加变量
        string ls_pdkdl_Tmp = "";

        //表数据
        string itemCode = "", taxCategory = "", validStart = "", validEnd = "";
        string pollutantCategory1 = "", pollutantCategory2 = "", pollutantCategory3 = "", pollutantCategory4 = "";
        string envSourceInfoUuid = "";
        string declarationFlag = "0";
        string currentPeriodStart = "", currentPeriodEnd = "";
        List<string> codelst_zspm = new List<string>();
        List<string> codelst_zszm = new List<string>();
        List<string> codelst_zszm_tmp = new List<string>();
        List<string> codelst_zszm_jm = new List<string>();
        string currentRemark = "";
        string generatedFlag = "1";
        string calcFinishedFlag = "";

        int importFlag = 0;//导入标识
        int exemptImportFlag = 0;//减免加载数据-导入标识
        int importFlagA = 0;//A类导入标识
        int importFlagW = 0;//污染物2567导入标识
        int importFlagW1 = 0;//污染物1导入标识

        string emissionItemName = "";

        /// <summary>
        /// One entry per report definition, built by LoadTS_XMLFileInfo; Load_SB_Data reads and
        /// sets the IsLoadXML and IsLoadData flags on these entries.
        /// </summary>
        IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();
        bool bIsClickSheet = false;

        /// <summary>
        /// 初始化一些变量。主要是日期
        /// </summary>
        public void init_var()
        {
            // currentDate is yyyyMMdd, so characters 0 to 3 are the year and characters 4 and 5
            // are the zero-padded month, matching the nd and yf columns in the filter.
            string yy = currentDate.Substring(0, 4);
            string mm = currentDate.Substring(4, 2);
            // The registration id is appended to the filter with each single quote doubled, so a
            // quote inside it cannot end the SQL literal; the tax item code and the zsdlfsdm value
            // are fixed in the filter text.
            IList<TS_YSBXX> tidtl = BLLInstance.CreateTS_YSBXX().GetModelList("djxh = '" + (PublicInfo.Sys_Comp.G3_djxh + "").Replace("'", "''") +
                                                                    "' and nd = '" + yy +
                                                                    "' and yf = '" + mm +
                                                                    "' and zsxm_dm = '10121" +
                                                                    "' and zsdlfsdm = '0' ");
            // With no matching row, periodStart, periodEnd and strSQ keep their quarter defaults
            // and declarationDate stays empty; with several rows, only the first is used.
            if (tidtl.Count() > 0)
            {
                declarationDate = tidtl[0].SBQX.ToString();
                periodStart = tidtl[0].SKSSQQ.ToString();
                periodEnd = tidtl[0].SKSSQZ.ToString();

                // strSQ becomes the two bounds joined by a hyphen, and this string is the period
                // key passed to every report lookup and to DisplayBBZT.
                strSQ = periodStart + "-" + periodEnd;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmTS_HBS_SBB()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so the period fields are final before any sheet
            // loader formats them into header cells.
            init_var();
        }

        EnumModuleType pubModuleType = EnumModuleType.None;
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }

        #region 创建过滤器

        private void LoadTS_XMLFileInfo()
        {
            // Cleared first, so calling this method again rebuilds the list instead of appending
            // duplicates.
            pubXMLFileLst.Clear();

            // Definitions are sorted by OrderNo, so entries in pubXMLFileLst follow display order.
            // Each path is the definition's XmlPath under the TaxService\BBBY folder beneath the
            // startup directory. Required sheets start visible and optional ones hidden; IsLoadXML
            // and IsLoadData both start false.
            List<TS_BB_BXX> lst_bbxx = new Pelbevio.eTax.TaxService.BLL.TS_BB_BXX().GetModelList(101211);
            lst_bbxx = lst_bbxx.OrderBy(r => r.OrderNo).ToList();

            for (int ii = 0; ii < lst_bbxx.Count; ii++)
            {
                TS_XMLFileInfoEx tsinfo = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = lst_bbxx[ii],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", lst_bbxx[ii].XmlPath),
                    IsMust = lst_bbxx[ii].IsMust == 1,
                    IsVisible = lst_bbxx[ii].IsMust == 1,
                    IsLoadXML = false,
                    IsLoadData = false,
                };
                pubXMLFileLst.Add(tsinfo);
            }


            //报表
            List<TS_BB_BXXSel> lst_bb_sel = new Pelbevio.eTax.TaxService.BLL.TS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 101211, strSQ);

            // An optional sheet is made visible when a selection row for this taxpayer and period
            // strSQ carries the same BDH. The inner loop stops at the first match, so when two
            // entries share a BDH, only the first is marked.
            for (int ii = 0; ii < lst_bb_sel.Count; ii++)
            {
                for (int kk = 0; kk < pubXMLFileLst.Count; kk++)
                {
                    if (lst_bb_sel[ii].BDH == pubXMLFileLst[kk].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[kk].IsVisible = true;
                        break;
                    }
                }
            }

        }

        #endregion

        private void Load_SB_Data(int inBDH)
        {
            // Each sheet's Tag is unboxed as an int, so every sheet in the spread must carry an
            // int Tag or the cast throws. With no match, the loaders receive a fresh SheetView
            // that is not part of the spread; with several matches, the last one wins.
            SheetView SelectSheetView = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    SelectSheetView = fpSpread1.Sheets[i];
                }
            }

            //导入标识
            if (inBDH == 10121001)
            {
                // These import branches run before the load-once guard below, so imported values
                // are written on every call for this code, even when the sheet's saved data was
                // already loaded earlier.
                if (importFlag == 1 && importFlagA == 0)
                {
                    LoadTS_HBS_10121001_dr(SelectSheetView);
                }
            }

            if (inBDH == 10121002)
            {
                if (importFlagW1 == 1 && importFlagW == 0)
                {
                    LoadTS_HBS_10121002_dr(SelectSheetView);
                }
            }

            if (inBDH == 10121005)
            {
                if (exemptImportFlag == 0)
                {
                    // Exemption import data is applied only when importFlag is 3, exemptImportFlag
                    // is still 0 and ExemptionRecords has been set.
                    if (importFlag == 3 && ExemptionRecords != null)
                    {
                        LoadTS_HBS_10121005_dr(SelectSheetView);
                    }
                }
            }

            // A sheet whose definition entry has not been marked as having its XML template loaded
            // is rejected with an exception. A code with no entry in pubXMLFileLst passes this
            // check.
            for (int ii = 0; ii < pubXMLFileLst.Count; ii++)
            {
                if (pubXMLFileLst[ii].TS_BB_BXX.BDH == inBDH)
                {
                    if (pubXMLFileLst[ii].IsLoadXML == false)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            for (int ii = 0; ii < pubXMLFileLst.Count; ii++)
            {
                if (pubXMLFileLst[ii].TS_BB_BXX.BDH == inBDH)
                {
                    //公式金额读取
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    // The first call for a code sets IsLoadData and falls through to the loaders;
                    // later calls return here. For a code with no entry in pubXMLFileLst, nothing
                    // is marked, so its loader runs on every call.
                    if (pubXMLFileLst[ii].IsLoadData)
                    {
                        return;
                    }
                    pubXMLFileLst[ii].IsLoadData = true;
                    break;
                }
            }

            //加载表单
            if (inBDH == 10121000)
            {
                // Each loader below fills the saved data for one code; for codes 10121001,
                // 10121002 and 10121005 the same import conditions as above choose between the
                // import loader and the saved-data loader.
                LoadTS_HBS_10121000(SelectSheetView);
            }
            if (inBDH == 10121001)
            {
                if (importFlag == 1 && importFlagA == 0)
                {
                    LoadTS_HBS_10121001_dr(SelectSheetView);
                }
                else
                { LoadTS_HBS_10121001(SelectSheetView); }
            }
            if (inBDH == 10121002)
            {
                if (importFlagW1 == 1 && importFlagW == 0)
                {
                    LoadTS_HBS_10121002_dr(SelectSheetView);
                }
                else
                { LoadTS_HBS_10121002(SelectSheetView); }
            }
            if (inBDH == 10121003)
            {
                LoadTS_HBS_10121003(SelectSheetView);
            }
            if (inBDH == 10121004)
            {
                LoadTS_HBS_10121004(SelectSheetView);
            }

            if (inBDH == 10121005)
            {
                if (importFlag == 3 && exemptImportFlag == 0 && ExemptionRecords != null)
                {
                    LoadTS_HBS_10121005_dr(SelectSheetView);
                }
                else
                { LoadTS_HBS_10121005(SelectSheetView); }
            }
        }

        #region 报表

        //报表0 基础信息表
        private void LoadTS_HBS_10121000(SheetView sv)
        {
            int cwyjn = PublicInfo.Sys_Comp.CW_YJNBZ;
            // The header cells are written to fpSpread1.ActiveSheet, not to sv, so they land on
            // the sheet being loaded only when that sheet is the active one.
            this.fpSpread1.ActiveSheet.Cells[2, 5].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // Today's date in yyyyMMdd form is split at positions 0, 4 and 6, and 年, 月 and 日 are
            // placed after the year, month and day parts.
            this.fpSpread1.ActiveSheet.Cells[1, 5].Text = DateTime.Now.ToString("yyyyMMdd").Substring(0, 4) + "年" + DateTime.Now.ToString("yyyyMMdd").Substring(4, 2) + "月" + DateTime.Now.ToString("yyyyMMdd").Substring(6, 2) + "日";
            // Both period bounds are taken to be at least eight characters in yyyyMMdd form; a
            // shorter value makes Substring throw. The bounds are split the same way as today's
            // date and joined with 至.
            this.fpSpread1.ActiveSheet.Cells[1, 1].Text = periodStart.Substring(0, 4) + "年" + periodStart.Substring(4, 2) + "月" + periodStart.Substring(6, 2) + "日 至 " + periodEnd.Substring(0, 4) + "年" + periodEnd.Substring(4, 2) + "月" + periodEnd.Substring(6, 2) + "日";

            // The saved header row for this registration id, report code and period; null means
            // nothing is stored yet, and the sheet keeps only the header and signer cells.
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121000, strSQ);
            if (model != null)
            {
                // The handler is called directly after setting Checked, so the formula state is
                // applied even when Checked already held that value; the handler is passed null
                // for both sender and event arguments.
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }


                //报表主表
                IList<TS_DSSBB_MAIN> tdmlist = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + model.BXH);
                // When a stored main record exists, its name, id and acceptance date replace the
                // header values written above; slrq must be in yyyyMMdd form.
                if (tdmlist.Count > 0)
                {
                    sv.Cells[2, 1].Text = tdmlist[0].nsrmc;
                    sv.Cells[2, 5].Text = tdmlist[0].nsrsbh;
                    sv.Cells[1, 5].Text = tdmlist[0].slrq.Substring(0, 4) + "年" + tdmlist[0].slrq.Substring(4, 2) + "月" + tdmlist[0].slrq.Substring(6, 2) + "日";
                    sv.Cells[2, 10].Text = tdmlist[0].xmdm;
                }

                //报表数据
                IList<TS_HBS_10121000> lst_hbs_10121000 = BLLInstance.CreateTS_HBS_10121000().GetModelList("BXH=" + model.BXH);

                if (lst_hbs_10121000.Count > 0)
                {
                    // Record kk goes to row kk + 6. The first record reuses the existing blank
                    // row, and one line is added for each later record, so three records fill rows
                    // 6, 7 and 8 after two added lines.
                    for (int kk = 0; kk <= lst_hbs_10121000.Count - 1; kk++)
                    {
                        if (kk > 0)
                        {
                            Add_line_10121000();
                        }
                        sv.Cells[kk + 6, 0].Text = lst_hbs_10121000[kk].sybh;
                        sv.Cells[kk + 6, 1].Text = lst_hbs_10121000[kk].pfkmc;

                        sv.Cells[kk + 6, 2].Text = lst_hbs_10121000[kk].zspm_mc;
                        // Each item and sub-item cell shows the name in Text and keeps the code in
                        // Tag.
                        sv.Cells[kk + 6, 2].Tag = lst_hbs_10121000[kk].zspm;
                        sv.Cells[kk + 6, 4].Text = lst_hbs_10121000[kk].zszm_mc;
                        sv.Cells[kk + 6, 4].Tag = lst_hbs_10121000[kk].zszm;

                        sv.Cells[kk + 6, 5].Text = lst_hbs_10121000[kk].jsyj.ToString();
                        sv.Cells[kk + 6, 6].Text = lst_hbs_10121000[kk].dwse.ToString();
                        sv.Cells[kk + 6, 8].Text = lst_hbs_10121000[kk].bqyn.ToString();
                        sv.Cells[kk + 6, 10].Text = lst_hbs_10121000[kk].bqjm.ToString();
                        sv.Cells[kk + 6, 11].Text = lst_hbs_10121000[kk].bqyjse.ToString();
                        sv.Cells[kk + 6, 12].Text = lst_hbs_10121000[kk].bqybse.ToString();
                    }
                }
            }

            // This runs after rows were added, so RowCount - 1 is the last row. It holds the ID
            // type combo, filled from the sfzjlx list, and the ID number, both taken from SxParm.
            FpSOperater.SetComLstCodeNameTSDATA(sv, this.fpSpread1.ActiveSheet.RowCount - 1, 6, "sfzjlx");
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 6].Value = SxParm.cs_bsr_zjlx;
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 11].Text = SxParm.cs_bsr_zjhm;

            // Called outside the model check, so the sheet status is shown even when no saved data
            // exists for strSQ.
            FpSOperater.DisplayBBZT(this.fpSpread1, strSQ);
        }

        //报表1 环境保护税纳税申报表（A 类）
        private void LoadTS_HBS_10121001(SheetView sv)
        {
            int cwyjn = PublicInfo.Sys_Comp.CW_YJNBZ;
            // Data rows on this sheet start at row 7; row 7 gets the period combo and a combo cell
            // type in the calculation-method column, and that cell and the item cell are then
            // blanked.
            this.SetPeriodCombo(7);
            this.fpSpread1.ActiveSheet.Cells[7, 5].CellType = this.ComboBoxCellType();
            this.fpSpread1.ActiveSheet.Cells[3, 9].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            this.fpSpread1.ActiveSheet.Cells[3, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 1].Text = periodStart.Substring(0, 4) + "年" + periodStart.Substring(4, 2) + "月" + periodStart.Substring(6, 2) + "日 至 " + periodEnd.Substring(0, 4) + "年" + periodEnd.Substring(4, 2) + "月" + periodEnd.Substring(6, 2) + "日";
            this.fpSpread1.ActiveSheet.Cells[7, 5].Value = "";
            this.fpSpread1.ActiveSheet.Cells[7, 3].Text = "";
            this.fpSpread1.ActiveSheet.Cells[7, 3].Tag = "";

            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121001, strSQ);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }


                //报表主表
                IList<TS_DSSBB_MAIN> tdmlist = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + model.BXH);
                if (tdmlist.Count > 0)
                {
                }

                //报表数据
                IList<TS_HBS_10121001> lst_hbs_10121001 = BLLInstance.CreateTS_HBS_10121001().GetModelList("BXH=" + model.BXH);
                if (lst_hbs_10121001.Count > 0)
                {
                    for (int kk = 0; kk <= lst_hbs_10121001.Count - 1; kk++)
                    {
                        if (kk > 0)
                        {
                            Add_line_10121001();
                        }
                        // Each data row gets its period combo before its cells are filled; records
                        // map to rows the same way as on the base sheet, with record kk at row kk
                        // + 7.
                        this.SetPeriodCombo(kk + 7);

                        sv.Cells[kk + 7, 0].Text = lst_hbs_10121001[kk].yf;
                        sv.Cells[kk + 7, 1].Text = lst_hbs_10121001[kk].sybh;
                        sv.Cells[kk + 7, 2].Text = lst_hbs_10121001[kk].pfkmc;

                        sv.Cells[kk + 7, 3].Text = lst_hbs_10121001[kk].zspm_mc;
                        sv.Cells[kk + 7, 3].Tag = lst_hbs_10121001[kk].zspm;
                        sv.Cells[kk + 7, 4].Text = lst_hbs_10121001[kk].zszm_mc;
                        sv.Cells[kk + 7, 4].Tag = lst_hbs_10121001[kk].zszm;
                        // The calculation-method code is kept in the cell's Tag here; its display
                        // text is set below.
                        sv.Cells[kk + 7, 5].Tag = lst_hbs_10121001[kk].wrwpfljsff;
                        // Code 1 unlocks the unit cell in column 12 and gives column 13 the
                        // background of cell (0, 0). Codes 2, 3 and 4 lock column 12 and shade
                        // column 13 with RGB 238, 238, 238. Any other code leaves the text, lock
                        // and colour as they were.
                        if (lst_hbs_10121001[kk].wrwpfljsff == "1")
                        {
                            sv.Cells[kk + 7, 5].Text = "自动监测";
                            sv.Cells[kk + 7, 12].Locked = false;
                            this.fpSpread1.ActiveSheet.Cells[kk + 7, 13].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                        }
                        else if (lst_hbs_10121001[kk].wrwpfljsff == "2")
                        {
                            sv.Cells[kk + 7, 5].Text = "监测机构监测";
                            sv.Cells[kk + 7, 12].Locked = true;
                            this.fpSpread1.ActiveSheet.Cells[kk + 7, 13].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        }
                        else if (lst_hbs_10121001[kk].wrwpfljsff == "3")
                        {
                            sv.Cells[kk + 7, 5].Text = "物料衡算";
                            sv.Cells[kk + 7, 12].Locked = true;
                            this.fpSpread1.ActiveSheet.Cells[kk + 7, 13].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        }
                        else if (lst_hbs_10121001[kk].wrwpfljsff == "4")
                        {
                            sv.Cells[kk + 7, 5].Text = "排污系数";
                            sv.Cells[kk + 7, 12].Locked = true;
                            this.fpSpread1.ActiveSheet.Cells[kk + 7, 13].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        }
                        Cheng_kj(lst_hbs_10121001[kk].wrwpfljsff, kk + 7, 5);
                        sv.Cells[kk + 7, 6].Text = lst_hbs_10121001[kk].fqpfl.ToString();
                        sv.Cells[kk + 7, 7].Text = lst_hbs_10121001[kk].scndz.ToString();
                        sv.Cells[kk + 7, 9].Text = lst_hbs_10121001[kk].jsjs.ToString();
                        sv.Cells[kk + 7, 10].Text = lst_hbs_10121001[kk].cwxs.ToString();
                        sv.Cells[kk + 7, 11].Text = lst_hbs_10121001[kk].pwxs.ToString();
                        sv.Cells[kk + 7, 13].Text = lst_hbs_10121001[kk].wrwpfl.ToString();
                        sv.Cells[kk + 7, 14].Text = lst_hbs_10121001[kk].wrdlz.ToString();
                        sv.Cells[kk + 7, 15].Text = lst_hbs_10121001[kk].wrdls.ToString();
                        // The unit cell gets its display text from the unit-code lookup and its
                        // Value set to the raw unit code.
                        sv.Cells[kk + 7, 12].Text = TS_BB_CodeToText.TS_DM_JLDW(lst_hbs_10121001[kk].pwxs_dw.ToString());
                        sv.Cells[kk + 7, 12].Value = lst_hbs_10121001[kk].pwxs_dw.ToString();
                        sv.Cells[kk + 7, 16].Text = lst_hbs_10121001[kk].syyxqq.ToString();
                        sv.Cells[kk + 7, 17].Text = lst_hbs_10121001[kk].syyxqz.ToString();

                    }
                }
            }
            FpSOperater.DisplayBBZT(this.fpSpread1, strSQ);
        }

        //报表2 环境保护税纳税申报表（污染物排放量）（2567）
        private void LoadTS_HBS_10121002(SheetView sv)
        {
            int cwyjn = PublicInfo.Sys_Comp.CW_YJNBZ;
            this.SetPeriodCombo(7);
            // This sheet uses the same row layout as the A sheet, starting at row 7, but the
            // taxpayer id goes to column 10.
            this.fpSpread1.ActiveSheet.Cells[7, 5].CellType = this.ComboBoxCellType();
            this.fpSpread1.ActiveSheet.Cells[3, 10].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            this.fpSpread1.ActiveSheet.Cells[3, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 1].Text = periodStart.Substring(0, 4) + "年" + periodStart.Substring(4, 2) + "月" + periodStart.Substring(6, 2) + "日 至 " + periodEnd.Substring(0, 4) + "年" + periodEnd.Substring(4, 2) + "月" + periodEnd.Substring(6, 2) + "日";
            this.fpSpread1.ActiveSheet.Cells[7, 5].Value = "";
            this.fpSpread1.ActiveSheet.Cells[7, 3].Text = "";
            this.fpSpread1.ActiveSheet.Cells[7, 3].Tag = "";

            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121002, strSQ);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }

                //报表数据
                IList<TS_HBS_10121002> lst_hbs_10121002 = BLLInstance.CreateTS_HBS_10121002().GetModelList("BXH=" + model.BXH);
                if (lst_hbs_10121002.Count > 0)
                {
                    for (int kk = 0; kk <= lst_hbs_10121002.Count - 1; kk++)
                    {
                        if (kk > 0)
                        {
                            Add_line_10121001();
                        }
                        this.SetPeriodCombo(kk + 7);

                        sv.Cells[kk + 7, 0].Text = lst_hbs_10121002[kk].yf;
                        sv.Cells[kk + 7, 1].Text = lst_hbs_10121002[kk].sybh;
                        sv.Cells[kk + 7, 2].Text = lst_hbs_10121002[kk].pfkmc;

                        sv.Cells[kk + 7, 3].Text = lst_hbs_10121002[kk].zspm_mc;
                        sv.Cells[kk + 7, 3].Tag = lst_hbs_10121002[kk].zspm;
                        sv.Cells[kk + 7, 4].Text = lst_hbs_10121002[kk].zszm_mc;
                        sv.Cells[kk + 7, 4].Tag = lst_hbs_10121002[kk].zszm;
                        // Unlike the A sheet, the calculation-method code goes to the cell's Value
                        // rather than its Tag before the display text is set.
                        sv.Cells[kk + 7, 5].Value = lst_hbs_10121002[kk].wrwpfljsff;
                        if (lst_hbs_10121002[kk].wrwpfljsff == "1")
                        {
                            sv.Cells[kk + 7, 5].Text = "自动监测";
                            // Columns from 13 on sit one place right of the A sheet's: here column
                            // 13 is locked or unlocked and column 14 is shaded.
                            sv.Cells[kk + 7, 13].Locked = false;
                            this.fpSpread1.ActiveSheet.Cells[kk + 7, 14].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                        }
                        else if (lst_hbs_10121002[kk].wrwpfljsff == "2")
                        {
                            sv.Cells[kk + 7, 5].Text = "监测机构监测";
                            sv.Cells[kk + 7, 13].Locked = true;
                            this.fpSpread1.ActiveSheet.Cells[kk + 7, 14].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        }
                        else if (lst_hbs_10121002[kk].wrwpfljsff == "3")
                        {
                            sv.Cells[kk + 7, 5].Text = "物料衡算";
                            sv.Cells[kk + 7, 13].Locked = true;
                            this.fpSpread1.ActiveSheet.Cells[kk + 7, 14].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        }
                        else if (lst_hbs_10121002[kk].wrwpfljsff == "4")
                        {
                            sv.Cells[kk + 7, 5].Text = "排污系数";
                            sv.Cells[kk + 7, 13].Locked = true;
                            this.fpSpread1.ActiveSheet.Cells[kk + 7, 14].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        }
                        Cheng_kj(lst_hbs_10121002[kk].wrwpfljsff, kk + 7, 5);
                        sv.Cells[kk + 7, 6].Text = lst_hbs_10121002[kk].fspfl.ToString();
                        sv.Cells[kk + 7, 7].Text = lst_hbs_10121002[kk].scndz.ToString();
                        sv.Cells[kk + 7, 9].Text = lst_hbs_10121002[kk].jsjs.ToString();
                        sv.Cells[kk + 7, 10].Text = lst_hbs_10121002[kk].cwxs.ToString();
                        sv.Cells[kk + 7, 11].Text = lst_hbs_10121002[kk].pwxs.ToString();
                        // The pollutant unit goes to column 13, with the looked-up name in Text
                        // and the raw code in Tag.
                        sv.Cells[kk + 7, 13].Text = TS_BB_CodeToText.TS_DM_JLDW(lst_hbs_10121002[kk].dw.ToString());
                        sv.Cells[kk + 7, 13].Tag = lst_hbs_10121002[kk].dw.ToString();

                        sv.Cells[kk + 7, 14].Text = lst_hbs_10121002[kk].wrwpfl.ToString();
                        sv.Cells[kk + 7, 15].Text = lst_hbs_10121002[kk].wrdlz.ToString();
                        sv.Cells[kk + 7, 16].Text = lst_hbs_10121002[kk].wrdls.ToString();
                        sv.Cells[kk + 7, 12].Text = TS_BB_CodeToText.TS_DM_JLDW(lst_hbs_10121002[kk].pwxs_dw.ToString());
                        sv.Cells[kk + 7, 12].Value = lst_hbs_10121002[kk].pwxs_dw.ToString();
                        sv.Cells[kk + 7, 17].Text = lst_hbs_10121002[kk].syyxqq.ToString();
                        sv.Cells[kk + 7, 18].Text = lst_hbs_10121002[kk].syyxqz.ToString();

                    }
                }
            }
            FpSOperater.DisplayBBZT(this.fpSpread1, strSQ);
        }
        //报表3 环境保护税纳税申报表（其他应税大气污染物当量数）
        private void LoadTS_HBS_10121003(SheetView sv)
        {
            int cwyjn = PublicInfo.Sys_Comp.CW_YJNBZ;
            // Data rows on this sheet start at row 6, and no calculation-method column is set up.
            this.SetPeriodCombo(6);
            this.fpSpread1.ActiveSheet.Cells[3, 4].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            this.fpSpread1.ActiveSheet.Cells[3, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 1].Text = periodStart.Substring(0, 4) + "年" + periodStart.Substring(4, 2) + "月" + periodStart.Substring(6, 2) + "日 至 " + periodEnd.Substring(0, 4) + "年" + periodEnd.Substring(4, 2) + "月" + periodEnd.Substring(6, 2) + "日";

            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121003, strSQ);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }

                //报表数据
                IList<TS_HBS_10121003> lst_hbs_10121001 = BLLInstance.CreateTS_HBS_10121003().GetModelList("BXH=" + model.BXH);
                if (lst_hbs_10121001.Count > 0)
                {
                    for (int kk = 0; kk <= lst_hbs_10121001.Count - 1; kk++)
                    {
                        if (kk > 0)
                        {
                            Add_line_10121001();
                        }
                        // Record kk goes to row kk + 6. Columns 1 and 2 hold the item and sub-item
                        // with their codes in Tag, and columns 3 to 6 hold four amounts from the
                        // saved record.
                        this.SetPeriodCombo(kk + 6);

                        sv.Cells[kk + 6, 0].Text = lst_hbs_10121001[kk].yf;
                        sv.Cells[kk + 6, 1].Text = lst_hbs_10121001[kk].zspm_mc;
                        sv.Cells[kk + 6, 1].Tag = lst_hbs_10121001[kk].zspm;
                        sv.Cells[kk + 6, 2].Text = lst_hbs_10121001[kk].zszm_mc;
                        sv.Cells[kk + 6, 2].Tag = lst_hbs_10121001[kk].zszm;
                        sv.Cells[kk + 6, 3].Text = lst_hbs_10121001[kk].bygtfwcl.ToString();
                        sv.Cells[kk + 6, 4].Text = lst_hbs_10121001[kk].bygtfwccl.ToString();
                        sv.Cells[kk + 6, 5].Text = lst_hbs_10121001[kk].bygtfwczl.ToString();
                        sv.Cells[kk + 6, 6].Text = lst_hbs_10121001[kk].byysgtfwppl.ToString();
                    }
                }
            }
            // As on the other sheets, the status display runs whether or not saved data was found.
            FpSOperater.DisplayBBZT(this.fpSpread1, strSQ);
        }
        #endregion 
    }
}
