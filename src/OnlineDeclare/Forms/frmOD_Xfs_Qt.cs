/*
 * Builds the list of tax-form sheets this window can show and fills each sheet's spreadsheet page
 * with header text and saved figures. LoadOD_XMLFileInfo rebuilds pubXMLFileLst from the sheet
 * definitions for group 0x134. It then trims that list by the XFS_TDYZTS setting and marks sheets
 * visible from the company's saved selection. Load_SB_Data takes a sheet code (BDH), finds the
 * spreadsheet page whose Tag equals it, and hands that page to one per-sheet loader. Each loader
 * reads the current period's saved return through the BLLInstance factories and writes its rows
 * into the page. The period type comes from the NSRMRSBZQ setting, read again on each use: "30"
 * selects quarterly strings, anything else monthly. A sheet's XML layout must be loaded
 * (IsLoadXML) before its data, and each sheet's data loads only once.
 */
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    using FarPoint.Win.Spread;
    using Pelbevio.eTax.Common.Interface;
    using Pelbevio.eTax.Common.Model;
    using Pelbevio.eTax.OnlineDeclare.BLLFactory;
    using Pelbevio.eTax.OnlineDeclare.ClassLib;
    using Pelbevio.eTax.OnlineDeclare.Model;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    public partial class frmOD_Xfs_Qt : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// One entry per sheet definition, in OrderNo order after filtering; it carries the
        /// visibility flags and the IsLoadXML / IsLoadData flags that Load_SB_Data checks. For
        /// company type 0x16 the whole list object is replaced, so code must not hold on to an
        /// older reference.
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
        private bool bIsClickSheet = false;
        private string sq_q = string.Empty;
        private string sq_z = string.Empty;
        private IContainer components = null;

        public frmOD_Xfs_Qt()
        {
            // Designer setup must run before any loader, since the loaders read fpSpread1 and
            // tsbFormula.
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns the current period's span text for display, as quarterly or monthly from the
        /// same "30" test used by each Get* helper below.
        /// </summary>
        private string GetSpanString()
        {
            // The setting value "30" means quarterly filing; anything else, including null, falls
            // back to monthly.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.NSRMRSBZQ) == "30")
            {
                return OD_SB_Date.SeasonSpanString;
            }
            return OD_SB_Date.MonthSpanString;
        }

        /// <summary>
        /// Current-period string in quarterly or monthly form; the setting is read again on every
        /// call, so a changed setting takes effect on the next call.
        /// </summary>
        private string GetSq()
        {
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.NSRMRSBZQ) == "30")
            {
                return OD_SB_Date.SeasonString;
            }
            return OD_SB_Date.MonthString;
        }

        /// <summary>
        /// Same setting switch, returning the SeasonStringL / MonthStringL variant, which
        /// LoadXfsJJJJSQSJDb uses as the previous-period key.
        /// </summary>
        private string GetSqL()
        {
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.NSRMRSBZQ) == "30")
            {
                return OD_SB_Date.SeasonStringL;
            }
            return OD_SB_Date.MonthStringL;
        }

        /// <summary>
        /// Same setting switch, returning the SeasonStringLast / MonthStringLast variant.
        /// </summary>
        private string GetSqLast()
        {
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.NSRMRSBZQ) == "30")
            {
                return OD_SB_Date.SeasonStringLast;
            }
            return OD_SB_Date.MonthStringLast;
        }

        /// <summary>
        /// Same setting switch, returning the SeasonStringP / MonthStringP variant.
        /// </summary>
        private string GetSqP()
        {
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.NSRMRSBZQ) == "30")
            {
                return OD_SB_Date.SeasonStringP;
            }
            return OD_SB_Date.MonthStringP;
        }

        /// <summary>
        /// Rebuilds pubXMLFileLst. It first adds one entry per definition, then drops a sheet by
        /// setting, then turns on visibility for saved selections, and finally applies the
        /// company-type special case, in that order.
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Clearing first means a repeat call rebuilds the list instead of appending a second
            // copy of every sheet.
            this.pubXMLFileLst.Clear();
            // Sheet definitions are read in OrderNo order; only compulsory sheets start visible.
            List<OD_BB_BXX> modelList = BLLInstance.CreateOD_BB_BXX().GetModelList(0x134);
            modelList = modelList.OrderBy<OD_BB_BXX, int>(r => r.OrderNo).ToList<OD_BB_BXX>();
            for (int i = 0; i < modelList.Count; i++)
            {
                // The path is StartupPath plus \OnlineDeclare\BBBY joined with the sheet's
                // XmlPath, so a relative XmlPath such as "a.xml" resolves under that folder. Both
                // load flags start false, so layout and data are loaded later, on demand.
                OD_XMLFileInfoEx item = new OD_XMLFileInfoEx {
                    OD_BB_BXX = modelList[i],
                    PathAbsolute = System.IO.Path.Combine(Application.StartupPath + @"\OnlineDeclare\BBBY", modelList[i].XmlPath),
                    IsMust = (modelList[i].IsMust == 1) ? true : false,
                    IsVisible = (modelList[i].IsMust == 1) ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                this.pubXMLFileLst.Add(item);
            }
            string tdyzts = new OD_SB_Config().GetValue(EnumOD_SB_Config.XFS_TDYZTS);
            // The XFS_TDYZTS setting "Y" drops sheet 0x11e; null, empty or "N" drops sheet 2801
            // below. Any other value drops neither.
            if (((tdyzts != null) && !string.IsNullOrEmpty(tdyzts)) && (tdyzts == "Y"))
            {
                // Removing inside a forward loop shifts the next entry into index j, which is then
                // skipped; two adjacent matches would leave one behind.
                for (int j = 0; j < this.pubXMLFileLst.Count; j++)
                {
                    if (this.pubXMLFileLst[j].OD_BB_BXX.BDH == 0x11e)
                    {
                        this.pubXMLFileLst.Remove(this.pubXMLFileLst[j]);
                    }
                }
            }
            if (((tdyzts == null) || (tdyzts == "")) || (tdyzts == "N"))
            {
                for (int k = 0; k < this.pubXMLFileLst.Count; k++)
                {
                    if (this.pubXMLFileLst[k].OD_BB_BXX.BDH == 2801)
                    {
                        this.pubXMLFileLst.Remove(this.pubXMLFileLst[k]);
                    }
                }
            }
            // The selection lookup uses the current period key, quarterly when the setting is
            // "30", so selections saved for another period do not count.
            string seasonString = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.NSRMRSBZQ) == "30")
            {
                seasonString = OD_SB_Date.SeasonString;
            }
            // Sheets chosen for this company and period become visible even when not compulsory.
            List<OD_BB_BXXSel> list2 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 0x134, seasonString);
            // Each saved selection makes only the first entry with the same BDH visible;
            // selections with no matching entry are ignored. Visibility is never cleared here, so
            // compulsory sheets stay visible.
            for (int m = 0; m < list2.Count; m++)
            {
                for (int n = 0; n < this.pubXMLFileLst.Count; n++)
                {
                    if (list2[m].BDH == this.pubXMLFileLst[n].OD_BB_BXX.BDH)
                    {
                        this.pubXMLFileLst[n].IsVisible = true;
                        break;
                    }
                }
            }
            // The same setting trims the saved selection list, with the same skipped-neighbour
            // behaviour on removal.
            if (((tdyzts != null) && !string.IsNullOrEmpty(tdyzts)) && (tdyzts == "Y"))
            {
                for (int index = 0; index < list2.Count; index++)
                {
                    if (list2[index].BDH == 0x11e)
                    {
                        list2.Remove(list2[index]);
                    }
                }
            }
            if (((tdyzts == null) || (tdyzts == "")) || (tdyzts == "N"))
            {
                for (int index = 0; index < list2.Count; index++)
                {
                    if (list2[index].BDH == 2801)
                    {
                        list2.Remove(list2[index]);
                    }
                }
            }
            // Company type 0x16 gets its sheet list passed through
            // OD_SB_Special.DealXMLOnlyDecember, which replaces the list.
            if (PublicInfo.Sys_Comp.QYDM == 0x16)
            {
                // Runs last, so it receives the list already filtered and with visibility set.
                this.pubXMLFileLst = OD_SB_Special.DealXMLOnlyDecember(this.pubXMLFileLst);
            }
        }

        /// <summary>
        /// Entry point for previous-period figures; Load_QT_NSZB calls it only when no return is
        /// saved for this period.
        /// </summary>
        private void LoadSQSJ()
        {
            this.LoadXfsJJJJSQSJDb();
        }

        /// <summary>
        /// Fills rows 9 to 11 of whichever page is active in fpSpread1, not a passed-in page. The
        /// caller must therefore have sheet 280 active, or nothing is written.
        /// </summary>
        private void LoadXfsJJJJSQSJDb()
        {
            SheetView sv = this.fpSpread1.ActiveSheet;
            // Only sheet 280 takes last period's figures; the sheet tag must be an int or the cast
            // throws.
            if (((int)this.fpSpread1.ActiveSheet.Tag) == 280)
            {
                int bdh = 280;
                OD_BB_BSY model = null;
                // The previous-period key defaults to monthly and switches to the quarterly form
                // when the setting is "30".
                string lastSssq = OD_SB_Date.MonthStringL;
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.NSRMRSBZQ) == "30")
                {
                    lastSssq = OD_SB_Date.SeasonStringL;
                }
                // Last period's saved return is looked up with the previous-period string, monthly
                // or quarterly.
                model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, lastSssq);
                if (model != null)
                {
                    IList<OD_XF_QT_NSSB> list = new List<OD_XF_QT_NSSB>();
                    if (model != null)
                    {
                        // Records are fetched with a filter string built from the saved return's
                        // BXH, so every line of that one return comes back.
                        list = BLLInstance.CreateOD_XF_QT_NSSB().GetModelList("BXH=" + model.BXH);
                    }
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Rows LC 5, 6 and 7 map to sheet rows 9, 10 and 11, column 1. A null
                        // amount leaves the cell empty.
                        if (list[i].LC == 5)
                        {
                            sv.Cells[9, 1].Text = list[i].YNSE.ToString();
                        }
                        if (list[i].LC == 6)
                        {
                            sv.Cells[10, 1].Text = list[i].YNSE.ToString();
                        }
                        if (list[i].LC == 7)
                        {
                            sv.Cells[11, 1].Text = list[i].YNSE.ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills sheet 0x119 for the current period. It writes the header rows, sets formula
        /// checking from the saved return, then writes one row per saved record at row LC + 4
        /// across columns 0 to 7.
        /// </summary>
        private void Load_QT_DSDJ(SheetView sv)
        {
            string seasonString = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.NSRMRSBZQ) == "30")
            {
                seasonString = OD_SB_Date.SeasonString;
            }
            // A null model means no return is saved for this period; both the fill-in date and the
            // formula default branch on that.
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 0x119, seasonString);
            // The monthly span is written first and overwritten when the setting is "30", so the
            // cell always ends holding one of the two.
            sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.NSRMRSBZQ) == "30")
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            // Row 2 holds the company name at column 0 and the taxpayer number at column 4; the
            // column differs per sheet layout.
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 4].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (model != null)
            {
                // The fill-in date is the saved return's entry time; a new return uses today.
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(model.LRSJ).ToString("yyyy年MM月dd日"));
            }
            else
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            }
            if (model != null)
            {
                // SFGSJY 1 turns formula checking on; calling the handler directly applies the
                // change even when Checked did not change.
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
                // Fetched only when a saved return exists. An empty result leaves the template
                // rows untouched.
                IList<OD_XF_QT_BQDSDJSEJSB> modelList = BLLInstance.CreateOD_XF_QT_BQDSDJSEJSB().GetModelList("BXH=" + model.BXH);
                for (int i = 0; i < modelList.Count; i++)
                {
                    // The template already holds the first and last rows, so only records between
                    // them add a row; with 5 records, 3 rows are added. Rows must exist before the
                    // LC + 4 write below reaches them.
                    if ((i >= 1) && (i < (modelList.Count - 1)))
                    {
                        this.AddRows02();
                    }
                    // A row whose first cell reads "合计" keeps its label; only the figures after it
                    // are written.
                    if (!sv.Cells[modelList[i].LC + 4, 0].Text.Contains("合计"))
                    {
                        // A saved record with LC 1 lands on row 5, because the row is LC + 4.
                        sv.Cells[modelList[i].LC + 4, 0].Text = modelList[i].YSXFPMC.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 4, 1].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 4, 1].Text = modelList[i].SYSL.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 4, 2].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 4, 2].Text = modelList[i].STJGSL.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 4, 3].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 4, 3].Text = modelList[i].TLCPXSJG.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 4, 4].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 4, 4].Text = modelList[i].CLCB.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 4, 5].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 4, 5].Text = modelList[i].JGF.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 4, 6].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 4, 6].Text = modelList[i].ZCJSJG.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 4, 7].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 4, 7].Text = modelList[i].BQDSDJSK.ToString();
                    }
                }
            }
            else
            {
                // With no saved return, formula checking defaults to on, and the handler is called
                // so the sheet reflects it.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            // Commits any cell still in edit mode so the written values are what the sheet holds.
            this.fpSpread1.StopCellEditing();
        }

        /// <summary>
        /// Fills sheet 0x11a the same way as Load_QT_DSDJ, but the taxpayer number goes to column 6
        /// and records land on row LC + 5 across eleven columns, 0 to 10.
        /// </summary>
        private void Load_QT_KCSE(SheetView sv)
        {
            string seasonString = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.NSRMRSBZQ) == "30")
            {
                seasonString = OD_SB_Date.SeasonString;
            }
            // Same per-period lookup as the other loaders, keyed by sheet code 0x11a and the
            // current period string.
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 0x11a, seasonString);
            sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.NSRMRSBZQ) == "30")
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            // This sheet's wider layout puts the taxpayer number in column 6 of row 2.
            sv.Cells[2, 6].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (model != null)
            {
                // Convert.ToDateTime needs LRSJ to hold a parseable date; otherwise the load
                // throws here.
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(model.LRSJ).ToString("yyyy年MM月dd日"));
            }
            else
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            }
            // SFGSJY decides the formula toggle; only the value 1 turns it on, and any other value
            // turns it off.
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
                // With 3 records, AddRows03 runs once, for i = 1, and rows LC + 5 are then filled
                // for LC 1 to 3.
                IList<OD_XF_QT_BQZYKCSEJSB> modelList = BLLInstance.CreateOD_XF_QT_BQZYKCSEJSB().GetModelList("BXH=" + model.BXH);
                for (int i = 0; i < modelList.Count; i++)
                {
                    // Same rule as the other detail sheet: first and last records use template
                    // rows, each middle record adds one, so LC + 5 stays in range.
                    if ((i >= 1) && (i < (modelList.Count - 1)))
                    {
                        this.AddRows03();
                    }
                    // Summary rows keep their "合计" label; cells marked "--" in the template are
                    // never overwritten.
                    if (!sv.Cells[modelList[i].LC + 5, 0].Text.Contains("合计"))
                    {
                        sv.Cells[modelList[i].LC + 5, 0].Text = modelList[i].YSXFPMC.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 5, 1].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 5, 1].Text = modelList[i].QCKCWTJGSK.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 5, 2].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 5, 2].Text = modelList[i].DQSHWTJGSK.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 5, 3].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 5, 3].Text = modelList[i].QMKCWTJGSK.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 5, 4].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 5, 4].Text = modelList[i].DQZYKCWTJGSK.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 5, 5].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 5, 5].Text = modelList[i].QCKCWGMJ.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 5, 6].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 5, 6].Text = modelList[i].DQGJMJ.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 5, 7].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 5, 7].Text = modelList[i].QMKCWGMJ.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 5, 8].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 5, 8].Text = modelList[i].WGSL.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 5, 9].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 5, 9].Text = modelList[i].DQZYKCWGSK.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 5, 10].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 5, 10].Text = modelList[i].BQZYKCSKHJ.ToString();
                    }
                }
            }
            else
            {
                // A new return gets formula checking on, matching the other sheets.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            // Commits in-progress editing once after all rows are written.
            this.fpSpread1.StopCellEditing();
        }

        /// <summary>
        /// Fills sheet 280. It writes the header, then either the saved return's item and summary
        /// lines or previous-period figures. Last, it writes taxable item names and rates from the
        /// code table into rows starting at 5.
        /// </summary>
        private void Load_QT_NSZB(SheetView sv)
        {
            string seasonString = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.NSRMRSBZQ) == "30")
            {
                seasonString = OD_SB_Date.SeasonString;
            }
            // Sheet 280 is also the only sheet LoadXfsJJJJSQSJDb fills, so that method's page test
            // must agree with this code.
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 280, seasonString);
            sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.NSRMRSBZQ) == "30")
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            // The taxpayer number sits in column 3 of row 2 on this layout.
            sv.Cells[2, 3].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (model != null)
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(model.LRSJ).ToString("yyyy年MM月dd日"));
            }
            else
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            }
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
                // Records are split by position, not by LC value: the last seven are summary lines
                // and all earlier ones are items.
                IList<OD_XF_QT_NSSB> modelList = BLLInstance.CreateOD_XF_QT_NSSB().GetModelList("BXH=" + model.BXH);
                for (int i = 0; i < modelList.Count; i++)
                {
                    // For N records, rows 1..N-9 each add one row, so the sheet grows by N-9
                    // lines; with 10 records one row is added. The last seven records are summary
                    // lines, not item rows.
                    if ((i >= 1) && (i < (modelList.Count - 8)))
                    {
                        this.AddRows01();
                    }
                    // Item records fill name, rate, quantity, sales and tax; any cell whose
                    // template text holds "--" is left as laid out.
                    if ((i >= 0) && (i < (modelList.Count - 7)))
                    {
                        // With 12 records, indices 0 to 4 are items written here, and indices 5 to
                        // 11 take the summary branch below.
                        if (!sv.Cells[modelList[i].LC + 4, 0].Text.Contains("--"))
                        {
                            sv.Cells[modelList[i].LC + 4, 0].Text = modelList[i].XFPMC.ToString();
                        }
                        if (!sv.Cells[modelList[i].LC + 4, 1].Text.Contains("--"))
                        {
                            sv.Cells[modelList[i].LC + 4, 1].Text = modelList[i].SYSL.ToString();
                        }
                        if (!sv.Cells[modelList[i].LC + 4, 2].Text.Contains("--"))
                        {
                            sv.Cells[modelList[i].LC + 4, 2].Text = modelList[i].XSSL.ToString();
                        }
                        if (!sv.Cells[modelList[i].LC + 4, 3].Text.Contains("--"))
                        {
                            sv.Cells[modelList[i].LC + 4, 3].Text = modelList[i].XSE.ToString();
                        }
                        if (!sv.Cells[modelList[i].LC + 4, 4].Text.Contains("--"))
                        {
                            sv.Cells[modelList[i].LC + 4, 4].Text = modelList[i].YNSE.ToString();
                        }
                    }
                    // The last seven records carry only a tax amount, written into column 1 of
                    // their row rather than the item columns.
                    if ((i >= (modelList.Count - 7)) && (i < modelList.Count))
                    {
                        // Summary lines put their tax amount in column 1 of row LC + 4. A "--"
                        // cell there is skipped.
                        if (!sv.Cells[modelList[i].LC + 4, 1].Text.Contains("--"))
                        {
                            sv.Cells[modelList[i].LC + 4, 1].Text = modelList[i].YNSE.ToString();
                        }
                    }
                    // Editing is committed after each record rather than once at the end.
                    this.fpSpread1.StopCellEditing();
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                // Previous-period figures are loaded only for a new return, and they go to
                // fpSpread1's active page.
                this.LoadSQSJ();
            }
            // Taxable item codes for "10102" are sorted by code so sheet rows follow a fixed
            // order.
            IList<string> list2 = new FxOpr().GetZspmByZsxm("10102").OrderBy<string, string>(o => o).ToList<string>();
            // A new return has one template item row; one row is added per extra item, so 4 items
            // add 3 rows.
            if (model == null)
            {
                // Runs only for a new return. A saved return has already grown the sheet through
                // AddRows01 in the loop above.
                for (int j = 0; j < list2.Count; j++)
                {
                    if (j > 0)
                    {
                        this.AddRows01();
                    }
                }
            }
            // Item k is written to row 5 + k, and the code model is kept in the cell Tag for later
            // use; unknown codes leave the row blank.
            for (int k = 0; k < list2.Count; k++)
            {
                // Each sorted code is looked up in the code table. This step runs after the saved
                // data, so the table's name and rate replace whatever the saved lines wrote in
                // columns 0 and 1 of rows 5 + k.
                string inDM = list2[k];
                OD_BB_DM_Zspm modelByDM = BLLInstance.CreateOD_BB_DM_Zspm().GetModelByDM(inDM);
                if (modelByDM != null)
                {
                    sv.Cells[5 + k, 0].Text = modelByDM.ZSPMMC;
                    sv.Cells[5 + k, 1].Text = modelByDM.SL.ToString();
                    // The cell Tag holds the whole code record, not just its text, so later code
                    // can read it back from the cell.
                    sv.Cells[5 + k, 0].Tag = modelByDM;
                }
            }
        }

        /// <summary>
        /// Fills one sheet, chosen by code. It finds the page, checks the layout is loaded,
        /// reapplies formula state, and runs the matching loader at most once per sheet.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // If no sheet has the tag, the loaders work on a detached sheet that is never shown.
            SheetView activeSheet = new SheetView();
            // Each page's Tag is cast to int, so a page whose Tag is null or not an int throws
            // here.
            for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
            {
                // The last sheet whose tag matches wins.
                if (((int)this.fpSpread1.Sheets[i].Tag)== inBDH)
                {
                    activeSheet = this.fpSpread1.Sheets[i];
                }
            }
            // Throws if any entry for this code has no layout loaded. A code with no entry at all
            // passes this check.
            for (int j = 0; j < this.pubXMLFileLst.Count; j++)
            {
                if (this.pubXMLFileLst[j].OD_BB_BXX.BDH == inBDH)
                {
                    if (!this.pubXMLFileLst[j].IsLoadXML)
                    {
                        // Filling data needs the sheet's XML layout loaded first.
                        throw new Exception("没有有加载XML");
                    }
                }
            }
            // If no entry matches the code, the loop ends without returning, and the loader below
            // still runs on every call.
            for (int k = 0; k < this.pubXMLFileLst.Count; k++)
            {
                if (this.pubXMLFileLst[k].OD_BB_BXX.BDH == inBDH)
                {
                    // Formula state is reapplied on every visit, but data is loaded only once per
                    // sheet.
                    FpSOperater.Load_FormulaEn(this.pubXMLFileLst, this.tsbFormula, this.fpSpread1, inBDH);
                    if (this.pubXMLFileLst[k].IsLoadData)
                    {
                        return;
                    }
                    // Set before loading, so a load that throws is not retried on the next visit.
                    this.pubXMLFileLst[k].IsLoadData = true;
                    break;
                }
            }
            // Exactly one branch can match, since the codes 280 and 0x119 to 0x11e are distinct.
            // Any other code runs no loader.
            if (inBDH == 280)
            {
                // The page found above is passed in; the previous-period step inside still uses
                // fpSpread1's active page.
                this.Load_QT_NSZB(activeSheet);
            }
            if (inBDH == 0x119)
            {
                // Sheet 0x119 goes to the detail loader that writes rows at LC + 4.
                this.Load_QT_DSDJ(activeSheet);
            }
            if (inBDH == 0x11a)
            {
                // Sheet 0x11a goes to the detail loader that writes rows at LC + 5.
                this.Load_QT_KCSE(activeSheet);
            }
            if (inBDH == 0x11b)
            {
                this.Load_QT_SCJY(activeSheet);
            }
            if (inBDH == 0x11c)
            {
                this.Load_QT_KCPZ(activeSheet);
            }
            if (inBDH == 0x11d)
            {
                this.Load_XF_Jmmxb(activeSheet);
            }
            if (inBDH == 0x11e)
            {
                // Sheet 0x11e is only reachable when the XFS_TDYZTS setting kept it in
                // pubXMLFileLst, or when its code is passed directly.
                this.LoadOD_XF_Com_Fjsfb_QT(activeSheet);
            }
        }
    }
}
