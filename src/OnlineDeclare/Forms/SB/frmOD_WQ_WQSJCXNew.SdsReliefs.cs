/*
 * Fills the spreadsheet views for several declaration sheets from saved data. Each loader follows
 * the same steps: it reads the current period through GetShuiQi and looks up the saved header
 * record for this taxpayer and a fixed numeric sheet code. It then writes the taxpayer number and
 * filling date into cell (1,0), sets the formula toggle from the header's SFGSJY flag, and copies
 * the detail records found by the header's BXH into fixed cells. When no header is found, the date
 * defaults to today and the toggle is switched on. Every loader calls tsbFormula_CheckedChanged
 * directly after setting tsbFormula.Checked, and all cell positions are hard-coded row and column
 * indices of each sheet's layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.Collections;
using Pelbevio.eTax.Common.Utility;



namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
        /// <summary>
        /// Loads the sheet whose header uses code 40107020. Detail record i maps to sheet row i +
        /// 5, so the first record lands on row 5. Columns 2 to 8 receive XMSR, XMCB, XGSF, YFTQJFY,
        /// NSTZE, XMSDE and JMSDE in that order. Nothing limits i except the record count, so the
        /// number of saved records decides how many rows are written.
        /// </summary>
        private void Load_SD_A_N_107020(SheetView sv)
        {
            // XQ is the period key passed as the third argument of GetModel, so the header found
            // belongs to the period the form is working on.
            string XQ = GetShuiQi();
            // A null result is treated by both branches below as nothing saved yet for this
            // taxpayer, code and period.
            OD_BB_BSY model_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40107020, XQ);
            // Row 1, column 0 holds one header line: the taxpayer number, three spaces, then the
            // filling date.
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            // The date comes from the header's LRSJ when there is one, formatted with year, month
            // and day characters; otherwise today's date is shown. Convert.ToDateTime throws if
            // LRSJ cannot be read as a date, and nothing in this method catches that.
            if (model_BSY != null)
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", Convert.ToDateTime(model_BSY.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            if (model_BSY != null)
            {
                // SFGSJY equal to 1 turns the formula toggle on; any other value, including 0,
                // turns it off.
                if (model_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    // The handler is called directly with null sender and arguments, so its work
                    // runs even when Checked already held this value and setting it raises no
                    // CheckedChanged event.
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Detail records are fetched with a filter string built from the header's BXH.
                // They are used in the order returned, and a record's position i alone decides its
                // target row.
                IList<OD_SD_A_N_107020> list107020 = BLLInstance.CreateOD_SD_A_N_107020().GetModelList("BXH = " + model_BSY.BXH);
                for (int i = 0; i < list107020.Count; i++)
                {
                    // A cell whose current text is "*" is a position that takes no value, so it is
                    // left as it is. The same check guards each of the seven columns
                    // independently.
                    if (sv.Cells[i + 5, 2].Text != "*")
                    {
                        sv.Cells[i + 5, 2].Text = list107020[i].XMSR.ToString();
                    }
                    if (sv.Cells[i + 5, 3].Text != "*")
                    {
                        sv.Cells[i + 5, 3].Text = list107020[i].XMCB.ToString();
                    }
                    if (sv.Cells[i + 5, 4].Text != "*")
                    {
                        sv.Cells[i + 5, 4].Text = list107020[i].XGSF.ToString();
                    }
                    if (sv.Cells[i + 5, 5].Text != "*")
                    {
                        sv.Cells[i + 5, 5].Text = list107020[i].YFTQJFY.ToString();
                    }
                    if (sv.Cells[i + 5, 6].Text != "*")
                    {
                        sv.Cells[i + 5, 6].Text = list107020[i].NSTZE.ToString();
                    }
                    if (sv.Cells[i + 5, 7].Text != "*")
                    {
                        sv.Cells[i + 5, 7].Text = list107020[i].XMSDE.ToString();
                    }
                    if (sv.Cells[i + 5, 8].Text != "*")
                    {
                        sv.Cells[i + 5, 8].Text = list107020[i].JMSDE.ToString();
                    }
                }
            }
            else
            {
                // Without a saved header the cells keep their current text, and the toggle starts
                // in the on state.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Loads the sheet with code 40107030: one JE amount per detail record goes into column 2,
        /// with a row skipped between groups. Records 0–7 go to rows 4–11, records 8–13 to rows
        /// 13–18, and records 14 and later to rows 20 onward. For example, record 8 lands on row
        /// 13, leaving row 12 untouched, and record 14 lands on row 20, leaving row 19 untouched.
        /// </summary>
        private void Load_SD_A_N_107030(SheetView sv)
        {
            string XQ = GetShuiQi();
            OD_BB_BSY model_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40107030, XQ);
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (model_BSY != null)
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", Convert.ToDateTime(model_BSY.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            if (model_BSY != null)
            {
                if (model_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_SD_A_N_107030> list107030 = BLLInstance.CreateOD_SD_A_N_107030().GetModelList("BXH = " + model_BSY.BXH);
                for (int i = 0; i < list107030.Count; i++)
                {
                    // The tests run from the highest bound down, so each record falls into exactly
                    // one offset: 6 for i above 13, 5 for 8 to 13, and 4 otherwise.
                    if (i > 13)
                    {
                        sv.Cells[i + 6, 2].Text = list107030[i].JE.ToString();
                    }
                    else if (i > 7)
                    {
                        sv.Cells[i + 5, 2].Text = list107030[i].JE.ToString();
                    }
                    else
                    {
                        sv.Cells[i + 4, 2].Text = list107030[i].JE.ToString();
                    }
                }
            }
            else
            {
                // Same blank-sheet default as the other loaders: the filling date is today and the
                // formula toggle is on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Loads the sheet with code 40107040. First, column 2 of rows 10–12, 14–16, 18–20 and
        /// 47–49 is configured through FpSOperater.SetComLstCodeName with the code list key
        /// "sd_fb1jm". This happens before any data is read, so the names written below go into
        /// cells already set up this way.
        /// </summary>
        private void Load_SD_A_N_107040(SheetView sv)
        {
            FpSOperater.SetComLstCodeName(sv, 10, 2, "sd_fb1jm");
            FpSOperater.SetComLstCodeName(sv, 11, 2, "sd_fb1jm");
            FpSOperater.SetComLstCodeName(sv, 12, 2, "sd_fb1jm");
            FpSOperater.SetComLstCodeName(sv, 14, 2, "sd_fb1jm");
            FpSOperater.SetComLstCodeName(sv, 15, 2, "sd_fb1jm");
            FpSOperater.SetComLstCodeName(sv, 16, 2, "sd_fb1jm");
            FpSOperater.SetComLstCodeName(sv, 18, 2, "sd_fb1jm");
            FpSOperater.SetComLstCodeName(sv, 19, 2, "sd_fb1jm");
            FpSOperater.SetComLstCodeName(sv, 20, 2, "sd_fb1jm");
            FpSOperater.SetComLstCodeName(sv, 47, 2, "sd_fb1jm");
            FpSOperater.SetComLstCodeName(sv, 48, 2, "sd_fb1jm");
            FpSOperater.SetComLstCodeName(sv, 49, 2, "sd_fb1jm");
            // From here the header lookup and toggle handling match the other loaders, using code
            // 40107040.
            string XQ = GetShuiQi();
            OD_BB_BSY model_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40107040, XQ);
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (model_BSY != null)
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", Convert.ToDateTime(model_BSY.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            if (model_BSY != null)
            {
                if (model_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Each record carries its own row number LC: a non-empty JmName goes to row LC +
                // 2, column 2, while JE goes to row i + 3, column 3 by list position. For example,
                // the record at position 7 with LC 8 puts both its name and its amount on row 10.
                IList<OD_SD_A_N_107040> list107040 = BLLInstance.CreateOD_SD_A_N_107040().GetModelList("BXH = " + model_BSY.BXH);
                for (int i = 0; i < list107040.Count; i++)
                {
                    // A null or empty JmName leaves the column-2 cell's current text unchanged.
                    if (!string.IsNullOrEmpty(list107040[i].JmName))
                    {
                        sv.Cells[list107040[i].LC + 2, 2].Text = list107040[i].JmName.ToString();
                    }
                    // JE is written for every record, whether or not it has a name.
                    sv.Cells[i + 3, 3].Text = list107040[i].JE.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Loads the sheet with code 40107041, which maps one record's fields to fixed cells.
        /// Descriptive fields fill rows 3–5 of columns 3 and 5, and amounts fill column 5 from row
        /// 7 to row 32, with row 16 skipped. The loop rewrites the same cells for each record, so
        /// with several records the last one's values remain.
        /// </summary>
        private void Load_SD_A_N_107041(SheetView sv)
        {
            string XQ = GetShuiQi();
            OD_BB_BSY model_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40107041, XQ);
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (model_BSY != null)
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", Convert.ToDateTime(model_BSY.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            if (model_BSY != null)
            {
                if (model_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_SD_A_N_107041> list107041 = BLLInstance.CreateOD_SD_A_N_107041().GetModelList("BXH = " + model_BSY.BXH);
                // A null list takes the same blank-sheet path as a missing header. An empty list
                // skips both the loop and that path, leaving the cells' current text and the
                // toggle as set from SFGSJY.
                if (list107041 != null)
                {
                    for (int i = 0; i < list107041.Count; i++)
                    {
                        // Column 3 rows 3–5 and column 5 rows 3–5 hold the six descriptive fields,
                        // each shown through ToString.
                        sv.Cells[3, 3].Text = list107041[i].GXJSBH.ToString();
                        sv.Cells[4, 3].Text = list107041[i].CPFWSY.ToString();
                        sv.Cells[5, 3].Text = list107041[i].SFYHJWF.ToString();

                        sv.Cells[3, 5].Text = list107041[i].GXJSSJ.ToString();
                        sv.Cells[4, 5].Text = list107041[i].SFFSSG.ToString();
                        sv.Cells[5, 5].Text = list107041[i].SFFSTPS.ToString();

                        // From row 7 down, column 5 carries the amounts and ratios in sheet order;
                        // row 16 receives nothing.
                        sv.Cells[7, 5].Text = list107041[i].BNGXJSCP.ToString();
                        sv.Cells[8, 5].Text = list107041[i].CPFWSR.ToString();
                        sv.Cells[9, 5].Text = list107041[i].JSXSR.ToString();
                        sv.Cells[10, 5].Text = list107041[i].BNQYZSR.ToString();
                        sv.Cells[11, 5].Text = list107041[i].BNBL.ToString();
                        sv.Cells[12, 5].Text = list107041[i].BNKJRS.ToString();
                        sv.Cells[13, 5].Text = list107041[i].BNYFRS.ToString();
                        sv.Cells[14, 5].Text = list107041[i].BNZGZS.ToString();
                        sv.Cells[15, 5].Text = list107041[i].BNDZZKBL.ToString();
                        sv.Cells[17, 5].Text = list107041[i].BNYFRYBL.ToString();
                        sv.Cells[18, 5].Text = list107041[i].BNGJ.ToString();

                        sv.Cells[19, 5].Text = list107041[i].NBYJKFTR.ToString();
                        sv.Cells[20, 5].Text = list107041[i].RYRG.ToString();
                        sv.Cells[21, 5].Text = list107041[i].ZJTR.ToString();
                        sv.Cells[22, 5].Text = list107041[i].ZJFY.ToString();
                        sv.Cells[23, 5].Text = list107041[i].SJFY.ToString();
                        sv.Cells[24, 5].Text = list107041[i].ZBTSF.ToString();
                        sv.Cells[25, 5].Text = list107041[i].WXZCTX.ToString();
                        sv.Cells[26, 5].Text = list107041[i].QTFY.ToString();
                        sv.Cells[27, 5].Text = list107041[i].QZKJRYF.ToString();
                        sv.Cells[28, 5].Text = list107041[i].WTWBYJ.ToString();
                        sv.Cells[29, 5].Text = list107041[i].JNYFF.ToString();
                        sv.Cells[30, 5].Text = list107041[i].JWYFF.ToString();
                        sv.Cells[31, 5].Text = list107041[i].BNYFFYBL.ToString();

                        // JMSJE is the last value written, in row 32.
                        sv.Cells[32, 5].Text = list107041[i].JMSJE.ToString();
                    }
                }
                else
                {
                    // For a blank sheet, cell (3,5) is prefilled with today's date in yyyy-MM-dd
                    // form before the toggle is switched on.
                    sv.Cells[3, 5].Text = DateTime.Now.ToString("yyyy-MM-dd");
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);

                }
            }
            else
            {
                // Same prefill and toggle setting as the null-list branch, used when no header was
                // found at all.
                sv.Cells[3, 5].Text = DateTime.Now.ToString("yyyy-MM-dd");
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);

            }
        }

        /// <summary>
        /// Loads the sheet with code 40107042 using the same pattern. Rows 3–6 hold descriptive
        /// fields, and column 5 rows 8–43 hold amounts, with row 32 skipped. After loading, a date
        /// check on cell (3,3) decides which column-5 rows are editable, so it must run after all
        /// values are written.
        /// </summary>
        private void Load_SD_A_N_107042(SheetView sv)
        {
            string XQ = GetShuiQi();
            OD_BB_BSY model_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40107042, XQ);
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (model_BSY != null)
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", Convert.ToDateTime(model_BSY.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            if (model_BSY != null)
            {
                if (model_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_SD_A_N_107042> list107042 = BLLInstance.CreateOD_SD_A_N_107042().GetModelList("BXH = " + model_BSY.BXH);
                if (list107042 != null)
                {
                    for (int i = 0; i < list107042.Count; i++)
                    {
                        sv.Cells[3, 3].Text = list107042[i].QYCLRQ.ToString();
                        sv.Cells[4, 3].Text = list107042[i].RJQYBH.ToString();
                        sv.Cells[5, 3].Text = list107042[i].JSJXX.ToString();

                        sv.Cells[3, 5].Text = list107042[i].RJQYZSRQ.ToString();
                        sv.Cells[4, 5].Text = list107042[i].RJCPBH.ToString();
                        sv.Cells[5, 5].Text = list107042[i].JCDLSC.ToString();
                        // JCDLSJ goes to column 3 of row 6, while the fields just above it sit in
                        // column 5.
                        sv.Cells[6, 3].Text = list107042[i].JCDLSJ.ToString();

                        // Row 8 is the cell that the blank-sheet branches below prefill from
                        // another saved sheet.
                        sv.Cells[8, 5].Text = list107042[i].QY1.ToString();
                        sv.Cells[9, 5].Text = list107042[i].QDLDHT11.ToString();
                        sv.Cells[10, 5].Text = list107042[i].YJ2.ToString();
                        sv.Cells[11, 5].Text = list107042[i].QD3.ToString();
                        sv.Cells[12, 5].Text = list107042[i].YJKF4.ToString();
                        sv.Cells[13, 5].Text = list107042[i].QYSRZE5.ToString();
                        sv.Cells[14, 5].Text = list107042[i].JCDL6.ToString();
                        sv.Cells[15, 5].Text = list107042[i].JCDL7.ToString();
                        sv.Cells[16, 5].Text = list107042[i].JCDL8.ToString();
                        sv.Cells[17, 5].Text = list107042[i].JCDL81.ToString();
                        sv.Cells[18, 5].Text = list107042[i].JCDL9.ToString();
                        sv.Cells[19, 5].Text = list107042[i].JCDL10.ToString();
                        sv.Cells[20, 5].Text = list107042[i].RJCP11.ToString();
                        sv.Cells[21, 5].Text = list107042[i].QRS111.ToString();
                        sv.Cells[22, 5].Text = list107042[i].RJCP12.ToString();
                        sv.Cells[23, 5].Text = list107042[i].QRS121.ToString();
                        sv.Cells[24, 5].Text = list107042[i].RJQY13.ToString();
                        sv.Cells[25, 5].Text = list107042[i].QRS14.ToString();
                        sv.Cells[26, 5].Text = list107042[i].RJCP15.ToString();
                        sv.Cells[27, 5].Text = list107042[i].QRS16.ToString();
                        sv.Cells[28, 5].Text = list107042[i].YJKF17.ToString();
                        sv.Cells[29, 5].Text = list107042[i].QYZZGJN171.ToString();
                        sv.Cells[30, 5].Text = list107042[i].YJKFFY18.ToString();
                        sv.Cells[31, 5].Text = list107042[i].QYZZG19.ToString();
                        sv.Cells[33, 5].Text = list107042[i].QYZGZS20.ToString();
                        sv.Cells[34, 5].Text = list107042[i].CSRJ21.ToString();
                        sv.Cells[35, 5].Text = list107042[i].CSRJ22.ToString();
                        sv.Cells[36, 5].Text = list107042[i].QYNSR23.ToString();
                        sv.Cells[37, 5].Text = list107042[i].QYNSR231.ToString();
                        sv.Cells[38, 5].Text = list107042[i].ZCRJ232.ToString();
                        sv.Cells[39, 5].Text = list107042[i].RJXS24.ToString();
                        sv.Cells[40, 5].Text = list107042[i].ZURJ25.ToString();
                        sv.Cells[41, 5].Text = list107042[i].RJJS26.ToString();
                        sv.Cells[42, 5].Text = list107042[i].RJJS27.ToString();
                        // JMSZE is the last value written, in row 43.
                        sv.Cells[43, 5].Text = list107042[i].JMSZE.ToString();
                    }
                }
                else
                {
                    // With a null detail list, cell (3,3) gets today's date and row 8 is prefilled
                    // from another saved sheet. That is the header with code 40000000 for the same
                    // taxpayer and period, whose first detail record supplies CYRS104. If the
                    // header is null or its list is null or empty, "0" is written instead.
                    sv.Cells[3, 3].Text = DateTime.Now.ToString("yyyy-MM-dd");
                    OD_BB_BSY model_BSY000000 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000000, XQ);
                    if (model_BSY000000 != null)
                    {
                        IList<OD_SD_A_N_000000_1> list9237 = BLLInstance.CreateOD_SD_A_N_000000_1().GetModelList("BXH = " + model_BSY000000.BXH);
                        // Only the first record is read; any further records are ignored.
                        if (list9237 != null && list9237.Count > 0)
                        {
                            sv.Cells[8, 5].Text = list9237[0].CYRS104.ToString();
                        }
                        else
                        {
                            sv.Cells[8, 5].Text = "0";
                        }
                    }
                    else
                    {
                        sv.Cells[8, 5].Text = "0";
                    }
                }
            }
            else
            {
                // This is the same date and row-8 prefill as the null-list branch above, followed
                // here by switching the formula toggle on.
                sv.Cells[3, 3].Text = DateTime.Now.ToString("yyyy-MM-dd");
                OD_BB_BSY model_BSY000000 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000000, XQ);
                if (model_BSY000000 != null)
                {
                    IList<OD_SD_A_N_000000_1> list9237 = BLLInstance.CreateOD_SD_A_N_000000_1().GetModelList("BXH = " + model_BSY000000.BXH);
                    if (list9237 != null && list9237.Count > 0)
                    {
                        sv.Cells[8, 5].Text = list9237[0].CYRS104.ToString();
                    }
                    else
                    {
                        sv.Cells[8, 5].Text = "0";
                    }
                }
                else
                {
                    sv.Cells[8, 5].Text = "0";
                }
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // The date check is wrapped so that text DateTime.Parse cannot read ends in the empty
            // catch. In that case the locks, colours and texts of both row groups stay as they
            // were.
            try
            {
                // A date on or after 2011-01-01 opens the first group of column-5 rows (9, 10, 13,
                // 14, 16, 17, 20–23, 28–30) and closes the second (33, 34, 36–38, 41). An earlier
                // date does the reverse. For example, a date of 2010-12-31 locks, clears and greys
                // the first group and unlocks the second.
                if (DateTime.Parse(fpSpread1.ActiveSheet.Cells[3, 3].Text) >= Convert.ToDateTime("2011-01-01"))
                {
                    // Unlocked cells are painted white so that editable positions stand out from
                    // the grey locked ones.
                    sv.Cells[9, 5].Locked = false;
                    sv.Cells[10, 5].Locked = false;
                    sv.Cells[13, 5].Locked = false;
                    sv.Cells[14, 5].Locked = false;
                    sv.Cells[16, 5].Locked = false;
                    sv.Cells[17, 5].Locked = false;

                    sv.Cells[20, 5].Locked = false;
                    sv.Cells[21, 5].Locked = false;
                    sv.Cells[22, 5].Locked = false;
                    sv.Cells[23, 5].Locked = false;

                    sv.Cells[28, 5].Locked = false;
                    sv.Cells[29, 5].Locked = false;
                    sv.Cells[30, 5].Locked = false;

                    sv.Cells[9, 5].BackColor = System.Drawing.Color.White;
                    sv.Cells[10, 5].BackColor = System.Drawing.Color.White;
                    sv.Cells[13, 5].BackColor = System.Drawing.Color.White;
                    sv.Cells[14, 5].BackColor = System.Drawing.Color.White;
                    sv.Cells[16, 5].BackColor = System.Drawing.Color.White;
                    sv.Cells[17, 5].BackColor = System.Drawing.Color.White;

                    sv.Cells[20, 5].BackColor = System.Drawing.Color.White;
                    sv.Cells[21, 5].BackColor = System.Drawing.Color.White;
                    sv.Cells[22, 5].BackColor = System.Drawing.Color.White;
                    sv.Cells[23, 5].BackColor = System.Drawing.Color.White;

                    sv.Cells[28, 5].BackColor = System.Drawing.Color.White;
                    sv.Cells[29, 5].BackColor = System.Drawing.Color.White;
                    sv.Cells[30, 5].BackColor = System.Drawing.Color.White;

                    // The locked group's text is cleared after loading, so values read above for
                    // these rows no longer appear once this branch runs.
                    sv.Cells[33, 5].Locked = true;
                    sv.Cells[34, 5].Locked = true;
                    sv.Cells[36, 5].Locked = true;
                    sv.Cells[37, 5].Locked = true;
                    sv.Cells[38, 5].Locked = true;
                    sv.Cells[41, 5].Locked = true;

                    sv.Cells[33, 5].Text = "";
                    sv.Cells[34, 5].Text = "";
                    sv.Cells[36, 5].Text = "";
                    sv.Cells[37, 5].Text = "";
                    sv.Cells[38, 5].Text = "";
                    sv.Cells[41, 5].Text = "";

                    // Locked cells get the grey fill RGB (238, 238, 238), the same shade the other
                    // branch uses for its locked group.
                    sv.Cells[33, 5].BackColor = Color.FromArgb(238, 238, 238);
                    sv.Cells[34, 5].BackColor = Color.FromArgb(238, 238, 238);
                    sv.Cells[36, 5].BackColor = Color.FromArgb(238, 238, 238);
                    sv.Cells[37, 5].BackColor = Color.FromArgb(238, 238, 238);
                    sv.Cells[38, 5].BackColor = Color.FromArgb(238, 238, 238);
                    sv.Cells[41, 5].BackColor = Color.FromArgb(238, 238, 238);
                }
                else
                {
                    // Before 2011-01-01 the first group is locked and cleared. The second group is
                    // unlocked but not cleared, so its loaded values stay visible.
                    sv.Cells[9, 5].Locked = true;
                    sv.Cells[10, 5].Locked = true;
                    sv.Cells[13, 5].Locked = true;
                    sv.Cells[14, 5].Locked = true;
                    sv.Cells[16, 5].Locked = true;
                    sv.Cells[17, 5].Locked = true;

                    sv.Cells[20, 5].Locked = true;
                    sv.Cells[21, 5].Locked = true;
                    sv.Cells[22, 5].Locked = true;
                    sv.Cells[23, 5].Locked = true;
                    sv.Cells[28, 5].Locked = true;
                    sv.Cells[29, 5].Locked = true;
                    sv.Cells[30, 5].Locked = true;

                    sv.Cells[9, 5].Text = "";
                    sv.Cells[10, 5].Text = "";
                    sv.Cells[13, 5].Text = "";
                    sv.Cells[14, 5].Text = "";
                    sv.Cells[16, 5].Text = "";
                    sv.Cells[17, 5].Text = "";

                    sv.Cells[20, 5].Text = "";
                    sv.Cells[21, 5].Text = "";
                    sv.Cells[22, 5].Text = "";
                    sv.Cells[23, 5].Text = "";
                    sv.Cells[28, 5].Text = "";
                    sv.Cells[29, 5].Text = "";
                    sv.Cells[30, 5].Text = "";


                    sv.Cells[9, 5].BackColor = Color.FromArgb(238, 238, 238);
                    sv.Cells[10, 5].BackColor = Color.FromArgb(238, 238, 238);
                    sv.Cells[13, 5].BackColor = Color.FromArgb(238, 238, 238);
                    sv.Cells[14, 5].BackColor = Color.FromArgb(238, 238, 238);
                    sv.Cells[16, 5].BackColor = Color.FromArgb(238, 238, 238);
                    sv.Cells[17, 5].BackColor = Color.FromArgb(238, 238, 238);

                    sv.Cells[20, 5].BackColor = Color.FromArgb(238, 238, 238);
                    sv.Cells[21, 5].BackColor = Color.FromArgb(238, 238, 238);
                    sv.Cells[22, 5].BackColor = Color.FromArgb(238, 238, 238);
                    sv.Cells[23, 5].BackColor = Color.FromArgb(238, 238, 238);

                    sv.Cells[28, 5].BackColor = Color.FromArgb(238, 238, 238);
                    sv.Cells[29, 5].BackColor = Color.FromArgb(238, 238, 238);
                    sv.Cells[30, 5].BackColor = Color.FromArgb(238, 238, 238);

                    // The second group becomes editable and is painted white, mirroring the
                    // treatment of the first group in the branch above.
                    sv.Cells[33, 5].Locked = false;
                    sv.Cells[34, 5].Locked = false;
                    sv.Cells[36, 5].Locked = false;
                    sv.Cells[37, 5].Locked = false;
                    sv.Cells[38, 5].Locked = false;
                    sv.Cells[41, 5].Locked = false;

                    sv.Cells[33, 5].BackColor = System.Drawing.Color.White;
                    sv.Cells[34, 5].BackColor = System.Drawing.Color.White;
                    sv.Cells[36, 5].BackColor = System.Drawing.Color.White;
                    sv.Cells[37, 5].BackColor = System.Drawing.Color.White;
                    sv.Cells[38, 5].BackColor = System.Drawing.Color.White;
                    sv.Cells[41, 5].BackColor = System.Drawing.Color.White;

                }
            }
            catch
            {
            }
        }
    }
}
