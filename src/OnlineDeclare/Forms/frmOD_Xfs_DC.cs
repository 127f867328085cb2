/*
 * Drives a battery excise-tax declaration workbook in a spreadsheet control, with one sheet per
 * report, each sheet identified by an integer Tag (260 to 264, or 2601). On Shown, the report list
 * pubXMLFileLst is built from report definitions, a config switch and the taxpayer's saved
 * selection, and the sheets are laid out from it. Each sheet's stored data is loaded the first
 * time that sheet becomes active. Every loader and saver dispatches on the Tag and keys its detail
 * rows by the BXH of an OD_BB_BSY header found per taxpayer, table number and period.
 * pubXMLFileLst is the shared state: its load, editing and formula flags decide what reloads,
 * whether declaring is allowed and what SFGSJY is saved. A correction filing compares amounts,
 * then submits a locally built package to a remote service and records the result locally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Microsoft.VisualBasic;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_Xfs_DC : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// Only builds the controls and wires their events; no report data is read until the Shown
        /// handler runs.
        /// </summary>
        public frmOD_Xfs_DC()
        {
            InitializeComponent();
        }

        #region 变量

        /// <summary>
        /// Per-report state shared by nearly every method. Each entry holds an OD_BB_BXX definition
        /// plus IsMust, IsVisible, IsLoadXML and IsLoadData flags, and FpSOperater's formula and
        /// editing helpers are all given this list. LoadOD_XMLFileInfo refills it and
        /// tsbSelect_Click replaces the whole list, so code must read the field again rather than
        /// keep an older reference.
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();

        /// <summary>
        /// 是否单击了SHEET表（是否切换了报表）
        /// </summary>
        private bool bIsClickSheet = false;

        //税期的起止时间
        string sq_q = string.Empty;
        string sq_z = string.Empty;
        #endregion 变量

        #region 自定义函数

        /// <summary>
        /// 获取税期
        /// </summary>
        /// <returns></returns>
        private string GetSq()
        {
            // The period key for the current filing. A PubSBType config value of "30" selects the
            // seasonal string; any other value, null included, selects the monthly one. The config
            // is read afresh on every call, and most loaders and savers repeat the same test
            // inline, so all of them follow a config change together.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.PubSBType) == "30")
            {
                return OD_SB_Date.SeasonString;
            }
            else
            {
                return OD_SB_Date.MonthString;
            }
        }

        /// <summary>
        /// 获取税期
        /// </summary>
        /// <returns></returns>
        private string GetSqL()
        {
            // Same config test as GetSq, returning the L-suffixed period form from OD_SB_Date.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.PubSBType) == "30")
            {
                return OD_SB_Date.SeasonStringL;
            }
            else
            {
                return OD_SB_Date.MonthStringL;
            }
        }

        /// <summary>
        /// 获取税期
        /// </summary>
        /// <returns></returns>
        private string GetSqP()
        {
            // Same config test as GetSq, returning the P-suffixed period form from OD_SB_Date.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.PubSBType) == "30")
            {
                return OD_SB_Date.SeasonStringP;
            }
            else
            {
                return OD_SB_Date.MonthStringP;
            }
        }

        /// <summary>
        /// 获取最近的月份或季度
        /// </summary>
        /// <returns></returns>
        private string GetSqLast()
        {

            // Same config test, choosing between the seasonal and monthly "Last" strings of
            // OD_SB_Date.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.PubSBType) == "30")
            {
                return OD_SB_Date.SeasonStringLast;
            }
            else
            {
                return OD_SB_Date.MonthStringLast;
            }
        }

        /// <summary>
        /// 获得所属时期时间段显示字符（有些报表的所属时期：2007年XX月1日至XX月30日）
        /// </summary>
        /// <returns></returns>
        private string GetSpanString()
        {
            // Caption text for the period span. The surcharge loader writes it into row 2, column
            // 0 of sheet 264, while the other loaders pick the span strings with their own inline
            // test.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.PubSBType) == "30")
            {
                return OD_SB_Date.SeasonSpanString;
            }
            else
            {
                return OD_SB_Date.MonthSpanString;
            }

        }

        /// <summary>
        /// 加载XML
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Cleared first, so a repeated call (from Shown, then from tsbSelect_Click) never
            // accumulates duplicate entries.
            pubXMLFileLst.Clear();
            // Report definitions are fetched for 306 and put in OrderNo order. Entries are
            // appended in that order and handed to the sheet builder in that order.
            IList<OD_BB_BXX> pubModel = BLLInstance.CreateOD_BB_BXX().GetModelList(306);
            pubModel = pubModel.ToList().OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < pubModel.Count; i++)
            {
                // A report starts visible only when IsMust is 1; optional reports become visible
                // further down only if the taxpayer's saved selection names them. IsLoadXML and
                // IsLoadData both start false. Load_SB_Data throws until IsLoadXML has been set
                // elsewhere, and it sets IsLoadData itself. The XML path is the definition's
                // XmlPath under OnlineDeclare\BBBY beside the executable.
                OD_XMLFileInfoEx pubXMLFileInfo = new OD_XMLFileInfoEx()
                {
                    OD_BB_BXX = pubModel[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\OnlineDeclare\\BBBY", pubModel[i].XmlPath),
                    IsMust = pubModel[i].IsMust == 1 ? true : false,
                    IsVisible = pubModel[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(pubXMLFileInfo);
            }
            //取得系统配置中适用电池外表的配置信息
            string Config361010 = new OD_SB_Config().GetValue(EnumOD_SB_Config.b361010);

            // The b361010 config keeps one of two alternative reports. "Y" removes the entry whose
            // BDH is 264, while null, empty or "N" removes the entry with BDH 2601. Any other
            // value removes neither.
            if (Config361010 != null && !string.IsNullOrEmpty(Config361010))
            {
                if (Config361010 == "Y")
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 264)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                        }
                    }
                }

            }
            if (Config361010 == null || Config361010 == "" || Config361010 == "N")
            {
                for (int i = 0; i < pubXMLFileLst.Count; i++)
                {
                    if (pubXMLFileLst[i].OD_BB_BXX.BDH == 2601)
                    {
                        pubXMLFileLst.Remove(pubXMLFileLst[i]);
                    }
                }
            }
            // Same period key as GetSq; it selects which saved report selection applies.
            string curdateString = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.PubSBType) == "30")
            {
                curdateString = OD_SB_Date.SeasonString;
            }

            // Each BDH in the taxpayer's saved selection for 306 and this period marks the first
            // list entry with that BDH as visible. Example: a saved selection row for 262 makes
            // entry 262 visible even when its IsMust is 0. A BDH that has no entry in the list is
            // ignored.
            IList<OD_BB_BXXSel> FxSBReportModel = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 306, curdateString);
            for (int i = 0; i < FxSBReportModel.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (FxSBReportModel[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
            if (Config361010 != null && !string.IsNullOrEmpty(Config361010))
            {
                if (Config361010 == "Y")
                {
                    for (int i = 0; i < FxSBReportModel.Count; i++)
                    {
                        if (FxSBReportModel[i].BDH == 264)
                        {
                            FxSBReportModel.Remove(FxSBReportModel[i]);
                        }
                    }
                }

            }
            if (Config361010 == null || Config361010 == "" || Config361010 == "N")
            {
                for (int i = 0; i < FxSBReportModel.Count; i++)
                {
                    if (FxSBReportModel[i].BDH == 2601)
                    {
                        FxSBReportModel.Remove(FxSBReportModel[i]);
                    }
                }
            }
            // DealXMLOnlyDecember receives the finished list and its return value becomes
            // pubXMLFileLst, so whatever it changes is applied after all the filtering above.
            pubXMLFileLst = OD_SB_Special.DealXMLOnlyDecember(pubXMLFileLst);
        }


        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="inBDH"></param>
        private void Load_SB_Data(int inBDH)
        {

            // Finds the sheet whose Tag equals inBDH; when several match, the last one wins. If
            // none matches, sv stays a new SheetView that is not attached to fpSpread1, so the
            // table loader below writes into it without changing what is displayed.
            FarPoint.Win.Spread.SheetView sv = new FarPoint.Win.Spread.SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }
            // The report's layout must already be marked as loaded (IsLoadXML); otherwise an
            // exception stops the load and goes to the caller. ActiveSheetChanged does not catch
            // it, while Save_SB_All and tsbExport_Click log it for that sheet and continue.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                        throw new Exception("没有有加载XML");
                }
            }
            // Formula enablement is reapplied on every activation, before the IsLoadData test, so
            // returning to an already loaded sheet still restores its formula state. The data
            // itself is loaded only once: IsLoadData is set before the table loader runs and stays
            // set until the list is rebuilt.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        //已经加载过了
                        return;
                    }
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }

            }

            //调用每个表自己的加载过程
            if (inBDH == 260)
            {
                // Each table number has its own loader, with tag 264 being the surcharge sheet; a
                // number without a branch here loads no stored data.
                Load_DC_ZB(sv);
            }
            if (inBDH == 261)
            {
                Load_DC_JM(sv);
            }
            if (inBDH == 262)
            {
                Load_DC_DSDJ(sv);
            }
            if (inBDH == 263)
            {
                Load_XF_Jmmxb(sv);
            }
            if (inBDH == 264)
            {
                LoadOD_XF_Com_Fjsfb_DC(sv);//城建税费
            }

        }

        /// <summary>
        /// Loads sheet 260 in four steps: caption cells from company data, the stored formula-check
        /// state, saved amounts from the OD_XF_DC_ZB rows of this period's header, and finally the
        /// unlocking of the input rows the taxpayer is registered for.
        /// </summary>
        private void Load_DC_ZB(FarPoint.Win.Spread.SheetView sv)
        {

            // Same period key as GetSq; SaveSheet1 and the surcharge loader look up the same
            // header with it.
            string monthSeasonYear = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.PubSBType) == "30")
            {
                monthSeasonYear = OD_SB_Date.SeasonString;
            }
            // The OD_BB_BSY header is unique per taxpayer, table number and period. Its BXH keys
            // the detail rows, and its SFGSJY records whether formula checking was on at the last
            // save. A null result means this table was never saved for the period.
            OD_BB_BSY pubModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 260, monthSeasonYear);


            // Caption positions are fixed by the sheet template: the period span at row 2, the
            // name at row 3 column 0, the taxpayer id at row 3 column 3, and the fill-in date at
            // row 4.
            sv.Cells[2, 0].Text = OD_SB_Date.MonthSpanString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.PubSBType) == "30")
            {
                sv.Cells[2, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[3, 3].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);

            // The date shown is the header's LRSJ, the time of the last save, or today when
            // nothing was saved.
            if (pubModel != null)
                sv.Cells[4, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(pubModel.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[4, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            // The saved SFGSJY restores the toggle. The CheckedChanged handler is called
            // explicitly because WinForms raises CheckedChanged only when Checked actually
            // changes. The explicit call makes the formula state and colour apply to this sheet
            // even when the toggle already had that value.
            if (pubModel != null)
            {
                if (pubModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows come back by BXH, and each record's LC maps to sheet row LC + 5. The
                // first three records, by list position, fill columns 2 to 4 (quantity, sales,
                // tax); every later record carries only YNSE, placed in column 1. Example: the
                // record with LC 9 goes to row 14, column 1, the value the surcharge sheet later
                // copies from the database.
                IList<OD_XF_DC_ZB> lstXF_DC_ZB = BLLInstance.CreateOD_XF_DC_ZB().GetModelList("BXH=" + pubModel.BXH);
                for (int i = 0; i < lstXF_DC_ZB.Count; i++)
                {
                    if (i < 3)
                    {
                        // Cells whose text contains "--" are template placeholders; here and in
                        // every other loader such cells are left as they are.
                        if (!sv.Cells[lstXF_DC_ZB[i].LC + 5, 2].Text.Contains("--"))
                        {
                            sv.Cells[lstXF_DC_ZB[i].LC + 5, 2].Text = lstXF_DC_ZB[i].XSSL.ToString();
                        }
                        if (!sv.Cells[lstXF_DC_ZB[i].LC + 5, 3].Text.Contains("--"))
                        {
                            sv.Cells[lstXF_DC_ZB[i].LC + 5, 3].Text = lstXF_DC_ZB[i].XSE.ToString();
                        }
                        if (!sv.Cells[lstXF_DC_ZB[i].LC + 5, 4].Text.Contains("--"))
                        {
                            sv.Cells[lstXF_DC_ZB[i].LC + 5, 4].Text = lstXF_DC_ZB[i].YNSE.ToString();
                        }
                    }
                    else
                    {
                        if (!sv.Cells[lstXF_DC_ZB[i].LC + 5, 1].Text.Contains("--"))
                        {
                            sv.Cells[lstXF_DC_ZB[i].LC + 5, 1].Text = lstXF_DC_ZB[i].YNSE.ToString();
                        }
                    }

                    this.fpSpread1.StopCellEditing();
                }
            }
            else
            {
                // With no saved header, formula checking starts switched on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // Rows 6 and 7, columns 2 and 3, are unlocked and whitened only when the taxpayer's
            // item list for 10102 contains 101021601 (row 6) or 101021699 (row 7). Other codes
            // change nothing, so without a match those cells keep the lock state the template gave
            // them. Sorting the list does not change the outcome.
            FxOpr pubOpr = new FxOpr();
            var pubZsxmzmLst = pubOpr.GetZspmByZsxm("10102");
            pubZsxmzmLst = pubZsxmzmLst.ToList().OrderBy(o => o).ToList();
            for (int i = 0; i < pubZsxmzmLst.Count; i++)
            {
                string lx = pubZsxmzmLst[i];
                switch (lx)
                {
                    case "101021601":
                        sv.Cells[6, 2].Locked = false;
                        sv.Cells[6, 2].BackColor = Color.White;
                        sv.Cells[6, 3].Locked = false;
                        sv.Cells[6, 3].BackColor = Color.White;
                        break;
                    case "101021699":
                        sv.Cells[7, 2].Locked = false;
                        sv.Cells[7, 2].BackColor = Color.White;
                        sv.Cells[7, 3].Locked = false;
                        sv.Cells[7, 3].BackColor = Color.White;
                        break;
                }
            }
        }

        /// <summary>
        /// Loads sheet 261 the same way as Load_DC_ZB, but the captions sit one row higher (span at
        /// row 1, names at row 2, date at row 3) and no item-based unlocking is done.
        /// </summary>
        private void Load_DC_JM(FarPoint.Win.Spread.SheetView sv)
        {

            string monthSeasonYear = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.PubSBType) == "30")
            {
                monthSeasonYear = OD_SB_Date.SeasonString;
            }
            OD_BB_BSY pubModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 261, monthSeasonYear);

            sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.PubSBType) == "30")
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 3].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (pubModel != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(pubModel.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            if (pubModel != null)
            {
                if (pubModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Each record's LC maps to row LC + 5, and columns 1, 2 and 4 get BQJMSL, BQJMXSE
                // and BQJMSE. Column 3 is neither loaded here nor read by SaveSheet2, which stores
                // a fixed SYSL of 0.04.
                IList<OD_XF_DC_JM> lstXF_DC_JM = BLLInstance.CreateOD_XF_DC_JM().GetModelList("BXH=" + pubModel.BXH);
                if (lstXF_DC_JM.Count > 0)
                {
                    for (int i = 0; i < lstXF_DC_JM.Count; i++)
                    {
                        if (!sv.Cells[lstXF_DC_JM[i].LC + 5, 1].Text.Contains("--"))
                        {
                            sv.Cells[lstXF_DC_JM[i].LC + 5, 1].Text = lstXF_DC_JM[i].BQJMSL.ToString();
                        }
                        if (!sv.Cells[lstXF_DC_JM[i].LC + 5, 2].Text.Contains("--"))
                        {
                            sv.Cells[lstXF_DC_JM[i].LC + 5, 2].Text = lstXF_DC_JM[i].BQJMXSE.ToString();
                        }
                        if (!sv.Cells[lstXF_DC_JM[i].LC + 5, 4].Text.Contains("--"))
                        {
                            sv.Cells[lstXF_DC_JM[i].LC + 5, 4].Text = lstXF_DC_JM[i].BQJMSE.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // Ends any open cell edit once all values are written.
            this.fpSpread1.StopCellEditing();
        }

        /// <summary>
        /// Loads sheet 262: captions at rows 2 to 4 (with no taxpayer id cell), then the formula
        /// state, then the saved OD_XF_DC_DSDJ amounts in columns 1 and 2.
        /// </summary>
        private void Load_DC_DSDJ(FarPoint.Win.Spread.SheetView sv)
        {
            string monthSeasonYear = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.PubSBType) == "30")
            {
                monthSeasonYear = OD_SB_Date.SeasonString;
            }
            OD_BB_BSY pubModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 262, monthSeasonYear);

            sv.Cells[2, 0].Text = OD_SB_Date.MonthSpanString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.PubSBType) == "30")
            {
                sv.Cells[2, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            if (pubModel != null)
                sv.Cells[4, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(pubModel.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[4, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            if (pubModel != null)
            {
                if (pubModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_XF_DC_DSDJ> lstXF_DC_DSDJ = BLLInstance.CreateOD_XF_DC_DSDJ().GetModelList("BXH=" + pubModel.BXH);
                if (lstXF_DC_DSDJ.Count > 0)
                {
                    // Starts at index 1. SaveSheet3 writes its LC 1 record with the constant 0.04
                    // rather than sheet values, so only the records after it are shown, each at
                    // row LC + 5.
                    for (int i = 1; i < lstXF_DC_DSDJ.Count; i++)
                    {
                        if (!sv.Cells[lstXF_DC_DSDJ[i].LC + 5, 1].Text.Contains("--"))
                        {
                            sv.Cells[lstXF_DC_DSDJ[i].LC + 5, 1].Text = lstXF_DC_DSDJ[i].FJMSDC.ToString();
                        }

                        if (!sv.Cells[lstXF_DC_DSDJ[i].LC + 5, 2].Text.Contains("--"))
                        {
                            sv.Cells[lstXF_DC_DSDJ[i].LC + 5, 2].Text = lstXF_DC_DSDJ[i].JMSDC.ToString();
                        }

                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            this.fpSpread1.StopCellEditing();
        }

        /// <summary>
        /// Loads the surcharge sheet (tag 264). Company data fills the header in every case. With
        /// no saved header, the lines are seeded with defaults and the totals are recomputed. With
        /// a saved header, the stored head and line records are written back and the row locks are
        /// set per tax category. Any exception is logged and swallowed, leaving the sheet filled
        /// only as far as the load got.
        /// </summary>
        private void LoadOD_XF_Com_Fjsfb_DC(FarPoint.Win.Spread.SheetView sv)
        {
            //这里考虑的有： 两种城建税附加税费，消费税，营业税，增值税
            try
            {
                // GetSq gives the same period key that SaveOD_XF_Com_Fjsfb_DC uses, so load and
                // save find the same header.
                string monthSeasonYear = GetSq();
                OD_BB_BSY pubModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 264, monthSeasonYear);
                sv.Cells[2, 0].Text = GetSpanString();
                // Fixed header cells: taxpayer id at row 1 col 1; name at row 3 col 6;
                // registration type, industry and ID-type text in row 4 columns 6, 14 and 18; ID
                // number and phone in row 5 columns 6 and 15. SaveOD_XF_Com_Fjsfb_DC reads the
                // same cells, so the positions must change together.
                sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                // Shown as the type's text, a space, then its code; the save stores this whole
                // trimmed string as DJZCLXDM.
                sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;
                // When the industry code has no match the cell is blanked. Check_Data then refuses
                // to save sheet 264 while formula checking is on.
                OD_BB_DM_HYDMMX pubModelHY = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                if (pubModelHY != null)
                {
                    sv.Cells[4, 14].Text = pubModelHY.MC + " " + pubModelHY.DM;
                }
                else
                {
                    sv.Cells[4, 14].Text = "";
                }
                sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();

                // Footer cells are addressed from the bottom (RowCount - 3), so they move with the
                // footer when line rows are added or removed. The save reads them at the same
                // offsets.
                sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();

                // First-time case: after the header is filled, the lines are seeded with defaults
                // and the totals are computed through the change handler.
                if (pubModel == null)
                {
                    sv.Cells[2, 0].Text = GetSpanString();
                    sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                    sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                    sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;
                    OD_BB_DM_HYDMMX pubModelHy = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                    if (pubModelHy != null)
                    {
                        sv.Cells[4, 14].Text = pubModelHy.MC + " " + pubModelHy.DM;
                    }
                    else
                    {
                        sv.Cells[4, 14].Text = "";
                    }
                    sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                    sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                    sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();
                    sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                    sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();

                    // Row 10's item name comes from the code AnanlysisQC returns for "xfs". It is
                    // written only when both the code and its text are non-empty, and the config
                    // check after this block may replace it again.
                    string fp_zspm = AnanlysisQC.Fjsf_ZSPMDM("xfs");
                    if (!string.IsNullOrEmpty(fp_zspm))
                    {
                        string fp_text1 = OD_BB_CodeToText.OD_DM_ZSPM(fp_zspm);
                        if (!string.IsNullOrEmpty(fp_text1))
                        {
                            sv.Cells[10, 0].Text = fp_text1;
                        }
                    }
                    // Three config values go into column 11 of rows 10, 11 and 12, in that order
                    // (the Zzs, Yys and Xfs keys). tsbClear_Click and tsbExtract_Click write the
                    // same three values to the same cells.
                    string jmxz = new OD_SB_Config().GetValue(EnumOD_SB_Config.FXZJDM_PRI_Zzs_JMXZDM);
                    sv.Cells[10, 11].Text = jmxz;
                    string jmxz1 = new OD_SB_Config().GetValue(EnumOD_SB_Config.FXZJDM_PRI_Yys_JMXZDM);
                    sv.Cells[11, 11].Text = jmxz1;
                    string jmxz2 = new OD_SB_Config().GetValue(EnumOD_SB_Config.FXZJDM_PRI_Xfs_JMXZDM);
                    sv.Cells[12, 11].Text = jmxz2;
                    //取之前的消费税消费税金额
                    if ((int)sv.Tag == 264)
                    {
                        // Sheet 260's LC 9 YNSE is copied into column 4 of rows 10, 11 and 12 only
                        // when sheet 260 is in the visible report set and has a saved header.
                        // Example: a saved YNSE of 1250.00 becomes the text 1250.00 in all three
                        // cells. Otherwise column 4 stays as the template left it.
                        if (IFCZ(260) == "Y")
                        {
                            OD_BB_BSY pubModelXfs = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 260, monthSeasonYear);

                            if (pubModelXfs != null)
                            {
                                List<OD_XF_DC_ZB> dc_ZB = BLLInstance.CreateOD_XF_DC_ZB().GetModelList("BXH = " + pubModelXfs.BXH);
                                if (dc_ZB != null && dc_ZB.Count > 0)
                                {
                                    var data10 = dc_ZB.Find(o => o.LC == 9);
                                    decimal data9 = Convert.ToDecimal(data10.YNSE);
                                    sv.Cells[10, 4].Text = data9.ToString();
                                    sv.Cells[11, 4].Text = data9.ToString();
                                    sv.Cells[12, 4].Text = data9.ToString();
                                }
                            }
                        }
                    }

                    // NSRLB 1 gives "否"; 2, 3 and any other value give "是". The change handler and
                    // Check_Data read this relief choice as the Value at row RowCount - 6, column
                    // 9.
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    { sv.Cells[14, 9].Text = "否"; }
                    else if (PublicInfo.Sys_Comp.NSRLB == 2)
                    { sv.Cells[14, 9].Text = "是"; }
                    else if (PublicInfo.Sys_Comp.NSRLB == 3)
                    { sv.Cells[14, 9].Text = "是"; }
                    else
                    { sv.Cells[14, 9].Text = "是"; }
                    // A synthetic change at row 10, column 2 runs fpSpread1_Change, which
                    // recomputes column 20 and the totals row. DoEvents processes pending window
                    // messages before editing is stopped.
                    ChangeEventArgs e = new ChangeEventArgs(null, 10, 2);
                    this.fpSpread1_Change(null, e);
                    Application.DoEvents();
                    this.fpSpread1.StopCellEditing();
                }

                //取得附加税费表的附加税费表信息
                else if (pubModel != null)
                {
                    // Saved case: the stored SFGSJY restores the formula toggle, as in the other
                    // loaders.
                    if (pubModel.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    // Both record sets share the header's BXH. Fjsfb_1 holds the single head
                    // record, and Fjsfb_2 holds one record per line row plus the totals row.
                    IList<OD_XF_Com_Fjsfb_1> lstOD_XF_Com_Fjsfb_1
                        = BLLInstance.CreateOD_XF_Com_Fjsfb_1().GetModelList("BXH = " + pubModel.BXH);//头表
                    IList<OD_XF_Com_Fjsfb_2> lstOD_XF_Com_Fjsfb_2
                        = BLLInstance.CreateOD_XF_Com_Fjsfb_2().GetModelList("BXH = " + pubModel.BXH);//尾表数据

                    // Only the first head record is used; its stored codes and texts overwrite the
                    // header cells written above.
                    if (lstOD_XF_Com_Fjsfb_1.Count > 0)//头表
                    {
                        sv.Cells[1, 1].Text = string.Format(PublicInfo.Sys_Comp.NSRSBH);
                        sv.Cells[2, 0].Text = GetSpanString();
                        sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        sv.Cells[3, 6].Text = lstOD_XF_Com_Fjsfb_1[0].MC;
                        // DJLB goes into Value, not Text, because the save reads Value and unboxes
                        // it as an int, storing -1 when it is missing or cannot be cast.
                        sv.Cells[3, 17].Value = lstOD_XF_Com_Fjsfb_1[0].DJLB;
                        sv.Cells[4, 6].Text = lstOD_XF_Com_Fjsfb_1[0].DJZCLXDM;

                        sv.Cells[4, 14].Text = lstOD_XF_Com_Fjsfb_1[0].SSHYDM;

                        sv.Cells[4, 18].Text = lstOD_XF_Com_Fjsfb_1[0].SFZJLXDM;
                        sv.Cells[5, 6].Text = lstOD_XF_Com_Fjsfb_1[0].SFZJHM;
                        sv.Cells[5, 15].Text = lstOD_XF_Com_Fjsfb_1[0].LXFS;
                        sv.Cells[14, 1].Text = lstOD_XF_Com_Fjsfb_1[0].NSRQZ;
                        sv.Cells[sv.RowCount - 3, 6].Text = lstOD_XF_Com_Fjsfb_1[0].DLRQZ.ToString();
                        sv.Cells[sv.RowCount - 3, 16].Text = lstOD_XF_Com_Fjsfb_1[0].DLRSFZH.ToString();
                    }
                    if (lstOD_XF_Com_Fjsfb_2.Count > 0)//增值税 消费税 营业税 尾表
                    {
                        // The 合计 row (RowCount - 7) is saved as the last record: it is not loaded as a line, so
                        // it keeps its name and empty bases, and the change call below works out its sums.
                        for (int j = 0; j < lstOD_XF_Com_Fjsfb_2.Count() && j + 10 < sv.RowCount - 7; j++)
                        {
                            // The category of each line's item decides which base columns can be
                            // typed in: 增值税 opens columns 2 and 3, 消费税 opens column 4, and 营业税
                            // opens column 7. The rest of those four columns are locked and greyed
                            // (238, 238, 238). A category matching none of the three leaves the
                            // template's locks unchanged.
                            if (OD_BB_CodeToText.OD_DM_ZSPM_LB(lstOD_XF_Com_Fjsfb_2[j].SFZLX) == "增值税")
                            {
                                sv.Cells[j + 10, 2].Locked = false;
                                sv.Cells[j + 10, 2].BackColor = Color.FromArgb(255, 255, 255);
                                sv.Cells[j + 10, 3].Locked = false;
                                sv.Cells[j + 10, 3].BackColor = Color.FromArgb(255, 255, 255);
                                sv.Cells[j + 10, 4].Locked = true;
                                sv.Cells[j + 10, 4].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[j + 10, 7].Locked = true;
                                sv.Cells[j + 10, 7].BackColor = Color.FromArgb(238, 238, 238);

                            }
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(lstOD_XF_Com_Fjsfb_2[j].SFZLX) == "营业税")
                            {
                                sv.Cells[j + 10, 2].Locked = true;
                                sv.Cells[j + 10, 2].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[j + 10, 3].Locked = true;
                                sv.Cells[j + 10, 3].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[j + 10, 4].Locked = true;
                                sv.Cells[j + 10, 4].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[j + 10, 7].Locked = false;
                                sv.Cells[j + 10, 7].BackColor = Color.FromArgb(255, 255, 255);
                            }
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(lstOD_XF_Com_Fjsfb_2[j].SFZLX) == "消费税")
                            {
                                sv.Cells[j + 10, 2].Locked = true;
                                sv.Cells[j + 10, 2].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[j + 10, 3].Locked = true;
                                sv.Cells[j + 10, 3].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[j + 10, 4].Locked = false;
                                sv.Cells[j + 10, 4].BackColor = Color.FromArgb(255, 255, 255);
                                sv.Cells[j + 10, 7].Locked = true;
                                sv.Cells[j + 10, 7].BackColor = Color.FromArgb(238, 238, 238);
                            }
                            // The item code is kept in the cell Tag and its name in Text. The save
                            // converts the Text back with OD_BB_TextToCode and does not read the
                            // Tag.
                            sv.Cells[j + 10, 0].Tag = lstOD_XF_Com_Fjsfb_2[j].SFZLX.ToString();
                            sv.Cells[j + 10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(lstOD_XF_Com_Fjsfb_2[j].SFZLX.ToString());
                            // The fields are nullable decimals, and Nullable.ToString returns an
                            // empty string when there is no value, so a missing amount leaves the
                            // cell blank instead of showing 0.
                            decimal? data = 0.00M;
                            if (!sv.Cells[j + 10, 2].Text.Contains("--"))
                            { data = lstOD_XF_Com_Fjsfb_2[j].YBZZS; sv.Cells[j + 10, 2].Text = data.ToString(); }
                            if (!sv.Cells[j + 10, 3].Text.Contains("--"))
                            { data = lstOD_XF_Com_Fjsfb_2[j].MDSE; sv.Cells[j + 10, 3].Text = data.ToString(); }
                            if (!sv.Cells[j + 10, 4].Text.Contains("--"))
                            { data = lstOD_XF_Com_Fjsfb_2[j].XFSE; sv.Cells[j + 10, 4].Text = data.ToString(); }

                            if (!sv.Cells[j + 10, 7].Text.Contains("--"))
                            { data = lstOD_XF_Com_Fjsfb_2[j].YYSE; sv.Cells[j + 10, 7].Text = data.ToString(); }

                            if (!sv.Cells[j + 10, 8].Text.Contains("--"))
                            { data = lstOD_XF_Com_Fjsfb_2[j].HJ; sv.Cells[j + 10, 8].Text = data.ToString(); }

                            // The rate is stored as a fraction and shown as a percentage; the save
                            // divides by 100 and rounds to six places. Example: a stored 0.07 is
                            // shown as 7.00 and saved back as 0.07.
                            if (!sv.Cells[j + 10, 11].Text.Contains("--"))
                            { data = lstOD_XF_Com_Fjsfb_2[j].SLHZSL; sv.Cells[j + 10, 11].Text = (data * 100).ToString(); }

                            if (!sv.Cells[j + 10, 14].Text.Contains("--"))
                            { data = lstOD_XF_Com_Fjsfb_2[j].BQYNSE; sv.Cells[j + 10, 14].Text = data.ToString(); }

                            if (!sv.Cells[j + 10, 15].Text.Contains("--"))
                            { sv.Cells[j + 10, 15].Text = lstOD_XF_Com_Fjsfb_2[j].JMXZDM.ToString(); }

                            if (!sv.Cells[j + 10, 18].Text.Contains("--"))
                            { data = lstOD_XF_Com_Fjsfb_2[j].JME; sv.Cells[j + 10, 18].Text = data.ToString(); }

                            // The choice-row cells (row 14, columns 9, 14, 18 and 22) are shared
                            // by all lines. They are always taken from the first record and
                            // rewritten on each pass. BY1 goes into Value because the choice cell
                            // is read through Value.
                            sv.Cells[14, 9].Value = lstOD_XF_Com_Fjsfb_2[0].BY1;
                            sv.Cells[14, 14].Text = lstOD_XF_Com_Fjsfb_2[0].BY2;
                            sv.Cells[14, 18].Text = lstOD_XF_Com_Fjsfb_2[0].BY3;
                            sv.Cells[14, 22].Text = lstOD_XF_Com_Fjsfb_2[0].BY4;


                            if (!sv.Cells[j + 10, 20].Text.Contains("--"))
                            { sv.Cells[j + 10, 20].Text = lstOD_XF_Com_Fjsfb_2[j].BY5.ToString(); }

                            if (!sv.Cells[j + 10, 21].Text.Contains("--"))
                            { data = lstOD_XF_Com_Fjsfb_2[j].BQYJSE; sv.Cells[j + 10, 21].Text = data.ToString(); }

                            if (!sv.Cells[j + 10, 22].Text.Contains("--"))
                            { data = lstOD_XF_Com_Fjsfb_2[j].BQYBTSE; sv.Cells[j + 10, 22].Text = data.ToString(); }
                        }
                        // Called with null arguments, the change handler skips the choice warning
                        // and only recomputes column 20 and the totals of the active sheet.
                        fpSpread1_Change(null, null);
                    }
                    else
                    {
                        // A head record was saved but no line records exist: formula checking is
                        // switched on.
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                }
                // Whichever branch ran, a non-empty Xfs ZSPMDM config replaces row 10's item name
                // with the text for that code.
                string _fp_zspm3 = new OD_SB_Config().GetValue(EnumOD_SB_Config.FXZJDM_PRI_Xfs_ZSPMDM);
                if (!string.IsNullOrEmpty(_fp_zspm3))
                {
                    sv.Cells[10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(_fp_zspm3);
                }

                // For NSRLB 1 the relief choice is forced to "否", and the single-cell block at row
                // 14, column 9 is passed to LockBlock.
                if (PublicInfo.Sys_Comp.NSRLB == 1)
                {
                    sv.Cells[14, 9].Text = "否";//是否享受增值税小规模减免
                    FpSOperater.LockBlock(sv, 14, 14, 9, 9);
                }

            }

            catch (Exception err)
            {
                // Errors are only logged; the user sees no message and the activation carries on.
                Log.Error("消费税附加税费表", err);
            }

        }

        /// <summary>
        /// 检查数据是否完整
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private bool Check_Data(SheetView sv)
        {
            // Ends any open edit so the checks read committed text. Returns false at the first
            // failed rule, after showing its warning, and callers then stop saving. The checks for
            // 260 to 263 always run; those for 264 run only while formula checking is on.
            this.fpSpread1.StopCellEditing();
            if ((int)sv.Tag == 260)
            {
                // A false result from FpSOperater.IsCellEmpty blocks saving with the 必填项 warning.
                // Sheets 261 and 262 use the same helper with ranges that grow with RowCount.
                if (!FpSOperater.IsCellEmpty(sv, 5, 0, 1))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n有必填项没有填写数据，不能保存！");
                    return false;
                }
            }
            if ((int)sv.Tag == 261)
            {
                if (!FpSOperater.IsCellEmpty(sv, 5, 0, sv.RowCount - 6))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n应税消费品名称没有填写数据，不能保存！");
                    return false;
                }

            }
            if ((int)sv.Tag == 262)
            {
                if (!FpSOperater.IsCellEmpty(sv, 6, 0, sv.RowCount - 7))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n应税消费品名称没有填写数据，不能保存！");
                    return false;
                }
            }

            if ((int)sv.Tag == 263)
            {
                // Every data row from 7 up to the row before the last must have a relief item name
                // in column 4; the last row is excluded from this test.
                for (int iRow = 7; iRow < sv.RowCount - 1; iRow++)
                {
                    if (sv.Cells[iRow, 4].Text == "")
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n减免项目名称没有填写数据，不能保存！");
                        return false;
                    }
                }

                #region 检查减免项目是否有重复行
                // Codes are the first ten characters of each column 2 cell, from row 7 to the end,
                // that is neither empty nor "--". SFCF then reports whether any code appears
                // twice.
                List<string> JMCodeList = GetCodeList(sv, 7, sv.RowCount, 2, 3);
                bool IsRemove = SFCF(JMCodeList);
                if (IsRemove)
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n减免项目有重复项，不能保存！");
                    return false;
                }
                #endregion
            }

            // The 264 checks below run only when formula checking is on; with it off, sheet 264
            // saves with no header or line checks.
            if (tsbFormula.Checked)
            {
                #region  附加税费表校验

                if ((int)sv.Tag == 264)
                {
                    // The messages number rows from 1, so sheet row 3 is reported as 第4行.
                    if (sv.Cells[3, 6].Text == "" || sv.Cells[3, 6].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 4 + "行名称不能为空，请选择名称！");
                        return false;
                    }
                    if (sv.Cells[3, 17].Text == "" || sv.Cells[3, 17].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 4 + "行登记类别不能为空，请选择登记！");
                        return false;
                    }
                    if (sv.Cells[4, 18].Text == "" || sv.Cells[4, 18].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行身份证件类型不能为空，请选择身份证件类型！");
                        return false;
                    }
                    if (sv.Cells[4, 6].Text == "" || sv.Cells[4, 6].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行登记注册类型不能为空，请选择登记注册类型！");
                        return false;
                    }
                    if (sv.Cells[4, 14].Text == "" || sv.Cells[4, 14].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行所属行业不能为空，请选择所属行业！");
                        return false;
                    }
                    if (sv.Cells[4, 14].Text == "" || sv.Cells[4, 14].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行所属行业不能为空，请选择所属行业！");
                        return false;
                    }
                    if (sv.Cells[5, 6].Text == "" || sv.Cells[5, 6].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 6 + "行身份证件号码不能为空，请选择身份证件号码！");
                        return false;
                    }
                    if (sv.Cells[5, 15].Text == "" || sv.Cells[5, 15].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 6 + "行联系方式不能为空，请选择联系方式！");
                        return false;
                    }
                    // Checks every line row and the totals row (10 to RowCount - 7). A relief
                    // amount above zero in column 18 needs a relief code in column 15, and neither
                    // the paid amount (column 21) nor the relief amount may exceed the due amount
                    // in column 14. Example: row 11 with relief 50 and due 40 fails, with a
                    // message naming row 12.
                    for (int i = 10; i <= sv.RowCount - 7; i++)
                    {
                        if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text) > 0.00M)
                        {
                            if (sv.Cells[i, 15].Text == "" || sv.Cells[i, 15].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行减免性质代码不能为空，请选择减免性质代码！");
                                return false;
                            }
                        }
                        if (sv.Cells[i, 21].Text != "" && sv.Cells[i, 21].Text != null)
                        {
                            if (Convert.ToDecimal(sv.Cells[i, 21].Text.ToString()) > OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text))
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行本期已缴税（费）额不应大于本期应纳税（费）额");
                                return false;
                            }
                        }
                        if (sv.Cells[i, 18].Text != "" && sv.Cells[i, 18].Text != null)
                        {
                            if (Convert.ToDecimal(sv.Cells[i, 18].Text.ToString()) > OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text))
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "减免额必须小于等于本期应纳税（费）额");
                                return false;
                            }
                        }
                    }
                    // The relief choice must hold a Value that parses as an int of 0 or more. A
                    // null, a negative value or text that fails to parse all produce the same
                    // prompt.
                    if (sv.Cells[sv.RowCount - 6, 9].Value == null)
                    {
                        MessageEx.ShowOkMsg("系统提示", "本期是否适用增值税小规模纳税人减征政策没有选择，请选择！");
                        return false;
                    }
                    else
                    {
                        try
                        {
                            if (int.Parse(sv.Cells[sv.RowCount - 6, 9].Value.ToString()) < 0)
                            {
                                MessageEx.ShowOkMsg("系统提示", "本期是否适用增值税小规模纳税人减征政策没有选择，请选择！");
                                return false;
                            }
                        }
                        catch
                        {
                            MessageEx.ShowOkMsg("系统提示", "本期是否适用增值税小规模纳税人减征政策没有选择，请选择！");
                            return false;
                        }

                    }
                }
                #endregion
            }
            return true;
        }

        /// <summary>
        /// Collects the first ten characters of every cell in rows fromRow to toRow - 1 and columns
        /// fromColumn to toColumn - 1 whose text is neither empty nor exactly "--". The list
        /// returned is never null.
        /// </summary>
        private List<string> GetCodeList(SheetView sheet, int fromRow, int toRow, int fromColumn, int toColumn)
        {
            List<string> lstCode = new List<string>();
            for (int i = fromRow; i < toRow; i++)
            {
                for (int j = fromColumn; j < toColumn; j++)
                {
                    if (sheet.Cells[i, j].Text != "" && sheet.Cells[i, j].Text != "--")
                    {
                        string txt = sheet.Cells[i, j].Text.Substring(0, 10);
                        lstCode.Add(txt);
                    }
                }
            }
            if (lstCode != null)
            { return lstCode; }
            else
                return null;
        }

        /// <summary>
        /// Returns true when any two entries are equal: each equal pair found lowers i, so a single
        /// duplicate leaves i below Count. Example: for ["A", "B", "A"] the pair at 0 and 2 lowers
        /// i from 3 to 2, so the result is true. An empty list returns false.
        /// </summary>
        private bool SFCF(List<string> jmCodeList)
        {
            //判断是否有重复
            int i = jmCodeList.Count;
            if (jmCodeList != null && jmCodeList.Count > 0)
            {
                for (int j = 0; j < i; j++)
                {
                    for (int k = j + 1; k < i; k++)
                    {
                        if (jmCodeList[j] == jmCodeList[k])
                        {
                            i--;
                        }
                    }
                }
                if (i < jmCodeList.Count)
                { return true; }
            }
            return false;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private void Save_SB_All()
        {

            // Saves every sheet in three passes. First it activates each sheet so its stored data
            // is loaded. Then it checks every loaded sheet, stopping at the first failure with
            // that sheet made active. Finally it saves each sheet through its own saver and clears
            // its editing flag. A successful run ends with one confirmation.
            frmProgress frmPro = new frmProgress();
            try
            {
                frmPro = new frmProgress { ProValue = 0, Text = "正在保存报表..." };

                #region 保存未保存的过的表

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress uses integer division: with 5 sheets the values are 0, 20, 40, 60
                    // and 80, never 100. This first progress form is never shown, so it only holds
                    // these values.
                    frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmPro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        // SheetTabClick sets bIsClickSheet, which ActiveSheetChanged requires. The
                        // direct call after setting ActiveSheet makes the load run even when no
                        // change event is raised, for example when sheet i is already active.
                        // Because the handler clears bIsClickSheet, a second run returns at once.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                frmPro.Close();

                // Sheets that were never loaded are skipped, since their cells hold nothing to
                // check. The first failing sheet is brought to the front and nothing is saved,
                // because saving only starts in the next pass.
                for (int j = 0; j < fpSpread1.Sheets.Count; j++)
                {
                    OD_XMLFileInfoEx temp
                            = pubXMLFileLst.FirstOrDefault(
                            t => t.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[j].Tag);
                    if (temp.IsLoadData == true)
                    {
                        if (!Check_Data(fpSpread1.Sheets[j]))
                        {
                            fpSpread1.ActiveSheet = fpSpread1.Sheets[j];
                            return;
                        }
                    }

                }


                // Save pass: each sheet goes to the saver for its tag, and its editing flag is
                // then cleared so the declare check no longer treats it as unsaved.
                frmPro = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
                frmPro.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmPro.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    //调用每个表自己的保存过程
                    if ((int)fpSpread1.Sheets[i].Tag == 260)
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    //调用每个表自己的保存过程
                    if ((int)fpSpread1.Sheets[i].Tag == 261)
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }
                    //调用每个表自己的保存过程
                    if ((int)fpSpread1.Sheets[i].Tag == 262)
                    {
                        SaveSheet3(fpSpread1.Sheets[i]);
                    }
                    //调用每个表自己的保存过程
                    if ((int)fpSpread1.Sheets[i].Tag == 263)
                    {
                        Save_XF_Jmmxb(fpSpread1.Sheets[i]);
                    }
                    //调用每个表自己的保存过程
                    if ((int)fpSpread1.Sheets[i].Tag == 264)
                    {
                        SaveOD_XF_Com_Fjsfb_DC(fpSpread1.Sheets[i]);
                    }
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                frmPro.Close();

                #endregion

                // Brings the form back to the front after the progress form closes, before the
                // success message.
                Activate();
                MessageEx.ShowOkMsg("全部保存成功！");

            }
            catch (Exception err)
            {
                // An exception aborts the remaining saves, while sheets already saved stay stored.
                // The operation log entry below is written after success or error, but not when
                // validation returned early.
                frmPro.Close();
                Log.Error(err);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-其他-全部保存数据");
        }



        /// <summary>
        /// 保存主表表1
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet1(SheetView sheet)
        {
            // Saves sheet 260. It makes sure the period header exists, stamps it with the save
            // time and formula state, then passes all ten detail rows for its BXH to OD_XF_DC_ZB's
            // DeleteAddTran in one call.
            int BDH = (int)sheet.Tag;
            string monthSeasonYear = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.PubSBType) == "30")
            {
                monthSeasonYear = OD_SB_Date.SeasonString;
            }
            OD_BB_BSY pubModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 260, monthSeasonYear);
            // No header yet: one is added with empty QSSJ and JZSJ, then read back so pubModel
            // carries the stored BXH.
            if (pubModel == null)
            {
                OD_BB_BSY pubModelNew = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 260,
                    SSSQ = monthSeasonYear,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(pubModelNew);
                pubModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 260, monthSeasonYear);
            }
            if (pubModel != null)
            {
                pubModel.LRSJ = DateTime.Now;
                pubModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Update(pubModel);
                List<OD_XF_DC_ZB> lstXF_DC_ZB = new List<OD_XF_DC_ZB>();
                // LC 1 to 3 read quantity, sales and tax from columns 2 to 4 of rows 6 to 8, with
                // a fixed SYSL of 0.04. LC 4 to 10 read only YNSE, from column 1 of rows 9 to 15;
                // their other amounts take whatever GetDecimalFromCellText returns for null.
                // Example: LC 9 reads row 14, column 1, the YNSE that the surcharge sheet copies.
                for (int i = 1; i <= 10; i++)
                {
                    OD_XF_DC_ZB model = new OD_XF_DC_ZB();
                    if (i < 4)
                    {
                        model = new OD_XF_DC_ZB
                        {
                            BXH = pubModel.BXH,
                            LC = i,
                            SYSL = 0.04M,
                            XSSL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 2].Text),
                            XSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 3].Text),
                            YNSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text)
                        };
                    }
                    else
                    {
                        model = new OD_XF_DC_ZB
                        {
                            BXH = pubModel.BXH,
                            LC = i,
                            SYSL = OD_DataConvert.GetDecimalFromCellText(null),
                            XSSL = OD_DataConvert.GetDecimalFromCellText(null),
                            XSE = OD_DataConvert.GetDecimalFromCellText(null),
                            YNSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 1].Text)
                        };
                    }
                    this.fpSpread1.StopCellEditing();
                    lstXF_DC_ZB.Add(model);
                }
                // The whole list goes to DeleteAddTran together with the BXH in a single call;
                // Load_DC_ZB expects this same LC numbering.
                BLLInstance.CreateOD_XF_DC_ZB().DeleteAddTran(pubModel.BXH, lstXF_DC_ZB);

            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-其他-电池消费税纳税申报表-保存数据");
        }

        /// <summary>
        /// 保存主表表2
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet2(SheetView sheet)
        {
            // Saves sheet 261. Header handling is as in SaveSheet1, followed by eight records (LC
            // 1 to 8, from rows 6 to 13) built from columns 1, 2 and 4 with a fixed SYSL of 0.04.
            int BDH = (int)sheet.Tag;
            string monthSeasonYear = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.PubSBType) == "30")
            {
                monthSeasonYear = OD_SB_Date.SeasonString;
            }
            OD_BB_BSY pubModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 261, monthSeasonYear);
            if (pubModel == null)
            {
                OD_BB_BSY pubModelNew = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 261,
                    SSSQ = monthSeasonYear,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(pubModelNew);
                pubModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 261, monthSeasonYear);
            }
            if (pubModel != null)
            {
                pubModel.LRSJ = DateTime.Now;
                pubModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);

                BLLInstance.CreateOD_BB_BSY().Update(pubModel);

                List<OD_XF_DC_JM> lstXF_DC_JM = new List<OD_XF_DC_JM>();

                for (int i = 1; i <= 8; i++)
                {
                    OD_XF_DC_JM model = new OD_XF_DC_JM
                    {
                        BXH = pubModel.BXH,
                        LC = i,
                        BQJMSL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 1].Text),
                        BQJMXSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 2].Text),
                        SYSL = 0.04M,
                        BQJMSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text),
                    };

                    this.fpSpread1.StopCellEditing();
                    lstXF_DC_JM.Add(model);
                }
                BLLInstance.CreateOD_XF_DC_JM().DeleteAddTran(pubModel.BXH, lstXF_DC_JM);

            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-其他-本期减（免）税额计算表-保存数据");
        }

        /// <summary>
        /// 保存主表表3
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet3(SheetView sheet)
        {
            // Saves sheet 262. Header handling is as in SaveSheet1, followed by eight records: LC
            // 1 holds the constant 0.04 in both amounts, and LC 2 to 8 read columns 1 and 2 of
            // rows 7 to 13.
            int BDH = (int)sheet.Tag;
            string monthSeasonYear = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.PubSBType) == "30")
            {
                monthSeasonYear = OD_SB_Date.SeasonString;
            }
            OD_BB_BSY pubModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 262, monthSeasonYear);
            if (pubModel == null)
            {
                OD_BB_BSY pubModelNew = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 262,
                    SSSQ = monthSeasonYear,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(pubModelNew);
                pubModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 262, monthSeasonYear);
            }
            if (pubModel != null)
            {
                pubModel.LRSJ = DateTime.Now;
                pubModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);

                BLLInstance.CreateOD_BB_BSY().Update(pubModel);

                List<OD_XF_DC_DSDJ> lstXF_DC_DSDJ = new List<OD_XF_DC_DSDJ>();
                for (int i = 1; i <= 8; i++)
                {
                    OD_XF_DC_DSDJ model = new OD_XF_DC_DSDJ();
                    model.BXH = pubModel.BXH;
                    model.LC = i;
                    if (i == 1)
                    {
                        model.FJMSDC = 0.04M;
                        model.JMSDC = 0.04M;
                    }
                    else
                    {
                        model.FJMSDC = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 1].Text);
                        model.JMSDC = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 2].Text);
                    }
                    this.fpSpread1.StopCellEditing();
                    lstXF_DC_DSDJ.Add(model);
                }
                BLLInstance.CreateOD_XF_DC_DSDJ().DeleteAddTran(pubModel.BXH, lstXF_DC_DSDJ);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-其他-本期代收代缴税额计算表-保存数据");
        }

        /// <summary>
        /// od_xf_jmmxb
        /// </summary>
        /// <param name="sv"></param>
        private void Load_XF_Jmmxb(FarPoint.Win.Spread.SheetView sv)
        {
            // Loads sheet 263, whose number of line rows varies. Captions come first, then the
            // item list for column 0 of row 7, then the saved records; a line is added before each
            // record after the first is written.
            string monthSeasonYear = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.PubSBType) == "30")
            {
                monthSeasonYear = OD_SB_Date.SeasonString;
            }
            OD_BB_BSY pubModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 263, monthSeasonYear);


            sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.PubSBType) == "30")
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 5].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (pubModel == null)
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            }
            else
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(pubModel.LRSJ).ToString("yyyy年MM月dd日"));
            }

            // SetComLstName attaches the "xf_dc" list to row 7, column 0. Lines added later copy
            // the settings of the line above them.
            FpSOperater.SetComLstName(sv, 7, 0, "xf_dc");//电池

            // Moves the active cell to the first line row, passing through the top-left cell on
            // the way.
            sv.SetActiveCell(0, 0);
            sv.SetActiveCell(7, 0);

            if (pubModel != null)
            {
                if (pubModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_XF_Com_Jmmxb> lstXF_Com_Jmmxb = BLLInstance.CreateOD_XF_Com_Jmmxb().GetModelList("BXH=" + pubModel.BXH);
                for (int i = 0; i < lstXF_Com_Jmmxb.Count; i++)
                {
                    // The last saved record is the totals row (Save_XF_Jmmxb writes rows 7 to
                    // RowCount - 1), so the loop stops before it. Each record after the first
                    // needs a new line first. Example: 4 records fill rows 7 to 9 with two lines
                    // added, while a single record fills nothing.
                    if (i > 0 && i < lstXF_Com_Jmmxb.Count - 1)
                    {
                        // AddLineJmmxb acts on the active sheet, which during activation is this
                        // sheet.
                        AddLineJmmxb();
                    }
                    else if (i == lstXF_Com_Jmmxb.Count - 1)
                    {
                        break;
                    }
                    sv.Cells[i + 7, 0].Text = lstXF_Com_Jmmxb[i].YSXFPMC.ToString();
                    sv.Cells[i + 7, 2].Text = lstXF_Com_Jmmxb[i].JmxzDM.ToString();
                    sv.Cells[i + 7, 3].Text = lstXF_Com_Jmmxb[i].JmxzMC.ToString();
                    sv.Cells[i + 7, 4].Text = lstXF_Com_Jmmxb[i].JmxmMC.ToString();
                    sv.Cells[i + 7, 5].Text = lstXF_Com_Jmmxb[i].JMJE.ToString();
                    sv.Cells[i + 7, 6].Text = lstXF_Com_Jmmxb[i].SYSL_CJ.ToString();
                    sv.Cells[i + 7, 7].Text = lstXF_Com_Jmmxb[i].JMSL.ToString();
                    sv.Cells[i + 7, 8].Text = lstXF_Com_Jmmxb[i].SYSL_CL.ToString();
                    this.fpSpread1.StopCellEditing();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// od_xf_jmmxb
        /// </summary>
        /// <param name="sv"></param>
        private void Save_XF_Jmmxb(FarPoint.Win.Spread.SheetView sv)
        {
            // Saves sheet 263. It ends editing, ensures the header exists and updates only its
            // SFGSJY, so LRSJ keeps the first-save time. It then sends one record per row from 7
            // to RowCount - 1, totals row included, to DeleteAddTran.
            this.fpSpread1.StopCellEditing();
            int BDH = (int)sv.Tag;

            string monthSeasonYear = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.PubSBType) == "30")
            {
                monthSeasonYear = OD_SB_Date.SeasonString;
            }
            OD_BB_BSY pubModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 263, monthSeasonYear);
            if (pubModel == null)
            {
                OD_BB_BSY pubModelNew = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 263,
                    SSSQ = monthSeasonYear,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(pubModelNew);
                pubModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 263, monthSeasonYear);
            }
            if (pubModel != null)
            {
                pubModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Update(pubModel);

                List<OD_XF_Com_Jmmxb> lstOD_XF_Com_Jmmxb = new List<OD_XF_Com_Jmmxb>();

                for (int i = 0; i < sv.Rows.Count - 7; i++)
                {
                    // The relief item code is the first 12 characters of column 4's trimmed text,
                    // or the whole text when it is shorter; the name keeps the whole text.
                    string jxzdm = sv.Cells[i + 7, 4].Text.Trim();

                    // LC counts from 1 by sheet position, and the product code comes from the name
                    // in column 0 via OD_BB_TextToCode. JmlxDM and JmlxMC are always empty.
                    lstOD_XF_Com_Jmmxb.Add(new OD_XF_Com_Jmmxb
                    {
                        BXH = pubModel.BXH,
                        LC = i + 1,
                        YSXFPDM = OD_BB_TextToCode.OD_XF_CPY_XFPDM(sv.Cells[i + 7, 0].Text.Trim()),
                        YSXFPMC = sv.Cells[i + 7, 0].Text.Trim(),
                        JmxzDM = sv.Cells[i + 7, 2].Text.Trim(),
                        JmxzMC = sv.Cells[i + 7, 3].Text.Trim(),
                        JmxmDM = (jxzdm.Length > 12) ? jxzdm.Substring(0, 12) : jxzdm,
                        JmxmMC = sv.Cells[i + 7, 4].Text.Trim(),
                        JmlxDM = string.Empty,
                        JmlxMC = string.Empty,
                        JMJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 5].Text),
                        SYSL_CJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 6].Text),
                        JMSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 7].Text),
                        SYSL_CL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 8].Text),
                        JMSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 9].Text),

                    });
                }
                BLLInstance.CreateOD_XF_Com_Jmmxb().DeleteAddTran(pubModel.BXH, lstOD_XF_Com_Jmmxb);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-电池-抵扣税款台账-保存数据");


        }

        /// <summary>
        /// 保存附加税费表
        /// </summary>
        /// <param name="sv"></param>
        private void SaveOD_XF_Com_Fjsfb_DC(FarPoint.Win.Spread.SheetView sv)
        {

            // Saves sheet 264 as one head record plus one line record per row from 10 to RowCount
            // - 7, the totals row being the last of these. The choice-row fields are copied into
            // every line record.
            int BDH = (int)sv.Tag;

            string monthSeasonYear = GetSq();
            OD_BB_BSY pubModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 264, monthSeasonYear);
            if (pubModel == null)
            {
                OD_BB_BSY pubModelNew = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 264,
                    SSSQ = monthSeasonYear,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(pubModelNew);
                pubModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 264, monthSeasonYear);
            }
            if (pubModel != null)
            {
                // On an existing header only SFGSJY is updated; LRSJ keeps its first value.
                pubModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Update(pubModel);

                List<OD_XF_Com_Fjsfb_1> lstOD_XF_Com_Fjsfb_1 = new List<OD_XF_Com_Fjsfb_1>();//头表
                List<OD_XF_Com_Fjsfb_2> lstOD_XF_Com_Fjsfb_2 = new List<OD_XF_Com_Fjsfb_2>();//尾表

                OD_XF_Com_Fjsfb_1 model_1 = new OD_XF_Com_Fjsfb_1();
                model_1.BXH = pubModel.BXH;
                // The head record's LC is RowCount - 5, so it changes with the number of line
                // rows.
                model_1.LC = sv.RowCount - 5;
                model_1.MC = sv.Cells[3, 6].Text;
                // DJLB is unboxed from the cell Value. A null Value, "-1", or a Value that is not
                // a boxed int (which makes the cast throw) all store -1.
                if (sv.Cells[3, 17].Value != null)
                {
                    try
                    {
                        if (sv.Cells[3, 17].Value.ToString() != "-1")
                        {
                            model_1.DJLB = (int)sv.Cells[3, 17].Value;
                        }
                        else
                        {
                            model_1.DJLB = -1;
                        }
                    }
                    catch
                    {
                        model_1.DJLB = -1;
                    }

                }
                else
                {
                    model_1.DJLB = -1;
                }
                model_1.DJZCLXDM = sv.Cells[4, 6].Text.Trim();

                model_1.SSHYDM = sv.Cells[4, 14].Text.Trim();

                model_1.SFZJLXDM = sv.Cells[4, 18].Text.Trim();
                model_1.SFZJHM = sv.Cells[5, 6].Text.Trim();
                model_1.LXFS = sv.Cells[5, 15].Text.Trim();
                // Footer fields are read at RowCount - 3 in columns 1, 6 and 16, the same offsets
                // the loader writes the agent name and address to.
                model_1.NSRQZ = sv.Cells[sv.RowCount - 3, 1].Text.Trim();
                model_1.DLRQZ = sv.Cells[sv.RowCount - 3, 6].Text.Trim();
                model_1.DLRSFZH = sv.Cells[sv.RowCount - 3, 16].Text.Trim();
                this.fpSpread1.StopCellEditing();
                lstOD_XF_Com_Fjsfb_1.Add(model_1);

                // LC is the 1-based sheet row (i + 1), so the first line row, 10, is saved as LC
                // 11.
                for (int i = 10; i <= sv.RowCount - 7; i++)
                {
                    OD_XF_Com_Fjsfb_2 model_2 = new OD_XF_Com_Fjsfb_2();
                    model_2.BXH = pubModel.BXH;
                    model_2.LC = i + 1;
                    model_2.SFZLX = OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[i, 0].Text);
                    model_2.SFZMC = sv.Cells[i, 0].Text;
                    model_2.YBZZS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);
                    model_2.MDSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                    model_2.XFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                    model_2.YYSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                    model_2.HJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                    // Column 11 holds a percentage. Dividing by 100 and rounding half away from
                    // zero to six places gives the stored fraction. Example: 7 becomes 0.07, and
                    // 3.3333333 becomes 0.033333.
                    model_2.SLHZSL = Math.Round(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text) / 100, 6, MidpointRounding.AwayFromZero);
                    model_2.BQYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text);
                    // Column 15's text is stored as both the relief name and the relief code.
                    model_2.JMXZMC = sv.Cells[i, 15].Text;
                    model_2.JMXZDM = sv.Cells[i, 15].Text;
                    model_2.JME = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text);
                    // The shared relief choice is read from the Value at RowCount - 6, column 9. A
                    // null Value, "-1" or an exception all store "-1".
                    if (sv.Cells[sv.RowCount - 6, 9].Value != null)
                    {
                        try
                        {
                            if (sv.Cells[sv.RowCount - 6, 9].Value.ToString() != "-1")
                            {
                                model_2.BY1 = sv.Cells[sv.RowCount - 6, 9].Value.ToString();
                            }
                            else
                            {
                                model_2.BY1 = "-1";
                            }
                        }
                        catch
                        {
                            model_2.BY1 = "-1";
                        }
                    }
                    else
                    {
                        model_2.BY1 = "-1";
                    }
                    // Thousands separators are removed from the shared choice-row fields and column 20
                    // before they are stored as text.
                    if (sv.Cells[sv.RowCount - 6, 14].Text.Trim().Contains(","))
                    {
                        model_2.BY2 = sv.Cells[sv.RowCount - 6, 14].Text.Trim().Replace(",", "");
                    }
                    else
                    {
                        model_2.BY2 = sv.Cells[sv.RowCount - 6, 14].Text.Trim();
                    }
                    if (sv.Cells[sv.RowCount - 6, 18].Text.Trim().Contains(","))
                    {
                        model_2.BY3 = sv.Cells[sv.RowCount - 6, 18].Text.Trim().Replace(",", "");
                    }
                    else
                    {
                        model_2.BY3 = sv.Cells[sv.RowCount - 6, 18].Text.Trim();
                    }
                    if (sv.Cells[sv.RowCount - 6, 22].Text.Trim().Contains(","))
                    {
                        model_2.BY4 = sv.Cells[sv.RowCount - 6, 22].Text.Trim().Replace(",", "");
                    }
                    else
                    {
                        model_2.BY4 = sv.Cells[sv.RowCount - 6, 22].Text.Trim();
                    }
                    if (sv.Cells[i, 20].Text.Trim().Contains(","))
                    {
                        model_2.BY5 = sv.Cells[i, 20].Text.Trim().Replace(",", "");
                    }
                    else
                    {
                        model_2.BY5 = sv.Cells[i, 20].Text.Trim();
                    }
                    model_2.BQYJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 21].Text);
                    model_2.BQYBTSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 22].Text);
                    fpSpread1.StopCellEditing();
                    lstOD_XF_Com_Fjsfb_2.Add(model_2);
                }

                // Head and line records are written by two separate DeleteAddTran calls with the
                // same BXH.
                BLLInstance.CreateOD_XF_Com_Fjsfb_1().DeleteAddTran(pubModel.BXH, lstOD_XF_Com_Fjsfb_1);//城建附加表
                BLLInstance.CreateOD_XF_Com_Fjsfb_2().DeleteAddTran(pubModel.BXH, lstOD_XF_Com_Fjsfb_2);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税—城建税、教育费附加、地方教育附加税（费）申报表-保存数据");
        }





        /// <summary>
        /// od_xf_dqdqzxsbb_dc
        /// </summary>
        /// <param name="sv"></param>
        private void SaveOD_XF_Com_dqdqzxsbb_DC(FarPoint.Win.Spread.SheetView sv)
        {
            // Saves the sheet tagged 2601 into the OD_XF_Com_dqdezxsbb table, with each record
            // carrying an XFSLB set to this form's marker.
            this.fpSpread1.StopCellEditing();
            int BDH = (int)sv.Tag;
            string monthSeasonYear = GetSq();
            // The lookup uses the number 2601 while a new header takes its BDH from the sheet Tag.
            // The two agree because this saver is reached only for Tag 2601.
            OD_BB_BSY pubModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 2601, monthSeasonYear);

            if (pubModel == null)
            {
                pubModel = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH,
                    SSSQ = monthSeasonYear,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(pubModel);
                // Read back so pubModel carries the stored BXH.
                pubModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, monthSeasonYear);
            }
            if (pubModel != null)
            {
                pubModel.LRSJ = DateTime.Now;
                pubModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);

                BLLInstance.CreateOD_BB_BSY().Update(pubModel);

                List<OD_XF_Com_dqdezxsbb> lstOD_XF_Com_dqdezxsbb = new List<OD_XF_Com_dqdezxsbb>();
                // Record LC i maps to sheet row i + 3, from row 4 through the last row, RowCount -
                // 1. A column holding "--" leaves the matching field unset, while column 11 and
                // the three code columns are always taken.
                for (int i = 1; i <= sv.RowCount - 4; i++)
                {
                    OD_XF_Com_dqdezxsbb model = new OD_XF_Com_dqdezxsbb();
                    model.BXH = pubModel.BXH;
                    model.LC = i;
                    model.ZSXM = sv.Cells[i + 3, 0].Text.Trim();
                    model.ZSPM = sv.Cells[i + 3, 1].Text.Trim();
                    model.ZSZM = sv.Cells[i + 3, 2].Text.Trim();
                    if (!sv.Cells[i + 3, 3].Text.Contains("--"))
                    {
                        model.YSX = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 3].Text);
                    }
                    if (!sv.Cells[i + 3, 4].Text.Contains("--"))
                    {
                        model.JSYJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 4].Text);
                    }
                    if (!sv.Cells[i + 3, 5].Text.Contains("--"))
                    {
                        model.SKSSQQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 5].Text);
                    }
                    if (!sv.Cells[i + 3, 6].Text.Contains("--"))
                    {
                        model.SKSSQZ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 6].Text);
                    }

                    if (!sv.Cells[i + 3, 7].Text.Contains("--"))
                    {
                        model.HDJSYJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 7].Text);
                    }
                    if (!sv.Cells[i + 3, 8].Text.Contains("--"))
                    {
                        model.SLZSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 8].Text);
                    }
                    if (!sv.Cells[i + 3, 9].Text.Contains("--"))
                    {
                        model.BQYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 9].Text);
                    }
                    if (!sv.Cells[i + 3, 10].Text.Contains("--"))
                    {
                        model.HDYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 10].Text);
                    }
                    model.JMXZ = sv.Cells[i + 3, 11].Text.Trim();
                    if (!sv.Cells[i + 3, 12].Text.Contains("--"))
                    {
                        model.JMSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 12].Text);
                    }
                    if (!sv.Cells[i + 3, 13].Text.Contains("--"))
                    {
                        model.BQYJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 13].Text);
                    }
                    if (!sv.Cells[i + 3, 14].Text.Contains("--"))
                    {
                        model.BQYBTSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 14].Text);
                    }
                    if (!sv.Cells[i + 3, 15].Text.Contains("--"))
                    {
                        model.BY1 = sv.Cells[i + 3, 15].Text;
                    }
                    model.XFSLB = "OD_XF_Com_dqdqzxsbb_DC";
                    lstOD_XF_Com_dqdezxsbb.Add(model);
                }
                //先删除所有的再进行批量插入
                BLLInstance.CreateOD_XF_Com_dqdezxsbb().DeleteAddTran(pubModel.BXH, lstOD_XF_Com_dqdezxsbb);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-消费税电池- 定期定额自行申报表-保存数据");
            }
        }

        /// <summary>
        /// 判断报表是否被选中显示
        /// </summary>
        /// <param name="bdh"></param>
        /// <returns></returns>
        private string IFCZ(int bdh)
        {
            // Returns "Y" when some entry with that BDH is visible, and "N" otherwise, including
            // when no entry has the BDH.
            string result = "N";
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (bdh == pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[i].IsVisible)
                    {
                        result = "Y";
                    }
                }
            }
            return result;
        }

        #endregion 自定义函数

        #region 窗体初始化

        /// <summary>
        /// 窗体装载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_Xfs_DC_Load(object sender, EventArgs e)
        {
            // Hides the lower info panel at start. The splitter distance is set while the panel is
            // collapsed, so the panel has this size when opened. Example: a height of 725 gives
            // 725 / 3 = 241, times 2 = 482.
            scTBSM.Panel2Collapsed = true;
            scTBSM.SplitterDistance = (scTBSM.Height / 3) * 2;//避免第二页签太小
            // Only the designer's columns, bound through DataPropertyName, appear in the two
            // grids.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;           //是否自动生成列
            // The feedback button is hidden, so tsbFeedback_Click cannot be reached from the
            // toolbar.
            tsbFeedback.Visible = false;
        }

        /// <summary>
        /// 窗体激活
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_Xfs_DC_Shown(object sender, EventArgs e)
        {
            //加载XML
            LoadOD_XMLFileInfo();
            //加载表格式
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // The order matters. The report list must exist before the sheets are built from it,
            // and bIsClickSheet must be true before the direct ActiveSheetChanged call; otherwise
            // the handler returns without loading the first sheet's data.
            this.bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            // This notice appears every time the form is shown.
            MessageEx.ShowInfoMsg("增值税、消费税增加了减免明细表，有减免业务的企业请填写。");
        }

        #endregion 窗体初始化

        #region 窗体单独事件

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Saves only the active sheet: it ends editing, validates, calls the saver for the
            // sheet's tag (2601 included here), confirms, and clears the sheet's editing flag.
            this.fpSpread1.StopCellEditing();
            try
            {
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }

                //调用每个表自己的保存过程
                if ((int)fpSpread1.ActiveSheet.Tag == 260)
                {
                    SaveSheet1(fpSpread1.ActiveSheet);
                }
                //调用每个表自己的保存过程
                if ((int)fpSpread1.ActiveSheet.Tag == 261)
                {
                    SaveSheet2(fpSpread1.ActiveSheet);
                }
                //调用每个表自己的保存过程
                if ((int)fpSpread1.ActiveSheet.Tag == 262)
                {
                    SaveSheet3(fpSpread1.ActiveSheet);
                }
                //调用每个表自己的保存过程
                if ((int)fpSpread1.ActiveSheet.Tag == 263)
                {
                    Save_XF_Jmmxb(fpSpread1.ActiveSheet);
                }
                //调用每个表自己的保存过程
                if ((int)fpSpread1.ActiveSheet.Tag == 264)
                {
                    SaveOD_XF_Com_Fjsfb_DC(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 2601)
                {
                    SaveOD_XF_Com_dqdqzxsbb_DC(fpSpread1.ActiveSheet);
                }

                MessageEx.ShowOkMsg("保存成功！");
                // Reached only after a successful save. When a saver throws, the editing flag
                // stays set, so declaring is still refused.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception err)
            {
                Log.Error(err);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
        }
        /// <summary>
        /// Ends editing and runs the three-pass save of all sheets.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// 申报
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // 申报前检查是否有未保存的数据
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                // Declaring is refused while any report carries the editing flag set by
                // fpSpread1_EditChange or tsbFormula_Click.
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            // For sheet 263 the saved relief records are checked, not the sheet cells, and one
            // with an empty JmxmMC stops declaring. A period with no saved header skips this
            // check.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                //明细表
                if ((int)fpSpread1.Sheets[i].Tag == 263)
                {
                    string curdateString = OD_SB_Date.MonthString;
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.PubSBType) == "30")
                    {
                        curdateString = OD_SB_Date.SeasonString;
                    }
                    OD_BB_BSY pubModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 263, curdateString);
                    if (pubModel != null)
                    {
                        IList<OD_XF_Com_Jmmxb> list = BLLInstance.CreateOD_XF_Com_Jmmxb().GetModelList("BXH=" + pubModel.BXH);
                        for (int j = 0; j < list.Count; j++)
                        {
                            if (list[j].JmxmMC == "")
                            {
                                MessageEx.ShowWarnMsg("\r\n减免明细表减免项目名称没有填写数据，不能保存！");
                                return;
                            }
                        }
                    }
                }
            }

            // The declare dialog gets the form code "BDA0610732" and the xfs category; its report
            // and result lists are read after it closes.
            frmOD_SB_Declare frm = new frmOD_SB_Declare();
            frm.xfslb = "BDA0610732";
            frm.EnumOD_SB_SZ = EnumOD_SB_SZLB.xfs;


            frm.ShowDialog();

            // Mandatory reports not yet saved go to the table-info tab, and audit results go to
            // the result tab. When both lists are non-empty, the result tab ends up selected.
            IList<OD_SB_SBReport> lstSBReportSaved = frm.LstReport.Where(t => (!t.IsSaved && t.IsMust)).ToList();

            if (lstSBReportSaved.Count > 0)
            {
                dgvBXX.DataSource = lstSBReportSaved;
                this.tcInfo.SelectedTab = this.tpBXX;
            }
            if (frm.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frm.LstResult;
                this.tcInfo.SelectedTab = this.tpSHJG;
            }
            // The info panel opens when there is anything to show, and the toggle button is
            // checked to match.
            if (lstSBReportSaved.Count > 0 || frm.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            // Whatever the dialog's outcome, DeclareLocked then runs for the xfs category and this
            // period, as it does on every sheet activation.
            string curdateString1 = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.PubSBType) == "30")
            {
                curdateString1 = OD_SB_Date.SeasonString;
            }

            //申报后灰化
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.xfs).ToString(), curdateString1);
        }


        /// <summary>
        /// 反馈
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // Shows the feedback result dialog modally.
            frmOD_SB_Result frm = new frmOD_SB_Result();
            frm.ShowDialog();
        }

        /// <summary>
        /// 增加行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            // Adds a line on sheet 264 and recomputes its totals, or adds a line on sheet 2601. It
            // then refreshes the totals formulas for sheets 260 to 262 through
            // fpSpread1_EditModeOn.
            this.fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if (fpSpread1.ActiveSheet == null) return;

            if ((int)this.fpSpread1.ActiveSheet.Tag == 264)
            {
                tsbAddLine_OD_XF_Com_Fjsfb();
                Cumulative_OD_XF_Com_Fjsfb();
            }
            if ((int)sv.Tag == 2601)
            {
                tsbAddLine_OD_XF_Com_dqdqzxsbb_DC();
            }
            fpSpread1_EditModeOn(null, null);
        }

        /// <summary>
        /// 删除行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null) return;
            if ((int)this.fpSpread1.ActiveSheet.Tag == 264)
            {
                this.fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
                // A row can be removed from sheet 264 only when the sheet has more than 17 rows
                // and the active row lies between 10 and RowCount - 7; otherwise a warning is
                // shown.
                if (sv.RowCount > 17 && sv.ActiveCell.Row.Index < sv.RowCount - 6 && sv.ActiveCell.Row.Index > 9)
                {
                    sv.RemoveRows((sv.ActiveCell.Row.Index), 1);
                }
                else
                {
                    MessageEx.ShowWarnMsg("最后一行不能被删除！");
                }
                this.fpSpread1.StopCellEditing();
            }
            if ((int)this.fpSpread1.ActiveSheet.Tag == 2601)
            {
                FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
                int i = fpSpread1.ActiveSheet.RowCount;
                // On sheet 2601 the sheet must have more than 6 rows and the active row must lie
                // between 4 and RowCount - 2. After removal, the row formulas are rebuilt, formula
                // enablement is reapplied and a change is raised at row 4, column 3.
                if (sv.RowCount > 6 && (fpSpread1.ActiveSheet.ActiveRowIndex >= 4 && fpSpread1.ActiveSheet.ActiveRowIndex <= i - 2))
                {
                    sv.RemoveRows((sv.ActiveCell.Row.Index), 1);
                    AddLineFormula();
                    FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)sv.Tag);
                    changeEventTrigger(4, 3);
                }
                else
                {
                    MessageEx.ShowWarnMsg("最后一行不能被删除！");
                }
                this.fpSpread1.StopCellEditing();
            }
            this.fpSpread1.StopCellEditing();
        }

        /// <summary>
        /// 重填
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // FxIfCanEditMsg guards the clear for the xfs category; when it returns false nothing
            // is cleared.
            if (!OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_SZLB.xfs)) return;
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                //清除所有公式列的数据（为1的数据（标记））
                this.fpSpread1.StopCellEditing();
                // FpSOperater.ClearData handles the active sheet in general. Sheet 264 then has
                // its rows 10 to 13 emptied in columns 2 to 22, "--" cells excepted, and its
                // defaults seeded again.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
                FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
                if ((int)sv.Tag == 264)//附加税费表
                {
                    for (int i = 10; i < 14; i++)
                    {
                        for (int j = 2; j < 23; j++)
                        {
                            if (!sv.Cells[i, j].Text.Contains("--"))
                            {
                                sv.Cells[i, j].Text = "";
                            }
                        }
                    }
                    string fp_text1 = new OD_SB_Config().GetValue(EnumOD_SB_Config.FXZJDM_PRI_Zzs_JMXZDM);
                    sv.Cells[10, 11].Text = fp_text1;
                    string fp_text2 = new OD_SB_Config().GetValue(EnumOD_SB_Config.FXZJDM_PRI_Yys_JMXZDM);
                    sv.Cells[11, 11].Text = fp_text2;
                    string fp_text3 = new OD_SB_Config().GetValue(EnumOD_SB_Config.FXZJDM_PRI_Xfs_JMXZDM);
                    sv.Cells[12, 11].Text = fp_text3;
                    // The relief choice is reset from NSRLB (1 gives "否", 2 or 3 give "是"). For
                    // any other NSRLB the cell keeps its text, because the clear loop does not
                    // reach row 14.
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        sv.Cells[14, 9].Text = "否";
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 2)
                    {
                        sv.Cells[14, 9].Text = "是";
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 3)
                    {
                        sv.Cells[14, 9].Text = "是";
                    }
                }
            }
        }

        #endregion 窗体单独事件

        #region 通用代码

        /// <summary>
        /// Loads the newly active sheet when bIsClickSheet allows it. It sets the toolbar buttons,
        /// loads the layout and data and the fill-in notes, applies the declare lock and replaces
        /// the date cell types.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Returns when no sheet is active or bIsClickSheet is false, so a sheet change not
            // preceded by a tab click, or by one of the callers that set the flag, loads nothing.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {
                //如果未列出报表，说明没有选择一张报表，则不需要加载数据,如果OD_BB_WaDate未赋值，说明还没有加载XML文件
                return;
            }
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;

            // Whatever the tag, the net effect is that Extract is shown and the add-line and
            // delete-line buttons are hidden.
            tsbExtract.Visible = true;
            tsbAddLine.Visible = false;
            tsbDeleteLine.Visible = false;

            if ((int)fpSpread1.ActiveSheet.Tag == 264)
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            else
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }

            if ((int)fpSpread1.ActiveSheet.Tag == 264)
            {
                tsbExtract.Visible = true;
            }
            else
            {
                tsbExtract.Visible = true;
            }

            // Sheet 264 forces formula checking on; the line after makes the toggle visible for
            // every sheet.
            if ((int)sv.Tag == 264)
            {
                this.tsbFormula.Visible = false;
                tsbFormula.Checked = true;
            }
            else
            {
                this.tsbFormula.Visible = true;
            }
            tsbFormula.Visible = true;
            // Cleared before loading, so each time the flag is set it allows exactly one load.
            this.bIsClickSheet = false;
            // Runs before Load_SB_Data, which throws unless IsLoadXML is already set for the
            // report.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            OD_BB_TBSM.LoadTBSM(this.txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            string curdateString = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.PubSBType) == "30")
            {
                curdateString = OD_SB_Date.SeasonString;
            }
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.xfs).ToString(), curdateString);
            // Every date cell on the active sheet gets one shared DateTimeCellType, with the
            // current time as its default and the bounds below. Every cell of the sheet is
            // inspected, so the cost grows with rows times columns.
            DateTimeCellType date = new DateTimeCellType();
            date.TimeDefault = DateTime.Now;
            date.MaximumDate = new DateTime(2100, 1, 1);
            date.MinimumDate = new DateTime(2000, 1, 1);
            for (int row = 0; row < fpSpread1.ActiveSheet.RowCount; row++)
            {
                for (int column = 0; column < fpSpread1.ActiveSheet.ColumnCount; column++)
                {
                    if (fpSpread1.ActiveSheet.Cells[row, column].CellType is DateTimeCellType)
                    {
                        fpSpread1.ActiveSheet.Cells[row, column].CellType = date;
                    }
                }
            }
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(this.fpSpread1);
        }

        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Enter is turned into Tab. SendWait blocks until the key is processed, so Enter moves
            // to the next cell instead of getting the spreadsheet's own Enter handling.
            if (e.KeyCode == Keys.Return)
            {
                System.Windows.Forms.SendKeys.SendWait("{Tab}");
            }
        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Only marks that the next ActiveSheetChanged may load data. The save and export loops
            // call this handler directly with null arguments for the same purpose.
            this.bIsClickSheet = true;
        }

        /// <summary>
        /// 税表选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSelect_Click(object sender, EventArgs e)
        {

            IList<OD_XMLFileInfoEx> OD_XMLFileName = new List<OD_XMLFileInfoEx>();

            // Lets the user choose the visible reports. A fresh list is built for the dialog. On
            // OK the dialog's list becomes pubXMLFileLst and the sheets are rebuilt; on cancel the
            // previous list is put back unchanged.
            string monthSeasonYear = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.PubSBType) == "30")
            {
                monthSeasonYear = OD_SB_Date.SeasonString;
            }
            frmOD_BB_SelEx frm = new frmOD_BB_SelEx(monthSeasonYear);
            // The old list is set aside because LoadOD_XMLFileInfo writes into pubXMLFileLst;
            // cancelling restores it.
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();
            frm.pubXMLFileInfoLst = pubXMLFileLst;
            frm.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.BDA0610732;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                //将修改后的属性 回传
                IList<OD_XMLFileInfoEx> xmlFileInfo = frm.pubXMLFileInfoLst;
                for (int i = 0; i < xmlFileInfo.Count; i++)
                {
                    if (!xmlFileInfo[i].IsVisible)
                    {
                        continue;
                    }
                    else
                    {
                        for (int j = 0; j < pubXMLFileLst.Count; j++)
                        {
                            if (pubXMLFileLst[j].OD_BB_BXX.BJC == xmlFileInfo[i].OD_BB_BXX.BJC)
                            {
                                if (!pubXMLFileLst[i].IsVisible)
                                {
                                    OD_XMLFileName.Add(xmlFileInfo[i]);
                                    break;
                                }
                            }
                        }
                    }
                }
                pubXMLFileLst = xmlFileInfo;
                // Entries built by LoadOD_XMLFileInfo start with IsLoadData false, so each sheet's
                // stored data is read again on its next activation.
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        private void ClearData()
        {
            // Empties every cell on the active sheet whose Tag is the string "1", then moves the
            // active cell one row and one column forward and back again.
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
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1
                , fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1
                 , fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        /// <summary>
        /// 检查字符串中的字符是否为字母或数字
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private bool IsAsc(string str) //检查字符串中的字符是否为字母或数字（ASCII值）  
        {
            // True when every character is an ASCII digit or an uppercase letter (codes 48 to 57
            // and 65 to 90). Lowercase letters fail, and an empty string returns true. Example:
            // "91AB" gives true, "9a" gives false.
            int i = str.Length;//求出数据源的总长  
            int j = 0;//初始序列的值  
            for (int a = 0; a < i; a++)//遍历源序列  
            {
                if ((Strings.Asc(str[a]) >= 48 && Strings.Asc(str[a]) <= 57) ||
                  (Strings.Asc(str[a]) >= 65 && Strings.Asc(str[a]) <= 90))
                {
                    j++;//统计目标字符个数  
                }
            }
            if (j == i) return true;//若两个数值相等，返回真  
            return false;
        }

        /// <summary>
        /// Reports unsaved edits through the same FpSOperater check that tsbDeclare_Click uses.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any edit in a cell marks the active sheet's report as editing. Only the two save
            // paths clear it again.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        /// <summary>
        /// Rewrites the totals formulas of sheets 260, 261 and 262 for the current row count; other
        /// tags are untouched. For 260 the formula is set whatever the toggle says, while for 261
        /// and 262 it is cleared when formula checking is off.
        /// </summary>
        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
            int i = 0;
            //增加一行的时候要求对应的公式也加上去
            if ((int)this.fpSpread1.ActiveSheet.Tag == 260)
            {
                i = this.fpSpread1.ActiveSheet.RowCount;
                // Sheet 260: with up to 15 rows, the last row's column 4 is E6. Otherwise the row
                // at RowCount - 9 sums column E from row 6 to the row above it. Example: 20 rows
                // put SUM(E6:E11) into row index 11 (sheet row 12).
                if (this.fpSpread1.ActiveSheet.RowCount <= 15)
                {
                    for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 4)
                            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, j].Formula = "E6";
                    }
                }
                else
                {
                    for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 4)
                            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 9, j].Formula =
                                "SUM(E6:E" + (this.fpSpread1.ActiveSheet.RowCount - 9).ToString() + ")";
                    }
                }
            }
            // Sheet 261: with up to 7 rows, the last row's column 7 is H6; otherwise the last row
            // sums column H from row 6 to the row above. Example: 12 rows give SUM(H6:H11) in row
            // index 11.
            if ((int)this.fpSpread1.ActiveSheet.Tag == 261)
            {
                i = this.fpSpread1.ActiveSheet.RowCount;
                if (i <= 7)
                {
                    for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                    {

                        if (j == 7)
                            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, j].Formula = this.tsbFormula.Checked ? "H6" : "";

                    }
                }
                else
                {
                    for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 7)
                            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, j].Formula =
                                this.tsbFormula.Checked ? "SUM(H6:H" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")" : "";

                    }
                }
            }
            // Sheet 262 uses columns 4, 9 and 10 of the last row, starting from row 7: E7, J7 and
            // K7 with up to 8 rows, otherwise sums up to the row above. Example: 10 rows give
            // SUM(E7:E9), SUM(J7:J9) and SUM(K7:K9) in row index 9.
            if ((int)this.fpSpread1.ActiveSheet.Tag == 262)
            {
                i = this.fpSpread1.ActiveSheet.RowCount;
                if (i <= 8)
                {
                    for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 4)
                            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, j].Formula = this.tsbFormula.Checked == false ? "" : "E7";
                        else if (j == 9)
                            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, j].Formula = this.tsbFormula.Checked == false ? "" : "J7";
                        else if (j == 10)
                            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, j].Formula = this.tsbFormula.Checked == false ? "" : "K7";
                    }
                }
                else
                {
                    for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 4)
                            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, j].Formula =
                                this.tsbFormula.Checked == false ? "" : "SUM(E7:E" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                        else if (j == 9)
                            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, j].Formula =
                                this.tsbFormula.Checked == false ? "" : "SUM(J7:J" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                        else if (j == 10)
                            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, j].Formula =
                                this.tsbFormula.Checked == false ? "" : "SUM(K7:K" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as fpSpread1_EditModeOn, except that the column 4 formula of sheet 260 is
        /// also cleared while formula checking is off.
        /// </summary>
        private void fpSpread1_EditModeOn2(object sender, EventArgs e)
        {
            int i = 0;
            //增加一行的时候要求对应的公式也加上去
            if ((int)this.fpSpread1.ActiveSheet.Tag == 260)
            {
                i = this.fpSpread1.ActiveSheet.RowCount;
                if (i <= 15)
                {
                    for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 4)
                            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, j].Formula = this.tsbFormula.Checked == false ? "" : "E6";
                    }
                }
                else
                {
                    for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 4)
                            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 9, j].Formula =
                                this.tsbFormula.Checked == false ? "" : "SUM(E6:E" + (this.fpSpread1.ActiveSheet.RowCount - 9).ToString() + ")";
                    }
                }
            }
            if ((int)this.fpSpread1.ActiveSheet.Tag == 261)
            {
                i = this.fpSpread1.ActiveSheet.RowCount;
                if (i <= 7)
                {
                    for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                    {

                        if (j == 7)
                            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, j].Formula = this.tsbFormula.Checked == false ? "" : "H6";

                    }
                }
                else
                {
                    for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 7)
                            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, j].Formula =
                                this.tsbFormula.Checked == false ? "" : "SUM(H6:H" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";

                    }
                }
            }
            if ((int)this.fpSpread1.ActiveSheet.Tag == 262)
            {
                i = this.fpSpread1.ActiveSheet.RowCount;

                if (i <= 8)
                {
                    for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 4)
                            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, j].Formula = this.tsbFormula.Checked == false ? "" : "E7";
                        else if (j == 9)
                            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, j].Formula = this.tsbFormula.Checked == false ? "" : "J7";
                        else if (j == 10)
                            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, j].Formula = this.tsbFormula.Checked == false ? "" : "K7";
                    }
                }
                else
                {
                    for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 4)
                            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, j].Formula =
                                this.tsbFormula.Checked == false ? "" : "SUM(E7:E" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                        else if (j == 9)
                            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, j].Formula =
                                this.tsbFormula.Checked == false ? "" : "SUM(J7:J" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                        else if (j == 10)
                            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, j].Formula =
                               this.tsbFormula.Checked == false ? "" : "SUM(K7:K" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                    }
                }
            }
        }
        /// <summary>
        /// Activates every sheet so all stored data is loaded, using the same tab-click step as
        /// Save_SB_All, then exports the workbook under the form's title. A failure outside the
        /// per-sheet catch skips the export.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress frmPro = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
            try
            {
                frmPro.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmPro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        this.fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        this.fpSpread1_ActiveSheetChanged(null, null);

                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                frmPro.Close();

            }
            catch (Exception err)
            {
                frmPro.Close();
                Log.Error(err);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            //填报说明
            this.tsbTBSM.Checked = !this.tsbTBSM.Checked;
            // The toggle's checked state drives the panel: checked shows the info tabs, unchecked
            // collapses them.
            this.scTBSM.Panel2Collapsed = !this.tsbTBSM.Checked;
        }
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            // CheckOnClick is not set in the designer, so the toggle is flipped here. Setting
            // Checked raises CheckedChanged, which stores the new formula state.
            tsbFormula.Checked = !tsbFormula.Checked;
            // The direct call marks the sheet as edited, so the changed formula state must be
            // saved before declaring.
            this.fpSpread1_EditChange(null, null);

            // Changelockstate receives the active sheet and the new toggle value.
            FpSOperater.Changelockstate(this.fpSpread1.ActiveSheet, this.tsbFormula.Checked);//调用改变报表列破锁过程
        }
        /// <summary>
        /// Stores the toggle for the active sheet through Write_FormulaEn; the savers later read it
        /// back as SFGSJY via Get_FormulaEn. Sheets 261 and 262 have their totals formulas
        /// rewritten by fpSpread1_EditModeOn, which reads the toggle, and the rest go through
        /// EnableFormula. Red text marks the on state.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            if ((int)this.fpSpread1.ActiveSheet.Tag == 261 || (int)this.fpSpread1.ActiveSheet.Tag == 262)
            {
                fpSpread1_EditModeOn(null, null);
            }
            else
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            }
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = System.Drawing.Color.Black;
            }
        }
        /// <summary>
        /// When a combo at column 0 closes inside the data rows (rowStart up to RowCount - rowDown
        /// - 1), the chosen item's text picks a rate written as text into columnIndex. Example:
        /// "鞭炮焰火:15%" writes "0.15". Text matching none of the cases leaves the target cell as it
        /// was.
        /// </summary>
        private void ShowTaxRate(int rowIndex, int colIndex, int rowStart, int rowDown, int columnIndex)
        {
            if (rowIndex >= rowStart && rowIndex < (fpSpread1.ActiveSheet.RowCount - rowDown) && colIndex == 0)
            {
                if (fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "化妆品:30%")
                {
                    fpSpread1.ActiveSheet.Cells[rowIndex, columnIndex].Text = "0.30";
                }
                else if (fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "贵重首饰及珠宝宝石:10%" ||
                    fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "摩托车(排量>250毫升):10%" ||
                    fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "游艇:10%" ||
                     fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "高尔夫及球具:10%")
                {
                    fpSpread1.ActiveSheet.Cells[rowIndex, columnIndex].Text = "0.10";
                }
                else if (fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "金银首饰(铂金首饰、钻石及钻石饰品):5%" ||
                    fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "金银首饰" ||
                    fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "木制一次性筷子:5%" ||
                    fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "实木地板:5%")
                {
                    fpSpread1.ActiveSheet.Cells[rowIndex, columnIndex].Text = "0.05";
                }
                else if (fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "鞭炮焰火:15%")
                {
                    fpSpread1.ActiveSheet.Cells[rowIndex, columnIndex].Text = "0.15";
                }
                else if (fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "汽车轮胎:3%" ||
                    fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "摩托车(排量<=250毫升):3%")
                {
                    fpSpread1.ActiveSheet.Cells[rowIndex, columnIndex].Text = "0.03";
                }
                else if (fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "高档手表:20%")
                {
                    fpSpread1.ActiveSheet.Cells[rowIndex, columnIndex].Text = "0.20";
                }


            }
        }
        /// <summary>
        /// Ranges per sheet: 260 uses rows 5 to RowCount - 10 with the rate in column 1, 261 uses
        /// rows 5 to RowCount - 2 with column 1, and 262 uses rows 6 to RowCount - 2 with column 8.
        /// </summary>
        private void fpSpread1_ComboCloseUp(object sender, EditorNotifyEventArgs e)
        {
            if ((int)fpSpread1.ActiveSheet.Tag == 260)
            {
                ShowTaxRate(e.Row, e.Column, 5, 9, 1);
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 261)
            {
                ShowTaxRate(e.Row, e.Column, 5, 1, 1);
            }

            if ((int)fpSpread1.ActiveSheet.Tag == 262)
            {
                ShowTaxRate(e.Row, e.Column, 6, 1, 8);
            }


        }
        /// <summary>
        /// Pulls data into the active sheet for the current period through OD_SB_ExtractCheck.
        /// Sheet 264 then gets the same defaults as on its first-time load (the relief config
        /// values and sheet 260's LC 9 YNSE) and its totals recomputed.
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            string monthSeasonYear = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.PubSBType) == "30")
            {
                monthSeasonYear = OD_SB_Date.SeasonString;
            }
            // ExtractData runs first, so the config values and copied amounts written afterwards
            // replace whatever it put into those cells.
            OD_SB_ExtractCheck.ExtractData(fpSpread1.ActiveSheet, monthSeasonYear);

            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 264)//附加表
            {
                string fp_text1 = new OD_SB_Config().GetValue(EnumOD_SB_Config.FXZJDM_PRI_Zzs_JMXZDM);
                sv.Cells[10, 11].Text = fp_text1;
                string fp_text2 = new OD_SB_Config().GetValue(EnumOD_SB_Config.FXZJDM_PRI_Yys_JMXZDM);
                sv.Cells[11, 11].Text = fp_text2;
                string fp_text3 = new OD_SB_Config().GetValue(EnumOD_SB_Config.FXZJDM_PRI_Xfs_JMXZDM);
                sv.Cells[12, 11].Text = fp_text3;
                if ((int)sv.Tag == 264)
                {
                    if (IFCZ(260) == "Y")
                    {
                        OD_BB_BSY pubModelXfs = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 260, monthSeasonYear);

                        if (pubModelXfs != null)
                        {
                            List<OD_XF_DC_ZB> dc_ZB = BLLInstance.CreateOD_XF_DC_ZB().GetModelList("BXH = " + pubModelXfs.BXH);
                            if (dc_ZB != null && dc_ZB.Count > 0)
                            {
                                var data10 = dc_ZB.Find(o => o.LC == 9);
                                decimal data9 = Convert.ToDecimal(data10.YNSE);
                                sv.Cells[10, 4].Text = data9.ToString();
                                sv.Cells[11, 4].Text = data9.ToString();
                                sv.Cells[12, 4].Text = data9.ToString();
                            }
                        }
                    }
                }
                this.changeEventTrigger(10, 4);//行列号为某有效单元格（输出值列，非标题单元格）
                Application.DoEvents();
                this.fpSpread1.StopCellEditing();
            }
        }

        #endregion 通用代码

        #region 附加报表加载

        /// <summary>
        /// Rewrites the display cells after binding: the name as BJC(BSM), √ for mandatory reports,
        /// and √ or a red × for the saved state.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int cont = 0; cont < dgvBXX.Rows.Count; cont++)
            {
                OD_SB_SBReport model = dgvBXX.Rows[cont].DataBoundItem as OD_SB_SBReport;
                dgvBXX.Rows[cont].Cells[colOD_BB_BXXBSM.Name].Value
                    = string.Format("{0}({1})", model.OD_BB_BXX.BJC, model.OD_BB_BXX.BSM);
                if (model.IsMust)
                {
                    dgvBXX.Rows[cont].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[cont].Cells[colIsMust.Name].Value = "";//"不是必须填表"
                }
                if (model.IsSaved)
                {
                    dgvBXX.Rows[cont].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[cont].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[cont].Cells[colIsSaved.Name].Style.ForeColor = System.Drawing.Color.Red;
                }
            }
        }

        #endregion 附加报表加载

        #region 全屏
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }
        /// <summary>
        /// Escape calls the same toggle as the button, so it switches the full-screen state either
        /// way, not only out of full screen.
        /// </summary>
        private void frmOD_Xfs_DC_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.tsbFullScreen_Click(null, null);
            }
        }
        #endregion

        #region 数据底表状态更新

        //这个功能的操作和工资薪金申报后表状态更新一样
        public void UpdateSBState()
        {
            // Re-applies the declare lock for the xfs category and the current period, using the
            // same config test for the period as the rest of the form.
            string monthSeasonYear = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.PubSBType) == "30")
            {
                monthSeasonYear = OD_SB_Date.SeasonString;
            }
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.xfs).ToString(), monthSeasonYear);
        }

        #endregion 数据底表状态更新

        #region 附加表

        /// <summary>
        /// Only sheet 264 reacts. A change in the relief choice cell may show a notice, and every
        /// change recomputes column 20 and the totals row.
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 264)//附加表
            {
                // The notice depends on NSRLB and the choice: NSRLB 1 with value 0, or NSRLB 2 or
                // 3 with value 1, shows an informational message. The choice itself is never
                // changed back.
                if (e != null && e.Row == sv.RowCount - 6 && e.Column == 9)
                {
                    object Value = sv.Cells[sv.RowCount - 6, 9].Value;
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        //直接判断是否勾选数据
                        if (Value != null)
                        {
                            if (Convert.ToInt32(Value) == 0)
                            {
                                MessageEx.ShowInfoMsg("“增值税一般纳税人不适用增值税小规模纳税人减征政策，是否确定要申报减征优惠”");
                            }
                        }
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 2)
                    {
                        if (Value != null)
                        {
                            if (Convert.ToInt32(Value) == 1)
                            {
                                MessageEx.ShowInfoMsg("“增值税年应税销售额超过小规模纳税人标准应当登记为一般纳税人而未登记，经税务机关通知，逾期仍不办理登记的，自逾期次月起不再适用减征优惠”");
                            }
                        }
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 3)
                    {
                        if (Value != null)
                        {
                            if (Convert.ToInt32(Value) == 1)
                            {
                                MessageEx.ShowInfoMsg("“增值税年应税销售额超过小规模纳税人标准应当登记为一般纳税人而未登记，经税务机关通知，逾期仍不办理登记的，自逾期次月起不再适用减征优惠”");
                            }
                        }
                    }
                }
                // Runs for any change on sheet 264, including the synthetic changes raised by the
                // loader, by extract and by changeEventTrigger.
                Cumulative_OD_XF_Com_Fjsfb();
            }


        }

        //操作界面上所有按钮的弹出框信息
        private void fpSpread1_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            // Sheet 263 has two buttons in row 5: column 0 adds a line above the totals row, and
            // column 1 removes the line just above it.
            this.fpSpread1.StopCellEditing();

            FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
            //明细表
            if ((int)sv.Tag == 263)
            {
                if (e.Row == 5 && e.Column == 0)
                {
                    this.AddLineJmmxb();
                }
                if (e.Row == 5 && e.Column == 1)
                {
                    // Removal stops at 9 rows. Whenever the sheet has 9 rows afterwards (one line
                    // at row 7, totals at row 8), the totals formula becomes J8, the single line's
                    // value.
                    if (sv.RowCount > 9)
                    {
                        sv.RemoveRows(sv.RowCount - 2, 1);
                    }
                    if (sv.RowCount == 9)
                    {
                        sv.Cells[8, 9].Formula = "J8";
                        sv.Cells[sv.RowCount - 1, 9].Note = sv.Cells[sv.RowCount - 1, 9].Formula;//存储公式
                    }
                }
            }
        }

        //增加一行
        private void AddLineJmmxb()
        {
            // Inserts a line just above the totals row of sheet 263.
            this.fpSpread1.StopCellEditing();

            FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 263)
            {
                // Net effect of these steps: a row is inserted above the last line, the last
                // line's contents and settings are copied into it, and the moved last line is
                // blanked. The empty line therefore appears at the bottom, with the same cell
                // settings and a height of 20.
                sv.AddRows(sv.RowCount - 2, 1);
                sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                sv.Rows[sv.RowCount - 2].Height = 20;
                for (int i = 0; i < sv.ColumnCount; i++)
                {
                    sv.Cells[sv.RowCount - 2, i].Text = "";
                }
                // Going from one line to two (10 rows, totals at row 9) sets the totals formula to
                // SUM(J8:J9), covering both lines; at larger counts the formula is not touched
                // here.
                if (sv.RowCount == 10)
                {
                    sv.Cells[sv.RowCount - 1, 9].Formula = "SUM(J8:J9)";
                    sv.Cells[sv.RowCount - 1, 9].Note = sv.Cells[sv.RowCount - 1, 9].Formula;//存储公式
                }
            }
        }

        /// <summary>
        /// Opens code choosers on click: sheet 263 column 2, sheet 264 column 15 and sheet 2601
        /// column 11, each only within its line rows.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag == 263)
            {
                // On sheet 263 the chooser's code goes to column 2 and its name to column 3, only
                // when the dialog returns OK.
                if (e.Column == 2 && e.Row >= 7 && e.Row <= sv.RowCount - 2)
                {
                    frmOD_BB_ComLstXFS frm = new frmOD_BB_ComLstXFS("xf_jmmxb");
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        sv.Cells[e.Row, 2].Text = frm.CodeName.Code;
                        sv.Cells[e.Row, 3].Text = frm.CodeName.Name;
                    }
                }
            }
            else if ((int)fpSpread1.ActiveSheet.Tag == 264)
            {
                // Sheet 264: the first five characters of the item's code, looked up from the name
                // in column 0, choose the relief list. 10109, 30203 and 30216 each open their own
                // list; any other prefix or an empty name opens nothing. The chooser receives the
                // grid, the row and the column.
                if (e.Column == 15 && (e.Row >= 10 && e.Row < fpSpread1.ActiveSheet.RowCount - 7))
                {
                    frmOD_BB_ComLstset frm;
                    if (!string.IsNullOrEmpty(sv.Cells[e.Row, 0].Text) && sv.Cells[e.Row, 0].Text != null
                            && OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[e.Row, 0].Text).Substring(0, 5) == "10109")
                    {
                        frm = new frmOD_BB_ComLstset("cjs_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        frm.Owner = this;
                        frm.ShowDialog();
                    }
                    else if (!string.IsNullOrEmpty(sv.Cells[e.Row, 0].Text) && sv.Cells[e.Row, 0].Text != null
                           && OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[e.Row, 0].Text).Substring(0, 5) == "30203")
                    {
                        frm = new frmOD_BB_ComLstset("jyffj_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        frm.Owner = this;
                        frm.ShowDialog();
                    }
                    else if (!string.IsNullOrEmpty(sv.Cells[e.Row, 0].Text) && sv.Cells[e.Row, 0].Text != null
                           && OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[e.Row, 0].Text).Substring(0, 5) == "30216")
                    {
                        frm = new frmOD_BB_ComLstset("dfjyffj_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        frm.Owner = this;
                        frm.ShowDialog();
                    }
                }
            }
            else if ((int)fpSpread1.ActiveSheet.Tag == 2601)
            {
                // Sheet 2601: opens only after FxIfCanEditMsg(1) allows editing. The list type
                // follows the item name in column 0, matched by containment in the order shown,
                // with "dqdejm" as the fallback and for an empty name.
                if (e.Column == 11 && e.Row >= 4 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2)
                {
                    if (!OD_SB_Declare.FxIfCanEditMsg(1)) return;
                    frmOD_BB_ComLst frm = new frmOD_BB_ComLst(fpSpread1, e.Row, e.Column);

                    string itemName = sv.Cells[e.Row, 0].Text.Trim();
                    if (!string.IsNullOrEmpty(itemName))
                    {
                        if (itemName.Contains("个人所得税"))
                        {
                            frm.Type = "grsds_dqdejm";
                        }
                        else if (itemName.Contains("城市维护建设税"))
                        {
                            frm.Type = "cjs_dqdejm";
                        }
                        else if (itemName.Contains("教育费附加"))
                        {
                            frm.Type = "jyffj_dqdejm";
                        }
                        else if (itemName.Contains("地方教育附加"))
                        {
                            frm.Type = "dfjyffj_dqdejm";
                        }
                        else
                        {
                            frm.Type = "dqdejm";
                        }
                    }
                    else
                    {
                        frm.Type = "dqdejm";
                    }
                    frm.Owner = this;
                    frm.ShowDialog();
                }
            }
        }

        //附加表新增一行，主要是清空
        private void tsbAddLine_OD_XF_Com_Fjsfb()
        {
            // Inserts at RowCount - 7, where the totals row was, so the new row becomes the last
            // line and the totals move down one row.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 264)//附加表
            {
                sv.AddRows(sv.RowCount - 7, 1);
                // The previous last line is copied into the new row together with its settings,
                // then the text of every column except the last is cleared, leaving the copied
                // cell settings.
                sv.CopyRange(sv.RowCount - 9, 0, sv.RowCount - 8, 0, 1, sv.ColumnCount, false);
                for (int i = 0; i < sv.ColumnCount - 1; i++)
                {
                    sv.Cells[sv.RowCount - 8, i].Text = "";
                }
            }
        }

        //合计计算
        private void Cumulative_OD_XF_Com_Fjsfb()
        {
            // Recomputes column 20 for each line from the relief choice, then sums the line rows
            // into the totals row.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 264)//附加表
            {
                decimal HJ_YBZZS = 0.00M;
                decimal HJ_MDSE = 0.00M;
                decimal HJ_XFSE = 0.00M;
                decimal HJ_YYSE = 0.00M;
                decimal HJ_HJ = 0.00M;
                decimal HJ_SLHZSL = 0.00M;
                decimal HJ_BQYNSE = 0.00M;
                // Without a choice Value, column 20 is left as it is, but the totals are still
                // computed.
                object Value = sv.Cells[sv.RowCount - 6, 9].Value;
                if (Value != null)
                {
                    // HJ_BQYNSE and HJ_SLHZSL serve here as per-row scratch values, not totals.
                    // Choice 0 gives column 20 = (column 14 - column 18) × 0.5, rounded half away
                    // from zero to 2 places; choice 1 or any other value gives 0. Example: due
                    // 100.00 and relief 20.00 with choice 0 give 40.00. The loop also writes the
                    // totals row, which the sums below overwrite.
                    for (int i = 10; i <= sv.RowCount - 7; i++)
                    {
                        HJ_BQYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text);
                        HJ_SLHZSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text);
                        decimal BQYBTSE = new decimal(0);
                        if (System.Convert.ToInt32(Value) == 0)
                        {
                            BQYBTSE = Math.Round((HJ_BQYNSE - HJ_SLHZSL) * 0.5M, 2, MidpointRounding.AwayFromZero);
                        }
                        else if (System.Convert.ToInt32(Value) == 1)
                        {
                            BQYBTSE = 0.00M;
                        }
                        sv.Cells[i, 20].Text = BQYBTSE.ToString();
                    }
                }
                // The totals sum line rows 10 to RowCount - 8 for columns 14, 18, 20 and 22 into
                // HJ_YBZZS, HJ_MDSE, HJ_XFSE and HJ_YYSE respectively, and write them into the
                // totals row at RowCount - 7.
                for (int i = 10; i < sv.RowCount - 7; i++)
                {
                    HJ_YBZZS += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text);
                    HJ_MDSE += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text);
                    HJ_XFSE += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 20].Text);
                    HJ_YYSE += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 22].Text);
                }
                sv.Cells[sv.RowCount - 7, 14].Text = Convert.ToString(HJ_YBZZS);
                sv.Cells[sv.RowCount - 7, 18].Text = Convert.ToString(HJ_MDSE);
                sv.Cells[sv.RowCount - 7, 20].Text = Convert.ToString(HJ_XFSE);
                sv.Cells[sv.RowCount - 7, 22].Text = Convert.ToString(HJ_YYSE);
            }
        }

        //删除所有行
        private void RemoveRows_OD_XF_Com_Fjsfb()
        {
            // Shrinks the active sheet to 17 rows by removing the extra rows from index 11 on,
            // then blanks the input cells of row 10. Only the first pass of the loop can remove
            // anything.
            this.fpSpread1.StopCellEditing();

            FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
            for (int j = 10; j <= sv.RowCount - 6; j++)
            {
                if (this.fpSpread1.ActiveSheet.RowCount > 17)
                {
                    this.fpSpread1.ActiveSheet.RemoveRows(11, this.fpSpread1.ActiveSheet.RowCount - 17);
                }
            }
            this.fpSpread1.ActiveSheet.Cells[10, 0].Text = "";
            this.fpSpread1.ActiveSheet.Cells[10, 2].Text = "";
            this.fpSpread1.ActiveSheet.Cells[10, 3].Text = "";
            this.fpSpread1.ActiveSheet.Cells[10, 4].Text = "";
            this.fpSpread1.ActiveSheet.Cells[10, 7].Text = "";
            this.fpSpread1.ActiveSheet.Cells[10, 8].Text = "";
            this.fpSpread1.ActiveSheet.Cells[10, 11].Text = "";
            this.fpSpread1.ActiveSheet.Cells[10, 14].Text = "";
            this.fpSpread1.ActiveSheet.Cells[10, 15].Text = "";
            this.fpSpread1.ActiveSheet.Cells[10, 18].Text = "";
            this.fpSpread1.ActiveSheet.Cells[10, 20].Text = "";
            this.fpSpread1.ActiveSheet.Cells[10, 22].Text = "";
        }

        #endregion 附加表

        #region 个性化增加行

        /// <summary>
        /// Same insert, copy and blank sequence as AddLineJmmxb: the new empty line appears just
        /// above the last row of sheet 2601 with the settings of the line above it, and its last
        /// column keeps its text.
        /// </summary>
        private void tsbAddLine_OD_XF_Com_dqdqzxsbb_DC()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 2601)//定期定额表
            {
                sv.AddRows(sv.RowCount - 2, 1);
                sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                for (int i = 0; i < sv.ColumnCount - 1; i++)
                {
                    sv.Cells[sv.RowCount - 2, i].Text = "";
                }
            }
        }

        #endregion 个性化增加行

        #region 报表更正申报

        /// <summary>
        /// Files a correction for this form code. It checks that the period may be corrected,
        /// refuses while the local status still says successful, and fetches the last filing's
        /// identifiers and amount from the service. It then requires the new payable amount to be
        /// at least the old one, submits the local package and records the outcome.
        /// </summary>
        private void gzsbDeclare_Click_Click(object sender, EventArgs e)
        {
            // The current month and year are cut from a "yyyy-MM-dd" string of the local time.
            string dtnowString = System.DateTime.Now.ToString("yyyy-MM-dd");
            int iCurymonth = int.Parse(dtnowString.Substring(5, 2));
            int iCurymonthyear = int.Parse(dtnowString.Substring(0, 4));
            // Seasonal filing is checked only in months 1, 4, 7 and 10: the season's end month
            // must then be the previous month, with 12 counted as 0 for January. In other months
            // no check is made. Monthly filing is always checked the same way. Example: in March a
            // period ending in February passes, and in January a period ending in December passes
            // because 12 becomes 0.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.PubSBType) == "30")
            {
                if ((iCurymonth == 1 || iCurymonth == 4 || iCurymonth == 7 || iCurymonth == 10))
                {
                    int iymonth = int.Parse(OD_SB_Date.SeasonEndString.Substring(5, 2).ToString());
                    if (iymonth == 12)
                    {
                        iymonth = 0;
                    }
                    if (iCurymonth - 1 != iymonth)
                    {
                        MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                        return;
                    }
                }
            }
            else
            {
                int iymonth = int.Parse(OD_SB_Date.MonthEndString.Substring(5, 2).ToString());
                if (iymonth == 12)
                {
                    iymonth = 0;
                }
                if (iCurymonth - 1 != iymonth)
                {
                    MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                    return;
                }
            }

            //可以有两种情况： 1.申报成功后可以更正  2.保存后也可以更正 
            //针对第二种情况也可以处理，但是此时没有申报成功，申报按钮不可编辑,一般程序不会出现
            List<FxSbqcxx> FxSbqcxx = FxObjTemp.pubFxSbqcxx;
            // A local status of 申报成功 for this form code blocks the correction until that status is
            // reset.
            var temp = FxSbqcxx.FirstOrDefault(o => o.YzpzzlDm == "BDA0610732");
            if (temp != null && (temp.SbResult == "申报成功"))
            {
                MessageEx.ShowWarnMsg("请先重置本地申报状态！");
                return;
            }
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                string monthSeasonYear = OD_SB_Date.MonthString;
                string monthSeasonYearStart = string.Empty;
                string monthSeasonYearEnd = string.Empty;
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.PubSBType) == "30")
                {
                    monthSeasonYear = OD_SB_Date.SeasonString;
                    monthSeasonYearStart = OD_SB_Date.SeasonStartString;
                    monthSeasonYearEnd = OD_SB_Date.SeasonEndString;
                }
                else
                {
                    monthSeasonYear = OD_SB_Date.MonthString;
                    monthSeasonYearStart = OD_SB_Date.MonthStartString;
                    monthSeasonYearEnd = OD_SB_Date.MonthEndString;

                }


                //1.组织查询数据
                xmlDoc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\Gz.xml"));
                // The Gz.xml template's placeholders are replaced with the period start, period
                // end and form code before the query is sent.
                string xmlString = xmlDoc.InnerXml;
                xmlString = xmlString.Replace("---sssqq---", monthSeasonYearStart);//属期起
                xmlString = xmlString.Replace("---sssqz---", monthSeasonYearEnd);//属期止
                xmlString = xmlString.Replace("---yzpzzldm---", "BDA0610732");

                // The query result carries the identifiers of the last filing for this form code
                // and period.
                FxResult pubRst = new FxSoap().RunSbNew(FxServiceID.SB_Sbuuidcx, xmlString, GetYJN());

                //获取最后一次的申报的申报uuid
                if (pubRst.Flag)
                {
                    // XmlResolver is null, so no external entities or DTDs are fetched while the
                    // reply is parsed.
                    xmlDoc = new XmlDocument()
                    {
                        XmlResolver = null,
                        InnerXml = pubRst.Value.ToString()
                    };
                    // The seven identifiers are read by position from the first seven children of
                    // taxML/nsrxxVO, so the reply's element order must match this order.
                    XmlNode pubRstNode = XmlOpr.GetNodeByPath(xmlDoc, "taxML/nsrxxVO");
                    string pzxh = pubRstNode.ChildNodes.Item(0).InnerText;
                    string sbuuid = pubRstNode.ChildNodes.Item(1).InnerText;
                    string scenceCs = pubRstNode.ChildNodes.Item(2).InnerText;
                    string djxh = pubRstNode.ChildNodes.Item(3).InnerText;
                    string sbrq1 = pubRstNode.ChildNodes.Item(4).InnerText;
                    string yzpzzlDm = pubRstNode.ChildNodes.Item(5).InnerText;
                    string sbsxDm1 = pubRstNode.ChildNodes.Item(6).InnerText;
                    // The earlier filing's amount is the text of the first child of the first
                    // ybtse element.
                    XmlNodeList A = xmlDoc.GetElementsByTagName("ybtse");
                    string ysybfy_0 = A[0].ChildNodes.Item(0).InnerText.ToString();
                    //2.组织纳税人信息数据
                    string subxml = PostNsrxxVO(pzxh, sbuuid, scenceCs, djxh, sbrq1, yzpzzlDm, sbsxDm1);
                    //3.组织本地数据
                    string PackData = new SB_PackData_XFNew().GetBwData(GetYJN());

                    //取本地数据包中的应补退税额
                    string gz_ysybfy_0 = Pd(PackData);

                    // Both amounts are compared as doubles, and the correction goes ahead only
                    // when the local amount is at least the earlier one. Example: earlier 500 and
                    // local 480 stop with the warning; a local amount of 500 or more continues.
                    if (Convert.ToDouble(gz_ysybfy_0) >= Convert.ToDouble(ysybfy_0))
                    {
                        //应补（退）税额不能比原来申报成功的小  同样不考虑存在冲红的情况
                        try
                        {

                            // The fragment from PostNsrxxVO ends with its own closing taxML tag,
                            // so this replacement puts nsrxxVO just before the end of the package.
                            PackData = PackData.Replace("</taxML>", subxml);
                            // The submission goes to the service named "SJJZ.SB.sbSubmit.GzXfs",
                            // with the same month or season type.
                            pubRst = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.GzXfs", PackData, GetYJN());
                            if (pubRst.Flag)
                            {
                                try
                                {
                                    //返回列表
                                    xmlDoc = new XmlDocument() { XmlResolver = null, InnerXml = pubRst.Value };
                                    // The code treats a bdjg of "N" as failure. The first four
                                    // child texts of each grid row are collected, two per line,
                                    // and shown in the result dialog as a failed FxResult.
                                    XmlNode bdjg = XmlOpr.GetNodeByPath(xmlDoc, "taxML/SBWbcsHqbdxxJgVO/bdjg");
                                    XmlNode bdjgtable = XmlOpr.GetNodeByPath(xmlDoc, "taxML/SBWbcsHqbdxxJgVO/SBWbcsHqbdxxJgNrGrid");
                                    StringBuilder messageInfo = new StringBuilder();
                                    if (bdjg != null && bdjg.InnerText == "N")
                                    {
                                        for (int bdjgrow = 0; bdjgrow < bdjgtable.ChildNodes.Count; bdjgrow++)
                                        {
                                            XmlNode bdjgtablesub = bdjgtable.ChildNodes[bdjgrow];
                                            messageInfo.AppendLine();
                                            messageInfo.Append(bdjgtablesub.ChildNodes[0].InnerText);
                                            messageInfo.AppendLine(bdjgtablesub.ChildNodes[1].InnerText);
                                            messageInfo.Append(bdjgtablesub.ChildNodes[2].InnerText);
                                            messageInfo.AppendLine(bdjgtablesub.ChildNodes[3].InnerText);
                                        }
                                        frmOD_SB_DeclareRst frmsssuccess = new frmOD_SB_DeclareRst();
                                        FxResult FxResult = new FxResult();
                                        FxResult.Flag = false;
                                        FxResult.Value = messageInfo.ToString();
                                        frmsssuccess.FxResult = FxResult;
                                        frmsssuccess.ShowDialog();
                                        return;//申报失败
                                    }
                                    //申报成功
                                }
                                catch (Exception)
                                {
                                    throw;
                                }

                                // Success path: confirm, record the filing locally through
                                // WriteSBGL, rebuild the welcome form's list, refresh the list
                                // form if it implements IFxRfsQingce, and lock the sheets for this
                                // period.
                                MessageEx.ShowOkMsg("申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
                                WriteSBGL("消费税", "1", GetSQ("消费税"));
                                frmODWelcome frm = new frmODWelcome();
                                frm.ConstructFxQingce();
                                //刷新申报提示
                                IFxRfsQingce FxRfsQingce = FxObjTemp.FrmQingce as IFxRfsQingce;
                                if (FxRfsQingce != null) FxRfsQingce.RefreshQc();
                                FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.xfs).ToString(), GetSQ("消费税"));
                            }
                            else
                            {
                                // A failed submission shows the service result in the result
                                // dialog.
                                frmOD_SB_DeclareRst frm = new frmOD_SB_DeclareRst();
                                frm.FxResult = pubRst;
                                frm.ShowDialog();
                            }
                        }
                        catch (Exception err)
                        {
                            MessageEx.ShowErrorMsg("申报过程出错！" + "\r\n" + err.Message + "\r\n");
                        }
                    }
                    else
                    {
                        // The warning names both amounts, so the user sees how far the correction
                        // falls short.
                        MessageEx.ShowWarnMsg("您更正的应补退税额" + Convert.ToDouble(gz_ysybfy_0) + "元必须大于等于您第一次申报成功的应补退税额" + Convert.ToDouble(ysybfy_0) + "元！");
                        return;
                    }
                }
                else
                {
                    // Query failure: the service message is shown and the result is logged.
                    // Exceptions anywhere in the steps above are only logged.
                    MessageEx.ShowWarnMsg(pubRst.Value.ToString());
                    Log.Error(pubRst);
                }
            }
            catch (Exception err)
            {
                Log.Error(err);
            }
        }

        #region 扩展

        /// <summary>
        /// 获取属期代码
        /// </summary>
        /// <param name="SZ"></param>
        private string GetSQ(string SZ)
        {
            // Only "消费税" is handled, returning the seasonal or monthly period string by the usual
            // config test; any other tax name gives null.
            switch (SZ)
            {
                case "消费税":
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.PubSBType) == "30")
                        return OD_SB_Date.SeasonString;
                    else
                        return OD_SB_Date.MonthString;
            }
            return null;
        }

        /// <summary>
        /// 年月月季
        /// </summary>
        /// <returns></returns>
        private EnumMonthSeasonYear GetYJN()
        {
            // Season for PubSBType "30", month otherwise. The value is passed to every service
            // call and to the local package builder.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.PubSBType) == "30")
            {
                return EnumMonthSeasonYear.season;
            }
            else
            {
                return EnumMonthSeasonYear.month;
            }
        }
        /// <summary>
        /// 拼装
        /// </summary>
        /// <param name="pzxh"></param>
        /// <param name="sbuuid"></param>
        /// <param name="scenceCs"></param>
        /// <param name="djxh"></param>
        /// <param name="sbrq1"></param>
        /// <param name="yzpzzlDm"></param>
        /// <param name="sbsxDm1"></param>
        /// <returns></returns>
        private string PostNsrxxVO(string pzxh, string sbuuid, string scenceCs, string djxh, string sbrq1, string yzpzzlDm, string sbsxDm1)
        {
            // The values are placed between the tags as given. The trailing closing taxML tag is
            // what lets the caller replace the package's own closing tag with this text.
            StringBuilder subxml = new StringBuilder();
            subxml.Append("<nsrxxVO>");
            subxml.Append("<pzxh>" + pzxh + "</pzxh>");
            subxml.Append("<sbuuid>" + sbuuid + "</sbuuid>");
            subxml.Append("<scenceCs>" + scenceCs + "</scenceCs>");
            subxml.Append("<djxh>" + djxh + "</djxh>");
            subxml.Append("<sbrq1>" + sbrq1 + "</sbrq1>");
            subxml.Append("<yzpzzlDm>" + yzpzzlDm + "</yzpzzlDm>");
            subxml.Append("<sbsxDm1>" + sbsxDm1 + "</sbsxDm1>");
            subxml.Append("</nsrxxVO>");
            subxml.Append("</taxML>");
            return subxml.ToString();
        }
        /// <summary>
        /// 解析税费数据包取应补退税额
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        private string Pd(string xml)
        {
            // Reads the fifth child of the first sbsjxxForm7 element as a double. Any failure is
            // logged and "0" is returned, and the result is formatted with the current culture.
            double PackData_ysybfy_0 = 0f;
            try
            {
                XmlDocument doc = new XmlDocument() { XmlResolver = null, InnerXml = xml };
                XmlNodeList A = doc.GetElementsByTagName("sbsjxxForm7");
                string ysybfy_0 = A[0].ChildNodes.Item(4).InnerText.ToString();
                PackData_ysybfy_0 = Convert.ToDouble(ysybfy_0);
            }
            catch (Exception err)
            {
                Log.Error(err);
            }
            return PackData_ysybfy_0.ToString();
        }

        /// <summary>
        /// 用于更正申报
        /// </summary>
        /// <param name="SZ"></param>
        /// <param name="qjlsh"></param>
        /// <param name="sssq"></param>
        private void WriteSBGL(string SZ, string qjlsh, string sssq)
        {
            // Records a filing locally. It deletes this taxpayer's OD_SB_SBXX rows for the tax
            // item code and period, picks the next serial number and builds a zero-amount record.
            // For 消费税 it stores that record after clearing rows with the same PZZL_DM and period.
            EnumMonthSeasonYear enumMonthSeasonYear = GetYJN();
            string ZSPM = FxOdConvert.GetYzpmdmFromOD(SZ, enumMonthSeasonYear);
            // Single quotes in the values are doubled so each value stays inside its SQL string
            // literal.
            IList<OD_SB_SBXX> SB_SBXX_ZzsList
                = BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and ZSXM_DM='{1}' and SSSQ='{2}'",
                    (PublicInfo.Sys_Comp.NSRSBH ?? "").Replace("'", "''"), (ZSPM ?? "").Replace("'", "''"), (sssq ?? "").Replace("'", "''")));
            foreach (OD_SB_SBXX item in SB_SBXX_ZzsList)
            {
                OD_SB_SBXX Model = item;
                BLLInstance.CreateOD_SB_SBXX().Delete(Model.BXH);
            }
            // With qjlsh "1", CLYCDM becomes "1" and the serial becomes one more than the largest
            // numeric QJLSH over all stored rows; with no stored rows it stays "1". Example:
            // stored values 7, 12 and 9 give "13".
            string CLYCDM = "0";
            if (qjlsh == "1")
            {
                CLYCDM = "1";
                IList<OD_SB_SBXX> list = BLLInstance.CreateOD_SB_SBXX().GetModelList("");
                if (list != null && list.Count > 0)
                {
                    // The sort is by the numeric value of QJLSH and the last value is parsed as
                    // a long. Every stored QJLSH must therefore be numeric text, or
                    // Convert.ToInt64 throws.
                    list = list.ToList().OrderBy(o => { long v; long.TryParse(o.QJLSH, out v); return v; }).ToList();
                    qjlsh = (Convert.ToInt64(list[list.Count - 1].QJLSH) + 1).ToString();
                }
            }
            // All amounts are zero and most codes are empty. QSSQ, LRRQ, XGRQ and CLTIMESTAMP use
            // OD_SB_Date.MonthDate, and ZZSQ is the last day of the month given by MonthYearInt
            // and MonthMonthInt, since DateTime.DaysInMonth returns 28 to 31.
            OD_SB_SBXX model = new OD_SB_SBXX
            {
                NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                PZZL_DM = "",
                ZSXM_DM = ZSPM,
                SSSQ = sssq,
                QJLSH = qjlsh,
                SBBZ = 1,
                JZPath = "",
                SBRQ = DateTime.Now,
                QSSQ = OD_SB_Date.MonthDate,
                ZZSQ = new DateTime((int)OD_SB_Date.MonthYearInt, (int)OD_SB_Date.MonthMonthInt, DateTime.DaysInMonth((int)OD_SB_Date.MonthYearInt, (int)OD_SB_Date.MonthMonthInt)),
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
                CLYCDM = CLYCDM,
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
                JMZT = string.Empty
            };
            // Only the 消费税 case stores the record. SZLB comes from report 214's definition,
            // PZZL_DM is "300", and any rows already stored for the taxpayer with that PZZL_DM and
            // period are deleted first.
            if (SZ == "消费税")
            {
                model.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(214).SZLB;
                model.PZZL_DM = "300";
                List<OD_SB_SBXX> SB_SBXX_ZzsList2
                            = BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'",
                                (PublicInfo.Sys_Comp.NSRSBH ?? "").Replace("'", "''"), model.PZZL_DM, (model.SSSQ ?? "").Replace("'", "''")));
                if (SB_SBXX_ZzsList2 != null && SB_SBXX_ZzsList2.Count > 0)
                {
                    foreach (OD_SB_SBXX item in SB_SBXX_ZzsList2)
                    {
                        OD_SB_SBXX Model = item;
                        BLLInstance.CreateOD_SB_SBXX().Delete(Model.BXH);
                    }
                }
                BLLInstance.CreateOD_SB_SBXX().Add(model);
            }
        }


        #endregion 扩展

        #endregion 报表更正申报

        #region 事件触发

        /// <summary>
        /// ChangeEventTrigger
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        public void changeEventTrigger(int row, int col)
        {
            // Raises the change handler with a synthetic event for the given cell. Only sheet 264
            // reacts: it checks the choice cell when (row, col) is that cell, and it recomputes
            // its totals in every case.
            ChangeEventArgs e = new ChangeEventArgs(null, row, col);
            fpSpread1_Change(null, e);
        }

        #region OD_XF_Com_dqdqzxsbb_DC sheetTag= 2601


        //添加后续行对应的公式
        //主要是检查合计和最后一行是否相等
        //存在一个问题，如果出现一行，那么合计行也会出现，此时也需要检查
        private void AddLineFormula()
        {
            // Sets column 14 of every line row on sheet 2601 to column J minus M minus N of the
            // same row. Columns J, M and N are the ones SaveOD_XF_Com_dqdqzxsbb_DC stores as
            // BQYNSE, JMSE and BQYJSE, and column 14 is stored as BQYBTSE.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 2601)//定期定额税费表
            {
                int rowcount = sv.RowCount;
                // With 6 rows only row 4 is a line, and it gets J5-M5-N5. Otherwise rows 4 to
                // RowCount - 2 each get the formula with their own 1-based row number. Example:
                // row index 6 gets J7-M7-N7.
                if (rowcount == 6)//只有一行应该是初始行本地表里面存在的那条
                {
                    sv.Cells[4, 14].Formula = "J5-M5-N5";
                }
                else
                {
                    for (int i = 4; i < sv.RowCount - 1; i++)
                    {
                        sv.Cells[i, 14].Formula = "J" + (i + 1) + "-M" + (i + 1) + "-N" + (i + 1);
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
