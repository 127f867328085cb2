/*
 * Fills in the code columns of a commissioned-collection declaration grid and imports its rows
 * from an Excel file. When a code cell changes on either sheet kind, the handler parses XML
 * returned by Fh into zspmGrid, zsxmGrid and hyGrid and writes the matching codes into the sibling
 * columns. tsbImport_Click must run first: it trims and clears the sheet, then calls ExcelImport.
 * ExcelImport reads the first worksheet of an .xls file, checks each row against its permitted
 * lists, writes cells and combo boxes, and appends a detail row after every success. All steps
 * share fpSpread1's active sheet, whose Tag selects the sheet kind and so which columns and row
 * ranges apply.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using System.Data;
using NPOI.HSSF.UserModel;
using System.IO;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using System.Xml;
using System.Text;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 委托代征申报窗体
    /// </summary>
    public partial class frmOD_WTDZSK : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// Takes the changed cell's row and column from the ChangeEventArgs and fills the related
        /// columns of that row. The enterprise sheet (Tag WTDZSK) uses columns 0, 1 and 2. The
        /// natural-person sheet (Tag WTDZSK_ZRR) uses columns 7, 8 and 9. Both Tag checks run, so a
        /// sheet whose Tag matches neither value is left untouched.
        /// </summary>
        private void frmOD_WTDZSK_PreviewKeyDown(Object sender, ChangeEventArgs e)
        {
            SheetView sheet1 = this.fpSpread1.ActiveSheet;
            // The Tag is cast to int and compared with the enum value, so the sheet's Tag must
            // hold a value of that enum type.
            if ((int)sheet1.Tag == (int)OD_TBClassEn.WTDZSK)
            {
                //纳税人识别号表头
                string nsrsbh_bt;
                //zsxmdm
                string zsxmdm;
                string zspmdm;
                string FxssDzda;
                try
                {
                    // The header cell is read but then overwritten on the next statement, so
                    // lookups on this sheet always use the current company's NSRSBH, whatever the
                    // sheet shows.
                    nsrsbh_bt = sheet1.Cells[2, 3].Text.Trim();//纳税人识别号表头单元格
                    Sys_Comp compinfo = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp;
                    nsrsbh_bt = compinfo.NSRSBH.ToString();
                    #region 征收项目双联单
                    // Only data rows react, from row 5 to RowCount - 7. For example, with RowCount
                    // 14 the rows are 5 to 7; the top rows and the last six rows are left alone.
                    if (e.Column == 0 && e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 7) //征收品目
                    {
                        // Only the first four characters are compared below, so a cell with fewer
                        // than four characters makes Substring throw.
                        zsxmdm = sheet1.Cells[e.Row, 0].Text.Trim();//设置合同号后的项目代码    
                        //读取代征企业档案文件获取对应行业征收项目，征收品目下拉列表
                        FxssDzda = Fh(nsrsbh_bt);
                        // The string returned by Fh is wrapped with Flag forced to true and then
                        // parsed as XML, so it must be well-formed or loading the XmlDocument
                        // throws.
                        FxResult Fx_Result_Object = new FxResult { Flag = true, Value = FxssDzda };
                        XmlDocument XmlDoc = new XmlDocument() { InnerXml = Fx_Result_Object.Value };
                        UTF8Encoding utf8 = new UTF8Encoding();
                        byte[] Xmldoc_InnerXml_Bytes = utf8.GetBytes(XmlDoc.InnerXml);
                        XmlNode childNode1 = XmlOpr.GetNodeByPath(XmlDoc, "taxML/zspmGrid");
                        // zspmGrid and zsxmGrid are read by the same index m below, so entry m of
                        // one must describe the same item as entry m of the other.
                        XmlNode childNode = XmlOpr.GetNodeByPath(XmlDoc, "taxML/zsxmGrid");
                        List<string> listzsxmdm = new List<string>();
                        Int32 x;
                        if (childNode1.InnerXml != "" || childNode1 != null)
                        {
                            x = childNode1.ChildNodes.Count;
                        }
                        // The loop has no break: when several zspmGrid entries match, the last one
                        // decides the values left in the row.
                        for (int m = 0; m < childNode1.ChildNodes.Count; m++)
                        {
                            // Example: cell text "1234 abc" gives "1234", which is compared with
                            // child 2 of each zspmGrid entry.
                            if (zsxmdm.Substring(0, 4).ToString() == (childNode1.ChildNodes.Item(m).ChildNodes.Item(2).InnerText))
                            {
                                // Column 1 is built as zsxmGrid child 0 + space + child 1, column
                                // 2 as zspmGrid child 1 + space + child 3, and column 6 takes
                                // zspmGrid child 4 unchanged.
                                fpSpread1.ActiveSheet.Cells[e.Row, 1].Value = (childNode.ChildNodes.Item(m).ChildNodes.Item(0).InnerText + " " + childNode.ChildNodes.Item(m).ChildNodes.Item(1).InnerText);
                                fpSpread1.ActiveSheet.Cells[e.Row, 2].Value = (childNode1.ChildNodes.Item(m).ChildNodes.Item(1).InnerText + " " + childNode1.ChildNodes.Item(m).ChildNodes.Item(3).InnerText);
                                fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = childNode1.ChildNodes.Item(m).ChildNodes.Item(4).InnerText;
                            }
                        }
                    }
                    #endregion
                    #region 合同号双联单
                    // A change in column 1 works the other way round: it rebuilds column 0 from
                    // the industry table and column 2 from the item table, using the first five
                    // characters of the cell.
                    if (e.Column == 1 && e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 7)
                    {
                        zspmdm = sheet1.Cells[e.Row, 1].Text.Trim();//设置项目代码后的
                        FxssDzda = Fh(nsrsbh_bt);
                        FxResult Fx_Result_Object = new FxResult { Flag = true, Value = FxssDzda };
                        XmlDocument XmlDoc = new XmlDocument() { InnerXml = Fx_Result_Object.Value };
                        UTF8Encoding utf8 = new UTF8Encoding();
                        byte[] Xmldoc_InnerXml_Bytes = utf8.GetBytes(XmlDoc.InnerXml);
                        XmlNode childNode1 = XmlOpr.GetNodeByPath(XmlDoc, "taxML/zspmGrid");
                        // hyGrid is used here only to turn the code in zspmGrid child 2 into a
                        // name for column 0.
                        XmlNode childNode = XmlOpr.GetNodeByPath(XmlDoc, "taxML/hyGrid");
                        List<string> listzsxmdm = new List<string>();
                        Int32 x;
                        if (childNode1.InnerXml != "" || childNode1 != null)
                        {
                            x = childNode1.ChildNodes.Count;
                        }
                        for (int m = 0; m < childNode1.ChildNodes.Count; m++)
                        {
                            string hymc_zxs = "";
                            // The first five characters of the column-1 text are compared with
                            // zspmGrid child 0; a shorter cell makes Substring throw.
                            if (zspmdm.Substring(0, 5).ToString() == (childNode1.ChildNodes.Item(m).ChildNodes.Item(0).InnerText))
                            {
                                // This scans every hyGrid entry with no break, so when codes
                                // repeat the last match gives the name.
                                for (Int32 xh = 0; xh < childNode.ChildNodes.Count; xh++)
                                {
                                    if ((childNode.ChildNodes.Item(xh).ChildNodes.Item(0).InnerText) == (childNode1.ChildNodes.Item(m).ChildNodes.Item(2).InnerText))
                                    {
                                        hymc_zxs = (childNode.ChildNodes.Item(xh).ChildNodes.Item(1).InnerText);
                                    }
                                }
                                // When no hyGrid entry matches, hymc_zxs stays empty and column 0
                                // gets the code followed by a single space.
                                fpSpread1.ActiveSheet.Cells[e.Row, 0].Value = (childNode1.ChildNodes.Item(m).ChildNodes.Item(2).InnerText + " " + hymc_zxs);
                                fpSpread1.ActiveSheet.Cells[e.Row, 2].Value = (childNode1.ChildNodes.Item(m).ChildNodes.Item(1).InnerText + " " + childNode1.ChildNodes.Item(m).ChildNodes.Item(3).InnerText);
                                fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = childNode1.ChildNodes.Item(m).ChildNodes.Item(4).InnerText;
                            }
                        }
                    }
                    #endregion
                    #region 征收项目三联单
                    if (e.Column == 2 && e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 7) //征收品目
                    {
                        // A change in column 2 takes its code from column 2, and the comparison
                        // uses the first 9 characters against item 1.
                        zsxmdm = sheet1.Cells[e.Row, 2].Text.Trim();

                        FxssDzda = Fh(nsrsbh_bt);
                        FxResult Fx_Result_Object = new FxResult { Flag = true, Value = FxssDzda };
                        XmlDocument XmlDoc = new XmlDocument() { InnerXml = Fx_Result_Object.Value };
                        UTF8Encoding utf8 = new UTF8Encoding();
                        byte[] Xmldoc_InnerXml_Bytes = utf8.GetBytes(XmlDoc.InnerXml);
                        // All three grids are loaded because a change in column 2 rewrites both
                        // column 0 (with the industry name) and column 1.
                        XmlNode childNode1 = XmlOpr.GetNodeByPath(XmlDoc, "taxML/zspmGrid");
                        XmlNode hydm = XmlOpr.GetNodeByPath(XmlDoc, "taxML/hyGrid");
                        XmlNode zsxmdm_old = XmlOpr.GetNodeByPath(XmlDoc, "taxML/zsxmGrid");
                        List<string> listzsxmdm = new List<string>();
                        Int32 x;
                        if (childNode1.InnerXml != "" || childNode1 != null)
                        {
                            x = childNode1.ChildNodes.Count;
                        }
                        for (int m = 0; m < childNode1.ChildNodes.Count; m++)
                        {
                            string hymc_zxs = "";
                            if (zsxmdm.Substring(0, 9).ToString() == (childNode1.ChildNodes.Item(m).ChildNodes.Item(1).InnerText))
                            {
                                for (Int32 xh = 0; xh < hydm.ChildNodes.Count; xh++)
                                {
                                    if ((hydm.ChildNodes.Item(xh).ChildNodes.Item(0).InnerText) == (childNode1.ChildNodes.Item(m).ChildNodes.Item(2).InnerText))
                                    {
                                        hymc_zxs = (hydm.ChildNodes.Item(xh).ChildNodes.Item(1).InnerText);
                                    }
                                }
                                fpSpread1.ActiveSheet.Cells[e.Row, 0].Value = (childNode1.ChildNodes.Item(m).ChildNodes.Item(2).InnerText + " " + hymc_zxs);
                                // Column 1 comes from zsxmGrid at the same index m as the matching
                                // zspmGrid entry, following the positional pairing used in the
                                // first region.
                                fpSpread1.ActiveSheet.Cells[e.Row, 1].Value = (zsxmdm_old.ChildNodes.Item(m).ChildNodes.Item(0).InnerText + " " + zsxmdm_old.ChildNodes.Item(m).ChildNodes.Item(1).InnerText);
                                fpSpread1.ActiveSheet.Cells[e.Row, 6].Value = childNode1.ChildNodes.Item(m).ChildNodes.Item(4).InnerText;
                            }
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // Any exception from the three enterprise regions is rethrown to whoever
                    // called this handler.
                    throw ex;
                }
            }
            //自然人            
            if ((int)sheet1.Tag == (int)OD_TBClassEn.WTDZSK_ZRR)
            {
                // Unlike the enterprise branch, this block ends in an empty catch, so a short
                // cell, bad XML or a missing node leaves the row unchanged without any message.
                try
                {
                    //被代征人识别号
                    string nsrsbh_zrr = sheet1.Cells[e.Row, 0].Text.Trim();
                    // The identifier comes from column 0 of the changed row; an empty cell skips
                    // all three regions.
                    if (nsrsbh_zrr != "" && nsrsbh_zrr != null)
                    {
                        //非91开头的识别号使用本单位档案
                        if (nsrsbh_zrr.Substring(0, 2).ToString() != "91")
                        {
                            // When the prefix check fails, the row's own identifier is replaced by
                            // the company's, so Fh is called with the company NSRSBH; rows whose
                            // identifier starts with "91" keep their own.
                            Sys_Comp compinfo = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp;
                            nsrsbh_zrr = compinfo.NSRSBH.ToString();
                        }
                        #region 行业
                        // Here rows from 4 to RowCount - 1 react, so the whole sheet below the
                        // header is in range, unlike the enterprise sheet.
                        if (e.Column == 7 && (e.Row >= 4 && e.Row <= sheet1.RowCount - 1))
                        {
                            string hydm_zrr = sheet1.Cells[e.Row, 7].Text.Trim();
                            // Fh is called once per change, keyed by the identifier chosen above,
                            // so each edit parses the lookup XML again.
                            FxResult Fx_Result_Object = new FxResult { Flag = true, Value = Fh(nsrsbh_zrr) };
                            XmlDocument XmlDoc = new XmlDocument() { InnerXml = Fx_Result_Object.Value };
                            XmlNode zspmNode = XmlOpr.GetNodeByPath(XmlDoc, "taxML/zspmGrid");
                            XmlNode zsxmNode = XmlOpr.GetNodeByPath(XmlDoc, "taxML/zsxmGrid");
                            // zspmGrid and zsxmGrid are read by the same index m, matching the
                            // pairing used on the enterprise sheet.
                            for (int m = 0; m < zspmNode.ChildNodes.Count; m++)
                            {
                                // The first four characters of the column-7 text are compared with
                                // zspmGrid child 2. Matching fills columns 8 and 9 and puts child
                                // 4 into column 14.
                                if (hydm_zrr.Substring(0, 4).ToString() == zspmNode.ChildNodes.Item(m).ChildNodes.Item(2).InnerText)
                                {
                                    fpSpread1.ActiveSheet.Cells[e.Row, 8].Value = (zsxmNode.ChildNodes.Item(m).ChildNodes.Item(0).InnerText + " " + zsxmNode.ChildNodes.Item(m).ChildNodes.Item(1).InnerText);
                                    fpSpread1.ActiveSheet.Cells[e.Row, 9].Value = (zspmNode.ChildNodes.Item(m).ChildNodes.Item(1).InnerText + " " + zspmNode.ChildNodes.Item(m).ChildNodes.Item(3).InnerText);
                                    fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = zspmNode.ChildNodes.Item(m).ChildNodes.Item(4).InnerText;
                                }
                            }
                        }
                        #endregion
                        #region 征收项目
                        // A change in column 8 fills column 7 with the industry code and name,
                        // column 9 with the item code and name, and column 14.
                        if (e.Column == 8 && (e.Row >= 4 && e.Row <= sheet1.RowCount - 1))
                        {
                            string zsxmdm_zrr = sheet1.Cells[e.Row, 8].Text.Trim();
                            FxResult Fx_Result_Object = new FxResult { Flag = true, Value = Fh(nsrsbh_zrr) };
                            XmlDocument XmlDoc = new XmlDocument() { InnerXml = Fx_Result_Object.Value };
                            XmlNode zspmNode = XmlOpr.GetNodeByPath(XmlDoc, "taxML/zspmGrid");
                            XmlNode hyNode = XmlOpr.GetNodeByPath(XmlDoc, "taxML/hyGrid");
                            for (int m = 0; m < zspmNode.ChildNodes.Count; m++)
                            {
                                string hymc_zxs = "";
                                // Example: column-8 text "12345 xyz" gives "12345", compared with
                                // zspmGrid child 0.
                                if (zsxmdm_zrr.Substring(0, 5).ToString() == zspmNode.ChildNodes.Item(m).ChildNodes.Item(0).InnerText)
                                {
                                    // The last hyGrid entry whose child 0 equals zspmGrid child 2
                                    // gives the name; with none, column 7 gets the code and a
                                    // trailing space.
                                    for (Int32 xh = 0; xh < hyNode.ChildNodes.Count; xh++)
                                    {
                                        if (hyNode.ChildNodes.Item(xh).ChildNodes.Item(0).InnerText == zspmNode.ChildNodes.Item(m).ChildNodes.Item(2).InnerText)
                                        {
                                            hymc_zxs = hyNode.ChildNodes.Item(xh).ChildNodes.Item(1).InnerText;
                                        }
                                    }
                                    fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = (zspmNode.ChildNodes.Item(m).ChildNodes.Item(2).InnerText + " " + hymc_zxs);
                                    fpSpread1.ActiveSheet.Cells[e.Row, 9].Value = (zspmNode.ChildNodes.Item(m).ChildNodes.Item(1).InnerText + " " + zspmNode.ChildNodes.Item(m).ChildNodes.Item(3).InnerText);
                                    fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = zspmNode.ChildNodes.Item(m).ChildNodes.Item(4).InnerText;
                                }
                            }
                        }
                        #endregion
                        #region 征收品目
                        // A change in column 9 matches on its first nine characters against
                        // zspmGrid child 1 and rewrites columns 7, 8 and 14.
                        if (e.Column == 9 && (e.Row >= 4 && e.Row <= sheet1.RowCount - 1))
                        {
                            string zspmdm_zrr = sheet1.Cells[e.Row, 9].Text.Trim();
                            FxResult Fx_Result_Object = new FxResult { Flag = true, Value = Fh(nsrsbh_zrr) };
                            XmlDocument XmlDoc = new XmlDocument() { InnerXml = Fx_Result_Object.Value };
                            XmlNode zspmNode = XmlOpr.GetNodeByPath(XmlDoc, "taxML/zspmGrid");
                            XmlNode hyNode = XmlOpr.GetNodeByPath(XmlDoc, "taxML/hyGrid");
                            XmlNode zsxmNode = XmlOpr.GetNodeByPath(XmlDoc, "taxML/zsxmGrid");
                            for (int m = 0; m < zspmNode.ChildNodes.Count; m++)
                            {
                                string hymc_zxs = "";
                                if (zspmdm_zrr.Substring(0, 9).ToString() == zspmNode.ChildNodes.Item(m).ChildNodes.Item(1).InnerText)
                                {
                                    for (Int32 xh = 0; xh < hyNode.ChildNodes.Count; xh++)
                                    {
                                        if (hyNode.ChildNodes.Item(xh).ChildNodes.Item(0).InnerText == zspmNode.ChildNodes.Item(m).ChildNodes.Item(2).InnerText)
                                        {
                                            hymc_zxs = hyNode.ChildNodes.Item(xh).ChildNodes.Item(1).InnerText;
                                        }
                                    }
                                    fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = (zspmNode.ChildNodes.Item(m).ChildNodes.Item(2).InnerText + " " + hymc_zxs);
                                    // Column 8 is read from zsxmGrid at the same index m as the
                                    // matching zspmGrid entry.
                                    fpSpread1.ActiveSheet.Cells[e.Row, 8].Value = (zsxmNode.ChildNodes.Item(m).ChildNodes.Item(0).InnerText + " " + zsxmNode.ChildNodes.Item(m).ChildNodes.Item(1).InnerText);
                                    fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = zspmNode.ChildNodes.Item(m).ChildNodes.Item(4).InnerText;
                                }
                            }
                        }
                        #endregion
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void frmOD_WTDZSK_PreviewKeyDown(Object sender, PreviewKeyDownEventArgs e)
        {

        }
        /// <summary>
        /// Returns "Y" when at least one entry in pubXMLFileLst has a BDH equal to bdh and is
        /// visible, otherwise "N".
        /// </summary>
        private string IFCZ(Int32 bdh)
        {
            // This overwrites the shared XMLList field with pubXMLFileLst before scanning, so
            // later code that reads XMLList sees that list.
            XMLList = pubXMLFileLst;
            string TbRYYear = "N";
            // The scan does not stop at the first match; a visible entry anywhere in the list sets
            // "Y", and nothing sets it back to "N".
            for (int i = 0; i < XMLList.Count; i++)
            {
                if (bdh == XMLList[i].OD_BB_BXX.BDH)
                {
                    if (XMLList[i].IsVisible)
                    {
                        TbRYYear = "Y";
                    }
                }
            }
            return TbRYYear;
        }
        private void fpSpread1_KeyDown(Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                Int32 activeRow = fpSpread1.ActiveSheet.ActiveRowIndex;
            }
        }
        void fpSpread1_KeyDown(object sender, System.EventArgs e)
        {

        }

        private void fpSpread1_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
        private void fpSpread1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e != null)
            {
                Int32 activeRow = fpSpread1.ActiveSheet.ActiveRowIndex;
                Int32 activeCol = fpSpread1.ActiveSheet.ActiveColumnIndex;
            }
        }



        /// <summary>
        /// Resets the sheet before importing, so imported rows replace what was entered rather than
        /// adding to it. Any exception, including one rethrown from ExcelImport, ends in a single
        /// error message.
        /// </summary>
        private void tsbImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Data rows start at row 5. Example: RowCount 10 removes 10 - 7 = 3 rows from row
                // 5, leaving 7 rows.
                if (fpSpread1.ActiveSheet.RowCount > 7)
                {
                    fpSpread1.ActiveSheet.RemoveRows(5, fpSpread1.ActiveSheet.Rows.Count - 7);
                }
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
                // Clears column 4 from row 4 down to the second-last row.
                for (int i = 4; i < fpSpread1.ActiveSheet.RowCount - 1; i++)
                {
                    fpSpread1.ActiveSheet.Cells[i, 4].Text = "";
                }

                // Runs only after the clearing above, because the import writes from row 4 onward
                // and assumes the trimmed layout.
                ExcelImport();
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("导入Excel发生错误！" + ex.ToString());
            }
        }

        /// <summary>
        /// Asks for an .xls file and reads its first worksheet with NPOI. The import runs only when
        /// the active sheet is the natural-person sheet; on any other sheet the file is opened and
        /// nothing is written.
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Excel 文件(*.xls)|*.xls";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // HSSFWorkbook reads only the older binary .xls format, which is why the filter
                // offers only *.xls.
                FileStream fs = new FileStream(dlg.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook book = new HSSFWorkbook(fs);
                HSSFSheet sheet = (HSSFSheet)book.GetSheetAt(0);
                System.Collections.IEnumerator rows = sheet.GetRowEnumerator();
                string errMsg = string.Empty;
                int succCount = 0;
                int failCount = 0;
                if ((int)fpSpread1.ActiveSheet.Tag == (int)OD_TBClassEn.WTDZSK_ZRR)
                {

                    #region 委托代征企业导入
                    frmProgress frm = new frmProgress();
                    frm.ProValue = 2; frm.Text = "正在导入数据...";
                    frm.Show();
                    try
                    {
                        // rowNum counts every data row read, whether it succeeds or fails, while
                        // sheetRow + succCount is the grid row for the next successful row.
                        int rowNum = 4;
                        // The first MoveNext skips the file's first row, which is treated as the
                        // heading.
                        rows.MoveNext();
                        int sheetRow = 4;

                        while (rows.MoveNext())
                        {
                            // Progress is the number of rows handled so far over sheet.LastRowNum.
                            // Example: LastRowNum 50 on the third data row gives 3 * 100 / 50 = 6.
                            frm.ProValue = (succCount + failCount + 1) * 100 / sheet.LastRowNum;
                            frm.Text = string.Format("正在导入第“{0}”条数据...", succCount + failCount + 1);
                            Application.DoEvents();
                            HSSFRow curRow = (HSSFRow)rows.Current;

                            WTDZSK_Import obj = new WTDZSK_Import();
                            // Rows that ReadExcelRow rejects count as failures; this loop adds no
                            // text to errMsg for them.
                            if (!ReadExcelRow(rowNum, curRow, ref obj))
                            {
                                rowNum++;
                                failCount++;
                                continue;
                            }

                            //判断合同号对应的征收项目是否在被代征企业中做了认定
                            if (!obj.listNeedzsxm.Contains(obj.zsxm))
                            {
                                // rowNum is incremented before the message is built, so rowNum -
                                // sheetRow is the 1-based data row. Example: the first data row
                                // has rowNum 4, becomes 5, and is reported as row 1.
                                rowNum++;
                                failCount++;
                                errMsg += string.Format("第{0}条:征收项目{1}委托代征企业未做认定,无法被代征\r\n", rowNum - sheetRow, obj.zsxm);
                                continue;
                            }
                            else if (!obj.listNeedzspm.Contains(obj.zspm))
                            {
                                rowNum++;
                                failCount++;
                                errMsg += string.Format("第{0}条:征收品目{1}委托代征企业未做认定,无法被代征\r\n", rowNum - sheetRow, obj.zspm);
                                continue;
                            }
                            else
                            {

                                // Clears the formula in column 16 of the row three from the bottom
                                // before values are written.
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.Rows.Count - 3, 16].Formula = "";
                                // The cell Tag keeps bdzdjxh alongside the displayed identifier,
                                // so the value travels with the row without being shown.
                                fpSpread1.ActiveSheet.Cells[sheetRow + succCount, 0].Tag = obj.bdzdjxh;
                                fpSpread1.ActiveSheet.Cells[sheetRow + succCount, 0].Text = obj.bdznsrsbh;//填充被代征单位识别号
                                fpSpread1.ActiveSheet.Cells[sheetRow + succCount, 1].Text = obj.bdznsrmc;//填充被代征单位名称

                                fpSpread1.ActiveSheet.Cells[sheetRow + succCount, 4].Text = obj.bdzgjdqmc;//国家地区名称
                                fpSpread1.ActiveSheet.Cells[sheetRow + succCount, 11].Text = obj.KPTime;//开票日期  
                                fpSpread1.ActiveSheet.Cells[sheetRow + succCount, 12].Text = obj.KPTime;//填发日期
                                fpSpread1.ActiveSheet.Cells[sheetRow + succCount, 5].Text = obj.bdzfddbrsfzjlxdm;//被代征单位法定代表人身份证件类型代码
                                fpSpread1.ActiveSheet.Cells[sheetRow + succCount, 6].Text = obj.bdzfddbrsfzjhm;
                                // Columns 7 to 9 become non-editable drop-downs limited to this
                                // row's permitted lists, before their values are set below.
                                InitCombo(sheetRow + succCount, 7, obj.listNeedhydm);
                                InitCombo(sheetRow + succCount, 8, obj.listNeedzsxm);
                                InitCombo(sheetRow + succCount, 9, obj.listNeedzspm);
                                int i;
                                // Picks the first industry entry whose code before the first space
                                // equals the first value that dicZSXM_HY holds for the item's code
                                // before its first space.
                                for (i = 0; i < obj.listNeedhydm.Count; i++)
                                {
                                    if (obj.listNeedhydm[i].Split(' ')[0] == dicZSXM_HY[obj.zsxm.Split(' ')[0]][0])
                                    {
                                        break;
                                    }
                                }
                                fpSpread1.ActiveSheet.Cells[sheetRow + succCount, 7].Value = obj.listNeedhydm[i];
                                //获取合同号
                                for (i = 0; i < obj.listNeedzsxm.Count; i++)
                                {
                                    // The item must match exactly, including its name part, to be
                                    // selected; the check above already ensured it is in the list.
                                    if (obj.listNeedzsxm[i] == obj.zsxm)
                                    {
                                        break;
                                    }
                                }
                                //填充合同号
                                fpSpread1.ActiveSheet.Cells[sheetRow + succCount, 8].Value = obj.listNeedzsxm[i];
                                // The item passed the Contains check earlier, so this normally
                                // selects it; the first list entry is used only as a fallback.
                                if (obj.listNeedzspm.Contains(obj.zspm))
                                {
                                    fpSpread1.ActiveSheet.Cells[sheetRow + succCount, 9].Value = obj.zspm;
                                }
                                else if (obj.listNeedzspm.Count > 0)
                                {
                                    fpSpread1.ActiveSheet.Cells[sheetRow + succCount, 9].Value = obj.listNeedzspm[0];
                                }
                                fpSpread1.ActiveSheet.Cells[sheetRow + succCount, 13].Text = obj.JSYJ;//计税依据                             
                                fpSpread1.ActiveSheet.Cells[sheetRow + succCount, 14].Text = obj.SL;//税率                             
                                fpSpread1.ActiveSheet.Cells[sheetRow + succCount, 16].Text = obj.YNSE;//应纳税额
                                // The change handler is called with row rowNum and column 7.
                                // Because rowNum also counts failed rows, it equals sheetRow +
                                // succCount only while no row has failed.
                                fpSpread1_Change(fpSpread1, new ChangeEventArgs(new SpreadView(fpSpread1), rowNum, 7));
                                rowNum++;
                                succCount++;

                                #region 往列表添加了一行
                                // A new detail row is appended after every successful row, and its
                                // formula in column 16 is cleared as before.
                                AddMX(false);
                                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.Rows.Count - 3, 16].Formula = "";
                                #endregion
                            }
                        }
                        // After the loop, one row at Rows.Count - 3 is removed, which drops the
                        // row appended after the last success.
                        if (fpSpread1.ActiveSheet.RowCount > 7)
                        {
                            fpSpread1.ActiveSheet.RemoveRows(fpSpread1.ActiveSheet.Rows.Count - 3, 1);
                        }
                        frm.ProValue = 100;
                        frm.Close();
                        string inf = string.Format("数据共{0}条，其中导入成功{1}条，失败{2}条\r\n", succCount + failCount, succCount, failCount);
                        MessageEx.ShowInfoMsg(inf + errMsg);

                        // The operation log is written only when the import finishes without an
                        // exception.
                        new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("国税申报-委托代征明细表-导入数据");
                    }
                    catch (Exception)
                    {
                        // Closes the progress window before rethrowing, so a failed import does
                        // not leave it open; the caller then shows the error.
                        if (frm != null)
                            frm.Close();
                        throw;
                    }
                    #endregion
                }

            }
        }
        /// <summary>
        /// Sets up one cell as a drop-down, with Items and ItemData both taken from the same list
        /// so the stored value equals the text shown.
        /// </summary>
        private void InitCombo(int iRow, int iCol, List<string> lst)
        {
            ComboBoxCellType cmb = new ComboBoxCellType();
            cmb.ItemData = lst.ToArray();
            cmb.Items = lst.ToArray();
            cmb.Editable = false;
            fpSpread1.ActiveSheet.Cells[iRow, iCol].CellType = cmb;
        }
    }
}
