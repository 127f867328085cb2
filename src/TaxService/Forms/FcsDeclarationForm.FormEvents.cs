/*
 * Drives the property-tax declaration form: it loads the report sheets, switches toolbar buttons
 * per sheet, saves sheets to the database, runs the online declaration and exports to Excel. Each
 * sheet's Tag holds its report number, and the handlers branch on it. The save, declare and
 * sheet-switch handlers use a per-period header record (TS_BB_BSY), fetched by registration
 * number, report number and strSQ, whose BXH keys every detail row. The bIsClickSheet flag gates
 * fpSpread1_ActiveSheetChanged, so callers set it before running that handler. Edit state is
 * tracked per report in pubXMLFileLst: edits set it, a successful save clears it, and declaring is
 * refused while it is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using FarPoint.Win.Spread;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Interface;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;



namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 房产税
    /// </summary>
    public partial class frmTS_FCS : Form,IFormState,ITS_SB_DeclareState
    {
        /// <summary>
        /// 保存房产税纳税申报表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveFCS21003001(SheetView sheet)
        {
            //明细表的tag为明细表的编号
            int tabFormNo = (int)sheet.Tag;

            //取当前报表的实际年报月份类型
            int intYBYF = PublicInfo.Sys_Comp.CW_YJNBZ;

            //先查询数据库，看看申报信息表里是否有信息存在
            TS_BB_BSY BB_BSY_Model_21003001 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21003001, strSQ);
            // A missing header means this report was never saved for the period, so one is created
            // first.
            if (BB_BSY_Model_21003001 == null)
            {
                // The dates are left empty and SFGSJY takes the sheet's formula-check flag from
                // the XML file list, found by report number.
                TS_BB_BSY new_BB_BSY_Model = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 21003001,
                    SSSQ = strSQ,
                    LRSJ = System.DateTime.Now,   //录入时间
                    QSSJ = string.Empty,   //清算时间
                    JZSJ = string.Empty,   //建账时间
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tabFormNo),//是否公式校验
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                // Add does not hand back the new BXH, so the header is read again below to get the
                // key the detail rows need.
                BLLInstance.CreateTS_BB_BSY().Add(new_BB_BSY_Model);

                // A second lookup after the insert; if it still returns null, the whole detail
                // save is skipped, but the log and status refresh still run.
                BB_BSY_Model_21003001 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21003001, strSQ);
            }

            //房产税明细表
            if (BB_BSY_Model_21003001 != null)
            {
                // 修改申报信息表
                BB_BSY_Model_21003001.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tabFormNo);
                // The formula-check flag is refreshed on every save, including for a header that
                // was created just above.
                BLLInstance.CreateTS_BB_BSY().Update(BB_BSY_Model_21003001);

                //创建报表1集合  (从产权信息表集合中插入数据)
                List<TS_FCS_21003001_cj> lst_TS_FCS_cj = new List<TS_FCS_21003001_cj>();

                // The rental loop takes its upper bound from this active-sheet handle but reads
                // cells from sheet; when called from tsbSave_Click both are the same sheet.
                SheetView SheetCZ_FCSZSM = fpSpread1.ActiveSheet;    //明细表.得到工作簿


                //插入产权明细表数据
                FindExemptionSectionRow();

                // Property-value rows run from row 7 to cj_count - 2. FindExemptionSectionRow runs
                // first, and cj_count sets the bounds; for example, with cj_count = 20 the rows
                // read are 7 through 18.
                for (int i2 = 7; i2 <= cj_count - 2; i2++)
                {
                    // A blank property number in column 1 marks an unused row, which is left out
                    // of the saved list.
                    if (sheet.Cells[i2, 1].Text == "")
                        continue;
                    //创建BSJ产权信息表  并赋值
                    TS_FCS_21003001_cj TS_FCS_cj = new TS_FCS_21003001_cj();
                    // Property original value (fcyz) is always stored as 0. Numeric cells go
                    // through TS_DataConvert, and the others keep their raw text.
                    TS_FCS_cj = new TS_FCS_21003001_cj()
                    {
                        bxh = BB_BSY_Model_21003001.BXH,
                        lc = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i2, 0].Text),
                        fcbh = sheet.Cells[i2, 1].Text,
                        fcyz = 0,
                        sqq = sheet.Cells[i2, 3].Text,
                        sqz = sheet.Cells[i2, 5].Text,
                        jmsfcyz = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i2, 6].Text), //减免税房产原值
                        jsbl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i2, 8].Text),   //计算比例
                        sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i2, 10].Text),   //税率
                        jmxzdm = sheet.Cells[i2, 11].Text,
                        jmxzmc = sheet.Cells[i2, 13].Text,
                        jmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i2, 14].Text),
                    };
                    // Ends any open cell edit so the values read from later rows are not taken
                    // from a half-typed editor.
                    fpSpread1.StopCellEditing();
                    // Rows are added in sheet order, with lc taken from column 0 of the row itself
                    // rather than from a counter.
                    lst_TS_FCS_cj.Add(TS_FCS_cj);//减免税明细表,出租数据表
                }

                //插入出租数据
                List<TS_FCS_21003001_cz> lst_TS_FCS_cz = new List<TS_FCS_21003001_cz>();

                // Rental rows start two rows past cj_count and stop 7 rows before the end, which
                // leaves the footer block out. With cj_count = 20 and 40 rows, rows 22 through 33
                // are read.
                for (int i3 = cj_count + 2; i3 <= SheetCZ_FCSZSM.RowCount - 7; i3++)
                {
                    // As in the property section, rows with no property number in column 1 are
                    // skipped.
                    if (sheet.Cells[i3, 1].Text == "")
                        continue;
                    //创建BSJ产权信息表  并赋值
                    TS_FCS_21003001_cz TS_FCS_cz = new TS_FCS_21003001_cz();
                    // Rental rows carry only the exempt rent income, rate, exemption code and name
                    // and the tax amount; the same column positions 10, 11, 13 and 14 hold rate,
                    // code, name and amount in both sections.
                    TS_FCS_cz = new TS_FCS_21003001_cz()
                    {
                        bxh = BB_BSY_Model_21003001.BXH,
                        lc = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i3, 0].Text),
                        fcbh = sheet.Cells[i3, 1].Text,
                        jmszjsr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i3, 3].Text), //减免税租金收入
                        sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i3, 10].Text),   //税率
                        jmxzdm = sheet.Cells[i3, 11].Text,
                        jmxzmc = sheet.Cells[i3, 13].Text,
                        jmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i3, 14].Text),
                    };
                    fpSpread1.StopCellEditing();
                    lst_TS_FCS_cz.Add(TS_FCS_cz);//减免税明细表,出租数据表
                }

                //表间---单表: 纳税申报表
                List<TS_DSSBB_MAIN> lst_TS_DSSBB_MAIN = new List<TS_DSSBB_MAIN>();
                // This instance is replaced by the initializer below before it is used.
                TS_DSSBB_MAIN TS_DSSBB_MAIN_Model = new TS_DSSBB_MAIN();

                // A single main record (lc = 1) is written under this header's BXH with bdh
                // 21001002. xmdm = "2" matters because tsbDeclare_Click refuses to declare while
                // xmdm is "1". Agent, agent ID and remark come from the third-to-last row, columns
                // 7, 12 and 2.
                TS_DSSBB_MAIN_Model = new TS_DSSBB_MAIN()
                {
                    bxh = BB_BSY_Model_21003001.BXH,
                    lc = 1,
                    bdh = 21001002,
                    glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "2",
                    xmmc = "",
                    sqq = periodStart,
                    sqz = periodEnd,
                    tbrq = System.DateTime.Now.ToString("yyyyMMdd"),
                    nsrlb = "2",//单位
                    zclx = PublicInfo.Sys_Comp.G3_djzclxDm,//注册类型 如股份有限公司等
                    hy = PublicInfo.Sys_Comp.HYDM,    //行业代码
                    sfzjlx = "", //单位没有证件类型

                    sfzjmc = "", //单位没有证件名称

                    sfzjhm = "", //单位没有证件号码

                    lxr = "",
                    lxfs = "",
                    nsrdz = "",
                    xmdz = "",
                    yzbm = "",
                    khyh = "",
                    yhzh = "",
                    zgbm = "",
                    sfqswp = "",
                    ksmj = 0,
                    zyczmj = 0,
                    ysmj = 0,
                    ptysmj = 0,
                    fptysmj = 0,
                    qtysmj = 0,
                    sbclsl = 0,
                    sbcbsl = 0,
                    sgsl = 0,
                    sgjk = 0,
                    qccjlx = 0,
                    yslxzj = 0,
                    bsqr = "",
                    sqr = "",
                    bsqrdz = "",
                    smr = "",
                    bsry = "",
                    cwfzr = "", //财务负责人
                    fddbr = "", //法人代表
                    fddbrlxdh = "",
                    dlr = sheet.Cells[SheetCZ_FCSZSM.RowCount - 3, 7].Text.ToString(),//代理人
                    dlrsfzh = sheet.Cells[SheetCZ_FCSZSM.RowCount - 3, 12].Text.ToString(),//代理人身份证号
                    dlrdz = "",
                    jbr = "",
                    jbrlxdh = "",
                    dlrgz = "",
                    slr = "",
                    slrq = "",
                    sljg = "",
                    bz = sheet.Cells[SheetCZ_FCSZSM.RowCount - 3, 2].Text.ToString(),

                };
                // Closes any cell still in edit before the collected lists are written.
                fpSpread1.StopCellEditing();
                // The list holds exactly one item, because DeleteAddTran takes a list.
                lst_TS_DSSBB_MAIN.Add(TS_DSSBB_MAIN_Model);

                //明细表
                BLLInstance.CreateTS_FCS_TS_FCS21003001_cj().DeleteAddTran(BB_BSY_Model_21003001.BXH, lst_TS_FCS_cj);
                // The property, rental and main lists are each passed to DeleteAddTran together
                // with the same BXH, in that order.
                BLLInstance.CreateTS_FCS_TS_FCS21003001_cz().DeleteAddTran(BB_BSY_Model_21003001.BXH, lst_TS_FCS_cz);
                // The main record is written last, after both detail lists.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(BB_BSY_Model_21003001.BXH, lst_TS_DSSBB_MAIN);
            }

            //操作日志
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-房产税-房产税纳税申报表-保存数据");

            // Refreshes the saved/unsaved indicator on the spreadsheet for period strSQ once the
            // save is done.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);//界面显示保存未保存
        }

        /// <summary>
        /// In 遍历单表 mode the sheet is view-only, so the line-editing, declare and feedback buttons
        /// are hidden.
        /// </summary>
        private void frmOD_CW_SmallQY_Load(object sender, EventArgs e)
        {
            switch (ModuleType)
            {
                case EnumModuleType.遍历单表:
                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
            }

            // Processes pending window messages before the layout changes below.
            Application.DoEvents();
            //----------------------表间初始化
            sidePanelSplitter.Panel2Collapsed = true;
            // The side panel takes two thirds of the splitter height. The division happens first,
            // so a height of 601 gives 601 / 3 = 200, times 2, which is 400.
            sidePanelSplitter.SplitterDistance = sidePanelSplitter.Height / 3 * 2;
            // Both grids show only the columns defined at design time, not columns generated from
            // the bound data.
            itemsGrid.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            //---------------------------
            //管理服务器不用显示反馈信息函数
            tsbFeedback.Visible = false;
        }

        /// <summary>
        /// Runs once the form is visible, so that declining the overdue prompt can close it.
        /// </summary>
        private void frmOD_CW_XQY_Shown(object sender, EventArgs e)
        {
            // The deadline and the current date are compared as strings, which puts them in date
            // order only when both use the same fixed-width, year-first format.
            if (string.Compare(DeadlineDate, CurrentDateString) < 0)
            {
                if (MessageEx.ShowAskMsg("系统提示", "该税种本期申报已逾期！是否继续申报？") != DialogResult.OK)
                {
                    Close();
                    return;
                }
            }
            // The XML file list has to be loaded before LoadSpreadSheetEx builds sheets from it.
            LoadTS_XMLFileInfo();

            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // The handler returns at once unless this flag is set, so it is raised before the
            // direct call that sets up the first sheet.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            // For QYDM 22 only, the user is told where to switch the financial report category.
            if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        /// <summary>
        /// The active sheet's Tag picks the save routine; the report numbers are distinct, so at
        /// most one branch runs.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited so that Check_Data and the save read its value.
            fpSpread1.StopCellEditing();
            try
            {
                // If validation fails, the method returns here, skipping both the success message
                // and the operation log at the end.
                if (!Check_Data(fpSpread1.ActiveSheet)) return;

                if ((int)fpSpread1.ActiveSheet.Tag == 21001002)//房产税纳税申报表
                    SaveFCS21001002(fpSpread1.ActiveSheet);
                if ((int)fpSpread1.ActiveSheet.Tag == 21001001)//房产税纳税申报表
                    SaveFCS21001001(fpSpread1.ActiveSheet);
                if ((int)fpSpread1.ActiveSheet.Tag == 21001003)//房产税纳税申报表
                    SaveFCS21001003(fpSpread1.ActiveSheet);
                if ((int)fpSpread1.ActiveSheet.Tag == 21001004)//房产税纳税申报表
                    SaveFCS21001004(fpSpread1.ActiveSheet);

                if ((int)fpSpread1.ActiveSheet.Tag == 21003001)//房产税纳税申报表
                    SaveFCS21003001(fpSpread1.ActiveSheet);

                MessageEx.ShowOkMsg("保存成功！");

                // The editing flag is cleared only after a save that threw nothing, so a failed
                // save keeps the sheet marked as dirty.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                // Any exception from a save routine is logged and shown as a generic warning; the
                // operation log below is still written.
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            //操作日志
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-保存数据");
        }

        #region 保存所有,生成xml文件（保存压缩）

        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Commits the open cell edit before Save_SB_All runs.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        #endregion

        private void tsbClear_Click(object sender, EventArgs e)
        {
            // Returns without clearing if IfCanEditMsg rejects editing of this report for the
            // period.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, strSQ)) return;

            // The sheet is cleared only if the user confirms; the change handler and the fixed
            // text below run either way.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
            fpSpread1_Change(null, null);
            if ((int)fpSpread1.ActiveSheet.Tag == 21001002)
            {
                // Clearing empties cell [3,12] of report 21001002, so its fixed text is written
                // back.
                fpSpread1.ActiveSheet.Cells[3, 12].Text = "单位";
            }
        }

        #region 申报

        /// <summary>
        /// Declaring needs saved data: a 21001002 header with at least one property row, and main
        /// records that are not still flagged xmdm "1".
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Refused while any report in pubXMLFileLst is marked as edited but not saved.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。"); return;
            }

            TS_BB_BSY BB_BSY_Model_21001002 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21001002, strSQ);
            // The 21003001 exemption report is optional; its main record is checked only if its
            // header exists.
            TS_BB_BSY BB_BSY_Model_21003001 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21003001, strSQ);

            //验证空表不能申报
            if (BB_BSY_Model_21001002 == null)
            {
                MessageEx.ShowWarnMsg("表间审核失败，原因：没有房产税申报信息！"); return;
            }

            IList<TS_FCS_21001002_cj> FCS21001002_cjList = BLLInstance.CreateTS_FCS_21001002_cj().GetModelList("BXH=" + BB_BSY_Model_21001002.BXH);

            if (FCS21001002_cjList.Count == 0)
            {
                MessageEx.ShowWarnMsg("表间审核失败，原因：《房产税纳税申报表》空表不能申报，请先提取应申报信息--〉保存--〉申报！"); return;
            }

            IList<TS_DSSBB_MAIN> lst_TS_DSSBB_MAIN1 = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + BB_BSY_Model_21001002.BXH);
            // xmdm "1" means unsaved, while SaveFCS21003001 writes "2". Only the first main record
            // under the header is checked.
            if (lst_TS_DSSBB_MAIN1[0].xmdm.ToString().Trim() == "1")
            {
                MessageEx.ShowWarnMsg("表间审核失败，原因：《房产税纳税申报表》没有保存，请保存后再申报！"); return;
            }

            if (BB_BSY_Model_21003001 != null)
            {
                IList<TS_DSSBB_MAIN> lst_TS_DSSBB_MAIN2 = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + BB_BSY_Model_21003001.BXH);
                if (lst_TS_DSSBB_MAIN2[0].xmdm.ToString().Trim() == "1")
                {
                    MessageEx.ShowWarnMsg("表间审核失败，原因：《房产税减免税明细申报表》没有保存，请保存后再申报！"); return;
                }
            }
            //以下是网上申报代码
            frmTS_SB_Declare pfrmTS_SB_Declare = new frmTS_SB_Declare();
            pfrmTS_SB_Declare.EnumTS_SB_SZ = EnumTS_SB_SZLB.房产税税;
            // Opens the declaration dialog modally; its LstReport and LstResult lists are read
            // once it closes.
            pfrmTS_SB_Declare.ShowDialog();

            //如果有必填表未保存,显示必报表表
            List<TS_SB_SBReport> lstTS_SB_SBReports = pfrmTS_SB_Declare.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();
            // Required reports that are still unsaved are listed on the tpBXX tab.
            if (lstTS_SB_SBReports.Count > 0)
            {
                itemsGrid.DataSource = lstTS_SB_SBReports;
                tcInfo.SelectedTab = tpBXX;
            }

            //如果申报结果中有表间校验不通过的情况有多个表,则显示出来
            if (pfrmTS_SB_Declare.LstResult.Count > 0)
            {
                // Cross-report check failures are listed on tpSHJG. If there are also missing
                // reports, this tab ends up selected.
                dgvSHJG.DataSource = pfrmTS_SB_Declare.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            //有未保存的必报表或审核结果时展开说明面板
            if (lstTS_SB_SBReports.Count > 0 ||
                pfrmTS_SB_Declare.LstResult.Count > 0)
            {
                sidePanelSplitter.Panel2Collapsed = false;
                toggleSidePanelButton.Checked = true;
            }

            // Locks the sheets after the declaration attempt, then refreshes the change state.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.房产税税).ToString(), strSQ);
            fpSpread1_Change(null, null);

            // A red top-left cell is how the lock shows. When it is set, declare, save and extract
            // are disabled.
            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                tsbDeclare.Enabled = false;
                tsbSave.Enabled = false;
                tsbExtract.Enabled = false;
            }
        }

        #endregion
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            new frmTS_SB_Result().ShowDialog();
        }
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// The file list is rebuilt into a fresh list for the selection dialog, and the old list is
        /// kept so that it can be restored on cancel.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> lstComplex = new List<TS_XMLFileInfoEx>();
            frmTS_BB_SelEx pfrmTS_BB_SelEx = new frmTS_BB_SelEx(strSQ);
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            pfrmTS_BB_SelEx.pubXMLFileInfoLst = pubXMLFileLst;
            pfrmTS_BB_SelEx.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.TS_SB_UI_SZ_DM_21001;
            if (pfrmTS_BB_SelEx.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> tmp = pfrmTS_BB_SelEx.pubXMLFileInfoLst;

                for (int i = 0; i < tmp.Count; i++)
                {
                    if (!tmp[i].IsVisible) continue;

                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        // Sheets are matched on BJC, looking for reports now selected that were
                        // hidden in the freshly loaded list.
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == tmp[i].TS_BB_BXX.BJC && !pubXMLFileLst[j].IsVisible)
                        {
                            lstComplex.Add(tmp[i]); break;
                        }
                    }
                }

                pubXMLFileLst = tmp;
                // On OK the dialog's list replaces pubXMLFileLst, and the sheets are rebuilt from
                // it.
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// Blanks only the cells whose Tag is "1" and leaves every other cell unchanged.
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

            // Moves the active cell one row and one column forward, then the next line moves it
            // back, so the cursor ends where it started.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);//穿透单元格
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);//穿透单元格
        }
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Enter is turned into Tab, so pressing Return moves to the next cell.
                SendKeys.SendWait("{Tab}");
            }
        }
        private void LoadSQSJDB()
        {
        }
        /// <summary>
        /// Runs only when bIsClickSheet is set: on tab clicks, on first display and during export.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet) return;

            // Report 21003001 shows save and declare. Report 21001002 also shows extract. Every
            // other report hides all editing buttons.
            if ((int)fpSpread1.ActiveSheet.Tag == 21003001)
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
                tsbClear.Visible = false;
                tsbExcelImport.Visible = false;
                tsbExcelImport.Visible = false;
                tsbSave.Visible = true;
                tsbExtract.Visible = false;
                tsbDeclare.Visible = true;
            }
            else
                if ((int)fpSpread1.ActiveSheet.Tag == 21001002)
                {
                    //新的房产税处理
                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;
                    tsbClear.Visible = false;
                    tsbExcelImport.Visible = false;
                    tsbExcelImport.Visible = false;
                    tsbSave.Visible = true;
                    tsbExtract.Visible = true;
                    tsbDeclare.Visible = true;
                }
                else
                {
                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;
                    tsbClear.Visible = false;
                    tsbExcelImport.Visible = false;
                    tsbExcelImport.Visible = false;
                    tsbSave.Visible = false;
                    tsbExtract.Visible = false;
                    tsbDeclare.Visible = false;

                }
            // The flag is cleared so that later sheet changes not started by a tab click skip the
            // setup below.
            bIsClickSheet = false;

            // Loads the activated sheet's data from the XML file list.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            //表间
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            //表间说明
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            //根据实际情况设置报表期
            int intYBYF = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            // Derives the period text (month, season or year) from CW_YJNBZ; any value other than
            // 2 or 3 falls back to month.
            string _SSSQ_Q = string.Empty;
            switch (intYBYF)
            {
                case 1:
                    _SSSQ_Q = TaxService.ClassLib.TS_SB_Date.MonthString;
                    break;
                case 2:
                    _SSSQ_Q = TaxService.ClassLib.TS_SB_Date.SeasonString;
                    break;
                case 3:
                    _SSSQ_Q = TaxService.ClassLib.TS_SB_Date.YearString;
                    break;
                default:
                    _SSSQ_Q = TaxService.ClassLib.TS_SB_Date.MonthString;
                    break;
            }
            //当期申报锁定报表

            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.房产税税).ToString(), strSQ);

            // The cross-report data and notes for the sheet's Tag are reloaded after the lock is
            // applied.
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag); //表间
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag); //表间说明

            fpSpread1_Change(null, null);
            // As after a declaration, a red cell [0,0] disables declare, save and extract for a
            // locked sheet.
            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                tsbDeclare.Enabled = false;
                tsbSave.Enabled = false;
                tsbExtract.Enabled = false;
            }
        }


        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Arms fpSpread1_ActiveSheetChanged for the tab switch that follows this click.
            bIsClickSheet = true;  //点击的时候进行数据初始化
        }

        #region IFormState 成员

        public bool IsEditing()
        {
            // Reports whether the XML file list records any unsaved edits for the spreadsheet;
            // this is the IFormState check.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any edit marks only the active sheet's report as being edited.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        #endregion

        /// <summary>
        /// Before exporting, each sheet is activated in turn and set up through the sheet-change
        /// handler.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress frm = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
            try
            {
                frm.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress is integer arithmetic on the index; with 3 sheets it shows 0, 33
                    // and 66.
                    frm.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // pubXMLFileLst is indexed by the same position as fpSpread1.Sheets.
                    frm.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // Sets bIsClickSheet so that the handler call below does not return early.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A failure on one sheet is logged, and the loop moves on to the next
                        // sheet.
                        Log.Error(ex);
                    }
                }
                frm.Close();
            }
            catch (Exception ex)
            {
                // An error outside the per-sheet step closes the progress window and returns
                // before exporting.
                frm.Close();
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");

                return;
            }

            // The export runs only after every sheet has been visited, with the form caption
            // passed to ExportToExcel.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }
    }
}
