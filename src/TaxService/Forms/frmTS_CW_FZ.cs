/*
 * Drives a spreadsheet form for seven small-enterprise financial-statement note reports, each
 * sheet tagged with a report code from 991 to 997. On Shown, report descriptors are read into
 * pubXMLFileLst and the spread sheets are built from them. Activating a sheet loads its stored
 * rows once from the database through the matching LoadCW_ method. Saving runs the other way: a
 * SaveSheetN method finds or creates the period header record, reads fixed rows back out of the
 * sheet and hands them to the data layer. The bIsClickSheet flag must be set before a sheet change
 * is processed, and per-sheet editing flags in pubXMLFileLst block declaration until the data is
 * saved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.Model;
using FarPoint.Win.Spread;
using NPOI.HSSF.UserModel;
using System.Collections;
using Pelbevio.eTax.Common.Interface;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;
namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CW_FZ : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Module type set by the caller through ModuleType; the Load handler hides the add-line,
        /// delete-line, declare and feedback buttons when it is WSSB, and leaves them alone for
        /// Unknown or any other value.
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.Unknown;
        /// <summary>
        /// One descriptor per report, shared with FpSOperater. Each carries the report record, its
        /// XML path, visibility, and the IsLoadXML, IsLoadData, editing and formula flags that the
        /// load, save and declare paths read and write by report code (BDH).
        /// </summary>
        IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();
        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged: the handler does nothing unless this is true,
        /// then clears it before loading. Sheet-tab clicks, the Shown handler and the save-all and
        /// export loops set it, so only those sheet changes trigger a load.
        /// </summary>
        bool bIsClickSheet = false;

        /// <summary>
        /// Only builds the designer controls; no report data is read until the Shown handler runs.
        /// </summary>
        public frmTS_CW_FZ()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 模块类型
        /// </summary>
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }

        /// <summary>
        /// Rebuilds pubXMLFileLst in place: the list is cleared first, so whatever list the field
        /// points to at call time is the one refilled. Reports come from GetModelList(99), sorted
        /// by OrderNo, and every descriptor starts with its XML and data unloaded.
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            pubXMLFileLst.Clear();

            List<TS_BB_BXX> lstBb = BLLFactory.BLLInstance.CreateTS_BB_BXX().GetModelList(99);
            lstBb = lstBb.OrderBy(r => r.OrderNo).ToList();

            for (int i = 0; i < lstBb.Count; i++)
            {
                // Each XML path is resolved under the TaxService\BBBY folder beside the
                // executable. A report with IsMust equal to 1 is both required and visible; any
                // other value starts hidden until the selection pass below finds it.
                TS_XMLFileInfoEx tsFileInfo = new TS_XMLFileInfoEx
                {
                    TS_BB_BXX = lstBb[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", lstBb[i].XmlPath),
                    IsMust = lstBb[i].IsMust == 1 ? true : false,
                    IsVisible = lstBb[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false,
                };
                pubXMLFileLst.Add(tsFileInfo);
            }

            // The selection query needs a period string: CW_YJNBZ 1, 2 and 3 pick the month,
            // season and year strings, and any other value falls back to the month string.
            string strSsrq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: strSsrq = TS_SB_Date.MonthString; break;
                case 2: strSsrq = TS_SB_Date.SeasonString; break;
                case 3: strSsrq = TS_SB_Date.YearString; break;
                default: strSsrq = TS_SB_Date.MonthString; break;
            }
            // Reports the taxpayer selected for this period are made visible. The inner loop
            // breaks at the first descriptor with the same BDH, so if two descriptors shared a
            // code only the first would change; a selected code with no descriptor is ignored.
            List<TS_BB_BXXSel> bxx = BLLFactory.BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 99, strSsrq);
            for (int i = 0; i < bxx.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (bxx[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Loads the stored data for the sheet whose Tag equals inBDH, at most once per descriptor.
        /// Every sheet's Tag must hold a boxed int, since each is unboxed here. If no sheet carries
        /// the tag, sv stays a new detached SheetView; if several do, the last one wins.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            SheetView sv = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }
            // Before anything is read, the descriptor's XML must already be loaded; otherwise an
            // exception is thrown, which the save-all loop catches per sheet.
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
            // The formula setting is reapplied on every activation, but IsLoadData is set before
            // any rows are read, so later activations return here and keep whatever the user has
            // typed. If the LoadCW_ call below throws, the flag stays true; Save_SB_All resets it
            // for sheets that were not loaded before its pass.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);

                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    else
                    {
                        pubXMLFileLst[i].IsLoadData = true;
                        break;
                    }
                }
            }

            // Each report code has its own loader; a code outside 991 to 997 has none, and the
            // method ends after setting the load flag.
            if (inBDH == 991)
            {
                LoadCW_CHPL(sv);
            }
            if (inBDH == 992)
            {
                LoadCW_DQPL(sv);
            }
            if (inBDH == 993)
            {
                LoadCW_GDPL(sv);
            }
            if (inBDH == 994)
            {
                LoadCW_LRFP(sv);
            }
            if (inBDH == 995)
            {
                LoadCW_YFZG(sv);
            }
            if (inBDH == 996)
            {
                LoadCW_YJSF(sv);
            }
            if (inBDH == 997)
            {
                LoadCW_YSZK(sv);
            }
        }

        /// <summary>
        /// Fills the sheet for code 991 from the stored rows of the current period. QYDM 23 always
        /// uses the year period; otherwise CW_YJNBZ chooses month, season or year, with month as
        /// the fallback, and the span form of the same period is written to row 1, column 0.
        /// </summary>
        private void LoadCW_CHPL(SheetView sv)
        {
            string ssrq = string.Empty;
            string ssrqspan = string.Empty;
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                ssrqspan = TS_SB_Date.YearSpanString;
                ssrq = TS_SB_Date.YearString;
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        ssrqspan = TS_SB_Date.MonthSpanString;
                        ssrq = TS_SB_Date.MonthString;
                        break;
                    case 2:
                        ssrqspan = TS_SB_Date.SeasonSpanString;
                        ssrq = TS_SB_Date.SeasonString;
                        break;
                    case 3:
                        ssrqspan = TS_SB_Date.YearSpanString;
                        ssrq = TS_SB_Date.YearString;
                        break;
                    default:
                        ssrqspan = TS_SB_Date.MonthSpanString;
                        ssrq = TS_SB_Date.MonthString;
                        break;
                }
            }
            // This writes to the active sheet rather than sv; in the normal path the two are the
            // same, since Load_SB_Data is called with the active sheet's tag.
            fpSpread1.ActiveSheet.Cells[1, 0].Text = ssrqspan;

            // Header lookup by registration number, report code and period. When it exists, an
            // SFGSJY value of 1 turns formula checking on and any other value turns it off.
            // CheckedChanged is called directly because the ToolStripButton event only fires when
            // Checked actually changes, and the flag must be written for this sheet either way.
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 991, ssrq);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Stored lines are matched to sheet rows by line number: LC 1 lands on row 3 and
                // LC 11 on row 13. Cells whose text contains "--" keep their marker; columns 1 to
                // 3 take QMZMYE, QMSJ and CE.
                IList<TS_CW_FZ_Chpl> lstData = BLLFactory.BLLInstance.CreateTS_CW_FZ_Chpl().GetModelList("BXH=" + bsy.BXH.ToString());
                for (int i = 0; i < lstData.Count; i++)
                {
                    if (!sv.Cells[lstData[i].LC + 2, 1].Text.Contains("--"))
                    {
                        sv.Cells[lstData[i].LC + 2, 1].Text = lstData[i].QMZMYE.ToString();
                    }
                    if (!sv.Cells[lstData[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[lstData[i].LC + 2, 2].Text = lstData[i].QMSJ.ToString();
                    }
                    if (!sv.Cells[lstData[i].LC + 2, 3].Text.Contains("--"))
                    {
                        sv.Cells[lstData[i].LC + 2, 3].Text = lstData[i].CE.ToString();
                    }
                }
            }
            else
            {
                // No header means nothing was saved for this period yet, so formula checking
                // starts on and the sheet keeps its template contents.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // Called with the same period string used for the lookup, whether or not a header was
            // found.
            FpSOperater.DisplayBBZT(fpSpread1, ssrq);
        }
        /// <summary>
        /// Same flow as LoadCW_CHPL for report code 992, with its own row type; the period rule,
        /// formula step and "--" skip are identical.
        /// </summary>
        private void LoadCW_DQPL(SheetView sv)
        {
            string ssrq = string.Empty;
            string ssrqspan = string.Empty;
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                ssrqspan = TS_SB_Date.YearSpanString;
                ssrq = TS_SB_Date.YearString;
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        ssrqspan = TS_SB_Date.MonthSpanString;
                        ssrq = TS_SB_Date.MonthString;
                        break;
                    case 2:
                        ssrqspan = TS_SB_Date.SeasonSpanString;
                        ssrq = TS_SB_Date.SeasonString;
                        break;
                    case 3:
                        ssrqspan = TS_SB_Date.YearSpanString;
                        ssrq = TS_SB_Date.YearString;
                        break;
                    default:
                        ssrqspan = TS_SB_Date.MonthSpanString;
                        ssrq = TS_SB_Date.MonthString;
                        break;
                }
            }
            fpSpread1.ActiveSheet.Cells[1, 0].Text = ssrqspan;

            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 992, ssrq);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_FZ_Dqtzp> lstData = BLLFactory.BLLInstance.CreateTS_CW_FZ_Dqtzp().GetModelList("BXH=" + bsy.BXH.ToString());
                for (int i = 0; i < lstData.Count; i++)
                {
                    if (!sv.Cells[lstData[i].LC + 2, 1].Text.Contains("--"))
                    {
                        sv.Cells[lstData[i].LC + 2, 1].Text = lstData[i].QMZMYE.ToString();
                    }
                    if (!sv.Cells[lstData[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[lstData[i].LC + 2, 2].Text = lstData[i].QMSJ.ToString();
                    }
                    if (!sv.Cells[lstData[i].LC + 2, 3].Text.Contains("--"))
                    {
                        sv.Cells[lstData[i].LC + 2, 3].Text = lstData[i].CE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, ssrq);
        }
        /// <summary>
        /// Loader for report code 993; the header and formula steps match the other loaders, and
        /// only the row type and its fields differ.
        /// </summary>
        private void LoadCW_GDPL(SheetView sv)
        {
            string ssrq = string.Empty;
            string ssrqspan = string.Empty;
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                ssrqspan = TS_SB_Date.YearSpanString;
                ssrq = TS_SB_Date.YearString;
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        ssrqspan = TS_SB_Date.MonthSpanString;
                        ssrq = TS_SB_Date.MonthString;
                        break;
                    case 2:
                        ssrqspan = TS_SB_Date.SeasonSpanString;
                        ssrq = TS_SB_Date.SeasonString;
                        break;
                    case 3:
                        ssrqspan = TS_SB_Date.YearSpanString;
                        ssrq = TS_SB_Date.YearString;
                        break;
                    default:
                        ssrqspan = TS_SB_Date.MonthSpanString;
                        ssrq = TS_SB_Date.MonthString;
                        break;
                }
            }
            fpSpread1.ActiveSheet.Cells[1, 0].Text = ssrqspan;

            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 993, ssrq);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_FZ_Gdzcpl> lstData = BLLFactory.BLLInstance.CreateTS_CW_FZ_Gdzcpl().GetModelList("BXH=" + bsy.BXH.ToString());
                for (int i = 0; i < lstData.Count; i++)
                {
                    if (!sv.Cells[lstData[i].LC + 2, 1].Text.Contains("--"))
                    {
                        sv.Cells[lstData[i].LC + 2, 1].Text = lstData[i].YJ.ToString();
                    }
                    if (!sv.Cells[lstData[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[lstData[i].LC + 2, 2].Text = lstData[i].LJZJ.ToString();
                    }
                    if (!sv.Cells[lstData[i].LC + 2, 3].Text.Contains("--"))
                    {
                        sv.Cells[lstData[i].LC + 2, 3].Text = lstData[i].QMZMJZ.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, ssrq);
        }
        /// <summary>
        /// Loader for report code 994, with the same period, header and formula steps.
        /// </summary>
        private void LoadCW_LRFP(SheetView sv)
        {
            string ssrq = string.Empty;
            string ssrqspan = string.Empty;
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                ssrqspan = TS_SB_Date.YearSpanString;
                ssrq = TS_SB_Date.YearString;
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        ssrqspan = TS_SB_Date.MonthSpanString;
                        ssrq = TS_SB_Date.MonthString;
                        break;
                    case 2:
                        ssrqspan = TS_SB_Date.SeasonSpanString;
                        ssrq = TS_SB_Date.SeasonString;
                        break;
                    case 3:
                        ssrqspan = TS_SB_Date.YearSpanString;
                        ssrq = TS_SB_Date.YearString;
                        break;
                    default:
                        ssrqspan = TS_SB_Date.MonthSpanString;
                        ssrq = TS_SB_Date.MonthString;
                        break;
                }
            }
            fpSpread1.ActiveSheet.Cells[1, 0].Text = ssrqspan;

            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 994, ssrq);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_FZ_Lrfpb> lstData = BLLFactory.BLLInstance.CreateTS_CW_FZ_Lrfpb().GetModelList("BXH=" + bsy.BXH.ToString());
                for (int i = 0; i < lstData.Count; i++)
                {
                    if (!sv.Cells[lstData[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[lstData[i].LC + 2, 2].Text = lstData[i].BNJE.ToString();
                    }
                    if (!sv.Cells[lstData[i].LC + 2, 3].Text.Contains("--"))
                    {
                        sv.Cells[lstData[i].LC + 2, 3].Text = lstData[i].SNJE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, ssrq);
        }
        /// <summary>
        /// Loader for report code 995, which has two value columns.
        /// </summary>
        private void LoadCW_YFZG(SheetView sv)
        {
            string ssrq = string.Empty;
            string ssrqspan = string.Empty;
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                ssrqspan = TS_SB_Date.YearSpanString;
                ssrq = TS_SB_Date.YearString;
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        ssrqspan = TS_SB_Date.MonthSpanString;
                        ssrq = TS_SB_Date.MonthString;
                        break;
                    case 2:
                        ssrqspan = TS_SB_Date.SeasonSpanString;
                        ssrq = TS_SB_Date.SeasonString;
                        break;
                    case 3:
                        ssrqspan = TS_SB_Date.YearSpanString;
                        ssrq = TS_SB_Date.YearString;
                        break;
                    default:
                        ssrqspan = TS_SB_Date.MonthSpanString;
                        ssrq = TS_SB_Date.MonthString;
                        break;
                }
            }
            fpSpread1.ActiveSheet.Cells[1, 0].Text = ssrqspan;

            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 995, ssrq);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_FZ_Yfzgxcmxb> lstData = BLLFactory.BLLInstance.CreateTS_CW_FZ_Yfzgxcmxb().GetModelList("BXH=" + bsy.BXH.ToString());
                for (int i = 0; i < lstData.Count; i++)
                {
                    if (!sv.Cells[lstData[i].LC + 2, 1].Text.Contains("--"))
                    {
                        sv.Cells[lstData[i].LC + 2, 1].Text = lstData[i].QMZMYE.ToString();
                    }
                    if (!sv.Cells[lstData[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[lstData[i].LC + 2, 2].Text = lstData[i].NCZMYE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, ssrq);
        }
        /// <summary>
        /// Loader for report code 996, same two-column layout as 995.
        /// </summary>
        private void LoadCW_YJSF(SheetView sv)
        {
            string ssrq = string.Empty;
            string ssrqspan = string.Empty;
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                ssrqspan = TS_SB_Date.YearSpanString;
                ssrq = TS_SB_Date.YearString;
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        ssrqspan = TS_SB_Date.MonthSpanString;
                        ssrq = TS_SB_Date.MonthString;
                        break;
                    case 2:
                        ssrqspan = TS_SB_Date.SeasonSpanString;
                        ssrq = TS_SB_Date.SeasonString;
                        break;
                    case 3:
                        ssrqspan = TS_SB_Date.YearSpanString;
                        ssrq = TS_SB_Date.YearString;
                        break;
                    default:
                        ssrqspan = TS_SB_Date.MonthSpanString;
                        ssrq = TS_SB_Date.MonthString;
                        break;
                }
            }
            fpSpread1.ActiveSheet.Cells[1, 0].Text = ssrqspan;

            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 996, ssrq);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_FZ_Yjsfmxb> lstData = BLLFactory.BLLInstance.CreateTS_CW_FZ_Yjsfmxb().GetModelList("BXH=" + bsy.BXH.ToString());
                for (int i = 0; i < lstData.Count; i++)
                {
                    if (!sv.Cells[lstData[i].LC + 2, 1].Text.Contains("--"))
                    {
                        sv.Cells[lstData[i].LC + 2, 1].Text = lstData[i].QMZMYE.ToString();
                    }
                    if (!sv.Cells[lstData[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[lstData[i].LC + 2, 2].Text = lstData[i].NCZMYE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, ssrq);
        }
        /// <summary>
        /// Loader for report code 997, same two-column layout.
        /// </summary>
        private void LoadCW_YSZK(SheetView sv)
        {
            string ssrq = string.Empty;
            string ssrqspan = string.Empty;
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                ssrqspan = TS_SB_Date.YearSpanString;
                ssrq = TS_SB_Date.YearString;
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        ssrqspan = TS_SB_Date.MonthSpanString;
                        ssrq = TS_SB_Date.MonthString;
                        break;
                    case 2:
                        ssrqspan = TS_SB_Date.SeasonSpanString;
                        ssrq = TS_SB_Date.SeasonString;
                        break;
                    case 3:
                        ssrqspan = TS_SB_Date.YearSpanString;
                        ssrq = TS_SB_Date.YearString;
                        break;
                    default:
                        ssrqspan = TS_SB_Date.MonthSpanString;
                        ssrq = TS_SB_Date.MonthString;
                        break;
                }
            }
            fpSpread1.ActiveSheet.Cells[1, 0].Text = ssrqspan;

            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 997, ssrq);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_CW_FZ_Yszkazljgpl> lstData = BLLFactory.BLLInstance.CreateTS_CW_FZ_Yszkazljgpl().GetModelList("BXH=" + bsy.BXH.ToString());
                for (int i = 0; i < lstData.Count; i++)
                {
                    if (!sv.Cells[lstData[i].LC + 2, 1].Text.Contains("--"))
                    {
                        sv.Cells[lstData[i].LC + 2, 1].Text = lstData[i].QMZMYE.ToString();
                    }
                    if (!sv.Cells[lstData[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[lstData[i].LC + 2, 2].Text = lstData[i].NCZMYE.ToString();
                    }

                    // Ends any open cell edit after each stored line is written; this loader is
                    // the only one that does so.
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, ssrq);
        }

        /// <summary>
        /// Saves every sheet in tab order behind a progress window. bAllSaved turns false when a
        /// sheet cannot be activated, and the closing message then reports an error instead of
        /// success. An exception from a save method jumps to the outer catch, which ends the loop
        /// for the remaining sheets.
        /// </summary>
        private void Save_SB_All()
        {
            bool bAllSaved = true;
            frmProgress progress = new frmProgress();
            progress.ProValue = 0;
            progress.Text = "正在保存报表...";
            try
            {
                progress.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress is the share of sheets already started, in integer division: with 7
                    // sheets, the fourth (i = 3) shows 300 / 7 = 42.
                    progress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    progress.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    // The descriptor is found by the sheet's report code; FirstOrDefault gives
                    // null when none matches, and bWasLoaded records whether its data was loaded
                    // before this pass.
                    TS_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(x => x.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    bool bWasLoaded = info != null && info.IsLoadData;
                    try
                    {
                        // Activation follows the tab-click path: the handler call sets
                        // bIsClickSheet, then the sheet is made active, then ActiveSheetChanged
                        // loads stored rows if they were not yet loaded, so the save reads stored
                        // values rather than an empty template. If setting ActiveSheet raises the
                        // change event itself, that run consumes the flag and the explicit call
                        // returns at once; the explicit call covers a sheet that was already
                        // active.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception e)
                    {
                        // A sheet that fails to activate or load is logged and skipped. The loop
                        // continues and a warning is shown at the end instead of success.
                        Log.Error(e);
                        // Load_SB_Data marks the descriptor loaded before reading rows, so a
                        // failure leaves it flagged; resetting it for a sheet that was not loaded
                        // before lets the next activation try again.
                        if (info != null && !bWasLoaded) { info.IsLoadData = false; }
                        bAllSaved = false;
                        continue;
                    }
                    // The Tag picks the save method; a sheet with any other code is not written
                    // but still has its editing flag cleared below.
                    if ((int)fpSpread1.Sheets[i].Tag == 991)
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 992)
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 993)
                    {
                        SaveSheet3(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 994)
                    {
                        SaveSheet4(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 995)
                    {
                        SaveSheet5(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 996)
                    {
                        SaveSheet6(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 997)
                    {
                        SaveSheet7(fpSpread1.Sheets[i]);
                    }
                    // Clearing each sheet's editing flag is what lets tsbDeclare_Click proceed
                    // after a save-all.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                progress.Close();
                // Focus goes back to this form once the progress window is closed.
                this.Activate();
                if (bAllSaved)
                    MessageEx.ShowOkMsg("全部保存成功！");
                else
                    MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            catch (Exception e)
            {
                progress.Close();
                Log.Error(e);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // The operation log entry is written whether or not the save succeeded.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-全部保存数据");
        }

        /// <summary>
        /// Writes report code 991. The period follows the same rule as the loaders. If no header
        /// exists for this registration number, code and period, one is added with the current
        /// formula flag and then read back, so bsy is the stored record whose BXH the line rows
        /// reference.
        /// </summary>
        private void SaveSheet1(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            string ssrq = string.Empty;
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                ssrq = TS_SB_Date.YearString;
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        ssrq = TS_SB_Date.MonthString;
                        break;
                    case 2:
                        ssrq = TS_SB_Date.SeasonString;
                        break;
                    case 3:
                        ssrq = TS_SB_Date.YearString;
                        break;
                    default:
                        ssrq = TS_SB_Date.MonthString;
                        break;
                }
            }
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, bdh, ssrq);
            if (bsy == null)
            {
                TS_BB_BSY bb_bsy = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = ssrq,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(bb_bsy);
                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, bdh, ssrq);
            }
            // The formula flag is written to the header on every save, including a header that was
            // just created.
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);

                // Builds exactly 11 lines, LC 1 to 11, each reading sheet row LC + 2: LC 1 reads
                // row 3 and LC 11 reads row 13. Every listed cell is read whatever its text, and
                // GetDecimalFromCellText decides the decimal value.
                List<TS_CW_FZ_Chpl> lstData = new List<TS_CW_FZ_Chpl>();
                for (int i = 1; i <= 11; i++)
                {
                    TS_CW_FZ_Chpl chpl = new TS_CW_FZ_Chpl
                    {
                        BXH = bsy.BXH,
                        LC = i,
                        QMZMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 2, 1].Text),
                        QMSJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 2, 2].Text),
                        CE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 2, 3].Text)
                    };
                    fpSpread1.StopCellEditing();
                    lstData.Add(chpl);
                }
                // The whole list is handed over with the header's BXH in a single DeleteAddTran
                // call.
                BLLFactory.BLLInstance.CreateTS_CW_FZ_Chpl().DeleteAddTran(bsy.BXH, lstData);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-存货披露-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, ssrq);
        }
        /// <summary>
        /// Writes report code 992 with the same header steps as SaveSheet1.
        /// </summary>
        private void SaveSheet2(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            string ssrq = string.Empty;
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                ssrq = TS_SB_Date.YearString;
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        ssrq = TS_SB_Date.MonthString;
                        break;
                    case 2:
                        ssrq = TS_SB_Date.SeasonString;
                        break;
                    case 3:
                        ssrq = TS_SB_Date.YearString;
                        break;
                    default:
                        ssrq = TS_SB_Date.MonthString;
                        break;
                }
            }
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, bdh, ssrq);
            if (bsy == null)
            {
                TS_BB_BSY bb_bsy = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = ssrq,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(bb_bsy);
                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, bdh, ssrq);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);

                // Five lines, rows 3 to 7; columns 1 to 3 become QMZMYE, QMSJ and CE, matching
                // LoadCW_DQPL.
                List<TS_CW_FZ_Dqtzp> lstData = new List<TS_CW_FZ_Dqtzp>();
                for (int i = 1; i <= 5; i++)
                {
                    TS_CW_FZ_Dqtzp dqtzp = new TS_CW_FZ_Dqtzp
                    {
                        BXH = bsy.BXH,
                        LC = i,
                        QMZMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 2, 1].Text),
                        QMSJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 2, 2].Text),
                        CE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 2, 3].Text)
                    };
                    fpSpread1.StopCellEditing();
                    lstData.Add(dqtzp);
                }
                BLLFactory.BLLInstance.CreateTS_CW_FZ_Dqtzp().DeleteAddTran(bsy.BXH, lstData);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-短期投资披露-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, ssrq);
        }
        /// <summary>
        /// Writes report code 993 with the same header steps.
        /// </summary>
        private void SaveSheet3(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            string ssrq = string.Empty;
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                ssrq = TS_SB_Date.YearString;
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        ssrq = TS_SB_Date.MonthString;
                        break;
                    case 2:
                        ssrq = TS_SB_Date.SeasonString;
                        break;
                    case 3:
                        ssrq = TS_SB_Date.YearString;
                        break;
                    default:
                        ssrq = TS_SB_Date.MonthString;
                        break;
                }
            }
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, bdh, ssrq);
            if (bsy == null)
            {
                TS_BB_BSY bb_bsy = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = ssrq,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(bb_bsy);
                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, bdh, ssrq);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);

                // Eight lines, rows 3 to 10; columns 1 to 3 become YJ, LJZJ and QMZMJZ.
                List<TS_CW_FZ_Gdzcpl> lstData = new List<TS_CW_FZ_Gdzcpl>();
                for (int i = 1; i <= 8; i++)
                {
                    TS_CW_FZ_Gdzcpl dqtzp = new TS_CW_FZ_Gdzcpl
                    {
                        BXH = bsy.BXH,
                        LC = i,
                        YJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 2, 1].Text),
                        LJZJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 2, 2].Text),
                        QMZMJZ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 2, 3].Text)
                    };
                    fpSpread1.StopCellEditing();
                    lstData.Add(dqtzp);
                }
                BLLFactory.BLLInstance.CreateTS_CW_FZ_Gdzcpl().DeleteAddTran(bsy.BXH, lstData);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-固定资产披露-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, ssrq);
        }
        /// <summary>
        /// Writes report code 994 with the same header steps.
        /// </summary>
        private void SaveSheet4(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            string ssrq = string.Empty;
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                ssrq = TS_SB_Date.YearString;
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        ssrq = TS_SB_Date.MonthString;
                        break;
                    case 2:
                        ssrq = TS_SB_Date.SeasonString;
                        break;
                    case 3:
                        ssrq = TS_SB_Date.YearString;
                        break;
                    default:
                        ssrq = TS_SB_Date.MonthString;
                        break;
                }
            }
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, bdh, ssrq);
            if (bsy == null)
            {
                TS_BB_BSY bb_bsy = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = ssrq,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(bb_bsy);
                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, bdh, ssrq);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);

                // Thirteen lines, rows 3 to 15, read from columns 2 and 3 only, the same cells
                // LoadCW_LRFP fills.
                List<TS_CW_FZ_Lrfpb> lstData = new List<TS_CW_FZ_Lrfpb>();
                for (int i = 1; i <= 13; i++)
                {
                    TS_CW_FZ_Lrfpb dqtzp = new TS_CW_FZ_Lrfpb
                    {
                        BXH = bsy.BXH,
                        LC = i,
                        BNJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 2, 2].Text),
                        SNJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 2, 3].Text),
                    };
                    fpSpread1.StopCellEditing();
                    lstData.Add(dqtzp);
                }
                BLLFactory.BLLInstance.CreateTS_CW_FZ_Lrfpb().DeleteAddTran(bsy.BXH, lstData);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-利润分配表-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, ssrq);
        }
        /// <summary>
        /// Writes report code 995 with the same header steps.
        /// </summary>
        private void SaveSheet5(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            string ssrq = string.Empty;
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                ssrq = TS_SB_Date.YearString;
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        ssrq = TS_SB_Date.MonthString;
                        break;
                    case 2:
                        ssrq = TS_SB_Date.SeasonString;
                        break;
                    case 3:
                        ssrq = TS_SB_Date.YearString;
                        break;
                    default:
                        ssrq = TS_SB_Date.MonthString;
                        break;
                }
            }
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, bdh, ssrq);
            if (bsy == null)
            {
                TS_BB_BSY bb_bsy = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = ssrq,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(bb_bsy);
                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, bdh, ssrq);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);

                // Eleven lines, rows 3 to 13; columns 1 and 2 become QMZMYE and NCZMYE.
                List<TS_CW_FZ_Yfzgxcmxb> lstData = new List<TS_CW_FZ_Yfzgxcmxb>();
                for (int i = 1; i <= 11; i++)
                {
                    TS_CW_FZ_Yfzgxcmxb dqtzp = new TS_CW_FZ_Yfzgxcmxb
                    {
                        BXH = bsy.BXH,
                        LC = i,
                        QMZMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 2, 1].Text),
                        NCZMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 2, 2].Text),
                    };
                    fpSpread1.StopCellEditing();
                    lstData.Add(dqtzp);
                }
                BLLFactory.BLLInstance.CreateTS_CW_FZ_Yfzgxcmxb().DeleteAddTran(bsy.BXH, lstData);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-应付职工薪酬明细表-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, ssrq);
        }
        /// <summary>
        /// Writes report code 996 with the same header steps.
        /// </summary>
        private void SaveSheet6(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            string ssrq = string.Empty;
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                ssrq = TS_SB_Date.YearString;
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        ssrq = TS_SB_Date.MonthString;
                        break;
                    case 2:
                        ssrq = TS_SB_Date.SeasonString;
                        break;
                    case 3:
                        ssrq = TS_SB_Date.YearString;
                        break;
                    default:
                        ssrq = TS_SB_Date.MonthString;
                        break;
                }
            }
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, bdh, ssrq);
            if (bsy == null)
            {
                TS_BB_BSY bb_bsy = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = ssrq,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(bb_bsy);
                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, bdh, ssrq);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);

                // Sixteen lines, rows 3 to 18, in the same two-column layout as 995.
                List<TS_CW_FZ_Yjsfmxb> lstData = new List<TS_CW_FZ_Yjsfmxb>();
                for (int i = 1; i <= 16; i++)
                {
                    TS_CW_FZ_Yjsfmxb dqtzp = new TS_CW_FZ_Yjsfmxb
                    {
                        BXH = bsy.BXH,
                        LC = i,
                        QMZMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 2, 1].Text),
                        NCZMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 2, 2].Text),
                    };
                    fpSpread1.StopCellEditing();
                    lstData.Add(dqtzp);
                }
                BLLFactory.BLLInstance.CreateTS_CW_FZ_Yjsfmxb().DeleteAddTran(bsy.BXH, lstData);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-应交税费明细表-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, ssrq);
        }
        /// <summary>
        /// Writes report code 997 with the same header steps.
        /// </summary>
        private void SaveSheet7(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            string ssrq = string.Empty;
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                ssrq = TS_SB_Date.YearString;
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        ssrq = TS_SB_Date.MonthString;
                        break;
                    case 2:
                        ssrq = TS_SB_Date.SeasonString;
                        break;
                    case 3:
                        ssrq = TS_SB_Date.YearString;
                        break;
                    default:
                        ssrq = TS_SB_Date.MonthString;
                        break;
                }
            }
            TS_BB_BSY bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, bdh, ssrq);
            if (bsy == null)
            {
                TS_BB_BSY bb_bsy = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = ssrq,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(bb_bsy);
                bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, bdh, ssrq);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bsy);

                // Five lines, rows 3 to 7; columns 1 and 2 become QMZMYE and NCZMYE.
                List<TS_CW_FZ_Yszkazljgpl> lstData = new List<TS_CW_FZ_Yszkazljgpl>();
                for (int i = 1; i <= 5; i++)
                {
                    TS_CW_FZ_Yszkazljgpl dqtzp = new TS_CW_FZ_Yszkazljgpl
                    {
                        BXH = bsy.BXH,
                        LC = i,
                        QMZMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 2, 1].Text),
                        NCZMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 2, 2].Text),
                    };
                    fpSpread1.StopCellEditing();
                    lstData.Add(dqtzp);
                }
                BLLFactory.BLLInstance.CreateTS_CW_FZ_Yszkazljgpl().DeleteAddTran(bsy.BXH, lstData);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-应收账款按账龄结构披露-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, ssrq);
        }

        /// <summary>
        /// Prepares the layout before any data arrives. With module type WSSB, line editing,
        /// declare and feedback are hidden; the feedback button is then hidden for every module
        /// type.
        /// </summary>
        private void frmTS_CW_SmallQY_Load(object sender, EventArgs e)
        {
            switch (ModuleType)
            {
                case EnumModuleType.Unknown:
                    break;
                case EnumModuleType.WSSB:
                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
                default:
                    break;
            }

            // DoEvents processes pending window messages before the split container is sized.
            Application.DoEvents();
            scTBSM.Panel2Collapsed = true;
            // Integer arithmetic: a height of 499 gives 499 / 3 = 166, times 2 = 332. The panel is
            // collapsed here, so this position only shows once the notes panel is opened.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            // With automatic columns off, only the designer columns appear when declaration
            // results are bound.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            tsbFeedback.Visible = false;
        }
        private void frmTS_CW_FZ_Shown(object sender, EventArgs e)
        {
            // Loading starts here rather than in Load. Descriptors are built and sheets created
            // from them, then the flag is raised so the explicit ActiveSheetChanged call loads the
            // first active sheet's data, notes and lock state.
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            // QYDM 22 additionally shows a reminder message once the sheets are ready.
            if (PublicInfo.Sys_Comp.QYDM == 22)
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
        }

        /// <summary>
        /// Saves only the active sheet. StopCellEditing first commits text still in the cell
        /// editor, so the save method reads it.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            try
            {
                // A tag outside 991 to 997 matches no branch, yet the success message still
                // appears and the editing flag is cleared.
                if ((int)fpSpread1.ActiveSheet.Tag == 991)
                {
                    SaveSheet1(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 992)
                {
                    SaveSheet2(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 993)
                {
                    SaveSheet3(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 994)
                {
                    SaveSheet4(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 995)
                {
                    SaveSheet5(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 996)
                {
                    SaveSheet6(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 997)
                {
                    SaveSheet7(fpSpread1.ActiveSheet);
                }

                // The editing flag is cleared only after the save methods return; if one throws,
                // the sheet stays marked as edited and declaration remains blocked.
                MessageEx.ShowOkMsg("保存成功！");
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // Logged whether the save succeeded or failed.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-附注-保存数据");
        }
        /// <summary>
        /// Ends any open cell edit, then runs the save-all sequence.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }
        /// <summary>
        /// Resets the active sheet after two checks: IfCanEditMsg for its code and period, then a
        /// confirmation. The period is chosen from CW_YJNBZ, with month as the fallback.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            string ssrq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    ssrq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    ssrq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    ssrq = TS_SB_Date.YearString;
                    break;
                default:
                    ssrq = TS_SB_Date.MonthString;
                    break;
            }
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, ssrq))
                return;
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                // Ends any open cell edit first, so text left in the editor is committed before
                // the sheet is cleared rather than after.
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
            
        }
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaration is refused while any sheet has unsaved edits, as tracked by the editing
            // flags in pubXMLFileLst.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            // The declaration dialog runs modally for the financial-statement category; its report
            // and result lists are read after it closes.
            frmTS_SB_Declare declare = new frmTS_SB_Declare();
            declare.EnumTS_SB_SZ = EnumTS_SB_SZLB.财务报表;
            declare.ShowDialog();

            // Only required reports that are still unsaved go to the table-info grid; its binding
            // handler fills the display columns.
            List<TS_SB_SBReport> lstReports = declare.LstReport.Where(t => t.IsSaved == false && t.IsMust).ToList();
            if (lstReports.Count > 0)
            {
                dgvBXX.DataSource = lstReports;
                tcInfo.SelectedTab = tpBXX;
            }

            // Audit results go to the results grid. If both lists have rows, this tab is selected
            // last, so the results are what the user sees.
            if (declare.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = declare.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }

            // The bottom panel is opened and the notes button checked whenever either list has
            // rows.
            if (lstReports.Count > 0 || declare.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            // Sheets are relocked for the declared period: year when QYDM is 23, otherwise month,
            // season or year from CW_YJNBZ, month by default. The category code is the enum's
            // numeric value as a string.
            if (PublicInfo.Sys_Comp.QYDM == 23)
                FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.财务报表).ToString(), TS_SB_Date.YearString);
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.财务报表).ToString(), TS_SB_Date.MonthString);
                        break;
                    case 2:
                        FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.财务报表).ToString(), TS_SB_Date.SeasonString);
                        break;
                    case 3:
                        FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.财务报表).ToString(), TS_SB_Date.YearString);
                        break;
                    default:
                        FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.财务报表).ToString(), TS_SB_Date.MonthString);
                        break;
                }
            }
        }
        /// <summary>
        /// Opens the declaration result window modally; the button itself is hidden in Load.
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmTS_SB_Result frm = new frmTS_SB_Result();
            frm.ShowDialog();
        }

        /// <summary>
        /// Prints only the active sheet.
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);            
        }
        /// <summary>
        /// Lets the user choose which reports to show. The current list is parked and a new empty
        /// list put in its place because LoadTS_XMLFileInfo clears the list it finds; the dialog
        /// gets a fresh list while the open list survives untouched.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            string ssrq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    ssrq = TS_SB_Date.MonthString;
                    break;
                case 2:
                    ssrq = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    ssrq = TS_SB_Date.YearString;
                    break;
                default:
                    ssrq = TS_SB_Date.MonthString;
                    break;
            }
            frmTS_BB_SelEx frm = new frmTS_BB_SelEx(ssrq);
            IList<TS_XMLFileInfoEx> lstCurXMLFileInfo = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frm.pubXMLFileInfoLst = pubXMLFileLst;
            // The original list is restored at once, so cancelling the dialog leaves the form
            // unchanged.
            pubXMLFileLst = lstCurXMLFileInfo;
            frm.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.财务报表;
            // On OK the dialog's list replaces the descriptors and the sheets are rebuilt from it,
            // passing false where the Shown handler passes true.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> newList = frm.pubXMLFileInfoLst;
                pubXMLFileLst = newList;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
        }
        /// <summary>
        /// Turns Enter into Tab inside the spread, so Enter moves to the next cell; SendWait waits
        /// until the key is processed.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            if (e.KeyData == System.Windows.Forms.Keys.Enter)
            {
                System.Windows.Forms.SendKeys.SendWait("{TAB}");
            }
        }       
        /// <summary>
        /// Does the work of a sheet change, but only when bIsClickSheet is set and a sheet is
        /// active. The flag is cleared before LoadSpreadSheetActiveEx, so any change event raised
        /// while that method runs returns at once.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
                return;
            // Codes 991 to 997 are saved as fixed line counts, so extract, add-line and
            // delete-line are hidden for them; any other code shows those buttons.
            if ((int)fpSpread1.ActiveSheet.Tag == 991 ||
                (int)fpSpread1.ActiveSheet.Tag == 992 ||
                (int)fpSpread1.ActiveSheet.Tag == 993 ||
                (int)fpSpread1.ActiveSheet.Tag == 994 ||
                (int)fpSpread1.ActiveSheet.Tag == 995 ||
                (int)fpSpread1.ActiveSheet.Tag == 996 ||
                (int)fpSpread1.ActiveSheet.Tag == 997)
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
            // The formula button is hidden for every sheet; the formula flag is still set by the
            // loaders and saved with the header.
            tsbFormula.Visible = false; //隐藏公式

            bIsClickSheet = false;
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            // Same period rule as the loaders; this value is used only for DeclareLocked at the
            // end.
            string ssrq = string.Empty;
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                ssrq = TS_SB_Date.YearString;
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        ssrq = TS_SB_Date.MonthString;
                        break;
                    case 2:
                        ssrq = TS_SB_Date.SeasonString;
                        break;
                    case 3:
                        ssrq = TS_SB_Date.YearString;
                        break;
                    default:
                        ssrq = TS_SB_Date.MonthString;
                        break;
                }
            }
            // Order matters here: data loads once per sheet, then the sheet's filling notes go
            // into txtTBSM, then the declaration lock is applied on top.
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.财务报表).ToString(), ssrq);
        }
        /// <summary>
        /// Marks the next sheet change as user-driven, so fpSpread1_ActiveSheetChanged acts on it.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }
        /// <summary>
        /// Part of IFormState: true when any sheet's descriptor is marked as edited.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }
        /// <summary>
        /// Any edit in the active sheet marks its descriptor as edited; the save paths clear the
        /// mark.
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        /// <summary>
        /// Exports all sheets to one Excel file. Each sheet is activated first so its stored data
        /// is loaded into the spread; a sheet that fails is logged and left as it is. A failure
        /// outside the per-sheet step closes the progress window and skips the export.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress progress = new frmProgress();
            progress.ProValue = 0;
            progress.Text = "正在保存报表...";
            try
            {
                progress.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    progress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // The caption reads the descriptor at the same index as the sheet.
                    progress.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception e1)
                    {
                        Log.Error(e1);
                    }
                }
                progress.Close();
            }
            catch (Exception ex)
            {
                progress.Close();
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                return;
            }
            // The form title is passed to ExportToExcel.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }
        /// <summary>
        /// Toggles the notes panel, keeping the button's checked state and the panel's collapsed
        /// state opposite.
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }
        /// <summary>
        /// The manual toggle changes Checked, which fires CheckedChanged; the sheet is then marked
        /// as edited, since the formula flag is saved with the header.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }
        /// <summary>
        /// Stores the flag for the active sheet's code in pubXMLFileLst, applies it to the sheet,
        /// and colors the button red while checking is on. The LoadCW_ methods call this directly,
        /// so it relies on the active sheet being the one just loaded.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Copies values from the first worksheet of a chosen .xls file into the active sheet. The
        /// stream is closed once HSSFWorkbook has read it. Only codes 991 to 997 are handled; any
        /// other code reads the file and writes nothing.
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = @"Excel 文件(*.xls)|*.xls";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                FileStream file = new FileStream(dialog.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook Workbook = new HSSFWorkbook(file);
                file.Close();
                HSSFSheet Sheet = (HSSFSheet)Workbook.GetSheetAt(0);

                if ((int)fpSpread1.ActiveSheet.Tag == 991)
                {
                    for (int r = 3; r <= 13; r++)
                    {
                        // GetRow gives null for a row the file does not have, and the GetCell call
                        // then throws; tsbExcelImport_Click catches it, and rows already copied
                        // stay in the sheet. CREATE_NULL_AS_BLANK returns missing cells as blank
                        // instead of null.
                        NPOI.HSSF.UserModel.HSSFRow Row = (NPOI.HSSF.UserModel.HSSFRow)Sheet.GetRow(r + 2);
                        for (int c = 1; c <= 3; c++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[r, c].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[r, c].Text = HSSFOp.GetCellString(Row.GetCell(c + 1, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-存货披露-导入数据");
                }
                // Code 992: rows 3 to 7, three columns, with the same row and column offsets as
                // 991.
                if ((int)fpSpread1.ActiveSheet.Tag == 992)
                {
                    for (int r = 3; r <= 7; r++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow Row = (NPOI.HSSF.UserModel.HSSFRow)Sheet.GetRow(r + 2);
                        for (int c = 1; c <= 3; c++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[r, c].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[r, c].Text = HSSFOp.GetCellString(Row.GetCell(c + 1, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-短期投资披露-导入数据");
                }
                // Code 993: rows 3 to 10, with the Excel column equal to c itself rather than c +
                // 1.
                if ((int)fpSpread1.ActiveSheet.Tag == 993)
                {
                    for (int r = 3; r <= 10; r++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow Row = (NPOI.HSSF.UserModel.HSSFRow)Sheet.GetRow(r + 2);
                        for (int c = 1; c <= 3; c++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[r, c].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[r, c].Text = HSSFOp.GetCellString(Row.GetCell(c, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-固定资产披露-导入数据");
                }
                // Code 994: rows 3 to 15, sheet and Excel columns 2 and 3 mapping one to one,
                // matching the columns LoadCW_LRFP uses.
                if ((int)fpSpread1.ActiveSheet.Tag == 994)
                {
                    for (int r = 3; r <= 15; r++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow Row = (NPOI.HSSF.UserModel.HSSFRow)Sheet.GetRow(r + 2);
                        for (int c = 2; c <= 3; c++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[r, c].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[r, c].Text = HSSFOp.GetCellString(Row.GetCell(c, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-利润分配表-导入数据");
                }
                // Code 995: rows 3 to 13, sheet columns 1 and 2 taken from Excel columns 2 and 3.
                if ((int)fpSpread1.ActiveSheet.Tag == 995)
                {
                    for (int r = 3; r <= 13; r++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow Row = (NPOI.HSSF.UserModel.HSSFRow)Sheet.GetRow(r + 2);
                        for (int c = 1; c <= 2; c++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[r, c].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[r, c].Text = HSSFOp.GetCellString(Row.GetCell(c + 1, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-应付职工薪酬明细表-导入数据");
                }
                // Code 996: rows 3 to 18, with the same two-column offsets as 995.
                if ((int)fpSpread1.ActiveSheet.Tag == 996)
                {
                    for (int r = 3; r <= 18; r++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow Row = (NPOI.HSSF.UserModel.HSSFRow)Sheet.GetRow(r + 2);
                        for (int c = 1; c <= 2; c++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[r, c].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[r, c].Text = HSSFOp.GetCellString(Row.GetCell(c + 1, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-应交税费明细表-导入数据");
                }
                // Code 997: rows 3 to 7, with the same two-column offsets as 995.
                if ((int)fpSpread1.ActiveSheet.Tag == 997)
                {
                    for (int r = 3; r <= 7; r++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow Row = (NPOI.HSSF.UserModel.HSSFRow)Sheet.GetRow(r + 2);
                        for (int c = 1; c <= 2; c++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[r, c].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[r, c].Text = HSSFOp.GetCellString(Row.GetCell(c + 1, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业附注-应收账款按账龄结构披露-导入数据");
                }
            }
        }
        /// <summary>
        /// Any exception during import, including a file that cannot be opened or parsed, ends in a
        /// generic warning; values copied before the failure remain in the sheet.
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！");
            }
        }
        /// <summary>
        /// Writes the embedded template for the active report to a file the user picks. Each known
        /// code sets both the dialog title and the default file name; an unknown code throws before
        /// the dialog opens.
        /// </summary>
        private void ExcelDownload()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = @"Excel 文件(*.xls)|*.xls";
            byte[] result = System.Text.Encoding.Default.GetBytes("财务报表-保险类-下载模板");
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 991:
                    dialog.Title = dialog.FileName = "财务报表-小企业附注-存货披露";
                    result = Properties.Resources.Cwbb2013XqyfzChpl;
                    break;
                case 992:
                    dialog.Title = dialog.FileName = "财务报表-小企业附注-短期投资披露";
                    result = Properties.Resources.Cwbb2013XqyfzDqtzpl;
                    break;
                case 993:
                    dialog.Title = dialog.FileName = "财务报表-小企业附注-固定资产披露";
                    result = Properties.Resources.Cwbb2013XqyfzGdzcpl;
                    break;
                case 994:
                    dialog.Title = dialog.FileName = "财务报表-小企业附注-利润分配表";
                    result = Properties.Resources.Cwbb2013XqyfzLrfpb;
                    break;
                case 995:
                    dialog.Title = dialog.FileName = "财务报表-小企业附注-应付职工薪酬明细表";
                    result = Properties.Resources.Cwbb2013XqyfzYfzgxcmx;
                    break;
                case 996:
                    dialog.Title = dialog.FileName = "财务报表-小企业附注-应交税费明细表";
                    result = Properties.Resources.Cwbb2013XqyfzYjsfmx;
                    break;
                case 997:
                    dialog.Title = dialog.FileName = "财务报表-小企业附注-应收账款按账龄结构披露";
                    result = Properties.Resources.Cwbb2013XqyfzYszknzljgpl;
                    break;
                default:
                    throw new Exception("表代号错误");
            }
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create overwrites an existing file of the same name.
                FileStream fileStream = new FileStream(dialog.FileName, FileMode.Create, FileAccess.Write);
                fileStream.Write(result, 0, result.Length);
                fileStream.Close();
            }
        }
        /// <summary>
        /// The warning includes the exception text, so the unknown-code message reaches the user.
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
        /// Fills the unbound display columns once binding completes. The name column shows BJC
        /// followed by BSM in parentheses; required reports get a tick, saved ones a tick and
        /// unsaved ones a red cross.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                TS_SB_SBReport rp = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;
                dgvBXX.Rows[i].Cells[colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", rp.TS_BB_BXX.BJC, rp.TS_BB_BXX.BSM);
                if (rp.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (rp.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = System.Drawing.Color.Red;
                }
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // Delegates full-screen toggling, passing the button along.
            Pelbevio.eTax.OnlineDeclare.ClassLib.FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmTS_CW_FZ_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape runs the same toggle as the full-screen button.
            if (e.KeyCode == Keys.Escape)
                tsbFullScreen_Click(null, null);
        }
        /// <summary>
        /// Part of the declare-state interface: reapplies the declaration lock for the current
        /// period. The period follows CW_YJNBZ, month by default, and the category is passed as the
        /// literal "4".
        /// </summary>
        public void UpdateSBState()
        {
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, "4", TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, "4", TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, "4", TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, "4", TS_SB_Date.MonthString);
                    break;
            }
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {

        }
    }
}
