/*
 * Handles the Enter key on the spreadsheet sheet tagged 1502. When the active cell is in column 1
 * of a row from index 4 onward, it takes the party identifier from column 0 and fills several
 * other cells of that row. It first stamps columns 11 and 12 with yesterday's date. It then
 * queries a declare result and turns its hyGrid, zsxmGrid and zspmGrid nodes into fixed-choice
 * combo lists for columns 7, 8 and 9; the query key is the typed identifier, or the logged-in
 * company's NSRSBH when the identifier does not start with "91". Next it fills an XML request
 * template, compresses it and submits it to the SB_WTDZSBH service, and a successful response
 * supplies the country (column 4), ID type (column 5) and ID number (column 6). When that lookup
 * fails, the "91" path warns and blanks columns 4 to 6, while the other path opens a registration
 * dialog and may send a second, registration request whose response fills the same three columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Xsl;

using Pelbevio.eTax.Common.Utility;

using Pelbevio.eTax.TaxService.ClassLib;
using frmTS_Compzrrdj = Pelbevio.eTax.OnlineDeclare.Forms.frmOD_Compzrrdj;



using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Ionic.Zip;
namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_WTDZSK : Form
    {
        #region 判断委托方序号录入欄位
        /// <summary>
        /// Runs when Enter is pressed on a sheet whose Tag is 1502, in column 1 of a row from index
        /// 4 onward. The party identifier is read from column 0 of that same row, not from the cell
        /// being edited.
        /// </summary>
        private void OnSpreadDialogKeyDown(object sender, DialogKeyEventArgs e)
        {
            // Every step below sits inside this null test, the Return test and the sheet Tag test.
            // Failing any of them ends the call with no cell touched and no message shown.
            if (e != null)
            {
                // KeyData carries modifier flags as well as the key, so Shift+Enter or Ctrl+Enter
                // does not equal Keys.Return and is ignored here. Only a plain Enter continues.
                if (e.KeyData ==Keys.Return)
                {
                    // The sheet is read once into view, and the Tag tests, cell reads and cell
                    // writes below all go through it. The row and column indexes are read through
                    // fpSpread1.ActiveSheet, which is the same sheet at this point because nothing
                    // in between changes it.
                    FarPoint.Win.Spread.SheetView view = fpSpread1.ActiveSheet;

                    // Convert.ToInt32 runs before the try block, so a Tag that cannot be
                    // converted, such as a non-numeric string, throws out of the handler instead
                    // of becoming a warning. A sheet tagged 1501 reaches an empty block, and
                    // nothing happens for it.
                    if (Convert.ToInt32(view.Tag) == 1501)
                    {
                        
                    }
                    // Convert.ToInt32 turns a null Tag into 0, so a sheet with no Tag never
                    // reaches this branch.
                    if (Convert.ToInt32(view.Tag) == 1502)
                    {
                        // The active cell at the moment Enter is pressed decides whether the
                        // lookup runs. Nothing is taken from the event arguments apart from the
                        // key.
                        int row = fpSpread1.ActiveSheet.ActiveRowIndex;
                        int column = fpSpread1.ActiveSheet.ActiveColumnIndex;

                        // Rows 0 to 3 are skipped, and only column 1 triggers the lookup. Enter
                        // anywhere else on this sheet does nothing here.
                        if (row >= 4 && row <= view.RowCount - 1 && column == 1)
                        {
                            // Any exception in this block is caught and shown as a warning.
                            // A failure partway through keeps whatever cells were already written.
                            try
                            {
                                // The text is trimmed before use, so spaces typed around the
                                // identifier are ignored both in the "91" test and in every
                                // request built from it. A cell whose text trims to empty ends the
                                // handler with no writes and no message.
                                string wtfxh = view.Cells[row, 0].Text.Trim();
                                if (wtfxh != "" && wtfxh != null)
                                {
                                    // Substring(0, 2) throws on a one-character identifier. The
                                    // catch below shows it as a warning, and the row stays as it was.
                                    // Identifiers starting with "91" take this branch; all others
                                    // take the else branch.
                                    if (wtfxh.Substring(0, 2).ToString() == "91")
                                    {
                                        // Columns 11 and 12 both get the current time minus one
                                        // day. They are written before the service call, so they
                                        // stay set even if the lookup fails.
                                        view.Cells[row, 11].Value = DateTime.Now.AddDays(-1);
                                        // Value stores a DateTime object, while columns 4 to 6 are
                                        // written through Text. AddDays(-1) keeps the time of day
                                        // and moves back one calendar day, so a press on the first
                                        // day of a month stamps the last day of the previous
                                        // month.
                                        view.Cells[row, 12].Value = DateTime.Now.AddDays(-1);
                                        #region 委托方增值税
                                        // In this branch the choice lists come from a query on the
                                        // typed identifier itself.
                                        string resXml = QueryWtdzDeclareResult(wtfxh);
                                        // The query result is wrapped with Flag forced to true, so
                                        // no success test applies to this query. Its text goes
                                        // straight to the XML parser on the next line.
                                        DsResult result = new DsResult { Flag = true, Value = resXml };
                                        // Assigning InnerXml parses the text at once. Text that is
                                        // not well-formed XML throws an XmlException here; the
                                        // catch shows it, with columns 11 and 12 already stamped
                                        // and columns 7 to 9 unchanged.
                                        XmlDocument xmldom = new XmlDocument { InnerXml = result.Value };
                                        byte[] data = System.Text.Encoding.UTF8.GetBytes(xmldom.InnerXml);
                                        XmlNode zsxm = XmlOpr.GetNodeByPath(xmldom, "taxML/zsxmGrid");
                                        XmlNode zspm = XmlOpr.GetNodeByPath(xmldom, "taxML/zspmGrid");
                                        XmlNode zszm = XmlOpr.GetNodeByPath(xmldom, "taxML/zszmGrid");
                                        XmlNode hy = XmlOpr.GetNodeByPath(xmldom, "taxML/hyGrid");
                                        //行业执照名细
                                        List<string> itemhylist = new List<string>();
                                        // itemhylist1 collects the distinct entries while
                                        // scanning. itemhylist then takes them all through
                                        // AddRange in the same order, so the two lists finish with
                                        // identical contents.
                                        List<string> itemhylist1 = new List<string>();
                                        if (hy.InnerXml != "" || hy != null)
                                        {
                                            int hys = hy.ChildNodes.Count;
                                        }
                                        // Each combo entry is the first child's text, a space,
                                        // then the second child's text, e.g. "A B". Repeated
                                        // entries are dropped and first-seen order is kept.
                                        for (int j = 0; j < hy.ChildNodes.Count; j++)
                                        {
                                            // A hyGrid row with fewer than two child nodes makes
                                            // Item(1) return null, and reading InnerText on it
                                            // throws. The catch then ends the handler before
                                            // column 7 gets a combo. The joined text is built
                                            // twice per row, once for the test and once for the
                                            // add.
                                            if (!itemhylist1.Contains(hy.ChildNodes.Item(j).ChildNodes.Item(0).InnerText + " " + hy.ChildNodes.Item(j).ChildNodes.Item(1).InnerText))
                                            {
                                                // Example: rows with children (01, X), (01, X) and
                                                // (02, Y) give the entries "01 X" and "02 Y"; the
                                                // second row is skipped because its joined text is
                                                // already listed. Contains is a linear scan, so the
                                                // checking work grows with the square of the row
                                                // count.
                                                itemhylist1.Add(hy.ChildNodes.Item(j).ChildNodes.Item(0).InnerText + " " + hy.ChildNodes.Item(j).ChildNodes.Item(1).InnerText);
                                            }
                                        }

                                        // No sorting takes place, so the combo shows the entries
                                        // in the order their rows appear in the response.
                                        itemhylist.AddRange(itemhylist1);


                                        // ItemData matches Items, so the stored value equals the
                                        // shown text. Editable false limits the cell to the listed
                                        // entries. With an empty grid the combo has no entries.
                                        FarPoint.Win.Spread.CellType.ComboBoxCellType cthy = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                                        // Assigning a new cell type replaces whatever type this
                                        // single cell had. Other rows of column 7 keep their own
                                        // lists from earlier presses.
                                        cthy.ItemData = itemhylist.ToArray();
                                        cthy.Items = itemhylist.ToArray();
                                        cthy.Editable = false;
                                        // Column 7 holds the hyGrid list, column 8 the zsxmGrid
                                        // list and column 9 the zspmGrid list.
                                        view.Cells[row, 7].CellType = cthy;
                                        // The zsxmGrid entries are built the same way as the
                                        // hyGrid ones: children 0 and 1 joined by one space,
                                        // repeats dropped, first-seen order kept.
                                        List<string> itemzszmlist = new List<string>();
                                        List<string> itemzszmlist1 = new List<string>();
                                        if (zsxm.InnerXml != "" || zsxm != null)
                                        {
                                            int zszmm = zsxm.ChildNodes.Count;
                                        }
                                        for (int j = 0; j < zsxm.ChildNodes.Count; j++)
                                        {
                                            // A zsxmGrid row with fewer than two children throws
                                            // at this point, after column 7 has already received
                                            // its new combo. Such a failure leaves column 7
                                            // updated while columns 8 and 9 keep their previous
                                            // types.
                                            if (!itemzszmlist1.Contains(zsxm.ChildNodes.Item(j).ChildNodes.Item(0).InnerText + " " + zsxm.ChildNodes.Item(j).ChildNodes.Item(1).InnerText))
                                            {
                                                itemzszmlist1.Add(zsxm.ChildNodes.Item(j).ChildNodes.Item(0).InnerText + " " + zsxm.ChildNodes.Item(j).ChildNodes.Item(1).InnerText);
                                            }
                                        }

                                        itemzszmlist.AddRange(itemzszmlist1);


                                        FarPoint.Win.Spread.CellType.ComboBoxCellType ctzszm = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                                        ctzszm.ItemData = itemzszmlist.ToArray();
                                        ctzszm.Items = itemzszmlist.ToArray();
                                        ctzszm.Editable = false;
                                        view.Cells[row, 8].CellType = ctzszm;
                                        // This third list uses the same collect-then-copy pattern,
                                        // but reads different child positions, as the loop below
                                        // shows.
                                        List<string> itemzspmlist = new List<string>();
                                        List<string> itemzspmlist1 = new List<string>();
                                        if (zspm.InnerXml != "" || zspm != null)
                                        {
                                            int zsxmm = zspm.ChildNodes.Count;
                                        }
                                        for (int j = 0; j < zspm.ChildNodes.Count; j++)
                                        {
                                            // zspmGrid entries use child nodes 1 and 3, unlike the
                                            // other grids, which use 0 and 1. A row with fewer
                                            // than four children throws, and the catch absorbs it.
                                            if (!itemzspmlist1.Contains(zspm.ChildNodes.Item(j).ChildNodes.Item(1).InnerText + " " + zspm.ChildNodes.Item(j).ChildNodes.Item(3).InnerText))
                                            {
                                                // Example: a zspmGrid row whose children read c0,
                                                // c1, c2, c3 yields the entry "c1 c3". c0 and c2
                                                // never appear in the combo, and two rows that
                                                // differ only in c0 or c2 collapse into one entry.
                                                itemzspmlist1.Add(zspm.ChildNodes.Item(j).ChildNodes.Item(1).InnerText + " " + zspm.ChildNodes.Item(j).ChildNodes.Item(3).InnerText);
                                            }
                                        }

                                        // As with the other two lists, the entries stay in
                                        // response order, so the order of rows in zspmGrid is the
                                        // order the user sees in column 9.
                                        itemzspmlist.AddRange(itemzspmlist1);


                                        FarPoint.Win.Spread.CellType.ComboBoxCellType ctzspm = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                                        ctzspm.ItemData = itemzspmlist.ToArray();
                                        ctzspm.Items = itemzspmlist.ToArray();
                                        ctzspm.Editable = false;
                                        // Column 9 is the last combo set. From here on, any
                                        // failure leaves all three combo columns and both date
                                        // columns already replaced.
                                        view.Cells[row, 9].CellType = ctzspm;

                                        /////委托公司信息
                                        XmlDocument portsdom = new XmlDocument();
                                        // These four values start empty on every Enter press and
                                        // are filled only from the service response. A tag missing
                                        // from the response leaves its value as the empty string.
                                        string djxh = "";
                                        string gjmc = "";
                                        string zjlx = "";
                                        string zjhm = "";

                                        // The request template is loaded from a path relative to
                                        // the application's startup folder. Replace swaps every
                                        // occurrence of each placeholder as literal text.
                                        portsdom.Load(System.IO.Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\bdzdjxh.xml"));
                                        // The template is handled as one string so the
                                        // placeholders can be swapped as plain text rather than
                                        // through the XML tree. A template file that cannot be
                                        // found or parsed throws at Load, and the catch reports it
                                        // with the combos already set.
                                        string strSubmit = portsdom.InnerXml.ToString();
                                        // If the template lacks this marker, Replace changes
                                        // nothing and the request goes out without the identifier;
                                        // no check for that is made.
                                        strSubmit = strSubmit.Replace("---nsrsbh---", wtfxh);


                                        // The request period is the current month's start and end,
                                        // as given by TS_SB_Date.
                                        string sSQQQ = TS_SB_Date.MonthStartString;
                                        // Both period strings are read from TS_SB_Date at this
                                        // moment and inserted without reformatting.
                                        string sSQQZ = TS_SB_Date.MonthEndString;
                                        strSubmit = strSubmit.Replace("---sssqq---", sSQQQ);
                                        strSubmit = strSubmit.Replace("---sssqz---", sSQQZ);

                                        // The request body is compressed before submission. A
                                        // false Flag sends control to the else branch, which
                                        // clears columns 4 to 6.
                                        DsResult supuuu = new DsSoap().Submit_Request(DsServiceID.SB_WTDZSBH, SB_CompressStr.Compress(strSubmit), EnumMonthSeasonYear.cs当月);
                                        // Only Flag decides the path. A true Flag with a Value
                                        // that is not XML throws at the parse below, and the catch
                                        // shows the parse error instead of the lookup warning.
                                        if (supuuu.Flag)// 请求成功
                                        {
                                            // Columns 4 to 6 are read here before any of them is
                                            // overwritten, so these strings hold the row's text
                                            // from before this press.
                                            string strSkzt = view.Cells[row, 4].Text.Trim();
                                            string strSkzt1 = view.Cells[row, 5].Text.Trim();
                                            string strSkzt2 = view.Cells[row, 6].Text.Trim();
                                            // The response is parsed into its own document,
                                            // separate from the declare-result document used for
                                            // the combos, so the tag searches below see only this
                                            // response.
                                            XmlDocument xmlsupu = new XmlDocument { InnerXml = supuuu.Value };


                                            // GetElementsByTagName searches the whole response and
                                            // only the first match is used. The indexer returns
                                            // null when there is no match, which is why each list
                                            // is checked before use.
                                            XmlNodeList djxhph = xmlsupu.GetElementsByTagName("djxh");
                                            // djxh is taken from the first djxh element found
                                            // anywhere in the response, whatever its parent. No
                                            // cell is written from it on this path.
                                            if (djxhph[0] != null)
                                            {
                                                djxh = djxhph[0].InnerText;
                                            }

                                            XmlNodeList gjdqmcpu = xmlsupu.GetElementsByTagName("gjdqmc");

                                            // Column 4 is updated only when the response has a
                                            // gjdqmc element and the table has a matching name.
                                            // With either missing, column 4 keeps whatever text it
                                            // had, including text left by an earlier identifier on
                                            // this row.
                                            if (gjdqmcpu[0] != null)
                                            {
                                                gjmc = gjdqmcpu[0].InnerText;

                                                //国家地区
                                                List<TS_BB_DM_Country> lisCountry = BLLFactory.BLLInstance.CreateTS_BB_DM_Country().GetModelListAll();
                                                // The loop does not stop at a match. After the first
                                                // hit, gjmc holds "name|code", so later entries are
                                                // compared against that combined string. Only the
                                                // display name goes into column 4. If nothing
                                                // matches, column 4 keeps its earlier text.
                                                for (int i = 0; i < lisCountry.Count; i++)
                                                {
                                                    // The country table is fetched anew on every press.
                                                    // Equals compares exactly, with case and spacing
                                                    // significant, against both the full name gjmc and
                                                    // the short name gjjc.
                                                    if (lisCountry[i].gjmc.ToString().Equals(gjmc) || lisCountry[i].gjjc.ToString().Equals(gjmc))
                                                    {
                                                        // Example: response text "S" and a table row with
                                                        // gjmc "N", gjjc "S" and gjdm "C" match on the short
                                                        // name; gjmc becomes "N|C" and column 4 shows "N".
                                                        gjmc = lisCountry[i].gjmc.ToString() + "|" + lisCountry[i].gjdm.ToString();
                                                        view.Cells[row, 4].Text = lisCountry[i].gjmc.ToString();


                                                    }
                                                }

                                            }




                                            // Type and number are searched separately, so either
                                            // may be found without the other. A number with no
                                            // type writes nothing, because column 6 is written
                                            // only inside a matched type test.
                                            XmlNodeList fddbrsfzjlxdmpu = xmlsupu.GetElementsByTagName("fddbrsfzjlxdm");



                                            XmlNodeList fddbrsfzjhmpu = xmlsupu.GetElementsByTagName("fddbrsfzjhm");
                                            // The ID number is read before the type, so every type
                                            // branch below can write it.
                                            if (fddbrsfzjhmpu[0] != null)
                                            {
                                                // A missing fddbrsfzjhm tag leaves zjhm empty, so a
                                                // matched type code then writes an empty column 6,
                                                // clearing any number already there.
                                                zjhm = fddbrsfzjhmpu[0].InnerText;
                                            }

                                            // Only the listed type codes write columns 5 and 6.
                                            // Column 5 gets the code, a space and a label, e.g.
                                            // "102 营业执照". An unlisted code leaves both columns
                                            // unchanged.
                                            if (fddbrsfzjlxdmpu[0] != null)
                                            {
                                                // zjlx is the raw element text with no trimming, so
                                                // a code with surrounding spaces or line breaks
                                                // matches none of the tests and leaves columns 5 and
                                                // 6 unchanged.
                                                zjlx = fddbrsfzjlxdmpu[0].InnerText;
                                                // The tests are separate if statements, not else-if,
                                                // so all of them run for every code. Each code has
                                                // one label text; a code tested more than once, such
                                                // as 201, writes the same text each time, so the
                                                // cells end the same as after the first match.
                                                if (zjlx == "100")
                                                {
                                                    // Example: code "100" with ID number "X" gives
                                                    // column 5 "100 单位" and column 6 "X". Column 6 is
                                                    // overwritten even when the row already held a
                                                    // number.
                                                    view.Cells[row, 5].Text = zjlx + " 单位";
                                                    view.Cells[row, 6].Text = zjhm;


                                                }
                                                // The codes 100 to 103 and 199 carry organisation
                                                // labels (unit, organisation code certificate,
                                                // business licence, tax registration certificate,
                                                // other unit document). The codes from 200 onward
                                                // carry personal document labels.
                                                if (zjlx == "101")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 组织机构代码证";
                                                    view.Cells[row, 6].Text = zjhm;
                                                }

                                                if (zjlx == "102")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 营业执照";
                                                    view.Cells[row, 6].Text = zjhm;
                                                }

                                                if (zjlx == "103")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 税务登记证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }

                                                if (zjlx == "199")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 其他单位证件";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }

                                                // Code 200 carries the general label for an
                                                // individual, separate from the specific personal
                                                // document codes from 201 to 236 and 291 and 299.
                                                if (zjlx == "200")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 个人";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }

                                                if (zjlx == "201")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 居民身份证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }

                                                if (zjlx == "201")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 居民身份证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "202")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 军官证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "201")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 居民身份证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "203")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 武警警官证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "201")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 居民身份证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "204")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 士兵证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "205")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 军队离退休干部证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }

                                                if (zjlx == "206")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 残疾人证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "207")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 残疾军人证（1-8级）";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "208")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 外国护照";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                // Codes 208 to 236 carry labels for documents of
                                                // foreign nationals and of Hong Kong, Macao and
                                                // Taiwan residents, and for various other personal
                                                // certificates. Each writes its label the same way,
                                                // so adding a code means adding one more test of
                                                // this shape in all three type blocks of this
                                                // handler.
                                                if (zjlx == "209")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 港澳同胞回乡证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "210")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 港澳居民来往内地通行证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "211")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 台胞证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "212")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 中华人民共和国往来港澳通行证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }

                                                if (zjlx == "213")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 台湾居民来往大陆通行证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "214")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 大陆居民往来台湾通行证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "215")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 外国人居留证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "216")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 外交官证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "217")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 使（领事）馆证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "218")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 海员证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "219")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 香港永久性居民身份证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "220")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 台湾身份证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "221")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 澳门特别行政区永久性居民身份证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "222")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 外国人身份证件";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "223")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 高校毕业生自主创业证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "224")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 就业失业登记证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "225")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 退休证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "226")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 离休证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "227")
                                                {
                                                    // Example: code "227" with number "N" gives column 5
                                                    // "227 中国护照" and column 6 "N". The label after the
                                                    // space is exactly the literal in the test; no table
                                                    // lookup is involved.
                                                    view.Cells[row, 5].Text = zjlx + " 中国护照";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "228")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 城镇退役士兵自谋职业证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "229")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 随军家属身份证明";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "230")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 中国人民解放军军官转业证书";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "231")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 中国人民解放军义务兵退出现役证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "232")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 中国人民解放军士官退出现役证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                // Labels with full-width parentheses, such as the
                                                // one for 233, are written exactly as they appear in
                                                // the literal, so anything that reads column 5 back
                                                // must expect that exact text.
                                                if (zjlx == "233")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 外国人永久居留身份证（外国人永久居留证）";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "234")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 就业创业证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "235")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 香港特别行政区护照";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "236")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 澳门特别行政区护照";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                // 291 and 299 are the last codes tested. After them
                                                // the success branch ends; no cell other than
                                                // columns 4, 5 and 6 is written from the lookup
                                                // response.
                                                if (zjlx == "291")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 医学出生证明";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "299")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 其他个人证件";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                            }
                                        }
                                        else
                                        {
                                            // When the lookup fails, columns 4 to 6 are cleared.
                                            // The combo lists and the dates set above stay in
                                            // place.
                                            MessageEx.ShowWarnMsg(view.SheetName + "未获取到" + wtfxh + "的委托信息，请确认" + wtfxh + "是否具有委托资格");
                                            // The warning is shown first and the cells are blanked
                                            // after it returns. Blanking through empty Text
                                            // removes any country, type or number left on this row
                                            // by an earlier identifier.
                                            view.Cells[row, 4].Text = "";
                                            view.Cells[row, 5].Text = "";
                                            view.Cells[row, 6].Text = "";
                                        }
                                        #endregion
                                    }
                                    else
                                    {
                                        // As in the other branch, yesterday's date is written
                                        // before any query.
                                        view.Cells[row, 11].Value = DateTime.Now.AddDays(-1);
                                        // The non-"91" path stamps the same two dates, so every
                                        // row that reaches a lookup gets them, whatever the
                                        // outcome of the requests.
                                        view.Cells[row, 12].Value = DateTime.Now.AddDays(-1);
                                        #region 委托方企业所得税
                                        // If PublicInfo.Sys_Comp is null, reading NSRSBH in the
                                        // next step throws and the catch shows the message, after
                                        // columns 11 and 12 have already been stamped.
                                        Sys_Comp nsrx = PublicInfo.Sys_Comp;
                                        // Here the choice lists are queried with the logged-in
                                        // company's NSRSBH, not the typed identifier. The party
                                        // lookup below still uses the typed identifier.
                                        string resXml = QueryWtdzDeclareResult(nsrx.NSRSBH);
                                        // From here to the combo of column 9 the steps match the
                                        // "91" path line for line. A change to list building must
                                        // be made in both places for the two paths to offer the
                                        // same kind of entries.
                                        DsResult result = new DsResult { Flag = true, Value = resXml };
                                        XmlDocument xmldom = new XmlDocument { InnerXml = result.Value };
                                        byte[] data = System.Text.Encoding.UTF8.GetBytes(xmldom.InnerXml);
                                        XmlNode zsxm = XmlOpr.GetNodeByPath(xmldom, "taxML/zsxmGrid");
                                        XmlNode zspm = XmlOpr.GetNodeByPath(xmldom, "taxML/zspmGrid");
                                        XmlNode zszm = XmlOpr.GetNodeByPath(xmldom, "taxML/zszmGrid");
                                        XmlNode hy = XmlOpr.GetNodeByPath(xmldom, "taxML/hyGrid");
                                        //行业执照名细



                                        List<string> itemhylist = new List<string>();
                                        List<string> itemhylist1 = new List<string>();
                                        if (hy.InnerXml != "" || hy != null)
                                        {
                                            int hys = hy.ChildNodes.Count;
                                        }
                                        for (int j = 0; j < hy.ChildNodes.Count; j++)
                                        {
                                            // Because the query key is the company's own NSRSBH,
                                            // every row that takes this path is offered lists from
                                            // the same query. Two such rows differ only if the
                                            // service answers differently between presses.
                                            if (!itemhylist1.Contains(hy.ChildNodes.Item(j).ChildNodes.Item(0).InnerText + " " + hy.ChildNodes.Item(j).ChildNodes.Item(1).InnerText))
                                            {
                                                itemhylist1.Add(hy.ChildNodes.Item(j).ChildNodes.Item(0).InnerText + " " + hy.ChildNodes.Item(j).ChildNodes.Item(1).InnerText);
                                            }
                                        }

                                        itemhylist.AddRange(itemhylist1);


                                        FarPoint.Win.Spread.CellType.ComboBoxCellType cthy = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                                        cthy.ItemData = itemhylist.ToArray();
                                        cthy.Items = itemhylist.ToArray();
                                        cthy.Editable = false;
                                        // A new ComboBoxCellType is created on each press for each
                                        // of the three cells, so cell types are never shared
                                        // between rows.
                                        view.Cells[row, 7].CellType = cthy;
                                        List<string> itemzszmlist = new List<string>();
                                        List<string> itemzszmlist1 = new List<string>();
                                        if (zsxm.InnerXml != "" || zsxm != null)
                                        {
                                            int zszmm = zsxm.ChildNodes.Count;
                                        }
                                        for (int j = 0; j < zsxm.ChildNodes.Count; j++)
                                        {
                                            if (!itemzszmlist1.Contains(zsxm.ChildNodes.Item(j).ChildNodes.Item(0).InnerText + " " + zsxm.ChildNodes.Item(j).ChildNodes.Item(1).InnerText))
                                            {
                                                itemzszmlist1.Add(zsxm.ChildNodes.Item(j).ChildNodes.Item(0).InnerText + " " + zsxm.ChildNodes.Item(j).ChildNodes.Item(1).InnerText);
                                            }
                                        }

                                        itemzszmlist.AddRange(itemzszmlist1);


                                        FarPoint.Win.Spread.CellType.ComboBoxCellType ctzszm = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                                        ctzszm.ItemData = itemzszmlist.ToArray();
                                        ctzszm.Items = itemzszmlist.ToArray();
                                        ctzszm.Editable = false;
                                        view.Cells[row, 8].CellType = ctzszm;
                                        List<string> itemzspmlist = new List<string>();
                                        List<string> itemzspmlist1 = new List<string>();
                                        if (zspm.InnerXml != "" || zspm != null)
                                        {
                                            int zsxmm = zspm.ChildNodes.Count;
                                        }
                                        // zspmGrid uses children 1 and 3 here too, so a short row
                                        // throws at the same point as in the "91" path, after
                                        // columns 7 and 8 are set.
                                        for (int j = 0; j < zspm.ChildNodes.Count; j++)
                                        {
                                            if (!itemzspmlist1.Contains(zspm.ChildNodes.Item(j).ChildNodes.Item(1).InnerText + " " + zspm.ChildNodes.Item(j).ChildNodes.Item(3).InnerText))
                                            {
                                                itemzspmlist1.Add(zspm.ChildNodes.Item(j).ChildNodes.Item(1).InnerText + " " + zspm.ChildNodes.Item(j).ChildNodes.Item(3).InnerText);
                                            }
                                        }

                                        itemzspmlist.AddRange(itemzspmlist1);


                                        FarPoint.Win.Spread.CellType.ComboBoxCellType ctzspm = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                                        ctzspm.ItemData = itemzspmlist.ToArray();
                                        ctzspm.Items = itemzspmlist.ToArray();
                                        ctzspm.Editable = false;
                                        // After this line the non-"91" path has replaced the same
                                        // three combos as the other path, built from the company
                                        // query rather than from the typed identifier.
                                        view.Cells[row, 9].CellType = ctzspm;

                                        /////委托公司信息
                                        XmlDocument portsdom = new XmlDocument();
                                        string djxh = "";
                                        string gjmc = "";
                                        string zjlx = "";
                                        string zjhm = "";

                                        // The lookup request is built from the same template,
                                        // markers and period as in the "91" path, so for a given
                                        // identifier both paths send the same request text.
                                        portsdom.Load(System.IO.Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\bdzdjxh.xml"));
                                        string strSubmit = portsdom.InnerXml.ToString();
                                        // The party lookup is keyed on the typed identifier, the
                                        // same as in the "91" branch.
                                        strSubmit = strSubmit.Replace("---nsrsbh---", wtfxh);


                                        string sSQQQ = TS_SB_Date.MonthStartString;
                                        string sSQQZ = TS_SB_Date.MonthEndString;
                                        strSubmit = strSubmit.Replace("---sssqq---", sSQQQ);
                                        strSubmit = strSubmit.Replace("---sssqz---", sSQQZ);

                                        // Same service and period as the "91" branch. A false Flag
                                        // opens the registration dialog instead of showing a
                                        // warning.
                                        DsResult supuuu = new DsSoap().Submit_Request(DsServiceID.SB_WTDZSBH, SB_CompressStr.Compress(strSubmit), EnumMonthSeasonYear.cs当月);
                                        // On success the cell updates follow the "91" path
                                        // exactly. Only the failure case, handled in the else
                                        // below, differs between the two paths.
                                        if (supuuu.Flag)// 请求成功
                                        {
                                            string strSkzt = view.Cells[row, 4].Text.Trim();
                                            string strSkzt1 = view.Cells[row, 5].Text.Trim();
                                            string strSkzt2 = view.Cells[row, 6].Text.Trim();
                                            // A true Flag with a Value that is not well-formed XML
                                            // throws here, so the catch, not the registration
                                            // dialog, handles that case.
                                            XmlDocument xmlsupu = new XmlDocument { InnerXml = supuuu.Value };


                                            XmlNodeList djxhph = xmlsupu.GetElementsByTagName("djxh");
                                            // The registration number goes into djxh on this path
                                            // too. The cells written afterwards are columns 4 to 6
                                            // only.
                                            if (djxhph[0] != null)
                                            {
                                                djxh = djxhph[0].InnerText;
                                            }

                                            XmlNodeList gjdqmcpu = xmlsupu.GetElementsByTagName("gjdqmc");
                                            if (gjdqmcpu[0] != null)
                                            {
                                                gjmc = gjdqmcpu[0].InnerText;
                                                //国家地区
                                                List<TS_BB_DM_Country> lisCountry = BLLFactory.BLLInstance.CreateTS_BB_DM_Country().GetModelListAll();
                                                for (int i = 0; i < lisCountry.Count; i++)
                                                {
                                                    // Country matching is the same as on the other path:
                                                    // exact comparison against full and short names,
                                                    // with gjmc turning into the "name|code" form after
                                                    // the first hit.
                                                    if (lisCountry[i].gjmc.ToString().Equals(gjmc) || lisCountry[i].gjjc.ToString().Equals(gjmc))
                                                    {
                                                        gjmc = lisCountry[i].gjmc.ToString() + "|" + lisCountry[i].gjdm.ToString();
                                                        view.Cells[row, 4].Text = lisCountry[i].gjmc.ToString();


                                                    }
                                                }

                                            }




                                            // The type and number tags are the same fddbr names
                                            // read on the "91" path, so both paths expect the same
                                            // response shape.
                                            XmlNodeList fddbrsfzjlxdmpu = xmlsupu.GetElementsByTagName("fddbrsfzjlxdm");



                                            XmlNodeList fddbrsfzjhmpu = xmlsupu.GetElementsByTagName("fddbrsfzjhm");
                                            if (fddbrsfzjhmpu[0] != null)
                                            {
                                                // zjhm keeps the empty string when the number tag is
                                                // missing, so a matched type then empties column 6.
                                                zjhm = fddbrsfzjhmpu[0].InnerText;
                                            }

                                            if (fddbrsfzjlxdmpu[0] != null)
                                            {
                                                // As on the other path, the untrimmed text must
                                                // equal one of the listed codes exactly for columns
                                                // 5 and 6 to change.
                                                zjlx = fddbrsfzjlxdmpu[0].InnerText;
                                                if (zjlx == "100")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 单位";
                                                    view.Cells[row, 6].Text = zjhm;
                                                }
                                                if (zjlx == "101")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 组织机构代码证";
                                                    view.Cells[row, 6].Text = zjhm;
                                                }

                                                if (zjlx == "102")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 营业执照";
                                                    view.Cells[row, 6].Text = zjhm;
                                                }

                                                if (zjlx == "103")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 税务登记证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }

                                                if (zjlx == "199")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 其他单位证件";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }

                                                // The codes and labels here repeat those of the "91"
                                                // path. Keeping the three label lists identical
                                                // keeps column 5 consistent whichever path filled
                                                // the row.
                                                if (zjlx == "200")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 个人";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }

                                                if (zjlx == "201")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 居民身份证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }

                                                if (zjlx == "201")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 居民身份证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "202")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 军官证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "201")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 居民身份证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "203")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 武警警官证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "201")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 居民身份证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "204")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 士兵证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "205")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 军队离退休干部证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }

                                                if (zjlx == "206")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 残疾人证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                // Example: code "207" writes the label with
                                                // full-width parentheses and digits, "207
                                                // 残疾军人证（1-8级）", exactly as typed in the literal.
                                                if (zjlx == "207")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 残疾军人证（1-8级）";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "208")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 外国护照";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "209")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 港澳同胞回乡证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "210")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 港澳居民来往内地通行证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "211")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 台胞证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "212")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 中华人民共和国往来港澳通行证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }

                                                if (zjlx == "213")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 台湾居民来往大陆通行证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "214")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 大陆居民往来台湾通行证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "215")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 外国人居留证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "216")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 外交官证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "217")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 使（领事）馆证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "218")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 海员证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "219")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 香港永久性居民身份证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "220")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 台湾身份证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "221")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 澳门特别行政区永久性居民身份证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "222")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 外国人身份证件";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "223")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 高校毕业生自主创业证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "224")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 就业失业登记证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "225")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 退休证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "226")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 离休证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "227")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 中国护照";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "228")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 城镇退役士兵自谋职业证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "229")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 随军家属身份证明";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "230")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 中国人民解放军军官转业证书";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "231")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 中国人民解放军义务兵退出现役证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "232")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 中国人民解放军士官退出现役证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "233")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 外国人永久居留身份证（外国人永久居留证）";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "234")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 就业创业证";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "235")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 香港特别行政区护照";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "236")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 澳门特别行政区护照";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                if (zjlx == "291")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 医学出生证明";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                                // 299 closes this list. A code outside it leaves
                                                // columns 5 and 6 holding their previous text, while
                                                // column 4 may already have changed above.
                                                if (zjlx == "299")
                                                {
                                                    view.Cells[row, 5].Text = zjlx + " 其他个人证件";
                                                    view.Cells[row, 6].Text = zjhm;

                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The registration dialog opens with the typed
                                            // identifier. XM and Gb are read only after the modal
                                            // dialog closes.
                                            frmTS_Compzrrdj frm = new frmTS_Compzrrdj();
                                            frm.XmlStr = wtfxh;
                                            // The return value of ShowDialog is not read, so
                                            // closing the dialog by any means continues into the
                                            // registration steps, steered only by the dialog's Gb
                                            // value.
                                            frm.ShowDialog();
                                            // XM is converted with ToString here and again in the
                                            // marker fill below; nothing changes it in between, so
                                            // both conversions give the same text.
                                            string bb = frm.XM.ToString();

                                            XmlDocument zrrdjdom = new XmlDocument();
                                            // The registration template lives under
                                            // TaxService\SBMB\WTDZSK, a different folder from the
                                            // lookup template under OnlineDeclare\SBMBG3. A
                                            // missing or unparsable file throws at Load, and the
                                            // catch shows it.
                                            zrrdjdom.Load(System.IO.Path.Combine(Application.StartupPath, "TaxService\\SBMB\\WTDZSK\\zrrdj.xml"));
                                            string strZrrdjSubmit = zrrdjdom.InnerXml.ToString();
                                            // The typed identifier fills the ID-number
                                            // placeholder, and the name comes from the dialog.
                                            strZrrdjSubmit = strZrrdjSubmit.Replace("---sfzjhm---", wtfxh);
                                            // The period markers are filled only inside the Gb
                                            // test below. When Gb is "1" the request text is built
                                            // but never sent.
                                            strZrrdjSubmit = strZrrdjSubmit.Replace("---xm---",  frm.XM.ToString());

                                            // When Gb is "1", no registration request is sent and
                                            // columns 4 to 6 keep their earlier contents.
                                            if (frm.Gb.ToString() != "1")
                                            {
                                                // The period strings are read again from TS_SB_Date
                                                // rather than carried over, and written into the
                                                // registration request the same way as into the
                                                // lookup request.
                                                sSQQQ = TS_SB_Date.MonthStartString;
                                                sSQQZ = TS_SB_Date.MonthEndString;
                                                strZrrdjSubmit = strZrrdjSubmit.Replace("---sssqq---", sSQQQ);
                                                strZrrdjSubmit = strZrrdjSubmit.Replace("---sssqz---", sSQQZ);
                                                // This registration call uses a service ID string
                                                // literal rather than a DsServiceID member.
                                                DsResult zrrdjResult = new DsSoap().Submit_Request("SJJZ.DJ.BCZRRGJXXJJDJFW.Commom", SB_CompressStr.Compress(strZrrdjSubmit), EnumMonthSeasonYear.cs当月);
                                                // Only the registration Flag is checked. On success
                                                // the response is parsed into its own document; no
                                                // lookup response exists on this path, since it runs
                                                // only after the lookup failed.
                                                if (zrrdjResult.Flag)// 请求成功
                                                {
                                                    XmlDocument xmlsupu = new XmlDocument { InnerXml = zrrdjResult.Value };

                                                    // Here djxh is the text of the first child of the
                                                    // first djxh element. If there is no djxh element,
                                                    // Item(0) returns null, the next line throws, and
                                                    // the catch ends the handler with a warning.
                                                    XmlNodeList djxhph = xmlsupu.GetElementsByTagName("djxh");
                                                    XmlNode djxhnode = djxhph.Item(0);
                                                    // When the djxh element holds plain text, its first
                                                    // child is that text node and djxh gets the
                                                    // element's text; when it wraps child elements, only
                                                    // the first one's text is kept. An empty djxh
                                                    // element has no child, so Item(0) returns null and
                                                    // this line throws into the catch, with columns 4 to
                                                    // 6 untouched.
                                                    djxh = djxhnode.ChildNodes.Item(0).InnerText;

                                                    //设置税款信息
                                                    string strSkzt = view.Cells[row, 4].Text.Trim();
                                                    string strSkzt1 = view.Cells[row, 5].Text.Trim();
                                                    string strSkzt2 = view.Cells[row, 6].Text.Trim();

                                                    // Country is fixed to this name and then resolved
                                                    // through the same table lookup. Column 4 is written
                                                    // only if the table holds a matching full or short
                                                    // name.
                                                    gjmc = "中华人民共和国";

                                                    //国家地区
                                                    List<TS_BB_DM_Country> lisCountry = BLLFactory.BLLInstance.CreateTS_BB_DM_Country().GetModelListAll();
                                                    // Unlike the lookup paths, the country name here
                                                    // does not come from the response, so a matching
                                                    // table row updates column 4 on every successful
                                                    // registration.
                                                    for (int i = 0; i < lisCountry.Count; i++)
                                                    {
                                                        if (lisCountry[i].gjmc.ToString().Equals(gjmc) || lisCountry[i].gjjc.ToString().Equals(gjmc))
                                                        {
                                                            gjmc = lisCountry[i].gjmc.ToString() + "|" + lisCountry[i].gjdm.ToString();
                                                            // Column 4 receives the table's full name. If the
                                                            // table lists this country under neither name,
                                                            // column 4 keeps its previous text.
                                                            view.Cells[row, 4].Text = lisCountry[i].gjmc.ToString();


                                                        }
                                                    }



                                                    //查找证件类型
                                                    XmlNodeList sfzjlx_dmph = xmlsupu.GetElementsByTagName("sfzjlx_dm");
                                                    // The registration response uses the tag names
                                                    // sfzjlx_dm and sfzjhm, not the fddbr tags read from
                                                    // the lookup response.
                                                    XmlNodeList sfzjhmph = xmlsupu.GetElementsByTagName("sfzjhm");
                                                    // The registration response is searched for sfzjhm
                                                    // before the type test, so the number is ready for
                                                    // whichever type matches. A missing sfzjhm leaves
                                                    // zjhm empty, and a matched type then empties column
                                                    // 6.
                                                    if (sfzjhmph[0] != null)
                                                    {
                                                        zjhm = sfzjhmph[0].InnerText;
                                                    }

                                                    if (sfzjlx_dmph[0] != null)
                                                    {
                                                        // The type code comes untrimmed from sfzjlx_dm and
                                                        // is matched against the same code list and labels
                                                        // used for the lookup response.
                                                        zjlx = sfzjlx_dmph[0].InnerText;
                                                        if (zjlx == "100")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 单位";
                                                            view.Cells[row, 6].Text = zjhm;


                                                        }
                                                        if (zjlx == "101")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 组织机构代码证";
                                                            view.Cells[row, 6].Text = zjhm;
                                                        }

                                                        if (zjlx == "102")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 营业执照";
                                                            view.Cells[row, 6].Text = zjhm;
                                                        }

                                                        if (zjlx == "103")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 税务登记证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }

                                                        if (zjlx == "199")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 其他单位证件";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }

                                                        // Example: a registration response with sfzjlx_dm
                                                        // "200" and sfzjhm "X" leaves column 5 reading "200
                                                        // 个人" and column 6 reading "X".
                                                        if (zjlx == "200")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 个人";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }

                                                        if (zjlx == "201")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 居民身份证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }

                                                        if (zjlx == "201")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 居民身份证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "202")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 军官证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "201")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 居民身份证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        // The codes tested on the registration path match
                                                        // those of the lookup paths one for one, including
                                                        // the repeated 201 tests, so all three blocks give
                                                        // the same column 5 text for the same code.
                                                        if (zjlx == "203")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 武警警官证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "201")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 居民身份证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "204")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 士兵证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "205")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 军队离退休干部证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }

                                                        if (zjlx == "206")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 残疾人证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "207")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 残疾军人证（1-8级）";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "208")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 外国护照";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "209")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 港澳同胞回乡证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "210")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 港澳居民来往内地通行证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "211")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 台胞证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "212")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 中华人民共和国往来港澳通行证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }

                                                        if (zjlx == "213")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 台湾居民来往大陆通行证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "214")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 大陆居民往来台湾通行证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "215")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 外国人居留证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "216")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 外交官证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "217")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 使（领事）馆证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "218")
                                                        {
                                                            // Example: sfzjlx_dm "218" with sfzjhm "N" gives
                                                            // column 5 "218 海员证" and column 6 "N".
                                                            view.Cells[row, 5].Text = zjlx + " 海员证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "219")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 香港永久性居民身份证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "220")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 台湾身份证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "221")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 澳门特别行政区永久性居民身份证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "222")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 外国人身份证件";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "223")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 高校毕业生自主创业证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "224")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 就业失业登记证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "225")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 退休证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "226")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 离休证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "227")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 中国护照";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "228")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 城镇退役士兵自谋职业证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "229")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 随军家属身份证明";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "230")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 中国人民解放军军官转业证书";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "231")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 中国人民解放军义务兵退出现役证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "232")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 中国人民解放军士官退出现役证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "233")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 外国人永久居留身份证（外国人永久居留证）";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "234")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 就业创业证";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "235")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 香港特别行政区护照";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "236")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 澳门特别行政区护照";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        if (zjlx == "291")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 医学出生证明";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                        // 299 is the last code tested on the registration
                                                        // path. After these tests the success branch ends;
                                                        // no further cells are written and no message is
                                                        // shown.
                                                        if (zjlx == "299")
                                                        {
                                                            view.Cells[row, 5].Text = zjlx + " 其他个人证件";
                                                            view.Cells[row, 6].Text = zjhm;

                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A failed registration shows the raw response value
                                                    // as the warning and exits. Columns 4 to 6 are left
                                                    // untouched.
                                                    MessageEx.ShowWarnMsg(zrrdjResult.Value);
                                                    // This return leaves the whole handler from inside
                                                    // the try, so the combos in columns 7 to 9 and the
                                                    // dates in columns 11 and 12 stay in place. The
                                                    // message box shows the service's response value as
                                                    // it is, whatever it holds.
                                                    return;
                                                }
                                            }

                                        }
                                        #endregion
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Only the exception's Message text reaches the user; its type and
                                // stack trace are discarded, and control then leaves the handler.
                                MessageEx.ShowWarnMsg(ex.Message);
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
