/*
 * Fills and imports rows of the entrustment tax spreadsheet, fpSpread1, for two sheet layouts told
 * apart by the sheet Tag, 1501 and 1502. When a code cell changes, the change handler fetches
 * lookup XML through QueryWtdzDeclareResult. It matches the cell text against rows of the
 * zspmGrid, zsxmGrid and hyGrid nodes, then writes the related codes and rate into sibling cells
 * of the same row. Import runs tsbImport_Click, which clears the sheet, then ExcelImport, which
 * turns each .xls row into a WTDZSK_Import through ReadExcelRow and writes it. It then fires
 * fpSpread1_Change for that row and calls AddMX to append the next row. All of these methods work
 * on fpSpread1.ActiveSheet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
 
using FarPoint.Win.Spread;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.HSSF.Util;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.ClassLib; 
using WTDZSK_Import = Pelbevio.eTax.OnlineDeclare.Model.WTDZSK_Import;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.BLL;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_WTDZSK : Form
    {
        #region 界面事件
        /// <summary>
        /// 回车，单元格编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmTS_WTDZSK_PreviewKeyDown(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            // The Tag is unboxed straight to Int32, so any sheet reaching this handler must carry
            // an integer Tag or the cast throws.
            SheetView sheetView = fpSpread1.ActiveSheet;
            #region 委托代征税款明细报告表
            // On the 1501 layout the editable band is rows 5 through RowCount-7. For example,
            // RowCount 20 gives rows 5 to 13. An edit in column 0, 1 or 2 refills the other two
            // columns and column 6.
            if ((Int32)sheetView.Tag == 1501)
            {
                try
                {
                    // The key passed to QueryWtdzDeclareResult for this layout is the NSRSBH of
                    // PublicInfo.Sys_Comp, assigned on the next line after this cell read.
                    string nsrsbh = sheetView.Cells[2, 3].Text.Trim();
                    nsrsbh = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString();
                    //征收项目携带征收品目
                    if (e.Column == 0 && e.Row >= 5 && e.Row <= sheetView.RowCount - 7)
                    {
                        // Column 0 branch: the first four characters of the cell are compared with
                        // child 2 of each zspmGrid row. For example, text "ABCD xyz" is compared
                        // as "ABCD".
                        string zsxm = sheetView.Cells[e.Row, 0].Text.Trim();
                        // The lookup XML is fetched and parsed again on every qualifying edit;
                        // each branch does its own fetch.
                        string strXId = QueryWtdzDeclareResult(nsrsbh);
                        DsResult r = new DsResult() { Flag = true, Value = strXId };
                        XmlDocument XmlSource = new XmlDocument() { InnerXml = r.Value };
                        // Rows of zspmGrid and zsxmGrid are read at the same index i, so the two
                        // grids must be in the same order, and zsxmGrid needs at least as many
                        // rows as zspmGrid.
                        XmlNode xnZSPMGrid = XmlOpr.GetNodeByPath(XmlSource, "taxML/zspmGrid");
                        XmlNode xnZSXMGrid = XmlOpr.GetNodeByPath(XmlSource, "taxML/zsxmGrid");
                        // The loop does not stop at the first match, so when several zspmGrid rows
                        // match, the last one's values are the ones left in the cells.
                        for (int i = 0; i < xnZSPMGrid.ChildNodes.Count; i++)
                        {
                            // The length check keeps Substring from throwing; text shorter than
                            // four characters matches nothing and leaves the row as it is.
                            if (zsxm.Length >= 4 && zsxm.Substring(0, 4).ToString() == xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(2).InnerText)
                            {
                                // Each written cell is a "code name" pair. Column 1 takes children
                                // 0 and 1 of the zsxmGrid row, column 2 takes children 1 and 3 of
                                // the zspmGrid row, and column 6 takes zspmGrid child 4.
                                fpSpread1.ActiveSheet.Cells[e.Row, 1].Value = xnZSXMGrid.ChildNodes.Item(i).ChildNodes.Item(0).InnerText + " " + xnZSXMGrid.ChildNodes.Item(i).ChildNodes.Item(1).InnerText;
                                fpSpread1.ActiveSheet.Cells[e.Row, 2].Value = xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(1).InnerText + " " + xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(3).InnerText;
                                fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                            }
                        }
                    }
                    //征收品目携带征收项目、税款所属期起、止、税率或单位税额
                    if (e.Column == 1 && e.Row >= 5 && e.Row <= sheetView.RowCount - 7)
                    {
                        // Column 1 branch: the first five characters of the cell are compared with
                        // child 0 of each zspmGrid row.
                        string zspm = sheetView.Cells[e.Row, 1].Text.Trim();
                        string strXId = QueryWtdzDeclareResult(nsrsbh);
                        DsResult r = new DsResult() { Flag = true, Value = strXId };
                        XmlDocument XmlSource = new XmlDocument() { InnerXml = r.Value };
                        XmlNode xnZSPMGrid = XmlOpr.GetNodeByPath(XmlSource, "taxML/zspmGrid");
                        XmlNode xnZSHYGrid = XmlOpr.GetNodeByPath(XmlSource, "taxML/hyGrid");
                        for (int i = 0; i < xnZSPMGrid.ChildNodes.Count; i++)
                        {
                            // strHY is reset for every zspmGrid row so a name found for an earlier
                            // match cannot carry over. With no hyGrid match, column 0 gets the
                            // code followed by a lone space.
                            string strHY = "";
                            if (zspm.Length >= 5 && zspm.Substring(0, 5).ToString() == xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(0).InnerText)
                            {

                                // hyGrid is searched for the row whose child 0 equals child 2 of
                                // the matched zspmGrid row; its child 1 becomes the name, and the
                                // last such row wins.
                                for (int j = 0; j < xnZSHYGrid.ChildNodes.Count; j++)
                                {
                                    if (xnZSHYGrid.ChildNodes.Item(j).ChildNodes.Item(0).InnerText == xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(2).InnerText)
                                    {
                                        strHY = xnZSHYGrid.ChildNodes.Item(j).ChildNodes.Item(1).InnerText;
                                    }
                                }

                                // Column 0 is rebuilt in the same "code name" form that the column
                                // 0 branch reads its four-character prefix from.
                                fpSpread1.ActiveSheet.Cells[e.Row, 0].Value = xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(2).InnerText + " " + strHY;

                                fpSpread1.ActiveSheet.Cells[e.Row, 2].Value = xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(1).InnerText + " " + xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(3).InnerText;
                                fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                            }
                        }
                    }
                    if (e.Column == 2 && e.Row >= 5 && e.Row <= sheetView.RowCount - 7)
                    {
                        // Column 2 branch: the first nine characters are compared with zspmGrid
                        // child 1. That is the same child the other branches write at the start of
                        // column 2, so their output matches again when that code is nine
                        // characters long.
                        string zspm = sheetView.Cells[e.Row, 2].Text.Trim();
                        string strXId = QueryWtdzDeclareResult(nsrsbh);
                        DsResult r = new DsResult() { Flag = true, Value = strXId };
                        XmlDocument XmlSource = new XmlDocument() { InnerXml = r.Value };
                        XmlNode xnZSPMGrid = XmlOpr.GetNodeByPath(XmlSource, "taxML/zspmGrid");
                        XmlNode xnZSHYGrid = XmlOpr.GetNodeByPath(XmlSource, "taxML/hyGrid");
                        XmlNode xnZSXMGrid = XmlOpr.GetNodeByPath(XmlSource, "taxML/zsxmGrid");
                        for (int i = 0; i < xnZSPMGrid.ChildNodes.Count; i++)
                        {
                            string strHY = "";
                            if (zspm.Length >= 9 && zspm.Substring(0, 9).ToString() == xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(1).InnerText)
                            {
                                for (int j = 0; j < xnZSHYGrid.ChildNodes.Count; j++)
                                {
                                    if (xnZSHYGrid.ChildNodes.Item(j).ChildNodes.Item(0).InnerText == xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(2).InnerText)
                                    {
                                        strHY = xnZSHYGrid.ChildNodes.Item(j).ChildNodes.Item(1).InnerText;
                                    }
                                }
                                fpSpread1.ActiveSheet.Cells[e.Row, 0].Value = xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(2).InnerText + " " + strHY;
                                // Column 1 is taken from zsxmGrid at the same index i as the
                                // matched zspmGrid row.
                                fpSpread1.ActiveSheet.Cells[e.Row, 1].Value = xnZSXMGrid.ChildNodes.Item(i).ChildNodes.Item(0).InnerText + " " + xnZSXMGrid.ChildNodes.Item(i).ChildNodes.Item(1).InnerText;
                                fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any lookup, parse or substring failure on the 1501 layout leaves this
                    // handler as an exception, unlike the 1502 layout below, whose catch is empty.
                    throw ex;
                }
            }
            #endregion
            #region 委托代征税款明细报告表 (明细）
            // On the 1502 layout the band is rows 4 through RowCount-1, columns 7, 8 and 9 drive
            // each other, and the rate goes to column 14. Column 0 of the edited row chooses the
            // lookup key.
            if ((Int32)sheetView.Tag == 1502)
            {
                try
                {
                    // Empty column 0 text skips every lookup. Text shorter than two characters
                    // makes the prefix check throw, and the empty catch leaves the row unchanged.
                    string strfddbrsbh = sheetView.Cells[e.Row, 0].Text.Trim();
                    if (strfddbrsbh != "" && strfddbrsbh != null)
                    {
                        //纳税人身份证类型代码是 ：
                        if (strfddbrsbh.Substring(0, 2).ToString() == "91")
                        {
                            // When column 0 starts with "91", that text itself is the key sent to
                            // QueryWtdzDeclareResult; every other value uses the company NSRSBH
                            // instead.
                            string nsrsbh = strfddbrsbh;
                            //征收项目携带征收品目
                            if (e.Column == 7 && e.Row >= 4 && e.Row <= sheetView.RowCount - 1)
                            {
                                // Column 7 branch: there is no length check here, so text shorter
                                // than four characters makes Substring throw. The empty catch
                                // swallows it and nothing is written. The five- and nine-character
                                // branches below behave the same way.
                                string zsxm = sheetView.Cells[e.Row, 7].Text.Trim();
                                string strXId = QueryWtdzDeclareResult(nsrsbh);
                                DsResult r = new DsResult() { Flag = true, Value = strXId };
                                XmlDocument XmlSource = new XmlDocument() { InnerXml = r.Value };
                                XmlNode xnZSPMGrid = XmlOpr.GetNodeByPath(XmlSource, "taxML/zspmGrid");
                                XmlNode xnZSXMGrid = XmlOpr.GetNodeByPath(XmlSource, "taxML/zsxmGrid");
                                for (int i = 0; i < xnZSPMGrid.ChildNodes.Count; i++)
                                {
                                    if (zsxm.Substring(0, 4).ToString() == xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(2).InnerText)
                                    {
                                        // Columns 8, 9 and 14 take the same values that columns 1,
                                        // 2 and 6 take on the 1501 layout, with zsxmGrid again
                                        // read at index i.
                                        fpSpread1.ActiveSheet.Cells[e.Row, 8].Value = xnZSXMGrid.ChildNodes.Item(i).ChildNodes.Item(0).InnerText + " " + xnZSXMGrid.ChildNodes.Item(i).ChildNodes.Item(1).InnerText;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 9].Value = xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(1).InnerText + " " + xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(3).InnerText;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                                    }
                                }
                            }
                            //征收品目携带征收项目、税款所属期起、止、税率或单位税额
                            if (e.Column == 8 && e.Row >= 4 && e.Row <= sheetView.RowCount - 1)
                            {
                                // Column 8 branch: five-character prefix against zspmGrid child 0,
                                // then the hyGrid name lookup, the same as the column 1 branch of
                                // the 1501 layout.
                                string zspm = sheetView.Cells[e.Row, 8].Text.Trim();
                                string strXId = QueryWtdzDeclareResult(nsrsbh);
                                DsResult r = new DsResult() { Flag = true, Value = strXId };
                                XmlDocument XmlSource = new XmlDocument() { InnerXml = r.Value };
                                XmlNode xnZSPMGrid = XmlOpr.GetNodeByPath(XmlSource, "taxML/zspmGrid");
                                XmlNode xnZSHYGrid = XmlOpr.GetNodeByPath(XmlSource, "taxML/hyGrid");
                                for (int i = 0; i < xnZSPMGrid.ChildNodes.Count; i++)
                                {
                                    // Reset per zspmGrid row so the name from a previous match
                                    // does not leak into column 7.
                                    string strHY = "";
                                    if (zspm.Substring(0, 5).ToString() == xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(0).InnerText)
                                    {

                                        for (int j = 0; j < xnZSHYGrid.ChildNodes.Count; j++)
                                        {
                                            if (xnZSHYGrid.ChildNodes.Item(j).ChildNodes.Item(0).InnerText == xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(2).InnerText)
                                            {
                                                strHY = xnZSHYGrid.ChildNodes.Item(j).ChildNodes.Item(1).InnerText;
                                            }
                                        }

                                        // Column 7 gets the code from zspmGrid child 2 plus the
                                        // hyGrid name.
                                        fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(2).InnerText + " " + strHY;

                                        fpSpread1.ActiveSheet.Cells[e.Row, 9].Value = xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(1).InnerText + " " + xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(3).InnerText;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                                    }
                                }
                            }
                            if (e.Column == 9 && e.Row >= 4 && e.Row <= sheetView.RowCount - 1)
                            {
                                // Column 9 branch: nine-character prefix against zspmGrid child 1.
                                // Matching rows refill columns 7, 8 and 14 from zspmGrid, hyGrid
                                // and the zsxmGrid row at the same index.
                                string zspm = sheetView.Cells[e.Row, 9].Text.Trim();
                                string strXId = QueryWtdzDeclareResult(nsrsbh);
                                DsResult r = new DsResult() { Flag = true, Value = strXId };
                                XmlDocument XmlSource = new XmlDocument() { InnerXml = r.Value };
                                XmlNode xnZSPMGrid = XmlOpr.GetNodeByPath(XmlSource, "taxML/zspmGrid");
                                XmlNode xnZSHYGrid = XmlOpr.GetNodeByPath(XmlSource, "taxML/hyGrid");
                                XmlNode xnZSXMGrid = XmlOpr.GetNodeByPath(XmlSource, "taxML/zsxmGrid");
                                for (int i = 0; i < xnZSPMGrid.ChildNodes.Count; i++)
                                {
                                    string strHY = "";
                                    if (zspm.Substring(0, 9).ToString() == xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(1).InnerText)
                                    {

                                        for (int j = 0; j < xnZSHYGrid.ChildNodes.Count; j++)
                                        {
                                            if (xnZSHYGrid.ChildNodes.Item(j).ChildNodes.Item(0).InnerText == xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(2).InnerText)
                                            {
                                                strHY = xnZSHYGrid.ChildNodes.Item(j).ChildNodes.Item(1).InnerText;
                                            }
                                        }
                                        fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(2).InnerText + " " + strHY;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 8].Value = xnZSXMGrid.ChildNodes.Item(i).ChildNodes.Item(0).InnerText + " " + xnZSXMGrid.ChildNodes.Item(i).ChildNodes.Item(1).InnerText;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                                    }
                                }
                            }
                        }
                        else 
                        {
                            // Same three branches as above, differing only in the key, which is
                            // the company NSRSBH for any column 0 text of two or more characters
                            // not starting with "91".
                            string nsrsbh = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString();
                            //征收项目携带征收品目
                            if (e.Column == 7 && e.Row >= 4 && e.Row <= sheetView.RowCount - 1)
                            {
                                // Column 7 branch with the company key; four-character prefix
                                // against zspmGrid child 2.
                                string zsxm = sheetView.Cells[e.Row, 7].Text.Trim();
                                string strXId = QueryWtdzDeclareResult(nsrsbh);
                                DsResult r = new DsResult() { Flag = true, Value = strXId };
                                XmlDocument XmlSource = new XmlDocument() { InnerXml = r.Value };
                                XmlNode xnZSPMGrid = XmlOpr.GetNodeByPath(XmlSource, "taxML/zspmGrid");
                                XmlNode xnZSXMGrid = XmlOpr.GetNodeByPath(XmlSource, "taxML/zsxmGrid");
                                for (int i = 0; i < xnZSPMGrid.ChildNodes.Count; i++)
                                {
                                    if (zsxm.Substring(0, 4).ToString() == xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(2).InnerText)
                                    {
                                        fpSpread1.ActiveSheet.Cells[e.Row, 8].Value = xnZSXMGrid.ChildNodes.Item(i).ChildNodes.Item(0).InnerText + " " + xnZSXMGrid.ChildNodes.Item(i).ChildNodes.Item(1).InnerText;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 9].Value = xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(1).InnerText + " " + xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(3).InnerText;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                                    }
                                }
                            }
                            //征收品目携带征收项目、税款所属期起、止、税率或单位税额
                            if (e.Column == 8 && e.Row >= 4 && e.Row <= sheetView.RowCount - 1)
                            {
                                // Column 8 branch with the company key; five-character prefix
                                // against zspmGrid child 0.
                                string zspm = sheetView.Cells[e.Row, 8].Text.Trim();
                                string strXId = QueryWtdzDeclareResult(nsrsbh);
                                DsResult r = new DsResult() { Flag = true, Value = strXId };
                                XmlDocument XmlSource = new XmlDocument() { InnerXml = r.Value };
                                XmlNode xnZSPMGrid = XmlOpr.GetNodeByPath(XmlSource, "taxML/zspmGrid");
                                XmlNode xnZSHYGrid = XmlOpr.GetNodeByPath(XmlSource, "taxML/hyGrid");
                                for (int i = 0; i < xnZSPMGrid.ChildNodes.Count; i++)
                                {
                                    string strHY = "";
                                    if (zspm.Substring(0, 5).ToString() == xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(0).InnerText)
                                    {

                                        for (int j = 0; j < xnZSHYGrid.ChildNodes.Count; j++)
                                        {
                                            if (xnZSHYGrid.ChildNodes.Item(j).ChildNodes.Item(0).InnerText == xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(2).InnerText)
                                            {
                                                strHY = xnZSHYGrid.ChildNodes.Item(j).ChildNodes.Item(1).InnerText;
                                            }
                                        }

                                        fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(2).InnerText + " " + strHY;

                                        fpSpread1.ActiveSheet.Cells[e.Row, 9].Value = xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(1).InnerText + " " + xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(3).InnerText;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                                    }
                                }
                            }
                            if (e.Column == 9 && e.Row >= 4 && e.Row <= sheetView.RowCount - 1)
                            {
                                // Column 9 branch with the company key; nine-character prefix
                                // against zspmGrid child 1.
                                string zspm = sheetView.Cells[e.Row, 9].Text.Trim();
                                string strXId = QueryWtdzDeclareResult(nsrsbh);
                                DsResult r = new DsResult() { Flag = true, Value = strXId };
                                XmlDocument XmlSource = new XmlDocument() { InnerXml = r.Value };
                                XmlNode xnZSPMGrid = XmlOpr.GetNodeByPath(XmlSource, "taxML/zspmGrid");
                                XmlNode xnZSHYGrid = XmlOpr.GetNodeByPath(XmlSource, "taxML/hyGrid");
                                XmlNode xnZSXMGrid = XmlOpr.GetNodeByPath(XmlSource, "taxML/zsxmGrid");
                                for (int i = 0; i < xnZSPMGrid.ChildNodes.Count; i++)
                                {
                                    string strHY = "";
                                    if (zspm.Substring(0, 9).ToString() == xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(1).InnerText)
                                    {

                                        for (int j = 0; j < xnZSHYGrid.ChildNodes.Count; j++)
                                        {
                                            if (xnZSHYGrid.ChildNodes.Item(j).ChildNodes.Item(0).InnerText == xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(2).InnerText)
                                            {
                                                strHY = xnZSHYGrid.ChildNodes.Item(j).ChildNodes.Item(1).InnerText;
                                            }
                                        }
                                        fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(2).InnerText + " " + strHY;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 8].Value = xnZSXMGrid.ChildNodes.Item(i).ChildNodes.Item(0).InnerText + " " + xnZSXMGrid.ChildNodes.Item(i).ChildNodes.Item(1).InnerText;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = xnZSPMGrid.ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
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
            #endregion
        }
        //回车事件
        private void frmTS_WTDZSK_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }
        /// <summary>
        /// 回车operation down 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// 回车operation down 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_KeyDown(object sender, EventArgs e)
        {

        }
        private void fpSpread1_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        private void fpSpread1_KeyUp(object sender, KeyEventArgs e)
        {
        } 
        #endregion
        #region 导入
        /// <summary>
        /// 表单对应的XML文件是否可见
        /// </summary>
        /// <param name="bdh"></param>
        /// <returns></returns>
        private string IsXmlFileVisible(int bdh)
        {
            // The XMLList field is overwritten with pubXMLFileLst on every call, so anything
            // reading XMLList afterwards sees that list.
            XMLList = pubXMLFileLst;
            // "N" is returned for an empty list or when no entry with this BDH is visible.
            string strvalue = "N";
            // The scan never resets to "N", so one visible entry among several with the same BDH
            // is enough. For example, two entries with BDH 1501, one hidden and one visible, give
            // "Y".
            for (int i = 0; i < XMLList.Count; i++)
            {
                if (bdh == XMLList[i].TS_BB_BXX.BDH)
                {
                    #region
                    if (XMLList[i].IsVisible)
                    {
                        strvalue = "Y";
                    }
                    #endregion 
                }
            }
            return strvalue;
        }
        /// <summary>
        /// 导入外部数据
        /// </summary>
        private void tsbImport_Click(object sender, EventArgs e)
        {
            // Failures while clearing or importing, including those rethrown by ExcelImport, end
            // in this message box.
            try
            {
                //删除spread中行数据
                if (fpSpread1.ActiveSheet.RowCount > 7)
                {
                    // Trims the sheet back to seven rows by removing rows from index 5. For
                    // example, RowCount 12 gives RemoveRows(5, 5), which removes rows 5 to 9.
                    fpSpread1.ActiveSheet.RemoveRows(5, fpSpread1.ActiveSheet.Rows.Count - 7);
                }
                fpSpread1.StopCellEditing();
                //清空spread
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
                //清空行数据 
                for (int i = 4; i < fpSpread1.ActiveSheet.RowCount - 1; i++)
                {
                    //清空行 
                    fpSpread1.ActiveSheet.Cells[i, 4].Text = "";
                }
                // The sheet is cleared before the dialog opens, so cancelling the file choice
                // leaves it empty.
                ExcelImport();
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg(" 导入Excel发生错误！" + ex.ToString());
            }
        }
        /// <summary>
        /// 从Excel导入委托代征明细数据
        /// </summary>
        private void ExcelImport()
        {
            // Only .xls files are offered, which matches the HSSFWorkbook reader used below.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel 文件(*.xls)|*.xls";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                HSSFWorkbook workbook;
                // The file stream is closed when the using block ends; the workbook keeps its own
                // copy of the data in memory.
                using (FileStream fs = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read))
                {
                    workbook = new HSSFWorkbook(fs);
                }
                //读第一个Sheet
                HSSFSheet sheet = (HSSFSheet)workbook.GetSheetAt(0);
                // The enumerator walks the physical rows of the first worksheet only.
                System.Collections.IEnumerator rows = sheet.GetRowEnumerator();
                int iOKCount = 0;
                int iErrorCount = 0;
                // Rows are written only when the active sheet has exactly this name. For any other
                // sheet the file is read but nothing is written and no message is shown.
                if (fpSpread1.ActiveSheet.SheetName == "委托代征税款明细报告表")
                {
                    #region
                    // The progress form is shown modeless and is closed on both the success and
                    // the failure path.
                    frmProgress pross = new frmProgress();
                    pross.ProValue = 2;
                    pross.Text = "正在导入数据...";
                    pross.Show();
                    try
                    {
                        //起始行（开始导入行）
                        int StarRow = 4;
                        // This first MoveNext skips the first Excel row. StarRow, the row number
                        // handed to ReadExcelRow, advances for both good and bad rows. Sheet rows,
                        // by contrast, advance only for good ones through t + iOKCount. For
                        // example, good, bad, good Excel rows land on sheet rows 4 and 5 with no
                        // gap.
                        rows.MoveNext();
                        int t = 4;
                        while (rows.MoveNext())
                        {
                            // Integer percentage of LastRowNum. For example, LastRowNum 50 while
                            // the third record is handled gives 3 * 100 / 50 = 6.
                            pross.ProValue = (iOKCount + iErrorCount + 1) * 100 / sheet.LastRowNum;
                            pross.Text = string.Format("正在导入第“{0}”条数据...", iOKCount + iErrorCount + 1);
                            // Pumps the message queue so the progress form can repaint during the
                            // loop.
                            Application.DoEvents();
                            HSSFRow row = (HSSFRow)rows.Current;
                            WTDZSK_Import model = new WTDZSK_Import();
                            // A row that ReadExcelRow rejects is counted as an error and skipped
                            // without touching the sheet.
                            if (!ReadExcelRow(StarRow, row, ref model))
                            {
                                StarRow += 1;
                                iErrorCount++;
                                continue;
                            }
                            #region 填充兑勾行
                            // The column 16 formula in the row three from the bottom is cleared
                            // before the record is written and again after AddMX adds a line.
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.Rows.Count - 3, 16].Formula = "";
                            fpSpread1.ActiveSheet.Cells[t + iOKCount, 0].Text = model.bdznsrsbh;
                            fpSpread1.ActiveSheet.Cells[t + iOKCount, 1].Text = model.bdznsrmc;
                            fpSpread1.ActiveSheet.Cells[t + iOKCount, 4].Text = model.bdzgjdqmc;
                            fpSpread1.ActiveSheet.Cells[t + iOKCount, 11].Text = model.KPTime;
                            fpSpread1.ActiveSheet.Cells[t + iOKCount, 12].Text = model.KPTime;
                            // Columns 5 and 6 are written as text, as are columns 0, 1, 4, 11 and
                            // 12; columns 11 and 12 both take KPTime.
                            fpSpread1.ActiveSheet.Cells[t + iOKCount, 5].Text = model.bdzfddbrsfzjlxdm;
                            fpSpread1.ActiveSheet.Cells[t + iOKCount, 6].Text = model.bdzfddbrsfzjhm;
                            // Each of columns 7, 8 and 9 gets a non-editable combo holding the
                            // model's list before the cell value is set.
                            InitCombo(t + iOKCount, 7, model.listNeedhydm);
                            InitCombo(t + iOKCount, 8, model.listNeedzsxm);
                            InitCombo(t + iOKCount, 9, model.listNeedzspm);
                            // Column 7 takes the first listNeedhydm entry. An empty list throws
                            // here, which aborts the whole import through the catch below.
                            fpSpread1.ActiveSheet.Cells[t + iOKCount, 7].Value = model.listNeedhydm[0];
                            fpSpread1.ActiveSheet.Cells[t + iOKCount, 8].Value = model.zsxm;
                            fpSpread1.ActiveSheet.Cells[t + iOKCount, 9].Value = model.zspm;
                            // Columns 13, 14 and 16 are written as text.
                            fpSpread1.ActiveSheet.Cells[t + iOKCount, 13].Text = model.JSYJ;
                            fpSpread1.ActiveSheet.Cells[t + iOKCount, 14].Text = model.SL;
                            fpSpread1.ActiveSheet.Cells[t + iOKCount, 16].Text = model.YNSE;
                            // The change handler is called with the same sheet row, t +
                            // iOKCount, that the cells above were written at.
                            fpSpread1_Change(fpSpread1, new FarPoint.Win.Spread.ChangeEventArgs(new FarPoint.Win.Spread.SpreadView(fpSpread1), t + iOKCount, 7));
                            StarRow += 1;
                            iOKCount++;
                            #endregion
                            // Appends the row that the next record will use. If FxIfCanEditMsg
                            // refuses, no row is added.
                            AddMX(false); 
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.Rows.Count - 3, 16].Formula = "";
                        }
                        //删除最后一行
                        if (fpSpread1.ActiveSheet.RowCount >7)
                        {
                            // After the loop one spare appended row remains; it is removed from
                            // RowCount-3, but only while more than seven rows exist.
                            fpSpread1.ActiveSheet.RemoveRows(fpSpread1.ActiveSheet.Rows.Count - 3, 1);
                        } 
                        pross.ProValue = 100;
            pross.Close();
                        // Reports total, success and failure counts; the total is every data row
                        // the enumerator returned after the first.
                        MessageEx.ShowInfoMsg(string.Format(" 数据共{0}条，其中导入成功{1}条，失败{2}条", iErrorCount + iOKCount, iOKCount, iErrorCount));
                        // The operation log is written only after the whole loop finishes without
                        // an exception.
                        new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("国税申报-委托代征明细表-导入数据");
                    }
                    catch (Exception)
                    {                        
                        // Closes the progress form, then rethrows so tsbImport_Click shows the
                        // error. Rows already written before the failure stay on the sheet.
                        if (pross != null) pross.Close();
                        throw;
                    } 
                    #endregion
                }
            }
        }
        #endregion
        #region private
        /// <summary>
        /// 添加明细行
        /// </summary>
        private void AddMX(bool bIsFormula)
        {
            // Returns without any change when FxIfCanEditMsg rejects editing for the period from
            // TS_SB_WTDZSKMonth.
            if (!TS_SB_Declare.FxIfCanEditMsg(fpSpread1, TS_SB_Date.TS_SB_WTDZSKMonth())) return;

            //关闭编辑
            fpSpread1.StopCellEditing();
            SheetView sbView = fpSpread1.ActiveSheet;
            if (fpSpread1.ActiveSheet == null) { return; }
            #region 委托代征
            // The Tag chooses the line-adding routine; SetBGMZsxm runs only for the 1501 layout.
            if ((Int32) sbView.Tag == 1501)
            {
                //行数控制 
                tsbAddLine_TS_WTDZSK_BGB();
                SetBGMZsxm();
            }
            //委托代征(明细）
            if ((Int32) sbView.Tag == 1502)
            {
                //行数控制 
                tsbAddLine_TS_WTDZSK_MXBGB();
            }
            
            #endregion 
            #region 公式
            // Runs for every sheet that passes the edit check, whatever its Tag.
            AddLineFormula(false);
            #endregion
            // Called with null sender and arguments, so fpSpread1_EditModeOn must not depend on
            // either.
            fpSpread1_EditModeOn(null, null);

        }
        /// <summary>
        /// 初始化combo
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="iCol"></param>
        /// <param name="lst"></param>
        private void InitCombo(int iRow, int iCol, List<string> lst)
        {
            // A new cell type is built on every call, so each cell keeps its own item list.
            FarPoint.Win.Spread.CellType.ComboBoxCellType tc = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            tc.ItemData = lst.ToArray();
            tc.Items = lst.ToArray();
            // Non-editable, so the user can only pick one of the listed strings; ItemData and
            // Items are given the same values.
            tc.Editable = false;
            fpSpread1.ActiveSheet.Cells[iRow, iCol].CellType = tc;
        }
        #endregion
    }
}
