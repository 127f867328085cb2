/*
 * Drives a financial report form with three sheets. It builds the report list keyed 931, lets
 * FpSOperater lay out the sheets, fills each sheet from stored records the first time it becomes
 * active, and writes the sheet cells back as a header record plus line rows. Control runs from the
 * Shown event and tab clicks through fpSpread1_ActiveSheetChanged into Load_SB_Data, which
 * dispatches on the sheet Tag (99121, 99122 or 99123) to a LoadCWBB method; saving dispatches on
 * the same Tag to a SaveSheet method. The shared list pubXMLFileLst holds per-report flags that
 * FpSOperater reads and writes. Every period lookup takes its period from
 * PublicInfo.Sys_Comp.CW_YJNBZ: 1 month, 2 season, 3 year, anything else month.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Interface;

using System.IO;
using Ionic.Zip;
using System.Linq;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using NPOI.HSSF.UserModel;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CW_SYDWKJZD_RKJH : Form, IFormState,ITS_SB_DeclareState
    {
        /// <summary>
        /// Decimal buffer that the constructor sizes to 100 entries.
        /// </summary>
        decimal[] srzc;

        /// <summary>
        /// Start and end strings of the current period, set by init_var from CW_YJNBZ.
        /// </summary>
        string sq_start = "";
        string sq_stop = "";

        //记录本次打开所有的XML元信息
        EnumModuleType pubModuleType = EnumModuleType.Default;
        /// <summary>
        /// One entry per report row of list 931, rebuilt by LoadTS_XMLFileInfo. Load_SB_Data uses
        /// its IsLoadXML and IsLoadData flags to decide whether a sheet may be filled and whether
        /// it already was. FpSOperater also keeps the edit and formula state of each sheet here, by
        /// BDH.
        /// </summary>
        IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();

        /// <summary>
        /// String snapshot of the first sheet, sized 150 by init_var and replaced by init_str_model
        /// after LoadCWBB1 fills the sheet.
        /// </summary>
        string[] zcfzb;

        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged. A sheet switch reloads data only if this was
        /// raised first, by a tab click, by the Shown handler or by the load-all loops. The handler
        /// clears it at once, so a later switch that does not raise it again is ignored.
        /// </summary>
        bool bIsClickSheet = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmTS_CW_SYDWKJZD_RKJH()
        {
            // Controls must exist before init_var runs. init_var reads PublicInfo.Sys_Comp, so
            // that object has to be set up before the form is constructed.
            InitializeComponent();
            this.srzc = new decimal[100];
            init_var();
        }

        #region 公共变量和函数
        /// <summary>
        /// Set before the form loads. The Load handler reads it, and the Combobox value hides the
        /// declare and feedback buttons.
        /// </summary>
        public EnumModuleType ModuleType
        {
            set { pubModuleType = value; }
            get { return pubModuleType; }
        }

        /// <summary>
        /// 初始化变量
        /// </summary>
        public void init_var()
        {
            // Chooses the period bounds by CW_YJNBZ: 1 takes the month bounds, 2 the season
            // bounds, 3 the year bounds. Any other value, 0 included, falls back to the month, the
            // same rule every switch in this form follows.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    this.sq_start = TS_SB_Date.MonthStartString;
                    this.sq_stop = TS_SB_Date.MonthEndString;
                    break;
                case 2:
                    this.sq_start = TS_SB_Date.SeasonStartString;
                    this.sq_stop = TS_SB_Date.SeasonEndString;
                    break;
                case 3:
                    this.sq_start = TS_SB_Date.YearStartString;
                    this.sq_stop = TS_SB_Date.YearEndString;
                    break;
                default:
                   this.sq_start = TS_SB_Date.MonthStartString;
                    this.sq_stop = TS_SB_Date.MonthEndString;
                    break;
            }
            zcfzb = new string[150];
            
        }

        #endregion

        #region 加载和预置数据
        private void LoadTS_XMLFileInfo()
        {
            // The method fills the field pubXMLFileLst in place. tsbSelect_Click therefore assigns
            // a fresh list before calling it, so the list that was in use is not cleared.
            pubXMLFileLst.Clear();

            // Report rows are sorted by OrderNo, so the entries, and the sheets built from them,
            // follow that order.
            List<TS_BB_BXX> temp = BLLInstance.CreateTS_BB_BXX().GetModelList(931);

            temp = temp.OrderBy(r => r.OrderNo).ToList();

            TS_XMLFileInfoEx tempInfo;
            for (int i = 0; i < temp.Count; i++)
            {
                // The XML path is taken relative to the TaxService\BBBY folder under the program
                // directory. A report starts visible only when IsMust is 1. Both load flags start
                // false, so each sheet is read in and filled once later.
                tempInfo = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = temp[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\TaxService\BBBY", temp[i].XmlPath),
                    IsMust = temp[i].IsMust == 1 ? true : false,
                    IsVisible = temp[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(tempInfo);
            }

            String strSSSQ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
            }
            // Reports saved as selected for this taxpayer and period are also made visible. The
            // match is by BDH, and the inner loop stops at the first entry with that BDH.
            List<TS_BB_BXXSel> sels = BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 931, strSSSQ);
            for (int i = 0; i < sels.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (sels[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
                
            }
        }

        private void frmTS_CW_SYDWKJZD_RKJH_Load(object sender, EventArgs e)
        {
            switch (ModuleType)
            {
                // In Combobox mode the declare and feedback buttons are hidden. The last line of
                // this handler hides feedback in every mode anyway.
                case EnumModuleType.Combobox:
                    tsbDeclare.Visible = false;

                    tsbFeedback.Visible = false;
                    break;
                default:
                    break;
            }
            // Lets pending window messages run before the layout work below.
            Application.DoEvents(); //处理界面假死状况
            scTBSM.Panel2Collapsed = true;
            // The split panel is collapsed first, and the splitter is placed at two thirds of the
            // height, rounded down in integer steps. For example, a height of 509 gives 509 / 3 =
            // 169, and 169 * 2 = 338.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            // Turned off so that both grids show only the columns set up in the designer, bound
            // through their DataPropertyName values.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            this.tsbFeedback.Visible = false;
        }

        private void frmTS_CW_SYDWKJZD_RKJH_Shown(object sender, EventArgs e)
        {
            // Order matters: the entry list must exist before LoadSpreadSheetEx builds sheets from
            // it. The gate flag is raised before the handler is called by hand, so the first
            // active sheet gets its data without a tab click.
            LoadTS_XMLFileInfo();

            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }
        private void Load_SB_Data(int inBDH)
        {
            // Picks the sheet whose Tag equals inBDH. If several match, the last one wins. If none
            // matches, sv stays an empty new SheetView.
            FarPoint.Win.Spread.SheetView sv = new FarPoint.Win.Spread.SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((Int32)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }


            // Data may only be filled after the sheet's XML layout has been loaded. Otherwise an
            // exception is thrown for the caller to handle.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // Formula settings are reapplied on every activation. The stored data,
                    // however, is read only once per entry: IsLoadData is set before the load, so
                    // later activations return here, and a load that throws is not retried.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, this.tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            // Tags other than these three get their formula settings applied but no data load.
            if (inBDH == 99121)
            {
                this.LoadCWBB1(sv);
            }
            if (inBDH == 99122)
            {
                this.LoadCWBB2(sv);
            }
            if (inBDH == 99123)
            {
                this.LoadCWBB3(sv);
            }
        }

        private void LoadCWBB1(FarPoint.Win.Spread.SheetView sv)
        {
            int sssq = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSSSQ = null;
            string spanSSSQ = string.Empty;

            switch (sssq)
            {
                case 1:
                    strSSSQ = TS_SB_Date.MonthString;
                    spanSSSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    strSSSQ = TS_SB_Date.SeasonString;
                    spanSSSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    strSSSQ = TS_SB_Date.YearString;
                    spanSSSQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    strSSSQ = TS_SB_Date.MonthString;
                    spanSSSQ = TS_SB_Date.MonthSpanString;
                    break;
            }


            // Header cells are written to the active sheet, while the line data further down goes
            // to sv. The period text has its first seven characters cut off, so a span string
            // shorter than that throws.
            fpSpread1.ActiveSheet.Cells[1, 6].Text = DateTime.Now.ToString("yyyy年MM月dd日"); 
            fpSpread1.ActiveSheet.Cells[2, 6].Text = spanSSSQ.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // The header record is looked up by registration number, report number and period. Its
            // SFGSJY value decides the formula toggle, and when there is no record the toggle is
            // on.
            TS_BB_BSY modelbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99121, strSSSQ);
            if (modelbsy != null)
            {
                if (modelbsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    // The handler is called directly because setting Checked to the value it
                    // already has raises no CheckedChanged event. This way the formula flag is
                    // always written for the active sheet.
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows belong to the header through its BXH.
                IList<TS_CW_SYDWKJZD_RKJH_Zcfzb> zcfzbList = BLLInstance.CreateTS_CW_SYDWKJZD_RKJH_Zcfzb().GetModelList("BXH=" + modelbsy.BXH);
                // Rows 5 to 41 carry two line-number columns. Column 1 drives columns 2 and 3, and
                // column 5 drives columns 6 and 7. Every stored row is compared against both, with
                // no break, so if several rows share a line number the last one sets the cells.
                for (int i = 5; i <= 41; i++)
                {
                    int lc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int lc1=TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);

                    for (int j = 0; j < zcfzbList.Count; j++)
                    {
                        if (zcfzbList[j].LC == lc)
                        {
                            sv.Cells[i, 2].Text = zcfzbList[j].NCS.ToString();
                            sv.Cells[i, 3].Text = zcfzbList[j].QMS.ToString();
                        }
                        if (zcfzbList[j].LC == lc1)
                        {
                            sv.Cells[i, 6].Text = zcfzbList[j].NCS.ToString();
                            sv.Cells[i, 7].Text = zcfzbList[j].QMS.ToString();
                        }

                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            // Takes the snapshot only after the cells are filled, so it reflects the loaded
            // values. The status display is then refreshed for the period.
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            FpSOperater.DisplayBBZT(fpSpread1, strSSSQ);
        }
        private void LoadCWBB2(FarPoint.Win.Spread.SheetView sv)
        {
            int sssq = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSSSQ = null;
            string spanSSSQ = string.Empty;

            switch (sssq)
            {
                case 1:
                    strSSSQ = TS_SB_Date.MonthString;
                    spanSSSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    strSSSQ = TS_SB_Date.SeasonString;
                    spanSSSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    strSSSQ = TS_SB_Date.YearString;
                    spanSSSQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    strSSSQ = TS_SB_Date.MonthString;
                    spanSSSQ = TS_SB_Date.MonthSpanString;
                    break;
            }
            // Here the period text goes to row 3, column 2. Unlike LoadCWBB1, no date cell is
            // written.
            fpSpread1.ActiveSheet.Cells[3, 2].Text = spanSSSQ.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY modelbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99122, strSSSQ);
            if (modelbsy != null)
            {
                
                if (modelbsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_SYDWKJZD_RKJH_Srzcb_yb> zcfzbList =BLLInstance.CreateTS_CW_SYDWKJZD_RKJH_Srzcb_yb().GetModelList("BXH=" + modelbsy.BXH);
                // Rows 5 to 29 are matched by the line number in column 1. Column 2 receives BYS
                // and column 3 receives BNLJ.
                if (zcfzbList.Count >0)
                {
                    for (int i = 5; i <= 29; i++)
                    {
                        int lc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);

                        for (int j = 0; j < zcfzbList.Count; j++)
                        {
                            if (zcfzbList[j].LC == lc)
                            {
                                sv.Cells[i, 2].Text = zcfzbList[j].BYS.ToString();
                                sv.Cells[i, 3].Text = zcfzbList[j].BNLJ.ToString();
                            }

                        }
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, strSSSQ);
        }

        private void LoadCWBB3(FarPoint.Win.Spread.SheetView sv)
        {
            int sssq = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSSSQ = null;
            string spanSSSQ = string.Empty;

            switch (sssq)
            {
                case 1:
                    strSSSQ = TS_SB_Date.MonthString;
                    spanSSSQ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    strSSSQ = TS_SB_Date.SeasonString;
                    spanSSSQ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    strSSSQ = TS_SB_Date.YearString;
                    spanSSSQ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    strSSSQ = TS_SB_Date.MonthString;
                    spanSSSQ = TS_SB_Date.MonthSpanString;
                    break;
            }
            fpSpread1.ActiveSheet.Cells[3, 2].Text = spanSSSQ.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY modelbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99123, strSSSQ);
            if (modelbsy != null)
            {
                
                if (modelbsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList < TS_CW_SYDWKJZD_RKJH_Czbzsrzcb> zcfzbList = BLLInstance.CreateTS_CW_SYDWKJZD_RKJH_Czbzsrzcb().GetModelList("BXH=" + modelbsy.BXH);
                if (zcfzbList.Count > 0)
                {
                    for (int i = 5; i <= 51; i++)
                    {
                        int lc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);

                        if (lc > 14 && lc < 41)
                        {
                            for (int j = 0; j < zcfzbList.Count; j++)
                            {
                                if (zcfzbList[j].LC == lc)
                                {
                                    sv.Cells[i, 2].Text = zcfzbList[j].BNS.ToString();
                                    sv.Cells[i, 3].Text = zcfzbList[j].SNS.ToString();
                                }

                            }
                        }
                        else
                        {
                            for (int j = 0; j < zcfzbList.Count; j++)
                            {
                                if (zcfzbList[j].LC == lc)
                                {
                                    sv.Cells[i, 2].Text = zcfzbList[j].BNS.ToString();
                                }

                            }
                        }

                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, strSSSQ);
        }

        #endregion


        #region 保存数据
        private bool Check_Data(FarPoint.Win.Spread.SheetView sv)
        {

            // Checked only while the formula toggle is on, and only for the sheet tagged 99121.
            // Its rule: row 41 must hold the same amounts in column 2 as in column 6, and in
            // column 3 as in column 7. Blank cells are read through GetDecimalFromCellText like
            // any other cell. All other sheets always pass.
            if (tsbFormula.Checked == true)
            {
                if ((Int32)sv.Tag == 99121)
                {
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 2].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 6].Text) ||
                            TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 3].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[41, 7].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n32行数据不等于63行数据");
                        return false;
                    }
                }

            }

            return true;
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Ends any open cell edit so the text being typed counts in the check and the save.
            fpSpread1.StopCellEditing();
            try
            {
                // On a failed check the handler returns before the operation log line, so no log
                // entry is written.
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }
                // Only the branch whose Tag matches runs. A sheet with any other Tag saves
                // nothing, but still shows the success message and loses its edit flag.
                if ((Int32)fpSpread1.ActiveSheet.Tag == 99121)
                {


                    SaveSheet1(this.fpSpread1.ActiveSheet);
                }
                if ((Int32)fpSpread1.ActiveSheet.Tag == 99122)
                {


                    SaveSheet2(this.fpSpread1.ActiveSheet);
                }
                if ((Int32)fpSpread1.ActiveSheet.Tag == 99123)
                {


                    SaveSheet3(this.fpSpread1.ActiveSheet);
                }

                MessageEx.ShowOkMsg("保存成功！");
                // Clears the unsaved flag of this sheet only after a save that threw nothing, so
                // declaring stays blocked while the save fails.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (Int32)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // Runs after both success and error, because the catch above does not return.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-事业单位会计制度-人口和计划生育-保存数据"); 
        }

        private void SaveSheet1(SheetView sheet)
        {
            int inBDH = (Int32)sheet.Tag;

            int sssq = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSSSQ = null;

            switch (sssq)
            {
                case 1:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
            }
            //检查是否以存在
            TS_BB_BSY modelbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99121, strSSSQ);
            if (modelbsy == null)
            {
                TS_BB_BSY info = new TS_BB_BSY()
               {
                   NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                   BDH = 99121,
                   SSSQ = strSSSQ,
                   LRSJ = DateTime.Now,
                   QSSJ = string.Empty,
                   JZSJ = string.Empty,
                   SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                   DJXH = PublicInfo.Sys_Comp.G3_djxh
               };
                BLLInstance.CreateTS_BB_BSY().Add(info);
                modelbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99121, strSSSQ);   
            }

            if (modelbsy != null)
            {
                // The formula flag is written on both paths, so an existing header always takes
                // the current toggle state.
                modelbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLInstance.CreateTS_BB_BSY().Update(modelbsy);
                List<TS_CW_SYDWKJZD_RKJH_Zcfzb> zcfzbList = new List<TS_CW_SYDWKJZD_RKJH_Zcfzb>();
                // The left half, columns 0 to 3, is collected first and the right half, columns 4
                // to 7, second, both over rows 5 to 41. Rows whose line-number cell converts to 0
                // are skipped.
                for (int i = 5; i <= 41; i++)
                {
                    TS_CW_SYDWKJZD_RKJH_Zcfzb model = new TS_CW_SYDWKJZD_RKJH_Zcfzb();
                    model = new TS_CW_SYDWKJZD_RKJH_Zcfzb()
               {
                   BXH = modelbsy.BXH,
                   XM = sheet.Cells[i, 0].Text.Trim(),
                   LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                   NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                   QMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)

               };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    zcfzbList.Add(model);
                }
                for (int i = 5; i <= 41; i++)
                {
                    TS_CW_SYDWKJZD_RKJH_Zcfzb model = new TS_CW_SYDWKJZD_RKJH_Zcfzb();
                    model = new TS_CW_SYDWKJZD_RKJH_Zcfzb()
                    {
                        BXH = modelbsy.BXH,
                        XM = sheet.Cells[i, 4].Text.Trim(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        QMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text)

                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }

                    fpSpread1.StopCellEditing();
                    zcfzbList.Add(model);
                }
                // The header key and all collected rows are passed in one call that deletes and
                // adds them.
                BLLInstance.CreateTS_CW_SYDWKJZD_RKJH_Zcfzb().DeleteAddTran(modelbsy.BXH, zcfzbList);

            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-人口和计划生育事业单位会计制度-资产负债表-保存数据");
            // Refreshes the status display after saving. Save_SB_All calls this for every sheet,
            // so it runs once per sheet there.
            FpSOperater.DisplayBBZT(fpSpread1, strSSSQ);
        }
        private void SaveSheet2(SheetView sheet)
        {
            int inBDH = (Int32)sheet.Tag;

            int sssq = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSSSQ = null;

            switch (sssq)
            {
                case 1:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
            }
            //检查是否以存在
            TS_BB_BSY modelbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99122, strSSSQ);
            if (modelbsy == null)
            {
                TS_BB_BSY info = new TS_BB_BSY()
               {
                   NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                   BDH = 99122,
                   SSSQ = strSSSQ,
                   LRSJ = DateTime.Now,
                   QSSJ = string.Empty,
                   JZSJ = string.Empty,
                   SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                   DJXH = PublicInfo.Sys_Comp.G3_djxh
               };
                BLLInstance.CreateTS_BB_BSY().Add(info);
                modelbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99122, strSSSQ);   
            }

            if (modelbsy != null)
            {
                modelbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLInstance.CreateTS_BB_BSY().Update(modelbsy);
                List<TS_CW_SYDWKJZD_RKJH_Srzcb_yb> zcfzbList = new List<TS_CW_SYDWKJZD_RKJH_Srzcb_yb>();
                // Only rows 5 to 29 with a nonzero line number are stored, as BYS and BNLJ from
                // columns 2 and 3. This matches the range LoadCWBB2 reads.
                for (int i = 5; i <= 29; i++)
                {
                    TS_CW_SYDWKJZD_RKJH_Srzcb_yb model = new TS_CW_SYDWKJZD_RKJH_Srzcb_yb();
                    model = new TS_CW_SYDWKJZD_RKJH_Srzcb_yb()
               {
                   BXH = modelbsy.BXH,
                   XM = sheet.Cells[i, 0].Text.Trim(),
                   LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                   BYS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                   BNLJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)

               };
                    if (model.LC == 0)
                    {
                        continue;
                    }

                    fpSpread1.StopCellEditing();
                    zcfzbList.Add(model);
                }
                BLLInstance.CreateTS_CW_SYDWKJZD_RKJH_Srzcb_yb().DeleteAddTran(modelbsy.BXH, zcfzbList);

            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-人口和计划生育事业单位会计制度-收入支出表-月报-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSSSQ);
        }
        private void SaveSheet3(SheetView sheet)
        {
            int inBDH = (Int32)sheet.Tag;

            int sssq = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSSSQ = null;

            switch (sssq)
            {
                case 1:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
            }
            //检查是否以存在
            TS_BB_BSY modelbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99123, strSSSQ);
            if (modelbsy == null)
            {
                TS_BB_BSY info = new TS_BB_BSY()
               {
                   NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                   BDH = 99123,
                   SSSQ = strSSSQ,
                   LRSJ = DateTime.Now,
                   QSSJ = string.Empty,
                   JZSJ = string.Empty,
                   SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                   DJXH = PublicInfo.Sys_Comp.G3_djxh
               };
                BLLInstance.CreateTS_BB_BSY().Add(info);
                modelbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 99123, strSSSQ);   
            }

            if (modelbsy != null)
            {
                modelbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLInstance.CreateTS_BB_BSY().Update(modelbsy);
                List<TS_CW_SYDWKJZD_RKJH_Czbzsrzcb> zcfzbList = new List<TS_CW_SYDWKJZD_RKJH_Czbzsrzcb>();
                for (int i = 5; i <= 51; i++)
                {
                    TS_CW_SYDWKJZD_RKJH_Czbzsrzcb model = new TS_CW_SYDWKJZD_RKJH_Czbzsrzcb();
                    model = new TS_CW_SYDWKJZD_RKJH_Czbzsrzcb()
               {
                   BXH = modelbsy.BXH,
                   XM = sheet.Cells[i, 0].Text.Trim(),
                   LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                   BNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                   SNS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)

               };
                    if (model.LC == 0)
                    {
                        continue;
                    }

                    fpSpread1.StopCellEditing();
                    zcfzbList.Add(model);
                }
                BLLInstance.CreateTS_CW_SYDWKJZD_RKJH_Czbzsrzcb().DeleteAddTran(modelbsy.BXH, zcfzbList);

            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-人口和计划生育事业单位会计制度-财政补助收入支出表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSSSQ);
        }
        #endregion


        #region SpreadSheet相关

        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Turns Enter into a Tab keystroke, so Enter moves to the next cell and does not stay
            // on the same one.
            if (e.KeyData == Keys.Enter)
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// 初始化上期数据
        /// </summary>
        private void LoadSQSJDB()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;

            foreach (TS_XMLFileInfoEx temp in pubXMLFileLst)
            {
                if ((Int32)sv.Tag == 9901)
                {

                }
            }

        }
        /// <summary>
        /// 活动sheet改变事件
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Returns unless the gate flag was raised. The flag is cleared before any work, so a
            // sheet switch made by the calls below does not start the load again.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {
                return;
            }

            bIsClickSheet = false;

            // FpSOperater prepares the active sheet first, which presumably sets IsLoadXML.
            // Load_SB_Data then throws if that flag is still false.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);


            Load_SB_Data((Int32)fpSpread1.ActiveSheet.Tag);

            // The fill-in instructions are loaded for the sheet that is now active, every time.
            TS_BB_TBSM.LoadTBSM(txtTBSM, (Int32)fpSpread1.ActiveSheet.Tag);

            int sssq = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSSSQ = string.Empty;
            switch (sssq)
            {
                case 1:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
            }
            // Locks the sheet if a declaration exists for this tax kind and period. It runs after
            // loading, so the loaded values are what end up locked.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CW_SYDWKJZD_RKJH).ToString(), strSSSQ);


        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Only raises the gate flag. The ActiveSheetChanged event that follows does the
            // loading.
            bIsClickSheet = true;
        }

        public bool IsEditing()
        {
            // Reports whether any entry still has unsaved edits, as recorded in pubXMLFileLst.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, this.fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any typing marks the active sheet as unsaved. A successful save clears the mark, and
            // declaring refuses while it is set.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (Int32)fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            if (tsbFormula.Checked)
            {
            }

            SheetView sv = fpSpread1.ActiveSheet;
        }
        #endregion

        #region 报表操作
        /// <summary>
        /// 重填表格
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            string strSSSQ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
            }
            // Clearing is refused when the declaration state of this report and period does not
            // allow editing. IfCanEditMsg shows its own message in that case.
            if (!TS_SB_Declare.IfCanEditMsg((Int32)fpSpread1.ActiveSheet.Tag, strSSSQ))
            {
                return;
            }
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                // Clears the active sheet only, and nothing is removed from storage until the next
                // save.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }

        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            int sssq = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSSSQ = null;

            switch (sssq)
            {
                case 1:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
            }
            // Looks up the declaration record for this tax kind and period. Without one the reset
            // is refused with a warning.
            DeclarationInfo modelsbsbxx = BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, ((int)EnumTS_SB_SZLB.CW_SYDWKJZD_RKJH).ToString(), strSSSQ);
            if (modelsbsbxx != null)
            {
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    // After the record is deleted, the status display is refreshed. Every cell of
                    // the active sheet is made focusable again and set to black text. Other sheets
                    // keep their locked look until DeclareLocked runs for them.
                    new Pelbevio.eTax.TaxService.BLL.TS_SB_SBXX().Delete(modelsbsbxx.BXH);
                    FpSOperater.DisplayBBZT(fpSpread1, strSSSQ);
                    for (int ii = 0; ii < fpSpread1.ActiveSheet.RowCount; ii++)
                    {
                        for (int jj = 0; jj < fpSpread1.ActiveSheet.ColumnCount; jj++)
                        {
                            fpSpread1.StopCellEditing();
                            fpSpread1.ActiveSheet.Cells[ii, jj].CanFocus = true;
                            fpSpread1.ActiveSheet.Cells[ii, jj].ForeColor = System.Drawing.Color.Black;
                        }
                    }
                    MessageEx.ShowOkMsg("申报重置成功！");
                }
            }
            else
            {
                MessageEx.ShowWarnMsg("无申报记录，请核实！");
            }
        }

        /// <summary>
        /// 全部保存
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        private void Save_SB_All()
        {
            frmProgress f = new frmProgress();
            try
            {
                // The first phase loads every sheet by activating it. A failure is rethrown to the
                // outer catch, which ends the whole save.
                f = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };



                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress is computed in integer steps. With 3 sheets the values are 0, 33
                    // and 66.
                    f.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    f.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // The flag is raised before each switch so ActiveSheetChanged loads every
                        // sheet. A sheet that fails is logged and nothing is saved.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex1)
                    {
                        Log.Error(ex1);
                        throw;
                    }
                }
                f.Close();

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Only sheets whose data was loaded are checked. The first sheet that fails is
                    // made active, and the method returns before anything is saved.
                    TS_XMLFileInfoEx tempInfo = pubXMLFileLst.FirstOrDefault(temp => temp.TS_BB_BXX.BDH == (Int32)fpSpread1.Sheets[i].Tag);
                    if (!tempInfo.IsLoadData)
                    {
                        continue;
                    }

                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }
                // The third phase saves each sheet through the SaveSheet method that matches its
                // Tag, then clears its unsaved flag. The messages and the operation log run after
                // the loop.
                f = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
                f.Show();


                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    f.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    f.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    if ((Int32)fpSpread1.Sheets[i].Tag == 99121)
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    if ((Int32)fpSpread1.Sheets[i].Tag == 99122)
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }
                    if ((Int32)fpSpread1.Sheets[i].Tag == 99123)
                    {
                        SaveSheet3(fpSpread1.Sheets[i]);
                    }
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (Int32)fpSpread1.Sheets[i].Tag, false);
                }
                f.Close();
                this.Activate();
                MessageEx.ShowOkMsg("保存成功！");

            }
            catch (Exception ex)
            {
                f.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-事业单位会计制度-人口和计划生育-全部保存数据");
        }
        /// <summary>
        /// 申报
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while any sheet has unsaved edits, because the declaration
            // works from stored data and not from the sheets.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
            }
            else
            {
                frmTS_SB_Declare frm = new frmTS_SB_Declare();
                frm.EnumTS_SB_SZ = EnumTS_SB_SZLB.CW_SYDWKJZD_RKJH;
                frm.ShowDialog();
                // After the dialog closes, required reports that are not yet saved go to the
                // report grid. Audit results go to the result grid. When both exist, the result
                // tab ends up selected because it is set last.
                List<TS_SB_SBReport> temps = frm.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
                if (temps.Count > 0)
                {
                    dgvBXX.DataSource = temps;
                    tcInfo.SelectedTab = tpBXX;
                }
                if (frm.LstResult.Count > 0)
                {
                    dgvSHJG.DataSource = frm.LstResult;
                    tcInfo.SelectedTab = tpSHJG;
                }
                // The lower panel is opened, and the instructions button shown as pressed,
                // whenever either grid got rows.
                if (temps.Count > 0 || frm.LstResult.Count > 0)
                {
                    scTBSM.Panel2Collapsed = false;
                    tsbTBSM.Checked = true;
                }
                // Locks the sheets if the declaration was recorded. The switch gives the same
                // month, season or year choice as elsewhere.
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CW_SYDWKJZD_RKJH).ToString(), TS_SB_Date.MonthString);
                        break;
                    case 2:
                        FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CW_SYDWKJZD_RKJH).ToString(), TS_SB_Date.SeasonString);
                        break;
                    case 3:
                        FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CW_SYDWKJZD_RKJH).ToString(), TS_SB_Date.YearString);
                        break;
                    default:
                        FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CW_SYDWKJZD_RKJH).ToString(), TS_SB_Date.MonthString);
                        break;
                }
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// 选择报表
        /// </summary>
        private void tsbSelect_Click(object sender, System.EventArgs e)
        {
            List<TS_XMLFileInfoEx> temps = new List<TS_XMLFileInfoEx>();
            
            String strSSSQ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
            }
            frmTS_BB_SelEx frm = new frmTS_BB_SelEx(strSSSQ);
            // The list in use is set aside and a fresh one is built for the dialog. On OK the
            // dialog's list replaces it and the sheets are rebuilt. On cancel the old list is put
            // back, so its load and edit flags survive.
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frm.pubXMLFileInfoLst = pubXMLFileLst;
            frm.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.CW_SYDWKJZD_RKJH;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> infoLst = frm.pubXMLFileInfoLst;
                for (int i = 0; i < infoLst.Count; i++)
                {
                    if (infoLst[i].IsVisible == false)
                    {
                        continue;
                    }

                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == infoLst[i].TS_BB_BXX.BJC &&
                            pubXMLFileLst[i].IsVisible == false)
                        {
                            temps.Add(infoLst[i]);
                            break;
                        }
                    }
                }
                pubXMLFileLst = infoLst;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // Flipping Checked raises CheckedChanged, which stores the new flag. The call to
            // EditChange then marks the sheet unsaved, so the toggle takes effect only after the
            // next save.
            this.tsbFormula.Checked = !this.tsbFormula.Checked;
            this.fpSpread1_EditChange(null, null);
        }
        /// <summary>
        /// 公式按钮是否可用
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
          
            // Stores the toggle for the active sheet's entry, then lets FpSOperater turn the
            // formulas on or off to match. Red text shows that the toggle is on.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (Int32)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (Int32)fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// 显示填报说明
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            this.tsbTBSM.Checked = !this.tsbTBSM.Checked;
            // The panel is collapsed whenever the button is unchecked, so the button and the panel
            // stay in step.
            this.scTBSM.Panel2Collapsed = !this.tsbTBSM.Checked;
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Activates every sheet so that each one is loaded before export. Unlike Save_SB_All,
            // a failing sheet is only logged and the loop goes on.
            frmProgress frmpro = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };

            try
            {
                frmpro.Show();

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frmpro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmpro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex1)
                    {
                        Log.Error(ex1);
                    }
                }
                frmpro.Close();
            }
            catch (Exception ex)
            {
                frmpro.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
                return;
            }

            // Runs only when the loading loop finished without reaching the outer catch. The form
            // title becomes the export name.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }
        /// <summary>
        /// 下载EXCEL模版
        /// </summary>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                // Any error from the download is shown to the user with its message, not rethrown.
                ExcelDownload();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        private void ExcelDownload()
        {

        }
        /// <summary>
        /// 将EXCEL导入系统
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Any error from the import, such as a file that cannot be opened or read, is
                // shown with its message.
                ExcelImport();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！\r\n" + ex.Message);
            }
        }

        private void ExcelImport()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // Only the older .xls format is offered, which is the format HSSFWorkbook reads.
            ofd.Filter = "Excel 文件(*.xls)|*.xls";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                FileStream file = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook hssfworkbook = new HSSFWorkbook(file);
                // The first worksheet of the file is read and nothing else.
                HSSFSheet sheet = (HSSFSheet)hssfworkbook.GetSheetAt(0);

            }
        }
        /// <summary>
        ///  申报结果反馈
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            new frmTS_SB_Result().ShowDialog();
        }
        /// <summary>
        /// Public entry that reapplies the declaration lock to the sheets for the current period.
        /// Outside code can call it after the declaration state changes.
        /// </summary>
        public void UpdateSBState()
        {
            int sssq = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSSSQ = null;

            switch (sssq)
            {
                case 1:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
            }
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CW_SYDWKJZD_RKJH).ToString(), strSSSQ);
        }
        #endregion

    }
}
