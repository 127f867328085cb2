/*
 * Shows the yjxx... no wait, this file's jmxx entries read-only in a spreadsheet built from the
 * jmxxb.xml template. Loading the form opens the template. The load button reopens it, fetches an
 * XML reply from FxSoap, writes it to a file under OnlineDeclare, reads that file back and fills
 * sheet 0 with one row per child of taxML/jmxx, first growing the sheet with AddLineJMXXB. Every
 * cell of the active sheet is then made unfocusable. The print and export buttons pass the whole
 * control to FpSOperater.
 */
using System;
using System.Collections.Generic;
using Pelbevio.eTax.Common.Utility;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using System.Xml;
using System.IO;

namespace Pelbevio.eTax.FoundationInfomation.Forms
{
    /// <summary>
    /// 功能描述：增值税减免正式报表界面
    /// 创建日期：20111202
    /// </summary>
    public partial class frmFI_JM : Form
    {
        /// <summary>
        /// 公共XML文件信息列表
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();

        public bool bIsClickSheet = false;

        public frmFI_JM()
        {
            InitializeComponent();
        }

        private void frmFI_JM_Load(object sender, EventArgs e)
        {
            // The folder part is joined by string concatenation with a backslash; Path.Combine
            // only adds the file name to it.
            String fpath = Path.Combine(Application.StartupPath+"\\BBBY", "jmxxb.xml");
            //////*加载模板报表格式*/////
            fpSpread1.Open(fpath);
            // Sheet 0 is the sheet tsbLoadJbxx_Click fills.
            fpSpread1.ActiveSheetIndex = 0;
        }

