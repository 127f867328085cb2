/*
 * Shows the 资格认定 records in a spreadsheet opened from the zgrdb.xml template. The load path
 * matches frmFI_SFZRD: reopen the template, fetch through FxSoap.GetQYJbxxNew, save to
 * OnlineDeclare\csh_qyjcxxModel.xml and read the file back. It then grows sheet 0 with
 * AddLineZGRDB and fills one row per child of taxML/zgrdxx. Warnings show only the exception
 * message. Print and export pass fpSpread1 to FpSOperater.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.FoundationInfomation.Forms
{
   public partial class frmFI_ZGRD : Form
    {
       private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
       public bool bIsClickSheet = false;
        public frmFI_ZGRD()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens zgrdb.xml from the BBBY folder and selects sheet 0, so the empty layout appears
        /// before any load.
        /// </summary>
        private void frmFI_ZGRD_Load(object sender, EventArgs e)
        {
             string pathXML = Path.Combine(Application.StartupPath + "\\BBBY", "zgrdb.xml");
             fpSpread1.Open(pathXML);
             fpSpread1.ActiveSheetIndex = 0;
        }

        private void tsbLoadJbxx_Click(object sender, EventArgs e)
        {
            //接口调用保存XML
            string pathXML = Path.Combine(Application.StartupPath + "\\BBBY", "zgrdb.xml");
            // Reopening resets the sheet, dropping rows left by an earlier load.
            fpSpread1.Open(pathXML);
            fpSpread1.ActiveSheetIndex = 0;

            #region
            FxResult maxid;
            FxSoap webservice = new FxSoap();
            // The fetch and save run ahead of the main try block; a failure here ends the load
            // with a warning.
            try
            {
            maxid = webservice.GetQYJbxxNew();
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // With no resolver, external DTDs or entities named in the returned XML are not
            // fetched.
            doc.XmlResolver = null;
            doc.InnerXml = maxid.Value;
            // Overwrites the same cache file that frmFI_SFZRD uses; the second try below reads it
            // back from disk.
            doc.Save(Application.StartupPath + @"\OnlineDeclare\csh_qyjcxxModel.xml");
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg(ex.Message);
                return;
            }
            #endregion

            try
            {
                System.Xml.XmlDocument sbnrdoc = new System.Xml.XmlDocument();
                sbnrdoc.XmlResolver = null;
                string bgnr_xml = Application.StartupPath + @"\OnlineDeclare\csh_qyjcxxModel.xml";
                // A missing file ends the load silently, with the template left as reopened.
                if (!File.Exists(bgnr_xml))
                {
                    return;
                }
                sbnrdoc.Load(bgnr_xml);
                // Sheet 0 was made active above, so ActiveSheet and Sheets[0] are the same sheet
                // for the fill and the read-only loop.
                FarPoint.Win.Spread.SheetView spSheetView = new FarPoint.Win.Spread.SheetView();
                //表页——资格认定
                spSheetView = fpSpread1.ActiveSheet;
                System.Xml.XmlNode zgrdlist = XmlOpr.GetNodeByPath(sbnrdoc, "taxML/zgrdxx");
                // With empty text no rows are added and the template's data row stays blank; only
                // a warning is shown.
                if (zgrdlist.InnerText.ToString() != "")
                {
                    #region
                    //添加行
                    for (int i = 0; i < zgrdlist.ChildNodes.Count - 1; i++)
                    {
                        // Template row 1 is the first data row, so Count - 1 rows are added. For
                        // example, two records add one row and fill rows 1 and 2.
                        AddLineZGRDB();
                    }
                    //赋值操作
                    for (int i = 0; i < zgrdlist.ChildNodes.Count; i++)
                    {
                        // Record i fills row i + 1 with its zgrdlx, ssqq, ssqz and ssswjg texts,
                        // trimmed and shown as sent, with no code lookup.
                        System.Xml.XmlNode zgrdlx = XmlOpr.GetNodeByPath(zgrdlist.ChildNodes[i], "zgrdlx");
                        System.Xml.XmlNode xxq = XmlOpr.GetNodeByPath(zgrdlist.ChildNodes[i], "ssqq");
                        System.Xml.XmlNode xxz = XmlOpr.GetNodeByPath(zgrdlist.ChildNodes[i], "ssqz");
                        System.Xml.XmlNode swjg = XmlOpr.GetNodeByPath(zgrdlist.ChildNodes[i], "ssswjg");                  

                        fpSpread1.Sheets[0].Cells[i + 1, 0].Text = zgrdlx.InnerText.Trim();
                        fpSpread1.Sheets[0].Cells[i + 1, 1].Text = xxq.InnerText.Trim();
                        fpSpread1.Sheets[0].Cells[i + 1, 2].Text = xxz.InnerText.Trim();
                        fpSpread1.Sheets[0].Cells[i + 1, 3].Text = swjg.InnerText.Trim();
                    }
                    #endregion
                }
                else
                {
                    MessageEx.ShowWarnMsg("未查询到资格认定，请确认是否有资格认定！");
                }              
                //单元格只读
                for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
                {
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        // Ends any edit in progress, then stops each cell, including a blank
                        // template row, from taking focus.
                        fpSpread1.StopCellEditing();
                        fpSpread1.ActiveSheet.Cells[i, j].CanFocus = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures from reading the file or filling cells, possibly after some
                // rows were already added.
                MessageEx.ShowWarnMsg(ex.Message);
            }
        }

        /// <summary>
        /// 增加行——税费种认定
        /// </summary>
        private void AddLineSFZRDB()
        {
            // On this form AddLineSFZRDB works on sheet 3; the load above grows sheet 0 through
            // AddLineZGRDB instead.
            fpSpread1.Sheets[3].AddRows(fpSpread1.Sheets[3].RowCount, 1);
            fpSpread1.Sheets[3].CopyRange(1, 0, fpSpread1.Sheets[3].RowCount - 1, 0, 1, fpSpread1.Sheets[3].ColumnCount, false);
            fpSpread1.Sheets[3].Cells[fpSpread1.Sheets[3].RowCount - 1, 0].Text = "";
            fpSpread1.Sheets[3].Cells[fpSpread1.Sheets[3].RowCount - 1, 1].Text = "";
            fpSpread1.Sheets[3].Cells[fpSpread1.Sheets[3].RowCount - 1, 2].Text = "";
            fpSpread1.Sheets[3].Cells[fpSpread1.Sheets[3].RowCount - 1, 3].Text = "";
            fpSpread1.Sheets[3].Cells[fpSpread1.Sheets[3].RowCount - 1, 4].Text = "";
            fpSpread1.Sheets[3].Cells[fpSpread1.Sheets[3].RowCount - 1, 5].Text = "";
            fpSpread1.Sheets[3].Cells[fpSpread1.Sheets[3].RowCount - 1, 6].Text = "";
        }

        /// <summary>
        /// 增加行——税费种纳税人减免税备案登记行
        /// </summary>
        private void AddLineJMXXB()
        {
            // Appends a row to sheet 2, copies row 1 into it and blanks three columns.
            fpSpread1.Sheets[2].AddRows(fpSpread1.Sheets[2].RowCount, 1);
            fpSpread1.Sheets[2].CopyRange(1, 0, fpSpread1.Sheets[2].RowCount - 1, 0, 1, fpSpread1.Sheets[2].ColumnCount, false);
            fpSpread1.Sheets[2].Cells[fpSpread1.Sheets[2].RowCount - 1, 0].Text = "";
            fpSpread1.Sheets[2].Cells[fpSpread1.Sheets[2].RowCount - 1, 1].Text = "";
            fpSpread1.Sheets[2].Cells[fpSpread1.Sheets[2].RowCount - 1, 2].Text = "";
        }

        /// <summary>
        /// 增加行——优惠、扣减登记表行
        /// </summary>
        private void AddLineYJXXB()
        {
            // Appends a row to sheet 4, copies row 1 into it and blanks two columns.
            fpSpread1.Sheets[4].AddRows(fpSpread1.Sheets[4].RowCount, 1);
            fpSpread1.Sheets[4].CopyRange(1, 0, fpSpread1.Sheets[4].RowCount - 1, 0, 1, fpSpread1.Sheets[4].ColumnCount, false);
            fpSpread1.Sheets[4].Cells[fpSpread1.Sheets[4].RowCount - 1, 0].Text = "";
            fpSpread1.Sheets[4].Cells[fpSpread1.Sheets[4].RowCount - 1, 1].Text = "";
        }

        /// <summary>
        /// 增加行——增值税发票发购存登记行
        /// </summary>
        private void AddLineFPKCB()
        {
            // Appends a row to sheet 1, copies row 1 into it and blanks three columns.
            fpSpread1.Sheets[1].AddRows(fpSpread1.Sheets[1].RowCount, 1);
            fpSpread1.Sheets[1].CopyRange(1, 0, fpSpread1.Sheets[1].RowCount - 1, 0, 1, fpSpread1.Sheets[1].ColumnCount, false);
            fpSpread1.Sheets[1].Cells[fpSpread1.Sheets[1].RowCount - 1, 0].Text = "";
            fpSpread1.Sheets[1].Cells[fpSpread1.Sheets[1].RowCount - 1, 1].Text = "";
            fpSpread1.Sheets[1].Cells[fpSpread1.Sheets[1].RowCount - 1, 2].Text = "";
        }

        /// <summary>
        /// 增加行——资格认定
        /// </summary>
        private void AddLineZGRDB()
        {
            // Appends a row to sheet 0, copies template row 1 across all columns and blanks
            // columns 0 to 3, the four columns the load fills.
            fpSpread1.Sheets[0].AddRows(fpSpread1.Sheets[0].RowCount, 1);
            fpSpread1.Sheets[0].CopyRange(1, 0, fpSpread1.Sheets[0].RowCount - 1, 0, 1, fpSpread1.Sheets[0].ColumnCount, false);
            fpSpread1.Sheets[0].Cells[fpSpread1.Sheets[0].RowCount - 1, 0].Text = "";
            fpSpread1.Sheets[0].Cells[fpSpread1.Sheets[0].RowCount - 1, 1].Text = "";
            fpSpread1.Sheets[0].Cells[fpSpread1.Sheets[0].RowCount - 1, 2].Text = "";
            fpSpread1.Sheets[0].Cells[fpSpread1.Sheets[0].RowCount - 1, 3].Text = "";
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Prints the active sheet.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // The string is given to the export as its name.
            FpSOperater.ExportToExcel(this.fpSpread1,"资格认定");
        }
    }
}
