/*
 * Edits, validates, saves and declares a set of financial-statement sheets in a FarPoint spread,
 * with one sheet per table code held in the sheet's Tag (9991 to 9995). On Shown,
 * LoadTS_XMLFileInfo builds pubXMLFileLst, the shared list of table entries whose load, editing
 * and formula flags the FpSOperater helpers read and write. Sheets then load lazily through
 * fpSpread1_ActiveSheetChanged, which only proceeds after bIsClickSheet is raised. Each LoadCWBBn
 * and SaveSheetn pair maps fixed sheet rows to one detail table, linked through a TS_BB_BSY header
 * keyed by taxpayer, table code and period. The period string comes from CW_YJNBZ: 1 is month, 2
 * is season, 3 is year, and anything else is month.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms.Properties;
using Pelbevio.eTax.TaxService.Model;
using FarPoint.Win.Spread;
using NPOI.HSSF.UserModel;
using Ionic.Zip;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 财务报表-行业会计制度-运输[交通]
    /// </summary>
    public partial class frmTS_CW_HYKJZD_YS : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Start and end strings of the reporting span, filled by init_var from the CW_YJNBZ
        /// switch.
        /// </summary>
        private  String sq_start = "";
        private String sq_stop = "";

        /// <summary>
        /// Builds the controls, sizes srzc to 100 decimals, and lets init_var set the span strings
        /// and a 150-slot zcfzb. No sheet data is touched until the form is shown.
        /// </summary>
        public frmTS_CW_HYKJZD_YS()
        {
            InitializeComponent();
            srzc = new decimal[100];
            init_var();
        }

        /// <summary>
        /// Backing field for ModuleType. It is set before Load, which reads it; the Company value
        /// hides the declare and feedback buttons.
        /// </summary>
        EnumModuleType pubModuleType = default(EnumModuleType);
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }

        /// <summary>
        /// Picks the span boundaries for the configured period kind: 1 gives month, 2 season and 3
        /// year, and any other value falls back to month. For example, CW_YJNBZ 0 gives the month
        /// strings.
        /// </summary>
        public void init_var()
        {
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: sq_start = TS_SB_Date.MonthStartString;
                    sq_stop = TS_SB_Date.MonthEndString;
                    break;
                case 2: sq_start = TS_SB_Date.SeasonStartString;
                    sq_stop = TS_SB_Date.SeasonEndString;
                    break;
                case 3: sq_start = TS_SB_Date.YearStartString;
                    sq_stop = TS_SB_Date.YearEndString;
                    break;
                default: sq_start = TS_SB_Date.MonthStartString;
                    sq_stop = TS_SB_Date.MonthEndString;
                    break;
            }
            
            // zcfzb starts as 150 empty slots; LoadCWBB1 and LoadCWBB3 later replace it with
            // whatever init_str_model returns.
            zcfzb = new string[150];
        }

        /// <summary>
        /// Allocated with 100 entries in the constructor.
        /// </summary>
        decimal[] srzc;

        string[] zcfzb;
        /// <summary>
        /// 加载报表模型
        /// </summary>
        IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();

        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged. It is raised by a tab click, by Shown and before
        /// each programmatic activation, and cleared as soon as a sheet change is processed, so
        /// sheet switches made without raising it load nothing.
        /// </summary>
        private bool bIsClickSheet = false;

        /// <summary>
        /// Refills pubXMLFileLst from the table definitions returned for 919, sorted by OrderNo,
        /// with every entry marked as neither XML-loaded nor data-loaded. Visibility starts from
        /// IsMust and is then widened by the user's stored selection for the current period.
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // Clears the list object currently held in the field, so a caller that wants to keep
            // an older list must first swap in a new list, as tsbSelect_Click does.
            pubXMLFileLst.Clear();

            var lstxml = BLLInstance.CreateTS_BB_BXX().GetModelList(919);
            lstxml = lstxml.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < lstxml.Count; i++)
            {

                // The template path is the startup folder plus TaxService\BBBY joined with the
                // table's XmlPath. IsMust and IsVisible both start from IsMust == 1; for example,
                // IsMust 0 gives a hidden optional entry.
                TS_XMLFileInfoEx xfile = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = lstxml[i],
                    PathAbsolute = System.IO.Path.Combine(Application.StartupPath + "\\TaxService\\BBBY",
                                                          lstxml[i].XmlPath),
                    IsMust =  lstxml[i].IsMust == 1 ? true : false,
                    IsVisible =  lstxml[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(xfile);
            }


            // The period string used to look up the stored selection follows the same CW_YJNBZ
            // mapping as everywhere else in the form.
            string sq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sq = TS_SB_Date.YearString;
                    break;
                default:
                    sq = TS_SB_Date.MonthString;
                    break;
            }

            // Each stored selection row whose BDH matches an entry turns that entry visible, and
            // the inner break stops at the first match; unmatched rows are ignored. Entries are
            // only switched on here, so mandatory tables stay visible.
            var zdylst = BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 919, sq);
            for (int i = 0; i < zdylst.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (zdylst[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// Adjusts the toolbar for the module type and lays out the lower info panel without
        /// loading any sheet; sheet loading waits for Shown.
        /// </summary>
        private void frmTS_CW_HYKJZD_YS_Load(object sender, EventArgs e)
        {
            #region 公司-门户模块

            switch (ModuleType)
            {
                case EnumModuleType.Company:


                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;

                    break;
            }
            // Processes pending window messages before the layout steps below run.
            Application.DoEvents();

            #endregion

            // The info panel starts collapsed. The splitter is set to two thirds of the container
            // height with integer division first: height 509 gives 509/3 = 169, then 169*2 = 338.
            scTBSM.Panel2Collapsed = true;
            scTBSM.SplitterDistance = scTBSM.Height/3*2;

            // Both grids then show only their designer columns, bound through DataPropertyName,
            // when tsbDeclare_Click assigns a list as DataSource.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            // Feedback is hidden for every module type, not only Company.
            tsbFeedback.Visible = false;
        }

        /// <summary>
        /// Loading runs here rather than in Load, so the form is already on screen. The sheet set
        /// is built from pubXMLFileLst, and then the initial active sheet is loaded by calling the
        /// sheet-change handler directly.
        /// </summary>
        private void frmTS_CW_HYKJZD_YS_Shown(object sender, EventArgs e)
        {
            
            //加载报表模型
            LoadTS_XMLFileInfo();
            //加载Sheet
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // Without raising the gate first, the direct call below would return at its guard and
            // the initial sheet would stay empty.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            // Shows a one-off hint about switching the statement category when the company's QYDM
            // is 22.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        /// <summary>
        /// Fills the sheet whose Tag equals inBDH from stored data, once per sheet. The search
        /// keeps the last matching sheet and leaves a fresh, detached SheetView if none matches. If
        /// the entry's template XML is not loaded the method throws, so the layout must be loaded
        /// first. Load_FormulaEn runs on every call, before the IsLoadData check, so the formula
        /// switch is refreshed even for a sheet that is already filled.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            SheetView sheet = new SheetView();
            int i = 0;
            for (i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sheet = fpSpread1.Sheets[i];
                }
            }

            for (i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            for (i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        //data has been loaded
                        return;
                    }
                    // The flag is set before the loader runs, so a loader that throws leaves it
                    // true; Save_SB_All resets it in that case so that a later activation retries.
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }
             // Dispatches to the loader for the table code. A code outside 9991 to 9995 leaves the
             // sheet as laid out, with its flag already set.
             if (inBDH == 9991)
             {
                 LoadCWBB1(sheet); 
             }
            if (inBDH == 9992)
            {
                LoadCWBB2(sheet);
            }
            if (inBDH == 9993)
            {
                LoadCWBB3(sheet);
            }

            if (inBDH == 9994)
            {
                LoadCWBB4(sheet);
            }
            if (inBDH == 9995)
            {
                LoadCWBB5(sheet);
            }
        }

        /// <summary>
        /// Loads code 9991. This sheet has two column groups per row: rows 5 to 35 carry a line
        /// number in column 1 with amounts in columns 2 and 3, and another in column 5 with amounts
        /// in columns 6 and 7.
        /// </summary>
        private void LoadCWBB1(SheetView sv)
        {
            int cwbbnf = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bblb = null;
            string sq = string.Empty;
            // bblb is the period key used for storage lookups and sq is the span text shown on the
            // sheet; both are chosen by CW_YJNBZ.
            switch (cwbbnf)
            {
                case 1:
                    bblb = TS_SB_Date.MonthString;
                    sq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    bblb = TS_SB_Date.SeasonString;
                    sq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    bblb = TS_SB_Date.YearString;
                    sq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    bblb = TS_SB_Date.MonthString;
                    sq = TS_SB_Date.MonthSpanString;
                    break;
            }

            // Header cells go to the active sheet, not to sv; both are the same sheet when the
            // call comes from the sheet-change handler. Substring(7) drops the first seven
            // characters of the span text and throws if the text is shorter.
            fpSpread1.ActiveSheet.Cells[1, 6].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            fpSpread1.ActiveSheet.Cells[2, 6].Text = sq.ToString().Substring(7);

            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // The header record for this taxpayer, code and period sets formula checking: SFGSJY 1
            // checks the button, any other value clears it, and having no record defaults to
            // checked.
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9991, bblb);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    // Called explicitly because assigning Checked its current value raises no
                    // CheckedChanged, and the sheet's formula state must still be written.
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }


                // Detail rows are fetched by the header's BXH. Every stored row is compared
                // against each sheet row, so with duplicate LC values the last one in the list
                // wins, and an unmatched sheet row keeps its template text. For example, a stored
                // row with LC 3, NCS 100 and QMS 120 fills columns 2 and 3 of the row whose column
                // 1 reads 3.
                IList<TS_CW_HYKJZD_YS_Zcfzb> lst01 =
                        BLLInstance.CreateTS_CW_HYKJZD_YS_Zcfzb().GetModelList("BXH=" + model.BXH);
                    
                    for (int i = 5; i <= 35; i++)
                    {
                        int lc1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        int lc2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                        for (int j = 0; j < lst01.Count; j++)
                        {
                            if (lst01[j].LC == lc1)
                            {
                                sv.Cells[i, 2].Text = lst01[j].NCS.ToString();
                                sv.Cells[i, 3].Text = lst01[j].QMS.ToString();
                            }
                            if (lst01[j].LC == lc2)
                            {
                                sv.Cells[i, 6].Text = lst01[j].NCS.ToString();
                                sv.Cells[i, 7].Text = lst01[j].QMS.ToString();
                            }
                        }


                    }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            // init_str_model reads the active sheet with the arguments 3, 7 and 34, and its result
            // replaces the zcfzb field.
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);

            // Every loader and saver ends by passing the spread and the period key to DisplayBBZT.
            FpSOperater.DisplayBBZT(fpSpread1, bblb);
        }

        /// <summary>
        /// Loads code 9992, which has a single column group: rows 5 to 16 are matched on the line
        /// number in column 1 and receive BYS in column 2 and BNLJ in column 3. The span text goes
        /// to cell [3,2] here, rather than to [2,6] as on sheet 9991.
        /// </summary>
        private void LoadCWBB2(SheetView sv)
        {
            int cwbbnf = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bblb = null;
            string sq = string.Empty;
            switch (cwbbnf)
            {
                case 1:
                    bblb = TS_SB_Date.MonthString;
                    sq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    bblb = TS_SB_Date.SeasonString;
                    sq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    bblb = TS_SB_Date.YearString;
                    sq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    bblb = TS_SB_Date.MonthString;
                    sq = TS_SB_Date.MonthSpanString;
                    break;
            }
            fpSpread1.ActiveSheet.Cells[3, 2].Text = sq.ToString().Substring(7);


            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();


            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9992, bblb);

            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_HYKJZD_YS_Syb> lst04 = BLLInstance.CreateTS_CW_HYKJZD_YS_Syb().GetModelList("BXH=" + model.BXH);

                // An empty detail list leaves the template values in place, while the formula
                // state has already been set from the header.
                if (lst04.Count > 0)
                {
                    for (int i = 5; i <= 16; i++)
                    {

                        int lc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        for (int j = 0; j < lst04.Count; j++)
                        {
                            if (lst04[j].LC == lc)
                            {
                                sv.Cells[i, 2].Text = lst04[j].BYS.ToString();
                                sv.Cells[i, 3].Text = lst04[j].BNLJ.ToString();
                            }

                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

             

            FpSOperater.DisplayBBZT(fpSpread1, bblb);
        }

        /// <summary>
        /// Loads code 9993. Rows 6 to 38 hold two line-number/amount pairs, in columns 1 and 2 and
        /// in columns 4 and 5, and each stored row supplies one JE amount to whichever pair carries
        /// its LC.
        /// </summary>
        private void LoadCWBB3(SheetView sv)
        {
            int cwbbnf = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bblb = null;
            string sq = string.Empty;
            switch (cwbbnf)
            {
                case 1:
                    bblb = TS_SB_Date.MonthString;
                    sq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    bblb = TS_SB_Date.SeasonString;
                    sq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    bblb = TS_SB_Date.YearString;
                    sq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    bblb = TS_SB_Date.MonthString;
                    sq = TS_SB_Date.MonthSpanString;
                    break;
            }

            fpSpread1.ActiveSheet.Cells[3, 2].Text = sq.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9993, bblb);

            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_HYKJZD_YS_Cwzkbdb> lst06 = BLLInstance.CreateTS_CW_HYKJZD_YS_Cwzkbdb().GetModelList("BXH=" + model.BXH);
                for (int i = 6; i <= 38; i++)
                {
                    int lc1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int lc2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 4].Text);
                    for (int j = 0; j < lst06.Count; j++)
                    {
                        if (lst06[j].LC == lc1)
                        {
                            sv.Cells[i, 2].Text = lst06[j].JE.ToString();
                        }
                        if (lst06[j].LC == lc2)
                        {
                            sv.Cells[i, 5].Text = lst06[j].JE.ToString();
                        }
                    }


                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            // This is the same init_str_model call as in LoadCWBB1, so zcfzb reflects whichever of
            // those two sheets loaded last.
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);

            FpSOperater.DisplayBBZT(fpSpread1, bblb);
        }

        /// <summary>
        /// Loads code 9994 for rows 5 to 28 in the same way as LoadCWBB2. Row 22 is skipped both
        /// here and in SaveSheet4, so nothing is read into it or saved from it.
        /// </summary>
        private void LoadCWBB4(SheetView sv)
        {
            int cwbbnf = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bblb = null;
            string sq = string.Empty;
            switch (cwbbnf)
            {
                case 1:
                    bblb = TS_SB_Date.MonthString;
                    sq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    bblb = TS_SB_Date.SeasonString;
                    sq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    bblb = TS_SB_Date.YearString;
                    sq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    bblb = TS_SB_Date.MonthString;
                    sq = TS_SB_Date.MonthSpanString;
                    break;
            }
            fpSpread1.ActiveSheet.Cells[3, 2].Text = sq.ToString().Substring(7);

            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9994, bblb);

            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList <TS_CW_HYKJZD_YS_Lrfpb> lst08 = BLLInstance.CreateTS_CW_HYKJZD_YS_Lrfpb().GetModelList("BXH=" + model.BXH);

                if (lst08.Count > 0)
                {

                    for (int i = 5; i <= 28; i++)
                    {
                        if (i == 22)
                            continue;
                        int lc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        for (int j = 0; j < lst08.Count; j++)
                        {
                            if (lst08[j].LC == lc)
                            {
                                sv.Cells[i, 2].Text = lst08[j].BYS.ToString();
                                sv.Cells[i, 3].Text = lst08[j].BNLJ.ToString();
                            }

                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            FpSOperater.DisplayBBZT(fpSpread1, bblb);
        }

        /// <summary>
        /// Loads the variable-length sheet 9995, whose records start at row 3. Each record after
        /// the first adds a row through AddLine before it is written, so three records fill rows 3,
        /// 4 and 5. This loader writes no header cells, so sq is not read afterwards.
        /// </summary>
        private void LoadCWBB5(SheetView sv)
        {
            int cwbbnf = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bblb = null;
            string sq = string.Empty;
            switch (cwbbnf)
            {
                case 1:
                    bblb = TS_SB_Date.MonthString;
                    sq = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    bblb = TS_SB_Date.SeasonString;
                    sq = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    bblb = TS_SB_Date.YearString;
                    sq = TS_SB_Date.YearSpanString;
                    break;
                default:
                    bblb = TS_SB_Date.MonthString;
                    break;
            }

            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9995, bblb);
            
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_HYKJZD_YS_Zyywszmxb> lst09 = BLLInstance.CreateTS_CW_HYKJZD_YS_Zyywszmxb().GetModelList("BXH=" + model.BXH);
                if (lst09.Count > 0)
                {
                    for (int i = 0; i <= lst09.Count - 1; i++)
                    {
                        if (i > 0)
                        {
                            AddLine();
                        }


                        // XMLX is stored as a code and shown as text through TS_BB_CodeToText,
                        // while SaveSheet5 maps the text back with TS_BB_TextToCode. The two
                        // mappings must stay inverse for a record to survive a load followed by a
                        // save.
                        sv.Cells[i + 3, 0].Text =
                            TS_BB_CodeToText.TS_DM_CW_XMLX(lst09[i].XMLX.ToString());
                        sv.Cells[i + 3, 1].Text = lst09[i].XMMC.ToString();
                        sv.Cells[i + 3, 2].Text = lst09[i].HC.ToString();
                        sv.Cells[i + 3, 3].Text = lst09[i].ZYYWSR.ToString();
                        sv.Cells[i + 3, 4].Text = lst09[i].ZYYWCB.ToString();
                        sv.Cells[i + 3, 5].Text = lst09[i].ZYYWFY.ToString();
                        sv.Cells[i + 3, 6].Text = lst09[i].ZYYWSJ.ToString();
                        sv.Cells[i + 3, 7].Text = lst09[i].ZYYWLR.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            FpSOperater.DisplayBBZT(fpSpread1, bblb);
        }

        /// <summary>
        /// Runs cross-checks only when the sheet's formula switch, as read by Get_FormulaEn, is 1,
        /// and only sheet 9991 has a check. Row 35 column 2 is compared with column 6, and column 3
        /// with column 7. For example, 1000 against 1000 and 500 against 480 fails on the second
        /// pair, so the method warns and returns false. Every other case returns true.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            if (FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sv.Tag) == 1)
            {
                if ((int)sv.Tag == 9991)
                {
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[35, 2].Text) !=
                        TS_DataConvert.GetDecimalFromCellText(sv.Cells[35, 6].Text)
                        ||
                        TS_DataConvert.GetDecimalFromCellText(sv.Cells[35, 3].Text) !=
                        TS_DataConvert.GetDecimalFromCellText(sv.Cells[35, 7].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n27行数据不等于52行数据");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Saves only the active sheet: it ends any cell edit so the typed value reaches the cell,
        /// runs Check_Data, dispatches by Tag, then clears the sheet's editing flag so IsEditing
        /// and the declare check stop reporting it.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // 保存字号表格数据
            fpSpread1.StopCellEditing();
            try
            {
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    // A failed check returns from inside try, so no operation-log entry is
                    // written. After an exception, the log entry is still written.
                    return;
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 9991)
                {
                    SaveSheet1(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 9992)
                {
                    SaveSheet2(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 9993)
                {
                    SaveSheet3(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 9994)
                {
                    SaveSheet4(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 9995)
                {
                    SaveSheet5(fpSpread1.ActiveSheet);
                }
                MessageEx.ShowOkMsg("保存成功！");
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度准则-保险公司-保存数据");
        }

        /// <summary>
        /// Saves code 9991 in two steps. It finds or creates the TS_BB_BSY header for this
        /// taxpayer, code and period and stores the current formula switch in SFGSJY. It then
        /// builds detail rows from both column groups and passes them, with the header's BXH, to
        /// DeleteAddTran in a single call.
        /// </summary>
        private void SaveSheet1(SheetView sheet)
        {
            int selectid = (int)sheet.Tag;
            int cwbbnf = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bblb = null;
            switch (cwbbnf)
            {
                case 1:
                    bblb = TS_SB_Date.MonthString;
                    break;
                case 2:
                    bblb = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    bblb = TS_SB_Date.YearString;
                    break;
                default:
                    bblb = TS_SB_Date.MonthString;
                    break;
            }

            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9991, bblb);
            if (model == null)
            {
                // A new header is added with empty QSSJ and JZSJ and then read back, because the
                // detail rows need the BXH of the stored record.
                TS_BB_BSY modelnew = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 9991,
                    SSSQ = bblb,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, selectid),
                    DJXH =  PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(modelnew);
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9991, bblb);
            }

            // model can still be null if the read-back finds nothing. In that case no details are
            // saved, but the operation log and status refresh still run.
            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, selectid);
                BLLInstance.CreateTS_BB_BSY().Update(model);

                IList<TS_CW_HYKJZD_YS_Zcfzb> lst10 = new List<TS_CW_HYKJZD_YS_Zcfzb>();
                // Left group: name in column 0, line number in column 1, NCS and QMS in columns 2
                // and 3. Rows whose line number converts to 0, such as headings, are skipped. For
                // example, a row reading 12, 300 and 450 becomes LC 12, NCS 300, QMS 450.
                for (int i = 5; i <= 35; i++)
                {

                    TS_CW_HYKJZD_YS_Zcfzb model01 = new TS_CW_HYKJZD_YS_Zcfzb();
                    model01 = new TS_CW_HYKJZD_YS_Zcfzb()
                    {
                        BXH = model.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim().ToString(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        QMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    if (model01.LC == 0) continue;

                
                    fpSpread1.StopCellEditing();
                    lst10.Add(model01);
                }
                // Right-hand rows from columns 4 to 7 are appended after all left-hand rows, so
                // the list is ordered by column group rather than by sheet row.
                for (int i = 5; i <= 35; i++)
                {
                    TS_CW_HYKJZD_YS_Zcfzb model03 = new TS_CW_HYKJZD_YS_Zcfzb();
                    model03 = new TS_CW_HYKJZD_YS_Zcfzb()
                    {
                        BXH = model.BXH,
                        XM = sheet.Cells[i, 4].Text.Trim().ToString(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        NCS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        QMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text)
                    };
                    if (model03.LC == 0) continue;

                    
                    fpSpread1.StopCellEditing();
                    lst10.Add(model03);
                }
                
                BLLInstance.CreateTS_CW_HYKJZD_YS_Zcfzb().DeleteAddTran(model.BXH, lst10);
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-行业会计制度-运输[交通]-资产负债表-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, bblb);
        }

        /// <summary>
        /// Uses the same header handling as SaveSheet1, for code 9992, with one column group: rows
        /// 5 to 16, line number in column 1, BYS and BNLJ in columns 2 and 3.
        /// </summary>
        private void SaveSheet2(SheetView sheet)
        {

            int selectid = (int)sheet.Tag;
            int cwbbnf = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bblb = null;
            switch (cwbbnf)
            {
                case 1:
                    bblb = TS_SB_Date.MonthString;
                    break;
                case 2:
                    bblb = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    bblb = TS_SB_Date.YearString;
                    break;
                default:
                    bblb = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9992, bblb);
            if (model == null)
            {
                TS_BB_BSY modelnew = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 9992,
                    SSSQ = bblb,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, selectid),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(modelnew);
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9992, bblb);
            }

            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, selectid);
                BLLInstance.CreateTS_BB_BSY().Update(model);

                IList<TS_CW_HYKJZD_YS_Syb> lst13 = new List<TS_CW_HYKJZD_YS_Syb>();
                for (int i = 5; i <= 16; i++)
                {
                    TS_CW_HYKJZD_YS_Syb model06 = new TS_CW_HYKJZD_YS_Syb();
                    model06 = new TS_CW_HYKJZD_YS_Syb()
                    {
                        BXH = model.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim().ToString(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        BYS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BNLJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    if (model06.LC == 0) continue;

                    fpSpread1.StopCellEditing();
                    lst13.Add(model06);
                }

                BLLInstance.CreateTS_CW_HYKJZD_YS_Syb().DeleteAddTran(model.BXH, lst13);
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-行业会计制度-运输-损益表-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, bblb);
        }

        /// <summary>
        /// Code 9993: rows 6 to 38 are read twice, first columns 0 to 2 and then columns 3 to 5,
        /// each pass giving XM, LC and a single JE. A row is skipped in a pass when its line number
        /// converts to 0.
        /// </summary>
        private void SaveSheet3(SheetView sheet)
        {

            int selectid = (int)sheet.Tag;
            int cwbbnf = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bblb = null;
            switch (cwbbnf)
            {
                case 1:
                    bblb = TS_SB_Date.MonthString;
                    break;
                case 2:
                    bblb = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    bblb = TS_SB_Date.YearString;
                    break;
                default:
                    bblb = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9993, bblb);
            if (model == null)
            {
                TS_BB_BSY modelnew = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 9993,
                    SSSQ = bblb,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, selectid),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(modelnew);
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9993, bblb);
            }

            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, selectid);
                BLLInstance.CreateTS_BB_BSY().Update(model);

                IList<TS_CW_HYKJZD_YS_Cwzkbdb> lst14 = new List<TS_CW_HYKJZD_YS_Cwzkbdb>();
                for (int i = 6; i <= 38; i++)
                {
                    TS_CW_HYKJZD_YS_Cwzkbdb model07 = new TS_CW_HYKJZD_YS_Cwzkbdb();
                    model07 = new TS_CW_HYKJZD_YS_Cwzkbdb()
                    {
                        BXH = model.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim().ToString(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                    };
                    if (model07.LC == 0) continue;

                    fpSpread1.StopCellEditing();
                    lst14.Add(model07);
                }

                for (int i = 6; i <= 38; i++)
                {
                    TS_CW_HYKJZD_YS_Cwzkbdb model09 = new TS_CW_HYKJZD_YS_Cwzkbdb();
                    model09 = new TS_CW_HYKJZD_YS_Cwzkbdb()
                    {
                        BXH = model.BXH,
                        XM = sheet.Cells[i, 3].Text.Trim().ToString(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 4].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                    };
                    if (model09.LC == 0) continue;

                    fpSpread1.StopCellEditing();
                    lst14.Add(model09);
                }

                BLLInstance.CreateTS_CW_HYKJZD_YS_Cwzkbdb().DeleteAddTran(model.BXH, lst14);
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-行业会计制度-运输-财务状况变动表-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, bblb);
        }

        /// <summary>
        /// Code 9994: rows 5 to 28 except row 22, matching LoadCWBB4, with BYS and BNLJ taken from
        /// columns 2 and 3.
        /// </summary>
        private void SaveSheet4(SheetView sheet)
        {

            int selectid = (int)sheet.Tag;
            int cwbbnf = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bblb = null;
            switch (cwbbnf)
            {
                case 1:
                    bblb = TS_SB_Date.MonthString;
                    break;
                case 2:
                    bblb = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    bblb = TS_SB_Date.YearString;
                    break;
                default:
                    bblb = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9994, bblb);
            if (model == null)
            {
                TS_BB_BSY modelnew = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 9994,
                    SSSQ = bblb,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, selectid),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(modelnew);
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9994, bblb);
            }

            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, selectid);
                BLLInstance.CreateTS_BB_BSY().Update(model);

                IList<TS_CW_HYKJZD_YS_Lrfpb> lst16 = new List<TS_CW_HYKJZD_YS_Lrfpb>();
                for (int i = 5; i <= 28; i++)
                {
                    if (i == 22)
                        continue;
                    TS_CW_HYKJZD_YS_Lrfpb model08 = new TS_CW_HYKJZD_YS_Lrfpb();
                    model08 = new TS_CW_HYKJZD_YS_Lrfpb()
                    {
                        BXH = model.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim().ToString(),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        BYS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BNLJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    if (model08.LC == 0) continue;

                    fpSpread1.StopCellEditing();
                    lst16.Add(model08);
                }

                BLLInstance.CreateTS_CW_HYKJZD_YS_Lrfpb().DeleteAddTran(model.BXH, lst16);
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度-运输-利润分配表-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, bblb);
        }

        /// <summary>
        /// Code 9995: every row from 3 to the last becomes a record, so rows added by AddLine are
        /// included. Column 2's running number feeds both HC and LC, and a row is skipped only when
        /// that number converts to 0.
        /// </summary>
        private void SaveSheet5(SheetView sheet)
        {

            int selectid = (int)sheet.Tag;
            int cwbbnf = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bblb = null;
            switch (cwbbnf)
            {
                case 1:
                    bblb = TS_SB_Date.MonthString;
                    break;
                case 2:
                    bblb = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    bblb = TS_SB_Date.YearString;
                    break;
                default:
                    bblb = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9995, bblb);
            if (model == null)
            {
                TS_BB_BSY modelnew = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 9995,
                    SSSQ = bblb,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, selectid),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(modelnew);
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 9995, bblb);
            }

            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, selectid);
                BLLInstance.CreateTS_BB_BSY().Update(model);

                IList<TS_CW_HYKJZD_YS_Zyywszmxb> lst17 = new List<TS_CW_HYKJZD_YS_Zyywszmxb>();
                for (int i = 3; i <= sheet.RowCount - 1; i++)
                {
                    TS_CW_HYKJZD_YS_Zyywszmxb model09 = new TS_CW_HYKJZD_YS_Zyywszmxb();
                    // Column 0 holds the text chosen in the list picker and is stored as its code
                    // through TS_BB_TextToCode.
                    model09 = new TS_CW_HYKJZD_YS_Zyywszmxb()
                    {
                        BXH = model.BXH,
                        XMLX = TS_BB_TextToCode.TS_DM_CW_XMLX(sheet.Cells[i, 0].Text.Trim().ToString()),
                        XMMC = sheet.Cells[i, 1].Text.Trim().ToString(),
                        HC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 2].Text),
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 2].Text),
                        ZYYWSR= TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                        ZYYWCB=TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                        ZYYWFY=TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                        ZYYWSJ=TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        ZYYWLR = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                    };
                    if (model09.LC == 0) continue;

                    fpSpread1.StopCellEditing();
                    lst17.Add(model09);
                }

                BLLInstance.CreateTS_CW_HYKJZD_YS_Zyywszmxb().DeleteAddTran(model.BXH, lst17);
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计制度-运输-利润分配表-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, bblb);
        }

        /// <summary>
        /// Turns Enter into a Tab keystroke so that Enter moves to the next cell; SendWait blocks
        /// until the keystroke is processed.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// Loads a sheet only when bIsClickSheet is raised. The order matters: first the layout
        /// through LoadSpreadSheetActiveEx, then stored data through Load_SB_Data (which throws if
        /// the layout XML is missing), then the filling instructions, then declaration locking for
        /// the period.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet) return;

            #region 税种特殊按钮
            // Only the variable-length sheet 9995 offers the add-row and delete-row buttons.
            if ((int)fpSpread1.ActiveSheet.Tag == 9995)
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            else
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }


            #endregion
            // Cleared before loading, so any sheet change raised during the loading steps returns
            // at the guard.
            bIsClickSheet = false;
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

            //加载填报说明

            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            //是否可编辑控制
            string bblb = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    bblb = TS_SB_Date.MonthString;
                    break;
                case 2:
                    bblb = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    bblb = TS_SB_Date.YearString;
                    break;
                default:
                    bblb = TS_SB_Date.MonthString;
                    break;
            }
            // DeclareLocked receives the CW_YJNB category as a number string together with the
            // current period key.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CW_YJNB).ToString(), bblb);
        }

        /// <summary>
        /// A tab click only raises the gate; the ActiveSheetChanged that follows does the loading.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }

        /// <summary>
        /// Reports whether any sheet has unsaved edits, as tracked by the editing flags held in
        /// pubXMLFileLst.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// Any editor change marks the active sheet as edited; tsbSave_Click and Save_SB_All clear
        /// the mark after saving.
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
        }

        /// <summary>
        /// Clears the active sheet's data only after two gates pass: IfCanEditMsg for the sheet's
        /// code and period, and then a confirmation.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            string sq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sq = TS_SB_Date.YearString;
                    break;
                default:
                    sq = TS_SB_Date.MonthString;
                    break;
            }

            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, sq))
            {
                return;
            }

            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }

        /// <summary>
        /// After confirmation, deletes the declaration record for the CW_YJNB category and current
        /// period by its BXH. It then makes every cell of the active sheet focusable and black;
        /// other sheets are not visited.
        /// </summary>
        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            int cwbbnf = PublicInfo.Sys_Comp.CW_YJNBZ;
            string bblb = null;
            switch (cwbbnf)
            {
                case 1:
                    bblb = TS_SB_Date.MonthString;
                    break;
                case 2:
                    bblb = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    bblb = TS_SB_Date.YearString;
                    break;
                default:
                    bblb = TS_SB_Date.MonthString;
                    break;
            }

            DeclarationInfo sbxx = BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, ((int)EnumTS_SB_SZLB.CW_YJNB).ToString(), bblb);
            if (sbxx != null)
            {
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    new Pelbevio.eTax.TaxService.BLL.TS_SB_SBXX().Delete(sbxx.BXH);
                    FpSOperater.DisplayBBZT(fpSpread1, bblb);

                    for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
                    {
                        for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                        {
                            fpSpread1.StopCellEditing();
                            fpSpread1.ActiveSheet.Cells[i, j].CanFocus = true;
                            fpSpread1.ActiveSheet.Cells[i, j].ForeColor = Color.Black;
                        }
                    }

                    MessageEx.ShowOkMsg("申报重置成功！");
                }
            }
            else
            {
                // Having no record for this period means there is nothing to reset.
                MessageEx.ShowWarnMsg("无申报记录，请核实！");
            }
        }

        /// <summary>
        /// Ends the current edit so its value is in the cell, then saves every sheet through
        /// Save_SB_All.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // 保存字号表格数据
            fpSpread1.StopCellEditing();

            Save_SB_All();
        }

        /// <summary>
        /// Works in three passes: activate each sheet so it loads, check every sheet holding loaded
        /// data, then save each sheet by code and clear its editing flag. A failed check stops
        /// everything on that sheet before anything is saved. An exception is logged and reported,
        /// and it stops the remaining sheets from saving.
        /// </summary>
        private void Save_SB_All()
        {
            frmProgress ccdlgBar = new frmProgress();

            try
            {
                ccdlgBar = new frmProgress();
                ccdlgBar.ProValue = 0;
                ccdlgBar.Text="正在保存报表...";

               
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress is a whole percentage: with 5 sheets, index 2 gives 2*100/5 = 40.
                    ccdlgBar.ProValue = (i*100)/fpSpread1.Sheets.Count;
                    ccdlgBar.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    // The entry and its prior IsLoadData value are captured so that a failed load
                    // can be undone in the catch below.
                    TS_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(x => x.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    bool bWasLoaded = info != null && info.IsLoadData;
                    try
                    {
                         // Each sheet is made active in turn with the click flag raised, so every
                         // sheet loads its layout and stored data before it is checked and saved.
                         // A failure on one sheet is logged and ends the save, so nothing is saved.
                         fpSpread1_SheetTabClick(null, null);
                         fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                         fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        // Because Load_SB_Data sets IsLoadData before filling, a load that failed
                        // midway is reset to not loaded so a later activation tries again. Entries
                        // that were loaded before this pass keep their flag.
                        if (info != null && !bWasLoaded) { info.IsLoadData = false; }
                        throw;
                    }
                }
                ccdlgBar.Close();
            
                TS_XMLFileInfoEx temp;
              
     
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    temp =
                        pubXMLFileLst.FirstOrDefault(
                            temp1 => temp1.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    // Sheets whose data never loaded are not checked.
                    if(!temp.IsLoadData)continue;
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        //结束整个操作
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        // The failing sheet is made active so the user sees it. No sheet has been
                        // saved at this point, and this return also skips the operation log.
                        return;
                    }
                }
                

                ccdlgBar = new frmProgress();

                ccdlgBar.ProValue = 0;
                ccdlgBar.Text = "正在保存报表...";
                ccdlgBar.Show();
               
    
                // Every sheet is saved with its own saver, whether or not it was edited.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    ccdlgBar.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    ccdlgBar.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    if ((int)fpSpread1.Sheets[i].Tag == 9991)
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 9992)
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 9993)
                    {
                        SaveSheet3(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 9994)
                    {
                        SaveSheet4(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 9995)
                    {
                        SaveSheet5(fpSpread1.Sheets[i]);
                    }

                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                ccdlgBar.Close();
                // The form is brought forward again after the progress window closes and before
                // the success message.
                this.Activate();
                
                MessageEx.ShowOkMsg("保存成功！");
            }
            catch (Exception ex)
            {
                ccdlgBar.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-企业会计准则-保险公司-全部保存数据");
        }

        /// <summary>
        /// Declaring requires that no sheet has unsaved edits. After the modal declare dialog
        /// closes, required reports that are still unsaved go to the table-info tab and any audit
        /// results go to the results tab; the results tab is selected last, so it wins when both
        /// exist. The info panel then opens and locking is reapplied.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            frmTS_SB_Declare dlgDeclare = new frmTS_SB_Declare();
            dlgDeclare.EnumTS_SB_SZ = EnumTS_SB_SZLB.CW_YJNB;
            dlgDeclare.ShowDialog();
            // For example, a report with IsMust true and IsSaved false is listed, while an unsaved
            // optional report is not.
            List<TS_SB_SBReport> lstUnsaveBBReport = dlgDeclare.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
            if (lstUnsaveBBReport.Count > 0)
            {
                dgvBXX.DataSource = lstUnsaveBBReport;
                tcInfo.SelectedTab = tpBXX;
            }


            if (dlgDeclare.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = dlgDeclare.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }

            if (lstUnsaveBBReport.Count > 0 || dlgDeclare.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }



            //是否可编辑控制
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CW_YJNB).ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                     FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CW_YJNB).ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CW_YJNB).ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CW_YJNB).ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints only the active sheet.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// Lets the user choose which tables appear as sheets. A fresh list is built for the dialog
        /// while the current one is set aside. On OK the dialog's list becomes pubXMLFileLst and
        /// the sheets are rebuilt; on cancel the set-aside list is restored unchanged.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> xmllst = new List<TS_XMLFileInfoEx>();
            string sq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    sq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    sq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    sq = TS_SB_Date.YearString;
                    break;
                default:
                    sq = TS_SB_Date.MonthString;
                    break;
            }

            
            frmTS_BB_SelEx frmts = new frmTS_BB_SelEx(sq);
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            // A new list is assigned before LoadTS_XMLFileInfo, which clears whatever list the
            // field holds, so the set-aside list is not emptied.
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frmts.pubXMLFileInfoLst = pubXMLFileLst;
            frmts.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.CW_YJNBZ;
            if (frmts.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> temp = frmts.pubXMLFileInfoLst;
                for (int i = 0; i < temp.Count; i++)
                {
                    if (!temp[i].IsVisible)continue;
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == temp[i].TS_BB_BXX.BJC)
                        {
                            if (!pubXMLFileLst[i].IsVisible)
                            {
                                xmllst.Add(temp[i]);
                                break;
                            }
                        }
                    }
                }
                // The sheets are rebuilt from the dialog's list; LoadSpreadSheetEx is passed false
                // here, whereas Shown passes true.
                pubXMLFileLst = temp;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// Toggles the formula switch by hand. The change raises CheckedChanged, which records it,
        /// and the call to the edit handler marks the sheet as unsaved so SFGSJY is written on the
        /// next save.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// Writes the switch into the active sheet's entry, applies it to the spread, and colours
        /// the button red when on and black when off. The loaders call it directly to apply the
        /// stored SFGSJY.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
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
        /// Toggles the lower info panel, keeping the button's Checked state and the panel's
        /// collapsed state opposite.
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// Exports the workbook to Excel under the form title after first activating every sheet so
        /// each one loads. A sheet that fails to load is logged and skipped, and the export still
        /// runs.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            //保存表格
            frmProgress ccdlgBar = new frmProgress();
            ccdlgBar.ProValue = 0;
            ccdlgBar.Text = "正在保存报表...";
        
                try
                {
                  
                    ccdlgBar.Show();
                    for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                    {
                        ccdlgBar.ProValue = i * 100 / fpSpread1.Sheets.Count;
                        ccdlgBar.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                        try
                        {
                            fpSpread1_SheetTabClick(null, null);
                            fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                            fpSpread1_ActiveSheetChanged(null, null);
                        }
                        catch (Exception ex)
                        {
                            Log.Error(ex);
                        }
                    }
                    ccdlgBar.Close();


                    
                }
                catch (Exception ex)
                {
                    ccdlgBar.Close();
                    Log.Error(ex);
                    MessageEx.ShowOkMsg("保存过程中出现错误！");
                    return;
                }



                FpSOperater.ExportToExcel(fpSpread1,this.Text);
        }

        /// <summary>
        /// Toggles full screen through FullScreenForm, which is passed the button.
        /// </summary>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        /// <summary>
        /// Errors from ExcelDownload, including an unknown table code, are shown as a warning with
        /// the exception text.
        /// </summary>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Picks a file name and content by the active sheet's code and writes the bytes to the
        /// file the user chooses. Codes 9901 and 9902 keep the default bytes, which are the encoded
        /// title text, and 9903 uses the Cwbb2013BxlXjllb resource. Any other code throws before
        /// the dialog opens.
        /// </summary>
        private void ExcelDownload()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Excel 文件(*.xls)|*.xls";

            byte[] resource = Encoding.Default.GetBytes("财务报表-事业类-下载模板");
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 9901:
                    dlg.Title = dlg.FileName = "财务报表-农民专业合作社-资产负债表";
                   
                    break;
                case 9902:
                    dlg.Title = dlg.FileName = "财务报表-农民专业合作社-成员权益变动表";
                    
                    break;
                case 9903:
                    dlg.Title = dlg.FileName = "财务报表-农民专业合作社-盈余与盈余分配表";
                    resource = Resources.Cwbb2013BxlXjllb;
                    break;
                default:
                    throw new Exception("表代号错误");
            }
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create overwrites an existing file of the same name.
                FileStream fstream = new FileStream(dlg.FileName, FileMode.Create, FileAccess.Write);
                fstream.Write(resource, 0, resource.Length);
                fstream.Close();
            }
        }

        /// <summary>
        /// Errors during import are shown as a warning with the exception text.
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Opens the chosen .xls file with NPOI's HSSFWorkbook and takes its first sheet.
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Filter = "Excel 文件(*.xls)|*.xls";

            if (openFile.ShowDialog() == DialogResult.OK)
            {
                FileStream file = new FileStream(openFile.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook excel = new HSSFWorkbook(file);
                HSSFSheet sheet = (HSSFSheet)excel.GetSheetAt(0);
            }
        }

        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // Shows the declaration result dialog modally.
            new frmTS_SB_Result().ShowDialog();
        }

        /// <summary>
        /// Public entry point for reapplying declaration locking for the CW_YJNB category, using
        /// the period chosen by CW_YJNBZ; tsbDeclare_Click uses the same switch.
        /// </summary>
        public void UpdateSBState()
        {
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CW_YJNB).ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CW_YJNB).ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CW_YJNB).ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CW_YJNB).ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }

        /// <summary>
        /// Adds a row only when the active sheet is 9995; the open cell edit is ended first so its
        /// value is kept.
        /// </summary>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 9995)
            {
                AddLine();
            }
        }
        /// <summary>
        /// Works on sheet 9995 wherever it sits in the workbook, not necessarily the active sheet.
        /// A row is inserted before the last row, the last row is copied into it with formatting,
        /// and the last row is then blanked, leaving the empty row at the bottom. Column 2 is
        /// renumbered from row 3: if rows 3 and 4 existed, rows 3, 4 and 5 end up numbered 1, 2 and
        /// 3.
        /// </summary>
        private void AddLine()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 9995)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    sv.AddRows(sv.RowCount - 1, 1);
                    sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        sv.Cells[sv.RowCount - 1, j].Text = "";
                    }
                    for (int j = 0; j < sv.RowCount - 3; j++)
                    {
                        sv.Cells[j + 3, 2].Text = (j + 1).ToString();
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Removes the active row of sheet 9995 only when it is a data row (index 3 or more) and at
        /// least two data rows exist (RowCount above 4), so the last data row can never be removed.
        /// Column 2 is renumbered either way; deleting row 4 of rows 3 to 5 leaves the remaining
        /// two numbered 1 and 2.
        /// </summary>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 9995)
            {
                fpSpread1.StopCellEditing();
                SheetView sv = fpSpread1.ActiveSheet;
                if (sv.RowCount > 4 && sv.ActiveCell.Row.Index < sv.RowCount && sv.ActiveCell.Row.Index >= 3)
                {
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowInfoMsg("不能删除");
                }
                for (int j = 0; j < sv.RowCount-3; j++)
                {
                    sv.Cells[j + 3, 2].Text = (j + 1).ToString();
                }
            }
        }

        /// <summary>
        /// On sheet 9995, a click in column 0 of a data row opens the modal DM_CW_XMLX list picker
        /// for that cell, owned by this form. Nothing opens while cell [0,0] is red.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            if ((int)fpSpread1.ActiveSheet.Tag == 9995)
            {
                if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red) return;
                if (e.Column == 0 && e.Row > 2 && e.Row < fpSpread1.ActiveSheet.RowCount)
                {
                    frmTS_BB_ComLstset frmc = new frmTS_BB_ComLstset("DM_CW_XMLX", "",
                                                                     fpSpread1, e.Row, e.Column);
                    frmc.Owner = this;
                    frmc.ShowDialog();
                }
            }
        }
    }
}
