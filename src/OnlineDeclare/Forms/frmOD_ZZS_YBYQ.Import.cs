/*
 * Fills the declaration spreadsheet on this form from two kinds of outside data. LoadzzsYBSQSJXml
 * reads saved XML files from the application's OnlineDeclare\SQSJ folder. The numeric Tag of the
 * active FarPoint sheet (100, 102, 103 or 104) decides which block of the file is read and which
 * fixed cells receive the values. A second XML file adds figures only to the sheet tagged 102. The
 * import button handler calls LoadExcel, which lets the user pick an .xls workbook, resizes the
 * sheet tagged 118 to the workbook's row count, copies cell text into the active sheet, rebuilds
 * the column totals and logs the operation.
 */
using System;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.IBLL;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using System.Xml;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YBYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 汇总表 新自产数据
        /// <summary>
        /// 取本月数据 
        /// </summary>
        private void LoadzzsYBSQSJXml()
        {
            // Reads saved XML into the active sheet only, unboxing its Tag as an int to choose the
            // block and the target cells. Every value is written as cell text, so the sheet's own
            // formats and formulas decide how it shows. If neither file exists, the method returns
            // without touching the sheet.
            SheetView activeSheet = fpSpread1.ActiveSheet;
            // One XmlDocument serves both files; the second Load replaces the first file's
            // content, which is no longer needed once the first loop has finished.
            XmlDocument doc = new XmlDocument();
            string filePath = Application.StartupPath + "\\OnlineDeclare\\SQSJ\\" + Report_CRC_Control_Name.ybnsrsqsj;
            // A missing first file is not an error: this block is skipped and the second file is
            // still tried.
            if (File.Exists(filePath))
            {
                doc.Load(filePath);
              
                // Walks the children of the document's second top-level node (index 1), so the
                // file is expected to carry one node before its root, such as an XML declaration.
                // The Tag checks below repeat for every child, so if several children match, the
                // later one's values stay in the cells.
                foreach (XmlNode item in doc.ChildNodes[1].ChildNodes)
                {
                    // Sheet tag 100 takes block "1", which holds four groups addressed by
                    // position; groups 0, 1, 2 and 3 are written to columns 3, 4, 5 and 6
                    // respectively, so no group overwrites another.
                    if ((int)activeSheet.Tag == 100)//增值税一般申报表
                    {
                        foreach (XmlNode subitem in item.ChildNodes)
                        {
                            // A block is matched by the value of its first attribute, whatever
                            // that attribute is named.
                            if (subitem.Attributes[0].Value == "1")
                            {
                                // Each data node is read as a key/value pair: its first attribute
                                // is the key and its second the value. Keys not listed are
                                // ignored, and a key met twice leaves the later value in the cell.
                                foreach (XmlNode subdataItem in subitem.ChildNodes[0].ChildNodes)
                                {
                                    // SQLDSE is the only key whose copy depends on company
                                    // settings. The file value is used unless ZZ_SFGZLD is 1 and
                                    // ZZ_SFXGZSY is non-zero, in which case cell (21,3) is forced
                                    // to 0.00. For example, ZZ_SFGZLD = 1 with ZZ_SFXGZSY = 0
                                    // copies the value, and ZZ_SFGZLD = 0 copies it whatever
                                    // ZZ_SFXGZSY holds.
                                    if (subdataItem.Attributes[0].InnerText == "SQLDSE")
                                    {
                                        if (PublicInfo.Sys_Comp.ZZ_SFGZLD == 1)
                                        {
                                            if (PublicInfo.Sys_Comp.ZZ_SFXGZSY == 0)
                                            {
                                                activeSheet.Cells[21, 3].Text = subdataItem.Attributes[1].InnerText;
                                            }
                                            else
                                            {
                                                activeSheet.Cells[21, 3].Text = "0.00";
                                            }
                                        }
                                        else
                                        {
                                            activeSheet.Cells[21, 3].Text = subdataItem.Attributes[1].InnerText;
                                        }
                                    }
                                    // The remaining group-0 keys go to column 3 with no condition;
                                    // QZ_BQJNSQYNSE fills row 38, the row that QZ_BQJNSQSE fills
                                    // in columns 4 and 6.
                                    if (subdataItem.Attributes[0].InnerText == "QCWJSE")
                                        activeSheet.Cells[33, 3].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "QCWJCBSE")
                                        activeSheet.Cells[44, 3].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "QZ_FCYJSE")
                                        activeSheet.Cells[36, 3].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "QZ_CKZYJKS_YJSE")
                                        activeSheet.Cells[37, 3].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "QZ_BQJNSQYNSE")
                                        activeSheet.Cells[38, 3].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "QZ_BQJNQJSE")
                                        activeSheet.Cells[39, 3].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "BQRKCBSE")
                                        activeSheet.Cells[45, 3].Text = subdataItem.Attributes[1].InnerText;
                                }
                                // Group 1 fills column 4. Keys it shares with group 0, such as
                                // QZ_BQJNQJSE and BQRKCBSE, land in the same row but the next
                                // column.
                                foreach (XmlNode subdataItem in subitem.ChildNodes[1].ChildNodes)
                                {
                                    if (subdataItem.Attributes[0].InnerText == "SYSL_XSE")
                                        activeSheet.Cells[9, 4].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "SYSL_YSHW_XSE")
                                        activeSheet.Cells[10, 4].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "SYSL_YSLW_XSE")
                                        activeSheet.Cells[11, 4].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "SYSL_NSJC_XSE")
                                        activeSheet.Cells[12, 4].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "JYZS_XSE")
                                        activeSheet.Cells[13, 4].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "JYZS_NSJC_XSE")
                                        activeSheet.Cells[14, 4].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "MDT_CKHW_XSE")
                                        activeSheet.Cells[15, 4].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "MS_XSE")
                                        activeSheet.Cells[16, 4].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "MS_HWXSE")
                                        activeSheet.Cells[17, 4].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "MS_LWXSE")
                                        activeSheet.Cells[18, 4].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "XXSE")
                                        activeSheet.Cells[19, 4].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "JXSE")
                                        activeSheet.Cells[20, 4].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "JXSEZC")
                                        activeSheet.Cells[22, 4].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "MDTHWYTSE")
                                        activeSheet.Cells[23, 4].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "SYSL_NSJC_YBJSE")
                                        activeSheet.Cells[24, 4].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "YNSE")
                                        activeSheet.Cells[27, 4].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "JYZS_YNSE")
                                        activeSheet.Cells[29, 4].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "JYZS_NSJC_YBJSE")
                                        activeSheet.Cells[30, 4].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "YNSEJZE")
                                        activeSheet.Cells[31, 4].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "YNSEHJ")
                                        activeSheet.Cells[32, 4].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "BQYJSE")
                                        activeSheet.Cells[35, 4].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "QZ_BQJNSQSE")
                                        activeSheet.Cells[38, 4].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "QZ_BQJNQJSE")
                                        activeSheet.Cells[39, 4].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "QMWJSE")
                                        activeSheet.Cells[40, 4].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "BQRKCBSE")
                                        activeSheet.Cells[45, 4].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "QMWJCBSE")
                                        activeSheet.Cells[46, 4].Text = subdataItem.Attributes[1].InnerText;
                                }
                                // Group 2 supplies only two keys, into column 5 of rows 21 and 33,
                                // the same rows group 0 fills in column 3.
                                foreach (XmlNode subdataItem in subitem.ChildNodes[2].ChildNodes)
                                {
                                    if (subdataItem.Attributes[0].InnerText == "SQLDSE")
                                        activeSheet.Cells[21, 5].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "QCWJSE")
                                        activeSheet.Cells[33, 5].Text = subdataItem.Attributes[1].InnerText;
                                }
                                // Group 3 fills column 6, mostly in the rows group 1 fills, plus
                                // SJDKSE at row 26 and JZJT_SJTSE at row 43, which no other group
                                // sets.
                                foreach (XmlNode subdataItem in subitem.ChildNodes[3].ChildNodes)
                                {
                                    if (subdataItem.Attributes[0].InnerText == "SYSL_XSE")
                                        activeSheet.Cells[9, 6].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "SYSL_YSHW_XSE")
                                        activeSheet.Cells[10, 6].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "SYSL_YSLW_XSE")
                                        activeSheet.Cells[11, 6].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "SYSL_NSJC_XSE")
                                        activeSheet.Cells[12, 6].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "JYZS_XSE")
                                        activeSheet.Cells[13, 6].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "JYZS_NSJC_XSE")
                                        activeSheet.Cells[14, 6].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "XXSE")
                                        activeSheet.Cells[19, 6].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "JXSE")
                                        activeSheet.Cells[20, 6].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "JXSEZC")
                                        activeSheet.Cells[22, 6].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "SJDKSE")
                                        activeSheet.Cells[26, 6].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "YNSE")
                                        activeSheet.Cells[27, 6].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "JYZS_YNSE")
                                        activeSheet.Cells[29, 6].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "YNSEJZE")
                                        activeSheet.Cells[31, 6].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "YNSEHJ")
                                        activeSheet.Cells[32, 6].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "BQYJSE")
                                        activeSheet.Cells[35, 6].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "QZ_BQJNSQSE")
                                        activeSheet.Cells[38, 6].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "QZ_BQJNQJSE")
                                        activeSheet.Cells[39, 6].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "QMWJSE")
                                        activeSheet.Cells[40, 6].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.Attributes[0].InnerText == "JZJT_SJTSE")
                                        activeSheet.Cells[43, 6].Text = subdataItem.Attributes[1].InnerText;
                                }
                            }

                        }
                    }
                    // Sheet tag 102 takes block "2" and reads only its first group, writing FS, JE
                    // and SE to columns 5, 6 and 7 of row 35.
                    if ((int)activeSheet.Tag == 102)
                    {
                        foreach (XmlNode subitem in item.ChildNodes)
                        {
                            if (subitem.Attributes[0].Value == "2")
                            {
                                foreach (XmlNode subdataItem in subitem.ChildNodes[0].ChildNodes)
                                {
                                    // This branch and the two below check that a node is an
                                    // element before reading its attributes, so non-element nodes
                                    // such as comments inside the group are passed over.
                                    if (subdataItem.NodeType == XmlNodeType.Element && subdataItem.Attributes[0].InnerText == "FS")
                                        activeSheet.Cells[35, 5].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.NodeType == XmlNodeType.Element && subdataItem.Attributes[0].InnerText == "JE")
                                        activeSheet.Cells[35, 6].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.NodeType == XmlNodeType.Element && subdataItem.Attributes[0].InnerText == "SE")
                                        activeSheet.Cells[35, 7].Text = subdataItem.Attributes[1].InnerText;
                                }
                            }
                        }
                    }
                    // Sheet tag 103 takes block "3": QMYE_1 to QMYE_6 fill column 2 of rows 7 to
                    // 12 in order, so QMYE_n lands in row n + 6.
                    if ((int)activeSheet.Tag == 103)
                    {
                        foreach (XmlNode subitem in item.ChildNodes)
                        {
                            if (subitem.Attributes[0].Value == "3")
                            {
                                foreach (XmlNode subdataItem in subitem.ChildNodes[0].ChildNodes)
                                {
                                    if (subdataItem.NodeType == XmlNodeType.Element && subdataItem.Attributes[0].InnerText == "QMYE_1")
                                        activeSheet.Cells[7, 2].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.NodeType == XmlNodeType.Element && subdataItem.Attributes[0].InnerText == "QMYE_2")
                                        activeSheet.Cells[8, 2].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.NodeType == XmlNodeType.Element && subdataItem.Attributes[0].InnerText == "QMYE_3")
                                        activeSheet.Cells[9, 2].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.NodeType == XmlNodeType.Element && subdataItem.Attributes[0].InnerText == "QMYE_4")
                                        activeSheet.Cells[10, 2].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.NodeType == XmlNodeType.Element && subdataItem.Attributes[0].InnerText == "QMYE_5")
                                        activeSheet.Cells[11, 2].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.NodeType == XmlNodeType.Element && subdataItem.Attributes[0].InnerText == "QMYE_6")
                                        activeSheet.Cells[12, 2].Text = subdataItem.Attributes[1].InnerText;
                                }
                            }
                        }
                    }
                    // Sheet tag 104 takes block "4" and fills only row 6: QCYE goes to column 2
                    // and BQFSE to column 3.
                    if ((int)activeSheet.Tag == 104)
                    {
                        foreach (XmlNode subitem in item.ChildNodes)
                        {
                            if (subitem.Attributes[0].Value == "4")
                            {
                                foreach (XmlNode subdataItem in subitem.ChildNodes[0].ChildNodes)
                                {
                                    if (subdataItem.NodeType == XmlNodeType.Element && subdataItem.Attributes[0].InnerText == "QCYE")
                                        activeSheet.Cells[6, 2].Text = subdataItem.Attributes[1].InnerText;
                                    if (subdataItem.NodeType == XmlNodeType.Element && subdataItem.Attributes[0].InnerText == "BQFSE")
                                        activeSheet.Cells[6, 3].Text = subdataItem.Attributes[1].InnerText;
                                }
                            }
                        }
                    }
                }
            }
            // The second file is read whether or not the first one existed, and only the sheet
            // tagged 102 takes anything from it.
            string filePathJH = Application.StartupPath + "\\OnlineDeclare\\SQSJ\\" + Report_CRC_Control_Name.ybnsrsqsjjh;
            if (File.Exists(filePathJH))
            {
                doc.Load(filePathJH);
                // Values are taken by position among all elements named data, in document order,
                // not by key. The file must therefore hold at least 15 data elements in the
                // expected order. The second attribute of each element holds the value.
                XmlNodeList nl = doc.GetElementsByTagName("data");
                if ((int)activeSheet.Tag == 102)
                {
                    // Column 6 of row 7 is the sum of entries 2, 4 and 13, each converted with
                    // GetDecimalFromCellText before adding; for example, values 100, 20 and 5 give
                    // 125.
                    activeSheet.Cells[7, 6].Text = (OD_DataConvert.GetDecimalFromCellText(nl[2].Attributes[1].InnerText) + OD_DataConvert.GetDecimalFromCellText(nl[4].Attributes[1].InnerText) + OD_DataConvert.GetDecimalFromCellText(nl[13].Attributes[1].InnerText)).ToString();
                    // Column 7 repeats the pattern with entries 3, 5 and 14, each one index above
                    // its column-6 counterpart.
                    activeSheet.Cells[7, 7].Text = (OD_DataConvert.GetDecimalFromCellText(nl[3].Attributes[1].InnerText) + OD_DataConvert.GetDecimalFromCellText(nl[5].Attributes[1].InnerText) + OD_DataConvert.GetDecimalFromCellText(nl[14].Attributes[1].InnerText)).ToString();
                    // Rows 8, 14 and 28 take single entries as text without conversion; row 8
                    // reads entries 9, 7 and 8 for columns 5, 6 and 7, so file order is not column
                    // order.
                    activeSheet.Cells[8, 5].Text = nl[9].Attributes[1].InnerText;
                    activeSheet.Cells[8, 6].Text = nl[7].Attributes[1].InnerText;
                    activeSheet.Cells[8, 7].Text = nl[8].Attributes[1].InnerText;
                    activeSheet.Cells[14, 6].Text = nl[10].Attributes[1].InnerText;
                    activeSheet.Cells[14, 7].Text = nl[11].Attributes[1].InnerText;
                    activeSheet.Cells[28, 5].Text = nl[1].Attributes[1].InnerText;
                    // Row 47 receives the same two sums as row 7, recomputed from the same
                    // entries, so the two rows agree right after this load.
                    activeSheet.Cells[47, 6].Text = (OD_DataConvert.GetDecimalFromCellText(nl[2].Attributes[1].InnerText) + OD_DataConvert.GetDecimalFromCellText(nl[4].Attributes[1].InnerText) + OD_DataConvert.GetDecimalFromCellText(nl[13].Attributes[1].InnerText)).ToString();
                    activeSheet.Cells[47, 7].Text = (OD_DataConvert.GetDecimalFromCellText(nl[3].Attributes[1].InnerText) + OD_DataConvert.GetDecimalFromCellText(nl[5].Attributes[1].InnerText) + OD_DataConvert.GetDecimalFromCellText(nl[14].Attributes[1].InnerText)).ToString();
                }
            }
        }

        #endregion
        #region 一般纳税人-汇总表-导入数据
        /// <summary>
        /// 导入数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        
        private void tsbPutin_Click(object sender, EventArgs e)
        {
              
            // Any exception from the dialog, file access, workbook parsing or sheet updates is
            // shown to the user as a message instead of leaving the click handler. Cells already
            // changed before the failure keep their new values.
            try
            {
                LoadExcel();

            }
            catch (Exception eex)
            {
                // Only the exception's message is shown, not its type or stack trace.
                MessageEx.ShowErrorMsg(eex.Message);

                return;
            }
        }

        /// <summary>
        /// Imports an .xls workbook into the sheet tagged 118. It does nothing unless the active
        /// sheet's Tag is 118, and nothing if the dialog is cancelled. Workbook rows map onto
        /// spreadsheet rows by the same index, so row i of the Excel sheet fills row i of the
        /// active sheet.
        /// </summary>
        private void LoadExcel()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // HSSFWorkbook reads only the binary .xls format, which is why the filter offers no
            // other file type.
            openFileDialog.Filter = "Excel 文件(*.xls)|*.xls";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The file is opened read-only and handed to NPOI, which parses the workbook from
                // the stream when it is constructed.
                FileStream file = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read);
                NPOI.HSSF.UserModel.HSSFWorkbook workbook = new NPOI.HSSF.UserModel.HSSFWorkbook(file);
                // k defaults to 0, so when no sheet carries the expected name, the workbook's
                // first sheet is imported.
                int k = 0;
                if ((int)fpSpread1.ActiveSheet.Tag == 118)
                {
                    // Every sheet name is compared exactly; if several sheets match, the last
                    // match is used.
                    for (int i = 0; i < workbook.NumberOfSheets; i++)
                    {
                        string sheetName = workbook.GetSheetName(i);
                        if (sheetName == "总分机构汇总")
                        {
                            k = i;
                        }
                    }
                    NPOI.HSSF.UserModel.HSSFSheet HSSFSheet = (NPOI.HSSF.UserModel.HSSFSheet)workbook.GetSheetAt(k);
                    // LastRowNum is the zero-based index of the last row, so an Excel sheet whose
                    // rows run from 0 to 12 gives 12, that is, 13 rows.
                    int excelCount = HSSFSheet.LastRowNum;
                   
                    // Finds the spreadsheet page tagged 118, taking the last one if several match.
                    // If no page has that tag, the freshly created empty SheetView is the one
                    // resized below.
                    FarPoint.Win.Spread.SheetView worksheet = new FarPoint.Win.Spread.SheetView();
                    for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                    {
                        if ((int)fpSpread1.Sheets[i].Tag == 118)
                        {
                            worksheet = fpSpread1.Sheets[i];
                        }
                    }
                    // The row count is read once, so the loop below runs RowCount - 10 times and
                    // trims the sheet to 10 rows. A sheet of 10 rows or fewer is left as it is.
                    int fpSpreadNum = worksheet.RowCount;
                    //行数扣除多余行
                    for (int i = fpSpreadNum; i > 10; i--)
                    {
                        // Each pass deletes the row third from the bottom. The last two rows are
                        // kept, and the second-to-last of them later receives the SUM formulas.
                        worksheet.RemoveRows(worksheet.RowCount - 3, 1);
                    }
                    // Then inserts excelCount - 9 rows just above the last two. Starting from 10
                    // rows, this brings the sheet to excelCount + 1 rows, matching the Excel
                    // sheet: LastRowNum 12 adds 3 rows, and 10 + 3 = 13. If excelCount is 9 or
                    // less, nothing is added.
                    for (int i = 0; i < (excelCount - 9); i++)
                    {
                        worksheet.AddRows(worksheet.RowCount - 2, 1);
                        // After the insert, the new row sits at RowCount - 3. Row 7, the first
                        // detail row, is copied into it from column 1 across ColumnCount - 1
                        // columns, so each added row starts with row 7's cells.
                        worksheet.CopyRange(7, 1, worksheet.RowCount - 3, 1, 1, worksheet.ColumnCount - 1, false);

                    }
                    #region
                    //单元格赋值第5行
                    for (int i = 4; i < 5; i++)
                    {
                        // Only the fifth row (index 4) is copied above the detail area; the other
                        // header rows keep their own content.
                        NPOI.HSSF.UserModel.HSSFRow HSSFRow = (NPOI.HSSF.UserModel.HSSFRow)HSSFSheet.GetRow(i);
                        for (int j = 0; j <= 15; j++)
                        {
                            // Cells whose current text is "--" are left unchanged, so these dash
                            // marks survive the import and the Excel value for that column is
                            // dropped.
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                // GetCell(j) reads column j of the row by its column index. A
                                // cell absent from the file is read as blank.
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(HSSFRow.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                    }
                    //单元格赋值单据区
                    for (int i = 7; i < excelCount - 1; i++)
                    {
                        // Detail rows run from index 7 to excelCount - 2, so the Excel sheet's
                        // last two rows are not copied, matching the two rows kept at the bottom
                        // of the spreadsheet. With LastRowNum 12, rows 7 to 10 are copied.
                        NPOI.HSSF.UserModel.HSSFRow HSSFRow = (NPOI.HSSF.UserModel.HSSFRow)HSSFSheet.GetRow(i);
                        for (int j = 0; j <= 15; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(HSSFRow.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }

                        }
                    }
                    #endregion
                    #region//单元赋值公式
                    //EFGH
                    worksheet.Cells[worksheet.RowCount - 2, 4].Formula = "SUM(E8:E" + (worksheet.RowCount - 2).ToString() + ")";
                    // The totals go in zero-based row RowCount - 2, and the SUM ranges use
                    // one-based A1 rows. With 13 rows, the totals sit in index 11 (A1 row 12) and,
                    // like the E formula above, sum A1 rows 8 to 11, which are indices 7 to 10,
                    // exactly the detail rows. Columns E to H are indices 4 to 7.
                    worksheet.Cells[worksheet.RowCount - 2, 5].Formula = "SUM(F8:F" + (worksheet.RowCount - 2).ToString() + ")";
                    worksheet.Cells[worksheet.RowCount - 2, 6].Formula = "SUM(G8:G" + (worksheet.RowCount - 2).ToString() + ")";
                    worksheet.Cells[worksheet.RowCount - 2, 7].Formula = "SUM(H8:H" + (worksheet.RowCount - 2).ToString() + ")";
                    //MNOP
                    worksheet.Cells[worksheet.RowCount - 2, 12].Formula = "SUM(M8:M" + (worksheet.RowCount - 2).ToString() + ")";
                    // M to P are indices 12 to 15; the other columns get no total formula from
                    // this import.
                    worksheet.Cells[worksheet.RowCount - 2, 13].Formula = "SUM(N8:N" + (worksheet.RowCount - 2).ToString() + ")";
                    worksheet.Cells[worksheet.RowCount - 2, 14].Formula = "SUM(O8:O" + (worksheet.RowCount - 2).ToString() + ")";
                    worksheet.Cells[worksheet.RowCount - 2, 15].Formula = "SUM(P8:P" + (worksheet.RowCount - 2).ToString() + ")";
                    //汇总表导入功能-
                    Pelbevio.eTax.Common.Public.PublicInfo info = new Pelbevio.eTax.Common.Public.PublicInfo();
                    // The import is logged only after every cell and formula has been set, so an
                    // import that throws earlier leaves no log entry.
                    info.AddOprLog("增值税-一般纳税人-汇总表-导入数据");
                    #endregion
                }

            }
        }
        #endregion

    }


}
