/*
 * Shows the yjxx entries read-only in a spreadsheet built from the yjxxb.xml template. The form's
 * Load handler opens the template. The load button reopens it, fetches the XML reply from FxSoap,
 * saves it under OnlineDeclare and reads it back, then fills sheet 0 with one row per child of
 * taxML/yjxx after adding rows through AddLineYJXXB. All cells of the active sheet are then made
 * unfocusable. Printing and export go through FpSOperater with the whole control.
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
    /// 功能描述：增值税预缴正式报表界面
    /// 创建日期：20111202
    /// </summary>
    public partial class frmFI_YJ : Form
    {
        /// <summary>
        /// 公共XML文件信息列表
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();

        public bool bIsClickSheet = false;
        public frmFI_YJ()
        {
            InitializeComponent();
        }

        private void frmFI_YJ_Load(object sender, EventArgs e)
        {
            // The template path is the BBBY folder under the startup directory plus yjxxb.xml.
            String fpath = Path.Combine(Application.StartupPath + "\\BBBY", "yjxxb.xml");
            //////*加载模板报表格式*/////
            fpSpread1.Open(fpath);
            // Sheet 0 is the only sheet the load button fills.
            fpSpread1.ActiveSheetIndex = 0;
        }

        /// <summary>
        /// 加载基本信息方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbLoadJbxx_Click(object sender, EventArgs e)
        {
            // Opening the template again resets sheet 0, so a second click starts from the single
            // template row instead of adding to the previous rows.
            String fpath = Path.Combine(Application.StartupPath + "\\BBBY", "yjxxb.xml");
            //////*加载模板报表格式*/////
            fpSpread1.Open(fpath);
            fpSpread1.ActiveSheetIndex = 0;

            // The service call, the parsing and the save sit outside the main try; a failed call
            // or a malformed reply ends the load with a warning.
            try
            {
            FxSoap appService = new FxSoap();
            // The call and the parse share one try; a failed request and a reply that is not
            // well-formed XML both end here with a warning.
            FxResult result = appService.GetQYJbxxNew();

            XmlDocument xmlDoc = new XmlDocument();
            // Setting the resolver to null keeps DTDs or entities named in the reply from being
            // fetched.
            xmlDoc.XmlResolver = null;
            xmlDoc.InnerXml = result.Value;
            // The file is overwritten on every load, and the next block reads its data only from
            // this file.
            xmlDoc.Save(Application.StartupPath + "\\OnlineDeclare\\csh_qyjcxxModel.xml");
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg(ex.Message);
                // After this return the sheet shows the empty template.
                return;
            }

            try
            {
                XmlDocument xmlJbxx = new XmlDocument();
                xmlJbxx.XmlResolver = null;
                string filePath = Application.StartupPath + "\\OnlineDeclare\\csh_qyjcxxModel.xml";
                // If the file is absent the method ends without a message.
                if (!File.Exists(filePath))
                {
                    return;
                }
                xmlJbxx.Load(filePath);

                SheetView fpsheetview = new SheetView();
                fpsheetview = fpSpread1.ActiveSheet;

                // An empty InnerText on yjxx counts as no entries and triggers the warning below
                // instead of filling.
                XmlNode xnRoot = XmlOpr.GetNodeByPath(xmlJbxx, "taxML/yjxx");
                if (xnRoot.InnerText.ToString() != "")
                {
                    // The template already has one data row at index 1, so N children need N - 1
                    // new rows; for 4 children, 3 rows are added and rows 1 to 4 get filled.
                    for (int i = 0; i < xnRoot.ChildNodes.Count - 1; i++)
                    {
                        AddLineYJXXB();
                    }
                    for (int i = 0; i < xnRoot.ChildNodes.Count; i++)
                    {
                        // Every child must carry zsxm, zspm, skssqq, skssqz and yjje; they fill
                        // columns 0 to 4 of row i + 1, after the header in row 0.
                        XmlNode xnET_DWSWJG_ZRR = XmlOpr.GetNodeByPath(xnRoot.ChildNodes[i], "zsxm");
                        XmlNode xnET_SWJG_DM = XmlOpr.GetNodeByPath(xnRoot.ChildNodes[i], "zspm");
                        XmlNode xnET_SWJG_MC = XmlOpr.GetNodeByPath(xnRoot.ChildNodes[i], "skssqq");
                        XmlNode xnET_SWJG_DM1 = XmlOpr.GetNodeByPath(xnRoot.ChildNodes[i], "skssqz");
                        XmlNode xnET_SWJG_MC2 = XmlOpr.GetNodeByPath(xnRoot.ChildNodes[i], "yjje");
                        // AddLineYJXXB blanks only columns 0 and 1, so columns 2 to 4 of a new row
                        // hold row 1's copied text until these writes overwrite them.
                        fpSpread1.Sheets[0].Cells[i + 1, 0].Text = xnET_DWSWJG_ZRR.InnerText.Trim();
                        fpSpread1.Sheets[0].Cells[i + 1, 1].Text = xnET_SWJG_DM.InnerText.Trim();
                        fpSpread1.Sheets[0].Cells[i + 1, 2].Text = xnET_SWJG_MC.InnerText.Trim();
                        fpSpread1.Sheets[0].Cells[i + 1, 3].Text = xnET_SWJG_DM1.InnerText.Trim();
                        fpSpread1.Sheets[0].Cells[i + 1, 4].Text = xnET_SWJG_MC2.InnerText.Trim();
                    }

                }
                else
                {
                    MessageEx.ShowWarnMsg("未查询到预缴信息，请确认是否有预缴信息！");
                }


                // Locking runs after either branch: each cell of the active sheet loses
                // focusability, and StopCellEditing closes any edit still open.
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
                // Errors from reading or filling, such as a missing subnode, surface here as a
                // warning, and rows written so far stay.
                MessageEx.ShowWarnMsg(ex.Message);
            }
        }

        /// <summary>
        /// 增加行级别预缴信息
        /// 修改时间：20111129
        /// </summary>
        private void AddLineYJXXB()
        {
            ///*新增一行*/
            fpSpread1.Sheets[0].AddRows(fpSpread1.Sheets[0].RowCount, 1);
            //*复制上一行*/
            fpSpread1.Sheets[0].CopyRange(1, 0, fpSpread1.Sheets[0].RowCount - 1, 0, 1, fpSpread1.Sheets[0].ColumnCount, false);
            // The new last row is a copy of row 1; clearing columns 0 and 1 leaves the other
            // columns holding row 1's values.
            fpSpread1.Sheets[0].Cells[fpSpread1.Sheets[0].RowCount - 1, 0].Text = "";
            fpSpread1.Sheets[0].Cells[fpSpread1.Sheets[0].RowCount - 1, 1].Text = "";
        }

        /// <summary>
        /// 增加行级别异地项目
        /// 修改时间：20111129
        /// </summary>
        private void AddLineSFZRDB()
        {
            ///*新增一行*/
            fpSpread1.Sheets[3].AddRows(fpSpread1.Sheets[3].RowCount, 1);
            //*复制上一行*/
            fpSpread1.Sheets[3].CopyRange(1, 0, fpSpread1.Sheets[3].RowCount - 1, 0, 1, fpSpread1.Sheets[3].ColumnCount, false);
            // Sheet 3 rows are cleared in columns 0 to 6; the template must contain a sheet 3 with
            // a row 1 for the copy to succeed.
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
            fpSpread1.Sheets[2].AddRows(fpSpread1.Sheets[2].RowCount, 1);
            //*复制上一行*/
            fpSpread1.Sheets[2].CopyRange(1, 0, fpSpread1.Sheets[2].RowCount - 1, 0, 1, fpSpread1.Sheets[2].ColumnCount, false);
            // Sheet 2 copies get columns 0 to 2 blanked.
            fpSpread1.Sheets[2].Cells[fpSpread1.Sheets[2].RowCount - 1, 0].Text = "";
            fpSpread1.Sheets[2].Cells[fpSpread1.Sheets[2].RowCount - 1, 1].Text = "";
            fpSpread1.Sheets[2].Cells[fpSpread1.Sheets[2].RowCount - 1, 2].Text = "";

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
            // Sheet 1 copies get columns 0 to 2 blanked.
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
            // Sheet 5 copies get columns 0 to 3 blanked.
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
            // Printing goes through the shared helper with the whole control.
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
            // The export passes a fixed label along with the whole control.
            FpSOperater.ExportToExcel(fpSpread1, "预缴信息");
        }
    }
}
