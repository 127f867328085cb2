/*
 * Fills spreadsheet rows when cells are clicked, choosing the behavior by the integer in the
 * active sheet's Tag. On the 委托代征税款报告表 sheet, clicking column 0, 1 or 2 of a detail row matches a
 * prefix of that cell against the zspmGrid rows of an XML code table and writes the linked values
 * into the row's other columns. On the 委托代征税款明细报告表 sheet, a click can open a modal picker or
 * attach a cell note. A click in column 1 looks up the number typed in column 0 through
 * FxSoap.RunSbNew requests built from template files. A natural person who is not found is first
 * registered through a dialog and another service call.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Forms.Properties;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using FarPoint.Win.Spread;
using System.IO;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Forms;
using System.Xml;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Security;
using System.Collections.Generic;
using FarPoint.Win.Spread.CellType;
using System.Drawing;
using Ionic.Zip;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 委托代征
    /// </summary>
    public partial class frmOD_WTDZSK : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// 表格单元格单击事件
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // Every branch below is chosen by the integer in the active sheet's Tag, so the cast
            // throws if a sheet without an integer Tag is active.
            SheetView sheet = fpSpread1.ActiveSheet;

            //委托代征代扣代收款项缴销登记查询
            if ((int)sheet.Tag == (int)EnumOD_BB_BXX.委托代征税款报告表)
            {

                // Any exception in the lookup is logged and the click is dropped, so partly
                // written cells on this row stay as they are.
                try
                {
                    // A null event argument skips the whole lookup, so no cell on this sheet is
                    // written for that call.
                    if (e != null)
                    {
                        // Cell (2,3) must hold text before any lookup runs; if it is blank, clicks
                        // on the detail rows do nothing.
                        String nsrsbh = sheet.Cells[2, 3].Text.Trim();
                        if ((nsrsbh != "") && (nsrsbh != null))
                        {
                            Sys_Comp compinfo = PublicInfo.Sys_Comp;
                            // The identifier sent to Fh and FhBGB is the logged-in company's
                            // NSRSBH from PublicInfo, not the text read from the sheet.
                            nsrsbh = compinfo.NSRSBH.ToString();
                            // Only detail rows react: from row 5 up to, but not including, the
                            // last seven rows. For example, with RowCount 20 that is rows 5 to 12.
                            if (e.Column == 0 && e.Row >= 5 && e.Row < sheet.RowCount - 7)
                            {
                                // Column 0 holds a code whose first four characters are matched
                                // against the third field of each zspmGrid row.
                                string djzh = sheet.Cells[e.Row, 0].Text.Trim();
                                // A blank column-0 cell ends the click before Fh is called, so an
                                // empty detail row causes no request and no writes.
                                if (!string.IsNullOrEmpty(djzh))
                                {
                                    // Fh returns the code table as XML text; the FxResult wrapper
                                    // is always marked successful here, so no failure branch
                                    // follows.
                                    string s1 = Fh(nsrsbh);
                                    FxResult fxResult1 = new FxResult() { Flag = true, Value = s1 };

                                    XmlDocument wtdzdmJshxjsxDocument1 = new XmlDocument { InnerXml = fxResult1.Value };

                                    byte[] byteArray1 = System.Text.Encoding.UTF8.GetBytes(wtdzdmJshxjsxDocument1.InnerXml);

                                    // The zsxmGrid row for column 1 is the one whose code equals
                                    // field 0 of the matching zspmGrid row.
                                    XmlNode nodezspm = XmlOpr.GetNodeByPath(wtdzdmJshxjsxDocument1, "taxML/zspmGrid");
                                    // Only zspmGrid and zsxmGrid are read in this branch. Column 0
                                    // is the clicked source and stays as typed, so the industry
                                    // table is not needed here.
                                    XmlNode nodezsxm = XmlOpr.GetNodeByPath(wtdzdmJshxjsxDocument1, "taxML/zsxmGrid");

                                    int count1;

                                    // Every matching row is written, so when several rows share
                                    // the same code prefix, the last match in the list wins.
                                    for (count1 = 0; count1 < nodezspm.ChildNodes.Count; count1++)
                                    {

                                        // Substring(0, 4) throws when the trimmed cell is shorter
                                        // than four characters; the catch above logs it and leaves
                                        // the row unchanged.
                                        if (djzh.Substring(0, 4).ToString() == nodezspm.ChildNodes.Item(count1).ChildNodes.Item(2).InnerText)
                                        {
                                            // Column 1 gets "code name" from zsxmGrid fields 0 and
                                            // 1.
                                            for (int k = 0; k < nodezsxm.ChildNodes.Count; k++)
                                            {
                                                // Field 0 of the matched zspmGrid row is the key
                                                // into zsxmGrid. This loop does not break, so if
                                                // several zsxmGrid rows share the key, the last one
                                                // is shown. If none matches, column 1 keeps its
                                                // previous text.
                                                if (nodezsxm.ChildNodes.Item(k).ChildNodes.Item(0).InnerText == nodezspm.ChildNodes.Item(count1).ChildNodes.Item(0).InnerText)
                                                {
                                                    // Worked example: a zsxmGrid row with fields P and Q
                                                    // gives column 1 the text "P Q". The column-1 branch
                                                    // below reads back only five characters, so a later
                                                    // click on this cell finds the same zspmGrid rows
                                                    // only when P is exactly five characters long.
                                                    fpSpread1.ActiveSheet.Cells[e.Row, 1].Value = nodezsxm.ChildNodes.Item(k).ChildNodes.Item(0).InnerText + " " + nodezsxm.ChildNodes.Item(k).ChildNodes.Item(1).InnerText;
                                                }
                                            }
                                            // Column 2 gets zspmGrid fields 1 and 3 joined by a
                                            // space, and column 6 gets field 4.
                                            fpSpread1.ActiveSheet.Cells[e.Row, 2].Value = nodezspm.ChildNodes.Item(count1).ChildNodes.Item(1).InnerText + " " + nodezspm.ChildNodes.Item(count1).ChildNodes.Item(3).InnerText;
                                            // Column 6 takes field 4 exactly as the XML text holds
                                            // it, with no conversion or formatting.
                                            fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = nodezspm.ChildNodes.Item(count1).ChildNodes.Item(4).InnerText;
                                        }
                                    }
                                }
                                
                            }

                            // Column 1 runs the reverse lookup: from the item code back to the
                            // category and the industry.
                            if (e.Column == 1 && e.Row >= 5 && e.Row < sheet.RowCount - 7)
                            {
                                // Here column 1 is the source. Its text is read, columns 0, 2 and
                                // 6 are rewritten from the matching zspmGrid rows, and column 1
                                // itself is left as typed.
                                string lycsbh = sheet.Cells[e.Row, 1].Text.Trim();
                                // A blank column-1 cell ends the click before FhBGB is called, so
                                // nothing on the row changes.
                                if (!string.IsNullOrEmpty(lycsbh))
                                {
                                    // FhBGB is used here rather than Fh because this path also
                                    // needs the hyGrid industry table.
                                    string s1 = FhBGB(nsrsbh);
                                    FxResult fxResult1 = new FxResult() { Flag = true, Value = s1 };

                                    XmlDocument wtdzdmJshxjsxDocument1 = new XmlDocument { InnerXml = fxResult1.Value };

                                    byte[] byteArray1 = System.Text.Encoding.UTF8.GetBytes(wtdzdmJshxjsxDocument1.InnerXml);

                                    XmlNode nodezspm = XmlOpr.GetNodeByPath(wtdzdmJshxjsxDocument1, "taxML/zspmGrid");
                                    // hyGrid supplies the industry name that follows the industry
                                    // code in column 0. zsxmGrid is not read because this branch
                                    // does not rewrite column 1.
                                    XmlNode nodehy = XmlOpr.GetNodeByPath(wtdzdmJshxjsxDocument1, "taxML/hyGrid");

                                    List<string> l1 = new List<string>();

                                    int count1;


                                    int count4;
                                    if (nodezspm.InnerXml != "" || nodezspm != null)
                                    {
                                        count4 = (nodezspm.ChildNodes.Count);
                                    }

                                    // The first five characters of column 1 are compared with
                                    // field 0 of each zspmGrid row; shorter text throws into the
                                    // catch.
                                    for (count1 = 0; count1 < nodezspm.ChildNodes.Count; count1++)
                                    {
                                        // hymc1 is reset for each zspmGrid row, so an industry
                                        // name found for one row never carries over into the
                                        // column-0 text of a later one.
                                        string hymc1 = "";

                                        // Round trip: when the column-0 or column-2 branch wrote
                                        // column 1 as a five-character category code, a space and
                                        // a name, these first five characters are exactly that
                                        // code. Clicking column 1 afterwards therefore matches the
                                        // same zspmGrid rows again.
                                        if (lycsbh.Substring(0, 5).ToString() == nodezspm.ChildNodes.Item(count1).ChildNodes.Item(0).InnerText)
                                        {

                                            int count3;

                                            // The industry name is the hyGrid entry whose field 0
                                            // equals the zspmGrid row's field 2. When there is no
                                            // match the name stays empty, and column 0 shows only
                                            // the code followed by a space.
                                            for (count3 = 0; count3 < nodehy.ChildNodes.Count; count3++)
                                            {
                                                if (nodehy.ChildNodes.Item(count3).ChildNodes.Item(0).InnerText == nodezspm.ChildNodes.Item(count1).ChildNodes.Item(2).InnerText)
                                                {
                                                    // Worked example: if zspmGrid field 2 is H and
                                                    // hyGrid has a row (H, N), hymc1 becomes N and
                                                    // column 0 is then written as "H N". If hyGrid holds
                                                    // H more than once, the last entry's name is used
                                                    // because the loop keeps going.
                                                    hymc1 = nodehy.ChildNodes.Item(count3).ChildNodes.Item(1).InnerText;
                                                }
                                            }


                                            // Column 0 is rewritten as "industry code industry
                                            // name", so a later click on column 0 reads back a
                                            // code whose first four characters drive the lookup in
                                            // the first branch.
                                            fpSpread1.ActiveSheet.Cells[e.Row, 0].Value = nodezspm.ChildNodes.Item(count1).ChildNodes.Item(2).InnerText + " " + hymc1;
                                            // If several zspmGrid rows share field 0, every
                                            // matching one rewrites columns 0, 2 and 6. The row
                                            // then ends with the values of the last such entry in
                                            // zspmGrid order.
                                            fpSpread1.ActiveSheet.Cells[e.Row, 2].Value = nodezspm.ChildNodes.Item(count1).ChildNodes.Item(1).InnerText + " " + nodezspm.ChildNodes.Item(count1).ChildNodes.Item(3).InnerText;
                                            fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = nodezspm.ChildNodes.Item(count1).ChildNodes.Item(4).InnerText;
                                        }
                                    }
                                }
                                
                            }

                            // Column 2 drives the lookup from its first nine characters, matched
                            // against zspmGrid field 1.
                            if (e.Column == 2 && e.Row >= 5 && e.Row < sheet.RowCount - 7)
                            {
                                // Column 2 is the source in this branch. Columns 0, 1 and 6 are
                                // rewritten, and column 2 keeps its typed text.
                                string hy = sheet.Cells[e.Row, 2].Text.Trim();
                                if (!string.IsNullOrEmpty(hy))
                                {
                                    // Each click calls FhBGB again with the company's NSRSBH taken
                                    // earlier. No result is kept between clicks, so repeated
                                    // clicks repeat the request.
                                    string s1 = FhBGB(nsrsbh);
                                    FxResult fxResult1 = new FxResult() { Flag = true, Value = s1 };

                                    // If the returned text is not well-formed XML, setting
                                    // InnerXml throws into the logged catch. No cell has been
                                    // written yet in this branch, so the row stays as it was.
                                    XmlDocument wtdzdmJshxjsxDocument1 = new XmlDocument { InnerXml = fxResult1.Value };

                                    byte[] byteArray1 = System.Text.Encoding.UTF8.GetBytes(wtdzdmJshxjsxDocument1.InnerXml);

                                    XmlNode nodezspm = XmlOpr.GetNodeByPath(wtdzdmJshxjsxDocument1, "taxML/zspmGrid");
                                    XmlNode nodehy = XmlOpr.GetNodeByPath(wtdzdmJshxjsxDocument1, "taxML/hyGrid");
                                    // All three grids are needed here because this branch fills
                                    // the industry from hyGrid, the category from zsxmGrid, and
                                    // column 6 from zspmGrid.
                                    XmlNode nodezsxm = XmlOpr.GetNodeByPath(wtdzdmJshxjsxDocument1, "taxML/zsxmGrid");

                                    int count1;


                                    // Worked example: a zspmGrid row has a nine-character field 1
                                    // C and field 3 N, so the branches write column 2 as "C N". A
                                    // later click here takes "C" back as the first nine characters
                                    // and matches that row again. A field 1 of any other length
                                    // can never equal a nine-character prefix, so such rows are
                                    // unreachable from column 2.
                                    for (count1 = 0; count1 < nodezspm.ChildNodes.Count; count1++)
                                    {
                                        string hymc1 = "";

                                        // Substring(0, 9) needs at least nine characters; anything
                                        // shorter throws and the row is left as is.
                                        if (hy.Substring(0, 9).ToString() == nodezspm.ChildNodes.Item(count1).ChildNodes.Item(1).InnerText)
                                        {

                                            int count3;

                                            for (count3 = 0; count3 < nodehy.ChildNodes.Count; count3++)
                                            {
                                                if (nodehy.ChildNodes.Item(count3).ChildNodes.Item(0).InnerText == nodezspm.ChildNodes.Item(count1).ChildNodes.Item(2).InnerText)
                                                {
                                                    hymc1 = nodehy.ChildNodes.Item(count3).ChildNodes.Item(1).InnerText;
                                                }
                                            }

                                            // Column 0 is written before the zsxmGrid search
                                            // below. If a later step in this iteration throws,
                                            // column 0 already holds the new industry while
                                            // columns 1 and 6 keep their older values.
                                            fpSpread1.ActiveSheet.Cells[e.Row, 0].Value = nodezspm.ChildNodes.Item(count1).ChildNodes.Item(2).InnerText + " " + hymc1;
                                            // The zsxmGrid row is found by the category code in
                                            // field 0 of the zspmGrid row, as in the column-0
                                            // branch.
                                            for (int k = 0; k < nodezsxm.ChildNodes.Count; k++)
                                            {
                                                if (nodezsxm.ChildNodes.Item(k).ChildNodes.Item(0).InnerText == nodezspm.ChildNodes.Item(count1).ChildNodes.Item(0).InnerText)
                                                {
                                                    // Column 1 is written in the same "code name" form
                                                    // as in the column-0 branch. When the category code
                                                    // has five characters, a later click on column 1
                                                    // runs the reverse lookup from it.
                                                    fpSpread1.ActiveSheet.Cells[e.Row, 1].Value = nodezsxm.ChildNodes.Item(k).ChildNodes.Item(0).InnerText + " " + nodezsxm.ChildNodes.Item(k).ChildNodes.Item(1).InnerText;
                                                }
                                            }
                                            // When several zspmGrid rows carry the same
                                            // nine-character field 1, columns 0, 1 and 6 end with
                                            // the values of the last one.
                                            fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = nodezspm.ChildNodes.Item(count1).ChildNodes.Item(4).InnerText;
                                        }
                                    }
                                }
                                
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    // The error is logged and the handler returns, so none of the 1502 branches
                    // below can run for this click.
                    Log.Error(ex);
                    return;
                }
            }

            //委托代征三方协议备案信息查询（境外机构）
            if ((int)sheet.Tag == (int)EnumOD_BB_BXX.委托代征税款明细报告表)
            {

                //委托人名称
                if (e.Column == 0 && e.Row >= 4 && e.Row <= sheet.RowCount - 1)
                {
                    try
                    {
                        string s = sheet.Cells[e.Row, 0].Text.Trim();
                        if (s != "" && s != null)
                        {
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }

                //国家或地区
                if (e.Column == 4 && e.Row >= 4 && e.Row < sheet.RowCount - 2)
                {
                    // The country picker receives the grid and the clicked cell, and it is shown
                    // modally.
                    frmOD_BB_DM_Country ff = new frmOD_BB_DM_Country(this.fpSpread1, e.Row, e.Column);
                    // Setting Owner before ShowDialog keeps the picker on top of this form while
                    // it is open.
                    ff.Owner = this;
                    // ShowDialog blocks this handler until the picker closes. Column 4 matches
                    // none of the column tests that follow, so the click ends once the picker is
                    // closed.
                    ff.ShowDialog();


                }

                //流水号
                if ((e.Column == 17 || e.Column == 18 || e.Column == 20) && e.Row >= 4 && e.Row < sheet.RowCount - 2)
                {

                    // One picker class serves columns 17, 18 and 20. It gets the grid, row and
                    // column so it can address the clicked cell. The Type string set next is the
                    // only thing that differs between those columns.
                    frmOD_BB_WTDZLst ff = new frmOD_BB_WTDZLst(this.fpSpread1, e.Row, e.Column);

                    //减免信息专用
                    if ((e.Column == 17 || e.Column == 18))
                    {
                        // Example: a click in column 18 of a detail row opens the picker with Type
                        // "wtdzsk_jmmxb_jms", the same value column 17 uses.
                        ff.Type = "wtdzsk_jmmxb_jms";
                    }
                    else
                    {
                        // Only column 20 reaches this branch, because the enclosing test admits
                        // just columns 17, 18 and 20.
                        ff.Type = "wtdzsk_jmmxb_xgmjms";
                    }

                    // Type must be set before ShowDialog, because the picker reads it while it is
                    // open.
                    ff.Owner = this;
                    ff.ShowDialog();


                }

                // This runs after the picker closes, so the note copies whatever text the picker
                // left in the cell. The row range here includes the last two rows, where no picker
                // opens.
                if ((e.Column == 17 || e.Column == 18 || e.Column == 20) && e.Row >= 4 && e.Row <= sheet.RowCount - 1)
                {

                    // The note shows the full cell text when the text is too long for the column
                    // width.
                    sheet.Cells[e.Row, e.Column].Note = sheet.Cells[e.Row, e.Column].Text.Trim();
                    // Row ranges differ: with RowCount 30 the pickers above open for rows 4 to 27,
                    // while this note is set for rows 4 to 29. The note is rewritten on every
                    // click, so a cell that is cleared and clicked again gets an empty note.
                    sheet.Cells[e.Row, e.Column].NoteIndicatorPosition = NoteIndicatorPosition.TopRight;
                    sheet.Cells[e.Row, e.Column].NoteIndicatorSize = new Size(5, 5);

                }

                //代码
                if (e.Column == 1 && e.Row >= 4 && e.Row <= sheet.RowCount - 1)
                {
                    // This block's catch is empty, so any failure ends the click without a message
                    // and writes made before it stay in place. For example, a missing template
                    // file throws after columns 7 to 9 have already switched to the combo cell
                    // types.
                    try
                    {
                        // The number is typed in column 0, but the lookup runs on a click in
                        // column 1, which then receives the name. With column 0 blank, the click
                        // does nothing.
                        string s = sheet.Cells[e.Row, 0].Text.Trim();
                        if (s != "" && s != null)
                        {

                            // A number beginning with "91" is treated as an enterprise and queried
                            // with SB_WTDZSBH_qy. Any other number is treated as a natural person.
                            // Text shorter than two characters throws into the empty catch.
                            if (s.Substring(0, 2).ToString() == "91")
                            {
                                // Columns 7 to 9 are switched to the industry, category and item
                                // combo boxes before the lookup, whatever its result.
                                sheet.Cells[e.Row, 7].CellType = cbcthydm;
                                sheet.Cells[e.Row, 8].CellType = cbctzsxm;
                                // The three cell-type objects are form fields, so every row set up
                                // here shares the same instances rather than getting copies of its
                                // own.
                                sheet.Cells[e.Row, 9].CellType = cbctzspm;

                                // djxh, sz, sy and tn start empty, and a response missing their
                                // element leaves the empty value in place. For tn this means
                                // column 6 is written as empty text when the ID-type code is
                                // present but fddbrsfzjhm is not.
                                XmlDocument qygshzdzx = new XmlDocument();
                                string djxh = "";
                                string sz = "";
                                string sy = "";
                                string tn = "";
                                // The request comes from a template file beside the executable.
                                // Its ---nsrsbh--- placeholder is replaced with the typed number,
                                // and a missing file throws into the empty catch.
                                qygshzdzx.Load(System.IO.Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\bdzdjxh.xml"));
                                // InnerXml gives the whole loaded template as one string, and the
                                // request is built by plain text substitution on that string.
                                string jk = qygshzdzx.InnerXml.ToString();
                                // String.Replace changes every occurrence, so the trimmed number
                                // goes into each ---nsrsbh--- in the template, inserted as plain
                                // text.
                                jk = jk.Replace("---nsrsbh---", s);
                                // The filled request goes to service SB_WTDZSBH_qy with
                                // EnumMonthSeasonYear.ANNUAL. Flag chooses between filling the row
                                // and showing the warning in the else branch. On success, Value is
                                // parsed as the response XML.
                                FxResult fxResult1 = new FxSoap().RunSbNew(FxServiceID.SB_WTDZSBH_qy,jk, EnumMonthSeasonYear.ANNUAL);
                                // Only Flag decides the branch. Inside it nsrmc must be present,
                                // while djxh, gjdqmc, fddbrsfzjlxdm and fddbrsfzjhm are each
                                // optional.
                                if (fxResult1.Flag)
                                {
                                    // Setting InnerXml parses the response. A body that is not
                                    // well-formed raises XmlException into the empty catch after
                                    // columns 7 to 9 have already changed type.
                                    XmlDocument wtdzdmJshxjsxDocument1 = new XmlDocument { InnerXml = fxResult1.Value };

                                    // GetElementsByTagName searches the whole response at any
                                    // depth and matches names case-sensitively. Its indexer
                                    // returns null when no element exists, which the null checks
                                    // below rely on.
                                    XmlNodeList djxhlist = wtdzdmJshxjsxDocument1.GetElementsByTagName("djxh");

                                    // The name path is read without a null check, so a successful
                                    // response without nsrmc throws and leaves the row untouched.
                                    sheet.Cells[e.Row, 1].Text = XmlOpr.GetNodeByPath(wtdzdmJshxjsxDocument1, "taxML/wtdzdjGrid/wtdzdjGridlb/nsrmc").InnerText;
                                    // The registration serial number goes into the Tag of column
                                    // 0, not its text, so later code reads it from there.
                                    if (djxhlist[0] != null)
                                    {
                                        // Only the first djxh in the response is used, wherever it
                                        // sits. With no djxh element, column 0 keeps any Tag an
                                        // earlier lookup put there.
                                        djxh = djxhlist[0].InnerText;
                                        // Storing the serial number in the Tag keeps it out of the
                                        // visible text, so column 0 still shows the number the
                                        // user typed.
                                        sheet.Cells[e.Row, 0].Tag = djxh;
                                    }

                                    XmlNodeList gjmc = wtdzdmJshxjsxDocument1.GetElementsByTagName("gjdqmc");
                                    // Only the first gjdqmc element is used. Without one, column 4
                                    // is left as it was.
                                    if (gjmc[0] != null)
                                    {
                                        sz = gjmc[0].InnerText;
                                        // The returned country name may match either the full or
                                        // the short name in the local table. Column 4 always shows
                                        // the full name.
                                        List<OD_BB_DM_Country> list = BLLInstance.CreateOD_BB_DM_Country().GetModelListAll();

                                        // The loop does not stop at the first hit, so a later
                                        // duplicate name overwrites an earlier one.
                                        for (int i = 0; i < list.Count; i++)
                                        {
                                            if (list[i].gjmc.ToString().Equals(sz) || list[i].gjjc.ToString().Equals(sz))
                                            {
                                                sz = list[i].gjmc.ToString() + "|" + list[i].gjdm.ToString();
                                                // When no country row matches the returned name,
                                                // column 4 is not written, so it keeps whatever the
                                                // user or an earlier lookup put there.
                                                sheet.Cells[e.Row, 4].Text = list[i].gjmc.ToString();
                                            }
                                        }
                                    }

                                    // For enterprises, the ID type and the number come from the
                                    // legal representative's fields.
                                    XmlNodeList rdlx = wtdzdmJshxjsxDocument1.GetElementsByTagName("fddbrsfzjlxdm");

                                    // tn is read before the ID-type code is tested, so every code
                                    // branch below can copy the same number into column 6.
                                    XmlNodeList zjh = wtdzdmJshxjsxDocument1.GetElementsByTagName("fddbrsfzjhm");
                                    if (zjh[0] != null)
                                    {
                                        tn = zjh[0].InnerText;
                                    }

                                    if (rdlx[0] != null)
                                    {
                                        // sy holds the element's InnerText untrimmed, and each
                                        // test below is an exact, case-sensitive string match. A
                                        // code with surrounding whitespace therefore matches none
                                        // of them.
                                        sy = rdlx[0].InnerText;

                                        // Column 5 shows "code description" and column 6 shows the
                                        // ID number. A code not in this list leaves both cells as
                                        // they were.
                                        if (sy == "100")
                                        {
                                            // Each code test is a separate if with no else, so all
                                            // tests are evaluated for every response. Example: sy
                                            // "102" with tn T sets column 5 to "102 营业执照" and
                                            // column 6 to T.
                                            sheet.Cells[e.Row, 5].Text = sy + " 单位";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "101")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 组织机构代码证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "102")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 营业执照";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "103")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 税务登记证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "199")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 其他单位证件";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }


                                        // From code 200 on, the descriptions name personal
                                        // documents. In this path they describe the legal
                                        // representative's document, since sy and tn came from
                                        // fddbrsfzjlxdm and fddbrsfzjhm.
                                        if (sy == "200")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 个人";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "201")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 居民身份证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "201")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 居民身份证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "202")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 军官证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "201")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 居民身份证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "203")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 武警警官证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "201")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 居民身份证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "204")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 士兵证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "205")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 军队离退休干部证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "206")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 残疾人证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "207")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 残疾军人证（1-8级）";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "208")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 外国护照";
                                            // Example: sy "208" and tn "E1234567" give column 5
                                            // "208 外国护照" and column 6 "E1234567". The country in
                                            // column 4 was set separately from gjdqmc and does not
                                            // depend on this code.
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "209")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 港澳同胞回乡证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "210")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 港澳居民来往内地通行证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "211")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 台胞证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "212")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 中华人民共和国往来港澳通行证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "213")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 台湾居民来往大陆通行证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "214")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 大陆居民往来台湾通行证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "215")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 外国人居留证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "216")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 外交官证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "217")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 使（领事）馆证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "218")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 海员证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "219")
                                        {
                                            // Every entry is written as the three-digit code, one
                                            // space and the description. The first three
                                            // characters of column 5 are therefore the code itself
                                            // for any code in this list.
                                            sheet.Cells[e.Row, 5].Text = sy + " 香港永久性居民身份证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "220")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 台湾身份证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "221")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 澳门特别行政区永久性居民身份证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "222")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 外国人身份证件";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "223")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 高校毕业生自主创业证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "224")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 就业失业登记证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "225")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 退休证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "226")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 离休证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "227")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 中国护照";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "228")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 城镇退役士兵自谋职业证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "229")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 随军家属身份证明";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "230")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 中国人民解放军军官转业证书";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "231")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 中国人民解放军义务兵退出现役证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "232")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 中国人民解放军士官退出现役证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "233")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 外国人永久居留身份证（外国人永久居留证）";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "234")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 就业创业证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "235")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 香港特别行政区护照";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "236")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 澳门特别行政区护照";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "291")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 医学出生证明";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "299")
                                        {
                                            // This list must stay in step with its two copies in
                                            // the natural-person and registration paths. Each path
                                            // maps codes to descriptions on its own, so a code
                                            // added to one list shows up only in that path.
                                            sheet.Cells[e.Row, 5].Text = sy + " 其他个人证件";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }
                                    }
                                    else
                                    {
                                        // Both ID cells are cleared when the response has no
                                        // ID-type element.
                                        sheet.Cells[e.Row, 5].Text = "";
                                        sheet.Cells[e.Row, 6].Text = "";
                                    }
                                }
                                else
                                {
                                    // A failed enterprise lookup disables the declare button, and
                                    // nothing on this screen re-enables it.
                                    MessageEx.ShowWarnMsg("未获取到" + s + "的委托信息，请确认" + s + "是否具有委托资格");
                                    tsbDeclare.Enabled = false;
                                }
                            }
                            else
                            {
                                // The natural-person path sets the same combo cell types as the
                                // enterprise path, also before the lookup and whatever its result.
                                sheet.Cells[e.Row, 7].CellType = cbcthydm;
                                sheet.Cells[e.Row, 8].CellType = cbctzsxm;
                                sheet.Cells[e.Row, 9].CellType = cbctzspm;

                                XmlDocument qygshzdzx = new XmlDocument();
                                string djxh = "";
                                string sz = "";
                                string sy = "";
                                string tn = "";
                                // Natural persons are looked up with a separate template and
                                // service. The same ---nsrsbh--- placeholder carries the ID
                                // number.
                                qygshzdzx.Load(System.IO.Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\cxzrrdjxx.xml"));
                                string jk = qygshzdzx.InnerXml.ToString();
                                jk = jk.Replace("---nsrsbh---", s);
                                // This path uses the cxzrrdjxx.xml template and service
                                // SB_WTDZSBH_zrr. The period argument is again
                                // EnumMonthSeasonYear.ANNUAL.
                                FxResult fxResult1 = new FxSoap().RunSbNew(FxServiceID.SB_WTDZSBH_zrr, jk, EnumMonthSeasonYear.ANNUAL);
                                // There is no else for this test. When the person lookup fails, no
                                // warning appears and tsbDeclare keeps its state, so the row is
                                // left with only the new cell types.
                                if (fxResult1.Flag)
                                {
                                    // Setting InnerXml parses the response. A body that is not
                                    // well-formed raises XmlException into the empty catch.
                                    XmlDocument wtdzdmJshxjsxDocument1 = new XmlDocument { InnerXml = fxResult1.Value };
                                    XmlNodeList xml = wtdzdmJshxjsxDocument1.GetElementsByTagName("zrrxxgrid");
                                    // An empty zrrxxgrid means the person is not registered, which
                                    // leads to the registration dialog in the else branch.
                                    if (xml != null && xml.Count != 0)
                                    {
                                        // GetNodeByPath results are used directly, so a response
                                        // that is missing djxh, xm, gjDm, zjhm or sfzjlxdm throws
                                        // into the empty catch.
                                        djxh = XmlOpr.GetNodeByPath(xml[0], "zrrxxlb/djxh").InnerText;


                                        // The person's djxh goes into column 0's Tag, the same
                                        // place the enterprise path uses, so enterprise and person
                                        // rows store it alike.
                                        sheet.Cells[e.Row, 0].Tag = djxh;
                                        // Column 1 gets the name xm read under the first zrrxxgrid
                                        // element. Any further zrrxxgrid elements in the response
                                        // are ignored.
                                        sheet.Cells[e.Row, 1].Text = XmlOpr.GetNodeByPath(xml[0], "zrrxxlb/xm").InnerText;

                                        //国别

                                        string gjdm1 = XmlOpr.GetNodeByPath(xml[0], "zrrxxlb/gjDm").InnerText;

                                        // A person's country is matched by code, where the
                                        // enterprise path matches by name. Column 4 still gets the
                                        // full name.
                                        List<OD_BB_DM_Country> list = BLLInstance.CreateOD_BB_DM_Country().GetModelListAll();
                                        // The full country table is fetched again on every person
                                        // lookup. The loop does not break, so with duplicate codes
                                        // the last matching name ends up in column 4.
                                        for (int i = 0; i < list.Count; i++)
                                        {
                                            // Example: a gjDm equal to a row's gjdm selects that
                                            // row, and column 4 shows its gjmc. The comparison is
                                            // exact, so a code differing only in case or padding
                                            // matches nothing and column 4 keeps its earlier text.
                                            if (list[i].gjdm.ToString().Equals(gjdm1))
                                            {
                                                sz = list[i].gjmc.ToString() + "|" + list[i].gjdm.ToString();
                                                sheet.Cells[e.Row, 4].Text = list[i].gjmc.ToString();
                                            }
                                        }

                                        // Column 6 will show the number from the response, not the
                                        // text typed in column 0.
                                        tn = XmlOpr.GetNodeByPath(xml[0], "zrrxxlb/zjhm").InnerText;
                                        // The ID type code is mapped to the same description list
                                        // as in the enterprise path.
                                        sy = XmlOpr.GetNodeByPath(xml[0], "zrrxxlb/sfzjlxdm").InnerText;


                                        // Unlike the enterprise path, there is no else here that
                                        // clears columns 5 and 6. A code outside the list leaves
                                        // those cells as they were, while columns 0, 1 and 4
                                        // already show the newly found person.
                                        if (sy == "100")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 单位";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "101")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 组织机构代码证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "102")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 营业执照";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "103")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 税务登记证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "199")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 其他单位证件";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }


                                        // Here tn is the person's own zjhm. For example, sfzjlxdm
                                        // "201" with zjhm N gives column 5 "201 居民身份证" and column
                                        // 6 N.
                                        if (sy == "200")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 个人";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "201")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 居民身份证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "201")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 居民身份证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "202")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 军官证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "201")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 居民身份证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "203")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 武警警官证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "201")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 居民身份证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "204")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 士兵证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "205")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 军队离退休干部证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "206")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 残疾人证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "207")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 残疾军人证（1-8级）";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "208")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 外国护照";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "209")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 港澳同胞回乡证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "210")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 港澳居民来往内地通行证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "211")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 台胞证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "212")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 中华人民共和国往来港澳通行证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "213")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 台湾居民来往大陆通行证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "214")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 大陆居民往来台湾通行证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "215")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 外国人居留证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "216")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 外交官证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "217")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 使（领事）馆证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "218")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 海员证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "219")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 香港永久性居民身份证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "220")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 台湾身份证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "221")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 澳门特别行政区永久性居民身份证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "222")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 外国人身份证件";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "223")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 高校毕业生自主创业证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "224")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 就业失业登记证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "225")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 退休证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "226")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 离休证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "227")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 中国护照";
                                            // Example: code "227" gives column 5 "227 中国护照".
                                            // Column 4 still reflects gjDm, so the country and the
                                            // document type come from different response fields.
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "228")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 城镇退役士兵自谋职业证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "229")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 随军家属身份证明";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "230")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 中国人民解放军军官转业证书";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "231")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 中国人民解放军义务兵退出现役证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "232")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 中国人民解放军士官退出现役证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "233")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 外国人永久居留身份证（外国人永久居留证）";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "234")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 就业创业证";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "235")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 香港特别行政区护照";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "236")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 澳门特别行政区护照";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "291")
                                        {
                                            sheet.Cells[e.Row, 5].Text = sy + " 医学出生证明";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }

                                        if (sy == "299")
                                        {
                                            // After the last code test nothing more is written for
                                            // a found person. Columns 7 to 9 keep only the combo
                                            // cell types set at the start, with no values written
                                            // here.
                                            sheet.Cells[e.Row, 5].Text = sy + " 其他个人证件";
                                            sheet.Cells[e.Row, 6].Text = tn;
                                        }
                                    }
                                    else
                                    {
                                        // The registration dialog gets the typed ID number through
                                        // XmlStr. Its XM and Gb properties are read after it
                                        // closes, however it was closed.
                                        frmOD_Compzrrdj ff = new frmOD_Compzrrdj();

                                        // XmlStr receives the trimmed number from column 0, the
                                        // same value later put into the ---sfzjhm--- placeholder.
                                        ff.XmlStr = s;

                                        ff.ShowDialog();

                                        // xm is captured here and used for column 1 once
                                        // registration succeeds.
                                        string xm = ff.XM.ToString();

                                        XmlDocument qygshzdzx11 = new XmlDocument();
                                        // The registration request is built from the zrrdj.xml
                                        // template, filling in the ID number and the name from the
                                        // dialog.
                                        qygshzdzx11.Load(System.IO.Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\zrrdj.xml"));
                                        // The registration request comes from zrrdj.xml beside the
                                        // executable. A missing file throws into the empty catch
                                        // before any service call is made.
                                        string jk11 = qygshzdzx11.InnerXml.ToString();
                                        // Replace changes every occurrence: each ---sfzjhm--- gets
                                        // the typed number and each ---xm--- gets the dialog's
                                        // name, both inserted as plain text.
                                        jk11 = jk11.Replace("---sfzjhm---", s);
                                        jk11 = jk11.Replace("---xm---", ff.XM.ToString());

                                        // Registration is sent only when Gb is not "1"; with Gb
                                        // "1" the row is left unchanged.
                                        if (ff.Gb.ToString() != "1")
                                        {
                                            // This call passes the service id as a string literal,
                                            // where the other calls use FxServiceID constants.
                                            FxResult fxResult2 = new FxSoap().RunSbNew("SJJZ.DJ.BCZRRGJXXJJDJFW.Commom", jk11, EnumMonthSeasonYear.ANNUAL);
                                            // On success, columns 0, 1, 4, 5 and 6 of the clicked
                                            // row are filled from this response and the dialog.
                                            // Columns 7 to 9 keep only their combo cell types.
                                            if (fxResult2.Flag)
                                            {
                                                XmlDocument zrrdjDocument = new XmlDocument { InnerXml = fxResult2.Value };
                                                // djxh is located anywhere in the registration
                                                // response, and only the first such element is used.
                                                XmlNodeList xml1 = zrrdjDocument.GetElementsByTagName("djxh");

                                                // The serial number is the inner text of the first
                                                // child of the first djxh element, so the response
                                                // must nest it one level deep.
                                                XmlNode nodeguanlianxx = xml1.Item(0);

                                                string jsxwdid = nodeguanlianxx.ChildNodes.Item(0).InnerText;
                                                // The new serial number goes into column 0's Tag,
                                                // where the lookup paths keep it, so a newly
                                                // registered person's row is stored the same way as
                                                // a found one.
                                                sheet.Cells[e.Row, 0].Tag = jsxwdid;
                                                // Column 1 shows the name typed in the dialog, not a
                                                // name returned by the service.
                                                sheet.Cells[e.Row, 1].Text = xm;

                                                // A newly registered person's country is always set
                                                // to 中华人民共和国, looked up by full or short name to get
                                                // the displayed name.
                                                sz = "中华人民共和国";
                                                List<OD_BB_DM_Country> list = BLLInstance.CreateOD_BB_DM_Country().GetModelListAll();
                                                for (int i = 0; i < list.Count; i++)
                                                {
                                                    if (list[i].gjmc.ToString().Equals(sz) || list[i].gjjc.ToString().Equals(sz))
                                                    {
                                                        sz = list[i].gjmc.ToString() + "|" + list[i].gjdm.ToString();
                                                        // If no country row has 中华人民共和国 as its full or short
                                                        // name, column 4 is not written and keeps its
                                                        // earlier text.
                                                        sheet.Cells[e.Row, 4].Text = list[i].gjmc.ToString();
                                                    }
                                                }

                                                // After registration the element names are sfzjlx_dm
                                                // and sfzjhm, which differ from the ones the lookup
                                                // service uses.
                                                XmlNodeList rdlx = zrrdjDocument.GetElementsByTagName("sfzjlx_dm");

                                                // When sfzjhm is absent, tn keeps its initial empty
                                                // string because this branch never read zjhm. A
                                                // known code then writes an empty column 6.
                                                XmlNodeList zjh = zrrdjDocument.GetElementsByTagName("sfzjhm");
                                                if (zjh[0] != null)
                                                {
                                                    tn = zjh[0].InnerText;
                                                }

                                                // Without sfzjlx_dm no code is mapped, and this path
                                                // has no else that clears columns 5 and 6, so they
                                                // keep their earlier text.
                                                if (rdlx[0] != null)
                                                {
                                                    sy = rdlx[0].InnerText;

                                                    // The codes mapped here come from the registration
                                                    // response, not from the dialog, so column 5 shows
                                                    // the document type the service returned.
                                                    if (sy == "100")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 单位";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "101")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 组织机构代码证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "102")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 营业执照";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "103")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 税务登记证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "199")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 其他单位证件";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }


                                                    if (sy == "200")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 个人";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    // Example: a registration returning sfzjlx_dm "201"
                                                    // and sfzjhm N sets column 5 to "201 居民身份证" and
                                                    // column 6 to N, while column 1 shows the dialog's
                                                    // name.
                                                    if (sy == "201")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 居民身份证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "201")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 居民身份证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "202")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 军官证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "201")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 居民身份证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "203")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 武警警官证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "201")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 居民身份证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "204")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 士兵证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "205")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 军队离退休干部证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "206")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 残疾人证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "207")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 残疾军人证（1-8级）";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "208")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 外国护照";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "209")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 港澳同胞回乡证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "210")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 港澳居民来往内地通行证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "211")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 台胞证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "212")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 中华人民共和国往来港澳通行证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "213")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 台湾居民来往大陆通行证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "214")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 大陆居民往来台湾通行证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "215")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 外国人居留证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "216")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 外交官证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "217")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 使（领事）馆证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "218")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 海员证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "219")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 香港永久性居民身份证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "220")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 台湾身份证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "221")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 澳门特别行政区永久性居民身份证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "222")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 外国人身份证件";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "223")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 高校毕业生自主创业证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "224")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 就业失业登记证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "225")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 退休证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "226")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 离休证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "227")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 中国护照";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "228")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 城镇退役士兵自谋职业证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "229")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 随军家属身份证明";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "230")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 中国人民解放军军官转业证书";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "231")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 中国人民解放军义务兵退出现役证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "232")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 中国人民解放军士官退出现役证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "233")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 外国人永久居留身份证（外国人永久居留证）";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "234")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 就业创业证";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "235")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 香港特别行政区护照";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "236")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 澳门特别行政区护照";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "291")
                                                    {
                                                        sheet.Cells[e.Row, 5].Text = sy + " 医学出生证明";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }

                                                    if (sy == "299")
                                                    {
                                                        // This ends the same code list the other two paths
                                                        // use. For example, "299" with tn N gives column 5
                                                        // "299 其他个人证件" and column 6 N.
                                                        sheet.Cells[e.Row, 5].Text = sy + " 其他个人证件";
                                                        sheet.Cells[e.Row, 6].Text = tn;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // On failure the service's message text is shown as
                                                // the warning, and the handler returns with the row
                                                // unchanged.
                                                MessageEx.ShowWarnMsg(fxResult2.Value);
                                                return;

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
        }
    }
}
