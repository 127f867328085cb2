/*
 * Lets the user edit, save and declare a tax return in a FarPoint Spread workbook, one sheet per
 * entry in pubXMLFileLst, and most of the logic serves the annual B report (FJMQYSDSND_Z_B). When
 * the form is shown, the entry list is built from the report catalogue and the sheets are created.
 * Each sheet's stored data is then loaded lazily the first time it becomes active, through
 * fpSpread1_ActiveSheetChanged and Load_SB_Data; bIsClickSheet gates that handler, so any code
 * that switches sheets must set it first. The annual sheet is read and written through three
 * tables keyed by the BXH of one OD_BB_BSY record per taxpayer, report and year, and the header
 * rows that bound its variable-length detail section are found at run time. fpSpread1_Change
 * recomputes totals and the final tax cell while formula checking is on, and the correction button
 * builds an XML message from stored data, sends it to the tax service and records the declaration
 * locally.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using FarPoint.Win.Spread;
using System.Linq;
using System.IO;
using Pelbevio.eTax.Common.Http4J;
using System.Xml;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_FJMQYSDS_HDZS_NB : Form, IFormState, IOD_SB_DeclareState
    {
        #region 构造函数
        public frmOD_FJMQYSDS_HDZS_NB()
        {
            InitializeComponent();
        }
        #endregion

        #region 属性
        /// <summary>
        /// Reporting mode (month, season or year) that the caller sets before the form is shown.
        /// LoadOD_XMLFileInfo, tqsqsj, the correction flow and WriteSBGL all branch on it to pick
        /// period strings and service codes.
        /// </summary>
        EnumMonthSeasonYear _monthSeasonYear;
        public EnumMonthSeasonYear MonthSeasonYear
        {
            get { return _monthSeasonYear; }
            set { _monthSeasonYear = value; }
        }

        /// <summary>
        /// One-shot gate for fpSpread1_ActiveSheetChanged: the handler does nothing unless this is
        /// true, and it resets the flag to false before loading. Every code path that activates a
        /// sheet programmatically (Shown, Save_SB_All, tsbExport_Click, tsbSelect_Click) sets it
        /// first, either directly or by calling fpSpread1_SheetTabClick.
        /// </summary>
        public bool bIsClickSheet = false;
        #endregion

        #region 数据操作

        /// <summary>
        /// Per-report state shared by every handler: the catalogue row, the template path, the
        /// must/visible flags, and the IsLoadXML/IsLoadData flags that FpSOperater and Load_SB_Data
        /// use to load each sheet at most once. tsbSelect_Click replaces the whole list, so no
        /// handler should keep a reference to it across calls.
        /// </summary>
        IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();

        private void LoadOD_XMLFileInfo()
        {
            // Rebuilds the list from scratch. Callers that need the previous list, such as
            // tsbSelect_Click, must save the reference before calling.
            this.pubXMLFileLst.Clear();
            List<OD_BB_BXX> lst = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(Convert.ToInt32(EnumOD_SB_SZLB.FJMQYSDS));
            // Ordering by OrderNo here sets the sheet order that LoadSpreadSheetEx later produces
            // from this list.
            lst = lst.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < lst.Count; i++)
            {
                // A report starts visible only when it is marked mandatory (IsMust == 1). Neither
                // the XML template nor the data has been loaded yet; both flags flip later during
                // sheet loading.
                OD_XMLFileInfoEx fi = new OD_XMLFileInfoEx
                {
                    OD_BB_BXX = lst[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\OnlineDeclare\\BBBY", lst[i].XmlPath),
                    IsMust = (lst[i].IsMust == 1 ? true : false),
                    IsVisible = (lst[i].IsMust == 1 ? true : false),
                    IsLoadXML = false,
                    IsLoadData = false

                };
                this.pubXMLFileLst.Add(fi);
            }
            // The season period string is used as the lookup key for the taxpayer's saved report
            // selection below, whatever the reporting mode is.
            string yearStr = OD_SB_Date.SeasonString;

            #region 处理报表是否显示
            #region 处理月季报报表封面
            // Exactly one of report numbers 580 and 581 is dropped, depending on whether the
            // period end date falls on or before a fixed cutoff (month mode), strictly before it
            // (season mode), or in a year before the cutoff year (year mode). The year branch
            // compares only the Year parts, so any date inside the end year gives the same result.
            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                // A null MonthEndString falls to the else branch, which removes 580.
                if (OD_SB_Date.MonthEndString != null
                    && OD_DataConvert.GetDatetimeFromCellText2(OD_SB_Date.MonthEndString) <= OD_DataConvert.GetDatetimeFromCellText2("2018-05-31"))
                {
                    for (int i = 0; i < this.pubXMLFileLst.Count; i++)
                    {
                        if (this.pubXMLFileLst[i].OD_BB_BXX.BDH == 581)//企业所得税月（季）度预缴纳税申报表
                        {
                            this.pubXMLFileLst.Remove(pubXMLFileLst[i]);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < this.pubXMLFileLst.Count; i++)
                    {
                        if (this.pubXMLFileLst[i].OD_BB_BXX.BDH == 580)//企业所得税月（季）度预缴纳税申报表
                        {
                            this.pubXMLFileLst.Remove(pubXMLFileLst[i]);
                        }
                    }
                }
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                if (OD_SB_Date.SeasonEndString != null
                    && OD_DataConvert.GetDatetimeFromCellText2(OD_SB_Date.SeasonEndString) < OD_DataConvert.GetDatetimeFromCellText2("2018-05-31"))
                {
                    for (int i = 0; i < this.pubXMLFileLst.Count; i++)
                    {
                        if (this.pubXMLFileLst[i].OD_BB_BXX.BDH == 581)//企业所得税月（季）度预缴纳税申报表
                        {
                            this.pubXMLFileLst.Remove(pubXMLFileLst[i]);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < this.pubXMLFileLst.Count; i++)
                    {
                        if (this.pubXMLFileLst[i].OD_BB_BXX.BDH == 580)//企业所得税月（季）度预缴纳税申报表
                        {
                            this.pubXMLFileLst.Remove(pubXMLFileLst[i]);
                        }
                    }
                }
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                // GetDatetimeFromCellText2 returns a nullable here (.Value is read), so an end
                // string it cannot parse throws an InvalidOperationException instead of choosing a
                // branch.
                if (OD_SB_Date.YearEndString != null
                    && OD_DataConvert.GetDatetimeFromCellText2(OD_SB_Date.YearEndString).Value.Year < OD_DataConvert.GetDatetimeFromCellText2("2017-01-01").Value.Year)
                {
                    for (int i = 0; i < this.pubXMLFileLst.Count; i++)
                    {
                        if (this.pubXMLFileLst[i].OD_BB_BXX.BDH == 581)//企业所得税月（季）度预缴纳税申报表
                        {
                            this.pubXMLFileLst.Remove(pubXMLFileLst[i]);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < this.pubXMLFileLst.Count; i++)
                    {
                        if (this.pubXMLFileLst[i].OD_BB_BXX.BDH == 580)//企业所得税月（季）度预缴纳税申报表
                        {
                            this.pubXMLFileLst.Remove(pubXMLFileLst[i]);
                        }
                    }
                }
            }
            #endregion
            // Reports the taxpayer selected earlier for this period are switched to visible. The
            // match is on BDH, and the break stops at the first entry with that number.
            IList<OD_BB_BXXSel> selLst = BLLFactory.BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, Convert.ToInt32(EnumOD_SB_SZLB.FJMQYSDS), yearStr);
            for (int i = 0; i < selLst.Count; i++)
            {
                for (int j = 0; j < this.pubXMLFileLst.Count; j++)
                {
                    if (selLst[i].BDH == this.pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        this.pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 加载报表数据
        /// </summary>
        /// <param name="inBDH"></param>
        private void Load_SB_Data(int inBDH)
        {
            // If no sheet carries this report number in its Tag, the fresh empty SheetView stays
            // in use and the data writes below land on a sheet that is not in the workbook. When
            // several sheets match, the last one wins.
            SheetView sheetView = new SheetView();

            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)(fpSpread1.Sheets[i].Tag) == inBDH)
                {
                    sheetView = fpSpread1.Sheets[i];
                }
            }

            // The XML template must already have been loaded for this report
            // (LoadSpreadSheetActiveEx is called before this method in
            // fpSpread1_ActiveSheetChanged), otherwise an exception is thrown to the caller.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            for (int i = 0; i < this.pubXMLFileLst.Count; i++)
            {
                if (this.pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // Formula enablement is reapplied on every activation. The IsLoadData flag
                    // below only stops the data load from repeating.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (this.pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    else
                    {
                        // The flag is set before the data is read, so the report counts as loaded
                        // even if the load below throws. A later activation will not retry it.
                        this.pubXMLFileLst[i].IsLoadData = true;
                    }
                    break;
                }
            }

            //非居民企业所得税（核定征收）年度申报表（B类）
            if (inBDH == (int)(EnumOD_SB_ReportID.FJMQYSDSND_Z_B))
            {
                // Only the annual B report has stored data to load. Other sheets keep their
                // template contents.
                this.LoadOD_SB_FJMQYSDS_HDZS_NB(sheetView);
            }
        }

        private void LoadOD_SB_FJMQYSDS_HDZS_NB(SheetView sv)
        {
           
            // Configuration value that decides which blocks of the sheet are locked and cleared
            // and which base row feeds the final tax computation in fpSpread1_Change. "1" passes
            // rows 15–31 and 32–35 of column 5 to LockandClearBlock. "2" and "3" also turn off the
            // add-line button and pass row 11 columns 0–3 and rows 13–14 of column 5, each keeping
            // a different one of the two lower blocks open. Empty or any other value behaves like
            // "1".
            string sdstemp = new OD_SB_Config().GetValue(EnumOD_SB_Config.ZZSLQYSDSFSSZ);
           if (!string.IsNullOrEmpty(sdstemp))
            {
                
                if ((sdstemp == "1"))
                {

                    FpSOperater.LockandClearBlock(sv, 15, 31, 5, 5);

                    FpSOperater.LockandClearBlock(sv, 32, 35, 5, 5);
                }
                else if ((sdstemp == "2"))
                {
                    tsbAddLine.Enabled = false;

                    // In the default layout row 11 is the single detail row of the revenue section
                    // (R1 9 + 2), so modes 2 and 3 work with a one-row detail section, and the
                    // load below skips detail rows in those modes.
                    FpSOperater.LockandClearBlock(sv, 11,11,0, 3);
                    FpSOperater.LockandClearBlock(sv, 13, 14, 5, 5);
                    FpSOperater.LockandClearBlock(sv, 32, 35, 5, 5);
                }
                else if ((sdstemp == "3"))
                {
                    tsbAddLine.Enabled = false;

                    FpSOperater.LockandClearBlock(sv, 11,11, 0, 3);

                    FpSOperater.LockandClearBlock(sv, 13, 14, 5, 5);

                    FpSOperater.LockandClearBlock(sv, 15, 31, 5, 5);
                }
                else
                {

                    FpSOperater.LockandClearBlock(sv, 15, 31, 5, 5);
                    FpSOperater.LockandClearBlock(sv, 32, 35, 5, 5);
                }
            }
            else
            {
                FpSOperater.LockandClearBlock(sv, 15, 31, 5, 5);
                FpSOperater.LockandClearBlock(sv, 32, 35, 5, 5);
            }

            // Header cells are filled on every first load, even when no saved data exists: row 3
            // gets the taxpayer ID with its label and row 2 the year span text.
            sv.Cells[3, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[2, 0].Text = OD_SB_Date.YearSpanString;
            string year = OD_SB_Date.YearString;
            OD_BB_BSY bsyModel =
                BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)(EnumOD_SB_ReportID.FJMQYSDSND_Z_B)
                                                       , year);

            // A saved record exists for this taxpayer, report and year, so its formula flag and
            // the three related tables are loaded.
            if (bsyModel != null)
            {
                if (bsyModel.SFGSJY == 1)
                {
                    // The handler is called directly because CheckedChanged fires only when the
                    // value actually changes. The direct call makes sure the stored flag and the
                    // lock state are applied even when the button already showed the saved state.
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }

                //数据
                IList<OD_FJMQYSDS_HDZS_NB_NSSBB1> OFBB1 =
                    BLLInstance.CreateOD_FJMQYSDS_HDZS_NB_NSSBB1().GetModelList("BXH = " + bsyModel.BXH);

                // Detail rows of the revenue section, one per saved line. OFBB3 holds the lines of
                // the declaration section below it.
                IList<OD_FJMQYSDS_HDZS_NB_NSSBB2> OFBB2 =
                    BLLInstance.CreateOD_FJMQYSDS_HDZS_NB_NSSBB2().GetModelList("BXH = " + bsyModel.BXH);
                IList<OD_FJMQYSDS_HDZS_NB_NSSBB3> OFBB3 =
                    BLLInstance.CreateOD_FJMQYSDS_HDZS_NB_NSSBB3().GetModelList("BXH = " + bsyModel.BXH);

                if (sdstemp != "2" && sdstemp != "3")
                {
                    // The template has one detail row, so Count − 1 rows are added. For example, 3
                    // saved lines add 2 rows, giving 3 rows that start at R1 + 2. The rows are
                    // added before R1 and R2 are read, so both markers reflect the new layout.
                    for (int i = 0; i < OFBB2.Count - 1; i++)
                    {
                        this.AddLineOD_SB_FJMQYSDS_HDZS();
                    }
                }
                int R1 = GetOD_FJMQYSDS_HDZS1();
                int R2 = GetOD_FJMQYSDS_HDZS2();

                // The header table is expected to hold one row (save writes exactly one). If it
                // held more, the last row's values would win.
                for (int i = 0; i < OFBB1.Count; i++)
                {
                    //企业信息
                    sv.Cells[4, 1].Text = OFBB1[i].NSRMC;
                    sv.Cells[4, 4].Text = OFBB1[i].JMGDQMC;
                    // The coded fields are written as strings through Value so the cell's own type
                    // can map them. Save turns "-1" or a missing value back into -1.
                    sv.Cells[5, 1].Value = OFBB1[i].HYHLX.ToString();
                    sv.Cells[7, 1].Value = OFBB1[i].SFXSXDDY_S.ToString();
                    sv.Cells[7, 2].Value = OFBB1[i].SFXSXDDY_XDLX.ToString();
                    sv.Cells[7, 5].Value = OFBB1[i].SFXSXDDY_F.ToString();
                    sv.Cells[6, 1].Text = OFBB1[i].XMMC;
                    sv.Cells[6, 5].Text = OFBB1[i].XMBH;
                    sv.Cells[8, 3].Text = OFBB1[i].XDMC;
                }
                if (sdstemp != "2" && sdstemp != "3")
                {
                    for (int i = 0; i < OFBB2.Count; i++)
                    {
                        // Detail line i goes to row R1 + 2 + i. With the default R1 of 9, the
                        // first saved line lands in row 11.
                        sv.Cells[R1 + i + 2, 0].Text = OFBB2[i].XMMC;
                        sv.Cells[R1 + i + 2, 1].Text = OFBB2[i].SRE.ToString();
                        sv.Cells[R1 + i + 2, 2].Text = OFBB2[i].JSWJGHDDLRL.ToString();
                        sv.Cells[R1 + i + 2, 3].Text = OFBB2[i].YNSSDE.ToString();
                        sv.Cells[R1 + i + 2, 4].Text = OFBB2[i].YHBAHTXX;
                    }
                }
                for (int i = 0; i < OFBB3.Count; i++)
                {
                    // Declaration lines start one row below the R2 header. Line LC=1 goes to row
                    // R2 + 1, which matches the R2 + i rows (i from 1) that the save loop reads.
                    sv.Cells[R2 + i + 1, 3].Text = OFBB3[i].QTJMXMMC;
                    sv.Cells[R2 + i + 1, 5].Text = OFBB3[i].LJJE.ToString();
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                // With no record for this year, the data is taken from the record stored under
                // OD_SB_Date.YearStringL by LoadzzsYBSQSJDb.
                this.LoadzzsYBSQSJDb();
            }
        }

        private void LoadXWZB()
        {
            SheetView sv = fpSpread1.ActiveSheet;

            // Works only on the FJMQYSDSYJ_Z_B sheet and keeps a per-taxpayer side file under the
            // startup folder whose name includes the taxpayer ID.
            if ((int)(sv.Tag) == (int)(EnumOD_SB_ReportID.FJMQYSDSYJ_Z_B))
            {
                string filename = string.Format(Application.StartupPath + "\\OnlineDeclare\\SD_B_YJN_XW{0}.xml",PublicInfo.Sys_Comp.NSRSBH);
                XmlDocument SD_B_YJN_XW_Doc = new XmlDocument();
                if (File.Exists(filename))
                {
                    SD_B_YJN_XW_Doc.Load(filename);
                    // Each tag is read from its first occurrence. If the file lacks a tag, the [0]
                    // indexer returns null and reading InnerText throws.
                    sv.Cells[29, 9].Text = SD_B_YJN_XW_Doc.GetElementsByTagName("qycyrs")[0].InnerText;
                    sv.Cells[30, 4].Text = SD_B_YJN_XW_Doc.GetElementsByTagName("zcze")[0].InnerText;
                    // An empty industry type is shown with the fixed default label instead of a
                    // blank cell.
                    sv.Cells[29, 4].Text = SD_B_YJN_XW_Doc.GetElementsByTagName("sshylx")[0].InnerText == "" ?
                        "工业企业":SD_B_YJN_XW_Doc.GetElementsByTagName("sshylx")[0].InnerText;
                    sv.Cells[30, 9].Value = SD_B_YJN_XW_Doc.GetElementsByTagName("xzhjzhy")[0].InnerText;
                }
                else
                {
                   
                    // With no side file yet, one is created from the embedded template with zeroed
                    // amounts and the default industry label and saved to disk, so later calls
                    // take the read branch above.
                    SD_B_YJN_XW_Doc.LoadXml(Properties.Resources.SD_B_YJN_XW);

                    SD_B_YJN_XW_Doc.GetElementsByTagName("ynssde")[0].InnerText = "0.00";
                    SD_B_YJN_XW_Doc.GetElementsByTagName("qycyrs")[0].InnerText = "0";
                    SD_B_YJN_XW_Doc.GetElementsByTagName("zcze")[0].InnerText = "0";
                    SD_B_YJN_XW_Doc.GetElementsByTagName("sshylx")[0].InnerText = "其他";
                    SD_B_YJN_XW_Doc.GetElementsByTagName("xzhjzhy")[0].InnerText = "0";

                    SD_B_YJN_XW_Doc.Save(filename);
                    sv.Cells[29, 4].Text = "其他";
                    sv.Cells[30, 9].Value = 0;
                }
            }
        }
        #region 校验数据
        private bool Check_Data(SheetView sv)
        {
            // Ends any in-cell edit first so the checks below see the text the user just typed.
            fpSpread1.StopCellEditing();
            if ((int)(sv.Tag) == (int)(EnumOD_SB_ReportID.FJMQYSDSND_Z_B))
            {
                // Only the annual B sheet is checked: the taxpayer name cell (4,1) and the country
                // cell (4,4) must contain text other than whitespace. Any other sheet passes.
                if (string.IsNullOrEmpty(sv.Cells[4, 1].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("纳税人名称不能为空，保存失败");
                    return false;
                }
                if (string.IsNullOrEmpty(sv.Cells[4, 4].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("居民国（地区）名称及代码不能为空，保存失败");
                    return false;
                }
            }
            return true;
        }
        #endregion

        private void Save_SB_All()
        {
            frmProgress pro = new frmProgress();
            pro.ProValue = 0;
            pro.Text = "正在保存报表...";
            try
            {
                pro.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress is the share of sheets already done. With 3 sheets it shows 0, 33
                    // and 66 and never reaches 100 before the dialog closes.
                    pro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    pro.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    try
                    {
                        // Marking a tab click before switching lets fpSpread1_ActiveSheetChanged
                        // run Load_SB_Data for this sheet. Without that, a sheet never opened
                        // would still hold template values, and the delete-and-add save below
                        // would overwrite the stored rows with them.
                        this.fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        // A sheet that fails to activate is logged and skipped. Its editing flag
                        // is not reset, because Write_IsEditing below is not reached.
                        continue;
                    }
                    if ((int)(fpSpread1.Sheets[i].Tag) == (int)(EnumOD_SB_ReportID.FJMQYSDSND_Z_B))
                    {
                        // A validation failure stops the whole save: earlier sheets stay saved,
                        // later ones are not written, and the operation log below is not written
                        // either.
                        if (!this.Check_Data(fpSpread1.Sheets[i]))
                        {
                            pro.Close();
                            return;
                        }
                        this.SaveOD_SB_FJMQYSDS_HDZS_NB(fpSpread1.Sheets[i]);
                    }
                    #region 写数据保存状态
                    //写数据保存状态
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)(fpSpread1.Sheets[i].Tag), false);
                    #endregion

                }

                pro.Close();
                this.Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                pro.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }

            #region 公共信息
            // The log entry is also written after the catch above has run, so a failed save is
            // logged the same way as a successful one.
            Pelbevio.eTax.Common.Public.PublicInfo pInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            pInfo.AddOprLog("企业所得税-月季报B-全部保存数据");
            #endregion

        }

        private void SaveOD_SB_FJMQYSDS_HDZS_NB(SheetView sv)
        {
            fpSpread1.StopCellEditing();

            // The sheet's Tag holds its report number and is used here only to read the formula
            // flag for this sheet.
            int BDH = (int)(sv.Tag);

            string year = OD_SB_Date.YearString;
            
            OD_BB_BSY bsyModel =
               BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)(EnumOD_SB_ReportID.FJMQYSDSND_Z_B), year);
            #region 保存
            if (bsyModel == null)
            {
                // First save for this taxpayer, report and year: the record is inserted and then
                // read back, so the instance used below is the stored one, including the BXH that
                // keys the three detail tables.
                bsyModel = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)(EnumOD_SB_ReportID.FJMQYSDSND_Z_B),
                    SSSQ = year,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                }; BLLInstance.CreateOD_BB_BSY().Add(bsyModel);
                bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)(EnumOD_SB_ReportID.FJMQYSDSND_Z_B), year);
            }

            if (bsyModel != null)
            {
                // The entry time and formula flag are refreshed on every save, including right
                // after the insert above.
                bsyModel.LRSJ = DateTime.Now;
                bsyModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);

                BLLInstance.CreateOD_BB_BSY().Update(bsyModel);

                List<OD_FJMQYSDS_HDZS_NB_NSSBB1> OFBB1 = new List<OD_FJMQYSDS_HDZS_NB_NSSBB1>();
                List<OD_FJMQYSDS_HDZS_NB_NSSBB2> OFBB2 = new List<OD_FJMQYSDS_HDZS_NB_NSSBB2>();
                List<OD_FJMQYSDS_HDZS_NB_NSSBB3> OFBB3 = new List<OD_FJMQYSDS_HDZS_NB_NSSBB3>();
                // Loops exactly once (i from 1 to 1). The header section is saved as a single row
                // with LC=1.
                for (int i = 1; i <=1; i++)
                {
                    OD_FJMQYSDS_HDZS_NB_NSSBB1 FJM = new OD_FJMQYSDS_HDZS_NB_NSSBB1();
                    FJM.BXH = bsyModel.BXH;
                    FJM.LC = i;
                    FJM.NSRMC = sv.Cells[4, 1].Text;
                    FJM.JMGDQMC = sv.Cells[4, 4].Text;
                    // The country code comes from looking up the country name text in the code
                    // table. GetModelMC must return a row for that name, because .gjdm is read
                    // from the result without a null check.
                    FJM.JMGDQDM =
                        BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sv.Cells[4, 4].Text).gjdm;
                    // Each coded cell stores -1 when it is empty, already holds "-1", or cannot be
                    // converted to an int. Only a convertible value other than -1 is kept. This -1
                    // convention is what fpSpread1_Change and fpSpread1_EditModeStarting test for.
                    if (sv.Cells[5, 1].Value != null)
                    {
                        try
                        {
                            if (sv.Cells[5, 1].Value.ToString() != "-1")
                            {
                                FJM.HYHLX = Convert.ToInt32(sv.Cells[5, 1].Value);
                            }
                            else
                            {
                                FJM.HYHLX = -1;
                            }
                        }
                        catch
                        {
                            FJM.HYHLX =-1 ;
                        }
                    }
                    else
                    {
                        FJM.HYHLX = -1;
                    }

                    if (sv.Cells[7, 1].Value != null)
                    {
                        try
                        {
                            if (sv.Cells[7, 1].Value.ToString() != "-1")
                            {
                                FJM.SFXSXDDY_S = Convert.ToInt32(sv.Cells[7, 1].Value);
                            }
                            else
                            {
                                FJM.SFXSXDDY_S = -1;
                            }
                        }
                        catch
                        {
                            FJM.SFXSXDDY_S = -1;
                        }
                    }
                    else
                    {
                        FJM.SFXSXDDY_S = -1;
                    }
                    if (sv.Cells[7, 2].Value != null)
                    {
                        try
                        {
                            if (sv.Cells[7, 2].Value.ToString() != "-1")
                            {
                                FJM.SFXSXDDY_XDLX = Convert.ToInt32(sv.Cells[7, 2].Value);
                            }
                            else
                            {
                                FJM.SFXSXDDY_XDLX = -1;
                            }
                        }
                        catch
                        {
                            FJM.SFXSXDDY_XDLX = -1;
                        }
                    }
                    else
                    {
                        FJM.SFXSXDDY_XDLX = -1;
                    }
                    if (sv.Cells[7, 5].Value != null)
                    {
                        try
                        {
                            if (sv.Cells[7, 5].Value.ToString() != "-1")
                            {
                                FJM.SFXSXDDY_F = Convert.ToInt32(sv.Cells[7, 5].Value);
                            }
                            else
                            {
                                FJM.SFXSXDDY_F = -1;
                            }
                        }
                        catch
                        {
                            FJM.SFXSXDDY_F = -1;
                        }
                    }
                    else
                    {
                        FJM.SFXSXDDY_F = -1;
                    }
                    FJM.XMMC = sv.Cells[6, 1].Text;
                    FJM.XMBH = sv.Cells[6, 5].Text;
                    FJM.XDMC = sv.Cells[8, 3].Text;
                    OFBB1.Add(FJM);
                }
                int R1 = GetOD_FJMQYSDS_HDZS1();
                int R2 = GetOD_FJMQYSDS_HDZS2();
                // The number of detail rows is R2 − R1 − 2, and they are read from rows R1 + 2 to
                // R2 − 1. With R1 9 and R2 14 that is 3 rows (11, 12, 13), saved as LC 1 to 3.
                for (int i = 1; i <= R2 - R1 - 2; i++)
                {
                    OD_FJMQYSDS_HDZS_NB_NSSBB2 FJP = new OD_FJMQYSDS_HDZS_NB_NSSBB2();
                    FJP.BXH = bsyModel.BXH;
                    FJP.LC = i;
                    FJP.XMMC = sv.Cells[R1 + 1 + i, 0].Text.Trim();
                    FJP.SRE =
                        OD_DataConvert.GetDecimalFromCellText(sv.Cells[R1 + 1 + i, 1].Text);
                    FJP.JSWJGHDDLRL =
                        OD_DataConvert.GetDecimalFromCellText(sv.Cells[R1 + 1 + i, 2].Text);
                    FJP.YNSSDE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[R1 + 1 + i, 3].Text);
                    FJP.YHBAHTXX = sv.Cells[R1 + 1 + i, 4].Text.Trim();
                    OFBB2.Add(FJP);
                }
                // The declaration section is always saved as 35 rows (R2 + 1 to R2 + 35), empty or
                // not, so the table holds 35 lines per record after every save.
                for (int i = 1; i <= 35; i++)
                {
                    OD_FJMQYSDS_HDZS_NB_NSSBB3 FJD = new OD_FJMQYSDS_HDZS_NB_NSSBB3();
                    FJD.BXH = bsyModel.BXH;
                    FJD.LC = i;
                    FJD.QTJMXMMC = sv.Cells[R2  + i , 3].Text.Trim();
                    if (!string.IsNullOrEmpty(sv.Cells[R2 + i, 3].Text.Trim()))
                    {
                        // The code is the text before the first space of the cell text. For
                        // example, "A01 name" stores "A01". An empty cell stores an empty code.
                        string[] word = sv.Cells[R2 + i, 3].Text.Trim().Split(' ');
                        FJD.QTJMXMJMXZDM = word[0];
                    }
                    else
                    {
                        FJD.QTJMXMJMXZDM = "";
                    }
                    FJD.LJJE =
                        OD_DataConvert.GetDecimalFromCellText(sv.Cells[R2 + i, 5].Text);
                    OFBB3.Add(FJD);
                }

                // Each table is replaced wholesale for this BXH in its own call. A failure in a
                // later call leaves the earlier tables already rewritten.
                BLLInstance.CreateOD_FJMQYSDS_HDZS_NB_NSSBB1().DeleteAddTran(bsyModel.BXH, OFBB1);
                BLLInstance.CreateOD_FJMQYSDS_HDZS_NB_NSSBB2().DeleteAddTran(bsyModel.BXH, OFBB2);
                BLLInstance.CreateOD_FJMQYSDS_HDZS_NB_NSSBB3().DeleteAddTran(bsyModel.BXH, OFBB3);

                #region 保存XW系统
                this.SaveXWZB();
                #endregion
                #region 公共信息
                Pelbevio.eTax.Common.Public.PublicInfo pInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
                pInfo.AddOprLog("非居民企业所得税-年报-核定征收表-保存数据");
                #endregion
            }
            #endregion
        }
        #region 保存XW系统
        private void SaveXWZB()
        {
            SheetView sv = fpSpread1.ActiveSheet;
        }
        #endregion

        #endregion
        private void frmOD_FJMQYSDS_HDZS_NB_Load(object sender, EventArgs e)
        {
            // Start-up layout: the info panel is collapsed and the splitter is placed at two
            // thirds of the container height. The grid columns are declared in the designer, so
            // automatic column generation is turned off.
            this.tsbExtrSvr.Visible = false;
            this.Text = "非居民企业所得税（核定征收）";
            this.tsbFormula.Checked = true;
            this.scTBSM.Panel2Collapsed = true;
            this.scTBSM.SplitterDistance = this.scTBSM.Height / 3 * 2;
            this.dgvBXX.AutoGenerateColumns = false;
            this.dgvSHJG.AutoGenerateColumns = false;
            this.tsbFeedback.Visible = false;
            this.tsbGetData.Visible = false;
            string djzclxDm = PublicInfo.Sys_Comp.G3_djzclxDm;
            string nsrztDm = PublicInfo.Sys_Comp.G3_nsrztDm;
            // The whole toolbar is disabled unless both registration codes of the current company
            // match the expected pair, but the sheets still load when the form is shown.
            if ((djzclxDm == "351" && nsrztDm == "03"))
            {
            }
            else
            {
                MessageEx.ShowInfoMsg("你不是非居民企业纳税人，不能申报非居民企业所得税");
                toolStrip1.Enabled = false;
            }
           

        }
        private void frmOD_FJMQYSDS_HDZS_NB_Shown(object sender, EventArgs e)
        {
            // Order matters: the entry list must exist before LoadSpreadSheetEx builds the sheets
            // from it, and the flag is set before the direct call so the first active sheet
            // actually loads its data.
            this.LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            this.bIsClickSheet = true;
            this.fpSpread1_ActiveSheetChanged(null, null);
            
            if ((int)(fpSpread1.ActiveSheet.Tag) == (int)(EnumOD_SB_ReportID.FJMQYSDSYJ_Z_B))
            {
                // Lock only, no clearing: the company's prepayment mode picks which block of
                // column 9 is read-only on the FJMQYSDSYJ_Z_B sheet (rows 17–19 for mode 1, rows
                // 6–16 for mode 2).
                if (PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 1)
                {
                    FpSOperater.LockBlock(fpSpread1.ActiveSheet, 17, 19, 9, 9);
                }
                else if (PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 2)
                {
                    FpSOperater.LockBlock(fpSpread1.ActiveSheet, 6, 16, 9, 9);
                }
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            try
            {
                // Check_Data passes every sheet other than the annual B one, so for those sheets
                // this shows the success message without writing anything and still clears the
                // editing flag.
                if (!this.Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }
                //非居民企业所得税（核定征收）年度申报表（B类）
                if ((int)(fpSpread1.ActiveSheet.Tag) == (int)(EnumOD_SB_ReportID.FJMQYSDSND_Z_B))
                {
                    this.SaveOD_SB_FJMQYSDS_HDZS_NB(fpSpread1.ActiveSheet);
                }

                MessageEx.ShowOkMsg("保存成功！");
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)(fpSpread1.ActiveSheet).Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！\r\n" + ex.Message);
            }
        }
        /// <summary>
        /// Ends any in-cell edit, then hands off to Save_SB_All, which visits and saves every
        /// sheet.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            this.Save_SB_All();
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {

            var yearStr = OD_SB_Date.YearString;
            // The edit-permission check comes first. When it fails, FxIfCanEditMsg is relied on to
            // tell the user, and nothing is cleared.
            if (!(OD_SB_Declare.FxIfCanEditMsg((int)(BillBackConstVar.CopyReset))))
                 return;

            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                this.fpSpread1.StopCellEditing();
                if ((int)(fpSpread1.ActiveSheet.Tag) == (int)(EnumOD_SB_ReportID.FJMQYSDSYJ_Z_B))
                {
                    // Clears rows 6 to 25 of column 9 on the FJMQYSDSYJ_Z_B sheet, skipping row 20
                    // (i = 15), then puts back the default choice texts below.
                    for (int i = 1; i <= 20; i++)
                    {
                        if(i==15)
                        {
                           continue; 
                        }
                    fpSpread1.ActiveSheet.Cells[i + 5, 9].Text = string.Empty;
                    }
                    fpSpread1.ActiveSheet.Cells[27, 9].Text = "" ;
                    fpSpread1.ActiveSheet.Cells[28, 5].Text = "是";
                    fpSpread1.ActiveSheet.Cells[29, 4].Text = "其他";
                    fpSpread1.ActiveSheet.Cells[29, 9].Text = "";
                    fpSpread1.ActiveSheet.Cells[30, 4].Text = "";
                    fpSpread1.ActiveSheet.Cells[30, 9].Text = "否";
                }
                if ((int)(fpSpread1.ActiveSheet.Tag) == (int)(EnumOD_SB_ReportID.FJMQYSDS_Z_B))
                {
                    // Clears rows 5 to 21 of column 4 on the FJMQYSDS_Z_B sheet, skipping row 17
                    // (i = 13). It then reloads stored data and runs the change handler with null
                    // arguments, so only the parts of fpSpread1_Change that do not depend on a
                    // cell position run.
                    for (int i = 1; i <= 17; i++)
                    {
                        if(i==13)
                        {
                            continue;
                        }
                    fpSpread1.ActiveSheet.Cells[i + 4, 4].Text = string.Empty;
                    }
                    LoadzzsYBSQSJDb();
                    fpSpread1.ActiveSheet.Cells[22, 2].Text = "是";
                    fpSpread1.ActiveSheet.Cells[23, 4].Text = "否";
                    this.fpSpread1_Change(null, null);
                }
                
            }
        }
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaration is refused while any sheet still has unsaved edits, as tracked through
            // Write_IsEditing.
            if (FpSOperater.Get_IsEditing(this.pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
            //年度申报，查询月季报是否申报数据
            if (this.MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                MessageEx.ShowWarnMsg("在年度所得税报表申报之前，请确认 月季 报表已经申报！");
            }
            string year = OD_SB_Date.YearString;
            //提取检查
            OD_SB_ExtractCheck.getXMLlist(this.pubXMLFileLst);

            decimal yhmjbz = OD_SD_Xiaowei.Get2030YouHuiLv(year);
            decimal jbbz = OD_SD_Xiaowei.Get2030JianBanLv(year);
            // The dialog always declares in year mode, whatever MonthSeasonYear is.
            frmOD_SB_Declare frmDeclare = new frmOD_SB_Declare();
            frmDeclare.EnumOD_SB_SZ = EnumOD_SB_SZLB.FJMQYSDS;
            frmDeclare.EnumOD_SB_SZ = EnumOD_SB_SZLB.FJMQYSDS;
            frmDeclare.EnumMonthSeasonYear = EnumMonthSeasonYear.Year;
            frmDeclare.ShowDialog();
            // Mandatory reports that are not yet saved are listed on the info tab. If audit
            // results also exist, the results tab is selected last and therefore shown.
            List<OD_SB_SBReport> lstNew =
                frmDeclare.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList<OD_SB_SBReport>();

            if (lstNew.Count > 0)
            {
                dgvBXX.DataSource = lstNew;
                tcInfo.SelectedTab = tpBXX;
            }
            if (frmDeclare.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frmDeclare.LstResult;
                tcInfo.SelectedTab = tpSHJG;

            }
            if (lstNew.Count > 0 || frmDeclare.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            #region 保存申报信息
            Sys_Comp sysComp = PublicInfo.Sys_Comp;
            string sssq = OD_SB_Date.SeasonString;
            // The declared-state query looks up the season period string, unlike the year string
            // used in fpSpread1_ActiveSheetChanged. A declared record (SBBZ = 1) for this tax type
            // locks the active sheet.
            IList<OD_SB_SBXX> lstSbxx = BLLFactory.BLLInstance.CreateOD_SB_SBXX().GetModelList("SBBZ= 1 and NSRSBH='" + SqlText(sysComp.NSRSBH) + "' and  SSSQ='" + SqlText(sssq) + "'");
            for (int i = 0; i < lstSbxx.Count; i++)
            {
                if (lstSbxx[i].PZZL_DM == ((int)EnumOD_SB_SZLB.FJMQYSDS).ToString())
                {
                    FxSbztToLock(this.fpSpread1, 1);
                }
            }
            #endregion
        }

        private static string SqlText(string value)
        {
            // Doubles single quotes so the value can sit inside a quoted SQL literal. For example,
            // O'Hara becomes O''Hara, and null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        private static void FxSbztToLock(FpSpread inFp, int inSbzt)
        {
            // States 1 and 3 make every cell of the active sheet unfocusable and red. Any other
            // state makes every cell focusable and black again. The active cell is moved to (0,0)
            // on each pass so no locked cell stays selected.
            if ((inSbzt == 1) || (inSbzt == 3))
            {
                for (int i = 0; (i
                            <= (inFp.ActiveSheet.RowCount - 1)); i++)
                {
                    for (int j = 0; (j
                                <= (inFp.ActiveSheet.ColumnCount - 1)); j++)
                    {
                        inFp.StopCellEditing();
                        inFp.ActiveSheet.SetActiveCell(0, 0);
                        inFp.ActiveSheet.Cells[i, j].CanFocus = false;
                        inFp.ActiveSheet.Cells[i, j].ForeColor = Color.Red;
                    }
                }
            }
            else
            {
                for (int i = 0; (i
                            <= (inFp.ActiveSheet.RowCount - 1)); i++)
                {
                    for (int j = 0; (j
                                <= (inFp.ActiveSheet.ColumnCount - 1)); j++)
                    {
                        inFp.StopCellEditing();
                        inFp.ActiveSheet.Cells[i, j].CanFocus = true;
                        inFp.ActiveSheet.Cells[i, j].ForeColor = Color.Black;
                    }

                }
            }
        }

        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmOD_SB_Result frmResult = new frmOD_SB_Result();
            frmResult.ShowDialog();
            return;


        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(this.fpSpread1);
            return;
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {
            // The period string matches the reporting mode. It stays empty if the mode is none of
            // the three.
            string year = string.Empty;
            if (this.MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                year = OD_SB_Date.MonthString;
            }
            else if (this.MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                year = OD_SB_Date.SeasonString;
            }
            else if (this.MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                year = OD_SB_Date.YearString;
            }
            List<OD_XMLFileInfoEx> AddLst = new List<OD_XMLFileInfoEx>();
            frmOD_BB_SelEx frmBB = new frmOD_BB_SelEx(year);

            // The current list is kept so it can be restored on cancel. A fresh list is built for
            // the dialog, so edits made in the dialog never touch the live one until OK is
            // pressed.
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();

            frmBB.pubXMLFileInfoLst = this.pubXMLFileLst;

            frmBB.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.FJMQYSDS;

            if (frmBB.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> NewLst = frmBB.pubXMLFileInfoLst;

                for (int i = 0; i < NewLst.Count; i++)
                {
                    if (!NewLst[i].IsVisible)
                    {
                        continue;
                    }
                    for (int j = 0; j < this.pubXMLFileLst.Count; j++)
                    {
                        if (this.pubXMLFileLst[j].OD_BB_BXX.BJC == NewLst[i].OD_BB_BXX.BJC)
                        {
                            if (!pubXMLFileLst[i].IsVisible)
                            {
                                AddLst.Add(NewLst[i]);
                                break;
                            }
                        }
                    }
                }

                // On OK the dialog's list becomes the live list and all sheets are rebuilt from
                // it, with false passed to LoadSpreadSheetEx instead of the true used on Shown.
                this.pubXMLFileLst = NewLst;
                FpSOperater.LoadSpreadSheetEx(this, this.fpSpread1, this.pubXMLFileLst, false);
                this.bIsClickSheet = true;
                this.fpSpread1_ActiveSheetChanged(null, null);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        private void ClearData()
        {
            // Only cells whose Tag is the string "1" are emptied. Cells without a tag or with
            // another tag keep their text.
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
            // Moves the active cell one step down and right and then back, so it ends where it
            // started.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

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

            // Add/delete line and the extract button are shown only for sheets other than the two
            // prepayment reports.
            if ((int)(fpSpread1.ActiveSheet).Tag == (int)(EnumOD_SB_ReportID.FJMQYSDSYJ_Z_B)
                || (int)(fpSpread1.ActiveSheet).Tag == (int)(EnumOD_SB_ReportID.FJMQYSDS_Z_B))
            {
                tsbExtract.Visible = false;

                tsbAddLine.Visible = false;

                tsbDeleteLine.Visible = false;
            }
            else
            {
                tsbExtract.Visible = true;

                tsbAddLine.Visible = true;

                tsbDeleteLine.Visible = true;
            }

            // The flag is cleared before loading, so any ActiveSheetChanged raised while the sheet
            // is built returns early instead of loading again.
            this.bIsClickSheet = false;

            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            this.Load_SB_Data((int)(fpSpread1.ActiveSheet).Tag);


            // The instructions text box is refilled for the newly active report on every
            // activation.
            OD_BB_TBSM.LoadTBSM(this.txtTBSM, (int)(fpSpread1.ActiveSheet).Tag);

            string ssqq =   OD_SB_Date.SeasonString;

            FpSOperater.DeclareLocked(fpSpread1,((int)EnumOD_SB_SZLB.FJMQYSDS).ToString(), ssqq);
            #region 申报成功即锁表
            Sys_Comp sysComp = PublicInfo.Sys_Comp;

            // Unlike DeclareLocked above, which is given the season string, the lock check below
            // uses the year string as the period.
            string sssq = OD_SB_Date.YearString;
            IList<OD_SB_SBXX> lstSbxx = BLLFactory.BLLInstance.CreateOD_SB_SBXX().GetModelList("SBBZ= 1 and NSRSBH='" + SqlText(sysComp.NSRSBH) + "' and  SSSQ='" + SqlText(sssq) + "'");

            for (int i = 0; i < lstSbxx.Count; i++)
            {
                if (lstSbxx[i].PZZL_DM == ((int)EnumOD_SB_SZLB.FJMQYSDS).ToString())
                {
                    FxSbztToLock(this.fpSpread1, 1);
                }
            }
            #endregion
        }

        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter inside the grid is turned into Tab, so it moves to the next cell instead
                // of going down a row.
                SendKeys.SendWait("{Tab}");
            }
        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            this.bIsClickSheet = true;
        }

        /// <summary>
        /// Part of the form-state interface: reports whether any sheet still has unsaved edits.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any keystroke in an editor marks the active report as edited. Save clears the mark,
            // and tsbDeclare_Click refuses to run while it is set.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)(fpSpread1.ActiveSheet).Tag, true);
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress pro = new frmProgress();
            pro.ProValue = 0;
            pro.Text = "正在保存报表...";
            try
            {
                pro.Show();
                // The loop is there only to activate each sheet so its stored data is loaded
                // before export. Nothing is saved despite the progress text. An error outside the
                // inner try cancels the export.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    pro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    pro.Text = string.Format("正在保存“{0}”...", this.pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        this.fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        continue;
                    }
                }
                pro.Close();
            }
            catch (Exception ex)
            {
                pro.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }

            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The button's checked state and the panel's visibility are kept in step: checked
            // means the info panel is expanded.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // Flipping Checked raises CheckedChanged, which applies the new state. The sheet is
            // then marked edited so the formula flag gets saved.
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the flag on the active report's entry, switches the workbook's formulas to
            // match, and changes cell locking to match. The button turns red while checking is on.
            FpSOperater.Write_FormulaEn(this.pubXMLFileLst, fpSpread1, (int)(fpSpread1.ActiveSheet).Tag, tsbFormula.Checked);

            FpSOperater.EnableFormula(this.pubXMLFileLst, this.fpSpread1, (int)(fpSpread1.ActiveSheet).Tag);

            FpSOperater.Changelockstate(this.fpSpread1.ActiveSheet, this.tsbFormula.Checked);

            if (tsbFormula.Checked)
            {
                this.tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                this.tsbFormula.ForeColor = Color.Black;
            }
        }
        #region GetSBBWSjxx
        private void tqsqsj()
        {
            // Runs only when the company allows fetching data from the server, and only after the
            // CA or security check passes.
            if (PublicInfo.Sys_Comp.OD_SFTQSQSJ == (int)(YsOpr.是))
            {
                if (!OD_SB_Veryfy.CAOrSafeVeryfy(this.Controls)) return;
                string sssq = string.Empty;
                string ssqq=string.Empty;
                string ssqz=string.Empty;
                if (MonthSeasonYear == EnumMonthSeasonYear.Month)
                {
                    sssq = OD_SB_Date.MonthString;
                }
                else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
                {
                    sssq = OD_SB_Date.SeasonString;
                }
                else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
                {
                    sssq = OD_SB_Date.YearString;
                }
                if ((int)(PublicInfo.Sys_Comp.OD_SFTQSQSJ) == (int)(YsOpr.是))
                {
                    string sz = BLLInstance.CreateOD_BB_BXX().GetModel(((int)(EnumOD_SB_ReportID.FJMQYSDSYJ_Z_B))).SZ;
                    //获取基础数据
                    List<JDataBody> request = new List<JDataBody>();

                    XmlDocument SBRequest_Doc = new XmlDocument();
                    SBRequest_Doc.XmlResolver = null;
                    SBRequest_Doc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\wlpz.XML"));

                    // The endpoint path is the 19th child (index 18) of the first SB_wlpzxx
                    // element in the local network config file, appended to the extract host and
                    // port.
                    string strUrl = "http://" + OD_SB_Method.ExtractIP + @":" + OD_SB_Method.ExtractPort +
                                SBRequest_Doc.GetElementsByTagName("SB_wlpzxx").Item(0).ChildNodes.Item(18).InnerText;

                    string nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString();
                    if (MonthSeasonYear == EnumMonthSeasonYear.Month)
                    {
                        // All three modes send the same range: the first to the last day of the
                        // month of OD_SB_Date.MonthDate. For a February date in a leap year that
                        // is the 1st to the 29th.
                        ssqq = new DateTime(OD_SB_Date.MonthDate.Year, OD_SB_Date.MonthDate.Month, 1).ToString("yyyy-MM-dd");

                        ssqz = new DateTime(OD_SB_Date.MonthDate.Year, OD_SB_Date.MonthDate.Month, 1).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");

                    }
                    else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
                    {
                        ssqq = new DateTime(OD_SB_Date.MonthDate.Year, OD_SB_Date.MonthDate.Month, 1).ToString("yyyy-MM-dd");

                        ssqz = new DateTime(OD_SB_Date.MonthDate.Year, OD_SB_Date.MonthDate.Month, 1).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");

                    }
                    else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
                    {
                        ssqq = new DateTime(OD_SB_Date.MonthDate.Year, OD_SB_Date.MonthDate.Month, 1).ToString("yyyy-MM-dd");

                        ssqz = new DateTime(OD_SB_Date.MonthDate.Year, OD_SB_Date.MonthDate.Month, 1).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");

                    }
                    request = new OD_SB_Declare().GetExtractFromServerParam(nsrsbh, sz, ssqq, ssqz);
                    JResult jr = new JTransmit(strUrl).PostData(request);
                    if (jr.Flag == EnumJFlag.Success)
                    {
                        SBRequest_Doc.LoadXml(jr.Value);
                        string flag = SBRequest_Doc.GetElementsByTagName("flag").Item(0).InnerText.ToString();
                        // The service answers with a flag: "0" carries the data inside the sqsj
                        // element, "1" means no data, "2" means the fetch failed. Any other value
                        // shows nothing.
                        if (flag == "0")
                        {
                            MessageEx.ShowOkMsg("从服务器提取基础数据成功！");
                            SBRequest_Doc.LoadXml(SBRequest_Doc.GetElementsByTagName("sqsj").Item(0).InnerText.ToString());
                            if (!Directory.Exists(Application.StartupPath + "\\OnlineDeclare\\SQSJ"))
                            {
                                Directory.CreateDirectory(Application.StartupPath + "\\OnlineDeclare\\SQSJ");
                            }
                            // The fetched data is written to disk only in month mode, but the
                            // loader below runs in every mode.
                            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
                            {
                                SBRequest_Doc.Save(Application.StartupPath + "\\OnlineDeclare\\SQSJ\\" +
                                                   PublicInfo.Sys_Comp.NSRSBH.ToString() + "_SD_HD" + ".xml");
                            }
                            LoadsdsHDSQSJXml();
                        }
                        else if (flag == "1")
                        {
                            MessageEx.ShowWarnMsg("基础数据不存在！");
                        }
                        else if (flag == "2")
                        {
                            MessageEx.ShowErrorMsg("提取基础数据失败！");
                        }
                    }
                    else
                    {
                        MessageEx.ShowErrorMsg("从服务器获取基础数据失败！");
                    }
                }
            }
        }
        private void LoadsdsHDSQSJXml()
        {
            XmlDocument doc = new XmlDocument();
            string XMLFilePath = Application.StartupPath + "\\OnlineDeclare\\SQSJ\\" + Report_CRC_Control_Name.sdssqsj;
            if (File.Exists(XMLFilePath))
            {
                doc.Load(XMLFilePath);
                if ((int)(fpSpread1.ActiveSheet).Tag == (int)(EnumOD_SB_ReportID.FJMQYSDSYJ_Z_B))
                {
                    // Reads the yjje attribute of the first child of the document's second
                    // top-level node (ChildNodes[1]) into row 19, column 4, but only when the
                    // FJMQYSDSYJ_Z_B sheet is active.
                    fpSpread1.ActiveSheet.Cells[19, 4].Text = doc.ChildNodes[1].ChildNodes[0].Attributes["yjje"].Value.ToString();
                }
            }
        }
        private void LoadzzsYBSQSJDb()
        {

            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) == (int)(EnumOD_SB_ReportID.FJMQYSDSND_Z_B))
            {

                // Uses YearStringL as the period instead of the YearString used by the normal load
                // and save, so it reads a different year's record of the same report.
                string year = OD_SB_Date.YearStringL;

                OD_BB_BSY bsyModel =
                    BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)(EnumOD_SB_ReportID.FJMQYSDSND_Z_B), year);

                if (bsyModel != null)
                {
                    if (bsyModel.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }

                    //数据
                    IList<OD_FJMQYSDS_HDZS_NB_NSSBB1> OFBB1 =
                        BLLInstance.CreateOD_FJMQYSDS_HDZS_NB_NSSBB1().GetModelList("BXH = " + bsyModel.BXH);

                    IList<OD_FJMQYSDS_HDZS_NB_NSSBB2> OFBB2 =
                        BLLInstance.CreateOD_FJMQYSDS_HDZS_NB_NSSBB2().GetModelList("BXH = " + bsyModel.BXH);
                    IList<OD_FJMQYSDS_HDZS_NB_NSSBB3> OFBB3 =
                        BLLInstance.CreateOD_FJMQYSDS_HDZS_NB_NSSBB3().GetModelList("BXH = " + bsyModel.BXH);
                    // Unlike LoadOD_SB_FJMQYSDS_HDZS_NB, rows are added and detail lines written
                    // whatever the configuration value is.
                    for (int i = 0; i < OFBB2.Count - 1; i++)
                    {
                        this.AddLineOD_SB_FJMQYSDS_HDZS();
                    }
                    int R1 = GetOD_FJMQYSDS_HDZS1();
                    int R2 = GetOD_FJMQYSDS_HDZS2();
                    for (int i = 0; i < OFBB1.Count; i++)
                    {
                        //企业信息
                        sv.Cells[4, 1].Text = OFBB1[i].NSRMC;
                        sv.Cells[4, 4].Text = OFBB1[i].JMGDQMC;
                        sv.Cells[5, 1].Value = OFBB1[i].HYHLX.ToString();
                        sv.Cells[7, 1].Value = OFBB1[i].SFXSXDDY_S.ToString();
                        sv.Cells[7, 2].Value = OFBB1[i].SFXSXDDY_XDLX.ToString();
                        sv.Cells[7, 5].Value = OFBB1[i].SFXSXDDY_F.ToString();
                        sv.Cells[6, 1].Text = OFBB1[i].XMMC;
                        sv.Cells[6, 5].Text = OFBB1[i].XMBH;
                        sv.Cells[8, 3].Text = OFBB1[i].XDMC;
                    }
                    for (int i = 0; i < OFBB2.Count; i++)
                    {
                        sv.Cells[R1 + i + 2, 0].Text = OFBB2[i].XMMC;
                        sv.Cells[R1 + i + 2, 1].Text = OFBB2[i].SRE.ToString();
                        sv.Cells[R1 + i + 2, 2].Text = OFBB2[i].JSWJGHDDLRL.ToString();
                        sv.Cells[R1 + i + 2, 3].Text = OFBB2[i].YNSSDE.ToString();
                        sv.Cells[R1 + i + 2, 4].Text = OFBB2[i].YHBAHTXX;
                    }
                    for (int i = 0; i < OFBB3.Count; i++)
                    {
                        sv.Cells[R2 + i + 1, 3].Text = OFBB3[i].QTJMXMMC;
                        sv.Cells[R2 + i + 1, 5].Text = OFBB3[i].LJJE.ToString();

                    }
                }
                else
                {
                    // No record for that period either: formula checking is turned on and the
                    // sheet keeps its template values.
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);

                }
            }
        }
        #endregion

        private void tsbExtrSvr_Click(object sender, EventArgs e)
        {
        }

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            // Runs only for the sheet whose Tag is 50001. Any exception is logged and swallowed,
            // so an error leaves the computed cells as they were.
            if ((int)(sv.Tag) == 50001)//非居民为B类
            {
                try
                {
                        int R1 = GetOD_FJMQYSDS_HDZS1();
                        int R2 = GetOD_FJMQYSDS_HDZS2();
                        // Cells (7,1) and (7,5) hold two exclusive choices. A real choice (not -1)
                        // in (7,5) passes (7,2) and (8,3) to LockandClearBlock, and a real choice
                        // in (7,1) passes the same cells to UnLockBlock.
                        if ((e != null && (e.Row == 7 && e.Column == 5)  ))
                        {
                            object nz = sv.Cells[7, 5].Value;
                            if (nz != null)
                            {
                                // Convert.ToInt32 throws on text that is not a number. The outer
                                // catch then logs it, and the rest of the recalculation is
                                // skipped.
                                if (Convert.ToInt32(nz.ToString()) != -1)
                                {
                                    FpSOperater.LockandClearBlock(sv, 7, 7, 2, 2);
                                    FpSOperater.LockandClearBlock(sv, 8, 8, 3, 3);
                                }
                            }

                        }
                        
                        if ((e != null && (e.Row == 7 && e.Column == 1)))
                        {
                            object nz = sv.Cells[7, 1].Value;
                            if (nz != null)
                            {
                                if (Convert.ToInt32(nz.ToString()) != -1)
                                {
                                    FpSOperater.UnLockBlock(sv, 7, 7, 2, 2);
                                    FpSOperater.UnLockBlock(sv, 8, 8, 3, 3);
                                }
                            }

                        }

                        string year = OD_SB_Date.YearString;

                        if (this.tsbFormula.Checked)
                        {
                            // Any edit from column 1 rightwards inside the detail rows (R1 + 2 to
                            // R2 − 1) recomputes the totals.
                            if (e != null &&
                                (e.Row >= R1 + 2
                                && e.Row < R2 
                                && e.Column >= 1))//非居民企业所得税(核定征收)年度纳税申报表 历次申报累计的
                            {
                                // Column 1 of all detail rows is summed into row R2 + 1 and column
                                // 3 into row R2 + 2, both in column 5. For example, incomes of 100
                                // and 250 give 350. Blank cells count as zero if
                                // GetDecimalFromCellText maps them to zero.
                                decimal ljsr = 0;
                                decimal ljynsds = 0;
                                for (int i = 0; i < (R2 - R1 - 2); i++)
                                {
                                    ljsr = ljsr +
                                        OD_DataConvert.GetDecimalFromCellText(sv.Cells[R1 + 2 + i, 1].Text);
                                    ljynsds = ljynsds +
                                        OD_DataConvert.GetDecimalFromCellText(sv.Cells[R1 + 2 + i, 3].Text);
                                }
                                sv.Cells[R2 + 1, 5].Text = ljsr.ToString();
                                sv.Cells[R2 + 2, 5].Text = ljynsds.ToString();
                            }//计算金额

                            #region 纳税申报  判断选择金算方式并计算
                            // The config value picks the base: 1 or empty uses row 14, 2 uses row
                            // 31, 3 uses row 35 of the template layout, shifted by any added detail
                            // rows. Any other value also uses row 14, and this
                            // matches the blocks that LoadOD_SB_FJMQYSDS_HDZS_NB leaves unlocked.
                            string bz =new OD_SB_Config().GetValue(EnumOD_SB_Config.ZZSLQYSDSFSSZ);
                            // The template's base rows assume R2 = 12, so each added detail row
                            // shifts them by one. With two extra rows R2 is 14 and sh is 2, so
                            // rows 16, 33 and 37 are read and row 39 receives the result.
                            int sh = R2 - 12;
                            decimal xssds = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14 + sh, 5].Text);
                            decimal fysds = OD_DataConvert.GetDecimalFromCellText(sv.Cells[31 + sh, 5].Text);
                            decimal jbsds = OD_DataConvert.GetDecimalFromCellText(sv.Cells[35 + sh, 5].Text);

                            if (string.IsNullOrEmpty(bz))
                            {
                                // The result is a quarter of the chosen base, rounded to cents
                                // with halves away from zero. For example, 10,000.10 gives
                                // 2,500.03, because 2,500.025 rounds up.
                                sv.Cells[37 + sh, 5].Text = Math.Round((xssds * (decimal)(0.25)), 2, MidpointRounding.AwayFromZero).ToString();
                            }
                            else
                            {
                                if (bz == "1")
                                {
                                    sv.Cells[37 + sh, 5].Text = Math.Round((xssds * (decimal)(0.25)), 2, MidpointRounding.AwayFromZero).ToString();

                                }
                                else if (bz == "2")
                                {
                                    sv.Cells[37 + sh, 5].Text = Math.Round((fysds * (decimal)(0.25)), 2, MidpointRounding.AwayFromZero).ToString();

                                }
                                else if (bz == "3")
                                {
                                    sv.Cells[37 + sh, 5].Text = Math.Round((jbsds * (decimal)(0.25)), 2, MidpointRounding.AwayFromZero).ToString();

                                }
                                else
                                {
                                    sv.Cells[37 + sh, 5].Text = Math.Round((xssds * (decimal)(0.25)), 2, MidpointRounding.AwayFromZero).ToString();
                                }
                            }
                            #endregion
                        }
                   
                }
                catch (Exception ex)
                {
                    Log.Error("非居民核定征收计算和锁表：", ex);
                }
            }
        }

        #region 填报说明
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport model = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;

                // The report column shows the short name with the full name in brackets. The grid
                // is bound to OD_SB_SBReport items, and the cast result is used without a null
                // check.
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", model.OD_BB_BXX.BJC, model.OD_BB_BXX.BSM);

                if (model.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (model.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    // Unsaved reports get a red cross so they stand out in the list that
                    // tsbDeclare_Click shows.
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }
        #endregion

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmOD_FJMQYSDS_HDZS_NB_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape toggles full screen the same way as the toolbar button, so it also leaves
            // full screen.
            if (e.KeyCode == Keys.Escape)
            {
                this.tsbFullScreen_Click(null, null);
            }
        }

        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            if ((int)(fpSpread1.ActiveSheet).Tag == (int)(EnumOD_SB_ReportID.FJMQYSDSND_Z_B))
            {
                FarPoint.Win.Spread.SheetView sheetview = fpSpread1.ActiveSheet;
                this.AddLineOD_SB_FJMQYSDS_HDZS();
            }   
            // Runs for any sheet, but the recalculation only does something on the annual B sheet
            // while formula checking is on.
            AddlineandDeleteLineJisuan();
        }

        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            if ((int)(fpSpread1.ActiveSheet).Tag == (int)(EnumOD_SB_ReportID.FJMQYSDSND_Z_B))
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView sheetview = fpSpread1.ActiveSheet;
                int cnt = sheetview.RowCount;
                int R1 = GetOD_FJMQYSDS_HDZS1();
                int R2 = GetOD_FJMQYSDS_HDZS2();
                // Keeps at least the template's single detail row: the last detail row (R2 − 1) is
                // removed only when the data header sits below its default row 12.
                if (R2 > 12)
                {
                    sheetview.RemoveRows(R2 - 1, 1);
                }
            }


            AddlineandDeleteLineJisuan();
        }
        private void AddLineOD_SB_FJMQYSDS_HDZS()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) == (int)(EnumOD_SB_ReportID.FJMQYSDSND_Z_B))
            {
                int R1 = GetOD_FJMQYSDS_HDZS1();
                int R2 = GetOD_FJMQYSDS_HDZS2();
                // A row is inserted just above the data header, which pushes the header down by
                // one. Reading the header again gives the new position, and the row just below the
                // inserted one (the old last detail row) is copied onto it, so the new row gets
                // that row's formatting and formulas.
                sv.AddRows(R2 - 1, 1);
                
                int inNewRowIndex = GetOD_FJMQYSDS_HDZS2();
                sv.CopyRange(inNewRowIndex - 1, 0, inNewRowIndex - 2, 0, 1, sv.ColumnCount, false);

                // Only columns 0 to 3 of the new row are cleared after the copy.
                for (int i = 0; i < 4; i++)
                {
                       sv.Cells[R2 - 1, i].Text = "";
                }

            }
        }
        /// <summary>
        /// Row of the revenue detail section's header on the annual B sheet, found by its exact
        /// title text in column 0. If the title is not found the fallback is row 9, and any other
        /// sheet gives 0.
        /// </summary>
        private int GetOD_FJMQYSDS_HDZS1()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) != (int)(EnumOD_SB_ReportID.FJMQYSDSND_Z_B))
            {
                return 0;
            }
            for (int j = 0; j < sv.RowCount; j++)
            {
                if (sv.Cells[j,0].Text.Trim()== "非居民企业所得税年度纳税申报表--按收入总额核定应纳税所得额明细信息")
                {
                    return j;
                }
            }
            return 9;
        }
        /// <summary>
        /// Row of the declaration data header, which always sits just below the last detail row. If
        /// it is not found the fallback is 12, and any other sheet gives 0. Every row offset in the
        /// save, load and recalculation code depends on this value.
        /// </summary>
        private int GetOD_FJMQYSDS_HDZS2()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) != (int)(EnumOD_SB_ReportID.FJMQYSDSND_Z_B))
            {
                return 0;
            }
            for (int j = 0; j < sv.RowCount; j++)
            {
                if (sv.Cells[j, 0].Text.Trim() == "非居民企业所得税年度纳税申报表--申报数据信息")
                {
                    return j;
                }
            }
            return 12;
        }
        /// <summary>
        /// Finds the row whose column-1 text is the exempt-income formula label, with 41 as the
        /// fallback and 0 for any other sheet.
        /// </summary>
        private int GetOD_FJMQYSDS_HDZS3()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) != (int)(EnumOD_SB_ReportID.FJMQYSDSND_Z_B))
            {
                return 0;
            }
            for (int j = 0; j < sv.RowCount; j++)
            {
                if (sv.Cells[j, 1].Text.Trim() == "25.免税收入  25=（1）+（2）+（3）+（4）+（5）+(6)")
                {
                    return j;
                }
            }
            return 41;
        }

        private void AddlineandDeleteLineJisuan()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) == (int)(EnumOD_SB_ReportID.FJMQYSDSND_Z_B))
            {
                if (this.tsbFormula.Checked)
                {
                    // Simulates an edit at (11,1). With the default R1 of 9, row 11 is the first
                    // detail row, so the totals branch in fpSpread1_Change runs. If more rows were
                    // added above, the position still falls inside the section.
                    this.changeEventTrigger(11, 1); 
                }
                
            }
        }
        private void AddFormula(FarPoint.Win.Spread.SheetView sv)
        { 
            
        
        }
        public void UpdateSBState()
        {
            // The lock type passed is always "2". Only the period string changes with the mode,
            // and an unknown mode uses the month string.
            switch (MonthSeasonYear)
            {
                case EnumMonthSeasonYear.Month:

                    FpSOperater.DeclareLocked(fpSpread1, "2", OD_SB_Date.MonthString);

                    break;
                case EnumMonthSeasonYear.Season:

                    FpSOperater.DeclareLocked(fpSpread1, "2", OD_SB_Date.SeasonString);

                    break;
                case EnumMonthSeasonYear.Year:

                    FpSOperater.DeclareLocked(fpSpread1, "2", OD_SB_Date.YearString);

                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, "2", OD_SB_Date.MonthString);
                    break;

            }
        }
        private void tSBAddData_Click(object sender, EventArgs e)
        {
        }
		 public OD_BB_BSY GetBsy(string strSQ, int BDH)
        {

            // Get-or-create: a missing record for this taxpayer, report and period is inserted
            // with formula checking off (SFGSJY 0) and read back, so the caller gets the stored
            // BXH.
            OD_BB_BSY bsyModel =
                BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, strSQ);

            if (bsyModel == null)
            {
                if (bsyModel == null)
                {
                    bsyModel = new OD_BB_BSY
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = BDH,
                        SSSQ = strSQ,
                        LRSJ = DateTime.Now,
                        JZSJ = string.Empty,
                        QSSJ = string.Empty,
                        SFGSJY = 0
                    };

                    BLLInstance.CreateOD_BB_BSY().Add(bsyModel);
                    bsyModel =
                            BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, strSQ);
                }
            }
            return bsyModel;
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) == (int)(EnumOD_SB_ReportID.FJMQYSDSND_Z_B))
            {
                if (e != null)
                {
                    // A click on the country cell (4,4) opens the country picker, which is given
                    // the grid and the cell position. A click in column 3 from row 46 down to five
                    // rows above the end of the sheet opens the list picker for that cell.
                    if (e.Column == 4 && e.Row == 4)
                    {
                        frmOD_BB_DM_Country frm = new frmOD_BB_DM_Country(fpSpread1, e.Row,e.Column);
                        frm.Owner = this;
                        frm.ShowDialog();
                    }
                    if (e.Column == 3 && (e.Row>=46&&e.Row<=sv.RowCount - 5))
                    {
                        frmOD_BB_ComLst frm = new frmOD_BB_ComLst(fpSpread1, e.Row, e.Column);
                        frm.Owner = this;
                        frm.ShowDialog();
                    }
                }
            }
        }

        private void fpSpread1_EnterCell(object sender, EnterCellEventArgs e)
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)(sv.Tag) == (int)(EnumOD_SB_ReportID.FJMQYSDSYJ_Z_B))
            {
                // Shows a one-time notice about the unit of measure whenever cell (30,4) of the
                // FJMQYSDSYJ_Z_B sheet is entered.
                if ((sv.ActiveCell.Row.Index == 30 && sv.ActiveCell.Column.Index == 4) )
                {
                    MessageEx.ShowInfoMsg("请注意：所得税B年报“资产总额”单位为万元");
                }
            }
            return;
        }
        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
        }
        private void fpSpread1_EditModeStarting(object sender, EditModeStartingEventArgs e)
        {
            try
            {
                FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
                if ((int)(sv.Tag) == (int)(EnumOD_SB_ReportID.FJMQYSDSND_Z_B))
                {
                    int row = 0;
                    int col = 0;
                    row = fpSpread1.ActiveSheet.ActiveRowIndex;
                    col = fpSpread1.ActiveSheet.ActiveColumnIndex;
                    // Before editing either of the two exclusive cells (7,1) or (7,5), both are
                    // reset to -1 and the edited cell gets its own value back. Picking one
                    // therefore clears the other. An empty cell counts as -1, and text that is not
                    // an integer makes int.Parse throw, which is logged.
                    if ((row == 7) && (col == 1 || col == 5))
                    {
                        int a = 0;
                        if (fpSpread1.ActiveSheet.Cells[row, col].Value != null)
                        {
                            a = int.Parse(fpSpread1.ActiveSheet.Cells[row, col].Value.ToString());
                        }
                        else
                        {
                            a = -1;
                        }
                        fpSpread1.ActiveSheet.Cells[7, 1].Value =-1;
                        fpSpread1.ActiveSheet.Cells[7, 5].Value = -1;
                        fpSpread1.ActiveSheet.Cells[row, col].Value = a;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return;
        }
        // 锁定单元格
        private void LockCell(SheetView sv, int row_begin, int row_end, int colum_begin, int colum_end)
        {
            // Both ranges are half-open: row_end and colum_end are excluded. For example, (sv, 2,
            // 4, 1, 2) locks and greys rows 2 and 3 of column 1 only.
            for (int ri = row_begin; ri < row_end; ri++)
            {
                for (int cj = colum_begin; cj < colum_end; cj++)
                {
                    sv.Cells[ri, cj].Locked = true;
                    sv.Cells[ri, cj].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                }
            }
        }

        public void changeEventTrigger(int row, int col)
        {
            // Builds change event arguments with no view and the given cell, then calls the change
            // handler directly, so recalculation can run without a user edit.
            ChangeEventArgs e = new FarPoint.Win.Spread.ChangeEventArgs((SpreadView)null, row, col);
            fpSpread1_Change(null, e);
        }
        //是否填报
        private string IFCZ(int bdh)
        {
            // Returns "Y" when an entry with this report number is visible in the current list,
            // otherwise "N", including when there is no such entry.
            string re = "N";
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (bdh == pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[i].IsVisible)
                    {
                        re = "Y";
                    }
                }
            }
            return re;
        }
        //取S1或S2较小数
        private string MinData(decimal s1, decimal s2)
        {
            // Returns the smaller value rounded to two places with banker's rounding. Equal values
            // return the second. For example, 1.005 and 5 give "1.00".
            if (s1 >= s2)
            {
                return Math.Round(s2, 2).ToString();
            }
            else
            {
                return Math.Round(s1, 2).ToString();
            }
        }
        //判断开始时间是否不晚于结束时间
        private Boolean BijiaoTime(string kssj, string jssj)
        {
            try
            {
                Boolean returnflag = true;
                // Returns false only when both strings are present and the start is later than the
                // end. One or both missing, or a parse error (logged), returns true.
                if (!string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    DateTime dtkssj = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(kssj));
                    DateTime dtjsjj = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(jssj));
                    if (dtkssj > dtjsjj)
                    {
                        returnflag = false;
                    }
                    else
                    {
                        returnflag = true;
                    }
                }
                else if (string.IsNullOrEmpty(kssj) && string.IsNullOrEmpty(jssj))
                {
                    returnflag = true;
                }
                else if (string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    returnflag = true;
                }
                return returnflag;
            }
            catch(Exception ex)
            {
                Log.Error("比较时间"+ex);
                return true;
            }
        }
        private void gzsbDeclare_Click_Click(object sender, EventArgs e)
        {
            List<FxSbqcxx> Sbqc = FxObjTemp.pubFxSbqcxx;
            // Correction is refused while either of the two listing entries checked here reports a
            // successful declaration. The local state has to be reset first.
            FxSbqcxx qcmodellog = Sbqc.FirstOrDefault(o =>o.YzpzzlDm== "BDA0610779");
            if (qcmodellog != null && qcmodellog.SbResult == "申报成功")
            {
                MessageEx.ShowWarnMsg("请先重置本地申报状态！");
                return;
            }
            FxSbqcxx qcmodellogyea = Sbqc.FirstOrDefault(o => o.YzpzzlDm == "BDA0611038");
            if (qcmodellogyea != null && qcmodellogyea.SbResult == "申报成功")
            {
                MessageEx.ShowWarnMsg("请先重置本地申报状态！");
                return;
            }
            try
            {
               
                string djrq = DateTime.Now.ToString("yyyy-MM-dd");
                // The current month and year are taken from the yyyy-MM-dd string by position:
                // characters 5–6 are the month, 0–3 the year.
                int djyf = int.Parse(djrq.Substring(5, 2));
                int djnf = int.Parse(djrq.Substring(0, 4));

                if (MonthSeasonYear == EnumMonthSeasonYear.Season)
                {
                    // Only the period just ended can be corrected. The period's end month must
                    // equal the current month minus one, with December mapped to 0 so that a
                    // December period matches in January (1 − 1 = 0).
                    int qjy = int.Parse(OD_SB_Date.SeasonEndString.Substring(5, 2).ToString());
                    if (qjy == 12)
                    {
                        qjy = 0;
                    }
                    if (djyf - 1 != qjy)
                    {
                        MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                        return;
                    }
                }
                else if (MonthSeasonYear == EnumMonthSeasonYear.Month)
                {
                    int qjy = int.Parse(OD_SB_Date.MonthEndString.Substring(5, 2).ToString());
                    if (qjy == 12)
                    {
                        qjy = 0;
                    }
                    if (djyf - 1 != qjy)
                    {
                        MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                        return;
                    }
                }
                else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
                {
                    // In year mode the end year must be exactly last year.
                    int qjy = int.Parse(OD_SB_Date.YearEndString.Substring(0, 4).ToString());
                    if (djnf - 1 != qjy)
                    {
                        MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                        return;
                    }
                }

                XmlDocument requestDoc = new XmlDocument();
                string sssq = OD_SB_Date.MonthString; 
                string ssqq = ""; 
                string ssqz = "";
                if (MonthSeasonYear == EnumMonthSeasonYear.Month)
                {
                    sssq = OD_SB_Date.MonthString;
                    ssqq = OD_SB_Date.MonthStartString;
                    ssqz = OD_SB_Date.MonthEndString;
                }
                if (MonthSeasonYear == EnumMonthSeasonYear.Season)
                {
                    sssq = OD_SB_Date.SeasonString;
                    ssqq = OD_SB_Date.SeasonStartString;
                    ssqz = OD_SB_Date.SeasonEndString;
                }
                if (MonthSeasonYear == EnumMonthSeasonYear.Year)
                {
                    sssq = OD_SB_Date.YearString;
                    ssqq = OD_SB_Date.YearStartString;
                    ssqz = OD_SB_Date.YearEndString;
                }


                // The request is the template text with the period start, end and voucher-type
                // placeholders replaced. Month and season use the same voucher code, and year uses
                // another.
                requestDoc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\Gz.xml"));
                string sbqq = requestDoc.InnerXml.ToString();
                sbqq=sbqq.Replace("---sssqq---", ssqq);
                sbqq = sbqq.Replace("---sssqz---", ssqz);
                if (MonthSeasonYear == EnumMonthSeasonYear.Month)//申报表更正申报应传申报文件编号
                {
                    sbqq = sbqq.Replace("---yzpzzldm---", "BDA0611038");
                }
                if (MonthSeasonYear == EnumMonthSeasonYear.Season)
                {
                    sbqq = sbqq.Replace("---yzpzzldm---", "BDA0611038");
                }
                if (MonthSeasonYear == EnumMonthSeasonYear.Year)
                {
                    sbqq = sbqq.Replace("---yzpzzldm---", "BDA0610764");
                }
                FxResult rstPd = new FxSoap().RunSbNew(FxServiceID.SB_Sbuuidcx, sbqq, GetYJN());


                if (rstPd.Flag)
                {
                    requestDoc = new XmlDocument() { XmlResolver = null, InnerXml = rstPd.Value.ToString() };

                    // The seven reply fields are read by position from the children of
                    // taxML/nsrxxVO, so the reply must keep that order.
                    XmlNode titleNode = XmlOpr.GetNodeByPath(requestDoc, @"taxML/nsrxxVO");

                    //获取申报序列号
                    string pzxh = titleNode.ChildNodes.Item(0).InnerText;
                    //获取申报编号
                    string sbuuid = titleNode.ChildNodes.Item(1).InnerText;
                    string scenceCs = titleNode.ChildNodes.Item(2).InnerText;
                    //获取申报户登记序号
                    string djxh = titleNode.ChildNodes.Item(3).InnerText;
                    //获取申报日期
                    string sbrq1 = titleNode.ChildNodes.Item(4).InnerText;
                    string yzpzzlDm = titleNode.ChildNodes.Item(5).InnerText;
                    string sbsxDm1 = titleNode.ChildNodes.Item(6).InnerText;
                    //第一次申报的应补退税额
                    XmlNodeList bwbdjgList = requestDoc.GetElementsByTagName("ybtse");
                    // The payable or refundable amount of the first declaration is the first child
                    // of the first ybtse element, and it is the lower bound for the correction.
                    string djsbybtse = bwbdjgList[0].ChildNodes.Item(0).InnerText.ToString();

                    string nsrxxVO = PostNsrxxVO(pzxh, sbuuid, scenceCs, djxh, sbrq1, yzpzzlDm, sbsxDm1);

                    string tolstr = "";
                    if (MonthSeasonYear == EnumMonthSeasonYear.Month)
                    {
                        tolstr = GetBwData(GetYJN(),pzxh, sbuuid, scenceCs, djxh, sbrq1, yzpzzlDm, sbsxDm1);
                    }
                    if (MonthSeasonYear == EnumMonthSeasonYear.Season)
                    {
                        tolstr = GetBwData(GetYJN(), pzxh, sbuuid, scenceCs, djxh, sbrq1, yzpzzlDm, sbsxDm1);
                    }
                    if (MonthSeasonYear == EnumMonthSeasonYear.Year)
                    {
                        tolstr = GetBwData(GetYJN(), pzxh, sbuuid, scenceCs, djxh, sbrq1, yzpzzlDm, sbsxDm1);

                    }
                    // The corrected amount is the value Pd pulls from the rebuilt message, and it
                    // must be at least the first amount. For example, 120 against 100 is
                    // submitted, 80 against 100 is refused with a warning. Both strings must parse
                    // as doubles, otherwise the outer catch logs and nothing is shown.
                    string Newylqjsyf = Pd(tolstr);
                    if (System.Convert.ToDouble(Newylqjsyf) >= System.Convert.ToDouble(djsbybtse))
                    {
                        try
                        {
                            rstPd = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.GzQysds2018YJNdB", tolstr, GetYJN());

                            if (rstPd.Flag)
                            {
                                try
                                {
                                    requestDoc = new XmlDocument() { XmlResolver = null, InnerXml = rstPd.Value };
                                    XmlNode titleNode1 = XmlOpr.GetNodeByPath(requestDoc, @"taxML/SBSaveReturnVO/returnBz");
                                    XmlNode titleNode2 = XmlOpr.GetNodeByPath(requestDoc, @"taxML/SBZzsSaveReturnVO/sBSbbdBdjgVO/bdjgmxGrid");
                                    StringBuilder sb = new StringBuilder();
                                    // A returnBz of "N" means the service did not accept the
                                    // submission. The full result is shown and no local state is
                                    // written.
                                    if (titleNode1 != null && titleNode1.InnerText == "N")
                                    {
                                        frmOD_SB_DeclareRst frmRst = new frmOD_SB_DeclareRst();
                                        frmRst.FxResult = rstPd;
                                        frmRst.ShowDialog();
                                        return;
                                    }
                                }
                                catch (Exception e1)
                                {
                                    Log.Error(e1);
                                    MessageEx.ShowErrorMsg("申报过程出错！\r\n" + e1.Message + "\r\n");
                                    return;
                                }
                                MessageEx.ShowOkMsg("申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
                                //申报成功
                                WriteSBGL("所得税", "1", GetSQ("所得税"));
                                new frmODWelcome().ConstructFxQingce();//refresh qingce
                                var frm = FxObjTemp.FrmQingce as IFxRfsQingce; if (frm != null) frm.RefreshQc();

                                if (MonthSeasonYear == EnumMonthSeasonYear.Month)
                                {
                                    //设置锁表
                                    FpSOperater.DeclareLocked(fpSpread1, "2", OD_SB_Date.MonthString);
                                }
                                else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
                                {
                                    FpSOperater.DeclareLocked(fpSpread1, "2", OD_SB_Date.SeasonString);
                                }
                                else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
                                {
                                    FpSOperater.DeclareLocked(fpSpread1, "23", OD_SB_Date.YearString);

                                }

                            }
                            else
                            {
                                frmOD_SB_DeclareRst frm = new frmOD_SB_DeclareRst();
                                frm.FxResult = rstPd;
                                frm.ShowDialog();
                                return;
                            }

                        }
                        catch (Exception ex)
                        {
                            MessageEx.ShowErrorMsg("申报过程出错！\r\n" + ex.Message + "\r\n");
                        }
                    }
                    else
                    {
                        MessageEx.ShowWarnMsg(string.Format("您更正的应补退税额{0}元" +
                                                            "必须大于等于您第一次申报成功的应补退税额{1}元！",
                                                            System.Convert.ToDouble(Newylqjsyf),
                                                            System.Convert.ToDouble(djsbybtse)));
                        return;
                    }

                }
                else
                {
                    MessageEx.ShowWarnMsg(rstPd.Value.ToString());
                    Log.Error(rstPd);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        private string GetBwData(EnumMonthSeasonYear inMSY, string pzxh, string sbuuid, string scenceCs, string djxh, string sbrq1, string yzpzzlDm, string sbsxDm1)
        {
            List<string> list = new List<string>(); //需要读取的json list

            XmlDocument FJM_bw = new XmlDocument();//非居民核定

            XmlDocument Jbxx = new XmlDocument();//基本信息

            XmlDocument SBML = new XmlDocument();//申报明细幕帘

            XmlDocument SBML_GRID = new XmlDocument();//应纳税所的额明细行集

            XmlDocument SBBC = new XmlDocument();//申报备查

            XmlDocument SB_YYZ = new XmlDocument();

            XmlDocument SBLIST = new XmlDocument();

            XmlDocument LSBYNSXX = new XmlDocument();
            string sHand=string.Empty;
            Sys_Comp comp= PublicInfo.Sys_Comp;
            string sssq = string.Empty;
            if(inMSY == EnumMonthSeasonYear.Month)
            {
                sssq = OD_SB_Date.MonthString;
            }
            else if (inMSY == EnumMonthSeasonYear.Season)
            {
                sssq = OD_SB_Date.SeasonString;
            }
            else
            {
                sssq = OD_SB_Date.YearString;
            }
            // The message template is filled by child position, so the template file's element
            // order is part of the contract. If there is no stored record for this period, the
            // unfilled template is returned.
            FJM_bw.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\HXZGSB10112Request.xml"));
            //企业所得税封面

            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(comp.NSRSBH,
                (int)(EnumOD_SB_ReportID.FJMQYSDS_Z_B), sssq);
            if (null != model)
            {

                // The stored rows are read by fixed index up to 16, so at least 17 rows must exist
                // for this BXH, otherwise an index exception reaches the caller's catch.
                List<OD_SD_YJNB_HDZS> JBXX = BLLInstance.CreateOD_SD_YJNB_HDZS().
                    GetModelList("BXH=" + model.BXH.ToString());
                //核定征收方式
                string hdfsDm = "";
                // The levy method is mapped to the service code: 0 → 403, 1 → 404, 2 → 402. Any
                // other value leaves the code empty.
                if (JBXX[0].HDZSFS.ToString() == "0")
                {
                    hdfsDm = "403";
                }
                else if (JBXX[0].HDZSFS.ToString() == "1")
                {
                    hdfsDm = "404";
                }
                else if (JBXX[0].HDZSFS.ToString() == "2")
                {
                    hdfsDm = "402";
                }
                XmlNode nsrxxFrom = SBBW_XmlOpr.GetNodeByPath(FJM_bw, @"taxML/qysdshdzsSbbdxxVO/qysdshdzsyjdndsb/nsrxxFrom");
                nsrxxFrom.ChildNodes.Item(0).InnerText  =PublicInfo.Sys_Comp.NSRSBH.ToString();
                nsrxxFrom.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                // The company's prepayment flag picks month dates when it is 1 and season dates
                // otherwise. The reporting mode of the form is not used here.
                if(PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
                {
                    nsrxxFrom.ChildNodes.Item(2).InnerText = OD_SB_Date.MonthStartString;
                    nsrxxFrom.ChildNodes.Item(3).InnerText = OD_SB_Date.MonthEndString;
                }
                else
                {
                    nsrxxFrom.ChildNodes.Item(2).InnerText = OD_SB_Date.SeasonStartString;
                    nsrxxFrom.ChildNodes.Item(3).InnerText = OD_SB_Date.SeasonEndString;
                }
                nsrxxFrom.ChildNodes.Item(4).InnerText = "11";
                nsrxxFrom.ChildNodes.Item(5).InnerText = hdfsDm;
                nsrxxFrom.ChildNodes.Item(6).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                nsrxxFrom.ChildNodes.Item(7).InnerText = "0";
                //sbSBbcTjqtxxVO
                XmlNode sbSBbcTjqtxxVO = SBBW_XmlOpr.GetNodeByPath(FJM_bw, @"taxML/sbSBbcTjqtxxVO");
                sbSBbcTjqtxxVO.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.FxDjxh.ToString();
                sbSBbcTjqtxxVO.ChildNodes.Item(3).InnerText = "cwgzbz";
                sbSBbcTjqtxxVO.ChildNodes.Item(4).InnerText = PublicInfo.Sys_Comp.HYDMMX.ToString();
                sbSBbcTjqtxxVO.ChildNodes.Item(6).InnerText = PublicInfo.Sys_Comp.FxJdxzDm.ToString();
                sbSBbcTjqtxxVO.ChildNodes.Item(7).InnerText = PublicInfo.Sys_Comp.FxZgswskfjDm.ToString();

                XmlNode nsrxxJhVO = SBBW_XmlOpr.GetNodeByPath(FJM_bw, @"taxML/nsrxxJhVO");
                nsrxxJhVO.ChildNodes.Item(0).InnerText = djxh;
                if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
                {
                    nsrxxJhVO.ChildNodes.Item(1).InnerText = OD_SB_Date.MonthStartString;
                    nsrxxJhVO.ChildNodes.Item(2).InnerText = OD_SB_Date.MonthEndString;
                }
                else
                {
                    nsrxxJhVO.ChildNodes.Item(1).InnerText = OD_SB_Date.SeasonStartString;
                    nsrxxJhVO.ChildNodes.Item(2).InnerText = OD_SB_Date.SeasonEndString;
                }

                nsrxxJhVO.ChildNodes.Item(3).InnerText = sbsxDm1;
                nsrxxJhVO.ChildNodes.Item(4).InnerText = yzpzzlDm;
                nsrxxJhVO.ChildNodes.Item(5).InnerText = pzxh;
                nsrxxJhVO.ChildNodes.Item(6).InnerText = sbuuid;


                XmlNode qysdsyddhndnssbbbFrom = SBBW_XmlOpr.GetNodeByPath(FJM_bw, @"taxML/qysdshdzsSbbdxxVO/qysdshdzsyjdndsb/qysdsyddhndnssbbblFrom");
                qysdsyddhndnssbbbFrom.ChildNodes[0].InnerText = "0";
                qysdsyddhndnssbbbFrom.ChildNodes[1].InnerText = hdfsDm;
                qysdsyddhndnssbbbFrom.ChildNodes[2].InnerText ="0";
                //是否是小微利企业纳税人
                if ((JBXX[0].XXWLQY).ToString() == "0")
                {
                    qysdsyddhndnssbbbFrom.ChildNodes[3].InnerText = "Y";
                }
                else
                {
                    qysdsyddhndnssbbbFrom.ChildNodes[3].InnerText = "N";
                }
                qysdsyddhndnssbbbFrom.ChildNodes[4].InnerText = JBXX[0].BNLJJE.ToString();
                qysdsyddhndnssbbbFrom.ChildNodes[5].InnerText = JBXX[3].BNLJJE.ToString();
                qysdsyddhndnssbbbFrom.ChildNodes[6].InnerText = JBXX[9].BNLJJE.ToString();
                qysdsyddhndnssbbbFrom.ChildNodes[7].InnerText = JBXX[15].BNLJJE.ToString();
                qysdsyddhndnssbbbFrom.ChildNodes[8].InnerText = JBXX[14].BNLJJE.ToString();
                qysdsyddhndnssbbbFrom.ChildNodes[9].InnerText = PublicInfo.Sys_Comp.FxFddbrhfzrhyzxm.ToString();
                qysdsyddhndnssbbbFrom.ChildNodes[10].InnerText = "";
                qysdsyddhndnssbbbFrom.ChildNodes[11].InnerText = "";
                qysdsyddhndnssbbbFrom.ChildNodes[12].InnerText = "";
                qysdsyddhndnssbbbFrom.ChildNodes[13].InnerText = JBXX[0].QMCYRS.ToString();
                qysdsyddhndnssbbbFrom.ChildNodes[14].InnerText = JBXX[8].BNLJJE.ToString();
                qysdsyddhndnssbbbFrom.ChildNodes[15].InnerText = "";
                qysdsyddhndnssbbbFrom.ChildNodes[16].InnerText ="";
                qysdsyddhndnssbbbFrom.ChildNodes[17].InnerText =JBXX[2].BNLJJE.ToString();
                qysdsyddhndnssbbbFrom.ChildNodes[18].InnerText = JBXX[10].BNLJJE.ToString();
                qysdsyddhndnssbbbFrom.ChildNodes[19].InnerText = JBXX[1].BNLJJE.ToString();
                qysdsyddhndnssbbbFrom.ChildNodes[33].InnerText =JBXX[11].BNLJJE.ToString();
                qysdsyddhndnssbbbFrom.ChildNodes[21].InnerText = "";
                qysdsyddhndnssbbbFrom.ChildNodes[22].InnerText = "";
                // Position 23 receives the BNLJJE of row 16, which is exactly the value Pd reads
                // back to compare against the first declaration.
                qysdsyddhndnssbbbFrom.ChildNodes[23].InnerText =JBXX[16].BNLJJE.ToString();
                qysdsyddhndnssbbbFrom.ChildNodes[24].InnerText = "";
                qysdsyddhndnssbbbFrom.ChildNodes[25].InnerText = "";
                qysdsyddhndnssbbbFrom.ChildNodes[26].InnerText = "";
                qysdsyddhndnssbbbFrom.ChildNodes[27].InnerText = "";
                qysdsyddhndnssbbbFrom.ChildNodes[28].InnerText = JBXX[4].BNLJJE.ToString();
                qysdsyddhndnssbbbFrom.ChildNodes[29].InnerText = "";
                qysdsyddhndnssbbbFrom.ChildNodes[30].InnerText = "";
                qysdsyddhndnssbbbFrom.ChildNodes[31].InnerText = PublicInfo.Sys_Comp.HYDMMX.ToString();
                // Position 32 is "Y" only when the first row's amount prints as "0". A stored 0.00
                // prints as "0.00" and gives "N".
                if((JBXX[0].BNLJJE).ToString() == "0")
                {
                    qysdsyddhndnssbbbFrom.ChildNodes[32].InnerText = "Y";
                }
                else
                {
                    qysdsyddhndnssbbbFrom.ChildNodes[32].InnerText = "N";
                }

                qysdsyddhndnssbbbFrom.ChildNodes[20].InnerText =JBXX[13].BNLJJE.ToString();
                qysdsyddhndnssbbbFrom.ChildNodes[34].InnerText =JBXX[12].BNLJJE.ToString();
                qysdsyddhndnssbbbFrom.ChildNodes[35].InnerText ="";
                qysdsyddhndnssbbbFrom.ChildNodes[36].InnerText = "";
                qysdsyddhndnssbbbFrom.ChildNodes[37].InnerText =JBXX[6].BNLJJE.ToString();
                qysdsyddhndnssbbbFrom.ChildNodes[38].InnerText =JBXX[7].BNLJJE.ToString();
                qysdsyddhndnssbbbFrom.ChildNodes[39].InnerText =JBXX[5].BNLJJE.ToString();


            }

            return FJM_bw.InnerXml;
        }

        private EnumMonthSeasonYear GetYJN()
        {
            // Maps the form's mode to the same value, with Month as the default for anything else.
            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                return EnumMonthSeasonYear.Month;
            }
            if (MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                return EnumMonthSeasonYear.Season;
            }
            if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                return EnumMonthSeasonYear.Year;
            }
            return EnumMonthSeasonYear.Month;
           
        }
        private string PostNsrxxVO(string pzxh, string sbuuid, string scenceCs, string djxh, string sbrq1, string yzpzzlDm, string sbsxDm1)
        {
            // Wraps each value in an element of the same name, with no escaping of the values, and
            // appends a closing taxML tag after the element.
            StringBuilder str = new StringBuilder();
            str.Append("<nsrxxVO>");
            str.Append("<pzxh>" + pzxh + "</pzxh>");
            str.Append("<sbuuid>" + sbuuid + "</sbuuid>");
            str.Append("<scenceCs>" + scenceCs + "</scenceCs>");
            str.Append("<djxh>" + djxh + "</djxh>");
            str.Append("<sbrq1>" + sbrq1 + "</sbrq1>");
            str.Append("<yzpzzlDm>" + yzpzzlDm + "</yzpzzlDm>");
            str.Append("<sbsxDm1>" + sbsxDm1 + "</sbsxDm1>");
            str.Append("</nsrxxVO>");

            str.Append("</taxML>");

            return str.ToString();
        }

        private string Pd(string xml)
        {
            double ylqjsyf = 0;//已享受的减免税额

            double cjqgs = 0;//从减情公式中取的值

            try
            {
                // The value is the 24th child (index 23) of the first qysdsyddhndnssbbblFrom
                // element. A missing node or unparsable text is logged and 0 is returned.
                XmlDocument request = new XmlDocument() { InnerXml = xml };

                XmlNodeList cjqgsList = request.GetElementsByTagName("qysdsyddhndnssbbblFrom");
                string cjqgf = cjqgsList[0].ChildNodes.Item(23).InnerText.ToString();//从减情公式里取的值
                cjqgs = System.Convert.ToDouble(cjqgf);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

            // The first term is always zero, so the result is the parsed value as a double string.
            return (ylqjsyf + cjqgs).ToString();

        }

        public void WriteSBGL(string SZ, string qjlsh, string sssq)
        {
            EnumMonthSeasonYear yjn = EnumMonthSeasonYear.Month;
            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                yjn = EnumMonthSeasonYear.Month;
            }
            if (MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                yjn = EnumMonthSeasonYear.Season;
            }
            if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                yjn = EnumMonthSeasonYear.Year;
            }
            // All existing records for this taxpayer, tax item and period are deleted first, so
            // only one record is left after the insert below.
            string ZSXM_DM = FxOdConvert.GetYzpmdmFromOD(SZ,yjn);
            IList<OD_SB_SBXX> modellist = BLLInstance.CreateOD_SB_SBXX().GetModelList(
                String.Format("NSRSBH='{0}' and ZSXM_DM='{1}' and SSSQ='{2}'",
                SqlText(PublicInfo.Sys_Comp.NSRSBH), SqlText(ZSXM_DM), SqlText(sssq)));
            foreach (OD_SB_SBXX mod in modellist)
            {
                OD_SB_SBXX mod1 = mod;
                BLLInstance.CreateOD_SB_SBXX().Delete(mod1.BXH);
            }

            string clztdm = "0";
            // Passing "1" means a successful declaration: the processing state becomes "1" and the
            // serial becomes the largest serial in the whole table plus one (for example, serials
            // "9" and "10" give "11"). With an empty table the serial stays "1".
            if (qjlsh == "1")
            {
                clztdm = "1";
                IList<OD_SB_SBXX> modellist2 =
                    BLLInstance.CreateOD_SB_SBXX().GetModelList("");
                if (modellist2 != null && modellist2.Count > 0)
                {
                    // The sort is by the numeric value, so the last element is the greatest
                    // serial.
                    modellist2 =
                        modellist2.OrderBy(o => { long v; long.TryParse(o.QJLSH, out v); return v; }).ToList();
                    // Convert.ToInt64 throws if the largest entry is not numeric. TryParse above
                    // sorted such entries as 0.
                    qjlsh = (Convert.ToInt64(modellist2[modellist2.Count - 1].QJLSH) + 1).ToString();
                }
            }

            // Covers the month of OD_SB_Date.MonthDate, ending on its last day (DaysInMonth: the
            // 30th for April, the 28th or 29th for February). All amounts are zero and the channel
            // code is "34".
            OD_SB_SBXX mod2 = new OD_SB_SBXX
            {
                NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                PZZL_DM = "",
                ZSXM_DM = ZSXM_DM,
                SSSQ = sssq,
                QJLSH = qjlsh,
                SBBZ = 1,
                JZPath = "",
                SBRQ = DateTime.Now,
                QSSQ = OD_SB_Date.MonthDate,
                ZZSQ = new DateTime(OD_SB_Date.MonthYearInt, OD_SB_Date.MonthMonthInt, DateTime.DaysInMonth(OD_SB_Date.MonthYearInt, OD_SB_Date.MonthMonthInt)),
                MSXSE = 0,
                CKMSXSE = 0,
                CKMDTXSE = 0,
                QMLDS = 0,
                QBXSSR = 0,
                YSXSSR = 0,
                YNSE = 0,
                YJSE = 0,
                YBTSE =0,
                JMSR = 0,
                JMSE = 0,
                DJZCLX_DM = "",
                HY_DM = "",
                SBFS_DM = "34",
                YXBZ = "",
                KKBZ = "",
                CSBZ = "",
                FKBZ = "",
                FKNOTE="",
                ZGSWRY_DM = "",
                SWJG_DM = "",
                LRRQ = OD_SB_Date.MonthDate,
                XGRQ = OD_SB_Date.MonthDate,


                KKJE = 0,

                CLTIMESTAMP = OD_SB_Date.MonthDate,//申报成功时间
                CLYCDM = clztdm,//处理状态

                YZPZXH = 0,//申报序号
                QZSB = "",
                YHMC = "",//银行名称
                KKZH = "",//扣款账户
                KKJG = "",//扣款结果
                PBBD_BZ = "",//判别标志
                PBBD_NR = "",//判别说明
                PBBD_MS = "",//判别解释
                SZLB = 0, //税种类别
                BDNR = string.Empty , //变更内容
                BDQK = string.Empty, //变更情况
                CSQK = string.Empty,  //处理情况
                FKSJ = string.Empty,  //反馈时间
                JMZT = string.Empty  //减免状态
                };
            // Only the income-tax name actually stores a record. Any other tax name deletes the
            // old records above and adds nothing.
            if (SZ == "所得税")
            {
                //税种类别
                mod2.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(5312).SZLB;

                //预征品目代码
                if (MonthSeasonYear == EnumMonthSeasonYear.Year)
                {
                    // Year mode uses voucher type 305, and month or season uses 264. Records
                    // already stored under that type and period are deleted first, so the insert
                    // leaves one.
                    mod2.PZZL_DM = "305";
                }
                else
                {
                    mod2.PZZL_DM = "264";
                }
                IList<OD_SB_SBXX> modellist1 =
                        BLLInstance.CreateOD_SB_SBXX().GetModelList(
                        String.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'",
                        SqlText(PublicInfo.Sys_Comp.NSRSBH), SqlText(mod2.PZZL_DM), SqlText(mod2.SSSQ)));
                foreach (OD_SB_SBXX mod in modellist1)
                {
                    OD_SB_SBXX mod1 = mod;
                    BLLInstance.CreateOD_SB_SBXX().Delete(mod1.BXH);
                }

                BLLInstance.CreateOD_SB_SBXX().Add(mod2);
            }
        }

        private string GetSQ(string SZ)
        {
            // Only the income-tax name has a period: the month, season or year string by mode. Any
            // other name returns null.
            switch (SZ)
            {
                case "所得税":
                    if (MonthSeasonYear == EnumMonthSeasonYear.Month)
                    {
                        return OD_SB_Date.MonthString;
                    }
                    else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
                    {
                        return OD_SB_Date.SeasonString;
                    }
                    else
                    {
                        return OD_SB_Date.YearString;
                    }
            }
            return null;
        }
    }
       
}
