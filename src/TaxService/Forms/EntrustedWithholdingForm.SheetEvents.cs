/*
 * Handles FarPoint Spread events and a report list on the entrusted withholding form. A sheet-tab
 * click sets bIsClickSheet, and only the next active-sheet change then switches toolbar buttons by
 * the sheet's integer Tag and reloads that sheet's layout, data and notes. Cell edits on the sheet
 * tagged 1501 recompute formulas and a quantity-times-price column. Edits to columns 7, 8 or 9 on
 * the sheet tagged 1502 call QueryWtdzDeclareResult and fill the sibling columns and column 14
 * from the taxML grids it returns. Other handlers mark the sheet as being edited, decorate dgvBXX
 * rows after binding, and turn Enter into Tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;

using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Security;

using Pelbevio.eTax.TaxService.ClassLib;

using Pelbevio.eTax.Common.Public;
using System.Xml;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_WTDZSK : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs only after a tab click has set bIsClickSheet. A sheet change made any other way
        /// leaves the toolbar and the loaded data as they were.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, System.EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null || !this.bIsClickSheet)
            {
                return;
            }

            // The cast assumes every sheet's Tag holds an int. Sheet 1501 offers Extract, and
            // every other sheet offers Import instead.
            if ((int)fpSpread1.ActiveSheet.Tag == 1501)
            {
                tsbExtract.Visible = true;
                tsbImport.Visible = false;
            }
            else
            {
                tsbExtract.Visible = false;
                tsbImport.Visible = true;
            }

            // Only sheets 1501 and 1502 allow adding and deleting lines.
            if ((int)fpSpread1.ActiveSheet.Tag == 1502 || (int)fpSpread1.ActiveSheet.Tag == 1501)
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            else
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }

            // The formula toggle is shown on every sheet.
            tsbFormula.Visible = true;

            // The flag is cleared before the loads below. An ActiveSheetChanged raised while they
            // run therefore returns at the guard until the next tab click.
            this.bIsClickSheet = false;

            // The sheet layout is loaded from pubXMLFileLst first, then the sheet's saved figures,
            // then the note text for the same tag. UpdateSBState runs after all three.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, this.pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            TS_BB_TBSM.LoadTBSM(this.txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            UpdateSBState();
        }


        /// <summary>
        /// Reacts to a cell change on the active sheet. Only the sheets tagged 1501 and 1502 do
        /// anything, each with its own rules below.
        /// </summary>
        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            FarPoint.Win.Spread.SheetView vp = fpSpread1.ActiveSheet;
            
            if ((int)vp.Tag == 1501)
            {

                // While the formula toggle is checked, every change re-enables the sheet formulas
                // and reapplies the add-line formulas.
                if (this.tsbFormula.Checked)
                {
                    FpSOperater.EnableFormula(this.pubXMLFileLst, fpSpread1, (int)vp.Tag);
                    this.AddLineFormula(true);
                }


                // The line amount is computed here only when IsXmlFileVisible reports "N" for
                // 1502. Edits in columns 0 to 4, or outside rows 5 through RowCount - 7, are
                // ignored. With RowCount 20, rows 5 to 13 qualify and the last six rows are left
                // alone.
                if (this.IsXmlFileVisible(1502) == "N")
                {
                    if (e != null)
                    {
                        if (e.Column != 0 && e.Column != 1 && e.Column != 2 && e.Column != 3 && e.Column != 4)
                        {
                            if (e.Row >= 5 && e.Row <= vp.RowCount - 7)
                            {
                                // Column 8 gets column 5 times column 6, rounded to two places
                                // with halves away from zero. For example, 3 and 1.255 give 3.765,
                                // which is written as 3.77. If either factor is zero, column 8 is
                                // written as 0.
                                decimal dNum = TS_DataConvert.GetDecimalFromCellText(vp.Cells[e.Row, 5].Text);
                                decimal dPrice = TS_DataConvert.GetDecimalFromCellText(vp.Cells[e.Row, 6].Text);
                                decimal dTemp = 0;
                                if (dNum != 0 && dPrice != 0)
                                {
                                    dTemp = Math.Round((dNum * dPrice), 2, MidpointRounding.AwayFromZero);
                                }
                                vp.Cells[e.Row, 8].Text = dTemp.ToString();
                            }
                        }
                    }
                }
            }   

            // Sheet 1502 fills a row's related code columns from whichever of columns 7, 8 or 9
            // was edited, for rows 4 to the last row. The branch sits in a try whose catch is
            // empty. A lookup that throws, such as Substring on text shorter than the prefix it
            // takes, ends the handler with the row as the user left it.
            if ((int)vp.Tag == 1502)
            {
                try
                {
                    string company = vp.Cells[e.Row, 0].Text.Trim();
                    // An empty column 0 skips every lookup.
                    if (company != "" && company != null)
                    {
                        // Rows whose column 0 text starts with "91" follow this path. Here the
                        // column 7 and column 8 lookups query with the system company's NSRSBH,
                        // while the column 9 lookup queries with the column 0 text itself.
                        if (company.Substring(0, 2).ToString() == "91")
                        {
                            // On a column 7 edit, its first four characters are matched against
                            // child 2 of each zspmGrid row. On a match, column 8 comes from
                            // zsxmGrid at the same index i, so the two grids are read as parallel
                            // lists. Column 9 joins zspmGrid children 1 and 3 with a space, and
                            // column 14 takes child 4. Every matching row writes the cells, so the
                            // last match wins.
                            if (e.Column == 7 && (e.Row >= 4 && e.Row <= vp.RowCount - 1))
                            {
                                string aaa = vp.Cells[e.Row, 7].Text.Trim();
                               

                            // Each edit makes a fresh QueryWtdzDeclareResult call and parses the
                            // whole reply. DsResult only carries the string into InnerXml here.
                            string strXML9 = QueryWtdzDeclareResult(PublicInfo.Sys_Comp.NSRSBH.ToString());

                            DsResult result9 = new DsResult { Flag = true, Value = strXML9 };
                            XmlDocument doc9 = new XmlDocument { InnerXml = result9.Value };

                            XmlNode node10 = XmlOpr.GetNodeByPath(doc9, "taxML/zspmGrid");
                            XmlNode node12 = XmlOpr.GetNodeByPath(doc9, "taxML/zsxmGrid");

                            for (int i = 0; i < node10.ChildNodes.Count; i++)
                            {
                                if (aaa.Substring(0, 4).ToString() == node10.ChildNodes.Item(i).ChildNodes.Item(2).InnerText)
                                {
                                    fpSpread1.ActiveSheet.Cells[e.Row, 8].Value = node12.ChildNodes.Item(i).ChildNodes.Item(0).InnerText + " " + node12.ChildNodes.Item(i).ChildNodes.Item(1).InnerText;
                                    fpSpread1.ActiveSheet.Cells[e.Row, 9].Value = node10.ChildNodes.Item(i).ChildNodes.Item(1).InnerText + " " + node10.ChildNodes.Item(i).ChildNodes.Item(3).InnerText;
                                    fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = node10.ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                                } 
                            }
                        }
                        // On a column 8 edit, its first five characters are matched against
                        // zspmGrid child 0. For a match, hyGrid is scanned for an entry whose
                        // child 0 equals that row's child 2, and ttt takes the entry's child 1. If
                        // several entries match, the last one wins. Column 7 then shows the child
                        // 2 code followed by ttt, and columns 9 and 14 are filled as for a column
                        // 7 edit.
                        if (e.Column == 8 && (e.Row >= 4 && e.Row <= vp.RowCount - 1))
                        {
                            string bbb= vp.Cells[e.Row, 8].Text.Trim();
                            string strXML9 = QueryWtdzDeclareResult(PublicInfo.Sys_Comp.NSRSBH.ToString());

                            DsResult result9 = new DsResult { Flag = true, Value = strXML9 };
                            XmlDocument doc9 = new XmlDocument { InnerXml = result9.Value };

                            XmlNode node10 = XmlOpr.GetNodeByPath(doc9, "taxML/zspmGrid");
                            XmlNode node12 = XmlOpr.GetNodeByPath(doc9, "taxML/hyGrid");

                            string ttt = "";
                            for (int i = 0; i < node10.ChildNodes.Count; i++)
                            {
                                // ttt is reset for each zspmGrid row so a name found earlier never
                                // carries into a later match. With no hyGrid match, column 7 ends
                                // in a trailing space.
                                ttt = "";
                                if (bbb.Substring(0, 5).ToString() == node10.ChildNodes.Item(i).ChildNodes.Item(0).InnerText)
                                {                                    
                                    for (int x = 0; x < node12.ChildNodes.Count; x++)
                                    {
                                        if (node12.ChildNodes.Item(x).ChildNodes.Item(0).InnerText == node10.ChildNodes.Item(i).ChildNodes.Item(2).InnerText)
                                        {
                                            ttt = node12.ChildNodes.Item(x).ChildNodes.Item(1).InnerText;
                                        }
                                    }


                                    fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = node10.ChildNodes.Item(i).ChildNodes.Item(2).InnerText + " " + ttt;
                                    fpSpread1.ActiveSheet.Cells[e.Row, 9].Value = node10.ChildNodes.Item(i).ChildNodes.Item(1).InnerText + " " + node10.ChildNodes.Item(i).ChildNodes.Item(3).InnerText;
                                    fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = node10.ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                                }
                            }
                        }
                        // On a column 9 edit, its first nine characters are matched against
                        // zspmGrid child 1. Column 7 is built through hyGrid as for a column 8
                        // edit. Column 8 comes from zsxmGrid at the same index i, and column 14
                        // from child 4.
                        if (e.Column == 9 && (e.Row >= 4 && e.Row <= vp.RowCount - 1))
                        {
                            string ccc = vp.Cells[e.Row, 9].Text.Trim();
                            string strXML9 = QueryWtdzDeclareResult(company);

                            DsResult result9 = new DsResult { Flag = true, Value = strXML9 };
                            XmlDocument doc9 = new XmlDocument { InnerXml = result9.Value };

                            XmlNode node10 = XmlOpr.GetNodeByPath(doc9, "taxML/zspmGrid");
                            XmlNode node12 = XmlOpr.GetNodeByPath(doc9, "taxML/hyGrid");
                            XmlNode node13 = XmlOpr.GetNodeByPath(doc9, "taxML/zsxmGrid");

                            string ttt = "";
                            for (int i = 0; i < node10.ChildNodes.Count; i++)
                            {
                                ttt = "";
                                if (ccc.Substring(0, 9).ToString() == node10.ChildNodes.Item(i).ChildNodes.Item(1).InnerText)
                                {
                                    for (int x = 0; x < node12.ChildNodes.Count; x++)
                                    {
                                        if (node12.ChildNodes.Item(x).ChildNodes.Item(0).InnerText == node10.ChildNodes.Item(i).ChildNodes.Item(2).InnerText)
                                        {
                                            ttt = node12.ChildNodes.Item(x).ChildNodes.Item(1).InnerText;
                                        }
                                    }


                                    fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = node10.ChildNodes.Item(i).ChildNodes.Item(2).InnerText + " " + ttt;
                                    fpSpread1.ActiveSheet.Cells[e.Row, 8].Value = node13.ChildNodes.Item(i).ChildNodes.Item(0).InnerText + " " + node13.ChildNodes.Item(i).ChildNodes.Item(1).InnerText;
                                    fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = node10.ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                                }
                            }
                        }
                        }
                        else
                        {
                            // For any other non-empty column 0, company is replaced by the system
                            // company's NSRSBH. All three lookups below, which otherwise mirror
                            // the ones above, query with it, including the column 9 lookup.
                            Sys_Comp comp = PublicInfo.Sys_Comp;
                            company = comp.NSRSBH.ToString();


                            if (e.Column == 7 && (e.Row >= 4 && e.Row <= vp.RowCount - 1))
                            {
                                string aaa = vp.Cells[e.Row, 7].Text.Trim();


                                string strXML9 = QueryWtdzDeclareResult(company);

                                DsResult result9 = new DsResult { Flag = true, Value = strXML9 };
                                XmlDocument doc9 = new XmlDocument { InnerXml = result9.Value };

                                XmlNode node10 = XmlOpr.GetNodeByPath(doc9, "taxML/zspmGrid");
                                XmlNode node12 = XmlOpr.GetNodeByPath(doc9, "taxML/zsxmGrid");

                                for (int i = 0; i < node10.ChildNodes.Count; i++)
                                {
                                    // Uses the same four-character match on child 2 and the same
                                    // parallel read of zsxmGrid by index i as the "91" path.
                                    if (aaa.Substring(0, 4).ToString() == node10.ChildNodes.Item(i).ChildNodes.Item(2).InnerText)
                                    {
                                        fpSpread1.ActiveSheet.Cells[e.Row, 8].Value = node12.ChildNodes.Item(i).ChildNodes.Item(0).InnerText + " " + node12.ChildNodes.Item(i).ChildNodes.Item(1).InnerText;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 9].Value = node10.ChildNodes.Item(i).ChildNodes.Item(1).InnerText + " " + node10.ChildNodes.Item(i).ChildNodes.Item(3).InnerText;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = node10.ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                                    }
                                }
                            }
                            if (e.Column == 8 && (e.Row >= 4 && e.Row <= vp.RowCount - 1))
                            {
                                string bbb = vp.Cells[e.Row, 8].Text.Trim();
                                string strXML9 = QueryWtdzDeclareResult(company);

                                DsResult result9 = new DsResult { Flag = true, Value = strXML9 };
                                XmlDocument doc9 = new XmlDocument { InnerXml = result9.Value };

                                XmlNode node10 = XmlOpr.GetNodeByPath(doc9, "taxML/zspmGrid");
                                XmlNode node12 = XmlOpr.GetNodeByPath(doc9, "taxML/hyGrid");

                                string ttt = "";
                                for (int i = 0; i < node10.ChildNodes.Count; i++)
                                {
                                    ttt = "";
                                    // Uses the same five-character match on child 0 and the same
                                    // hyGrid name lookup as the "91" path, with the last matching
                                    // hyGrid entry winning.
                                    if (bbb.Substring(0, 5).ToString() == node10.ChildNodes.Item(i).ChildNodes.Item(0).InnerText)
                                    {
                                        for (int x = 0; x < node12.ChildNodes.Count; x++)
                                        {
                                            if (node12.ChildNodes.Item(x).ChildNodes.Item(0).InnerText == node10.ChildNodes.Item(i).ChildNodes.Item(2).InnerText)
                                            {
                                                ttt = node12.ChildNodes.Item(x).ChildNodes.Item(1).InnerText;
                                            }
                                        }


                                        fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = node10.ChildNodes.Item(i).ChildNodes.Item(2).InnerText + " " + ttt;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 9].Value = node10.ChildNodes.Item(i).ChildNodes.Item(1).InnerText + " " + node10.ChildNodes.Item(i).ChildNodes.Item(3).InnerText;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = node10.ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                                    }
                                }
                            }
                            if (e.Column == 9 && (e.Row >= 4 && e.Row <= vp.RowCount - 1))
                            {
                                string ccc = vp.Cells[e.Row, 9].Text.Trim();
                                string strXML9 = QueryWtdzDeclareResult(company);

                                DsResult result9 = new DsResult { Flag = true, Value = strXML9 };
                                XmlDocument doc9 = new XmlDocument { InnerXml = result9.Value };

                                XmlNode node10 = XmlOpr.GetNodeByPath(doc9, "taxML/zspmGrid");
                                XmlNode node12 = XmlOpr.GetNodeByPath(doc9, "taxML/hyGrid");
                                XmlNode node13 = XmlOpr.GetNodeByPath(doc9, "taxML/zsxmGrid");

                                string ttt = "";
                                for (int i = 0; i < node10.ChildNodes.Count; i++)
                                {
                                    ttt = "";
                                    // Uses the same nine-character match on child 1 as the "91"
                                    // path. The only difference is that the query used the system
                                    // NSRSBH.
                                    if (ccc.Substring(0, 9).ToString() == node10.ChildNodes.Item(i).ChildNodes.Item(1).InnerText)
                                    {
                                        for (int x = 0; x < node12.ChildNodes.Count; x++)
                                        {
                                            if (node12.ChildNodes.Item(x).ChildNodes.Item(0).InnerText == node10.ChildNodes.Item(i).ChildNodes.Item(2).InnerText)
                                            {
                                                ttt = node12.ChildNodes.Item(x).ChildNodes.Item(1).InnerText;
                                            }
                                        }


                                        fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = node10.ChildNodes.Item(i).ChildNodes.Item(2).InnerText + " " + ttt;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 8].Value = node13.ChildNodes.Item(i).ChildNodes.Item(0).InnerText + " " + node13.ChildNodes.Item(i).ChildNodes.Item(1).InnerText;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = node10.ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
        }


        private void fpSpread1_EditModeOn(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Sets the one-shot flag that fpSpread1_ActiveSheetChanged reads. The flag is set here and
        /// cleared there once a sheet switch has been handled.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
        {
            this.bIsClickSheet = true;
        }

        /// <summary>
        /// Records in pubXMLFileLst that the active sheet's tag has edits in progress. This handler
        /// only ever writes true.
        /// </summary>
        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            FarPoint.Win.Spread.SheetView vp = fpSpread1.ActiveSheet;
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)vp.Tag, true); 
        }                        
        
        /// <summary>
        /// Fills the display-only columns of each bound dgvBXX row from its data item. Every row is
        /// expected to be bound to a TS_SB_SBReport.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                var bb_ext = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;

                
                // Shows the report as BJC(BSM). For example, BJC "A" with BSM "B01" gives
                // "A(B01)".
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", bb_ext.TS_BB_BXX.BJC, bb_ext.TS_BB_BXX.BSM);

                
                // Required reports get a check mark, and all others get an empty cell.
                if (bb_ext.IsMust == true)
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                else
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";

                
                // Unsaved reports get a red cross. Only that branch sets ForeColor, and the saved
                // branch leaves the cell's existing style.
                if (bb_ext.IsSaved == true)
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }

            }
        }

        /// <summary>
        /// Enter in the grid is turned into a Tab keystroke, so committing a cell moves on the way
        /// Tab does. SendWait blocks until the Tab has been processed.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                SendKeys.SendWait("{Tab}");
            }
        }
    }
}
