/*
 * Lets a taxpayer fill in, save, declare and correct a prepayment return held in a spreadsheet
 * control; the sheet tagged 40001 is the one with its own load, save and calculation code. On
 * Shown, LoadOD_XMLFileInfo builds pubXMLFileLst, the shared per-table state, and FpSOperater
 * builds the sheets from it. fpSpread1_ActiveSheetChanged then loads each sheet's template and
 * stored data the first time it is activated, gated by bIsClickSheet. Edits mark the sheet as
 * unsaved in pubXMLFileLst, and fpSpread1_Change rebuilds totals and tax while formulas are on.
 * Saving writes a head record keyed by taxpayer ID, 40001 and SeasonString, then replaces three
 * detail lists under its BXH; item rows are found by searching heading text, not by fixed row
 * numbers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;
using System.Linq;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.Xml;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using System.Collections;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Http4J;
using System.Drawing;
using Pelbevio.eTax.Common.Interface;
using System.IO;
using System.Text;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{


    public partial class frmOD_FJMQYSDS_HDZS_YJB : Form, IFormState, IOD_SB_DeclareState
    {

 
        public frmOD_FJMQYSDS_HDZS_YJB()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Default mode is Month until a caller sets MonthSeasonYear. The 580/581 filter in
        /// LoadOD_XMLFileInfo, the correction window and most period lookups branch on this value,
        /// while several other lookups use SeasonString whatever it is.
        /// </summary>
        private EnumMonthSeasonYear monthSeasonYear = EnumMonthSeasonYear.Month;
        public EnumMonthSeasonYear MonthSeasonYear
        {
            get { return monthSeasonYear; }
            set { monthSeasonYear = value; }
        }

        #region 变量

        /// <summary>
        /// Shared by load, save, declare and the FpSOperater helpers. Each entry holds a table
        /// record, its template path, its visibility and the IsLoadXML and IsLoadData flags, and
        /// entries are looked up by BDH. tsbSelect_Click swaps in a whole new list, which resets
        /// every flag.
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged: setting it true lets the next call load a sheet,
        /// and the handler sets it back to false. Save_SB_All and tsbExport_Click arm it through
        /// fpSpread1_SheetTabClick before they switch sheets in code.
        /// </summary>
        public bool bIsClickSheet = false;

        #endregion

        #region 窗体初始化 - 数据加载

        /// <summary>
        /// Rebuilds pubXMLFileLst in place from the table list for group 400, sorted by OrderNo.
        /// Each entry starts visible only if it is required, with both load flags false, so the
        /// first activation of every sheet loads its template and data afresh. A caller that needs
        /// the old list must keep another reference to it, as tsbSelect_Click does.
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            pubXMLFileLst.Clear();
            List<OD_BB_BXX> lstOD_BB_BXX = BLLInstance.CreateOD_BB_BXX().GetModelList(400);
            lstOD_BB_BXX = lstOD_BB_BXX.OrderBy(r => r.OrderNo).ToList();

            for (int i = 0; i < lstOD_BB_BXX.Count; i++)
            {
                // The template path is XmlPath under OnlineDeclare\BBBY in the start folder.
                // Example: XmlPath "x.xml" gives StartupPath\OnlineDeclare\BBBY\x.xml. IsMust 1
                // makes the entry both required and visible; any other value makes it neither.
                OD_XMLFileInfoEx r = new OD_XMLFileInfoEx()
                {
                    OD_BB_BXX = lstOD_BB_BXX[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\OnlineDeclare\\BBBY", lstOD_BB_BXX[i].XmlPath),
                    IsMust = lstOD_BB_BXX[i].IsMust == 1 ? true : false,
                    IsVisible = lstOD_BB_BXX[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(r);
            }
            // The period end decides which of tables 580 and 581 is dropped. For Month, an end on
            // or before 2018-05-31 drops 581, and later ends drop 580. For Season the cut-off is
            // strictly before 2018-05-31. For Year, an end year before 2017 drops 581. A null end
            // string always drops 580.
            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                string y = OD_SB_Date.MonthEndString;

                if (y != null &&
                   OD_DataConvert.GetDatetimeFromCellText2(y) <= OD_DataConvert.GetDatetimeFromCellText2("2018-05-31"))
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 581)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 580)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                        }
                    }
                }
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                string y = OD_SB_Date.SeasonEndString;

                if (y != null &&
                   OD_DataConvert.GetDatetimeFromCellText2(y) < OD_DataConvert.GetDatetimeFromCellText2("2018-05-31"))
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 581)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 580)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                        }
                    }
                }
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                string y = OD_SB_Date.YearEndString;

                if (y != null &&
                   OD_DataConvert.GetDatetimeFromCellText2(y).Value.Year < OD_DataConvert.GetDatetimeFromCellText2("2017-01-01").Value.Year)
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 581)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 580)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                        }
                    }
                }
            }

            // Any table the taxpayer chose for this period is shown even if it is not required.
            // Only the first list entry with a matching BDH is marked.
            IList<OD_BB_BXXSel> lstOD_BB_BXXSel = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 400, OD_SB_Date.SeasonString);
            // Selections are looked up by taxpayer ID, group 400 and SeasonString in every mode.
            // Only entries still in the list can match. A selected 580 or 581 that the date rule
            // removed above stays removed, and a selection with no matching entry is ignored.
            for (int i = 0; i < lstOD_BB_BXXSel.Count; i++)
            {
                for (int k = 0; k < pubXMLFileLst.Count; k++)
                {
                    if (lstOD_BB_BXXSel[i].BDH == pubXMLFileLst[k].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[k].IsVisible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the sheet tagged inBDH with stored data at most once per list entry. It expects
        /// the entry's template to be loaded already, which fpSpread1_ActiveSheetChanged arranges
        /// just before calling it. Only tag 40001 has a loader here; other tags get the formula
        /// state and the load flag and nothing more.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // 根据报表代码得到Sheetview
            SheetView sv = new SheetView();
            // If no sheet carries this tag, sv stays a new empty SheetView and the load writes
            // into it instead of into fpSpread1.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // If several sheets carry the same tag, the last one found is used, because the
                // loop does not stop at the first match.
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            // 检查XML是否已加载
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // Loading data needs the sheet's XML template to be loaded first; otherwise it
                    // throws.
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            // 检查是否已加载数据
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // The formula state is reapplied on every call, even when the data is already
                    // loaded. IsLoadData is set before the load runs, so a load that throws is not
                    // tried again on later activations.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, this.tsbFormula, this.fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }
            if (inBDH == 40001)
            {
                LoadOD_SB_FJMQYSDS_HDZS_YJB(sv);
            }
        }


        #region 加载非居民预缴表

        /// <summary>
        /// Applies the relief-setting locks, writes the taxpayer ID and period span into the
        /// header, then fills the sheet from the record stored for SeasonString. The item and
        /// reduction row positions come from the heading search on the active sheet. This must
        /// therefore run while sv is the active sheet, as it is when reached from Load_SB_Data.
        /// </summary>
        private void LoadOD_SB_FJMQYSDS_HDZS_YJB(SheetView sv)
        {
            // The relief setting decides which blocks stay editable. Empty, "1" or any other value
            // lock column 5 of rows 15–31 and 32–35. "2" locks row 11 columns 0–3, rows 13–14 and
            // 32–35. "3" locks row 11, rows 13–14 and 15–31. For "2" and "3" adding rows is turned
            // off.
            string SFQYMZSS = new OD_SB_Config().GetValue(EnumOD_SB_Config.是否享受免征过渡税收优惠政策);
            if (string.IsNullOrEmpty(SFQYMZSS))
            {
                FpSOperater.LockandClearBlock(sv, 15, 31, 5, 5);
                FpSOperater.LockandClearBlock(sv, 32, 35, 5, 5);
            }
            else
            {
                if (SFQYMZSS == "1")
                {
                    FpSOperater.LockandClearBlock(sv, 15, 31, 5, 5);
                    FpSOperater.LockandClearBlock(sv, 32, 35, 5, 5);
                }
                else if (SFQYMZSS == "2")
                {
                    tsbAddLine.Enabled = false;
                    FpSOperater.LockandClearBlock(sv, 11, 11, 0, 3);
                    FpSOperater.LockandClearBlock(sv, 13, 14, 5, 5);
                    FpSOperater.LockandClearBlock(sv, 32, 35, 5, 5);
                }
                else if (SFQYMZSS == "3")
                {
                    tsbAddLine.Enabled = false;
                    FpSOperater.LockandClearBlock(sv, 11, 11, 0, 3);
                    FpSOperater.LockandClearBlock(sv, 13, 14, 5, 5);
                    FpSOperater.LockandClearBlock(sv, 15, 31, 5, 5);
                }
                else
                {
                    FpSOperater.LockandClearBlock(sv, 15, 31, 5, 5);
                    FpSOperater.LockandClearBlock(sv, 32, 35, 5, 5);
                }
            }
    

            // The header cells in rows 2 and 3 of column 0 are rewritten on each first load, so
            // text typed there does not survive reopening.
            sv.Cells[3, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[2, 0].Text =OD_SB_Date.SeasonSpanString;
            String strSQ = OD_SB_Date.SeasonString;
            // The lookup uses SeasonString in every mode. SaveOD_SB_FJMQYSDS_HDZS_YJB writes under
            // the same key, so what is saved for a period is what loads back.
            OD_BB_BSY obj = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40001, strSQ);
            if (obj != null)
            {
                if (obj.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    // The handler is run directly so that the stored SFGSJY is written into
                    // pubXMLFileLst for this tag. The sheet's formulas and locks then follow it
                    // before any cells are filled.
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // All three detail lists are keyed by the head record's BXH. An empty list leaves
                // its block as the template had it.
                IList<OD_FJMQYSDS_HDZS_YJB_NSSBB1> lstOD_FJMQYSDS_HDZS_YJB_NSSBB1 = BLLInstance.CreateOD_FJMQYSDS_HDZS_YJB_NSSBB1().GetModelList("BXH = " + obj.BXH);
                IList<OD_FJMQYSDS_HDZS_YJB_NSSBB2> lstOD_FJMQYSDS_HDZS_YJB_NSSBB2 = BLLInstance.CreateOD_FJMQYSDS_HDZS_YJB_NSSBB2().GetModelList("BXH = " + obj.BXH);
                IList<OD_FJMQYSDS_HDZS_YJB_NSSBB3> lstOD_FJMQYSDS_HDZS_YJB_NSSBB3 = BLLInstance.CreateOD_FJMQYSDS_HDZS_YJB_NSSBB3().GetModelList("BXH = " + obj.BXH);

                // Item rows from the store are filled when the setting is empty or "1". For any
                // other setting the item block stays empty on load.
                if (string.IsNullOrEmpty(SFQYMZSS) || SFQYMZSS == "1")
                {
                    // 非居民预缴表 - 申报数据信息
                    for (int i = 0; i < lstOD_FJMQYSDS_HDZS_YJB_NSSBB2.Count - 1; i++)
                    {
                        // Count - 1 rows are added because the template already holds one item
                        // row. Example: 3 stored items add 2 rows, giving 3 item rows; 0 or 1
                        // items add none.
                        AddLineOD_SB_FJMQYSDS_HDZS();
                    }
                }

                // The headings are searched after the rows were added, so c2 already sits below
                // the new rows and c2 - c1 - 2 equals the item count.
                int c1 = GetOD_FJMQYSDS_HDZS1();

                int c2 = GetOD_FJMQYSDS_HDZS2();

                // 非居民预缴表 - 基础信息
                for (int i = 0; i < lstOD_FJMQYSDS_HDZS_YJB_NSSBB1.Count; i++)
                {
                    // If several base rows are stored, each overwrites the same cells and the last
                    // row in the list is the one shown. The save path always stores exactly one.
                    sv.Cells[4, 1].Text = lstOD_FJMQYSDS_HDZS_YJB_NSSBB1[i].NSRMC;
                    sv.Cells[4, 4].Text = lstOD_FJMQYSDS_HDZS_YJB_NSSBB1[i].JMGDQMC;
                    // Coded choices are written into Value as text. The save path turns them back
                    // into integers with Convert.ToInt32 and treats -1 as no choice.
                    sv.Cells[5, 1].Value = lstOD_FJMQYSDS_HDZS_YJB_NSSBB1[i].HYHLX.ToString();
                    sv.Cells[7, 1].Value = lstOD_FJMQYSDS_HDZS_YJB_NSSBB1[i].SFXSXDDY_S.ToString();
                    sv.Cells[7, 2].Value = lstOD_FJMQYSDS_HDZS_YJB_NSSBB1[i].SFXSXDDY_XDLX.ToString();
                    sv.Cells[7, 5].Value = lstOD_FJMQYSDS_HDZS_YJB_NSSBB1[i].SFXSXDDY_F.ToString();
                    sv.Cells[6, 1].Text = lstOD_FJMQYSDS_HDZS_YJB_NSSBB1[i].XMMC;
                    sv.Cells[6, 5].Text = lstOD_FJMQYSDS_HDZS_YJB_NSSBB1[i].XMBH;
                    sv.Cells[8, 3].Text = lstOD_FJMQYSDS_HDZS_YJB_NSSBB1[i].XDMC;
                }

                if (string.IsNullOrEmpty(SFQYMZSS) || SFQYMZSS == "1")
                {
                    // 非居民预缴表 - 申报数据信息
                    for (int i = 0; i < lstOD_FJMQYSDS_HDZS_YJB_NSSBB2.Count; i++)
                    {
                        // Item i is written to row c1 + 2 + i, matching the rows that
                        // SaveOD_SB_FJMQYSDS_HDZS_YJB reads back with LC = i + 1.
                        sv.Cells[c1 + i + 2, 0].Text = lstOD_FJMQYSDS_HDZS_YJB_NSSBB2[i].XMMC;
                        sv.Cells[c1 + i + 2, 1].Text = lstOD_FJMQYSDS_HDZS_YJB_NSSBB2[i].SRE.ToString();
                        sv.Cells[c1 + i + 2, 2].Text = lstOD_FJMQYSDS_HDZS_YJB_NSSBB2[i].JSWJGHDDLRL.ToString();
                        sv.Cells[c1 + i + 2, 3].Text = lstOD_FJMQYSDS_HDZS_YJB_NSSBB2[i].YNSSDE.ToString();
                        sv.Cells[c1 + i + 2, 4].Text = lstOD_FJMQYSDS_HDZS_YJB_NSSBB2[i].YHBAHTXX;
                    }
                }

                // 非居民预缴表 - 其他减免税项目
                for (int i = 0; i < lstOD_FJMQYSDS_HDZS_YJB_NSSBB3.Count; i++)
                {
                    // Reduction row i is written at c2 + 1 + i, the same rows the save loop reads
                    // with LC = i + 1.
                    sv.Cells[c2 + i + 1, 3].Text = lstOD_FJMQYSDS_HDZS_YJB_NSSBB3[i].QTJMXMMC;
                    sv.Cells[c2 + i + 1, 5].Text = lstOD_FJMQYSDS_HDZS_YJB_NSSBB3[i].LJJE.ToString();
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);

                // With no record for this period, formulas are switched on and the sheet is filled
                // from the record for OD_SB_Date.SeasonStringL instead.
                LoadzzsYBSQSJDb();
            }
        }

        #endregion

        #region 企业纳税人预申报（年） - A类

        /// <summary>
        /// 加载企业纳税人预申报（年）
        /// </summary>
        private void LoadXWZB()
        {
            // Acts only when the active sheet is tagged 580. It fills four cells from a
            // per-taxpayer XML file and creates that file from the embedded template when it is
            // absent. A 581 sheet is left as it is.
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 580)
            {
                // The file name is SD_B_YJN_XW followed directly by the taxpayer ID, with no
                // separator, under OnlineDeclare in the start folder.
                string path= Application.StartupPath + "\\OnlineDeclare\\SD_B_YJN_XW" + PublicInfo.Sys_Comp.NSRSBH + ".xml";
                XmlDocument xd = new XmlDocument();
                if (File.Exists(path))
                {
                    xd.Load(path);
                    // Each lookup takes index 0 of GetElementsByTagName, so the saved file must
                    // contain qycyrs, zcze, sshylx and xzhjzhy.
                    sv.Cells[29, 9].Text = xd.GetElementsByTagName("qycyrs")[0].InnerText;
                    sv.Cells[30, 4].Text = xd.GetElementsByTagName("zcze")[0].InnerText;
                    // An empty sshylx shows as "工业企业".
                    sv.Cells[29, 4].Text = !string.IsNullOrEmpty(xd.GetElementsByTagName("sshylx")[0].InnerText) ? xd.GetElementsByTagName("sshylx")[0].InnerText : "工业企业";
                    sv.Cells[30, 9].Value = xd.GetElementsByTagName("xzhjzhy")[0].InnerText;
                }
                else
                {
                    // With no saved file, one is created from the embedded template with zero
                    // defaults, so the next load finds it.
                    xd.LoadXml(Forms.Properties.Resources.SD_B_YJN_XW);
                    xd.GetElementsByTagName("ynssde")[0].InnerText = "0.00";
                    xd.GetElementsByTagName("qycyrs")[0].InnerText = "0";
                    xd.GetElementsByTagName("zcze")[0].InnerText = "0";
                    xd.GetElementsByTagName("sshylx")[0].InnerText = "其他";
                    xd.GetElementsByTagName("xzhjzhy")[0].InnerText = "0";
                    xd.Save(path);
                    sv.Cells[29, 4].Text = "其他";
                    // On this path only the industry cell and the flag cell are set; the staff
                    // count and asset cells keep whatever they held.
                    sv.Cells[30, 9].Value = 0;
                }
            }

            // 企业纳税人预缴申报（年） - B类
            if ((int)sv.Tag == 581)
            {

            }
        }

        #endregion

        #endregion

        #region 数据保存

        /// <summary>
        /// Checks only the sheet tagged 40001. The name at row 4 column 1 and the resident country
        /// at row 4 column 4 must be non-blank after trimming; the first failure shows a warning
        /// and returns false. Other tags always pass. tsbSave_Click calls this method; Save_SB_All
        /// does not.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // Ending the edit commits text that is still being typed, so the checks see it.
            fpSpread1.StopCellEditing();

            if ((int)sv.Tag == 40001)
            {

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

        /// <summary>
        /// Walks the sheets in order and loads each through the same path as a tab click. It saves
        /// the 40001 sheet and clears each sheet's editing mark. A sheet that fails to load is
        /// skipped. Any other error stops the loop, closes the progress form and shows one error.
        /// The operation log entry is written whether or not saving succeeded.
        /// </summary>
        private void Save_SB_All()
        {
            frmProgress fm = new frmProgress{ ProValue = 0, Text = "正在保存报表..." };
            try
            {
                fm.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress is the share of sheets already done. Example: with 3 sheets it
                    // shows 0, 33 and 66, and the form closes before reaching 100.
                    fm.ProValue = (i * 100) / fpSpread1.Sheets.Count;
                    fm.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    try
                    {
                        // The flag is set, the sheet is made active and the handler is run by hand
                        // so that the sheet's XML and data are loaded before they are read. A
                        // sheet that fails to load is logged and skipped, and is neither saved nor
                        // marked as not editing.
                        this.fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        this.fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        continue;
                    }//加载

                    if ((int)fpSpread1.Sheets[i].Tag == 40001)
                    {
                        SaveOD_SB_FJMQYSDS_HDZS_YJB(fpSpread1.Sheets[i]);
                    }
                    // The editing mark is cleared for every sheet that loaded, whatever its tag,
                    // although only 40001 is written to the store here.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);


                }
                // Focus goes back to this form once the progress form closes, before the success
                // message appears.
                fm.Close();
                this.Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                fm.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            Pelbevio.eTax.Common.Public.PublicInfo fxpub = new Pelbevio.eTax.Common.Public.PublicInfo();
            fxpub.AddOprLog("企业所得税-月季报B-全部保存数据");
        }

        /// <summary>
        /// Creates or updates the head record for taxpayer, 40001 and SeasonString. It then
        /// replaces the base, item and reduction rows stored under that record's BXH with what sv
        /// holds. c1 and c2 are read from fpSpread1.ActiveSheet, not from sv, so sv must be the
        /// active sheet; Save_SB_All and tsbSave_Click both make it so.
        /// </summary>
        private void SaveOD_SB_FJMQYSDS_HDZS_YJB(SheetView sv)
        {
            fpSpread1.StopCellEditing();

            // The tag is used only to read the formula switch for SFGSJY; the record itself is
            // always filed under 40001.
            int BDH = (int)sv.Tag;
            string strSQ = OD_SB_Date.SeasonString;
            OD_BB_BSY obj = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40001, strSQ);
            if (obj == null)
            {
                obj = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 40001,
                    SSSQ = strSQ,
                    LRSJ = System.DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(obj);
                // The record is read back after Add so that obj carries the stored BXH, which keys
                // all three detail lists below.
                obj = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40001, strSQ);
            }

            // If the read-back after Add still finds no record, the method ends here without
            // saving anything and without raising an error.
            if (obj != null)
            {
                obj.LRSJ = System.DateTime.Now;
                obj.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);

                // LRSJ and SFGSJY are refreshed on each save, so a record that was just added is
                // updated straight away.
                BLLInstance.CreateOD_BB_BSY().Update(obj);

                List<OD_FJMQYSDS_HDZS_YJB_NSSBB1> lstOD_FJMQYSDS_HDZS_YJB_NSSBB1 = new List<OD_FJMQYSDS_HDZS_YJB_NSSBB1>();
                List<OD_FJMQYSDS_HDZS_YJB_NSSBB2> lstOD_FJMQYSDS_HDZS_YJB_NSSBB2 = new List<OD_FJMQYSDS_HDZS_YJB_NSSBB2>();
                List<OD_FJMQYSDS_HDZS_YJB_NSSBB3> lstOD_FJMQYSDS_HDZS_YJB_NSSBB3 = new List<OD_FJMQYSDS_HDZS_YJB_NSSBB3>();


                // The loop runs once, so exactly one base row with LC 1 is stored per save.
                for (int i = 1; i <= 1; i++)
                {
                    OD_FJMQYSDS_HDZS_YJB_NSSBB1 OD_FJMQYSDS_HDZS_YJB_NSSBB1 = new OD_FJMQYSDS_HDZS_YJB_NSSBB1();
                    OD_FJMQYSDS_HDZS_YJB_NSSBB1.BXH = obj.BXH;
                    OD_FJMQYSDS_HDZS_YJB_NSSBB1.LC = i;
                    OD_FJMQYSDS_HDZS_YJB_NSSBB1.NSRMC = sv.Cells[4, 1].Text;
                    OD_FJMQYSDS_HDZS_YJB_NSSBB1.JMGDQMC = sv.Cells[4, 4].Text;
                    // The country code comes from the country table, matched on the exact text at
                    // row 4 column 4. The picker opened from fpSpread1_CellClick writes that text.
                    OD_FJMQYSDS_HDZS_YJB_NSSBB1.JMGDQDM =
                        BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sv.Cells[4, 4].Text).gjdm;

                    try
                    {
                        if (sv.Cells[5, 1].Value != null)
                        {
                            if (sv.Cells[5, 1].Value.ToString() != "-1")
                            {
                                // -1 stands for "not selected". A null value, the text "-1" or a
                                // value that will not convert all store -1.
                                OD_FJMQYSDS_HDZS_YJB_NSSBB1.HYHLX = Convert.ToInt32(sv.Cells[5, 1].Value);
                            }
                            else
                            {
                                OD_FJMQYSDS_HDZS_YJB_NSSBB1.HYHLX = -1;
                            }
                        }
                        else
                        {
                            OD_FJMQYSDS_HDZS_YJB_NSSBB1.HYHLX = -1;
                        }
                    }
                    catch
                    {
                        OD_FJMQYSDS_HDZS_YJB_NSSBB1.HYHLX = -1;
                    }

                    try
                    {
                        // Row 7 columns 1, 2 and 5 follow the same -1 rule as HYHLX: empty, "-1"
                        // or text that will not convert all store -1.
                        if (sv.Cells[7, 1].Value != null)
                        {
                            if (sv.Cells[7, 1].Value.ToString() != "-1")
                            {
                                OD_FJMQYSDS_HDZS_YJB_NSSBB1.SFXSXDDY_S = Convert.ToInt32(sv.Cells[7, 1].Value);
                            }
                            else
                            {
                                OD_FJMQYSDS_HDZS_YJB_NSSBB1.SFXSXDDY_S = -1;
                            }
                        }
                        else
                        {
                            OD_FJMQYSDS_HDZS_YJB_NSSBB1.SFXSXDDY_S = -1;
                        }
                    }
                    catch
                    {
                        OD_FJMQYSDS_HDZS_YJB_NSSBB1.SFXSXDDY_S = -1;
                    }

                    try
                    {
                        if (sv.Cells[7, 2].Value != null)
                        {
                            if (sv.Cells[7, 2].Value.ToString() != "-1")
                            {
                                OD_FJMQYSDS_HDZS_YJB_NSSBB1.SFXSXDDY_XDLX = Convert.ToInt32(sv.Cells[7, 2].Value);
                            }
                            else
                            {
                                OD_FJMQYSDS_HDZS_YJB_NSSBB1.SFXSXDDY_XDLX = -1;
                            }
                        }
                        else
                        {
                            OD_FJMQYSDS_HDZS_YJB_NSSBB1.SFXSXDDY_XDLX = -1;
                        }
                    }
                    catch
                    {
                        OD_FJMQYSDS_HDZS_YJB_NSSBB1.SFXSXDDY_XDLX = -1;
                    }

                    try
                    {
                        if (sv.Cells[7, 5].Value != null)
                        {
                            if (sv.Cells[7, 5].Value.ToString() != "-1")
                            {
                                OD_FJMQYSDS_HDZS_YJB_NSSBB1.SFXSXDDY_F = Convert.ToInt32(sv.Cells[7, 5].Value);
                            }
                            else
                            {
                                OD_FJMQYSDS_HDZS_YJB_NSSBB1.SFXSXDDY_F = -1;
                            }
                        }
                        else
                        {
                            OD_FJMQYSDS_HDZS_YJB_NSSBB1.SFXSXDDY_F = -1;
                        }
                    }
                    catch
                    {
                        OD_FJMQYSDS_HDZS_YJB_NSSBB1.SFXSXDDY_F = -1;
                    }
                    OD_FJMQYSDS_HDZS_YJB_NSSBB1.XMMC = sv.Cells[6, 1].Text;
                    OD_FJMQYSDS_HDZS_YJB_NSSBB1.XMBH = sv.Cells[6, 5].Text;
                    OD_FJMQYSDS_HDZS_YJB_NSSBB1.XDMC = sv.Cells[8, 3].Text;


                    lstOD_FJMQYSDS_HDZS_YJB_NSSBB1.Add(OD_FJMQYSDS_HDZS_YJB_NSSBB1);

                }

                // These are the same heading searches the load uses, so item row c1 + 1 + LC and
                // reduction row c2 + LC match the rows filled on load.
                int c1 = GetOD_FJMQYSDS_HDZS1();

                int c2 = GetOD_FJMQYSDS_HDZS2();


                // Item rows run from c1 + 2 to c2 - 1, which is c2 - c1 - 2 rows, and LC counts
                // them from 1. Example: c1 = 9 and c2 = 14 gives rows 11, 12 and 13 with LC 1 to
                // 3.
                for (int i = 1; i <= c2 - c1 - 2; i++)
                {
                    OD_FJMQYSDS_HDZS_YJB_NSSBB2 OD_FJMQYSDS_HDZS_YJB_NSSBB2 = new OD_FJMQYSDS_HDZS_YJB_NSSBB2();
                    OD_FJMQYSDS_HDZS_YJB_NSSBB2.BXH = obj.BXH;
                    OD_FJMQYSDS_HDZS_YJB_NSSBB2.LC = i;
                    // Names and contract text are trimmed before they are stored; the three
                    // amounts are read as decimals from the cell text in columns 1 to 3.
                    OD_FJMQYSDS_HDZS_YJB_NSSBB2.XMMC = sv.Cells[c1 + 1 + i, 0].Text.Trim();
                    OD_FJMQYSDS_HDZS_YJB_NSSBB2.SRE =
                        OD_DataConvert.GetDecimalFromCellText(sv.Cells[c1 + 1 + i, 1].Text);
                    OD_FJMQYSDS_HDZS_YJB_NSSBB2.JSWJGHDDLRL =
                        OD_DataConvert.GetDecimalFromCellText(sv.Cells[c1 + 1 + i, 2].Text);
                    OD_FJMQYSDS_HDZS_YJB_NSSBB2.YNSSDE =
                        OD_DataConvert.GetDecimalFromCellText(sv.Cells[c1 + 1 + i, 3].Text);
                    OD_FJMQYSDS_HDZS_YJB_NSSBB2.YHBAHTXX = sv.Cells[c1 + 1 + i, 4].Text.Trim();

                    lstOD_FJMQYSDS_HDZS_YJB_NSSBB2.Add(OD_FJMQYSDS_HDZS_YJB_NSSBB2);
                }

                // Exactly 35 rows below the section header (c2 + 1 to c2 + 35) are always saved,
                // including blank ones. A blank QTJMXMMC gets an empty code.
                for (int i = 1; i <= 35; i++)
                {
                    OD_FJMQYSDS_HDZS_YJB_NSSBB3 OD_FJMQYSDS_HDZS_YJB_NSSBB3 = new OD_FJMQYSDS_HDZS_YJB_NSSBB3();
                    OD_FJMQYSDS_HDZS_YJB_NSSBB3.BXH = obj.BXH;
                    OD_FJMQYSDS_HDZS_YJB_NSSBB3.LC = i;
                    // The full trimmed name is stored as well, so the load can show it unchanged
                    // while the code goes to QTJMXMJMXZDM. Example: the text "A B" stores the name
                    // "A B" and the code "A".
                    OD_FJMQYSDS_HDZS_YJB_NSSBB3.QTJMXMMC = sv.Cells[c2 + i, 3].Text.Trim();
                    if (!string.IsNullOrEmpty(sv.Cells[c2 + i, 3].Text.Trim()))
                    {
                        // The reduction code is the text before the first space of the chosen
                        // name. A name with no space is stored whole as the code.
                        string[] row = sv.Cells[c2 + i, 3].Text.Trim().Split(' ');
                        OD_FJMQYSDS_HDZS_YJB_NSSBB3.QTJMXMJMXZDM = row[0];
                    }
                    else
                    {
                        OD_FJMQYSDS_HDZS_YJB_NSSBB3.QTJMXMJMXZDM = "";

                    }
                    OD_FJMQYSDS_HDZS_YJB_NSSBB3.LJJE =
                        OD_DataConvert.GetDecimalFromCellText(sv.Cells[c2 + i, 5].Text);

                    lstOD_FJMQYSDS_HDZS_YJB_NSSBB3.Add(OD_FJMQYSDS_HDZS_YJB_NSSBB3);
                }

                // Each detail list replaces every row stored under this BXH. Saving twice
                // therefore does not duplicate rows.
                BLLInstance.CreateOD_FJMQYSDS_HDZS_YJB_NSSBB1().DeleteAddTran(obj.BXH, lstOD_FJMQYSDS_HDZS_YJB_NSSBB1);
                BLLInstance.CreateOD_FJMQYSDS_HDZS_YJB_NSSBB2().DeleteAddTran(obj.BXH, lstOD_FJMQYSDS_HDZS_YJB_NSSBB2);
                BLLInstance.CreateOD_FJMQYSDS_HDZS_YJB_NSSBB3().DeleteAddTran(obj.BXH, lstOD_FJMQYSDS_HDZS_YJB_NSSBB3);
                SaveXWZB();
                Pelbevio.eTax.Common.Public.PublicInfo fxpub = new Pelbevio.eTax.Common.Public.PublicInfo();
                // The log entry is written only when a record was found or created; when the
                // read-back is null, none is written.
                fxpub.AddOprLog("非居民企业所得税-月季报-核定征收表-保存数据");
            }
        }

        private void SaveXWZB()
        {
            SheetView sv = fpSpread1.ActiveSheet;
        }
        #endregion

        #region 框架事件
        /// <summary>
        /// Prepares the toolbar, panels and grids before any sheet exists; the sheets themselves
        /// are built later, in the Shown handler.
        /// </summary>
        private void frmOD_FJMQYSDS_HDZS_YJB_Load(object sender, EventArgs e)
        {
            tsbExtrSvr.Visible = false;
            Text = "非居民企业所得税核定征收月季报";
            // Formulas start switched on. The first load of a stored record may switch them off
            // again through its SFGSJY.
            this.tsbFormula.Checked = true;
            this.scTBSM.Panel2Collapsed = true;
            // The sheet takes two thirds of the height when the panel is opened.
            this.scTBSM.SplitterDistance = this.scTBSM.Height / 3 * 2;
            this.dgvBXX.AutoGenerateColumns = false;
            // The grids show only their designed columns. dgvBXX_DataBindingComplete fills those
            // columns for the report list.
            this.dgvSHJG.AutoGenerateColumns = false;
            tsbFeedback.Visible = false;
            tsbGetData.Visible = false;

            // Only registration type 351 with status 03 may use the toolbar.
            string zclx = PublicInfo.Sys_Comp.G3_djzclxDm;   // 351 则是非居
            string nsrdm = PublicInfo.Sys_Comp.G3_nsrztDm;   // 03   是非居课税单元
            if (zclx == "351" && nsrdm == "03")
            {
 
              //非居民纳税人 
            }
            else
            {

                MessageEx.ShowInfoMsg("你不是非居民企业纳税人，不能申报非居民企业所得税");

                // Disabling toolStrip1 blocks every toolbar action, including save and declare,
                // but the Shown handler still builds and loads the sheets.
                this.toolStrip1.Enabled = false;
            }
        }

        /// <summary>
        /// Order matters here. The table list must exist before LoadSpreadSheetEx builds sheets
        /// from it. bIsClickSheet must be true before the handler runs, or the handler returns at
        /// once without loading.
        /// </summary>
        private void frmOD_FJMQYSDS_HDZS_YJB_Shown(object sender, EventArgs e)
        {

            LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            this.fpSpread1_ActiveSheetChanged(null, null);

            // These locks apply only when 580 is the first active sheet; activating it later
            // through a tab does not reapply them. QYSDSYJ_B_YJFS 1 locks rows 17–19 of column 9,
            // 2 locks rows 6–16, and other values lock nothing.
            if ((int)fpSpread1.ActiveSheet.Tag == 580)
            {
                if (PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 1)
                {
                    FpSOperater.LockBlock(fpSpread1.ActiveSheet, 17, 19, 9, 9);
                }
                else if (PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 2)
                {
                    FpSOperater.LockBlock(fpSpread1.ActiveSheet, 6, 16, 9, 9);
                }
            }


            if ((int)this.fpSpread1.ActiveSheet.Tag == 581)
            {
                if (PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 1)
                {
                }
                else if (PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 2)
                {
                }
            }

        }

        /// <summary>
        /// Validates and saves only the active sheet. For tags other than 40001 nothing is written,
        /// yet the success message still shows and the editing mark is cleared. Any exception is
        /// logged and its message shown.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();

            try
            {
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 40001)
                {
                    SaveOD_SB_FJMQYSDS_HDZS_YJB(fpSpread1.ActiveSheet);
                }

                MessageEx.ShowOkMsg("保存成功！");
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！\r\n" + ex.Message);
            }
        }

        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();

            Save_SB_All();
        }

        /// <summary>
        /// After FxIfCanEditMsg(2) allows editing and the user answers OK, clears input on the
        /// active sheet if it is tagged 580 or 581; other tags are left as they are. Only the
        /// listed cells change, and defaults such as "是", "否" and "其他" are written back.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            string str = string.Empty;
            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                str = OD_SB_Date.MonthString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                str = OD_SB_Date.SeasonString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                str = OD_SB_Date.YearString;
            }

            if (!OD_SB_Declare.FxIfCanEditMsg(2)) return;
            // Only an OK answer clears the sheet; any other answer leaves it untouched.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();

                // 清空本期数据
                if ((int)fpSpread1.ActiveSheet.Tag == 580)
                {
                    // Rows 6–25 of column 9 are cleared except i = 15 (row 20).
                    for (int i = 1; i <= 20; i++)
                    {
                        if (i == 15)
                        {
                            continue;
                        }
                        fpSpread1.ActiveSheet.Cells[i + 5, 9].Text = string.Empty;
                    }

                    fpSpread1.ActiveSheet.Cells[27, 9].Text = "";
                    fpSpread1.ActiveSheet.Cells[28, 5].Text = "是";
                    fpSpread1.ActiveSheet.Cells[29, 4].Text = "其他";
                    fpSpread1.ActiveSheet.Cells[29, 9].Text = "";
                    fpSpread1.ActiveSheet.Cells[30, 4].Text = "";
                    fpSpread1.ActiveSheet.Cells[30, 9].Text = "否";
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 581)
                {
                    // Rows 5–21 of column 4 are cleared except i = 13 (row 17).
                    for (int i = 1; i <= 17; i++)
                    {
                        if (i == 13)
                        {
                            continue;
                        }
                        fpSpread1.ActiveSheet.Cells[i + 4, 4].Text = string.Empty;
                    }
                    LoadzzsYBSQSJDb();
                    fpSpread1.ActiveSheet.Cells[22, 2].Text = "是";
                    fpSpread1.ActiveSheet.Cells[23, 4].Text = "否";
                    fpSpread1_Change(null, null);
                }
            }
        }

        /// <summary>
        /// Declaring is refused while FpSOperater reports unsaved edits. Otherwise the declare
        /// dialog runs, and unsaved required tables and audit results are shown in the info panel.
        /// The active sheet is then locked if a filed record exists for the period.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {

            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
            }
            else
            {
                string sssq = OD_SB_Date.SeasonString;
                OD_SB_ExtractCheck.getXMLlist(pubXMLFileLst);
                decimal ms = OD_SD_Xiaowei.Get2030YouHuiLv(sssq);
                decimal mss = OD_SD_Xiaowei.Get2030JianBanLv(sssq);

                frmOD_SB_Declare declare = new frmOD_SB_Declare();
                declare.EnumOD_SB_SZ = EnumOD_SB_SZLB.非居民企业所得税;
                declare.EnumOD_SB_SZ = EnumOD_SB_SZLB.非居民企业所得税;
                // The dialog is always opened in Season mode, whatever MonthSeasonYear is.
                declare.EnumMonthSeasonYear = EnumMonthSeasonYear.Season;
                declare.ShowDialog();

                // Only required tables that are not saved are listed. Their list takes over the
                // tab unless audit results follow.
                List<OD_SB_SBReport> LstBXX = declare.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();
                if (LstBXX.Count > 0)
                {
                    dgvBXX.DataSource = LstBXX;
                    tcInfo.SelectedTab = tpBXX;
                }

                if (declare.LstResult.Count > 0)
                {
                    dgvSHJG.DataSource = declare.LstResult;
                    tcInfo.SelectedTab = tpSHJG;
                }

                // The panel opens only when there is something to list; otherwise it keeps its
                // current state.
                if (LstBXX.Count > 0 || declare.LstResult.Count > 0)
                {
                    scTBSM.Panel2Collapsed = false;
                    tsbTBSM.Checked = true;
                }

                Sys_Comp comp = PublicInfo.Sys_Comp;
                string sbssrq = OD_SB_Date.SeasonString;
                // Any filed record of form "400" for this period locks the active sheet.
                IList<OD_SB_SBXX> ls = BLLInstance.CreateOD_SB_SBXX().GetModelList("SBBZ= 1" + " and NSRSBH='" + comp.NSRSBH + "'" + " and  SSSQ='" + sbssrq + "'");

                for (int i = 0; i < ls.Count; i++)
                {
                    if (ls[i].PZZL_DM == "400")
                    {
                        // The lock runs once per matching record, so several matches repeat the
                        // same work with the same result.
                        FxSbztToLock(fpSpread1, 1);
                    }
                }
            }
        }

        /// <summary>
        /// Works cell by cell over the whole active sheet, so it touches RowCount × ColumnCount
        /// cells. Example: a 40 by 8 sheet makes 320 passes, and each pass ends cell editing. Only
        /// focus and colour change; the Locked property is not set here.
        /// </summary>
        private static void FxSbztToLock(FpSpread inFp, int inSbzt)
        {
            // States 1 and 3 make every cell unfocusable and red; any other state restores focus
            // and black text.
            if (inSbzt == 1 || inSbzt == 3)
            {
                for (int i = 0; i < inFp.ActiveSheet.RowCount; i++)
                {
                    for (int j = 0; j < inFp.ActiveSheet.ColumnCount; j++)
                    {
                        inFp.StopCellEditing();
                        // The active cell is moved to 0,0 on every pass so no locked cell stays in
                        // edit.
                        inFp.ActiveSheet.SetActiveCell(0, 0);
                        inFp.ActiveSheet.Cells[i, j].CanFocus = false;
                        inFp.ActiveSheet.Cells[i, j].ForeColor = Color.Red;
                    }
                }
            }
            else
            {
                for (int i = 0; i < inFp.ActiveSheet.RowCount; i++)
                {
                    for (int j = 0; j < inFp.ActiveSheet.ColumnCount; j++)
                    {
                        inFp.StopCellEditing();
                        inFp.ActiveSheet.Cells[i, j].CanFocus = true;
                        inFp.ActiveSheet.Cells[i, j].ForeColor = Color.Black;
                    }
                }
            }
        }

        /// <summary>
        /// The button is hidden in the Load handler; when it is shown, it opens the result form
        /// modally.
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmOD_SB_Result rs = new frmOD_SB_Result();
            rs.ShowDialog();
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// Opens the table chooser on a freshly built list. OK adopts the chooser's list, rebuilds
        /// the sheets and reloads the active one. Cancel puts the old list back with its load and
        /// editing flags intact.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            string str = string.Empty;
            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                str = OD_SB_Date.MonthString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                str = OD_SB_Date.SeasonString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                str = OD_SB_Date.YearString;
            }


            List<OD_XMLFileInfoEx> templst = new List<OD_XMLFileInfoEx>();//重新选报表后，当新选报表又打开
          

            frmOD_BB_SelEx frm = new frmOD_BB_SelEx(str);
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            // A new list object is needed first. LoadOD_XMLFileInfo clears the list it fills;
            // without this step it would empty oldPubFileLst too, leaving nothing to restore on
            // Cancel.
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();
            frm.pubXMLFileInfoLst = pubXMLFileLst;

            frm.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.非居民企业所得税;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> newOD_XMLFileInfoLst = frm.pubXMLFileInfoLst;
                for (int i = 0; i < newOD_XMLFileInfoLst.Count; i++)
                {
                    if (newOD_XMLFileInfoLst[i].IsVisible == false)
                    {
                        continue;
                    }
                    for (int k = 0; k < pubXMLFileLst.Count; k++)
                    {
                        if (
                            pubXMLFileLst[k].OD_BB_BXX.BJC == newOD_XMLFileInfoLst[i].OD_BB_BXX.BJC &&
                            (pubXMLFileLst[i].IsVisible == false) 
                          )
                        {
                            templst.Add(newOD_XMLFileInfoLst[i]);
                            break;
                        }
                    }
                }
                //重新加载数据
                pubXMLFileLst = newOD_XMLFileInfoLst;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);

                bIsClickSheet = true;
                // bIsClickSheet is armed before the handler call; otherwise the handler would
                // return without loading the new active sheet.
                this.fpSpread1_ActiveSheetChanged(null, null);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// 将数据清空
        /// </summary>
        private void ClearData()
        {
            // Empties only cells whose Tag text is "1"; cells with no tag or another tag keep
            // their text. Only the active sheet is touched.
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
            // The active cell is moved down-right and back, so that it ends where it was.
            this.fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            this.fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // The handler runs only after a tab click or an explicit bIsClickSheet = true. The
            // flag is cleared before loading so that sheet changes made while loading do not
            // re-enter.
            if (fpSpread1.ActiveSheet == null || bIsClickSheet == false)
            {
                return;
            }

            // The add-row and delete-row buttons appear only for 40001, whose item block can grow;
            // the extract button stays hidden on every sheet.
            if ((int)this.fpSpread1.ActiveSheet.Tag == 40001)
            {
                tsbExtract.Visible = false;
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;

            }
            else
            {
                tsbExtract.Visible = false;
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }

            if ((int)this.fpSpread1.ActiveSheet.Tag == 580 && MonthSeasonYear != EnumMonthSeasonYear.Month)
            {

            }
            else
            {

            }

            bIsClickSheet = false;
            // The template load comes first because Load_SB_Data throws for an entry whose
            // IsLoadXML is still false. The notes box is then filled for the same tag.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);


            Sys_Comp comp = PublicInfo.Sys_Comp;
            string sbssrq = OD_SB_Date.SeasonString;
            // The filed check uses SeasonString in every mode. It runs on every activation, even
            // when the sheet's data was loaded before.
            IList<OD_SB_SBXX> ls = BLLInstance.CreateOD_SB_SBXX().GetModelList("SBBZ= 1" + " and NSRSBH='" + comp.NSRSBH + "'" + " and  SSSQ='" + sbssrq + "'");
            for (int i = 0; i < ls.Count; i++)
            {
                if (ls[i].PZZL_DM == "400")
                {
                    FxSbztToLock(fpSpread1, 1);
                }
            }
        }

        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter is turned into Tab so that it moves to the next cell.
                System.Windows.Forms.SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// This only arms the flag; the sheet change that follows does the loading.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }

        /// <summary>
        /// Part of IFormState: reports the unsaved state that FpSOperater keeps in pubXMLFileLst
        /// for the sheets of fpSpread1.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Every edit on the active sheet marks its tag as unsaved. tsbSave_Click and
            // Save_SB_All clear the mark, and tsbDeclare_Click refuses to declare while it is set.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        /// <summary>
        /// Loads every sheet before exporting, so sheets never opened still carry their stored
        /// data. A sheet that fails to load is logged and skipped. The export runs after the loop
        /// unless an error outside a sheet load stops it.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress fm = new frmProgress{ ProValue = 0, Text = "正在保存报表..." };
            try
            {
                fm.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    fm.ProValue = (i * 100) / fpSpread1.Sheets.Count;
                    // The caption reads BJC from pubXMLFileLst by the sheet index, which expects
                    // the list order to match the sheet order.
                    fm.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        this.fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        this.fpSpread1_ActiveSheetChanged(null, null);

                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        continue;
                    }//加载
                }
                fm.Close();
            }
            catch (Exception ex)
            {
                fm.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }
            FpSOperater.ExportToExcel(this.fpSpread1, this.Text);
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            // The notes panel is shown exactly while the button is checked.
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            // An edit is flagged so that a formula toggle counts as unsaved.
            fpSpread1_EditChange(null, null);
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored before formulas and locks are applied, and both read it back by
            // sheet tag.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, this.fpSpread1, (int)fpSpread1.ActiveSheet.Tag, this.tsbFormula.Checked);
            // EnableFormula and Changelockstate act on the active sheet, so the switch applies to
            // the sheet in front, not to every sheet.
            FpSOperater.EnableFormula(pubXMLFileLst, this.fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            FpSOperater.Changelockstate(fpSpread1.ActiveSheet, this.tsbFormula.Checked);
            if (tsbFormula.Checked)
            {
                // Red button text shows that formulas are on; black shows that they are off.
                this.tsbFormula.ForeColor = System.Drawing.Color.Red;

            }
            else
            {
                this.tsbFormula.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Fetches base data from the extract server when OD_SFTQSQSJ is 1 and the certificate
        /// check passes. It stores the returned document and reloads one amount into the 580 sheet.
        /// A failed request, or a flag of 1 or 2, only shows a message.
        /// </summary>
        private void tqsqsj()
        {
            if (PublicInfo.Sys_Comp.OD_SFTQSQSJ == 1)
            {
                
                if (!OD_SB_Veryfy.CAOrSafeVeryfy(Controls))
                    return;

                string month = string.Empty;
                string sdate = string.Empty;
                string edate = string.Empty;

                if (MonthSeasonYear == EnumMonthSeasonYear.Month)
                {
                    month = OD_SB_Date.MonthString;
                }
                else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
                {
                    month = OD_SB_Date.SeasonString;
                }
                else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
                {
                    month = OD_SB_Date.YearString;
                }

                if (PublicInfo.Sys_Comp.OD_SFTQSQSJ == 1)
                {
                    // The item code sent to the server is the SZ of table 580.
                    string PMZDM = BLLInstance.CreateOD_BB_BXX().GetModel(580).SZ;

                    if (MonthSeasonYear == EnumMonthSeasonYear.Month)
                    {
                        // The range is the whole selected month. Example: month 2018-02 gives
                        // 2018-02-01 to 2018-02-28. Season uses the same month span, and Year
                        // leaves both dates empty.
                        sdate = new DateTime(OD_SB_Date.MonthDate.Year, OD_SB_Date.MonthDate.Month, 1).ToString("yyyy-MM-dd");
                        edate = new DateTime(OD_SB_Date.MonthDate.Year, OD_SB_Date.MonthDate.Month, 1).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
                    }
                    else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
                    {
                        sdate = new DateTime(OD_SB_Date.MonthDate.Year, OD_SB_Date.MonthDate.Month, 1).ToString("yyyy-MM-dd");
                        edate = new DateTime(OD_SB_Date.MonthDate.Year, OD_SB_Date.MonthDate.Month, 1).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
                    }

                    List<JDataBody> inParam = new List<JDataBody>();

                    XmlDocument xmldoc = new XmlDocument();
                    // wlpz.XML is read from OnlineDeclare in the start folder. The same
                    // XmlDocument is then reused to parse the reply and the inner sqsj document.
                    xmldoc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\wlpz.XML"));

                    // The path part of the address is the 19th child (index 18) of SB_wlpzxx in
                    // wlpz.XML.
                    string url = "http://" + OD_SB_Method.ExtractIP + ":" + OD_SB_Method.ExtractPort + xmldoc.GetElementsByTagName("SB_wlpzxx").Item(0).ChildNodes.Item(18).InnerText;
                    String nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString();

                    // The parameters are the taxpayer ID, the 580 item code and the date range
                    // built above.
                    inParam = new OD_SB_Declare().GetExtractFromServerParam(nsrsbh, PMZDM, sdate, edate);
                    JResult jr = new JTransmit(url).PostData(inParam);
                    // Flag tells whether the call came back. The reply's flag element then gives 0
                    // for data, 1 for none and 2 for failure; any other value shows nothing.
                    if (jr.Flag == EnumJFlag.True)
                    {
                        xmldoc.LoadXml(jr.Value);
                        string flag = xmldoc.GetElementsByTagName("flag").Item(0).InnerText.ToString();

                        if (flag == "0")
                        {
                            MessageEx.ShowOkMsg("从服务器提取基础数据成功！");
                            // The sqsj element holds XML as text, which is parsed as its own
                            // document.
                            xmldoc.LoadXml(xmldoc.GetElementsByTagName("sqsj").Item(0).InnerText.ToString());

                            // The SQSJ folder is created on first use, so the save below has a
                            // folder to write to.
                            if (!Directory.Exists(Application.StartupPath + "\\OnlineDeclare\\SQSJ"))
                            {
                                Directory.CreateDirectory(Application.StartupPath + "\\OnlineDeclare\\SQSJ");
                            }
                            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
                            {
                                // The file is saved only for Month. In other modes the reload
                                // below reads whatever file is already there.
                                xmldoc.Save(Application.StartupPath + "\\OnlineDeclare\\SQSJ\\" + PublicInfo.Sys_Comp.NSRSBH.ToString() + "_SD_HD.xml");
                            }
                            // The reload reads the file named by Report_CRC_Control_Name.sdssqsj,
                            // not the name built in the line above.
                            LoadsdsHDSQSJXml();//下载数据后重新加载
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
                else
                {
                }

            }

        }

        /// <summary>
        /// Does nothing when the file is missing or the active sheet is not tagged 580; otherwise
        /// it writes one amount into row 19 column 4.
        /// </summary>
        private void LoadsdsHDSQSJXml()
        {
            XmlDocument SdsHDDoc = new XmlDocument();
            string path = Application.StartupPath + "\\OnlineDeclare\\SQSJ\\" + Report_CRC_Control_Name.sdssqsj;
            if (File.Exists(path))
            {
                SdsHDDoc.Load(path);
                if ((int)fpSpread1.ActiveSheet.Tag == 580)
                {
                    // yjje is read from the first child of the document's second top node.
                    fpSpread1.ActiveSheet.Cells[19, 4].Text = SdsHDDoc.ChildNodes[1].ChildNodes[0].Attributes["yjje"].Value.ToString();
                }
            }
        }

        /// <summary>
        /// Copies a stored return for SeasonStringL into the active 40001 sheet, using the same
        /// cell layout as LoadOD_SB_FJMQYSDS_HDZS_YJB. Unlike that method, it adds and fills item
        /// rows for any relief setting and sets no locks. Other tags are ignored.
        /// </summary>
        private void LoadzzsYBSQSJDb()
        {
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag == 40001)
            {
                // The record is looked up by SeasonStringL, not SeasonString. If there is none,
                // only the formula switch is set.
                String strSQ = OD_SB_Date.SeasonStringL;
                OD_BB_BSY obj = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40001, strSQ);
                if (obj != null)
                {
                    if (obj.SFGSJY == 1)
                    {
                        this.tsbFormula.Checked = true;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        this.tsbFormula.Checked = false;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    IList<OD_FJMQYSDS_HDZS_YJB_NSSBB1> lstOD_FJMQYSDS_HDZS_YJB_NSSBB1 = BLLInstance.CreateOD_FJMQYSDS_HDZS_YJB_NSSBB1().GetModelList("BXH = " + obj.BXH);
                    IList<OD_FJMQYSDS_HDZS_YJB_NSSBB2> lstOD_FJMQYSDS_HDZS_YJB_NSSBB2 = BLLInstance.CreateOD_FJMQYSDS_HDZS_YJB_NSSBB2().GetModelList("BXH = " + obj.BXH);
                    IList<OD_FJMQYSDS_HDZS_YJB_NSSBB3> lstOD_FJMQYSDS_HDZS_YJB_NSSBB3 = BLLInstance.CreateOD_FJMQYSDS_HDZS_YJB_NSSBB3().GetModelList("BXH = " + obj.BXH);


                    // 非居民预缴表 - 申报数据信息
                    for (int i = 0; i < lstOD_FJMQYSDS_HDZS_YJB_NSSBB2.Count - 1; i++)
                    {
                        // As in the main load, Count - 1 rows are added to the one template row.
                        // They are added on top of whatever item rows the sheet already holds when
                        // this is called.
                        AddLineOD_SB_FJMQYSDS_HDZS();
                    }

                    int c1 = GetOD_FJMQYSDS_HDZS1();

                    int c2 = GetOD_FJMQYSDS_HDZS2();

                    // 非居民预缴表 - 基础信息
                    for (int i = 0; i < lstOD_FJMQYSDS_HDZS_YJB_NSSBB1.Count; i++)
                    {
                        sv.Cells[4, 1].Text = lstOD_FJMQYSDS_HDZS_YJB_NSSBB1[i].NSRMC;
                        sv.Cells[4, 4].Text = lstOD_FJMQYSDS_HDZS_YJB_NSSBB1[i].JMGDQMC;
                        sv.Cells[5, 1].Value = lstOD_FJMQYSDS_HDZS_YJB_NSSBB1[i].HYHLX.ToString();
                        sv.Cells[7, 1].Value = lstOD_FJMQYSDS_HDZS_YJB_NSSBB1[i].SFXSXDDY_S.ToString();
                        sv.Cells[7, 2].Value = lstOD_FJMQYSDS_HDZS_YJB_NSSBB1[i].SFXSXDDY_XDLX.ToString();
                        sv.Cells[7, 5].Value = lstOD_FJMQYSDS_HDZS_YJB_NSSBB1[i].SFXSXDDY_F.ToString();
                        sv.Cells[6, 1].Text = lstOD_FJMQYSDS_HDZS_YJB_NSSBB1[i].XMMC;
                        sv.Cells[6, 5].Text = lstOD_FJMQYSDS_HDZS_YJB_NSSBB1[i].XMBH;
                        sv.Cells[8, 3].Text = lstOD_FJMQYSDS_HDZS_YJB_NSSBB1[i].XDMC;
                    }

                    // 非居民预缴表 - 申报数据信息
                    for (int i = 0; i < lstOD_FJMQYSDS_HDZS_YJB_NSSBB2.Count; i++)
                    {
                        sv.Cells[c1 + i + 2, 0].Text = lstOD_FJMQYSDS_HDZS_YJB_NSSBB2[i].XMMC;
                        sv.Cells[c1 + i + 2, 1].Text = lstOD_FJMQYSDS_HDZS_YJB_NSSBB2[i].SRE.ToString();
                        sv.Cells[c1 + i + 2, 2].Text = lstOD_FJMQYSDS_HDZS_YJB_NSSBB2[i].JSWJGHDDLRL.ToString();
                        sv.Cells[c1 + i + 2, 3].Text = lstOD_FJMQYSDS_HDZS_YJB_NSSBB2[i].YNSSDE.ToString();
                        sv.Cells[c1 + i + 2, 4].Text = lstOD_FJMQYSDS_HDZS_YJB_NSSBB2[i].YHBAHTXX;
                    }

                    // 非居民预缴表 - 其他减免税项目
                    for (int i = 0; i < lstOD_FJMQYSDS_HDZS_YJB_NSSBB3.Count; i++)
                    {
                        sv.Cells[c2 + i + 1, 3].Text = lstOD_FJMQYSDS_HDZS_YJB_NSSBB3[i].QTJMXMMC;
                        sv.Cells[c2 + i + 1, 5].Text = lstOD_FJMQYSDS_HDZS_YJB_NSSBB3[i].LJJE.ToString();
                    }

                }
                else
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);

                }

            }

        }


        private void tsbExtrSvr_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Recomputes the 40001 sheet. Row 7 choices switch locks on other cells, and with formulas
        /// on, the item sums and the tax line are rebuilt. A null e skips every step tied to the
        /// edited cell, but the tax line still runs. Errors are logged and end the pass.
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            fpSpread1.StopCellEditing();

            SheetView sv = fpSpread1.ActiveSheet;


            if ((int)fpSpread1.ActiveSheet.Tag == 40001)
            {
                try
                {
                    int c1 = GetOD_FJMQYSDS_HDZS1();
                    int c2 = GetOD_FJMQYSDS_HDZS2();

                    // A selection other than -1 in column 5 locks and clears rows 7–8 in columns
                    // 2–3. A selection in column 1 unlocks them again.
                    if (e != null && e.Row == 7 && e.Column == 5)
                    {
                        object o = sv.Cells[7, 5].Value;
                        if (o != null)
                        {
                            // Convert.ToInt32 throws on non-numeric text. That ends the whole
                            // recalculation, which the catch at the end only logs.
                            if (Convert.ToInt32(o.ToString()) != -1)
                            {
                                FpSOperater.LockandClearBlock(sv, 7, 7, 2, 2);
                                FpSOperater.LockandClearBlock(sv, 8, 8, 3, 3);

                            }
                        }

                    }

                    if (e != null && e.Row == 7 && e.Column == 1)
                    {
                        object o = sv.Cells[7, 1].Value;
                        if (o != null)
                        {
                            if (Convert.ToInt32(o.ToString()) != -1)
                            {
                                FpSOperater.UnLockBlock(sv, 7, 7, 2, 2);
                                FpSOperater.UnLockBlock(sv, 8, 8, 3, 3);
                            }
                        }
                    }

                    string strSkssqq = OD_SB_Date.YearString;
                    if (tsbFormula.Checked)
                    {

                        // Sums are rebuilt only when the edited cell lies in an item row at column
                        // 1 or beyond. An edit elsewhere leaves them as they are.
                        if (e != null && e.Row >= c1 + 2 && e.Row < c2 && e.Column >= 1)
                        {
                            decimal ldwj = 0;
                            decimal yhhtxx = 0;

                            // This is the same range the save loop stores: c2 - c1 - 2 rows
                            // starting at c1 + 2. Example: c1 = 9 and c2 = 14 sum rows 11 to 13.
                            for (int i = 0; i < c2 - c1 - 2; i++)
                            {
                                ldwj += OD_DataConvert.GetDecimalFromCellText(sv.Cells[c1 + 2 + i, 1].Text);
                                yhhtxx += OD_DataConvert.GetDecimalFromCellText(sv.Cells[c1 + 2 + i, 3].Text);
                            }

                            // The column 1 item sum goes to c2 + 1 and the column 3 item sum to c2
                            // + 2, both in column 5. Example: items of 100 and 250 in column 1 put
                            // 350 in row c2 + 1.
                            sv.Cells[c2 + 1, 5].Text = ldwj.ToString();
                            sv.Cells[c2 + 2, 5].Text = yhhtxx.ToString();

                        }

                        // The setting is read again on each change, so a changed setting affects
                        // the next recalculation without a reload.
                        string SFQYMZSS = new OD_SB_Config().GetValue(EnumOD_SB_Config.是否享受免征过渡税收优惠政策);

                        // All three candidate bases are read every time; the relief setting below
                        // picks the one that is taxed.
                        decimal dd = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 5].Text);
                        decimal ee = OD_DataConvert.GetDecimalFromCellText(sv.Cells[31, 5].Text);
                        decimal ff = OD_DataConvert.GetDecimalFromCellText(sv.Cells[35, 5].Text);

                        // The tax base row follows the relief setting: row 14 when the setting is
                        // empty, "1" or unknown; row 31 for "2"; row 35 for "3". These match the
                        // blocks left unlocked in LoadOD_SB_FJMQYSDS_HDZS_YJB.
                        if (string.IsNullOrEmpty(SFQYMZSS))
                        {
                            // Tax due is 25% of the base, rounded to 2 places with halves away
                            // from zero. Example: 10.02 × 0.25 = 2.505 becomes 2.51, not the
                            // banker's 2.50.
                            sv.Cells[37, 5].Text = Math.Round(dd * 0.25M, 2, MidpointRounding.AwayFromZero).ToString();
                        }
                        else
                        {
                            if (SFQYMZSS == "1")
                            {
                                sv.Cells[37, 5].Text = Math.Round(dd * 0.25M, 2, MidpointRounding.AwayFromZero).ToString();
                            }
                            else if (SFQYMZSS == "2")
                            {
                                sv.Cells[37, 5].Text = Math.Round(ee * 0.25M, 2, MidpointRounding.AwayFromZero).ToString();
                            }
                            else if (SFQYMZSS == "3")
                            {
                                sv.Cells[37, 5].Text = Math.Round(ff * 0.25M, 2, MidpointRounding.AwayFromZero).ToString();
                            }
                            else
                            {
                                sv.Cells[37, 5].Text = Math.Round(dd * 0.25M, 2, MidpointRounding.AwayFromZero).ToString();
                            }

                        }

                    }
                }
                catch (Exception ex)
                {
                    Log.Error("非居民核定征收计算和锁表：", ex);
                }
            }
        }

        /// <summary>
        /// Unsaved rows show a red "×" and required rows a "√".
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport LstBXX = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                // The name cell shows BJC with BSM in brackets. Example: BJC X and BSM Y show
                // X(Y).
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", LstBXX.OD_BB_BXX.BJC, LstBXX.OD_BB_BXX.BSM);
                if (LstBXX.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }

                if (LstBXX.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmOD_FJMQYSDS_HDZS_YJB_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape toggles full screen either way, because the same handler enters and leaves
            // it.
            if (e.KeyCode == Keys.Escape)
            {
                this.tsbFullScreen_Click(null, null);
            }
        }

        /// <summary>
        /// A row is added only when the active row lies above the second heading. The new row
        /// always goes at the end of the item block, not at the active row. The sums are rerun
        /// whether or not a row was added.
        /// </summary>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();

            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }


            if ((int)fpSpread1.ActiveSheet.Tag == 40001)
            {
                // 非居民预缴表 - 申报数据信息
                SheetView sv = fpSpread1.ActiveSheet;
                int c2 = GetOD_FJMQYSDS_HDZS2();
                if (sv.ActiveRow.Index < c2)
                {
                    AddLineOD_SB_FJMQYSDS_HDZS();
                }
            }

            this.AddlineandDeleteLineJisuan();

        }

        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();

            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }


            if ((int)fpSpread1.ActiveSheet.Tag == 40001)
            {
                fpSpread1.StopCellEditing();

                SheetView forecastPattern = fpSpread1.ActiveSheet;
                int v = forecastPattern.RowCount;//总行数
                int c1 = GetOD_FJMQYSDS_HDZS1();
                int c2 = GetOD_FJMQYSDS_HDZS2();
                // With the default layout, c1 = 9 and c2 = 12, so the only item row is 11.
                // Requiring c2 > 12 keeps at least one item row. The row removed is always the
                // last one, c2 - 1, whichever row is active.
                if (c2 > 12)
                {
                    forecastPattern.RemoveRows(c2 - 1, 1);
                }

            }
            this.AddlineandDeleteLineJisuan();
        }

        private void AddLineOD_SB_FJMQYSDS_HDZS()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 40001)
            {
                int c1 = GetOD_FJMQYSDS_HDZS1();
                int c2 = GetOD_FJMQYSDS_HDZS2();

                // The new row goes in just above the header that GetOD_FJMQYSDS_HDZS2 finds, so it
                // becomes the last item row. Re-reading the header row afterwards gives c3 = c2 +
                // 1.
                sv.AddRows(c2 - 1, 1);

                int c3 = GetOD_FJMQYSDS_HDZS2();

                // The inserted row is blank, and the old last item row has been pushed down to c2.
                // Copying that row up gives the new row the same cell types, style and formulas.
                // Example: with c1 = 9 and c2 = 12, a row is inserted at 11, the old row 11 moves
                // to 12 and the header moves to 13 (so c3 = 13). Row 12 is then copied into row
                // 11.
                sv.CopyRange(c3 - 1, 0, c3 - 2, 0, 1, sv.ColumnCount, false);

                // Only columns 0 to 3 are emptied, so the copied column 4 text (YHBAHTXX) stays in
                // the new row until the user changes it.
                for (int j = 0; j < 4; j++)
                {
                    sv.Cells[c2 - 1, j].Text = "";
                }

            }
        }

        /// <summary>
        /// Scans column 0 from the top and returns the first row whose trimmed text equals the
        /// heading exactly; the item rows start two rows below it. Tags other than 40001 give 0.
        /// </summary>
        private int GetOD_FJMQYSDS_HDZS1()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 40001)
            {
                for (int i = 0; i < sv.RowCount; i++)
                {
                    if (sv.Cells[i, 0].Text.Trim() == "非居民企业所得税季度纳税申报表--按收入总额核定应纳税所得额明细信息")
                        return i;
                }
                // When the heading text is not found, row 9 is assumed as the template default.
                return 9;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Same search for the second heading, which closes the item block. The reduction rows
        /// start one row below it. Tags other than 40001 give 0.
        /// </summary>
        private int GetOD_FJMQYSDS_HDZS2()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 40001)
            {
                for (int i = 0; i < sv.RowCount; i++)
                {
                    if (sv.Cells[i, 0].Text.Trim() == "非居民企业所得税季度纳税申报表--申报数据信息")
                        return i;
                }
                // When the heading text is not found, row 12 is assumed.
                return 12;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Matches a fixed line label in column 1 rather than column 0. Row 41 is used when the
        /// label is not found, and 0 for other tags.
        /// </summary>
        private int GetOD_FJMQYSDS_HDZS3()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 40001)
            {
                for (int i = 0; i < sv.RowCount; i++)
                {
                    if (sv.Cells[i, 1].Text.Trim() == "25.免税收入  25=（1）+（2）+（3）+（4）+（5）+(6)")
                        return i;
                }
                return 41;
            }
            else
            {
                return 0;
            }
        }

        private void AddlineandDeleteLineJisuan()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 40001)
            {
                //添加游离行的公式
                if (tsbFormula.Checked)
                {
                    // A change at row 11, column 1 is simulated to rerun the item sums. Row 11
                    // lies in the item range for the default c1 = 9.
                    changeEventTrigger( 11, 1);
                }

            }
        }

        private void AddFormula(SheetView sv)
        {
           
        }

        #endregion


        /// <summary>
        /// Part of IOD_SB_DeclareState: locks the sheets as filed, using SBWC and the period string
        /// for the current mode. An unknown mode uses the month string.
        /// </summary>
        public void UpdateSBState()
        {
            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                FpSOperater.DeclareLocked(fpSpread1, ((int)OD_SB_Date.FXSBZT.SBWC).ToString(), OD_SB_Date.MonthString);
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                FpSOperater.DeclareLocked(fpSpread1, ((int)OD_SB_Date.FXSBZT.SBWC).ToString(), OD_SB_Date.SeasonString);
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                FpSOperater.DeclareLocked(fpSpread1, ((int)OD_SB_Date.FXSBZT.SBWC).ToString(), OD_SB_Date.YearString);
            }
            else
            {
                FpSOperater.DeclareLocked(fpSpread1, ((int)OD_SB_Date.FXSBZT.SBWC).ToString(), OD_SB_Date.MonthString);
            }
        }

        private void tSBAddData_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 获取报表数据
        /// </summary>
        /// <param name="strSQ">属期</param>
        /// <param name="BDH">表单号</param>
        /// <returns></returns>
        public OD_BB_BSY GetBsy(string strSQ, int BDH)
        {
            // Returns the head record for taxpayer, BDH and period, and creates one with formulas
            // off (SFGSJY 0) when none exists. It can still return null if the read-back after Add
            // finds nothing.
            OD_BB_BSY obj = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, strSQ);
            if (obj == null)
            {
                if (obj == null)
                {
                    obj = new OD_BB_BSY
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = BDH,
                        SSSQ = strSQ,
                        LRSJ = System.DateTime.Now,
                        JZSJ = string.Empty,
                        QSSJ = string.Empty,
                        SFGSJY = 0
                    };
                    BLLInstance.CreateOD_BB_BSY().Add(obj);
                    obj = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, strSQ);
                }
            }
            return obj;
        }



        /// <summary>
        /// Opens pickers on the 40001 sheet: row 4 column 4 opens the country list, and column 3 in
        /// the range below opens the name list. Each picker gets fpSpread1 and the clicked position
        /// and opens modally, owned by this form.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)this.fpSpread1.ActiveSheet.Tag == 40001)
            {
                if (e != null)
                {
                    if (e.Column == 4 && e.Row == 4)//居民国
                    {
                        frmOD_BB_DM_Country fm = new frmOD_BB_DM_Country(this.fpSpread1, (int)e.Row, (int)e.Column) { Owner = this };
                        fm.ShowDialog();
                    }
                    // The name list opens only for column 3 from row 46 up to five rows before the
                    // end.
                    if (e.Column == 3 && e.Row >= 46 && e.Row <= sv.RowCount - 5)//名称
                    {
                        frmOD_BB_ComLst fm = new frmOD_BB_ComLst(this.fpSpread1, (int)e.Row, (int)e.Column) { Owner = this };
                        fm.ShowDialog();
                    }

                }
            }
        }

        private void fpSpread1_EnterCell(object sender, EnterCellEventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;
        }

        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Runs before a cell enters edit mode. Only row 7 columns 1 and 5 on the 40001 sheet are
        /// handled; other cells enter edit mode unchanged.
        /// </summary>
        private void fpSpread1_EditModeStarting(object sender, EditModeStartingEventArgs e)
        {
            try
            {

                if ((int)fpSpread1.ActiveSheet.Tag == 40001)
                {
                    int RowIndex = 0;
                    int ColumIndex = 0;
                    RowIndex = fpSpread1.ActiveSheet.ActiveRowIndex;
                    ColumIndex = fpSpread1.ActiveSheet.ActiveColumnIndex;
                    if (RowIndex == 7 && (ColumIndex == 1 || ColumIndex == 5))
                    {
                        int ValueValue = 0;
                        if (fpSpread1.ActiveSheet.Cells[RowIndex, ColumIndex].Value != null)
                        {
                            // int.Parse throws on a non-integer value. The catch below only logs
                            // it, so the reset of both cells is then skipped.
                            ValueValue = int.Parse(fpSpread1.ActiveSheet.Cells[RowIndex, ColumIndex].Value.ToString());
                        }
                        else
                        {
                            ValueValue = -1;
                        }

                        // The choices at row 7 columns 1 and 5 exclude each other. Both are reset
                        // to -1 (unselected), then only the cell being edited gets its value back.
                        fpSpread1.ActiveSheet.Cells[7, 1].Value = -1;
                        fpSpread1.ActiveSheet.Cells[7, 5].Value = -1;

                        fpSpread1.ActiveSheet.Cells[RowIndex, ColumIndex].Value = ValueValue;
                    }

                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }


        private void LockCell(SheetView sv, int row_begin, int row_end, int colum_begin, int colum_end)
        {
            // The end row and column are exclusive. Example: LockCell(sv, 2, 4, 0, 1) locks rows 2
            // and 3 of column 0.
            for (int i = row_begin; i < row_end; i++)
            {
                for (int j = colum_begin; j < colum_end; j++)
                {
                    // Each locked cell is also painted light grey, RGB 238, 238, 238.
                    sv.Cells[i, j].Locked = true;
                    sv.Cells[i, j].BackColor = Color.FromArgb(238, 238, 238);
                }
            }
        }


        /// <summary>
        /// 触发事件
        /// </summary>
        /// <param name="row">触发计算的行</param>
        /// <param name="col">触发计算的列</param>
        public void changeEventTrigger(int row, int col)
        {
            // The sheet argument is null, so the handler reads fpSpread1.ActiveSheet.
            ChangeEventArgs e = new ChangeEventArgs(null, row, col);
            fpSpread1_Change(null, e);

        }

        /// <summary>
        /// 检查是否存在此表(Y存在，N不存在)
        /// </summary>
        /// <param name="bdh">表单号</param>
        /// <returns></returns>
        private string IFCZ(int bdh)
        {
            // "Y" needs a matching BDH whose entry is visible. A hidden entry gives "N".
            string str = "N";
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (bdh == pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[i].IsVisible)
                    {
                        str = "Y";
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// Returns the smaller value rounded to 2 places. Equal inputs return s2.
        /// </summary>
        private string MinData(decimal s1, decimal s2)
        {
            if (s1 >= s2)
            {
                // Math.Round here uses its default banker's rounding, unlike the tax line.
                // Example: 2.345 gives 2.34, and 2.355 gives 2.36.
                return (Math.Round(s2, 2)).ToString();
            }
            else
            {
                return (Math.Round(s1, 2)).ToString();
            }
        }

        /// <summary>
        /// true可以进行比如，假使（kssj）1月1日-（jssj）3月21日 正确 
        /// false(比较)不可以 （3月21日） （1月1日）
        /// </summary>
        /// <param name="kssj"></param>
        /// <param name="jssj"></param>
        /// <returns></returns>
        private bool BijiaoTime(string kssj, string jssj)
        {
            try
            {
                bool flag = true;

                // False only when both dates are given and the start is later than the end.
                // Missing values and parse errors give true.
                if (!string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    DateTime sdt1 = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(kssj));
                    DateTime sdt2 = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(jssj));
                    if (sdt1 > sdt2)
                    {
                        flag = false;
                        return flag;
                    }
                    else
                    {
                        flag = true;
                        return flag;
                    }
                }
                else if (string.IsNullOrEmpty(kssj) && string.IsNullOrEmpty(jssj))
                {
                    flag = true;
                    return flag;
                }
                else if (string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    flag = true;
                    return flag;
                }
                return flag;

            }
            catch (Exception ex)
            {

                Log.Error("比较时间" + ex);
                return true;
            }
        }


        #region 国桎申报按钮
        /// <summary>
        /// Runs the correction flow. It refuses while either local return code shows success, then
        /// checks the period window and queries the server for the first filing's identifiers and
        /// amount. It builds the message from stored 581 rows and submits only when the new amount
        /// due is not lower. Errors before submission are logged without a message.
        /// </summary>
        private void gzsbDeclare_Click_Click(object sender, EventArgs e)
        {

            List<Pelbevio.eTax.OnlineDeclare.Model.FxSbqcxx> p = FxObjTemp.pubFxSbqcxx;
            Pelbevio.eTax.OnlineDeclare.Model.FxSbqcxx q =
                           p.FirstOrDefault(o => o.YzpzzlDm == "BDA0610779");
            // A correction is refused while either return code is marked as filed successfully in
            // the local list, until that state is reset.
            if (q != null && q.SbResult == "申报成功")
            {
                MessageEx.ShowWarnMsg("请先重置本地申报状态！");
                return;
            }

            Pelbevio.eTax.OnlineDeclare.Model.FxSbqcxx yj =
                           p.FirstOrDefault(o => o.YzpzzlDm == "BDA0611038");

            if (yj != null && yj.SbResult == "申报成功")
            {
                MessageEx.ShowWarnMsg("请先重置本地申报状态！");
                return;
            }

            try
            {

                //更正月份控制
                string DateY = DateTime.Now.ToString("yyyy-MM-dd");
                // Month and year come from characters 5–6 and 0–3 of today's date in yyyy-MM-dd
                // form.
                int nowMonth = Int32.Parse(DateY.Substring(5, 2));
                int nowy = Int32.Parse(DateY.Substring(0, 4));

                if (MonthSeasonYear == EnumMonthSeasonYear.Season)
                {

                    // SeasonEndString must be in yyyy-MM-dd form, since the month is cut from
                    // characters 5–6.
                    int sMonth = Int32.Parse(OD_SB_Date.SeasonEndString.Substring(5, 2).ToString());
                    if (sMonth == 12) 
                        sMonth = 0;

                    // A correction is accepted only in the month right after the period ends.
                    // December's 12 is mapped to 0 so that January (1 - 1 = 0) matches. Example: a
                    // quarter ending on 06-30 can be corrected only in July.
                    if (nowMonth - 1 != sMonth)
                    {
                        MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                        return;
                    }
                }
                else if (MonthSeasonYear == EnumMonthSeasonYear.Month)
                {
                    // Month mode uses the same rule. Example: a month ending 2018-11-30 gives 11,
                    // so only December passes; a December end maps to 0, so only January passes.
                    int sMonth = Int32.Parse(OD_SB_Date.MonthEndString.Substring(5, 2).ToString());
                    if (sMonth == 12)
                        sMonth = 0;

                    if (nowMonth - 1 != sMonth)
                    {
                        MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                        return;
                    }
                }
                else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
                {
                    // Here the first four characters are a year, not a month. Example: a year
                    // ending 2018-12-31 gives 2018, so only 2019 passes.
                    int sMonth = Int32.Parse(OD_SB_Date.YearEndString.Substring(0, 4).ToString());
                    
                    // A yearly correction is accepted only during the calendar year after the
                    // return year.
                    if (nowy - 1 != sMonth)
                    {
                        MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                        return;
                    }
                }


                XmlDocument xmldoc = new XmlDocument();

                string ssqq = OD_SB_Date.MonthString;
                string skssksrq = "";
                string skssjsrq = "";
                if (MonthSeasonYear == EnumMonthSeasonYear.Month)
                {
                    ssqq = OD_SB_Date.MonthString;
                    skssksrq = OD_SB_Date.MonthStartString;
                    skssjsrq = OD_SB_Date.MonthEndString;
                }
                if (MonthSeasonYear == EnumMonthSeasonYear.Season)
                {
                    ssqq = OD_SB_Date.SeasonString;
                    skssksrq = OD_SB_Date.SeasonStartString;
                    skssjsrq = OD_SB_Date.SeasonEndString;
                }
                if (MonthSeasonYear == EnumMonthSeasonYear.Year)
                {
                    ssqq = OD_SB_Date.YearString;
                    skssksrq = OD_SB_Date.YearStartString;
                    skssjsrq = OD_SB_Date.YearEndString;
                }


                // Gz.xml is a template; its placeholders are replaced as plain text with the
                // period start, the period end and the return code.
                xmldoc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\Gz.xml"));
                string infoRequest = xmldoc.InnerXml.ToString();
                infoRequest = infoRequest.Replace("---sssqq---", skssksrq);
                infoRequest = infoRequest.Replace("---sssqz---", skssjsrq);

                if (MonthSeasonYear == EnumMonthSeasonYear.Month)
                {
                    // Month and Season both send BDA0611038; Year sends BDA0610764.
                    infoRequest = infoRequest.Replace("---yzpzzldm---", "BDA0611038");
                }
                if (MonthSeasonYear == EnumMonthSeasonYear.Season)
                {
                    infoRequest = infoRequest.Replace("---yzpzzldm---", "BDA0611038");
                }
                if (MonthSeasonYear == EnumMonthSeasonYear.Year)
                {
                    infoRequest = infoRequest.Replace("---yzpzzldm---", "BDA0610764");
                }

                // A failed query shows the service's message as a warning and logs the result;
                // nothing is submitted.
                FxResult str = new FxSoap().RunSbNew(FxServiceID.SB_Sbuuidcx, infoRequest, GetYJN());

                if (str.Flag)
                {

                    // The response's nsrxxVO children are read by position (0–6), so their order
                    // in the reply must not change.
                    xmldoc = new XmlDocument() { InnerXml = str.Value.ToString() };//向申报返回
                    XmlNode node = XmlOpr.GetNodeByPath(xmldoc, "taxML/nsrxxVO");

                    //获取返回结果的
                    //申报返回

                    string pzxh = node.ChildNodes.Item(0).InnerText;
                    string sbuuid = node.ChildNodes.Item(1).InnerText;
                    string scenceCs = node.ChildNodes.Item(2).InnerText;
                    string djxh = node.ChildNodes.Item(3).InnerText;
                    string sbrq1 = node.ChildNodes.Item(4).InnerText;
                    string yzpzzlDm = node.ChildNodes.Item(5).InnerText;
                    string sbsxDm1 = node.ChildNodes.Item(6).InnerText;
                    // The first filing's amount is the first child of the first ybtse element in
                    // the reply.
                    XmlNodeList list = xmldoc.GetElementsByTagName("ybtse");

                    string ybtse = list[0].ChildNodes.Item(0).InnerText.ToString();

                    string pze = PostNsrxxVO(pzxh, sbuuid, scenceCs, djxh, sbrq1, yzpzzlDm, sbsxDm1);

                    string bw = "";
                    if (MonthSeasonYear == EnumMonthSeasonYear.Month)
                    {
                        // GetYJN returns the current mode, so every branch builds the message the
                        // same way from the 581 record.
                        bw = GetBwData(GetYJN(), pzxh, sbuuid, scenceCs, djxh, sbrq1, yzpzzlDm, sbsxDm1);
                    }
                    if (MonthSeasonYear == EnumMonthSeasonYear.Season)
                    {
                        bw = GetBwData(GetYJN(), pzxh, sbuuid, scenceCs, djxh, sbrq1, yzpzzlDm, sbsxDm1);
                    }
                    if (MonthSeasonYear == EnumMonthSeasonYear.Year)
                    {
                        bw = GetBwData(GetYJN(), pzxh, sbuuid, scenceCs, djxh, sbrq1, yzpzzlDm, sbsxDm1);
                    }

                    // Pd reads child 23 of the built message and gives "0" when it cannot, so a
                    // message that failed to fill compares as 0.
                    string pd = Pd(bw);
                    // The corrected amount due must be at least the amount first filed. Example:
                    // 120.00 against a first filing of 100.00 goes ahead, 90.00 is refused.
                    if (Convert.ToDouble(pd) >= Convert.ToDouble(ybtse))
                    {
                        try
                        {
                            // The submit service name is fixed. A reply whose returnBz is N shows
                            // the result form and stops before any local record is written. A
                            // reply that cannot be parsed shows an error and stops the same way.
                            str = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.GzQysds2018YJNdB", bw, GetYJN());
                            
                            if (str.Flag)
                            {

                                try
                                {
                                    xmldoc = new XmlDocument() { InnerXml = str.Value };
                                    XmlNode ndFlag = XmlOpr.GetNodeByPath(xmldoc, "taxML/SBSaveReturnVO/returnBz");
                                    XmlNode ndGrid = XmlOpr.GetNodeByPath(xmldoc, "taxML/SBZzsSaveReturnVO/sBSbbdBdjgVO/bdjgmxGrid");
                                    StringBuilder sb = new StringBuilder();
                                    if (ndFlag != null && ndFlag.InnerText == "N")
                                    {
                                        frmOD_SB_DeclareRst frmN = new frmOD_SB_DeclareRst() { FxResult = str, };
                                        frmN.ShowDialog();
                                        return;
                                    }
                                }
                                catch (Exception exParse)
                                {
                                    Log.Error(exParse);
                                    MessageEx.ShowErrorMsg("申报结果解析失败！");
                                    return;
                                }

                                MessageEx.ShowOkMsg("申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
                                // Passing "1" marks success, so WriteSBGL replaces the local
                                // records and takes the next serial number.
                                WriteSBGL("所得税", "1", GetSQ("所得税"));
                                // The task list is rebuilt, and the open list form is refreshed if
                                // it implements IFxRfsQingce.
                                new frmODWelcome().ConstructFxQingce();
                              
                                IFxRfsQingce fm = FxObjTemp.FrmQingce as IFxRfsQingce;
                                if (fm != null) fm.RefreshQc();
                                if (MonthSeasonYear == EnumMonthSeasonYear.Month)
                                {
                                    FpSOperater.DeclareLocked(fpSpread1, ((int)OD_SB_Date.FXSBZT.SBWC).ToString(), OD_SB_Date.MonthString);
                                }
                                else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
                                {
                                    FpSOperater.DeclareLocked(fpSpread1, ((int)OD_SB_Date.FXSBZT.SBWC).ToString(), OD_SB_Date.SeasonString);
                                }
                                else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
                                {
                                    // For Year the lock state is the literal "23" rather than
                                    // SBWC.
                                    FpSOperater.DeclareLocked(fpSpread1, "23", OD_SB_Date.YearString);
                                }

                            }
                            else
                            {
                                // A failed submission shows the result form and leaves the local
                                // state unchanged.
                                frmOD_SB_DeclareRst frmx = new frmOD_SB_DeclareRst() { FxResult = str, };
                                frmx.ShowDialog();
                            }

                        }
                        catch (Exception ex)
                        {
                            MessageEx.ShowErrorMsg("申报过程出错！\r\n" + ex.Message + "\r\n");
                        }
                    }
                    else
                    {
                        MessageEx.ShowWarnMsg("您更正的应补退税额" + Convert.ToDouble(pd) + "元必须大于等于您第一次申报成功的应补退税额" + Convert.ToDouble(ybtse) + "元！");
                        return;
                    }

                }
                else
                {
                    MessageEx.ShowWarnMsg(str.Value.ToString());
                    Log.Error(str);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
       }

        /// <summary>
        /// Fills HXZGSB10112Request.xml from the 581 record for the period picked by inMSY. Values
        /// go into fixed child positions of template nodes. The template's child order and the line
        /// order of the stored rows must therefore both match these indexes.
        /// </summary>
        private String GetBwData(EnumMonthSeasonYear inMSY, string pzxh, string sbuuid, string scenceCs, string djxh, string sbrq1, string yzpzzlDm, string sbsxDm1)
        {
            List<string> lstCell = new List<string>();

            XmlDocument xd = new XmlDocument();
            XmlDocument docV = new XmlDocument();
            XmlDocument docS = new XmlDocument();
            XmlDocument docS1 = new XmlDocument();
            XmlDocument docV1 = new XmlDocument();
            XmlDocument docS2 = new XmlDocument();
            XmlDocument docV2 = new XmlDocument();
            XmlDocument docS3 = new XmlDocument();
            XmlDocument sxmz = new XmlDocument();
            string nd = string.Empty;
            Sys_Comp comp = PublicInfo.Sys_Comp;
            string sssq = string.Empty;
            if (inMSY == EnumMonthSeasonYear.Month)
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

            xd.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\HXZGSB10112Request.xml"));

            // Only the stored 581 record is read here; the 40001 sheet's data is not used.
            OD_BB_BSY model=BLLInstance.CreateOD_BB_BSY().GetModel(comp.NSRSBH, 581, sssq);
            if(model!=null)
            {
            IList<OD_SD_YJNB_HDZS> modelst =BLLInstance.CreateOD_SD_YJNB_HDZS().GetModelList("BXH="+model.BXH.ToString());

            string fs = "";
            // HDZSFS 0, 1 and 2 map to "403", "404" and "402". Any other value leaves fs empty in
            // both nodes that use it.
            if(modelst[0].HDZSFS.ToString()=="0")
            {
                fs="403";
            }
            else if (modelst[0].HDZSFS.ToString() == "1")
            {
            fs = "404";
            }
            else if (modelst[0].HDZSFS.ToString() == "2")
            {
                fs = "402";
            }
            XmlNode fNODE = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/qysdshdzsSbbdxxVO/qysdshdzsyjdndsb/nsrxxFrom");
       
                // The taxpayer ID and name come from the company settings, not from the sheet.
                fNODE.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                fNODE.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                // QYSDSYJBZ == 1 sends the month range; any other value sends the season range,
                // whatever MonthSeasonYear is.
                if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
                {
                    fNODE.ChildNodes.Item(2).InnerText = OD_SB_Date.MonthStartString;
                    fNODE.ChildNodes.Item(3).InnerText = OD_SB_Date.MonthEndString;
                }
                else
                {
                    fNODE.ChildNodes.Item(2).InnerText = OD_SB_Date.SeasonStartString;
                    fNODE.ChildNodes.Item(3).InnerText = OD_SB_Date.SeasonEndString;
                }
                // Children 4 and 7 get the fixed values "11" and "0", and child 6 gets today's
                // date.
                fNODE.ChildNodes.Item(4).InnerText = "11";//申报类型
                fNODE.ChildNodes.Item(5).InnerText =fs;
                fNODE.ChildNodes.Item(6).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd"); //申报日期（录入时）
                fNODE.ChildNodes.Item(7).InnerText = "0";//是否扣缴申报
            
            XmlNode nsrxx = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/sbSBbcTjqtxxVO");
            // Children 1, 2 and 5 of sbSBbcTjqtxxVO keep the template's text.
            nsrxx.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.FxDjxh.ToString();//登记序号
            nsrxx.ChildNodes.Item(3).InnerText = "cwgzbz";
            nsrxx.ChildNodes.Item(4).InnerText = PublicInfo.Sys_Comp.HYDMMX.ToString();
            nsrxx.ChildNodes.Item(6).InnerText = PublicInfo.Sys_Comp.FxJdxzDm.ToString();//街道编码
            nsrxx.ChildNodes.Item(7).InnerText = PublicInfo.Sys_Comp.FxZgswskfjDm.ToString();


            XmlNode SBLXNODE = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/nsrxxJhVO");
            // djxh, pzxh, sbuuid and the two codes come from the first filing returned by the
            // query, so the correction refers to that filing.
            SBLXNODE.ChildNodes.Item(0).InnerText = djxh;
                if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
                {
                    SBLXNODE.ChildNodes.Item(1).InnerText = OD_SB_Date.MonthStartString;
                    SBLXNODE.ChildNodes.Item(2).InnerText = OD_SB_Date.MonthEndString;
                }
                else
                {
                    SBLXNODE.ChildNodes.Item(1).InnerText = OD_SB_Date.SeasonStartString;
                    SBLXNODE.ChildNodes.Item(2).InnerText = OD_SB_Date.SeasonEndString;
                }
            SBLXNODE.ChildNodes.Item(3).InnerText =  sbsxDm1;
            SBLXNODE.ChildNodes.Item(4).InnerText =  yzpzzlDm;
            SBLXNODE.ChildNodes.Item(5).InnerText =  pzxh;
            SBLXNODE.ChildNodes.Item(6).InnerText =  sbuuid;

            XmlNode ssfsNODE = SBBW_XmlOpr.GetNodeByPath(xd, "taxML/qysdshdzsSbbdxxVO/qysdshdzsyjdndsb/qysdsyddhndnssbbblFrom");
            // Children 10–12, 15–16, 21–22, 24–27, 29–30 and 35–36 are set to empty strings, so
            // any template text there is cleared.
            ssfsNODE.ChildNodes[0].InnerText = "0";
            ssfsNODE.ChildNodes[1].InnerText = fs;
            ssfsNODE.ChildNodes[2].InnerText = "0";
            // XXWLQY "0" is sent as "Y" and anything else as "N".
            if(modelst[0].XXWLQY.ToString()=="0")
            {
              ssfsNODE.ChildNodes[3].InnerText = "Y";
            }
            else
            {
              ssfsNODE.ChildNodes[3].InnerText = "N";
            }
            
            ssfsNODE.ChildNodes[4].InnerText = modelst[0].BNLJJE.ToString();
            // The fixed indexes up to 16 need at least 17 HDZS rows in line order. Fewer rows
            // throw here. With no 581 record, the template goes out unfilled.
            ssfsNODE.ChildNodes[5].InnerText = modelst[3].BNLJJE.ToString();
            ssfsNODE.ChildNodes[6].InnerText = modelst[9].BNLJJE.ToString();
            ssfsNODE.ChildNodes[7].InnerText = modelst[15].BNLJJE.ToString();
            ssfsNODE.ChildNodes[8].InnerText = modelst[14].BNLJJE.ToString();
            ssfsNODE.ChildNodes[9].InnerText = PublicInfo.Sys_Comp.FxFddbrhfzrhyzxm.ToString();
            ssfsNODE.ChildNodes[10].InnerText = "";
            ssfsNODE.ChildNodes[11].InnerText = "";
            ssfsNODE.ChildNodes[12].InnerText = "";
            ssfsNODE.ChildNodes[13].InnerText = modelst[0].QMCYRS.ToString();
            ssfsNODE.ChildNodes[14].InnerText = modelst[8].BNLJJE.ToString();
            ssfsNODE.ChildNodes[15].InnerText = "";
            ssfsNODE.ChildNodes[16].InnerText = "";
            ssfsNODE.ChildNodes[17].InnerText = modelst[2].BNLJJE.ToString();
            ssfsNODE.ChildNodes[18].InnerText = modelst[10].BNLJJE.ToString();
            ssfsNODE.ChildNodes[19].InnerText = modelst[1].BNLJJE.ToString();
            ssfsNODE.ChildNodes[33].InnerText = modelst[11].BNLJJE.ToString();
            ssfsNODE.ChildNodes[21].InnerText = "";
            ssfsNODE.ChildNodes[22].InnerText = "";
            ssfsNODE.ChildNodes[23].InnerText = modelst[16].BNLJJE.ToString();
            ssfsNODE.ChildNodes[24].InnerText = "";
            ssfsNODE.ChildNodes[25].InnerText ="";
            ssfsNODE.ChildNodes[26].InnerText = "";
            ssfsNODE.ChildNodes[27].InnerText = "";
            ssfsNODE.ChildNodes[28].InnerText = modelst[4].BNLJJE.ToString();
            ssfsNODE.ChildNodes[29].InnerText = "";
            ssfsNODE.ChildNodes[30].InnerText = "";
            ssfsNODE.ChildNodes[31].InnerText = PublicInfo.Sys_Comp.HYDMMX.ToString();
            // "Y" is sent only when the first row's BNLJJE prints exactly as "0". A value printed
            // as "0.00" gives "N".
            if (modelst[0].BNLJJE.ToString()=="0")
            {
                ssfsNODE.ChildNodes[32].InnerText = "Y";
            }
            else
            {
                ssfsNODE.ChildNodes[32].InnerText = "N";
            }
            ssfsNODE.ChildNodes[20].InnerText = modelst[13].BNLJJE.ToString();
            ssfsNODE.ChildNodes[34].InnerText = modelst[12].BNLJJE.ToString();
            ssfsNODE.ChildNodes[35].InnerText = "";
            ssfsNODE.ChildNodes[36].InnerText = "";
            ssfsNODE.ChildNodes[37].InnerText = modelst[6].BNLJJE.ToString();
             ssfsNODE.ChildNodes[38].InnerText = modelst[7].BNLJJE.ToString();
             ssfsNODE.ChildNodes[39].InnerText = modelst[5].BNLJJE.ToString();

            }
            // The message is returned as text whether or not a 581 record was found.
            return xd.InnerXml;
        }

        /// <summary>
        /// Maps MonthSeasonYear onto the same value; any value outside the three modes gives Month.
        /// </summary>
        private EnumMonthSeasonYear GetYJN()
        {
            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                return EnumMonthSeasonYear.Month;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                return EnumMonthSeasonYear.Season;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                return EnumMonthSeasonYear.Year;
            }
            return EnumMonthSeasonYear.Month;
        }

        /// <summary>
        /// 提交税额，这个和普通取税额不通
        /// </summary>
        /// <param name="pzxh"></param>
        /// <param name="sbuuid"></param>
        /// <param name="scenceCs"></param>
        /// <param name="djxh"></param>
        /// <param name="sbrq1"></param>
        /// <param name="yzpzzlDm"></param>
        /// <param name="sbsxDm1"></param>
        /// <returns></returns>
        private String PostNsrxxVO(string pzxh, string sbuuid, string scenceCs, string djxh, string sbrq1, string yzpzzlDm, string sbsxDm1)
        {
            // Wraps each argument in an element of the same name inside nsrxxVO, in parameter
            // order.
            StringBuilder strXml = new StringBuilder();
            strXml.Append("<nsrxxVO>");
            strXml.Append("<pzxh>" + pzxh + "</pzxh>");
            strXml.Append("<sbuuid>" + sbuuid + "</sbuuid>");
            strXml.Append("<scenceCs>" + scenceCs + "</scenceCs>");
            strXml.Append("<djxh>" + djxh + "</djxh>");
            strXml.Append("<sbrq1>" + sbrq1 + "</sbrq1>");
            strXml.Append("<yzpzzlDm>" + yzpzzlDm + "</yzpzzlDm>");
            strXml.Append("<sbsxDm1>" + sbsxDm1 + "</sbsxDm1>");
            strXml.Append("</nsrxxVO>");
            strXml.Append("</taxML>");
            return strXml.ToString();


        }

        private string Pd(string xml)
        {
            double d = 0;
            double a = 0;
            try
            {
                XmlDocument xd = new XmlDocument() { InnerXml = xml };//向申报返回


                XmlNodeList node1 = xd.GetElementsByTagName("qysdsyddhndnssbbblFrom");
                // The amount due is child 23 of qysdsyddhndnssbbblFrom in the built message. If it
                // is missing or not a number, the error is logged and "0" is returned.
                String zfjgbm1 = node1[0].ChildNodes.Item(23).InnerText.ToString();

                a = Convert.ToDouble(zfjgbm1);

            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            // The result is the number's default text. Example: the child text "120.50" returns
            // "120.5", and a failure returns "0".
            return (d + a).ToString();//计算
        }

        /// <summary>
        /// 写入申报管理数据表
        /// </summary>
        /// <param name="SZ">税种</param>
        /// <param name="qjlsh">期间流水号</param>
        /// <param name="sssq">申报属期</param>
        public void WriteSBGL(string SZ, string qjlsh, string sssq)
        {
            // Deletes the local filing records for this taxpayer, item code and period. For SZ 所得税
            // it then adds one head record marked SBBZ 1; for any other SZ the records are deleted
            // and no head is added. myNSY equals MonthSeasonYear for the three modes and is Month
            // otherwise.
            EnumMonthSeasonYear myNSY = EnumMonthSeasonYear.Month;
            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                myNSY = EnumMonthSeasonYear.Month;
            }
            if (MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                myNSY = EnumMonthSeasonYear.Season;
            }
            if (MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                myNSY = EnumMonthSeasonYear.Year;
            }

            //按税种申报查询表
            string _PZZL_DM = Pelbevio.eTax.OnlineDeclare.ClassLib.FxOdConvert.GetYzpmdmFromOD(SZ, myNSY);
            // Earlier records for the same taxpayer, item code and period are deleted first, so
            // each period keeps one head record.
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_SB_SBXX> tbO = BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and ZSXM_DM='{1}' and SSSQ='{2}'", PublicInfo.Sys_Comp.NSRSBH, _PZZL_DM, sssq));
            foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SB_SBXX item in tbO)
            {
                Pelbevio.eTax.OnlineDeclare.Model.OD_SB_SBXX dr = item;
                BLLInstance.CreateOD_SB_SBXX().Delete(dr.BXH);
            }

            string clyc = "0";
            // Passing "1" marks success and is then replaced by one more than the last QJLSH after
            // sorting. With no records at all it stays "1".
            if (qjlsh == "1")
            {
                //成功
                clyc = "1";

                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_SB_SBXX> lst = BLLInstance.CreateOD_SB_SBXX().GetModelList("");
                if (lst != null && lst.Count > 0)
                {
                    // QJLSH is sorted as a number, with unparseable values counted as 0, and the
                    // last entry plus one becomes the new serial. Example: serials "9", "10" and
                    // "2" sort to 2, 9, 10 and give 11, where text order would pick 9.
                    lst = lst.OrderBy(o => { long v; long.TryParse(o.QJLSH, out v); return v; }).ToList();
                    qjlsh = (Convert.ToInt64(lst[lst.Count - 1].QJLSH) + 1).ToString();
                }
            }


            //head info
            Pelbevio.eTax.OnlineDeclare.Model.OD_SB_SBXX drH = new Pelbevio.eTax.OnlineDeclare.Model.OD_SB_SBXX
            {
                NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                PZZL_DM = "",
                ZSXM_DM = _PZZL_DM,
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
                YBTSE = 0,
                JMSR = 0,
                JMSE = 0,
                DJZCLX_DM = "",
                HY_DM = "",
                SBFS_DM = "34",
                YXBZ = "",
                KKBZ = "",
                CSBZ = "",
                FKBZ = "",
                FKNOTE = "",
                ZGSWRY_DM = "",
                SWJG_DM = "",
                LRRQ = OD_SB_Date.MonthDate,
                XGRQ = OD_SB_Date.MonthDate,
                KKJE = 0,
                CLTIMESTAMP = OD_SB_Date.MonthDate,
                CLYCDM = clyc,
                YZPZXH = 0,
                QZSB = "",
                YHMC = "",
                KKZH = "",
                KKJG = "",
                PBBD_BZ = "",
                PBBD_NR = "",
                PBBD_MS = "",
                SZLB = 0,
                BDNR = string.Empty,
                BDQK = string.Empty,
                CSQK = string.Empty,
                FKSJ = string.Empty,
                JMZT = string.Empty,
            };

            //add specifically
            if (SZ == "所得税")
            {
                // SZLB is taken from table 5312.
                drH.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(5312).SZLB;

                if (MonthSeasonYear == EnumMonthSeasonYear.Year)
                {
                    // The form code is 305 for Year and 264 otherwise.
                    drH.PZZL_DM = (305).ToString();
                }
                else
                {
                    drH.PZZL_DM = (264).ToString();
                }
                // Records with the same form code and period are deleted before the new head is
                // added, so the head is the only one for that form.
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_SB_SBXX> lstSBXX = BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", PublicInfo.Sys_Comp.NSRSBH, drH.PZZL_DM, drH.SSSQ));
                foreach (Pelbevio.eTax.OnlineDeclare.Model.OD_SB_SBXX item in lstSBXX)
                {
                    Pelbevio.eTax.OnlineDeclare.Model.OD_SB_SBXX dr = item;
                    BLLInstance.CreateOD_SB_SBXX().Delete(dr.BXH);
                }
                // In every mode the new head has QSSQ = MonthDate and ZZSQ = the last day of the
                // month given by MonthYearInt and MonthMonthInt. Example: 2018 and 2 give ZZSQ
                // 2018-02-28.
                BLLInstance.CreateOD_SB_SBXX().Add(drH);
            }
        }

        /// <summary>
        /// Returns the period string for 所得税 by mode, falling back to YearString for any mode other
        /// than Month and Season. Any other SZ gives null.
        /// </summary>
        private String GetSQ(string SZ)
        {
            switch (SZ)
            {
                case "所得税":
                    if (MonthSeasonYear == EnumMonthSeasonYear.Month)
                    {
                        return OD_SB_Date.MonthString;
                    }
                    if (MonthSeasonYear == EnumMonthSeasonYear.Season)
                    {
                        return OD_SB_Date.SeasonString;
                    }
                    return OD_SB_Date.YearString;
            }
            return null;
        }
        #endregion
    }



}
