/*
 * Fills the refined-oil sheets of a FarPoint Spread form with data saved earlier, one Load_ method
 * per sheet. Each method looks up the saved header record (OD_BB_BSY) by company ID, a fixed form
 * code from 211 to 218 and the period from GetShuiQi. It writes the header cells and sets the
 * tsbFormula toggle from the record's SFGSJY, running its handler by hand. It then reads the
 * detail records that share the header's BXH and writes their fields into cells. Sheets with a
 * variable number of rows call their AddLine method first, so the target rows exist before they
 * are written; cells marked "--" (or "*") are left as they are. With no saved header, only the
 * header cells are filled and formula checking is turned on, leaving the sheet for manual entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.Forms.SB;
using System.Collections;
using System.Linq;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : System.Windows.Forms.Form, IMessageFilter
    {
        /// <summary>
        /// Loads the sheet for form code 211 from OD_XF_CPY_XSMXB details. Each detail's LC picks
        /// its sheet row as LC+4 (LC 0 lands on row 4), and its nine fields fill columns 1 to 9 in
        /// order.
        /// </summary>
        private void Load_CPY_XSMX(FarPoint.Win.Spread.SheetView sv)
        {
            // SHUIQI, the company ID and the form code together form the key for the saved header
            // record; when config entry 991004 reads "30" the value is taken from GetShuiQi again
            // before the lookup.
            string SHUIQI = this.GetShuiQi();
                if (new OD_SB_Config().GetValue((EnumOD_SB_Config)991004) == "30")
                {
                    SHUIQI = this.GetShuiQi();
                }

            // A null model means nothing is saved for this key; every later step checks for null
            // and takes the manual-entry path in that case.
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 211, SHUIQI);
            // The title line in row 1 comes from GetSpanStringByPick1; the config check repeats
            // the same assignment.
            sv.Cells[1, 1].Text = GetSpanStringByPick1();
            if (new OD_SB_Config().GetValue((EnumOD_SB_Config)991004) == "30")
            {
                sv.Cells[1, 1].Text = GetSpanStringByPick1();
            }
            // Company name and ID come from the shared PublicInfo.Sys_Comp, not from the saved
            // record, so they always show the current company.
            sv.Cells[2, 1].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 7].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // The fill date is the record's LRSJ converted to a date and formatted as
            // year-month-day; with no record, today's date is shown.
            if (model != null)
                sv.Cells[3, 1].Text = string.Format("填表日期：{0}", Convert.ToDateTime(model.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 1].Text = string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));

            if (model != null)
            {
                // SFGSJY equal to 1 turns formula checking on and any other value turns it off.
                // The handler is called directly with null arguments, so its effect applies even
                // when Checked already held the new value, and the handler must accept a null
                // sender.
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Details are fetched with the filter text "BXH=" plus the header's BXH, so only
                // rows saved under this header are returned.
                IList<OD_XF_CPY_XSMXB> cpyXSMX = BLLFactory.BLLInstance.CreateOD_XF_CPY_XSMXB().GetModelList("BXH=" + model.BXH);
                for (int i = 0; i < cpyXSMX.Count; i++)
                {
                    // A line is added for every record except the first and the last. With 4
                    // records, AddLine01 runs at i=1 and i=2, adding two rows. This has to happen
                    // before any cell is written, because the LC+4 row must already exist.
                    if (i >= 1 && i < cpyXSMX.Count - 1)
                    {
                        this.AddLine01();
                    }
                    // A cell whose text contains "--" is a fixed marker in the template and is
                    // skipped. Every other cell in the row gets the record's value through
                    // ToString.
                    if (!sv.Cells[cpyXSMX[i].LC + 4, 1].Text.Contains("--"))//录入--
                    {
                        sv.Cells[cpyXSMX[i].LC + 4, 1].Text = cpyXSMX[i].CPYMC.ToString();
                    }
                    if (!sv.Cells[cpyXSMX[i].LC + 4, 2].Text.Contains("--"))//录入--
                    {
                        sv.Cells[cpyXSMX[i].LC + 4, 2].Text = cpyXSMX[i].FPDM.ToString();
                    }
                    if (!sv.Cells[cpyXSMX[i].LC + 4, 3].Text.Contains("--"))//录入--
                    {
                        sv.Cells[cpyXSMX[i].LC + 4, 3].Text = cpyXSMX[i].FPHM.ToString();
                    }
                    if (!sv.Cells[cpyXSMX[i].LC + 4, 4].Text.Contains("--"))//录入--
                    {
                        sv.Cells[cpyXSMX[i].LC + 4, 4].Text = cpyXSMX[i].KPRQ.ToString();
                    }
                    if (!sv.Cells[cpyXSMX[i].LC + 4, 5].Text.Contains("--"))//录入--
                    {
                        sv.Cells[cpyXSMX[i].LC + 4, 5].Text = cpyXSMX[i].XL.ToString();
                    }
                    if (!sv.Cells[cpyXSMX[i].LC + 4, 6].Text.Contains("--"))//录入--
                    {
                        sv.Cells[cpyXSMX[i].LC + 4, 6].Text = cpyXSMX[i].XSE.ToString();
                    }
                    if (!sv.Cells[cpyXSMX[i].LC + 4, 7].Text.Contains("--"))//录入--
                    {
                        sv.Cells[cpyXSMX[i].LC + 4, 7].Text = cpyXSMX[i].GHFNSRMC.ToString();
                    }
                    if (!sv.Cells[cpyXSMX[i].LC + 4, 8].Text.Contains("--"))//录入--
                    {
                        sv.Cells[cpyXSMX[i].LC + 4, 8].Text = cpyXSMX[i].GHFNSRSBH.ToString();
                    }
                    if (!sv.Cells[cpyXSMX[i].LC + 4, 9].Text.Contains("--"))//录入--
                    {
                        sv.Cells[cpyXSMX[i].LC + 4, 9].Text = cpyXSMX[i].BZ.ToString();
                    }
                    // Ending the cell edit after each record commits any open editor, so the next
                    // record's writes are not taken into a cell that is still being edited.
                    this.fpSpread1.StopCellEditing();
                }
            }
            else
            {
                // With no saved header, formula checking is forced on for a new entry.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }


        }


        /// <summary>
        /// Loads the sheet for form code 212. Unlike the row-based sheets it adds no lines: record
        /// i goes to the fixed row i+7, and the sheet shows only the company name, not the ID.
        /// </summary>
        private void Load_CPY_KCSE(FarPoint.Win.Spread.SheetView sv)
        {
            string SHUIQI = this.GetShuiQi();
                if (new OD_SB_Config().GetValue((EnumOD_SB_Config)991004) == "30")
                {
                    SHUIQI = this.GetShuiQi();
                }

            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 212, SHUIQI);
            sv.Cells[1, 1].Text = GetSpanStringByPick1();
            if (new OD_SB_Config().GetValue((EnumOD_SB_Config)991004) == "30")
            {
                sv.Cells[1, 1].Text = GetSpanStringByPick1();
            }
            sv.Cells[2, 1].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            if (model != null)
                sv.Cells[3, 1].Text = string.Format("填表日期：{0}", Convert.ToDateTime(model.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 1].Text = string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));

            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_XF_CPY_BQZYKCSEJSB> cpyKCSE = BLLFactory.BLLInstance.CreateOD_XF_CPY_BQZYKCSEJSB().GetModelList("BXH=" + model.BXH);
                for (int i = 0; i < cpyKCSE.Count; i++)
                {
                    // Only the first three records fill columns 2 to 6, while every record fills
                    // column 7. With 5 records, rows 7 to 9 get six values each and rows 10 and 11
                    // get only the WQY value.
                    if (i < 3)
                    {
                        // These writes have no marker check, so whatever the template holds in
                        // these cells is overwritten.
                        sv.Cells[i + 7, 2].Text = cpyKCSE[i].HQY.ToString();
                        sv.Cells[i + 7, 3].Text = cpyKCSE[i].CY.ToString();
                        sv.Cells[i + 7, 4].Text = cpyKCSE[i].SNY.ToString();
                        sv.Cells[i + 7, 5].Text = cpyKCSE[i].RHY.ToString();
                        sv.Cells[i + 7, 6].Text = cpyKCSE[i].RLY.ToString();
                    }
                    sv.Cells[i + 7, 7].Text = cpyKCSE[i].WQY.ToString();
                }
            }
            else

            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }


        }


        /// <summary>
        /// Loads the sheet for form code 213. Its header and detail columns start at column 0
        /// rather than 1, and detail rows sit at LC+4.
        /// </summary>
        private void Load_CPY_JMSE(FarPoint.Win.Spread.SheetView sv)
        {
            string SHUIQI = this.GetShuiQi();
                if (new OD_SB_Config().GetValue((EnumOD_SB_Config)991004) == "30")
                {
                    SHUIQI = this.GetShuiQi();
                }

            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 213, SHUIQI);
            // The title, name and date are written to column 0, and the company ID to column 2 of
            // row 2.
            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            if (new OD_SB_Config().GetValue((EnumOD_SB_Config)991004) == "30")
            {
                sv.Cells[1, 0].Text = GetSpanStringByPick1();
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 2].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (model != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(model.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));

            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Details come from OD_XF_CPY_JMJSB and fill four columns per row: name, XL, SL
                // and SE.
                IList<OD_XF_CPY_JMJSB> cpyJMSE = BLLFactory.BLLInstance.CreateOD_XF_CPY_JMJSB().GetModelList("BXH=" + model.BXH);
                for (int i = 0; i < cpyJMSE.Count; i++)
                {
                    // The same rule as the other row-based sheets: a line is added for each record
                    // except the first and the last, here through AddLine03XFSCPY.
                    if (i >= 1 && i < cpyJMSE.Count - 1)
                    {
                        this.AddLine03XFSCPY();
                    }
                    // On this sheet the skip marker is "*" instead of "--"; a cell containing "*"
                    // keeps its template text.
                    if (!sv.Cells[cpyJMSE[i].LC + 4, 0].Text.Contains("*"))//录入--
                    {
                        sv.Cells[cpyJMSE[i].LC + 4, 0].Text = cpyJMSE[i].CPYMC.ToString();
                    }
                    if (!sv.Cells[cpyJMSE[i].LC + 4, 1].Text.Contains("*"))//录入--
                    {

                        sv.Cells[cpyJMSE[i].LC + 4, 1].Text = cpyJMSE[i].XL.ToString();
                    }
                    if (!sv.Cells[cpyJMSE[i].LC + 4, 2].Text.Contains("*"))//录入--
                    {

                        sv.Cells[cpyJMSE[i].LC + 4, 2].Text = cpyJMSE[i].SL.ToString();
                    }
                    if (!sv.Cells[cpyJMSE[i].LC + 4, 3].Text.Contains("*"))//录入--
                    {
                        sv.Cells[cpyJMSE[i].LC + 4, 3].Text = cpyJMSE[i].SE.ToString();
                    }
                    // Commits any open cell edit before the next record is written.
                    this.fpSpread1.StopCellEditing();
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }

        }


        /// <summary>
        /// Loads the sheet for form code 214 from OD_XF_CPY_BQDSDJSEJSB details. It neither adds
        /// lines nor ends cell editing, so every LC must already match a row in the template.
        /// </summary>
        private void Load_CPY_DSDJ(FarPoint.Win.Spread.SheetView sv)
        {
            string SHUIQI = this.GetShuiQi();
                if (new OD_SB_Config().GetValue((EnumOD_SB_Config)991004) == "30")
                {
                    SHUIQI = this.GetShuiQi();
                }

            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 214, SHUIQI);
            // Header cells sit in column 0, and no company ID cell is written for this sheet.
            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            if (new OD_SB_Config().GetValue((EnumOD_SB_Config)991004) == "30")
            {
                sv.Cells[1, 0].Text = GetSpanStringByPick1();
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            if (model != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(model.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));

            
            if (model != null)
            {
                // Both branches set Checked to true, so on this sheet the toggle is on whenever a
                // saved header exists, whatever SFGSJY holds.
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_XF_CPY_BQDSDJSEJSB> cpyDSDJ = BLLFactory.BLLInstance.CreateOD_XF_CPY_BQDSDJSEJSB().GetModelList("BXH=" + model.BXH);
                for (int i = 0; i < cpyDSDJ.Count; i++)
                {
                    // Detail rows start at LC+6, so LC 0 lands on row 6. The first six values go
                    // to columns spaced three apart (3, 6, 9, 12, 15, 18), HKMY goes to 21 and HJ
                    // to 22.
                    if (!sv.Cells[cpyDSDJ[i].LC + 6, 3].Text.Contains("--"))//录入--
                    {
                        sv.Cells[cpyDSDJ[i].LC + 6, 3].Text = cpyDSDJ[i].HQY.ToString();
                    }
                    if (!sv.Cells[cpyDSDJ[i].LC + 6, 6].Text.Contains("--"))//录入--
                    {
                        sv.Cells[cpyDSDJ[i].LC + 6, 6].Text = cpyDSDJ[i].CY.ToString();
                    }
                    if (!sv.Cells[cpyDSDJ[i].LC + 6, 9].Text.Contains("--"))//录入--
                    {
                        sv.Cells[cpyDSDJ[i].LC + 6, 9].Text = cpyDSDJ[i].SNY.ToString();
                    }
                    if (!sv.Cells[cpyDSDJ[i].LC + 6, 12].Text.Contains("--"))//录入--
                    {
                        sv.Cells[cpyDSDJ[i].LC + 6, 12].Text = cpyDSDJ[i].RJY.ToString();
                    }
                    if (!sv.Cells[cpyDSDJ[i].LC + 6, 15].Text.Contains("--"))//录入--
                    {
                        sv.Cells[cpyDSDJ[i].LC + 6, 15].Text = cpyDSDJ[i].RHY.ToString();
                    }
                    if (!sv.Cells[cpyDSDJ[i].LC + 6, 18].Text.Contains("--"))//录入--
                    {
                        sv.Cells[cpyDSDJ[i].LC + 6, 18].Text = cpyDSDJ[i].RLY.ToString();
                    }
                    if (!sv.Cells[cpyDSDJ[i].LC + 6, 21].Text.Contains("--"))//录入--
                    {
                        sv.Cells[cpyDSDJ[i].LC + 6, 21].Text = cpyDSDJ[i].HKMY.ToString();
                    }
                    if (!sv.Cells[cpyDSDJ[i].LC + 6, 22].Text.Contains("--"))//录入--
                    {
                        sv.Cells[cpyDSDJ[i].LC + 6, 22].Text = cpyDSDJ[i].HJ.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }


        }


        /// <summary>
        /// Loads the sheet for form code 215. It has no title line, so the name and ID sit in row 1
        /// and the date in row 2, one row higher than on the other sheets.
        /// </summary>
        private void Load_CPY_KSPZ(FarPoint.Win.Spread.SheetView sv)
        {
            string SHUIQI = this.GetShuiQi();
                if (new OD_SB_Config().GetValue((EnumOD_SB_Config)991004) == "30")
                {
                    SHUIQI = this.GetShuiQi();
                }

            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 215, SHUIQI);
            // The company ID goes to column 5 of the same row as the name.
            sv.Cells[1, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[1, 5].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (model != null)
                sv.Cells[2, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(model.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[2, 0].Text = string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));


            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Details come from OD_XF_CPY_XFSKSPZMX. Each record's LC maps to row LC+3, and
                // its eight fields fill columns 0 to 7.
                IList<OD_XF_CPY_XFSKSPZMX> cpyKSPZ = BLLFactory.BLLInstance.CreateOD_XF_CPY_XFSKSPZMX().GetModelList("BXH=" + model.BXH);
                for (int i = 0; i < cpyKSPZ.Count; i++)
                {
                    // A line is added through AddLine05 for every record except the first and the
                    // last. With 3 records, only i=1 adds a row.
                    if (i >= 1 && i < cpyKSPZ.Count - 1)
                    {
                        this.AddLine05();
                    }
                    // A cell containing "--" keeps its template text; other cells take the
                    // record's value.
                    if (!sv.Cells[cpyKSPZ[i].LC + 3, 0].Text.Contains("--"))//录入--
                    {
                        sv.Cells[cpyKSPZ[i].LC + 3, 0].Text = cpyKSPZ[i].YSXFPMC.ToString();
                    }
                    if (!sv.Cells[cpyKSPZ[i].LC + 3, 1].Text.Contains("--"))//录入--
                    {
                        sv.Cells[cpyKSPZ[i].LC + 3, 1].Text = cpyKSPZ[i].PZLBMC.ToString();
                    }
                    if (!sv.Cells[cpyKSPZ[i].LC + 3, 2].Text.Contains("--"))//录入--
                    {
                        sv.Cells[cpyKSPZ[i].LC + 3, 2].Text = cpyKSPZ[i].PZHM.ToString();
                    }
                    if (!sv.Cells[cpyKSPZ[i].LC + 3, 3].Text.Contains("--"))//录入--
                    {
                        sv.Cells[cpyKSPZ[i].LC + 3, 3].Text = cpyKSPZ[i].KPRQ.ToString();
                    }
                    if (!sv.Cells[cpyKSPZ[i].LC + 3, 4].Text.Contains("--"))//录入--
                    {
                        sv.Cells[cpyKSPZ[i].LC + 3, 4].Text = cpyKSPZ[i].SL.ToString();
                    }
                    if (!sv.Cells[cpyKSPZ[i].LC + 3, 5].Text.Contains("--"))//录入--
                    {
                        sv.Cells[cpyKSPZ[i].LC + 3, 5].Text = cpyKSPZ[i].JE.ToString();
                    }
                    if (!sv.Cells[cpyKSPZ[i].LC + 3, 6].Text.Contains("--"))//录入--
                    {
                        sv.Cells[cpyKSPZ[i].LC + 3, 6].Text = cpyKSPZ[i].SYSL.ToString();
                    }
                    if (!sv.Cells[cpyKSPZ[i].LC + 3, 7].Text.Contains("--"))//录入--
                    {
                        sv.Cells[cpyKSPZ[i].LC + 3, 7].Text = cpyKSPZ[i].XFSSE.ToString();
                    }
                    // Ends cell editing after each record, as the other row-based loaders do.
                    this.fpSpread1.StopCellEditing();
                }
            }
            else

            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }

        }



        /// <summary>
        /// Loads the sheet for form code 217. Records are placed by list position, record i going
        /// to row i+9, and each fills 16 columns from 2 to 17. There are no marker checks and no
        /// added lines, so the list must fit the rows the template already has.
        /// </summary>
        private void Load_CPY_KCBGB(FarPoint.Win.Spread.SheetView sv)
        {
            string SHUIQI = this.GetShuiQi();
                if (new OD_SB_Config().GetValue((EnumOD_SB_Config)991004) == "30")
                {
                    SHUIQI = this.GetShuiQi();
                }

            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 217, SHUIQI);
            // Name and ID share row 2, with the ID in column 11, and the date goes in row 3; this
            // sheet has no title line.
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 11].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH); ;
            if (model != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(model.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));

            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_XF_CPY_KCBGB> cpyKCBGB = BLLFactory.BLLInstance.CreateOD_XF_CPY_KCBGB().GetModelList("BXH=" + model.BXH);
                for (int i = 0; i < cpyKCBGB.Count; i++)
                {
                    // Column order follows the record's field groups: opening stock, then three
                    // groups of four columns (three quantities and a subtotal each), then the
                    // GJCPYLY, GJCPQMKC and ZCCPQMKC values.
                    sv.Cells[i + 9, 2].Text = cpyKCBGB[i].GJCPQCKC.ToString();
                    sv.Cells[i + 9, 3].Text = cpyKCBGB[i].WGYPZYRK.ToString();
                    sv.Cells[i + 9, 4].Text = cpyKCBGB[i].WGYPZWRK.ToString();
                    sv.Cells[i + 9, 5].Text = cpyKCBGB[i].WGYRKWPZ.ToString();
                    sv.Cells[i + 9, 6].Text = cpyKCBGB[i].WGXJ.ToString();
                    sv.Cells[i + 9, 7].Text = cpyKCBGB[i].SHYPZYRK.ToString();
                    sv.Cells[i + 9, 8].Text = cpyKCBGB[i].SHYPZWRK.ToString();
                    sv.Cells[i + 9, 9].Text = cpyKCBGB[i].SHYRKWPZ.ToString();
                    sv.Cells[i + 9, 10].Text = cpyKCBGB[i].SHXJ.ToString();
                    sv.Cells[i + 9, 11].Text = cpyKCBGB[i].JKYPZYRK.ToString();
                    sv.Cells[i + 9, 12].Text = cpyKCBGB[i].JKYPZWRK.ToString();
                    sv.Cells[i + 9, 13].Text = cpyKCBGB[i].JKYRKWPZ.ToString();
                    sv.Cells[i + 9, 14].Text = cpyKCBGB[i].JKXJ.ToString();
                    sv.Cells[i + 9, 15].Text = cpyKCBGB[i].GJCPYLY.ToString();
                    sv.Cells[i + 9, 16].Text = cpyKCBGB[i].GJCPQMKC.ToString();
                    sv.Cells[i + 9, 17].Text = cpyKCBGB[i].ZCCPQMKC.ToString();
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }



        //----初始化抵扣税款台账明细
        private void Load_CPY_DKSKTZ(FarPoint.Win.Spread.SheetView sv)
        {
            // Loads the sheet for form code 216, which shows a year-and-month label instead of a
            // full fill date and writes no company name or ID.
            string SHUIQI = this.GetShuiQi();
                if (new OD_SB_Config().GetValue((EnumOD_SB_Config)991004) == "30")
                {
                    SHUIQI = this.GetShuiQi();
                }

            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 216, SHUIQI);
            // The label in cell (2,7) is LRSJ formatted as year and month, or the current month
            // when nothing is saved.
            if (model != null)
                sv.Cells[2, 7].Text = string.Format("所属月份：{0}", Convert.ToDateTime(model.LRSJ).ToString("yyyy年MM月"));
            else
                sv.Cells[2, 7].Text = string.Format("所属月份：{0}", System.DateTime.Now.ToString("yyyy年MM月"));
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_XF_CPY_DKSKTZ> cpyKCBGB = BLLFactory.BLLInstance.CreateOD_XF_CPY_DKSKTZ().GetModelList("BXH=" + model.BXH);
                // The first two records are not table rows. Record 1's ZY goes to cell (2,1) and
                // record 0's ZY to (3,1), and only records from index 2 on fill the table.
                if (cpyKCBGB.Count > 0)
                {
                    sv.Cells[2, 1].Text = cpyKCBGB[1].ZY;
                    sv.Cells[3, 1].Text = cpyKCBGB[0].ZY;
                    // Record i is written to row i+6, so record 2, the first table record, lands
                    // on row 8.
                    for (int i = 2; i < cpyKCBGB.Count; i++)
                    {

                        // A line is added for indexes 3 through Count-5. With 10 records,
                        // AddLine_DKSKTZ runs at i=3, 4 and 5, adding three rows; with 7 records
                        // or fewer, none are added.
                        if (i > 2 && i <= cpyKCBGB.Count - 5)
                        {
                            this.AddLine_DKSKTZ();
                        }
                        // A cell containing "--" keeps its template text. The 14 columns from 0 to
                        // 13 take the date, summary, voucher details, the four SL values, XFSSL
                        // and the four YN values.
                        if (!sv.Cells[i + 6, 0].Text.Contains("--"))//录入--
                        {
                            sv.Cells[i + 6, 0].Text = cpyKCBGB[i].RQ.ToString();
                        }
                        if (!sv.Cells[i + 6, 1].Text.Contains("--"))//录入--
                        {
                            sv.Cells[i + 6, 1].Text = cpyKCBGB[i].ZY.ToString();
                        }
                        if (!sv.Cells[i + 6, 2].Text.Contains("--"))//录入--
                        {
                            sv.Cells[i + 6, 2].Text = cpyKCBGB[i].DKPZZL.ToString();
                        }
                        if (!sv.Cells[i + 6, 3].Text.Contains("--"))//录入--
                        {
                            sv.Cells[i + 6, 3].Text = cpyKCBGB[i].DKPZHM.ToString();
                        }
                        if (!sv.Cells[i + 6, 4].Text.Contains("--"))//录入--
                        {
                            sv.Cells[i + 6, 4].Text = cpyKCBGB[i].DKPZKJRQ.ToString();
                        }
                        if (!sv.Cells[i + 6, 5].Text.Contains("--"))//录入--
                        {
                            sv.Cells[i + 6, 5].Text = cpyKCBGB[i].SLGJ.ToString();
                        }
                        if (!sv.Cells[i + 6, 6].Text.Contains("--"))//录入--
                        {
                            sv.Cells[i + 6, 6].Text = cpyKCBGB[i].SLLXLY.ToString();
                        }
                        if (!sv.Cells[i + 6, 7].Text.Contains("--"))//录入--
                        {
                            sv.Cells[i + 6, 7].Text = cpyKCBGB[i].SLQTLY.ToString();
                        }
                        if (!sv.Cells[i + 6, 8].Text.Contains("--"))//录入--
                        {
                            sv.Cells[i + 6, 8].Text = cpyKCBGB[i].SLYE.ToString();
                        }
                        if (!sv.Cells[i + 6, 9].Text.Contains("--"))//录入--
                        {
                            sv.Cells[i + 6, 9].Text = cpyKCBGB[i].XFSSL.ToString();
                        }
                        if (!sv.Cells[i + 6, 10].Text.Contains("--"))//录入--
                        {
                            sv.Cells[i + 6, 10].Text = cpyKCBGB[i].YNGJ.ToString();
                        }
                        if (!sv.Cells[i + 6, 11].Text.Contains("--"))//录入--
                        {
                            sv.Cells[i + 6, 11].Text = cpyKCBGB[i].YNLXLY.ToString();
                        }
                        if (!sv.Cells[i + 6, 12].Text.Contains("--"))//录入--
                        {
                            sv.Cells[i + 6, 12].Text = cpyKCBGB[i].YNQTLY.ToString();
                        }
                        if (!sv.Cells[i + 6, 13].Text.Contains("--"))//录入--
                        {
                            sv.Cells[i + 6, 13].Text = cpyKCBGB[i].YNYE.ToString();
                        }

                    }
                }
            }
            else
            {
                // With no saved header, fixed default labels go into the two cells that records 1
                // and 0 would otherwise fill.
                sv.Cells[2, 1].Text = "汽油";
                sv.Cells[3, 1].Text = "外购";
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }


        /// <summary>
        /// Loads the sheet for form code 218 from OD_XF_Com_Jmmxb reduction details. Record i goes
        /// to row i+7; column 1 is not written.
        /// </summary>
        private void Load_XF_JmmxbXFSCPY(FarPoint.Win.Spread.SheetView sv)
        {
            string SHUIQI = this.GetShuiQi();
                if (new OD_SB_Config().GetValue((EnumOD_SB_Config)991004) == "30")
                {
                    SHUIQI = this.GetShuiQi();
                }

            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 218, SHUIQI);
            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            if (new OD_SB_Config().GetValue((EnumOD_SB_Config)991004) == "30")
            {
                sv.Cells[1, 0].Text = GetSpanStringByPick1();
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 5].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // Same date rule as the other loaders, with the null check written first: today's date
            // when nothing is saved, else LRSJ.
            if (model == null)
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));

            }
            else
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(model.LRSJ).ToString("yyyy年MM月dd日"));
            }
            // Row 7, column 0, the first detail cell, is passed to SetComLstName with the name
            // "xf_cpy" before any detail is loaded.
            FpSOperater.SetComLstName(sv, 7, 0, "xf_cpy");
            // The active cell moves to (0,0) and then to (7,0), leaving the first detail cell
            // active.
            sv.SetActiveCell(0, 0);
            sv.SetActiveCell(7, 0);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_XF_Com_Jmmxb> jmmx = BLLFactory.BLLInstance.CreateOD_XF_Com_Jmmxb().GetModelList("BXH=" + model.BXH);
                for (int i = 0; i < jmmx.Count; i++)
                {
                    // Middle records add a line through AddLineJmmxbXFSCPY. At the last index the
                    // loop breaks before writing, so the last record is never written. With 3
                    // records, i=0 writes row 7, i=1 adds a line and writes row 8, and i=2 stops
                    // the loop.
                    if (i > 0 && i < jmmx.Count - 1)
                    {
                        this.AddLineJmmxbXFSCPY();
                    }
                    else if (i >= jmmx.Count - 1)
                    {
                        break;
                    }
                    // Eight fields go to columns 0 and 2 to 8 without marker checks, overwriting
                    // whatever the template holds there.
                    sv.Cells[i + 7, 0].Text = jmmx[i].YSXFPMC.ToString();
                    sv.Cells[i + 7, 2].Text = jmmx[i].JmxzDM.ToString();
                    sv.Cells[i + 7, 3].Text = jmmx[i].JmxzMC.ToString();
                    sv.Cells[i + 7, 4].Text = jmmx[i].JmxmMC.ToString();
                    sv.Cells[i + 7, 5].Text = jmmx[i].JMJE.ToString();
                    sv.Cells[i + 7, 6].Text = jmmx[i].SYSL_CJ.ToString();
                    sv.Cells[i + 7, 7].Text = jmmx[i].JMSL.ToString();
                    sv.Cells[i + 7, 8].Text = jmmx[i].SYSL_CL.ToString();
                    // Commits any open cell edit before the next record or the next added line.
                    this.fpSpread1.StopCellEditing();
                }
            }
            else
            {
                // With no saved header, formula checking is forced on; the list setup and active
                // cell above still apply.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }

        }
    }
}
