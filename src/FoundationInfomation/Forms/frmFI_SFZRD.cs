/*
 * Shows the 税费种认定 records in a spreadsheet laid out from the sfrdb.xml template. Loading the form
 * opens the template. The load button reopens it, fetches data through FxSoap.GetQYJbxxNew and
 * saves it to OnlineDeclare\csh_qyjcxxModel.xml. It then reads that file back, grows sheet 0 with
 * AddLineSFZRDB and fills one row per child of taxML/sfzrdxxCx. Afterwards every cell of the
 * active sheet is made unable to take focus. The print and export buttons pass fpSpread1 to
 * FpSOperater.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.FoundationInfomation.Forms
{
   public partial class frmFI_SFZRD : Form
    {
       private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
       public bool bIsClickSheet = false;
        public frmFI_SFZRD()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the template from the BBBY folder under the startup directory and selects sheet 0,
        /// so the empty layout is on screen before any data is loaded.
        /// </summary>
        private void frmFI_SFZRD_Load(object sender, EventArgs e)
        {
             string pathXML = Path.Combine(Application.StartupPath + "\\BBBY", "sfrdb.xml");
             fpSpread1.Open(pathXML);
             fpSpread1.ActiveSheetIndex = 0;
        }

        private void tsbLoadJbxx_Click(object sender, EventArgs e)
        {
            //接口调用保存XML
            string pathXML = Path.Combine(Application.StartupPath + "\\BBBY", "sfrdb.xml");
            // Reopening the template resets the sheet, so rows added by an earlier press of the
            // button are dropped rather than stacked under the new data.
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
            // With no resolver the parser does not fetch any external DTD or entity that the
            // returned XML refers to.
            doc.XmlResolver = null;
            // The service's Value string is parsed here; malformed XML throws, and the catch below
            // ends the load before anything is saved.
            doc.InnerXml = maxid.Value;
            // The cache file is overwritten on every successful fetch; frmFI_ZGRD writes to and
            // reads from the same path.
            doc.Save(Application.StartupPath + @"\OnlineDeclare\csh_qyjcxxModel.xml");
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("税费种认定加载失败：" + ex.Message);
                return;
            }
            #endregion

            try
            {
                System.Xml.XmlDocument sbnrdoc = new System.Xml.XmlDocument();
                sbnrdoc.XmlResolver = null;
                string bgnr_xml = Application.StartupPath + @"\OnlineDeclare\csh_qyjcxxModel.xml";
                // A missing file ends the method with no message, leaving the freshly reopened
                // template as it is.
                if (!File.Exists(bgnr_xml))
                {
                    return;
                }
                sbnrdoc.Load(bgnr_xml);
                // ActiveSheetIndex was set to 0 above, so ActiveSheet and Sheets[0] refer to the
                // same sheet for both the fill and the read-only pass.
                FarPoint.Win.Spread.SheetView spSheetView = new FarPoint.Win.Spread.SheetView();
                //表页——税费种认定
                spSheetView = fpSpread1.ActiveSheet;
                System.Xml.XmlNode zsnodelist = XmlOpr.GetNodeByPath(sbnrdoc, "taxML/sfzrdxxCx");
                // Empty text means there are no records: no rows are added, the template's data
                // row stays blank, and only the warning below is shown.
                if (zsnodelist.InnerText.ToString() != "")
                {
                    #region
                    //添加行
                    for (int i = 0; i < zsnodelist.ChildNodes.Count - 1; i++)
                    {
                        // The template already holds one data row at index 1, so Count - 1 rows
                        // are appended. For example, three records add two rows, giving data rows
                        // 1 to 3.
                        AddLineSFZRDB();
                    }
                    //赋值操作
                    for (int i = 0; i < zsnodelist.ChildNodes.Count; i++)
                    {
                        // Record i is written to row i + 1, because row 0 is never filled and the
                        // data starts at the template row.
                        System.Xml.XmlNode sfzzl = XmlOpr.GetNodeByPath(zsnodelist.ChildNodes[i], "zsxmMc");
                        System.Xml.XmlNode sbzl = XmlOpr.GetNodeByPath(zsnodelist.ChildNodes[i], "zspmMc");
                        System.Xml.XmlNode fzpzxh = XmlOpr.GetNodeByPath(zsnodelist.ChildNodes[i], "zszmDm");
                        System.Xml.XmlNode iffqs = XmlOpr.GetNodeByPath(zsnodelist.ChildNodes[i], "zsfsDm");

                        System.Xml.XmlNode sbpl = XmlOpr.GetNodeByPath(zsnodelist.ChildNodes[i], "nsqxDm");
                        System.Xml.XmlNode djxh = XmlOpr.GetNodeByPath(zsnodelist.ChildNodes[i], "rdyxqq");
                        System.Xml.XmlNode ifez = XmlOpr.GetNodeByPath(zsnodelist.ChildNodes[i], "rdyxqz");

                        // Turns the nsqxDm code into its period label, for example " 06 " trims to
                        // "06" and shows 月; any code other than 01 to 12 or 99 leaves column 4
                        // empty.
                        string strsbpl = "";
                        if (sbpl.InnerText.Trim() == "01")
                        {
                            strsbpl = "一天";
                        }
                        if (sbpl.InnerText.Trim() == "02")
                        {
                            strsbpl = "三天";
                        }
                        if (sbpl.InnerText.Trim() == "03")
                        {
                            strsbpl = "五天";
                        }
                        if (sbpl.InnerText.Trim() == "04")
                        {
                            strsbpl = "十天";
                        }
                        if (sbpl.InnerText.Trim() == "05")
                        {
                            strsbpl = "十五天";
                        }
                        if (sbpl.InnerText.Trim() == "06")
                        {
                            strsbpl = "月";
                        }
                        if (sbpl.InnerText.Trim() == "07")
                        {
                            strsbpl = "六十天";
                        }
                        if (sbpl.InnerText.Trim() == "08")
                        {
                            strsbpl = "季";
                        }
                        if (sbpl.InnerText.Trim() == "09")
                        {
                            strsbpl = "半年";
                        }
                        if (sbpl.InnerText.Trim() == "10")
                        {
                            strsbpl = "年";
                        }
                        if (sbpl.InnerText.Trim() == "11")
                        {
                            strsbpl = "次";
                        }
                        if (sbpl.InnerText.Trim() == "12")
                        {
                            strsbpl = "定额期";
                        }
                        if (sbpl.InnerText.Trim() == "99")
                        {
                            strsbpl = "其他";
                        }


                        // Columns 0 and 1 take the names as sent, column 3 shows the zsfsDm code
                        // itself, and columns 5 and 6 show the rdyxqq and rdyxqz texts.
                        fpSpread1.Sheets[0].Cells[i + 1, 0].Text = sfzzl.InnerText.Trim();
                        fpSpread1.Sheets[0].Cells[i + 1, 1].Text = sbzl.InnerText.Trim();
                        //征收子目：代码表（TS_BB_ComLst，zszm）中的名称，代码表没有时显示代码
                        Pelbevio.eTax.TaxService.Model.TS_BB_ComLst zszm = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_ComLst().GetModel("zszm", fzpzxh.InnerText.Trim());
                        fpSpread1.Sheets[0].Cells[i + 1, 2].Text = zszm == null ? fzpzxh.InnerText.Trim() : zszm.Name;
                        fpSpread1.Sheets[0].Cells[i + 1, 3].Text = iffqs.InnerText.Trim();
                        fpSpread1.Sheets[0].Cells[i + 1, 4].Text = strsbpl;
                        fpSpread1.Sheets[0].Cells[i + 1, 5].Text = djxh.InnerText.Trim();
                        fpSpread1.Sheets[0].Cells[i + 1, 6].Text = ifez.InnerText.Trim();
                    }
                    #endregion
                }
                else
                {
                    MessageEx.ShowWarnMsg("未查询到税费种认定，请确认是否有税费种认定！");
                }
                //单元格只读
                for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
                {
                    // Covers every row of the active sheet, including the blank template row when
                    // no records came back.
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        // Ends any edit in progress before the cell loses the ability to take
                        // focus, so the cells can no longer be entered.
                        fpSpread1.StopCellEditing();
                        fpSpread1.ActiveSheet.Cells[i, j].CanFocus = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading the file or filling the sheet lands here, possibly
                // after some rows were already added or written.
                MessageEx.ShowWarnMsg("税费种认定加载失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 增加行——税费种认定
        /// </summary>
        private void AddLineSFZRDB()
        {
            // Appends one row at the end and copies row 1 into it across every column, then blanks
            // columns 0 to 6. The new row keeps the template row's cell setup but none of its
            // values, and row 1 must exist.
            fpSpread1.Sheets[0].AddRows(fpSpread1.Sheets[0].RowCount, 1);
            fpSpread1.Sheets[0].CopyRange(1, 0, fpSpread1.Sheets[0].RowCount - 1, 0, 1, fpSpread1.Sheets[0].ColumnCount, false);
            fpSpread1.Sheets[0].Cells[fpSpread1.Sheets[0].RowCount - 1, 0].Text = "";
            fpSpread1.Sheets[0].Cells[fpSpread1.Sheets[0].RowCount - 1, 1].Text = "";
            fpSpread1.Sheets[0].Cells[fpSpread1.Sheets[0].RowCount - 1, 2].Text = "";
            fpSpread1.Sheets[0].Cells[fpSpread1.Sheets[0].RowCount - 1, 3].Text = "";
            fpSpread1.Sheets[0].Cells[fpSpread1.Sheets[0].RowCount - 1, 4].Text = "";
            fpSpread1.Sheets[0].Cells[fpSpread1.Sheets[0].RowCount - 1, 5].Text = "";
            fpSpread1.Sheets[0].Cells[fpSpread1.Sheets[0].RowCount - 1, 6].Text = "";
        }

        /// <summary>
        /// 增加行——税费种纳税人减免税备案登记行
        /// </summary>
        private void AddLineJMXXB()
        {
            // Same pattern as AddLineSFZRDB, but on sheet 2 and clearing three columns; the copy
            // also needs a row 1 on that sheet.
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
            // Same pattern on sheet 4, clearing two columns.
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
            // Same pattern on sheet 1, clearing three columns.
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
            // Same pattern on sheet 5, clearing four columns.
            fpSpread1.Sheets[5].AddRows(fpSpread1.Sheets[5].RowCount, 1);
            fpSpread1.Sheets[5].CopyRange(1, 0, fpSpread1.Sheets[5].RowCount - 1, 0, 1, fpSpread1.Sheets[5].ColumnCount, false);
            fpSpread1.Sheets[5].Cells[fpSpread1.Sheets[5].RowCount - 1, 0].Text = "";
            fpSpread1.Sheets[5].Cells[fpSpread1.Sheets[5].RowCount - 1, 1].Text = "";
            fpSpread1.Sheets[5].Cells[fpSpread1.Sheets[5].RowCount - 1, 2].Text = "";
            fpSpread1.Sheets[5].Cells[fpSpread1.Sheets[5].RowCount - 1, 3].Text = "";
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Prints whichever sheet is active at the moment of the click.
            FpSOperater.PrintFPActiveSheet(fpSpread1); 
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // The string is given to the export as its name.
            FpSOperater.ExportToExcel(this.fpSpread1, "税费种认定");
        }
    }
}
