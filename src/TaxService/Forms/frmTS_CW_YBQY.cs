/*
 * Runs a spreadsheet form for the report sheets of group 92, identified by the BDH codes 921 to
 * 924. After the form is shown, it builds a list of report definitions, and a helper creates the
 * sheets from that list. Each sheet is filled the first time it becomes active, from one of three
 * sources: rows saved under the current period's header record, an extracted ZIP package, or the
 * previous period's rows. Saving makes sure a header record exists for the period and then
 * replaces all of that header's detail rows in one call per sheet. Activation is gated by
 * bIsClickSheet, so any code that switches sheets itself must set the flag and then call
 * fpSpread1_ActiveSheetChanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using FarPoint.Win.Spread.CellType;

using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;

using Pelbevio.eTax.Common.IBLL;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.Model;

using Pelbevio.eTax.TaxService.BLLFactory;
using System.IO;
using NPOI.HSSF.UserModel;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;


namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CW_YBQY : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Group code passed to the report-definition lookup. The four constants below are the BDH
        /// values stored in each sheet's Tag, and every load, save, import and download branch
        /// dispatches on them through (int) casts.
        /// </summary>
        const int CW_YBQY = 92;
        /// <summary>
        /// The download titles and log texts tie 921 to 利润表, 922 to 所有者权益变动表, 923 to 现金流量表 and 924
        /// to 资产负债表.
        /// </summary>
        const int CW_YBQY_YBQYLRB = 921;
        const int CW_YBQY_YBQYQYBDB = 922;
        const int CW_YBQY_YBQYXJLLB = 923;
        const int CW_YBQY_YBQYZCFZB = 924;

        /// <summary>
        /// init_var runs once, at construction. The period bounds in sq_start and sq_stop are
        /// therefore fixed from PublicInfo.Sys_Comp at that moment and do not follow a later change
        /// of CW_YJNBZ while this form instance is open.
        /// </summary>
        public frmTS_CW_YBQY()
        {
            InitializeComponent();
            init_var();
        }


        /// <summary>
        /// Defaults to 填报. The Load handler reads it, so a caller must set it to 查询统计 before the
        /// form loads for the editing and declaring buttons to be hidden.
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.填报;
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }

        /// <summary>
        /// Start and end strings of the current period. They are only read by
        /// frmTS_SB_Extract.CW_PD when the loads look for an extracted folder that matches this
        /// period range.
        /// </summary>
        string sq_start = "";
        string sq_stop = "";

        /// <summary>
        /// Per-cell string snapshots returned by frmTS_SB_Extract.init_str_model after a sheet
        /// load. init_var allocates 150 slots each, but the load routines replace the arrays
        /// outright rather than filling those slots.
        /// </summary>
        string[] lrb;
        string[] xjllb;
        string[] zcfzb;

        public void init_var()
        {
            // CW_YJNBZ selects the period kind: 1 month, 2 season, 3 year. Any other value falls
            // back to month. Every period switch in this form uses this same mapping.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: sq_start = TS_SB_Date.MonthStartString; sq_stop = TS_SB_Date.MonthEndString; break;
                case 2: sq_start = TS_SB_Date.SeasonStartString; sq_stop = TS_SB_Date.SeasonEndString; break;
                case 3: sq_start = TS_SB_Date.YearStartString; sq_stop = TS_SB_Date.YearEndString; break;
                default: sq_start = TS_SB_Date.MonthStartString; sq_stop = TS_SB_Date.MonthEndString; break;
            }
            lrb = new string[150];
            xjllb = new string[150];
            zcfzb = new string[150];
        }
        /// <summary>
        /// 显示XML报表
        /// </summary>
        IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();
        /// <summary>
        /// Clears pubXMLFileLst in place and rebuilds it from the group-92 definitions sorted by
        /// OrderNo. Both load flags start false, so each sheet is filled again on its first
        /// activation after a rebuild. Whatever list pubXMLFileLst currently points to is the one
        /// cleared; tsbSelect_Click relies on this.
        /// </summary>
        void LoadTS_XMLFileInfo()
        {
            pubXMLFileLst.Clear();

            List<TS_BB_BXX> lst_bxx = BLLFactory.BLLInstance.CreateTS_BB_BXX().GetModelList(CW_YBQY);
            lst_bxx = lst_bxx.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < lst_bxx.Count; i++)
            {
                // Path.Combine joins the BBBY folder under the startup directory with the
                // definition's XmlPath. If XmlPath is rooted, Path.Combine returns XmlPath
                // unchanged.
                TS_XMLFileInfoEx xmlFileInfo = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = lst_bxx[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\TaxService\BBBY", lst_bxx[i].XmlPath),
                    IsMust = (lst_bxx[i].IsMust == 1 ? true : false),
                    IsVisible = (lst_bxx[i].IsMust == 1 ? true : false),
                    IsLoadXML = false,
                    IsLoadData = false,
                };
                pubXMLFileLst.Add(xmlFileInfo);
            }

            // The selection lookup takes the single period string, not the start and end pair used
            // by the extraction code.
            string zq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: zq = TS_SB_Date.MonthString; break;
                case 2: zq = TS_SB_Date.SeasonString; break;
                case 3: zq = TS_SB_Date.YearString; break;
                default: zq = TS_SB_Date.MonthString; break;
            }

            List<TS_BB_BXXSel> list = BLLFactory.BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, CW_YBQY, zq);
            // A selection row makes the first definition with the same BDH visible and then stops
            // searching. Selections with no matching BDH are ignored, and a repeated selection
            // only sets the flag again.
            for (int i = 0; i < list.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (list[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the sheet whose Tag equals inBDH, at most once per load cycle. The definition for
        /// that code must already have its XML loaded, or an exception is thrown before anything is
        /// written. Load_FormulaEn runs on every call, even when the data routines are skipped.
        /// </summary>
        void Load_SB_Data(int inBDH)
        {
            // When no sheet carries this Tag, sv remains a new SheetView that is not attached to
            // the spread. When several sheets match, the last one wins.
            FarPoint.Win.Spread.SheetView sv = new FarPoint.Win.Spread.SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            // This check runs before any flag changes, so a sheet whose XML is not yet loaded is
            // neither marked loaded nor filled.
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
                    // Load_FormulaEn receives the toolbar button and is called before the
                    // IsLoadData test returns early, so revisiting an already filled sheet still
                    // passes through it.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    else
                    {
                        // The flag is set before the data load. A load that throws still counts as
                        // loaded and is not retried on the next tab switch (全部保存 clears it when its own
                        // visit fails).
                        pubXMLFileLst[i].IsLoadData = true;
                        break;
                    }
                }
            }

            // At most one routine matches. A code outside the four constants gets no data, and if
            // it has no definition entry it was not marked loaded either.
            if (inBDH == CW_YBQY_YBQYZCFZB)
            {
                LoadCW_YBQY_ZCFZ(sv);
            }
            if (inBDH == CW_YBQY_YBQYLRB)
            {
                LoadCW_YBQY_LRB(sv);
            }
            if (inBDH == CW_YBQY_YBQYXJLLB)
            {
                LoadCW_YBQY_XJLL(sv);
            }
            if (inBDH == CW_YBQY_YBQYQYBDB)
            {
                LoadCW_YBQY_QYBD(sv);
            }
        }

        /// <summary>
        /// Fills the 利润表 sheet. When a header record exists for the current period, each saved row
        /// is placed by matching its LC against the line number in column 1 of rows 5 to 38. BQJE
        /// goes to column 2 and SNJE to column 3. Without a header record the sheet keeps its
        /// template values and formula checking is switched on.
        /// </summary>
        void LoadCW_YBQY_LRB(FarPoint.Win.Spread.SheetView sv)
        {
            int iCW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string zq = null;
            string rq = string.Empty;
            switch (iCW_YJNBZ)
            {
                case 1: zq = TS_SB_Date.MonthString; rq = TS_SB_Date.MonthSpanString; break;
                case 2: zq = TS_SB_Date.SeasonString; rq = TS_SB_Date.SeasonSpanString; break;
                case 3: zq = TS_SB_Date.YearString; rq = TS_SB_Date.YearSpanString; break;
                // For an unrecognised CW_YJNBZ, rq stays empty, so the period-span header cell is
                // set to empty text.
                default: zq = TS_SB_Date.MonthString; break;
            }


            // The header cells are written to fpSpread1.ActiveSheet, not sv. They land on this
            // sheet only because the caller has just activated it.
            fpSpread1.ActiveSheet.Cells[3, 1].Text = "报送日期：" + DateTime.Now.ToString("yyyy年MM月dd日");
            fpSpread1.ActiveSheet.Cells[2, 0].Text = rq;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + PublicInfo.Sys_Comp.NSRSBH.ToString();

            TS_BB_BSY model_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,
                                                                                    CW_YBQY_YBQYLRB,
                                                                                    zq);
            if (model_bsy != null)
            {
                // SFGSJY == 1 turns formula checking on and any other stored value turns it off.
                // The handler is also called directly, because CheckedChanged fires only when
                // Checked actually changes value.
                if (model_bsy.SFGSJY == 1) { tsbFormula.Checked = true; tsbFormula_CheckedChanged(null, null); }
                else { tsbFormula.Checked = false; tsbFormula_CheckedChanged(null, null); }

                // Detail rows are fetched by header number alone. The period and sheet were
                // already fixed by the header lookup above.
                IList<TS_CW_YBQY_Lrb> list = BLLFactory.BLLInstance.CreateTS_CW_YBQY_Lrb().GetModelList("BXH=" + model_bsy.BXH);

                for (int i = 5; i <= 38; i++)
                {
                    // Rows are matched by line number, not by position, so the order of the saved
                    // list does not matter. For example, if row 7 shows 3 in column 1, the saved
                    // row with LC 3 fills row 7.
                    int lc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);

                    for (int j = 0; j < list.Count; j++)
                    {
                        if (list[j].LC == lc)
                        {
                            sv.Cells[i, 3].Text = list[j].SNJE.ToString();
                            sv.Cells[i, 2].Text = list[j].BQJE.ToString();
                        }
                    }
                }
            }
            else
            {
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
            }

            FpSOperater.DisplayBBZT(fpSpread1, zq);
        }

        /// <summary>
        /// Fallback used when no extracted package applies. It copies the previous period's saved
        /// values into column 3 of the active sheet and leaves any cell whose text contains "--".
        /// Each branch requires the active sheet's Tag to equal the current entry's BDH, so the
        /// copy runs once for each definition entry with that code.
        /// </summary>
        void LoadSQSJDB()
        {
            foreach (TS_XMLFileInfoEx xmlFileInfo in pubXMLFileLst)
            {
                #region 利润表数据

                if ((int)fpSpread1.ActiveSheet.Tag == CW_YBQY_YBQYLRB)
                {
                    if (xmlFileInfo.TS_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                    {
                        if ((int)fpSpread1.ActiveSheet.Tag == CW_YBQY_YBQYLRB)
                        {
                            // Only monthly and seasonal periods set a previous-period string. For
                            // other CW_YJNBZ values zq stays empty.
                            string zq = string.Empty;
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                            {
                                zq = TS_SB_Date.MonthStringLast;
                            }
                            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                            {
                                zq = TS_SB_Date.SeasonStringLast;
                            }

                            // In the first month of a monthly period, or the first season of a
                            // seasonal period, the copy is skipped and column 3 keeps whatever is
                            // already there.
                            if ((PublicInfo.Sys_Comp.CW_YJNBZ == 1 && TS_SB_Date.MonthMonthInt == 1)
                                || (PublicInfo.Sys_Comp.CW_YJNBZ == 2 && TS_SB_Date.SeasonSeasonInt == 1))
                            {
                            }
                            else
                            {
                                TS_BB_BSY model_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,
                                                                                                       CW_YBQY_YBQYLRB,
                                                                                                       zq);
                                if (model_bsy != null)
                                {
                                    IList<TS_CW_YBQY_Lrb> list = BLLFactory.BLLInstance.CreateTS_CW_YBQY_Lrb().GetModelList("BXH = " + model_bsy.BXH);
                                    if (list.Count != 0)
                                    {
                                        // Values are placed by position, not matched by line
                                        // number: list[0] goes to row 5 and list[19] to row 24.
                                        for (int i = 0; i < 20; i++)
                                        {
                                            if (!fpSpread1.ActiveSheet.Cells[i + 5, 3].Text.Contains("--"))
                                                fpSpread1.ActiveSheet.Cells[i + 5, 3].Text = list[i].BQJE.ToString();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
                #region 现金流量表数据
                if ((int)fpSpread1.ActiveSheet.Tag == CW_YBQY_YBQYXJLLB)
                {
                    if (xmlFileInfo.TS_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                    {
                        if ((int)fpSpread1.ActiveSheet.Tag == CW_YBQY_YBQYXJLLB)
                        {
                            string zq = string.Empty;
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                            {
                                zq = TS_SB_Date.MonthStringLast;
                            }
                            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                            {
                                zq = TS_SB_Date.SeasonStringLast;
                            }

                            // Unlike the 利润表 and 资产负债表 branches, this one has no first-period
                            // skip, so the lookup also runs in month 1 or season 1.
                            TS_BB_BSY model_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,
                                                                                                   CW_YBQY_YBQYXJLLB,
                                                                                                   zq);
                            if (model_bsy != null)
                            {
                                IList<TS_CW_YBQY_Xjllb> list = BLLFactory.BLLInstance.CreateTS_CW_YBQY_Xjllb().GetModelList("BXH = " + model_bsy.BXH);
                                if (list.Count != 0)
                                {
                                    // Cash-flow values are placed by position. list[0] to list[37]
                                    // fill rows 5 to 42. From list[38] on, values go one row lower
                                    // (row i + 6), so sheet row 43 is never written; for example,
                                    // list[38] lands in row 44. The second loop stops at
                                    // list.Count or at index 66, whichever comes first.
                                    for (int i = 0; i < 38; i++)
                                    {
                                        if (!fpSpread1.ActiveSheet.Cells[i + 5, 3].Text.Contains("--"))
                                            fpSpread1.ActiveSheet.Cells[i + 5, 3].Text = list[i].BQJE.ToString();
                                    }

                                    for (int i = 38; i < 66 && i < list.Count; i++)
                                    {
                                        if (!fpSpread1.ActiveSheet.Cells[i + 6, 3].Text.Contains("--"))
                                            fpSpread1.ActiveSheet.Cells[i + 6, 3].Text = list[i].BQJE.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
                #region 资产负债表数据
                if ((int)fpSpread1.ActiveSheet.Tag == CW_YBQY_YBQYZCFZB)
                {
                    if (xmlFileInfo.TS_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                    {
                        if ((int)fpSpread1.ActiveSheet.Tag == CW_YBQY_YBQYZCFZB)
                        {
                            string zq = string.Empty;
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                            {
                                zq = TS_SB_Date.MonthStringLast;
                            }
                            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                            {
                                zq = TS_SB_Date.SeasonStringLast;
                            }


                            if ((PublicInfo.Sys_Comp.CW_YJNBZ == 1 && TS_SB_Date.MonthMonthInt == 1)
                                || (PublicInfo.Sys_Comp.CW_YJNBZ == 2 && TS_SB_Date.SeasonSeasonInt == 1))
                            {
                            }
                            else
                            {
                                TS_BB_BSY model_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,
                                                                                                       CW_YBQY_YBQYZCFZB,
                                                                                                       zq);
                                if (model_bsy != null)
                                {
                                    IList<TS_CW_YBQY_Zcfzb> list = BLLFactory.BLLInstance.CreateTS_CW_YBQY_Zcfzb().GetModelList("BXH = " + model_bsy.BXH);
                                    if (list.Count != 0)
                                    {
                                        // Each of the first 66 saved rows is compared by LC
                                        // against both line-number columns (1 and 5) across rows 5
                                        // to 37. A left match writes NCYE into column 3 and a
                                        // right match writes it into column 7, unless that cell
                                        // contains "--".
                                        for (int i = 1; i <= 66; i++)
                                        {
                                            for (int j = 5; j <= 37; j++)
                                            {
                                                if (TS_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 1].Text) == list[i - 1].LC)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[j, 3].Text.Contains("--"))
                                                        fpSpread1.ActiveSheet.Cells[j, 3].Text = list[i - 1].NCYE.ToString();
                                                }
                                                if (TS_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 5].Text) == list[i - 1].LC)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[j, 7].Text.Contains("--"))
                                                        fpSpread1.ActiveSheet.Cells[j, 7].Text = list[i - 1].NCYE.ToString();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                #endregion
            }
        }

        /// <summary>
        /// Fills the 资产负债表 sheet, whose rows 6 to 45 hold two halves: line number, QMYE and NCYE in
        /// columns 1 to 3 on the left and 5 to 7 on the right. With a saved header, each half is
        /// matched by LC. Without one, it tries the extracted package, falls back to the previous
        /// period, and turns formula checking on. Both paths end by taking a snapshot into zcfzb.
        /// </summary>
        void LoadCW_YBQY_ZCFZ(FarPoint.Win.Spread.SheetView sv)
        {
            int iCW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string zq = null;
            string rq = string.Empty;
            switch (iCW_YJNBZ)
            {
                case 1: zq = TS_SB_Date.MonthString; rq = TS_SB_Date.MonthSpanString; break;
                case 2: zq = TS_SB_Date.SeasonString; rq = TS_SB_Date.SeasonSpanString; break;
                case 3: zq = TS_SB_Date.YearString; rq = TS_SB_Date.YearSpanString; break;
                default: zq = TS_SB_Date.MonthString; break;
            }

            fpSpread1.ActiveSheet.Cells[2, 0].Text = rq;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + PublicInfo.Sys_Comp.NSRSBH.ToString();

            TS_BB_BSY model_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,
                                                                                    CW_YBQY_YBQYZCFZB,
                                                                                    zq);
            if (model_bsy != null)
            {
                if (model_bsy.SFGSJY == 1) { tsbFormula.Checked = true; tsbFormula_CheckedChanged(null, null); }
                else { tsbFormula.Checked = false; tsbFormula_CheckedChanged(null, null); }

                IList<TS_CW_YBQY_Zcfzb> list = BLLFactory.BLLInstance.CreateTS_CW_YBQY_Zcfzb().GetModelList("BXH=" + model_bsy.BXH);

                // Rows 6 to 45 here match the rows SaveSheet1Zcfz reads, so a save followed by a
                // load puts each value back in the cell it came from.
                for (int i = 6; i <= 45; i++)
                {
                    int lc_left = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    // Both halves of a row are checked against every saved row, so one saved LC
                    // can fill a cell on the left and on the right if both line-number cells carry
                    // the same number.
                    int lc_right = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);

                    for (int j = 0; j < list.Count; j++)
                    {
                        if (list[j].LC == lc_left)
                        {
                            // The "--" test looks only at column 2. If column 2 is marked, column
                            // 3 of that half is also left untouched.
                            if (!sv.Cells[i, 2].Text.Contains("--"))
                            {
                                sv.Cells[i, 2].Text = list[j].QMYE.ToString();
                                sv.Cells[i, 3].Text = list[j].NCYE.ToString();
                            }
                        }
                        if (list[j].LC == lc_right)
                        {
                            if (!sv.Cells[i, 6].Text.Contains("--"))
                            {
                                sv.Cells[i, 6].Text = list[j].QMYE.ToString();
                                sv.Cells[i, 7].Text = list[j].NCYE.ToString();
                            }
                        }
                    }
                }
            }
            else
            {


                //资产负债表数据抽取
                {
                    // Extraction chain: Create_Temp must return true, getzipname must return a
                    // non-empty list, only the first ZIP name is unpacked with EX_ZIP, and CW_PD
                    // looks for a folder matching this period range under the CWBBYBQY kind. A
                    // null or empty list, or an empty folder name, falls back to LoadSQSJDB. A
                    // false Create_Temp or EX_ZIP, or an empty first name, leaves the sheet
                    // unfilled.
                    string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
                    string dir = Application.StartupPath;
                    bool temp;
                    temp = frmTS_SB_Extract.Create_Temp(dir);
                    string zipname = "";
                    if (temp == true)
                    {
                        List<string> list;
                        list = frmTS_SB_Extract.getzipname(dir);
                        if (list != null)
                        {
                            if (list.Count > 0)
                            {
                                zipname = list[0];
                                if (zipname != "")
                                {
                                    // EX_ZIP must succeed before get_sq and CW_PD run. Both the
                                    // folder lookup and the cleanup path below depend on what it
                                    // unpacked.
                                    bool b = frmTS_SB_Extract.EX_ZIP(dir, zipname);
                                    if (b == true)
                                    {
                                        string sq;
                                        sq = frmTS_SB_Extract.get_sq();
                                        string newdir = frmTS_SB_Extract.CW_PD(dir, sq_start, sq_stop, "CWBBYBQY");

                                        if (newdir != "")
                                        {
                                            // Copies from the extracted folder into the active
                                            // sheet with the 资产负债表 layout arguments and the zcfzb
                                            // table name. The folder path is then rebuilt from the
                                            // CW_ prefix, the get_sq value and newdir, and deleted
                                            // whatever the copy returned.
                                            bool d = frmTS_SB_Extract.CW_ADD_DATA(fpSpread1.ActiveSheet, dir, newdir, 1, 5, 38, 3, 7, 2, "zcfzb");
                                            string file = dir + @"\TaxService\Temp_CWSQ\CW_" + sq + @"\" + newdir;
                                            bool c = frmTS_SB_Extract.Del_file(file);
                                        }
                                        else
                                        {
                                            LoadSQSJDB();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                LoadSQSJDB();
                            }
                        }
                        else
                        {
                            LoadSQSJDB();
                        }
                    }

                }
                // Whichever source filled the sheet, a sheet without a saved header for the period
                // always ends with formula checking on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            // Takes the snapshot from the active sheet with column 3, column 7 and 38 on both
            // branches, after the data has been placed.
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 7, 38);

            FpSOperater.DisplayBBZT(fpSpread1, zq);
        }

        /// <summary>
        /// Fills the 现金流量表 sheet. With a saved header, rows 5 to 42 are matched by LC, with BQJE to
        /// column 2 and SNJE to column 3. Rows whose line number is 1, 12 or 25 are never
        /// overwritten from saved data. Without a header, it follows the same extraction chain as
        /// the 资产负债表 load, using its own layout arguments, and turns formula checking on.
        /// </summary>
        void LoadCW_YBQY_XJLL(FarPoint.Win.Spread.SheetView sv)
        {
            int iCW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string zq = null;
            string rq = string.Empty;
            switch (iCW_YJNBZ)
            {
                case 1: zq = TS_SB_Date.MonthString; rq = TS_SB_Date.MonthSpanString; break;
                case 2: zq = TS_SB_Date.SeasonString; rq = TS_SB_Date.SeasonSpanString; break;
                case 3: zq = TS_SB_Date.YearString; rq = TS_SB_Date.YearSpanString; break;
                default: zq = TS_SB_Date.MonthString; break;
            }


            fpSpread1.ActiveSheet.Cells[3, 1].Text = "报送日期：" + DateTime.Now.ToString("yyyy年MM月dd日");
            fpSpread1.ActiveSheet.Cells[2, 0].Text = rq;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + PublicInfo.Sys_Comp.NSRSBH.ToString();

            TS_BB_BSY model_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,
                                                                                    CW_YBQY_YBQYXJLLB,
                                                                                    zq);
            if (model_bsy != null)
            {
                if (model_bsy.SFGSJY == 1) { tsbFormula.Checked = true; tsbFormula_CheckedChanged(null, null); }
                else { tsbFormula.Checked = false; tsbFormula_CheckedChanged(null, null); }

                IList<TS_CW_YBQY_Xjllb> list = BLLFactory.BLLInstance.CreateTS_CW_YBQY_Xjllb().GetModelList("BXH=" + model_bsy.BXH);

                // Rows 5 to 42 match the range SaveSheet3Xjll reads, so saved values come back to
                // the same rows.
                for (int i = 5; i <= 42; i++)
                {
                    int lc = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);

                    for (int j = 0; j < list.Count; j++)
                    {
                        if (list[j].LC == lc)
                        {
                            switch (lc)
                            {
                                case 1:
                                case 12:
                                case 25:
                                    {
                                        // This continue applies to the enclosing for loop over
                                        // list, because a switch is not a loop. The remaining
                                        // saved rows are still compared against this sheet row.
                                        continue;
                                    }
                                default:
                                    {
                                        sv.Cells[i, 3].Text = list[j].SNJE.ToString();
                                        sv.Cells[i, 2].Text = list[j].BQJE.ToString();
                                    }; break;
                            }

                        }
                    }
                }
            }
            else
            {

                //现金流量表数据抽取
                {
                    string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
                    string dir = Application.StartupPath;
                    bool temp;
                    temp = frmTS_SB_Extract.Create_Temp(dir);
                    string zipname = "";
                    if (temp == true)
                    {
                        List<string> list;
                        list = frmTS_SB_Extract.getzipname(dir);
                        if (list != null)
                        {
                            if (list.Count > 0)
                            {
                                zipname = list[0];
                                if (zipname != "")
                                {
                                    bool b = frmTS_SB_Extract.EX_ZIP(dir, zipname);
                                    if (b == true)
                                    {
                                        string sq;
                                        sq = frmTS_SB_Extract.get_sq();
                                        string newdir = frmTS_SB_Extract.CW_PD(dir, sq_start, sq_stop, "CWBBYBQY");

                                        if (newdir != "")
                                        {
                                            // Uses the xjllb table name and numeric layout
                                            // arguments different from the 资产负债表 extraction, so
                                            // the two calls cannot be swapped.
                                            bool d = frmTS_SB_Extract.CW_ADD_DATA(fpSpread1.ActiveSheet, dir, newdir, 1, 0, 72, 3, 0, 1, "xjllb");
                                            string file = dir + @"\TaxService\Temp_CWSQ\CW_" + sq + @"\" + newdir;
                                            bool c = frmTS_SB_Extract.Del_file(file);
                                        }
                                        else
                                        {
                                            LoadSQSJDB();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                LoadSQSJDB();
                            }
                        }
                        else
                        {
                            LoadSQSJDB();
                        }
                    }

                }
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            // The snapshot replaces the zcfzb field, the same field the 资产负债表 load writes. After
            // both loads, zcfzb holds whichever of the two sheets loaded last.
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 3, 0, 72);

            FpSOperater.DisplayBBZT(fpSpread1, zq);
        }

        /// <summary>
        /// Fills the 所有者权益变动表 sheet. Each saved row goes to sheet row LC + 6, and its twenty values
        /// fill columns 2 to 21 in a fixed order, skipping any cell containing "--". Without a
        /// saved header no extraction is tried; only formula checking is switched on.
        /// </summary>
        void LoadCW_YBQY_QYBD(FarPoint.Win.Spread.SheetView sv)
        {
            int iCW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string zq = null;
            string rq = string.Empty;
            switch (iCW_YJNBZ)
            {
                case 1: zq = TS_SB_Date.MonthString; rq = TS_SB_Date.MonthSpanString; break;
                case 2: zq = TS_SB_Date.SeasonString; rq = TS_SB_Date.SeasonSpanString; break;
                case 3: zq = TS_SB_Date.YearString; rq = TS_SB_Date.YearSpanString; break;
                default: zq = TS_SB_Date.MonthString; break;
            }


            // On this sheet the report date goes to column 5 of row 3, not column 1 as on the 利润表
            // and 现金流量表 sheets. The 资产负债表 load writes no date at all.
            fpSpread1.ActiveSheet.Cells[3, 5].Text = "报送日期：" + DateTime.Now.ToString("yyyy年MM月dd日");
            fpSpread1.ActiveSheet.Cells[2, 0].Text = rq;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + PublicInfo.Sys_Comp.NSRSBH.ToString();

            TS_BB_BSY model_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,
                                                                                    CW_YBQY_YBQYQYBDB,
                                                                                    zq);
            if (model_bsy != null)
            {
                if (model_bsy.SFGSJY == 1) { tsbFormula.Checked = true; tsbFormula_CheckedChanged(null, null); }
                else { tsbFormula.Checked = false; tsbFormula_CheckedChanged(null, null); }

                IList<TS_CW_YBQY_Syzqybdb> list = BLLFactory.BLLInstance.CreateTS_CW_YBQY_Syzqybdb().GetModelList("BXH=" + model_bsy.BXH);

                for (int i = 0; i < list.Count; i++)
                {
                    // The row is computed from LC, so LC 1 writes row 7 and LC 22 writes row 28.
                    // This mirrors SaveSheet4QYBD, which reads row i + 7 for LC i + 1.
                    if (!sv.Cells[list[i].LC + 6, 2].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 2].Text = list[i].BN1.ToString();
                    }

                    if (!sv.Cells[list[i].LC + 6, 3].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 3].Text = list[i].qtqygjyxg1.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 4].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 4].Text = list[i].qtqygjyxz1.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 5].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 5].Text = list[i].qtqygjqt1.ToString();
                    }

                    if (!sv.Cells[list[i].LC + 6, 6].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 6].Text = list[i].BN2.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 7].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 7].Text = list[i].BN3.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 8].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 8].Text = list[i].BnQtzhsy.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 9].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 9].Text = list[i].BN4.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 10].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 10].Text = list[i].BN5.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 11].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 11].Text = list[i].BN6.ToString();
                    }

                    if (!sv.Cells[list[i].LC + 6, 12].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 12].Text = list[i].SN1.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 13].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 13].Text = list[i].qtqygjyxg2.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 14].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 14].Text = list[i].qtqygjyxz2.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 15].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 15].Text = list[i].qtqygjqt2.ToString();
                    }

                    if (!sv.Cells[list[i].LC + 6, 16].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 16].Text = list[i].SN2.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 17].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 17].Text = list[i].SN3.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 18].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 18].Text = list[i].SnQtzhsy.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 19].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 19].Text = list[i].SN4.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 20].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 20].Text = list[i].SN5.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 21].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 21].Text = list[i].SN6.ToString();
                    }
                }
            }
            else
            {

                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);

            }

            FpSOperater.DisplayBBZT(fpSpread1, zq);
        }

        /// <summary>
        /// Commits any open cell edit first. It reads the toolbar's tsbFormula.Checked as it stands
        /// when called, not a setting stored for sv. Only the 资产负债表 sheet can fail; every other
        /// sheet, and any sheet while checking is off, returns true.
        /// </summary>
        bool Check_Data(FarPoint.Win.Spread.SheetView sv)
        {
            fpSpread1.StopCellEditing();
            if (tsbFormula.Checked)
            {
                if ((int)sv.Tag == CW_YBQY_YBQYLRB)
                {

                }
                if ((int)sv.Tag == CW_YBQY_YBQYZCFZB)
                {
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[39, 2].Text) !=
                        TS_DataConvert.GetDecimalFromCellText(sv.Cells[45, 6].Text) ||
                        TS_DataConvert.GetDecimalFromCellText(sv.Cells[39, 3].Text) !=
                        TS_DataConvert.GetDecimalFromCellText(sv.Cells[45, 7].Text))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n33行不等于71行，不能保存");
                        return false;
                    }
                }
                if ((int)sv.Tag == CW_YBQY_YBQYXJLLB)
                {

                }
            }
            return true;
        }

        /// <summary>
        /// Saves all sheets in three passes. First, each sheet is activated through the tab-click
        /// path so that it gets loaded. Then each loaded sheet is validated, stopping at the first
        /// failure with that sheet left active. Finally, every sheet is written by its Tag and its
        /// editing flag cleared. An exception aborts the remaining work and shows one warning. The
        /// operation log entry is written after success or an exception, but not after a validation
        /// stop, which returns first.
        /// </summary>
        void Save_SB_All()
        {
            //手动保存
            frmProgress fp = new frmProgress();
            try
            {
                fp = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress is an integer percentage of the sheets already handled. With 4
                    // sheets the values are 0, 25, 50 and 75; 100 is never set before the window
                    // closes.
                    fp.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    fp.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    // The entry is found by the sheet's Tag so that its IsLoadData can be restored
                    // if this visit throws.
                    TS_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(x => x.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    bool bWasLoaded = info != null && info.IsLoadData;
                    try
                    {
                        // This sets the tab-click flag so that the forced ActiveSheetChanged call
                        // below is not ignored. An error on one sheet is logged and stops the
                        // whole save.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        // Only a sheet that this visit marked loaded has its flag reset, so a
                        // later visit retries the load. The rethrow reaches the outer catch before
                        // the write pass, so nothing is saved.
                        if (info != null && !bWasLoaded) { info.IsLoadData = false; }
                        throw;
                    }
                }
                fp.Close();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    TS_XMLFileInfoEx temp = pubXMLFileLst.FirstOrDefault(m => m.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    // Sheets never loaded are not validated. temp is used without a null test, so
                    // every sheet Tag must have an entry in pubXMLFileLst here.
                    if (!temp.IsLoadData) { continue; }
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        // The failing sheet is made active so the user sees it next to the warning
                        // from Check_Data.
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }

                fp = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
                fp.Show();
                // The write pass does not test IsLoadData, so every sheet with one of the four
                // codes is written from its current cells. A sheet with another code only has its
                // editing flag cleared.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    fp.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    fp.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    if ((int)fpSpread1.Sheets[i].Tag == CW_YBQY_YBQYZCFZB)
                    {
                        SaveSheet1Zcfz(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == CW_YBQY_YBQYLRB)
                    {
                        SaveSheet2Lrb(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == CW_YBQY_YBQYXJLLB)
                    {
                        SaveSheet3Xjll(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == CW_YBQY_YBQYQYBDB)
                    {
                        SaveSheet4QYBD(fpSpread1.Sheets[i]);
                    }

                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                fp.Close();
                // Focus returns to this form after the progress window closes, so the success
                // message appears over it.
                this.Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                fp.Close();
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-一般企业-全部保存数据");
        }
        /// <summary>
        /// Makes sure a header record exists for this BDH and period, then refreshes its SFGSJY
        /// from the stored formula setting. It then collects the left half (columns 1 to 3) and the
        /// right half (columns 5 to 7) of rows 6 to 45 and hands the complete list to
        /// DeleteAddTran, which receives the header's BXH with it.
        /// </summary>
        void SaveSheet1Zcfz(FarPoint.Win.Spread.SheetView sheet)
        {
            int BDH = (int)sheet.Tag;
            int iCW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string zq = null;
            switch (iCW_YJNBZ)
            {
                case 1: zq = TS_SB_Date.MonthString; break;
                case 2: zq = TS_SB_Date.SeasonString; break;
                case 3: zq = TS_SB_Date.YearString; break;
                default: zq = TS_SB_Date.MonthString; break;
            }

            TS_BB_BSY model_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,
                                                                                    BDH,
                                                                                    zq);
            if (model_bsy == null)
            {
                // A new header records the taxpayer number, DJXH, period, entry time and the
                // current formula setting. QSSJ and JZSJ are written as empty strings.
                TS_BB_BSY model_bsy_new = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH,
                    SSSQ = zq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model_bsy_new);
                // The header is read back after Add to obtain the BXH assigned on insert, which
                // every detail row needs. If it still comes back null, no rows are written, but
                // the log entry and status refresh below still run.
                model_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, BDH, zq);
            }

            if (model_bsy != null)
            {
                // SFGSJY is updated on every save, not only when the header is new, so the stored
                // flag follows the latest toolbar state.
                model_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model_bsy);

                List<TS_CW_YBQY_Zcfzb> zcfzb_list = new List<TS_CW_YBQY_Zcfzb>();

                for (int i = 6; i <= 45; i++)
                {
                    TS_CW_YBQY_Zcfzb zcfzb_model_L;
                    zcfzb_model_L = new TS_CW_YBQY_Zcfzb();
                    zcfzb_model_L = new TS_CW_YBQY_Zcfzb()
                    {
                        BXH = model_bsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                    };

                    // Rows whose line-number cell converts to 0 are not stored. A cell's value is
                    // therefore saved only if its row carries a nonzero line number in the
                    // matching half.
                    if (zcfzb_model_L.LC == 0)
                    { }
                    else
                    {
                        fpSpread1.StopCellEditing();
                        zcfzb_list.Add(zcfzb_model_L);
                    }
                }
                for (int i = 6; i <= 45; i++)
                {
                    TS_CW_YBQY_Zcfzb zcfzb_model_R;
                    zcfzb_model_R = new TS_CW_YBQY_Zcfzb();
                    zcfzb_model_R = new TS_CW_YBQY_Zcfzb()
                    {
                        BXH = model_bsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                    };

                    if (zcfzb_model_R.LC == 0)
                    { }
                    else
                    {
                        fpSpread1.StopCellEditing();
                        zcfzb_list.Add(zcfzb_model_R);
                    }
                }

                // The list holds all left-half records first, then all right-half records.
                // DeleteAddTran receives that complete list together with the header's BXH.
                BLLFactory.BLLInstance.CreateTS_CW_YBQY_Zcfzb().DeleteAddTran(model_bsy.BXH, zcfzb_list);
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-一般企业-资产负债表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, zq);
        }

        /// <summary>
        /// Uses the same header handling as SaveSheet1Zcfz. Rows 5 to 38 are read with BQJE from
        /// column 2 and SNJE from column 3, mirroring LoadCW_YBQY_LRB. Rows whose line number
        /// converts to 0 are left out.
        /// </summary>
        void SaveSheet2Lrb(FarPoint.Win.Spread.SheetView sheet)
        {
            fpSpread1.StopCellEditing();
            int BDH = (int)sheet.Tag;
            int iCW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string zq = null;
            switch (iCW_YJNBZ)
            {
                case 1: zq = TS_SB_Date.MonthString; break;
                case 2: zq = TS_SB_Date.SeasonString; break;
                case 3: zq = TS_SB_Date.YearString; break;
                default: zq = TS_SB_Date.MonthString; break;
            }

            TS_BB_BSY model_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,
                                                                                    BDH,
                                                                                    zq);
            if (model_bsy == null)
            {
                TS_BB_BSY model_bsy_new = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH,
                    SSSQ = zq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model_bsy_new);
                model_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, BDH, zq);
            }

            if (model_bsy != null)
            {
                model_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model_bsy);

                List<TS_CW_YBQY_Lrb> qye_list = new List<TS_CW_YBQY_Lrb>();

                for (int i = 5; i <= 38;i++ )
                {
                    TS_CW_YBQY_Lrb qye_model;
                    qye_model = new TS_CW_YBQY_Lrb();
                    qye_model = new TS_CW_YBQY_Lrb()
                    {
                        BXH = model_bsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        SNJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                        BQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                    };
                    if (qye_model.LC == 0)
                    { }
                    else
                    {
                        fpSpread1.StopCellEditing();
                        qye_list.Add(qye_model);
                    }
                }

                // The list, which may be empty if no row has a line number, is passed to
                // DeleteAddTran with the header's BXH.
                BLLFactory.BLLInstance.CreateTS_CW_YBQY_Lrb().DeleteAddTran(model_bsy.BXH, qye_list);
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-一般企业-利润表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, zq);
        }

        /// <summary>
        /// Uses the same header handling as SaveSheet1Zcfz, reading rows 5 to 42 as
        /// LoadCW_YBQY_XJLL does. Rows with line numbers 1, 12 and 25 are saved here, even though
        /// the load never writes them back.
        /// </summary>
        void SaveSheet3Xjll(FarPoint.Win.Spread.SheetView sheet)
        {
            int BDH = (int)sheet.Tag;
            int iCW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string zq = null;
            switch (iCW_YJNBZ)
            {
                case 1: zq = TS_SB_Date.MonthString; break;
                case 2: zq = TS_SB_Date.SeasonString; break;
                case 3: zq = TS_SB_Date.YearString; break;
                default: zq = TS_SB_Date.MonthString; break;
            }

            TS_BB_BSY model_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,
                                                                                    BDH,
                                                                                    zq);
            if (model_bsy == null)
            {
                TS_BB_BSY model_bsy_new = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH,
                    SSSQ = zq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model_bsy_new);
                model_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, BDH, zq);
            }

            if (model_bsy != null)
            {
                model_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH); BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model_bsy);

                List<TS_CW_YBQY_Xjllb> xjllb_list = new List<TS_CW_YBQY_Xjllb>();

                for (int i = 5; i <= 42; i++)
                {
                    TS_CW_YBQY_Xjllb xjllb_model;
                    xjllb_model = new TS_CW_YBQY_Xjllb();
                    xjllb_model = new TS_CW_YBQY_Xjllb()
                    {
                        BXH = model_bsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        SNJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                        BQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                    };
                    if (xjllb_model.LC == 0)
                    { }
                    else
                    {
                        fpSpread1.StopCellEditing();
                        xjllb_list.Add(xjllb_model);
                    }
                }

                BLLFactory.BLLInstance.CreateTS_CW_YBQY_Xjllb().DeleteAddTran(model_bsy.BXH, xjllb_list);
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-一般企业-现金流量表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, zq);
        }

        /// <summary>
        /// Unlike the other savers, it reads no line numbers from the sheet. It always builds 22
        /// records, LC 1 to 22, taking row i + 7 for LC i + 1, so LC 1 comes from row 7 and LC 22
        /// from row 28. Columns 2 to 21 map to the same twenty fields that LoadCW_YBQY_QYBD fills.
        /// </summary>
        void SaveSheet4QYBD(FarPoint.Win.Spread.SheetView sheet)
        {
            int BDH = (int)sheet.Tag;
            int iCW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string zq = null;
            switch (iCW_YJNBZ)
            {
                case 1: zq = TS_SB_Date.MonthString; break;
                case 2: zq = TS_SB_Date.SeasonString; break;
                case 3: zq = TS_SB_Date.YearString; break;
                default: zq = TS_SB_Date.MonthString; break;
            }
            TS_BB_BSY model_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,
                                                                                    BDH,
                                                                                    zq);
            if (model_bsy == null)
            {
                TS_BB_BSY model_bsy_new = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH,
                    SSSQ = zq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model_bsy_new);
                model_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, BDH, zq);
            }

            if (model_bsy != null)
            {
                model_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH); BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model_bsy);

                List<TS_CW_YBQY_Syzqybdb> syzqybdb_list = new List<TS_CW_YBQY_Syzqybdb>();

                for (int i = 0; i < 22; i++)
                {
                    TS_CW_YBQY_Syzqybdb syzqybdb_model = new TS_CW_YBQY_Syzqybdb()
                    {
                        BXH = model_bsy.BXH,
                        LC = (i + 1),

                        BN1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 2].Text),
                        qtqygjyxg1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 3].Text),
                        qtqygjyxz1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 4].Text),
                        qtqygjqt1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 5].Text),

                        BN2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 6].Text),
                        BN3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 7].Text),
                        BnQtzhsy = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 8].Text),
                        BN4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 9].Text),
                        BN5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 10].Text),
                        BN6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 11].Text),

                        SN1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 12].Text),
                        qtqygjyxg2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 13].Text),
                        qtqygjyxz2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 14].Text),
                        qtqygjqt2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 15].Text),

                        SN2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 16].Text),
                        SN3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 17].Text),
                        SnQtzhsy = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 18].Text),
                        SN4 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 19].Text),
                        SN5 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 20].Text),
                        SN6 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 21].Text),

                    };
                    // No row is filtered out, so all 22 records reach DeleteAddTran even when
                    // their cells are empty.
                    fpSpread1.StopCellEditing();
                    syzqybdb_list.Add(syzqybdb_model);
                }
                BLLFactory.BLLInstance.CreateTS_CW_YBQY_Syzqybdb().DeleteAddTran(model_bsy.BXH, syzqybdb_list);
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-一般企业-所有者权益表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, zq);
        }

        #region 窗券图标状态

        /// <summary>
        /// 窗口Load事件
        /// </summary>
        private void frmTS_CW_GeneralQY_Load(object sender, EventArgs e)
        {
            // In 查询统计 mode the line and declare buttons are hidden. tsbFeedback is hidden again
            // below, so it stays hidden in every mode.
            if (ModuleType == EnumModuleType.查询统计)
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
                tsbDeclare.Visible = false;
                tsbFeedback.Visible = false;
            }
            Application.DoEvents();
            scTBSM.Panel2Collapsed = true;
            // The distance is computed with integer division before the multiplication. For
            // example, a height of 509 gives 509 / 3 = 169 and a distance of 338.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            // The grids bind only the columns defined in the designer through DataPropertyName.
            // With auto-generation on, DataGridView would add a column for each public property of
            // the bound items.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            tsbFeedback.Visible = false;
        }

        private void frmTS_CW_YBQY_Shown(object sender, EventArgs e)
        {
            // Data loading waits until the form is shown. The definition list is rebuilt first,
            // because the helper creates the sheets from it.
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

            // Arms the activation flag by hand so that the direct call below runs the setup and
            // fills the first active sheet.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            try
            {
                fpSpread1.StopCellEditing();

                // Validation runs only for the active sheet. If it fails, nothing is written and
                // the editing flag stays set.
                if (!Check_Data(fpSpread1.ActiveSheet)) { return; }

                if ((int)fpSpread1.ActiveSheet.Tag == CW_YBQY_YBQYZCFZB)
                {
                    SaveSheet1Zcfz(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == CW_YBQY_YBQYLRB)
                {
                    SaveSheet2Lrb(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == CW_YBQY_YBQYXJLLB)
                {
                    SaveSheet3Xjll(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == CW_YBQY_YBQYQYBDB)
                {
                    SaveSheet4QYBD(fpSpread1.ActiveSheet);
                }

                MessageEx.ShowOkMsg("保存成功！");
                // The editing flag is cleared only after every save step and the message have
                // completed. An exception earlier leaves the sheet marked as edited, so declaring
                // stays blocked.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存失败。\r\n" + ex.Message);
            }
        }

        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            string zq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: zq = TS_SB_Date.MonthString; break;
                case 2: zq = TS_SB_Date.SeasonString; break;
                case 3: zq = TS_SB_Date.YearString; break;
                default: zq = TS_SB_Date.MonthString; break;
            }

            // IfCanEditMsg decides whether the active sheet may still be edited for this period,
            // and a false result ends the handler before any question is asked.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, zq)) { return; }

            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                // Clearing goes through FpSOperater.ClearData on the active sheet, not the private
                // ClearData method of this form.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }

        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while the helper reports unsaved edits on any sheet.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。"); return;
            }

            frmTS_SB_Declare frm = new frmTS_SB_Declare();
            frm.EnumTS_SB_SZ = EnumTS_SB_SZLB.CW_YBQY;
            frm.ShowDialog();

            // Only reports that are both mandatory and unsaved are listed.
            // dgvBXX_DataBindingComplete fills their display columns.
            List<TS_SB_SBReport> list_bxx = frm.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();
            if (list_bxx.Count > 0)
            {
                dgvBXX.DataSource = list_bxx;
                tcInfo.SelectedTab = tpBXX;
            }

            if (frm.LstResult.Count > 0)
            {
                // If both lists have rows, the results tab ends up selected, because it is chosen
                // last.
                dgvSHJG.DataSource = frm.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }

            // The lower panel opens, and the toggle button shows checked, only when at least one
            // of the two lists has rows.
            if (list_bxx.Count > 0 || frm.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            // The sheets are relocked for the current period after the dialog, whatever the dialog
            // returned.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CW_YBQY).ToString(), TS_SB_Date.MonthString); break;
                case 2: FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CW_YBQY).ToString(), TS_SB_Date.SeasonString); break;
                case 3: FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CW_YBQY).ToString(), TS_SB_Date.YearString); break;
                default: FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CW_YBQY).ToString(), TS_SB_Date.MonthString); break;
            }
        }

        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmTS_SB_Result frm = new frmTS_SB_Result();
            frm.ShowDialog();
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> lstTS_XMLFileInfoEx = new List<TS_XMLFileInfoEx>();
            string zq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: zq = TS_SB_Date.MonthString; break;
                case 2: zq = TS_SB_Date.SeasonString; break;
                case 3: zq = TS_SB_Date.YearString; break;
                default: zq = TS_SB_Date.MonthString; break;
            }

            frmTS_BB_SelEx frm = new frmTS_BB_SelEx(zq);
            // LoadTS_XMLFileInfo clears and refills whatever list pubXMLFileLst refers to.
            // Swapping in a new list gives the dialog a freshly built copy, while the live list,
            // with its load flags, is restored right after.
            IList<TS_XMLFileInfoEx> lstCurXMLFileInfo = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frm.pubXMLFileInfoLst = pubXMLFileLst;
            pubXMLFileLst = lstCurXMLFileInfo;
            frm.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.CW_YBQY;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> TS_XMLFileInfoExList = frm.pubXMLFileInfoLst;
                for (int i = 0; i < TS_XMLFileInfoExList.Count; i++)
                {
                    if (!TS_XMLFileInfoExList[i].IsVisible) { continue; }
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == TS_XMLFileInfoExList[i].TS_BB_BXX.BJC)
                        {
                            if (!pubXMLFileLst[i].IsVisible)
                            {
                                lstTS_XMLFileInfoEx.Add(TS_XMLFileInfoExList[i]);
                                break;
                            }
                        }
                    }
                }

                // On OK, the dialog's list becomes the live list and the sheets are rebuilt from
                // it. The entries it carries decide which sheets load again.
                pubXMLFileLst = TS_XMLFileInfoExList;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
        }

        /// <summary>
        /// Empties every cell of the active sheet whose Tag text is "1". It then moves the active
        /// cell one row and one column forward and back again, leaving it where it started.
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
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        /// <summary>
        /// Finds the declaration record for group CW_YBQY and the current period, and deletes it by
        /// BXH after confirmation. Afterwards every cell of the active sheet is made focusable and
        /// black again; other sheets are not touched here.
        /// </summary>
        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            string zq = null;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: zq = TS_SB_Date.MonthString; break;
                case 2: zq = TS_SB_Date.SeasonString; break;
                case 3: zq = TS_SB_Date.YearString; break;
                default: zq = TS_SB_Date.MonthString; break;
            }

            DeclarationInfo model = BLLFactory.BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, ((int)EnumTS_SB_SZLB.CW_YBQY).ToString(), zq);
            if (model != null)
            {
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    new Pelbevio.eTax.TaxService.BLL.TS_SB_SBXX().Delete(model.BXH);
                    FpSOperater.DisplayBBZT(fpSpread1, zq);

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
                MessageEx.ShowWarnMsg("无申报记录，请核实！");
            }
        }

        /// <summary>
        /// Enter is turned into Tab by sending a Tab keystroke and waiting until it is processed,
        /// so Enter moves to the next cell.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) { System.Windows.Forms.SendKeys.SendWait("{Tab}"); }
        }

        /// <summary>
        /// Armed by a tab click, or by code that calls the tab-click handler, and consumed by
        /// fpSpread1_ActiveSheetChanged. While it is false, a change of active sheet does nothing.
        /// </summary>
        bool bIsClickSheet = false;

        /// <summary>
        /// Performs the per-sheet setup once per armed flag: button visibility by Tag, then helper
        /// activation, data load, fill-in notes and declaration locking for the current period.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null) { return; }
            if (!bIsClickSheet) { return; }

            // tsbExtract is hidden on sheets 924 and 921 and shown on any other sheet.
            if ((int)fpSpread1.ActiveSheet.Tag == CW_YBQY_YBQYZCFZB
             || (int)fpSpread1.ActiveSheet.Tag == CW_YBQY_YBQYLRB)
            {
                tsbExtract.Visible = false;
            }
            else
            {
                tsbExtract.Visible = true;
            }

            // The add and delete line buttons are hidden on all four report codes and shown only
            // for a sheet with some other Tag.
            if ((int)fpSpread1.ActiveSheet.Tag == CW_YBQY_YBQYZCFZB
             || (int)fpSpread1.ActiveSheet.Tag == CW_YBQY_YBQYLRB
             || (int)fpSpread1.ActiveSheet.Tag == CW_YBQY_YBQYXJLLB
             || (int)fpSpread1.ActiveSheet.Tag == CW_YBQY_YBQYQYBDB)
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            else
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }

            // The flag is cleared before loading, so any further active-sheet change raised during
            // the load returns at the guard above.
            bIsClickSheet = false;
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            // Load_SB_Data throws if the sheet's XML was not loaded. Callers that switch sheets in
            // a loop catch this.
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            string zq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: zq = TS_SB_Date.MonthString; break;
                case 2: zq = TS_SB_Date.SeasonString; break;
                case 3: zq = TS_SB_Date.YearString; break;
                default: zq = TS_SB_Date.MonthString; break;
            }

            // Locking runs after the data load, so the values just placed are covered by the
            // declaration lock.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CW_YBQY).ToString(), zq);
        }

        private void fpSpread1_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }

        /// <summary>
        /// Part of IFormState. It returns true while the helper finds any sheet marked as edited.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// Every cell edit marks the active sheet as edited. In this form only the two save paths
        /// clear the mark.
        /// </summary>
        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        /// <summary>
        /// Activates every sheet in turn so that each one is loaded before export. Unlike
        /// Save_SB_All, a failure on one sheet is logged and the loop goes on. The export covers
        /// the whole spread, with the last visited sheet active.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress fp = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
            try
            {
                // The outer catch only covers errors outside the per-sheet try, such as the
                // progress window itself. On such an error no export happens.
                fp.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    fp.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    fp.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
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
                fp.Close();
            }
            catch (Exception ex)
            {
                fp.Close();
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                return;
            }

            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The button's checked state and the lower panel are kept opposite to Panel2Collapsed,
            // so checked means the panel is open.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        private void tsbExtract_Click(object sender, EventArgs e)
        {
            string zq = string.Empty;
            // For CW_YJNBZ values other than 1 to 3, zq stays empty here, while the other handlers
            // fall back to the month string.
            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1) { zq = TS_SB_Date.MonthString; }
            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2) { zq = TS_SB_Date.SeasonString; }
            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 3) { zq = TS_SB_Date.YearString; }
            TS_SB_ExtractCheck.ExtractData(fpSpread1.ActiveSheet, zq);
        }

        /// <summary>
        /// Commits the open edit and flips the button. The change of Checked raises
        /// tsbFormula_CheckedChanged. The direct EditChange call then marks the sheet as edited, so
        /// the new setting counts as unsaved until the sheet is saved.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;

            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// Stores the button state for the active sheet's Tag, lets the helper apply it, and
        /// colours the button red while checking is on. The load routines call it with null
        /// arguments, so it must not use sender or e.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked) { tsbFormula.ForeColor = Color.Red; }
            else { tsbFormula.ForeColor = Color.Black; }
        }

        #region 导入Excel模板/下载Excel模板

        /// <summary>
        /// Copies cells from the first worksheet of a chosen .xls file into the active sheet at the
        /// same row and column indexes. It skips target cells whose text is exactly "--", whereas
        /// the load routines skip text that merely contains "--". Ranges: 921 rows 5 to 24, columns
        /// 2 and 3; 922 rows 6 to 31, columns 2 to 13; 923 rows 5 to 71, columns 2 and 3 except row
        /// 43; 924 rows 5 to 37, columns 2, 3, 6 and 7.
        /// </summary>
        void ExcelImport()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Excel 文件(*.xls)|*.xls";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                FileStream fileStream = new FileStream(dialog.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook hssfworkbook = new HSSFWorkbook(fileStream);
                // The file is closed right after the workbook is constructed. Later reads go
                // through the workbook object.
                fileStream.Close();
                HSSFSheet sheet = (HSSFSheet)hssfworkbook.GetSheetAt(0);

                if ((int)fpSpread1.ActiveSheet.Tag == CW_YBQY_YBQYLRB)
                {
                    for (int i = 5; i <= 24; i++)
                    {
                        HSSFRow row = (HSSFRow)sheet.GetRow(i);
                        for (int j = 2; j <= 3; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                // Only the 921 branch catches a per-cell failure. It reports the
                                // cell in 1-based numbers and carries on; other branches let the
                                // error reach tsbExcelImport_Click, which ends the import.
                                try
                                {
                                    // CREATE_NULL_AS_BLANK returns a blank cell where the row has
                                    // none, so a missing cell gives blank text instead of a null
                                    // cell.
                                    fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                }
                                catch
                                {
                                    // Indexes are shown 1-based. A failure at row index 5, column
                                    // 2 is reported as 第6行3列.
                                    MessageEx.ShowWarnMsg(string.Format("第{0}行{1}列数据导入失败。", i + 1, j + 1));
                                }
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-一般企业-利润表-导入数据");
                }
                if ((int)fpSpread1.ActiveSheet.Tag == CW_YBQY_YBQYQYBDB)
                {
                    for (int i = 6; i <= 31; i++)
                    {
                        HSSFRow row = (HSSFRow)sheet.GetRow(i);
                        for (int j = 2; j <= 13; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-一般企业-变动表-导入数据");
                }

                if ((int)fpSpread1.ActiveSheet.Tag == CW_YBQY_YBQYXJLLB)
                {
                    for (int i = 5; i <= 71; i++)
                    {
                        // Row 43 is skipped, the same row that the 现金流量表 branch of LoadSQSJDB
                        // never writes.
                        if (i != 43)
                        {
                            HSSFRow row = (HSSFRow)sheet.GetRow(i);
                            for (int j = 2; j <= 3; j++)
                            {
                                if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                                {
                                    fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                }
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-一般企业-现金流量表-导入数据");

                }
                if ((int)fpSpread1.ActiveSheet.Tag == CW_YBQY_YBQYZCFZB)
                {
                    for (int i = 5; i <= 37; i++)
                    {
                        HSSFRow row = (HSSFRow)sheet.GetRow(i);
                        for (int j = 2; j <= 3; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                        // Columns 4 and 5 are not imported; only columns 2 and 3 and then 6 and 7
                        // are read from each row.
                        for (int j = 6; j <= 7; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                    }

                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-一般企业-资产负债表-导入数据");
                }
            }
        }

        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("导入Excel发生错误！\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Writes the embedded template for the active sheet's code to a file chosen by the user,
        /// creating or overwriting it. Any other code throws before the dialog opens, and the click
        /// handler shows that message.
        /// </summary>
        void ExcelDownload()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Excel 文件(*.xls)|*.xls";

            // Every valid case replaces buffer, and the default throws, so these initial bytes are
            // never written to a file.
            byte[] buffer = Encoding.Default.GetBytes("财务报表-保险类-下载模板");
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case CW_YBQY_YBQYLRB:
                    {
                        dlg.Title = dlg.FileName = "财务报表-一般企业-利润表";
                        buffer = Pelbevio.eTax.TaxService.Forms.Properties.Resources.Cwbb2013YbqyLrb;
                    };
                    break;
                case CW_YBQY_YBQYQYBDB:
                    {
                        dlg.Title = dlg.FileName = "财务报表-一般企业-所有者权益变动表";
                        buffer = Pelbevio.eTax.TaxService.Forms.Properties.Resources.Cwbb2013YbqyBdb;
                    };
                    break;
                case CW_YBQY_YBQYXJLLB:
                    {
                        dlg.Title = dlg.FileName = "财务报表-一般企业-现金流量表";
                        buffer = Pelbevio.eTax.TaxService.Forms.Properties.Resources.Cwbb2013YbqyXjllb;
                    };
                    break;
                case CW_YBQY_YBQYZCFZB:
                    {
                        dlg.Title = dlg.FileName = "财务报表-一般企业-资产负债表";
                        buffer = Pelbevio.eTax.TaxService.Forms.Properties.Resources.Cwbb2013YbqyZcfzb;
                    };
                    break;
                default:
                    throw new Exception("表代号错误");
            }
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create overwrites an existing file of the same name with the template
                // bytes.
                FileStream fileStream = new FileStream(dlg.FileName, FileMode.Create, FileAccess.Write);
                fileStream.Write(buffer, 0, buffer.Length);
                fileStream.Close();
            }
        }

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
        #endregion

        /// <summary>
        /// Fills the display columns of each bound row: the report name as BJC(BSM), a tick for a
        /// mandatory report, and a tick or a red cross for saved state. For the list bound by
        /// tsbDeclare_Click, every row is mandatory and unsaved, so every row shows a tick and a
        /// red cross.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                TS_SB_SBReport model = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;
                // The value bound through the column's DataPropertyName is overwritten here with
                // the combined name text.
                dgvBXX.Rows[i].Cells[colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", model.TS_BB_BXX.BJC, model.TS_BB_BXX.BSM);
                if (model.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }

                if (model.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    // Only the cross is coloured red. A row that shows a tick keeps the default
                    // colour.
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        //Esc退出全屏
        private void frmTS_CW_YBQY_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape goes through the same toggle as the full-screen button, using null arguments.
            if (e.KeyCode == Keys.Escape) { tsbFullScreen_Click(null, null); }
        }
        #endregion

        #region ITS_SB_DeclareState 成员

        /// <summary>
        /// Part of ITS_SB_DeclareState. It reapplies the declaration lock to the sheets for the
        /// current period, using the same period mapping as the rest of the form.
        /// </summary>
        public void UpdateSBState()
        {
            string zq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: zq = TS_SB_Date.MonthString; break;
                case 2: zq = TS_SB_Date.SeasonString; break;
                case 3: zq = TS_SB_Date.YearString; break;
                default: zq = TS_SB_Date.MonthString; break;
            }

            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CW_YBQY).ToString(), zq);
        }

        #endregion

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
        }

        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
        }
    }
}
