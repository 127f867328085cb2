/*
 * Edits, saves, loads, imports and files the seven small-enterprise note sheets inside one
 * FarPoint spreadsheet, each sheet identified by a Tag from 991 to 997. On Shown,
 * LoadOD_XMLFileInfo builds pubXMLFileLst from the stored report structure and the taxpayer's
 * saved selection, and FpSOperater builds the sheets from that list. Activating a sheet runs
 * fpSpread1_ActiveSheetChanged, which loads the sheet's layout and then its stored rows through
 * Load_SB_Data. Saving reads fixed cell ranges back into row objects keyed by a header record's
 * BXH. The per-sheet XML, data and edit flags in pubXMLFileLst, plus bIsClickSheet, are state
 * shared by every path, and a sheet's data must be loaded before it is saved or exported.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Utility;
using System.IO;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using FarPoint.Win.Spread;
using System.Text;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_CW_FZ : Form, Common.Interface.IFormState, IOD_SB_DeclareState
    {
        #region 变量

        #region 表属性
        /// <summary>
        /// 模块类型
        /// </summary>
        private ClassLib.EnumModuleType pubModuleType = EnumModuleType.MainOperate;
        /// <summary>
        /// 模块类型
        /// </summary>
        public ClassLib.EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }

        /// <summary>
        /// 申报的报表类实例
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
        /// <summary>
        /// 判断查看事件是否是窗体激活后的SheetView是否改变引起的（单击事件和激活事件触发顺序问题解决）
        /// </summary>
        bool bIsClickSheet = false;
        #endregion
        #endregion

        #region 初始化
        public frmOD_CW_FZ()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs before Shown. Query mode hides the row buttons and the filing buttons. The lower
        /// info panel starts collapsed, and both grids keep only their designer columns. The
        /// feedback button is hidden whatever the module type.
        /// </summary>
        private void frmOD_CW_SmallQY_Load(object sender, EventArgs e)
        {
            switch (ModuleType)
            {
                case EnumModuleType.QueryOperate:
                    {
                        this.tsbAddLine.Visible = false;
                        this.tsbDeleteLine.Visible = false;
                        this.tsbDeclare.Visible = false;
                        this.tsbFeedback.Visible = false;
                    }
                    break;
            }
            // Processes pending window messages before the splitter height is read below.
            Application.DoEvents();
            scTBSM.Panel2Collapsed = true;
            // Integer arithmetic: for a container 499 pixels high, 499 / 3 = 166 and 166 * 2 =
            // 332. The spreadsheet therefore keeps about two thirds of the height once the lower
            // panel is opened.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            this.tsbFeedback.Visible = false;
        }

        /// <summary>
        /// 窗体激活
        /// </summary>
        private void frmOD_CW_FZ_Shown(object sender, EventArgs e)
        {
            // Must run before LoadSpreadSheetEx, which builds the sheets from pubXMLFileLst.
            // tsbSelect_Click makes the same build call with false after the selection changes.
            LoadOD_XMLFileInfo();                                             //读取对应xml文件信息，并加载到SpreadSheet上，并锁定对应格式
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // No tab has been clicked yet, and the change handler returns at once while the flag
            // is false. Setting the flag and calling the handler directly loads the first active
            // sheet.
            this.bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            // Companies with QYDM 22 get this notice each time the form is shown.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        #endregion

        #region 按钮事件

        /// <summary>
        /// Saves only the active sheet, choosing the save method by its Tag. A tag outside 991–997
        /// matches no branch, yet the code still reports success and clears that sheet's edit flag.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited, so its text is part of what the save reads.
            fpSpread1.StopCellEditing();
            try
            {
                //附注部分
                if ((int)fpSpread1.ActiveSheet.Tag == 991)
                {
                    this.SaveSheet1_Chpl(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 992)
                {
                    this.SaveSheet2_Dqtzpl(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 993)
                {
                    this.SaveSheet3_Gdzcpl(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 994)
                {
                    this.SaveSheet4_Lrfpb(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 995)
                {
                    this.SaveSheet5_Yfzgxcmxb(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 996)
                {
                    this.SaveSheet6_Yjsfmxb(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 997)
                {
                    this.SaveSheet7_Yszkazljgpl(fpSpread1.ActiveSheet);
                }
                MessageEx.ShowOkMsg("保存成功！");
                // Runs only after the save returned. A save that throws leaves the sheet marked as
                // edited, so tsbDeclare_Click keeps refusing to file.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // Sits outside the try, so the operation log entry is written whether the save
            // succeeded or failed.
            new Common.Public.PublicInfo().AddOprLog("财务报表-附注-保存数据");
        }

        /// <summary>
        /// 全部保存
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Commits any open edit before Save_SB_All walks through the sheets.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// 所有报表的保存
        /// </summary>
        private void Save_SB_All()
        {
            // The progress form is closed on both the success path and the failure path.
            frmProgress frmPro = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };                  //进度条
            try
            {
                frmPro.Show();
                #region 报表循环
                for (int t = 0; t < fpSpread1.Sheets.Count; t++)
                {
                    // With 7 sheets, index 3 shows (3 * 100) / 7 = 42 percent and the last sheet
                    // shows 85. The bar is never set to 100 before it closes.
                    frmPro.ProValue = (t * 100) / fpSpread1.Sheets.Count;
                    frmPro.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[t].SheetName);
                    #region 设置子表为激活表并刷新窗体设置
                    // Each sheet is made active through the same path a user click takes, so its
                    // XML and data are loaded before saving. If that fails, it is logged and the
                    // save stops there with an error, so the sheet is not saved from empty cells.
                    OD_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(x => x.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[t].Tag);
                    // Records whether this sheet's data was loaded before this visit, so a failed
                    // first visit can be undone in the catch below.
                    bool bWasLoaded = info != null && info.IsLoadData;
                    try         //变更了激活表
                    {
                        // Sets bIsClickSheet so that the coming change of active sheet is handled.
                        // Whichever of the raised event or the direct call runs first with the
                        // flag set does the load and clears the flag, and the other returns at
                        // once.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[t];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        // Load_SB_Data sets IsLoadData before it loads, so a throw on a first
                        // visit would leave the flag true. Resetting it lets a later activation
                        // load the sheet again. A sheet that was already loaded keeps its flag.
                        if (info != null && !bWasLoaded) { info.IsLoadData = false; }
                        // Rethrowing sends control to the outer catch, which closes progress and
                        // reports the error. Sheets saved earlier in the loop stay saved.
                        throw;
                    }
                    #endregion
                    //附注部分
                    if ((int)fpSpread1.Sheets[t].Tag == 991)
                    {
                        this.SaveSheet1_Chpl(fpSpread1.Sheets[t]);
                    }
                    if ((int)fpSpread1.Sheets[t].Tag == 992)
                    {
                        this.SaveSheet2_Dqtzpl(fpSpread1.Sheets[t]);
                    }
                    if ((int)fpSpread1.Sheets[t].Tag == 993)
                    {
                        this.SaveSheet3_Gdzcpl(fpSpread1.Sheets[t]);
                    }
                    if ((int)fpSpread1.Sheets[t].Tag == 994)
                    {
                        this.SaveSheet4_Lrfpb(fpSpread1.Sheets[t]);
                    }
                    if ((int)fpSpread1.Sheets[t].Tag == 995)
                    {
                        this.SaveSheet5_Yfzgxcmxb(fpSpread1.Sheets[t]);
                    }
                    if ((int)fpSpread1.Sheets[t].Tag == 996)
                    {
                        this.SaveSheet6_Yjsfmxb(fpSpread1.Sheets[t]);
                    }
                    if ((int)fpSpread1.Sheets[t].Tag == 997)
                    {
                        this.SaveSheet7_Yszkazljgpl(fpSpread1.Sheets[t]);
                    }
                    // Each sheet's edit flag is cleared right after that sheet is saved. After a
                    // failure, the failing sheet and the ones after it stay marked.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[t].Tag, false);
                }
                #endregion

                frmPro.Close();
                // Brings this form back to the front once the progress form closes.
                this.Activate();//重新定位至本窗体
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                frmPro.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // Logged outside the try, after success or failure alike.
            new Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-全部保存数据");
        }
        /// <summary>
        /// 保存1存货披露
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet1_Chpl(SheetView sheet)
        {
            // sheetTag is used only to read the formula flag from pubXMLFileLst. The header is
            // looked up with the fixed code 991, which equals the tag because both callers reach
            // this method only for that tag.
            int sheetTag = (int)sheet.Tag;
            string sSSSQ = string.Empty;
            // The period key. QYDM 23 always uses the year. Otherwise CW_YJNBZ 1, 2 and 3 pick
            // month, season and year, and any other value falls back to month. LoadCW_Chpl
            // computes the same key; if the two differed, saved rows would not be found again.
            if (PublicInfo.Sys_Comp.QYDM == 23)//研发企业
            {
                sSSSQ = OD_SB_Date.YearString;   //当前所属期
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                        break;
                    case 2:
                        sSSSQ = OD_SB_Date.SeasonString;   //当前所属期
                        break;
                    case 3:
                        sSSSQ = OD_SB_Date.YearString;   //当前所属期
                        break;
                    default:
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                        break;
                }
            }

            // Finds the header record for this taxpayer, code and period. Its BXH keys every
            // detail row saved below.
            OD_BB_BSY o_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 991, sSSSQ);
            if (o_BB_BSY == null)
            {
                OD_BB_BSY md_BB_BSY = new OD_BB_BSY()
                {
                    NSRSBH = Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 991,
                    SSSQ = sSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetTag)
                };
                // The record is read back after Add, so BXH comes from the stored record and not
                // from the object just built.
                BLLInstance.CreateOD_BB_BSY().Add(md_BB_BSY);
                o_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 991, sSSSQ);
            }
            // If the read-back still finds nothing, no detail rows are written, but the log entry
            // at the end is still added.
            if (o_BB_BSY != null)
            {
                // The formula flag is written on every save, also for a header that already
                // existed.
                o_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetTag);
                BLLInstance.CreateOD_BB_BSY().Update(o_BB_BSY);
                //报表主表修改完毕后进行附表添加
                List<OD_CW_FZ_Chpl> md_CW_FZ_Chpllst = new List<OD_CW_FZ_Chpl>();
                // Rows LC 1 to 11 map to spreadsheet rows 3 to 13 (row = LC + 2) and columns 1 to
                // 3; LC 4, for example, reads row 6. If the sheet layout changes, these bounds,
                // LoadCW_Chpl and the import range must change together.
                for (int LC = 1; LC <= 11; LC++)
                {
                    OD_CW_FZ_Chpl md_CW_FZ_Chpl = new OD_CW_FZ_Chpl()
                    {
                        BXH = o_BB_BSY.BXH,
                        LC = LC,
                        QMZMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[LC + 2, 1].Text),
                        QMSJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[LC + 2, 2].Text),
                        CE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[LC + 2, 3].Text)
                    };
                    // Commits any open cell edit. Both callers have already committed before
                    // reaching the loop.
                    fpSpread1.StopCellEditing();//使修改立即作用
                    md_CW_FZ_Chpllst.Add(md_CW_FZ_Chpl);//将附表数据添加至附表中
                }
                // All 11 rows go to DeleteAddTran in one call for this BXH. A save therefore
                // always sends the full row set, rows with blank cells included.
                BLLInstance.CreateOD_CW_FZ_Chpl().DeleteAddTran(o_BB_BSY.BXH, md_CW_FZ_Chpllst);
            }
            // Logged on every call, so a full save adds one entry per sheet besides the caller's
            // own entry.
            new Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-存货披露-保存数据");
        }

        /// <summary>
        /// 保存2短期投资披露
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet2_Dqtzpl(SheetView sheet)
        {
            // Same steps as SaveSheet1_Chpl, with header code 992 and OD_CW_FZ_Dqtzp rows holding
            // QMZMYE, QMSJ and CE from columns 1 to 3.
            int sheetTag = (int)sheet.Tag;
            string sSSSQ = string.Empty;
            // LoadCW_Dqtzpl uses the same QYDM 23 and CW_YJNBZ rules for its period key, which
            // keeps saved and loaded records paired.
            if (PublicInfo.Sys_Comp.QYDM == 23)//研发企业
            {
                sSSSQ = OD_SB_Date.YearString;   //当前所属期
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                        break;
                    case 2:
                        sSSSQ = OD_SB_Date.SeasonString;   //当前所属期
                        break;
                    case 3:
                        sSSSQ = OD_SB_Date.YearString;   //当前所属期
                        break;
                    default:
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                        break;
                }
            }

            OD_BB_BSY o_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 992, sSSSQ);
            if (o_BB_BSY == null)
            {
                OD_BB_BSY md_BB_BSY = new OD_BB_BSY()
                {
                    NSRSBH = Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 992,
                    SSSQ = sSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetTag)
                };
                // Added, then read back, so the stored record supplies BXH.
                BLLInstance.CreateOD_BB_BSY().Add(md_BB_BSY);
                o_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 992, sSSSQ);
            }
            if (o_BB_BSY != null)
            {
                o_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetTag);
                BLLInstance.CreateOD_BB_BSY().Update(o_BB_BSY);
                //报表主表修改完毕后进行附表添加
                List<OD_CW_FZ_Dqtzp> md_CW_FZ_Dqtzplst = new List<OD_CW_FZ_Dqtzp>();
                // LC 1 to 5 read rows 3 to 7; the last row read is 5 + 2 = 7, which matches the
                // import range of 3 to 7.
                for (int LC = 1; LC <= 5; LC++)
                {
                    OD_CW_FZ_Dqtzp md_CW_FZ_Dqtzp = new OD_CW_FZ_Dqtzp()
                    {
                        BXH = o_BB_BSY.BXH,
                        LC = LC,
                        QMZMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[LC + 2, 1].Text),
                        QMSJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[LC + 2, 2].Text),
                        CE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[LC + 2, 3].Text)
                    };
                    fpSpread1.StopCellEditing();//使修改立即作用
                    md_CW_FZ_Dqtzplst.Add(md_CW_FZ_Dqtzp);//将附表数据添加至附表中
                }
                // All 5 rows are sent for this BXH in one call.
                BLLInstance.CreateOD_CW_FZ_Dqtzp().DeleteAddTran(o_BB_BSY.BXH, md_CW_FZ_Dqtzplst);
            }
            new Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-短期投资披露-保存数据");
        }

        /// <summary>
        /// 保存3固定资产披露
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet3_Gdzcpl(SheetView sheet)
        {
            // Same steps with header code 993. OD_CW_FZ_Gdzcpl rows take YJ, LJZJ and QMZMJZ from
            // columns 1, 2 and 3.
            int sheetTag = (int)sheet.Tag;
            string sSSSQ = string.Empty;
            // QYDM 23 uses the yearly key; any other company follows CW_YJNBZ, with month as the
            // fallback.
            if (PublicInfo.Sys_Comp.QYDM == 23)//研发企业
            {
                sSSSQ = OD_SB_Date.YearString;   //当前所属期
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                        break;
                    case 2:
                        sSSSQ = OD_SB_Date.SeasonString;   //当前所属期
                        break;
                    case 3:
                        sSSSQ = OD_SB_Date.YearString;   //当前所属期
                        break;
                    default:
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                        break;
                }
            }

            OD_BB_BSY o_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 993, sSSSQ);
            if (o_BB_BSY == null)
            {
                OD_BB_BSY md_BB_BSY = new OD_BB_BSY()
                {
                    NSRSBH = Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 993,
                    SSSQ = sSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetTag)
                };
                // The re-read after Add provides the BXH that the rows below are keyed to.
                BLLInstance.CreateOD_BB_BSY().Add(md_BB_BSY);
                o_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 993, sSSSQ);
            }
            if (o_BB_BSY != null)
            {
                o_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetTag);
                BLLInstance.CreateOD_BB_BSY().Update(o_BB_BSY);
                //报表主表修改完毕后进行附表添加
                List<OD_CW_FZ_Gdzcpl> md_CW_FZ_Gdzcpllst = new List<OD_CW_FZ_Gdzcpl>();
                // LC 1 to 8 read rows 3 to 10.
                for (int LC = 1; LC <= 8; LC++)
                {
                    OD_CW_FZ_Gdzcpl md_CW_FZ_Gdzcpl = new OD_CW_FZ_Gdzcpl()
                    {
                        BXH = o_BB_BSY.BXH,
                        LC = LC,
                        YJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[LC + 2, 1].Text),
                        LJZJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[LC + 2, 2].Text),
                        QMZMJZ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[LC + 2, 3].Text)
                    };
                    fpSpread1.StopCellEditing();//使修改立即作用
                    md_CW_FZ_Gdzcpllst.Add(md_CW_FZ_Gdzcpl);//将附表数据添加至附表中
                }
                // All 8 rows are sent under the header's BXH.
                BLLInstance.CreateOD_CW_FZ_Gdzcpl().DeleteAddTran(o_BB_BSY.BXH, md_CW_FZ_Gdzcpllst);
            }
            new Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-固定资产披露-保存数据");
        }

        /// <summary>
        /// 保存4利润分配表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet4_Lrfpb(SheetView sheet)
        {
            // Header code 994. Unlike the other sheets, column 1 is not read here; only columns 2
            // and 3 are stored, as BNJE and SNJE.
            int sheetTag = (int)sheet.Tag;
            string sSSSQ = string.Empty;
            // Same period rule as the other saves, so LoadCW_Lrfpb finds this header again.
            if (PublicInfo.Sys_Comp.QYDM == 23)//研发企业
            {
                sSSSQ = OD_SB_Date.YearString;   //当前所属期
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                        break;
                    case 2:
                        sSSSQ = OD_SB_Date.SeasonString;   //当前所属期
                        break;
                    case 3:
                        sSSSQ = OD_SB_Date.YearString;   //当前所属期
                        break;
                    default:
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                        break;
                }
            }

            OD_BB_BSY o_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 994, sSSSQ);
            if (o_BB_BSY == null)
            {
                OD_BB_BSY md_BB_BSY = new OD_BB_BSY()
                {
                    NSRSBH = Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 994,
                    SSSQ = sSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetTag)
                };
                // Added, then read back for its BXH.
                BLLInstance.CreateOD_BB_BSY().Add(md_BB_BSY);
                o_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 994, sSSSQ);
            }
            if (o_BB_BSY != null)
            {
                o_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetTag);
                BLLInstance.CreateOD_BB_BSY().Update(o_BB_BSY);
                //报表主表修改完毕后进行附表添加
                List<OD_CW_FZ_Lrfpb> md_CW_FZ_Lrfpblst = new List<OD_CW_FZ_Lrfpb>();
                // LC 1 to 13 read rows 3 to 15; LC 13, for example, reads row 15. LoadCW_Lrfpb
                // writes back to the same two columns.
                for (int LC = 1; LC <= 13; LC++)
                {
                    OD_CW_FZ_Lrfpb md_CW_FZ_Lrfpb = new OD_CW_FZ_Lrfpb()
                    {
                        BXH = o_BB_BSY.BXH,
                        LC = LC,
                        BNJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[LC + 2, 2].Text),
                        SNJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[LC + 2, 3].Text)
                    };
                    fpSpread1.StopCellEditing();//使修改立即作用
                    md_CW_FZ_Lrfpblst.Add(md_CW_FZ_Lrfpb);//将附表数据添加至附表中
                }
                // All 13 rows are sent in one call.
                BLLInstance.CreateOD_CW_FZ_Lrfpb().DeleteAddTran(o_BB_BSY.BXH, md_CW_FZ_Lrfpblst);
            }
            new Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-利润分配表-保存数据");
        }

        /// <summary>
        /// 保存5应付职工薪酬明细表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet5_Yfzgxcmxb(SheetView sheet)
        {
            // Header code 995. Each row holds two values: QMZMYE from column 1 and NCZMYE from
            // column 2.
            int sheetTag = (int)sheet.Tag;
            string sSSSQ = string.Empty;
            // Same period rule, shared with LoadCW_Yfzgxcmxb.
            if (PublicInfo.Sys_Comp.QYDM == 23)//研发企业
            {
                sSSSQ = OD_SB_Date.YearString;   //当前所属期
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                        break;
                    case 2:
                        sSSSQ = OD_SB_Date.SeasonString;   //当前所属期
                        break;
                    case 3:
                        sSSSQ = OD_SB_Date.YearString;   //当前所属期
                        break;
                    default:
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                        break;
                }
            }

            OD_BB_BSY o_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 995, sSSSQ);
            if (o_BB_BSY == null)
            {
                OD_BB_BSY md_BB_BSY = new OD_BB_BSY()
                {
                    NSRSBH = Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 995,
                    SSSQ = sSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetTag)
                };
                // Added, then read back for its BXH.
                BLLInstance.CreateOD_BB_BSY().Add(md_BB_BSY);
                o_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 995, sSSSQ);
            }
            if (o_BB_BSY != null)
            {
                o_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetTag);
                BLLInstance.CreateOD_BB_BSY().Update(o_BB_BSY);
                //报表主表修改完毕后进行附表添加
                List<OD_CW_FZ_Yfzgxcmxb> md_CW_FZ_Yfzgxcmxblst = new List<OD_CW_FZ_Yfzgxcmxb>();
                // LC 1 to 11 read rows 3 to 13.
                for (int LC = 1; LC <= 11; LC++)
                {
                    OD_CW_FZ_Yfzgxcmxb md_CW_FZ_Yfzgxcmxb = new OD_CW_FZ_Yfzgxcmxb()
                    {
                        BXH = o_BB_BSY.BXH,
                        LC = LC,
                        QMZMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[LC + 2, 1].Text),
                        NCZMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[LC + 2, 2].Text)
                    };
                    fpSpread1.StopCellEditing();//使修改立即作用
                    md_CW_FZ_Yfzgxcmxblst.Add(md_CW_FZ_Yfzgxcmxb);//将附表数据添加至附表中
                }
                // All 11 rows are sent under one BXH.
                BLLInstance.CreateOD_CW_FZ_Yfzgxcmxb().DeleteAddTran(o_BB_BSY.BXH, md_CW_FZ_Yfzgxcmxblst);
            }
            new Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-应付职工薪酬明细表-保存数据");
        }

        /// <summary>
        /// 保存6应交税费明细表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet6_Yjsfmxb(SheetView sheet)
        {
            // Header code 996, with QMZMYE from column 1 and NCZMYE from column 2. This is the
            // longest sheet.
            int sheetTag = (int)sheet.Tag;
            string sSSSQ = string.Empty;
            // Same period rule, shared with LoadCW_Yjsfmxb.
            if (PublicInfo.Sys_Comp.QYDM == 23)//研发企业
            {
                sSSSQ = OD_SB_Date.YearString;   //当前所属期
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                        break;
                    case 2:
                        sSSSQ = OD_SB_Date.SeasonString;   //当前所属期
                        break;
                    case 3:
                        sSSSQ = OD_SB_Date.YearString;   //当前所属期
                        break;
                    default:
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                        break;
                }
            }

            OD_BB_BSY o_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 996, sSSSQ);
            if (o_BB_BSY == null)
            {
                OD_BB_BSY md_BB_BSY = new OD_BB_BSY()
                {
                    NSRSBH = Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 996,
                    SSSQ = sSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetTag)
                };
                // Added, then read back for its BXH.
                BLLInstance.CreateOD_BB_BSY().Add(md_BB_BSY);
                o_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 996, sSSSQ);
            }
            if (o_BB_BSY != null)
            {
                o_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetTag);
                BLLInstance.CreateOD_BB_BSY().Update(o_BB_BSY);
                //报表主表修改完毕后进行附表添加
                List<OD_CW_FZ_Yjsfmxb> md_CW_FZ_Yjsfmxblst = new List<OD_CW_FZ_Yjsfmxb>();
                // LC 1 to 16 read rows 3 to 18.
                for (int LC = 1; LC <= 16; LC++)
                {
                    OD_CW_FZ_Yjsfmxb md_CW_FZ_Yjsfmxb = new OD_CW_FZ_Yjsfmxb()
                    {
                        BXH = o_BB_BSY.BXH,
                        LC = LC,
                        QMZMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[LC + 2, 1].Text),
                        NCZMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[LC + 2, 2].Text)
                    };
                    fpSpread1.StopCellEditing();//使修改立即作用
                    md_CW_FZ_Yjsfmxblst.Add(md_CW_FZ_Yjsfmxb);//将附表数据添加至附表中
                }
                // All 16 rows are sent under one BXH.
                BLLInstance.CreateOD_CW_FZ_Yjsfmxb().DeleteAddTran(o_BB_BSY.BXH, md_CW_FZ_Yjsfmxblst);
            }
            new Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-应交税费明细表-保存数据");
        }

        /// <summary>
        /// 保存7应收账款按账龄结构披露
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet7_Yszkazljgpl(SheetView sheet)
        {
            // Header code 997, with QMZMYE from column 1 and NCZMYE from column 2.
            int sheetTag = (int)sheet.Tag;
            string sSSSQ = string.Empty;
            // Same period rule, shared with LoadCW_Yszkazljgpl.
            if (PublicInfo.Sys_Comp.QYDM == 23)//研发企业
            {
                sSSSQ = OD_SB_Date.YearString;   //当前所属期
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                        break;
                    case 2:
                        sSSSQ = OD_SB_Date.SeasonString;   //当前所属期
                        break;
                    case 3:
                        sSSSQ = OD_SB_Date.YearString;   //当前所属期
                        break;
                    default:
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                        break;
                }
            }

            OD_BB_BSY o_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 997, sSSSQ);
            if (o_BB_BSY == null)
            {
                OD_BB_BSY md_BB_BSY = new OD_BB_BSY()
                {
                    NSRSBH = Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 997,
                    SSSQ = sSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetTag)
                };
                // Added, then read back for its BXH.
                BLLInstance.CreateOD_BB_BSY().Add(md_BB_BSY);
                o_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, 997, sSSSQ);
            }
            if (o_BB_BSY != null)
            {
                o_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetTag);
                BLLInstance.CreateOD_BB_BSY().Update(o_BB_BSY);
                //报表主表修改完毕后进行附表添加
                List<OD_CW_FZ_Yszkazljgpl> md_CW_FZ_Yszkazljgpllst = new List<OD_CW_FZ_Yszkazljgpl>();
                // LC 1 to 5 read rows 3 to 7.
                for (int LC = 1; LC <= 5; LC++)
                {
                    OD_CW_FZ_Yszkazljgpl md_CW_FZ_Yszkazljgpl = new OD_CW_FZ_Yszkazljgpl()
                    {
                        BXH = o_BB_BSY.BXH,
                        LC = LC,
                        QMZMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[LC + 2, 1].Text),
                        NCZMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[LC + 2, 2].Text)
                    };
                    fpSpread1.StopCellEditing();//使修改立即作用
                    md_CW_FZ_Yszkazljgpllst.Add(md_CW_FZ_Yszkazljgpl);//将附表数据添加至附表中
                }
                // All 5 rows are sent under one BXH.
                BLLInstance.CreateOD_CW_FZ_Yszkazljgpl().DeleteAddTran(o_BB_BSY.BXH, md_CW_FZ_Yszkazljgpllst);
            }
            new Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-应收账款按账龄结构披露-保存数据");
        }
        #endregion

        #region 读取数据

        /// <summary>
        /// 加载xml文件信息
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Clears the shared list first, so each call rebuilds it from scratch. tsbSelect_Click
            // relies on this to build a separate list for its dialog.
            pubXMLFileLst.Clear();
            //1、加载全部的表报结构
            List<OD_BB_BXX> lstBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList((int)EnumOD_SB_UISZDM.CWBB_XQYFZ); //调用启用的所有类
            // OrderNo sets the list order. Export and import also use this order when they take a
            // sheet's title by sheet index.
            lstBXX = lstBXX.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < lstBXX.Count; i++)
            {
                // Mandatory reports start visible, and the others start hidden until the saved
                // selection below marks them visible. The XML and data flags start false, so the
                // activation path loads each sheet.
                OD_XMLFileInfoEx md_XMLFileInfo = new OD_XMLFileInfoEx()
                {
                    OD_BB_BXX = lstBXX[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\OnlineDeclare\\BBBY", lstBXX[i].XmlPath),
                    IsMust = lstBXX[i].IsMust == 1 ? true : false,
                    IsVisible = lstBXX[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(md_XMLFileInfo);
            }

            //2、加载用户自选表报，获取当前所属期时间
            string sSSSQ = string.Empty;
            // The period here comes from CW_YJNBZ alone, without the QYDM 23 yearly rule used when
            // saving and loading data.
            switch (Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                    break;
                case 2:
                    sSSSQ = OD_SB_Date.SeasonString;   //当前所属期
                    break;
                case 3:
                    sSSSQ = OD_SB_Date.YearString;   //当前所属期
                    break;
                default:
                    sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                    break;
            }
            // Reads the reports this taxpayer selected for the period under the note-sheet code.
            List<OD_BB_BXXSel> lstBYXSel = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.CWBB_XQYFZ, sSSSQ);
            //3、将加载用户自选表报与表报结构相关联，相同设置Visible人true
            for (int i = 0; i < lstBYXSel.Count; i++)
            {
                // Matches on BDH and stops at the first entry with that code. A selected code that
                // has no structure entry is ignored.
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (lstBYXSel[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }

        /// <summary> 读取申报数据 </summary>
        /// <param name="inBDH">表单代码 </param>
        private void Load_SB_Data(int inBDH)
        {
            // When no sheet carries inBDH, a new, detached SheetView is used instead. The loaders
            // would then fill that detached sheet, and only the period cell written on the active
            // sheet would be visible.
            SheetView spdsheet = new SheetView(); ;//得到激活表
            // There is no break, so if several sheets had the same tag, the last one would be
            // used.
            for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
            {
                if ((int)this.fpSpread1.Sheets[i].Tag == inBDH)
                {
                    spdsheet = this.fpSpread1.Sheets[i];
                }
            }

            // Throws when the entry for inBDH has no XML loaded. fpSpread1_ActiveSheetChanged runs
            // LoadSpreadSheetActiveEx just before calling here to prevent that.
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
                    // Runs on every activation, even when the data is already loaded, so the
                    // formula button reflects the sheet now shown.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, this.tsbFormula, this.fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    // Marked loaded before the load runs. If the load throws, it is not retried on
                    // the next activation (全部保存 clears it when its own visit fails).
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            // Chooses the loader by code; any code outside 991–997 loads nothing.
            if (inBDH == 991)
            {
                this.LoadCW_Chpl(spdsheet);
                return;
            }
            if (inBDH == 992)
            {
                this.LoadCW_Dqtzpl(spdsheet);
                return;
            }
            if (inBDH == 993)
            {
                this.LoadCW_Gdzcpl(spdsheet);
                return;
            }
            if (inBDH == 994)
            {
                this.LoadCW_Lrfpb(spdsheet);
                return;
            }
            if (inBDH == 995)
            {
                this.LoadCW_Yfzgxcmxb(spdsheet);
                return;
            }
            if (inBDH == 996)
            {
                this.LoadCW_Yjsfmxb(spdsheet);
                return;
            }
            if (inBDH == 997)
            {
                this.LoadCW_Yszkazljgpl(spdsheet);
                return;
            }
        }

        /// <summary>
        /// 1、加载存货披露
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_Chpl(SheetView sv)
        {
            // Both the lookup key sSSSQ and the display span sSSNF come from the same branch, so
            // they always describe the same period.
            string sSSSQ = string.Empty;
            string sSSNF = string.Empty;

            if (PublicInfo.Sys_Comp.QYDM == 23)//研发企业
            {
                sSSNF = OD_SB_Date.YearSpanString;  //申报月份
                sSSSQ = OD_SB_Date.YearString;   //当前所属期
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        sSSNF = OD_SB_Date.MonthSpanString;  //申报月份
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                        break;
                    case 2:
                        sSSNF = OD_SB_Date.SeasonSpanString;  //申报月份
                        sSSSQ = OD_SB_Date.SeasonString;   //当前所属期
                        break;
                    case 3:
                        sSSNF = OD_SB_Date.YearSpanString;  //申报月份
                        sSSSQ = OD_SB_Date.YearString;   //当前所属期
                        break;
                    default:
                        sSSNF = OD_SB_Date.MonthSpanString;  //申报月份
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                        break;
                }
            }
            // Row 1, column 0 of the active sheet shows the period span. Load_SB_Data calls this
            // loader only for the active sheet's own tag.
            fpSpread1.ActiveSheet.Cells[1, 0].Text = sSSNF;
            // Looks up the header with the same key that SaveSheet1_Chpl writes.
            OD_BB_BSY md_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 991, sSSSQ);
            if (md_BB_BSY != null)
            {
                //公式设置
                if (md_BB_BSY.SFGSJY == 1)
                {
                    // Setting Checked raises CheckedChanged only when the value changes. The
                    // direct call makes the stored flag apply to this sheet in either case.
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    // Any stored value other than 1 turns formula checking off.
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Cells are found from each row's LC (row = LC + 2), so rows land in the right
                // place whatever order they are returned in.
                IList<OD_CW_FZ_Chpl> lstCW_FZ_Chpl = BLLInstance.CreateOD_CW_FZ_Chpl().GetModelList("BXH=" + md_BB_BSY.BXH);
                for (int i = 0; i < lstCW_FZ_Chpl.Count; i++)
                {
                    // Cells whose text contains "--" are left as they are; a stored value never
                    // overwrites them.
                    if (!sv.Cells[lstCW_FZ_Chpl[i].LC + 2, 1].Text.Contains("--"))
                    {
                        sv.Cells[lstCW_FZ_Chpl[i].LC + 2, 1].Text = lstCW_FZ_Chpl[i].QMZMYE.ToString();
                    }
                    if (!sv.Cells[lstCW_FZ_Chpl[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[lstCW_FZ_Chpl[i].LC + 2, 2].Text = lstCW_FZ_Chpl[i].QMSJ.ToString();
                    }
                    if (!sv.Cells[lstCW_FZ_Chpl[i].LC + 2, 3].Text.Contains("--"))
                    {
                        sv.Cells[lstCW_FZ_Chpl[i].LC + 2, 3].Text = lstCW_FZ_Chpl[i].CE.ToString();
                    }
                }
            }
            else
            {
                //公式设置
                tsbFormula.Checked = true;
                // When no header is saved for this period, the sheet starts with formula checking
                // on.
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// 2、加载短期投资披露
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_Dqtzpl(SheetView sv)
        {
            string sSSSQ = string.Empty;
            string sSSNF = string.Empty;

            if (PublicInfo.Sys_Comp.QYDM == 23)//研发企业
            {
                sSSNF = OD_SB_Date.YearSpanString;  //申报月份
                sSSSQ = OD_SB_Date.YearString;   //当前所属期
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        sSSNF = OD_SB_Date.MonthSpanString;  //申报月份
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                        break;
                    case 2:
                        sSSNF = OD_SB_Date.SeasonSpanString;  //申报月份
                        sSSSQ = OD_SB_Date.SeasonString;   //当前所属期
                        break;
                    case 3:
                        sSSNF = OD_SB_Date.YearSpanString;  //申报月份
                        sSSSQ = OD_SB_Date.YearString;   //当前所属期
                        break;
                    default:
                        sSSNF = OD_SB_Date.MonthSpanString;  //申报月份
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                        break;
                }
            }
            // The period span goes into the active sheet's header cell.
            fpSpread1.ActiveSheet.Cells[1, 0].Text = sSSNF;
            // Uses the same code and key as SaveSheet2_Dqtzpl.
            OD_BB_BSY md_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 992, sSSSQ);
            if (md_BB_BSY != null)
            {
                //公式设置
                if (md_BB_BSY.SFGSJY == 1)
                {
                    // The direct call after setting Checked makes the flag apply even when it did
                    // not change.
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Loads every stored row for the header; each row is placed by LC.
                IList<OD_CW_FZ_Dqtzp> lstCW_FZ_Dqtzp = BLLInstance.CreateOD_CW_FZ_Dqtzp().GetModelList("BXH=" + md_BB_BSY.BXH);
                for (int i = 0; i < lstCW_FZ_Dqtzp.Count; i++)
                {
                    // As in the other loaders, cells containing "--" are kept.
                    if (!sv.Cells[lstCW_FZ_Dqtzp[i].LC + 2, 1].Text.Contains("--"))
                    {
                        sv.Cells[lstCW_FZ_Dqtzp[i].LC + 2, 1].Text = lstCW_FZ_Dqtzp[i].QMZMYE.ToString();
                    }
                    if (!sv.Cells[lstCW_FZ_Dqtzp[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[lstCW_FZ_Dqtzp[i].LC + 2, 2].Text = lstCW_FZ_Dqtzp[i].QMSJ.ToString();
                    }
                    if (!sv.Cells[lstCW_FZ_Dqtzp[i].LC + 2, 3].Text.Contains("--"))
                    {
                        sv.Cells[lstCW_FZ_Dqtzp[i].LC + 2, 3].Text = lstCW_FZ_Dqtzp[i].CE.ToString();
                    }
                }
            }
            else
            {
                //公式设置
                tsbFormula.Checked = true;
                // With no header saved, formula checking starts on.
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// 3、加载固定资产披露
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_Gdzcpl(SheetView sv)
        {
            string sSSSQ = string.Empty;
            string sSSNF = string.Empty;

            if (PublicInfo.Sys_Comp.QYDM == 23)//研发企业
            {
                sSSNF = OD_SB_Date.YearSpanString;  //申报月份
                sSSSQ = OD_SB_Date.YearString;   //当前所属期
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        sSSNF = OD_SB_Date.MonthSpanString;  //申报月份
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                        break;
                    case 2:
                        sSSNF = OD_SB_Date.SeasonSpanString;  //申报月份
                        sSSSQ = OD_SB_Date.SeasonString;   //当前所属期
                        break;
                    case 3:
                        sSSNF = OD_SB_Date.YearSpanString;  //申报月份
                        sSSSQ = OD_SB_Date.YearString;   //当前所属期
                        break;
                    default:
                        sSSNF = OD_SB_Date.MonthSpanString;  //申报月份
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                        break;
                }
            }
            fpSpread1.ActiveSheet.Cells[1, 0].Text = sSSNF;
            // Uses the same code and key as SaveSheet3_Gdzcpl.
            OD_BB_BSY md_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 993, sSSSQ);
            if (md_BB_BSY != null)
            {
                //公式设置
                if (md_BB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // YJ, LJZJ and QMZMJZ return to columns 1, 2 and 3, the columns the save reads.
                IList<OD_CW_FZ_Gdzcpl> lstCW_FZ_Gdzcpl = BLLInstance.CreateOD_CW_FZ_Gdzcpl().GetModelList("BXH=" + md_BB_BSY.BXH);
                for (int i = 0; i < lstCW_FZ_Gdzcpl.Count; i++)
                {
                    if (!sv.Cells[lstCW_FZ_Gdzcpl[i].LC + 2, 1].Text.Contains("--"))
                    {
                        sv.Cells[lstCW_FZ_Gdzcpl[i].LC + 2, 1].Text = lstCW_FZ_Gdzcpl[i].YJ.ToString();
                    }
                    if (!sv.Cells[lstCW_FZ_Gdzcpl[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[lstCW_FZ_Gdzcpl[i].LC + 2, 2].Text = lstCW_FZ_Gdzcpl[i].LJZJ.ToString();
                    }
                    if (!sv.Cells[lstCW_FZ_Gdzcpl[i].LC + 2, 3].Text.Contains("--"))
                    {
                        sv.Cells[lstCW_FZ_Gdzcpl[i].LC + 2, 3].Text = lstCW_FZ_Gdzcpl[i].QMZMJZ.ToString();
                    }
                }
            }
            else
            {
                //公式设置
                tsbFormula.Checked = true;
                // With no header saved, formula checking starts on.
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// 4、加载利润分配表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_Lrfpb(SheetView sv)
        {
            string sSSSQ = string.Empty;
            string sSSNF = string.Empty;

            if (PublicInfo.Sys_Comp.QYDM == 23)//研发企业
            {
                sSSNF = OD_SB_Date.YearSpanString;  //申报月份
                sSSSQ = OD_SB_Date.YearString;   //当前所属期
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        sSSNF = OD_SB_Date.MonthSpanString;  //申报月份
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                        break;
                    case 2:
                        sSSNF = OD_SB_Date.SeasonSpanString;  //申报月份
                        sSSSQ = OD_SB_Date.SeasonString;   //当前所属期
                        break;
                    case 3:
                        sSSNF = OD_SB_Date.YearSpanString;  //申报月份
                        sSSSQ = OD_SB_Date.YearString;   //当前所属期
                        break;
                    default:
                        sSSNF = OD_SB_Date.MonthSpanString;  //申报月份
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                        break;
                }
            }
            fpSpread1.ActiveSheet.Cells[1, 0].Text = sSSNF;
            // Uses the same code and key as SaveSheet4_Lrfpb.
            OD_BB_BSY md_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 994, sSSSQ);
            if (md_BB_BSY != null)
            {
                //公式设置
                if (md_BB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Only columns 2 and 3 are filled, the two columns the save stores.
                IList<OD_CW_FZ_Lrfpb> lstCW_FZ_Lrfpb = BLLInstance.CreateOD_CW_FZ_Lrfpb().GetModelList("BXH=" + md_BB_BSY.BXH);
                for (int i = 0; i < lstCW_FZ_Lrfpb.Count; i++)
                {
                    // BNJE goes to column 2 unless that cell contains "--".
                    if (!sv.Cells[lstCW_FZ_Lrfpb[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[lstCW_FZ_Lrfpb[i].LC + 2, 2].Text = lstCW_FZ_Lrfpb[i].BNJE.ToString();
                    }
                    if (!sv.Cells[lstCW_FZ_Lrfpb[i].LC + 2, 3].Text.Contains("--"))
                    {
                        sv.Cells[lstCW_FZ_Lrfpb[i].LC + 2, 3].Text = lstCW_FZ_Lrfpb[i].SNJE.ToString();
                    }
                }
            }
            else
            {
                //公式设置
                tsbFormula.Checked = true;
                // With no header saved, formula checking starts on.
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// 5、加载应付职工薪酬明细表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_Yfzgxcmxb(SheetView sv)
        {
            string sSSSQ = string.Empty;
            string sSSNF = string.Empty;

            if (PublicInfo.Sys_Comp.QYDM == 23)//研发企业
            {
                sSSNF = OD_SB_Date.YearSpanString;  //申报月份
                sSSSQ = OD_SB_Date.YearString;   //当前所属期
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        sSSNF = OD_SB_Date.MonthSpanString;  //申报月份
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                        break;
                    case 2:
                        sSSNF = OD_SB_Date.SeasonSpanString;  //申报月份
                        sSSSQ = OD_SB_Date.SeasonString;   //当前所属期
                        break;
                    case 3:
                        sSSNF = OD_SB_Date.YearSpanString;  //申报月份
                        sSSSQ = OD_SB_Date.YearString;   //当前所属期
                        break;
                    default:
                        sSSNF = OD_SB_Date.MonthSpanString;  //申报月份
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                        break;
                }
            }
            fpSpread1.ActiveSheet.Cells[1, 0].Text = sSSNF;
            // Uses the same code and key as SaveSheet5_Yfzgxcmxb.
            OD_BB_BSY md_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 995, sSSSQ);
            if (md_BB_BSY != null)
            {
                //公式设置
                if (md_BB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // QMZMYE and NCZMYE return to columns 1 and 2.
                IList<OD_CW_FZ_Yfzgxcmxb> lstCW_FZ_Yfzgxcmxb = BLLInstance.CreateOD_CW_FZ_Yfzgxcmxb().GetModelList("BXH=" + md_BB_BSY.BXH);
                for (int i = 0; i < lstCW_FZ_Yfzgxcmxb.Count; i++)
                {
                    if (!sv.Cells[lstCW_FZ_Yfzgxcmxb[i].LC + 2, 1].Text.Contains("--"))
                    {
                        sv.Cells[lstCW_FZ_Yfzgxcmxb[i].LC + 2, 1].Text = lstCW_FZ_Yfzgxcmxb[i].QMZMYE.ToString();
                    }
                    if (!sv.Cells[lstCW_FZ_Yfzgxcmxb[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[lstCW_FZ_Yfzgxcmxb[i].LC + 2, 2].Text = lstCW_FZ_Yfzgxcmxb[i].NCZMYE.ToString();
                    }
                }
            }
            else
            {
                //公式设置
                tsbFormula.Checked = true;
                // With no header saved, formula checking starts on.
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// 6、加载应交税费明细表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_Yjsfmxb(SheetView sv)
        {
            string sSSSQ = string.Empty;
            string sSSNF = string.Empty;

            if (PublicInfo.Sys_Comp.QYDM == 23)//研发企业
            {
                sSSNF = OD_SB_Date.YearSpanString;  //申报月份
                sSSSQ = OD_SB_Date.YearString;   //当前所属期
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        sSSNF = OD_SB_Date.MonthSpanString;  //申报月份
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                        break;
                    case 2:
                        sSSNF = OD_SB_Date.SeasonSpanString;  //申报月份
                        sSSSQ = OD_SB_Date.SeasonString;   //当前所属期
                        break;
                    case 3:
                        sSSNF = OD_SB_Date.YearSpanString;  //申报月份
                        sSSSQ = OD_SB_Date.YearString;   //当前所属期
                        break;
                    default:
                        sSSNF = OD_SB_Date.MonthSpanString;  //申报月份
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                        break;
                }
            }
            fpSpread1.ActiveSheet.Cells[1, 0].Text = sSSNF;
            // Uses the same code and key as SaveSheet6_Yjsfmxb.
            OD_BB_BSY md_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 996, sSSSQ);
            if (md_BB_BSY != null)
            {
                //公式设置
                if (md_BB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Up to 16 rows, each placed at row LC + 2 in columns 1 and 2.
                IList<OD_CW_FZ_Yjsfmxb> lstCW_FZ_Yjsfmxb = BLLInstance.CreateOD_CW_FZ_Yjsfmxb().GetModelList("BXH=" + md_BB_BSY.BXH);
                for (int i = 0; i < lstCW_FZ_Yjsfmxb.Count; i++)
                {
                    if (!sv.Cells[lstCW_FZ_Yjsfmxb[i].LC + 2, 1].Text.Contains("--"))
                    {
                        sv.Cells[lstCW_FZ_Yjsfmxb[i].LC + 2, 1].Text = lstCW_FZ_Yjsfmxb[i].QMZMYE.ToString();
                    }
                    if (!sv.Cells[lstCW_FZ_Yjsfmxb[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[lstCW_FZ_Yjsfmxb[i].LC + 2, 2].Text = lstCW_FZ_Yjsfmxb[i].NCZMYE.ToString();
                    }
                }
            }
            else
            {
                //公式设置
                tsbFormula.Checked = true;
                // With no header saved, formula checking starts on.
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// 7、加载应收账款按账龄结构披露
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_Yszkazljgpl(SheetView sv)
        {
            string sSSSQ = string.Empty;
            string sSSNF = string.Empty;

            if (PublicInfo.Sys_Comp.QYDM == 23)//研发企业
            {
                sSSNF = OD_SB_Date.YearSpanString;  //申报月份
                sSSSQ = OD_SB_Date.YearString;   //当前所属期
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        sSSNF = OD_SB_Date.MonthSpanString;  //申报月份
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                        break;
                    case 2:
                        sSSNF = OD_SB_Date.SeasonSpanString;  //申报月份
                        sSSSQ = OD_SB_Date.SeasonString;   //当前所属期
                        break;
                    case 3:
                        sSSNF = OD_SB_Date.YearSpanString;  //申报月份
                        sSSSQ = OD_SB_Date.YearString;   //当前所属期
                        break;
                    default:
                        sSSNF = OD_SB_Date.MonthSpanString;  //申报月份
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                        break;
                }
            }
            fpSpread1.ActiveSheet.Cells[1, 0].Text = sSSNF;

            // Uses the same code and key as SaveSheet7_Yszkazljgpl.
            OD_BB_BSY md_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 997, sSSSQ);
            if (md_BB_BSY != null)
            {
                //公式设置
                if (md_BB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // QMZMYE and NCZMYE return to columns 1 and 2.
                IList<OD_CW_FZ_Yszkazljgpl> lstCW_FZ_Yszkazljgpl = BLLInstance.CreateOD_CW_FZ_Yszkazljgpl().GetModelList("BXH=" + md_BB_BSY.BXH);
                for (int i = 0; i < lstCW_FZ_Yszkazljgpl.Count; i++)
                {
                    if (!sv.Cells[lstCW_FZ_Yszkazljgpl[i].LC + 2, 1].Text.Contains("--"))
                    {
                        sv.Cells[lstCW_FZ_Yszkazljgpl[i].LC + 2, 1].Text = lstCW_FZ_Yszkazljgpl[i].QMZMYE.ToString();
                    }
                    if (!sv.Cells[lstCW_FZ_Yszkazljgpl[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[lstCW_FZ_Yszkazljgpl[i].LC + 2, 2].Text = lstCW_FZ_Yszkazljgpl[i].NCZMYE.ToString();
                    }
                    // Commits any open edit after each row is written.
                    fpSpread1.StopCellEditing();//使修改立即作用
                }
            }
            else
            {
                //公式设置
                tsbFormula.Checked = true;
                // With no header saved, formula checking starts on.
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// 判断FPS数据是否被修改
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            // Reports the edit flags that fpSpread1_EditChange sets and the save paths clear.
            // tsbDeclare_Click makes the same call to block filing.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, this.fpSpread1);
        }
        #endregion

        #region 界面操作按钮事件

        #region 表单fpSpread事件
        /// <summary>
        /// 清空数据
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            string sSSSQ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                    break;
                case 2:
                    sSSSQ = OD_SB_Date.SeasonString;   //当前所属期
                    break;
                case 3:
                    sSSSQ = OD_SB_Date.YearString;   //当前所属期
                    break;
                default:
                    sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                    break;
            }
            // FxIfCanEditMsg(4) decides whether the data may still be changed. When it returns
            // false, the method ends before asking for confirmation.
            if (!OD_SB_Declare.FxIfCanEditMsg(4)) return;
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                // Commits the open edit before the sheet is cleared.
                fpSpread1.StopCellEditing();
                // Clears the active sheet only. Stored rows stay in the database until the next
                // save overwrites them.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
                LoadSQSJ();
            }
        }
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            // Enter is turned into a Tab keystroke, so the cursor moves on to the next cell as it
            // does with Tab.
            if (e.KeyData == Keys.Return)
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// 表单激活鼠标事件触发时，表样初始化及相应数据加载
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Returns unless bIsClickSheet was set by a tab click, by Shown, or by a loop that
            // sets it before changing sheets. Other changes of the active sheet therefore do not
            // reload anything.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {
                return;
            }
            // The seven note sheets hide the extract and row buttons; any other tag shows them
            // again.
            if ((int)fpSpread1.ActiveSheet.Tag == 991 || (int)fpSpread1.ActiveSheet.Tag == 992 || (int)fpSpread1.ActiveSheet.Tag == 993 || (int)fpSpread1.ActiveSheet.Tag == 994 || (int)fpSpread1.ActiveSheet.Tag == 995 || (int)fpSpread1.ActiveSheet.Tag == 996 || (int)fpSpread1.ActiveSheet.Tag == 997)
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
            // Cleared before loading, so a second notification for the same change stops at the
            // guard.
            bIsClickSheet = false;
            // Loads the sheet's layout first; Load_SB_Data throws if the XML flag is still false.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);         //加载当前表（公式，变量等）
            string sSSSQ = string.Empty;
            // The period key for the lock follows the same QYDM 23 and CW_YJNBZ rules as the
            // saves.
            if (PublicInfo.Sys_Comp.QYDM == 23) //研发企业
            {
                sSSSQ = OD_SB_Date.YearString;   //当前所属期，由当前的系统时间确定
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期，由当前的系统时间确定
                        break;
                    case 2:
                        sSSSQ = OD_SB_Date.SeasonString;   //当前所属期，由当前的系统时间确定
                        break;
                    case 3:
                        sSSSQ = OD_SB_Date.YearString;   //当前所属期，由当前的系统时间确定
                        break;
                    default:
                        sSSSQ = OD_SB_Date.MonthString;   //当前所属期，由当前的系统时间确定
                        break;
                }
            }

            // Data is loaded first and the filing lock is set last, after the data and the notes
            // for this sheet are in place.
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);//加载数据
            // Shows the sheet's fill-in notes in the lower text box.
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZMC.CWBB_XQYFZ).ToString(), sSSSQ);     //设置非申报期
        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Marks the next change of active sheet as one to handle. The save, export and import
            // loops call this with null arguments to get the same effect.
            bIsClickSheet = true;
        }

        /// <summary>
        /// Fp编辑改变时触发，标记当前表已修改。
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Marks the active sheet as edited. tsbFormula_Click calls this too, so toggling
            // formula checking counts as an unsaved change.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        #region SPREADSHEET操作
        /// <summary>
        /// 加载上期数据
        /// </summary>
        private void LoadSQSJ()
        {
            // Delegates to the database variant.
            LoadcwYBSQSJ_DB();//加载财务报表小企业附注-上期数据：数据库方式
        }
        /// <summary>
        /// 加载财务报表小企业附注-上期数据：数据库方式
        /// </summary>
        private void LoadcwYBSQSJ_DB()
        {
            SheetView sheet = fpSpread1.ActiveSheet;
        }
        #endregion
        #endregion

        #region 界面控制按钮事件

        /// <summary>
        /// 导出全部报表数据为Excel文件（用于导出文件数据）
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Visits every sheet the way a click would, so each sheet's data is loaded before the
            // export writes the workbook.
            frmProgress frmPro = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };                  //进度条
            try
            {
                frmPro.Show();
                #region 报表循环
                for (int t = 0; t < fpSpread1.Sheets.Count; t++)
                {
                    // Same percentage rule as the full save: sheet index times 100, divided by the
                    // sheet count.
                    frmPro.ProValue = (t * 100) / fpSpread1.Sheets.Count;
                    // The title is read from pubXMLFileLst at the same index as the sheet.
                    frmPro.Text = string.Format("正在保存“{0}”...", this.pubXMLFileLst[t].OD_BB_BXX.BJC);
                    #region 设置子表为激活表并刷新窗体设置
                    try         //变更了激活表
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[t];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        // A sheet that fails to load is logged and skipped, and the export still
                        // runs afterwards.
                        continue;
                    }
                    #endregion                    
                }
                #endregion
                frmPro.Close();
            }
            catch (Exception ex)
            {
                frmPro.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                // When the loop fails outside its inner catch, the method returns without
                // exporting.
                return;
            }
            // Exports the spreadsheet, passing the form caption along as the name.
            FpSOperater.ExportToExcel(this.fpSpread1, this.Text);
        }

        /// <summary>
        /// 打印一份
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints the active sheet only.
            FpSOperater.PrintFPActiveSheet(this.fpSpread1);
        }
        #endregion

        #region 子表选择操作和增减行操作

        /// <summary>
        /// 修改当前期操作表设置
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {

            IList<OD_XMLFileInfoEx> lstNewXMLFileInfo = new List<OD_XMLFileInfoEx>();
            string sSSSQ = string.Empty;
            // The period comes from CW_YJNBZ alone, chosen the same way as in LoadOD_XMLFileInfo.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                    break;
                case 2:
                    sSSSQ = OD_SB_Date.SeasonString;   //当前所属期
                    break;
                case 3:
                    sSSSQ = OD_SB_Date.YearString;   //当前所属期
                    break;
                default:
                    sSSSQ = OD_SB_Date.MonthString;   //当前所属期
                    break;
            }
            frmOD_BB_SelEx frm = new frmOD_BB_SelEx(sSSSQ);
            // Reloads the structure and the saved selection so the dialog starts from the stored
            // state. The dialog receives a newly built list; the current list is kept as it is.
            IList<OD_XMLFileInfoEx> lstCurXMLFileInfo = this.pubXMLFileLst;
            this.pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            this.LoadOD_XMLFileInfo();
            frm.pubXMLFileInfoLst = this.pubXMLFileLst;
            // Puts the current list back, so if the dialog is cancelled the form keeps its sheets
            // and load flags as they were.
            this.pubXMLFileLst = lstCurXMLFileInfo;
            frm.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.CWBB_XQYFZ;
            // On OK, the dialog's list replaces pubXMLFileLst and the sheets are rebuilt from it.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> modXMLFileInfoLst = frm.pubXMLFileInfoLst;  //选择的调整表结果
                for (int i = 0; i < modXMLFileInfoLst.Count; i++)//添加新增的表
                {
                    // Entries the dialog left hidden are skipped when collecting into
                    // lstNewXMLFileInfo.
                    if (!modXMLFileInfoLst[i].IsVisible) continue;
                    for (int j = 0; j < this.pubXMLFileLst.Count; j++)
                    {
                        if (this.pubXMLFileLst[j].OD_BB_BXX.BJC == modXMLFileInfoLst[i].OD_BB_BXX.BJC && !this.pubXMLFileLst[i].IsVisible)
                        {
                            lstNewXMLFileInfo.Add(modXMLFileInfoLst[i]);
                            break;
                        }
                    }
                }
                // The new list's entries were built by LoadOD_XMLFileInfo with IsLoadXML and
                // IsLoadData set to false.
                this.pubXMLFileLst = modXMLFileInfoLst;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
        }


        #endregion

        #region 操作附表数据 行操作

        /// <summary>
        /// 清除数据（将SheetView单元内TAG为1的数据内容置空）
        /// </summary>
        private void ClearData()
        {
            // Empties each cell on the active sheet whose Tag text is "1"; all other cells keep
            // their text.
            for (int j = 0; j < this.fpSpread1.ActiveSheet.RowCount; j++)
            {
                for (int i = 0; i < this.fpSpread1.ActiveSheet.ColumnCount; i++)
                {
                    if (this.fpSpread1.ActiveSheet.Cells[j, i].Tag != null)
                    {
                        if (this.fpSpread1.ActiveSheet.Cells[j, i].Tag.ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[j, i].Text = "";
                        }
                    }
                }
            }
            //转一圈，传递数据
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            // Returns the active cell to where it started after the step forward. From row 2,
            // column 1 it moves to 3, 2 and then back to 2, 1.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }
        #endregion

        #endregion

        #region 申报

        /// <summary>
        /// Public, so it can be called from outside the form. It uses the same period rules as
        /// fpSpread1_ActiveSheetChanged.
        /// </summary>
        public void UpdateSBState()
        {
            // Refreshes the filing lock with the CWBB_XQYFZ code, giving QYDM 23 the yearly
            // period as the other paths do.
            if (PublicInfo.Sys_Comp.QYDM == 23)//研发企业
            {
                FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZMC.CWBB_XQYFZ).ToString(), OD_SB_Date.YearString);
                return;
            }
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZMC.CWBB_XQYFZ).ToString(), OD_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZMC.CWBB_XQYFZ).ToString(), OD_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZMC.CWBB_XQYFZ).ToString(), OD_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZMC.CWBB_XQYFZ).ToString(), OD_SB_Date.MonthString);
                    break;
            }
        }

        /// <summary>
        /// 申报
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Filing is refused while any edit flag is set; saving clears the flags.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, this.fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            // The filing dialog runs modally, and its report and result lists are read after it
            // closes.
            frmOD_SB_Declare frm = new frmOD_SB_Declare();
            frm.EnumOD_SB_SZ = EnumOD_SB_SZLB.CW_XQYFZ;
            frm.ShowDialog();
            //填报信息
            List<OD_SB_SBReport> lst = frm.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
            // Lists only reports that are mandatory and not yet saved in the table-info grid.
            if (lst.Count > 0)
            {
                dgvBXX.DataSource = lst;
                tcInfo.SelectedTab = tpBXX;
            }
            //审核结果
            if (frm.LstResult.Count > 0)
            {
                // When both lists have items, the results tab is selected last, so it is the tab
                // shown.
                dgvSHJG.DataSource = frm.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            if (lst.Count > 0 || frm.LstResult.Count > 0)
            {
                // Opens the lower panel and checks the notes button, which keeps tsbTBSM_Click's
                // toggle in step with the panel.
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            // After filing, the lock is refreshed with the same period rules that UpdateSBState
            // uses.
            if (PublicInfo.Sys_Comp.QYDM == 23)//研发企业
            {
                FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZMC.CWBB_XQYFZ).ToString(), OD_SB_Date.YearString);
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZMC.CWBB_XQYFZ).ToString(), OD_SB_Date.MonthString);
                        break;
                    case 2:
                        FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZMC.CWBB_XQYFZ).ToString(), OD_SB_Date.SeasonString);
                        break;
                    case 3:
                        FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZMC.CWBB_XQYFZ).ToString(), OD_SB_Date.YearString);
                        break;
                    default:
                        FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZMC.CWBB_XQYFZ).ToString(), OD_SB_Date.MonthString);
                        break;
                }
            }
        }

        /// <summary>
        /// 反馈
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // Opens the feedback dialog modally; Load hides this button.
            frmOD_SB_Result frm = new frmOD_SB_Result();
            frm.ShowDialog();
        }
        #endregion

        #region 填报说明
        /// <summary>
        /// 切换是否使用公式，全部改为文本，或全部修改为数值
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Commits the open edit before the formula state changes.
            fpSpread1.StopCellEditing();

            // The button is toggled by hand here. Setting Checked raises CheckedChanged, which
            // stores and applies the new state.
            tsbFormula.Checked = !this.tsbFormula.Checked;
            // Marks the active sheet as edited, so the new formula flag must be saved before
            // filing.
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// 公式校验状态改变
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the flag under the active sheet's tag, and EnableFormula then applies it. The
            // saves later read it back through Get_FormulaEn into SFGSJY.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            // Red text shows that checking is on; black shows it is off.
            if (this.tsbFormula.Checked)
            {
                tsbFormula.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // Checked and the panel stay in step: checked means the lower panel is shown.
            this.tsbTBSM.Checked = !this.tsbTBSM.Checked;
            this.scTBSM.Panel2Collapsed = !this.tsbTBSM.Checked;
        }

        #endregion

        #region Excel导入/导出
        /// <summary>
        /// EXCEL导入
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            // Only the .xls format is offered, which is the format HSSFWorkbook reads.
            fileDialog.Filter = "Excel 文件(*.xls)|*.xls";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(fileDialog.FileName, FileMode.Open, FileAccess.Read);
                NPOI.HSSF.UserModel.HSSFWorkbook wk = new NPOI.HSSF.UserModel.HSSFWorkbook(fs);
                // The workbook must have at least as many sheets as the spreadsheet. Otherwise
                // only a warning is shown and nothing is imported.
                int sp1 = this.fpSpread1.Sheets.Count;
                int excel = wk.NumberOfSheets;
                if (sp1 > excel)
                {
                    MessageEx.ShowWarnMsg("当前软件选择的报表数量大于Excel文件中表的数量");
                }
                else if (sp1 <= excel)
                {
                    frmProgress frmPro = new frmProgress();
                    frmPro = new frmProgress() { ProValue = 0, Text = "正在导入报表..." };                  //进度条
                    #region 报表循环
                    // Each sheet is filled from a fixed workbook sheet chosen by its tag, not by
                    // its position: 991 reads workbook sheet 0, 992 reads sheet 1, and so on up to
                    // 997, which reads sheet 6.
                    for (int t = 0; t < fpSpread1.Sheets.Count; t++)
                    {
                        frmPro.ProValue = (t * 100) / fpSpread1.Sheets.Count;
                        frmPro.Text = string.Format("正在导入“{0}”...", this.pubXMLFileLst[t].OD_BB_BXX.BJC);
                        #region 设置子表为激活表并刷新窗体设置
                        try         //变更了激活表
                        {
                            fpSpread1_SheetTabClick(null, null);
                            // With the flag set, the change of active sheet lets the handler load
                            // the sheet before its cells are overwritten below.
                            fpSpread1.ActiveSheet = fpSpread1.Sheets[t];
                            if ((int)fpSpread1.ActiveSheet.Tag == 991)
                            {
                                #region 1、存货披露
                                NPOI.HSSF.UserModel.HSSFSheet sheet = (NPOI.HSSF.UserModel.HSSFSheet)wk.GetSheetAt(0);
                                if (sheet != null)
                                {
                                    // Spreadsheet rows 3 to 13 take workbook rows 5 to 15 (i + 2),
                                    // and spreadsheet columns 1 to 3 take workbook columns 2 to 4
                                    // (j + 1). Cell 3,1, for example, gets workbook row 5, column
                                    // 2.
                                    for (int i = 3; i <= 13; i++)
                                    {
                                        NPOI.HSSF.UserModel.HSSFRow hrow = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(i + 2);
                                        for (int j = 1; j <= 3; j++)
                                        {
                                            // Cells whose text is exactly "--" keep it. The data
                                            // loaders use Contains for this test instead.
                                            if (this.fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(hrow.GetCell(j + 1, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                            }
                                        }
                                    }
                                    // One log entry is written per imported sheet.
                                    new Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-存货披露-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    // Returns from the whole import, so the sheets after this one
                                    // are not imported.
                                    return;
                                }
                                #endregion
                            }
                            if ((int)fpSpread1.ActiveSheet.Tag == 992)
                            {
                                #region 2、短期投资披露
                                NPOI.HSSF.UserModel.HSSFSheet sheet = (NPOI.HSSF.UserModel.HSSFSheet)wk.GetSheetAt(1);
                                if (sheet != null)
                                {
                                    // Rows 3 to 7 are read from workbook rows 5 to 9, columns 2 to
                                    // 4.
                                    for (int i = 3; i <= 7; i++)
                                    {
                                        NPOI.HSSF.UserModel.HSSFRow hrow = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(i + 2);
                                        for (int j = 1; j <= 3; j++)
                                        {
                                            if (this.fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(hrow.GetCell(j + 1, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                            }
                                        }
                                    }
                                    new Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-短期投资披露-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }
                                #endregion
                            }
                            if ((int)this.fpSpread1.ActiveSheet.Tag == 993)
                            {
                                #region 3、固定资产披露
                                NPOI.HSSF.UserModel.HSSFSheet sheet = (NPOI.HSSF.UserModel.HSSFSheet)wk.GetSheetAt(2);
                                if (sheet != null)
                                {
                                    // Rows 3 to 10 are read from workbook rows 5 to 12. Here
                                    // column j reads workbook column j, not j + 1, so spreadsheet
                                    // columns 1 to 3 take workbook columns 1 to 3.
                                    for (int i = 3; i <= 10; i++)
                                    {
                                        NPOI.HSSF.UserModel.HSSFRow hrow = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(i + 2);
                                        for (int j = 1; j <= 3; j++)
                                        {
                                            if (this.fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(hrow.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                            }
                                        }
                                    }
                                    new Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-固定资产披露-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }
                                #endregion
                            }
                            if ((int)fpSpread1.ActiveSheet.Tag == 994)
                            {
                                #region 4、利润分配表
                                NPOI.HSSF.UserModel.HSSFSheet sheet = (NPOI.HSSF.UserModel.HSSFSheet)wk.GetSheetAt(3);
                                if (sheet != null)
                                {
                                    // Rows 3 to 15 are read from workbook rows 5 to 17.
                                    for (int i = 3; i <= 15; i++)
                                    {
                                        NPOI.HSSF.UserModel.HSSFRow hrow = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(i + 2);

                                        // Only columns 2 and 3 are imported, each from the
                                        // workbook column with the same index, which matches the
                                        // two columns the save stores.
                                        for (int j = 2; j <= 3; j++)
                                        {
                                            if (this.fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(hrow.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                            }
                                        }
                                    }
                                    new Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-利润分配表-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }
                                #endregion
                            }
                            if ((int)fpSpread1.ActiveSheet.Tag == 995)
                            {
                                #region 5、应付职工薪酬明细表
                                NPOI.HSSF.UserModel.HSSFSheet sheet = (NPOI.HSSF.UserModel.HSSFSheet)wk.GetSheetAt(4);
                                if (sheet != null)
                                {
                                    // Rows 3 to 13; spreadsheet columns 1 and 2 take workbook
                                    // columns 2 and 3.
                                    for (int i = 3; i <= 13; i++)
                                    {
                                        NPOI.HSSF.UserModel.HSSFRow hrow = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(i + 2);

                                        for (int j = 1; j <= 2; j++)
                                        {
                                            if (this.fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(hrow.GetCell(j + 1, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                            }
                                        }
                                    }
                                    new Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-应付职工薪酬明细表-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }
                                #endregion
                            }
                            if ((int)fpSpread1.ActiveSheet.Tag == 996)
                            {
                                #region 6、应交税费明细表
                                NPOI.HSSF.UserModel.HSSFSheet sheet = (NPOI.HSSF.UserModel.HSSFSheet)wk.GetSheetAt(5);
                                if (sheet != null)
                                {
                                    // Rows 3 to 18 are read from workbook rows 5 to 20, columns 2
                                    // and 3.
                                    for (int i = 3; i <= 18; i++)
                                    {
                                        NPOI.HSSF.UserModel.HSSFRow hrow = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(i + 2);
                                        for (int j = 1; j <= 2; j++)
                                        {
                                            if (this.fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(hrow.GetCell(j + 1, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                            }
                                        }
                                    }
                                    new Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-应交税费明细表-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }
                                #endregion
                            }
                            if ((int)fpSpread1.ActiveSheet.Tag == 997)
                            {
                                #region 7、应收账款按账龄结构披露
                                NPOI.HSSF.UserModel.HSSFSheet sheet = (NPOI.HSSF.UserModel.HSSFSheet)wk.GetSheetAt(6);
                                if (sheet != null)
                                {
                                    // Rows 3 to 7 are read from workbook rows 5 to 9, columns 2
                                    // and 3.
                                    for (int i = 3; i <= 7; i++)
                                    {
                                        NPOI.HSSF.UserModel.HSSFRow hrow = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(i + 2);
                                        for (int j = 1; j <= 2; j++)
                                        {
                                            if (this.fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(hrow.GetCell(j + 1, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                            }
                                        }
                                    }
                                    new Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-应收账款按账龄结构披露-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }
                                #endregion
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Error(ex);
                            // A sheet that throws is logged and skipped, and the next sheet is
                            // still imported.
                            continue;
                        }
                        #endregion
                    }
                    #endregion
                    // Imported values stay in the cells only; the database is written only by a
                    // later save.
                    frmPro.Close();
                }
            }
        }
        /// <summary>
        /// EXCEL导入 快捷键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch
            {
                // Any exception, including a failure to open the file, becomes one generic error
                // message and is not logged.
                MessageEx.ShowErrorMsg("导入Excel发生错误！");
            }
        }
        /// <summary>
        /// EXCEL模板下载
        /// </summary>
        private void ExcelDownload()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel 文件(*.xls)|*.xls";

            // Placeholder bytes. Each case below replaces them, and the default case throws before
            // any dialog is shown.
            byte[] bArry = Encoding.Default.GetBytes("财务报表-保险类-下载模板");    //临时字符串
            // Chooses the template by the active sheet's tag through EnumCWBB2013_XQYFZ. The
            // chosen name serves as both the dialog title and the suggested file name.
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                #region 附注表下载（7张）
                case (int)EnumCWBB2013_XQYFZ.CHPL:
                    sfd.Title = sfd.FileName = "财务报表-小企业附注-存货披露";
                    bArry = Properties.Resources.Cwbb2013XqyfzChpl;
                    break;
                case (int)(EnumCWBB2013_XQYFZ.DQTZPL):
                    sfd.Title = sfd.FileName = "财务报表-小企业附注-短期投资披露";
                    bArry = Properties.Resources.Cwbb2013XqyfzDqtzpl;
                    break;
                case (int)(EnumCWBB2013_XQYFZ.GDZCPL):
                    sfd.Title = sfd.FileName = "财务报表-小企业附注-固定资产披露";
                    bArry = Properties.Resources.Cwbb2013XqyfzGdzcpl;
                    break;
                case (int)(EnumCWBB2013_XQYFZ.LRFPB):
                    sfd.Title = sfd.FileName = "财务报表-小企业附注-利润分配表";
                    bArry = Properties.Resources.Cwbb2013XqyfzLrfpb;
                    break;
                case (int)(EnumCWBB2013_XQYFZ.YFZGXCMX):
                    sfd.Title = sfd.FileName = "财务报表-小企业附注-应付职工薪酬明细表";
                    bArry = Properties.Resources.Cwbb2013XqyfzYfzgxcmx;
                    break;
                case (int)(EnumCWBB2013_XQYFZ.YJSFMX):
                    sfd.Title = sfd.FileName = "财务报表-小企业附注-应交税费明细表";
                    bArry = Properties.Resources.Cwbb2013XqyfzYjsfmx;
                    break;
                case (int)(EnumCWBB2013_XQYFZ.YSZKAZLJGPL):
                    sfd.Title = sfd.FileName = "财务报表-小企业附注-应收账款按账龄结构披露";
                    bArry = Properties.Resources.Cwbb2013XqyfzYszknzljgpl;
                    break;
                default:
                    // An unknown tag ends up in tsbExcelDownload_Click's catch, which shows this
                    // text.
                    throw new Exception("表代号错误");
                    #endregion
            }
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create overwrites an existing file at the chosen path.
                FileStream fs = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write);
                fs.Write(bArry, 0, bArry.Length);
                fs.Close();
            }
        }
        /// <summary>
        /// 下载文件
        /// </summary>
        private void FileDownload()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            // The filter offers .zip and .rar, but the file copied is always the .zip template.
            sfd.Filter = "压缩包文件(*.zip)|*.zip|压缩包文件(*.rar)|*.rar";
            sfd.FileName = "研发费加计扣除模板";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // The template is looked up under the application's startup folder.
                string pathsource = Path.Combine(Application.StartupPath, @"OnlineDeclare\MuBan\YFFJJKC\研发费加计扣除模板.zip");
                string pathdes = sfd.FileName;
                // When the template is missing, nothing is copied and no message is shown.
                if (System.IO.File.Exists(pathsource))
                {
                    if (sfd.CheckPathExists)
                    {
                        // The true argument overwrites an existing file at the destination.
                        System.IO.File.Copy(pathsource, pathdes, true);
                    }
                }
            }
        }
        /// <summary>
        /// EXCEL模板下载
        /// </summary>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();
            }
            catch(Exception ex)
            {
                // Shows the exception text but does not log it, unlike tsbXiazai_Click.
                MessageEx.ShowErrorMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// 附件模板下载
        /// </summary>
        private void tsbXiazai_Click(object sender, EventArgs e)
        {
            try
            {
                FileDownload();
            }
            catch (Exception ex)
            {
                // Shows the error and logs it.
                MessageEx.ShowErrorMsg("文件下载错误！\r\n" + ex.Message);
                Log.Error(ex);
            }
        }

        #endregion

        #region 窗体事件
        /// <summary>
        /// 填报信息显示
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after tsbDeclare_Click binds the report list, and fills the unbound columns row
            // by row.
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport sbReport = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                // Shows the name as BJC followed by BSM in brackets. For a BJC of "A1" and a BSM
                // of "Name", the cell reads "A1(Name)".
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", sbReport.OD_BB_BXX.BJC, sbReport.OD_BB_BXX.BSM);
                if (sbReport.IsMust)
                {
                    // A check mark for a mandatory report; the cell stays empty otherwise.
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (sbReport.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    // An unsaved report gets a red cross, a saved one a check mark.
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // Switches full screen on or off and updates the button with it.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmOD_CW_FZ_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape goes to the same handler as the full-screen button.
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }

        #endregion
    }
}
