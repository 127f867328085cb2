/*
 * Drives a tax-return workbook in a FarPoint spread. It builds the list of report entries for this
 * tax category, turns them into sheets, fills each sheet from stored records the first time it is
 * shown, and writes sheets back through the BLL factories. The Shown handler calls
 * LoadOD_XMLFileInfo, lets FpSOperater create the sheets, then forces the first activation; later
 * activations do work in fpSpread1_ActiveSheetChanged only after bIsClickSheet is set, and that
 * handler calls Load_SB_Data with the sheet Tag, which matches OD_BB_BXX.BDH. Each save method
 * finds or creates the OD_BB_BSY header for taxpayer, report and period, updates it, then replaces
 * its lines with DeleteAddTran keyed by BXH. pubXMLFileLst is the shared state, holding the load,
 * formula and editing flags that saving, declaring and exporting read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Microsoft.VisualBasic;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Forms;

using System.IO;
using System.Xml.Linq;
using System.Collections;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_Xfs_TL : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// One entry per report definition, matched to a sheet through OD_BB_BXX.BDH equal to the
        /// sheet Tag. Save_SB_All and tsbExport_Click index this list with the same i they use for
        /// fpSpread1.Sheets, so the list order has to stay the sheet order. tsbSelect_Click
        /// replaces the whole list.
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged: the handler does nothing while this is false and
        /// clears it before loading. It is set by the sheet-tab click, by the Shown handler and by
        /// the loops that step through every sheet, so a sheet switch made in code without setting
        /// it does not reload the sheet.
        /// </summary>
        private bool bIsClickSheet = false;

        /// <summary>
        /// Only the designer controls are built here; report entries and sheet data are loaded in
        /// the Shown handler, after the form has a size.
        /// </summary>
        public frmOD_Xfs_TL()
        {
            InitializeComponent();
        }
        #region 年度、月份、季度统一方法
        /// <summary>
        /// Period key used as SSSQ when looking up and saving headers. When the 申报期限 setting equals
        /// "30" the season string is returned, otherwise the month string; the same test selects
        /// season or month in the helpers below and in most methods of the form.
        /// </summary>
        private string GetSq()
        {
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限)== "30")
            {
                return OD_SB_Date.SeasonString;
            }
            else
            {
                return OD_SB_Date.MonthString;
            }
        }
        /// <summary>
        /// Same season-or-month switch as GetSq, returning the L variants of the period strings.
        /// </summary>
        private string GetSqL()
        {
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限) == "30")
            {
                return OD_SB_Date.SeasonStringL;
            }
            else
            {
                return OD_SB_Date.MonthStringL;
            }
        }
        //申报所属期属性(不带SBSXDM)
        private string GetSqP()
        {
            // Same season-or-month switch, returning the P variants of the period strings.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限) == "30")
            {
                return OD_SB_Date.SeasonStringP;
            }
            else
            {
                return OD_SB_Date.MonthStringP;
            }
        }
        //获取上一属期
        private string GetSqLast()
        {
            // Previous period, chosen by the same season-or-month switch.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限) == "30")
            {
                return OD_SB_Date.SeasonStringLast;
            }
            else
            {
                return OD_SB_Date.MonthStringLast;
            }
        }
        #endregion

        /// <summary>
        /// Span text written into the title row of the sheet tagged 274, by the same
        /// season-or-month switch.
        /// </summary>
        private string GetSpanString()
        {
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限) == "30")
            {
                return OD_SB_Date.SeasonSpanString;
            }
            else
            {
                return OD_SB_Date.MonthSpanString;
            }
        }

        /// <summary>
        /// Rebuilds pubXMLFileLst from the report definitions of the 兰州消费税 category. Entries get an
        /// absolute template path under the BBBY folder, must-fill reports start visible, optional
        /// ones become visible when the taxpayer has a saved selection for the period, and the
        /// configured filing method removes one of the reports 274 or 2701. The list is then
        /// replaced with whatever OD_SB_Special.DealXMLOnlyDecember returns.
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Cleared first because tsbSelect_Click calls this method again on a fresh list and
            // the Shown handler calls it on the initial one.
            this.pubXMLFileLst.Clear();
            List<OD_BB_BXX> _listdata = BLLInstance.CreateOD_BB_BXX().GetModelList((int)EnumOD_SB_UISZDM.兰州消费税) as List<OD_BB_BXX>;
            // OrderNo fixes the entry order, which becomes the sheet order that the index-based
            // loops of saving and exporting rely on.
            _listdata = _listdata.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < _listdata.Count; i++)
            {
                // New entries start with IsLoadXML and IsLoadData false, so the sheet template and
                // the stored data are each read once, on the first activation of the sheet.
                // IsVisible starts equal to IsMust, so a must-fill report is visible whether or
                // not it was selected.
                OD_XMLFileInfoEx ex = new OD_XMLFileInfoEx
                {
                    OD_BB_BXX = _listdata[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\OnlineDeclare\\BBBY", _listdata[i].XmlPath),
                    IsMust = _listdata[i].IsMust == 1 ? true : false,
                    IsVisible = _listdata[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                // Entries are added in OrderNo order; the removals below are the only
                // reordering-free changes before DealXMLOnlyDecember.
                this.pubXMLFileLst.Add(ex);
            }
            // The 城市维护建设税教育费附加地方教育附加申报方式选择 setting picks between the two surtax sheets: "Y" drops
            // the entry with BDH 274, while null, empty or "N" drops the entry with BDH 2701. Any
            // other value keeps both entries.
            string strXfspz = new OD_SB_Config().GetValue(EnumOD_SB_Config.城市维护建设税教育费附加地方教育附加申报方式选择);
            if (strXfspz != null && !string.IsNullOrEmpty(strXfspz))
            {
                if (strXfspz == "Y")
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        // Removal inside the index loop shifts later entries down by one; the loop
                        // then continues with the next index.
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 274)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                        }
                    }
                }
            }

            // A null, empty or "N" setting leaves 274 in the list and removes 2701 instead.
            if (strXfspz == null || strXfspz == "" || strXfspz == "N")
            {
                for (int i = 0; i < pubXMLFileLst.Count; i++)
                {
                    if (pubXMLFileLst[i].OD_BB_BXX.BDH == 2701)
                    {
                        pubXMLFileLst.Remove(pubXMLFileLst[i]);
                    }
                }
            }

            // Period key for the saved report selection, with the usual switch to the season
            // string when 申报期限 is "30".
            string sq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限)=="30")
            {
                sq = OD_SB_Date.SeasonString;
            }

            // Saved selection for this taxpayer, category and period. Each selected BDH makes the
            // first matching entry visible; the break stops at that match. A selected BDH with no
            // entry, for example one removed above, changes nothing.
            List<OD_BB_BXXSel> listSel = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.兰州消费税, sq) as List<OD_BB_BXXSel>;
            for (int i = 0; i < listSel.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (listSel[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }

            // The returned list replaces pubXMLFileLst, so whatever filtering this helper applies
            // takes effect last and is what the sheets are built from.
            this.pubXMLFileLst = OD_SB_Special.DealXMLOnlyDecember(this.pubXMLFileLst);
        }
        /// <summary>
        /// Fills the sheet tagged inBDH from stored records, at most once per entry. It finds the
        /// sheet, requires the template to be loaded, refreshes the formula toggle for the sheet on
        /// every call, and only on the first call dispatches to the loader for that report. A BDH
        /// of 2701 has no loader here, so that sheet keeps its template contents.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // Fallback when no sheet carries the Tag: the loaders then write into a detached
            // SheetView that is not shown. When several sheets match, the loop keeps the last one.
            SheetView sv = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (Convert.ToInt32(fpSpread1.Sheets[i].Tag) == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }
            // Precondition: FpSOperater.LoadSpreadSheetActiveEx must have loaded the template for
            // this entry, otherwise an exception is thrown before any cell is touched.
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
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // Runs before the IsLoadData test, so the formula checkbox is restored from
                    // the entry each time the sheet becomes active, even when the data itself is
                    // not reloaded.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, this.tsbFormula, this.fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        // The sheet was filled earlier in this session; returning here keeps
                        // whatever the user has typed instead of overwriting it with stored
                        // values.
                        return;
                    }
                    // Marked before the loader runs, so a later visit to this sheet does not
                    // reload from the database even if the user has changed cells since.
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            // Dispatch by report number; each branch is independent, and a BDH with no branch
            // leaves the sheet as the template built it.
            if (inBDH == 270)
            {
                Load_TL_ZB(sv);
            }
            if (inBDH == 271)
            {
                Load_TL_JM(sv);
            }
            if (inBDH == 272)
            {
                Load_TL_DSDJ(sv);
            }
            if (inBDH == 273)
            {
                Load_XF_Jmmxb(sv);
            }        
            if (inBDH == 274)
            {
                LoadOD_XF_Com_Fjsfb_TL(sv);
            }
        }

        /// <summary>
        /// Fills the sheet tagged 270. Title rows get the period span, taxpayer name and number,
        /// and the fill date from the stored header's LRSJ, or today when there is no header.
        /// Stored lines go to row LC + 5: the first returned line writes columns 2 to 4, the others
        /// write column 1, which mirrors SaveSheet1. A new return starts with the formula check on.
        /// </summary>
        private void Load_TL_ZB(SheetView sv)
        {
            string sq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }
            // Header lookup by taxpayer number, report 270 and period; null means nothing has been
            // saved for this period yet.
            OD_BB_BSY mdl_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 270, sq);
            // Month span by default, replaced by the season span when 申报期限 is "30".
            sv.Cells[2, 0].Text = OD_SB_Date.MonthSpanString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限) == "30")
            {
                sv.Cells[2, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[3, 3].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // A stored header shows its own entry date, so reopening a saved return keeps the date
            // it was last saved with.
            if(mdl_BSY!=null)
                sv.Cells[4, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(mdl_BSY.LRSJ).ToString("yyyy年MM月dd日"));               
            else
                sv.Cells[4, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            // SFGSJY stores whether the formula check was on at the last save: 1 turns it on,
            // anything else turns it off. The handler is also called directly so the formula state
            // is written even when Checked already had that value and no CheckedChanged event
            // would fire.
            if (mdl_BSY != null)
            {
                if (mdl_BSY.SFGSJY == 1)
                {
                     
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                  
                }
                else            
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Lines are fetched by the header key BXH; the list order decides which record is
                // treated as the first line below.
                IList<OD_XF_TL_ZB> ilist = BLLInstance.CreateOD_XF_TL_ZB().GetModelList("BXH=" + mdl_BSY.BXH);
                for (int i = 0; i < ilist.Count; i++)
                {
                    // The first record fills quantity, sales and tax in columns 2 to 4 of its row.
                    // Cells whose text contains "--" are left alone, which keeps marked-off cells
                    // intact.
                    if (i == 0)
                    {
                        if (!sv.Cells[ilist[i].LC + 5, 2].Text.Contains("--"))
                        {
                            sv.Cells[ilist[i].LC + 5, 2].Text = ilist[i].XSSL.ToString();
                        }
                        if (!sv.Cells[ilist[i].LC + 5, 3].Text.Contains("--"))
                        {
                            sv.Cells[ilist[i].LC + 5, 3].Text = ilist[i].XSE.ToString();
                        }
                        if (!sv.Cells[ilist[i].LC + 5, 4].Text.Contains("--"))
                        {
                            sv.Cells[ilist[i].LC + 5, 4].Text = ilist[i].YNSE.ToString();
                        }
                    }
                    else
                    {
                        // Later records fill only column 1. For example, a record with LC 3 writes
                        // its YNSE into row 8, column 1.
                        if(!sv.Cells[ilist[i].LC+5,1].Text.Contains("--"))
                        {
                            sv.Cells[ilist[i].LC + 5, 1].Text = ilist[i].YNSE.ToString();
                        }                        
                    }
                    // Ends any pending cell edit after each record so the written text is
                    // committed before the next one.
                    this.fpSpread1.StopCellEditing();
                }
            }
            else
            {
                // No stored header: the formula check starts on for a new return.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Fills the sheet tagged 271 the same way, with the title rows one row higher than on
        /// sheet 270. Every stored line writes columns 2 to 4 at row LC + 5; SaveSheet2 stores a
        /// single line with LC 1, so in practice row 6 is filled.
        /// </summary>
        private void Load_TL_JM(SheetView sv)
        {
            string sq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }
            OD_BB_BSY mdl_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 271, sq);
            // Period span, switched to the season span when 申报期限 is "30".
            sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限) == "30")
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 3].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (mdl_BSY != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(mdl_BSY.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (mdl_BSY != null)
            {
                if (mdl_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Lines for this header; cells containing "--" are skipped so marked-off cells
                // keep their text.
                IList<OD_XF_TL_JM> ilist = BLLInstance.CreateOD_XF_TL_JM().GetModelList("BXH=" + mdl_BSY.BXH);
                for (int i = 0; i < ilist.Count; i++)
                {
                    if (!sv.Cells[ilist[i].LC + 5, 2].Text.Contains("--"))
                    {
                        sv.Cells[ilist[i].LC + 5, 2].Text = ilist[i].BQJMSL.ToString();
                    }
                    if (!sv.Cells[ilist[i].LC + 5, 3].Text.Contains("--"))
                    {
                        sv.Cells[ilist[i].LC + 5, 3].Text = ilist[i].BQJMXSE.ToString();
                    }
                    if (!sv.Cells[ilist[i].LC + 5, 4].Text.Contains("--"))
                    {
                        sv.Cells[ilist[i].LC + 5, 4].Text = ilist[i].BQJMSE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }


            // Commits any edit left open after filling the sheet.
            this.fpSpread1.StopCellEditing();
        }
        //代收代缴税额计算表
        private void Load_TL_DSDJ(SheetView sv)
        {
            // Fills the sheet tagged 272. Title rows hold the period span, the taxpayer name and
            // the fill date. Stored lines go to row LC + 4, columns 1 and 2. The loop starts at
            // index 1, skipping the first record, which SaveSheet3 writes with fixed values rather
            // than cell contents; for example LC 2 fills row 6.
            string sq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }
            // Header for report 272 in the current period; null means a new return with the
            // formula check on.
            OD_BB_BSY mdl_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 272, sq);
            sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限) == "30")
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            if (mdl_BSY != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(mdl_BSY.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (mdl_BSY != null)
            {
                if (mdl_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Lines for this header; the first returned record is assumed to be the fixed LC 1
                // line and is not shown.
                IList<OD_XF_TL_DSDJ> OD_XF_TL_DSDJilist = BLLInstance.CreateOD_XF_TL_DSDJ().GetModelList("BXH=" + mdl_BSY.BXH);
                for (int i = 1; i < OD_XF_TL_DSDJilist.Count; i++)
                {
                    if (!sv.Cells[OD_XF_TL_DSDJilist[i].LC + 4, 1].Text.Contains("--"))
                    {
                        sv.Cells[OD_XF_TL_DSDJilist[i].LC + 4, 1].Text = OD_XF_TL_DSDJilist[i].FJMSTL.ToString();
                    }
                    if (!sv.Cells[OD_XF_TL_DSDJilist[i].LC + 4, 2].Text.Contains("--"))
                    {
                        sv.Cells[OD_XF_TL_DSDJilist[i].LC + 4, 2].Text = OD_XF_TL_DSDJilist[i].JMSTL.ToString();
                    }                    
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }


            // Commits any open edit after the sheet has been filled.
            this.fpSpread1.StopCellEditing();
        }

        //城市维护建设税、教育费附加、地方教育附加税（费）申报表
        private void LoadOD_XF_Com_Fjsfb_TL(SheetView sv)
        {
            // Fills the surtax sheet tagged 274. Header cells come from the company profile; with
            // no stored header, defaults are seeded from configuration and from the sheet-270
            // data, otherwise the stored header and lines are restored and cell locks are set per
            // line category. Errors are logged and not shown, so a failure leaves the sheet partly
            // filled.
            try
            {
                string sq = GetSq();
                // The header is looked up with the fixed report number 274, matching
                // SaveOD_XF_Com_Fjsfb_TL.
                OD_BB_BSY mdl_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 274, sq);//保存主信息的基础信息

                // Title cells: period span, taxpayer number, today's date and name. The
                // registration type cell shows its text followed by the code.
                sv.Cells[2, 0].Text = GetSpanString();
                sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;
                // Industry text comes from the industry table by the company's HYDM; an unknown
                // code leaves the cell empty.
                OD_BB_DM_HYDMMX mdl = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                if (mdl != null)
                {
                    sv.Cells[4, 14].Text = mdl.MC + " " + mdl.DM;
                }
                else
                {
                    sv.Cells[4, 14].Text = "";
                }

                sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();
                // RowCount - 3 is the signature row; its position follows the sheet's current
                // length, so it moves when lines are added or removed.
                sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();

                // No stored header: seed the first line and the rates from configuration and, when
                // possible, the base from the saved sheet-270 lines.
                if (mdl_BSY == null)
                {
                    // Item code from the 期初 analysis for "xfs"; the first line's name is set only
                    // when both the code and its text are found.
                    string dm = AnanlysisQC.Fjsf_ZSPMDM("xfs");
                    if (!string.IsNullOrEmpty(dm))
                    {
                        string zspmmc = OD_BB_CodeToText.OD_DM_ZSPM(dm);
                        if (!string.IsNullOrEmpty(zspmmc))
                        {
                            sv.Cells[10, 0].Text = zspmmc;
                        }
                    }
                    // Configured rates go into column 11 of rows 10 to 12 as text; they are not
                    // converted here.
                    string ynae = new OD_SB_Config().GetValue(EnumOD_SB_Config.城市维护建设税计税依据);
                    sv.Cells[10, 11].Text = ynae;
                    string yna = new OD_SB_Config().GetValue(EnumOD_SB_Config.教育费附加税率);
                    sv.Cells[11, 11].Text = yna;
                    string yn = new OD_SB_Config().GetValue(EnumOD_SB_Config.地方教育附加税率);
                    sv.Cells[12, 11].Text = yn;
                    // Checked against the sheet's own Tag, so the sheet-270 copy happens only when
                    // this SheetView really is the 274 sheet.
                    if (Convert.ToInt32(sv.Tag) == 274)//选中是城建国地方基础的sheet
                    {
                        // IFCZ reports "Y" when the entry for report 270 is visible, meaning that
                        // sheet is part of this return.
                        if (IFCZ(270) == "Y")   //当原消费税勾选的情况下
                        {
                            OD_BB_BSY mdl_BSY1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                                                                                         270,
                                                                                         sq);//保存主信息的基础信息
                            if (mdl_BSY1 != null)
                            {
                                List<OD_XF_TL_ZB> ilist_yys = BLLInstance.CreateOD_XF_TL_ZB().GetModelList("BXH = " + mdl_BSY1.BXH);
                                if (ilist_yys != null && ilist_yys.Count > 0)
                                {
                                    // YNSE of the stored line with LC 7 becomes the base for all
                                    // three surtax lines; a YNSE of 1200 puts 1200 into column 4
                                    // of rows 10, 11 and 12.
                                    decimal d = Convert.ToDecimal(ilist_yys.Find(o => o.LC==7).YNSE);
                                    sv.Cells[10, 4].Text = d.ToString();
                                    sv.Cells[11, 4].Text = d.ToString();
                                    sv.Cells[12, 4].Text = d.ToString();
                                }
                            }
                        }
                    }

                    // NSRLB 1 sets the small-scale choice to "否"; 2, 3 and any other value set it
                    // to "是".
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
                    else
                    {
                        //不明
                        sv.Cells[14, 9].Text = "是";
                    }

                    // Synthetic change at row 10, column 2. The small-scale message in
                    // fpSpread1_Change is shown only for the RowCount - 6 row, so this call mainly
                    // recomputes the derived columns and totals.
                    FarPoint.Win.Spread.ChangeEventArgs args = new FarPoint.Win.Spread.ChangeEventArgs(null, 10, 2);

                    fpSpread1_Change(null, args);
                    // Lets pending UI work run before the open edit is committed.
                    Application.DoEvents();
                    this.fpSpread1.StopCellEditing();
                }
                else
                {
                    // Stored header: restore the formula check from SFGSJY the same way the other
                    // loaders do.
                    if (mdl_BSY.SFGSJY == 1)
                    {
                        this.tsbFormula.Checked = true;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        this.tsbFormula.Checked = false;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    // Fjsfb_1 holds the single header record and Fjsfb_2 one record per line, both
                    // keyed by the header's BXH.
                    IList<OD_XF_Com_Fjsfb_1> ilist_fjsfb1 = BLLInstance.CreateOD_XF_Com_Fjsfb_1().GetModelList("BXH = " + mdl_BSY.BXH);
                    IList<OD_XF_Com_Fjsfb_2> ilist_fjsfb2 = BLLInstance.CreateOD_XF_Com_Fjsfb_2().GetModelList("BXH = " + mdl_BSY.BXH);
                    // The stored header record overrides the profile values written above; the
                    // date cell is still set to today.
                    if (ilist_fjsfb1.Count > 0)
                    {
                        sv.Cells[1, 1].Text = string.Format(PublicInfo.Sys_Comp.NSRSBH);
                        sv.Cells[2, 0].Text = GetSpanString();
                        sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        sv.Cells[3, 6].Text = ilist_fjsfb1[0].MC;
                        // DJLB is assigned to Value rather than Text, so a combo cell selects by
                        // its stored value.
                        sv.Cells[3, 17].Value = ilist_fjsfb1[0].DJLB;
                        sv.Cells[4, 6].Text = ilist_fjsfb1[0].DJZCLXDM;
                        sv.Cells[4, 14].Text = ilist_fjsfb1[0].SSHYDM;
                        sv.Cells[4, 18].Text = ilist_fjsfb1[0].SFZJLXDM;
                        sv.Cells[5, 6].Text = ilist_fjsfb1[0].SFZJHM;
                        sv.Cells[5, 15].Text = ilist_fjsfb1[0].LXFS;
                        sv.Cells[sv.RowCount - 3, 1].Text = ilist_fjsfb1[0].NSRQZ;
                        sv.Cells[sv.RowCount - 3, 6].Text = ilist_fjsfb1[0].DLRQZ.ToString();
                        sv.Cells[sv.RowCount - 3, 16].Text = ilist_fjsfb1[0].DLRSFZH.ToString();
                    }
                    // With no stored lines the sheet keeps its template lines and the formula
                    // check is switched on instead.
                    if (ilist_fjsfb2.Count > 0)
                    {
                        // The 合计 row (RowCount - 7) is saved as the last record: it is not loaded as a line, so
                        // it keeps its name and empty bases, and the change call below works out its sums.
                        for (int i = 0; i < ilist_fjsfb2.Count && i + 10 < sv.RowCount - 7; i++)
                        {
                            // The category text of the stored item code decides which base columns
                            // are editable: 增值税 opens columns 2 and 3, 营业税 opens column 7, 消费税
                            // opens column 4. Open cells are white (255) and locked ones grey
                            // (238).
                            string lb = OD_BB_CodeToText.OD_DM_ZSPM_LB(ilist_fjsfb2[i].SFZLX);
                            if (lb == "增值税")
                            {
                                sv.Cells[i + 10, 2].Locked = false;
                                sv.Cells[i + 10, 2].BackColor = Color.FromArgb(255, 255, 255);
                                sv.Cells[i + 10, 3].Locked = false;
                                sv.Cells[i + 10, 3].BackColor = Color.FromArgb(255, 255, 255);
                                sv.Cells[i + 10, 4].Locked = true;
                                sv.Cells[i + 10, 4].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 7].Locked = true;
                                sv.Cells[i + 10, 7].BackColor = Color.FromArgb(238, 238, 238);
                            }
                            else if (lb == "营业税")
                            {
                                sv.Cells[i + 10, 2].Locked = true;
                                sv.Cells[i + 10, 2].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 3].Locked = true;
                                sv.Cells[i + 10, 3].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 4].Locked = true;
                                sv.Cells[i + 10, 4].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 7].Locked = false;
                                sv.Cells[i + 10, 7].BackColor = Color.FromArgb(255, 255, 255);
                            }
                            else if (lb == "消费税")
                            {
                                sv.Cells[i + 10, 2].Locked = true;
                                sv.Cells[i + 10, 2].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 3].Locked = true;
                                sv.Cells[i + 10, 3].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 4].Locked = false;
                                sv.Cells[i + 10, 4].BackColor = Color.FromArgb(255, 255, 255);
                                sv.Cells[i + 10, 7].Locked = true;
                                sv.Cells[i + 10, 7].BackColor = Color.FromArgb(238, 238, 238);
                            }
                            // The item code is kept in the cell Tag while the Text shows its name;
                            // SaveOD_XF_Com_Fjsfb_TL converts the text back to a code.
                            sv.Cells[i + 10, 0].Tag = ilist_fjsfb2[i].SFZLX.ToString();
                            sv.Cells[i + 10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(ilist_fjsfb2[i].SFZLX.ToString());
                            if (!sv.Cells[i + 10, 2].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 2].Text = ilist_fjsfb2[i].YBZZS.ToString();
                            }
                            if (!sv.Cells[i + 10, 3].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 3].Text = ilist_fjsfb2[i].MDSE.ToString();
                            }
                            if (!sv.Cells[i + 10, 4].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 4].Text = ilist_fjsfb2[i].XFSE.ToString();
                            }
                            if (!sv.Cells[i + 10, 7].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 7].Text = ilist_fjsfb2[i].YYSE.ToString();
                            }
                            if (!sv.Cells[i + 10, 8].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 8].Text = ilist_fjsfb2[i].HJ.ToString();
                            }
                            if (!sv.Cells[i + 10, 11].Text.Contains("--"))
                            {
                                // The rate is stored as a fraction and shown multiplied by 100:
                                // 0.07 displays as 7.00. Saving divides by 100 again.
                                sv.Cells[i + 10, 11].Text = (ilist_fjsfb2[i].SLHZSL * 100).ToString();
                            }
                            if (!sv.Cells[i + 10, 14].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 14].Text = ilist_fjsfb2[i].BQYNSE.ToString();
                            }
                            if (!sv.Cells[i + 10, 15].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 15].Text = ilist_fjsfb2[i].JMXZDM.ToString();
                            }
                            if (!sv.Cells[i + 10, 18].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 18].Text = ilist_fjsfb2[i].JME.ToString();
                            }
                            // The whole-sheet choice fields are stored on every line record; the
                            // first record's BY1 to BY4 refill fixed row 14. Save and validation
                            // read them from row RowCount - 6, which is row 14 when the sheet has
                            // 20 rows.
                            sv.Cells[14, 9].Value = ilist_fjsfb2[0].BY1;
                            sv.Cells[14, 14].Text = ilist_fjsfb2[0].BY2;
                            sv.Cells[14, 18].Text = ilist_fjsfb2[0].BY3;
                            sv.Cells[14, 22].Text = ilist_fjsfb2[0].BY4;
                            if (!sv.Cells[i + 10, 20].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 20].Text = ilist_fjsfb2[i].BY5.ToString();
                            }
                            if (!sv.Cells[i + 10, 21].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 21].Text = ilist_fjsfb2[i].BQYJSE.ToString();
                            }
                            if (!sv.Cells[i + 10, 22].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 22].Text = ilist_fjsfb2[i].BQYBTSE.ToString();
                            }
                        }
                        // Called with null arguments, so the message branch in the change handler
                        // is skipped and only the per-line and total sums are recomputed.
                        fpSpread1_Change(null, null);
                    }
                    else
                    {
                        this.tsbFormula.Checked = true;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                }

                // A configured 附加税费征收品目 code overrides the first line's name after loading,
                // whether or not data was restored.
                string zspm = new OD_SB_Config().GetValue(EnumOD_SB_Config.附加税费征收品目);
                if (!string.IsNullOrEmpty(zspm))
                {
                    sv.Cells[10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(zspm);
                }
                // NSRLB 1 forces "否" and locks that single cell so the choice cannot be changed.
                if (PublicInfo.Sys_Comp.NSRLB == 1)
                {
                    sv.Cells[14, 9].Text = "否";
                    FpSOperater.LockBlock(sv, 14, 14, 9, 9);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; the user sees the partly filled sheet without a
                // message.
                Log.Error("消费税附加税费表", ex);
            }
        }
        /// <summary>
        /// Validates one sheet before it is saved, showing a warning and returning false on the
        /// first problem found. Sheets 270 to 273 have fixed required cells; sheet 273 also rejects
        /// duplicate reduction codes. Sheet 274 is checked only while the formula check is on,
        /// covering the header fields, each line's reduction code and amounts, and the small-scale
        /// choice. Any other Tag passes.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            //停止编辑
            this.fpSpread1.StopCellEditing();
            //固定公示sheet中单元格的操作
            if (Convert.ToInt32(sv.Tag) == 270)
            {
                // A false result from FpSOperater.IsCellEmpty for this block stops the save of
                // sheet 270.
                if (!FpSOperater.IsCellEmpty(sv, 5, 0, 1))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n有必填项没有填写数据，不能保存！");
                    return false;
                }
            }
            //固定公示sheet中单元格的操作
            if (Convert.ToInt32(sv.Tag) == 271)
            {
                // Sheet 271 checks a block whose size follows the sheet length, starting at row 5.
                if (!FpSOperater.IsCellEmpty(sv, 5, 0, sv.RowCount - 6))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n应税消费品名称没有填写数据，不能保存！");
                    return false;
                }
            }
            if (Convert.ToInt32(sv.Tag) == 272)
            {
                // Sheet 272 checks a block starting at row 6 whose size follows the sheet length.
                if (!FpSOperater.IsCellEmpty(sv, 6, 0, sv.RowCount - 7))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n应税消费品名称没有填写数据，不能保存！");
                    return false;
                }
            }

            if (Convert.ToInt32(sv.Tag) == 273)
            {
                // Every line between row 7 and the total row must have a reduction item name in
                // column 4; the last row is the total and is not checked.
                for (int i = 7; i < sv.RowCount - 1; i++)
                {
                    if (sv.Cells[i, 4].Text == "")
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n减免项目名称没有填写数据，不能保存！");
                        return false;
                    }
                }

                // Column 2 of rows 7 up to the last row supplies the reduction codes, cut to their
                // first ten characters before the duplicate test.
                List<string> JmCodeList = GetCodeList(sv, 7, sv.RowCount, 2, 3);
                bool hasDuplicates= SFCF(JmCodeList);
                if(hasDuplicates)
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n减免项目有重复项，不能保存！");
                    return false;
                }

            }
            // The header and line checks for sheet 274 run only while the formula check is on;
            // with it off, sheet 274 passes without checks.
            if (this.tsbFormula.Checked)
            {
                if (Convert.ToInt32(sv.Tag) == 274)
                {
                    // Header fields are checked in a fixed order and the first empty one is
                    // reported. The messages count rows from 1, so cell row 3 is reported as 第4行.
                    if (sv.Cells[3, 6].Text == "" || sv.Cells[3, 6].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 4 + "行名称不能为空，请选择名称！");
                        return false;
                    }
                    else if (sv.Cells[3, 17].Text == "" || sv.Cells[3, 17].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 4 + "行登记类别不能为空，请选择登记！");
                        return false;
                    }

                    else if (sv.Cells[4, 18].Text == "" || sv.Cells[4, 18].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行身份证件类型不能为空，请选择身份证件类型！");
                        return false;
                    }
                    else if (sv.Cells[4, 6].Text == "" || sv.Cells[4, 6].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行登记注册类型不能为空，请选择登记注册类型！");
                        return false;
                    }
                    else if (sv.Cells[4, 14].Text == "" || sv.Cells[4, 14].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行所属行业不能为空，请选择所属行业！");
                        return false;
                    }
                    else if (sv.Cells[5, 6].Text == "" || sv.Cells[5, 6].Text == null)
                    {

                        MessageEx.ShowWarnMsg("系统提示", "第" + 6 + "行身份证件号码不能为空，请选择身份证件号码！");
                        return false;

                    }
                    else if (sv.Cells[5, 15].Text == "" || sv.Cells[5, 15].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 6 + "行联系方式不能为空，请选择联系方式！");
                        return false;
                    }
                    else
                    {

                        //税额减免性质代码不能为空
                        //减免金额不为0
                        for (int i = 10; i <= sv.RowCount - 7; i++)
                        {
                            // Rows 10 through RowCount - 7 are checked. A reduction amount above
                            // zero in column 18 requires a reduction code in column 15; the
                            // message reports i + 1, so cell row 10 is reported as row 11.
                            if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text) > new decimal(0.00))
                            {
                                if (sv.Cells[i, 15].Text == "" || sv.Cells[i, 15].Text == null)
                                {
                                    MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行减免性质代码不能为空，请选择减免性质代码！");
                                    return false;
                                }
                            }
                            // Amount already paid in column 21 may not exceed the amount due in
                            // column 14; with 80 paid against 50 due the save stops.
                            if (sv.Cells[i, 21].Text != "" && sv.Cells[i, 21].Text != null)
                            {
                                if (Convert.ToDecimal(sv.Cells[i, 21].Text.ToString()) > OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text))
                                {
                                    MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行本期已缴税（费）额不应大于本期应纳税（费）额");
                                    return false;
                                }
                            }
                            // Reduction amount in column 18 may not exceed the amount due in
                            // column 14; 120 against 100 stops the save.
                            if (sv.Cells[i, 18].Text != "" && sv.Cells[i, 18].Text != null)
                            {
                                if (Convert.ToDecimal(sv.Cells[i, 18].Text.ToString()) > OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text))
                                {
                                    MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "减免额必须小于等于本期应纳税（费）额");
                                    return false;
                                }
                            }

                        }

                        // The small-scale choice in row RowCount - 6, column 9 must have a value.
                        if (sv.Cells[sv.RowCount - 6, 9].Value == null)
                        {
                            MessageEx.ShowOkMsg("系统提示", "本期是否适用增值税小规模纳税人减征政策没有选择，请选择！");
                            return false;
                        }

                        // A negative value, or one that does not convert to an integer, is treated
                        // as no choice and shows the same prompt.
                        try
                        {
                            if (Convert.ToInt32(sv.Cells[sv.RowCount - 6, 9].Value.ToString()) < 0)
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
            }
            // Reached when no check applies or all checks pass.
            return true;
        }

        /// <summary>
        /// Collects codes from a block: rows fromRow to toRow - 1 and columns fromColumn to
        /// toColumn - 1. Empty cells and cells reading exactly "--" are skipped; the rest
        /// contribute their first ten characters, so "1234567890 name" yields "1234567890".
        /// </summary>
        private List<string> GetCodeList(FarPoint.Win.Spread.SheetView sheet, int fromRow, int toRow, int fromColumn, int toColumn)
        {
            List<string> strList = new List<string>();
            for (int i = fromRow; i < toRow; i++)
            {
                for (int j = fromColumn; j < toColumn; j++)
                {
                    if (sheet.Cells[i, j].Text != "" && sheet.Cells[i, j].Text != "--")
                    {
                        // Substring(0, 10) needs at least ten characters in the cell text; the
                        // code part of a picked entry is assumed to occupy that prefix.
                        string code = sheet.Cells[i, j].Text.Substring(0, 10);
                        strList.Add(code);
                    }
                }
            }
            if (strList != null)
            {
                return strList;
            }
            return null;
        }

        /// <summary>
        /// Returns true when at least one pair of equal codes exists. Each equal pair found
        /// decrements count, so any duplicate leaves count below the list length: for ["A", "B",
        /// "A"] the pair at 0 and 2 gives count 2 against length 3, so the result is true.
        /// </summary>
        private bool SFCF(List<string> jmCodeList)
        {
            int count = jmCodeList.Count;
            if (jmCodeList != null && jmCodeList.Count > 0)
            {
                // Every later element is compared with element i; the inner bound uses the
                // decremented count.
                for (int i = 0; i < count; i++)
                {
                    for (int j = i + 1; j < count; j++)
                    {
                        if (jmCodeList[i] == jmCodeList[j])
                        {
                            count--;
                        }
                    }
                }
                // Fewer than the original count means a duplicate was seen.
                if (count < jmCodeList.Count)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Saves every sheet in three passes. The first activates each sheet so its template and
        /// data are loaded; the second validates only the sheets whose data was loaded, stopping at
        /// the first failure and showing that sheet; the third saves each sheet by Tag and clears
        /// its editing flag. Exceptions close the progress form and show one error message.
        /// </summary>
        private void Save_SB_All()
        {
            Pelbevio.eTax.Common.Utility.frmProgress frm = new Pelbevio.eTax.Common.Utility.frmProgress();
            try
            {
                frm = new Pelbevio.eTax.Common.Utility.frmProgress() { ProValue = 0, Text = "正在保存报表..." };                
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    // Progress as a whole percentage of sheets done: with 5 sheets, sheet 2 shows
                    // 40.
                    frm.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // Takes the name from pubXMLFileLst at the same index, which assumes the list
                    // and the sheets share one order.
                    frm.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        // Setting the click flag first makes the direct ActiveSheetChanged call
                        // below load the sheet as if its tab had been clicked.
                        this.fpSpread1_SheetTabClick(null, null);
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
                        this.fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                frm.Close();
                // Validation runs after every sheet has been activated, so the second pass sees
                // filled sheets.
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    // Entry lookup by BDH; the direct (int) cast needs the sheet Tag to hold a
                    // boxed int.
                    OD_XMLFileInfoEx temp = this.pubXMLFileLst.FirstOrDefault(p => p.OD_BB_BXX.BDH == ((int)this.fpSpread1.Sheets[i].Tag));
                    if (!temp.IsLoadData)   //当数据没加载，不用检查
                    {
                        continue;
                    }
                    else if (!this.Check_Data(this.fpSpread1.Sheets[i]))//检查数据的合法性
                    {
                        // The failing sheet is made active so the user sees it; nothing is saved
                        // in that case, not even sheets already checked.
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
                        return;
                    }
                }

                //全部检查合法性后开始保存
                frm = new Common.Utility.frmProgress() { ProValue = 0, Text = "正在保存报表..." };
                // This progress form is shown only for the saving pass.
                frm.Show();
                // Sheets are saved in sheet order; each Tag maps to one save method, and a Tag
                // with no method is skipped apart from the editing flag.
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    frm.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frm.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName) ;
                    // Each sheet is written by the save method for its Tag.
                    if (Convert.ToInt32(this.fpSpread1.Sheets[i].Tag) == 270)
                    {
                        this.SaveSheet1(this.fpSpread1.Sheets[i]);
                    }
                    if (Convert.ToInt32(this.fpSpread1.Sheets[i].Tag) == 271)
                    {
                        this.SaveSheet2(this.fpSpread1.Sheets[i]);
                    }
                    if (Convert.ToInt32(this.fpSpread1.Sheets[i].Tag) == 272)
                    {
                        this.SaveSheet3(this.fpSpread1.Sheets[i]);
                    }
                    if (Convert.ToInt32(this.fpSpread1.Sheets[i].Tag) == 273)
                    {
                        Save_XF_Jmmxb(this.fpSpread1.Sheets[i]);
                    }
                    if (Convert.ToInt32(this.fpSpread1.Sheets[i].Tag) == 274)
                    {
                        this.SaveOD_XF_Com_Fjsfb_TL(this.fpSpread1.Sheets[i]);
                    }
                    if (Convert.ToInt32(this.fpSpread1.Sheets[i].Tag) == 2701)
                    {
                        this.SaveOD_XF_Com_dqdqzxsbb_TL(this.fpSpread1.Sheets[i]);
                    }
                    // Clears the editing flag for the sheet so tsbDeclare_Click no longer reports
                    // unsaved data for it.
                    FpSOperater.Write_IsEditing(this.pubXMLFileLst, Convert.ToInt32(this.fpSpread1.Sheets[i].Tag),false);
                }
                frm.Close();
                // Brings the form back to the front after the progress form closes, before the
                // success message.
                this.Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                // Any exception in the passes ends the whole save; sheets already written stay
                // written.
                frm.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // The operation log entry is written after success or after a caught error, but not
            // when validation returned early.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-其他-全部保存数据");
        }

        private void SaveSheet1(SheetView sheet)
        {
            int bdh = Convert.ToInt32(sheet.Tag);//获得当前sheet的sheet.tag即报表定义号
            string sq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }
            // Header key: taxpayer number, the report number from the sheet Tag and the period
            // string.
            OD_BB_BSY mdl_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);//保存主信息的基础信息
            // First save for this period: create the header with empty start and end times.
            if (mdl_BSY == null)//判断是否为空，如果为空，则保存保存主信息的基础信息
            {
                OD_BB_BSY mdl_BSY_jc = new OD_BB_BSY
                 {
                     NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                     BDH = bdh, 
                     SSSQ = sq,
                     LRSJ = DateTime.Now,
                     QSSJ = string.Empty,
                     JZSJ = string.Empty,
                     SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                 };

                // The header is read back after Add so the code below works with the stored record
                // and its BXH.
                BLLInstance.CreateOD_BB_BSY().Add(mdl_BSY_jc);
                mdl_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);//保存主信息的基础信息
            }
            // Existing or new, the header gets the current time and the current formula flag,
            // which Load_TL_ZB reads back on the next load.
            if (mdl_BSY != null)
            {
                mdl_BSY.LRSJ = DateTime.Now;
                mdl_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(mdl_BSY);

                List<OD_XF_TL_ZB> OD_XF_TL_ZBilist = new List<OD_XF_TL_ZB>();
                // Eight lines are written whatever the sheet shows; line numbers 1 to 8 map to
                // rows 6 to 13.
                for (int i = 1; i <= 8; i++)
                {
                    OD_XF_TL_ZB OD_XF_TL_ZBmdl = new OD_XF_TL_ZB();                  
                    if (i == 1)
                    {
                        OD_XF_TL_ZBmdl = new OD_XF_TL_ZB
                        {
                            BXH = mdl_BSY.BXH,
                            LC = i,
                            SYSL = new decimal(0.04),
                            XSSL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i+5, 2].Text),
                            XSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i+5, 3].Text),
                            YNSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i+5, 4].Text)
                        };                        
                    }
                    else
                    {
                        OD_XF_TL_ZBmdl = new OD_XF_TL_ZB
                        {
                            BXH = mdl_BSY.BXH,
                            LC = i,
                            SYSL = new decimal(0.00),
                            XSSL = new decimal(0.00),
                            XSE = new decimal(0.00),
                            YNSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 1].Text)
                        };     
                    }
                    fpSpread1.StopCellEditing();
                    OD_XF_TL_ZBilist.Add(OD_XF_TL_ZBmdl);

                }
                //先删除后添加
                BLLInstance.CreateOD_XF_TL_ZB().DeleteAddTran(mdl_BSY.BXH, OD_XF_TL_ZBilist);
            }           
            // Logged after the lines are replaced, or directly when no header could be read back.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-其他-涂料消费税纳税申报表-保存数据");
        }

        private void SaveSheet2(SheetView sheet)
        {
            // Saves the sheet tagged 271 with the same header handling as SaveSheet1, writing a
            // single line from row 6, columns 2 to 4, with the fixed SYSL value 0.04.
            int bdh = Convert.ToInt32(sheet.Tag);//获得当前sheet的sheet.tag即报表定义号
            string sq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }
            OD_BB_BSY mdl_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);//保存主信息的基础信息
            if (mdl_BSY == null)//判断是否为空，如果为空，则保存保存主信息的基础信息
            {
                OD_BB_BSY mdl_BSY_jc = new OD_BB_BSY
                 {
                     NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                     BDH = bdh,
                     SSSQ = sq,
                     LRSJ = DateTime.Now,
                     QSSJ = string.Empty,
                     JZSJ = string.Empty,
                     SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                 };

                BLLInstance.CreateOD_BB_BSY().Add(mdl_BSY_jc);
                mdl_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);//保存主信息的基础信息
            }
            if (mdl_BSY != null)
            {
                mdl_BSY.LRSJ = DateTime.Now;
                mdl_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(mdl_BSY);

                List<OD_XF_TL_JM> OD_XF_TL_JMilist = new List<OD_XF_TL_JM>();
                for (int i = 1; i <= 1; i++)
                {
                    OD_XF_TL_JM OD_XF_TL_JMmdl = new OD_XF_TL_JM();
                    OD_XF_TL_JMmdl = new OD_XF_TL_JM
                    {
                        BXH = mdl_BSY.BXH,
                        LC = i,
                        SYSL = new decimal(0.04),
                        BQJMSL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 2].Text),
                        BQJMXSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 3].Text),
                        BQJMSE= OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text),
                    };
                    fpSpread1.StopCellEditing();
                    OD_XF_TL_JMilist.Add(OD_XF_TL_JMmdl);
                }
                //先删除后添加
                BLLInstance.CreateOD_XF_TL_JM().DeleteAddTran(mdl_BSY.BXH, OD_XF_TL_JMilist);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-其他-本期减（免）税额计算表-保存数据");
        }

        private void SaveSheet3(SheetView sheet)
        {
            int bdh = Convert.ToInt32(sheet.Tag);//获得当前sheet的sheet.tag即报表定义号
            string sq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }
            OD_BB_BSY mdl_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);//保存主信息的基础信息
            if (mdl_BSY == null)//判断是否为空，如果为空，则保存保存主信息的基础信息
            {
                OD_BB_BSY mdl_BSY_jc = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = sq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };

                BLLInstance.CreateOD_BB_BSY().Add(mdl_BSY_jc);
                mdl_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);//保存主信息的基础信息
            }
            if (mdl_BSY != null)
            {
                mdl_BSY.LRSJ = DateTime.Now;
                mdl_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(mdl_BSY);

                List<OD_XF_TL_DSDJ> OD_XF_TL_DSDJilist = new List<OD_XF_TL_DSDJ>();
                for (int i = 1; i <= 8; i++)
                {
                    OD_XF_TL_DSDJ OD_XF_TL_DSDJmdl = new OD_XF_TL_DSDJ();
                    if(i == 1)
                    {
                        OD_XF_TL_DSDJmdl = new OD_XF_TL_DSDJ
                        {
                            BXH = mdl_BSY.BXH,
                            LC = i,
                            FJMSTL = new decimal(0.04),
                            JMSTL = new decimal(0.04),
                        };  
                    }
                    else
                    {
                        OD_XF_TL_DSDJmdl = new OD_XF_TL_DSDJ
                        {
                            BXH = mdl_BSY.BXH,
                            LC = i,
                            FJMSTL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 1].Text),
                            JMSTL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 2].Text),
                        };
                    }
                    

                    fpSpread1.StopCellEditing();
                    OD_XF_TL_DSDJilist.Add(OD_XF_TL_DSDJmdl);

                }
                //先删除后添加
                BLLInstance.CreateOD_XF_TL_DSDJ().DeleteAddTran(mdl_BSY.BXH, OD_XF_TL_DSDJilist);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-其他-本期代收代缴税额计算表-保存数据");
        }


        //消费税减免明细表
        private void Load_XF_Jmmxb(SheetView sv)
        {
            // Fills the reduction sheet tagged 273. Title rows hold the span, taxpayer name and
            // number, and the fill date. Column 0 of row 7 gets its pick list, and stored lines
            // are written from row 7 down, with a row added for each line after the first. The
            // last stored record is the total row written by Save_XF_Jmmxb and is not restored as
            // a line.
            string sq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }

            OD_BB_BSY mdl_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 273, sq);

            // Month span by default, season span when 申报期限 is "30".
            sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限) == "30")
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }

            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 5].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (mdl_BSY == null)
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            }
            else
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(mdl_BSY.LRSJ).ToString("yyyy年MM月dd日"));
            }

            // Attaches the "xf_tl" list to row 7, column 0, the first line's item name.
            FpSOperater.SetComLstName(sv, 7, 0, "xf_tl");
            // Moving the active cell away and back to row 7 makes the first line cell current once
            // the sheet is shown.
            sv.SetActiveCell(0, 0);
            sv.SetActiveCell(7, 0);
            if (mdl_BSY != null)
            {
                if (mdl_BSY.SFGSJY == 1)
                {
                    
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                    
                }
                else             
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_XF_Com_Jmmxb> ilist = BLLInstance.CreateOD_XF_Com_Jmmxb().GetModelList("BXH=" + mdl_BSY.BXH);
                // Example with three stored records: index 0 fills row 7, index 1 first adds a row
                // and fills row 8, index 2 is the total and the loop stops.
                for (int i = 0; i < ilist.Count; i++)
                {
                    // AddLineJmmxb works on the active sheet, which is this sheet when called from
                    // the activation handler.
                    if (i > 0 && i < ilist.Count - 1)
                    {
                        this.AddLineJmmxb();
                    }
                    else if (i >= ilist.Count - 1)
                        break;

                    // Codes, names, amounts and rates go back into columns 0 and 2 to 8; column 9
                    // is not restored and is left to the sheet.
                    sv.Cells[i + 7, 0].Text = ilist[i].YSXFPMC.ToString();
                    sv.Cells[i + 7, 2].Text = ilist[i].JmxzDM.ToString();
                    sv.Cells[i + 7, 3].Text = ilist[i].JmxzMC.ToString();
                    sv.Cells[i + 7, 4].Text = ilist[i].JmxmMC.ToString();
                    sv.Cells[i + 7, 5].Text = ilist[i].JMJE.ToString();
                    sv.Cells[i + 7, 6].Text = ilist[i].SYSL_CJ.ToString();
                    sv.Cells[i + 7, 7].Text = ilist[i].JMSL.ToString();
                    sv.Cells[i + 7, 8].Text = ilist[i].SYSL_CL.ToString();

                    this.fpSpread1.StopCellEditing();

                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }

        }
        /// <summary>
        /// Saves the reduction sheet. The header gets only its formula flag updated, so LRSJ keeps
        /// its earlier value. Every row from 7 to the last, including the total row, becomes a line
        /// numbered from 1, which is why the loader drops the last record.
        /// </summary>
        private void Save_XF_Jmmxb(SheetView sv)
        {
            this.fpSpread1.StopCellEditing();
            int bdh = Convert.ToInt32(sv.Tag);
            string sq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }

            OD_BB_BSY mdl_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);//保存主信息的基础信息

            if (mdl_BSY == null)//判断是否为空，如果为空，则保存保存主信息的基础信息
            {
                OD_BB_BSY mdl_BSY_jc = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = sq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(mdl_BSY_jc);
                mdl_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);//保存主信息的基础信息
            }
            if (mdl_BSY != null)
            {
                mdl_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(mdl_BSY);

                List<OD_XF_Com_Jmmxb> ilist = new List<OD_XF_Com_Jmmxb>();

                for (int i = 0; i < sv.Rows.Count - 7; i++)
                {
                    // The item code is the first twelve characters of the name cell; shorter text
                    // is stored whole.
                    String strJmxmDM = sv.Cells[i + 7, 4].Text.Trim();
                    ilist.Add(new OD_XF_Com_Jmmxb
                    {
                        BXH = mdl_BSY.BXH,
                        LC = i + 1,
                        YSXFPDM = OD_BB_TextToCode.OD_XF_CPY_XFPDM(sv.Cells[i + 7, 0].Text.Trim()),
                        YSXFPMC = sv.Cells[i + 7, 0].Text.Trim(),
                        JmxzDM = sv.Cells[i + 7, 2].Text.Trim(),
                        JmxzMC = sv.Cells[i + 7, 3].Text.Trim(),
                        JmxmDM = strJmxmDM.Length > 12 ? strJmxmDM.Substring(0, 12) : strJmxmDM,
                        JmxmMC = sv.Cells[i + 7, 4].Text.Trim(),
                        JmlxDM = string.Empty,
                        JmlxMC = string.Empty,
                        JMJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 5].Text),
                        SYSL_CJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 6].Text),
                        JMSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 7].Text),
                        SYSL_CL= OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 8].Text),
                        JMSE= OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 9].Text),

                    });
                }
                // Replaces all lines of the header in one call.
                BLLInstance.CreateOD_XF_Com_Jmmxb().DeleteAddTran(mdl_BSY.BXH, ilist);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-成品油-抵扣税款台账-保存数据");
        }

        #region 消费税、消费税增加的保存城市维护建设税、教育费附加、地方教育附加税（费）]
        /// <summary>
        /// Saves the surtax sheet into a header record and one record per line. The header lookup
        /// uses the fixed report number 274, while the formula flag is read with the sheet's own
        /// Tag.
        /// </summary>
        private void SaveOD_XF_Com_Fjsfb_TL(SheetView sv)//保存 城市维护建设税、教育费附加、地方教育附加税（费）
        {
            int bdh = Convert.ToInt32(sv.Tag);
            string sq = GetSq();
            // Same fixed key as the loader, so both read and write the same header.
            OD_BB_BSY mdl_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 274, sq);//保存主信息的基础信息
            if (mdl_BSY == null)//判断是否为空，如果为空，则保存保存主信息的基础信息
            {
                OD_BB_BSY mdl_BSY_jc = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 274,
                    SSSQ = sq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };

                BLLInstance.CreateOD_BB_BSY().Add(mdl_BSY_jc);
                mdl_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 274, sq);//保存主信息的基础信息
            }

            if (mdl_BSY != null)
            {
                mdl_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(mdl_BSY);

                List<OD_XF_Com_Fjsfb_1> ilist = new List<OD_XF_Com_Fjsfb_1>();
                List<OD_XF_Com_Fjsfb_2> ilist2 = new List<OD_XF_Com_Fjsfb_2>();
                // One header record per save, built from the title cells and the signature row.
                OD_XF_Com_Fjsfb_1 temp = new OD_XF_Com_Fjsfb_1();
                temp.BXH = mdl_BSY.BXH;
                // Its LC is RowCount - 5, so it changes with the number of lines on the sheet.
                temp.LC = sv.RowCount - 5;
                temp.MC = sv.Cells[3, 6].Text;

                // DJLB is the combo value cast to int. Null, "-1", or a value that does not cast
                // to int is stored as -1.
                if (sv.Cells[3, 17].Value != null)
                {
                    try
                    {
                        if (sv.Cells[3, 17].Value.ToString() != "-1")
                        {
                            temp.DJLB = (int)sv.Cells[3, 17].Value;
                        }
                        else
                        {
                            temp.DJLB = -1;
                        }
                    }
                    catch
                    {
                        temp.DJLB = -1;
                    }
                }
                else
                {
                    temp.DJLB = -1;
                }
               
                // Codes and contact fields are stored trimmed.
                temp.DJZCLXDM = sv.Cells[4, 6].Text.Trim();
                temp.SSHYDM = sv.Cells[4, 14].Text.Trim();
                temp.SFZJLXDM = sv.Cells[4, 18].Text.Trim();
                temp.SFZJHM = sv.Cells[5, 6].Text.Trim();
                temp.LXFS = sv.Cells[5, 15].Text.Trim();
                temp.NSRQZ = sv.Cells[sv.RowCount - 3, 1].Text.Trim();
                temp.DLRQZ = sv.Cells[sv.RowCount - 3, 6].Text.Trim();
                temp.DLRSFZH = sv.Cells[sv.RowCount - 3, 16].Text.Trim();



                fpSpread1.StopCellEditing();
                ilist.Add(temp);    
                //城市维护建设税、教育费附加税（费）



                for (int i = 10; i <= sv.RowCount - 7; i++)
                {
                    // One record per row from 10 to RowCount - 7, including the total row at
                    // RowCount - 7. LC is the row index plus one, so row 10 is stored as LC 11.
                    OD_XF_Com_Fjsfb_2 temp2 = new OD_XF_Com_Fjsfb_2();
                    temp2.BXH = mdl_BSY.BXH;
                    temp2.LC = i+1;
                    // The item code is derived back from the displayed name in column 0.
                    temp2.SFZLX = OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[i, 0].Text);
                    temp2.SFZMC = sv.Cells[i, 0].Text;
                    temp2.YBZZS =Convert.ToDecimal(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text));
                    temp2.MDSE = Convert.ToDecimal(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text));
                    temp2.XFSE = Convert.ToDecimal(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text));
                    temp2.YYSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                    temp2.HJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                    // The percent shown in column 11 is stored as a fraction rounded to six
                    // places: "7" becomes 0.07.
                    temp2.SLHZSL = Math.Round(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text) / 100, 6, MidpointRounding.AwayFromZero);
                    temp2.BQYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text);
                    // The reduction code and its name are both taken from the same column-15 text.
                    temp2.JMXZMC = sv.Cells[i, 15].Text;               
                    temp2.JMXZDM = sv.Cells[i, 15].Text;
                    temp2.JME = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text);

                    // BY1 holds the small-scale choice from row RowCount - 6, column 9, with -1
                    // when it is empty or its text is "-1".
                    if (sv.Cells[sv.RowCount - 6, 9].Value != null)
                    {
                        try
                        {
                            if (sv.Cells[sv.RowCount - 6, 9].Value.ToString() != "-1")
                            {
                                temp2.BY1 = sv.Cells[sv.RowCount - 6, 9].Value.ToString();
                            }
                            else
                            {
                                temp2.BY1 = "-1";
                            }
                        }
                        catch
                        {
                            temp2.BY1 = "-1";
                        }
                    }
                    else
                    {
                        temp2.BY1 = "-1";
                    }                    
                    // BY2 to BY4 hold the choice-row texts of columns 14, 18 and 22, and BY5 this
                    // row's column 20, each with thousands separators removed: "1,234.50" becomes
                    // "1234.50".
                    temp2.BY2 = sv.Cells[sv.RowCount - 6, 14].Text.Trim().Contains(",") == true ? sv.Cells[sv.RowCount - 6, 14].Text.Trim().Replace(",", "") : sv.Cells[sv.RowCount - 6, 14].Text.Trim();
                    temp2.BY3 = sv.Cells[sv.RowCount - 6, 18].Text.Trim().Contains(",") == true ? sv.Cells[sv.RowCount - 6, 18].Text.Trim().Replace(",", "") : sv.Cells[sv.RowCount - 6, 18].Text.Trim();
                    temp2.BY4 = sv.Cells[sv.RowCount - 6, 22].Text.Trim().Contains(",") == true ? sv.Cells[sv.RowCount - 6, 22].Text.Trim().Replace(",", "") : sv.Cells[sv.RowCount - 6, 22].Text.Trim();
                    temp2.BY5 = sv.Cells[i, 20].Text.Trim().Contains(",") == true ? sv.Cells[i, 20].Text.Trim().Replace(",", "") : sv.Cells[i, 20].Text.Trim();
                    temp2.BQYJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 21].Text);
                    temp2.BQYBTSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 22].Text);

                    fpSpread1.StopCellEditing();
                    ilist2.Add(temp2);
                }
                // Header and lines are replaced by two separate DeleteAddTran calls.
                BLLInstance.CreateOD_XF_Com_Fjsfb_1().DeleteAddTran(mdl_BSY.BXH, ilist);//先删除后添加
                BLLInstance.CreateOD_XF_Com_Fjsfb_2().DeleteAddTran(mdl_BSY.BXH, ilist2);//先删除后添加             
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税—城建税、教育费附加、地方教育附加税（费）申报表-保存数据");
        }

        //申报特色功能，定期定额申报
        private void SaveOD_XF_Com_dqdqzxsbb_TL(SheetView sv)
        {
            this.fpSpread1.StopCellEditing();

            int bdh = Convert.ToInt32(sv.Tag);
            string sq = GetSq();

            OD_BB_BSY mdl_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 2701, sq);//保存主信息的基础信息
            //判断是否为空，如果为空，则保存保存主信息的基础信息
            if (mdl_BSY == null)
            {
                mdl_BSY = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = sq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(mdl_BSY);
                mdl_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sq);//保存主信息的基础信息
            }

            if (mdl_BSY != null)
            {
                mdl_BSY.LRSJ = DateTime.Now;
                mdl_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(mdl_BSY);

                List<OD_XF_Com_dqdezxsbb> ilist = new List<OD_XF_Com_dqdezxsbb>();
                for (int i = 1; i <= sv.RowCount - 4; i++)
                {
                    OD_XF_Com_dqdezxsbb temp = new OD_XF_Com_dqdezxsbb();

                    temp.BXH = mdl_BSY.BXH;
                    temp.LC = i ;
                    // Each line reads row i + 3: the item, item code and sub-item columns are
                    // stored trimmed.
                    temp.ZSXM = sv.Cells[i + 3, 0].Text.Trim();
                    temp.ZSPM = sv.Cells[i + 3, 1].Text.Trim();
                    temp.ZSZM = sv.Cells[i + 3, 2].Text.Trim();
                    // Numeric and date cells containing "--" are skipped, so those fields keep the
                    // default of the new record.
                    if (!sv.Cells[i + 3, 3].Text.Contains("--"))
                    {
                        temp.YSX = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 3].Text);
                    }
                    if (!sv.Cells[i + 3, 4].Text.Contains("--"))
                    {
                        temp.JSYJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 4].Text);
                    }
                    if (!sv.Cells[i + 3, 5].Text.Contains("--"))
                    {
                        // The period start and end dates are parsed with GetDatetimeFromCellText2.
                        temp.SKSSQQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 5].Text);
                    }
                    if (!sv.Cells[i + 3, 6].Text.Contains("--"))
                    {
                        temp.SKSSQZ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 6].Text);
                    }
                    if (!sv.Cells[i + 3, 7].Text.Contains("--"))
                    {
                        temp.HDJSYJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 7].Text);
                    }
                    if (!sv.Cells[i + 3, 8].Text.Contains("--"))
                    {
                        temp.SLZSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 8].Text);
                    }
                    if (!sv.Cells[i + 3, 9].Text.Contains("--"))
                    {
                        temp.BQYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 9].Text);
                    }
                    if (!sv.Cells[i + 3, 10].Text.Contains("--"))
                    {
                        temp.HDYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 10].Text);
                    }
                    temp.JMXZ = sv.Cells[i + 3, 11].Text.Trim();
                    if (!sv.Cells[i + 3, 12].Text.Contains("--"))
                    {
                        temp.JMSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 12].Text);
                    }
                    if (!sv.Cells[i + 3, 13].Text.Contains("--"))
                    {
                        temp.BQYJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 13].Text);
                    }
                    if (!sv.Cells[i + 3, 14].Text.Contains("--"))
                    {
                        temp.BQYBTSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 14].Text);
                    }
                    if (!sv.Cells[i + 3, 15].Text.Contains("--"))
                    {
                        temp.BY1 = sv.Cells[i + 3, 15].Text;
                    }
                    
                    // Marks these lines as belonging to this form's sheet in the shared line
                    // table.
                    temp.XFSLB = "OD_XF_Com_dqdqzxsbb_TL";//消费税_定期定额申报表
                    ilist.Add(temp);
                }
                // The log entry is written only when a header was available.
                BLLInstance.CreateOD_XF_Com_dqdezxsbb().DeleteAddTran(mdl_BSY.BXH, ilist);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-消费税涂料- 定期定额自行申报表-保存数据");
            }
        }
        #endregion

        #region 公用方法
        /// <summary>
        /// Returns "Y" when an entry with this BDH is visible, otherwise "N", including when no
        /// entry has that BDH. Several entries with one BDH give "Y" if any of them is visible.
        /// </summary>
        private string IFCZ(int bdh)
        {
            string value = "N";
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (bdh == (int)pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[i].IsVisible)
                    {
                        value = "Y";
                    }
                }
            }
            return value;
        }

        #endregion

        /// <summary>
        /// Hides the info panel and sets the splitter before any data exists.
        /// </summary>
        private void frmOD_Xfs_TL_Load(object sender, EventArgs e)
        {
            this.scTBSM.Panel2Collapsed = true;
            // Integer arithmetic: a height of 725 gives 725 / 3 = 241, then 482.
            this.scTBSM.SplitterDistance = this.scTBSM.Height / 3 * 2;

            // Grid columns come from the designer and bind through their DataPropertyName; without
            // this, extra columns would be generated.
            this.dgvBXX.AutoGenerateColumns = false;
            this.dgvSHJG.AutoGenerateColumns = false;
            // The feedback button is hidden for this form.
            this.tsbFeedback.Visible = false;
        }

        /// <summary>
        /// Startup order matters: build the entry list, create the sheets from it, then set the
        /// click flag and force the first activation so the first sheet is loaded like a clicked
        /// tab.
        /// </summary>
        private void frmOD_Xfs_TL_Shown(object sender, EventArgs e)
        {
            this.LoadOD_XMLFileInfo();
            // The final argument true is used for the initial build; tsbSelect_Click passes false
            // when rebuilding.
            FpSOperater.LoadSpreadSheetEx(this, this.fpSpread1, this.pubXMLFileLst, true);
            //加载第一个sheet的数据并处理与之相关的公式、锁定等
            this.bIsClickSheet = true;
            this.fpSpread1_ActiveSheetChanged(null, null);
            // Shown after the first sheet is loaded.
            MessageEx.ShowInfoMsg("消费税、消费税增加了减免明细表，有减免业务的企业请填写。");
        }

        /// <summary>
        /// Saves the active sheet: validates it, calls the save method for its Tag, shows success
        /// and clears its editing flag. Exceptions are logged and reported.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            //停止编辑
            this.fpSpread1.StopCellEditing();
            try
            {

                // A failed check returns before anything is written.
                if (!this.Check_Data(this.fpSpread1.ActiveSheet))
                {
                    return;
                }
                // Tags map one-to-one to save methods; a Tag with no method saves nothing but
                // still shows success.
                if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 270)
                {
                    this.SaveSheet1(this.fpSpread1.ActiveSheet);
                }
                if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 271)
                {
                    this.SaveSheet2(this.fpSpread1.ActiveSheet);
                }
                if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 272)
                {
                    this.SaveSheet3(this.fpSpread1.ActiveSheet);
                }
                if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 273)
                {
                    Save_XF_Jmmxb(this.fpSpread1.ActiveSheet);
                }
                if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 274)
                {
                    this.SaveOD_XF_Com_Fjsfb_TL(this.fpSpread1.ActiveSheet);
                }
                if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 2701)
                {
                    this.SaveOD_XF_Com_dqdqzxsbb_TL(this.fpSpread1.ActiveSheet);
                }

                MessageEx.ShowOkMsg("保存成功！");
                // The editing flag is cleared after the success message, so a failure in any save
                // method leaves it set.
                FpSOperater.Write_IsEditing(this.pubXMLFileLst, Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag), false);

            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
        }

        /// <summary>
        /// Commits the current edit before saving every sheet.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            this.Save_SB_All();
        }

        #region 申报
        /// <summary>
        /// Starts a declaration. Unsaved edits block it; saved reduction lines with an empty item
        /// name block it. Otherwise the declaration dialog runs, and afterwards missing must-fill
        /// reports and audit results are shown in the info panel and the sheets are relocked for
        /// the period.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Get_IsEditing reports whether any sheet has edits not yet saved.
            if (FpSOperater.Get_IsEditing(this.pubXMLFileLst, this.fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
            }
            else
            {
                // Only the sheet tagged 273 is examined, and it is checked against the stored
                // lines, not the current cells.
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    if (Convert.ToInt32(fpSpread1.Sheets[i].Tag) == 273)
                    {
                        string sqJm = OD_SB_Date.MonthString;
                        if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限) == "30")
                        {
                            sqJm = OD_SB_Date.SeasonString;
                        }
                        OD_BB_BSY mdl_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 273, sqJm);//保存主信息的基础信息
                        if (mdl_BSY != null)
                        {
                            IList<OD_XF_Com_Jmmxb> ilist = BLLInstance.CreateOD_XF_Com_Jmmxb().GetModelList("BXH=" + mdl_BSY.BXH);

                            for (int j = 0; j < ilist.Count; j++)
                            {
                                // An empty stored item name ends the declaration before the dialog
                                // opens.
                                if (ilist[j].JmxmMC == "")
                                {
                                    MessageEx.ShowWarnMsg("\r\n减免明细表减免项目名称没有填写数据，不能保存！");
                                   
                                    return;
                                }
                            }
                        }
                    }
                }

                // The dialog receives the 凭证 type code and the tax enum for this form; the lists
                // read below are filled by the dialog.
                frmOD_SB_Declare frm = new frmOD_SB_Declare();
                frm.xfslb = "BDA0610735";//指定税种
                frm.EnumOD_SB_SZ = EnumOD_SB_SZLB.消费税涂料;
                frm.ShowDialog();

                // Reports that are required but not saved are listed in the table-info tab.
                List<OD_SB_SBReport> lstReportErr = frm.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();//申报附表

                if (lstReportErr.Count > 0)
                {
                    // Binding triggers dgvBXX_DataBindingComplete, which fills the name and tick
                    // columns.
                    this.dgvBXX.DataSource = lstReportErr;
                    this.tcInfo.SelectedTab = this.tpBXX;
                }

                if (frm.LstResult.Count > 0)
                {
                    this.dgvSHJG.DataSource = frm.LstResult;//审核结果
                    this.tcInfo.SelectedTab = this.tpSHJG;
                }
                // The info panel opens when either list has rows; the audit tab is selected last,
                // so it wins when both have rows.
                if (lstReportErr.Count > 0 || frm.LstResult.Count > 0)
                {
                    this.scTBSM.Panel2Collapsed = false;
                    this.tsbTBSM.Checked = true;
                }
                string sq = OD_SB_Date.MonthString;
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限)== "30")
                {
                    sq = OD_SB_Date.SeasonString;
                }
                // Locks sheets according to the declaration state for the "37" code and the
                // current period.
                FpSOperater.DeclareLocked(this.fpSpread1, "37", sq);
            }
        }
        #endregion
        /// <summary>
        /// Opens the result dialog; the button itself is hidden on load.
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            new frmOD_SB_Result().ShowDialog();
        }

        /// <summary>
        /// Adds a line to the active sheet. The surtax sheet tagged 274 gets a line and its totals
        /// recomputed, the sheet tagged 2701 gets a line, and other sheets get nothing; the total
        /// formulas are then refreshed.
        /// </summary>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            SheetView sheet = this.fpSpread1.ActiveSheet;
            if (this.fpSpread1.ActiveSheet == null)
            {
                return;
            }
            // The totals are recomputed right after the row is inserted so the total row includes
            // the new empty line.
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 274)
            {
                this.tsbAddLine_OD_XF_Com_Fjsfb();
                this.Cumulative_OD_XF_Com_Fjsfb();
            }
            if (Convert.ToInt32(sheet.Tag) == 2701)
            {
                this.tsbAddLine_OD_XF_Com_dqdqzxsbb_TL();
            }
            // Rewrites the total formulas for sheets 270 to 272; other Tags are not affected by
            // that call.
            this.fpSpread1_EditModeOn(null, null);
        }

        /// <summary>
        /// Deletes the active line on the sheets tagged 274 and 2701; other sheets are not changed.
        /// </summary>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            if (this.fpSpread1.ActiveSheet == null)
            {
                return;
            }

            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 274)
            {
                //停止编辑
                this.fpSpread1.StopCellEditing();
                SheetView sheet = this.fpSpread1.ActiveSheet;
                // Sheet 274 needs more than 17 rows, and the active row must lie between row 10
                // and RowCount - 7; otherwise the warning is shown.
                if (sheet.RowCount > 17
                  && (sheet.ActiveCell.Row.Index < sheet.RowCount - 6 && sheet.ActiveCell.Row.Index > 9))
                {
                    sheet.RemoveRows(sheet.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowWarnMsg("最后一行不能被删除！");
                }
                //停止编辑
                this.fpSpread1.StopCellEditing();
            }
            // Sheet 2701 needs more than 6 rows, with the active row between row 4 and the row
            // before the last.
            if(Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 2701)
            {
                SheetView sheet = this.fpSpread1.ActiveSheet;
                int totalRowCount=this.fpSpread1.ActiveSheet.RowCount;
                if (sheet.RowCount > 6
                  && (this.fpSpread1.ActiveSheet.ActiveRowIndex >= 4 && this.fpSpread1.ActiveSheet.ActiveRowIndex <= totalRowCount-2))
                {
                    sheet.RemoveRows(sheet.ActiveCell.Row.Index, 1);
                    // After the removal the per-line formulas are rewritten for the new row
                    // numbers, formulas are re-enabled, and a change at row 4, column 3 is raised
                    // to recompute.
                    this.AddLineFormula();
                    FpSOperater.EnableFormula(this.pubXMLFileLst, this.fpSpread1, Convert.ToInt32(sheet.Tag));
                    changeEventTrigger(4, 3);  //重算定额总额，以下同
                }                
                else
                {
                    MessageEx.ShowWarnMsg("最后一行不能被删除！");
                }
                //停止编辑
                this.fpSpread1.StopCellEditing();
            }
            this.fpSpread1.StopCellEditing();
        }

        /// <summary>
        /// Clears the active sheet after FxIfCanEditMsg allows editing for code 37 and the user
        /// confirms. The surtax sheet also has rows 10 to 13 cleared and its rates and small-scale
        /// choice refilled from configuration.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            if (!OD_SB_Declare.FxIfCanEditMsg(37)) return;
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                //停止编辑
                this.fpSpread1.StopCellEditing();
                // FpSOperater clears the sheet first; the extra loop below then blanks rows 10 to
                // 13, columns 2 to 22, on the surtax sheet.
                FpSOperater.ClearData(this.fpSpread1.ActiveSheet);
                SheetView sheet = this.fpSpread1.ActiveSheet;

                if (Convert.ToInt32(sheet.Tag) == 274)//选中是城建国地方基础的sheet
                {
                    // Cells containing "--" keep their text so marked-off cells survive the clear.
                    for(int i=10;i<=13;i++)
                    {
                        for(int j=2;j<=22;j++)
                        {
                            if (!sheet.Cells[i, j].Text.Contains("--"))
                            {
                                sheet.Cells[i, j].Text = "";
                            }
                        }
                    }
                    // Same rate cells as the loader: column 11 of rows 10 to 12.
                    string ynae = new OD_SB_Config().GetValue(EnumOD_SB_Config.城市维护建设税计税依据);
                    sheet.Cells[10, 11].Text = ynae;
                    string yna = new OD_SB_Config().GetValue(EnumOD_SB_Config.教育费附加税率);
                    sheet.Cells[11, 11].Text = yna;
                    string yn = new OD_SB_Config().GetValue(EnumOD_SB_Config.地方教育附加税率);
                    sheet.Cells[12, 11].Text = yn;
                    // Unlike the loader, an NSRLB outside 1 to 3 leaves the choice cell as
                    // cleared.
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        sheet.Cells[14, 9].Text = "否";
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 2)
                    {
                        sheet.Cells[14, 9].Text = "是";
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 3)
                    {
                        sheet.Cells[14, 9].Text = "是";
                    }

                }



            }
        }
        /// <summary>
        /// Runs when a sheet becomes active and the click flag is set. It sets toolbar visibility,
        /// loads the sheet template and data, shows the filling notes, applies the declaration lock
        /// and replaces date cells with one shared DateTimeCellType.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Without the click flag nothing happens, so a sheet change made in code does not
            // reload data.
            if (this.fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {
                return;
            }
            SheetView sheet = this.fpSpread1.ActiveSheet;
            // Add and delete buttons end up hidden on every sheet, and extract stays visible on
            // every sheet.
            tsbExtract.Visible = true;
            tsbAddLine.Visible = false;
            tsbDeleteLine.Visible = false;
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 274)
            {
                this.tsbAddLine.Visible = false;
                this.tsbDeleteLine.Visible = false;
            }
            else
            {
                this.tsbAddLine.Visible = false;
                this.tsbDeleteLine.Visible = false;
            }

            // On the surtax sheet the formula check is forced on; the final visibility line shows
            // the button on every sheet.
            if (Convert.ToInt32(sheet.Tag) == 274)
            {
                this.tsbFormula.Visible = false;
                this.tsbFormula.Checked = true;
            }
            else
            {
                this.tsbFormula.Visible = true;
            }
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 274)
            {
                this.tsbExtract.Visible = true;
            }
            else
            {
                this.tsbExtract.Visible = true;
            }
            this.tsbFormula.Visible = true;

            // The flag is cleared before loading, so later sheet changes made while loading do not
            // re-enter this handler.
            this.bIsClickSheet = false;
            // Loads the template for the active entry; Load_SB_Data throws if the entry is not
            // marked as loaded.
            FpSOperater.LoadSpreadSheetActiveEx(this, this.fpSpread1, this.pubXMLFileLst);
            // Fills cells on first visit; later visits only refresh the formula state.
            this.Load_SB_Data(Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag));
            //显示填报说明
            OD_BB_TBSM.LoadTBSM(this.txtTBSM, Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag));

            string sq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }
            // Applies the declaration lock for code "37" and the current period after the data is
            // in place.
            FpSOperater.DeclareLocked(this.fpSpread1, "37", sq);
            // A single date cell type limited to dates from 2000 to 2100 and defaulting to now
            // replaces each existing DateTimeCellType cell.
            DateTimeCellType dateCellType = new DateTimeCellType();
            dateCellType.TimeDefault = DateTime.Now;
            dateCellType.MaximumDate = new DateTime(2100, 1, 1);
            dateCellType.MinimumDate = new DateTime(2000, 1, 1);
            for (int i = 0; i < this.fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (this.fpSpread1.ActiveSheet.Cells[i, j].CellType is DateTimeCellType)
                    {
                        this.fpSpread1.ActiveSheet.Cells[i, j].CellType = dateCellType;
                    }
                }
            }
        }

        /// <summary>
        /// Prints the active sheet only.
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(this.fpSpread1);
        }

        /// <summary>
        /// Enter is turned into a Tab keystroke so Enter moves to the next cell instead of ending
        /// editing in place.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// Only sets the flag; the ActiveSheetChanged event that follows a tab click does the
        /// loading.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            this.bIsClickSheet = true;
        }

        /// <summary>
        /// Lets the user choose optional reports. The current list is kept aside while a fresh one
        /// is built for the dialog; on OK the dialog's list replaces it and the sheets are rebuilt,
        /// on cancel the old list is restored.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            string sq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }
            frmOD_BB_SelEx frm = new frmOD_BB_SelEx(sq);
            // Keeps the current entries, with their load and edit flags, in case the dialog is
            // cancelled.
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            // Rebuilds pubXMLFileLst in place, starting from the new empty list assigned just
            // above.
            this.LoadOD_XMLFileInfo();
           
            frm.pubXMLFileInfoLst = this.pubXMLFileLst;
            frm.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.兰州消费税;    
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> temp2 = frm.pubXMLFileInfoLst;
                this.pubXMLFileLst = temp2;//重新给主界面的报表列表赋值
                
                // Rebuilds the sheets from the chosen list; false is passed as for a rebuild
                // rather than the initial load.
                FpSOperater.LoadSpreadSheetEx(this, this.fpSpread1, this.pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// Clears the text of cells whose Tag is "1" on the active sheet, then moves the active
        /// cell one row and column on and back again to refresh the display.
        /// </summary>
        private void ClearData()
        {
            for (int row = 0; row < this.fpSpread1.ActiveSheet.RowCount; row++)
            {
                for (int column = 0; column < this.fpSpread1.ActiveSheet.ColumnCount; column++)
                {
                    if (this.fpSpread1.ActiveSheet.Cells[row, column].Tag != null)
                    {
                        if (this.fpSpread1.ActiveSheet.Cells[row, column].Tag.ToString() == "1")
                        {
                            this.fpSpread1.ActiveSheet.Cells[row, column].Text = "";
                        }
                    }
                }
            }
            //刷新整表
            this.fpSpread1.ActiveSheet.SetActiveCell(this.fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, this.fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            // Returns the active cell to where it was before the one-step move.
            this.fpSpread1.ActiveSheet.SetActiveCell(this.fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, this.fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);

        }

        /// <summary>
        /// True when every character is a digit 0 to 9 or an uppercase letter A to Z, by character
        /// code 48 to 57 or 65 to 90. "A1B" passes, "A1b" fails, and an empty string passes because
        /// both counts are zero.
        /// </summary>
        private bool IsAsc(string str)
        {
            int length = str.Length;
            int k = 0;
            for (int i = 0; i < length; i++)
            {
                if (Strings.Asc(str[i]) >= 48 && Strings.Asc(str[i]) <= 57 || Strings.Asc(str[i]) >= 65 && Strings.Asc(str[i]) <= 90)
                {
                    k = k + 1;
                }
            }
            if (k == length) return true;
            else
                return false;
        }

        #region 公式校验：编辑时判断是否是原始状态
        /// <summary>
        /// 获取该报表是不是原始状态
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            // Part of the form-state contract: true when any sheet has unsaved edits.
            return FpSOperater.Get_IsEditing(this.pubXMLFileLst, this.fpSpread1);
        }
        /// <summary>
        /// Any cell edit marks the active sheet as edited, which blocks declaring until it is
        /// saved.
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            FpSOperater.Write_IsEditing(this.pubXMLFileLst, Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag), true);
        }

        /// <summary>
        /// Rewrites total formulas on sheets 270, 271 and 272, where the total position depends on
        /// the current row count. The column loops act only at the listed columns. On sheet 270 the
        /// formulas are set without looking at the formula checkbox; on 271 and 272 they are
        /// cleared while the checkbox is off.
        /// </summary>
        private void fpSpread1_EditModeOn(object sender, System.EventArgs e)
        {
            int RowCount = 0;
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 270)
            {
                RowCount = this.fpSpread1.ActiveSheet.RowCount;
                // Sheet 270 with 15 rows or fewer: the last row's column 4 simply references E6.
                if (this.fpSpread1.ActiveSheet.RowCount <= 15)
                {
                    for (int i = 0; i < this.fpSpread1.ActiveSheet.ColumnCount; i++)
                    {
                        if (i == 4)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "E6";

                    }
                }
                else
                {
                    // Longer sheet 270: the total sits at row RowCount - 9. With 20 rows, cell row
                    // 11 gets SUM(E6:E11), which covers the lines above it in 1-based cell names.
                    for (int i = 0; i < this.fpSpread1.ActiveSheet.ColumnCount; i++)
                    {
                        if (i == 4)
                            fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 9, i].Formula = "SUM(E6:E" + (this.fpSpread1.ActiveSheet.RowCount - 9).ToString() + ")";

                    }

                }
            }
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 271)
            {
                RowCount = this.fpSpread1.ActiveSheet.RowCount;
                // Sheet 271 with 7 rows or fewer: the last row's column 7 references H6.
                if (RowCount <= 7)
                {
                    for (int i = 0; i < this.fpSpread1.ActiveSheet.ColumnCount; i++)
                    {
                        if (i == 7)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = this.tsbFormula.Checked ? "H6" : string.Empty;
                    }
                }
                else
                {
                    for (int i = 0; i < this.fpSpread1.ActiveSheet.ColumnCount; i++)
                    {
                        // Longer sheet 271: with 9 rows, the last row gets SUM(H6:H8), every line
                        // above it.
                        if (i == 7)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = this.tsbFormula.Checked ? "SUM(H6:H" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")" : string.Empty;
                    }
                }
            }
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 272)
            {
                RowCount = this.fpSpread1.ActiveSheet.RowCount;
                // Sheet 272 sums columns E, J and K from row 7; with 8 rows or fewer the last row
                // references row 7 directly.
                if (RowCount <= 8)
                {
                    for (int i = 0; i < this.fpSpread1.ActiveSheet.ColumnCount; i++)
                    {
                        if (i == 4)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = this.tsbFormula.Checked ? "E7" : string.Empty;
                        else if (i == 9)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = this.tsbFormula.Checked ? "J7" : string.Empty;
                        else if (i == 10)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = this.tsbFormula.Checked ? "K7" : string.Empty;
                    }
                }
                else
                {
                    // Longer sheet 272: with 10 rows the last row gets SUM(E7:E9), SUM(J7:J9) and
                    // SUM(K7:K9).
                    for (int i = 0; i < this.fpSpread1.ActiveSheet.ColumnCount; i++)
                    {
                        if (i == 4)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = this.tsbFormula.Checked ? "SUM(E7:E" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")" : string.Empty;
                        else if (i == 9)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = this.tsbFormula.Checked ? "SUM(J7:J" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")" : string.Empty;
                        else if (i == 10)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = this.tsbFormula.Checked ? "SUM(K7:K" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")" : string.Empty;

                    }
                }
            }

        }

        //增加工作簿时通过Tabcontrol切换触发公式判断事件，重写一个公式链接事件
        private void fpSpread1_EditModeOn2(object sender, System.EventArgs e)
        {
            // Same formula rules as fpSpread1_EditModeOn, except that sheet 270 also clears its
            // total formula while the formula check is off.
            int RowCount = 0;
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 270)
            {
                RowCount = this.fpSpread1.ActiveSheet.RowCount;
                if (this.fpSpread1.ActiveSheet.RowCount <= 15)
                {
                    for (int i = 0; i < this.fpSpread1.ActiveSheet.ColumnCount; i++)
                    {
                        if (i == 4)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = this.tsbFormula.Checked ? "E6" : string.Empty;

                    }
                }
                else
                {
                    for (int i = 0; i < this.fpSpread1.ActiveSheet.ColumnCount; i++)
                    {
                        if (i == 4)
                            fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 9, i].Formula = this.tsbFormula.Checked ? "SUM(E6:E" + (this.fpSpread1.ActiveSheet.RowCount - 9).ToString() + ")" : string.Empty;

                    }

                }
            }
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 271)
            {
                RowCount = this.fpSpread1.ActiveSheet.RowCount;
                if (RowCount <= 7)
                {
                    for (int i = 0; i < this.fpSpread1.ActiveSheet.ColumnCount; i++)
                    {
                        if (i == 7)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = this.tsbFormula.Checked ? "H6" : string.Empty;
                    }
                }
                else
                {
                    for (int i = 0; i < this.fpSpread1.ActiveSheet.ColumnCount; i++)
                    {
                        if (i == 7)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = this.tsbFormula.Checked ? "SUM(H6:H" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")" : string.Empty;
                    }
                }
            }
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 272)
            {
                RowCount = this.fpSpread1.ActiveSheet.RowCount;
                if (RowCount <= 8)
                {
                    for (int i = 0; i < this.fpSpread1.ActiveSheet.ColumnCount; i++)
                    {
                        if (i == 4)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = this.tsbFormula.Checked ? "E7" : string.Empty;
                        else if (i == 9)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = this.tsbFormula.Checked ? "J7" : string.Empty;
                        else if (i == 10)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = this.tsbFormula.Checked ? "K7" : string.Empty;
                    }
                }
                else
                {
                    for (int i = 0; i < this.fpSpread1.ActiveSheet.ColumnCount; i++)
                    {
                        if (i == 4)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = this.tsbFormula.Checked ? "SUM(E7:E" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")" : string.Empty;
                        else if (i == 9)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = this.tsbFormula.Checked ? "SUM(J7:J" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")" : string.Empty;
                        else if (i == 10)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = this.tsbFormula.Checked ? "SUM(K7:K" + (this.fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")" : string.Empty;

                    }
                }
            }

        }
        #endregion

        /// <summary>
        /// Exports the workbook to Excel after activating every sheet, so each is loaded before
        /// export. Any exception ends with an error and no export.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            Pelbevio.eTax.Common.Utility.frmProgress frm = new Pelbevio.eTax.Common.Utility.frmProgress() { ProValue = 0, Text = "正在保存报表..." };
            try
            {
                frm.Show();
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    frm.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frm.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        // Each sheet is activated like a tab click so its data is loaded; errors
                        // for one sheet are logged and the loop continues.
                        this.fpSpread1_SheetTabClick(null, null);
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
                        this.fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                frm.Close();
            }
            catch (Exception ex)
            {
                frm.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }

            // Runs only when the loading loop finished; the form title is passed along with the
            // spread.
            FpSOperater.ExportToExcel(this.fpSpread1, this.Text);
        }

        /// <summary>
        /// Toggles the info panel with the button's checked state.
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            this.tsbTBSM.Checked = !this.tsbTBSM.Checked;
            this.scTBSM.Panel2Collapsed = !this.tsbTBSM.Checked;
        }

        /// <summary>
        /// Toggles the formula check, marks the sheet edited, and changes the cell lock state to
        /// match the new value.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            //停止编辑
            this.fpSpread1.StopCellEditing();
            // Changing Checked raises CheckedChanged, which records the flag and rewrites or
            // re-enables the formulas.
            this.tsbFormula.Checked = !this.tsbFormula.Checked;
            // Marks the sheet edited, since the stored SFGSJY now differs from the screen.
            this.fpSpread1_EditChange(null, null);
            FpSOperater.Changelockstate(this.fpSpread1.ActiveSheet, tsbFormula.Checked);
        }

        /// <summary>
        /// Records the checkbox for the active sheet and applies it. Sheets 271 and 272 rebuild
        /// their totals through fpSpread1_EditModeOn; others use FpSOperater.EnableFormula. The
        /// loaders call this handler directly with null arguments.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored in the entry and later written as SFGSJY by the save methods.
            FpSOperater.Write_FormulaEn(this.pubXMLFileLst, this.fpSpread1, Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag), this.tsbFormula.Checked);
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 271 || Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 272)
            {
                this.fpSpread1_EditModeOn(null, null);
            }
            else
            {
                FpSOperater.EnableFormula(this.pubXMLFileLst, this.fpSpread1, Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag));
            }
            // Red text shows that the check is on.
            if (this.tsbFormula.Checked)
            {
                this.tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                this.tsbFormula.ForeColor = Color.Black;
            }
        }

        //显示税率
        private void ShowTaxRate(int rowIndex, int colIndex,int rowStart,int rowDown,int columnIndex)
        {
            // Acts only on column 0 within rows rowStart to RowCount - rowDown - 1. A known item
            // name writes its rate as a decimal string into columnIndex; for example "鞭炮焰火:15%"
            // writes "0.15". Unknown names leave the target cell unchanged.
            if (rowIndex >= rowStart && rowIndex < fpSpread1.ActiveSheet.RowCount - rowDown && colIndex == 0)
            {
                if (fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "化妆品:30%")
                {
                    fpSpread1.ActiveSheet.Cells[rowIndex, columnIndex].Text = "0.30";
                }
                else if (fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "贵重首饰及珠宝宝石:10%" 
                    || fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "摩托车(排量>250毫升):10%"
                    || fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "游艇:10%"
                    || fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "高尔夫及球具:10%")
                {
                    fpSpread1.ActiveSheet.Cells[rowIndex, columnIndex].Text = "0.10";
                }
                else if (fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "金银首饰(铂金首饰、钻石及钻石饰品):5%" 
                    || fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "金银首饰"
                    || fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "木制一次性筷子:5%"
                    || fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "实木地板:5%")
                {
                    fpSpread1.ActiveSheet.Cells[rowIndex, columnIndex].Text = "0.05";
                }
                else if (fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "鞭炮焰火:15%")
                {
                    fpSpread1.ActiveSheet.Cells[rowIndex, columnIndex].Text = "0.15";
                }
                else if (fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "汽车轮胎:3%" || fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "摩托车(排量<=250毫升):3%")
                {
                    fpSpread1.ActiveSheet.Cells[rowIndex, columnIndex].Text = "0.03";
                }
                else if (fpSpread1.ActiveSheet.Cells[rowIndex, colIndex].Text == "高档手表:20%")
                {
                    fpSpread1.ActiveSheet.Cells[rowIndex, columnIndex].Text = "0.20";
                }                
            }
        }

        //税目代码值改变后出现的附属事件
        private void fpSpread1_ComboCloseUp(object sender, EditorNotifyEventArgs e)
        {
           // After a pick-list closes, the item's rate is filled in: sheet 270 from row 5 to
           // RowCount - 10 into column 1, sheet 271 from row 5 to RowCount - 2 into column 1, and
           // sheet 272 from row 6 to RowCount - 2 into column 8.
           if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 270)
            {
                ShowTaxRate(e.Row, e.Column, 5, 9, 1);
            }
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 271)
            {
                ShowTaxRate(e.Row, e.Column, 5, 1, 1);

            }
           if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 272)
           {
               ShowTaxRate(e.Row, e.Column, 6, 1, 8);

           } 
        }

        /// <summary>
        /// Pulls data into the active sheet for the current period. On the surtax sheet the
        /// configured rates are refilled, the base is copied from the stored sheet-270 line with LC
        /// 7 when that report is visible, and the sums are recomputed.
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            string sq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }
            // Extraction runs first, so the surtax values set below override what it wrote in
            // those cells.
            OD_SB_ExtractCheck.ExtractData(this.fpSpread1.ActiveSheet, sq);

            SheetView sheet = this.fpSpread1.ActiveSheet;
            if (Convert.ToInt32(sheet.Tag) == 274)
            {
                // The same three rate cells as the loader; the variable names differ but the cells
                // and settings match.
                string yna = new OD_SB_Config().GetValue(EnumOD_SB_Config.城市维护建设税计税依据);
                sheet.Cells[10, 11].Text = yna;
                string ynae = new OD_SB_Config().GetValue(EnumOD_SB_Config.教育费附加税率);
                sheet.Cells[11, 11].Text = ynae;
                string yn = new OD_SB_Config().GetValue(EnumOD_SB_Config.地方教育附加税率);
                sheet.Cells[12, 11].Text = yn;
                if (Convert.ToInt32(sheet.Tag) == 274)//选中是城建国地方基础的sheet
                {
                    if (IFCZ(270) == "Y")   //当原消费税勾选的情况下
                    {
                        OD_BB_BSY mdl_BSY1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                                                                                     270,
                                                                                     sq);//保存主信息的基础信息
                        if (mdl_BSY1 != null)
                        {
                            List<OD_XF_TL_ZB> ilist_yys = BLLInstance.CreateOD_XF_TL_ZB().GetModelList("BXH = " + mdl_BSY1.BXH);
                            if (ilist_yys != null && ilist_yys.Count > 0)
                            {
                                // For a stored YNSE of 500, column 4 of rows 10 to 12 shows 500.
                                decimal d = Convert.ToDecimal(ilist_yys.Find(o => o.LC == 7).YNSE);
                                sheet.Cells[10, 4].Text = d.ToString();
                                sheet.Cells[11, 4].Text = d.ToString();
                                sheet.Cells[12, 4].Text = d.ToString();
                            }
                        }
                    }
                }

                // Synthetic change at row 10, column 4, used to recompute line and total sums.
                ChangeEventArgs args = new ChangeEventArgs(null, 10, 4);

                fpSpread1_Change(null, args);
                Application.DoEvents();
                this.fpSpread1.StopCellEditing();
            }
        }

        /// <summary>
        /// Header buttons on the reduction sheet: row 5, column 0 adds a line, row 5, column 1
        /// removes the line above the total. The sheet keeps at least 9 rows, and at 9 rows the
        /// total formula is reset to the single line.
        /// </summary>
        private void fpSpread1_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            //停止编辑
            this.fpSpread1.StopCellEditing();
            SheetView sheet = this.fpSpread1.ActiveSheet;
            if (Convert.ToInt32(sheet.Tag) == 273)
            {
                if (e.Row == 5 && e.Column == 0)
                {
                    this.AddLineJmmxb();
                }
                if (e.Row == 5 && e.Column == 1)
                {
                   //允许删除到9行
                    if (sheet.RowCount > 9)
                    {
                        // The row before the last is removed; with 10 rows that is row 8, leaving
                        // one line at row 7 and the total at row 8.
                        sheet.RemoveRows(sheet.RowCount - 2, 1);
                    }
                    //重置最后一列的公式
                    if (sheet.RowCount == 9)
                    {
                        // With one line left, the total in column 9 references that line's J8, and
                        // the note shows the formula text.
                        sheet.Cells[8, 9].Formula = "J8";
                        sheet.Cells[sheet.RowCount - 1, 9].Note = sheet.Cells[sheet.RowCount - 1, 9].Formula;
                    }
                }
            }
        }

        /// <summary>
        /// Appends a blank line above the total on the reduction sheet. With 9 rows, a row is
        /// inserted at 7, the line there is copied back into row 7 from row 8, and row 8 is then
        /// emptied, so the new line keeps the line formatting. At 10 rows the total becomes
        /// SUM(J8:J9).
        /// </summary>
        private void AddLineJmmxb()
        {
            //停止编辑
            this.fpSpread1.StopCellEditing();
            SheetView sheet = this.fpSpread1.ActiveSheet;
            if (Convert.ToInt32(sheet.Tag) == 273)
            {
                // The insert point RowCount - 2 is computed before the row is added.
                sheet.AddRows(sheet.RowCount - 2, 1);
                // Copies formatting and content from the new row RowCount - 2 into RowCount - 3
                // before the new row's texts are cleared below.
                sheet.CopyRange(sheet.RowCount - 2, 0, sheet.RowCount - 3, 0, 1, sheet.ColumnCount, false);
                // New line rows get a height of 20.
                sheet.Rows[sheet.RowCount - 2].Height = 20;
                for (int k = 0; k < sheet.ColumnCount; k++)
                {
                    sheet.Cells[sheet.RowCount - 2, k].Text = "";
                }
                //填充最后一列合计公式
                if (sheet.RowCount == 10)
                {
                    sheet.Cells[sheet.RowCount - 1, 9].Formula = "SUM(J8:J9)";
                    sheet.Cells[sheet.RowCount - 1, 9].Note = sheet.Cells[sheet.RowCount - 1, 9].Formula;
                }
            }
        }

        /// <summary>
        /// Opens code pickers for clicked cells. Sheet 273 column 2 fills code and name from a
        /// list; sheet 274 column 15 opens a reduction list chosen by the line's item code; sheet
        /// 2701 column 11 opens a list whose type follows the line's item name.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            SheetView sheet = this.fpSpread1.ActiveSheet;

            if (Convert.ToInt32(sheet.Tag) == 273)
            {
                // Data rows on the reduction sheet are 7 to RowCount - 2; the picked code and name
                // go to columns 2 and 3 only when the dialog returns OK.
                if (e.Column == 2 && (e.Row >= 7 && e.Row <= sheet.RowCount - 2))
                {
                    frmOD_BB_ComLstXFS frm = new frmOD_BB_ComLstXFS("xf_jmmxb");
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        sheet.Cells[e.Row, 2].Text = frm.CodeName.Code;
                        sheet.Cells[e.Row, 3].Text = frm.CodeName.Name;
                    }
                }
            }

            if (Convert.ToInt32(sheet.Tag) == 274)
            {
                // Surtax lines are rows 10 to RowCount - 8; the total row is excluded.
                if (e.Column == 15 && (e.Row >= 10 && e.Row < this.fpSpread1.ActiveSheet.RowCount - 7))
                {
                    frmOD_BB_ComLstset frm;
                    // The first five characters of the line's item code choose the list; a line
                    // with another code, or without a name, opens nothing. The dialog is given the
                    // spread and the clicked cell.
                    if (!String.IsNullOrEmpty(sheet.Cells[e.Row, 0].Text)
                        && OD_BB_TextToCode.OD_DM_ZSPM(sheet.Cells[e.Row, 0].Text).Substring(0, 5) == "10109")
                    {
                        frm = new frmOD_BB_ComLstset("cjs_jmxzdm", "1", this.fpSpread1, e.Row, e.Column);
                        frm.Owner = this;
                        frm.ShowDialog();
                    }
                    else if (!String.IsNullOrEmpty(sheet.Cells[e.Row, 0].Text)
                        && OD_BB_TextToCode.OD_DM_ZSPM(sheet.Cells[e.Row, 0].Text).Substring(0, 5) == "30203")
                    {
                        frm = new frmOD_BB_ComLstset("jyffj_jmxzdm", "1", this.fpSpread1, e.Row, e.Column);
                        frm.Owner = this;
                        frm.ShowDialog();
                    }
                    else if (!String.IsNullOrEmpty(sheet.Cells[e.Row, 0].Text)
                        && OD_BB_TextToCode.OD_DM_ZSPM(sheet.Cells[e.Row, 0].Text).Substring(0, 5) == "30216")
                    {
                        frm = new frmOD_BB_ComLstset("dfjyffj_jmxzdm", "1", this.fpSpread1, e.Row, e.Column);
                        frm.Owner = this;
                        frm.ShowDialog();
                    }
                    
                }
            }
            if (Convert.ToInt32(sheet.Tag) == 2701)
            {
                if (e.Column == 11 && (e.Row >= 4 && e.Row <= this.fpSpread1.ActiveSheet.RowCount - 2))
                {
                    // FxIfCanEditMsg(1) must allow editing before the list opens.
                    if (!OD_SB_Declare.FxIfCanEditMsg(1)) return;
                    frmOD_BB_ComLst frm = new frmOD_BB_ComLst(this.fpSpread1, e.Row, e.Column);
                    // The first matching name part wins, in the order shown; an empty or unmatched
                    // name uses the general "dqdejm" list.
                    String SM = sheet.Cells[e.Row, 0].Text.Trim();
                    if (!String.IsNullOrEmpty(SM))
                    {
                        if (SM.Contains("个人所得税"))
                        {
                            frm.Type = "grsds_dqdejm";
                        }
                        else if (SM.Contains("城市维护建设税"))
                        {
                            frm.Type = "cjs_dqdejm";
                        }
                        else if (SM.Contains("教育费附加"))
                        {
                            frm.Type = "jyffj_dqdejm";
                        }
                        else if (SM.Contains("地方教育附加"))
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

        /// <summary>
        /// On the surtax sheet, shows a notice when the small-scale choice conflicts with the
        /// taxpayer type, then recomputes the line reductions and totals. Other sheets are ignored.
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            SheetView sheet = this.fpSpread1.ActiveSheet;
            if (Convert.ToInt32(sheet.Tag) == 274)
            {
                //本期是否适用小规模纳税人政策
                if (e != null && e.Row == sheet.RowCount - 6 && e.Column == 9)
                {
                    // NSRLB 1 with value 0 gets one notice; NSRLB 2 or 3 with value 1 gets
                    // another. The notice does not change the value.
                    object data = sheet.Cells[sheet.RowCount - 6, 9].Value;
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        if (data != null)
                        {
                            if (Convert.ToInt32(data) == 0)
                            {
                                MessageEx.ShowInfoMsg("“增值税一般纳税人不适用增值税小规模纳税人减征政策，是否确定要申报减征优惠”");
                            }
                        }
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 2)
                    {
                        if (data != null)
                        {
                            if (Convert.ToInt32(data) == 1)
                            {
                                MessageEx.ShowInfoMsg("“增值税年应税销售额超过小规模纳税人标准应当登记为一般纳税人而未登记，经税务机关通知，逾期仍不办理登记的，自逾期次月起不再适用减征优惠”");
                            }
                        }

                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 3)
                    {
                        if (data != null)
                        {
                            if (Convert.ToInt32(data) == 1)
                            {
                                MessageEx.ShowInfoMsg("“增值税年应税销售额超过小规模纳税人标准应当登记为一般纳税人而未登记，经税务机关通知，逾期仍不办理登记的，自逾期次月起不再适用减征优惠”");
                            }
                        }

                    }

                }
                // Recomputed on every change of this sheet, including the synthetic ones raised by
                // the loader and by extraction.
                Cumulative_OD_XF_Com_Fjsfb();
            }
        }

        #region 三税一费
        /// <summary>
        /// Inserts a line above the total row of the surtax sheet. With 20 rows, a row goes in at
        /// 13, the total moves to 14, the line at 12 is copied into 13, and row 13 is then emptied
        /// except its last column.
        /// </summary>
        private void tsbAddLine_OD_XF_Com_Fjsfb()
        {
            SheetView sheet = this.fpSpread1.ActiveSheet;
            if (Convert.ToInt32(sheet.Tag) == 274)
            {
                sheet.AddRows(sheet.RowCount - 7, 1);
                sheet.CopyRange(sheet.RowCount - 9, 0, sheet.RowCount - 8, 0, 1, sheet.ColumnCount, false);
                // The last column is left as copied.
                for (int k = 0; k < sheet.ColumnCount - 1; k++)
                {
                    sheet.Cells[sheet.RowCount - 8, k].Text = "";
                }
            }
        }

        /// <summary>
        /// Recomputes the surtax sheet. With a small-scale choice present, column 20 of rows 10
        /// through RowCount - 7 is set from columns 14 and 18. Columns 14, 18, 20 and 22 of rows 10
        /// through RowCount - 8 are then summed into the total row RowCount - 7.
        /// </summary>
        private void Cumulative_OD_XF_Com_Fjsfb()
        {
            SheetView sheet = this.fpSpread1.ActiveSheet;
            if (Convert.ToInt32(sheet.Tag) == 274)
            {
                decimal b1 = 0.00m;
                decimal b2 = 0.00m;
                decimal b3 = 0.00m;
                decimal b4 = 0.00m;
                decimal qzjmbbnje = 0.00m;
                decimal qzjmbnje = 0.00m;
                decimal bqynjse = 0.00m;
                // A null choice skips the per-line column-20 step; the totals are still summed.
                object data = sheet.Cells[sheet.RowCount - 6, 9].Value;
                if (data != null)
                {
                    // The total row RowCount - 7 is included here, but its column 20 is
                    // overwritten by the sum below.
                    for (int rowIndex = 10; rowIndex <= sheet.RowCount - 7; rowIndex++)
                    {
                        qzjmbbnje = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[rowIndex, 14].Text);
                        qzjmbnje = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[rowIndex, 18].Text);
                        #region 计算本期应减税额或免税额
                        // Choice 0 gives half the difference rounded to 2 places: 300 due and 100
                        // reduced give 100.00. Choice 1 gives 0.
                        if (Convert.ToInt32(data) == 0)
                        {
                            bqynjse = Math.Round((qzjmbbnje - qzjmbnje) * new decimal(0.5), 2, MidpointRounding.AwayFromZero);//本期应纳减税额=（期末减免税额合计(所有)-期末减免税额合计（本年度））*0.5
                        }
                        else if (Convert.ToInt32(data) == 1)
                        {
                            bqynjse = 0m;
                        }
                        #endregion
                        sheet.Cells[rowIndex, 20].Text = bqynjse.ToString();
                    }
                }
                // The sum stops one row before the total row, so the total does not add itself.
                for (int i = 10; i < sheet.RowCount - 7; i++)
                {
                    b1 = b1 + OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 14].Text);
                    b2 = b2 + OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 18].Text);
                    b3 = b3 + OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 20].Text);
                    b4 = b4 + OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 22].Text);
                }
                // Totals are written as plain decimal strings, for example "350.00" for 200.00
                // plus 150.00.
                sheet.Cells[sheet.RowCount - 7, 14].Text = Convert.ToString(b1);//[合计]本期应纳税(费)额
                sheet.Cells[sheet.RowCount - 7, 18].Text = Convert.ToString(b2);
                sheet.Cells[sheet.RowCount - 7, 20].Text = Convert.ToString(b3);
                sheet.Cells[sheet.RowCount - 7, 22].Text = Convert.ToString(b4);
            }
        }

        //删除行后，需要删除相应的行
        private void RemoveRows_OD_XF_Com_Fjsfb()
        {
            // Trims the surtax sheet back to 17 rows by removing rows from 11 down, then blanks
            // the data cells of row 10. With 20 rows, three rows from 11 are removed; after the
            // first removal the count check stops further removals.
            this.fpSpread1.StopCellEditing();
            SheetView sheet = this.fpSpread1.ActiveSheet;
            //判断是否在数据项区域
            for (int i = 10; i <= sheet.RowCount - 6; i++)
            {
                if (this.fpSpread1.ActiveSheet.RowCount > 17)
                {
                    this.fpSpread1.ActiveSheet.RemoveRows(11, this.fpSpread1.ActiveSheet.RowCount - 17);
                }
            }
            // Columns 0, 2 to 4, 7, 8, 11, 14, 15, 18, 20 and 22 of the first line are blanked.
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
        #endregion

        //定期定额申报特色功能
        #region 申报特色功能，定期定额申报
        private void tsbAddLine_OD_XF_Com_dqdqzxsbb_TL()
        {
            // Adds a line before the last row of sheet 2701, copying the previous line's
            // formatting into the new row and emptying every column but the last.
            SheetView sheet = this.fpSpread1.ActiveSheet;
            if (Convert.ToInt32(sheet.Tag) == 2701)
            {
                // Insert point RowCount - 2, computed before the row is added.
                sheet.AddRows(sheet.RowCount - 2, 1);
                sheet.CopyRange(sheet.RowCount - 2, 0, sheet.RowCount - 3, 0, 1, sheet.ColumnCount, false);
                for (int k = 0; k < sheet.ColumnCount - 1; k++)
                {
                    sheet.Cells[sheet.RowCount - 2, k].Text = "";
                }
            }
        }
        #endregion

        //更正申报
        private void gzsbDeclare_Click_Click(object sender, EventArgs e)
        {
            #region 跟更正控制是否可用
            // Submits a correction for the current period. It checks that the period is
            // correctable now, that the local status is not already 申报成功, queries the stored
            // return through SB_Sbuuidcx, rebuilds the return data, requires the new amount due to
            // be at least the original, then submits with the original identifiers attached and
            // records a successful result.
            string sq1 = System.DateTime.Now.ToString("yyyy-MM-dd");
            // Month and year are cut from a yyyy-MM-dd string, so they are always four and two
            // digits.
            int nowMonth = int.Parse(sq1.Substring(5, 2));
            int nowYear = int.Parse(sq1.Substring(0, 4));
            int sssq;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限) == "30")
            {
                // Season mode checks only in months 1, 4, 7 and 10; in other months the switch has
                // no case and the period check passes.
                switch (nowMonth)
                {
                    case 1:
                    case 4:
                    case 7:
                    case 10:
                        {
                            // The period's end month must be the previous month; an end month of
                            // 12 counts as 0, so a December period is correctable in January.
                            sssq = int.Parse(OD_SB_Date.SeasonEndString.Substring(5, 2).ToString());
                            if (sssq == 12)
                            {
                                sssq = 0;
                            }
                            if (nowMonth - 1 != sssq)
                            {
                                MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                                return;

                            }
                        }
                        break;

                }

            }
            else
            {
                // Month mode: the same test with the month end string, so a period ending in month
                // 5 can be corrected in month 6.
                sssq = int.Parse(OD_SB_Date.MonthEndString.Substring(5, 2).ToString());
                if (sssq == 12)
                {
                    sssq = 0;
                }
                if (nowMonth - 1 != sssq)
                {
                    MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                    return;
                }
            }
            #endregion
            // A local record for this 凭证 type already marked 申报成功 stops the correction.
            List<FxSbqcxx> list = FxObjTemp.pubFxSbqcxx;
            FxSbqcxx fxSbqcxx = list.FirstOrDefault(o => o.YzpzzlDm == "BDA0610735");
            if (fxSbqcxx != null && fxSbqcxx.SbResult == "申报成功")
            {
                MessageEx.ShowWarnMsg("请先重置本地申报状态！");
                return;
            }
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver the document loads no external entities or DTDs.
                xmlDoc.XmlResolver = null;
                string sq = OD_SB_Date.MonthString;
                string sqStart = "";
                string sqEnd = "";
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限) == "30")
                {
                    sq = OD_SB_Date.SeasonString;
                    sqStart = OD_SB_Date.SeasonStartString;
                    sqEnd = OD_SB_Date.SeasonEndString;
                }
                else
                {
                    sq = OD_SB_Date.MonthString;
                    sqStart = OD_SB_Date.MonthStartString;
                    sqEnd = OD_SB_Date.MonthEndString;
                }
                // The query template is read from the SBMBG3 folder and its placeholders are
                // filled with the period start, end and 凭证 type code.
                xmlDoc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\Gz.xml"));
                string msgContent = xmlDoc.InnerXml.ToString();
                //更正的时候需要将所属期修改
                msgContent = msgContent.Replace("---sssqq---", sqStart);
                msgContent = msgContent.Replace("---sssqz---", sqEnd);
                msgContent = msgContent.Replace("---yzpzzldm---", "BDA0610735");
                // Month or season is passed along as the period type.
                FxResult rstResult = new FxSoap().RunSbNew(FxServiceID.SB_Sbuuidcx, msgContent, GetYJN());

                if (rstResult.Flag)
                {
                    xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.InnerXml = rstResult.Value.ToString();
                    // The first seven children of nsrxxVO are read by position, so their order in
                    // the reply matters.
                    XmlNode rstNode = XmlOpr.GetNodeByPath(xmlDoc, "taxML/nsrxxVO");
                    var pzxh = rstNode.ChildNodes.Item(0).InnerText;//凭证序号
                    var sbuuid = rstNode.ChildNodes.Item(1).InnerText;
                    var scenceCs = rstNode.ChildNodes.Item(2).InnerText;//申报次数
                    var djxh = rstNode.ChildNodes.Item(3).InnerText;
                    var sbrq1 = rstNode.ChildNodes.Item(4).InnerText;//申报日期
                    var yzpzzlDm = rstNode.ChildNodes.Item(5).InnerText;
                    var sbsxDm1 = rstNode.ChildNodes.Item(6).InnerText;//申报属期
                    var sbsjxxForm11 = xmlDoc.GetElementsByTagName("ybtse");
                    // Original amount due: the text of the first child of the first ybtse element.
                    var sbsjxxForm6 = sbsjxxForm11[0].ChildNodes.Item(0).InnerText.ToString();//改前税额   
                    // Builds the identifying fragment that is spliced into the new return before
                    // submission.
                    string postNsrxxVO = PostNsrxxVO(pzxh, sbuuid, scenceCs, djxh, sbrq1, yzpzzlDm, sbsxDm1);

                    // Current return data for the same period type, from which Pd reads the new
                    // amount due.
                    string xmlStr = new SB_PackData_XFNew().GetBwData(GetYJN());
                    string Xmlsbsjxxforme6 = Pd(xmlStr);

                    // Compared as doubles; with an original 100 and a new 80 the correction is
                    // refused.
                    if (Convert.ToDouble(Xmlsbsjxxforme6) >= Convert.ToDouble(sbsjxxForm6))
                    {
                        try
                        {
                            // Each closing taxML tag is replaced by the identifier block, which
                            // ends with its own closing tag.
                            xmlStr = xmlStr.Replace("</taxML>", postNsrxxVO);

                            rstResult = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.GzXfs", xmlStr, GetYJN());

                            if (rstResult.Flag)
                            {
                                try
                                {
                                    xmlDoc = new XmlDocument();
                                    xmlDoc.XmlResolver = null;
                                    xmlDoc.InnerXml = rstResult.Value;
                                    // bdjg "N" means the reply lists problems; four texts per grid
                                    // row are joined into the message shown.
                                    XmlNode bdjgNode = XmlOpr.GetNodeByPath(xmlDoc, "taxML/SBWbcsHqbdxxJgVO/bdjg");
                                    XmlNode dataNode = XmlOpr.GetNodeByPath(xmlDoc, "taxML/SBWbcsHqbdxxJgVO/SBWbcsHqbdxxJgNrGrid");
                                    StringBuilder bdjgString = new StringBuilder();
                                    if (bdjgNode != null && bdjgNode.InnerText == "N")
                                    {
                                        for (int i = 0; i < dataNode.ChildNodes.Count; i++)
                                        {
                                            XmlNode node = dataNode.ChildNodes[i];
                                            bdjgString.AppendLine();
                                            bdjgString.Append(node.ChildNodes[0].InnerText);
                                            bdjgString.AppendLine(node.ChildNodes[1].InnerText);
                                            bdjgString.Append(node.ChildNodes[2].InnerText);
                                            bdjgString.AppendLine(node.ChildNodes[3].InnerText);
                                        }
                                        new frmOD_SB_DeclareRst() { FxResult = new FxResult() { Flag = false, Value = bdjgString.ToString() } }.ShowDialog();
                                        return;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Rethrows to the enclosing catch, which shows the error
                                    // message.
                                    throw;
                                }
                                // Reached when bdjg is missing or not "N".
                                MessageEx.ShowOkMsg("申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
                                // Records the successful filing with flag "1" for the current
                                // period.
                                WriteSBGL("消费税", "1", GetSQ("消费税"));
                                // Rebuilds the list of obligations and refreshes its window when
                                // one is open.
                                new frmODWelcome().ConstructFxQingce();

                                IFxRfsQingce frm = FxObjTemp.FrmQingce as IFxRfsQingce;
                                if (frm != null) frm.RefreshQc();

                                // Locks the sheets now that the period is filed.
                                FpSOperater.DeclareLocked(this.fpSpread1, "37", GetSQ("消费税"));
                            }
                            else
                            {
                                // A failed submission shows the returned result.
                                new frmOD_SB_DeclareRst() { FxResult = rstResult }.ShowDialog();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageEx.ShowErrorMsg("申报过程出错！\r\n" + ex.Message + "\r\n");
                        }
                    }
                    else
                    {
                        // Shows both amounts as doubles when the new amount due is lower.
                        MessageEx.ShowWarnMsg("您更正的应补退税额" + Convert.ToDouble(Xmlsbsjxxforme6) + "元必须大于等于您第一次申报成功的应补退税额" + Convert.ToDouble(sbsjxxForm6) + "元！");
                        return;
                    }


                    
                }
                else
                {
                    // A failed query shows and logs the returned value.
                    MessageEx.ShowWarnMsg(rstResult.Value.ToString());
                    Log.Error(rstResult);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

            //获取申报所属属期字符串
            private string GetSQ(string SZ)
            {
                // Period key by tax name: "消费税" gives the season or month string; any other name
                // gives null.
                switch (SZ)
                {
                    case "消费税":
                        if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限) == "30") return OD_SB_Date.SeasonString;
                        return OD_SB_Date.MonthString;
                    default:
                        return null;
                }
            }
            //获取年度，季度，月度枚举
            private EnumMonthSeasonYear GetYJN()
            {
                // Season when 申报期限 is "30", otherwise month; passed to the service calls and used
                // for the item code.
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限) == "30")
                {
                    return EnumMonthSeasonYear.Season;
                }
                else
                {
                    return EnumMonthSeasonYear.Month;
                }
            }
            //post更正的需要用到的nsrxxVO
            private string PostNsrxxVO(string pzxh, string sbuuid, string scenceCs, string djxh, string sbrq1, string yzpzzlDm, string sbsxDm1)
            {
                // Builds the nsrxxVO element with the seven identifiers in a fixed order, followed
                // by the closing taxML tag, so it can stand in for the document's closing tag.
                StringBuilder builder = new StringBuilder();
                builder.Append("<nsrxxVO>");
                builder.Append("<pzxh>" + pzxh + "</pzxh>");
                builder.Append("<sbuuid>" + sbuuid + "</sbuuid>");
                builder.Append("<scenceCs>" + scenceCs + "</scenceCs>");
                builder.Append("<djxh>" + djxh + "</djxh>");
                builder.Append("<sbrq1>" + sbrq1 + "</sbrq1>");
                builder.Append("<yzpzzlDm>" + yzpzzlDm + "</yzpzzlDm>");
                builder.Append("<sbsxDm1>" + sbsxDm1 + "</sbsxDm1>");
                builder.Append("</nsrxxVO>");
                builder.Append("</taxML>");
                return builder.ToString();
            }

            //获取原税额
            private string Pd(string xml)
            {
                // Reads the new amount due from the fifth child of the first sbsjxxForm6 element.
                // Any failure is logged and "0" is returned, so a missing value compares as zero.
                double a = 0;
                try
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.XmlResolver = null;
                    xmldoc.InnerXml = xml;
                    XmlNodeList sbsjxxPlateForm = xmldoc.GetElementsByTagName("sbsjxxForm6");
                    string s2 = sbsjxxPlateForm[0].ChildNodes.Item(4).InnerText.ToString();
                    a = Convert.ToDouble(s2);
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
                // Formatted with the current culture's default double format.
                return a.ToString();
            }

            //SQL文本转义
            private static string SqlText(string value)
            {
                // Doubles single quotes for use inside SQL string literals: "a'b" becomes "a''b".
                // Null stays null.
                return value == null ? null : value.Replace("'", "''");
            }

            //写入申报管理数据库表
            private void WriteSBGL(string SZ, string qjlsh, string sssq)
            {
                // Records a filing result for the taxpayer, tax item and period. Existing records
                // for that key are deleted. With qjlsh "1" the result flag is set to "1" and the
                // serial becomes the highest numeric QJLSH plus one. The new record is added only
                // when SZ is "消费税".
                EnumMonthSeasonYear enum_yjn = GetYJN();

                // The item code depends on the tax name and the period type.
                string yzpmdm = FxOdConvert.GetYzpmdmFromOD(SZ, enum_yjn);
                // Existing records for this taxpayer, item and period are deleted before the new
                // one is built.
                List<OD_SB_SBXX> list = BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and ZSXM_DM='{1}' and SSSQ='{2}'", SqlText(PublicInfo.Sys_Comp.NSRSBH), SqlText(yzpmdm), SqlText(sssq)));
                foreach (OD_SB_SBXX item in list)
                {
                    OD_SB_SBXX mdl = item;
                    BLLInstance.CreateOD_SB_SBXX().Delete(mdl.BXH);
                }

                string cFlag = "0";
                // An empty table leaves the serial at "1".
                if (qjlsh == "1")
                {
                    cFlag = "1";
                    IList<OD_SB_SBXX> ddd = BLLInstance.CreateOD_SB_SBXX().GetModelList("");

                    if (ddd != null && ddd.Count > 0)
                    {
                        // Serials are sorted as numbers, with non-numeric ones counted as 0:
                        // serials 5, 12 and 7 give the next serial 13.
                        ddd = ddd.OrderBy(o => { long v; long.TryParse(o.QJLSH, out v); return v; }).ToList();
                        qjlsh = (Convert.ToInt64(ddd[ddd.Count - 1].QJLSH) + 1).ToString();
                    }
                }

                // Most amounts are zero. Start and end dates come from the month date; the end is
                // the last day of that month, so a 30-day month ends on day 30.
                OD_SB_SBXX sbxx = new OD_SB_SBXX
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,//纳税人识别号
                    PZZL_DM = "",
                    ZSXM_DM = yzpmdm,//征收项目代码
                    SSSQ = sssq,//所属属期
                    QJLSH = qjlsh,//全局流水号
                    SBBZ = 1,//是否已报标志(1已报，0未报)
                    JZPath = "",//对应证书文件主文件名(）
                    SBRQ = DateTime.Now,//申报日期 
                    QSSQ = OD_SB_Date.MonthDate,//起始日期
                    ZZSQ = new DateTime(OD_SB_Date.MonthYearInt, OD_SB_Date.MonthMonthInt, DateTime.DaysInMonth(OD_SB_Date.MonthYearInt, OD_SB_Date.MonthMonthInt)),//结束日期
                    MSXSE = (decimal)0.00,//免税销售额
                    CKMSXSE = (decimal)0.00,
                    CKMDTXSE = (decimal)0.00,
                    QMLDS = (decimal)0.00,
                    QBXSSR = (decimal)0.00,
                    YSXSSR = (decimal)0.00,
                    YNSE = (decimal)0.00,//应纳税额
                    YJSE = (decimal)0.00,
                    YBTSE = (decimal)0.00,
                    JMSR = (decimal)0.00,
                    JMSE = (decimal)0.00,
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
                    KKJE = (decimal)0.00,
                    CLTIMESTAMP = OD_SB_Date.MonthDate,
                    CLYCDM = cFlag,//0成功，1失败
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


                #region 增加消费税的征收类别赋值
                // For "消费税", SZLB is copied from report definition 214 and PZZL_DM is set to
                // "298".
                if (SZ == "消费税")
                {
                    sbxx.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(214).SZLB;
                    sbxx.PZZL_DM = "298";
                    // Records with the same taxpayer, PZZL_DM and period are also deleted before
                    // the record is added.
                    List<OD_SB_SBXX> xfslist = BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", SqlText(PublicInfo.Sys_Comp.NSRSBH), SqlText(sbxx.PZZL_DM), SqlText(sbxx.SSSQ)));

                    foreach (OD_SB_SBXX item in xfslist)
                    {
                        OD_SB_SBXX mdl = item;
                        BLLInstance.CreateOD_SB_SBXX().Delete(mdl.BXH);
                    }


                    BLLInstance.CreateOD_SB_SBXX().Add(sbxx);
                }

                #endregion
            }

        /// <summary>
        /// Raises the change handler as if the given cell had changed.
        /// </summary>
        public void changeEventTrigger(int row, int col)
        {
            ChangeEventArgs args = new ChangeEventArgs(null, row, col);
            fpSpread1_Change(null, args);
        }

        /// <summary>
        /// Rewrites the column-14 formula of each line on sheet 2701 as J minus M minus N of the
        /// same row. With 6 rows only row 4 gets J5-M5-N5; with 8 rows, rows 4 to 6 get formulas
        /// for cell rows 5 to 7.
        /// </summary>
        private void AddLineFormula()
        {
            SheetView sheet = this.fpSpread1.ActiveSheet;
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 2701)
            {
                //本期定额总额
                int fxcount = sheet.RowCount;
                if (fxcount == 6)
                {
                    sheet.Cells[4, 14].Formula = "J5-M5-N5";
                }
                else
                {
                    for (int j = 4; j < sheet.RowCount - 1; j++)
                    {
                        sheet.Cells[j, 14].Formula = "J" + (j + 1) + "-M" + (j + 1) + "-N" + (j + 1);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the unbound grid columns after binding: the report name as short name followed by
        /// the full name in brackets, a tick for must-fill, and a tick or a red cross for saved.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < this.dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport rpt = this.dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                // Each row's bound item is read as an OD_SB_SBReport; the name column shows BJC
                // followed by BSM in brackets.
                this.dgvBXX.Rows[i].Cells[this.colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", rpt.OD_BB_BXX.BJC, rpt.OD_BB_BXX.BSM);
                if (rpt.IsMust)
                {
                    this.dgvBXX.Rows[i].Cells[this.colIsMust.Name].Value = "√";
                }
                else
                {
                    this.dgvBXX.Rows[i].Cells[this.colIsMust.Name].Value = "";
                }
                if (rpt.IsSaved)
                {
                    this.dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Value = "√";
                }
                else
                {
                    // Unsaved reports show a red cross.
                    this.dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Value = "×";
                    this.dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        #region 全屏事件
        /// <summary>
        /// Switches between full screen and normal size.
        /// </summary>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmOD_Xfs_TL_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape toggles full screen through the same button handler.
            if (e.KeyCode == Keys.Escape)
            {
                this.tsbFullScreen_Click(null, null);
            }
        }
        #endregion

        #region IOD_SB_DeclareState 成员

        /// <summary>
        /// Called through IOD_SB_DeclareState to reapply the declaration lock for code "37" and the
        /// current period.
        /// </summary>
        public void UpdateSBState()
        {
            string sq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }
            FpSOperater.DeclareLocked(this.fpSpread1, "37", sq);
        }

        #endregion
    }
}
