/*
 * Edits, checks, saves, declares and exports the report sheets of one report group in a FarPoint
 * spread, handling eight sheet codes. The Shown handler builds pubXMLFileLst from the report
 * definitions and the saved selections, then builds the sheets. Each visit to a sheet goes through
 * fpSpread1_ActiveSheetChanged, which loads the layout, then calls Load_SB_Data to run the
 * matching LoadCWBBn once; the loader finds a master record (BSY) and fills cells from its detail
 * rows. Saving runs Check_Data and then SaveSheetn, which creates or updates the master record and
 * replaces its detail rows. The entries in pubXMLFileLst carry the per-sheet flags for layout
 * loaded, data loaded, unsaved changes and formula checking, and bIsClickSheet decides whether a
 * sheet change reloads anything. Sheets 1 to 4 are keyed by a period string chosen from CW_YJNBZ,
 * while sheets 5 to 8 are keyed by the current calendar year.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Pelbevio.eTax.Common.Interface;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CW_SYDWKJZD_KX : Form, IFormState, ClassLib.ITS_SB_DeclareState
    {
        #region 全局变量


        /// <summary>
        /// Start and end strings of the filing period, chosen in init_var from CW_YJNBZ: month
        /// bounds for 1 and for any other value, season bounds for 2, year bounds for 3. init_var
        /// is the only code here that writes them.
        /// </summary>
        private string sq_start = "";
        private string sq_stop = "";
        /// <summary>
        /// Decimal buffer with 100 slots, allocated in the constructor before init_var runs.
        /// </summary>
        private decimal[] srzc;
        /// <summary>
        /// Backing field for ModuleType. It starts at the enum's zero value, so a form whose
        /// ModuleType is never set gets whichever Load-handler case that value matches, if any.
        /// </summary>
        private EnumModuleType pubModuleType = new EnumModuleType();
        /// <summary>
        /// One entry per report definition, in OrderNo order. Each entry carries the per-sheet
        /// state the form reads and writes: IsMust, IsVisible, IsLoadXML and IsLoadData directly,
        /// and the unsaved-changes and formula-check flags through FpSOperater. Entries are matched
        /// to sheets by BDH, but Save_SB_All and tsbExport_Click also index the list by sheet
        /// position for their progress text, so sheet i and entry i are expected to line up.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();
        /// <summary>
        /// Text snapshot of the balance sheet. init_var allocates 150 null slots, and LoadCWBB1
        /// replaces the whole array with what frmTS_SB_Extract.init_str_model returns, so its
        /// length after a load depends on that call.
        /// </summary>
        private string[] zcfzb;
        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged: the handler does nothing unless this is true, and
        /// it sets the flag back to false before loading. Because the flag starts false, sheet
        /// changes made while the spread is first built do not load data before the Shown handler
        /// sets it.
        /// </summary>
        private bool bIsClickSheet = false;
        #endregion

        #region 构造函数

        /// <summary>
        /// The designer controls must exist before init_var runs, and init_var reads
        /// PublicInfo.Sys_Comp, so the company settings have to be in place when the form is
        /// constructed.
        /// </summary>
        public frmTS_CW_SYDWKJZD_KX()
        {
            InitializeComponent();
            srzc = new decimal[100];
            init_var();
        }

        /// <summary>
        /// Read only by the Load handler, so a value set after the form has loaded does not change
        /// which toolbar buttons are shown.
        /// </summary>
        public EnumModuleType ModuleType
        {
            get
            {
                return pubModuleType;
            }
            set
            {
                pubModuleType = value;
            }
        }

        /// <summary>
        /// Picks the period bounds from the filing frequency and resets zcfzb. Being public, it can
        /// be called again to pick the bounds afresh; doing so also replaces any snapshot LoadCWBB1
        /// stored in zcfzb with an array of 150 null entries.
        /// </summary>
        public void init_var()
        {
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    {
                        sq_start = TS_SB_Date.MonthStartString; sq_stop = TS_SB_Date.MonthEndString;
                        break;
                    }
                case 2:
                    {
                        sq_start = TS_SB_Date.SeasonStartString;
                        sq_stop = TS_SB_Date.SeasonEndString;
                        break;
                    }
                case 3:
                    {
                        sq_start = TS_SB_Date.YearStartString; sq_stop = TS_SB_Date.YearEndString;
                        break;
                    }
                default:
                    {
                        sq_start = TS_SB_Date.MonthStartString; sq_stop = TS_SB_Date.MonthEndString;
                        break;
                    }
            }
            zcfzb = new string[150];
        }

        #endregion

        #region 文件列表操作
        /// <summary>
        /// 根据权限加载XML列表
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // The list is cleared in place rather than replaced, so any other holder of this same
            // list object sees it refilled. tsbSelect_Click assigns a fresh list before calling
            // this when it needs the old entries kept.
            pubXMLFileLst.Clear();

            List<TS_BB_BXX> LST_TS_BB_BXX = new List<TS_BB_BXX>();
            // Report definitions for this form's group. GetModelList is keyed by the group code,
            // and each returned row becomes one sheet entry.
            LST_TS_BB_BXX = BLLInstance.CreateTS_BB_BXX().GetModelList((int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX);

            // Sorting by OrderNo fixes the entry order, which the sheet building and the
            // index-based progress text depend on. LINQ's OrderBy is stable, so entries with equal
            // OrderNo keep the order GetModelList returned.
            LST_TS_BB_BXX = LST_TS_BB_BXX.OrderBy(r => r.OrderNo).ToList();

            for (int i = 0; i < LST_TS_BB_BXX.Count; i++)
            {
                // Each entry starts with neither layout nor data loaded, and IsVisible starts
                // equal to IsMust, so required reports start visible and optional ones can only
                // become visible through the selection loop below. The layout path joins the
                // startup folder, TaxService\BBBY and XmlPath: an XmlPath of sheet1.xml gives
                // <startup>\TaxService\BBBY\sheet1.xml, and Path.Combine returns a rooted XmlPath
                // unchanged.
                TS_XMLFileInfoEx xmlfile = new TS_XMLFileInfoEx
                {
                    TS_BB_BXX = LST_TS_BB_BXX[i],
                    PathAbsolute = System.IO.Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", LST_TS_BB_BXX[i].XmlPath),
                    IsMust = (LST_TS_BB_BXX[i].IsMust == 1 ? true : false),
                    IsVisible = (LST_TS_BB_BXX[i].IsMust == 1 ? true : false),
                    IsLoadXML = false,
                    IsLoadData = false
                };

                pubXMLFileLst.Add(xmlfile);
            }

            //由申报表信息表决定由哪些申报表可见
            string strSSSQ = string.Empty;
            // The period key for the selection lookup depends on the filing frequency. Any value
            // other than the three named cases falls back to the month string, as in the other
            // period switches of this form.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)enumCW_YJNBZ.月报:
                    {
                        strSSSQ = TS_SB_Date.MonthString;
                        break;
                    }
                case (int)enumCW_YJNBZ.季报:
                    {
                        strSSSQ = TS_SB_Date.SeasonString;
                        break;
                    }
                case (int)enumCW_YJNBZ.年报:
                    {
                        strSSSQ = TS_SB_Date.YearString;
                        break;
                    }
                default:
                    {
                        strSSSQ = TS_SB_Date.MonthString;
                        break;
                    }
            }

            // Saved selections for this taxpayer, report group and period. Each selected BDH makes
            // the first entry with that BDH visible. Entries without a selection keep their
            // IsMust-based visibility, so a selection can add an optional report but cannot hide a
            // required one, and with no saved selections only required reports are visible.
            List<TS_BB_BXXSel> LST_TS_BB_BXXSel = BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX, strSSSQ);
            for (int i = 0; i < LST_TS_BB_BXXSel.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (LST_TS_BB_BXXSel[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }

            }
        }


        /// <summary>
        /// 加载各个申报表（申报报表、填报说明、申报结果）
        /// </summary>
        /// <param name="inBDH"></param>
        private void Load_SB_Data(int inBDH)
        {
            // Every sheet's Tag must hold a boxed int BDH: this cast and the many like it in the
            // form unbox the Tag and fail on null or on any other type.
            SheetView sheet = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // The last sheet whose Tag equals inBDH wins. If none matches, the fresh SheetView
                // stays and the loaders write into a sheet that is not displayed.
                if ((int)this.fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sheet = this.fpSpread1.Sheets[i];
                }
            }

            // All entries with this BDH are checked before any flag is changed, so a missing
            // layout aborts the load with nothing marked as loaded.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                //获取申报表表格的数据
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // Data loading requires the XML layout of this sheet to be loaded first.
                    // Without it the cell positions used by the loaders do not exist, so this
                    // fails fast.
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw (new Exception("没有有加载XML"));
                    }
                }
            }

            // Only the first entry with this BDH matters here, because the loop returns or breaks
            // on it. When no entry has this BDH, neither loop stops the load and IsLoadData is
            // never set, so the matching loader runs again on every visit.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                //获取申报表表格的数据
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // The formula setting is re-applied on every visit, even when the data is
                    // already loaded and the method returns below.
                    ClassLib.FpSOperater.Load_FormulaEn(pubXMLFileLst, this.tsbFormula, this.fpSpread1, inBDH);
                    //加载数据
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    // Marked as loaded before the loader runs. If the loader throws, later visits
                    // will not retry and the sheet keeps its template contents.
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            // These are separate ifs, not a chain; only one matches because each BDH value is
            // distinct.
            if (inBDH == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET1)
            {
                LoadCWBB1(sheet);
            }
            if (inBDH == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET2)
            {
                LoadCWBB2(sheet);
            }
            if (inBDH == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET3)
            {
                LoadCWBB3(sheet);
            }
            if (inBDH == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET4)
            {
                LoadCWBB4(sheet);
            }
            if (inBDH == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET5)
            {
                LoadCWBB5(sheet);
            }
            if (inBDH == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET6)
            {
                LoadCWBB6(sheet);
            }
            if (inBDH == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET_07)
            {
                LoadCWBB7(sheet);
            }
            if (inBDH == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET_08)
            {
                LoadCWBB8(sheet);
            }
        }
        #endregion

        #region 加载表格数据

        /// <summary>
        /// Balance sheet loader. Every row from 5 to 32 has two line items: the left half uses
        /// columns 0–3 with the line number in column 1, the right half uses columns 4–7 with the
        /// line number in column 5. Stored rows are matched by line number (LC), not by position,
        /// so changing the template row order does not break loading.
        /// </summary>
        private void LoadCWBB1(SheetView sv)
        {
            // The same frequency switch opens every loader: ssqq is the period key used to find
            // the stored record and to show the status, and ssqz is the span text put in the
            // header. Unknown frequencies fall back to the month strings.
            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssqq = null;
            string ssqz = string.Empty;
            switch (YJNBZ)
            {
                case 1:
                    ssqq = TS_SB_Date.MonthString;
                    ssqz = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    ssqq = TS_SB_Date.SeasonString;
                    ssqz = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    ssqq = TS_SB_Date.YearString;
                    ssqz = TS_SB_Date.YearSpanString;
                    break;
                default:
                    ssqq = TS_SB_Date.MonthString;
                    ssqz = TS_SB_Date.MonthSpanString;
                    break;
            }

            // The header cells are written to fpSpread1.ActiveSheet, not to sv. They only land on
            // the right sheet while the sheet being loaded is the active one.
            fpSpread1.ActiveSheet.Cells[1, 6].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            // Substring(7) drops the first seven characters of the span string and keeps the rest.
            // When the filing frequency is not 1, 2 or 3, the monthly span string is used.
            fpSpread1.ActiveSheet.Cells[2, 6].Text = ssqz.ToString().Substring(7);
            // Taxpayer number and name fill the left header cells. Both values must be non-null,
            // since ToString is called on them.
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // Finds the master record by registration key, sheet code and period. Null means this
            // sheet was never saved for the period; the template then stays as built, apart from
            // the header cells written above.
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET1, ssqq);
            if (bsy != null)
            {
                // Restores the stored formula-check choice. When no stored record exists for the
                // period, checking defaults to on, in the else branch below.
                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    // Called directly with nulls so the flag is written for the active sheet even
                    // when Checked did not change and the event would not fire.
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows are fetched through a text filter built from the master key, for
                // example "BXH=42" when BXH is 42.
                IList<TS_CW_SYDWKJZD_KX_Zcfzb> Lst_cwbb = BLLFactory.BLLInstance.CreateTS_CW_SYDWKJZD_KX_Zcfzb().GetModelList("BXH=" + bsy.BXH);

                // Rows 5 to 32 inclusive, 28 rows with up to two items each. Every stored row is
                // compared against both the left and the right LC of each sheet row. If two stored
                // rows share an LC, the one later in the list wins because it is written last.
                for (int i = 5; i <= 32; i++)
                {
                    // A cell with no line number presumably yields 0 here. Stored rows never carry
                    // LC 0, because the save loop skips them.
                    int L = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int M = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                    for (int j = 0; j < Lst_cwbb.Count; j++)
                    {
                        if (Lst_cwbb[j].LC == L)
                        {
                            // Decimal ToString keeps the stored scale, so 1000.50 is written as
                            // 1000.50 and 1000 as 1000.
                            sv.Cells[i, 2].Text = Lst_cwbb[j].QMYE.ToString();
                            sv.Cells[i, 3].Text = Lst_cwbb[j].NCYE.ToString();
                        }
                        if (Lst_cwbb[j].LC == M)
                        {
                            sv.Cells[i, 6].Text = Lst_cwbb[j].QMYE.ToString();
                            sv.Cells[i, 7].Text = Lst_cwbb[j].NCYE.ToString();
                        }
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }

            // Keeps a text snapshot of the loaded balance sheet in zcfzb, taken after the stored
            // figures are filled in.
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 34);
            // The status display runs whether or not a stored record was found, with the same
            // period key used for the lookup.
            FpSOperater.DisplayBBZT(this.fpSpread1, ssqq);
        }

        /// <summary>
        /// Same flow as LoadCWBB1 on a one-column layout: header cells sit in column 2 of rows 1 to
        /// 3, and rows 5 to 57 each hold one item with its LC in column 1. Stored BYS and BNLJ go
        /// to columns 2 and 3, and this header has no date cell.
        /// </summary>
        private void LoadCWBB2(SheetView sv)
        {

            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssqq = null;
            string ssqz = string.Empty;
            switch (YJNBZ)
            {
                case 1:
                    ssqq = TS_SB_Date.MonthString;
                    ssqz = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    ssqq = TS_SB_Date.SeasonString;
                    ssqz = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    ssqq = TS_SB_Date.YearString;
                    ssqz = TS_SB_Date.YearSpanString;
                    break;
                default:
                    ssqq = TS_SB_Date.MonthString;
                    ssqz = TS_SB_Date.MonthSpanString;
                    break;
            }

            // The span text goes to row 3, column 2 here, where the balance sheet used row 2,
            // column 6; each loader writes the header at its own template's positions.
            fpSpread1.ActiveSheet.Cells[3, 2].Text = ssqz.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET2, ssqq);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_SYDWKJZD_KX_Srzcb_yb> Lst_cwbb = BLLFactory.BLLInstance.CreateTS_CW_SYDWKJZD_KX_Srzcb_yb().GetModelList("BXH=" + bsy.BXH);
                // A master record with no detail rows leaves the template values in place, while
                // the formula setting above is still restored from it.
                if (Lst_cwbb.Count > 0)
                {
                    for (int i = 5; i <= 57; i++)
                    {
                        int L = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        // As on the balance sheet, if two stored rows share an LC, the one later
                        // in the list wins.
                        for (int j = 0; j < Lst_cwbb.Count; j++)
                        {
                            if (Lst_cwbb[j].LC == L)
                            {
                                sv.Cells[i, 2].Text = Lst_cwbb[j].BYS.ToString();
                                sv.Cells[i, 3].Text = Lst_cwbb[j].BNLJ.ToString();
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
            FpSOperater.DisplayBBZT(this.fpSpread1, ssqq);
        }

        /// <summary>
        /// Same flow as LoadCWBB2 over rows 5 to 57, reading BNS and SNS instead. It also writes
        /// the stored XM text back into column 0, so captions saved by SaveSheet3 replace the
        /// template captions; LoadCWBB1, LoadCWBB2 and LoadCWBB4 leave column 0 untouched.
        /// </summary>
        private void LoadCWBB3(SheetView sv)
        {

            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssqq = null;
            string ssqz = string.Empty;
            switch (YJNBZ)
            {
                case 1:
                    ssqq = TS_SB_Date.MonthString;
                    ssqz = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    ssqq = TS_SB_Date.SeasonString;
                    ssqz = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    ssqq = TS_SB_Date.YearString;
                    ssqz = TS_SB_Date.YearSpanString;
                    break;
                default:
                    ssqq = TS_SB_Date.MonthString;
                    ssqz = TS_SB_Date.MonthSpanString;
                    break;
            }

            fpSpread1.ActiveSheet.Cells[3, 2].Text = ssqz.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET3, ssqq);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_SYDWKJZD_KX_Srzcb_nb> Lst_cwbb = BLLFactory.BLLInstance.CreateTS_CW_SYDWKJZD_KX_Srzcb_nb().GetModelList("BXH=" + bsy.BXH);
                if (Lst_cwbb.Count > 0)
                {
                    for (int i = 5; i <= 57; i++)
                    {
                        int L = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        for (int j = 0; j < Lst_cwbb.Count; j++)
                        {
                            if (Lst_cwbb[j].LC == L)
                            {
                                // The caption is replaced only for a row whose LC matches a stored
                                // entry, so rows without one keep their template caption.
                                sv.Cells[i, 0].Text = Lst_cwbb[j].XM.ToString();
                                sv.Cells[i, 2].Text = Lst_cwbb[j].BNS.ToString();
                                sv.Cells[i, 3].Text = Lst_cwbb[j].SNS.ToString();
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
            FpSOperater.DisplayBBZT(this.fpSpread1, ssqq);
        }

        /// <summary>
        /// Same flow over rows 5 to 51. It differs from LoadCWBB3 in the row range, in the
        /// LC-dependent column choice below and in not restoring the captions.
        /// </summary>
        private void LoadCWBB4(SheetView sv)
        {

            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssqq = null;
            string ssqz = string.Empty;
            switch (YJNBZ)
            {
                case 1:
                    ssqq = TS_SB_Date.MonthString;
                    ssqz = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    ssqq = TS_SB_Date.SeasonString;
                    ssqz = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    ssqq = TS_SB_Date.YearString;
                    ssqz = TS_SB_Date.YearSpanString;
                    break;
                default:
                    ssqq = TS_SB_Date.MonthString;
                    ssqz = TS_SB_Date.MonthSpanString;
                    break;
            }

            fpSpread1.ActiveSheet.Cells[3, 2].Text = ssqz.ToString().Substring(7);
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET4, ssqq);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_SYDWKJZD_KX_Czbzsrzcb> Lst_cwbb = BLLFactory.BLLInstance.CreateTS_CW_SYDWKJZD_KX_Czbzsrzcb().GetModelList("BXH=" + bsy.BXH);
                if (Lst_cwbb.Count > 0)
                {
                    for (int i = 5; i <= 51; i++)
                    {
                        int L = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        // For line numbers 14 and below, and 41 and above, only the current-year
                        // column (BNS) is restored. Lines 15–40 also restore the prior-year column
                        // (SNS).
                        if (L >= 41 || L <= 14)
                        {
                            // Example: a row with LC 10 or LC 41 gets only column 2, so the SNS
                            // value stored for it stays out of the sheet, although SaveSheet4
                            // writes SNS for every row with a nonzero LC. A row with LC 20 gets
                            // both columns.
                            for (int j = 0; j < Lst_cwbb.Count; j++)
                            {
                                if (Lst_cwbb[j].LC == L)
                                {
                                    sv.Cells[i, 2].Text = Lst_cwbb[j].BNS.ToString();
                                }
                            }
                        }
                        else
                        {
                            for (int j = 0; j < Lst_cwbb.Count; j++)
                            {
                                if (Lst_cwbb[j].LC == L)
                                {
                                    sv.Cells[i, 2].Text = Lst_cwbb[j].BNS.ToString();
                                    sv.Cells[i, 3].Text = Lst_cwbb[j].SNS.ToString();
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
            FpSOperater.DisplayBBZT(this.fpSpread1, ssqq);
        }
        /// <summary>
        /// Loads a single-record text sheet keyed by the current calendar year instead of the
        /// filing period. Only the first stored record is read; SaveSheet5 writes exactly one, with
        /// LC 1.
        /// </summary>
        private void LoadCWBB5(SheetView sv)
        {

            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssqq = null;
            string ssqz = string.Empty;
            switch (YJNBZ)
            {
                case 1:
                    ssqq = TS_SB_Date.MonthString;
                    ssqz = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    ssqq = TS_SB_Date.SeasonString;
                    ssqz = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    ssqq = TS_SB_Date.YearString;
                    ssqz = TS_SB_Date.YearSpanString;
                    break;
                default:
                    ssqq = TS_SB_Date.MonthString;
                    break;
            }

            // The year is written to the active sheet's cell [2,1] first. When a stored record
            // exists and sv is the active sheet, that cell is then overwritten with the saved
            // BSND, so the saved year wins over today's.
            fpSpread1.ActiveSheet.Cells[2, 1].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[1, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // The audit report and the sheets after it are keyed by the calendar year of
            // DateTime.Now, not by the filing period. Data entered near a year boundary is
            // therefore stored under the year in which it is saved.
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET5, DateTime.Now.ToString("yyyy"));
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_SYDWKJZD_KX_SJBG> Lst_cwbb = BLLFactory.BLLInstance.CreateTS_CW_SYDWKJZD_KX_SJBG().GetModelList("BXH=" + bsy.BXH);
                if (Lst_cwbb.Count > 0)
                {
                    // Each stored field goes to the cell SaveSheet5 reads it from. Every one of
                    // them except BSND is also a cell Check_Data requires for this sheet.
                    sv.Cells[2, 1].Text = Lst_cwbb[0].BSND.ToString();
                    sv.Cells[3, 1].Text = Lst_cwbb[0].SJQKJYJ_MC.ToString();
                    sv.Cells[3, 3].Text = Lst_cwbb[0].KJSSWS.ToString();
                    sv.Cells[4, 1].Text = Lst_cwbb[0].BGBH.ToString();
                    sv.Cells[4, 3].Text = Lst_cwbb[0].ZCKJSQZ.ToString();
                    sv.Cells[5, 0].Text = Lst_cwbb[0].BZ.ToString();
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            // ssqq is still the filing-period string here, while the record above was looked up by
            // calendar year.
            FpSOperater.DisplayBBZT(this.fpSpread1, ssqq);
        }

        /// <summary>
        /// Same single-record, calendar-year flow as LoadCWBB5 for eight text blocks. They sit in
        /// column 0 on every second row from 5 to 19, the same cells Check_Data requires and
        /// SaveSheet6 reads.
        /// </summary>
        private void LoadCWBB6(SheetView sv)
        {

            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssqq = null;
            string ssqz = string.Empty;
            switch (YJNBZ)
            {
                case 1:
                    ssqq = TS_SB_Date.MonthString;
                    ssqz = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    ssqq = TS_SB_Date.SeasonString;
                    ssqz = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    ssqq = TS_SB_Date.YearString;
                    ssqz = TS_SB_Date.YearSpanString;
                    break;
                default:
                    ssqq = TS_SB_Date.MonthString;
                    break;
            }

            fpSpread1.ActiveSheet.Cells[2, 1].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[1, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET6, DateTime.Now.ToString("yyyy"));
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_SYDWKJZD_KX_KJFZ> Lst_cwbb = BLLFactory.BLLInstance.CreateTS_CW_SYDWKJZD_KX_KJFZ().GetModelList("BXH=" + bsy.BXH);
                if (Lst_cwbb.Count > 0)
                {
                    // V1 to V8 are assigned without ToString. BSND is stored by SaveSheet6 but not
                    // written back here, so cell [2,1] keeps the current year set above.
                    sv.Cells[5, 0].Text = Lst_cwbb[0].V1;
                    sv.Cells[7, 0].Text = Lst_cwbb[0].V2;
                    sv.Cells[9, 0].Text = Lst_cwbb[0].V3;
                    sv.Cells[11, 0].Text = Lst_cwbb[0].V4;
                    sv.Cells[13, 0].Text = Lst_cwbb[0].V5;
                    sv.Cells[15, 0].Text = Lst_cwbb[0].V6;
                    sv.Cells[17, 0].Text = Lst_cwbb[0].V7;
                    sv.Cells[19, 0].Text = Lst_cwbb[0].V8;
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(this.fpSpread1, ssqq);
        }

        /// <summary>
        /// Loads the summary sheet: the year, taxpayer number and name go to column 7 of rows 3, 1
        /// and 2, and the stored records fill the amount grid by position. The master record is
        /// keyed by calendar year, as in LoadCWBB5.
        /// </summary>
        private void LoadCWBB7(SheetView sv)
        {

            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssqq = null;
            string ssqz = string.Empty;
            switch (YJNBZ)
            {
                case 1:
                    ssqq = TS_SB_Date.MonthString;
                    ssqz = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    ssqq = TS_SB_Date.SeasonString;
                    ssqz = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    ssqq = TS_SB_Date.YearString;
                    ssqz = TS_SB_Date.YearSpanString;
                    break;
                default:
                    ssqq = TS_SB_Date.MonthString;
                    break;
            }

            fpSpread1.ActiveSheet.Cells[3, 7].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 7].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 7].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET_07, DateTime.Now.ToString("yyyy"));
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_SYDWKJZD_KX_FZZHZB_ZB> Lst_cwbb = BLLFactory.BLLInstance.CreateTS_CW_SYDWKJZD_KX_FZZHZB_ZB().GetModelList("BXH=" + bsy.BXH);
                if (Lst_cwbb.Count > 0)
                {
                    // Stored rows map to sheet rows 8 onward in list order. Row i of the list goes
                    // to sheet row i + 8, and columns 10–56 hold the COL fields in declaration
                    // order.
                    for (int i = 0; i < Lst_cwbb.Count; i++)
                    {
                        {
                            // Only amounts are restored. XMMC, which SaveSheet7 stores from column
                            // 1, is not written back, so column 1 keeps its template text.
                            // Example: a list of 6 records fills sheet rows 8 to 13, the rows
                            // Check_Data checks on this sheet.
                            sv.Cells[i + 8, 10].Text = Lst_cwbb[i].COL1_1.ToString();
                            sv.Cells[i + 8, 11].Text = Lst_cwbb[i].COL1_2.ToString();
                            sv.Cells[i + 8, 12].Text = Lst_cwbb[i].COL1_3.ToString();
                            sv.Cells[i + 8, 13].Text = Lst_cwbb[i].COL2_1.ToString();
                            sv.Cells[i + 8, 14].Text = Lst_cwbb[i].COL2_2.ToString();
                            sv.Cells[i + 8, 15].Text = Lst_cwbb[i].COL2_3.ToString();
                            sv.Cells[i + 8, 16].Text = Lst_cwbb[i].COL2_4.ToString();
                            sv.Cells[i + 8, 17].Text = Lst_cwbb[i].COL2_5.ToString();
                            sv.Cells[i + 8, 18].Text = Lst_cwbb[i].COL2_6.ToString();
                            sv.Cells[i + 8, 19].Text = Lst_cwbb[i].COL2_7.ToString();
                            sv.Cells[i + 8, 20].Text = Lst_cwbb[i].COL2_8.ToString();
                            sv.Cells[i + 8, 21].Text = Lst_cwbb[i].COL3_1.ToString();
                            sv.Cells[i + 8, 22].Text = Lst_cwbb[i].COL3_2.ToString();
                            sv.Cells[i + 8, 23].Text = Lst_cwbb[i].COL4_1.ToString();
                            sv.Cells[i + 8, 24].Text = Lst_cwbb[i].COL4_2.ToString();
                            sv.Cells[i + 8, 25].Text = Lst_cwbb[i].COL4_3.ToString();
                            sv.Cells[i + 8, 26].Text = Lst_cwbb[i].COL5_1.ToString();
                            sv.Cells[i + 8, 27].Text = Lst_cwbb[i].COL5_2.ToString();
                            sv.Cells[i + 8, 28].Text = Lst_cwbb[i].COL5_3.ToString();
                            sv.Cells[i + 8, 29].Text = Lst_cwbb[i].COL5_4.ToString();
                            sv.Cells[i + 8, 30].Text = Lst_cwbb[i].COL6_1.ToString();
                            sv.Cells[i + 8, 31].Text = Lst_cwbb[i].COL6_2.ToString();
                            sv.Cells[i + 8, 32].Text = Lst_cwbb[i].COL6_3.ToString();
                            sv.Cells[i + 8, 33].Text = Lst_cwbb[i].COL6_4.ToString();
                            sv.Cells[i + 8, 34].Text = Lst_cwbb[i].COL6_5.ToString();
                            sv.Cells[i + 8, 35].Text = Lst_cwbb[i].COL6_6.ToString();
                            sv.Cells[i + 8, 36].Text = Lst_cwbb[i].COL6_7.ToString();
                            sv.Cells[i + 8, 37].Text = Lst_cwbb[i].COL6_8.ToString();
                            sv.Cells[i + 8, 38].Text = Lst_cwbb[i].COL6_9.ToString();
                            sv.Cells[i + 8, 39].Text = Lst_cwbb[i].COL6_10.ToString();
                            sv.Cells[i + 8, 40].Text = Lst_cwbb[i].COL6_11.ToString();
                            sv.Cells[i + 8, 41].Text = Lst_cwbb[i].COL6_12.ToString();
                            sv.Cells[i + 8, 42].Text = Lst_cwbb[i].COL6_13.ToString();
                            sv.Cells[i + 8, 43].Text = Lst_cwbb[i].COL6_14.ToString();
                            sv.Cells[i + 8, 44].Text = Lst_cwbb[i].COL6_15.ToString();
                            sv.Cells[i + 8, 45].Text = Lst_cwbb[i].COL6_16.ToString();
                            sv.Cells[i + 8, 46].Text = Lst_cwbb[i].COL6_17.ToString();
                            sv.Cells[i + 8, 47].Text = Lst_cwbb[i].COL6_18.ToString();
                            sv.Cells[i + 8, 48].Text = Lst_cwbb[i].COL6_19.ToString();
                            sv.Cells[i + 8, 49].Text = Lst_cwbb[i].COL6_20.ToString();
                            sv.Cells[i + 8, 50].Text = Lst_cwbb[i].COL6_21.ToString();
                            sv.Cells[i + 8, 51].Text = Lst_cwbb[i].COL7_0.ToString();
                            sv.Cells[i + 8, 52].Text = Lst_cwbb[i].COL7_1.ToString();
                            sv.Cells[i + 8, 53].Text = Lst_cwbb[i].COL8_0.ToString();
                            sv.Cells[i + 8, 54].Text = Lst_cwbb[i].COL8_1.ToString();
                            sv.Cells[i + 8, 55].Text = Lst_cwbb[i].COL9_0.ToString();
                            sv.Cells[i + 8, 56].Text = Lst_cwbb[i].COL9_1.ToString();
                        }
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(this.fpSpread1, ssqq);
        }

        /// <summary>
        /// Loads the variable-length detail sheet. Header values go to column 2 of rows 1 to 3, and
        /// each stored record fills one row from 8 down, with its text fields in columns 1 to 9 and
        /// amounts in columns 10 to 56. Example: 3 stored records call Add_Line twice, so the data
        /// rows are 8, 9 and 10.
        /// </summary>
        private void LoadCWBB8(SheetView sv)
        {

            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ssqq = null;
            string ssqz = string.Empty;
            switch (YJNBZ)
            {
                case 1:
                    ssqq = TS_SB_Date.MonthString;
                    ssqz = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    ssqq = TS_SB_Date.SeasonString;
                    ssqz = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    ssqq = TS_SB_Date.YearString;
                    ssqz = TS_SB_Date.YearSpanString;
                    break;
                default:
                    ssqq = TS_SB_Date.MonthString;
                    break;
            }

            fpSpread1.ActiveSheet.Cells[3, 2].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET_08, DateTime.Now.ToString("yyyy"));
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_CW_SYDWKJZD_KX_FZZHZB_FB> Lst_cwbb = BLLFactory.BLLInstance.CreateTS_CW_SYDWKJZD_KX_FZZHZB_FB().GetModelList("BXH=" + bsy.BXH);
                if (Lst_cwbb.Count > 0)
                {
                    for (int i = 0; i < Lst_cwbb.Count; i++)
                    {
                        // The template has one data row. Each stored row after the first adds a
                        // row through Add_Line, so the sheet grows to fit the list. Add_Line works
                        // on the active sheet, so this sheet must be the active one.
                        if (i >= 1)
                        {
                            this.Add_Line();
                        }
                        // Row i of the list lands on sheet row i + 8 only after Add_Line has made
                        // room. Add_Line blanks the new row and renumbers column 0, and the values
                        // written here then replace its blanks and zeros.
                        sv.Cells[i + 8, 1].Text = Lst_cwbb[i].XMMC.ToString();
                        sv.Cells[i + 8, 2].Text = Lst_cwbb[i].XMBH.ToString();
                        sv.Cells[i + 8, 3].Text = Lst_cwbb[i].YFXS.ToString();
                        sv.Cells[i + 8, 4].Text = Lst_cwbb[i].ZBHFYHZC.ToString();
                        sv.Cells[i + 8, 5].Text = Lst_cwbb[i].XMSSZT.ToString();
                        sv.Cells[i + 8, 6].Text = Lst_cwbb[i].WTYSTSFCZGL.ToString();
                        sv.Cells[i + 8, 7].Text = Lst_cwbb[i].SFWTJW.ToString();
                        sv.Cells[i + 8, 8].Text = Lst_cwbb[i].YFCG.ToString();
                        sv.Cells[i + 8, 9].Text = Lst_cwbb[i].YFCGZSH.ToString();
                        sv.Cells[i + 8, 10].Text = Lst_cwbb[i].COL1_1.ToString();
                        sv.Cells[i + 8, 11].Text = Lst_cwbb[i].COL1_2.ToString();
                        sv.Cells[i + 8, 12].Text = Lst_cwbb[i].COL1_3.ToString();
                        sv.Cells[i + 8, 13].Text = Lst_cwbb[i].COL2_1.ToString();
                        sv.Cells[i + 8, 14].Text = Lst_cwbb[i].COL2_2.ToString();
                        sv.Cells[i + 8, 15].Text = Lst_cwbb[i].COL2_3.ToString();
                        sv.Cells[i + 8, 16].Text = Lst_cwbb[i].COL2_4.ToString();
                        sv.Cells[i + 8, 17].Text = Lst_cwbb[i].COL2_5.ToString();
                        sv.Cells[i + 8, 18].Text = Lst_cwbb[i].COL2_6.ToString();
                        sv.Cells[i + 8, 19].Text = Lst_cwbb[i].COL2_7.ToString();
                        sv.Cells[i + 8, 20].Text = Lst_cwbb[i].COL2_8.ToString();
                        sv.Cells[i + 8, 21].Text = Lst_cwbb[i].COL3_1.ToString();
                        sv.Cells[i + 8, 22].Text = Lst_cwbb[i].COL3_2.ToString();
                        sv.Cells[i + 8, 23].Text = Lst_cwbb[i].COL4_1.ToString();
                        sv.Cells[i + 8, 24].Text = Lst_cwbb[i].COL4_2.ToString();
                        sv.Cells[i + 8, 25].Text = Lst_cwbb[i].COL4_3.ToString();
                        sv.Cells[i + 8, 26].Text = Lst_cwbb[i].COL5_1.ToString();
                        sv.Cells[i + 8, 27].Text = Lst_cwbb[i].COL5_2.ToString();
                        sv.Cells[i + 8, 28].Text = Lst_cwbb[i].COL5_3.ToString();
                        sv.Cells[i + 8, 29].Text = Lst_cwbb[i].COL5_4.ToString();
                        sv.Cells[i + 8, 30].Text = Lst_cwbb[i].COL6_1.ToString();
                        sv.Cells[i + 8, 31].Text = Lst_cwbb[i].COL6_2.ToString();
                        sv.Cells[i + 8, 32].Text = Lst_cwbb[i].COL6_3.ToString();
                        sv.Cells[i + 8, 33].Text = Lst_cwbb[i].COL6_4.ToString();
                        sv.Cells[i + 8, 34].Text = Lst_cwbb[i].COL6_5.ToString();
                        sv.Cells[i + 8, 35].Text = Lst_cwbb[i].COL6_6.ToString();
                        sv.Cells[i + 8, 36].Text = Lst_cwbb[i].COL6_7.ToString();
                        sv.Cells[i + 8, 37].Text = Lst_cwbb[i].COL6_8.ToString();
                        sv.Cells[i + 8, 38].Text = Lst_cwbb[i].COL6_9.ToString();
                        sv.Cells[i + 8, 39].Text = Lst_cwbb[i].COL6_10.ToString();
                        sv.Cells[i + 8, 40].Text = Lst_cwbb[i].COL6_11.ToString();
                        sv.Cells[i + 8, 41].Text = Lst_cwbb[i].COL6_12.ToString();
                        sv.Cells[i + 8, 42].Text = Lst_cwbb[i].COL6_13.ToString();
                        sv.Cells[i + 8, 43].Text = Lst_cwbb[i].COL6_14.ToString();
                        sv.Cells[i + 8, 44].Text = Lst_cwbb[i].COL6_15.ToString();
                        sv.Cells[i + 8, 45].Text = Lst_cwbb[i].COL6_16.ToString();
                        sv.Cells[i + 8, 46].Text = Lst_cwbb[i].COL6_17.ToString();
                        sv.Cells[i + 8, 47].Text = Lst_cwbb[i].COL6_18.ToString();
                        sv.Cells[i + 8, 48].Text = Lst_cwbb[i].COL6_19.ToString();
                        sv.Cells[i + 8, 49].Text = Lst_cwbb[i].COL6_20.ToString();
                        sv.Cells[i + 8, 50].Text = Lst_cwbb[i].COL6_21.ToString();
                        sv.Cells[i + 8, 51].Text = Lst_cwbb[i].COL7_0.ToString();
                        sv.Cells[i + 8, 52].Text = Lst_cwbb[i].COL7_1.ToString();
                        sv.Cells[i + 8, 53].Text = Lst_cwbb[i].COL8_0.ToString();
                        sv.Cells[i + 8, 54].Text = Lst_cwbb[i].COL8_1.ToString();
                        sv.Cells[i + 8, 55].Text = Lst_cwbb[i].COL9_0.ToString();
                        sv.Cells[i + 8, 56].Text = Lst_cwbb[i].COL9_1.ToString();
                    }
                    // Runs after all rows are filled, so the lock on the research-result column
                    // (8) reflects the stored status. "未完成" clears and locks the column, and "已完成"
                    // unlocks it.
                    for (int i = 0; i < Lst_cwbb.Count; i++)
                    {
                        if (Lst_cwbb[i].XMSSZT.ToString() == "未完成")
                        {
                            sv.Cells[8 + i, 8].Text = "";
                            sv.Cells[8 + i, 8].Locked = true;
                            sv.Cells[8 + i, 8].BackColor = Color.FromArgb(238, 238, 238);
                        }
                        else if (Lst_cwbb[i].XMSSZT.ToString() == "已完成")
                        {
                            sv.Cells[8 + i, 8].Locked = false;
                            sv.Cells[8 + i, 8].BackColor = Color.FromArgb(255, 255, 255);
                        }
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(this.fpSpread1, ssqq);
        }
        #endregion

        #region 保存指定申报表
        /// <summary>
        /// Checks run only while formula checking is on. With it off, every sheet passes and is
        /// saved without checks. The first failure shows a message, moves to the cell and returns
        /// false, so only one problem is reported at a time.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            if (tsbFormula.Checked)
            {
                if ((int)sv.Tag == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET1)
                {
                    // The total row (sheet row 32) must balance: the left ending and opening
                    // totals must equal the right ones in columns 6 and 7. Example: 1,000.00 in
                    // column 2 and 999.99 in column 6 blocks the save.
                    if (ClassLib.TS_DataConvert.GetDecimalFromCellText(sv.Cells[32, 2].Text) != ClassLib.TS_DataConvert.GetDecimalFromCellText(sv.Cells[32, 6].Text)
                       || ClassLib.TS_DataConvert.GetDecimalFromCellText(sv.Cells[32, 3].Text) != ClassLib.TS_DataConvert.GetDecimalFromCellText(sv.Cells[32, 7].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n21行数据不等于47行数据");
                        return false;
                    }
                }
                // The report sheet requires all five text cells SaveSheet5 stores apart from BSND,
                // checked in reading order. Trim makes whitespace-only input count as empty.
                if ((int)sv.Tag == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET5)
                {
                    if (sv.Cells[3, 1].Text.Trim() == "" || sv.Cells[3, 1].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n审计情况及意见不允许为空！");
                        // SetActiveCell acts on sv, which during Save_SB_All need not be the sheet
                        // on screen; that caller switches to the failing sheet afterwards, so the
                        // focused cell becomes visible.
                        sv.SetActiveCell(3, 1);
                        return false;
                    }
                    if (sv.Cells[3, 3].Text.Trim() == "" || sv.Cells[3, 3].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n审计会计师事务所不允许为空！");
                        sv.SetActiveCell(3, 3);
                        return false;
                    }
                    if (sv.Cells[4, 1].Text.Trim() == "" || sv.Cells[4, 1].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n报告编号不允许为空！");
                        sv.SetActiveCell(4, 1);
                        return false;
                    }
                    if (sv.Cells[4, 3].Text.Trim() == "" || sv.Cells[4, 3].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n签字注册会计师不允许为空！");
                        sv.SetActiveCell(4, 3);
                        return false;
                    }
                    if (sv.Cells[5, 0].Text.Trim() == "" || sv.Cells[5, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n审计报告内容不允许为空！");
                        sv.SetActiveCell(5, 0);
                        return false;
                    }
                }
                // All eight text blocks in column 0 of rows 5, 7 and so on up to 19 are required,
                // the cells LoadCWBB6 fills and SaveSheet6 reads. The first empty one is reported
                // and focused.
                if ((int)sv.Tag == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET6)
                {
                    if(sv.Cells[5, 0].Text.Trim()=="" || sv.Cells[5, 0].Text.Trim()==string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(5, 0);
                        return false;
                    }
                    if (sv.Cells[7, 0].Text.Trim() == "" || sv.Cells[7, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(7, 0);
                        return false;
                    }
                    if (sv.Cells[9, 0].Text.Trim() == "" || sv.Cells[9, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(9, 0);
                        return false;
                    }
                    if (sv.Cells[11, 0].Text.Trim() == "" || sv.Cells[11, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(11, 0);
                        return false;
                    }
                    if (sv.Cells[13, 0].Text.Trim() == "" || sv.Cells[13, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(13, 0);
                        return false;
                    }
                    if (sv.Cells[15, 0].Text.Trim() == "" || sv.Cells[15, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(15, 0);
                        return false;
                    }
                    if (sv.Cells[17, 0].Text.Trim() == "" || sv.Cells[17, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(17, 0);
                        return false;
                    }
                    if (sv.Cells[19, 0].Text.Trim() == "" || sv.Cells[19, 0].Text.Trim() == string.Empty)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值,请输入！");
                        sv.SetActiveCell(19, 0);
                        return false;
                    }
                }
                if ((int)sv.Tag == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET_07)
                {
                    // On the research expense summary sheet, rows 8–13 and every column from 10 to
                    // the last must be non-empty. Cells cleared by the reset are set to "0.00", so
                    // they pass.
                    for (int i = 8; i <= 13; i++)
                    {
                        // Example: with 57 columns this checks columns 10 to 56 on six rows, 282
                        // cells, and stops at the first empty one.
                        for (int j = 10; j < sv.ColumnCount; j++)
                        {
                            if (sv.Cells[i, j].Text.Trim() == "" || sv.Cells[i, j].Text.Trim() == string.Empty)
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值，请填写！");
                                sv.SetActiveCell(i, j);
                                return false;
                            }
                        }
                    }
                }
                if ((int)sv.Tag == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET_08)
                {
                    // The detail sheet checks every row from 8 to RowCount − 1, so rows added by
                    // Add_Line are included.
                    for (int i = 8; i < sv.RowCount; i++)
                    {
                        for (int j = 10; j < sv.ColumnCount; j++)
                        {
                            if (sv.Cells[i, j].Text.Trim() == "" || sv.Cells[i, j].Text.Trim() == string.Empty)
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n存在空值，请填写！");
                                sv.SetActiveCell(i, j);
                                return false;
                            }
                        }
                    }
                }
                // This second pass starts only after every amount cell has passed, so an empty
                // amount in the last row is reported before an empty name in the first. Within a
                // row the text columns are checked from left to right.
                if ((int)sv.Tag == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET_08)
                {
                    for (int i = 8; i < sv.RowCount; i++)
                    {
                        if (sv.Cells[i, 1].Text.Trim() == "" || sv.Cells[i, 1].Text.Trim() == string.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n项目名称存在空值，请填写！");
                            sv.SetActiveCell(i, 1);
                            return false;
                        }
                        if (sv.Cells[i, 2].Text.Trim() == "" || sv.Cells[i, 2].Text.Trim() == string.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n项目编号存在空值，请填写！");
                            sv.SetActiveCell(i, 2);
                            return false;
                        }
                        if (sv.Cells[i, 3].Text.Trim() == "" || sv.Cells[i, 3].Text.Trim() == string.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n研发形式存在空值，请填写！");
                            sv.SetActiveCell(i, 3);
                            return false;
                        }
                        if (sv.Cells[i, 4].Text.Trim() == "" || sv.Cells[i, 4].Text.Trim() == string.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n资本化、费用化支出选项存在空值，请填写！");
                            sv.SetActiveCell(i, 4);
                            return false;
                        }
                        if (sv.Cells[i, 5].Text.Trim() == "" || sv.Cells[i, 5].Text.Trim() == string.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n项目实施状态存在空值，请填写！");
                            sv.SetActiveCell(i, 5);
                            return false;
                        }
                        // Both relationship columns (6 and 7) are required only when the research
                        // form is "委托研发".
                        if (sv.Cells[i, 3].Text.Trim() == "委托研发")
                        {
                            if (sv.Cells[i, 6].Text.Trim() == "" || sv.Cells[i, 6].Text.Trim() == string.Empty)
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n委托方与受托方是否存在关联关系选项存在空值，请填写！");
                                sv.SetActiveCell(i, 6);
                                return false;
                            }
                            if (sv.Cells[i, 7].Text.Trim() == "" || sv.Cells[i, 7].Text.Trim() == string.Empty)
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n是否委托境外选项存在空值，请填写！");
                                sv.SetActiveCell(i, 7);
                                return false;
                            }
                        }
                        // The research result in column 8 is required only for rows marked "已完成".
                        // For other statuses the cell is locked and cleared.
                        if (sv.Cells[i, 5].Text.Trim() == "已完成")
                        {
                            if (sv.Cells[i, 8].Text.Trim() == "" || sv.Cells[i, 8].Text.Trim() == string.Empty)
                            {
                                MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n研发成果存在空值，请填写！");
                                sv.SetActiveCell(i, 8);
                                return false;
                            }
                        }
                        // Column 9 is required on every row, whatever status column 5 holds.
                        if (sv.Cells[i, 9].Text.Trim() == "" || sv.Cells[i, 9].Text.Trim() == string.Empty)
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n研发成果证书号存在空值，请填写！");
                            sv.SetActiveCell(i, 9);
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 保存当前选项卡申报表
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited, so its value is validated and saved.
            this.fpSpread1.StopCellEditing();

            try
            {

                // A failed check returns before anything is written and before the editing flag is
                // cleared.
                if(!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }
                // Only the active sheet is validated and saved; its Tag picks one of eight save
                // methods.
                if ((int)this.fpSpread1.ActiveSheet.Tag == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET1)
                {
                    this.SaveSheet1(fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET2)
                {
                    this.SaveSheet2(fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET3)
                {
                    this.SaveSheet3(fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET4)
                {
                    this.SaveSheet4(fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET5)
                {
                    this.SaveSheet5(fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET6)
                {
                    this.SaveSheet6(fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET_07)
                {
                    this.SaveSheet7(fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET_08)
                {
                    this.SaveSheet8(fpSpread1.ActiveSheet);
                }
                MessageEx.ShowOkMsg("保存成功！");
                // Clears the unsaved-changes flag only after a save with no exception.
                // tsbDeclare_Click refuses to declare while the flag is set.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)this.fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                // Any exception from a save method lands here and leaves the unsaved-changes flag
                // set, so declaring stays blocked until a save succeeds.
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // Logged even when the check or the save failed.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-事业单位会计制度-科学事业单位-保存数据");
        }

        /// <summary>
        /// Creates the master record (BSY) for the period on first save, then reads it back to
        /// obtain its generated BXH. The detail rows are then replaced as a whole by DeleteAddTran,
        /// so rows removed from the sheet disappear from storage too.
        /// </summary>
        private void SaveSheet1(SheetView sheet)
        {
            // The sheet's Tag picks the file entry whose formula-check flag is stored with the
            // master record.
            int inBDH = (int)sheet.Tag;
            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string Ssqq = null;
            // Same period choice as LoadCWBB1, so a save lands on the record that load reads.
            // Unknown frequencies use the month string.
            switch (YJNBZ)
            {
                case 1:
                    Ssqq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    Ssqq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    Ssqq = TS_SB_Date.YearString;
                    break;
                default:
                    Ssqq = TS_SB_Date.MonthString;
                    break;
            }

            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET1, Ssqq);
            if (bsy == null)
            {
                // A new master record gets the taxpayer number, registration key, sheet code,
                // period, the current time as LRSJ, empty QSSJ and JZSJ strings and the current
                // formula flag.
                TS_BB_BSY new_bsy_master = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET1,
                    SSSQ = Ssqq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = ClassLib.FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                // BXH is not set on the new object, so the record is fetched again to learn the
                // key it was given.
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(new_bsy_master);

                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET1, Ssqq);
            }
            // If the record still cannot be found after Add, no detail rows are written, but the
            // log entry and status display below still run.
            if (bsy != null)
            {
                // The formula-check flag is written again even for a record just created with the
                // same value, so an existing record picks up the current setting.
                bsy.SFGSJY = ClassLib.FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);

                List<TS_CW_SYDWKJZD_KX_Zcfzb> Lst_cwbb = new List<TS_CW_SYDWKJZD_KX_Zcfzb>();
                // The left half goes first, then the right half, so the stored rows are the left
                // items from top to bottom followed by the right items. Example: 28 sheet rows
                // with a nonzero LC on each side give 56 stored rows.
                for (int i = 5; i <= 32; i++)
                {
                    TS_CW_SYDWKJZD_KX_Zcfzb new_cwbb = new TS_CW_SYDWKJZD_KX_Zcfzb();
                    new_cwbb = new TS_CW_SYDWKJZD_KX_Zcfzb
                    {
                        BXH = bsy.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = ClassLib.TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        QMYE = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        NCYE = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    // Rows without a line number, such as headings, are skipped. Both halves go
                    // into one list, told apart only by LC, so line numbers must be unique across
                    // the two halves.
                    if (new_cwbb.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    Lst_cwbb.Add(new_cwbb);

                }
                for (int i = 5; i <= 32; i++)
                {
                    TS_CW_SYDWKJZD_KX_Zcfzb new_cwbb = new TS_CW_SYDWKJZD_KX_Zcfzb();
                    new_cwbb = new TS_CW_SYDWKJZD_KX_Zcfzb
                    {
                        BXH = bsy.BXH,
                        XM = sheet.Cells[i, 4].Text.Trim(),
                        LC = ClassLib.TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        QMYE = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        NCYE = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text)
                    };
                    if (new_cwbb.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    Lst_cwbb.Add(new_cwbb);
                }
                // The whole list is written under one BXH. When no row has a nonzero LC, an empty
                // list is still passed.
                BLLFactory.BLLInstance.CreateTS_CW_SYDWKJZD_KX_Zcfzb().DeleteAddTran(bsy.BXH, Lst_cwbb);
            }
            // This entry is written on every call, so a save from tsbSave_Click logs both here and
            // in that handler.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-事业单位会计制度-资产负债表-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, Ssqq);

        }

        /// <summary>
        /// Same create-or-update flow as SaveSheet1 on a single half: rows 5 to 57, storing XM, LC,
        /// BYS and BNLJ from columns 0 to 3 and skipping rows whose LC is 0.
        /// </summary>
        private void SaveSheet2(SheetView sheet)
        {
            int inBDH = (int)sheet.Tag;
            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string Ssqq = null;
            switch (YJNBZ)
            {
                case 1:
                    Ssqq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    Ssqq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    Ssqq = TS_SB_Date.YearString;
                    break;
                default:
                    Ssqq = TS_SB_Date.MonthString;
                    break;
            }

            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET2, Ssqq);
            if (bsy == null)
            {
                TS_BB_BSY new_bsy_master = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET2,
                    SSSQ = Ssqq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = ClassLib.FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(new_bsy_master);

                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET2, Ssqq);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = ClassLib.FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);
                List<TS_CW_SYDWKJZD_KX_Srzcb_yb> Lst_cwbb = new List<TS_CW_SYDWKJZD_KX_Srzcb_yb>();
                for (int i = 5; i <= 57; i++)
                {
                    TS_CW_SYDWKJZD_KX_Srzcb_yb new_cwbb = new TS_CW_SYDWKJZD_KX_Srzcb_yb();
                    new_cwbb = new TS_CW_SYDWKJZD_KX_Srzcb_yb
                    {
                        BXH = bsy.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = ClassLib.TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        BYS = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BNLJ = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    if (new_cwbb.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    Lst_cwbb.Add(new_cwbb);
                }
                BLLFactory.BLLInstance.CreateTS_CW_SYDWKJZD_KX_Srzcb_yb().DeleteAddTran(bsy.BXH, Lst_cwbb);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-事业单位会计制度-收入支出表-月报-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, Ssqq);

        }

        /// <summary>
        /// Same flow as SaveSheet2, storing BNS and SNS. The XM captions saved here are the ones
        /// LoadCWBB3 writes back into column 0.
        /// </summary>
        private void SaveSheet3(SheetView sheet)
        {
            int inBDH = (int)sheet.Tag;
            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string Ssqq = null;
            switch (YJNBZ)
            {
                case 1:
                    Ssqq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    Ssqq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    Ssqq = TS_SB_Date.YearString;
                    break;
                default:
                    Ssqq = TS_SB_Date.MonthString;
                    break;
            }

            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET3, Ssqq);
            if (bsy == null)
            {
                TS_BB_BSY new_bsy_master = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET3,
                    SSSQ = Ssqq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = ClassLib.FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(new_bsy_master);

                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET3, Ssqq);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = ClassLib.FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);

                List<TS_CW_SYDWKJZD_KX_Srzcb_nb> Lst_cwbb = new List<TS_CW_SYDWKJZD_KX_Srzcb_nb>();
                for (int i = 5; i <= 57; i++)
                {
                    TS_CW_SYDWKJZD_KX_Srzcb_nb new_cwbb = new TS_CW_SYDWKJZD_KX_Srzcb_nb();
                    new_cwbb = new TS_CW_SYDWKJZD_KX_Srzcb_nb
                    {
                        BXH = bsy.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = ClassLib.TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        BNS = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        SNS = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    if (new_cwbb.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    Lst_cwbb.Add(new_cwbb);

                }
                BLLFactory.BLLInstance.CreateTS_CW_SYDWKJZD_KX_Srzcb_nb().DeleteAddTran(bsy.BXH, Lst_cwbb);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-事业单位会计制度-收入支出表-年报-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, Ssqq);


        }

        /// <summary>
        /// Same flow over rows 5 to 51. BNS and SNS are stored for every row with a nonzero LC,
        /// though LoadCWBB4 reads SNS back only for LC 15 to 40.
        /// </summary>
        private void SaveSheet4(SheetView sheet)
        {
            int inBDH = (int)sheet.Tag;
            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string Ssqq = null;
            switch (YJNBZ)
            {
                case 1:
                    Ssqq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    Ssqq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    Ssqq = TS_SB_Date.YearString;
                    break;
                default:
                    Ssqq = TS_SB_Date.MonthString;
                    break;
            }

            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET4, Ssqq);
            if (bsy == null)
            {
                TS_BB_BSY new_bsy_master = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET4,
                    SSSQ = Ssqq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = ClassLib.FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(new_bsy_master);

                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET4, Ssqq);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = ClassLib.FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);

                List<TS_CW_SYDWKJZD_KX_Czbzsrzcb> Lst_cwbb = new List<TS_CW_SYDWKJZD_KX_Czbzsrzcb>();
                for (int i = 5; i <= 51; i++)
                {
                    TS_CW_SYDWKJZD_KX_Czbzsrzcb new_cwbb = new TS_CW_SYDWKJZD_KX_Czbzsrzcb();
                    new_cwbb = new TS_CW_SYDWKJZD_KX_Czbzsrzcb
                    {
                        BXH = bsy.BXH,
                        XM = sheet.Cells[i, 0].Text.Trim(),
                        LC = ClassLib.TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        BNS = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        SNS = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    if (new_cwbb.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    Lst_cwbb.Add(new_cwbb);
                }
                BLLFactory.BLLInstance.CreateTS_CW_SYDWKJZD_KX_Czbzsrzcb().DeleteAddTran(bsy.BXH, Lst_cwbb);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-事业单位会计制度-财政补助收入支出表-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, Ssqq);


        }

        private void SaveSheet5(SheetView sheet)
        {
            int inBDH = (int)sheet.Tag;
            // Keyed by the calendar year, matching LoadCWBB5. The filing frequency has no effect
            // on this sheet.
            string Ssqq = DateTime.Now.ToString("yyyy");

            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET5, Ssqq);
            if (bsy == null)
            {
                TS_BB_BSY new_bsy_master = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET5,
                    SSSQ = Ssqq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = ClassLib.FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(new_bsy_master);

                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET5, Ssqq);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = ClassLib.FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);

                // Exactly one detail record is built, with LC fixed at 1, from the cells LoadCWBB5
                // fills. BSND comes from cell [2,1], which holds today's year or the year restored
                // from an earlier save.
                List<TS_CW_SYDWKJZD_KX_SJBG> Lst_cwbb = new List<TS_CW_SYDWKJZD_KX_SJBG>();
                TS_CW_SYDWKJZD_KX_SJBG new_cwbb = new TS_CW_SYDWKJZD_KX_SJBG();
                new_cwbb = new TS_CW_SYDWKJZD_KX_SJBG
                {
                    BXH = bsy.BXH,
                    LC = 1,
                    BSND = sheet.Cells[2, 1].Text.Trim(),
                    SJQKJYJ_MC = sheet.Cells[3, 1].Text.Trim(),
                    KJSSWS = sheet.Cells[3, 3].Text.Trim(),
                    BGBH = sheet.Cells[4, 1].Text.Trim(),
                    ZCKJSQZ = sheet.Cells[4, 3].Text.Trim(),
                    BZ = sheet.Cells[5, 0].Text.Trim()
                };
                fpSpread1.StopCellEditing();
                Lst_cwbb.Add(new_cwbb);
                BLLFactory.BLLInstance.CreateTS_CW_SYDWKJZD_KX_SJBG().DeleteAddTran(bsy.BXH, Lst_cwbb);

            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-科学事业单位-会计报告审计报告-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, Ssqq);


        }

        /// <summary>
        /// Same single-record, calendar-year flow as SaveSheet5, storing BSND from cell [2,1] and
        /// the eight text blocks from column 0 of rows 5 to 19.
        /// </summary>
        private void SaveSheet6(SheetView sheet)
        {
             int inBDH = (int)sheet.Tag;
            string Ssqq = DateTime.Now.ToString("yyyy");

            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET6, Ssqq);
            if (bsy == null)
            {
                TS_BB_BSY new_bsy_master = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET6,
                    SSSQ = Ssqq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = ClassLib.FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(new_bsy_master);

                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET6, Ssqq);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = ClassLib.FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);

                List<TS_CW_SYDWKJZD_KX_KJFZ> Lst_cwbb = new List<TS_CW_SYDWKJZD_KX_KJFZ>();
                TS_CW_SYDWKJZD_KX_KJFZ new_cwbb = new TS_CW_SYDWKJZD_KX_KJFZ();
                new_cwbb = new TS_CW_SYDWKJZD_KX_KJFZ
                {
                    BXH = bsy.BXH,
                    LC = 1,
                    BSND = sheet.Cells[2, 1].Text.Trim(),
                    V1 = sheet.Cells[5, 0].Text.Trim(),
                    V2 = sheet.Cells[7, 0].Text.Trim(),
                    V3 = sheet.Cells[9, 0].Text.Trim(),
                    V4 = sheet.Cells[11, 0].Text.Trim(),
                    V5 = sheet.Cells[13, 0].Text.Trim(),
                    V6 = sheet.Cells[15, 0].Text.Trim(),
                    V7 = sheet.Cells[17, 0].Text.Trim(),
                    V8 = sheet.Cells[19, 0].Text.Trim()
                };
                fpSpread1.StopCellEditing();
                Lst_cwbb.Add(new_cwbb);
                BLLFactory.BLLInstance.CreateTS_CW_SYDWKJZD_KX_KJFZ().DeleteAddTran(bsy.BXH, Lst_cwbb);

            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-科学事业单位-会计附注-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, Ssqq);


        }

        /// <summary>
        /// Stores one record per sheet row from 8 to the end, all under a master record keyed by
        /// the current calendar year.
        /// </summary>
        private void SaveSheet7(SheetView sheet)
        {
            int inBDH = (int)sheet.Tag;
            string Ssqq = DateTime.Now.ToString("yyyy");

            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET_07, Ssqq);
            if (bsy == null)
            {
                TS_BB_BSY new_bsy_master = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET_07,
                    SSSQ = Ssqq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = ClassLib.FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(new_bsy_master);

                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET_07, Ssqq);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = ClassLib.FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);

                List<TS_CW_SYDWKJZD_KX_FZZHZB_ZB> Lst_cwbb = new List<TS_CW_SYDWKJZD_KX_FZZHZB_ZB>();
                // Counts rows on fpSpread1.ActiveSheet but reads cells from sheet, so both must be
                // the same sheet. LC and XH are the 1-based row position: sheet row 8 gives LC 1.
                for (int i = 8; i < fpSpread1.ActiveSheet.RowCount; i++)
                {
                    TS_CW_SYDWKJZD_KX_FZZHZB_ZB new_cwbb = new TS_CW_SYDWKJZD_KX_FZZHZB_ZB();
                    // Example: with 14 rows, sheet rows 8 to 13 become LC 1 to 6 with XH "1" to
                    // "6". BSND is read from cell [3,7], where LoadCWBB7 writes the year.
                    new_cwbb = new TS_CW_SYDWKJZD_KX_FZZHZB_ZB
                    {
                        BXH = bsy.BXH,
                        LC = i - 7,
                        XH = (i - 7).ToString(),
                        BSND = sheet.Cells[3, 7].Text.Trim(),
                        XMMC = sheet.Cells[i, 1].Text.Trim(),
                        COL1_1 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text),
                        COL1_2 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text),
                        COL1_3 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text),
                        COL2_1 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 13].Text),
                        COL2_2 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 14].Text),
                        COL2_3 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 15].Text),
                        COL2_4 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 16].Text),
                        COL2_5 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 17].Text),
                        COL2_6 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 18].Text),
                        COL2_7 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 19].Text),
                        COL2_8 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 20].Text),
                        COL3_1 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 21].Text),
                        COL3_2 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 22].Text),
                        COL4_1 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 23].Text),
                        COL4_2 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 24].Text),
                        COL4_3 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 25].Text),
                        COL5_1 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 26].Text),
                        COL5_2 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 27].Text),
                        COL5_3 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 28].Text),
                        COL5_4 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 29].Text),
                        COL6_1 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 30].Text),
                        COL6_2 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 31].Text),
                        COL6_3 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 32].Text),
                        COL6_4 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 33].Text),
                        COL6_5 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 34].Text),
                        COL6_6 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 35].Text),
                        COL6_7 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 36].Text),
                        COL6_8 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 37].Text),
                        COL6_9 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 38].Text),
                        COL6_10 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 39].Text),
                        COL6_11 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 40].Text),
                        COL6_12 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 41].Text),
                        COL6_13 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 42].Text),
                        COL6_14 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 43].Text),
                        COL6_15 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 44].Text),
                        COL6_16 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 45].Text),
                        COL6_17 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 46].Text),
                        COL6_18 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 47].Text),
                        COL6_19 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 48].Text),
                        COL6_20 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 49].Text),
                        COL6_21 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 50].Text),
                        COL7_0 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 51].Text),
                        COL7_1 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 52].Text),
                        COL8_0 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 53].Text),
                        COL8_1 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 54].Text),
                        COL9_0 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 55].Text),
                        COL9_1 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 56].Text)
                    };
                    fpSpread1.StopCellEditing();
                    Lst_cwbb.Add(new_cwbb);

                }
                BLLFactory.BLLInstance.CreateTS_CW_SYDWKJZD_KX_FZZHZB_ZB().DeleteAddTran(bsy.BXH, Lst_cwbb);

            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-科学事业单位-会计附注-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, Ssqq);


        }

        /// <summary>
        /// Same per-row flow as SaveSheet7, adding the nine text columns 1 to 9 to each record.
        /// </summary>
        private void SaveSheet8(SheetView sheet)
        {
           int inBDH = (int)sheet.Tag;
            string Ssqq = DateTime.Now.ToString("yyyy");

            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET_08, Ssqq);
            if (bsy == null)
            {
                TS_BB_BSY new_bsy_master = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET_08,
                    SSSQ = Ssqq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = ClassLib.FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(new_bsy_master);

                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET_08, Ssqq);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = ClassLib.FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);

                List<TS_CW_SYDWKJZD_KX_FZZHZB_FB> Lst_cwbb = new List<TS_CW_SYDWKJZD_KX_FZZHZB_FB>();
                // Every row from 8 to the end is saved, including rows added by Add_Line. Row
                // numbering restarts at 1 on each save because all rows are deleted and re-added.
                for (int i = 8; i < fpSpread1.ActiveSheet.RowCount; i++)
                {
                    TS_CW_SYDWKJZD_KX_FZZHZB_FB new_cwbb = new TS_CW_SYDWKJZD_KX_FZZHZB_FB();
                    // Text columns are stored trimmed, and amounts go through
                    // GetDecimalFromCellText as on the other sheets.
                    new_cwbb = new TS_CW_SYDWKJZD_KX_FZZHZB_FB
                    {
                        BXH = bsy.BXH,
                        LC = i - 7,
                        XH = (i - 7).ToString(),
                        BSND = sheet.Cells[3, 7].Text.Trim(),
                        XMMC = sheet.Cells[i, 1].Text.Trim(),
                        XMBH = sheet.Cells[i, 2].Text.Trim(),
                        YFXS = sheet.Cells[i, 3].Text.Trim(),
                        ZBHFYHZC = sheet.Cells[i, 4].Text.Trim(),
                        XMSSZT = sheet.Cells[i, 5].Text.Trim(),
                        WTYSTSFCZGL = sheet.Cells[i, 6].Text.Trim(),
                        SFWTJW = sheet.Cells[i, 7].Text.Trim(),
                        YFCG = sheet.Cells[i, 8].Text.Trim(),
                        YFCGZSH = sheet.Cells[i, 9].Text.Trim(),
                        COL1_1 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text),
                        COL1_2 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text),
                        COL1_3 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text),
                        COL2_1 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 13].Text),
                        COL2_2 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 14].Text),
                        COL2_3 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 15].Text),
                        COL2_4 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 16].Text),
                        COL2_5 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 17].Text),
                        COL2_6 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 18].Text),
                        COL2_7 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 19].Text),
                        COL2_8 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 20].Text),
                        COL3_1 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 21].Text),
                        COL3_2 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 22].Text),
                        COL4_1 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 23].Text),
                        COL4_2 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 24].Text),
                        COL4_3 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 25].Text),
                        COL5_1 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 26].Text),
                        COL5_2 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 27].Text),
                        COL5_3 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 28].Text),
                        COL5_4 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 29].Text),
                        COL6_1 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 30].Text),
                        COL6_2 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 31].Text),
                        COL6_3 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 32].Text),
                        COL6_4 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 33].Text),
                        COL6_5 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 34].Text),
                        COL6_6 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 35].Text),
                        COL6_7 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 36].Text),
                        COL6_8 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 37].Text),
                        COL6_9 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 38].Text),
                        COL6_10 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 39].Text),
                        COL6_11 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 40].Text),
                        COL6_12 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 41].Text),
                        COL6_13 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 42].Text),
                        COL6_14 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 43].Text),
                        COL6_15 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 44].Text),
                        COL6_16 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 45].Text),
                        COL6_17 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 46].Text),
                        COL6_18 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 47].Text),
                        COL6_19 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 48].Text),
                        COL6_20 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 49].Text),
                        COL6_21 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 50].Text),
                        COL7_0 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 51].Text),
                        COL7_1 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 52].Text),
                        COL8_0 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 53].Text),
                        COL8_1 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 54].Text),
                        COL9_0 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 55].Text),
                        COL9_1 = ClassLib.TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 56].Text)
                    };
                    fpSpread1.StopCellEditing();
                    Lst_cwbb.Add(new_cwbb);

                }
                BLLFactory.BLLInstance.CreateTS_CW_SYDWKJZD_KX_FZZHZB_FB().DeleteAddTran(bsy.BXH, Lst_cwbb);

            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-科学事业单位-会计附注附表-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, Ssqq);


        }
        #endregion
        #region 事件区
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Turns Enter into Tab, so Enter moves to the next cell instead of staying in the same
            // column.
            if (e.KeyData == Keys.Return)
            {
                // SendWait sends the Tab key to the active application and waits until it has been
                // processed.
                SendKeys.SendWait("{Tab}");
            }
        }
        #endregion

        #region 重载窗口的方法

        private void frmTS_CW_SYDWKJZD_KX_Load(object sender, EventArgs e)
        {
            // FormSingle hides the declare and feedback buttons. FormMDI and any other value keep
            // the designer's settings.
            switch (this.ModuleType)
            {
                case EnumModuleType.FormSingle:
                    {
                        tsbDeclare.Visible = false;
                        tsbFeedback.Visible = false;
                        break;
                    }
                case EnumModuleType.FormMDI:
                    {
                        break;
                    }
            }
            // Processes pending messages so the form lays out before the splitter is sized from
            // its height.
            Application.DoEvents();
            this.scTBSM.Panel2Collapsed = true;
            // Puts the splitter at two-thirds of the height. Example: a height of 509 gives 509 /
            // 3 * 2 = 338 with integer division.
            this.scTBSM.SplitterDistance = this.scTBSM.Height / 3 * 2;

            // Both grids get their lists as DataSource in tsbDeclare_Click; with column generation
            // off they show only the designer's columns.
            this.dgvBXX.AutoGenerateColumns = false;
            this.dgvSHJG.AutoGenerateColumns = false;

            // Hidden in every module type, on top of the FormSingle case above.
            tsbFeedback.Visible = false;

        }

        private void frmTS_CW_SYDWKJZD_KX_Shown(object sender, EventArgs e)
        {
            //加载填报界面
            LoadTS_XMLFileInfo();
            // Sheets are built in Shown, not Load, so the form is on screen while the layout files
            // load.
            ClassLib.FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

            bIsClickSheet = true;
            // Forces the first sheet to load, as no tab click has happened yet.
            fpSpread1_ActiveSheetChanged(null, null);

            // A company whose QYDM is QTQY gets this reminder each time the form opens.
            if (PublicInfo.Sys_Comp.QYDM == (int)EnumQYDM.QTQY)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }

        }
        #endregion
        #region 菜单事件区   
        /// <summary>
        /// Runs only when bIsClickSheet is set. Tab clicks, the Shown handler and the save-all and
        /// export loops set the flag before switching sheets. The handler clears the flag at once,
        /// so a sheet change the code makes itself does not reload data on its own.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {
                return;
            }

            // The add-row and delete-row buttons appear only on the detail sheet, the one sheet
            // whose row count changes.
            if ((int)this.fpSpread1.ActiveSheet.Tag == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET_08)
            {
                add_lin.Visible = true;
                delete_lin.Visible = true;
            }
            else
            {
                add_lin.Visible = false;
                delete_lin.Visible = false;
            }

            // Cleared before the load calls, because loading can change the active sheet or raise
            // this event again. Leaving the flag set here would start a second, nested load.
            bIsClickSheet = false;

            // Load_SB_Data throws while the entry's IsLoadXML is still false, so this call comes
            // first.
            ClassLib.FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            // Load_SB_Data loads stored figures only once per sheet. Later visits return early, so
            // unsaved edits survive switching back and forth.
            Load_SB_Data((int)this.fpSpread1.ActiveSheet.Tag);

            // The notes panel follows the BDH of the sheet now shown.
            ClassLib.TS_BB_TBSM.LoadTBSM(this.txtTBSM, (int)this.fpSpread1.ActiveSheet.Tag);

            //关闭已锁定的单元格
            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSSSQ = string.Empty;
            switch (YJNBZ)
            {
                case (int)enumCW_YJNBZ.月报:
                    {
                        strSSSQ = TS_SB_Date.MonthString;
                        break;
                    }
                case (int)enumCW_YJNBZ.季报:
                    {
                        strSSSQ = TS_SB_Date.SeasonString;
                        break;
                    }
                case (int)enumCW_YJNBZ.年报:
                    {
                        strSSSQ = TS_SB_Date.YearString;
                        break;
                    }
                default:
                    {
                        strSSSQ = TS_SB_Date.MonthString;
                        break;
                    }
            }

            // Runs after the data load so cells that were just filled are locked too. The lock
            // state depends on whether a declaration exists for the current period, chosen by the
            // filing frequency.
            ClassLib.FpSOperater.DeclareLocked(this.fpSpread1, ((int)ClassLib.EnumTS_SB_SZLB.CreditCheck).ToString(), strSSSQ);
        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }

        /// <summary>
        /// Delegates to Get_IsEditing, the same check tsbDeclare_Click uses to block declaring.
        /// </summary>
        public bool IsEditing()
        {
            return ClassLib.FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        #endregion

        #region 加载表内数据区
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any edit marks the active sheet as unsaved. tsbFormula_Click calls this directly so
            // toggling formula checking also counts as a change.
            ClassLib.FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
        }

        #endregion
        #region 执行按钮事件区
        /// <summary>
        /// 重填本月方法
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // Same period choice as the loaders; IfCanEditMsg receives it together with the sheet
            // code.
            string strSSSQ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)enumCW_YJNBZ.月报:
                    {
                        strSSSQ = TS_SB_Date.MonthString;
                        break;
                    }
                case (int)enumCW_YJNBZ.季报:
                    {
                        strSSSQ = TS_SB_Date.SeasonString;
                        break;
                    }
                case (int)enumCW_YJNBZ.年报:
                    {
                        strSSSQ = TS_SB_Date.YearString;
                        break;
                    }
                default:
                    {
                        strSSSQ = TS_SB_Date.MonthString;
                        break;
                    }
            }

            // Reset is refused when the sheet cannot be edited for this period.
            if (!ClassLib.TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, strSSSQ))
            {
                return;
            }

            // Nothing changes unless the user confirms with OK.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                // ClearData wipes the sheet. The detail sheet then needs its cell locks and
                // drop-down lists rebuilt from the values that remain.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
                FarPoint.Win.Spread.SheetView fpSPRsv = fpSpread1.ActiveSheet;
                List<string> LST_STR_CRDSET = new List<string>();
                List<string> LST_STR_FMSET = new List<string>();
                // For the detail sheet only, after ClearData, each data row's column-8 lock and
                // its column 6 and 7 drop-downs are rebuilt from what columns 5 and 3 hold.
                if ((int)this.fpSpread1.ActiveSheet.Tag == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET_08)
                {
                    for (int i = 8; i < fpSpread1.ActiveSheet.RowCount; i++)
                    {
                        // Both lists are emptied for each row, so items built for one row do not
                        // carry into the next row's drop-downs.
                        LST_STR_CRDSET.Clear();
                        LST_STR_FMSET.Clear();
                        if (fpSPRsv.Cells[i, 5].Text== "未完成")
                        {
                            fpSPRsv.Cells[i, 8].Text = "";
                            fpSPRsv.Cells[i, 8].Locked = true;
                            fpSPRsv.Cells[i, 8].BackColor = Color.FromArgb(238, 238, 238);
                        }
                        else if (fpSPRsv.Cells[i, 5].Text == "已完成")
                        {
                            fpSPRsv.Cells[i, 8].Locked = false;
                            fpSPRsv.Cells[i, 8].BackColor = Color.FromArgb(255, 255, 255);
                        }
                        else
                        {
                            // Any status other than the two known ones, including empty, locks and
                            // clears the result column, the same as "未完成".
                            fpSPRsv.Cells[i, 8].Text = "";
                            fpSPRsv.Cells[i, 8].Locked = true;
                            fpSPRsv.Cells[i, 8].BackColor = Color.FromArgb(238, 238, 238);
                        }
                        // A new ComboBoxCellType is created for each cell, so every row holds its
                        // own list instance.
                        if (fpSPRsv.Cells[i, 3].Text == "委托研发")
                        {
                            LST_STR_CRDSET.Add("存在");
                            LST_STR_CRDSET.Add("不存在");

                            ComboBoxCellType ddsz_cmbCRDUpDate = new ComboBoxCellType();
                            ddsz_cmbCRDUpDate.Items = LST_STR_CRDSET.ToArray();
                            this.fpSpread1.ActiveSheet.Cells[i, 6].CellType = ddsz_cmbCRDUpDate;


                            LST_STR_FMSET.Add("委托境内");
                            LST_STR_FMSET.Add("委托境外");

                            ComboBoxCellType ddsz_cmbFMUpDate = new ComboBoxCellType();
                            ddsz_cmbFMUpDate.Items = LST_STR_FMSET.ToArray();
                            this.fpSpread1.ActiveSheet.Cells[i, 7].CellType = ddsz_cmbFMUpDate;
                        }
                        else
                        {
                            // For research forms other than "委托研发", the relationship columns get a
                            // list with only an empty entry, so no value can be picked.
                            LST_STR_CRDSET.Add("");
                            ComboBoxCellType ddsz_cmbCRDUpDate = new ComboBoxCellType();
                            ddsz_cmbCRDUpDate.Items = LST_STR_CRDSET.ToArray();
                            this.fpSpread1.ActiveSheet.Cells[i, 6].CellType = ddsz_cmbCRDUpDate;

                            LST_STR_FMSET.Add("");
                            ComboBoxCellType ddsz_cmbFMUpDate = new ComboBoxCellType();
                            ddsz_cmbFMUpDate.Items = LST_STR_FMSET.ToArray();
                            this.fpSpread1.ActiveSheet.Cells[i, 7].CellType = ddsz_cmbFMUpDate;
                        }


                    }

                }
                // The amount columns (10 onward) are set to "0.00" rather than left empty, so they
                // pass the non-empty check in Check_Data.
                if ((int)this.fpSpread1.ActiveSheet.Tag == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET_07|| (int)this.fpSpread1.ActiveSheet.Tag == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET_08)
                {
                    for (int i = 8; i < fpSpread1.ActiveSheet.RowCount; i++)
                    {
                        // Example: on a sheet with 57 columns, 47 cells per row from column 10
                        // become 0.00, on every row from 8 down, rows added by Add_Line included.
                        for (int j = 10; j < fpSPRsv.ColumnCount; j++)
                        {
                            fpSPRsv.Cells[i, j].Text = "0.00";
                        }
                    }
                }
            }
           
        }

        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            // Picks the period with the literal codes 1 to 3, the same split the loaders use.
            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSSSQ = null;
            switch (YJNBZ)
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


            // A declaration is looked up for the current period. Without one there is nothing to
            // reset.
            DeclarationInfo sbxx = BLLFactory.BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, ((int)EnumTS_SB_SZLB.CreditCheck).ToString(), strSSSQ);
            if (sbxx != null)
            {
                // The declaration is deleted only after confirmation.
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    // Deleting the declaration record unlocks the period. The loop below then
                    // makes every cell of the active sheet focusable again with black text. Other
                    // sheets are only relocked or unlocked when DeclareLocked next runs for them.
                    new TaxService.BLL.TS_SB_SBXX().Delete(sbxx.BXH);
                    FpSOperater.DisplayBBZT(this.fpSpread1, strSSSQ);
                    // Example: 40 rows by 57 columns touch 2,280 cells, each after a
                    // StopCellEditing call.
                    for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
                        for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                        {
                            fpSpread1.StopCellEditing();
                            fpSpread1.ActiveSheet.Cells[i, j].CanFocus = true;
                            fpSpread1.ActiveSheet.Cells[i, j].ForeColor = Color.Black;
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
        /// 保存所有表方法
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited first, so Save_SB_All reads its value.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        //保存所有功能
        private void Save_SB_All()
        {
            // Save all first visits every sheet so each one is loaded. The check pass below skips
            // sheets whose data never loaded. Any sheet that fails its check stops the whole save
            // before anything is written.
            frmProgress frmP = new frmProgress();
            try
            {
                // The progress form from this first pass is closed before the checks run.
                frmP = new frmProgress
                {
                    ProValue = 0,
                    Text = "正在保存报表..."
                };

                // Loading pass: each sheet is made active with the click flag set, so
                // fpSpread1_ActiveSheetChanged loads its layout and data. A failure on any sheet
                // is logged and rethrown, ending the whole save in the outer catch.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress as a whole percent before each sheet. Example: 3 of 8 sheets gives
                    // 3 * 100 / 8 = 37.
                    frmP.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // Takes the entry at the same index as the sheet, which relies on the two
                    // lists being in the same order.
                    frmP.Text = string.Format(@"正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // Sets the click flag so the sheet change below really loads the sheet.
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

                frmP.Close();

                ////先查看和申报表前置是不是有错误

                TS_XMLFileInfoEx temp;
                // Check pass over all sheets in sheet order. The first failing sheet is made
                // active and the save stops with nothing written.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Matches a sheet to its file entry by BDH. A sheet with no entry makes temp
                    // null.
                    temp = pubXMLFileLst.FirstOrDefault(b => b.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    if (!temp.IsLoadData)
                    {
                        continue;
                    }
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        // The click flag is false at this point, so switching sheets does not
                        // reload data; the sheet appears with the failing cell focused by
                        // Check_Data.
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }


                frmP = new frmProgress
                {
                    ProValue = 0,
                    Text = "正在保存报表..."
                };

                frmP.Show();

                // Each sheet is written by its own save method, then its editing flag is cleared.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frmP.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmP.Text = string.Format(@"正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    if ((int)this.fpSpread1.Sheets[i].Tag == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET1)
                    {
                        this.SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    if ((int)this.fpSpread1.Sheets[i].Tag == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET2)
                    {
                        this.SaveSheet2(fpSpread1.Sheets[i]);
                    }
                    if ((int)this.fpSpread1.Sheets[i].Tag == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET3)
                    {
                        this.SaveSheet3(fpSpread1.Sheets[i]);
                    }
                    if ((int)this.fpSpread1.Sheets[i].Tag == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET4)
                    {
                        this.SaveSheet4(fpSpread1.Sheets[i]);
                    }
                    if ((int)this.fpSpread1.Sheets[i].Tag == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET5)
                    {
                        this.SaveSheet5(fpSpread1.Sheets[i]);
                    }
                    if ((int)this.fpSpread1.Sheets[i].Tag == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET6)
                    {
                        this.SaveSheet6(fpSpread1.Sheets[i]);
                    }
                    if ((int)this.fpSpread1.Sheets[i].Tag == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET_07)
                    {
                        // SaveSheet7 and SaveSheet8 count rows on the active sheet, so their sheet
                        // is made active first. The click flag is false, so this switch does not
                        // reload the sheet.
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        this.SaveSheet7(fpSpread1.Sheets[i]);
                    }
                    if ((int)this.fpSpread1.Sheets[i].Tag == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET_08)
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        this.SaveSheet8(fpSpread1.Sheets[i]);
                    }

                    // The flag is cleared for each sheet as soon as that sheet is written. If a
                    // later sheet throws, the earlier ones stay marked as saved.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)this.fpSpread1.Sheets[i].Tag, false);
                }

                frmP.Close();
                             
                // Returns focus to this form after the progress form closes.
                this.Activate();
                MessageEx.ShowOkMsg("保存成功！");
            }
            catch (Exception e)
            {
                frmP.Close();
                Log.Error(e);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
            }
            // Logged after success or after a caught error. A failed check returns earlier and
            // skips this entry.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-事业单位会计制度-科学事业单位-全部保存数据");
        }
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is blocked while any sheet is flagged unsaved, so the figures submitted
            // are the stored ones.
            if (ClassLib.FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            // The declare dialog runs modally for this group's tax category, and its report and
            // result lists are read after it closes.
            frmTS_SB_Declare frmTS_SB_Declare = new frmTS_SB_Declare { EnumTS_SB_SZ = EnumTS_SB_SZLB.CreditCheck };
            frmTS_SB_Declare.ShowDialog();

            // Lists required reports that are not saved yet, and shows the check results in the
            // bottom panel, opening it when there is anything to show.
            List<TS_SB_SBReport> lst_no = frmTS_SB_Declare.LstReport.Where(t => t.IsSaved == false && t.IsMust).ToList();
            if (lst_no.Count > 0)
            {
                dgvBXX.DataSource = lst_no;
                tcInfo.SelectedTab = tpBXX;
            }

            if (frmTS_SB_Declare.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frmTS_SB_Declare.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            if (lst_no.Count > 0 || frmTS_SB_Declare.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            // Relocks the cells after the declare dialog closes, since a declaration may now exist
            // for the period.
            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            switch (YJNBZ)
            {
                case 1:
                    ClassLib.FpSOperater.DeclareLocked(this.fpSpread1, ((int)ClassLib.EnumTS_SB_SZLB.CreditCheck).ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    ClassLib.FpSOperater.DeclareLocked(this.fpSpread1, ((int)ClassLib.EnumTS_SB_SZLB.CreditCheck).ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    ClassLib.FpSOperater.DeclareLocked(this.fpSpread1, ((int)ClassLib.EnumTS_SB_SZLB.CreditCheck).ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    ClassLib.FpSOperater.DeclareLocked(this.fpSpread1, ((int)ClassLib.EnumTS_SB_SZLB.CreditCheck).ToString(), TS_SB_Date.MonthString);
                    break;
            }

        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints only the active sheet.
            TaxService.ClassLib.FpSOperater.PrintFPActiveSheet(this.fpSpread1);
        }
        /// <summary>
        /// 选择报表
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> lstAgain = new List<TS_XMLFileInfoEx>();

            string strSSSQ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)enumCW_YJNBZ.月报:
                    {
                        strSSSQ = TS_SB_Date.MonthString;
                        break;
                    }
                case (int)enumCW_YJNBZ.季报:
                    {
                        strSSSQ = TS_SB_Date.SeasonString;
                        break;
                    }
                case (int)enumCW_YJNBZ.年报:
                    {
                        strSSSQ = TS_SB_Date.YearString;
                        break;
                    }
                default:
                    {
                        strSSSQ = TS_SB_Date.MonthString;
                        break;
                    }
            }
            frmTS_BB_SelEx frmTS_SelRep = new frmTS_BB_SelEx(strSSSQ);
            // The file list is reloaded before the dialog opens, so the dialog shows which reports
            // are visible for the current period. The list it returns then replaces pubXMLFileLst,
            // and the sheets are rebuilt from it.
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            this.LoadTS_XMLFileInfo();
            frmTS_SelRep.pubXMLFileInfoLst = pubXMLFileLst;
            frmTS_SelRep.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX;
            // On OK the dialog's list becomes the form's list, and the sheets are rebuilt from it
            // with the last argument false, where the Shown handler passes true.
            if (frmTS_SelRep.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> ext = frmTS_SelRep.pubXMLFileInfoLst;
                for (int i = 0; i < ext.Count; i++)
                {
                    if (!ext[i].IsVisible)
                    {
                        continue;
                    }
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == ext[i].TS_BB_BXX.BJC && !pubXMLFileLst[i].IsVisible)
                        {
                            lstAgain.Add(ext[i]);
                            break;
                        }
                    }
                }

                pubXMLFileLst = ext;

                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);

            }
            else
            {
                // Cancel puts back the list the form had before, so per-sheet flags such as
                // IsLoadData and the unsaved-changes flag keep their values.
                pubXMLFileLst = oldPubFileLst;
            }
        }


        //公式校验
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // Toggling Checked raises CheckedChanged, which stores the setting for the active
            // sheet and applies it.
            this.tsbFormula.Checked = !tsbFormula.Checked;
            // Counts as an edit, because the setting reaches the master record's SFGSJY only at
            // the next save.
            fpSpread1_EditChange(null, null);

        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The setting is stored per sheet. It is written to the active sheet's entry, so each
            // sheet keeps its own choice.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)this.fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            // EnableFormula runs after the flag is written, so it acts on the new value. Every
            // loader also reaches this handler directly with null arguments.
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)this.fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
            {
                // Red text marks formula checking as on, black as off.
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            // The notes panel is open exactly when the button is checked.
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress frmP = new frmProgress
            {
                ProValue = 0,
                Text = "正在保存报表..."
            };
            try
            {

                frmP.Show();
                // Export first loads every sheet so the workbook contains stored figures, not
                // empty templates. A sheet that fails to load is logged and skipped, and export
                // goes on.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Example: with 8 sheets the bar reads 0, 12, 25, 37, 50, 62, 75 and 87 before
                    // each sheet.
                    frmP.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmP.Text = string.Format(@"正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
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
                frmP.Close();

            }
            catch (Exception ex)
            {
                frmP.Close();
                Log.Error(ex);
                MessageEx.ShowOkMsg("保存过程中出现错误！");
                return;
            }
            // Runs only when the loading pass did not throw outside the per-sheet handler.
            ClassLib.FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // Toggles full screen through FullScreenForm, passing the form and the toolbar button.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }


        /// <summary>
        /// 模板下载
        /// </summary>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors from ExcelDownload are shown with their message instead of propagating.
                ExcelDownload();
            }
            catch (Exception ex)
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }

        }

        /// <summary>
        /// 模板下载类Excel
        /// </summary>
        private void ExcelDownload()
        {

        }
        /// <summary>
        /// 模板导入
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors from ExcelImport, such as a file that cannot be opened, are shown with
                // their message instead of propagating.
                ExcelImport();
            }
            catch (Exception ex)
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("导入Excel发生错误！\r\n" + ex.Message);
            }

        }

        /// <summary>
        /// 模板导入Excel
        /// </summary>
        private void ExcelImport()
        {
            // Lets the user pick an .xls file, opens it for reading and takes its first worksheet
            // through NPOI's HSSF classes, which handle the binary .xls format.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Excel 文件(*.xls)|*.xls";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                System.IO.FileStream fs = new System.IO.FileStream(dlg.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                HSSFWorkbook workbook = new HSSFWorkbook(fs);
                HSSFSheet sheet = (HSSFSheet)workbook.GetSheetAt(0);
            }
        }

        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // Opens the result window modally.
            new frmTS_SB_Result().ShowDialog();
        }
        #endregion
        /// <summary>
        /// Called from outside the form, through the declare-state interface, to relock cells after
        /// a declaration changes. It picks the period by filing frequency, the same way as the
        /// other callers.
        /// </summary>
        public void UpdateSBState()
        {
            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            // Unknown frequencies use the month string, as in the other period switches.
            switch (YJNBZ)
            {
                case 1:
                    ClassLib.FpSOperater.DeclareLocked(this.fpSpread1, ((int)ClassLib.EnumTS_SB_SZLB.CreditCheck).ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    ClassLib.FpSOperater.DeclareLocked(this.fpSpread1, ((int)ClassLib.EnumTS_SB_SZLB.CreditCheck).ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    ClassLib.FpSOperater.DeclareLocked(this.fpSpread1, ((int)ClassLib.EnumTS_SB_SZLB.CreditCheck).ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    ClassLib.FpSOperater.DeclareLocked(this.fpSpread1, ((int)ClassLib.EnumTS_SB_SZLB.CreditCheck).ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // The item lists are built fresh on each click, so no click sees items left from an
            // earlier one.
            List<string> ddlJMSZ = new List<System.String>();
            List<string> ddlJMSZ2 = new List<System.String>();
            SheetView sv = fpSpread1.ActiveSheet;
            // Only the detail sheet reacts to clicks.
            if ((int)this.fpSpread1.ActiveSheet.Tag == (int)EnumTS_SB_UISZDM.TS_CW_SYDWKJZD_KX_SHEET_08)
            {
                // Changing the research form clears both relationship columns, so a leftover value
                // cannot remain once the form no longer needs one.
                if (e.Column==3)
                {
                    sv.Cells[e.Row, 6].Text = "";
                    sv.Cells[e.Row,7].Text = "";
                }
                // Rows 0–7 are header rows, so the per-row drop-downs apply only from row 8 on.
                if ((e.Column==6|| e.Column == 7)&&e.Row>7)
                {
                    // Example: a row with 委托研发 in column 3 gets the choices 存在 and 不存在 in column 6
                    // and 委托境内 and 委托境外 in column 7; any other research form gets a single empty
                    // choice in both.
                    if (sv.Cells[e.Row, 3].Text== "委托研发")
                    {
                        ddlJMSZ.Add("存在");
                        ddlJMSZ.Add("不存在");
                        ComboBoxCellType ddlSZ = new ComboBoxCellType();
                        ddlSZ.Items = ddlJMSZ.ToArray();
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 6].CellType = ddlSZ;
                        ddlJMSZ2.Add("委托境内");
                        ddlJMSZ2.Add("委托境外");
                        ComboBoxCellType ddlSZ1 = new ComboBoxCellType();
                        ddlSZ1.Items = ddlJMSZ2.ToArray();
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 7].CellType = ddlSZ1;
                    }
                    else
                    {
                        ddlJMSZ.Add("");
                        ComboBoxCellType ddlSZ = new ComboBoxCellType();
                        ddlSZ.Items = ddlJMSZ.ToArray();
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 6].CellType = ddlSZ;
                        ddlJMSZ2.Add("");
                        ComboBoxCellType ddlSZ1 = new ComboBoxCellType();
                        ddlSZ1.Items = ddlJMSZ2.ToArray();
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 7].CellType = ddlSZ1;
                    }
                }
                // The lock on column 8 is re-applied on any click in a data row except the status
                // column itself, so it catches up with a status changed in an earlier click.
                if (e.Column != 5&&e.Row>7)
                {
                    // As in LoadCWBB8, statuses other than 未完成 and 已完成 leave the column-8 lock
                    // unchanged.
                    if (sv.Cells[e.Row, 5].Text== "未完成")
                    {
                        sv.Cells[e.Row, 8].Text = "";
                        sv.Cells[e.Row, 8].Locked = true;
                        sv.Cells[e.Row, 8].BackColor = Color.FromArgb(238, 238, 238);
                    }
                    else if (sv.Cells[e.Row, 5].Text == "已完成")
                    {
                        sv.Cells[e.Row, 8].Locked = false;
                        sv.Cells[e.Row, 8].BackColor = Color.FromArgb(255, 255, 255);
                    }
                }
                
            }

        }

        /// <summary>
        /// Inserts a row before the last one, then copies the row above it into the last row, so
        /// the last row carries the data-row formatting and cell types. Columns 1–9 of the new last
        /// row are blanked and the amounts set to "0.00". Column 0 is then renumbered from 1,
        /// starting at sheet row 8.
        /// </summary>
        private void Add_Line()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            // Example: with 10 rows, AddRows inserts a blank row at index 9 and the former last
            // row moves to index 10.
            sv.AddRows(sv.RowCount - 1, 1);
            // CopyRange copies all columns of the last row, index 10 in the example, onto the
            // inserted row at index 9; the loops below then reset the last row.
            sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount,false);
            
            // Columns 1 to 9 hold the row's text fields and are emptied; column 0 is renumbered
            // below.
            for (int i = 1; i < 10; i++)
            {
                sv.Cells[sv.RowCount - 1, i].Text = "";
            }
            for (int i = 10; i < sv.ColumnCount; i++)
            {
                // 0.00 keeps the amounts of the last row non-empty, so it passes the check in
                // Check_Data.
                sv.Cells[sv.RowCount - 1, i].Text = "0.00";
            }
            // Example: with 11 rows, rows 8, 9 and 10 get the numbers 1, 2 and 3.
            int j = 1;
            for (int i = 8; i < sv.RowCount; i++)
            {
                sv.Cells[i, 0].Text = j.ToString();
                j++;
            }
           
        }

        private void add_lin_Click(object sender, EventArgs e)
        {
            Add_Line();
        }

        private void delete_lin_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
           FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            // At least one data row must remain: row 8 plus the total needs RowCount over 9. Only
            // rows 8 and below can be deleted. After deletion the row numbers are rebuilt, so
            // numbering stays continuous.
            if (sv.RowCount>9 && sv.ActiveCell.Row.Index <= sv.RowCount-1 && sv.ActiveCell.Row.Index >= 8)
            {
                // Deletes the active cell's row, then renumbers column 0 to close the gap.
                // Example: deleting row 9 of rows 8 to 10 leaves two rows numbered 1 and 2.
                sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                int j = 1;
                for (int i = 8; i < sv.RowCount; i++)
                {
                    sv.Cells[i, 0].Text = j.ToString();
                    j++;
                }
            }
            else
            {
                MessageEx.ShowInfoMsg("非法操作，已经超过删除范围！");
            }
            
        }
    }
}
