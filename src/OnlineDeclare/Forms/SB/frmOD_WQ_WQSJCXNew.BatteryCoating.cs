/*
 * Fills the spreadsheet sheets of several tax declaration forms with data saved earlier for the
 * current company and tax period. Each loader gets the period from GetShuiQi and looks up the
 * saved header record by company tax number, a fixed form number and that period. It then writes
 * the title cells and sets the tsbFormula button from the header's SFGSJY flag. Detail records
 * fetched by the header's BXH are copied into cells found from each record's LC plus a fixed
 * offset. Cells whose template text contains "--" are never overwritten, so each loader must run
 * after the sheet template is already in sv.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.Common.Utility;
using System.Collections;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using Ionic.Zip;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Security;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    /// <summary>
    /// 网上申报新版
    /// </summary>
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
        /// <summary>
        /// Loads the main sheet for form number 260. Rows come from the detail records: the first
        /// three records fill quantity, sales amount and tax payable in columns 2 to 4, and every
        /// later record fills only tax payable in column 1. The method then unlocks the columns 2
        /// and 3 input cells in row 6 or row 7 only when the matching item code is registered for
        /// the taxpayer.
        /// </summary>
        private void Load_DC_ZB(SheetView sv)
        {
            // The period string is the lookup key for the saved header; both the header and the
            // detail rows depend on it.
            string ss = GetShuiQi();

            // The setting is cast to string, so a non-string value from GetValue would throw here;
            // a null value simply fails the "30" test.
            object o_data = new OD_SB_Config().GetValue(EnumOD_SB_Config.申报截止日期提前);
            if ((string)o_data == "30")
            {
                ss = GetShuiQi();
            }

            // A null result means nothing has been saved for this form and period, which selects
            // the blank-form path further down.
            OD_BB_BSY blsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 260, ss);
            // Row 2, column 0 holds the period caption; the name, tax number and fill date follow
            // in rows 3 and 4.
            sv.Cells[2, 0].Text = GetSpanStringByPick1();
            if ((string)o_data == "30")
            {
                sv.Cells[2, 0].Text = GetSpanStringByPick1();
            }

            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[3, 3].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // The fill date is the saved record's LRSJ when there is one, otherwise today, both
            // formatted as year年month月day日; Convert.ToDateTime throws if LRSJ cannot be read as a
            // date.
            if (blsy != null)
                sv.Cells[4, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(blsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[4, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (blsy != null)
            {
                // SFGSJY equal to 1 turns formula checking on and any other value turns it off.
                // The handler is called directly because setting Checked to the value it already
                // has does not raise CheckedChanged, and the sheet must be put into the matching
                // mode either way.
                if (blsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true; ;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // The filter is built by string concatenation from the header's BXH, so only rows
                // belonging to this saved header are returned.
                IList<OD_XF_DC_ZB> dclist = BLLFactory.BLLInstance.CreateOD_XF_DC_ZB().GetModelList("BXH=" + blsy.BXH);
                for (int i = 0; i < dclist.Count; i++)
                {
                    // The branch depends on the record's position in the list, not on its LC. For
                    // example, a record at index 1 with LC 2 writes row 7, columns 2 to 4, while a
                    // record at index 3 with LC 4 writes only row 9, column 1.
                    if (i < 3)
                    {
                        // Skipping cells that contain "--" keeps the template's not-applicable
                        // markers from being replaced by stored numbers.
                        if (!sv.Cells[dclist[i].LC + 5, 2].Text.Contains("--"))
                        {
                            sv.Cells[dclist[i].LC + 5, 2].Text = dclist[i].XSSL.ToString();
                        }
                        if (!sv.Cells[dclist[i].LC + 5, 3].Text.Contains("--"))
                        {
                            sv.Cells[dclist[i].LC + 5, 3].Text = dclist[i].XSE.ToString();
                        }
                        if (!sv.Cells[dclist[i].LC + 5, 4].Text.Contains("--"))
                        {
                            sv.Cells[dclist[i].LC + 5, 4].Text = dclist[i].YNSE.ToString();

                        }
                    }
                    else
                    {
                        if (!sv.Cells[dclist[i].LC + 5, 1].Text.Contains("--"))
                        {
                            sv.Cells[dclist[i].LC + 5, 1].Text = dclist[i].YNSE.ToString();
                        }
                    }
                    // Ends any cell edit in progress after each record, so an open editor does not
                    // keep showing its old value over the text just written.
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {

                // With no saved header the sheet is a new form, so formula checking is switched
                // on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);

            }

            // Item codes registered under the given tax-item code decide which input cells become
            // editable. Sorting does not change the outcome, because each code is handled on its
            // own by the switch.
            List<string> zspmsList = new FxOpr().GetZspmByZsxm("10102");
            zspmsList = zspmsList.OrderBy(o => o).ToList();

            for (int i = 0; i < zspmsList.Count; i++)
            {
                string zspm = zspmsList[i];
                switch (zspm)
                {
                    // A matching code unlocks columns 2 and 3 in its row and paints them white to
                    // mark them as input cells; a code that matches neither case leaves those
                    // cells as the template set them.
                    case "101021601":
                        sv.Cells[6, 2].Locked = false;
                        sv.Cells[6, 2].BackColor = Color.White;
                        sv.Cells[6, 3].Locked = false;
                        sv.Cells[6, 3].BackColor = Color.White;
                        break;
                    case "101021699":
                        sv.Cells[7, 2].Locked = false;
                        sv.Cells[7, 2].BackColor = Color.White;
                        sv.Cells[7, 3].Locked = false;
                        sv.Cells[7, 3].BackColor = Color.White;
                        break;
                }
            }
        }
        /// <summary>
        /// Loads the reduction sheet for form number 261. The title cells sit one row higher than
        /// on the main sheet, with the period in row 1 and the fill date in row 3. Each record
        /// writes reduction quantity, sales amount and tax into columns 1, 2 and 4 of row LC + 5;
        /// column 3 is not written from the record.
        /// </summary>
        private void Load_DC_JM(SheetView sv)
        {
            string ss = GetShuiQi();

            object o_data = new OD_SB_Config().GetValue(EnumOD_SB_Config.申报截止日期提前);
            if ((string)o_data == "30")
            {
                ss = GetShuiQi();
            }

            OD_BB_BSY blsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 261, ss);
            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            if ((string)o_data == "30")
            {
                sv.Cells[1, 0].Text = GetSpanStringByPick1();
            }

            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 3].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (blsy != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(blsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (blsy != null)
            {
                if (blsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // The Count check adds nothing to the loop guard; an empty list writes no cells
                // either way.
                IList<OD_XF_DC_JM> dclist = BLLFactory.BLLInstance.CreateOD_XF_DC_JM().GetModelList("BXH=" + blsy.BXH);
                if (dclist.Count > 0)
                {
                    for (int i = 0; i < dclist.Count; i++)
                    {
                        // Every record is placed by its LC, so record order does not matter here.
                        // For example, LC 3 lands in row 8.
                        if (!sv.Cells[dclist[i].LC + 5, 1].Text.Contains("--"))
                        {
                            sv.Cells[dclist[i].LC + 5, 1].Text = dclist[i].BQJMSL.ToString();
                        }
                        if (!sv.Cells[dclist[i].LC + 5, 2].Text.Contains("--"))
                        {
                            sv.Cells[dclist[i].LC + 5, 2].Text = dclist[i].BQJMXSE.ToString();
                        }
                        if (!sv.Cells[dclist[i].LC + 5, 4].Text.Contains("--"))
                        {
                            sv.Cells[dclist[i].LC + 5, 4].Text = dclist[i].BQJMSE.ToString();
                        }
                    }
                }
            }
            else
            {

                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);

            }
            // Unlike the main sheet, editing is ended once after all rows are written, and on the
            // new-form path as well.
            fpSpread1.StopCellEditing();
        }
        /// <summary>
        /// Loads the form number 262 sheet. It writes only the taxpayer name, not the tax number.
        /// Each record gives two values for columns 1 and 2 of row LC + 5.
        /// </summary>
        private void Load_DC_DSDJ(SheetView sv)
        {
            string ss = GetShuiQi();

            object o_data = new OD_SB_Config().GetValue(EnumOD_SB_Config.申报截止日期提前);
            if ((string)o_data == "30")
            {
                ss = GetShuiQi();
            }

            OD_BB_BSY blsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 262, ss);
            sv.Cells[2, 0].Text = GetSpanStringByPick1();
            if ((string)o_data == "30")
            {
                sv.Cells[2, 0].Text = GetSpanStringByPick1();
            }

            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            // Date caption in row 4, matching the three-row title block of this sheet.
            if (blsy != null)
                sv.Cells[4, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(blsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[4, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (blsy != null)
            {
                if (blsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_XF_DC_DSDJ> dclist = BLLFactory.BLLInstance.CreateOD_XF_DC_DSDJ().GetModelList("BXH=" + blsy.BXH);
                if (dclist.Count > 0)
                {
                    // The loop starts at index 1, so the record in position 0 of the returned list
                    // is not written to the sheet. With three records, only those at indexes 1 and
                    // 2 are copied.
                    for (int i = 1; i < dclist.Count; i++)
                    {
                        if (!sv.Cells[dclist[i].LC + 5, 1].Text.Contains("--"))
                        {
                            sv.Cells[dclist[i].LC + 5, 1].Text = dclist[i].FJMSDC.ToString();
                        }
                        if (!sv.Cells[dclist[i].LC + 5, 2].Text.Contains("--"))
                        {
                            sv.Cells[dclist[i].LC + 5, 2].Text = dclist[i].JMSDC.ToString();
                        }
                    }
                }
            }
            else
            {

                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);

            }
            fpSpread1.StopCellEditing();

        }
        /// <summary>
        /// Loads the reduction detail sheet for form number 263, whose data rows start at row 7 and
        /// grow as records are added. The tax number sits in column 5 of row 2 because this sheet
        /// is wider than the others.
        /// </summary>
        private void Load_XF_JmmxbXFSDC(SheetView sv)
        {
            string ss = GetShuiQi();

            object o_data = new OD_SB_Config().GetValue(EnumOD_SB_Config.申报截止日期提前);
            if ((string)o_data == "30")
            {
                ss = GetShuiQi();
            }

            OD_BB_BSY blsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 263, ss);
            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            if ((string)o_data == "30")
            {
                sv.Cells[1, 0].Text = GetSpanStringByPick1();
            }

            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 5].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (blsy == null)
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            }
            else
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(blsy.LRSJ).ToString("yyyy年MM月dd日"));
            }

            // Sets up the list in row 7, column 0 under the "xf_dc" key before any rows are
            // filled.
            FpSOperater.SetComLstName(sv, 7, 0, "xf_dc");
            // The active cell is moved to 0,0 and then to 7,0, so the last call always changes the
            // active cell and leaves row 7, column 0 active.
            sv.SetActiveCell(0, 0);
            sv.SetActiveCell(7, 0);

            if (blsy != null)
            {
                if (blsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Detail records are shared with the form 273 loader through the OD_XF_Com_Jmmxb
                // model, filtered only by BXH.
                IList<OD_XF_Com_Jmmxb> dclist = BLLFactory.BLLInstance.CreateOD_XF_Com_Jmmxb().GetModelList("BXH=" + blsy.BXH);
                for (int i = 0; i < dclist.Count; i++)
                {
                    // Index 0 uses the template's own row 7, and each index from 1 up to Count - 2
                    // first adds a row through AddLineJmmxbXFSDC. The last record hits the break
                    // and is never written. For example, with 4 records, indexes 0 to 2 fill rows
                    // 7 to 9 after two AddLine calls, and index 3 stops the loop. With a single
                    // record the loop breaks at once and nothing is written.
                    if (i > 0 && i < dclist.Count - 1)
                    {
                        AddLineJmmxbXFSDC();
                    }
                    else if (i >= dclist.Count - 1)
                    {
                        break;
                    }
                    // Rows are placed by list position (i + 7), not by LC. The cells in column 1
                    // are not written, and each field is converted with ToString, so a null field
                    // would throw here.
                    sv.Cells[i + 7, 0].Text = dclist[i].YSXFPMC.ToString();
                    sv.Cells[i + 7, 2].Text = dclist[i].JmxzDM.ToString();
                    sv.Cells[i + 7, 3].Text = dclist[i].JmxzMC.ToString();
                    sv.Cells[i + 7, 4].Text = dclist[i].JmxmMC.ToString();

                    sv.Cells[i + 7, 5].Text = dclist[i].JMJE.ToString();
                    sv.Cells[i + 7, 6].Text = dclist[i].SYSL_CJ.ToString();

                    sv.Cells[i + 7, 7].Text = dclist[i].JMSL.ToString();
                    sv.Cells[i + 7, 8].Text = dclist[i].SYSL_CL.ToString();
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {

                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);

            }
        }
        /// <summary>
        /// Loads the main sheet for form number 270. It follows the form 260 layout, but only the
        /// first record fills columns 2 to 4 and every other record fills only tax payable in
        /// column 1. There is no item-code unlocking step.
        /// </summary>
        private void Load_TL_ZB(SheetView sv)
        {
            string ss = GetShuiQi();

            object o_data = new OD_SB_Config().GetValue(EnumOD_SB_Config.申报截止日期提前);
            if ((string)o_data == "30")
            {
                ss = GetShuiQi();
            }

            OD_BB_BSY blsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 270, ss);
            sv.Cells[2, 0].Text = GetSpanStringByPick1();
            if ((string)o_data == "30")
            {
                sv.Cells[2, 0].Text = GetSpanStringByPick1();
            }

            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[3, 3].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (blsy != null)
                sv.Cells[4, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(blsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[4, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (blsy != null)
            {
                if (blsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_XF_TL_ZB> dclist = BLLFactory.BLLInstance.CreateOD_XF_TL_ZB().GetModelList("BXH=" + blsy.BXH);
                for (int i = 0; i < dclist.Count; i++)
                {
                    // Only index 0 gets the three-value treatment. For example, the record at
                    // index 1 with LC 2 writes only row 7, column 1.
                    if (i == 0)
                    {
                        if (!sv.Cells[dclist[i].LC + 5, 2].Text.Contains("--"))
                        {
                            sv.Cells[dclist[i].LC + 5, 2].Text = dclist[i].XSSL.ToString();
                        }
                        if (!sv.Cells[dclist[i].LC + 5, 3].Text.Contains("--"))
                        {
                            sv.Cells[dclist[i].LC + 5, 3].Text = dclist[i].XSE.ToString();
                        }
                        if (!sv.Cells[dclist[i].LC + 5, 4].Text.Contains("--"))
                        {
                            sv.Cells[dclist[i].LC + 5, 4].Text = dclist[i].YNSE.ToString();

                        }
                    }
                    else
                    {
                        if (!sv.Cells[dclist[i].LC + 5, 1].Text.Contains("--"))
                        {
                            sv.Cells[dclist[i].LC + 5, 1].Text = dclist[i].YNSE.ToString();
                        }
                    }
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {

                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);

            }
        }
        /// <summary>
        /// Loads the reduction sheet for form number 271. Each record fills columns 2, 3 and 4 of
        /// row LC + 5, one column to the right of the form 261 layout, which uses columns 1, 2 and
        /// 4.
        /// </summary>
        private void Load_TL_JM(SheetView sv)
        {
            string ss = GetShuiQi();

            object o_data = new OD_SB_Config().GetValue(EnumOD_SB_Config.申报截止日期提前);
            if ((string)o_data == "30")
            {
                ss = GetShuiQi();
            }

            OD_BB_BSY blsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 271, ss);
            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            // When the setting is "30", the period caption becomes the season span string from
            // OD_SB_Date rather than the picker-based text written just above.
            if ((string)o_data == "30")
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }

            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 3].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (blsy != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(blsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (blsy != null)
            {
                if (blsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_XF_TL_JM> dclist = BLLFactory.BLLInstance.CreateOD_XF_TL_JM().GetModelList("BXH=" + blsy.BXH);
                // Editing is ended once after this loop, not per record.
                for (int i = 0; i < dclist.Count; i++)
                {
                    if (!sv.Cells[dclist[i].LC + 5, 2].Text.Contains("--"))
                    {
                        sv.Cells[dclist[i].LC + 5, 2].Text = dclist[i].BQJMSL.ToString();
                    }
                    if (!sv.Cells[dclist[i].LC + 5, 3].Text.Contains("--"))
                    {
                        sv.Cells[dclist[i].LC + 5, 3].Text = dclist[i].BQJMXSE.ToString();
                    }
                    if (!sv.Cells[dclist[i].LC + 5, 4].Text.Contains("--"))
                    {
                        sv.Cells[dclist[i].LC + 5, 4].Text = dclist[i].BQJMSE.ToString();
                    }

                }
            }
            else
            {

                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);

            }
            fpSpread1.StopCellEditing();
        }
        /// <summary>
        /// Loads the form number 272 sheet. It has a two-value row layout like form 262, but the
        /// title block is one row higher and data rows use the offset LC + 4.
        /// </summary>
        private void Load_TL_DSDJ(SheetView sv)
        {
            string ss = GetShuiQi();

            object o_data = new OD_SB_Config().GetValue(EnumOD_SB_Config.申报截止日期提前);
            if ((string)o_data == "30")
            {
                ss = GetShuiQi();
            }

            OD_BB_BSY blsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 272, ss);
            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            if ((string)o_data == "30")
            {
                // The "30" setting switches the caption to the season span string, as on the form
                // 271 sheet.
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }

            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            if (blsy != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(blsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (blsy != null)
            {
                if (blsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_XF_TL_DSDJ> dclist = BLLFactory.BLLInstance.CreateOD_XF_TL_DSDJ().GetModelList("BXH=" + blsy.BXH);
                // As on the form 262 sheet, the loop starts at index 1, so the first returned
                // record is not copied. With offset 4, a record with LC 3 lands in row 7.
                for (int i = 1; i < dclist.Count; i++)
                {
                    if (!sv.Cells[dclist[i].LC + 4, 1].Text.Contains("--"))
                    {
                        sv.Cells[dclist[i].LC + 4, 1].Text = dclist[i].FJMSTL.ToString();
                    }
                    if (!sv.Cells[dclist[i].LC + 4, 2].Text.Contains("--"))
                    {
                        sv.Cells[dclist[i].LC + 4, 2].Text = dclist[i].JMSTL.ToString();
                    }
                }
            }
            else
            {

                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);

            }
            fpSpread1.StopCellEditing();
        }
        /// <summary>
        /// Loads the reduction detail sheet for form number 273. It works like the form 263 loader,
        /// but the list in row 7 is set up under "xf_tl", extra rows are added by
        /// AddLineJmmxbXFSTL, and the "30" setting switches the period caption to the season span
        /// string.
        /// </summary>
        private void Load_XF_JmmxbXFSTL(SheetView sv)
        {
            string ss = GetShuiQi();

            object o_data = new OD_SB_Config().GetValue(EnumOD_SB_Config.申报截止日期提前);
            if ((string)o_data == "30")
            {
                ss = GetShuiQi();
            }

            OD_BB_BSY blsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 273, ss);
            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            // Here the period caption is overwritten with the season text, whereas the form 263
            // loader re-applies the picker text.
            if ((string)o_data == "30")
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }

            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 5].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (blsy == null)
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            }
            else
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(blsy.LRSJ).ToString("yyyy年MM月dd日"));
            }

            FpSOperater.SetComLstName(sv, 7, 0, "xf_tl");
            sv.SetActiveCell(0, 0);
            sv.SetActiveCell(7, 0);

            if (blsy != null)
            {
                if (blsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_XF_Com_Jmmxb> dclist = BLLFactory.BLLInstance.CreateOD_XF_Com_Jmmxb().GetModelList("BXH=" + blsy.BXH);
                // The same row-growth rule as the form 263 loader applies: rows are added for
                // middle records, and the loop breaks on the last index, so a list of n records
                // fills n - 1 rows starting at row 7.
                for (int i = 0; i < dclist.Count; i++)
                {
                    if (i > 0 && i < dclist.Count - 1)
                    {
                        AddLineJmmxbXFSTL();
                    }
                    else if (i >= dclist.Count - 1)
                    {
                        break;
                    }
                    sv.Cells[i + 7, 0].Text = dclist[i].YSXFPMC.ToString();
                    sv.Cells[i + 7, 2].Text = dclist[i].JmxzDM.ToString();
                    sv.Cells[i + 7, 3].Text = dclist[i].JmxzMC.ToString();
                    sv.Cells[i + 7, 4].Text = dclist[i].JmxmMC.ToString();

                    sv.Cells[i + 7, 5].Text = dclist[i].JMJE.ToString();
                    sv.Cells[i + 7, 6].Text = dclist[i].SYSL_CJ.ToString();

                    sv.Cells[i + 7, 7].Text = dclist[i].JMSL.ToString();
                    sv.Cells[i + 7, 8].Text = dclist[i].SYSL_CL.ToString();
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {

                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);

            }
        }
        /// <summary>
        /// Loads the profit statement sheet for form number 921. The period caption is built from
        /// the two date pickers, not from the span helpers, and at most 32 detail records are
        /// copied. The title cells are written to fpSpread1.ActiveSheet, so they land on whichever
        /// sheet is active, while the detail rows go to sv.
        /// </summary>
        private void LoadCW_YBQY_LRB(SheetView sv)
        {

            // CW_YJNBZ is converted to text and parsed as an integer, so a value that is not a
            // whole number throws a FormatException before anything is written.
            int type = int.Parse(PublicInfo.Sys_Comp.CW_YJNBZ.ToString());
            string ss = null;
            string timespan = string.Empty;
            // Every case, including default, gets the period from GetShuiQi, so the type only
            // changes which span text is computed. Type 1 uses the picker-based span, type 2 the
            // season span and type 3 the year span.
            switch (type)
            {
                case 1:
                    ss = GetShuiQi();
                    timespan = GetSpanStringByPick1();
                    break;
                case 2:
                    ss = GetShuiQi();
                    timespan = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    ss = GetShuiQi();
                    timespan = OD_SB_Date.YearSpanString;
                    break;
                default:
                    ss = GetShuiQi();
                    break;
            }
            // Both pickers are formatted as year年month月day日 and joined as "from … to …" in row 2,
            // column 0.
            fpSpread1.ActiveSheet.Cells[2, 0].Text = string.Format("税款所属期：{0} 至 {1}", dateTimePicker1.Value.ToString("yyyy年MM月dd日"), dateTimePicker2.Value.ToString("yyyy年MM月dd日"));
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();

            OD_BB_BSY blsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 921, ss);
            if (blsy != null)
            {
                if (blsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_CW_YBQY_Lrb> dclist = BLLFactory.BLLInstance.CreateOD_CW_YBQY_Lrb().GetModelList("BXH=" + blsy.BXH);
                // The i < 32 guard caps the copy at the first 32 records, whatever their LC. For
                // example, a list of 40 stops after index 31.
                for (int i = 0; i < dclist.Count && i < 32; i++)
                {
                    // Column 2 takes the current-period amount (BQJE) and column 3 the prior-year
                    // amount (SNJE), each in row LC + 5 and each skipped when the cell holds "--".
                    if (!sv.Cells[dclist[i].LC + 5, 2].Text.Contains("--"))
                    {
                        sv.Cells[dclist[i].LC + 5, 2].Text = dclist[i].BQJE.ToString();
                    }
                    if (!sv.Cells[dclist[i].LC + 5, 3].Text.Contains("--"))
                    {
                        sv.Cells[dclist[i].LC + 5, 3].Text = dclist[i].SNJE.ToString();
                    }
                }
            }
            else
            {

                // With nothing saved for the period, formula checking is switched on, as in the
                // other loaders. No StopCellEditing call follows on either path of this method.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);

            }
        }
    }
}
