/*
 * Fills the sheets of a spreadsheet form with saved return data for the current company and
 * period, or with defaults when nothing is saved. Each Load_ method takes a SheetView and looks up
 * a header record with BLLInstance.CreateOD_BB_BSY().GetModel, passing the company's NSRSBH, a
 * numeric code (230 to 235, or 240) and a period string. It then writes the header cells, sets the
 * tsbFormula toggle from the record's SFGSJY flag, and copies detail rows, fetched by the header's
 * BXH, into cells found from each row's LC plus a fixed offset. LoadXfsYLSQSJDb and LoadXfsJySQSJ
 * work on the active sheet instead and copy chosen lines of the 230 and 240 detail tables into
 * fixed cells. All methods share fpSpread1, tsbFormula and PublicInfo.Sys_Comp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Pelbevio.eTax.Common.Model;

using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

using Pelbevio.eTax.Common.Interface;

using Ionic.Zip;
namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
        /// <summary>
        /// Loads the code-230 sheet. Header text goes in rows 1 to 3. Saved lines are placed by
        /// their position in the returned list, not only by LC, so the order GetModelList returns
        /// is part of the layout. Afterwards, cells in rows 6 to 9, columns 3 and 4, are locked or
        /// unlocked according to the item codes returned for "10102".
        /// </summary>
        private void Load_YL_NSZB(SheetView sv)
        {
            string SQSJ = GetShuiQi();
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.YLNSZBTJJQ) == "30")
            {
                SQSJ = GetShuiQi();
            }
            // A null Model means nothing is saved for this company, code and period; the method
            // then falls back to today's date and turns the formula toggle on.
            OD_BB_BSY Model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 230, SQSJ);

            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.YLNSZBTJJQ) == "30")
            {
                sv.Cells[1, 0].Text = GetSpanStringByPick1();
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 4].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // The fill date comes from the saved record's LRSJ when there is one, and is formatted
            // as year, month and day with Chinese unit characters; otherwise today's date is used.
            if (Model != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(Model.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            // Checked is set and the handler is then called directly with null sender and args, so
            // its work runs whether or not changing Checked raised an event; the handler therefore
            // has to accept nulls. SFGSJY equal to 1 turns the toggle on, and any other value
            // turns it off.
            if (Model != null)
            {
                if (Model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // The filter is built by concatenating BXH into the text "BXH=" and is handed to
                // the data layer as it stands.
                IList<OD_XF_YL_NSSB> rows = BLLInstance.CreateOD_XF_YL_NSSB().GetModelList("BXH=" + Model.BXH);
                for (int i = 0; i < rows.Count; i++)
                {
                    // The first five list entries, indexes 0 to 4, fill three columns at sheet row
                    // LC+5: XSSL in column 3, XSE in column 4 and YNSE in column 5. For example,
                    // an entry with LC 2 lands in row 7.
                    if (i >= 0 && i <= 4)
                    {
                        // A cell whose text already contains "--" is a placeholder on the template
                        // and is left untouched; each column is checked on its own.
                        if (!sv.Cells[rows[i].LC + 5, 3].Text.Contains("--"))
                        {
                            sv.Cells[rows[i].LC + 5, 3].Text = rows[i].XSSL.ToString();
                        }
                        if (!sv.Cells[rows[i].LC + 5, 4].Text.Contains("--"))
                        {
                            sv.Cells[rows[i].LC + 5, 4].Text = rows[i].XSE.ToString();
                        }
                        if (!sv.Cells[rows[i].LC + 5, 5].Text.Contains("--"))
                        {
                            sv.Cells[rows[i].LC + 5, 5].Text = rows[i].YNSE.ToString();
                        }
                    }
                    else if (i >= 5 && i < rows.Count)
                    {
                        // From the sixth entry on, only YNSE is written, into column 2 of row
                        // LC+5. An entry with LC 8 therefore fills row 13, column 2, the same cell
                        // that LoadXfsYLSQSJDb fills for LC 8.
                        if (!sv.Cells[rows[i].LC + 5, 2].Text.Contains("--"))
                        {
                            sv.Cells[rows[i].LC + 5, 2].Text = rows[i].YNSE.ToString();
                        }
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }

            // Starts from a fully locked state: rows 6 to 9 in columns 3 and 4 become read-only
            // with a light grey background, and the loop below unlocks only the cells that a
            // returned code names.
            for (int i = 6; i < 10; i++)
            {
                sv.Cells[i, 3].Locked = true;
                sv.Cells[i, 3].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                sv.Cells[i, 4].Locked = true;
                sv.Cells[i, 4].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            }
            // The list of codes decides which of the eight cells can be edited. A code not named
            // in the switch leaves every cell locked. Because each case only unlocks cells, the
            // final state depends on which codes are present and not on their order.
            List<string> ZSPM5 = new FxOpr().GetZspmByZsxm("10102");
            ZSPM5 = ZSPM5.OrderBy(o => o).ToList<string>();
            for (int i = 0; i < ZSPM5.Count; i++)
            {
                // Most codes unlock a single cell. The two codes in the last cases unlock both
                // columns of their row: row 8 or row 9.
                switch (ZSPM5[i])
                {
                    case "101020104":
                        sv.Cells[6, 4].Locked = false;
                        sv.Cells[6, 4].BackColor = System.Drawing.Color.White;
                        break;
                    case "101020101":
                        sv.Cells[6, 3].Locked = false;
                        sv.Cells[6, 3].BackColor = System.Drawing.Color.White;
                        break;
                    case "101020105":
                        sv.Cells[7, 4].Locked = false;
                        sv.Cells[7, 4].BackColor = System.Drawing.Color.White;
                        break;
                    case "101020102":
                        sv.Cells[7, 3].Locked = false;
                        sv.Cells[7, 3].BackColor = System.Drawing.Color.White;
                        break;
                    case "101020107":
                        sv.Cells[8, 3].Locked = false;
                        sv.Cells[8, 3].BackColor = System.Drawing.Color.White;
                        sv.Cells[8, 4].Locked = false;
                        sv.Cells[8, 4].BackColor = System.Drawing.Color.White;
                        break;
                    case "101020108":
                        sv.Cells[9, 3].Locked = false;
                        sv.Cells[9, 3].BackColor = System.Drawing.Color.White;
                        sv.Cells[9, 4].Locked = false;
                        sv.Cells[9, 4].BackColor = System.Drawing.Color.White;
                        break;
                    default:
                        break;
                }
            }
        }

        private void LoadSQSJXSFQT()
        {

        }
        /// <summary>
        /// Copies YNSE from saved code-230 detail lines into rows 13 to 15, column 2, of the active
        /// sheet. It does nothing unless that sheet's Tag is 230 and a header record exists for the
        /// chosen period.
        /// </summary>
        private void LoadXfsYLSQSJDb()
        {
            SheetView svNow = this.fpSpread1.ActiveSheet;
            // Tag is unboxed straight to int, so an active sheet with a null or non-int Tag throws
            // here instead of being skipped.
            if ((int)svNow.Tag == 230)
            {
                int ValSbrqBxxz = 230;
                OD_BB_BSY modelSbb = null;
                // The period string is the month form by default and the season form when the
                // YLNSZBTJJQ setting is "30". This differs from the loaders above, which take
                // their period from GetShuiQi.
                string yearly = OD_SB_Date.MonthStringL;
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.YLNSZBTJJQ) == "30")
                {
                    yearly = OD_SB_Date.SeasonStringL;
                }
                modelSbb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, ValSbrqBxxz, yearly);
                // With no header record there are no detail lines to look up, so the sheet is left
                // as it is.
                if (modelSbb == null)
                {
                    return;
                }
                List<OD_XF_YL_NSSB> fgylnssb = new List<OD_XF_YL_NSSB>();
                if (modelSbb != null)
                {
                    fgylnssb = BLLInstance.CreateOD_XF_YL_NSSB().GetModelList("BXH=" + modelSbb.BXH);
                }
                for (int k = 0; k < fgylnssb.Count; k++)
                {
                    // Only LC 8, 9 and 10 are used, mapped to rows 13, 14 and 15 with the same +5
                    // offset that Load_YL_NSZB uses. Other lines are ignored, and if two lines
                    // share an LC the later one wins. YNSE is read through .Value.
                    if (fgylnssb[k].LC == 8)
                    {
                        svNow.Cells[13, 2].Text = fgylnssb[k].YNSE.Value.ToString();
                    }
                    else if (fgylnssb[k].LC == 9)
                    {
                        svNow.Cells[14, 2].Text = fgylnssb[k].YNSE.Value.ToString();
                    }
                    else if (fgylnssb[k].LC == 10)
                    {
                        svNow.Cells[15, 2].Text = fgylnssb[k].YNSE.Value.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Loads the code-231 sheet. Its header sits one row lower than on the 230 sheet: period in
        /// row 2, name and id in row 3 (id at column 5), date in row 4.
        /// </summary>
        private void Load_YL_DSDJ(SheetView sv)
        {
            string SQSJ = GetShuiQi();
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.YLNSZBTJJQ) == "30")
            {
                SQSJ = GetShuiQi();
            }
            OD_BB_BSY Model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 231, SQSJ);

            sv.Cells[2, 0].Text = GetSpanStringByPick1();
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.YLNSZBTJJQ) == "30")
            {
                sv.Cells[2, 0].Text = GetSpanStringByPick1();
            }
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[3, 5].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (Model != null)
                sv.Cells[4, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(Model.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[4, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (Model != null)
            {
                if (Model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Each saved line fills columns 2 to 6 of row LC+8 with JY45, JY30, XQY, YS and
                // HJ, in that order. There is no split by list position here. For example, LC 1
                // lands in row 9.
                IList<OD_XF_YL_BQDSDJSEJSB> rows = BLLInstance.CreateOD_XF_YL_BQDSDJSEJSB().GetModelList("BXH=" + Model.BXH);
                for (int i = 0; i < rows.Count; i++)
                {
                    // As on the other sheets, any cell whose text contains "--" keeps its
                    // placeholder, and each of the five columns is checked separately.
                    if (!sv.Cells[rows[i].LC + 8, 2].Text.Contains("--"))
                    {
                        sv.Cells[rows[i].LC + 8, 2].Text = rows[i].JY45.ToString();
                    }
                    if (!sv.Cells[rows[i].LC + 8, 3].Text.Contains("--"))
                    {
                        sv.Cells[rows[i].LC + 8, 3].Text = rows[i].JY30.ToString();
                    }
                    if (!sv.Cells[rows[i].LC + 8, 4].Text.Contains("--"))
                    {
                        sv.Cells[rows[i].LC + 8, 4].Text = rows[i].XQY.ToString();
                    }
                    if (!sv.Cells[rows[i].LC + 8, 5].Text.Contains("--"))
                    {
                        sv.Cells[rows[i].LC + 8, 5].Text = rows[i].YS.ToString();
                    }
                    if (!sv.Cells[rows[i].LC + 8, 6].Text.Contains("--"))
                    {
                        sv.Cells[rows[i].LC + 8, 6].Text = rows[i].HJ.ToString();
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
        /// Loads the code-232 sheet. Its header sits in rows 2 to 4, with the id at row 3, column
        /// 4. Only the SE value of each saved line is written, always into column 5.
        /// </summary>
        private void Load_YL_KCSE(SheetView sv)
        {
            string SQSJ = GetShuiQi();
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.YLNSZBTJJQ) == "30")
            {
                SQSJ = GetShuiQi();
            }
            OD_BB_BSY Model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 232, SQSJ);

            sv.Cells[2, 0].Text = GetSpanStringByPick1();
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.YLNSZBTJJQ) == "30")
            {
                sv.Cells[2, 0].Text = GetSpanStringByPick1();
            }
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[3, 4].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (Model != null)
                sv.Cells[4, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(Model.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[4, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (Model != null)
            {
                if (Model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_XF_YL_BQZYKCSEJSB> rows = BLLInstance.CreateOD_XF_YL_BQZYKCSEJSB().GetModelList("BXH=" + Model.BXH);
                for (int i = 0; i < rows.Count; i++)
                {
                    // The first four list entries go to row LC+5. From the fifth entry on the
                    // offset becomes LC+6, skipping one sheet row. For example, LC 3 at index 3
                    // goes to row 8, while LC 5 at index 4 goes to row 11, not 10.
                    if (i >= 0 && i <= 3)
                    {
                        if (!sv.Cells[rows[i].LC + 5, 5].Text.Contains("--"))
                        {
                            sv.Cells[rows[i].LC + 5, 5].Text = rows[i].SE.ToString();
                        }
                    }
                    else if (i >= 4 && i < rows.Count)
                    {
                        if (!sv.Cells[rows[i].LC + 6, 5].Text.Contains("--"))
                        {
                            sv.Cells[rows[i].LC + 6, 5].Text = rows[i].SE.ToString();
                        }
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
        /// Loads the code-233 sheet. Unlike the other loaders, it never reads the YLNSZBTJJQ
        /// setting and takes the period text from OD_SB_Date.YearSpanString. It grows the sheet by
        /// one line for each saved line after the second.
        /// </summary>
        private void Load_YL_XSMX(SheetView sv)
        {
            string SQSJ = GetShuiQi();
            // The period string comes from GetShuiQi alone; no season or month switch is applied
            // here.
            OD_BB_BSY Model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 233, SQSJ);

            sv.Cells[1, 0].Text = OD_SB_Date.YearSpanString;
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 6].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (Model != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(Model.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (Model != null)
            {
                if (Model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_XF_YL_XSMXB> rows = BLLInstance.CreateOD_XF_YL_XSMXB().GetModelList("BXH=" + Model.BXH);
                for (int i = 0; i < rows.Count; i++)
                {
                    // AddRows03YL runs for every index from 1 to Count-2. With 4 saved lines it
                    // runs at i=1 and i=2, adding two lines; with 2 or fewer it never runs. Lines
                    // are added before the matching cells are written, so row LC+4 must exist when
                    // it is reached.
                    if (i >= 1 && i < rows.Count - 1)
                    {
                        AddRows03YL();
                    }
                    // Nine columns, 0 to 8, are filled at row LC+4 from JYTBZSPTM, JYPHGG, CL, XL,
                    // XSJG, TBJG, XFSJSJG, XSE and BZ. ToString is called on each field, so a null
                    // field here throws.
                    if (!sv.Cells[rows[i].LC + 4, 0].Text.Contains("--"))
                    {
                        sv.Cells[rows[i].LC + 4, 0].Text = rows[i].JYTBZSPTM.ToString();
                    }
                    if (!sv.Cells[rows[i].LC + 4, 1].Text.Contains("--"))
                    {
                        sv.Cells[rows[i].LC + 4, 1].Text = rows[i].JYPHGG.ToString();
                    }
                    if (!sv.Cells[rows[i].LC + 4, 2].Text.Contains("--"))
                    {
                        sv.Cells[rows[i].LC + 4, 2].Text = rows[i].CL.ToString();
                    }
                    if (!sv.Cells[rows[i].LC + 4, 3].Text.Contains("--"))
                    {
                        sv.Cells[rows[i].LC + 4, 3].Text = rows[i].XL.ToString();
                    }
                    if (!sv.Cells[rows[i].LC + 4, 4].Text.Contains("--"))
                    {
                        sv.Cells[rows[i].LC + 4, 4].Text = rows[i].XSJG.ToString();
                    }
                    if (!sv.Cells[rows[i].LC + 4, 5].Text.Contains("--"))
                    {
                        sv.Cells[rows[i].LC + 4, 5].Text = rows[i].TBJG.ToString();
                    }
                    if (!sv.Cells[rows[i].LC + 4, 6].Text.Contains("--"))
                    {
                        sv.Cells[rows[i].LC + 4, 6].Text = rows[i].XFSJSJG.ToString();
                    }
                    if (!sv.Cells[rows[i].LC + 4, 7].Text.Contains("--"))
                    {
                        sv.Cells[rows[i].LC + 4, 7].Text = rows[i].XSE.ToString();
                    }
                    if (!sv.Cells[rows[i].LC + 4, 8].Text.Contains("--"))
                    {
                        sv.Cells[rows[i].LC + 4, 8].Text = rows[i].BZ.ToString();
                    }
                    // Ends any cell edit in progress on fpSpread1 after each line is written.
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Loads the code-234 sheet. It writes only the taxpayer id in row 1; no period, name or
        /// date is set. It then adds lines and fills six columns per saved line, following the same
        /// pattern as Load_YL_XSMX.
        /// </summary>
        private void Load_YL_JSJG(SheetView sv)
        {
            string SQSJ = GetShuiQi();
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.YLNSZBTJJQ) == "30")
            {
                SQSJ = GetShuiQi();
            }
            sv.Cells[1, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // The lookup happens after the id is written, so the id appears even when no saved
            // record exists.
            OD_BB_BSY Model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 234, SQSJ);
            if (Model != null)
            {
                if (Model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_XF_YL_GPHJSJG> rows = BLLInstance.CreateOD_XF_YL_GPHJSJG().GetModelList("BXH=" + Model.BXH);
                for (int i = 0; i < rows.Count; i++)
                {
                    // AddRows04YL adds a line for each index from 1 to Count-2. For example, 5
                    // saved lines add three.
                    if (i >= 1 && i < rows.Count - 1)
                    {
                        AddRows04YL();
                    }
                    // Columns 0 to 5 of row LC+2 receive JYPH, YZBZGG, XL, XFSJSJG, XSE and BZ; an
                    // LC of 1 lands in row 3.
                    if (!sv.Cells[rows[i].LC + 2, 0].Text.Contains("--"))
                    {
                        sv.Cells[rows[i].LC + 2, 0].Text = rows[i].JYPH.ToString();
                    }
                    if (!sv.Cells[rows[i].LC + 2, 1].Text.Contains("--"))
                    {
                        sv.Cells[rows[i].LC + 2, 1].Text = rows[i].YZBZGG.ToString();
                    }
                    if (!sv.Cells[rows[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[rows[i].LC + 2, 2].Text = rows[i].XL.ToString();
                    }
                    if (!sv.Cells[rows[i].LC + 2, 3].Text.Contains("--"))
                    {
                        sv.Cells[rows[i].LC + 2, 3].Text = rows[i].XFSJSJG.ToString();
                    }
                    if (!sv.Cells[rows[i].LC + 2, 4].Text.Contains("--"))
                    {
                        sv.Cells[rows[i].LC + 2, 4].Text = rows[i].XSE.ToString();
                    }
                    if (!sv.Cells[rows[i].LC + 2, 5].Text.Contains("--"))
                    {
                        sv.Cells[rows[i].LC + 2, 5].Text = rows[i].BZ.ToString();
                    }
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Loads the code-235 sheet. Unlike the others, it places lines purely by list position,
        /// starting at row 7, never checks for "--", and sets up cell (7,0) through FpSOperater
        /// before loading any data.
        /// </summary>
        private void Load_XF_JmmxbYL(SheetView sv)
        {
            string SQSJ = GetShuiQi();
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.YLNSZBTJJQ) == "30")
            {
                SQSJ = GetShuiQi();
            }
            OD_BB_BSY Model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 235, SQSJ);

            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.YLNSZBTJJQ) == "30")
            {
                sv.Cells[1, 0].Text = GetSpanStringByPick1();
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 5].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // The same date rule as the other loaders, written with the null test first: today
            // when nothing is saved, otherwise the record's LRSJ.
            if (Model == null)
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            }
            else
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(Model.LRSJ).ToString("yyyy年MM月dd日"));
            }
            // Passes sheet, row 7, column 0 and the key "xf_yl" to FpSOperater.SetComLstName; this
            // is the first cell that the loop below fills with YSXFPMC.
            FpSOperater.SetComLstName(sv, 7, 0, "xf_yl");
            // The active cell is moved to (0,0) and then to (7,0), so the sheet ends with row 7,
            // column 0 active.
            sv.SetActiveCell(0, 0);
            sv.SetActiveCell(7, 0);
            if (Model != null)
            {
                if (Model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_XF_Com_Jmmxb> rows = BLLInstance.CreateOD_XF_Com_Jmmxb().GetModelList("BXH=" + Model.BXH);
                for (int i = 0; i < rows.Count; i++)
                {
                    // The loop stops at the last list entry without writing it, so n saved lines
                    // fill rows 7 to n+5. For example, 3 lines fill rows 7 and 8, and one line is
                    // added at i=1; a single saved line fills nothing.
                    if (i > 0 && i < rows.Count - 1)
                    {
                        AddLineJmmxbYL();
                    }
                    else if (i >= rows.Count - 1)
                    {
                        break;
                    }
                    // Column 1 is skipped. Columns 0 and 2 to 8 take YSXFPMC, JmxzDM, JmxzMC,
                    // JmxmMC, JMJE, SYSL_CJ, JMSL and SYSL_CL, overwriting whatever text the
                    // template held.
                    sv.Cells[i + 7, 0].Text = rows[i].YSXFPMC.ToString();
                    sv.Cells[i + 7, 2].Text = rows[i].JmxzDM.ToString();
                    sv.Cells[i + 7, 3].Text = rows[i].JmxzMC.ToString();
                    sv.Cells[i + 7, 4].Text = rows[i].JmxmMC.ToString();
                    sv.Cells[i + 7, 5].Text = rows[i].JMJE.ToString();
                    sv.Cells[i + 7, 6].Text = rows[i].SYSL_CJ.ToString();
                    sv.Cells[i + 7, 7].Text = rows[i].JMSL.ToString();
                    sv.Cells[i + 7, 8].Text = rows[i].SYSL_CL.ToString();

                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Loads the code-240 sheet. Its header matches the 230 sheet's, with the id at row 2,
        /// column 4. Detail lines are split into three groups by list position.
        /// </summary>
        private void Load_YLPF_NSZB(SheetView sv)
        {
            string SQSJ = GetShuiQi();
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.YLNSZBTJJQ) == "30")
            {
                SQSJ = GetShuiQi();
            }
            OD_BB_BSY Model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 240, SQSJ);

            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.YLNSZBTJJQ) == "30")
            {
                sv.Cells[1, 0].Text = GetSpanStringByPick1();
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 4].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (Model != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(Model.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (Model != null)
            {
                if (Model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_XF_JYPF_NSSBPF> rows = BLLInstance.CreateOD_XF_JYPF_NSSBPF().GetModelList("BXH=" + Model.BXH);
                for (int i = 0; i < rows.Count; i++)
                {
                    // The first two list entries fill row LC+4 with XSSL, XSE and YNSE in columns
                    // 2, 3 and 4.
                    if (i >= 0 && i < 2)
                    {
                        if (!sv.Cells[rows[i].LC + 4, 2].Text.Contains("--"))
                        {
                            sv.Cells[rows[i].LC + 4, 2].Text = rows[i].XSSL.ToString();
                        }
                        if (!sv.Cells[rows[i].LC + 4, 3].Text.Contains("--"))
                        {
                            sv.Cells[rows[i].LC + 4, 3].Text = rows[i].XSE.ToString();
                        }
                        if (!sv.Cells[rows[i].LC + 4, 4].Text.Contains("--"))
                        {
                            sv.Cells[rows[i].LC + 4, 4].Text = rows[i].YNSE.ToString();
                        }
                    }
                    else if (i >= 2 && i < rows.Count)
                    {
                        // The third and fourth entries write YNSE to column 1 at row LC+4. From
                        // the fifth entry on, the offset becomes LC+5, so LC 5 at index 4 lands in
                        // row 10, the same cell LoadXfsJySQSJ fills for LC 5.
                        if (i <= 3)
                        {
                            if (!sv.Cells[rows[i].LC + 4, 1].Text.Contains("--"))
                            {
                                sv.Cells[rows[i].LC + 4, 1].Text = rows[i].YNSE.ToString();
                            }
                        }
                        else
                        {
                            if (!sv.Cells[rows[i].LC + 5, 1].Text.Contains("--"))
                            {
                                sv.Cells[rows[i].LC + 5, 1].Text = rows[i].YNSE.ToString();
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
        }
        private void LoadJY()
        {
        }
        /// <summary>
        /// The code-240 counterpart of LoadXfsYLSQSJDb. It copies YNSE for LC 5, 6 and 7 into rows
        /// 10, 11 and 12, column 1, of the active sheet, and only when its Tag is 240 and a header
        /// exists for the chosen period.
        /// </summary>
        private void LoadXfsJySQSJ()
        {
            SheetView svNow = this.fpSpread1.ActiveSheet;
            // Tag is unboxed to int as in LoadXfsYLSQSJDb, so the active sheet must carry an int
            // Tag.
            if ((int)svNow.Tag == 240)
            {
                int ValSbrqBxxz = 240;
                OD_BB_BSY modelSbb = null;
                // The month period is used unless YLNSZBTJJQ is "30", in which case the season
                // period is used; this matches the choice made for code 230.
                string yearly = OD_SB_Date.MonthStringL;
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.YLNSZBTJJQ) == "30")
                {
                    yearly = OD_SB_Date.SeasonStringL;
                }
                modelSbb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, ValSbrqBxxz, yearly);
                if (modelSbb == null)
                {
                    return;
                }
                List<OD_XF_JYPF_NSSBPF> fgylnssb = new List<OD_XF_JYPF_NSSBPF>();
                if (modelSbb != null)
                {
                    fgylnssb = BLLInstance.CreateOD_XF_JYPF_NSSBPF().GetModelList("BXH=" + modelSbb.BXH);
                }
                for (int k = 0; k < fgylnssb.Count; k++)
                {
                    // The +5 offset matches the one Load_YLPF_NSZB uses for later entries. Lines
                    // with other LC values are skipped, and if two lines share an LC the later one
                    // wins. YNSE is converted with ToString here rather than read through .Value.
                    if (fgylnssb[k].LC == 5)
                    {
                        svNow.Cells[10, 1].Text = fgylnssb[k].YNSE.ToString();
                    }
                    else if (fgylnssb[k].LC == 6)
                    {
                        svNow.Cells[11, 1].Text = fgylnssb[k].YNSE.ToString();
                    }
                    else if (fgylnssb[k].LC == 7)
                    {
                        svNow.Cells[12, 1].Text = fgylnssb[k].YNSE.ToString();
                    }
                }
            }
        }
    }
}
