/*
 * Fills the land-use-tax declaration sheets in fpSpread1 from TS_TDSYS_TEMP records for the
 * current taxpayer, chosen by the active sheet's Tag. On the sheet tagged 21201002, the handler
 * trims the sheet back to one detail row and merges records that share tdbh, tddjDm and jsyj. It
 * then writes one row per merged record and fills the cumulative and payable amounts. On the sheet
 * tagged 21203001, it trims the sheet to one two-row entry and writes one entry for each non-empty
 * relief slot (1 to 3) of each record. Both paths first end any cell edit and call AddFormula only
 * after every row is in place. TS_SB_Declare.IfCanEditMsg gates the whole handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Http4J;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Interface;//引用组件

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 土地使用税（II）
    /// </summary>
    public partial class frmTS_TDSYS : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Doubles each single quote so a value placed between quotes in a filter string cannot end
        /// the literal early; every filter built in this file passes its values through here.
        /// </summary>
        private static string EscapeSqlValue(object value)
        {
            // Example: a'b becomes a''b, which the SQL text reads back as the three characters
            // a'b.
            return Convert.ToString(value).Replace("'", "''");
        }

        //提取

        #region 提取事件
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            // Runs before any sheet is touched; when IfCanEditMsg returns false for this sheet's
            // Tag and strSQ, the handler leaves the sheet unchanged.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, this.strSQ))
            {
                return;
            }
            // Main declaration sheet: one detail row per merged land record, starting at row 11,
            // with 6 fixed rows below the detail block.
            if ((int)fpSpread1.ActiveSheet.Tag == 21201002)
            {

                // svFrom is the same active sheet, so the column 17 formulas further down read the
                // cells this loop has just written for the row.
                SheetView svFrom = fpSpread1.ActiveSheet;
                // Extract_YsbTDSYS runs before the TEMP table is read; a false return stops the
                // extraction with the sheet still untouched.
                if (!Extract_YsbTDSYS())
                {
                    return;
                }
                // Loads every TEMP record for the company's G3_djxh; the merging below works only
                // on this list in memory.
                IList<Pelbevio.eTax.TaxService.Model.TS_TDSYS_TEMP> myList = BLLFactory.BLLInstance.CreateTS_TDSYS_TEMP().GetModelList("djxh='" + EscapeSqlValue(PublicInfo.Sys_Comp.G3_djxh) + "'");
                // With no records, nothing is trimmed or cleared and only the warning at the end
                // is shown.
                if (myList.Count > 0)
                {
                    // Commits any cell still being edited, so an open editor cannot write its old
                    // text over the rows that are about to be removed and refilled.
                    fpSpread1.StopCellEditing();
                    // Keeps exactly 18 rows, deleting extra detail rows from row 11 on; for
                    // example, 21 rows lose rows 11 to 13. The fill loop below relies on this
                    // 18-row layout.
                    if (this.fpSpread1.ActiveSheet.RowCount > 18)
                    {
                        this.fpSpread1.ActiveSheet.RemoveRows(11, this.fpSpread1.ActiveSheet.RowCount - 18);
                    }

                    // Blanks the data columns of the one remaining detail row, so values from an
                    // earlier extraction cannot survive when a field is not written again.
                    this.fpSpread1.ActiveSheet.Cells[11, 1].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[11, 3].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[11, 4].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[11, 6].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[11, 7].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[11, 8].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[11, 10].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[11, 12].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[11, 13].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[11, 15].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[11, 16].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[11, 17].Text = "";
                    // qlr is "1" when the current record must be added to actList as a new group
                    // and "0" when it was folded into an existing one.
                    string qlr = "0";
                    //合并相同的记录
                    IList<Pelbevio.eTax.TaxService.Model.TS_TDSYS_TEMP> actList = new List<Pelbevio.eTax.TaxService.Model.TS_TDSYS_TEMP>();//存放已处理的记录
                    // The first record always starts a group. Each later record is compared with
                    // every kept group and either merged into the first match or appended.
                    for (int i = 0; i < myList.Count; i++)
                    {
                        qlr = "0";
                        // An empty actList has no group to match, so the first record is added at
                        // once.
                        if (actList.Count == 0)
                        {
                            qlr = "1";
                        }
                        else
                        {
                            int j = 0;
                            for (j = 0; j < actList.Count; j++)
                            {
                                // Groups are keyed on land number, land grade code and jsyj
                                // together; records that differ in any of the three stay on
                                // separate rows.
                                if (myList[i].tdbh == actList[j].tdbh && myList[i].tddjDm == actList[j].tddjDm && myList[i].jsyj == actList[j].jsyj)
                                {
                                    // Adds the four tax amounts into the kept record itself, and
                                    // that record is also an element of myList. Example: two
                                    // records with equal keys and ynse 10 and 5 leave one group
                                    // with ynse 15.
                                    actList[j].ynse = actList[j].ynse + myList[i].ynse;
                                    actList[j].jmse = actList[j].jmse + myList[i].jmse;
                                    actList[j].yjse = actList[j].yjse + myList[i].yjse;
                                    actList[j].ybtse = actList[j].ybtse + myList[i].ybtse;
                                    qlr = "0";
                                    break;
                                }
                                else
                                {
                                    qlr = "1";
                                }
                            }

                        }
                        // The inner loop sets qlr to "1" on every non-match and resets it to "0"
                        // only on a match followed by break, so reaching here with "1" means no
                        // group matched.
                        if (qlr == "1")
                        {
                            actList.Add(myList[i]);
                        }
                    }

                    //填充记录
                    string strtest = "0";
                    // strtest marks whether the template row 11 has been used; the first group
                    // fills it, and every later group first inserts a new row.
                    for (var i = 0; i < actList.Count; i++)
                    {
                        if (strtest == "0")
                        {
                            // The first group always has i = 0, so i + 11 is the template row 11.
                            fpSpread1.ActiveSheet.Cells[i + 11, 1].Text = actList[i].tdbh.ToString();
                            fpSpread1.ActiveSheet.Cells[i + 11, 3].Text = actList[i].dh.ToString();
                            // The grade column shows the text that TS_DM_TDDJ returns for the
                            // code, not the code itself.
                            fpSpread1.ActiveSheet.Cells[i + 11, 4].Text = TS_BB_CodeToText.TS_DM_TDDJ(actList[i].tddjDm);
                            fpSpread1.ActiveSheet.Cells[i + 11, 6].Text = actList[i].sl1.ToString();
                            fpSpread1.ActiveSheet.Cells[i + 11, 7].Text = actList[i].jsyj.ToString();
                            // Columns 8 and 10 take the form's period start and end for every row,
                            // whatever the record's own month.
                            fpSpread1.ActiveSheet.Cells[i + 11, 8].Text = this.periodStart;
                            fpSpread1.ActiveSheet.Cells[i + 11, 10].Text = this.periodEnd;
                            fpSpread1.ActiveSheet.Cells[i + 11, 12].Text = actList[i].ynse.ToString();
                            fpSpread1.ActiveSheet.Cells[i + 11, 13].Text = actList[i].jmse.ToString();

                            //计算累计已缴纳税额
                            IList<TS_TDSYS_TEMP> myListFP = BLLFactory.BLLInstance.CreateTS_TDSYS_TEMP().GetModelList("djxh='" + EscapeSqlValue(PublicInfo.Sys_Comp.G3_djxh) +
                                "' and tdbh = '" + EscapeSqlValue(actList[i].tdbh) + "' and ssny >= '" + EscapeSqlValue(this.ModifyPeriodStart) + "' and ssny <='" + EscapeSqlValue(this.ModifyPeriodEnd) + "'");
                            // The cumulative amount comes from a second query for this land
                            // number, limited to ssny between ModifyPeriodStart and
                            // ModifyPeriodEnd. The comparison is between strings, so both bounds
                            // must have the same form as ssny.
                            if (myListFP.Count > 0)
                            {
                                // Column 15 = (sum of ynse − sum of jmse) × cell [7,16] / 100.
                                // Example: sums 1200 and 200 with 50 in [7,16] give 1000 × 0.5 =
                                // 500. Cell [7,16] must hold text that Convert.ToDecimal can
                                // parse.
                                decimal ssyne = 0;
                                decimal ssjmje = 0;
                                for (var j = 0; j < myListFP.Count; j++)
                                {
                                    ssyne = ssyne + Convert.ToDecimal(myListFP[j].ynse);
                                    ssjmje = ssjmje + Convert.ToDecimal(myListFP[j].jmse);
                                }
                                //累计已缴纳税额
                                fpSpread1.ActiveSheet.Cells[i + 11, 15].Text = ((ssyne - ssjmje) * (Convert.ToDecimal(fpSpread1.ActiveSheet.Cells[7, 16].Text) / 100)).ToString();
                            }
                            else
                            {
                                // No records in the period leaves a zero cumulative amount rather
                                // than an empty cell, so the subtraction for column 17 still has a
                                // value to read.
                                fpSpread1.ActiveSheet.Cells[i + 11, 15].Text = "0.00";
                            }

                            // Column 16 takes the merged yjse, the sum over all records in the
                            // group.
                            fpSpread1.ActiveSheet.Cells[i + 11, 16].Text = actList[i].yjse.ToString();

                            // Chooses how column 17 is derived: when taxpayerTypeCode is "08" or
                            // cell [7,4] holds "N", the amounts in columns 13, 15 and 16 are
                            // subtracted from column 12.
                            if (taxpayerTypeCode == "08" || "N".Equals(svFrom.Cells[7, 4].Value))
                            {
                                // Example: 1000 in column 12, 100 in 13, 300 in 15 and 200 in 16
                                // give 1000 − 100 − 300 − 200 = 400.
                                fpSpread1.ActiveSheet.Cells[i + 11, 17].Text =
                                (TS_DataConvert.GetDecimalFromCellText(svFrom.Cells[i + 11, 12].Text) -
                                TS_DataConvert.GetDecimalFromCellText(svFrom.Cells[i + 11, 13].Text) -
                                TS_DataConvert.GetDecimalFromCellText(svFrom.Cells[i + 11, 15].Text) -
                                TS_DataConvert.GetDecimalFromCellText(svFrom.Cells[i + 11, 16].Text)).ToString();
                            }
                            else
                            {
                                // Otherwise only column 16 is subtracted from column 15; with the
                                // same numbers, 300 − 200 = 100.
                                fpSpread1.ActiveSheet.Cells[i + 11, 17].Text =
                                (TS_DataConvert.GetDecimalFromCellText(svFrom.Cells[i + 11, 15].Text) -
                                TS_DataConvert.GetDecimalFromCellText(svFrom.Cells[i + 11, 16].Text)).ToString();
                            }

                            // From here on, every group gets a freshly inserted row instead of
                            // reusing row 11.
                            strtest = "1";
                        }
                        else
                        {
                            // Inserts one row just above the 6 fixed rows at the bottom. With 18
                            // rows it goes in at 12, the count becomes 19, and the new row is
                            // RowCount − 7.
                            this.fpSpread1.ActiveSheet.AddRows(this.fpSpread1.ActiveSheet.RowCount - 6, 1);
                            // Copies the detail row above the new one (RowCount − 8) into it
                            // across all columns, so the new row takes that row's layout before
                            // its values are written.
                            this.fpSpread1.ActiveSheet.CopyRange(this.fpSpread1.ActiveSheet.RowCount - 8, 1, this.fpSpread1.ActiveSheet.RowCount - 7, 1, 1, this.fpSpread1.ActiveSheet.ColumnCount, false);

                            // RowCount − 7 is the row that was just inserted; columns 1 to 10 are
                            // written through it.
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 7, 1].Text = actList[i].tdbh.ToString();
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 7, 3].Text = actList[i].dh.ToString();
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 7, 4].Text = TS_BB_CodeToText.TS_DM_TDDJ(actList[i].tddjDm);
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 7, 6].Text = actList[i].sl1.ToString();
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 7, 7].Text = actList[i].jsyj.ToString();
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 7, 8].Text = this.periodStart;
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 7, 10].Text = this.periodEnd;
                            // Columns 12 onward use i + 11. This is the same row as RowCount − 7,
                            // because each group after the first adds exactly one row to the
                            // 18-row sheet: for i = 1, both give 12.
                            fpSpread1.ActiveSheet.Cells[i + 11, 12].Text = actList[i].ynse.ToString();
                            fpSpread1.ActiveSheet.Cells[i + 11, 13].Text = actList[i].jmse.ToString();

                            //计算累计已缴纳税额
                            IList<TS_TDSYS_TEMP> myListFP = BLLFactory.BLLInstance.CreateTS_TDSYS_TEMP().GetModelList("djxh='" + EscapeSqlValue(PublicInfo.Sys_Comp.G3_djxh) +
                                "' and tdbh = '" + EscapeSqlValue(actList[i].tdbh) + "' and ssny >= '" + EscapeSqlValue(this.ModifyPeriodStart) + "' and ssny <='" + EscapeSqlValue(this.ModifyPeriodEnd) + "'");
                            // Same cumulative-amount query and formula as for the first row,
                            // applied to this group's land number.
                            if (myListFP.Count > 0)
                            {
                                decimal ssyne = 0;
                                decimal ssjmje = 0;
                                for (var j = 0; j < myListFP.Count; j++)
                                {
                                    ssyne = ssyne + Convert.ToDecimal(myListFP[j].ynse);
                                    ssjmje = ssjmje + Convert.ToDecimal(myListFP[j].jmse);
                                }
                                // Example again: sums 1200 and 200 with 50 in [7,16] give 500.
                                fpSpread1.ActiveSheet.Cells[i + 11, 15].Text = ((ssyne - ssjmje) * (Convert.ToDecimal(fpSpread1.ActiveSheet.Cells[7, 16].Text) / 100)).ToString();
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[i + 11, 15].Text = "0.00";
                            }
                            fpSpread1.ActiveSheet.Cells[i + 11, 16].Text = actList[i].yjse.ToString();

                            // Same choice for column 17 as for the first row; it reads the values
                            // just written to row i + 11.
                            if (taxpayerTypeCode == "08" || "N".Equals(svFrom.Cells[7, 4].Value))
                            {
                                fpSpread1.ActiveSheet.Cells[i + 11, 17].Text =
                                (TS_DataConvert.GetDecimalFromCellText(svFrom.Cells[i + 11, 12].Text) -
                                TS_DataConvert.GetDecimalFromCellText(svFrom.Cells[i + 11, 13].Text) -
                                TS_DataConvert.GetDecimalFromCellText(svFrom.Cells[i + 11, 15].Text) -
                                TS_DataConvert.GetDecimalFromCellText(svFrom.Cells[i + 11, 16].Text)).ToString();
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[i + 11, 17].Text =
                                (TS_DataConvert.GetDecimalFromCellText(svFrom.Cells[i + 11, 15].Text) -
                                TS_DataConvert.GetDecimalFromCellText(svFrom.Cells[i + 11, 16].Text)).ToString();
                            }
                        }
                    }

                    //填充公式
                    AddFormula(fpSpread1.ActiveSheet);
                }
                else
                {
                    // Shown when the TEMP query returns no records; the return ends the handler,
                    // and the sheet keeps its rows.
                    MessageEx.ShowWarnMsg("没有该用户的税源信息或者该户税源当期已申报！");
                    return;
                }
            }
            // Relief detail sheet: each entry spans two rows, starting at row 5, with 6 fixed rows
            // below the entries.
            if ((int)fpSpread1.ActiveSheet.Tag == 21203001)
            {

                // Commits any open cell edit before rows are removed, as in the other branch.
                fpSpread1.StopCellEditing();
                // Keeps exactly 13 rows by deleting from row 7, which leaves one two-row entry at
                // rows 5 and 6 above the 6 fixed rows. That entry's cells are overwritten but not
                // cleared first.
                if (this.fpSpread1.ActiveSheet.RowCount > 13)
                {
                    this.fpSpread1.ActiveSheet.RemoveRows(7, this.fpSpread1.ActiveSheet.RowCount - 13);
                }

                // Loads only records for this G3_djxh that have at least one non-empty relief code
                // among ssjmxzdm1 to ssjmxzdm3.
                IList<Pelbevio.eTax.TaxService.Model.TS_TDSYS_TEMP> myList = BLLFactory.BLLInstance.CreateTS_TDSYS_TEMP().GetModelList("djxh='" + EscapeSqlValue(PublicInfo.Sys_Comp.G3_djxh) + "' and (" +
                   "ssjmxzdm1 <> '' or ssjmxzdm2 <> '' or ssjmxzdm3 <> '')");
                //填充记录                    

                if (myList.Count > 0)
                {
                    // strtest marks whether the template entry at row 5 is used. serial numbers
                    // the entries in column 0 and starts at 1 for the template entry.
                    string strtest = "0";
                    int serial = 1;
                    // Each record can yield up to three entries, one per non-empty slot, checked
                    // in order 1, 2, 3. Example: a record with slots 1 and 3 set gives two
                    // entries.
                    for (var i = 0; i < myList.Count; i++)
                    {
                        //第一条
                        if (myList[i].ssjmxzdm1 != "")
                        {
                            // Only the first non-empty slot of the whole run uses the template. It
                            // comes from the first record, so i + 5 is row 5.
                            if (strtest == "0")
                            {
                                this.fpSpread1.ActiveSheet.Cells[i + 5, 1].Text = myList[i].tdbh.ToString();
                                // ssny is read as a yyyyMM string of at least 6 digits; shorter or
                                // non-numeric text makes Substring or int.Parse throw. The year is
                                // parsed to an int, then joined as text to the two-digit month and
                                // "01", giving the first day of that month.
                                this.fpSpread1.ActiveSheet.Cells[i + 5, 3].Text = int.Parse(myList[i].ssny.Substring(0, 4)) + int.Parse((myList[i].ssny.Substring(4, 2))).ToString("D2") + "01";
                                // The end date uses DaysInMonth for the same year and month, so
                                // month 02 ends in 29 in a leap year and 28 otherwise, and month
                                // 04 ends in 30.
                                this.fpSpread1.ActiveSheet.Cells[i + 5, 4].Text = int.Parse(myList[i].ssny.Substring(0, 4)) + int.Parse((myList[i].ssny.Substring(4, 2))).ToString("D2") + DateTime.DaysInMonth(int.Parse(myList[i].ssny.Substring(0, 4)), int.Parse(myList[i].ssny.Substring(4, 2))).ToString("D2");
                                // Columns 5, 6, 10 and 13 hold this slot's relief code, its name,
                                // jmmj and yjmsje; columns 11 and 12 are the same for every slot
                                // of the record.
                                this.fpSpread1.ActiveSheet.Cells[i + 5, 5].Text = myList[i].ssjmxzdm1.ToString();
                                this.fpSpread1.ActiveSheet.Cells[i + 5, 6].Text = myList[i].jmsxmmc1.ToString();
                                this.fpSpread1.ActiveSheet.Cells[i + 5, 10].Text = myList[i].jmmj1.ToString();
                                this.fpSpread1.ActiveSheet.Cells[i + 5, 11].Text = TS_BB_CodeToText.TS_DM_TDDJ(myList[i].tddjDm.ToString());
                                this.fpSpread1.ActiveSheet.Cells[i + 5, 12].Text = myList[i].sl1.ToString();
                                this.fpSpread1.ActiveSheet.Cells[i + 5, 13].Text = myList[i].yjmsje1.ToString();

                                // Every later slot, from this record or the next, inserts a new
                                // two-row entry.
                                strtest = "1";
                            }
                            else
                            {
                                // Inserts two rows above the 6 fixed bottom rows. With 13 rows
                                // they go in at 7, the count becomes 15, and the new entry starts
                                // at RowCount − 8.
                                this.fpSpread1.ActiveSheet.AddRows(this.fpSpread1.ActiveSheet.RowCount - 6, 2);
                                // Copies the two rows of the entry above (starting at RowCount −
                                // 10) into the new pair, across all columns from column 0, so the
                                // new entry keeps the two-row layout.
                                this.fpSpread1.ActiveSheet.CopyRange(this.fpSpread1.ActiveSheet.RowCount - 10, 0, this.fpSpread1.ActiveSheet.RowCount - 8, 0, 2, this.fpSpread1.ActiveSheet.ColumnCount, false);

                                // Example: the first inserted entry shows 2 in column 0, the next
                                // shows 3.
                                serial = serial + 1;
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 0].Text = serial.ToString();
                                
                                // RowCount − 8 is the first row of the pair just inserted; every
                                // field of this entry is written to that row.
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 1].Text = myList[i].tdbh.ToString();
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 3].Text = int.Parse(myList[i].ssny.Substring(0, 4)) + int.Parse((myList[i].ssny.Substring(4, 2))).ToString("D2") + "01";
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 4].Text = int.Parse(myList[i].ssny.Substring(0, 4)) + int.Parse((myList[i].ssny.Substring(4, 2))).ToString("D2") + DateTime.DaysInMonth(int.Parse(myList[i].ssny.Substring(0, 4)), int.Parse(myList[i].ssny.Substring(4, 2))).ToString("D2");
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 5].Text = myList[i].ssjmxzdm1.ToString();
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 6].Text = myList[i].jmsxmmc1.ToString();
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 10].Text = myList[i].jmmj1.ToString();
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 11].Text = TS_BB_CodeToText.TS_DM_TDDJ(myList[i].tddjDm.ToString());
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 12].Text = myList[i].sl1.ToString();
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 13].Text = myList[i].yjmsje1.ToString();
                            }

                        }

                        //第二条
                        if (myList[i].ssjmxzdm2 != "")
                        {
                            // Slot 2 follows the same rules as slot 1; it fills the template only
                            // when slot 1 of the first record was empty.
                            if (strtest == "0")
                            {
                                this.fpSpread1.ActiveSheet.Cells[i + 5, 1].Text = myList[i].tdbh.ToString();
                                this.fpSpread1.ActiveSheet.Cells[i + 5, 3].Text = int.Parse(myList[i].ssny.Substring(0, 4)) + int.Parse((myList[i].ssny.Substring(4, 2))).ToString("D2") + "01";
                                this.fpSpread1.ActiveSheet.Cells[i + 5, 4].Text = int.Parse(myList[i].ssny.Substring(0, 4)) + int.Parse((myList[i].ssny.Substring(4, 2))).ToString("D2") + DateTime.DaysInMonth(int.Parse(myList[i].ssny.Substring(0, 4)), int.Parse(myList[i].ssny.Substring(4, 2))).ToString("D2");
                                this.fpSpread1.ActiveSheet.Cells[i + 5, 5].Text = myList[i].ssjmxzdm2.ToString();
                                this.fpSpread1.ActiveSheet.Cells[i + 5, 6].Text = myList[i].jmsxmmc2.ToString();
                                this.fpSpread1.ActiveSheet.Cells[i + 5, 10].Text = myList[i].jmmj2.ToString();
                                this.fpSpread1.ActiveSheet.Cells[i + 5, 11].Text = TS_BB_CodeToText.TS_DM_TDDJ(myList[i].tddjDm.ToString());
                                this.fpSpread1.ActiveSheet.Cells[i + 5, 12].Text = myList[i].sl1.ToString();
                                this.fpSpread1.ActiveSheet.Cells[i + 5, 13].Text = myList[i].yjmsje2.ToString();

                                strtest = "1";
                            }
                            else
                            {
                                this.fpSpread1.ActiveSheet.AddRows(this.fpSpread1.ActiveSheet.RowCount - 6, 2);
                                this.fpSpread1.ActiveSheet.CopyRange(this.fpSpread1.ActiveSheet.RowCount - 10, 0, this.fpSpread1.ActiveSheet.RowCount - 8, 0, 2, this.fpSpread1.ActiveSheet.ColumnCount, false);

                                serial = serial + 1;
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 0].Text = serial.ToString();
                                
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 1].Text = myList[i].tdbh.ToString();
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 3].Text = int.Parse(myList[i].ssny.Substring(0, 4)) + int.Parse((myList[i].ssny.Substring(4, 2))).ToString("D2") + "01";
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 4].Text = int.Parse(myList[i].ssny.Substring(0, 4)) + int.Parse((myList[i].ssny.Substring(4, 2))).ToString("D2") + DateTime.DaysInMonth(int.Parse(myList[i].ssny.Substring(0, 4)), int.Parse(myList[i].ssny.Substring(4, 2))).ToString("D2");
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 5].Text = myList[i].ssjmxzdm2.ToString();
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 6].Text = myList[i].jmsxmmc2.ToString();
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 10].Text = myList[i].jmmj2.ToString();
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 11].Text = TS_BB_CodeToText.TS_DM_TDDJ(myList[i].tddjDm.ToString());
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 12].Text = myList[i].sl1.ToString();
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 13].Text = myList[i].yjmsje2.ToString();
                            }
                        }

                        //第三条
                        if (myList[i].ssjmxzdm3 != "")
                        {
                            // Slot 3 follows the same rules; it reaches the template only when
                            // slots 1 and 2 of the first record were both empty.
                            if (strtest == "0")
                            {
                                this.fpSpread1.ActiveSheet.Cells[i + 5, 1].Text = myList[i].tdbh.ToString();
                                this.fpSpread1.ActiveSheet.Cells[i + 5, 3].Text = int.Parse(myList[i].ssny.Substring(0, 4)) + int.Parse((myList[i].ssny.Substring(4, 2))).ToString("D2") + "01";
                                this.fpSpread1.ActiveSheet.Cells[i + 5, 4].Text = int.Parse(myList[i].ssny.Substring(0, 4)) + int.Parse((myList[i].ssny.Substring(4, 2))).ToString("D2") + DateTime.DaysInMonth(int.Parse(myList[i].ssny.Substring(0, 4)), int.Parse(myList[i].ssny.Substring(4, 2))).ToString("D2");
                                this.fpSpread1.ActiveSheet.Cells[i + 5, 5].Text = myList[i].ssjmxzdm3.ToString();
                                this.fpSpread1.ActiveSheet.Cells[i + 5, 6].Text = myList[i].jmsxmmc3.ToString();
                                this.fpSpread1.ActiveSheet.Cells[i + 5, 10].Text = myList[i].jmmj3.ToString();
                                this.fpSpread1.ActiveSheet.Cells[i + 5, 11].Text = TS_BB_CodeToText.TS_DM_TDDJ(myList[i].tddjDm.ToString());
                                this.fpSpread1.ActiveSheet.Cells[i + 5, 12].Text = myList[i].sl1.ToString();
                                this.fpSpread1.ActiveSheet.Cells[i + 5, 13].Text = myList[i].yjmsje3.ToString();

                                strtest = "1";
                            }
                            else
                            {
                                this.fpSpread1.ActiveSheet.AddRows(this.fpSpread1.ActiveSheet.RowCount - 6, 2);
                                this.fpSpread1.ActiveSheet.CopyRange(this.fpSpread1.ActiveSheet.RowCount - 10, 0, this.fpSpread1.ActiveSheet.RowCount - 8, 0, 2, this.fpSpread1.ActiveSheet.ColumnCount, false);

                                serial = serial + 1;
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 0].Text = serial.ToString();

                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 1].Text = myList[i].tdbh.ToString();
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 3].Text = int.Parse(myList[i].ssny.Substring(0, 4)) + int.Parse((myList[i].ssny.Substring(4, 2))).ToString("D2") + "01";
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 4].Text = int.Parse(myList[i].ssny.Substring(0, 4)) + int.Parse((myList[i].ssny.Substring(4, 2))).ToString("D2") + DateTime.DaysInMonth(int.Parse(myList[i].ssny.Substring(0, 4)), int.Parse(myList[i].ssny.Substring(4, 2))).ToString("D2");
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 5].Text = myList[i].ssjmxzdm3.ToString();
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 6].Text = myList[i].jmsxmmc3.ToString();
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 10].Text = myList[i].jmmj3.ToString();
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 11].Text = TS_BB_CodeToText.TS_DM_TDDJ(myList[i].tddjDm.ToString());
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 12].Text = myList[i].sl1.ToString();
                                this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 8, 13].Text = myList[i].yjmsje3.ToString();
                            }

                        }

                    }

                    //填充公式
                    AddFormula(fpSpread1.ActiveSheet);
                }
                else
                {
                    // Shown when no record for this taxpayer has any relief code. The trimmed
                    // sheet keeps its last values, and AddFormula is not called.
                    MessageEx.ShowWarnMsg("土地使用税本月应申报的减免信息不存在！");
                }
            }
        }
        #endregion
    }
}
