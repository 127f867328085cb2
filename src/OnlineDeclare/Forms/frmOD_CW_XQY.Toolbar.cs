/*
 * Handles the toolbar and sheet events of the small-enterprise financial report form: loading and
 * showing its report sheets, then saving, clearing, declaring, selecting, printing and exporting
 * them. Each sheet carries an integer in its Tag, and that value decides which save routine runs,
 * how previous-period values are prefilled and which row buttons show. The shared list
 * pubXMLFileLst holds the report entries with their unsaved flags; edits set a flag, a successful
 * save clears it, and declaring is refused while any flag is set. Here a sheet's data is loaded in
 * fpSpread1_ActiveSheetChanged, which acts only after bIsClickSheet has been set by a tab click,
 * the Shown handler or the export loop. The period string passed to locking and selection comes
 * from CW_YJNBZ: 1 gives month, 2 season, 3 year, and any other value month.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.ClassLib;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 网上申报财务报表设置
    /// </summary>
    public partial class frmOD_CW_XQY : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_CW_SmallQY_Load(object sender, EventArgs e)
        {

            // In Guide mode the add line, delete line, declare and feedback buttons are hidden;
            // TaxBar and any other value keep the designer settings.
            switch (ModuleType)
            {
                case EnumModuleType.Guide:
                    this.tsbAddLine.Visible = false;
                    this.tsbDeleteLine.Visible = false;
                    this.tsbDeclare.Visible = false;
                    this.tsbFeedback.Visible = false;
                    break;
                case EnumModuleType.TaxBar:
                    break;
            }

            //按钮
            Application.DoEvents();
            // The lower info panel starts collapsed; tsbDeclare_Click opens it when there is
            // something to show.
            this.scTBSM.Panel2Collapsed = true;
            // Integer division runs first: a height of 600 gives 200 * 2 = 400 and a height of 100
            // gives 33 * 2 = 66, so the splitter sits about two thirds down.
            this.scTBSM.SplitterDistance = this.scTBSM.Height / 3 * 2;//记录表位于上方1/3处
            // The grid columns come from the designer; with auto generation off, the lists bound
            // in tsbDeclare_Click add no extra columns.
            this.dgvBXX.AutoGenerateColumns = false;
            this.dgvSHJG.AutoGenerateColumns = false;
            // Feedback and data fetch are hidden in every module type, after the switch above has
            // run.
            this.tsbFeedback.Visible = false;
            this.tsbGetData.Visible = false;

            //修改自动调提醒功能
            XmlDocument xml = new XmlDocument();

            // The first remote call acts as a gate: on failure its Value text is shown as the
            // message and the second call is skipped.
            FxResult fr = new eTax.OnlineDeclare.ClassLib.FxSoap().GetCwbbZdtxNew();
            if (!fr.Flag)
            {
                MessageEx.ShowOkMsg(fr.Value);
            }
            else
            {
                // Only a successful second call changes tsbZDTX; if it fails the button keeps its
                // designer visibility.
                FxResult frcw = new eTax.OnlineDeclare.ClassLib.FxSoap().GetSljgNew();
                if (frcw.Flag)
                {
                    xml.LoadXml(frcw.Value);

                    // Visibility follows the exact text "true" in the flag node; any other text,
                    // including "True", hides the button.
                    XmlNode node = XmlOpr.GetNodeByPath(xml, "yyqxFlagGrid/yyqxFlagGridlb/flag");
                    if (node.InnerText == "true")
                    {
                        tsbZDTX.Visible = true;
                    }
                    else
                    {
                        tsbZDTX.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_CW_XQY_Shown(object sender, EventArgs e)
        {
            #region 读取报表信息
            // Must run before LoadSpreadSheetEx, which builds the sheets from pubXMLFileLst.
            LoadOD_XMLFileInfo();
            #endregion


            #region 展示文件
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            //切换报表时，读取数据
            this.bIsClickSheet = true;
            // The handler is called directly with the flag set, so the first active sheet gets its
            // data, button visibility and lock state without a tab click.
            fpSpread1_ActiveSheetChanged(null, null);
            #endregion

            #region 友情提示
            // The reminder is shown only when QYDM is 22.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
            #endregion
        }


        #region 数据操作


        #region 按钮事件
        #region 编辑工具条

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSave_Click(object sender, EventArgs e)
        {
      
            // Commits the cell being edited so that validation and saving read its new value.
            this.fpSpread1.StopCellEditing();
            try
            {
                //验证
                if (!Check_Data(this.fpSpread1.ActiveSheet))
                {
                    // A failed check returns inside the try, so neither the success message, the
                    // flag reset nor the operation log below is reached.
                    return;
                }
                //保存
                if ((int)this.fpSpread1.ActiveSheet.Tag == 913)
                {
                    // Each Tag value has its own save routine; the checks are separate ifs, and
                    // only the routine whose value equals the active sheet's Tag runs.
                    this.SaveSheet1_Zcfzb(fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 911)
                {
                    this.SaveSheet2_Lrb(fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 912)
                {
                    this.SaveSheet3_Xjllb(fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 991)
                {
                    this.SaveSheet1_Chpl(fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 992)
                {
                    this.SaveSheet2_Dqtzpl(fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 993)
                {
                    this.SaveSheet3_Gdzcpl(fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 994)
                {
                    this.SaveSheet4_Lrfpb(fpSpread1.ActiveSheet);
                }

                if ((int)this.fpSpread1.ActiveSheet.Tag == 995)
                {
                    this.SaveSheet5_Yfzgxcmxb(fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 996)
                {
                    this.SaveSheet6_Yjsfmxb(fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 997)
                {
                    this.SaveSheet7_Yszkazljgpl(fpSpread1.ActiveSheet);
                }
                MessageEx.ShowOkMsg("保存成功！");
                // Clears the unsaved flag for this sheet so that the unsaved check in
                // tsbDeclare_Click and IsEditing no longer counts it.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)this.fpSpread1.ActiveSheet.Tag, false);

            }
            catch (Exception ex)
            {
                // An exception from a save routine skips the flag reset above, so the sheet stays
                // marked unsaved.
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // Reached after a save or after a caught error, but not after a failed check.
            new eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-保存数据");
        }

        /// <summary>
        /// 全部保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Commits the pending edit before Save_SB_All runs.
            this.fpSpread1.StopCellEditing();

            Save_SB_All();
        }

        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            string strDataFlag = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:

                    strDataFlag = OD_SB_Date.MonthString;
                    break;

                case 2:
                    strDataFlag = OD_SB_Date.SeasonString;

                    break;
                case 3:
                    strDataFlag = OD_SB_Date.YearString;

                    break;
                default:
                    strDataFlag = OD_SB_Date.MonthString;
                    break;
            }

            // Stops here when FxIfCanEditMsg refuses editing for the CW category.
            if (!OD_SB_Declare.FxIfCanEditMsg(Convert.ToInt32(EnumOD_SB_SZLB.CW)))
                return;

            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                this.fpSpread1.StopCellEditing();

                // Empties the active sheet, then calls LoadSQSJ to fill it again.
                FpSOperater.ClearData(this.fpSpread1.ActiveSheet);
                LoadSQSJ();
            }
            // Runs whether or not the user confirmed: with formulas on, the change handler is
            // called directly so that totals are recalculated.
            if (this.tsbFormula.Checked)
            {
                fpSpread1_Change(null, null);
            }
        }

        /// <summary>
        /// 申报
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while the unsaved check reports any sheet in pubXMLFileLst.
            if (FpSOperater.Get_IsEditing(this.pubXMLFileLst, this.fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

                frmOD_SB_Declare frm = new frmOD_SB_Declare();

                frm.EnumOD_SB_SZ = EnumOD_SB_SZLB.CW;
                // The dialog is modal; the lists read below are the ones it holds after it closes.
                frm.ShowDialog();


                // Keeps the reports that are marked as required but not saved, for the
                // missing-report grid.
                List<OD_SB_SBReport> lstReports = frm.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();
                if (lstReports.Count > 0)
                {
                    dgvBXX.DataSource = lstReports;
                    tcInfo.SelectedTab = tpBXX;
                }
                // When both lists have entries, the results tab ends up selected because it is
                // assigned last.
                if (frm.LstResult.Count > 0)
                {
                    this.dgvSHJG.DataSource = frm.LstResult;
                    tcInfo.SelectedTab = tpSHJG;

                }
                // The panel opens and its toggle is checked when either list has entries;
                // otherwise both stay as they were.
                if (lstReports.Count > 0 || frm.LstResult.Count > 0)
                {
                    this.scTBSM.Panel2Collapsed = false;
                    this.tsbTBSM.Checked = true;
                }

                int yjnbz = 1;
                yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;

                // Re-applies DeclareLocked after the dialog closes, with the period string chosen
                // from CW_YJNBZ as elsewhere in this form.
                switch (yjnbz)
                {
                    case 1:

                        FpSOperater.DeclareLocked(this.fpSpread1, Convert.ToInt32(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_SZLB.CW).ToString(), Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.MonthString);
                        break;
                    case 2:
                        FpSOperater.DeclareLocked(this.fpSpread1, Convert.ToInt32(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_SZLB.CW).ToString(), Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.SeasonString);
                        break;
                    case 3:
                        FpSOperater.DeclareLocked(this.fpSpread1, Convert.ToInt32(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_SZLB.CW).ToString(), Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.YearString);
                        break;
                    default:
                        FpSOperater.DeclareLocked(this.fpSpread1, Convert.ToInt32(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_SZLB.CW).ToString(), Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.MonthString);
                        break;
                }
        }


        /// <summary>
        /// 反馈信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmOD_SB_Result frm = new frmOD_SB_Result();
            frm.ShowDialog();
        }
        #endregion

        #region 打印工具条
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(this.fpSpread1);
        }
        #endregion

        #region XML文件处理工具条
        /// <summary>
        /// 选择报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            // Collects entries that are visible in the dialog's result but were hidden in the list
            // held before the dialog.
            List<OD_XMLFileInfoEx> xmlHideLst = new List<OD_XMLFileInfoEx>();


            String sDateFlag = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:

                    sDateFlag = OD_SB_Date.MonthString;
                    break;

                case 2:
                    sDateFlag = OD_SB_Date.SeasonString;

                    break;
                case 3:
                    sDateFlag = OD_SB_Date.YearString;

                    break;
                default:
                    sDateFlag = OD_SB_Date.MonthString;
                    break;
            }
            frmOD_BB_SelEx frm = new frmOD_BB_SelEx(sDateFlag);



            //读取数据，同时改变文件的状态
            IList<OD_XMLFileInfoEx> lstCurXMLFileInfo = pubXMLFileLst;
            // Swaps in an empty list so that LoadOD_XMLFileInfo builds a fresh one for the dialog,
            // then restores the current list; a cancelled dialog leaves the open sheets and their
            // unsaved flags as they were.
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();

            frm.pubXMLFileInfoLst = pubXMLFileLst;
            pubXMLFileLst = lstCurXMLFileInfo;
            frm.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.CWBB;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                //返回文件列表
                IList<OD_XMLFileInfoEx> xmlLstTemp = frm.pubXMLFileInfoLst;
                //本页原有的文件列表
                for (int iCnt = 0; iCnt < xmlLstTemp.Count; iCnt++)
                {

                    // Hidden entries are skipped; for each visible one the old list is searched by
                    // BJC.
                    if (xmlLstTemp[iCnt].IsVisible == false)
                    {
                        continue;
                    }
                    else
                    {
                        //查找原列表中是否有该表
                        for (int jCnt = 0; jCnt < this.pubXMLFileLst.Count; jCnt++)
                        {
                            if (this.pubXMLFileLst[jCnt].OD_BB_BXX.BJC == xmlLstTemp[iCnt].OD_BB_BXX.BJC
                                && this.pubXMLFileLst[jCnt].IsVisible == false)
                            {
                                // One match is enough, so the inner search stops here.
                                xmlHideLst.Add(xmlLstTemp[iCnt]);
                                break;
                            }
                        }
                    }
                }

                //重新赋值给列表
                this.pubXMLFileLst = xmlLstTemp;
                //重新打开表
                FpSOperater.LoadSpreadSheetEx(this, this.fpSpread1, pubXMLFileLst, false);
            }
        }
        #endregion

        /// <summary>
        /// 清空
        /// </summary>
        private void ClearData()
        {
            // Blanks only the cells whose Tag text is "1"; cells with no Tag or another Tag keep
            // their content.
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (this.fpSpread1.ActiveSheet.Cells[i, j].Tag != null)
                    {
                        if (this.fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                        }
                    }
                }
            }
            // Moving the active cell one row and one column on, then back, leaves it at the same
            // position, but the sheet has left that cell and entered it again.
            this.fpSpread1.ActiveSheet.SetActiveCell(this.fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, this.fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            this.fpSpread1.ActiveSheet.SetActiveCell(this.fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, this.fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);

        }

        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Enter is turned into Tab, so it moves to the next cell the same way Tab does.
            if (e.KeyData == Keys.Enter)
            {
                System.Windows.Forms.SendKeys.SendWait("{Tab}");
            }
        }


        /// <summary>
        /// Prefills the active sheet from the stored report of the previous period. The Tag decides
        /// the rows, the columns and the source field, and a cell whose text contains "--" is never
        /// overwritten.
        /// </summary>
        private void LoadSQSJDB()
        {
            //上一期的日期标志
            string sDateFlag = string.Empty;
            // Only monthly and quarterly filers get a previous-period flag; other values leave
            // sDateFlag unset.
            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
            {
                sDateFlag = OD_SB_Date.MonthStringLast;
            }
            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
            {
                sDateFlag = OD_SB_Date.SeasonStringLast;
            }

            //是否为第一期
            bool bFirstPeriod = (PublicInfo.Sys_Comp.CW_YJNBZ == 1 && OD_SB_Date.MonthMonthInt == 1)
                || (PublicInfo.Sys_Comp.CW_YJNBZ == 2 && OD_SB_Date.SeasonSeasonInt == 1);

            // bFirstPeriod is true for month 1 of a monthly filer or season 1 of a quarterly one,
            // and never for a yearly filer. The loop looks for the entry whose BDH equals the
            // active Tag, and only tag 913 is handled inside it.
            foreach (OD_XMLFileInfoEx item in this.pubXMLFileLst)
            {
                
                if ((int)this.fpSpread1.ActiveSheet.Tag == 913)
                {
                    if (item.OD_BB_BXX.BDH == (int)this.fpSpread1.ActiveSheet.Tag)
                    {
                        // Both branches read the same previous-period record; the first period
                        // copies its QMYE values, and later periods copy its NCYE values.
                        if (bFirstPeriod)
                        {
                            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 913, sDateFlag);
                            if (model != null)
                            {
                                IList<OD_CW_XQY_Zcfzb> lst = BLLInstance.CreateOD_CW_XQY_Zcfzb().GetModelList("BXH = " + model.BXH + "");
                                if (lst != null)
                                {
                                    if (lst.Count != 0)
                                    {
                                        // Each stored item is compared with sheet rows 6 to 36: a
                                        // matching number read from column 1 selects column 3, and
                                        // one read from column 5 selects column 7. For example, an
                                        // item whose LC is 12 is written on any row where column 1
                                        // or column 5 reads 12.
                                        for (int i = 1; i <= 53; i++)
                                        {
                                            for (int j = 6; j <= 36; j++)
                                            {
                                                if (OD_DataConvert.GetInt32FromCellText(this.fpSpread1.ActiveSheet.Cells[j, 1].Text) == lst[i - 1].LC)
                                                {
                                                    if (!this.fpSpread1.ActiveSheet.Cells[j, 3].Text.Contains("--"))
                                                    {
                                                        this.fpSpread1.ActiveSheet.Cells[j, 3].Text = lst[i - 1].QMYE.ToString();
                                                    }
                                                }
                                                if (OD_DataConvert.GetInt32FromCellText(this.fpSpread1.ActiveSheet.Cells[j, 5].Text) == lst[i - 1].LC)
                                                {
                                                    if (!this.fpSpread1.ActiveSheet.Cells[j, 7].Text.Contains("--"))
                                                    {
                                                        this.fpSpread1.ActiveSheet.Cells[j, 7].Text = lst[i - 1].QMYE.ToString();
                                                    }

                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 913, sDateFlag);
                            if (model != null)
                            {
                                IList<OD_CW_XQY_Zcfzb> lst = BLLInstance.CreateOD_CW_XQY_Zcfzb().GetModelList("BXH = " + model.BXH + "");
                                if (lst != null)
                                {
                                    if (lst.Count != 0)
                                    {
                                        // Same matching as in the first-period branch, taking NCYE
                                        // instead of QMYE.
                                        for (int i = 1; i <= 53; i++)
                                        {
                                            for (int j = 6; j <= 36; j++)
                                            {
                                                if (OD_DataConvert.GetInt32FromCellText(this.fpSpread1.ActiveSheet.Cells[j, 1].Text) == lst[i - 1].LC)
                                                {
                                                    if (!this.fpSpread1.ActiveSheet.Cells[j, 3].Text.Contains("--"))
                                                    {
                                                        this.fpSpread1.ActiveSheet.Cells[j, 3].Text = lst[i - 1].NCYE.ToString();
                                                    }
                                                }
                                                if (OD_DataConvert.GetInt32FromCellText(this.fpSpread1.ActiveSheet.Cells[j, 5].Text) == lst[i - 1].LC)
                                                {
                                                    if (!this.fpSpread1.ActiveSheet.Cells[j, 7].Text.Contains("--"))
                                                    {
                                                        this.fpSpread1.ActiveSheet.Cells[j, 7].Text = lst[i - 1].NCYE.ToString();
                                                    }

                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if ((int)this.fpSpread1.ActiveSheet.Tag == 911)
            {
                // With no earlier period in the year, column 2 is set to 0.00 on rows 5 to 36.
                if (bFirstPeriod)
                {
                    int i = 5;
                    while (i <= 36)
                    {
                        if (!this.fpSpread1.ActiveSheet.Cells[i, 2].Text.Contains("--"))
                        {
                            this.fpSpread1.ActiveSheet.Cells[i, 2].Text = "0.00";
                        }

                        i = i + 1;

                    }
                }
                else
                {
                    OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 911, sDateFlag);

                    if (model != null)
                    {
                        IList<OD_CW_XQY_Lrb> lst = BLLInstance.CreateOD_CW_XQY_Lrb().GetModelList("BXH = " + model.BXH + "");
                        if (lst != null)
                        {
                            if (lst.Count != 0)
                            {
                                int i = 5;
                                while (i <= 36)
                                {
                                    if (!this.fpSpread1.ActiveSheet.Cells[i, 2].Text.Contains("--"))
                                    {
                                        // Matching here is by position, not by LC: row 5 takes
                                        // lst[0], row 6 takes lst[1], and so on up to row 36,
                                        // which takes lst[31].
                                        this.fpSpread1.ActiveSheet.Cells[i, 2].Text = lst[i - 5].BQJE.ToString();
                                    }

                                    i = i + 1;

                                }

                            }
                        }
                    }
                    else
                    {
                        // With no previous record, column 2 gets the same zero fill as in the
                        // first period.
                        int i = 5;
                        while (i <= 36)
                        {
                            if (!this.fpSpread1.ActiveSheet.Cells[i, 2].Text.Contains("--"))
                            {
                                this.fpSpread1.ActiveSheet.Cells[i, 2].Text = "0.00";
                            }

                            i = i + 1;

                        }
                    }
                }
            }

            if ((int)this.fpSpread1.ActiveSheet.Tag == 912)
            {
                // Yearly filers are also zero-filled for this sheet, over rows 6 to 29.
                if (bFirstPeriod || PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    int i = 6;
                    while (i <= 29)
                    {
                        if (!this.fpSpread1.ActiveSheet.Cells[i, 2].Text.Contains("--"))
                        {
                            this.fpSpread1.ActiveSheet.Cells[i, 2].Text = "0.00";
                        }

                        i = i + 1;

                    }
                }
                else
                {
                    OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 912, sDateFlag);

                    if (model != null)
                    {
                        IList<OD_CW_XQY_Xjllb> lst = BLLInstance.CreateOD_CW_XQY_Xjllb().GetModelList("BXH = " + model.BXH + "");
                        if (lst != null)
                        {
                            // Stored items are placed by their LC, with an offset that grows by
                            // group: indices 0 to 6 use LC + 5, 7 to 12 use LC + 6, and 13 to 21
                            // use LC + 7. So an item with LC 1 in the first group lands on row 6,
                            // and one with LC 8 in the second group lands on row 14. Indices at or
                            // past lst.Count are skipped.
                            for (int i = 0; i <= 6; i++)
                            {
                                if (i >= lst.Count)
                                {
                                }
                                else
                                {
                                    if (!this.fpSpread1.ActiveSheet.Cells[lst[i].LC + 5, 2].Text.Contains("--"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[lst[i].LC + 5, 2].Text = lst[i].BQJE.ToString();
                                    }
                                }

                            }
                            for (int i = 7; i <= 12; i++)
                            {
                                if (i >= lst.Count)
                                {
                                }
                                else
                                {
                                    if (!this.fpSpread1.ActiveSheet.Cells[lst[i].LC + 6, 2].Text.Contains("--"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[lst[i].LC + 6, 2].Text = lst[i].BQJE.ToString();
                                    }
                                }
                            }
                            for (int i = 13; i <= 21; i++)
                            {
                                if (i >= lst.Count)
                                {
                                }
                                else
                                {
                                    if (!this.fpSpread1.ActiveSheet.Cells[lst[i].LC + 7, 2].Text.Contains("--"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[lst[i].LC + 7, 2].Text = lst[i].BQJE.ToString();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no previous record, column 2 copies column 3 on rows 6 to 29
                        // instead of being zeroed.
                        int i = 6;
                        while (i <= 29)
                        {
                            if (!this.fpSpread1.ActiveSheet.Cells[i, 2].Text.Contains("--"))
                            {
                                this.fpSpread1.ActiveSheet.Cells[i, 2].Text = this.fpSpread1.ActiveSheet.Cells[i, 3].Text;
                            }

                            i = i + 1;

                        }
                    }
                }
            }
        }
        /// <summary>
        /// 切换时重新载入报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Returns when no sheet is active, since every step below reads its Tag.
            if (this.fpSpread1.ActiveSheet == null)
                return;

            // An activation change without the flag set is ignored; the tab click, the Shown
            // handler and the export loop set the flag before a reload here.
            if (this.bIsClickSheet == false)
                return;

            //资产负债表，损益表，现金流量表不需要提取、添加行和删除行
            if ((int)this.fpSpread1.ActiveSheet.Tag == 913
              || (int)this.fpSpread1.ActiveSheet.Tag == 911
              || (int)this.fpSpread1.ActiveSheet.Tag == 912
              || (int)this.fpSpread1.ActiveSheet.Tag == 991
              || (int)this.fpSpread1.ActiveSheet.Tag == 992
              || (int)this.fpSpread1.ActiveSheet.Tag == 993
              || (int)this.fpSpread1.ActiveSheet.Tag == 994
              || (int)this.fpSpread1.ActiveSheet.Tag == 995
              || (int)this.fpSpread1.ActiveSheet.Tag == 996
              || (int)this.fpSpread1.ActiveSheet.Tag == 997
                )
            {
                // Each listed tag hides the extract, add line and delete line buttons; any other
                // tag shows them.
                this.tsbExtract.Visible = false;
                this.tsbAddLine.Visible = false;
                this.tsbDeleteLine.Visible = false;
            }
            else
            {
                this.tsbExtract.Visible = true;
                this.tsbAddLine.Visible = true;
                this.tsbDeleteLine.Visible = true;
            }

            // The flag is cleared before loading, so any re-entry into this handler during the
            // load returns at the check above.
            this.bIsClickSheet = false;

            //展示报表
            FpSOperater.LoadSpreadSheetActiveEx(this, this.fpSpread1, pubXMLFileLst);

            //加载该报表的数据
            Load_SB_Data((int)this.fpSpread1.ActiveSheet.Tag);

            //加载变更说明
            OD_BB_TBSM.LoadTBSM(this.txtTBSM, (int)this.fpSpread1.ActiveSheet.Tag);



            // The lock state is applied last, after layout, data and notes are in place, using the
            // period string for CW_YJNBZ.
            int iYJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sDateFlag = string.Empty;
            switch (iYJNBZ)
            {
                case 1:
                    sDateFlag = OD_SB_Date.MonthString;
                    break;
                case 2:
                    sDateFlag = OD_SB_Date.SeasonString;
                    break;
                case 3:
                    sDateFlag = OD_SB_Date.YearString;
                    break;
                default:
                    sDateFlag = OD_SB_Date.MonthString;
                    break;
            }

            FpSOperater.DeclareLocked(fpSpread1, Convert.ToInt32(EnumOD_SB_SZLB.CW).ToString(), sDateFlag);



        }




        #endregion

        #endregion

        #region  sheet的切换

        /// <summary>
        /// 切换sheet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Only sets the flag; the reload happens in fpSpread1_ActiveSheetChanged when the
            // active sheet changes.
            this.bIsClickSheet = true;
        }

        /// <summary>
        /// 是否还有未保存的Sheet表
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            // Runs the same check that tsbDeclare_Click uses to block declaring.
            return FpSOperater.Get_IsEditing(this.pubXMLFileLst, this.fpSpread1);
        }

        /// <summary>
        /// 改变报表是否保存标志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any edit marks the active sheet's entry as unsaved; a successful tsbSave_Click
            // clears it again.
            FpSOperater.Write_IsEditing(this.pubXMLFileLst, (int)this.fpSpread1.ActiveSheet.Tag, true);
        }

        #endregion
        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress frm = new frmProgress();
            frm.ProValue = 0; frm.Text = "正在保存报表...";
            
            try
            {
                frm.Show();
                // Each sheet is made active in turn with the flag set, so the activation handler
                // loads its data before the export.
                for (int iCnt = 0; iCnt < this.fpSpread1.Sheets.Count; iCnt++)
                {
                    // Progress is computed with integer division before each sheet: with 4 sheets
                    // it shows 0, 25, 50 and 75.
                    frm.ProValue = iCnt * 100 / this.fpSpread1.Sheets.Count;
                    // The caption reads pubXMLFileLst at the same index as the sheet, so the list
                    // has to follow the sheet order.
                    frm.Text=string.Format("正在保存“{0}”...",this.pubXMLFileLst[iCnt].OD_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[iCnt];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A failure on one sheet is logged, and the loop goes on to the next
                        // sheet.
                        Log.Error(ex);
                    }
                }
                frm.Close();
            }
            catch (Exception ex)
            {
                // An error outside the per-sheet handling closes the progress form and returns
                // without exporting.
                frm.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;

            }
            // Exports the whole spread, named after the form's title text.
            Pelbevio.eTax.OnlineDeclare.ClassLib.FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

      
    }
}
