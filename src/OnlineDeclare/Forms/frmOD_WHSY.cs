/*
 * Drives a two-sheet spreadsheet form for a tax return: it builds the list of report definitions,
 * lays them out as sheets in fpSpread1, fills each sheet from the database the first time it
 * becomes active, checks and saves it back, and hands off to the declare dialog. Each sheet's Tag
 * holds its report number; the code handles only tags 310 and 311, and every branch picks its
 * behaviour by that Tag. The list pubXMLFileLst is shared with the FpSOperater helpers, which keep
 * per-report flags in it (XML loaded, data loaded, editing, formula check). Sheet activation goes
 * through fpSpread1_ActiveSheetChanged, which acts only after bIsClickSheet has been set to true,
 * so any code that switches sheets and needs the data loaded must set that flag first.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using System.IO;
using Pelbevio.eTax.TaxService.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 文化事业
    /// </summary>
    public partial class frmOD_WHSY : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// One entry per report definition, holding its definition row, template path and the load,
        /// visibility and editing flags. tsbSelect_Click replaces this list, so helpers must not
        /// keep an old reference to it.
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();

        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged. A tab click, the Shown handler, report selection,
        /// save-all and export set it to true. The handler sets it back to false before loading, so
        /// a sheet switch made in code without setting it does not reload anything.
        /// </summary>
        private bool bIsClickSheet = false;

        public frmOD_WHSY()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Gives the period text for the sheet headers. When the condition holds it is the season
        /// span, otherwise the month span. The condition is the same as in GetSq and
        /// SaveSheet1/SaveSheet2, so the header text matches the period key used for the stored
        /// rows.
        /// </summary>
        private string GetZzSqString()
        {
            if ((PublicInfo.Sys_Comp.NSRLB == 2 && PublicInfo.Sys_Comp.ZZ_XGMLX == 30) || 
                (PublicInfo.Sys_Comp.NSRLB == 1 && new OD_SB_Config().GetValue(EnumOD_SB_Config.增值税纳税人申报期类型) == "30"))
            {
                return OD_SB_Date.SeasonSpanString;
            }
            else
            {
                return OD_SB_Date.MonthSpanString;
            }
        }
        /// <summary>
        /// Rebuilds pubXMLFileLst in place from the definitions of group 60, sorted by OrderNo.
        /// Each entry gets an absolute template path under the startup folder's OnlineDeclare\BBBY
        /// directory. Required reports start visible and all others start hidden. The data flags
        /// start false, so each sheet is filled again the next time it is activated.
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            this.pubXMLFileLst.Clear();
            List<OD_BB_BXX> lstBB_BXX = BLLInstance.CreateOD_BB_BXX().GetModelList(60);
            lstBB_BXX = lstBB_BXX.OrderBy(r => r.OrderNo).ToList();

            for (int i = 0; i < lstBB_BXX.Count; i++)
            {
                OD_XMLFileInfoEx xmlFileInfo = new OD_XMLFileInfoEx();
                xmlFileInfo.OD_BB_BXX = lstBB_BXX[i];
                xmlFileInfo.PathAbsolute = Path.Combine(Application.StartupPath + @"\OnlineDeclare\BBBY", lstBB_BXX[i].XmlPath);
                xmlFileInfo.IsMust = lstBB_BXX[i].IsMust == 1 ? true : false;
                xmlFileInfo.IsVisible = lstBB_BXX[i].IsMust == 1 ? true : false;
                xmlFileInfo.IsLoadXML = false;
                xmlFileInfo.IsLoadData = false;
                this.pubXMLFileLst.Add(xmlFileInfo);
            }
            // Reports the taxpayer chose earlier for this month are also made visible. They are
            // matched by BDH, and the inner loop stops at the first matching definition.
            List<OD_BB_BXXSel> lstXMLSel = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 60, OD_SB_Date.MonthString);
            for (int i = 0; i < lstXMLSel.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (lstXMLSel[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Fills the sheet whose Tag equals inBDH with stored data, at most once per list entry. It
        /// throws if that report's template XML has not been loaded. The formula-check state is
        /// applied again on every call, before the IsLoadData check. IsLoadData is set before the
        /// loader runs, so if the loader fails it is not retried on later activations.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            SheetView itemSheet = new SheetView();
            // If more than one sheet has the same Tag, the last one wins.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    itemSheet = fpSpread1.Sheets[i];
                }
            }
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
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }
            // Only these two report numbers have loaders. For any other tag the flag is set but no
            // data is written.
            if (inBDH == 310)
            {
                Load_WHSY_ZB(itemSheet);
            }
            if (inBDH == 311)
            {
                Load_WHSY_FB(itemSheet);
            }            
        }
        /// <summary>
        /// Gives the period key for reading and writing stored rows: the season string when the
        /// condition holds, otherwise the month string. It is the same test as GetZzSqString.
        /// </summary>
        private string GetSq()
        {
            if ((PublicInfo.Sys_Comp.NSRLB == 2 && PublicInfo.Sys_Comp.ZZ_XGMLX == 30) ||
                (PublicInfo.Sys_Comp.NSRLB == 1 && new OD_SB_Config().GetValue(EnumOD_SB_Config.增值税纳税人申报期类型) == "30"))
            {
                return OD_SB_Date.SeasonString;
            }
            else
            {
                return OD_SB_Date.MonthString;
            }
        }
        /// <summary>
        /// Fills the fixed sheet: header text in rows 1 to 3, then the stored values of the current
        /// period's master record. When no master exists yet, only the headers and today's date are
        /// filled and the formula check is switched on.
        /// </summary>
        private void Load_WHSY_ZB(SheetView sv)
        {
            var master = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 310, GetSq());

            sv.Cells[3, 0].Text = GetZzSqString();
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[1, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);

            if (master != null)
                sv.Cells[3, 5].Text = string.Format("填表日期：{0}",
                    Convert.ToDateTime(master.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 5].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            // The CheckedChanged handler is also called directly because setting Checked to the
            // value it already has raises no event. The direct call makes sure the stored formula
            // state is written and applied either way.
            if (master != null)
            {
                if (master.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Stored line LC goes to row LC + 4 (LC 1 goes to row 5, LC 19 to row 23). BYS
                // goes to column 4 and BNLJ to column 5. Cells whose text contains "--" are left
                // as the template has them.
                var lst = BLLInstance.CreateOD_WH_ZB().GetModelList("BXH = " + master.BXH);
                for (int i = 0; i < lst.Count; i++)
                {
                    if (!sv.Cells[lst[i].LC + 4, 4].Text.Contains("--"))
                    {
                        sv.Cells[lst[i].LC + 4, 4].Text = lst[i].BYS.ToString();
                    }
                    if (!sv.Cells[lst[i].LC + 4, 5].Text.Contains("--"))
                    {
                        sv.Cells[lst[i].LC + 4, 5].Text = lst[i].BNLJ.ToString();
                    }
                }                
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Fills the variable-length list sheet from the current period's master record. The sheet
        /// grows so that every stored line has its own row.
        /// </summary>
        private void Load_WHSY_FB(SheetView sv)
        {
            var master = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 311, GetSq());

            sv.Cells[3, 0].Text = GetZzSqString();
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            if (master != null)
                sv.Cells[3, 3].Text = string.Format("填表日期：{0}",
                    Convert.ToDateTime(master.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 3].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (master != null)
            {
                if (master.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Rows are added before each line is written. With N stored lines, AddLine runs
                // N−2 times, because the template already holds one data row and the total row.
                // Example: 5 lines on a 7-row template give 3 added rows and 10 rows in all, so LC
                // 1 to 5 land on rows 5 to 9, the last of these being the total row.
                var lst = BLLInstance.CreateOD_WH_FB().GetModelList("BXH = " + master.BXH);
                for (int i = 0; i < lst.Count; i++)
                {
                    if (i >= 0 && i < lst.Count - 2)
                    {
                        this.AddLine();
                    }
                    // Cells whose text contains "_" are not overwritten. The edit is committed
                    // after each line so the next AddLine works on settled cells.
                    if (!sv.Cells[lst[i].LC + 4, 0].Text.Contains("_"))
                    {
                        sv.Cells[lst[i].LC + 4, 0].Text = lst[i].KPFNSRSBH;
                    }
                    if (!sv.Cells[lst[i].LC + 4, 1].Text.Contains("_"))
                    {
                        sv.Cells[lst[i].LC + 4, 1].Text = lst[i].KPFDWMC;
                    }
                    if (!sv.Cells[lst[i].LC + 4, 2].Text.Contains("_"))
                    {
                        sv.Cells[lst[i].LC + 4, 2].Text = lst[i].FWXMMC;
                    }
                    if (!sv.Cells[lst[i].LC + 4, 3].Text.Contains("_"))
                    {
                        sv.Cells[lst[i].LC + 4, 3].Text = lst[i].PZZLMC;
                    }
                    if (!sv.Cells[lst[i].LC + 4, 4].Text.Contains("_"))
                    {
                        sv.Cells[lst[i].LC + 4, 4].Text = lst[i].PZHM;
                    }
                    if (!sv.Cells[lst[i].LC + 4, 5].Text.Contains("_"))
                    {
                        sv.Cells[lst[i].LC + 4, 5].Text = lst[i].JE.ToString();
                    }
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }


        /// <summary>
        /// Checks a sheet before saving it and shows a message for the first rule it breaks. It
        /// returns true when every check passes. Only the sheets tagged 310 and 311 have rules; any
        /// other sheet always passes.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            fpSpread1.StopCellEditing();
          
            if ((int)sv.Tag == 311)
            {
                // On the list sheet the data rows are rows 5 to RowCount−2, which is RowCount−6
                // rows. The last row, the total, is not included. Column 3 is checked here and
                // column 0 in the next block.
                if (!FpSOperater.IsCellEmpty(sv, 5, 3, sv.RowCount - 6))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n凭证种类没有填写数据，不能保存！");
                    return false;
                }
            }
            if ((int)sv.Tag == 311)
            {
                if (!FP_Str_Check.IsFitRule(sv, 5, 0, sv.RowCount - 6))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":\r\n纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                    return false;
                }
            }
            if ((int)sv.Tag == 310)
            {
                // Only one of rows 5 and 6 in column 4 may hold a value. Example: 100 and 0
                // passes, 0 and 0 passes, but 100 and 50 fails, and so do −5 and 3.
                decimal jmje = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 4].Text);
                decimal jmje1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 4].Text);
                if ((jmje > 0 && jmje1 != 0) || (jmje1 > 0 && jmje != 0))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + "应征收入和免征收入只能填写一项");
                    return false;
                }
            }
            return true;
        }

        
        /// <summary>
        /// Saves every sheet in three passes. The first pass activates each sheet through the
        /// tab-click flag so its stored data is loaded. The second pass checks each loaded sheet
        /// and stops at the first one that fails. The third pass writes each sheet and clears its
        /// editing flag. Any exception closes the progress window, is logged and shows one error
        /// message.
        /// </summary>
        private void Save_SB_All()
        {
            frmProgress pro = new frmProgress();
            try
            {
                pro = new frmProgress();
                pro.ProValue = 0;
                pro.Text = "正在保存报表...";
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    pro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // The progress text takes the report name from the list entry at the sheet's
                    // index.
                    pro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        // Setting the flag first is what lets the ActiveSheetChanged call load
                        // this sheet. A failure on one sheet is logged and the loop moves on to
                        // the next.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }                    
                }
                pro.Close();

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    var temp = pubXMLFileLst.FirstOrDefault(
                        a => a.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);

                    // Only sheets whose data has been loaded are checked. On a failure that sheet
                    // is made active and nothing is saved. bIsClickSheet is false at this point,
                    // so the switch does not reload the sheet.
                    if (temp.IsLoadData)
                    {
                        if (!Check_Data(fpSpread1.Sheets[i]))
                        {
                            fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                            return;
                        }
                    }
                }

                pro = new frmProgress();
                pro.ProValue = 0;
                pro.Text = "正在保存报表...";
                pro.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    pro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    pro.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    if ((int)fpSpread1.Sheets[i].Tag == 310)
                    
                    {
                        
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 311)                    
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }
                    // The sheet is marked as not edited after its save call returns. If a save
                    // throws, the loop stops there, so later sheets keep their editing flag.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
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
        }
        
        /// <summary>
        /// Saves the fixed sheet. It gets or creates the period's master record for report 310,
        /// stamps the save time and formula-check state, then replaces all 19 detail lines for that
        /// master.
        /// </summary>
        private void SaveSheet1(SheetView sheet)
        {
            int BDH = (int)sheet.Tag;
            string SSSQ = OD_SB_Date.MonthString;
            if ((PublicInfo.Sys_Comp.NSRLB == 2 && PublicInfo.Sys_Comp.ZZ_XGMLX == 30) ||
                (PublicInfo.Sys_Comp.NSRLB == 1 && new OD_SB_Config().GetValue(EnumOD_SB_Config.增值税纳税人申报期类型) == "30"))
            {
                SSSQ = OD_SB_Date.SeasonString;
            }
            var master = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 310, SSSQ);
            // After Add, the record is read back so that the BXH it was stored with can key the
            // detail lines.
            if (master == null)
            {
                master = new OD_BB_BSY();
                master.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                master.BDH = 310;
                master.SSSQ = SSSQ;
                master.LRSJ = DateTime.Now;
                master.JZSJ = string.Empty;
                master.QSSJ = string.Empty;
                master.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Add(master);
                master = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 310, SSSQ);
            }
            if (master != null)
            {
                master.LRSJ = DateTime.Now;
                master.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Update(master);
                List<OD_WH_ZB> lst = new List<OD_WH_ZB>();
                // Line i comes from row i + 4: column 4 gives BYS and column 5 gives BNLJ. This is
                // the same mapping Load_WHSY_ZB uses to read the values back.
                for (int i = 1; i <= 19; i++)
                {
                    var model = new OD_WH_ZB();
                    model.BXH = master.BXH;
                    model.LC = i;
                    model.BYS = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 4].Text);
                    model.BNLJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 5].Text);
                    this.fpSpread1.StopCellEditing();

                    lst.Add(model);
                }
                // Detail lines are replaced as a set through DeleteAddTran on the master's BXH.
                BLLInstance.CreateOD_WH_ZB().DeleteAddTran(master.BXH, lst);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("文化事业-文化事业建设费申请表-保存数据");
            }
        }
        /// <summary>
        /// Saves the list sheet the same way, with master lookup or create for report 311 and then
        /// a full replacement of the detail lines. The number of lines follows the sheet's current
        /// row count.
        /// </summary>
        private void SaveSheet2(SheetView sheet)
        {
            int BDH = (int)sheet.Tag;
            string SSSQ = OD_SB_Date.MonthString;
            if ((PublicInfo.Sys_Comp.NSRLB == 2 && PublicInfo.Sys_Comp.ZZ_XGMLX == 30) ||
                (PublicInfo.Sys_Comp.NSRLB == 1 && new OD_SB_Config().GetValue(EnumOD_SB_Config.增值税纳税人申报期类型) == "30"))
            {
                SSSQ = OD_SB_Date.SeasonString;
            }
            var master = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 311, SSSQ);
            if (master == null)
            {
                master = new OD_BB_BSY();
                master.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                master.BDH = 311;
                master.SSSQ = SSSQ;
                master.LRSJ = DateTime.Now;
                master.JZSJ = string.Empty;
                master.QSSJ = string.Empty;
                master.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Add(master);
                master = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 311, SSSQ);
            }
            if (master != null)
            {
                master.LRSJ = DateTime.Now;
                master.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Update(master);
                List<OD_WH_FB> lst = new List<OD_WH_FB>();
                // Saves rows 5 to RowCount−1, which is RowCount−5 lines, so the total row is saved
                // as the last LC. Load_WHSY_FB relies on this: a 7-row sheet saves 2 lines, and
                // reloading 2 lines adds no rows.
                for (int i = 1; i <= sheet.RowCount - 5; i++)
                {
                    var model = new OD_WH_FB();
                    model.BXH = master.BXH;
                    model.LC = i;
                    model.KPFNSRSBH = sheet.Cells[i + 4, 0].Text;
                    model.KPFDWMC = sheet.Cells[i + 4, 1].Text;
                    model.FWXMMC = sheet.Cells[i + 4, 2].Text;
                    model.PZZLMC = sheet.Cells[i + 4, 3].Text;
                    // The voucher-type code is derived from the text in column 3 and stored next
                    // to that text.
                    model.PZZLDM = OD_BB_TextToCode.OD_WHFB_PZDM(sheet.Cells[i + 4, 3].Text);
                    model.PZHM = sheet.Cells[i + 4, 4].Text;
                    model.JE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 5].Text);
                    this.fpSpread1.StopCellEditing();

                    lst.Add(model);
                }
                BLLInstance.CreateOD_WH_FB().DeleteAddTran(master.BXH, lst);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("文化事业-应税服务扣除项目清单-保存数据");
            }
        }

        /// <summary>
        /// Hides the lower info panel and puts its splitter at two thirds of the height, using
        /// integer division (575 / 3 = 191, times 2 = 382). Automatic column generation is turned
        /// off so the grids show only their designed columns, which bind by DataPropertyName.
        /// </summary>
        private void frmOD_WHSY_Load(object sender, EventArgs e)
        {
            this.scTBSM.Panel2Collapsed = true;
            this.scTBSM.SplitterDistance = (this.scTBSM.Height / 3) * 2;

            this.dgvBXX.AutoGenerateColumns = false;
            this.dgvSHJG.AutoGenerateColumns = false;

            tsbFeedback.Visible = false;
        }

        /// <summary>
        /// The list is built and the sheets created only once the form is shown. The flag is then
        /// raised and the activation handler called so the first active sheet is filled.
        /// </summary>
        private void frmOD_WHSY_Shown(object sender, EventArgs e)
        {
            LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
        }

        /// <summary>
        /// Checks and saves only the active sheet, then clears its editing flag. A failed check
        /// returns without a message box here, because Check_Data has already shown one.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            try
            {
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 310)
                {

                    SaveSheet1(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 311)
                {
                    SaveSheet2(fpSpread1.ActiveSheet);                    
                }
                MessageEx.ShowOkMsg("保存成功！");
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
        }
        /// <summary>
        /// Commits any open cell edit so the typed value is included, then runs the full save.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// Refuses to declare while any sheet has unsaved edits. After the modal declare dialog
        /// closes, it shows the required reports that are still unsaved and any check results in
        /// the lower panel. When both exist, the results tab is selected last and stays in front.
        /// The sheets are then locked according to the declare state.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            frmOD_SB_Declare frm = new frmOD_SB_Declare();
            frm.EnumOD_SB_SZ = EnumOD_SB_SZLB.文化事业建设费;
            frm.ShowDialog();

            List<OD_SB_SBReport> lstReportNoSave = frm.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();

            if (lstReportNoSave.Count > 0)
            {
                dgvBXX.DataSource = lstReportNoSave;
                tcInfo.SelectedTab = tpBXX;
            }

            if (frm.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frm.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }

            if (lstReportNoSave.Count > 0 || frm.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            FpSOperater.DeclareLocked(fpSpread1, EnumOD_SB_SZLB.文化事业建设费.ToString(), OD_SB_Date.MonthString);
        }

        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            new frmOD_SB_Result().ShowDialog();
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            // Returns without clearing when FxIfCanEditMsg refuses. The active sheet is cleared
            // only after the user confirms.
            if (!OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_SZLB.文化事业建设费)) return;
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }

        /// <summary>
        /// Adds a row only when the list sheet is active. AddLine itself always works on the sheet
        /// tagged 311.
        /// </summary>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
                return;
            if ((int)fpSpread1.ActiveSheet.Tag == 311)
            {
                AddLine();
            }
            this.fpSpread1_EditModeOn(null, null);
        }

        /// <summary>
        /// Removes the active row on the list sheet. It does so only when the sheet has more than 7
        /// rows, which leaves at least one data row, and when the active row is not the last row,
        /// so the total row is never removed.
        /// </summary>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
                return;

            if ((int)fpSpread1.ActiveSheet.Tag == 311)
            {
                fpSpread1.StopCellEditing();
                SheetView sv = fpSpread1.ActiveSheet;
                if (sv.RowCount > 7 && sv.ActiveCell.Row.Index < sv.RowCount - 1)
                {
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                }
                fpSpread1.StopCellEditing();
            }
            fpSpread1.StopCellEditing();          
        }
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// Works out the period key with checks where a later match overrides an earlier one: the
        /// ZZ_XGMLX tests come first, then the config value tests. Example: ZZ_XGMLX 30 with a
        /// config value of "20" ends on the month string. Unlike GetSq, these tests do not look at
        /// NSRLB.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            IList<OD_XMLFileInfoEx> xmllst = new List<OD_XMLFileInfoEx>();
            string SSSQ = OD_SB_Date.MonthString;
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                SSSQ = OD_SB_Date.MonthString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                SSSQ = OD_SB_Date.SeasonString;
            }
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.增值税纳税人申报期类型) == "30")
            {
                SSSQ = OD_SB_Date.SeasonString;
            }
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.增值税纳税人申报期类型) == "20")
            {
                SSSQ = OD_SB_Date.MonthString;
            }
            frmOD_BB_SelEx frm = new frmOD_BB_SelEx(SSSQ);
            // The dialog gets a freshly built list. The current list is kept so that Cancel can
            // restore it unchanged.
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            this.LoadOD_XMLFileInfo();
            frm.pubXMLFileInfoLst = this.pubXMLFileLst;
            frm.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.文化事业建设费;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> xmlFiles = frm.pubXMLFileInfoLst;
                for (int i = 0; i < xmlFiles.Count; i++)
                {
                    if (!xmlFiles[i].IsVisible) continue;
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].OD_BB_BXX.BJC == xmlFiles[i].OD_BB_BXX.BJC && !this.pubXMLFileLst[i].IsVisible)
                        {
                            xmllst.Add(xmlFiles[i]);
                            break;
                        }
                    }
                }
                // On OK the dialog's list becomes the working list and the sheets are rebuilt from
                // it. The flag and handler call then load the active sheet.
                pubXMLFileLst = xmlFiles;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, this.pubXMLFileLst, false);
                bIsClickSheet = true;
                fpSpread1_ActiveSheetChanged(null, null);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// Inserts one row just above the last data row of the list sheet, copying the format of
        /// the neighbouring row. Example: with 7 rows and "A" in row 5, the new row goes in at 5
        /// and "A" moves to row 6. Row 6 is copied back into row 5 and then cleared. The result is
        /// "A" in row 5, a blank row 6, and the total in row 7.
        /// </summary>
        private void AddLine()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 311)
                {
                    SheetView sheet = fpSpread1.Sheets[i];

                    sheet.AddRows(sheet.RowCount - 2, 1);
                    sheet.CopyRange(sheet.RowCount - 2, 0, sheet.RowCount - 3, 0, 1, sheet.ColumnCount, false);

                    for (int j = 0; j <= 5; j++)
                    {
                        sheet.Cells[sheet.RowCount - 2, j].Text = "";
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Empties every cell of the active sheet whose Tag reads "1". It then moves the active
        /// cell one row and one column forward and back again, ending on the cell it started from.
        /// </summary>
        private void ClearData()
        {
            for (int r = 0; r < fpSpread1.ActiveSheet.RowCount; r++)
            {
                for (int c = 0; c < fpSpread1.ActiveSheet.ColumnCount; c++)
                {
                    if (fpSpread1.ActiveSheet.Cells[r, c].Tag != null)
                    {
                        if (fpSpread1.ActiveSheet.Cells[r, c].Tag.ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[r, c].Text = "";
                        }
                    }
                }
            }
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        /// <summary>
        /// Runs when the active sheet changes, but only once bIsClickSheet has been set. It sets
        /// which toolbar buttons are visible for the sheet, loads its template, data and help text,
        /// and applies the declare lock.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {
                return;
            }
            // Extract is hidden on both known sheets. Add-line and delete-line are hidden only on
            // the fixed sheet.
            if ((int)fpSpread1.ActiveSheet.Tag == 310 || (int)fpSpread1.ActiveSheet.Tag == 311)
            {
                tsbExtract.Visible = false;
            }
            else
            {
                tsbExtract.Visible = true;
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 310)
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            else
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            // The flag is cleared before loading, so sheet changes made while loading do not load
            // again.
            bIsClickSheet = false;
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, this.pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            string SSSQ = OD_SB_Date.MonthString;
            FpSOperater.DeclareLocked(fpSpread1, EnumOD_SB_SZLB.文化事业建设费.ToString(), SSSQ);
        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Enter is turned into Tab, so pressing Enter moves on to the next cell.
            if (e.KeyData == Keys.Return)
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// Reports unsaved edits on any sheet. It reads the editing flags that fpSpread1_EditChange
        /// sets and the save paths clear.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }
        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // Marks the active sheet as edited. tsbFormula_Click also calls this, so switching the
            // formula check counts as an unsaved change.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Activates every sheet first so that each one is loaded with its stored data before
        /// export. A failure on one sheet is only logged, but an error outside that loop aborts the
        /// export.
        /// </summary>
        private void tsbExport_Click(object sender, System.EventArgs e)
        {
            frmProgress pro = new frmProgress();
            try
            {
                pro.ProValue = 0;
                pro.Text = "正在保存报表...";
                pro.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    pro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    pro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        this.fpSpread1_SheetTabClick(null, null);
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
                        this.fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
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
            // The button's checked state and the lower panel's visibility are kept opposite to
            // each other: checked means the panel is shown.
            this.tsbTBSM.Checked = !this.tsbTBSM.Checked;
            this.scTBSM.Panel2Collapsed = !this.tsbTBSM.Checked;
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            // Toggling Checked raises CheckedChanged, which stores and applies the new formula
            // state.
            this.tsbFormula.Checked = !this.tsbFormula.Checked;
            this.fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// Stores the formula-check state for the active sheet's report and applies it to the
        /// sheet. The button text turns red while the check is on.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, this.tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            if (this.tsbFormula.Checked)
            {
                this.tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                this.tsbFormula.ForeColor = Color.Black;
            }
        }
        private void fpSpread1_LeaveCell(object sender, FarPoint.Win.Spread.LeaveCellEventArgs e)
        {
        }

        /// <summary>
        /// While the formula check is on, this recomputes the derived cells of the edited sheet. On
        /// the fixed sheet that is column 5 of rows 5 to 23; on the list sheet it is the total
        /// formula. The taxpayer-number check on the list sheet runs whether the formula check is
        /// on or off.
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            if (this.tsbFormula.Checked)
            {
                //文化事业建设费申请表
                if ((int)fpSpread1.ActiveSheet.Tag == 310)
                {
                    if ((int)fpSpread1.ActiveSheet.Tag == 310)
                    {
                        string lastSq = OD_SB_Date.MonthStringLast;
                        // In January, column 5 simply repeats column 4 for every row except row
                        // 20. Cells containing "--" are skipped.
                        if (OD_SB_Date.MonthDate.Month == 1)
                        {
                            for (int i = 5; i <= 23; i++)
                            {
                                for (int j = 4; j <= 5; j++)
                                {
                                    if (j == 5 && !fpSpread1.ActiveSheet.Cells[i, j].Text.Contains("--"))
                                    {
                                        if (i != 20)
                                        {
                                            fpSpread1.ActiveSheet.Cells[i, j].Text = fpSpread1.ActiveSheet.Cells[i, j - 1].Text;
                                        }
                                        
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Outside January, column 5 is last period's stored BNLJ plus this
                            // period's column 4. Row i reads stored line i−5, so row 5 uses the
                            // first stored line. Example: a stored 1000 plus 200 typed this period
                            // gives 1200. Row 20 just copies column 4. If a master exists but has
                            // no lines, nothing is changed.
                            var master = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 310, lastSq);
                            if (master != null)
                            {
                                var lst = BLLInstance.CreateOD_WH_ZB().GetModelList("BXH = " + master.BXH);
                                if (lst.Count > 0)
                                {
                                    for (int i = 5; i <= 23; i++)
                                    {
                                        for (int j = 4; j <= 5; j++)
                                        {
                                            if (j == 5 && !fpSpread1.ActiveSheet.Cells[i, j].Text.Contains("--"))
                                            {
                                                if (i != 20)
                                                {
                                                    fpSpread1.ActiveSheet.Cells[i, j].Text = (lst[i - 5].BNLJ + OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, j - 1].Text)).ToString();
                                                }
                                                else
                                                {
                                                    fpSpread1.ActiveSheet.Cells[i, j].Text = fpSpread1.ActiveSheet.Cells[i, j - 1].Text;
                                                }
                                                
                                            }
                                        }
                                    }
                                }                                
                            }
                            else
                            {
                                // With no master for the previous period, column 5 copies column 4
                                // on every row, row 20 included.
                                for (int i = 5; i <= 23; i++)
                                {
                                    for (int j = 4; j <= 5; j++)
                                    {
                                        if (j == 5 && !fpSpread1.ActiveSheet.Cells[i, j].Text.Contains("--"))
                                        {
                                            fpSpread1.ActiveSheet.Cells[i, j].Text = fpSpread1.ActiveSheet.Cells[i, j - 1].Text;
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
                //应税服务扣除项目清单
                if ((int)fpSpread1.ActiveSheet.Tag == 311)
                {
                    // The total row sums column F over the data rows. With 7 rows the formula is
                    // "F6", the single data row. With 10 rows it is SUM(F6:F9), which covers row
                    // indices 5 to 8, and the total sits in row 9.
                    int rowcount = fpSpread1.ActiveSheet.RowCount;
                    if (rowcount <= 7)
                    {
                        for (int i = 0; i < fpSpread1.ActiveSheet.ColumnCount; i++)
                        {
                            if (i == 5)
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "F6";
                        }
                    }
                    else
                    {
                        for (int i = 0; i < fpSpread1.ActiveSheet.ColumnCount; i++)
                        {
                            if (i == 5)
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "SUM(F6:F" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                            
                        }
                    }
                }
            }
            //明细表
            if ((int)fpSpread1.ActiveSheet.Tag == 311)
            {
                if (e != null)
                {
                    // Only edits to column 0 of the data rows are checked, not the header rows or
                    // the total row. On a failure the message is shown and the cell is put back
                    // into edit mode.
                    if (e.Row >= 5 && e.Row < fpSpread1.ActiveSheet.RowCount - 1 && e.Column == 0)
                    {
                        if (!FP_Str_Check.IsFitRule(fpSpread1.ActiveSheet, e.Row, e.Column, 1))
                        {
                            MessageEx.ShowInfoMsg("纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                            fpSpread1.StartCellEditing(null, false);
                            return;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Fills the display-only cells for each bound report: the name as "short name(full name)",
        /// a tick for required reports, and a tick or a red cross for saved state.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport itemReport = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;

                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", itemReport.OD_BB_BXX.BJC, itemReport.OD_BB_BXX.BSM);

                if (itemReport.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (itemReport.IsSaved)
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
            // Switches the form between full screen and normal size.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmOD_WHSY_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape calls the same full-screen switch as the toolbar button.
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }

        /// <summary>
        /// Applies the declare lock again for the month period, with the same call the declare
        /// button makes after its dialog closes.
        /// </summary>
        public void UpdateSBState()
        {
            FpSOperater.DeclareLocked(fpSpread1, EnumOD_SB_SZLB.文化事业建设费.ToString(), OD_SB_Date.MonthString);
        }
    }
}
