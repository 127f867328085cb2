/*
 * Runs a spreadsheet entry screen for one group of prepaid-tax reports, selected by UI code
 * ZZS_YJSKB. On Shown, LoadOD_XMLFileInfo builds pubXMLFileLst, the per-report flag list that
 * every other method reads or updates, and FpSOperater loads the sheets into fpSpread1. Activating
 * a sheet passes the bIsClickSheet gate in fpSpread1_ActiveSheetChanged, which loads that sheet's
 * layout and then its stored data once; for the sheet tagged 131, Load_SB_1ZB fills the header
 * cells and rows 9–12 from records keyed by BXH. Cell edits go through fpSpread1_Change to
 * ZzsyjskbFormula, which recomputes column 5. Save and declare run Check_Data before Save_SB_1ZB
 * writes the header record and four row records back.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using Pelbevio.eTax.Common.Public;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YJ : Form, IFormState, IOD_SB_DeclareState
    {
        #region 相关变量
        /// <summary>
        /// One entry per report definition, carrying its BDH and the IsMust, IsVisible, IsLoadXML
        /// and IsLoadData flags. Save_SB_All and tsbExport_Click read entry i while walking sheet
        /// i, so they pair entries and sheets by position.
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged, which does nothing unless this is true and sets
        /// it back to false once it runs. Tab clicks, Shown and the loops that switch sheets in
        /// code set it to true just before the sheet changes.
        /// </summary>
        private bool bIsClickSheet = false;
        /// <summary>
        /// Period-start string read once in the constructor and used only by LoadOD_XMLFileInfo to
        /// query the selected reports. Later config writes in Save_SB_1ZB do not update it; the
        /// other methods read the config again each time.
        /// </summary>
        private string pubSQ = string.Empty;
        #endregion

        public frmOD_ZZS_YJ()
        {
            InitializeComponent();
            // Falls back to the current date, formatted by GetDatetimeToString10_01, when no
            // period start is stored, so pubSQ is never left empty.
            string strSQ = new OD_SB_Config().GetValue(EnumOD_SB_Config.SL_A0000_DECLARE_SQQSSJ);
            if (!string.IsNullOrEmpty(strSQ))
            {
                pubSQ = strSQ;
            }
            else
            {
                pubSQ = OD_DataConvert.GetDatetimeToString10_01(DateTime.Now);
            }
        }

        #region 通用加载
        /// <summary>
        /// Returns the stored period start as is, with no fallback, so the result can be empty when
        /// nothing has been saved yet.
        /// </summary>
        private string GetSq()
        {
            return new OD_SB_Config().GetValue(EnumOD_SB_Config.SL_A0000_DECLARE_SQQSSJ);
        }

        /// <summary>
        /// Rebuilds the list it currently holds in place: it clears it, adds one entry per report
        /// definition, then marks as visible every entry whose BDH appears among the taxpayer's
        /// selected reports for period pubSQ.
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            pubXMLFileLst.Clear();
            List<OD_BB_BXX> p_OD_BB_BXXlist = BLLInstance.CreateOD_BB_BXX().GetModelList((int)EnumOD_SB_UISZDM.ZZS_YJSKB);
            // Sorting by OrderNo sets the entry order, which later code pairs with sheet order by
            // index.
            p_OD_BB_BXXlist = p_OD_BB_BXXlist.OrderBy(r => r.OrderNo).ToList();
            OD_XMLFileInfoEx p_OD_XMLFileInfoEx;
            for (int i = 0; i < p_OD_BB_BXXlist.Count; i++)
            {
                // An entry starts visible only when IsMust is 1. Both load flags start false, so
                // Load_SB_Data fills each sheet on its first activation. When XmlPath is an
                // absolute path, Path.Combine returns it unchanged and the BBBY folder is ignored.
                p_OD_XMLFileInfoEx = new OD_XMLFileInfoEx()
                {
                    OD_BB_BXX = p_OD_BB_BXXlist[i],
                    PathAbsolute = Path.Combine(System.Windows.Forms.Application.StartupPath + "\\OnlineDeclare\\BBBY", p_OD_BB_BXXlist[i].XmlPath),
                    IsMust = (p_OD_BB_BXXlist[i].IsMust == 1 ? true : false),
                    IsVisible = (p_OD_BB_BXXlist[i].IsMust == 1 ? true : false),
                    IsLoadXML = false,
                    IsLoadData = false,
                };
                pubXMLFileLst.Add(p_OD_XMLFileInfoEx);
            }
            // The selection query uses the taxpayer ID, the UI code and pubSQ, so a selection
            // saved under another period does not show up here.
            List<OD_BB_BXXSel> p_OD_BB_BXXSelLst = BLLInstance.CreateOD_BB_BXXSel().GetModelList(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.ZZS_YJSKB, pubSQ);
            for (int i = 0; i < p_OD_BB_BXXSelLst.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    // The inner loop breaks at the first match. If two definitions share a BDH,
                    // only the first one becomes visible.
                    if (p_OD_BB_BXXSelLst[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Lazily fills one sheet with data. It finds the sheet whose Tag equals inBDH, requires
        /// the matching entry's XML to be loaded already, re-applies the formula switch, and fills
        /// data only on the first call for that BDH.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            SheetView p_sv = new SheetView();
            // The scan does not stop at a match, so the last sheet with this tag wins. If no sheet
            // matches, p_sv stays a new SheetView that is not attached to the spread.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    p_sv = fpSpread1.Sheets[i];
                }
            }
            // Throws when the template is not loaded yet. The save and export loops call this
            // through fpSpread1_ActiveSheetChanged inside try blocks that log the error and go on
            // to the next sheet.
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
                    // Load_FormulaEn runs on every activation, before the IsLoadData check, so the
                    // formula button state is refreshed even when the data is already loaded.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    // When the entry is already flagged as loaded, the method returns here, so
                    // user edits are not overwritten by stored data on later activations. When no
                    // entry matches inBDH, the flag is never set and loading repeats on every
                    // activation.
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            // Sheet 131 is the only tag with a data loader in this form; other tags only get the
            // template and formula state.
            if (inBDH == 131)
            {
                // The notice appears only when FxIfCanEditMsg(101) returns true, and it shows on
                // the first activation only, because of the IsLoadData return above.
                if (OD_SB_Declare.FxIfCanEditMsg(101))
                {
                    MessageEx.ShowInfoMsg("本表适用于纳税人发生以下情形按规定在项目（不动产）所在地税务机关预缴税款时填写！\r\n　　（一）纳税人（不含其他个人）跨县（市）提供建筑服务。 \r\n　　（二）房地产开发企业预售自行开发的房地产项目。 \r\n　　（三）纳税人（不含其他个人）出租与机构所在地不在同一县（市）的不动产。 \r\n     如您无上述业务无需进行填写与申报！");
                }
                Load_SB_1ZB(p_sv);
            }
        }

        /// <summary>
        /// Fills the sheet tagged 131 from the stored header record for taxpayer, BDH 131 and the
        /// configured period. Default header text goes in first and is replaced by stored values
        /// when a record exists. Any exception is logged and reported instead of being thrown.
        /// </summary>
        private void Load_SB_1ZB(SheetView sv)
        {
            try
            {
                // Reads the period again here rather than using pubSQ, so a period just written by
                // Save_SB_1ZB is picked up on the next load.
                string strSSSQ = new OD_SB_Config().GetValue(EnumOD_SB_Config.SL_A0000_DECLARE_SQQSSJ);
                if (string.IsNullOrEmpty(strSSSQ))
                {
                    strSSSQ = OD_DataConvert.GetDatetimeToString10_01(DateTime.Now);
                }
                OD_BB_BSY p_OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 131, strSSSQ);

                sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH);
                // NSRLB 1 gives a default of "是" in cell [2,5]; a stored SFYBJSFF value below
                // replaces it.
                if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRLB == 1)
                {
                    sv.Cells[2, 5].Text = "是"; 
                }
                else
                {
                    sv.Cells[2, 5].Text = "否";
                }
                sv.Cells[3, 0].Text = string.Format("纳税人名称：{0}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC);
                if (string.IsNullOrEmpty(strSSSQ))
                {
                    sv.Cells[1, 3].Text = OD_DataConvert.GetDatetimeToString10(DateTime.Now);
                }
                else
                {
                    sv.Cells[1, 3].Text = strSSSQ;
                }
               
                // Without a stored header record, only the default header cells are shown and the
                // formula switch is left unchanged.
                if (p_OD_BB_BSY != null)
                {
                    if (p_OD_BB_BSY != null)
                    {
                        if (p_OD_BB_BSY.SFGSJY == 1)
                        {
                            // Setting Checked raises CheckedChanged only when the value actually
                            // changes, so the explicit call makes sure the formula and lock state
                            // are applied even when the button already had the stored value.
                            tsbFormula.Checked = true;
                            tsbFormula_CheckedChanged(null, null);
                        }
                        else
                        {
                            tsbFormula.Checked = false;
                            tsbFormula_CheckedChanged(null, null);
                        }
                        // Both detail lists are fetched with a text filter on the record's BXH,
                        // which ties the header and the row records to this one BSY record.
                        IList<OD_ZZ_YJ_0> LO_ZZ_YJ_0 = BLLInstance.CreateOD_ZZ_YJ_0().GetModelList("BXH = " + p_OD_BB_BSY.BXH);
                        IList<OD_ZZ_YJ_1> LO_ZZ_YJ_1 = BLLInstance.CreateOD_ZZ_YJ_1().GetModelList("BXH = " + p_OD_BB_BSY.BXH);
                        if (LO_ZZ_YJ_0.Count > 0)
                        {
                            sv.Cells[2, 5].Text = LO_ZZ_YJ_0[0].SFYBJSFF.Trim();
                            sv.Cells[4, 2].Text = LO_ZZ_YJ_0[0].XMBH.Trim();
                            sv.Cells[4, 4].Text = LO_ZZ_YJ_0[0].XMMC.Trim();
                            sv.Cells[5, 2].Text = LO_ZZ_YJ_0[0].XMDZ.Trim();
                        }
                        for (int i = 0; i < LO_ZZ_YJ_1.Count; i++)
                        {
                            int index = LO_ZZ_YJ_1[i].LC - 1;
                            // A cell showing "--" is not fillable for that line, so stored values
                            // are written only into cells without that marker.
                            if (sv.Cells[index + 9, 2].Text.Trim() != "--")
                            {
                                sv.Cells[index + 9, 2].Text = LO_ZZ_YJ_1[i].XSE.ToString();
                            }
                            if (sv.Cells[index + 9, 3].Text.Trim() != "--")
                            {
                                sv.Cells[index + 9, 3].Text = LO_ZZ_YJ_1[i].KCJE.ToString();
                            }
                            if (sv.Cells[index + 9, 4].Text.Trim() != "--")
                            {
                                // The rate goes into Value rather than Text, so a later
                                // Convert.ToString of Value in Check_Data and ZzsyjskbFormula
                                // reads back this decimal.
                                sv.Cells[index + 9, 4].Value = LO_ZZ_YJ_1[i].YZL;
                            }
                            if (sv.Cells[index + 9, 5].Text.Trim() != "--")
                            {
                                sv.Cells[index + 9, 5].Text = LO_ZZ_YJ_1[i].YZSE.ToString();
                            }
                        }
                    }
                    else
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    // With null arguments, fpSpread1_Change reads cell [2,5] but skips
                    // ZzsyjskbFormula, so the values just loaded are not recalculated.
                    fpSpread1_Change(null, null);
                }
            }
            catch (Exception er)
            {
                // Cells filled before the failure keep their values; the error is only shown and
                // logged.
                MessageEx.ShowWarnMsg("加载主表出错。\r\n" + er.Message);
                Pelbevio.eTax.Common.Utility.Log.Error(er);
            }
        }

        /// <summary>
        /// Validates only the sheet tagged 131; every other tag returns true. On the first failed
        /// rule it shows a warning, activates the offending cell where one applies, and returns
        /// false.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // Commits any open cell editor first, so the Text and Value read below include the
            // user's last keystrokes.
            fpSpread1.StopCellEditing();

            // 增值税预征
            if ((int)sv.Tag == 131)
            {
                string str_XMBH = sv.Cells[4, 2].Text.Trim(); // 项目编号
                string str_XMMC = sv.Cells[4, 4].Text.Trim(); // 项目名称
                string str_XMDZ = sv.Cells[5, 2].Text.Trim(); // 项目地址
                string str_sl1 = sv.Cells[9, 4].Text.Trim(); // 第1行预征率
                string str_sl2 = sv.Cells[10, 4].Text.Trim(); // 第2行预征率
                string str_sl3 = sv.Cells[11, 4].Text.Trim(); // 第3行预征率
                string str_sf = sv.Cells[2, 5].Text.Trim();
                // The rates are read from Value, matching how Load_SB_1ZB stores them. Decimal
                // equality ignores scale, so 0.020 equals the 0.02 tested below.
                decimal dec_sl1 = OD_DataConvert.GetDecimalFromCellText(Convert.ToString((sv.Cells[9, 4]).Value));
                decimal dec_sl3 = OD_DataConvert.GetDecimalFromCellText(Convert.ToString((sv.Cells[11, 4]).Value));
                decimal dec_GDTX_XSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 2].Text);
                decimal dec_GDTX_KCE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 3].Text);
                decimal dec_XSFDC_XSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 2].Text);
                decimal dec_CZFDC_XSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 2].Text);

                DateTime dateNow = DateTime.Now;
                DateTime strdate2 = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2((sv.Cells[1, 3].Text).Trim()));


                
                if (str_XMDZ == string.Empty)
                {
                    MessageEx.ShowWarnMsg("请输入项目地址！");
                    sv.SetActiveCell(5, 2);
                    return false;
                }

                // All three rate cells on rows 9–11 must be non-empty; row 12 has no rate check.
                if (str_sl1 == string.Empty)
                {
                    MessageEx.ShowWarnMsg("请选择预征率！");
                    sv.SetActiveCell(9, 4);
                    return false;
                }

                if (str_sl2 == string.Empty)
                {
                    MessageEx.ShowWarnMsg("请选择预征率！");
                    sv.SetActiveCell(10, 4);
                    return false;
                }

                if (str_sl3 == string.Empty)
                {
                    MessageEx.ShowWarnMsg("请选择预征率！");
                    sv.SetActiveCell(11, 4);
                    return false;
                }
                // With "是", row 9 must be exactly 0.02 and row 11 exactly 0.03. With any other
                // text, row 9 must be 0.03 and row 11 must be anything except 0.03.
                if (str_sf == "是")
                {
                    if (dec_sl1 != Convert.ToDecimal(0.02))
                    {
                        MessageEx.ShowWarnMsg("当“是否一般计税方法为是”时，第1行第3列，只能选择2%！");
                        sv.SetActiveCell(9, 4);
                        return false;
                    }
                    if (dec_sl3 != Convert.ToDecimal(0.03))
                    {
                        MessageEx.ShowWarnMsg("当“是否一般计税方法为是”时，第3行第3列，只能选择3%！");
                        sv.SetActiveCell(11, 4);
                        return false;
                    }

                }
                else
                {
                    if (dec_sl1 != Convert.ToDecimal(0.03))
                    {
                        MessageEx.ShowWarnMsg("当“是否一般计税方法为否”时，第1行第3列，只能选择3%！");
                        sv.SetActiveCell(9, 4);
                        return false;
                    }
                    if (dec_sl3 == Convert.ToDecimal(0.03))
                    {
                        MessageEx.ShowWarnMsg("当“是否一般计税方法为否”时，第3行第3列，不能选择3%！");
                        sv.SetActiveCell(11, 4);
                        return false;
                    }
                }


                // Fails only when all four of these cells are zero. A row-9 deduction of 100 with
                // no sales passes this test but fails the next one, which looks at sales only.
                if (dec_GDTX_XSE == Convert.ToDecimal(0.00) && dec_GDTX_KCE == Convert.ToDecimal(0.00) && dec_XSFDC_XSE == Convert.ToDecimal(0.00) && dec_CZFDC_XSE == Convert.ToDecimal(0.00))
                {
                    MessageEx.ShowWarnMsg("建筑服务、销售不动产、出租不动产必须至少填写一行数据");
                    return false;
                }

                // At least one of the three sales amounts must be positive. Deductions do not
                // count here, and a negative sale counts as not filled.
                if (dec_GDTX_XSE <= 0 && dec_XSFDC_XSE <= 0 && dec_CZFDC_XSE <= 0)
                {
                    MessageEx.ShowWarnMsg("建筑服务、销售不动产、出租不动产“销售额”必须至少一行数据应>0");
                    return false;
                }
                if (string.IsNullOrEmpty(sv.Cells[1, 3].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("税款所属期”不能为空");
                    return false;
                }
                // Accepts a period from two months before now up to one month after now, compared
                // to the second. If today is day 15 of month M, a period dated day 1 of M−2 is
                // rejected, while day 1 of M−1 and day 1 of M+1 pass.
                if (strdate2 < dateNow.AddMonths(-2))
                {
                    MessageEx.ShowWarnMsg("预缴税款表“税款所属期”只能选择当月或者上一月份，保存失败");
                    return false;
                }
                if (strdate2 > dateNow.AddMonths(1))
                {
                    MessageEx.ShowWarnMsg("预缴税款表“税款所属期”只能选择当月或者上一月份，保存失败");
                    return false;
                }
                if(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRLB==1)
                {

                }
                else if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRLB ==2)
                {
                    // For NSRLB 2 or 3, row-9 sales of 100000 or less prompt the user, and only OK
                    // lets validation go on. Exactly 100000 prompts; 100000.01 does not. NSRLB 1
                    // skips this check.
                    if (dec_GDTX_XSE <= 100000)
                    {
                        if (MessageEx.ShowAskMsg("当前纳税人未达起征点，是否要继续保存") == DialogResult.OK)
                        {}
                        else
                        {
                            return false;
                        }
                    }
                   
                }
                else if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRLB == 3)
                {
                    if (dec_GDTX_XSE <= 100000)
                    {
                        if (MessageEx.ShowAskMsg("当前纳税人未达起征点，是否要继续保存") == DialogResult.OK)
                        {}
                        else
                        {
                            return false;
                        }
                    }
                   
                }
            }
            // Sheets with tags other than 131 reach here directly and pass.
            return true;
        }
        #endregion

        /// <summary>
        /// Saves all sheets in three passes. First it activates every sheet so each one gets
        /// loaded, then it validates the loaded ones, and only if all pass does it save them. A
        /// validation failure stops before anything is written.
        /// </summary>
        private void Save_SB_All()
        {
            frmProgress p_frmProgress = new frmProgress();
            try
            {

                p_frmProgress = new frmProgress();
                p_frmProgress.ProValue = 0;
                p_frmProgress.Text = "正在保存报表...";
                // Each sheet is activated with the gate armed, so fpSpread1_ActiveSheetChanged
                // loads its template and data; a sheet that throws is logged and skipped.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer percent: with 3 sheets the steps are 0, 33 and 66, so the bar never
                    // reaches 100 inside the loop.
                    p_frmProgress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    p_frmProgress.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception er)
                    {
                        Log.Error(er);
                    }
                }

                p_frmProgress.Close();
                // Sheets never loaded are skipped, because their cells hold no user data to check.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    OD_XMLFileInfoEx xmlfileInfo = pubXMLFileLst.FirstOrDefault(temp => temp.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    if (!xmlfileInfo.IsLoadData)
                    {
                        continue;
                    }
                    // The first sheet that fails is activated and the method returns. That also
                    // skips the operation log at the end, since the return is inside the try.
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }

                p_frmProgress = new frmProgress();
                p_frmProgress.ProValue = 0;
                p_frmProgress.Text = "正在保存报表...";
                p_frmProgress.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    p_frmProgress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    p_frmProgress.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    // Only sheet 131 has a save routine; the editing flag is cleared for every
                    // sheet, so IsEditing stops reporting any of them.
                    if ((int)fpSpread1.Sheets[i].Tag == 131)
                    {
                        Save_SB_1ZB(fpSpread1.Sheets[i]);
                    }

                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }

                p_frmProgress.Close();
                this.Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception er)
            {
                // The catch covers all three passes and closes whichever progress form is current
                // before logging and warning.
                p_frmProgress.Close();
                Log.Error(er);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }

            // Runs after both success and caught errors, but not after the validation return
            // above.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-全部保存数据");
        }

        /// <summary>
        /// Writes sheet 131: it gets or creates the BSY header record for taxpayer, BDH and period,
        /// saves the period to config, then replaces the header and row records for that BXH.
        /// </summary>
        private void Save_SB_1ZB(SheetView sv)
        {
            fpSpread1.StopCellEditing();
            int inBDH = (int)sv.Tag;
            // The period comes from cell [1,3]. It is formatted with GetDatetimeToString10_01 for
            // the record key and the config start, and with GetDatetimeToString10_31 for the
            // config end value.
            DateTime dtSQQ = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2((sv.Cells[1, 3].Text).Trim()));
            string strSSSQ = OD_DataConvert.GetDatetimeToString10_01(dtSQQ);
            string strTxrq = OD_DataConvert.GetDatetimeToString10_31(dtSQQ);
            if (string.IsNullOrEmpty(strSSSQ))
            {
                strSSSQ = OD_DataConvert.GetDatetimeToString10_01(DateTime.Now);
                strTxrq = OD_DataConvert.GetDatetimeToString10_31(DateTime.Now);
            }
            OD_BB_BSY p_OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, inBDH, strSSSQ);
            // A new record is inserted and then read back, because the initializer does not set
            // BXH and the detail records below need the BXH assigned on insert.
            if (p_OD_BB_BSY == null)
            {
                p_OD_BB_BSY = new OD_BB_BSY
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = inBDH,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                };
                BLLInstance.CreateOD_BB_BSY().Add(p_OD_BB_BSY);
                p_OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, inBDH, strSSSQ);
            }
            if (p_OD_BB_BSY != null)
            {
                OD_SB_Config p_OD_SB_Config = new OD_SB_Config();
                // Storing the period here makes later loads, lock checks and report selection in
                // this form use the period just saved.
                p_OD_SB_Config.SetValue(EnumOD_SB_Config.SL_A0000_DECLARE_SQQSSJ, strSSSQ);
                p_OD_SB_Config.SetValue(EnumOD_SB_Config.SL_A0000_DECLARE_SQJZSJ, strTxrq);
                p_OD_BB_BSY.LRSJ = DateTime.Now;
                p_OD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLInstance.CreateOD_BB_BSY().Update(p_OD_BB_BSY);

                List<OD_ZZ_YJ_0> LOD_ZZ_YJ_0 = new List<OD_ZZ_YJ_0>();
                OD_ZZ_YJ_0 p_0 = new OD_ZZ_YJ_0
                {
                    BXH = p_OD_BB_BSY.BXH,
                    LC = 1,
                    SFYBJSFF = sv.Cells[2, 5].Text.Trim(),
                    XMBH = sv.Cells[4, 2].Text.Trim(),
                    XMMC = sv.Cells[4, 4].Text.Trim(),
                    XMDZ = sv.Cells[5, 2].Text.Trim(),
                };
                LOD_ZZ_YJ_0.Add(p_0);
                // DeleteAddTran replaces all header records for this BXH with the single LC 1
                // record built above.
                BLLInstance.CreateOD_ZZ_YJ_0().DeleteAddTran(p_OD_BB_BSY.BXH, LOD_ZZ_YJ_0);

                List<OD_ZZ_YJ_1> LOD_ZZ_YJ_1 = new List<OD_ZZ_YJ_1>();
                // Writes four lines, sheet rows 9–12 as LC 1–4, including row 12, which Check_Data
                // and ZzsyjskbFormula do not handle. Rates are read from Value, as they are
                // loaded.
                for (int i = 0; i < 4; i++)
                {
                    OD_ZZ_YJ_1 p_1 = new OD_ZZ_YJ_1
                    {
                        BXH = p_OD_BB_BSY.BXH,
                        LC = i + 1,
                        XSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 9, 2].Text.Trim()),
                        KCJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 9, 3].Text.Trim()),
                        YZL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 9, 4].Value.ToString()),
                        YZSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 9, 5].Text.Trim()),
                    };
                    LOD_ZZ_YJ_1.Add(p_1);
                }                
                // Header and rows are written by two separate calls, so a failure here leaves the
                // new header records already in place.
                BLLInstance.CreateOD_ZZ_YJ_1().DeleteAddTran(p_OD_BB_BSY.BXH, LOD_ZZ_YJ_1);

                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-预缴-保存数据");
            }
        }

        /// <summary>
        /// Startup settings that do not depend on loaded data. Sheet loading waits until Shown.
        /// </summary>
        private void frmOD_ZZS_YJ_Load(object sender, EventArgs e)
        {
            this.Text = "增值税预缴税款";
            // Only the designer-defined columns appear in the two result grids.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            tsbFeedback.Visible = false;
            scTBSM.Panel2Collapsed = true;
            // Integer division sets the splitter: a height of 435 gives 435 / 3 = 145, times 2 =
            // 290.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            
            // Adds a second DialogKey handler on top of the designer's fpSpread1_DialogKey; both
            // run on every dialog key.
            fpSpread1.DialogKey += new DialogKeyEventHandler(FpSpread1_DialogKeyEx);
        }

        /// <summary>
        /// Order matters: the list must exist before the sheets are built, and the gate must be
        /// armed before the manual ActiveSheetChanged call, or that call returns without loading
        /// the first sheet.
        /// </summary>
        private void frmOD_ZZS_YJ_Shown(object sender, EventArgs e)
        {
            LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            // With null arguments, no recalculation happens.
            fpSpread1_Change(null, null);
        }

        /// <summary>
        /// Arms the gate so the ActiveSheetChanged that follows a tab click loads the new sheet;
        /// sheet changes made any other way are ignored unless code arms it first.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }

        /// <summary>
        /// Runs only when the gate is armed. It sets toolbar visibility, disarms the gate, loads
        /// the sheet layout and data, shows the sheet's help text, applies the declared lock for
        /// the current period, and resets date cell types.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {
                return;
            }
            //工作底稿-直接录入-导入按钮显示控制
            if ((int)fpSpread1.ActiveSheet.Tag == 109)
            {
                tsbPutin.Visible = true;
            }
            else
            {
                tsbPutin.Visible = false;
            }
            // The formula visibility set here is overwritten by the next if/else. The net result
            // is that the formula button shows only when QYDM is 23 and the sheet tag is 131.
            if ((int)fpSpread1.ActiveSheet.Tag == 101)
            {
                tsbFormula.Visible = false;
            }
            else
            {
                tsbFormula.Visible = true;
            }
            if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYDM == 23 && (int)fpSpread1.ActiveSheet.Tag == 131)
            {
                tsbFormula.Visible = true;
            }
            else
            {
                tsbFormula.Visible = false;
            }
            if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYDM == 23 && (int)fpSpread1.ActiveSheet.Tag == 131)
            {
                tsbFormula.Visible = true;
            }
            // The gate is cleared before loading, so sheet changes triggered during loading do not
            // run this method again.
            bIsClickSheet = false;
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            string strSSSQ = new OD_SB_Config().GetValue(EnumOD_SB_Config.SL_A0000_DECLARE_SQQSSJ);
            if (string.IsNullOrEmpty(strSSSQ))
            {
                strSSSQ = OD_DataConvert.GetDatetimeToString10_01(DateTime.Now);
            }
            // The lock is re-applied on every activation, with the period read from config and
            // defaulting to the current date.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.ZZS_YBNSR).ToString(), strSSSQ);

            // A single new DateTimeCellType with TimeDefault set to now replaces the cell type of
            // every date cell on the sheet. All those cells then share that one instance with its
            // default settings.
            FarPoint.Win.Spread.CellType.DateTimeCellType p_fdateCT = new FarPoint.Win.Spread.CellType.DateTimeCellType();
            p_fdateCT.TimeDefault = DateTime.Now;
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, j].CellType is FarPoint.Win.Spread.CellType.DateTimeCellType)
                    {
                        (fpSpread1.ActiveSheet.Cells[i, j]).CellType = p_fdateCT;
                    }
                }
            }
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;

        }
        #region 保存修改相关
        /// <summary>
        /// Validates the active sheet, writes it when it is sheet 131, and clears its editing flag.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            if (!Check_Data(fpSpread1.ActiveSheet))
            {
                return;
            }

            fpSpread1.StopCellEditing();
            if ((int)fpSpread1.ActiveSheet.Tag == 131)
            {
                Save_SB_1ZB(fpSpread1.ActiveSheet);
            }

            MessageEx.ShowOkMsg("保存成功！");
            // The flag is cleared after saving, so IsEditing no longer reports this sheet as
            // changed.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
        }

        /// <summary>
        /// Commits the open editor first, so Save_SB_All's passes see the last keystroke.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }
        #endregion

        /// <summary>
        /// Before exporting, activates every sheet like the first pass of Save_SB_All, so sheets
        /// never opened are loaded. Nothing is saved, despite the progress text. Per-sheet errors
        /// are logged and skipped.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress p_frmProgress = new frmProgress();
            try
            {
                p_frmProgress = new frmProgress();
                p_frmProgress.ProValue = 0;
                p_frmProgress.Text = "正在保存报表...";
                p_frmProgress.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    p_frmProgress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    p_frmProgress.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception er)
                    {
                        Log.Error(er);
                    }
                }
                p_frmProgress.Close();

            }
            catch (Exception er)
            {

                // If the loop as a whole fails, the method returns before exporting.
                p_frmProgress.Close();
                Log.Error(er);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }
            // The workbook is named after the form title set in frmOD_ZZS_YJ_Load.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        /// <summary>
        /// Saves the active sheet, when it is the prepaid sheet 131, before opening the declare dialog.
        /// Afterwards it lists required reports that are still unsaved and any audit results, and
        /// re-applies the declared lock.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring stops here on validation failure, so the dialog never opens with data that
            // fails Check_Data.
            if (!Check_Data(fpSpread1.ActiveSheet))
            {
                return;
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 131)
            {
                Save_SB_1ZB(fpSpread1.ActiveSheet);
            }
            frmOD_SB_Declare p_frmOD_SB_Declare = new frmOD_SB_Declare();
            p_frmOD_SB_Declare.EnumOD_SB_SZ = EnumOD_SB_SZLB.ZZS_YBNSR;
            p_frmOD_SB_Declare.ShowDialog();
            // Only required reports that are still unsaved are listed; dgvBXX_DataBindingComplete
            // then fills their display columns.
            List<OD_SB_SBReport> lstReport = p_frmOD_SB_Declare.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();
            if (lstReport.Count > 0)
            {
                dgvBXX.DataSource = lstReport;
                tcInfo.SelectedTab = tpBXX;
            }
            if (p_frmOD_SB_Declare.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = p_frmOD_SB_Declare.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            // The button's Checked state is set together with the panel, so the next tsbTBSM_Click
            // toggle stays in step.
            if (lstReport.Count > 0 || p_frmOD_SB_Declare.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            string strSSSQ = new OD_SB_Config().GetValue(EnumOD_SB_Config.SL_A0000_DECLARE_SQQSSJ);
            if (string.IsNullOrEmpty(strSSSQ))
            {
                strSSSQ = OD_DataConvert.GetDatetimeToString10_01(DateTime.Now);
            }
            // Declaring can change the lock state, so the lock is applied again for the configured
            // period.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.ZZS_YBNSR).ToString(), strSSSQ);
        }

        /// <summary>
        /// Modal feedback dialog for the same tax category code; the button is hidden in
        /// frmOD_ZZS_YJ_Load.
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmOD_SB_Feedback p_frmOD_SB_Feedback = new frmOD_SB_Feedback();
            p_frmOD_SB_Feedback.EnumOD_SB_SZ = EnumOD_SB_SZLB.ZZS_YBNSR;
            p_frmOD_SB_Feedback.ShowDialog();
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            // Reset is refused when FxIfCanEditMsg returns false for this category.
            if (!OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_SZLB.ZZS_YBNSR))
            {
                return;
            }
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
                // Calls the LeaveCell handler with the same cell as source and target; that
                // handler is empty.
                fpSpread1_LeaveCell(null, new LeaveCellEventArgs(null, fpSpread1.ActiveSheet.ActiveRowIndex, fpSpread1.ActiveSheet.ActiveColumnIndex, fpSpread1.ActiveSheet.ActiveRowIndex, fpSpread1.ActiveSheet.ActiveColumnIndex));
            }
            // Runs whether or not the user confirmed, and with null arguments it does no
            // recalculation.
            fpSpread1_Change(null, null);
        }

        /// <summary>
        /// Lets the user change which reports are shown, starting from a freshly built list, and
        /// rebuilds the sheets on OK; on cancel the previous list is restored.
        /// </summary>
        private void tsbSelectSheet_Click(object sender, EventArgs e)
        {
            IList<OD_XMLFileInfoEx> newLoadXMLfileinfo = new List<OD_XMLFileInfoEx>();
            string strSSSQ = new OD_SB_Config().GetValue(EnumOD_SB_Config.SL_A0000_DECLARE_SQQSSJ);
            if (string.IsNullOrEmpty(strSSSQ))
            {
                strSSSQ = OD_DataConvert.GetDatetimeToString10_01(DateTime.Now);
            }
            frmOD_BB_SelEx p_frmOD_BB_SelEx = new frmOD_BB_SelEx(strSSSQ);
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            // A new list is assigned before LoadOD_XMLFileInfo, because that method clears the
            // list it holds; otherwise the saved old list would be emptied and the cancel path
            // could not restore it.
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();
            p_frmOD_BB_SelEx.pubXMLFileInfoLst = pubXMLFileLst;
            p_frmOD_BB_SelEx.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.ZZS_YJSKB;
            if (p_frmOD_BB_SelEx.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> _selXmls = p_frmOD_BB_SelEx.pubXMLFileInfoLst;
                for (int i = 0; i < _selXmls.Count; i++)
                {
                    if (!_selXmls[i].IsVisible)
                    {
                        continue;
                    }
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].OD_BB_BXX.BJC == _selXmls[i].OD_BB_BXX.BJC)
                        {
                            if (!pubXMLFileLst[i].IsVisible)
                            {
                                newLoadXMLfileinfo.Add(_selXmls[i]);
                                break;
                            }
                        }
                    }
                }
                // The dialog's list becomes the form's list, and the sheets are rebuilt from it
                // with LoadSpreadSheetEx's last argument set to false.
                pubXMLFileLst = _selXmls;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }
        /// <summary>
        /// Empties every cell on the active sheet whose Tag string is "1" and leaves other cells
        /// alone.
        /// </summary>
        private void ClearData()
        {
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

            // Moves the active cell one row and column forward and then back, ending on the
            // starting cell.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        /// <summary>
        /// Turns Enter into a Tab keystroke through SendKeys.SendWait, so Enter moves to the next
        /// cell.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        private void FpSpread1_DialogKeyEx(object sender, DialogKeyEventArgs e)
        {
            if (e != null && e.KeyData == Keys.Return)
            {
            }

        }

        /// <summary>
        /// Reports unsaved changes through FpSOperater, using the per-entry editing flags set by
        /// fpSpread1_EditChange and cleared after saves.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// Flags the active sheet's entry as edited; tsbFormula_Click also calls this, so switching
        /// formula checks counts as an unsaved change.
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Also wired to the X button on the help tab, so both controls toggle the lower panel and
        /// keep the button's Checked state in step.
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // Flipping Checked raises CheckedChanged, which runs tsbFormula_CheckedChanged for the
            // active sheet.
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// Stores the formula switch for the active sheet, enables formulas for sheet 131, then
        /// locks or unlocks cells to match and colours the button red when checked. Load_SB_1ZB
        /// also calls it with null arguments.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            if ((int)fpSpread1.ActiveSheet.Tag == 131)
            {
                // All three ZZ_YBYWFW values 0, 1 and 2 make the same EnableFormula call; any
                // other value skips it.
                if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.ZZ_YBYWFW == 0)
                {
                    FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
                }
                else if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.ZZ_YBYWFW == 1)
                {
                    FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
                }
                else if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.ZZ_YBYWFW == 2)
                {
                    FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
                }
            }

            FpSOperater.Changelockstate(fpSpread1.ActiveSheet, tsbFormula.Checked);
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        private void fpSpread1_LeaveCell(object sender, LeaveCellEventArgs e)
        {
            
        }

        /// <summary>
        /// Import works only on the sheet tagged 109, which is also the only sheet that shows this
        /// button; errors appear in a message box.
        /// </summary>
        private void tsbPutin_Click(object sender, EventArgs e)
        {
            if ((int)fpSpread1.ActiveSheet.Tag == 109)
            {
                try
                {
                    LoadExcel();
                }
                catch (Exception er)
                {
                    MessageEx.ShowErrorMsg(er.Message);
                }
            }
        }
        /// <summary>
        /// Copies the first worksheet of a chosen .xls file into the active sheet, starting at row
        /// 5: file row i goes to sheet row i + 5.
        /// </summary>
        private void LoadExcel()
        {
            OpenFileDialog txt = new OpenFileDialog();
            txt.Filter = "文本文件(*.xls)|*.xls";
            if (txt.ShowDialog() == DialogResult.OK)
            {
                using (FileStream fs = new FileStream(txt.FileName, FileMode.Open, FileAccess.Read))
                {
                    HSSFWorkbook hssfworkbook = new HSSFWorkbook(fs);
                    HSSFSheet sheet = (HSSFSheet)hssfworkbook.GetSheetAt(0);
                    int LastRowNum = sheet.LastRowNum;
                    // LastRowNum is the zero-based last row index, so the loop includes it.
                    for (int i = 0; i <= LastRowNum; i++)
                    {
                        HSSFRow row = (HSSFRow)sheet.GetRow(i);
                        for (int j = 0; j < row.LastCellNum; j++)
                        {
                            HSSFCell cell = (HSSFCell)row.GetCell(j);
                            // File column 3 is read as a date and placed in sheet column 4. Other
                            // columns shift one to the right, so file column 0 goes to sheet
                            // column 1.
                            if (cell.ColumnIndex == 3)
                            {
                                fpSpread1.ActiveSheet.Cells[i + 5, 4].Text = cell.DateCellValue.ToString();
                            }
                            else
                            {
                                // Only string and numeric cells are copied; cells of other types
                                // leave the target cell as it was.
                                if (cell.CellType == CellType.String)
                                    fpSpread1.ActiveSheet.Cells[i + 5, j + 1].Text = cell.StringCellValue;
                                if (cell.CellType == CellType.Numeric)
                                    fpSpread1.ActiveSheet.Cells[i + 5, j + 1].Text = cell.NumericCellValue.ToString();
                            }
                        }
                    }
                    fpSpread1_EditModeOn(null, null);
                }
            }
        }

        /// <summary>
        /// Spread change hook. Only a real event, with a non-null e, reaches ZzsyjskbFormula; code
        /// calls with null arguments do nothing visible.
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;

            if (e != null)
            {
                if (e.Row == 1 && e.Column == 3)
                {
                }
            }

            if (tsbFormula.Checked)
            {
            }
            string s = sv.Cells[2, 5].Text;

            if (e != null)
            {
                ZzsyjskbFormula(e);
            }
        }

    

        /// <summary>
        /// Fills the display cells after binding: report name as "BJC(BSM)", a tick when required,
        /// and a tick or a red cross for saved state.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport p_OD_SB_SBReport = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                // The composed text replaces whatever the bound column held.
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", p_OD_SB_SBReport.OD_BB_BXX.BJC, p_OD_SB_SBReport.OD_BB_BXX.BSM);
                if (p_OD_SB_SBReport.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (p_OD_SB_SBReport.IsSaved)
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

        /// <summary>
        /// Toggles full-screen mode through FullScreenForm, which also receives the button.
        /// </summary>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        /// <summary>
        /// Escape toggles full screen in the same way as the toolbar button.
        /// </summary>
        private void frmOD_ZZS_YJ_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e != null)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    tsbFullScreen_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Re-applies the declared lock for the configured period, or for the current date when
        /// none is stored.
        /// </summary>
        public void UpdateSBState()
        {
            string strSSSQ = new OD_SB_Config().GetValue(EnumOD_SB_Config.SL_A0000_DECLARE_SQQSSJ);
            if (string.IsNullOrEmpty(strSSSQ))
            {
                strSSSQ = OD_DataConvert.GetDatetimeToString10_01(DateTime.Now);
            }
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.ZZS_YBNSR).ToString(), strSSSQ);
        }
        /// <summary>
        /// Recomputes the prepaid amounts in column 5 of rows 9–11 from sales (column 2), deduction
        /// (column 3) and rate (column 4); row 11 has no deduction. Which cell changed decides the
        /// branch, and the divisor depends on whether cell [2,5] reads "是".
        /// </summary>
        private void ZzsyjskbFormula(ChangeEventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;
            string s = sv.Cells[2, 5].Text;
            decimal YJ_KCDGDZC_1xse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 2].Text);
            decimal YJ_SDFYJZC_1kce = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 3].Text);
            // An empty rate defaults to 0.03 for rows 9 and 10 and to 0.015 for row 11, but only
            // in the branch for cell [2,5]; the row branches below read the rate without this
            // default.
            decimal YJ_SDFYJZC_1sl = Convert.ToString((sv.Cells[9, 4]).Value) == "" ? (Convert.ToDecimal(0.03)) : OD_DataConvert.GetDecimalFromCellText(Convert.ToString((sv.Cells[9, 4]).Value));
            decimal YJ_SDFYJZC_1yz = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 5].Text);

            decimal YJ_SDFYJZC_2xse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 2].Text);
            decimal YJ_SDFYJZC_2kce = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 3].Text);
            decimal YJ_SDFYJZC_2sl = Convert.ToString((sv.Cells[10, 4]).Value) == "" ? (Convert.ToDecimal(0.03)) : OD_DataConvert.GetDecimalFromCellText(Convert.ToString((sv.Cells[10, 4]).Value));
            decimal YJ_SFFDC_2yz = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 5].Text);

            decimal YJ_QTXFDC_3xse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 2].Text);
            decimal YJ_QTXFDC_3sl = Convert.ToString((sv.Cells[11, 4]).Value) == "" ? (Convert.ToDecimal(0.015)) : OD_DataConvert.GetDecimalFromCellText(Convert.ToString((sv.Cells[11, 4]).Value));
            decimal YJ_QTXFDC_3yz = OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 5].Text);

            // Editing cell [2,5] recomputes all three rows. With "是": sales 10900, deduction 0,
            // rate 0.02 gives 10900 / 1.09 = 10000, × 0.02 = 200.00.
            if (e.Row == 2 && e.Column == 5)
            {
                if (s == "是")
                {
                    YJ_SDFYJZC_1yz = Math.Round((YJ_KCDGDZC_1xse - YJ_SDFYJZC_1kce) / Convert.ToDecimal(1.09) * YJ_SDFYJZC_1sl, 2);
                    sv.Cells[9, 5].Text = YJ_SDFYJZC_1yz.ToString();

                    YJ_SFFDC_2yz = Math.Round((YJ_SDFYJZC_2xse - YJ_SDFYJZC_2kce) / Convert.ToDecimal(1.09) * YJ_SDFYJZC_2sl, 2);
                    sv.Cells[10, 5].Text = YJ_SFFDC_2yz.ToString();

                    YJ_QTXFDC_3yz = Math.Round(YJ_QTXFDC_3xse / Convert.ToDecimal(1.09) * YJ_QTXFDC_3sl, 2);
                    sv.Cells[11, 5].Text = YJ_QTXFDC_3yz.ToString();
                }
                else
                {
                    // Otherwise row 9 divides by 1.03 and rows 10 and 11 by 1.05. Sales 10300,
                    // deduction 0, rate 0.03 gives 10000 × 0.03 = 300.00. Math.Round without a
                    // mode rounds halves to even, so 0.125 becomes 0.12.
                    YJ_SDFYJZC_1yz = Math.Round((YJ_KCDGDZC_1xse - YJ_SDFYJZC_1kce) / Convert.ToDecimal(1.03) * YJ_SDFYJZC_1sl, 2);
                    sv.Cells[9, 5].Text = YJ_SDFYJZC_1yz.ToString();

                    YJ_SFFDC_2yz = Math.Round((YJ_SDFYJZC_2xse - YJ_SDFYJZC_2kce) / Convert.ToDecimal(1.05) * YJ_SDFYJZC_2sl, 2);
                    sv.Cells[10, 5].Text = YJ_SFFDC_2yz.ToString();

                    YJ_QTXFDC_3yz = Math.Round(YJ_QTXFDC_3xse / Convert.ToDecimal(1.05) * YJ_QTXFDC_3sl, 2);
                    sv.Cells[11, 5].Text = YJ_QTXFDC_3yz.ToString();
                }
            }

            // Any edit on row 9 or below reaches this branch, but only rows 9–11 are recalculated;
            // row 12 is never computed.
            if (e.Row >= 9 && e.Row < sv.Rows.Count)
            {
                decimal p_xse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[e.Row, 2].Text);      //销售额
                decimal p_kce = OD_DataConvert.GetDecimalFromCellText(sv.Cells[e.Row, 3].Text);      //扣除额
                decimal p_sl = OD_DataConvert.GetDecimalFromCellText(Convert.ToString((sv.Cells[e.Row, 4]).Value));       //预征率
                decimal p_yz = OD_DataConvert.GetDecimalFromCellText(sv.Cells[e.Row, 5].Text);      //预征额
                decimal YZEyzeyz = 0.00m;
                // Editing a sales, deduction or rate cell overwrites column 5 on all three rows
                // with the computed amount, discarding any earlier manual entry.
                if (e.Column != 5)
                {
                    for (int i = 9; i <= 11; i++)
                    {
                        p_xse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);      //销售额
                        p_kce = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);      //扣除额
                        p_sl = OD_DataConvert.GetDecimalFromCellText(Convert.ToString((sv.Cells[i, 4]).Value));       //预征率
                        p_yz = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);      //预征额
                        YZEyzeyz = 0.00m;
                        if (s == "是")
                        {
                            if (i == 9)
                            {
                                p_yz = Math.Round((p_xse - p_kce) / Convert.ToDecimal(1.09) * p_sl, 2);
                                sv.Cells[i, 5].Text = p_yz.ToString();
                            }
                            else if (i == 10)
                            {
                                p_yz = Math.Round((p_xse - p_kce) / Convert.ToDecimal(1.09) * p_sl, 2);
                                sv.Cells[i, 5].Text = p_yz.ToString();
                            }
                            else if (i == 11)
                            {
                                // Row 11 divides sales alone, with no deduction, in both branches.
                                p_yz = Math.Round((p_xse) / Convert.ToDecimal(1.09) * p_sl, 2);
                                sv.Cells[i, 5].Text = p_yz.ToString();
                            }
                        }
                        else
                        {
                            if (i == 9)
                            {
                                p_yz = Math.Round((p_xse - p_kce) / Convert.ToDecimal(1.03) * p_sl, 2);
                                sv.Cells[i, 5].Text = p_yz.ToString();
                            }
                            else if (i == 10)
                            {
                                p_yz = Math.Round((p_xse - p_kce) / Convert.ToDecimal(1.05) * p_sl, 2);
                                sv.Cells[i, 5].Text = p_yz.ToString();
                            }
                            else if (i == 11)
                            {
                                p_yz = Math.Round((p_xse) / Convert.ToDecimal(1.05) * p_sl, 2);
                                sv.Cells[i, 5].Text = p_yz.ToString();
                            }
                        }
                    }
                }

                // Editing column 5 keeps the user's amount if it is within 100 of the computed
                // value; otherwise the computed value replaces it.
                if (e.Column == 5)
                {
                    //应征额
                    for (int i = 9; i <= 11; i++)
                    {
                        p_xse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);      //销售额
                        p_kce = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);      //扣除额
                        p_sl = OD_DataConvert.GetDecimalFromCellText(Convert.ToString((sv.Cells[i, 4]).Value));       //预征率
                        p_yz = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);      //预征额
                        YZEyzeyz = 0.00m;
                        p_yz = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                        if (s == "是")
                        {
                            if (i == 9)
                            {
                                // This branch rounds halves away from zero, unlike the branches
                                // above, so 0.125 becomes 0.13 here but 0.12 there.
                                YZEyzeyz = Math.Round((YJ_KCDGDZC_1xse - YJ_SDFYJZC_1kce) / Convert.ToDecimal(1.09) * YJ_SDFYJZC_1sl, 2, MidpointRounding.AwayFromZero);
                            }
                            else if (i == 10)
                            {
                                YZEyzeyz = Math.Round((YJ_SDFYJZC_2xse - YJ_SDFYJZC_2kce) / Convert.ToDecimal(1.09) * YJ_SDFYJZC_2sl, 2, MidpointRounding.AwayFromZero);
                            }
                            else if (i == 11)
                            {
                                YZEyzeyz = Math.Round((YJ_QTXFDC_3xse) / Convert.ToDecimal(1.09) * YJ_QTXFDC_3sl, 2, MidpointRounding.AwayFromZero);
                            }
                            if (Math.Abs(p_yz - YZEyzeyz) >= 100)
                            {
                                sv.Cells[i, 5].Text = YZEyzeyz.ToString();
                            }
                        }
                        else
                        {
                            if (i == 9)
                            {
                                YZEyzeyz = Math.Round((YJ_KCDGDZC_1xse - YJ_SDFYJZC_1kce) / Convert.ToDecimal(1.03) * YJ_SDFYJZC_1sl, 2, MidpointRounding.AwayFromZero);
                            }
                            else if (i == 10)
                            {
                                YZEyzeyz = Math.Round((YJ_SDFYJZC_2xse - YJ_SDFYJZC_2kce) / Convert.ToDecimal(1.05) * YJ_SDFYJZC_2sl, 2, MidpointRounding.AwayFromZero);
                            }
                            else if (i == 11)
                            {
                                YZEyzeyz = Math.Round((YJ_QTXFDC_3xse) / Convert.ToDecimal(1.05) * YJ_QTXFDC_3sl, 2, MidpointRounding.AwayFromZero);
                            }
                        }
                        // Tolerance check for both branches. If the computed amount is 300.00,
                        // typing 350 (difference 50) is kept and typing 450 (difference 150) is
                        // replaced with 300.00.
                        if (Math.Abs(p_yz - YZEyzeyz) >= 100)
                        {
                            sv.Cells[i, 5].Text = YZEyzeyz.ToString();
                        }
                    }
                }
            }
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {

        }

        private void fpSpread1_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
    }
}
