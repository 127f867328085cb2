/*
 * Loads previously stored figures for a set of financial statements into the declaration form's
 * spreadsheet, one Load method per statement. Each method first picks the period label BGQ and the
 * period key shuiqi from the company settings in PublicInfo.Sys_Comp. It writes the label, and for
 * some statements the taxpayer number and name, into header cells of fpSpread1's active sheet. It
 * then looks up a stored OD_BB_BSY header by NSRSBH, a per-method constant and shuiqi; that
 * header's SFGSJY sets the tsbFormula toggle and its BXH selects detail rows, whose amounts go
 * into the passed sheet either by offset from LC or by matching LC against line numbers already
 * printed in the sheet. Without a header the toggle is switched on and the sheet keeps its
 * template contents, and every path calls tsbFormula_CheckedChanged directly after setting the
 * toggle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxService.BLLFactory;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
        /// <summary>
        /// Loads the statement stored under constant 994 into sv, placing each detail row by
        /// offset: BNJE goes to column 2 and SNJE to column 3 of sheet row LC + 2.
        /// </summary>
        private void LoadCW_Lrfpb(FarPoint.Win.Spread.SheetView sv)
        {
            // Both start empty, but every branch below assigns both, so neither reaches the lookup
            // empty unless the called members return an empty string.
            string BGQ = string.Empty;
            string shuiqi = string.Empty;
            // QYDM 23 takes precedence over CW_YJNBZ: for it the label is always the year span,
            // whatever CW_YJNBZ holds.
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                BGQ = OD_SB_Date.YearSpanString;
                shuiqi = GetShuiQi();
            }
            else {
                // CW_YJNBZ picks only the label: 2 gives the season span, 3 the year span, and 1
                // or any other value the span from GetSpanStringByPick1. shuiqi comes from
                // GetShuiQi() in every branch, so the lookup key is the same whichever case runs.
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        BGQ = GetSpanStringByPick1();
                        shuiqi = GetShuiQi();
                        break;
                    case 2:
                        BGQ = OD_SB_Date.SeasonSpanString;
                        shuiqi = GetShuiQi();
                        break;
                    case 3:
                        BGQ = OD_SB_Date.YearSpanString;
                        shuiqi = GetShuiQi();
                        break;
                    default:
                        BGQ = GetSpanStringByPick1();
                        shuiqi = GetShuiQi();
                        break;
                }
            }
            // The label is written to fpSpread1's active sheet rather than to sv, so it lands on
            // sv only when sv is the active sheet.
            this.fpSpread1.ActiveSheet.Cells[1, 0].Text = BGQ;
            // The header is found by three values: taxpayer number, the constant 994 and the
            // period key; a null result takes the else branch at the end.
            OD_BB_BSY ModelBsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 994, shuiqi);
            if (ModelBsy != null)
            {
                // SFGSJY of 1 turns the formula toggle on and any other value turns it off. The
                // handler is then invoked directly with null sender and arguments in both cases,
                // so it must not depend on either and runs even when Checked did not change.
                if (ModelBsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
               // The detail rows are selected by a filter string built from the header's BXH, so
               // only rows tied to this header are loaded; an empty list leaves the sheet as it
               // is.
               IList<OD_CW_FZ_Lrfpb> modelList = BLLFactory.BLLInstance.CreateOD_CW_FZ_Lrfpb().GetModelList("BXH=" + ModelBsy.BXH);
                // Each detail row is placed by arithmetic, not by search: LC 5 writes to row 7, LC
                // 1 to row 3.
                for (int i = 0; i < modelList.Count; i++)
                {
                    // A cell whose current text contains "--" keeps it, so template cells marked
                    // with dashes are never overwritten; each of the two columns is checked on its
                    // own.
                    if (!sv.Cells[modelList[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 2, 2].Text = modelList[i].BNJE.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 2, 3].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 2, 3].Text = modelList[i].SNJE.ToString();
                    }
                }
                
            }
            else
            {
                // With no stored header the toggle is forced on and no data cell is written,
                // leaving the template text in place.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
       }

        /// <summary>
        /// Same flow as LoadCW_Lrfpb with constant 995, except that QMZMYE goes to column 1 and
        /// NCZMYE to column 2 of row LC + 2.
        /// </summary>
        private void LoadCW_Yfzgxcmxb(FarPoint.Win.Spread.SheetView sv)
        {
            string BGQ = string.Empty;
            string shuiqi = string.Empty;
            // As in LoadCW_Lrfpb, QYDM 23 bypasses the CW_YJNBZ choice and always uses the year
            // span.
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                BGQ = OD_SB_Date.YearSpanString;
                shuiqi = GetShuiQi();
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        BGQ = GetSpanStringByPick1();
                        shuiqi = GetShuiQi();
                        break;
                    case 2:
                        BGQ = OD_SB_Date.SeasonSpanString;
                        shuiqi = GetShuiQi();
                        break;
                    case 3:
                        BGQ = OD_SB_Date.YearSpanString;
                        shuiqi = GetShuiQi();
                        break;
                    default:
                        BGQ = GetSpanStringByPick1();
                        shuiqi = GetShuiQi();
                        break;
                }
            }

            // Header label cell is row 1, column 0 of the active sheet, the same cell the other
            // offset-placed statements use.
            this.fpSpread1.ActiveSheet.Cells[1, 0].Text = BGQ;
            // Constant 995 distinguishes this statement's header from the others found with the
            // same taxpayer and period.
            OD_BB_BSY ModelBsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 995, shuiqi);
            if (ModelBsy != null)
            {
                // Toggle follows SFGSJY exactly as in LoadCW_Lrfpb, with the handler called
                // directly afterwards.
                if (ModelBsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_FZ_Yfzgxcmxb> modelList = BLLFactory.BLLInstance.CreateOD_CW_FZ_Yfzgxcmxb().GetModelList("BXH=" + ModelBsy.BXH);
                // Row LC + 2 again; for LC 4 the two amounts go to row 6, columns 1 and 2.
                for (int i = 0; i < modelList.Count; i++)
                {
                    // Cells containing "--" are skipped column by column, so a row may get one
                    // amount and keep a dash in the other.
                    if (!sv.Cells[modelList[i].LC + 2, 1].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 2, 1].Text = modelList[i].QMZMYE.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 2, 2].Text = modelList[i].NCZMYE.ToString();
                    }
                }
            }
            else
            {
                // No header found: formula toggle on, data cells untouched.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Same flow and layout as LoadCW_Yfzgxcmxb with constant 996: QMZMYE in column 1, NCZMYE
        /// in column 2, at row LC + 2.
        /// </summary>
        private void LoadCW_Yjsfmxb(FarPoint.Win.Spread.SheetView sv)
        {
            string BGQ = string.Empty;
            string shuiqi = string.Empty;
            // QYDM 23 forces the year span; other companies fall through to the CW_YJNBZ switch.
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                BGQ = OD_SB_Date.YearSpanString;
                shuiqi = GetShuiQi();
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        BGQ = GetSpanStringByPick1();
                        shuiqi = GetShuiQi();
                        break;
                    case 2:
                        BGQ = OD_SB_Date.SeasonSpanString;
                        shuiqi = GetShuiQi();
                        break;
                    case 3:
                        BGQ = OD_SB_Date.YearSpanString;
                        shuiqi = GetShuiQi();
                        break;
                    default:
                        BGQ = GetSpanStringByPick1();
                        shuiqi = GetShuiQi();
                        break;
                }
            }
            this.fpSpread1.ActiveSheet.Cells[1, 0].Text = BGQ;
            // Constant 996 selects this statement's header for the taxpayer and period.
            OD_BB_BSY ModelBsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 996, shuiqi);
            if (ModelBsy != null)
            {
                if (ModelBsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_FZ_Yjsfmxb> modelList = BLLFactory.BLLInstance.CreateOD_CW_FZ_Yjsfmxb().GetModelList("BXH=" + ModelBsy.BXH);
                // Row LC + 2 with the same "--" guard per cell; LC 10 fills row 12.
                for (int i = 0; i < modelList.Count; i++)
                {
                    if (!sv.Cells[modelList[i].LC + 2, 1].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 2, 1].Text = modelList[i].QMZMYE.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 2, 2].Text = modelList[i].NCZMYE.ToString();
                    }
                }
            }
            else
            {
                // No header found: formula toggle on, sheet left as loaded from the template.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Same flow and layout as LoadCW_Yjsfmxb with constant 997, plus a StopCellEditing call
        /// after each detail row.
        /// </summary>
        private void LoadCW_Yszkazljgpl(FarPoint.Win.Spread.SheetView sv)
        {
            string BGQ = string.Empty;
            string shuiqi = string.Empty;
            // QYDM 23 again overrides CW_YJNBZ and always uses the year span.
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                BGQ = OD_SB_Date.YearSpanString;
                shuiqi = GetShuiQi();
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        BGQ = GetSpanStringByPick1();
                        shuiqi = GetShuiQi();
                        break;
                    case 2:
                        BGQ = OD_SB_Date.SeasonSpanString;
                        shuiqi = GetShuiQi();
                        break;
                    case 3:
                        BGQ = OD_SB_Date.YearSpanString;
                        shuiqi = GetShuiQi();
                        break;
                    default:
                        BGQ = GetSpanStringByPick1();
                        shuiqi = GetShuiQi();
                        break;
                }
            }
            this.fpSpread1.ActiveSheet.Cells[1, 0].Text = BGQ;
            // Constant 997 selects this statement's header.
            OD_BB_BSY ModelBsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 997, shuiqi);
            if (ModelBsy != null)
            {
                if (ModelBsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_FZ_Yszkazljgpl> modelList = BLLFactory.BLLInstance.CreateOD_CW_FZ_Yszkazljgpl().GetModelList("BXH=" + ModelBsy.BXH);
                // QMZMYE goes to column 1 and NCZMYE to column 2 of row LC + 2, each unless that
                // cell holds "--".
                for (int i = 0; i < modelList.Count; i++)
                {
                    if (!sv.Cells[modelList[i].LC + 2, 1].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 2, 1].Text = modelList[i].QMZMYE.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 2, 2].Text = modelList[i].NCZMYE.ToString();
                    }
                    // StopCellEditing sits inside the loop, so fpSpread1 ends any cell edit once
                    // per detail row rather than once after the loop.
                    this.fpSpread1.StopCellEditing();
                }
            }
            else
            {
                // No header found: formula toggle on, no data written.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Loads the statement under constant 941 into a two-panel sheet. Rows 5 to 25 each carry a
        /// line number in column 1 for the left panel and in column 5 for the right, and detail
        /// rows are matched to those numbers by LC instead of placed by offset.
        /// </summary>
        private void LoadCW_BX_LRB(FarPoint.Win.Spread.SheetView sv)
        {
            // Unlike the four methods above there is no QYDM check here; CW_YJNBZ alone decides
            // the label.
            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string shuiqi=null;
            string BGQ = string.Empty;
            switch (YJNBZ)
            {
                case 1:
                    shuiqi = GetShuiQi();
                    BGQ = GetSpanStringByPick1();
                    break;
                case 2:
                    shuiqi = GetShuiQi();
                    BGQ = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    shuiqi = GetShuiQi();
                    BGQ = OD_SB_Date.YearSpanString;
                    break;
                // For a CW_YJNBZ other than 1, 2 or 3 BGQ stays empty, so the label cell below is
                // set to empty text.
                default:
                    shuiqi = GetShuiQi();
                    break;
            }
            // Header cells differ per statement: here the label is at row 3, column 0, the
            // taxpayer number at row 2, column 0 and the name at row 2, column 4, each number and
            // name prefixed with its label text.
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = BGQ;
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString(); 
            this.fpSpread1.ActiveSheet.Cells[2, 4].Text ="纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();
            // Constant 941 selects this statement's header for the taxpayer and period.
            OD_BB_BSY ModelBsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 941, shuiqi);

            if (ModelBsy != null)
            {
                if (ModelBsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_BX_Lrb> modelList = BLLFactory.BLLInstance.CreateOD_CW_BX_Lrb().GetModelList("BXH=" + ModelBsy.BXH);
                // 21 iterations cover sheet rows 5 through 25.
                for (int i = 0; i < 21; i++)
                {
                    
                    // Both line numbers are parsed from the sheet's own text, so the template must
                    // already print them; the rows written therefore depend on the template, not
                    // on the data.
                    int le = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 5, 1].Text);
                    int ri = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 5, 5].Text);
                    // Every detail row is compared with both numbers, so one detail row can fill
                    // both panels if its LC is printed on both sides. If several detail rows share
                    // an LC, the last one in the list wins. Example: LC 12 printed in column 5 of
                    // row 9 puts BQJE in column 7 and SNJE in column 6 of row 9.
                    for (int j = 0; j < modelList.Count; j++)
                    {
                        // There is no "--" guard in this method; any matched cell is overwritten.
                        if (modelList[j].LC == le)
                        {
                            sv.Cells[i + 5, 3].Text = modelList[j].BQJE.ToString();
                            sv.Cells[i + 5, 2].Text = modelList[j].SNJE.ToString();
                        }
                        if (modelList[j].LC == ri)
                        {
                            sv.Cells[i + 5, 7].Text = modelList[j].BQJE.ToString();
                            sv.Cells[i + 5, 6].Text = modelList[j].SNJE.ToString();
                        }
                        

                    }
                }
            }
            else
            {
                // No header found: formula toggle on and the panels keep their template values.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }




        /// <summary>
        /// Loads the statement under constant 944 into a two-panel sheet by LC matching over 42
        /// rows starting at row 6, with QMYE in columns 3 and 7 and NCYE in columns 2 and 6.
        /// </summary>
        private void LoadCW_BX_ZCFZ(FarPoint.Win.Spread.SheetView sv)
        {
            int YJNBZ =PublicInfo.Sys_Comp.CW_YJNBZ;
            string shuiqi=null;
            string BGQ = string.Empty;
            // CW_YJNBZ alone picks the label; any value other than 1, 2 or 3 leaves BGQ empty.
            switch (YJNBZ)
            {
                case 1:
                    shuiqi=GetShuiQi();
                    BGQ=GetSpanStringByPick1();
                    break;
                case 2:
                    shuiqi =GetShuiQi();
                    BGQ = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    shuiqi=GetShuiQi();
                    BGQ = OD_SB_Date.YearSpanString;
                    break;
                default:
                    shuiqi = GetShuiQi();
                    break;
            }
            // The label goes to row 3, column 4, the taxpayer number to row 2, column 0 and the
            // name to row 3, column 0.
            this.fpSpread1.ActiveSheet.Cells[3, 4].Text = BGQ;
            this.fpSpread1.ActiveSheet.Cells[2,0].Text="纳税人识别号:"+PublicInfo.Sys_Comp.NSRSBH.ToString(); 
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text ="纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();
            // Constant 944 selects this statement's header.
            OD_BB_BSY ModelBsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 944, shuiqi);
            if (ModelBsy != null)
            {
                if (ModelBsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_BX_Zcfzb> modelList = BLLFactory.BLLInstance.CreateOD_CW_BX_Zcfzb().GetModelList("BXH=" + ModelBsy.BXH);
                // 42 iterations cover rows 6 through 47; line numbers come from columns 1 and 5.
                for (int i = 0; i < 42; i++)
                {
                    int le = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 6, 1].Text);
                    int ri = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 6, 5].Text);
                    for (int j = 0; j < modelList.Count; j++)
                    {
                        // Left match fills columns 3 and 2, right match columns 7 and 6; for LC 20
                        // printed in column 1 of row 15, QMYE goes to column 3 and NCYE to column
                        // 2 of row 15.
                        if (modelList[j].LC == le)
                        {
                            sv.Cells[i + 6, 3].Text = modelList[j].QMYE.ToString();
                            sv.Cells[i + 6, 2].Text = modelList[j].NCYE.ToString();
                        }
                        if (modelList[j].LC == ri)
                        {
                            sv.Cells[i + 6, 7].Text = modelList[j].QMYE.ToString();
                            sv.Cells[i + 6, 6].Text =modelList[j].NCYE.ToString();
                        }
                    }
                }
            }
            else
            {
                // No header found: formula toggle on, no data written.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        } 

        /// <summary>
        /// Loads the statement under constant 943 by LC matching, with the two panels scanned in
        /// separate loops of different lengths.
        /// </summary>
        private void LoadCW_BX_XJLL(FarPoint.Win.Spread.SheetView sv)
       {
            int YJNBZ=PublicInfo.Sys_Comp.CW_YJNBZ;
            string shuiqi = null;
            string BGQ = string.Empty;
            // Only the label depends on CW_YJNBZ; any value other than 1, 2 or 3 leaves it empty.
            switch (YJNBZ)
            {
                case 1:
                    shuiqi=GetShuiQi();
                    BGQ=GetSpanStringByPick1();
                    break;
                case 2:
                    shuiqi = GetShuiQi();
                    BGQ = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    shuiqi = GetShuiQi();
                    BGQ = OD_SB_Date.YearSpanString;
                    break;
                default:
                    shuiqi = GetShuiQi();
                    break;
            }
            // This statement writes the label at row 2, column 4 and the taxpayer number at row 2,
            // column 0, but no name.
            this.fpSpread1.ActiveSheet.Cells[2, 4].Text = BGQ;
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // Constant 943 selects this statement's header.
            OD_BB_BSY ModelBsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 943, shuiqi);
            if (ModelBsy != null)
            {
                if (ModelBsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_BX_Xjllb> modelList = BLLFactory.BLLInstance.CreateOD_CW_BX_Xjllb().GetModelList("BXH=" + ModelBsy.BXH);
                // Left panel: 21 rows, 4 through 24, line numbers from column 1, BQJE into column
                // 3 and SNJE into column 2.
                for (int i = 0; i < 21 ; i++)
                {
                     int le = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 4, 1].Text);
                     for (int j = 0; j < modelList.Count; j++)
                    {
                        if (modelList[j].LC == le)
                        {
                            sv.Cells[i + 4, 3].Text = modelList[j].BQJE.ToString();
                            sv.Cells[i + 4, 2].Text = modelList[j].SNJE.ToString();
                        }
                    }   
                }
                // Right panel: 20 rows, 4 through 23, so column 5 of row 24 is never read; matches
                // put BQJE in column 7 and SNJE in column 6.
                for (int i = 0; i < 20; i++)
                {
                    int ri = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 4, 5].Text);
                    for (int j = 0; j < modelList.Count; j++)
                    {

                        if (modelList[j].LC == ri)
                        {
                            sv.Cells[i + 4, 7].Text = modelList[j].BQJE.ToString();
                            sv.Cells[i + 4, 6].Text = modelList[j].SNJE.ToString();
                        }
                    }

                }
            }
            else
            {
                // No header found: formula toggle on, both panels untouched.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Loads the statement under constant 942 by offset, writing eighteen amounts per detail
        /// row across columns 2 to 19 of sheet row LC + 6.
        /// </summary>
        private void LoadCW_BX_QYBD(FarPoint.Win.Spread.SheetView sv)
        {
            int YJNBZ=PublicInfo.Sys_Comp.CW_YJNBZ;
            string shuiqi = null;
            string BGQ = string.Empty;
            // As in the other statements of this group, CW_YJNBZ alone picks the label and unknown
            // values leave it empty.
            switch (YJNBZ)
            {
                case 1:
                    shuiqi=GetShuiQi();
                    BGQ=GetSpanStringByPick1();
                    break;
                case 2:
                    shuiqi = GetShuiQi();
                    BGQ = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    shuiqi = GetShuiQi();
                    BGQ = OD_SB_Date.YearSpanString;
                    break;
                default:
                    shuiqi = GetShuiQi();
                    break;
            }
            // The label goes to row 2, column 12, the taxpayer number to row 2, column 0 and the
            // name to row 2, column 5.
            this.fpSpread1.ActiveSheet.Cells[2, 12].Text = BGQ;
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString(); 
            this.fpSpread1.ActiveSheet.Cells[2, 5].Text ="纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString(); 
            // Constant 942 selects this statement's header.
            OD_BB_BSY ModelBsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 942, shuiqi);
            if (ModelBsy != null)
            {
                if (ModelBsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_BX_Syzqybdb> modelList = BLLFactory.BLLInstance.CreateOD_CW_BX_Syzqybdb().GetModelList("BXH=" + ModelBsy.BXH);
                // At most the first 29 detail rows are used, in the order GetModelList returns
                // them; any further rows are ignored.
                for (int i = 0; i < modelList.Count && i < 29; i++)
                {
                    
                    // Row is LC + 6, so LC 1 lands on row 7; each of the eighteen cells is written
                    // only if its current text lacks "--".
                    if (!sv.Cells[modelList[i].LC+6,2].Text.Contains("--"))
	                {
                        // BN1 to BN9 fill columns 2 to 10 in order.
                        sv.Cells[modelList[i].LC + 6, 2].Text = modelList[i].BN1.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 6, 3].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 6, 3].Text = modelList[i].BN2.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 6, 4].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 6, 4].Text = modelList[i].BN3.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 6, 5].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 6, 5].Text = modelList[i].BN4.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 6, 6].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 6, 6].Text = modelList[i].BN5.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 6, 7].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 6, 7].Text = modelList[i].BN6.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 6, 8].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 6, 8].Text = modelList[i].BN7.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 6, 9].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 6, 9].Text = modelList[i].BN8.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 6, 10].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 6, 10].Text = modelList[i].BN9.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 6, 11].Text.Contains("--"))
                    {
                        // SN1 to SN9 fill columns 11 to 19, in the same order as BN1 to BN9 occupy
                        // columns 2 to 10.
                        sv.Cells[modelList[i].LC + 6, 11].Text = modelList[i].SN1.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 6, 12].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 6, 12].Text = modelList[i].SN2.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 6, 13].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 6, 13].Text = modelList[i].SN3.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 6, 14].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 6, 14].Text = modelList[i].SN4.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 6, 15].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 6, 15].Text = modelList[i].SN5.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 6, 16].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 6, 16].Text = modelList[i].SN6.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 6, 17].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 6, 17].Text = modelList[i].SN7.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 6, 18].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 6, 18].Text = modelList[i].SN8.ToString();
                    }
                    if (!sv.Cells[modelList[i].LC + 6, 19].Text.Contains("--"))
                    {
                        sv.Cells[modelList[i].LC + 6, 19].Text = modelList[i].SN9.ToString();
                    }
                }
            }
            else
            {
                // No header found: formula toggle on, sheet left untouched.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
       
        /// <summary>
        /// Loads the statement under constant 961 by LC matching over rows 5 through 31, with SNJE
        /// in columns 2 and 6 and BQJE in columns 3 and 7.
        /// </summary>
        private void LoadCW_DB_LRB(FarPoint.Win.Spread.SheetView sv)
        {
            int YJNBZ=PublicInfo.Sys_Comp.CW_YJNBZ;
            string shuiqi = null;
            string BGQ = string.Empty;
            // Label choice by CW_YJNBZ alone; values other than 1, 2 or 3 leave BGQ empty.
            switch (YJNBZ)
            {
                case 1:
                    shuiqi=GetShuiQi();
                    BGQ=GetSpanStringByPick1();
                    break;
                case 2:
                    shuiqi = GetShuiQi();
                    BGQ = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    shuiqi = GetShuiQi();
                    BGQ = OD_SB_Date.YearSpanString;
                    break;
                default:
                    shuiqi = GetShuiQi();
                    break;
            }
            // The label goes to row 2, column 0 and the taxpayer number to row 3, column 0; no
            // name is written.
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = BGQ;
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString(); 
            // Constant 961 selects this statement's header.
            OD_BB_BSY ModelBsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 961, shuiqi);
            if (ModelBsy != null)
            {
                if (ModelBsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_DB_Lrb> modelList = BLLFactory.BLLInstance.CreateOD_CW_DB_Lrb().GetModelList("BXH=" + ModelBsy.BXH);
                // Inclusive bounds: 27 rows, 5 through 31, each read for a left number in column 1
                // and a right number in column 5.
                for (int i = 5; i <= 31; i++)
               {
                     int le = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                     int ri = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                     for (int j = 0; j < modelList.Count; j++)
                    {
                        // Matched cells are overwritten without a "--" check; a later detail row
                        // with the same LC replaces an earlier one.
                        if (modelList[j].LC == le)
                        {
                            sv.Cells[i, 2].Text= modelList[j].SNJE.ToString();
                            sv.Cells[i, 3].Text= modelList[j].BQJE.ToString();
                        }
                        if(modelList[j].LC==ri)
                        {
                            sv.Cells[i, 6].Text = modelList[j].SNJE.ToString();
                            sv.Cells[i, 7].Text = modelList[j].BQJE.ToString();

                        }
                     }
                }
            }
            else
            {
                // No header found: formula toggle on, no data written.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        } 

        /// <summary>
        /// Loads the statement under constant 963 by LC matching over rows 6 through 53, with NCYE
        /// in columns 2 and 6 and QMYE in columns 3 and 7.
        /// </summary>
        private void LoadCW_DB_ZCFZ(FarPoint.Win.Spread.SheetView sv)
        {
            int YJNBZ=PublicInfo.Sys_Comp.CW_YJNBZ;
            string shuiqi = null;
            string BGQ = string.Empty;
            // Label choice by CW_YJNBZ alone; values other than 1, 2 or 3 leave BGQ empty.
            switch (YJNBZ)
            {
                case 1:
                    shuiqi=GetShuiQi();
                    BGQ=GetSpanStringByPick1();
                    break;
                case 2:
                    shuiqi = GetShuiQi();
                    BGQ = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    shuiqi = GetShuiQi();
                    BGQ = OD_SB_Date.YearSpanString;
                    break;
                default:
                    shuiqi = GetShuiQi();
                    break;
            }
            // Header cells match LoadCW_DB_LRB: label at row 2, column 0, taxpayer number at row
            // 3, column 0.
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = BGQ;
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString(); 
            // Constant 963 selects this statement's header.
            OD_BB_BSY ModelBsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 963, shuiqi);
            if (ModelBsy != null)
            {
                if (ModelBsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_DB_Zcfzb> modelList = BLLFactory.BLLInstance.CreateOD_CW_DB_Zcfzb().GetModelList("BXH=" + ModelBsy.BXH);
                // Inclusive bounds: 48 rows, 6 through 53; for LC 30 printed in column 5 of row
                // 20, NCYE goes to column 6 and QMYE to column 7 of row 20.
                for (int i = 6; i <= 53; i++)
                {
                     int le = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                     int ri = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                     for (int j = 0; j < modelList.Count; j++)
                    {
                        if (modelList[j].LC == le)
                        {
                            sv.Cells[i, 2].Text = modelList[j].NCYE.ToString();
                            sv.Cells[i, 3].Text = modelList[j].QMYE.ToString();
                        }
                        if (modelList[j].LC == ri)
                        {
                            sv.Cells[i, 6].Text = modelList[j].NCYE.ToString();
                            sv.Cells[i, 7].Text = modelList[j].QMYE.ToString();
                        }
                    }
                }
            }
            else
            {
                // No header found: formula toggle on, both panels keep their template values.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        } 
    }
}
