/*
 * Fetches a company's figures for up to four financial statements from a service and stores them
 * line by line. A first request sends the reporting period and taxpayer fields from
 * Common.Model.PublicInfo.Sys_Comp. GetZlbsUuid takes an identifier from that response, and a
 * second request sends it back; the text it returns goes through ExtractDataXml and is parsed as
 * XML. For each statement element found, a list of fixed length is filled from set cells of set
 * grid rows, tagged with the BXH that GetBsy returns, and handed to DeleteAddTran. CW_YJNBZ picks
 * the request period and the label, the month of the season start picks which grid cells are read,
 * and exceptions inside the main block become a failed FxResult.
 */
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    using FarPoint.Win.Spread;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Xml;

    public partial class frmODFxExtract : Form, ClassLib.IFxRfsQingce
    {
        /// <summary>
        /// Downloads the opening figures for the current period in two requests. The first returns
        /// an identifier, and the second returns the statement XML. Each statement found is
        /// replaced wholesale for its BXH through DeleteAddTran.
        /// </summary>
        private ClassLib.FxResult DownFromDz_CW_YBQY()
        {
            // The taxpayer fields passed with the first request come from this record.
            Common.Model.Sys_Comp sys_Comp = Common.Model.PublicInfo.Sys_Comp;
            // Every step from the first request to the last DeleteAddTran runs inside this block.
            // An exception from any of them therefore reaches the handler at the end rather than
            // the caller, so the caller has only Flag and Value to check.
            try
            {
                // Both results start as new objects, so the identifier lookup and the return below
                // always have an instance to work on.
                ClassLib.FxResult result = new ClassLib.FxResult();
                // result2 is the object returned on both normal paths. It is replaced by the
                // second response when an identifier exists. Otherwise the first response's Flag
                // and Value are copied into it at the end.
                ClassLib.FxResult result2 = new ClassLib.FxResult();
                // CW_YJNBZ picks the period sent to the service: 1 for month, 2 for season, 3 for
                // year. With any other value no request is made, and the fresh FxResult is still
                // passed to GetZlbsUuid.
                if (Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                {
                    // Only the two date strings differ between the three branches. The service ID
                    // and the four Sys_Comp fields are the same in each, so a change to the
                    // request's arguments has to be made in all three calls.
                    result = new ClassLib.FxSoap().GetInitCw(ClassLib.FxServiceID.Init_CW_YBQY, ClassLib.OD_SB_Date.CWMonthStartString, ClassLib.OD_SB_Date.CWMonthEndString, sys_Comp.NSRSBH, sys_Comp.NSRMC, sys_Comp.FxZgswjDm, sys_Comp.FxZgswskfjDm);
                }
                else if (Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    // The season request is bounded by CWSeasonStartString and CWSeasonEndString.
                    // The grid cell choice further down reads SeasonStartString, a different
                    // member, so the request period and the cell choice come from separate values.
                    result = new ClassLib.FxSoap().GetInitCw(ClassLib.FxServiceID.Init_CW_YBQY, ClassLib.OD_SB_Date.CWSeasonStartString, ClassLib.OD_SB_Date.CWSeasonEndString, sys_Comp.NSRSBH, sys_Comp.NSRMC, sys_Comp.FxZgswjDm, sys_Comp.FxZgswskfjDm);
                }
                else if (Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    // The year request uses YearStartString and YearEndString. The same value 3
                    // later picks YearStringL as the label passed to GetBsy, so the request period
                    // and the stored label stay paired.
                    result = new ClassLib.FxSoap().GetInitCw(ClassLib.FxServiceID.Init_CW_YBQY, ClassLib.OD_SB_Date.YearStartString, ClassLib.OD_SB_Date.YearEndString, sys_Comp.NSRSBH, sys_Comp.NSRMC, sys_Comp.FxZgswjDm, sys_Comp.FxZgswskfjDm);
                }
                // The identifier for the second request is taken from the first response.
                object zlbsUuid = this.GetZlbsUuid(result);
                // When no identifier comes back, nothing is downloaded or stored and the method
                // returns the first response's Flag and Value below.
                if (zlbsUuid != (object)"")
                {
                    // The second request sends only the identifier under Init_CW. All statement
                    // data comes from this response.
                    result2 = new ClassLib.FxSoap().GetInitCwstr(ClassLib.FxServiceID.Init_CW, zlbsUuid.ToString());
                    // ExtractDataXml runs before Flag is checked, so it also sees failure text.
                    // Its output is used only when Flag is true.
                    object dataXml = this.ExtractDataXml(result2.Value);
                    // Parsing and every DeleteAddTran sit under this test. A false Flag therefore
                    // leaves all four tables exactly as they were, and only the log and the
                    // returned result change.
                    if (result2.Flag)
                    {
                        // Setting InnerXml parses the text. Malformed XML throws XmlException,
                        // which the outer catch turns into a failed result.
                        XmlDocument document = new XmlDocument {
                            InnerXml = dataXml.ToString()
                        };
                        XmlNode nodeByPath = ClassLib.XmlOpr.GetNodeByPath(document, "taxML/initData/qykjzzybqycwbbbsyxxcjInitData/cwbbQcs/sbbqqcsnbyueji/ybqylrbVO/ybqylrbGrid");
                        XmlNode node2 = ClassLib.XmlOpr.GetNodeByPath(document, "taxML/sbQysdsczzsyjdsbqtxxVO/sqyjje");
                        // GetElementsByTagName searches the whole document at any depth, and the
                        // first match is taken. The indexer gives null when nothing matches.
                        // Without the balance sheet VO, no statement is read or stored, and the
                        // method still returns the successful response.
                        XmlNodeList elementsByTagName = document.GetElementsByTagName("ybqyzcfzbVO");
                        XmlNode node3 = elementsByTagName[0];
                        if (node3 != null)
                        {
                            // The period label is chosen by CW_YJNBZ the same way as the request
                            // period. With any other value it stays empty.
                            string str2 = string.Empty;
                            // The three tests are separate ifs, not an else-if chain. CW_YJNBZ
                            // holds one value, so at most one of them assigns. Example: with
                            // CW_YJNBZ 3, the first two tests fail and str2 becomes YearStringL.
                            if (Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                            {
                                str2 = ClassLib.OD_SB_Date.MonthStringL;
                            }
                            if (Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                            {
                                str2 = ClassLib.OD_SB_Date.SeasonStringL;
                            }
                            if (Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                            {
                                str2 = ClassLib.OD_SB_Date.YearStringL;
                            }
                            // Holds the 71 balance sheet lines. Nothing is written to storage
                            // until this list has been filled completely.
                            List<Model.OD_CW_YBQY_Zcfzb> list = new List<Model.OD_CW_YBQY_Zcfzb>();
                            // The BXH of this record tags every new row and is the key
                            // DeleteAddTran replaces. Rows stored for the same BXH by an earlier
                            // download are overwritten.
                            Model.OD_BB_BSY bsy = this.GetBsy(str2, 0x39c);
                            // 0x47 is 71 lines, LC 1 to 71, and list index i holds line i + 1.
                            for (int i = 0; i < 0x47; i++)
                            {
                                // Every line starts at zero, so entries with no grid source still
                                // store zero. QMYE is never filled here and is always stored as
                                // zero.
                                Model.OD_CW_YBQY_Zcfzb item = new Model.OD_CW_YBQY_Zcfzb {
                                    BXH = bsy.BXH,
                                    LC = i + 1,
                                    NCYE = 0M,
                                    QMYE = 0M
                                };
                                // After the loop the list has 71 entries, and list[i].LC is i + 1.
                                // The fixed indices written below rely on that length and order.
                                // An index of 71 or more would throw and end the download as a
                                // failure.
                                list.Add(item);
                            }
                            // Once the VO exists, the grid element is required. Without it the
                            // indexer yields null, the ChildNodes access throws, and the outer
                            // catch reports a failure.
                            XmlNode node4 = document.GetElementsByTagName("ybqyzcfzbzbGrid")[0];
                            // The column choice depends on the month of the season start date,
                            // whatever CW_YJNBZ is. "MM" always gives two digits, so a season
                            // starting in January gives "01", and a start in April gives "04" and
                            // falls to the else branch. Convert.ToDateTime parses with the current
                            // culture and throws on text it cannot parse, which the outer catch
                            // turns into a failed result.
                            string a = Convert.ToDateTime(ClassLib.OD_SB_Date.SeasonStartString).ToString("MM");
                            // For a season starting in January the opening balances come from
                            // cells 2 and 5 of each grid row. For later seasons the grid is read
                            // from cells 3 and 6 instead.
                            if (a.Equals("01"))
                            {
                                // 0x29 is 41 grid rows. Only this layout has rows 34 to 40, which
                                // feed list entries 2, 10, 35, 44, 50, 51 and 61 to 63. Any other
                                // row count is taken as the shorter layout and zeroes those
                                // entries.
                                if (node4.ChildNodes.Count == 0x29)
                                {
                                    // Grid rows are not in list order. Row 34 lands in entry 2 and
                                    // row 35 in entry 10, and row 12 is read only for a right-hand
                                    // entry. A new line has to be placed by the statement's line
                                    // number, not by the next free index.
                                    list[0].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0].ChildNodes[2].InnerText);
                                    // Entries 0 and 1 read rows 0 and 1 directly. At entry 2 the
                                    // extra row 34 is spliced in, so from entry 3 onward the row
                                    // index is one less than the entry.
                                    list[1].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[1].ChildNodes[2].InnerText);
                                    list[2].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x22].ChildNodes[2].InnerText);
                                    list[3].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[2].ChildNodes[2].InnerText);
                                    list[4].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[3].ChildNodes[2].InnerText);
                                    list[5].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[4].ChildNodes[2].InnerText);
                                    list[6].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[5].ChildNodes[2].InnerText);
                                    // Entries 3 to 9 read rows 2 to 8, each one row lower than the
                                    // entry, because row 34 took the slot of entry 2. Example:
                                    // entry 7 reads row 6.
                                    list[7].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[6].ChildNodes[2].InnerText);
                                    list[8].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[7].ChildNodes[2].InnerText);
                                    list[9].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[8].ChildNodes[2].InnerText);
                                    // Entry 10 reads row 35, the second spliced row. Entry 11 then
                                    // reads row 9, so the gap between entry and row grows to two.
                                    list[10].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x23].ChildNodes[2].InnerText);
                                    list[11].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[9].ChildNodes[2].InnerText);
                                    list[12].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[10].ChildNodes[2].InnerText);
                                    list[13].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[11].ChildNodes[2].InnerText);
                                    // Row 12 is skipped on the left side, so entry 14 reads row 13
                                    // and the gap drops back to one. Entry 19 reads row 18.
                                    list[14].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[13].ChildNodes[2].InnerText);
                                    list[15].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[14].ChildNodes[2].InnerText);
                                    // Entries 16 to 19 keep the one-row gap. Entry 16 reads row
                                    // 15, and entry 19 reads row 18.
                                    list[0x10].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[15].ChildNodes[2].InnerText);
                                    list[0x11].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x10].ChildNodes[2].InnerText);
                                    list[0x12].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x11].ChildNodes[2].InnerText);
                                    list[0x13].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x12].ChildNodes[2].InnerText);
                                    // Row 19 is skipped on the left as well, so entries 20 to 27
                                    // read the row with the same number. Cell 2 of row 19 is read
                                    // later for entry 55.
                                    list[20].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[20].ChildNodes[2].InnerText);
                                    list[0x15].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x15].ChildNodes[2].InnerText);
                                    list[0x16].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x16].ChildNodes[2].InnerText);
                                    list[0x17].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x17].ChildNodes[2].InnerText);
                                    list[0x18].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x18].ChildNodes[2].InnerText);
                                    list[0x19].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x19].ChildNodes[2].InnerText);
                                    list[0x1a].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1a].ChildNodes[2].InnerText);
                                    list[0x1b].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1b].ChildNodes[2].InnerText);
                                    // Row 28 is skipped, so entries 28 to 32 read one row higher.
                                    // Entry 28 reads row 29, and entry 32 reads row 33, the last
                                    // left-hand read. Cell 2 of row 28 feeds entry 66.
                                    list[0x1c].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1d].ChildNodes[2].InnerText);
                                    list[0x1d].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[30].ChildNodes[2].InnerText);
                                    list[30].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1f].ChildNodes[2].InnerText);
                                    list[0x1f].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x20].ChildNodes[2].InnerText);
                                    list[0x20].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x21].ChildNodes[2].InnerText);
                                    // From entry 33 (0x21) onward the second half of each row is
                                    // used, mostly cell 5. Rows 19, 28 and 36 to 40 still supply
                                    // right-hand entries through cell 2, so one grid row can feed
                                    // two or three entries.
                                    list[0x21].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0].ChildNodes[5].InnerText);
                                    // Entry 33 reads row 0 again, now through cell 5. LC 1 and LC
                                    // 34 therefore come from the two halves of the same grid row.
                                    list[0x22].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[1].ChildNodes[5].InnerText);
                                    // Entry 35 reads cell 5 of row 34, the row already used for
                                    // entry 2. The right half follows the same splice order as the
                                    // left.
                                    list[0x23].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x22].ChildNodes[5].InnerText);
                                    list[0x24].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[2].ChildNodes[5].InnerText);
                                    list[0x25].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[3].ChildNodes[5].InnerText);
                                    list[0x26].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[4].ChildNodes[5].InnerText);
                                    list[0x27].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[5].ChildNodes[5].InnerText);
                                    // Entries 36 to 43 read cell 5 of rows 2 to 9. These are the
                                    // rows that feed entries 3 to 9 and 11 on the left. Example:
                                    // entry 40 reads row 6, as entry 7 does.
                                    list[40].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[6].ChildNodes[5].InnerText);
                                    list[0x29].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[7].ChildNodes[5].InnerText);
                                    list[0x2a].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[8].ChildNodes[5].InnerText);
                                    list[0x2b].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[9].ChildNodes[5].InnerText);
                                    // Entry 44 reads cell 5 of row 35, matching entry 10 on the
                                    // left.
                                    list[0x2c].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x23].ChildNodes[5].InnerText);
                                    list[0x2d].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[10].ChildNodes[5].InnerText);
                                    list[0x2e].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[11].ChildNodes[5].InnerText);
                                    // Entry 47 reads cell 5 of row 12, the only cell of that row
                                    // read in this layout. Entry 48 then reads row 14, so cell 5
                                    // of row 13 is not read.
                                    list[0x2f].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[12].ChildNodes[5].InnerText);
                                    list[0x30].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[14].ChildNodes[5].InnerText);
                                    list[0x31].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[15].ChildNodes[5].InnerText);
                                    // Entries 50 and 51 read cell 2 of rows 36 and 37. Both rows
                                    // exist only in the 41-row layout.
                                    list[50].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x24].ChildNodes[2].InnerText);
                                    list[0x33].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x25].ChildNodes[2].InnerText);
                                    // Entries 52 to 54 read cell 5 of rows 16 to 18, the rows that
                                    // feed entries 17 to 19 on the left.
                                    list[0x34].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x10].ChildNodes[5].InnerText);
                                    list[0x35].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x11].ChildNodes[5].InnerText);
                                    list[0x36].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x12].ChildNodes[5].InnerText);
                                    // Entry 55 reads cell 2 of row 19, the cell the left side
                                    // skipped. The short layout below reads cell 5 of the same row
                                    // for this entry, so the two January branches differ here, not
                                    // only in the zeroed entries.
                                    list[0x37].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x13].ChildNodes[2].InnerText);
                                    list[0x38].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[20].ChildNodes[5].InnerText);
                                    list[0x39].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x15].ChildNodes[5].InnerText);
                                    list[0x3a].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x16].ChildNodes[5].InnerText);
                                    list[0x3b].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x17].ChildNodes[5].InnerText);
                                    // Entry 60 reads cell 5 of row 25, so cell 5 of row 24 is not
                                    // read. Row 24 supplies only entry 24, through cell 2.
                                    list[60].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x19].ChildNodes[5].InnerText);
                                    // Entries 61 to 63 read cell 2 of rows 38 to 40. Row 40 is the
                                    // highest index read, which is why this branch needs all 41
                                    // rows.
                                    list[0x3d].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x26].ChildNodes[2].InnerText);
                                    list[0x3e].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x27].ChildNodes[2].InnerText);
                                    list[0x3f].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[40].ChildNodes[2].InnerText);
                                    // Entries 64 and 65 read cell 5 of rows 26 and 27, the same
                                    // rows as entries 26 and 27 on the left.
                                    list[0x40].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1a].ChildNodes[5].InnerText);
                                    list[0x41].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1b].ChildNodes[5].InnerText);
                                    // Entry 66 reads cell 2 of row 28, filling another left-side
                                    // gap on the right. The short layout reads cell 5 of row 28
                                    // for this entry instead.
                                    list[0x42].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1c].ChildNodes[2].InnerText);
                                    list[0x43].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1d].ChildNodes[5].InnerText);
                                    list[0x44].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[30].ChildNodes[5].InnerText);
                                    list[0x45].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1f].ChildNodes[5].InnerText);
                                    // Entry 70 reads cell 5 of row 33. Cell 5 of row 32 is not
                                    // read in this layout, while its cell 2 feeds entry 31.
                                    list[0x46].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x21].ChildNodes[5].InnerText);
                                }
                                else
                                {
                                    // The shorter grid has no rows for entries 2, 10, 35, 44, 50,
                                    // 51 and 61 to 63, so they are zero. The other entries read
                                    // rows 0 to 33 only, so the grid must have at least 34 rows or
                                    // the index yields null and the access throws.
                                    list[0].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0].ChildNodes[2].InnerText);
                                    list[1].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[1].ChildNodes[2].InnerText);
                                    // The loop already gave entry 2 a zero, so this line only
                                    // marks the gap. The same holds for every 0M assignment in
                                    // this branch.
                                    list[2].NCYE = 0M;
                                    // The non-zero left-hand entries here read exactly the rows
                                    // and cells of the long layout. A change to one of them has to
                                    // be copied to the other.
                                    list[3].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[2].ChildNodes[2].InnerText);
                                    list[4].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[3].ChildNodes[2].InnerText);
                                    list[5].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[4].ChildNodes[2].InnerText);
                                    list[6].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[5].ChildNodes[2].InnerText);
                                    list[7].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[6].ChildNodes[2].InnerText);
                                    list[8].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[7].ChildNodes[2].InnerText);
                                    list[9].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[8].ChildNodes[2].InnerText);
                                    list[10].NCYE = 0M;
                                    list[11].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[9].ChildNodes[2].InnerText);
                                    list[12].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[10].ChildNodes[2].InnerText);
                                    list[13].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[11].ChildNodes[2].InnerText);
                                    // As in the long layout, row 12 is skipped on the left, so
                                    // entry 14 reads row 13.
                                    list[14].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[13].ChildNodes[2].InnerText);
                                    list[15].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[14].ChildNodes[2].InnerText);
                                    list[0x10].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[15].ChildNodes[2].InnerText);
                                    list[0x11].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x10].ChildNodes[2].InnerText);
                                    list[0x12].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x11].ChildNodes[2].InnerText);
                                    list[0x13].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x12].ChildNodes[2].InnerText);
                                    // Entry 20 reads row 20 here, the same as in the January long
                                    // layout. Only the later-season long layout moves this entry
                                    // to row 19.
                                    list[20].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[20].ChildNodes[2].InnerText);
                                    list[0x15].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x15].ChildNodes[2].InnerText);
                                    list[0x16].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x16].ChildNodes[2].InnerText);
                                    list[0x17].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x17].ChildNodes[2].InnerText);
                                    list[0x18].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x18].ChildNodes[2].InnerText);
                                    list[0x19].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x19].ChildNodes[2].InnerText);
                                    list[0x1a].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1a].ChildNodes[2].InnerText);
                                    list[0x1b].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1b].ChildNodes[2].InnerText);
                                    // Entry 28 reads row 29, skipping row 28 on the left as the
                                    // long layout does.
                                    list[0x1c].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1d].ChildNodes[2].InnerText);
                                    list[0x1d].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[30].ChildNodes[2].InnerText);
                                    list[30].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1f].ChildNodes[2].InnerText);
                                    list[0x1f].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x20].ChildNodes[2].InnerText);
                                    list[0x20].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x21].ChildNodes[2].InnerText);
                                    list[0x21].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0].ChildNodes[5].InnerText);
                                    list[0x22].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[1].ChildNodes[5].InnerText);
                                    // Entry 35 reads row 34 in the long layout. That row does not
                                    // exist here, so the entry stays zero.
                                    list[0x23].NCYE = 0M;
                                    list[0x24].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[2].ChildNodes[5].InnerText);
                                    list[0x25].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[3].ChildNodes[5].InnerText);
                                    list[0x26].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[4].ChildNodes[5].InnerText);
                                    list[0x27].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[5].ChildNodes[5].InnerText);
                                    list[40].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[6].ChildNodes[5].InnerText);
                                    list[0x29].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[7].ChildNodes[5].InnerText);
                                    list[0x2a].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[8].ChildNodes[5].InnerText);
                                    list[0x2b].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[9].ChildNodes[5].InnerText);
                                    list[0x2c].NCYE = 0M;
                                    list[0x2d].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[10].ChildNodes[5].InnerText);
                                    list[0x2e].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[11].ChildNodes[5].InnerText);
                                    // Entry 47 reads cell 5 of row 12, the one cell of that row
                                    // read here, as in the long layout.
                                    list[0x2f].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[12].ChildNodes[5].InnerText);
                                    list[0x30].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[14].ChildNodes[5].InnerText);
                                    list[0x31].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[15].ChildNodes[5].InnerText);
                                    list[50].NCYE = 0M;
                                    list[0x33].NCYE = 0M;
                                    list[0x34].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x10].ChildNodes[5].InnerText);
                                    list[0x35].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x11].ChildNodes[5].InnerText);
                                    list[0x36].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x12].ChildNodes[5].InnerText);
                                    // Entry 55 reads cell 5 of row 19 here, not cell 2 as in the
                                    // long layout. The two January layouts therefore fill this
                                    // entry from different cells of the same row.
                                    list[0x37].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x13].ChildNodes[5].InnerText);
                                    list[0x38].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[20].ChildNodes[5].InnerText);
                                    list[0x39].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x15].ChildNodes[5].InnerText);
                                    list[0x3a].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x16].ChildNodes[5].InnerText);
                                    list[0x3b].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x17].ChildNodes[5].InnerText);
                                    // Entry 60 reads cell 5 of row 25, as in the long layout.
                                    list[60].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x19].ChildNodes[5].InnerText);
                                    list[0x3d].NCYE = 0M;
                                    list[0x3e].NCYE = 0M;
                                    list[0x3f].NCYE = 0M;
                                    list[0x40].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1a].ChildNodes[5].InnerText);
                                    list[0x41].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1b].ChildNodes[5].InnerText);
                                    // Entry 66 reads cell 5 of row 28, where the long layout reads
                                    // cell 2.
                                    list[0x42].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1c].ChildNodes[5].InnerText);
                                    list[0x43].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1d].ChildNodes[5].InnerText);
                                    list[0x44].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[30].ChildNodes[5].InnerText);
                                    list[0x45].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1f].ChildNodes[5].InnerText);
                                    // Entry 70 reads cell 5 of row 33, the same source as in the
                                    // long layout.
                                    list[0x46].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x21].ChildNodes[5].InnerText);
                                }
                                // Saved only after every entry is filled, so a parse failure above
                                // throws before any balance sheet rows are replaced. This is the
                                // only table written on the January path.
                                BLLFactory.BLLInstance.CreateOD_CW_YBQY_Zcfzb().DeleteAddTran(bsy.BXH, list);
                            }
                            else
                            {
                                // Later seasons map some entries to different rows than the
                                // January branch, not just to different cells. For example, entry
                                // 20 reads row 19 here but row 20 there, so the two branches must
                                // be edited separately.
                                if (node4.ChildNodes.Count == 0x29)
                                {
                                    // Cell 3 replaces cell 2 for the left-hand entries, 0 to 32.
                                    list[0].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0].ChildNodes[3].InnerText);
                                    // Entries 0 and 1 read cell 3 of rows 0 and 1. That is one
                                    // cell to the right of the January branch, for the same rows.
                                    list[1].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[1].ChildNodes[3].InnerText);
                                    // Entry 2 again reads the spliced row 34, now through cell 3.
                                    list[2].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x22].ChildNodes[3].InnerText);
                                    list[3].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[2].ChildNodes[3].InnerText);
                                    list[4].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[3].ChildNodes[3].InnerText);
                                    list[5].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[4].ChildNodes[3].InnerText);
                                    // Entries 3 to 9 read cell 3 of rows 2 to 8, the same rows as
                                    // in January.
                                    list[6].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[5].ChildNodes[3].InnerText);
                                    list[7].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[6].ChildNodes[3].InnerText);
                                    list[8].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[7].ChildNodes[3].InnerText);
                                    list[9].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[8].ChildNodes[3].InnerText);
                                    // Entry 10 reads row 35 through cell 3, matching the January
                                    // splice.
                                    list[10].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x23].ChildNodes[3].InnerText);
                                    list[11].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[9].ChildNodes[3].InnerText);
                                    list[12].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[10].ChildNodes[3].InnerText);
                                    list[13].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[11].ChildNodes[3].InnerText);
                                    // Entry 14 reads row 13, as in January. Row 12 is again
                                    // skipped on the left.
                                    list[14].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[13].ChildNodes[3].InnerText);
                                    list[15].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[14].ChildNodes[3].InnerText);
                                    list[0x10].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[15].ChildNodes[3].InnerText);
                                    list[0x11].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x10].ChildNodes[3].InnerText);
                                    list[0x12].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x11].ChildNodes[3].InnerText);
                                    list[0x13].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x12].ChildNodes[3].InnerText);
                                    // From entry 20 to entry 32 the row is one less than the
                                    // entry. Entry 20 reads row 19, and entry 32 reads row 31.
                                    // Rows 32 and 33 are therefore left over, and they feed
                                    // entries 55 and 66 through cell 3.
                                    list[20].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x13].ChildNodes[3].InnerText);
                                    list[0x15].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[20].ChildNodes[3].InnerText);
                                    list[0x16].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x15].ChildNodes[3].InnerText);
                                    list[0x17].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x16].ChildNodes[3].InnerText);
                                    // Entry 24 reads row 23. Both January layouts read row 24 for
                                    // this entry.
                                    list[0x18].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x17].ChildNodes[3].InnerText);
                                    list[0x19].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x18].ChildNodes[3].InnerText);
                                    list[0x1a].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x19].ChildNodes[3].InnerText);
                                    list[0x1b].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1a].ChildNodes[3].InnerText);
                                    list[0x1c].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1b].ChildNodes[3].InnerText);
                                    // Entry 29 reads row 28, a row the January branches skip on
                                    // the left. In this layout no left-side row from 13 to 31 is
                                    // skipped.
                                    list[0x1d].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1c].ChildNodes[3].InnerText);
                                    list[30].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1d].ChildNodes[3].InnerText);
                                    list[0x1f].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[30].ChildNodes[3].InnerText);
                                    list[0x20].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1f].ChildNodes[3].InnerText);
                                    // Entries 33 onward come from cell 6 of the row, except where
                                    // a row supplies them through cell 3.
                                    list[0x21].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0].ChildNodes[6].InnerText);
                                    // Entry 34 reads cell 6 of row 1. The right half uses cell 6
                                    // where January uses cell 5.
                                    list[0x22].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[1].ChildNodes[6].InnerText);
                                    // Entry 35 reads cell 6 of row 34, the same spliced row as
                                    // entry 2.
                                    list[0x23].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x22].ChildNodes[6].InnerText);
                                    list[0x24].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[2].ChildNodes[6].InnerText);
                                    list[0x25].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[3].ChildNodes[6].InnerText);
                                    list[0x26].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[4].ChildNodes[6].InnerText);
                                    list[0x27].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[5].ChildNodes[6].InnerText);
                                    list[40].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[6].ChildNodes[6].InnerText);
                                    list[0x29].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[7].ChildNodes[6].InnerText);
                                    list[0x2a].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[8].ChildNodes[6].InnerText);
                                    list[0x2b].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[9].ChildNodes[6].InnerText);
                                    // Entry 44 reads cell 6 of row 35, paired with entry 10 on the
                                    // left.
                                    list[0x2c].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x23].ChildNodes[6].InnerText);
                                    list[0x2d].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[10].ChildNodes[6].InnerText);
                                    list[0x2e].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[11].ChildNodes[6].InnerText);
                                    // Entries 47 and 48 read cell 3, a left-side cell, of rows 12
                                    // and 13. The January long layout reads cell 5 of rows 12 and
                                    // 14 for them. Row 14 here supplies only entry 15.
                                    list[0x2f].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[12].ChildNodes[3].InnerText);
                                    list[0x30].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[13].ChildNodes[3].InnerText);
                                    list[0x31].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[15].ChildNodes[6].InnerText);
                                    // Entries 50 and 51 read cell 3 of rows 36 and 37, which exist
                                    // only in the 41-row layout.
                                    list[50].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x24].ChildNodes[3].InnerText);
                                    list[0x33].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x25].ChildNodes[3].InnerText);
                                    // Entries 52 to 54 read cell 6 of rows 16 to 18, the same rows
                                    // as in January.
                                    list[0x34].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x10].ChildNodes[6].InnerText);
                                    list[0x35].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x11].ChildNodes[6].InnerText);
                                    list[0x36].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x12].ChildNodes[6].InnerText);
                                    // Entry 55 reads cell 3 of row 32, a row the January layouts
                                    // use for entry 31. This is one reason the later long layout
                                    // cannot reuse the January indices.
                                    list[0x37].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x20].ChildNodes[3].InnerText);
                                    // Entry 56 reads cell 6 of row 19. From here to entry 59 the
                                    // rows are one lower than in the January long layout, so entry
                                    // 59 reads row 22.
                                    list[0x38].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x13].ChildNodes[6].InnerText);
                                    list[0x39].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[20].ChildNodes[6].InnerText);
                                    list[0x3a].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x15].ChildNodes[6].InnerText);
                                    list[0x3b].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x16].ChildNodes[6].InnerText);
                                    // Entry 60 reads cell 6 of row 24, where January reads row 25.
                                    // Cell 6 of row 23 is not read.
                                    list[60].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x18].ChildNodes[6].InnerText);
                                    // Entries 61 to 63 read cell 3 of rows 38 to 40, the highest
                                    // rows. As in January, this branch needs all 41 rows.
                                    list[0x3d].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x26].ChildNodes[3].InnerText);
                                    list[0x3e].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x27].ChildNodes[3].InnerText);
                                    list[0x3f].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[40].ChildNodes[3].InnerText);
                                    // Entries 64 and 65 read cell 6 of rows 25 and 26, one lower
                                    // than in January.
                                    list[0x40].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x19].ChildNodes[6].InnerText);
                                    list[0x41].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1a].ChildNodes[6].InnerText);
                                    // Entry 66 reads cell 3 of row 33, the other row left over by
                                    // the left side.
                                    list[0x42].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x21].ChildNodes[3].InnerText);
                                    // Entries 67 to 69 read cell 6 of rows 27 to 29.
                                    list[0x43].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1b].ChildNodes[6].InnerText);
                                    list[0x44].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1c].ChildNodes[6].InnerText);
                                    list[0x45].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1d].ChildNodes[6].InnerText);
                                    // Entry 70 reads cell 6 of row 31. Cell 6 of row 30 is not
                                    // read in this layout, while its cell 3 feeds entry 31.
                                    list[0x46].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1f].ChildNodes[6].InnerText);
                                }
                                else
                                {
                                    // The same entries as in the January short layout are zeroed,
                                    // and again only rows 0 to 33 are read, here through cells 3
                                    // and 6.
                                    list[0].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0].ChildNodes[3].InnerText);
                                    // The rows here match the January short layout entry for
                                    // entry. Only the cells move one to the right: cell 3 for the
                                    // left half and cell 6 for the right half.
                                    list[1].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[1].ChildNodes[3].InnerText);
                                    list[2].NCYE = 0M;
                                    list[3].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[2].ChildNodes[3].InnerText);
                                    list[4].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[3].ChildNodes[3].InnerText);
                                    list[5].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[4].ChildNodes[3].InnerText);
                                    list[6].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[5].ChildNodes[3].InnerText);
                                    list[7].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[6].ChildNodes[3].InnerText);
                                    list[8].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[7].ChildNodes[3].InnerText);
                                    list[9].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[8].ChildNodes[3].InnerText);
                                    list[10].NCYE = 0M;
                                    list[11].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[9].ChildNodes[3].InnerText);
                                    list[12].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[10].ChildNodes[3].InnerText);
                                    list[13].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[11].ChildNodes[3].InnerText);
                                    list[14].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[13].ChildNodes[3].InnerText);
                                    list[15].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[14].ChildNodes[3].InnerText);
                                    list[0x10].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[15].ChildNodes[3].InnerText);
                                    list[0x11].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x10].ChildNodes[3].InnerText);
                                    list[0x12].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x11].ChildNodes[3].InnerText);
                                    list[0x13].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x12].ChildNodes[3].InnerText);
                                    // Entry 20 reads row 20 here. The later long layout reads row
                                    // 19 for it.
                                    list[20].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[20].ChildNodes[3].InnerText);
                                    list[0x15].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x15].ChildNodes[3].InnerText);
                                    list[0x16].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x16].ChildNodes[3].InnerText);
                                    list[0x17].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x17].ChildNodes[3].InnerText);
                                    list[0x18].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x18].ChildNodes[3].InnerText);
                                    list[0x19].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x19].ChildNodes[3].InnerText);
                                    list[0x1a].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1a].ChildNodes[3].InnerText);
                                    list[0x1b].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1b].ChildNodes[3].InnerText);
                                    // Entry 28 reads row 29, skipping row 28 on the left as the
                                    // January layouts do.
                                    list[0x1c].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1d].ChildNodes[3].InnerText);
                                    list[0x1d].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[30].ChildNodes[3].InnerText);
                                    list[30].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1f].ChildNodes[3].InnerText);
                                    list[0x1f].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x20].ChildNodes[3].InnerText);
                                    list[0x20].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x21].ChildNodes[3].InnerText);
                                    list[0x21].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0].ChildNodes[6].InnerText);
                                    list[0x22].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[1].ChildNodes[6].InnerText);
                                    list[0x23].NCYE = 0M;
                                    list[0x24].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[2].ChildNodes[6].InnerText);
                                    list[0x25].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[3].ChildNodes[6].InnerText);
                                    list[0x26].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[4].ChildNodes[6].InnerText);
                                    list[0x27].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[5].ChildNodes[6].InnerText);
                                    list[40].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[6].ChildNodes[6].InnerText);
                                    list[0x29].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[7].ChildNodes[6].InnerText);
                                    list[0x2a].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[8].ChildNodes[6].InnerText);
                                    list[0x2b].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[9].ChildNodes[6].InnerText);
                                    list[0x2c].NCYE = 0M;
                                    list[0x2d].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[10].ChildNodes[6].InnerText);
                                    list[0x2e].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[11].ChildNodes[6].InnerText);
                                    list[0x2f].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[12].ChildNodes[6].InnerText);
                                    // Entry 48 reads cell 6 of row 14. The later long layout reads
                                    // cell 3 of row 13 for this entry.
                                    list[0x30].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[14].ChildNodes[6].InnerText);
                                    list[0x31].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[15].ChildNodes[6].InnerText);
                                    list[50].NCYE = 0M;
                                    list[0x33].NCYE = 0M;
                                    list[0x34].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x10].ChildNodes[6].InnerText);
                                    list[0x35].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x11].ChildNodes[6].InnerText);
                                    list[0x36].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x12].ChildNodes[6].InnerText);
                                    // Entry 55 reads cell 6 of row 19. The later long layout reads
                                    // cell 3 of row 32 for it.
                                    list[0x37].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x13].ChildNodes[6].InnerText);
                                    list[0x38].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[20].ChildNodes[6].InnerText);
                                    list[0x39].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x15].ChildNodes[6].InnerText);
                                    list[0x3a].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x16].ChildNodes[6].InnerText);
                                    list[0x3b].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x17].ChildNodes[6].InnerText);
                                    list[60].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x19].ChildNodes[6].InnerText);
                                    list[0x3d].NCYE = 0M;
                                    list[0x3e].NCYE = 0M;
                                    list[0x3f].NCYE = 0M;
                                    list[0x40].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1a].ChildNodes[6].InnerText);
                                    list[0x41].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1b].ChildNodes[6].InnerText);
                                    // Entry 66 reads cell 6 of row 28.
                                    list[0x42].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1c].ChildNodes[6].InnerText);
                                    list[0x43].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1d].ChildNodes[6].InnerText);
                                    list[0x44].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[30].ChildNodes[6].InnerText);
                                    list[0x45].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x1f].ChildNodes[6].InnerText);
                                    // Entry 70 reads cell 6 of row 33, the highest row read in
                                    // this layout.
                                    list[0x46].NCYE = ClassLib.OD_DataConvert.GetDecimalFromCellText(node4.ChildNodes[0x21].ChildNodes[6].InnerText);
                                }
                                // Each statement is saved as soon as it is built. If a later
                                // statement throws, the tables already saved stay replaced, the
                                // remaining ones keep their old rows, and the method still returns
                                // a failed result.
                                BLLFactory.BLLInstance.CreateOD_CW_YBQY_Zcfzb().DeleteAddTran(bsy.BXH, list);
                                // The income statement, cash flow statement and equity change
                                // statement are read only in this branch. When the season starts
                                // in January, only the balance sheet is replaced, and the other
                                // three tables keep the rows they already had.
                                XmlNodeList list2 = document.GetElementsByTagName("ybqylrbVO");
                                XmlNode node5 = list2[0];
                                // Without the income statement VO, that table is left as it was
                                // and the cash flow statement is read next.
                                if (node5 != null)
                                {
                                    // The label is worked out again from CW_YJNBZ by the same
                                    // three tests used for the balance sheet.
                                    string str3 = string.Empty;
                                    if (Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                                    {
                                        str3 = ClassLib.OD_SB_Date.MonthStringL;
                                    }
                                    if (Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                                    {
                                        str3 = ClassLib.OD_SB_Date.SeasonStringL;
                                    }
                                    if (Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                                    {
                                        str3 = ClassLib.OD_SB_Date.YearStringL;
                                    }
                                    // Holds the 34 income statement lines. The list is filled
                                    // completely before its single DeleteAddTran.
                                    List<Model.OD_CW_YBQY_Lrb> list3 = new List<Model.OD_CW_YBQY_Lrb>();
                                    // The income statement rows are keyed by their own BXH, so
                                    // replacing them leaves the balance sheet rows alone.
                                    Model.OD_BB_BSY gsy = this.GetBsy(str3, 0x399);
                                    // 0x22 is 34 lines, LC 1 to 34. Only SNJE is filled from the
                                    // grid, always from cell 2, and BQJE is always stored as zero.
                                    for (int j = 0; j < 0x22; j++)
                                    {
                                        // Each line gets this statement's BXH and LC j + 1, so
                                        // list3[i].LC is i + 1 and the fixed indices below map
                                        // straight to line numbers.
                                        Model.OD_CW_YBQY_Lrb lrb = new Model.OD_CW_YBQY_Lrb {
                                            BXH = gsy.BXH,
                                            LC = j + 1,
                                            BQJE = 0M,
                                            SNJE = 0M
                                        };
                                        list3.Add(lrb);
                                    }
                                    // As with the balance sheet, a missing grid element throws
                                    // here and ends the download as a failure.
                                    XmlNode node6 = document.GetElementsByTagName("ybqylrbGrid")[0];
                                    // The row count is read once and decides the layout. Any count
                                    // other than 36 takes the shorter mapping, including a grid
                                    // with more rows.
                                    int count = node6.ChildNodes.Count;
                                    // 0x24 is 36 grid rows. Only this layout has rows 32 to 35,
                                    // which feed entries 10, 11, 18 and 19. The shorter layout
                                    // sets those four to zero. Entry 31 is zero here but read from
                                    // row 29 in the other layout.
                                    if (count == 0x24)
                                    {
                                        // Rows 32 to 35 sit in the middle of the list at entries
                                        // 10, 11, 18 and 19. Rows 18 and 19 move to the last two
                                        // entries, 32 and 33, and row 13 is never read.
                                        list3[0].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0].ChildNodes[2].InnerText));
                                        // Entries 0 to 9 read rows 0 to 9 in order, so entry i
                                        // reads row i up to entry 9.
                                        list3[1].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[1].ChildNodes[2].InnerText));
                                        list3[2].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[2].ChildNodes[2].InnerText));
                                        list3[3].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[3].ChildNodes[2].InnerText));
                                        list3[4].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[4].ChildNodes[2].InnerText));
                                        list3[5].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[5].ChildNodes[2].InnerText));
                                        list3[6].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[6].ChildNodes[2].InnerText));
                                        list3[7].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[7].ChildNodes[2].InnerText));
                                        list3[8].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[8].ChildNodes[2].InnerText));
                                        list3[9].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[9].ChildNodes[2].InnerText));
                                        // Entries 10 and 11 read rows 32 and 33, which the short
                                        // layout lacks. Entry 12 then resumes at row 10.
                                        list3[10].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x20].ChildNodes[2].InnerText));
                                        list3[11].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x21].ChildNodes[2].InnerText));
                                        list3[12].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[10].ChildNodes[2].InnerText));
                                        list3[13].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[11].ChildNodes[2].InnerText));
                                        list3[14].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[12].ChildNodes[2].InnerText));
                                        // Entry 15 reads row 14, so row 13 is passed over. Entries
                                        // 16 and 17 read rows 15 and 16.
                                        list3[15].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[14].ChildNodes[2].InnerText));
                                        list3[0x10].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[15].ChildNodes[2].InnerText));
                                        list3[0x11].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x10].ChildNodes[2].InnerText));
                                        // Entries 18 and 19 read rows 34 and 35, the last two rows
                                        // of the long grid.
                                        list3[0x12].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x22].ChildNodes[2].InnerText));
                                        list3[0x13].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x23].ChildNodes[2].InnerText));
                                        // Entry 20 reads row 21, so rows 17 and 20 are not read in
                                        // this layout. Entries 20 to 30 read row entry + 1, and
                                        // entry 30 reads row 31.
                                        list3[20].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x15].ChildNodes[2].InnerText));
                                        list3[0x15].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x16].ChildNodes[2].InnerText));
                                        list3[0x16].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x17].ChildNodes[2].InnerText));
                                        list3[0x17].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x18].ChildNodes[2].InnerText));
                                        // Example: entry 24 reads row 25 here, while the short
                                        // layout reads row 22 for it.
                                        list3[0x18].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x19].ChildNodes[2].InnerText));
                                        list3[0x19].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x1a].ChildNodes[2].InnerText));
                                        list3[0x1a].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x1b].ChildNodes[2].InnerText));
                                        list3[0x1b].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x1c].ChildNodes[2].InnerText));
                                        list3[0x1c].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x1d].ChildNodes[2].InnerText));
                                        list3[0x1d].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[30].ChildNodes[2].InnerText));
                                        list3[30].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x1f].ChildNodes[2].InnerText));
                                        // This layout gives entry 31 no source row.
                                        list3[0x1f].SNJE = 0M;
                                        list3[0x20].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x12].ChildNodes[2].InnerText));
                                        list3[0x21].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x13].ChildNodes[2].InnerText));
                                    }
                                    else
                                    {
                                        // Rows 12 and 14 are never read here. The highest row read
                                        // is 31, so the grid needs at least 32 rows.
                                        list3[0].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0].ChildNodes[2].InnerText));
                                        // Entries 0 to 9 read rows 0 to 9, as in the long layout.
                                        list3[1].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[1].ChildNodes[2].InnerText));
                                        list3[2].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[2].ChildNodes[2].InnerText));
                                        list3[3].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[3].ChildNodes[2].InnerText));
                                        list3[4].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[4].ChildNodes[2].InnerText));
                                        list3[5].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[5].ChildNodes[2].InnerText));
                                        list3[6].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[6].ChildNodes[2].InnerText));
                                        list3[7].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[7].ChildNodes[2].InnerText));
                                        list3[8].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[8].ChildNodes[2].InnerText));
                                        list3[9].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[9].ChildNodes[2].InnerText));
                                        // Entries 10 and 11 have no row here and stay zero. Entry
                                        // 12 reads row 10, the same source as in the long layout.
                                        list3[10].SNJE = 0M;
                                        list3[11].SNJE = 0M;
                                        list3[12].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[10].ChildNodes[2].InnerText));
                                        list3[13].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[11].ChildNodes[2].InnerText));
                                        // Entry 14 reads row 13, a row the long layout never
                                        // reads. Row 12 is passed over here instead.
                                        list3[14].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[13].ChildNodes[2].InnerText));
                                        // Entry 15 reads row 15, skipping row 14. Entries 16 and
                                        // 17 read rows 16 and 17.
                                        list3[15].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[15].ChildNodes[2].InnerText));
                                        list3[0x10].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x10].ChildNodes[2].InnerText));
                                        list3[0x11].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x11].ChildNodes[2].InnerText));
                                        // Entries 18 and 19 stay zero. The long layout fills them
                                        // from rows 34 and 35.
                                        list3[0x12].SNJE = 0M;
                                        list3[0x13].SNJE = 0M;
                                        // From entry 20 onward the row is two less than the entry.
                                        // Entry 20 reads row 18, and entry 33 reads row 31.
                                        list3[20].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x12].ChildNodes[2].InnerText));
                                        list3[0x15].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x13].ChildNodes[2].InnerText));
                                        list3[0x16].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[20].ChildNodes[2].InnerText));
                                        list3[0x17].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x15].ChildNodes[2].InnerText));
                                        list3[0x18].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x16].ChildNodes[2].InnerText));
                                        list3[0x19].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x17].ChildNodes[2].InnerText));
                                        // Example: entry 26 reads row 24 here and row 27 in the
                                        // long layout.
                                        list3[0x1a].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x18].ChildNodes[2].InnerText));
                                        list3[0x1b].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x19].ChildNodes[2].InnerText));
                                        list3[0x1c].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x1a].ChildNodes[2].InnerText));
                                        list3[0x1d].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x1b].ChildNodes[2].InnerText));
                                        list3[30].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x1c].ChildNodes[2].InnerText));
                                        list3[0x1f].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x1d].ChildNodes[2].InnerText));
                                        list3[0x20].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[30].ChildNodes[2].InnerText));
                                        list3[0x21].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(node6.ChildNodes[0x1f].ChildNodes[2].InnerText));
                                    }
                                    // Replaces the income statement rows for this BXH with all 34
                                    // lines.
                                    BLLFactory.BLLInstance.CreateOD_CW_YBQY_Lrb().DeleteAddTran(gsy.BXH, list3);
                                }
                                XmlNodeList list4 = document.GetElementsByTagName("ybqyxjllbVO");
                                XmlNode node7 = list4[0];
                                // Without the cash flow VO, that table is left as it was and the
                                // equity change statement is read next.
                                if (node7 != null)
                                {
                                    string str4 = string.Empty;
                                    if (Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                                    {
                                        str4 = ClassLib.OD_SB_Date.MonthStringL;
                                    }
                                    if (Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                                    {
                                        str4 = ClassLib.OD_SB_Date.SeasonStringL;
                                    }
                                    if (Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                                    {
                                        str4 = ClassLib.OD_SB_Date.YearStringL;
                                    }
                                    List<Model.OD_CW_YBQY_Xjllb> list5 = new List<Model.OD_CW_YBQY_Xjllb>();
                                    // Each statement passes its own code to GetBsy. The BXH
                                    // returned keys this table's rows in DeleteAddTran, separately
                                    // from the other three tables.
                                    Model.OD_BB_BSY xsy = this.GetBsy(str4, 0x39b);
                                    // 0x26 is 38 lines. LC here is k, from 0 to 37, not k + 1 as
                                    // in the other three statements, so line numbers in this table
                                    // start at zero.
                                    for (int k = 0; k < 0x26; k++)
                                    {
                                        // Each entry starts with LC equal to its index, so
                                        // list5[k] is line k, and the loops below write by that
                                        // index.
                                        Model.OD_CW_YBQY_Xjllb xjllb = new Model.OD_CW_YBQY_Xjllb {
                                            BXH = xsy.BXH,
                                            LC = k,
                                            BQJE = 0M,
                                            SNJE = 0M
                                        };
                                        list5.Add(xjllb);
                                    }
                                    // A missing grid element throws here as well.
                                    XmlNode node8 = document.GetElementsByTagName("ybqyxjllbGrid")[0];
                                    // Grid rows are read in order, but list indices 0, 11 and 24
                                    // get no grid row and keep zero. m = 1 to 10 reads rows 0 to
                                    // 9.
                                    for (int m = 1; m < 11; m++)
                                    {
                                        // Every read takes cell 2. m = 1 reads row 0, and m = 10
                                        // reads row 9.
                                        string innerText = node8.ChildNodes[m - 1].ChildNodes[2].InnerText;
                                        // The loop index m is also the list position, so row 0
                                        // ends up in the entry with LC 1.
                                        list5[m].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(innerText));
                                    }
                                    // After skipping entry 11 the offset becomes 2: n = 12 reads
                                    // row 10 and n = 23 reads row 21.
                                    for (int n = 12; n < 0x18; n++)
                                    {
                                        string str6 = node8.ChildNodes[n - 2].ChildNodes[2].InnerText;
                                        list5[n].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(str6));
                                    }
                                    // After skipping entry 24 the offset becomes 3: 0x19 = 25
                                    // reads row 22 and 0x25 = 37 reads row 34. The grid therefore
                                    // needs at least 35 rows, or the index yields null and the
                                    // access throws.
                                    for (int line = 0x19; line < 0x26; line++)
                                    {
                                        string str7 = node8.ChildNodes[line - 3].ChildNodes[2].InnerText;
                                        // Entry 37, the last, reads row 34. Rows beyond 34 are not
                                        // read.
                                        list5[line].SNJE = new decimal?(ClassLib.OD_DataConvert.GetDecimalFromCellText(str7));
                                    }
                                    // Replaces the cash flow rows for this BXH with all 38 lines,
                                    // including the three that stay zero.
                                    BLLFactory.BLLInstance.CreateOD_CW_YBQY_Xjllb().DeleteAddTran(xsy.BXH, list5);
                                }
                                XmlNodeList list6 = document.GetElementsByTagName("ybqysyzqybdbVO");
                                XmlNode node9 = list6[0];
                                // Without the equity change VO, that table is left as it was.
                                if (node9 != null)
                                {
                                    // The period label follows the same rule as for the other
                                    // three statements.
                                    string str8 = string.Empty;
                                    if (Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                                    {
                                        str8 = ClassLib.OD_SB_Date.MonthStringL;
                                    }
                                    if (Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                                    {
                                        str8 = ClassLib.OD_SB_Date.SeasonStringL;
                                    }
                                    if (Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                                    {
                                        str8 = ClassLib.OD_SB_Date.YearStringL;
                                    }
                                    List<Model.OD_CW_YBQY_Syzqybdb> list7 = new List<Model.OD_CW_YBQY_Syzqybdb>();
                                    // This statement's own GetBsy code yields the BXH that tags
                                    // all 21 lines.
                                    Model.OD_BB_BSY ysy = this.GetBsy(str8, 0x39a);
                                    // 0x15 is 21 lines, LC 1 to 21. All fourteen amounts start at
                                    // zero.
                                    for (int line = 0; line < 0x15; line++)
                                    {
                                        // The loop below assigns all fourteen amounts for each of
                                        // the 21 lines. These starting zeros are therefore always
                                        // replaced before DeleteAddTran runs.
                                        Model.OD_CW_YBQY_Syzqybdb syzqybdb = new Model.OD_CW_YBQY_Syzqybdb {
                                            BXH = ysy.BXH,
                                            LC = line + 1,
                                            BN1 = 0M,
                                            BN2 = 0M,
                                            BN3 = 0M,
                                            BnQtzhsy = 0M,
                                            BN4 = 0M,
                                            BN5 = 0M,
                                            BN6 = 0M,
                                            SN1 = 0M,
                                            SN2 = 0M,
                                            SN3 = 0M,
                                            SnQtzhsy = 0M,
                                            SN4 = 0M,
                                            SN5 = 0M,
                                            SN6 = 0M
                                        };
                                        list7.Add(syzqybdb);
                                    }
                                    // A missing grid element throws here as well.
                                    XmlNode node10 = document.GetElementsByTagName("ybqysyzqybdbGrid")[0];
                                    // Each of the 21 rows must have at least 16 cells. Cells 0 and
                                    // 1 are not read. Cells 2 to 8 go in order to BN1, BN2, BN3,
                                    // BnQtzhsy, BN4, BN5 and BN6, and cells 9 to 15 to the SN
                                    // fields in the same order. BnQtzhsy sits between the third
                                    // and fourth field of each group, so a cell added to the grid
                                    // shifts every later field.
                                    for (int row = 0; row < 0x15; row++)
                                    {
                                        // All fourteen texts of a row are read before any of them
                                        // is converted. A missing cell throws before that row's
                                        // fields change.
                                        string str9 = node10.ChildNodes[row].ChildNodes[2].InnerText;
                                        string str10 = node10.ChildNodes[row].ChildNodes[3].InnerText;
                                        string str11 = node10.ChildNodes[row].ChildNodes[4].InnerText;
                                        string str12 = node10.ChildNodes[row].ChildNodes[5].InnerText;
                                        string str13 = node10.ChildNodes[row].ChildNodes[6].InnerText;
                                        string str14 = node10.ChildNodes[row].ChildNodes[7].InnerText;
                                        string str15 = node10.ChildNodes[row].ChildNodes[8].InnerText;
                                        string str16 = node10.ChildNodes[row].ChildNodes[9].InnerText;
                                        string str17 = node10.ChildNodes[row].ChildNodes[10].InnerText;
                                        string str18 = node10.ChildNodes[row].ChildNodes[11].InnerText;
                                        string str19 = node10.ChildNodes[row].ChildNodes[12].InnerText;
                                        string str20 = node10.ChildNodes[row].ChildNodes[13].InnerText;
                                        string str21 = node10.ChildNodes[row].ChildNodes[14].InnerText;
                                        string str22 = node10.ChildNodes[row].ChildNodes[15].InnerText;
                                        // Each text goes through GetDecimalFromCellText, the same
                                        // converter used for every other statement.
                                        list7[row].BN1 = ClassLib.OD_DataConvert.GetDecimalFromCellText(str9);
                                        list7[row].BN2 = ClassLib.OD_DataConvert.GetDecimalFromCellText(str10);
                                        list7[row].BN3 = ClassLib.OD_DataConvert.GetDecimalFromCellText(str11);
                                        list7[row].BnQtzhsy = ClassLib.OD_DataConvert.GetDecimalFromCellText(str12);
                                        list7[row].BN4 = ClassLib.OD_DataConvert.GetDecimalFromCellText(str13);
                                        list7[row].BN5 = ClassLib.OD_DataConvert.GetDecimalFromCellText(str14);
                                        list7[row].BN6 = ClassLib.OD_DataConvert.GetDecimalFromCellText(str15);
                                        list7[row].SN1 = ClassLib.OD_DataConvert.GetDecimalFromCellText(str16);
                                        list7[row].SN2 = ClassLib.OD_DataConvert.GetDecimalFromCellText(str17);
                                        list7[row].SN3 = ClassLib.OD_DataConvert.GetDecimalFromCellText(str18);
                                        list7[row].SnQtzhsy = ClassLib.OD_DataConvert.GetDecimalFromCellText(str19);
                                        list7[row].SN4 = ClassLib.OD_DataConvert.GetDecimalFromCellText(str20);
                                        list7[row].SN5 = ClassLib.OD_DataConvert.GetDecimalFromCellText(str21);
                                        // SN6 from cell 15 is the last field. Any cells after 15
                                        // are not read.
                                        list7[row].SN6 = ClassLib.OD_DataConvert.GetDecimalFromCellText(str22);
                                    }
                                    // Replaces the equity change rows for this BXH with all 21
                                    // lines.
                                    BLLFactory.BLLInstance.CreateOD_CW_YBQY_Syzqybdb().DeleteAddTran(ysy.BXH, list7);
                                }
                            }
                        }
                    }
                    else
                    {
                        // The service's own message is logged. The response goes back unchanged
                        // with its Flag still false.
                        Common.Utility.Log.Error(result2.Value);
                    }
                    // On success and on service failure alike, the second response is returned, so
                    // its Flag and Value are what the caller sees.
                    return result2;
                }
                // Reached only when no identifier came back. The caller sees the first
                // response's result with nothing stored.
                result2.Flag = result.Flag;
                // Value is copied along with Flag, so the caller sees the first response's text.
                // Example: if the first request fails with its message in Value and GetZlbsUuid
                // then yields no identifier, that message is what comes back.
                result2.Value = result.Value;
                return result2;
            }
            catch (Exception exception)
            {
                // Every exception, including those from missing grid rows or cells, is logged and
                // turned into a failed result that carries only the message. Tables saved before
                // the exception stay saved.
                Common.Utility.Log.Error(exception);
                // Value holds only the exception's message. The full exception goes only to the
                // log call above.
                return new ClassLib.FxResult { Flag = false, Value = exception.Message };
            }
        }
    }
}