        /// <summary>
        /// 加载基本信息方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbLoadJbxx_Click(object sender, EventArgs e)
        {
            // Opening the template again before each load puts sheet 0 back to its template rows,
            // so rows appended by an earlier click do not pile up.
            String fpath = Path.Combine(Application.StartupPath + "\\BBBY", "jmxxb.xml");
            //////*加载模板报表格式*/////
            fpSpread1.Open(fpath);
            fpSpread1.ActiveSheetIndex = 0;

            // The service call, the parsing and the save sit outside the main try; a failed call
            // or a malformed reply ends the load with a warning.
            try
            {
            FxSoap appService = new FxSoap();
            // The reply's Value is taken as one whole XML document; assigning InnerXml parses it
            // and throws on malformed text, which lands in the catch below.
            FxResult result = appService.GetQYJbxxNew();

            XmlDocument xmlDoc = new XmlDocument();
            // A null resolver stops the parser from fetching external DTDs or entities named in
            // the reply.
            xmlDoc.XmlResolver = null;
            xmlDoc.InnerXml = result.Value;
            // The second block reads this file, not the in-memory document; each save overwrites
            // the previous copy.
            xmlDoc.Save(Application.StartupPath + "\\OnlineDeclare\\csh_qyjcxxModel.xml");
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg(ex.Message);
                // Returning here leaves the freshly opened template with no data.
                return;
            }

            try
            {
                XmlDocument xmlJbxx = new XmlDocument();
                xmlJbxx.XmlResolver = null;
                string filePath = Application.StartupPath + "\\OnlineDeclare\\csh_qyjcxxModel.xml";
                // A missing file ends the load with no message.
                if (!File.Exists(filePath))
                {
                    return;
                }
                xmlJbxx.Load(filePath);

                SheetView fpsheetview = new SheetView();
                fpsheetview = fpSpread1.ActiveSheet;

                // Each child of jmxx becomes one row; an empty InnerText means no entries and
                // leaves only the template row.
                XmlNode xnRoot = XmlOpr.GetNodeByPath(xmlJbxx, "taxML/jmxx");
                if (xnRoot.InnerText.ToString() != "")
                {
                    // The loop runs Count - 1 times because the template already holds one data
                    // row at index 1; with 3 children it adds 2 rows, giving data rows 1, 2 and 3.
                    for (int i = 0; i < xnRoot.ChildNodes.Count - 1; i++)
                    {
                        AddLineJMXXB();
                    }
                    for (int i = 0; i < xnRoot.ChildNodes.Count; i++)
                    {
                        // Each child needs zsxm, jmxz and jmlb subnodes; they go to columns 0, 1
                        // and 2 of row i + 1, because row 0 is the header.
                        XmlNode xnET_DWSWJG_ZRR = XmlOpr.GetNodeByPath(xnRoot.ChildNodes[i], "zsxm");
                        XmlNode xnET_SWJG_DM = XmlOpr.GetNodeByPath(xnRoot.ChildNodes[i], "jmxz");
                        XmlNode xnET_SWJG_MC = XmlOpr.GetNodeByPath(xnRoot.ChildNodes[i], "jmlb");

                        // Row i + 1 lines up with the appended rows only when the template ends at
                        // row 1, since AddLineJMXXB always appends at the sheet's end.
                        fpSpread1.Sheets[0].Cells[i + 1, 0].Text = xnET_DWSWJG_ZRR.InnerText.Trim();
                        fpSpread1.Sheets[0].Cells[i + 1, 1].Text = xnET_SWJG_DM.InnerText.Trim();
                        fpSpread1.Sheets[0].Cells[i + 1, 2].Text = xnET_SWJG_MC.InnerText.Trim();
                    }

                }
                else
                {
                    MessageEx.ShowWarnMsg("未查询到减免信息，请确认是否有减免信息！");
                }

                // This runs whether or not entries were found, so the user cannot focus any cell
                // either way; StopCellEditing ends any open edit before focus is removed.
                for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
                {
                    for (int z = 0; z < fpSpread1.ActiveSheet.ColumnCount; z++)
                    {
                        fpSpread1.StopCellEditing();
                        fpSpread1.ActiveSheet.Cells[i, z].CanFocus = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading or filling shows its message, and rows already written
                // stay on the sheet.
                MessageEx.ShowWarnMsg(ex.Message);
            }
        }

        /// <summary>
        /// 增加行级别减免备案信息
        /// 修改时间：20111129
        /// </summary>
        private void AddLineJMB()
        {
            ///*新增一行*/
            fpSpread1.Sheets[3].AddRows(fpSpread1.Sheets[3].RowCount, 1);
            //*复制上一行*/
            fpSpread1.Sheets[3].CopyRange(1, 0, fpSpread1.Sheets[3].RowCount - 1, 0, 1, fpSpread1.Sheets[3].ColumnCount, false);
            // The new last row holds a copy of row 1 of sheet 3; only columns 0 to 6 are blanked,
            // so any later column keeps the copied text.
            fpSpread1.Sheets[3].Cells[fpSpread1.Sheets[3].RowCount - 1, 0].Text = "";
            fpSpread1.Sheets[3].Cells[fpSpread1.Sheets[3].RowCount - 1, 1].Text = "";
            fpSpread1.Sheets[3].Cells[fpSpread1.Sheets[3].RowCount - 1, 2].Text = "";
            fpSpread1.Sheets[3].Cells[fpSpread1.Sheets[3].RowCount - 1, 3].Text = "";
            fpSpread1.Sheets[3].Cells[fpSpread1.Sheets[3].RowCount - 1, 4].Text = "";
            fpSpread1.Sheets[3].Cells[fpSpread1.Sheets[3].RowCount - 1, 5].Text = "";
            fpSpread1.Sheets[3].Cells[fpSpread1.Sheets[3].RowCount - 1, 6].Text = "";
        }

        /// <summary>
        /// 增加行级别减免信息
        /// 修改时间：20111129
        /// </summary>
        private void AddLineJMXXB()
        {
            ///*新增一行*/
            fpSpread1.Sheets[0].AddRows(fpSpread1.Sheets[0].RowCount, 1);
            //*复制上一行*/
            fpSpread1.Sheets[0].CopyRange(1, 0, fpSpread1.Sheets[0].RowCount - 1, 0, 1, fpSpread1.Sheets[0].ColumnCount, false);
            // Row 1, the template data row, was just copied into the new last row; blanking
            // columns 0 to 2, the same columns the fill loop writes, leaves an empty entry.
            fpSpread1.Sheets[0].Cells[fpSpread1.Sheets[0].RowCount - 1, 0].Text = "";
            fpSpread1.Sheets[0].Cells[fpSpread1.Sheets[0].RowCount - 1, 1].Text = "";
            fpSpread1.Sheets[0].Cells[fpSpread1.Sheets[0].RowCount - 1, 2].Text = "";

        }

        /// <summary>
        /// 增加行级别预缴信息
        /// 修改时间：20111129
        /// </summary>
        private void AddLineYJXXB()
        {
            ///*新增一行*/
            fpSpread1.Sheets[4].AddRows(fpSpread1.Sheets[4].RowCount, 1);
            //*复制上一行*/
            fpSpread1.Sheets[4].CopyRange(1, 0, fpSpread1.Sheets[4].RowCount - 1, 0, 1, fpSpread1.Sheets[4].ColumnCount, false);
            // Works on sheet 4 and blanks only columns 0 and 1 of the copy; the sheet must exist
            // in the template or the Sheets indexer fails.
            fpSpread1.Sheets[4].Cells[fpSpread1.Sheets[4].RowCount - 1, 0].Text = "";
            fpSpread1.Sheets[4].Cells[fpSpread1.Sheets[4].RowCount - 1, 1].Text = "";
        }

        /// <summary>
        /// 增加行级别发票缴测量信息
        /// 修改时间：20111129
        /// </summary>
        private void AddLineFPKCB()
        {
            ///*新增一行*/
            fpSpread1.Sheets[1].AddRows(fpSpread1.Sheets[1].RowCount, 1);
            //*复制上一行*/
            fpSpread1.Sheets[1].CopyRange(1, 0, fpSpread1.Sheets[1].RowCount - 1, 0, 1, fpSpread1.Sheets[1].ColumnCount, false);
            // Works on sheet 1 and blanks columns 0 to 2 of the row copied from row 1.
            fpSpread1.Sheets[1].Cells[fpSpread1.Sheets[1].RowCount - 1, 0].Text = "";
            fpSpread1.Sheets[1].Cells[fpSpread1.Sheets[1].RowCount - 1, 1].Text = "";
            fpSpread1.Sheets[1].Cells[fpSpread1.Sheets[1].RowCount - 1, 2].Text = "";
        }

        /// <summary>
        /// 增加行级别制图人信息
        /// 修改时间：20111129
        /// </summary>
        private void AddLineZGRDB()
        {
            ///*新增一行*/
            fpSpread1.Sheets[5].AddRows(fpSpread1.Sheets[5].RowCount, 1);
            //*复制上一行*/
            fpSpread1.Sheets[5].CopyRange(1, 0, fpSpread1.Sheets[5].RowCount - 1, 0, 1, fpSpread1.Sheets[5].ColumnCount, false);
            // Works on sheet 5 and blanks columns 0 to 3 of the row copied from row 1.
            fpSpread1.Sheets[5].Cells[fpSpread1.Sheets[5].RowCount - 1, 0].Text = "";
            fpSpread1.Sheets[5].Cells[fpSpread1.Sheets[5].RowCount - 1, 1].Text = "";
            fpSpread1.Sheets[5].Cells[fpSpread1.Sheets[5].RowCount - 1, 2].Text = "";
            fpSpread1.Sheets[5].Cells[fpSpread1.Sheets[5].RowCount - 1, 3].Text = "";
        }

        /// <summary>
        /// 打印表页
        /// 修改时间：20111202
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // The whole control is passed, not a single sheet.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// 导出数据格式
        /// 修改时间：20111202
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // The export label is fixed and does not change with the data.
            FpSOperater.ExportToExcel(fpSpread1, "减免信息");
        }
    }
}
