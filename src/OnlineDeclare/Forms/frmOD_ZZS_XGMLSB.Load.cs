using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Interface;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.IO;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using System.Xml;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Public;
using CLASSLIBSB = Pelbevio.eTax.TaxService.ClassLib;
using System.Xml.Linq;
using System.Linq;
using Pelbevio.eTax.Common.IBLL;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_XGMLSB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// Fills the given sheet from the saved record for report 124 of the current period. It
        /// writes the header cells first, then sets the formula toggle, then writes the detail rows
        /// read from OD_ZZ_FLZL6 by the record's BXH. With no saved record it writes only the
        /// headers and turns the formula toggle on. A detail's sheet row is its LC plus 3, so LC 0
        /// lands on row 3, just below the header rows.
        /// </summary>
        private void Load_SB_FLZL6(SheetView sv)
        {
            // The period key defaults to the month string, and ZZ_XGMLX 30 switches it to the
            // season string. The same value picks the span written into cell (1,0) below, so the
            // lookup and the header always refer to the same period.
            string monthstring = OD_SB_Date.MonthString;
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                monthstring = OD_SB_Date.MonthString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                monthstring = OD_SB_Date.SeasonString;
            }
            // A null result is treated as nothing saved yet for this taxpayer identifier, report
            // and period; every later branch tests for that null.
            OD_BB_BSY zzxgmlsb_bsy_flzl6 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 124, monthstring);
            ////获取所属期起始
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }

            // A saved record shows its LRSJ as the fill date; a new form shows today's date
            // instead, both in the same yyyy年MM月dd日 format.
            if (zzxgmlsb_bsy_flzl6 != null)
                sv.Cells[1, 4].Text = string.Format("填表日期：{0}", Convert.ToDateTime(zzxgmlsb_bsy_flzl6.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 4].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            // Row 2 shows the company's taxpayer name whether or not a saved record exists.
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            if (zzxgmlsb_bsy_flzl6 != null)
            {
                // SFGSJY equal to 1 turns formula mode on and any other value turns it off. The
                // handler is called directly with null arguments, so its code runs here whether or
                // not assigning Checked raised an event.
                if (zzxgmlsb_bsy_flzl6.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // The filter text is built by concatenating BXH into the condition, and the list
                // order decides which detail counts as the last one below.
                IList<OD_ZZ_FLZL6> zzxgmlsbflzl6 = BLLInstance.CreateOD_ZZ_FLZL6().GetModelList("BXH = " + zzxgmlsb_bsy_flzl6.BXH);
                for (int i = 0; i < zzxgmlsbflzl6.Count; i++)
                {
                    // Lines are added only for indices 1 through Count-2, so N details add N-2
                    // lines. For example, 4 details call tsbAddLine_6 at i=1 and i=2. The first
                    // and last details use rows that already exist on the sheet.
                    if (i >= 1 && i < zzxgmlsbflzl6.Count - 1)
                    {
                        tsbAddLine_6();
                    }
                    // Every detail except the last fills columns 0 to 5, while the last one
                    // contributes only its JE to column 6.
                    if (i != zzxgmlsbflzl6.Count - 1)
                    {
                        // A cell whose text contains "--" is left as it is, so stored values never
                        // replace those marks; the same check guards every column below.
                        if (!sv.Cells[zzxgmlsbflzl6[i].LC + 3, 0].Text.Contains("--"))
                        {
                            sv.Cells[zzxgmlsbflzl6[i].LC + 3, 0].Text = zzxgmlsbflzl6[i].KPFNSRSBH.ToString();
                        }
                        if (!sv.Cells[zzxgmlsbflzl6[i].LC + 3, 1].Text.Contains("--"))
                        {
                            sv.Cells[zzxgmlsbflzl6[i].LC + 3, 1].Text = zzxgmlsbflzl6[i].KPFDWMC.ToString();
                        }
                        if (!sv.Cells[zzxgmlsbflzl6[i].LC + 3, 2].Text.Contains("--"))
                        {
                            sv.Cells[zzxgmlsbflzl6[i].LC + 3, 2].Text = zzxgmlsbflzl6[i].PZZLMC.ToString();
                        }
                        if (!sv.Cells[zzxgmlsbflzl6[i].LC + 3, 3].Text.Contains("--"))
                        {
                            sv.Cells[zzxgmlsbflzl6[i].LC + 3, 3].Text = zzxgmlsbflzl6[i].FPDM.ToString();
                        }
                        if (!sv.Cells[zzxgmlsbflzl6[i].LC + 3, 4].Text.Contains("--"))
                        {
                            sv.Cells[zzxgmlsbflzl6[i].LC + 3, 4].Text = zzxgmlsbflzl6[i].FPHM.ToString();
                        }
                        if (!sv.Cells[zzxgmlsbflzl6[i].LC + 3, 5].Text.Contains("--"))
                        {
                            sv.Cells[zzxgmlsbflzl6[i].LC + 3, 5].Text = zzxgmlsbflzl6[i].FWXMMC.ToString();
                        }
                    }
                    if (!sv.Cells[zzxgmlsbflzl6[i].LC + 3, 6].Text.Contains("--"))
                    {
                        sv.Cells[zzxgmlsbflzl6[i].LC + 3, 6].Text = zzxgmlsbflzl6[i].JE.ToString();
                    }
                    // Ends any cell edit in progress on fpSpread1 after each detail is written.
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                // With no saved record, formula mode is switched on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        //加载 减免备案暨减免税明细表
        private void Load_SB_Jmxmb(SheetView sv)
        {
            // Uses the same period choice as Load_SB_FLZL6: the month string by default and the
            // season string when ZZ_XGMLX is 30, with the matching span in cell (1,0). Data comes
            // from the saved record for report 123 if there is one; otherwise codes are read from
            // the local XML file through LoadJmDmFromSQ.
            string monthstring = OD_SB_Date.MonthString;
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                monthstring = OD_SB_Date.MonthString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                monthstring = OD_SB_Date.SeasonString;
            }

            ////获取所属期起始
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            OD_BB_BSY zzxgmlsb_bsy_jmmxb = null;
            OD_BB_BSY zzxgmlsb_bsy_jmsmxb = null;
            zzxgmlsb_bsy_jmmxb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 123, monthstring);
            if (zzxgmlsb_bsy_jmmxb == null)
            {
                zzxgmlsb_bsy_jmsmxb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 123, monthstring);
                if (zzxgmlsb_bsy_jmsmxb == null)
                {
                }
            }

            // Only a saved record leads to reading OD_ZZ_Com_Jmmxb rows. The code relies on the
            // JmType 0 records coming first in the list, because the second section indexes the
            // list as countI0 + i.
            if (zzxgmlsb_bsy_jmmxb != null)
            {
                IList<OD_ZZ_Com_Jmmxb> zzcom_jmmxb = BLLInstance.CreateOD_ZZ_Com_Jmmxb().GetModelList("BXH = " + zzxgmlsb_bsy_jmmxb.BXH);
                if (zzcom_jmmxb.Count > 0)
                {
                    int countI0 = 0;
                    int countI1 = 0;
                    OD_BB_BSY modelBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 123, monthstring);
                    // Rows are inserted only while the sheet has exactly 15 rows. Once the sheet
                    // has grown, this block is skipped and the existing layout is reused.
                    if (modelBsy != null && fpSpread1.ActiveSheet.RowCount == 15)
                    {
                        for (int i4 = 0; i4 < zzcom_jmmxb.Count; i4++)
                        {
                            string jmTypeA = zzcom_jmmxb[i4].JmType.ToString();
                            if (jmTypeA.Equals("0"))
                            {
                                countI0++;
                            }
                        }

                        // countI0-2 rows are inserted just above GetJmmxbRg2RowStart()-1, and the
                        // whole row, not data only, is copied between the new row and its
                        // neighbour. For example, 5 type-0 records insert 3 rows, while 2 or fewer
                        // insert none.
                        for (int i0 = 0; i0 < countI0 - 2; i0++)
                        {
                            sv.AddRows(this.GetJmmxbRg2RowStart() - 1, 1);
                            sv.CopyRange(this.GetJmmxbRg2RowStart() - 1, 0, this.GetJmmxbRg2RowStart() - 2, 0, 1, sv.ColumnCount, false);
                        }

                        for (int i5 = 0; i5 < zzcom_jmmxb.Count; i5++)
                        {
                            string jmTypeA = zzcom_jmmxb[i5].JmType.ToString();
                            if (jmTypeA.Equals("1"))
                            {
                                countI1++;
                            }
                        }

                        // The lower section likewise gets countI1-4 extra rows, each inserted
                        // before the last row; the new row receives a full copy of the last row.
                        // For example, 6 type-1 records add 2 rows.
                        for (int i1 = 0; i1 < countI1 - 4; i1++)
                        {
                            sv.AddRows(sv.RowCount - 1, 1);
                            sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                        }
                    }
                    // The loop runs over the whole list but writes only JmType 0 records; type-1
                    // records are placed by index afterwards.
                    for (int i = 0; i < zzcom_jmmxb.Count; i++)
                    {
                        string jmType = zzcom_jmmxb[i].JmType.ToString();

                        // Type-0 records go to row 6+i, so index 1 lands on row 7 (A1 row 8), the
                        // first row the SUM below covers; index 0 is not written. Column 0 gets
                        // the code, followed by a space and the list name when GetComLstNameByCode
                        // returns a non-empty name. Column 2 gets i+1 as the sequence number.
                        if (jmType.Equals("0"))
                        {

                            string strname = OD_BB_ComLstOpr.GetComLstNameByCode(zzcom_jmmxb[i].JmxzDM.ToString());
                            if (i == 0)
                            {

                            }
                            else
                            {
                                if (strname.Equals(""))
                                {
                                    sv.Cells[6 + i, 0].Text = zzcom_jmmxb[i].JmxzDM.ToString();
                                }
                                else
                                {
                                    sv.Cells[6 + i, 0].Text = zzcom_jmmxb[i].JmxzDM.ToString() + " " + strname;
                                }
                                sv.Cells[6 + i, 2].Text = (i + 1).ToString();
                                sv.Cells[6 + i, 3].Text = zzcom_jmmxb[i].QCYE.ToString();
                                sv.Cells[6 + i, 4].Text = zzcom_jmmxb[i].BQFSE.ToString();
                                sv.Cells[6 + i, 5].Text = zzcom_jmmxb[i].BQYDJSE.ToString();
                                sv.Cells[6 + i, 6].Text = zzcom_jmmxb[i].BQSJDJSE.ToString();
                                sv.Cells[6 + i, 7].Text = zzcom_jmmxb[i].QMYE.ToString();
                            }
                        }
                    }
                    // Row 6 totals columns D and E over A1 rows 8 to countI0+6. For example,
                    // countI0=3 gives SUM(D8:D9), the rows where type-0 indices 1 and 2 were
                    // written.
                    sv.Cells[6, 3].Formula = string.Format("SUM(D8:D{0})", countI0 + 6);
                    sv.Cells[6, 4].Formula = string.Format("SUM(E8:E{0})", countI0 + 6);

                    // Type-1 rows are placed at 10+countI0+i when countI0 is 1 and at 9+countI0+i
                    // otherwise. With countI0=1, i=1 lands on row 12; with countI0=3, i=1 lands on
                    // row 13.
                    if (countI0 == 1)
                    {
                        for (int i = 0; i < countI1; i++)
                        {

                            // Index 0 of the type-1 block is not written. Indices 1 and 2 get only
                            // their QCYE in column 3 and "--" in columns 4 to 7. From index 3 on,
                            // each record fills the full row like the type-0 rows, with i+1 as its
                            // sequence number.
                            if (i == 0)
                            {

                            }
                            else if (i == 1)
                            {
                                sv.Cells[10 + countI0 + i, 3].Text = zzcom_jmmxb[countI0 + i].QCYE.ToString();
                                sv.Cells[10 + countI0 + i, 4].Text = "--";
                                sv.Cells[10 + countI0 + i, 5].Text = "--";
                                sv.Cells[10 + countI0 + i, 6].Text = "--";
                                sv.Cells[10 + countI0 + i, 7].Text = "--";
                            }
                            else if (i == 2)
                            {
                                sv.Cells[10 + countI0 + i, 3].Text = zzcom_jmmxb[countI0 + i].QCYE.ToString();
                                sv.Cells[10 + countI0 + i, 4].Text = "--";
                                sv.Cells[10 + countI0 + i, 5].Text = "--";
                                sv.Cells[10 + countI0 + i, 6].Text = "--";
                                sv.Cells[10 + countI0 + i, 7].Text = "--";
                            }
                            else
                            {
                                string strname = OD_BB_ComLstOpr.GetComLstNameByCode(zzcom_jmmxb[i + countI0].JmxzDM.ToString());
                                if (strname.Equals(""))
                                {
                                    sv.Cells[10 + countI0 + i, 0].Text = zzcom_jmmxb[countI0 + i].JmxzDM.ToString();
                                }
                                else
                                {
                                    sv.Cells[10 + countI0 + i, 0].Text = zzcom_jmmxb[countI0 + i].JmxzDM.ToString() + " " + strname;
                                }
                                sv.Cells[10 + countI0 + i, 2].Text = (i + 1).ToString();
                                sv.Cells[10 + countI0 + i, 3].Text = zzcom_jmmxb[countI0 + i].QCYE.ToString();
                                sv.Cells[10 + countI0 + i, 4].Text = zzcom_jmmxb[countI0 + i].BQFSE.ToString();
                                sv.Cells[10 + countI0 + i, 5].Text = zzcom_jmmxb[countI0 + i].BQYDJSE.ToString();
                                sv.Cells[10 + countI0 + i, 6].Text = zzcom_jmmxb[countI0 + i].BQSJDJSE.ToString();
                                sv.Cells[10 + countI0 + i, 7].Text = zzcom_jmmxb[countI0 + i].QMYE.ToString();
                            }
                        }
                    }
                    else
                    {
                        // The same three cases as above, offset by 9 instead of 10.
                        for (int i = 0; i < countI1; i++)
                        {
                            if (i == 0)
                            {

                            }
                            else if (i == 1)
                            {
                                sv.Cells[9 + countI0 + i, 3].Text = zzcom_jmmxb[countI0 + i].QCYE.ToString();
                                sv.Cells[9 + countI0 + i, 4].Text = "--";
                                sv.Cells[9 + countI0 + i, 5].Text = "--";
                                sv.Cells[9 + countI0 + i, 6].Text = "--";
                                sv.Cells[9 + countI0 + i, 7].Text = "--";
                            }
                            else if (i == 2)
                            {
                                sv.Cells[9 + countI0 + i, 3].Text = zzcom_jmmxb[countI0 + i].QCYE.ToString();
                                sv.Cells[9 + countI0 + i, 4].Text = "--";
                                sv.Cells[9 + countI0 + i, 5].Text = "--";
                                sv.Cells[9 + countI0 + i, 6].Text = "--";
                                sv.Cells[9 + countI0 + i, 7].Text = "--";
                            }
                            else
                            {
                                string strname = OD_BB_ComLstOpr.GetComLstNameByCode(zzcom_jmmxb[i + countI0].JmxzDM.ToString());
                                if (strname.Equals(""))
                                {
                                    sv.Cells[9 + countI0 + i, 0].Text = zzcom_jmmxb[countI0 + i].JmxzDM.ToString();
                                }
                                else
                                {
                                    sv.Cells[9 + countI0 + i, 0].Text = zzcom_jmmxb[countI0 + i].JmxzDM.ToString() + " " + strname;
                                }
                                sv.Cells[9 + countI0 + i, 2].Text = (i + 1).ToString();
                                sv.Cells[9 + countI0 + i, 3].Text = zzcom_jmmxb[countI0 + i].QCYE.ToString();
                                sv.Cells[9 + countI0 + i, 4].Text = zzcom_jmmxb[countI0 + i].BQFSE.ToString();
                                sv.Cells[9 + countI0 + i, 5].Text = zzcom_jmmxb[countI0 + i].BQYDJSE.ToString();
                                sv.Cells[9 + countI0 + i, 6].Text = zzcom_jmmxb[countI0 + i].BQSJDJSE.ToString();
                                sv.Cells[9 + countI0 + i, 7].Text = zzcom_jmmxb[countI0 + i].QMYE.ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                // Without a saved record the sheet is prepared for new input. Formula mode is
                // switched on, the exemption codes are loaded into both sections, and the total
                // rows get SUM formulas. Each formula is also copied into its cell's Note so it
                // can be seen on the cell.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadJmDmFromSQ();
                // The boundary is read only after LoadJmDmFromSQ, so it reflects the sheet as that
                // call left it.
                var rg2index = GetJmmxbRg2RowStart();
                // The upper totals in row 6 sum A1 rows 8 through rg2index in columns D to H. For
                // example, rg2index 10 gives SUM(D8:D10). When rg2index is 8 or less, no formula
                // is set.
                if (rg2index > 8)
                {
                    sv.Cells[6, 3].Formula = 
                        string.Format("SUM(D{0}:D{1})", 8, rg2index);
                    sv.Cells[6, 3].Note = sv.Cells[6, 3].Formula;
                    sv.Cells[6, 4].Formula =
                        string.Format("SUM(E{0}:E{1})", 8, rg2index);
                    sv.Cells[6, 4].Note = sv.Cells[6, 4].Formula;
                    sv.Cells[6, 5].Formula =
                        string.Format("SUM(F{0}:F{1})", 8, rg2index);
                    sv.Cells[6, 5].Note = sv.Cells[6, 5].Formula;
                    sv.Cells[6, 6].Formula =
                        string.Format("SUM(G{0}:G{1})", 8, rg2index);
                    sv.Cells[6, 6].Note = sv.Cells[6, 6].Formula;
                    sv.Cells[6, 7].Formula =
                        string.Format("SUM(H{0}:H{1})", 8, rg2index);
                    sv.Cells[6, 7].Note = sv.Cells[6, 7].Formula;
                }
                // Only a sheet with more than 15 rows gets lower-section formulas. Row rg2index+3
                // sums A1 rows rg2index+5 through the last row, so rg2index 10 on a 17-row sheet
                // puts SUM(D15:D17) in row 13.
                if (sv.RowCount > 15)
                {
                    sv.Cells[rg2index + 3, 3].Formula = 
                        string.Format("SUM(D{0}:D{1})", rg2index + 5, sv.Rows.Count);
                    sv.Cells[rg2index + 3, 3].Note = sv.Cells[rg2index + 3, 3].Formula;
                    sv.Cells[rg2index + 3, 4].Formula = 
                        string.Format("SUM(E{0}:E{1})", rg2index + 5, sv.Rows.Count);
                    sv.Cells[rg2index + 3, 4].Note = sv.Cells[rg2index + 3, 4].Formula;
                    sv.Cells[rg2index + 3, 5].Formula = 
                        string.Format("SUM(F{0}:F{1})", rg2index + 5, sv.Rows.Count);
                    sv.Cells[rg2index + 3, 5].Note = sv.Cells[rg2index + 3, 5].Formula;
                    sv.Cells[rg2index + 3, 6].Formula = 
                        string.Format("SUM(G{0}:G{1})", rg2index + 5, sv.Rows.Count);
                    sv.Cells[rg2index + 3, 6].Note = sv.Cells[rg2index + 3, 6].Formula;
                    sv.Cells[rg2index + 3, 7].Formula = 
                        string.Format("SUM(H{0}:H{1})", rg2index + 5, sv.Rows.Count);
                    sv.Cells[rg2index + 3, 7].Note = sv.Cells[rg2index + 3, 7].Formula;
                }
            }
        }

        /// <summary>
        /// Reads exemption codes from the local XML data file and writes each code with its name
        /// into the two sections of the active sheet. A line is added for every entry after the
        /// first in a section. Any failure is logged and swallowed, so the caller goes on with
        /// whatever was filled.
        /// </summary>
        private void LoadJmDmFromSQ()
        {
            try
            {
                List<string> l = new List<string>();
                XmlDocument xd = new XmlDocument();
                // With a null resolver, external resources referenced by the document, such as
                // DTDs, are not fetched while loading.
                xd.XmlResolver = null;
                var sqPath = Application.StartupPath + "\\OnlineDeclare\\SQSJ\\" + Report_CRC_Control_Name.ybnsrsqsj;
                // A missing file leaves the code list empty, so no lines are added and no names
                // are written.
                if (File.Exists(sqPath))
                {
                    try
                    {
                        xd.Load(sqPath);
                        // The walk starts at the second top-level node, which follows the XML
                        // declaration in a file that has one. Under it, grandchildren whose first
                        // attribute is "7" are searched two levels further down for nodes whose
                        // name attribute is jmxzDm. Their value attributes are collected in
                        // document order.
                        foreach (XmlNode node in xd.ChildNodes[1].ChildNodes)
                        {
                            foreach (XmlNode node2 in node.ChildNodes)
                            {
                                if (node2.Attributes[0].Value=="7")
                                {
                                    foreach (XmlNode node3 in node2.ChildNodes)
                                    {
                                        foreach (XmlNode node4 in node3.ChildNodes)
                                        {
                                            if (node4.Attributes["name"].Value.ToString() == "jmxzDm")
                                            {
                                                l.Add(node4.Attributes["value"].Value.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Log.Error("LoadJmDmFromSQ", e);
                    }
                }

                List<OD_BB_ComLstItem> cnli = new List<OD_BB_ComLstItem>();
                foreach (string code in l)
                {
                    // Codes with no matching list item are dropped.
                    OD_BB_ComLstItem cn = FpSOperater.GetComLstCodeNameItem(code);
                    if (cn != null)
                    {
                        cnli.Add(cn);
                    }
                }

                // Sorting by Code puts equal codes next to each other, so one backward pass
                // removes duplicates. Going from the end means a removal never shifts an index
                // that has not been compared yet. For example, B, A, B sorts to A, B, B, and the
                // pass removes the second B.
                cnli = cnli.OrderBy(o => o.Code).ToList();
                for (int i = cnli.Count - 1; i >= 1; i--)
                {
                    if (cnli[i].Code == cnli[i - 1].Code)
                    {
                        cnli.Remove(cnli[i]);
                    }
                }

                // Items are split by Type, and items whose Type is neither value are not written.
                var mitemjs = cnli.FindAll(o => o.Type == "zz_jmmxb_js");

                //免税部分
                var mitemms = cnli.FindAll(o => o.Type == "zz_jmmxb_ms");

                var sv = fpSpread1.ActiveSheet;
                // The "ms" items are written from row 13 and the "js" items from row 7. In each
                // section, every entry after the first calls its add-line method before being
                // written, so N items add N-1 lines.
                for (int i = 0; i < mitemms.Count; i++)
                {
                    if (i > 0)
                    {
                        AddLineJmmxb2();
                    }
                    sv.Cells[i + 13, 0].Text = mitemms[i].Code + " " + mitemms[i].Name;
                }
                for (int i = 0; i < mitemjs.Count; i++)
                {
                    if (i > 0)
                    {
                        AddLineJmmxb1();
                    }
                    sv.Cells[i + 7, 0].Text = mitemjs[i].Code + " " + mitemjs[i].Name;
                }
            }
            catch (Exception e)
            {
                Log.Error("LoadJmDmFromSQ", e);
            }
        }
    }
}
