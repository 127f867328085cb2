/*
 * Fills in related fields on a two-sheet spreadsheet form when a cell is clicked, choosing what to
 * do from the active sheet's Tag and the clicked column. On the sheet tagged 1501, a click on
 * column 0, 1 or 2 of a data row fetches the linked-code XML for the logged-in company and copies
 * the matching industry, tax category and tax item texts into the row's other columns. On the
 * sheet tagged 1502, a click on column 4 opens a country picker. A click on column 1, once column
 * 0 holds an ID, builds three pick lists for columns 7 to 9, then queries the entrustment record
 * for that ID and writes the country, document type and document number into columns 4 to 6. When
 * that query fails for an ID without the "91" prefix, a registration dialog and a second request
 * take its place. The handler keeps no fields of its own; its results are the cells and cell types
 * of the clicked row, and in one case the enabled state of the declare button.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using System.IO;
using System.Xml;
using Pelbevio.eTax.TaxService.ClassLib;
using frmTS_Compzrrdj = Pelbevio.eTax.OnlineDeclare.Forms.frmOD_Compzrrdj;
using Pelbevio.eTax.TaxService.BLL;
using Ionic.Zip;
using FarPoint.Excel;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 委托征收款划缴明细表
    /// </summary>
    public partial class frmTS_WTDZSK : Form
    {
        #region 事件
        /// <summary>
        /// 单元格被单击时触动的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // The sheet is looked up once per click. Reads, row bounds and the Tag tests use this
            // reference, while every write below goes back through fpSpread1.ActiveSheet.
            SheetView sheet = this.fpSpread1.ActiveSheet;
            #region 申报表
            // The handler branches on the active sheet's Tag, which must hold a boxed int. A null
            // or non-int Tag makes this cast throw before any try block is entered.
            if ((int)sheet.Tag == 1501)
            {
                // One try wraps all three column handlers of this sheet, so a throw in any of them
                // ends the click at the catch below.
                try
                {
                    // With a null event argument nothing on this sheet is read or written, because
                    // e.Row and e.Column are only touched inside this check.
                    if (e != null)
                    {
                        //纳税人识别号
                        string nsrsbh = sheet.Cells[2, 3].Text.Trim();
                        // The header cell at row 2, column 3 acts as a gate. Until it holds text,
                        // clicks on columns 0, 1 and 2 do nothing and no lookup is made.
                        if (nsrsbh != "" && nsrsbh != null)
                        {
                            // Sys_Comp is the company record shared through PublicInfo. If it is
                            // null, the next line throws and the catch logs the exception.
                            Sys_Comp model = PublicInfo.Sys_Comp;
                            // The ID read from the sheet only decides whether to go on. The lookup
                            // below always uses the logged-in company's NSRSBH, not the text in
                            // the cell.
                            nsrsbh = model.NSRSBH.ToString();
                            //行业代码
                            if (e.Column == 0 && (e.Row >= 5 && e.Row < sheet.RowCount-7))
                            {
                                // The data rows run from row 5 up to, but not including, RowCount
                                // - 7. With RowCount 20, rows 5 to 12 react and the last seven
                                // rows do not. The same bounds are repeated in the column-1 and
                                // column-2 handlers.
                                string strzs = sheet.Cells[e.Row, 0].Text.Trim();
                                // An empty cell returns without calling QueryWtdzDeclareResult, so
                                // a click on a blank row costs no request.
                                if (!string.IsNullOrEmpty(strzs))
                                {
                                    // The linked-code result is fetched and parsed again on every
                                    // qualifying click. All three column handlers read the same
                                    // three grids from it: zspmGrid, zsxmGrid and hyGrid.
                                    string xmlDataSet = QueryWtdzDeclareResult(nsrsbh);//一级关联多级
                                    // The string is wrapped with Flag set to true and is never
                                    // checked. Malformed XML throws on the next line and is caught
                                    // by the handler below.
                                    DsResult dsSoap = new DsResult { Flag = true, Value = xmlDataSet };
                                    // Assigning InnerXml parses the whole string into a fresh
                                    // document, so nothing from an earlier click is reused.
                                    XmlDocument xmldoc11 = new XmlDocument { InnerXml = dsSoap.Value };

                                    // Each grid is read as a list of row nodes whose fields are
                                    // addressed by child position, not by element name. Renaming
                                    // the fields in the XML changes nothing here, but reordering
                                    // them changes which text lands in which cell.
                                    var zspm = XmlOpr.GetNodeByPath(xmldoc11, "taxML/zspmGrid");
                                    // Only zspmGrid is searched. zsxmGrid is reached by the
                                    // position of the matching zspm row and is never searched on
                                    // its own.
                                    var zsxm = XmlOpr.GetNodeByPath(xmldoc11, "taxML/zsxmGrid");

                                    // Every matching zspm row writes into the cells, so when
                                    // several rows match, the last one wins.
                                    for (int i = 0; i < zspm.ChildNodes.Count; i++)
                                    {

                                        // The first four characters of the clicked text are
                                        // matched against child 2 of each zspm row, the industry
                                        // code. For example, "1234 something" compares "1234".
                                        // Text shorter than four characters throws, and the
                                        // exception is caught and logged below.
                                        if (strzs.Substring(0, 4).ToString() == zspm.ChildNodes.Item(i).ChildNodes.Item(2).InnerText)
                                        {
                                            // zsxmGrid is read with the same index i as zspmGrid.
                                            // This assumes row i of both grids describes the same
                                            // item.
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 1].Value = zsxm.ChildNodes.Item(i).ChildNodes.Item(0).InnerText +
                                                                                                " " +
                                                                                                zsxm.ChildNodes.Item(i).ChildNodes.Item(1).InnerText;
                                            // Column 2 becomes "code name", built from children 1
                                            // and 3 of the zspm row.
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 2].Value = zspm.ChildNodes.Item(i).ChildNodes.Item(1).InnerText +
                                                                                               " " +
                                                                                                zspm.ChildNodes.Item(i).ChildNodes.Item(3).InnerText;
                                            // Column 6 receives child 4 of the matching zspm row.
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = zspm.ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                                        }

                                    }

                                }
                            }
                            //征收项目代码
                            if (e.Column == 1 && (e.Row >= 5 && e.Row<sheet.RowCount-7))
                            {
                                // Column 1 holds "code name" text, and only its leading code is
                                // compared below.
                                string strzsxm = sheet.Cells[e.Row, 1].Text.Trim();
                                // As in the column-0 handler, a blank cell skips the lookup
                                // entirely.
                                if (!string.IsNullOrEmpty(strzsxm))
                                {
                                    // The lookup is keyed by the company ID from Sys_Comp, so
                                    // every row on the sheet works from the same grids.
                                    string xmlDataSet = QueryWtdzDeclareResult(nsrsbh);//一级关联多级
                                    DsResult dsSoap = new DsResult { Flag = true, Value = xmlDataSet };
                                    XmlDocument xmldoc11 = new XmlDocument { InnerXml = dsSoap.Value };

                                    // This handler needs zspmGrid for the match and hyGrid for the
                                    // industry name. zsxmGrid is not read because the clicked
                                    // column already holds the tax category.
                                    var zspm = XmlOpr.GetNodeByPath(xmldoc11, "taxML/zspmGrid");
                                    var hy = XmlOpr.GetNodeByPath(xmldoc11, "taxML/hyGrid");

                                    // Columns 0, 2 and 6 are rewritten and column 1 is left as
                                    // clicked. For a cell reading "10101 name", only "10101" is
                                    // compared, so any text whose first five characters equal a
                                    // zspm child 0 is accepted.
                                    for (int i = 0; i < zspm.ChildNodes.Count; i++)
                                    {
                                        // hymc is reset for each zspm row. If no hyGrid entry
                                        // matches, column 0 ends up as the code followed by a
                                        // single space.
                                        string hymc = ""; //获取行业名称
                                        // The first five characters of the column-1 text are
                                        // matched against child 0 of the zspm row.
                                        if (strzsxm.Substring(0,5).ToString() == zspm.ChildNodes.Item(i).ChildNodes.Item(0).InnerText)
                                        {
                                            // The industry name is found by matching hyGrid child
                                            // 0 to the zspm industry code. The last matching hy
                                            // row wins.
                                            for (int k = 0; k < hy.ChildNodes.Count; k++)
                                            {
                                                // The inner scan covers every hyGrid row for each
                                                // matching zspm row, so the work grows with the
                                                // product of the two grid sizes.
                                                if (hy.ChildNodes.Item(k).ChildNodes.Item(0).InnerText ==
                                                    zspm.ChildNodes.Item(i).ChildNodes.Item(2).InnerText)
                                                {
                                                    // Child 1 of the hy row supplies the industry name.
                                                    // Child 0 is used only for the comparison.
                                                    hymc = hy.ChildNodes.Item(k).ChildNodes.Item(1).InnerText;
                                                }
                                            }

                                            // Column 0 is written back as "industry code + space +
                                            // industry name", the same shape the column-0 handler
                                            // reads.
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 0].Value = zspm.ChildNodes.Item(i).ChildNodes.Item(2).InnerText +
                                                                                                " " +
                                                                                                 hymc;
                                            // Column 2 gets the same "code name" text that the
                                            // column-0 handler writes, so a row filled from either
                                            // column looks the same in column 2.
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 2].Value = zspm.ChildNodes.Item(i).ChildNodes.Item(1).InnerText +
                                                                                               " " +
                                                                                                zspm.ChildNodes.Item(i).ChildNodes.Item(3).InnerText;
                                            // Column 6 is overwritten on every match, so a later
                                            // matching zspm row replaces the value from an earlier
                                            // one.
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = zspm.ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                                        }

                                    }

                                }

                            }
                            //征收品目代码
                            if (e.Column == 2 && (e.Row >= 5 && e.Row < sheet.RowCount-7))
                            {
                                // Column 2 holds the tax item text; the nine-character prefix
                                // below is its code.
                                string strzsxm = sheet.Cells[e.Row, 2].Text.Trim();
                                // A blank cell ends the click without a lookup, as in the other
                                // two handlers.
                                if (!string.IsNullOrEmpty(strzsxm))
                                {
                                    // This is a separate fetch and parse. The three handlers share
                                    // no parsed state, so a click on column 2 repeats the full
                                    // request.
                                    string xmlDataSet = QueryWtdzDeclareResult(nsrsbh);//一级关联多级
                                    DsResult dsSoap = new DsResult { Flag = true, Value = xmlDataSet };
                                    XmlDocument xmldoc11 = new XmlDocument { InnerXml = dsSoap.Value };

                                    var zspm = XmlOpr.GetNodeByPath(xmldoc11, "taxML/zspmGrid");
                                    var hy = XmlOpr.GetNodeByPath(xmldoc11, "taxML/hyGrid");
                                    // All three grids are needed here because this handler
                                    // rewrites column 0 from hyGrid, column 1 from zsxmGrid and
                                    // column 6 from zspmGrid.
                                    var zsxm = XmlOpr.GetNodeByPath(xmldoc11, "taxML/zsxmGrid");

                                    // Columns 0, 1 and 6 are rewritten and column 2 is kept. For a
                                    // cell such as "101010101 name", the first nine characters,
                                    // "101010101", are compared with child 1 of each zspm row.
                                    for (int i = 0; i < zspm.ChildNodes.Count; i++)
                                    {

                                        // hymc is declared inside the loop, so an industry name
                                        // found for one zspm row never carries over to the next.
                                        string hymc = ""; //获取行业名称
                                        // The first nine characters are matched against child 1 of
                                        // the zspm row. Shorter text throws and is logged below.
                                        if (strzsxm.Substring(0,9).ToString() == zspm.ChildNodes.Item(i).ChildNodes.Item(1).InnerText)
                                        {
                                            // This is the same nested scan as in the column-1
                                            // handler. It matches hyGrid child 0 to the industry
                                            // code in zspm child 2.
                                            for (int k = 0; k < hy.ChildNodes.Count; k++)
                                            {
                                                if (hy.ChildNodes.Item(k).ChildNodes.Item(0).InnerText ==
                                                    zspm.ChildNodes.Item(i).ChildNodes.Item(2).InnerText)
                                                {
                                                    hymc = hy.ChildNodes.Item(k).ChildNodes.Item(1).InnerText;
                                                }
                                            }

                                            // Column 0 ends with a trailing space only when no hy
                                            // row supplied a name.
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 0].Value = zspm.ChildNodes.Item(i).ChildNodes.Item(2).InnerText +
                                                                                                " " +
                                                                                                 hymc;
                                            // As in the column-0 handler, zsxmGrid is read by the
                                            // same index as zspmGrid, so the two grids must stay
                                            // row-aligned.
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 1].Value = zsxm.ChildNodes.Item(i).ChildNodes.Item(0).InnerText +
                                                                                                " " +
                                                                                                zsxm.ChildNodes.Item(i).ChildNodes.Item(1).InnerText;
                                            // Column 6 again takes child 4 of the matched zspm
                                            // row, the same field the other two handlers use.
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = zspm.ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                                        }

                                    }

                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {

                    // Any failure in the three lookups is logged and the click is dropped. Cells
                    // written before the failure keep their new values.
                    Log.Error(ex);
                    // The return leaves the handler at once. Because the Tag is 1501 here, the
                    // sheet 1502 section would not run in any case.
                    return;
                }


            }
            #endregion
            #region 委托代征明细
            // Detail sheet: clicks here open the country picker or fill the entrustment details
            // for a row.
            if ((int)sheet.Tag == 1502)
            {
                //打开国家列表

                if (e.Column == 4 && (e.Row >= 4 && e.Row < sheet.RowCount - 2))
                {
                    // ShowDialog blocks until the picker closes, so the cell is filled before the
                    // handler returns.
                    frmTS_BB_DM_Country frm = new frmTS_BB_DM_Country(this.fpSpread1, e.Row, e.Column);
                    // Owner ties the picker to this form, so the picker stays above it while open.
                    // The picker is given the spread control and the clicked row and column.
                    frm.Owner = this;
                    // After the dialog closes, the column-1 check below cannot match because the
                    // clicked column is 4.
                    frm.ShowDialog();
                }
                // 经征税项目代码
                if (e.Column == 1 && (e.Row >= 4 && e.Row <= sheet.RowCount - 1))
                {
                    // Column 1 reacts on rows 4 through the last row, while column 4 stops two
                    // rows earlier. With RowCount 10, column 1 reacts on rows 4 to 9 and column 4
                    // on rows 4 to 7. The catch at the end is empty, so any failure in here ends
                    // the click silently, and cells already written keep their new values.
                    try
                    {
                        // Column 0 of the clicked row holds the ID being entered for that row. An
                        // empty cell skips everything below.
                        string nsrsbh11 = sheet.Cells[e.Row, 0].Text.Trim();
                        // The ID cell is checked before anything is fetched. A click on column 1
                        // in a row whose column 0 is empty leaves the whole row unchanged,
                        // including its dropdown columns.
                        if (nsrsbh11 != "" && nsrsbh11 != null)
                        {
                            // The company record supplies the ID for the linked-code lookup in
                            // both branches below. The row's own ID is used only for the
                            // entrustment and registration requests.
                            Sys_Comp model = PublicInfo.Sys_Comp;
                            string nsrsbh = model.NSRSBH.ToString();
                            // IDs starting with "91" take this branch. If the entrustment lookup
                            // fails here, a warning is shown and declaring is disabled. Any other
                            // ID goes to the else branch, which can open the individual
                            // registration dialog. Text shorter than two characters throws, and
                            // the empty catch below swallows it.
                            if (nsrsbh11.Substring(0, 2).ToString() == "91")
                            {
                                // The linked-code grids are keyed by the company's own ID, while
                                // the entrustment query further down uses the row's ID.
                                string xmlDataSet = QueryWtdzDeclareResult(nsrsbh);//一级关联多级
                                DsResult dsSoap = new DsResult { Flag = true, Value = xmlDataSet };
                                // A parse failure here goes to the empty catch before any cell or
                                // cell type of the row has been touched.
                                XmlDocument xmldoc11 = new XmlDocument { InnerXml = dsSoap.Value };

                                var zsxm = XmlOpr.GetNodeByPath(xmldoc11, "taxML/zsxmGrid");
                                var zspm = XmlOpr.GetNodeByPath(xmldoc11, "taxML/zspmGrid");
                                // The three grids feed three dropdowns: hyGrid fills column 7,
                                // zsxmGrid fills column 8 and zspmGrid fills column 9.
                                var hy = XmlOpr.GetNodeByPath(xmldoc11, "taxML/hyGrid");


                                // Items are added as "code name" and skipped when an identical
                                // string is already present, so duplicates from the grid appear
                                // once. Order follows the grid.
                                List<string> list7jzsxmdm = new List<string>();
                                // Contains scans the whole list on each test, so building the list
                                // takes time that grows with the square of the row count. The
                                // duplicate test uses the full "code name" text, so two rows with
                                // the same code but different names both appear.
                                for (int i = 0; i < hy.ChildNodes.Count; i++)
                                {
                                    if (!list7jzsxmdm.Contains(hy.ChildNodes.Item(i).ChildNodes.Item(0).InnerText + " " + hy.ChildNodes.Item(i).ChildNodes.Item(1).InnerText))
                                    {
                                        // The entry is rebuilt here with the same expression that
                                        // was tested above. The two expressions must stay
                                        // identical for the duplicate check to hold.
                                        list7jzsxmdm.Add(hy.ChildNodes.Item(i).ChildNodes.Item(0).InnerText + " " + hy.ChildNodes.Item(i).ChildNodes.Item(1).InnerText);
                                    }
                                }
                                //填充行业代码下拉列表

                                ComboBoxCellType cbxlist1 = new ComboBoxCellType();
                                // ItemData and Items are set from the same strings, so the stored
                                // value equals the displayed text.
                                cbxlist1.ItemData = list7jzsxmdm.ToArray();
                                // Each ToArray call creates its own array, so Items and ItemData
                                // do not share storage even though their contents match.
                                cbxlist1.Items = list7jzsxmdm.ToArray();
                                // The list is not editable, so only values taken from the returned
                                // grids can be chosen.
                                cbxlist1.Editable = false;
                                // The cell type is set on this row's cell only. Every other row
                                // gets its lists when its own column-1 cell is clicked.
                                this.fpSpread1.ActiveSheet.Cells[e.Row, 7].CellType = cbxlist1;

                                //获取征收项目代码
                                List<string> zsxmdm2 = new List<string>();
                                // zsxmdm2 ends up with the same entries as listZsxmXX, and the
                                // copy is what feeds the dropdown.
                                List<string> listZsxmXX = new List<string>();
                                // zsxmGrid entries use children 0 and 1, the same pair the sheet
                                // 1501 handlers write into column 1.
                                for (int i = 0; i < zsxm.ChildNodes.Count; i++)
                                {
                                    if (!listZsxmXX.Contains(zsxm.ChildNodes.Item(i).ChildNodes.Item(0).InnerText + " " +zsxm.ChildNodes.Item(i).ChildNodes.Item(1).InnerText))
                                    {
                                        listZsxmXX.Add(zsxm.ChildNodes.Item(i).ChildNodes.Item(0).InnerText + " " + zsxm.ChildNodes.Item(i).ChildNodes.Item(1).InnerText);
                                    }
                                }
                                // The list already has its duplicates removed; copying it changes
                                // nothing about its contents.
                                zsxmdm2.AddRange(listZsxmXX);
                                // A new cell type object is built for each column, so the three
                                // dropdowns do not share item lists.
                                ComboBoxCellType cbxlist2 = new ComboBoxCellType();
                                cbxlist2.ItemData = zsxmdm2.ToArray();
                                cbxlist2.Items = zsxmdm2.ToArray();
                                cbxlist2.Editable = false;
                                // Columns 7, 8 and 9 receive the industry, tax category and tax
                                // item lists, in that order.
                                this.fpSpread1.ActiveSheet.Cells[e.Row, 8].CellType = cbxlist2;

                                // 填充征收品目代码
                                List<string> zspmdm2 = new List<string>();
                                // This repeats the same two-list pattern as the tax category list,
                                // here for tax items.
                                List<string> listZspmXX2 = new List<string>();
                                // Rows with the same item text collapse into one entry, whatever
                                // industry code they carry in child 2.
                                for (int i = 0; i < zspm.ChildNodes.Count; i++)
                                {
                                    // Tax item entries are built from children 1 and 3, matching
                                    // the "code name" form the sheet 1501 handler compares
                                    // against.
                                    if (!listZspmXX2.Contains(zspm.ChildNodes.Item(i).ChildNodes.Item(1).InnerText + " " + zspm.ChildNodes.Item(i).ChildNodes.Item(3).InnerText))
                                    {
                                        listZspmXX2.Add(zspm.ChildNodes.Item(i).ChildNodes.Item(1).InnerText + " " + zspm.ChildNodes.Item(i).ChildNodes.Item(3).InnerText);
                                    }
                                }
                                zspmdm2.AddRange(listZspmXX2);
                                ComboBoxCellType cbxlist3 = new ComboBoxCellType();
                                cbxlist3.ItemData = zspmdm2.ToArray();
                                cbxlist3.Items = zspmdm2.ToArray();
                                cbxlist3.Editable = false;
                                // After this line the row has all three dropdowns. If anything
                                // below fails, they stay in place because the catch does not undo
                                // them.
                                this.fpSpread1.ActiveSheet.Cells[e.Row, 9].CellType = cbxlist3;



                                //加载完下拉列表后查询纳税人委托信息进行回填

                                XmlDocument xmldoc = new XmlDocument();

                                // These start empty and are filled only from tags present in the
                                // response.
                                string gjdqmc = "";
                                string sfzjlx_dm = "";
                                // sfzjhm1 is the number written to column 6 next to any recognized
                                // document code. It stays empty when the response has no number
                                // tag.
                                string sfzjhm1 = "";

                                // The request template is loaded from disk for each click. A
                                // missing file throws, and the exception is swallowed by the empty
                                // catch below.
                                xmldoc.Load(Path.Combine(Application.StartupPath,
                                "OnlineDeclare\\SBMBG3\\bdzdjxh.xml"));
                                // The template must be well-formed XML to load. The placeholders
                                // are then replaced in its serialized text, not through the XML
                                // tree.
                                string requestXml = xmldoc.InnerXml.ToString();
                                // The placeholders are plain text replacements. The row's ID goes
                                // in here, not the company's, along with the start and end of the
                                // current month.
                                requestXml = requestXml.Replace("---nsrsbh---", nsrsbh11);
                                // The month start and end strings are read from TS_SB_Date on each
                                // click, so a form left open picks up whatever those properties
                                // return at click time.
                                string sssqq = TS_SB_Date.MonthStartString;
                                string sssqz = TS_SB_Date.MonthEndString;
                                requestXml = requestXml.Replace("---sssqq---", sssqq);
                                // Replace changes every occurrence, so a placeholder that appears
                                // more than once in the template is filled everywhere.
                                requestXml = requestXml.Replace("---sssqz---", sssqz);
                                // The request body is compressed before it is submitted, and the
                                // query is made for the monthly period.
                                DsResult ret = new DsSoap().Submit_Request(
                                DsServiceID.SB_WTDZSBH,
                                SB_CompressStr.Compress(requestXml),
                                EnumMonthSeasonYear.Month);
                                // Flag false means no entrustment record was returned for this ID.
                                if (ret.Flag)
                                {

                                    // The response value is parsed as XML. A non-XML value with
                                    // Flag true throws into the empty catch, after the dropdowns
                                    // have already been set.
                                    XmlDocument doc3 = new XmlDocument { InnerXml = ret.Value };
                                    // GetElementsByTagName returns an empty list when the tag is
                                    // absent, and indexing [0] on it yields null. The null checks
                                    // below rely on that.
                                    XmlNodeList country = doc3.GetElementsByTagName("gjdqmc");
                                    if (country[0] != null)
                                    {
                                        // The response's country text may be a full name or a
                                        // short name, and the loop below maps either one to the
                                        // full name.
                                        gjdqmc = country[0].InnerText;
                                        List<Model.TS_BB_DM_Country> modelCP5Cgjdm = new List<Model.TS_BB_DM_Country>();
                                        // The full country table is loaded for each click and
                                        // scanned linearly.
                                        modelCP5Cgjdm = BLLFactory.BLLInstance.CreateTS_BB_DM_Country().GetModelListAll();
                                        // If the name matches no country row, column 4 is left
                                        // unchanged.
                                        for (int i = 0; i < modelCP5Cgjdm.Count; i++)
                                        {
                                            // A country matches on either its full name or its
                                            // short name. The cell always receives the full name,
                                            // and the last matching row wins.
                                            if (modelCP5Cgjdm[i].gjmc.ToString().Equals(gjdqmc) || modelCP5Cgjdm[i].gjjc.ToString().Equals(gjdqmc))
                                            {
                                                // gjdqmc becomes "name|code" here, but only the name
                                                // is written to the sheet.
                                                gjdqmc = modelCP5Cgjdm[i].gjmc.ToString() + "|" + modelCP5Cgjdm[i].gjdm.ToString();
                                                // Column 4 is set through Text, as are columns 5 and
                                                // 6 below, so the written values are display text.
                                                this.fpSpread1.ActiveSheet.Cells[e.Row, 4].Text = modelCP5Cgjdm[i].gjmc.ToString();

                                            }
                                        }
                                    }
                                    // The document type and number come from the tags
                                    // fddbrsfzjlxdm and fddbrsfzjhm in this response.
                                    XmlNodeList fddbrxx_sfzjlx_dm = doc3.GetElementsByTagName("fddbrsfzjlxdm");

                                    // Only the first element of each tag is read. Further
                                    // occurrences in the response are ignored.
                                    XmlNodeList fddbrxx_sfzhm = doc3.GetElementsByTagName("fddbrsfzjhm");
                                    // The number is read before the type so that each type branch
                                    // below can write it to column 6. If the number is missing,
                                    // column 6 is set to empty.
                                    if (fddbrxx_sfzhm[0] != null)
                                    {
                                        sfzjhm1 = fddbrxx_sfzhm[0].InnerText;


                                    }
                                    // Without a type tag, neither column 5 nor column 6 is
                                    // written, even if a number was read.
                                    if (fddbrxx_sfzjlx_dm[0] != null)
                                    {
                                        // The code is compared as exact text with no trimming. For
                                        // example, "201 " or " 201" matches none of the tests and
                                        // leaves both cells untouched.
                                        sfzjlx_dm = fddbrxx_sfzjlx_dm[0].InnerText;
                                        // Column 5 is filled with "code label" and column 6 with
                                        // the number, but only for the codes listed. Any other
                                        // code leaves both cells unchanged.
                                        if (sfzjlx_dm == "100")
                                        {
                                            // Each recognized code sets column 5 to the code, a
                                            // space and the label given in the literal. Code "100"
                                            // therefore produces "100" followed by a space and its
                                            // label.
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 单位";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        // The tests are separate ifs rather than else-ifs, so
                                        // every test is evaluated even after one has matched. Each
                                        // compares against one fixed string, so the cells end up
                                        // with a single code's label.
                                        if (sfzjlx_dm == "101")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 组织机构代码证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "102")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 营业执照";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "103")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 税务登记证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "199")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 其他单位证件";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "200")
                                        {
                                            // Column 6 receives the same sfzjhm1 for every code,
                                            // so the number depends only on the response, not on
                                            // which code matched.
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 个人";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "201")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 居民身份证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "201")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 居民身份证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "202")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 军官证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "201")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 居民身份证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "203")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 武警警官证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "201")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 居民身份证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "204")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 士兵证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "205")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 军队离退休干部证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "206")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 残疾人证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "207")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 残疾军人证（1-8级）";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "208")
                                        {
                                            // The codes are kept as string literals. A new
                                            // document type has to be added to this chain and to
                                            // the two matching chains further down.
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 外国护照";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "209")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 港澳同胞回乡证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "210")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 港澳居民来往内地通行证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "211")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 台胞证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "212")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 中华人民共和国往来港澳通行证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "213")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 台湾居民来往大陆通行证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "214")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 大陆居民往来台湾通行证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "215")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 外国人居留证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "216")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 外交官证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "217")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 使（领事）馆证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "218")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 海员证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "219")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 香港永久性居民身份证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "220")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 台湾身份证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "221")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 澳门特别行政区永久性居民身份证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "222")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 外国人身份证件";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "223")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 高校毕业生自主创业证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "224")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 就业失业登记证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "225")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 退休证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "226")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 离休证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "227")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 中国护照";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "228")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 城镇退役士兵自谋职业证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "229")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 随军家属身份证明";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "230")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 中国人民解放军军官转业证书";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "231")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 中国人民解放军义务兵退出现役证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "232")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 中国人民解放军士官退出现役证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "233")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 外国人永久居留身份证（外国人永久居留证）";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "234")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 就业创业证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "235")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 香港特别行政区护照";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "236")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 澳门特别行政区护照";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "291")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 医学出生证明";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "299")
                                        {
                                            // This is the last test in the chain. A code not
                                            // listed above falls through and leaves columns 5 and
                                            // 6 as they were before the click.
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 其他个人证件";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                    }
                                } else
                                {
                                    // The row's own ID is named in the message. The declare button
                                    // stays disabled until something else re-enables it.
                                    MessageEx.ShowWarnMsg("未获取到" + nsrsbh11 + "的委托信息，请确认" + nsrsbh11 + "是否具有委托资格");
                                    // Nothing in this handler sets Enabled back to true, so after
                                    // one failed lookup the button stays off even if a later row
                                    // succeeds.
                                    this.tsbDeclare.Enabled = false;
                                }
                            }
                            else
                            {
                                // For IDs without the "91" prefix, the dropdowns are built exactly
                                // as above from the company's linked-code result.
                                Sys_Comp model1 = PublicInfo.Sys_Comp;
                                // The same company ID as in the "91" branch is used for the linked
                                // codes.
                                string nsrsbh1 = model1.NSRSBH;
                                // From here to the lookup request the steps match the "91" branch
                                // line for line. A change to one branch's dropdowns must also be
                                // made in the other.
                                string xmlDataSet = QueryWtdzDeclareResult(nsrsbh1);//一级关联多级
                                DsResult dsSoap = new DsResult { Flag = true, Value = xmlDataSet };
                                XmlDocument xmldoc11 = new XmlDocument { InnerXml = dsSoap.Value };

                                var zsxm = XmlOpr.GetNodeByPath(xmldoc11, "taxML/zsxmGrid");
                                var zspm = XmlOpr.GetNodeByPath(xmldoc11, "taxML/zspmGrid");
                                var hy = XmlOpr.GetNodeByPath(xmldoc11, "taxML/hyGrid");


                                // Column 7 again gets the deduplicated industry list.
                                List<string> list7jzsxmdm = new List<string>();
                                for (int i = 0; i < hy.ChildNodes.Count; i++)
                                {
                                    if (!list7jzsxmdm.Contains(hy.ChildNodes.Item(i).ChildNodes.Item(0).InnerText + " " + hy.ChildNodes.Item(i).ChildNodes.Item(1).InnerText))
                                    {
                                        list7jzsxmdm.Add(hy.ChildNodes.Item(i).ChildNodes.Item(0).InnerText + " " + hy.ChildNodes.Item(i).ChildNodes.Item(1).InnerText);
                                    }
                                }
                                //填充行业代码下拉列表

                                ComboBoxCellType cbxlist1 = new ComboBoxCellType();
                                cbxlist1.ItemData = list7jzsxmdm.ToArray();
                                cbxlist1.Items = list7jzsxmdm.ToArray();
                                cbxlist1.Editable = false;
                                // Cell types are replaced on every qualifying click, so the lists
                                // reflect the latest linked-code result.
                                this.fpSpread1.ActiveSheet.Cells[e.Row, 7].CellType = cbxlist1;

                                //获取征收项目代码
                                List<string> zsxmdm2 = new List<string>();
                                List<string> listZsxmXX = new List<string>();
                                for (int i = 0; i < zsxm.ChildNodes.Count; i++)
                                {
                                    if (!listZsxmXX.Contains(zsxm.ChildNodes.Item(i).ChildNodes.Item(0).InnerText + " " +zsxm.ChildNodes.Item(i).ChildNodes.Item(1).InnerText))
                                    {
                                        listZsxmXX.Add(zsxm.ChildNodes.Item(i).ChildNodes.Item(0).InnerText + " " + zsxm.ChildNodes.Item(i).ChildNodes.Item(1).InnerText);
                                    }
                                }
                                zsxmdm2.AddRange(listZsxmXX);
                                ComboBoxCellType cbxlist2 = new ComboBoxCellType();
                                cbxlist2.ItemData = zsxmdm2.ToArray();
                                cbxlist2.Items = zsxmdm2.ToArray();
                                cbxlist2.Editable = false;
                                this.fpSpread1.ActiveSheet.Cells[e.Row, 8].CellType = cbxlist2;

                                // 填充征收品目代码
                                List<string> zspmdm2 = new List<string>();
                                List<string> listZspmXX2 = new List<string>();
                                for (int i = 0; i < zspm.ChildNodes.Count; i++)
                                {
                                    if (!listZspmXX2.Contains(zspm.ChildNodes.Item(i).ChildNodes.Item(1).InnerText + " " + zspm.ChildNodes.Item(i).ChildNodes.Item(3).InnerText))
                                    {
                                        listZspmXX2.Add(zspm.ChildNodes.Item(i).ChildNodes.Item(1).InnerText + " " + zspm.ChildNodes.Item(i).ChildNodes.Item(3).InnerText);
                                    }
                                }
                                zspmdm2.AddRange(listZspmXX2);
                                ComboBoxCellType cbxlist3 = new ComboBoxCellType();
                                cbxlist3.ItemData = zspmdm2.ToArray();
                                cbxlist3.Items = zspmdm2.ToArray();
                                cbxlist3.Editable = false;
                                // Once the three dropdowns are set, the rest of this branch looks
                                // up the row's entrustment record.
                                this.fpSpread1.ActiveSheet.Cells[e.Row, 9].CellType = cbxlist3;



                                //加载完下拉列表后查询纳税人委托信息进行回填

                                XmlDocument xmldoc = new XmlDocument();

                                // These are fresh empty values. Nothing is shared with the "91"
                                // branch.
                                string gjdqmc = "";
                                string sfzjlx_dm = "";
                                string sfzjhm1 = "";

                                // This loads the same request template as the "91" branch, from
                                // the application's startup folder.
                                xmldoc.Load(Path.Combine(Application.StartupPath,
                                "OnlineDeclare\\SBMBG3\\bdzdjxh.xml"));
                                string requestXml = xmldoc.InnerXml.ToString();
                                // The lookup is again made with the row's ID, not the company's.
                                requestXml = requestXml.Replace("---nsrsbh---", nsrsbh11);
                                // The month range is read into sssqq and sssqz, and the
                                // registration request below reuses those variables.
                                string sssqq = TS_SB_Date.MonthStartString;
                                string sssqz = TS_SB_Date.MonthEndString;
                                requestXml = requestXml.Replace("---sssqq---", sssqq);
                                requestXml = requestXml.Replace("---sssqz---", sssqz);
                                // The service ID, compression and monthly period are the same as
                                // in the "91" branch. Only the failure handling differs.
                                DsResult ret = new DsSoap().Submit_Request(
                                DsServiceID.SB_WTDZSBH,
                                SB_CompressStr.Compress(requestXml),
                                EnumMonthSeasonYear.Month);
                                // On failure, this branch does not warn. It opens the individual
                                // registration dialog for the ID instead.
                                if (ret.Flag)  
                                {

                                    // A successful response is handled exactly as in the "91"
                                    // branch: the country goes into column 4, then the document
                                    // type and number go into columns 5 and 6.
                                    XmlDocument doc3 = new XmlDocument { InnerXml = ret.Value };
                                    // Same tag names and null handling as the "91" branch.
                                    XmlNodeList country = doc3.GetElementsByTagName("gjdqmc");
                                    if (country[0] != null)
                                    {
                                        gjdqmc = country[0].InnerText;
                                        List<Model.TS_BB_DM_Country> modelCP5Cgjdm = new List<Model.TS_BB_DM_Country>();
                                        // The country table is fetched again here, once per click
                                        // that reaches this point.
                                        modelCP5Cgjdm = BLLFactory.BLLInstance.CreateTS_BB_DM_Country().GetModelListAll();
                                        for (int i = 0; i < modelCP5Cgjdm.Count; i++)
                                        {
                                            if (modelCP5Cgjdm[i].gjmc.ToString().Equals(gjdqmc) || modelCP5Cgjdm[i].gjjc.ToString().Equals(gjdqmc))
                                            {
                                                gjdqmc = modelCP5Cgjdm[i].gjmc.ToString() + "|" + modelCP5Cgjdm[i].gjdm.ToString();
                                                // If several country rows match, the cell holds the
                                                // full name of the last one.
                                                this.fpSpread1.ActiveSheet.Cells[e.Row, 4].Text = modelCP5Cgjdm[i].gjmc.ToString();

                                            }
                                        }
                                    }
                                    // The tag names fddbrsfzjlxdm and fddbrsfzjhm are the same as
                                    // those read in the "91" branch.
                                    XmlNodeList fddbrxx_sfzjlx_dm = doc3.GetElementsByTagName("fddbrsfzjlxdm");

                                    XmlNodeList fddbrxx_sfzhm = doc3.GetElementsByTagName("fddbrsfzjhm");
                                    // A missing number leaves sfzjhm1 empty, so a recognized code
                                    // then clears column 6.
                                    if (fddbrxx_sfzhm[0] != null)
                                    {
                                        sfzjhm1 = fddbrxx_sfzhm[0].InnerText;


                                    }
                                    // A missing type tag skips the whole chain below.
                                    if (fddbrxx_sfzjlx_dm[0] != null)
                                    {
                                        sfzjlx_dm = fddbrxx_sfzjlx_dm[0].InnerText;
                                        // This chain repeats the one in the "91" branch code for
                                        // code, and both use sfzjhm1 for column 6.
                                        if (sfzjlx_dm == "100")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 单位";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "101")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 组织机构代码证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "102")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 营业执照";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "103")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 税务登记证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "199")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 其他单位证件";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "200")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 个人";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "201")
                                        {
                                            // For example, a response code "201" sets column 5 to
                                            // "201", a space and its label, and sets column 6 to
                                            // the number read above.
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 居民身份证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "201")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 居民身份证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "202")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 军官证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "201")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 居民身份证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "203")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 武警警官证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "201")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 居民身份证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "204")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 士兵证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "205")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 军队离退休干部证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "206")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 残疾人证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "207")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 残疾军人证（1-8级）";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "208")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 外国护照";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "209")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 港澳同胞回乡证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "210")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 港澳居民来往内地通行证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "211")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 台胞证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "212")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 中华人民共和国往来港澳通行证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "213")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 台湾居民来往大陆通行证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "214")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 大陆居民往来台湾通行证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "215")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 外国人居留证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "216")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 外交官证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "217")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 使（领事）馆证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "218")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 海员证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "219")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 香港永久性居民身份证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "220")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 台湾身份证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "221")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 澳门特别行政区永久性居民身份证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "222")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 外国人身份证件";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "223")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 高校毕业生自主创业证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "224")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 就业失业登记证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "225")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 退休证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "226")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 离休证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "227")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 中国护照";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "228")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 城镇退役士兵自谋职业证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "229")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 随军家属身份证明";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "230")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 中国人民解放军军官转业证书";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "231")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 中国人民解放军义务兵退出现役证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "232")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 中国人民解放军士官退出现役证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "233")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 外国人永久居留身份证（外国人永久居留证）";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "234")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 就业创业证";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "235")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 香港特别行政区护照";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "236")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 澳门特别行政区护照";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "291")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 医学出生证明";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                        if (sfzjlx_dm == "299")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 其他个人证件";
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm1;
                                        }
                                    }
                                }
                                else
                                {


                                    // The dialog receives the row's ID through XmlStr, and it
                                    // blocks until it closes. Its XM and Gb values decide the
                                    // request below.
                                    frmTS_Compzrrdj frmCompzrrdj = new frmTS_Compzrrdj();
                                    // XmlStr is set before ShowDialog, so it is already assigned
                                    // when the dialog opens.
                                    frmCompzrrdj.XmlStr = nsrsbh11;
                                    // The dialog result is not examined. XM and Gb are read
                                    // afterwards however the dialog was closed.
                                    frmCompzrrdj.ShowDialog();

                                    // XM is the name used both in the registration request and, on
                                    // success, as the text of column 1.
                                    string XM = frmCompzrrdj.XM.ToString();

                                    // A separate document holds the registration template, so the
                                    // lookup template loaded above is not reused.
                                    XmlDocument xmldoc1 = new XmlDocument();

                                    // The registration template lives under a different folder
                                    // from the lookup template. Its placeholders are the ID
                                    // number, the name and the month range.
                                    xmldoc1.Load(Path.Combine(Application.StartupPath,
                                    "TaxService\\SBMB\\WTDZSK\\zrrdj.xml"));


                                    // The template is serialized to text before its placeholders
                                    // are replaced, as with the lookup.
                                    string registrationXml = xmldoc1.InnerXml.ToString();
                                    // The row's ID is used as the identity document number in the
                                    // registration request.
                                    registrationXml = registrationXml.Replace("---sfzjhm---", nsrsbh11);
                                    // Both the ID-number and name placeholders are filled before
                                    // Gb is checked, so they are replaced even when nothing is
                                    // sent.
                                    registrationXml = registrationXml.Replace("---xm---", XM.ToString());
                                    // When Gb is "1", nothing is submitted and the row's country
                                    // and document cells are left as they were.
                                    if (frmCompzrrdj.Gb.ToString() != "1")
                                    {
                                        // The month range is read again into the variables
                                        // declared for the lookup, giving the same start and end
                                        // as that request.
                                        sssqq = TS_SB_Date.MonthStartString;
                                        sssqz = TS_SB_Date.MonthEndString;
                                        registrationXml = registrationXml.Replace("---sssqq---", sssqq);
                                        registrationXml = registrationXml.Replace("---sssqz---", sssqz);
                                        // The service is named by this literal string rather than
                                        // a DsServiceID constant. The body is compressed and sent
                                        // for the monthly period, like the lookup.
                                        DsResult ret1 = new DsSoap().Submit_Request(
                                        "SJJZ.DJ.BCZRRGJXXJJDJFW.Commom",
                                        SB_CompressStr.Compress(registrationXml),
                                        EnumMonthSeasonYear.Month);
                                        // When Flag is true the row is filled. When it is false,
                                        // the server's message is shown and the handler exits.
                                        if (ret1.Flag)
                                        {
                                            // The response is parsed here. A failure throws into
                                            // the empty catch while column 1 is still unchanged.
                                            XmlDocument doc2 = new XmlDocument { InnerXml = ret1.Value };
                                            // The text of the first child of the first djxh
                                            // element is read. A response without djxh throws
                                            // here, and the exception is swallowed by the empty
                                            // catch.
                                            XmlNodeList node = doc2.GetElementsByTagName("djxh");
                                            // Only the first djxh element is used.
                                            XmlNode xmlnođe = node.Item(0);
                                            string djxh = xmlnođe.ChildNodes.Item(0).InnerText;
                                            // 名称 shows the name registered in the dialog
                                            this.fpSpread1.ActiveSheet.Cells[e.Row, 1].Text = XM;
                                            // sfzjhm starts empty and is filled from the
                                            // registration response. It is separate from sfzjhm1
                                            // of the lookup.
                                            string sfzjhm = "";
                                            // After a successful registration the country is
                                            // always set from this fixed name, not from the
                                            // response.
                                            gjdqmc = "中华人民共和国";
                                            // The country table is scanned for the fixed name by
                                            // full or short name, and column 4 receives the full
                                            // name of the last match.
                                            List<Model.TS_BB_DM_Country> modelCP5Cgjdm = new List<Model.TS_BB_DM_Country>();
                                            modelCP5Cgjdm = BLLFactory.BLLInstance.CreateTS_BB_DM_Country().GetModelListAll();
                                            for (int i = 0; i < modelCP5Cgjdm.Count; i++)
                                            {
                                                if (modelCP5Cgjdm[i].gjmc.ToString().Equals(gjdqmc) || modelCP5Cgjdm[i].gjjc.ToString().Equals(gjdqmc))
                                                {
                                                    gjdqmc = modelCP5Cgjdm[i].gjmc.ToString() + "|" + modelCP5Cgjdm[i].gjdm.ToString();
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 4].Text = modelCP5Cgjdm[i].gjmc.ToString();

                                                }
                                            }
                                            // The registration response uses the tags sfzjlx_dm
                                            // and sfzjhm, which differ from the tags in the lookup
                                            // response.
                                            XmlNodeList fddbrxx_sfzjlx_dm = doc2.GetElementsByTagName("sfzjlx_dm");

                                            // Only the first sfzjhm element of the registration
                                            // response is read.
                                            XmlNodeList fddbrxx_sfzhm = doc2.GetElementsByTagName("sfzjhm");
                                            if (fddbrxx_sfzhm[0] != null)
                                            {
                                                sfzjhm = fddbrxx_sfzhm[0].InnerText;


                                            }
                                            // Without a sfzjlx_dm tag, columns 5 and 6 stay
                                            // unchanged, while columns 1 and 4 have already been
                                            // filled.
                                            if (fddbrxx_sfzjlx_dm[0] != null)
                                            {
                                                // The code is compared as exact text, as in the
                                                // lookup chains.
                                                sfzjlx_dm = fddbrxx_sfzjlx_dm[0].InnerText;
                                                // Column 6 here is filled from the registration
                                                // response, not from sfzjhm1.
                                                if (sfzjlx_dm == "100")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 单位";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "101")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 组织机构代码证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "102")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 营业执照";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "103")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 税务登记证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "199")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 其他单位证件";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "200")
                                                {
                                                    // As elsewhere, column 5 gets the code, a space and
                                                    // its label.
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 个人";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "201")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 居民身份证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "201")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 居民身份证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "202")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 军官证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "201")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 居民身份证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "203")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 武警警官证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "201")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 居民身份证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "204")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 士兵证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "205")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 军队离退休干部证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "206")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 残疾人证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "207")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 残疾军人证（1-8级）";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "208")
                                                {
                                                    // Each code in this chain writes the same sfzjhm to
                                                    // column 6.
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 外国护照";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "209")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 港澳同胞回乡证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "210")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 港澳居民来往内地通行证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "211")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 台胞证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "212")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 中华人民共和国往来港澳通行证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "213")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 台湾居民来往大陆通行证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "214")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 大陆居民往来台湾通行证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "215")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 外国人居留证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "216")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 外交官证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "217")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 使（领事）馆证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "218")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 海员证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "219")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 香港永久性居民身份证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "220")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 台湾身份证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "221")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 澳门特别行政区永久性居民身份证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "222")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 外国人身份证件";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "223")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 高校毕业生自主创业证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "224")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 就业失业登记证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "225")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 退休证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "226")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 离休证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "227")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 中国护照";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "228")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 城镇退役士兵自谋职业证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "229")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 随军家属身份证明";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "230")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 中国人民解放军军官转业证书";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "231")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 中国人民解放军义务兵退出现役证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "232")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 中国人民解放军士官退出现役证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "233")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 外国人永久居留身份证（外国人永久居留证）";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "234")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 就业创业证";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "235")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 香港特别行政区护照";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "236")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 澳门特别行政区护照";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "291")
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 医学出生证明";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                                if (sfzjlx_dm == "299")
                                                {
                                                    // A code not listed in this chain leaves columns 5
                                                    // and 6 as they were.
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = sfzjlx_dm + " 其他个人证件";
                                                    this.fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = sfzjhm;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The server's message is shown as is, and the row is
                                            // left without a country or document.
                                            MessageEx.ShowWarnMsg(ret1.Value);
                                            // Returning here ends the click. Falling through would
                                            // have the same effect, since only the final return
                                            // follows.
                                            return;
                                        }

                                    }

                                }
                            }

                        }


                    }
                    catch (Exception err)
                    {
                    }
                }
                
                // Nothing follows this section. The return only ends the handler once sheet 1502
                // has been processed.
                return;
            }
            #endregion
        }
        #endregion
    }
}
