/*
 * Fills the return sheets with figures from outside files, and the active sheet's Tag decides
 * which sheet is touched. LoadzzsYBSQSJXml reads up to two XML files of earlier-period figures,
 * matching fields by name in the first file and by position in the second. The toolbar import goes
 * through tsbPutin_Click to LoadExcel, which acts only on the sheet tagged 118. LoadExcel first
 * resizes that sheet's detail rows to fit the workbook, then copies the header row and the detail
 * rows, and last writes SUM formulas into the total row. The rows must be resized before any
 * values are copied, or the detail writes would land on rows that do not exist yet.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using FarPoint.Win.Spread;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;

using Pelbevio.eTax.OnlineDeclare.ClassLib;
using NPOI.HSSF.UserModel;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YB
    {
        /// <summary>
        /// Its body is empty, so leaving a cell runs nothing here.
        /// </summary>
        private void fpSpread1_LeaveCell(object sender, LeaveCellEventArgs e)
        {

        }

        /// <summary>
        /// Fills the active sheet from figures saved from an earlier return. The active sheet's Tag
        /// chooses which block of the file is read: 100 for the main sheet, 102, 103 and 104 for
        /// the other sheets. Each Tag takes the record whose first attribute is "1" through "4".
        /// Nothing happens when a file is not there.
        /// </summary>
        private void LoadzzsYBSQSJXml()
        {
            // Every Tag check and cell write below uses this one sheet reference.
            SheetView view = fpSpread1.ActiveSheet;
            // One XmlDocument serves both files, so the second Load replaces the nodes of the
            // first file.
            XmlDocument data = new XmlDocument();
            // The path starts from the application's startup folder, not the current directory.
            // The file name comes from Report_CRC_Control_Name.
            string path = Application.StartupPath + @"\OnlineDeclare\SQSJ\" + Report_CRC_Control_Name.ybnsrsqsj;//自己名称
            // When this file is missing, the whole block is skipped, but the second file is still
            // checked further down.
            if (File.Exists(path))
            {
                // Malformed XML makes Load throw, and nothing here catches it, so the exception
                // goes to the caller.
                data.Load(path);
                // The second child of the document is taken to be the root element. Inside it,
                // each record's first attribute is a code, and each field's first attribute is a
                // name with its value in the second.
                foreach (XmlNode dataNode in data.ChildNodes[1].ChildNodes)
                {
                    // The Tag is tested again for each record, but it does not change between
                    // passes. Each record is scanned only by the block that matches the sheet.
                    if ((int)view.Tag == 100)
                    {
                        // Each child of the record is a group with its own code, and this sheet
                        // reads only the group whose code is "1".
                        foreach (XmlNode dataValue in dataNode.ChildNodes)
                        {
                            // The code is read by position, so it has to be the group's first
                            // attribute. A child with no attributes would throw here.
                            if (dataValue.Attributes[0].Value == "1")//代码
                            {
                                // On the main sheet, children 0 to 3 of the record fill columns 3,
                                // 4, 5 and 6 in turn. The same field name can go to different rows
                                // in different columns. For example, BQRKCBSE goes to row 45 in
                                // both columns 3 and 4.
                                foreach (XmlNode qcwjse in dataValue.ChildNodes[0].ChildNodes)
                                {
                                    // Each field is tested against every name in turn. Nothing
                                    // follows with else, so a name that matches none of them is
                                    // passed over without error.
                                    if (qcwjse.Attributes[0].InnerText == "SQLDSE")
                                    {
                                        // When ZZ_SFGZLD is 1 and ZZ_SFXGZSY is not 0, the saved
                                        // figure is ignored and row 21 column 3 is set to zero. In
                                        // all other cases the saved figure is used.
                                        if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.ZZ_SFGZLD == 1)
                                        {
                                            if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.ZZ_SFXGZSY == 0)
                                            {
                                                view.Cells[21, 3].Text = qcwjse.Attributes[1].InnerText;
                                            }
                                            else
                                            {
                                                view.Cells[21, 3].Text = "0.00";
                                            }
                                        }
                                        else
                                        {
                                            // This branch covers every ZZ_SFGZLD value other than
                                            // 1. It writes the saved figure to the same cell that
                                            // the zero branch sets.
                                            view.Cells[21, 3].Text = qcwjse.Attributes[1].InnerText;
                                        }

                                    }
                                    // Rows 33 and 21 are filled in column 3 from this group and in
                                    // column 5 from the third group.
                                    if (qcwjse.Attributes[0].InnerText == "QCWJSE")
                                        view.Cells[33, 3].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "QCWJCBSE")
                                        view.Cells[44, 3].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "QZ_FCYJSE")
                                        view.Cells[36, 3].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "QZ_CKZYJKS_YJSE")
                                        view.Cells[37, 3].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "QZ_BQJNSQYNSE")
                                        view.Cells[38, 3].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "QZ_BQJNQJSE")
                                        view.Cells[39, 3].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "BQRKCBSE")
                                        view.Cells[45, 3].Text = qcwjse.Attributes[1].InnerText;

                                }
                                // The second group fills column 4. Many of the same names, such as
                                // XXSE and JXSE, appear again in the fourth group, which fills
                                // column 6 in the same rows.
                                foreach (XmlNode qcwjse in dataValue.ChildNodes[1].ChildNodes)
                                {
                                    if (qcwjse.Attributes[0].InnerText == "SYSL_XSE")
                                        view.Cells[9, 4].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "SYSL_YSHW_XSE")
                                        view.Cells[10, 4].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "SYSL_YSLW_XSE")
                                        view.Cells[11, 4].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "SYSL_NSJC_XSE")
                                        view.Cells[12, 4].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "JYZS_XSE")
                                        view.Cells[13, 4].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "JYZS_NSJC_XSE")
                                        view.Cells[14, 4].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "MDT_CKHW_XSE")
                                        view.Cells[15, 4].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "MS_XSE")
                                        view.Cells[16, 4].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "MS_HWXSE")
                                        view.Cells[17, 4].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "MS_LWXSE")
                                        view.Cells[18, 4].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "XXSE")
                                        view.Cells[19, 4].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "JXSE")
                                        view.Cells[20, 4].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "JXSEZC")
                                        view.Cells[22, 4].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "MDTHWYTSE")
                                        view.Cells[23, 4].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "SYSL_NSJC_YBJSE")
                                        view.Cells[24, 4].Text = qcwjse.Attributes[1].InnerText;
                                    // YNSE goes into columns 4 and 6 of row 27. The extract
                                    // handler writes row 27 only in columns 3 and 5, so it does
                                    // not overwrite these cells.
                                    if (qcwjse.Attributes[0].InnerText == "YNSE")
                                        view.Cells[27, 4].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "JYZS_YNSE")
                                        view.Cells[29, 4].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "JYZS_NSJC_YBJSE")
                                        view.Cells[30, 4].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "YNSEJZE")
                                        view.Cells[31, 4].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "YNSEHJ")
                                        view.Cells[32, 4].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "BQYJSE")
                                        view.Cells[35, 4].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "QZ_BQJNSQSE")
                                        view.Cells[38, 4].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "QZ_BQJNQJSE")
                                        view.Cells[39, 4].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "QMWJSE")
                                        view.Cells[40, 4].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "BQRKCBSE")
                                        view.Cells[45, 4].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "QMWJCBSE")
                                        view.Cells[46, 4].Text = qcwjse.Attributes[1].InnerText;

                                }
                                // The third group holds only two fields, for column 5. Row 21 here
                                // takes the saved figure as it is, without the flag test used for
                                // column 3.
                                foreach (XmlNode qcwjse in dataValue.ChildNodes[2].ChildNodes)
                                {
                                    if (qcwjse.Attributes[0].InnerText == "SQLDSE")
                                        view.Cells[21, 5].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "QCWJSE")
                                        view.Cells[33, 5].Text = qcwjse.Attributes[1].InnerText;

                                }
                                // The fourth group fills column 6. It also carries SJDKSE for row
                                // 26 and JZJT_SJTSE for row 43, and the column 4 group has
                                // neither.
                                foreach (XmlNode qcwjse in dataValue.ChildNodes[3].ChildNodes)
                                {
                                    if (qcwjse.Attributes[0].InnerText == "SYSL_XSE")
                                        view.Cells[9, 6].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "SYSL_YSHW_XSE")
                                        view.Cells[10, 6].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "SYSL_YSLW_XSE")
                                        view.Cells[11, 6].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "SYSL_NSJC_XSE")
                                        view.Cells[12, 6].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "JYZS_XSE")
                                        view.Cells[13, 6].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "JYZS_NSJC_XSE")
                                        view.Cells[14, 6].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "XXSE")
                                        view.Cells[19, 6].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "JXSE")
                                        view.Cells[20, 6].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "JXSEZC")
                                        view.Cells[22, 6].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "SJDKSE")
                                        view.Cells[26, 6].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "YNSE")
                                        view.Cells[27, 6].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "JYZS_YNSE")
                                        view.Cells[29, 6].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "YNSEJZE")
                                        view.Cells[31, 6].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "YNSEHJ")
                                        view.Cells[32, 6].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "BQYJSE")
                                        view.Cells[35, 6].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "QZ_BQJNSQSE")
                                        view.Cells[38, 6].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "QZ_BQJNQJSE")
                                        view.Cells[39, 6].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "QMWJSE")
                                        view.Cells[40, 6].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.Attributes[0].InnerText == "JZJT_SJTSE")
                                        view.Cells[43, 6].Text = qcwjse.Attributes[1].InnerText;
                                }
                            }
                        }
                    }
                    // The Tag blocks are separate ifs, but a sheet has only one Tag, so at most
                    // one block acts on each record.
                    if ((int)view.Tag == 102)
                    {
                        foreach (XmlNode dataValue in dataNode.ChildNodes)
                        {
                            if (dataValue.Attributes[0].Value == "2")//代码
                            {
                                // Only the first child group of record "2" is read, and its three
                                // fields all go into row 35, columns 5 to 7.
                                foreach (XmlNode qcwjse in dataValue.ChildNodes[0].ChildNodes)
                                {
                                    // These checks test the node type before reading attributes,
                                    // so comments or text between the fields are passed over. The
                                    // main-sheet loops above have no such check.
                                    if (qcwjse.NodeType == XmlNodeType.Element && qcwjse.Attributes[0].InnerText == "FS")
                                        view.Cells[35, 5].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.NodeType == XmlNodeType.Element && qcwjse.Attributes[0].InnerText == "JE")
                                        view.Cells[35, 6].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.NodeType == XmlNodeType.Element && qcwjse.Attributes[0].InnerText == "SE")
                                        view.Cells[35, 7].Text = qcwjse.Attributes[1].InnerText;
                                }
                            }
                        }
                    }
                    // The six QMYE fields fill column 2 in order, with QMYE_1 at row 7 and QMYE_6
                    // at row 12.
                    if ((int)view.Tag == 103)
                    {
                        foreach (XmlNode dataValue in dataNode.ChildNodes)
                        {
                            if (dataValue.Attributes[0].Value == "3")//代码
                            {
                                foreach (XmlNode qcwjse in dataValue.ChildNodes[0].ChildNodes)
                                {
                                    if (qcwjse.NodeType == XmlNodeType.Element && qcwjse.Attributes[0].InnerText == "QMYE_1")
                                        view.Cells[7, 2].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.NodeType == XmlNodeType.Element && qcwjse.Attributes[0].InnerText == "QMYE_2")
                                        view.Cells[8, 2].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.NodeType == XmlNodeType.Element && qcwjse.Attributes[0].InnerText == "QMYE_3")
                                        view.Cells[9, 2].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.NodeType == XmlNodeType.Element && qcwjse.Attributes[0].InnerText == "QMYE_4")
                                        view.Cells[10, 2].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.NodeType == XmlNodeType.Element && qcwjse.Attributes[0].InnerText == "QMYE_5")
                                        view.Cells[11, 2].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.NodeType == XmlNodeType.Element && qcwjse.Attributes[0].InnerText == "QMYE_6")
                                        view.Cells[12, 2].Text = qcwjse.Attributes[1].InnerText;
                                }
                            }
                        }
                    }
                    // Record "4" sets only row 6: QCYE goes to column 2 and BQFSE to column 3.
                    if ((int)view.Tag == 104)
                    {
                        foreach (XmlNode dataValue in dataNode.ChildNodes)
                        {
                            if (dataValue.Attributes[0].Value == "4")//代码
                            {
                                foreach (XmlNode qcwjse in dataValue.ChildNodes[0].ChildNodes)
                                {
                                    if (qcwjse.NodeType == XmlNodeType.Element && qcwjse.Attributes[0].InnerText == "QCYE")
                                        view.Cells[6, 2].Text = qcwjse.Attributes[1].InnerText;
                                    if (qcwjse.NodeType == XmlNodeType.Element && qcwjse.Attributes[0].InnerText == "BQFSE")
                                        view.Cells[6, 3].Text = qcwjse.Attributes[1].InnerText;
                                }
                            }
                        }
                    }
                }
            }
            // The second file is read after the first, so on sheet 102 it overwrites the cells the
            // first file set. Fields are read by their position among "data" elements, not by
            // name.
            string path1 = Application.StartupPath + @"\OnlineDeclare\SQSJ\" + Report_CRC_Control_Name.ybnsrsqsjjh;//自己名称
            // The second file is checked whatever happened with the first. It is loaded on any
            // sheet, but only sheet 102 reads from it.
            if (File.Exists(path1))
            {
                // The same XmlDocument is reloaded here, so everything read from the first file is
                // dropped.
                data.Load(path1);
                // This collects every element named "data" at any depth, in document order, so an
                // index counts across the whole file and not within one parent.
                XmlNodeList itemsCount = data.GetElementsByTagName("data");
                // On every Tag other than 102, the loaded file is left unread.
                if ((int)view.Tag == 102)
                {
                    // Rows 7 and 47 take the same sums: column 6 adds data elements 2, 4 and 13,
                    // and column 7 adds elements 3, 5 and 14. Values of 100, 20 and 5 would give
                    // 125. A file with fewer than 15 data elements throws on the index.
                    view.Cells[7, 6].Text = (OD_DataConvert.GetDecimalFromCellText(itemsCount[2].Attributes[1].InnerText) + OD_DataConvert.GetDecimalFromCellText(itemsCount[4].Attributes[1].InnerText) + OD_DataConvert.GetDecimalFromCellText(itemsCount[13].Attributes[1].InnerText)).ToString();
                    // Column 7 adds the second value of elements 3, 5 and 14, each parsed through
                    // GetDecimalFromCellText before the sum.
                    view.Cells[7, 7].Text = (OD_DataConvert.GetDecimalFromCellText(itemsCount[3].Attributes[1].InnerText) + OD_DataConvert.GetDecimalFromCellText(itemsCount[5].Attributes[1].InnerText) + OD_DataConvert.GetDecimalFromCellText(itemsCount[14].Attributes[1].InnerText)).ToString();
                    // Row 8 takes element 9 into column 5, element 7 into column 6 and element 8
                    // into column 7. These are copied as text and not parsed as numbers the way
                    // the sums are.
                    view.Cells[8, 5].Text = itemsCount[9].Attributes[1].InnerText;
                    view.Cells[8, 6].Text = itemsCount[7].Attributes[1].InnerText;
                    view.Cells[8, 7].Text = itemsCount[8].Attributes[1].InnerText;
                    // Row 14 takes element 10 into column 6 and element 11 into column 7, as raw
                    // text.
                    view.Cells[14, 6].Text = itemsCount[10].Attributes[1].InnerText;
                    view.Cells[14, 7].Text = itemsCount[11].Attributes[1].InnerText;
                    // Element 1 goes to row 28, column 5. Elements 0, 6 and 12 are not read
                    // anywhere in this method.
                    view.Cells[28, 5].Text = itemsCount[1].Attributes[1].InnerText;
                    // Row 47 repeats the row 7 sums by reading the same elements again, not by
                    // copying the row 7 cells.
                    view.Cells[47, 6].Text = (OD_DataConvert.GetDecimalFromCellText(itemsCount[2].Attributes[1].InnerText) + OD_DataConvert.GetDecimalFromCellText(itemsCount[4].Attributes[1].InnerText) + OD_DataConvert.GetDecimalFromCellText(itemsCount[13].Attributes[1].InnerText)).ToString();
                    view.Cells[47, 7].Text = (OD_DataConvert.GetDecimalFromCellText(itemsCount[3].Attributes[1].InnerText) + OD_DataConvert.GetDecimalFromCellText(itemsCount[5].Attributes[1].InnerText) + OD_DataConvert.GetDecimalFromCellText(itemsCount[14].Attributes[1].InnerText)).ToString();

                }

            }

        }

        /// <summary>
        /// Any error from the dialog, the workbook, or the cell writes is shown as a message, and
        /// the sheet keeps whatever changes were made before the failure.
        /// </summary>
        private void tsbPutin_Click(object sender, EventArgs e)
        {
            // Only the call to LoadExcel is guarded, so any exception it throws ends up in the
            // handler below.
            try
            {
                LoadExcel();
            }
            catch (Exception err)
            {
                // Only the exception's message is shown. Rows already removed, added or filled
                // stay as they are.
                MessageEx.ShowErrorMsg(err.Message);
            }

        }
        /// <summary>
        /// Lets the user pick an .xls workbook, and when the active sheet is tagged 118, rebuilds
        /// that sheet's detail rows from it.
        /// </summary>
        private void LoadExcel()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // The filter offers only .xls files, the older binary Excel format that the NPOI HSSF
            // classes below read.
            ofd.Filter = "Excel 文件(*.xls)|*.xls";
            // When the user cancels, no file is opened and the sheet stays unchanged.
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The stream is never closed here, so the workbook file stays open after the
                // import.
                FileStream file = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read);
                // The whole workbook is parsed at this point. A file that is not a valid .xls
                // throws, and tsbPutin_Click shows the message.
                HSSFWorkbook workBook = new HSSFWorkbook(file);
                // This holds the index of the workbook sheet to read, not a count of sheets.
                int sheetCount = 0;
                // Only the sheet tagged 118 responds to the import. On other sheets, an OK in the
                // dialog does nothing after the file has been opened.
                if ((int)fpSpread1.ActiveSheet.Tag == 118)
                {
                    #region 总分机构汇总导入数据
                    SheetView sheetView = fpSpread1.ActiveSheet;
                    int rowCount = sheetView.RowCount;

                    // The last sheet named "总分机构汇总" wins. If no sheet has that name, sheetCount
                    // stays 0 and the first sheet is read.
                    for (int i = 0; i < workBook.NumberOfSheets; i++)
                    {
                        // Sheet names are compared exactly, so different spacing or characters in
                        // the name will not match.
                        string sheetName = workBook.GetSheetName(i);
                        if (sheetName == "总分机构汇总")
                        {
                            sheetCount = i;
                        }
                    }
                    HSSFSheet sheet = (HSSFSheet)workBook.GetSheetAt(sheetCount);
                    // LastRowNum is the zero-based index of the last row. It sets both how many
                    // detail rows are added and where the detail loop stops.
                    int rows = sheet.LastRowNum;
                    //删除多余的行数
                    SheetView View = new SheetView();
                    // The sheet tagged 118 is looked up again, and the last match is used. Rows
                    // are cut and added on this sheet, but the cell values are written to the
                    // active sheet, which the check above has already found to carry tag 118.
                    for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                    {
                        if ((int)fpSpread1.Sheets[i].Tag == 118)
                        {
                            View = fpSpread1.Sheets[i];
                        }
                    }
                    // The row count is taken once, before the trimming loop starts removing rows.
                    int tRowCount = View.RowCount;

                    // Each pass removes one row just above the last two rows, so rows after index
                    // 10 are cut until the template is back to 11 rows; the last two rows are
                    // kept. The count comes from the row total before any removal, so the number
                    // of passes is fixed.
                    for (int j = tRowCount; j > 10; j--)
                    {
                        // A 15-row sheet gets five passes, and each one removes the row third from
                        // the end.
                        View.RemoveRows(View.RowCount - 3, 1);
                    }

                    //添加模板多余行数
                    for (int k = 0; k < rows - 9; k++)
                    {
                        // The new row goes in just above the last two rows, and row 7 is copied
                        // into it over columns 1 onward, so each added detail row has the layout
                        // of the first template detail row.
                        View.AddRows(View.RowCount - 2, 1);
                        // Right after AddRows, the new row sits at RowCount - 3, so that is the
                        // copy target, and it stays above the last two rows.
                        View.CopyRange(7, 1, View.RowCount - 3, 1, 1, View.ColumnCount - 1, false);
                    }
                    //合计行，读取的行数应该是合计行+明细总行数
                    for (int j = 4; j < 5; j++)
                    {
                        // GetRow returns null for a row that is not defined in the workbook.
                        // Reading its cells would then throw, and tsbPutin_Click catches that.
                        HSSFRow rows1 = (HSSFRow)sheet.GetRow(j);
                        // Columns 0 to 15 are copied, which are A to P, the same span as the total
                        // formulas below.
                        for (int i = 0; i <= 15; i++)
                        {
                            // Cells whose text is "--" keep it. Every other cell in the row takes
                            // the workbook value.
                            if (fpSpread1.ActiveSheet.Cells[j, i].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[j, i].Text = Pelbevio.eTax.TaxService.ClassLib.HSSFOp.GetCellString(rows1.Cells[i]);
                            }
                        }
                    }
                    //读取明细行
                    for (int j = 7; j < rows - 1; j++)
                    {
                        HSSFRow rows1 = (HSSFRow)sheet.GetRow(j);
                        for (int i = 0; i <= 15; i++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[j, i].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[j, i].Text = Pelbevio.eTax.TaxService.ClassLib.HSSFOp.GetCellString(rows1.Cells[i]);
                            }
                        }
                    }
                    //添加明细的合计行
                    View.Cells[View.RowCount - 2, 4].Formula = "SUM(E8:E" + (View.RowCount - 2).ToString() + ")";
                    // Columns 4 to 7 are E to H, and columns 12 to 15 are M to P. Columns 8 to 11
                    // get no total formula.
                    View.Cells[View.RowCount - 2, 5].Formula = "SUM(F8:F" + (View.RowCount - 2).ToString() + ")";
                    View.Cells[View.RowCount - 2, 6].Formula = "SUM(G8:G" + (View.RowCount - 2).ToString() + ")";
                    View.Cells[View.RowCount - 2, 7].Formula = "SUM(H8:H" + (View.RowCount - 2).ToString() + ")";
                    View.Cells[View.RowCount - 2, 12].Formula = "SUM(M8:M" + (View.RowCount - 2).ToString() + ")";
                    View.Cells[View.RowCount - 2, 13].Formula = "SUM(N8:N" + (View.RowCount - 2).ToString() + ")";
                    View.Cells[View.RowCount - 2, 14].Formula = "SUM(O8:O" + (View.RowCount - 2).ToString() + ")";
                    View.Cells[View.RowCount - 2, 15].Formula = "SUM(P8:P" + (View.RowCount - 2).ToString() + ")";
                    // The import is logged only after all rows and formulas are in place. If the
                    // import fails, nothing is logged.
                    Pelbevio.eTax.Common.Public.PublicInfo prl = new Pelbevio.eTax.Common.Public.PublicInfo();
                    // This log entry is written only when the tag 118 branch runs to the end, so a
                    // cancelled dialog or another sheet leaves no entry.
                    prl.AddOprLog("增值税-一般纳税人-汇总表-导入数据");
                    #endregion
                }
            }
        }




    }
}
