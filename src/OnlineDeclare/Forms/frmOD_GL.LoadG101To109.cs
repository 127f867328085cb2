/*
 * Fills preview sheets of the frmOD_GL form from stored records, with nine loaders that each take
 * a SheetView. Every loader follows one path: it asks the OD_BB_BSY business object for a header
 * record by PublicInfo.Sys_Comp.NSRSBH, a fixed per-method number and OD_SB_Date.YearString, sets
 * the tsbFormula toggle from that header's SFGSJY and runs its handler, then fetches the detail
 * records whose BXH matches the header and writes them into fixed cells. When no header is found,
 * the toggle is switched on and no cells are written. The loaders share the form's tsbFormula
 * state. LoadG101000 and LoadG107000 also call AddLine helpers, so their row numbers depend on
 * those calls happening in the order shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using FarPoint.Win.Spread;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_GL : Form, IFormState, IOD_SB_DeclareState
    {
        //附表1和附表2预览
        private void LoadG101000(SheetView sv)
        {
            // Loads the G101000 records into sv, one record per row starting at row 4, under
            // header number 8004.
            string year = OD_SB_Date.YearString;
            string month = OD_SB_Date.YearSpanString;
            // A null header skips all cell writes and goes to the final else branch.
            OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8004, year);
            if (bb_bsy != null)
            {
                // SFGSJY equal to 1 checks tsbFormula and any other value unchecks it. Either way
                // the handler is then invoked directly with null sender and event args, so it must
                // not depend on either.
                if (bb_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Details are selected by a filter string built from the header's BXH; for BXH 57
                // the filter text is "BXH = 57".
                IList<OD_GL_G101000> model = BLLInstance.CreateOD_GL_G101000().GetModelList("BXH = " + bb_bsy.BXH);
                // A null or empty list writes nothing, but the toggle state set above stays in
                // place.
                if (model != null && model.Count != 0)
                {
                    for (int i = 0; i < model.Count; i++)
                    {
                        // Record i lands on sheet row i + 4, so record 0 is row 4 and record 2 is
                        // row 6; columns 1 to 8 take GLFMC through JZRQ in order.
                        sv.Cells[i + 4, 1].Text = model[i].GLFMC;
                        sv.Cells[i + 4, 2].Value = model[i].GLFLX;
                        // Only the text before the first space of GJ is shown, so "AB CD" becomes
                        // "AB"; a GJ whose text is empty blanks the cell.
                        if (model[i].GJ.ToString() != "")
                        {
                            string[] GJLB = model[i].GJ.ToString().Split(' ');
                            sv.Cells[i + 4, 3].Text = GJLB[0];
                        }
                        else
                        {
                            sv.Cells[i + 4, 3].Text = "";
                        }
                        sv.Cells[i + 4, 4].Value = model[i].ZJZL;
                        sv.Cells[i + 4, 5].Value = model[i].NSRSBHHSFZHM;
                        sv.Cells[i + 4, 6].Value = model[i].GLGXLX;
                        // A QSRQ equal to the parsed sentinel date is shown as an empty cell
                        // rather than a date value; JZRQ is handled the same way in column 8.
                        if (model[i].QSRQ == DateTime.Parse("1900-01-01 00:00:00"))
                        {
                            sv.Cells[i + 4, 7].Text = "";
                        }
                        else
                        {
                            sv.Cells[i + 4, 7].Value = model[i].QSRQ;
                        }
                        if (model[i].JZRQ == DateTime.Parse("1900-01-01 00:00:00"))
                        {
                            sv.Cells[i + 4, 8].Text = "";
                        }
                        else
                        {
                            sv.Cells[i + 4, 8].Value = model[i].JZRQ;
                        }
                        // AddLineG101000 runs after every record except the last, so n records
                        // lead to n − 1 calls; with 3 records it is called after rows 4 and 5 are
                        // filled and not after row 6.
                        if (i != model.Count - 1)
                        {
                            AddLineG101000();
                        }
                    }
                }
                else
                {
                }
            }
            else
            {
                // No header found: the toggle is turned on and its handler run, the same as the
                // SFGSJY = 1 case.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        //附表3和附表4预览
        private void LoadG102000(SheetView sv)
        {
            // Loads the G102000 records into sv with record i on row i + 5, under header number
            // 8005; the header and toggle steps match LoadG101000.
            string year = OD_SB_Date.YearString;
            string month = OD_SB_Date.YearSpanString;
            OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8005, year);
            if (bb_bsy != null)
            {
                if (bb_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Records are written in list order, so the order of this list decides which
                // records reach the special indexes in the switch below.
                IList<OD_GL_G102000> model = BLLInstance.CreateOD_GL_G102000().GetModelList("BXH = " + bb_bsy.BXH);
                if (model != null && model.Count != 0)
                {
                    for (int i = 0; i < model.Count; i++)
                    {
                        // Indexes 6, 13, 21 and 28 write only JYJE and BL, and 14 and 29 write
                        // only JYJE, so the other columns on those rows keep whatever the sheet
                        // already holds. Example: index 6 writes row 11, columns 4 and 5; index 14
                        // writes row 19, column 4.
                        switch (i)
                        {
                            case 6:
                            case 13:
                            case 21:
                            case 28:
                                sv.Cells[i + 5, 4].Value = model[i].JYJE;
                                sv.Cells[i + 5, 5].Value = model[i].BL;
                                break;
                            case 14:
                            case 29:
                                sv.Cells[i + 5, 4].Value = model[i].JYJE;
                                break;
                            // Every other index writes GLFMC, GLJYNR, JYJE and BL to columns 2 to
                            // 5; index 0 goes to row 5.
                            default:
                                sv.Cells[i + 5, 2].Text = model[i].GLFMC;
                                sv.Cells[i + 5, 3].Text = model[i].GLJYNR;
                                sv.Cells[i + 5, 4].Value = model[i].JYJE;
                                sv.Cells[i + 5, 5].Value = model[i].BL;
                                break;
                        }
                    }
                }
                else
                {
                }
            }
            else
            {
                // No header found: the toggle is turned on and no records are loaded.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        //附表5和附表6预览
        private void LoadG103000(SheetView sv)
        {
            // Loads the G103000 records under header number 8006, with the same row i + 5 layout
            // and special indexes as LoadG102000.
            string year = OD_SB_Date.YearString;
            string month = OD_SB_Date.YearSpanString;
            OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8006, year);
            if (bb_bsy != null)
            {
                if (bb_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // No AddLine helper is called here, so record i always maps to the fixed row i + 5
                // whatever the list length.
                IList<OD_GL_G103000> model = BLLInstance.CreateOD_GL_G103000().GetModelList("BXH = " + bb_bsy.BXH);
                if (model != null && model.Count != 0)
                {
                    for (int i = 0; i < model.Count; i++)
                    {
                        // Index 13 writes row 18, columns 4 and 5 only; index 29 writes row 34,
                        // column 4 only.
                        switch (i)
                        {
                            case 6:
                            case 13:
                            case 21:
                            case 28:
                                sv.Cells[i + 5, 4].Value = model[i].JYJE;
                                sv.Cells[i + 5, 5].Value = model[i].BL;
                                break;
                            case 14:
                            case 29:
                                sv.Cells[i + 5, 4].Value = model[i].JYJE;
                                break;
                            // Index 7, for example, is a default case and fills row 12, columns 2
                            // to 5.
                            default:
                                sv.Cells[i + 5, 2].Text = model[i].GLFMC;
                                sv.Cells[i + 5, 3].Text = model[i].GLJYNR;
                                sv.Cells[i + 5, 4].Value = model[i].JYJE;
                                sv.Cells[i + 5, 5].Value = model[i].BL;
                                break;
                        }
                    }
                }
                else
                {
                }
            }
            else
            {
                // No header found: the toggle is turned on and no records are loaded.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        //附表7和附表8预览
        private void LoadG104000(SheetView sv)
        {
            // Loads the G104000 records under header number 8007 into the same row i + 5 layout as
            // LoadG102000.
            string year = OD_SB_Date.YearString;
            string month = OD_SB_Date.YearSpanString;
            OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8007, year);
            if (bb_bsy != null)
            {
                if (bb_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // The filter uses the BXH of the header found just above, so the detail rows
                // always belong to that header.
                IList<OD_GL_G104000> model = BLLInstance.CreateOD_GL_G104000().GetModelList("BXH = " + bb_bsy.BXH);
                if (model != null && model.Count != 0)
                {
                    for (int i = 0; i < model.Count; i++)
                    {
                        // Index 28 writes row 33, columns 4 and 5; index 21 writes row 26, columns
                        // 4 and 5; neither touches columns 2 and 3.
                        switch (i)
                        {
                            case 6:
                            case 13:
                            case 21:
                            case 28:
                                sv.Cells[i + 5, 4].Value = model[i].JYJE;
                                sv.Cells[i + 5, 5].Value = model[i].BL;
                                break;
                            case 14:
                            case 29:
                                sv.Cells[i + 5, 4].Value = model[i].JYJE;
                                break;
                            default:
                                sv.Cells[i + 5, 2].Text = model[i].GLFMC;
                                sv.Cells[i + 5, 3].Text = model[i].GLJYNR;
                                sv.Cells[i + 5, 4].Value = model[i].JYJE;
                                sv.Cells[i + 5, 5].Value = model[i].BL;
                                break;
                        }
                    }
                }
                else
                {
                }
            }
            else
            {
                // No header found: the toggle is turned on and no records are loaded.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        //附表9和附表10预览
        private void LoadG105000(SheetView sv)
        {
            // Loads the G105000 records under header number 8008 into the same row i + 5 layout as
            // LoadG102000.
            string year = OD_SB_Date.YearString;
            string month = OD_SB_Date.YearSpanString;
            OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8008, year);
            if (bb_bsy != null)
            {
                if (bb_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_GL_G105000> model = BLLInstance.CreateOD_GL_G105000().GetModelList("BXH = " + bb_bsy.BXH);
                if (model != null && model.Count != 0)
                {
                    for (int i = 0; i < model.Count; i++)
                    {
                        // Index 14 writes only JYJE to row 19; index 15 is a default case and
                        // fills row 20, columns 2 to 5.
                        switch (i)
                        {
                            case 6:
                            case 13:
                            case 21:
                            case 28:
                                sv.Cells[i + 5, 4].Value = model[i].JYJE;
                                sv.Cells[i + 5, 5].Value = model[i].BL;
                                break;
                            case 14:
                            case 29:
                                sv.Cells[i + 5, 4].Value = model[i].JYJE;
                                break;
                            default:
                                sv.Cells[i + 5, 2].Text = model[i].GLFMC;
                                sv.Cells[i + 5, 3].Text = model[i].GLJYNR;
                                sv.Cells[i + 5, 4].Value = model[i].JYJE;
                                sv.Cells[i + 5, 5].Value = model[i].BL;
                                break;
                        }
                    }
                }
                else
                {
                }
            }
            else
            {
                // No header found: the toggle is turned on and no records are loaded.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        //附表11和附表12预览
        private void LoadG106000(SheetView sv)
        {
            // Loads the G106000 records under header number 8009 into the same row i + 5 layout as
            // LoadG102000.
            string year = OD_SB_Date.YearString;
            string month = OD_SB_Date.YearSpanString;
            OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8009, year);
            if (bb_bsy != null)
            {
                if (bb_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_GL_G106000> model = BLLInstance.CreateOD_GL_G106000().GetModelList("BXH = " + bb_bsy.BXH);
                if (model != null && model.Count != 0)
                {
                    for (int i = 0; i < model.Count; i++)
                    {
                        // The special indexes are positions in the record list, not values held in
                        // the records.
                        switch (i)
                        {
                            case 6:
                            case 13:
                            case 21:
                            case 28:
                                sv.Cells[i + 5, 4].Value = model[i].JYJE;
                                sv.Cells[i + 5, 5].Value = model[i].BL;
                                break;
                            case 14:
                            case 29:
                                sv.Cells[i + 5, 4].Value = model[i].JYJE;
                                break;
                            default:
                                sv.Cells[i + 5, 2].Text = model[i].GLFMC;
                                sv.Cells[i + 5, 3].Text = model[i].GLJYNR;
                                sv.Cells[i + 5, 4].Value = model[i].JYJE;
                                sv.Cells[i + 5, 5].Value = model[i].BL;
                                break;
                        }
                    }
                }
                else
                {
                }
            }
            else
            {
                // No header found: the toggle is turned on and no records are loaded.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        //附表13和附表14预览
        private void LoadG107000(SheetView sv)
        {
            // Ends any cell edit in progress on fpSpread1 before this loader writes cells; it is
            // the only loader here that does so.
            fpSpread1.StopCellEditing();
            string year = OD_SB_Date.YearString;
            string month = OD_SB_Date.YearSpanString;
            // Header number 8010; both detail lists below are filtered by the same header BXH.
            OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8010, year);
            if (bb_bsy != null)
            {
                if (bb_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_GL_G107000_1> modelR = BLLInstance.CreateOD_GL_G107000_1().GetModelList("BXH = " + bb_bsy.BXH);
                IList<OD_GL_G107000_2> modelC = BLLInstance.CreateOD_GL_G107000_2().GetModelList("BXH = " + bb_bsy.BXH);
                // i is declared once and reused by every loop that follows.
                int i;

                // All modelR records but the last fill detail rows from row 4, written as text
                // through ToString, with "--" in column 8. The last record fills only columns 6 to
                // 8, as values, on the row right after them.
                if (modelR != null && modelR.Count != 0)
                {

                    for (i = 0; i < modelR.Count - 1; i++)
                    {
                        sv.Cells[i + 4, 2].Text = modelR[i].GLFMC.ToString();
                        sv.Cells[i + 4, 3].Text = modelR[i].GLJYNR.ToString();
                        sv.Cells[i + 4, 4].Text = modelR[i].JDJE.ToString();
                        sv.Cells[i + 4, 5].Text = modelR[i].BNSJZYTS.ToString();
                        sv.Cells[i + 4, 6].Text = modelR[i].JWGLJYJE.ToString();
                        sv.Cells[i + 4, 7].Text = modelR[i].JNGLJYJE.ToString();
                        sv.Cells[i + 4, 8].Text = "--";
                        // AddLineG107000RR is called on every pass except the final one, i.e.
                        // Count − 2 times. With 4 records the loop fills rows 4 to 6 and calls it
                        // after rows 4 and 5, and the last record goes to row 7.
                        if (i != modelR.Count - 2)
                        {
                            AddLineG107000RR();
                        }
                    }
                    // Row modelR.Count + 3 holds the last record; NDPJGNZQTZJE is written only on
                    // this row.
                    sv.Cells[modelR.Count - 1 + 4, 6].Value = modelR[modelR.Count - 1].JWGLJYJE;
                    sv.Cells[modelR.Count - 1 + 4, 7].Value = modelR[modelR.Count - 1].JNGLJYJE;
                    sv.Cells[modelR.Count - 1 + 4, 8].Value = modelR[modelR.Count - 1].NDPJGNZQTZJE;

                }
                else
                {
                }
                // modelC rows start right after modelR's block, at row 4 + modelR.Count, so this
                // block reads modelR.Count and must run after the modelR block.
                if (modelC != null && modelC.Count != 0)
                {
                    // Unlike the modelR block, AddLineG107000RC is called Count − 2 times before
                    // any modelC cell is written; with 3 records it is called once.
                    if (modelC.Count > 1)
                    {
                        for (i = 0; i < modelC.Count - 2; i++)
                        {
                            AddLineG107000RC();
                        }
                    }
                    for (i = 0; i < modelC.Count - 1; i++)
                    {
                        // With 4 modelR and 3 modelC records, modelC records 0 and 1 fill rows 8
                        // and 9 as text.
                        sv.Cells[i + 4 + modelR.Count, 2].Text = modelC[i].GLFMC.ToString();
                        sv.Cells[i + 4 + modelR.Count, 3].Text = modelC[i].GLJYNR.ToString();
                        sv.Cells[i + 4 + modelR.Count, 4].Text = modelC[i].JDJE.ToString();
                        sv.Cells[i + 4 + modelR.Count, 5].Text = modelC[i].BNSJZYTS.ToString();
                        sv.Cells[i + 4 + modelR.Count, 6].Text = modelC[i].JWGLJYJE.ToString();
                        sv.Cells[i + 4 + modelR.Count, 7].Text = modelC[i].JNGLJYJE.ToString();
                        sv.Cells[i + 4 + modelR.Count, 8].Text = "--";
                    }
                    // The last modelC record goes to row modelC.Count + modelR.Count + 3, which is
                    // row 10 in that example, with "--" in columns 4, 5 and 8 and its JWGLJYJE and
                    // JNGLJYJE as values.
                    sv.Cells[modelC.Count - 1 + 4 + modelR.Count, 4].Value = "--";
                    sv.Cells[modelC.Count - 1 + 4 + modelR.Count, 5].Value = "--";
                    sv.Cells[modelC.Count - 1 + 4 + modelR.Count, 6].Value = modelC[modelC.Count - 1].JWGLJYJE;
                    sv.Cells[modelC.Count - 1 + 4 + modelR.Count, 7].Value = modelC[modelC.Count - 1].JNGLJYJE;
                    sv.Cells[modelC.Count - 1 + 4 + modelR.Count, 8].Value = "--";
                }
                else
                {
                }
            }
            else
            {
                // No header found: the toggle is turned on and neither list is fetched.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        //附表15和附表16预览
        private void LoadG108000(SheetView sv)
        {
            string year = OD_SB_Date.YearString;
            string month = OD_SB_Date.YearSpanString;
            OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8011, year);
            if (bb_bsy != null)
            {
                if (bb_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_GL_G108000> model = BLLInstance.CreateOD_GL_G108000().GetModelList("BXH = " + bb_bsy.BXH);
                if (model != null && model.Count != 0)
                {
                    for (int i = 0; i < model.Count; i++)
                    {
                        switch (i)
                        {
                            case 6:
                            case 13:
                            case 21:
                            case 28:
                                sv.Cells[i + 5, 4].Value = model[i].JYJE;
                                sv.Cells[i + 5, 5].Value = model[i].BL;
                                break;
                            case 14:
                            case 29:
                                sv.Cells[i + 5, 4].Value = model[i].JYJE;
                                break;
                            default:
                                sv.Cells[i + 5, 2].Text = model[i].GLFMC;
                                sv.Cells[i + 5, 3].Text = model[i].GLJYNR;
                                sv.Cells[i + 5, 4].Value = model[i].JYJE;
                                sv.Cells[i + 5, 5].Value = model[i].BL;
                                break;
                        }
                    }
                }
                else
                {
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        //附表17和附表18
        private void LoadG109000(SheetView sv)
        {
            string year = OD_SB_Date.YearString;
            string month = OD_SB_Date.YearSpanString;
            // Header number 8012; three lists share the header BXH and are written at fixed row
            // bases 5, 22 and 25, with no AddLine calls, so their positions never shift.
            OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8012, year);
            if (bb_bsy != null)
            {
                if (bb_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_GL_G109000_1> modelR = BLLInstance.CreateOD_GL_G109000_1().GetModelList("BXH = " + bb_bsy.BXH);
                IList<OD_GL_G109000_2> modelC = BLLInstance.CreateOD_GL_G109000_2().GetModelList("BXH = " + bb_bsy.BXH);
                IList<OD_GL_G109000_3> modelRC = BLLInstance.CreateOD_GL_G109000_3().GetModelList("BXH = " + bb_bsy.BXH);

                int i;
                // modelR fills from row 5. Every record but the last writes SYZQYJE, SSZBJE,
                // ZBGJJE and PJQYTZJE to columns 2 to 5, and the last writes only PJQYTZJE. With 3
                // records, rows 5 and 6 are full and row 7 has only column 5.
                if (modelR != null && modelR.Count != 0)
                {
                    for (i = 0; i < modelR.Count; i++)
                    {
                        if (i == modelR.Count - 1)
                        {
                            sv.Cells[i + 5, 5].Value = modelR[i].PJQYTZJE;
                        }
                        else
                        {
                            sv.Cells[i + 5, 2].Value = modelR[i].SYZQYJE;
                            sv.Cells[i + 5, 3].Value = modelR[i].SSZBJE;
                            sv.Cells[i + 5, 4].Value = modelR[i].ZBGJJE;
                            sv.Cells[i + 5, 5].Value = modelR[i].PJQYTZJE;
                        }
                    }
                }
                else
                {
                }
                // modelC records start at row 22 and fill columns 0 to 4, beginning with GXHLJE in
                // column 0; record 1 goes to row 23.
                if (modelC != null && modelC.Count != 0)
                {
                    for (i = 0; i < modelC.Count; i++)
                    {
                        sv.Cells[i + 22, 0].Value = modelC[i].GXHLJE;
                        sv.Cells[i + 22, 1].Value = modelC[i].JWGNFGD;
                        sv.Cells[i + 22, 2].Value = modelC[i].JWFGNFGD;
                        sv.Cells[i + 22, 3].Value = modelC[i].JNGNFGD;
                        sv.Cells[i + 22, 4].Value = modelC[i].JNFGNFGD;
                    }
                }
                else
                {
                }
                // modelRC records start at row 25, with GDMC and GDLX as text in columns 1 and 2.
                if (modelRC != null && modelRC.Count != 0)
                {
                    for (i = 0; i < modelRC.Count; i++)
                    {
                        sv.Cells[i + 25, 1].Text = modelRC[i].GDMC;
                        sv.Cells[i + 25, 2].Text = modelRC[i].GDLX;
                        // GJ is cut at its first space, as in LoadG101000, and an empty GJ blanks
                        // column 3.
                        if (modelRC[i].GJ.ToString() != "")
                        {
                            string[] GJLB = modelRC[i].GJ.ToString().Split(' ');
                            sv.Cells[i + 25, 3].Text = GJLB[0];
                        }
                        else
                        {
                            sv.Cells[i + 25, 3].Text = "";
                        }
                        // GXHLJE goes to column 4, one column further right than in the modelC
                        // block.
                        sv.Cells[i + 25, 4].Value = modelRC[i].GXHLJE;
                    }
                }
                else
                {
                }
            }
            else
            {
                // No header found: the toggle is turned on and none of the three lists is fetched.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
    }
}
