/*
 * Downloads past invoice verification records from a remote service, stores them locally, and lets
 * the user query, total and export them. Summarizing posts the taxpayer id and the two picker
 * dates over HTTP and saves the reply as collect.zip. It then unpacks the archive, decrypts each
 * .dat file not yet imported into XML with a local key file, and parses the XML into lstget. Only
 * after every file is parsed are the records added or updated in the database. Querying filters
 * stored rows into lstout and two grouped summary tables, and export writes lstout plus the table
 * bound to dGVS into an .xls sheet, so export depends on a prior query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineVerify.BLLFactory;
using Pelbevio.eTax.OnlineVerify.ClassLib;
using Pelbevio.eTax.OnlineVerify.Model;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Pelbevio.eTax.OnlineVerify.Forms
{
    /// <summary>
    /// 说明：兼容老平台往期数据的汇总方法，新平台数据就用企业端的查询功能查询即可。
    /// </summary>
    public class frmOV_ZZ_NetSearch : Form
    {
        private SplitContainer splitContainer1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private GroupBox groupBox1;
        private Label label1;
        /// <summary>
        /// End of the verification-date range; its custom format fixes the time part of Text at
        /// 23:59:59, and the query filter uses that Text directly.
        /// </summary>
        private DateTimePicker dt2;
        private Label label2;
        /// <summary>
        /// Start of the verification-date range; its custom format fixes the time part of Text at
        /// 00:00:00, so together with dt2 the range covers whole days.
        /// </summary>
        private DateTimePicker dt1;
        private Label label3;
        private ComboBox comboBox1;
        private ToolStripButton toolStripButton4;
        private SplitContainer splitContainer2;
        private GroupBox groupBox2;
        /// <summary>
        /// Detail grid bound to lstout; its columns bind by DataPropertyName to OV_TaxDataNet
        /// properties.
        /// </summary>
        private DataGridView dGVD;
        /// <summary>
        /// Summary grid per verification result; export later reads its bound DataTable back,
        /// including the appended total row.
        /// </summary>
        private DataGridView dGVS;
        private GroupBox groupBox3;
        private SaveFileDialog saveFileDialog1;
        private ToolStripLabel toolStripLabel1;
        private TextBox txtHM;
        private Label label5;
        private TextBox txtDM;
        private Label label4;
        private SplitContainer splitContainer3;
        private DataGridViewTextBoxColumn JG;
        private DataGridViewTextBoxColumn ZS;
        private DataGridViewTextBoxColumn JEHJ;
        private DataGridViewTextBoxColumn SEHJ;
        /// <summary>
        /// Summary grid per user (VUser), filled the same way as dGVS but never exported.
        /// </summary>
        private DataGridView dGVU;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn SY;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn GF;
        private DataGridViewTextBoxColumn XF;
        private DataGridViewTextBoxColumn RZJG;
        private DataGridViewTextBoxColumn DM;
        private DataGridViewTextBoxColumn HM;
        private DataGridViewTextBoxColumn JE;
        private DataGridViewTextBoxColumn SE;
        private DataGridViewTextBoxColumn KPRQ;
        private DataGridViewTextBoxColumn RZRQ;
        private DataGridViewTextBoxColumn HZFW;
        private DataGridViewTextBoxColumn JQBH;
        private DataGridViewTextBoxColumn MYTX;
        private IContainer components = null;

        #region 增加窗体属性
        /// <summary>
        /// Records parsed from all XML files during one summarize run; cleared at the start of each
        /// run and written to the database only after every file has been processed.
        /// </summary>
        List<OV_TaxDataNet> lstget = new List<OV_TaxDataNet>();

        #endregion
        /// <summary>
        /// Detail rows of the last query; bound to dGVD and also the source of the detail rows
        /// written on export.
        /// </summary>
        List<OV_TaxDataNet> lstout = new List<OV_TaxDataNet>();
        /// <summary>
        /// Only builds the controls; the start date and the result filter get their defaults in the
        /// Shown handler.
        /// </summary>
        public frmOV_ZZ_NetSearch()
        {
            InitializeComponent();
        }
        ///<summary>
        ///查询功能按钮
        ///</summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Any exception in the query path is logged and reported with a short message, leaving
            // the grids as they were before the failure point.
            try
            {
                // Emptied first so a query that fails before the new list is loaded leaves no old
                // detail rows for export.
                lstout.Clear();
                Cursor.Current = Cursors.WaitCursor;
                ZZInformationQuery zz = new ZZInformationQuery();
                // Starts empty; SelectZZResult and QueryCondition may each extend it through the
                // ref parameter, and an empty result afterwards means no extra clause was chosen.
                string condition = "";
                //查询认证结果
                zz.SelectZZResult(comboBox1.Text, ref condition);
                string str = "";
                OV_QueryMethod OqM = new OV_QueryMethod();
                //发票代码
                OqM.QueryCondition(txtDM.Text.Replace("'", "''"), ref condition, "DM");
                //发票号码
                OqM.QueryCondition(txtHM.Text.Replace("'", "''"), ref condition, "HM");
                // With no other clause the filter is only the RZRQ range; otherwise the existing
                // clauses come first and the range is joined after them with "and". Because
                // dt1.Text ends in 00:00:00 and dt2.Text in 23:59:59, the range runs from the
                // start of the first day to the last second of the second.
                if (condition == "")
                {
                    str = string.Format("{0} >='{1}'and {2} <='{3}'", "RZRQ", dt1.Text, "RZRQ", dt2.Text);
                }
                else
                {
                    str = string.Format("{0}and {1} >='{2}'and {3} <='{4}'", condition, "RZRQ", dt1.Text, "RZRQ", dt2.Text);
                }
                // The same filter string drives the detail list and both grouped tables, so the
                // three views always describe the same set of rows.
                lstout = BLLFactory.BLLInstance.CreateOV_TaxDataNet().GetModelList(str);
                dGVD.DataSource = lstout;
                // GetOwnerCount returns grouped rows read here by the columns RZJG, COUNT1, SUMJ
                // and SUMS, which are also the DataPropertyName values of the dGVS columns.
                DataSet ds = BLLFactory.BLLInstance.CreateOV_TaxDataNet().GetOwnerCount(str);
                int i = 0;
                double j = 0.0;
                double k = 0.0;
                // Sums every group to build a total row. Example: groups with COUNT1 3 and 2 and
                // SUMJ 100.5 and 20 give a total row with COUNT1 "5" and SUMJ "120.50", since the
                // sums are formatted with two decimals.
                foreach (DataRow item in ds.Tables[0].Rows)
                {
                    i += Convert.ToInt32(item["COUNT1"]);
                    j += Convert.ToDouble(item["SUMJ"]);
                    k += Convert.ToDouble(item["SUMS"]);
                }
                // The total row, labelled "合计" in the RZJG column, is appended after the groups,
                // so it is the last row shown in dGVS and also the last summary row exported.
                DataRow dr = ds.Tables[0].NewRow();
                dr["RZJG"] = "合计";
                dr["COUNT1"] = i.ToString();
                dr["SUMJ"] = j.ToString("f2");
                dr["SUMS"] = k.ToString("f2");
                ds.Tables[0].Rows.Add(dr);
                int count = ds.Tables[0].Rows.Count;
                dGVS.DataSource = ds.Tables[0];
                // Same totaling as above, but grouped per VUser; the total row puts its label in
                // the VUser column instead of RZJG.
                DataSet dt3 = BLLFactory.BLLInstance.CreateOV_TaxDataNet().GetUserCount(str);
                i = 0;
                j = 0.0;
                k = 0.0;
                foreach (DataRow item in dt3.Tables[0].Rows)
                {
                    i += Convert.ToInt32(item["COUNT1"]);
                    j += Convert.ToDouble(item["SUMJ"]);
                    k += Convert.ToDouble(item["SUMS"]);
                }
                DataRow dr1 = dt3.Tables[0].NewRow();
                dr1["VUser"] = "合计";
                dr1["COUNT1"] = i.ToString();
                dr1["SUMJ"] = j.ToString("f2");
                dr1["SUMS"] = k.ToString("f2");
                dt3.Tables[0].Rows.Add(dr1);
                dGVU.DataSource = dt3.Tables[0];
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Exceptions are logged with context and the user only sees a short query-failed
                // message.
                Log.Error("往期数据汇总查询功能异常", ex);
                MessageEx.ShowInfoMsg("查询异常");
            }
        }
        #region 输出功能（导出excel）CreateExcelTable()
        ///<summary>
        ///输出功能Click事件（导出excel）
        ///</summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // The default file name is the current local time as yyyyMMddHHmmss in the application
            // folder, and OverwritePrompt asks before an existing file is replaced.
            saveFileDialog1.Title = "输出认证相符的分类汇总数据！";
            saveFileDialog1.Filter = "源文件Excel Files(*.xls)|*.xls";
            saveFileDialog1.InitialDirectory = Application.StartupPath;
            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.FileName = DateTime.Now.ToLocalTime().ToString("yyyyMMddHHmmss");
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Nothing is written unless the user confirms the dialog.
                CreateExcelTable(saveFileDialog1.FileName);
            }
        }
        ///<summary>
        ///创建NPOI Excel文件
        ///</summary>
        ///<param name="strPath"></param>
        private void CreateExcelTable(string strPath)
        {
            try
            {
                // HSSFWorkbook writes the legacy binary .xls format, matching the dialog filter.
                HSSFWorkbook wb = new HSSFWorkbook();
                wb.DocumentSummaryInformation = PropertySetFactory.CreateDocumentSummaryInformation();
                // Document properties take the company from the taxpayer name NSRMC and the author
                // from the taxpayer id NSRSBH.
                wb.DocumentSummaryInformation.Company = PublicInfo.Sys_Comp.NSRMC;
                wb.SummaryInformation = PropertySetFactory.CreateSummaryInformation();
                wb.SummaryInformation.Author = PublicInfo.Sys_Comp.NSRSBH;
                wb.SummaryInformation.ApplicationName = "e税小助手";
                wb.SummaryInformation.Title = "增值税报表";
                wb.SummaryInformation.Subject = "报表导出";
                wb.SummaryInformation.CreateDateTime = DateTime.Now;
                ISheet sheet1 = wb.CreateSheet("增值税往期数据汇总导出表");
                ICellStyle TstStyle = wb.CreateCellStyle();
                TstStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                IFont TstStyleFont = wb.CreateFont();
                // NPOI font height is in twentieths of a point, so 20 * 20 = 400 gives a 20-point
                // title and 15 * 15 = 225 below gives 11.25-point body text.
                TstStyleFont.FontHeight = 20 * 20;
                TstStyle.SetFont(TstStyleFont);
                ICell titlecell = sheet1.CreateRow(0).CreateCell(0);
                titlecell.SetCellValue("增值税往期数据汇总导出表");
                titlecell.CellStyle = TstStyle;
                ICellStyle headStyle = wb.CreateCellStyle();
                headStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                IFont headStyleFont = wb.CreateFont();
                headStyleFont.FontHeight = 15 * 15;
                headStyle.SetFont(headStyleFont);
                // Rows 0–1 and columns 0–13 are merged so the title cell spans all fourteen data
                // columns over two rows.
                CellRangeAddress range = new CellRangeAddress(0, 1, 0, 13);
                sheet1.AddMergedRegion(range);
                // headStyle, with thin borders on all sides, is shared by the header row, every
                // detail cell and every summary cell.
                headStyle.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                headStyle.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                headStyle.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                headStyle.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
                // Widths are in 1/256 of a character: 2560 is about 10 characters and 7680 about
                // 30.
                sheet1.SetColumnWidth(0, 2560);
                sheet1.SetColumnWidth(1, 7680);
                sheet1.SetColumnWidth(2, 7680);
                sheet1.SetColumnWidth(3, 7680);
                sheet1.SetColumnWidth(4, 7680);
                sheet1.SetColumnWidth(5, 7680);
                sheet1.SetColumnWidth(6, 7680);
                sheet1.SetColumnWidth(7, 7680);
                sheet1.SetColumnWidth(8, 7680);
                sheet1.SetColumnWidth(9, 7680);
                sheet1.SetColumnWidth(10, 7680);
                sheet1.SetColumnWidth(11, 2560);
                sheet1.SetColumnWidth(12, 2560);
                sheet1.SetColumnWidth(13, 2560);
                IRow cellHead;
                ICell cell;
                IDrawing patriarch = sheet1.CreateDrawingPatriarch();
                //标题行设置
                cellHead = sheet1.CreateRow(3);
                cell = cellHead.CreateCell(0);
                cell.SetCellValue("序号");
                cell.CellStyle = headStyle;
                cell = cellHead.CreateCell(1);
                cell.SetCellValue("索引");
                cell.CellStyle = headStyle;
                cell = cellHead.CreateCell(2);
                cell.SetCellValue("购方税号");
                cell.CellStyle = headStyle;
                cell = cellHead.CreateCell(3);
                cell.SetCellValue("销方税号");
                cell.CellStyle = headStyle;
                cell = cellHead.CreateCell(4);
                cell.SetCellValue("发票代码");
                cell.CellStyle = headStyle;
                cell = cellHead.CreateCell(5);
                cell.SetCellValue("发票号码");
                cell.CellStyle = headStyle;
                cell = cellHead.CreateCell(6);
                cell.SetCellValue("开票日期");
                cell.CellStyle = headStyle;
                cell = cellHead.CreateCell(7);
                cell.SetCellValue("发票金额");
                cell.CellStyle = headStyle;
                cell = cellHead.CreateCell(8);
                cell.SetCellValue("发票税额");
                cell.CellStyle = headStyle;
                cell = cellHead.CreateCell(9);
                cell.SetCellValue("认证结果");
                cell.CellStyle = headStyle;
                cell = cellHead.CreateCell(10);
                cell.SetCellValue("认证日期");
                cell.CellStyle = headStyle;
                cell = cellHead.CreateCell(11);
                cell.SetCellValue("汉字防伪");
                cell.CellStyle = headStyle;
                cell = cellHead.CreateCell(12);
                cell.SetCellValue("机器编号");
                cell.CellStyle = headStyle;
                cell = cellHead.CreateCell(13);
                cell.SetCellValue("密钥体系");
                cell.CellStyle = headStyle;
                // j is the next free sheet row; it starts right under the header and is shared by
                // both loops, so summary rows follow directly after the last detail row.
                int j = 4;
                for (int i = 0; i < lstout.Count; i++)
                {
                    cellHead = sheet1.CreateRow(j);

                    cell = cellHead.CreateCell(0);
                    // The sequence column holds the zero-based list index as text.
                    cell.SetCellValue(i.ToString());
                    cell.CellStyle = headStyle;
                    cell = cellHead.CreateCell(1);
                    cell.SetCellValue(lstout[i].SY);
                    cell.CellStyle = headStyle;
                    cell = cellHead.CreateCell(2);
                    cell.SetCellValue(lstout[i].GF);
                    cell.CellStyle = headStyle;
                    cell = cellHead.CreateCell(3);
                    cell.SetCellValue(lstout[i].XF);
                    cell.CellStyle = headStyle;
                    cell = cellHead.CreateCell(4);
                    cell.SetCellValue(lstout[i].DM);
                    cell.CellStyle = headStyle;
                    cell = cellHead.CreateCell(5);
                    cell.SetCellValue(lstout[i].HM);
                    cell.CellStyle = headStyle;
                    cell = cellHead.CreateCell(6);
                    // Every value is written through ToString, so Excel receives text cells rather
                    // than numbers or dates.
                    cell.SetCellValue(lstout[i].KPRQ.ToString());
                    cell.CellStyle = headStyle;
                    cell = cellHead.CreateCell(7);
                    cell.SetCellValue(lstout[i].JE.ToString());
                    cell.CellStyle = headStyle;
                    cell = cellHead.CreateCell(8);
                    cell.SetCellValue(lstout[i].SE.ToString());
                    cell.CellStyle = headStyle;
                    cell = cellHead.CreateCell(9);
                    cell.SetCellValue(lstout[i].RZJG.ToString());
                    cell.CellStyle = headStyle;
                    cell = cellHead.CreateCell(10);
                    cell.SetCellValue(lstout[i].RZRQ.ToString());
                    cell.CellStyle = headStyle;
                    cell = cellHead.CreateCell(11);
                    cell.SetCellValue(lstout[i].HZFW.ToString());
                    cell.CellStyle = headStyle;
                    cell = cellHead.CreateCell(12);
                    cell.SetCellValue(lstout[i].JQBH.ToString());
                    cell.CellStyle = headStyle;
                    cell = cellHead.CreateCell(13);
                    cell.SetCellValue(lstout[i].MYTX.ToString());
                    cell.CellStyle = headStyle;
                    j++;
                }

                //输出统计信息
                DataTable dt = dGVS.DataSource as DataTable;
                foreach (DataRow item in dt.Rows)
                {
                    // Summary rows use only the first four columns: result, count, amount and tax.
                    cellHead = sheet1.CreateRow(j);

                    cell = cellHead.CreateCell(0);
                    cell.SetCellValue(item["RZJG"].ToString());
                    cell.CellStyle = headStyle;
                    cell = cellHead.CreateCell(1);
                    cell.SetCellValue(item["COUNT1"].ToString());
                    cell.CellStyle = headStyle;
                    cell = cellHead.CreateCell(2);
                    cell.SetCellValue(item["SUMJ"].ToString());
                    cell.CellStyle = headStyle;
                    cell = cellHead.CreateCell(3);
                    cell.SetCellValue(item["SUMS"].ToString());
                    cell.CellStyle = headStyle;

                    j++;
                }

                // FileMode.Create replaces any file already at the chosen path.
                FileStream stream = new FileStream(strPath, FileMode.Create);
                wb.Write(stream);
                stream.Close();
                // The reported count is the number of detail rows only; summary rows are not
                // included.
                string msg = string.Format("您共导出{0}条数据", lstout.Count);
                MessageEx.ShowInfoMsg(msg);
            }
            catch (Exception ex)
            {
                Log.Error("往期数据汇总NPOI导出excel函数异常!", ex);
                MessageEx.ShowInfoMsg("导出excel表格失败！");
            }
        }
        #endregion
        #region 关于收集平台数据的函数关系
        #region 汇总局端数据按钮ClickEvent:toolStripButton4_Click(object sender, EventArgs e)
        /// <summary>
        /// 汇总局端数据按钮ClickEvent
        /// <para>从局端下载zip，解出dat文件并导入数据库</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            // Cleared so records parsed in an earlier run are not saved a second time.
            lstget.Clear();

            // Nothing is unpacked or imported unless the download reports success and collect.zip
            // has been written.
            bool bcoll = HttpDownCollect();
            if (bcoll)
            {
                string strName = Application.StartupPath + "\\OnlineVerify\\collect\\collect.zip";
                // The archive is unpacked into collect\collect, which is created on first use.
                OV_ZZ_Zipdll.ArchiveOpen(strName);
                if (!Directory.Exists(Application.StartupPath + "\\OnlineVerify\\collect\\collect"))
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\OnlineVerify\\collect\\collect");
                }
                OV_ZZ_Zipdll.ActionExtract(Application.StartupPath + "\\OnlineVerify\\collect\\collect");
                OV_ZZ_Zipdll.ArchiveClose();
                //查询zip文件下的所有文件
                bool bAllOk = true;
                // Each unpacked name must contain '@'; the text before the first '@' becomes the
                // user passed to the parser. A name without '@' makes Substring throw, and this
                // handler has no catch.
                DirectoryInfo dt = new DirectoryInfo(Application.StartupPath + "\\OnlineVerify\\collect\\collect");
                foreach (FileInfo f in dt.GetFiles())
                {
                    // Counts stored records whose DatName equals this file name; only files with
                    // no such records are decrypted and parsed, so running the summary again skips
                    // files that were already imported.
                    string str = string.Format("DatName = '{0}'", f.Name.Replace("'", "''"));
                    string user = f.Name.Substring(0, f.Name.IndexOf('@')); ;
                    int i = BLLFactory.BLLInstance.CreateOV_TaxDataNet().GetRecordCount(str);
                    if (i == 0)
                    {
                        string dat = f.FullName;
                        // A null path or a path with no file behind it counts as a failure; the
                        // loop still continues with the remaining files.
                        string strXML = this.WD_DataToXML(f.FullName);
                        if (strXML != null && File.Exists(strXML))
                        {
                            if (!this.WD_DealWithXML(strXML, f.Name, user))
                            {
                                bAllOk = false;
                            }
                        }
                        else
                        {
                            bAllOk = false;
                        }
                    }
                }
                //数据导入数据库
                foreach (OV_TaxDataNet tn in lstget)
                {
                    // Each record's RZJG is replaced by what ResultStr returns for it under
                    // OV_Enum_Invoice.PlatTaxData before it is stored.
                    NumToCH nTc = new NumToCH();
                    string strRZJG = nTc.ResultStr(tn.RZJG, OV_Enum_Invoice.PlatTaxData);//xml对认证结果重置
                    tn.RZJG = strRZJG;
                    // A record whose DM and HM pair already exists is updated, otherwise it is
                    // added. Both branches first fill a null HZFW with "N" and a null ERROR, JQBH
                    // or MYTX with an empty string.
                    if (BLLFactory.BLLInstance.CreateOV_TaxDataNet().Exists(tn.DM, tn.HM))
                    {
                        //对二维码、密钥体系、机器编号、ERROR为null的赋默认值
                        if (tn.HZFW == null)
                        {
                            tn.HZFW = "N";
                        }
                        if (tn.ERROR == null)
                        {
                            tn.ERROR = string.Empty;
                        }
                        if (tn.JQBH == null)
                        {
                            tn.JQBH = string.Empty;
                        }
                        if (tn.MYTX == null)
                        {
                            tn.MYTX = string.Empty;
                        }
                        BLLFactory.BLLInstance.CreateOV_TaxDataNet().Update(tn);
                    }
                    else
                    {
                        //对二维码、密钥体系、机器编号、ERROR为null的赋默认值
                        if (tn.HZFW == null)
                        {
                            tn.HZFW = "N";
                        }
                        if (tn.ERROR == null)
                        {
                            tn.ERROR = string.Empty;
                        }
                        if (tn.JQBH == null)
                        {
                            tn.JQBH = string.Empty;
                        }
                        if (tn.MYTX == null)
                        {
                            tn.MYTX = string.Empty;
                        }
                        BLLFactory.BLLInstance.CreateOV_TaxDataNet().Add(tn);
                    }
                }

                // Records that did parse are saved even when some files failed; the message only
                // tells whether every file made it.
                if (bAllOk)
                {
                    MessageEx.ShowInfoMsg("汇总成功，请点击查询按钮进行查询");
                }
                else
                {
                    MessageEx.ShowInfoMsg("部分数据文件解密或导入失败，汇总数据不完整!");
                }
            }
            else
            {
                // Reached when HttpDownCollect returns false, including after an exception it
                // logged itself.
                MessageEx.ShowInfoMsg("汇总失败!");
            }
        }
        #endregion
        #region 企业版HTTP Post数据采集方法：HttpDownCollect()
        /// <summary>
        /// 企业版HTTP Post数据采集方法,返回是否下载成功
        /// </summary>
        /// <returns></returns>
        private bool HttpDownCollect()
        {
            try
            {
                bool bret = false;
                //判断文件夹是否存在，不存在先创建，最后写入ZIP
                string zipPath = Application.StartupPath + "\\OnlineVerify\\collect";
                if (!Directory.Exists(zipPath))
                {
                    Directory.CreateDirectory(zipPath);
                }
                XmlDocument txtbszipXML = new XmlDocument(); //创建对象
                // Server address, port and service path come from wlpz.xml; a missing file or node
                // ends in the catch block and the method returns false.
                string pzPath = Application.StartupPath + "\\OnlineVerify\\wlpz.xml"; //查找文件路径和IP地址
                txtbszipXML.Load(pzPath);
                //IP
                XmlNode node = txtbszipXML.SelectSingleNode("SB_wlpzxx/old_IP"); //找到Nodes
                string ip = node.InnerText; //文本IP
                //Port
                node = txtbszipXML.SelectSingleNode("SB_wlpzxx/old_Port");
                string strport = node.InnerText; //文本端口
                node = txtbszipXML.SelectSingleNode("SB_wlpzxx/servelet_collect");
                string endstr = node.InnerText; //文本路径
                // The path is stored encoded in the config and is decoded by DESDeCode before
                // being appended after ip:port.
                string jmUrl = DESService.DESDeCode(endstr); //进行解密
                string url = "http://" + ip + ":" + strport + jmUrl; //连成链接
                //param
                List<JDataBody> body = new List<JDataBody>();
                //增加参数1
                string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
                JDataBody bd = new JDataBody(EnumJDataType.Text, "NSRSBH", nsrsbh);
                body.Add(bd);
                //增加参数2
                string mimacutday = this.dt1.Value.ToString("yyyyMMdd");
                bd = new JDataBody(EnumJDataType.Text, "PASSWORD", mimacutday);
                body.Add(bd);
                //增加参数3
                string mimadowday = this.dt2.Value.ToString("yyyyMMdd");
                bd = new JDataBody(EnumJDataType.Text, "NSRMC", mimadowday);
                body.Add(bd);
                //验证服务器连接信息，http连接
                string str = Application.StartupPath + "\\OnlineVerify\\collect\\collect.zip";
                // PostData is given the local zip path as the place to store the reply.
                JResult result = new JTransmit(url).PostData(body, str);//无异常则返回状态结果
                // Only exec_success yields true; exec_fail shows a message and returns false, and
                // any other flag also returns false with no message from this method.
                if (EnumJFlag.exec_success == result.Flag)
                {
                    bret = true; //成功
                }
                else if (EnumJFlag.exec_fail == result.Flag)
                {
                    MessageEx.ShowInfoMsg("汇总失败！");
                    bret = false; //连接服务器失败提示
                }
                return bret;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and turned into false so the caller shows its own failure
                // message.
                Log.Error("汇总局端数据下载异常!", ex);
                return false; //下载失败
            }
        }
        #endregion
        #region 数据格式转换与移动
        /// <summary>
        /// 处理局端下载的dat文件，解密并解出xml文件
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        private string WD_DataToXML(string filename)
        {
            try
            {
                //取 key文件(本地)
                string strSB_DM = PublicInfo.Sys_Comp.NSRSBH;
                string keyFilePath = Path.Combine(Application.StartupPath, "OnlineVerify\\key\\");
                DirectoryInfo di = new DirectoryInfo(keyFilePath);
                if (File.Exists(Application.StartupPath + "\\OnlineVerify\\key\\key" + strSB_DM + ".dat"))
                {
                    File.Copy(Application.StartupPath + "\\OnlineVerify\\key\\key" + strSB_DM + ".dat", Application.StartupPath + "\\key" + strSB_DM + ".dat", true);
                }
                else
                {
                    MessageEx.ShowInfoMsg("key文件夹中没有符合要求的key文件，请重新导入key文件!");
                }

                // The decrypted zip is named from what FindDotBeforeName returns for the .dat
                // path, with ".zip" appended.
                CCommon common = new CCommon();
                string ZipName = common.FindDotBeforeName(filename) + ".zip"; //zip文件
                string key = Application.StartupPath + "\\key" + PublicInfo.Sys_Comp.NSRSBH + ".dat"; //key文件
                //局端得到key文件解出zip文件并存放zip文件
                if (GlobalVariants.hLib == IntPtr.Zero)
                    return null;
                // f_dat_exp_jiem is treated as successful only when it returns 0; any other code
                // deletes the .dat file and returns null.
                int ret = OV_ZZ_TaxEncode.f_dat_exp_jiem(GlobalVariants.hLib, strSB_DM, ZipName, key, filename);
                if (ret != 0)
                {
                    File.Delete(filename);
                    return null;
                }
                //创建解出xml的文件夹
                if (!Directory.Exists(Application.StartupPath + "\\OnlineVerify\\collect\\xml"))
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\OnlineVerify\\collect\\xml");
                }
                //解出xml文件并且删除zip文件以及老平台数据
                OV_ZZ_Zipdll.ArchiveOpen(ZipName);
                OV_ZZ_Zipdll.ActionExtract(Application.StartupPath + "\\OnlineVerify\\collect\\xml\\");
                OV_ZZ_Zipdll.ArchiveClose();
                File.Delete(ZipName);
                File.Delete(filename);
                // The expected XML name is built from the part of the path after the last '@'
                // passed to FindDotBeforeName, plus ".xml"; the caller checks that this file
                // exists before parsing it.
                return Application.StartupPath + "\\OnlineVerify\\collect\\xml\\" + common.FindDotBeforeName(filename.Substring(filename.LastIndexOf("@") + 1)) + ".xml";
            }
            catch (Exception ex)
            {
                // On an exception the .dat file is deleted as well, so a failing file is not kept
                // for a later run.
                Log.Error("dat转xml异常!", ex);
                File.Delete(filename);
                return null;
            }
        }
        #endregion
        #region 数据处理和汇总
        /// <summary>
        /// 处理往期数据与往期采集方法整理中心数据
        /// </summary>
        /// <param name="strXml"></param>
        /// <param name="strName"></param>
        /// <param name="strUser"></param>
        /// <returns></returns>
        private bool WD_DealWithXML(string strXml, string strName, string strUser)
        {
            // Parsed records are only appended to lstget and the XML is only deleted when
            // ImportAll returns true. A false result keeps the XML and returns false, and an
            // exception deletes the XML and returns false without logging.
            try
            {
                string fileName = strXml.Substring(strXml.LastIndexOf("\\") + 1);
                OV_ZZ_BWInterface bwface = new OV_ZZ_BWInterface();
                bool bl = bwface.ImportAll(strXml, strName, strUser);
                if (bl)
                {
                    lstget.AddRange(bwface.m_tn);
                    File.Delete(strXml);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                File.Delete(strXml);
                return false;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Sets the start date to the first day of the current month, keeps dt2 at the control's
        /// default current date, and selects the first filter item ("全部").
        /// </summary>
        private void frmOV_ZZ_NetSearch_Shown(object sender, EventArgs e)
        {
            dt1.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            this.comboBox1.SelectedIndex = 0;
        }

        /// <summary>
        /// Paints the 1-based row number into the row header, right-aligned and vertically
        /// centered, using the header width less 4 pixels as a margin.
        /// </summary>
        private void dGVD_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X,
                                                e.RowBounds.Location.Y,
                                                dGVD.RowHeadersWidth - 4,
                                                e.RowBounds.Height);

            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
                dGVD.RowHeadersDefaultCellStyle.Font,
                rectangle,
                dGVD.RowHeadersDefaultCellStyle.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        /// <summary>
        /// Disposes the designer component container before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the toolbar and filter controls on top, the detail grid in the middle and the
        /// two summary grids side by side below, and wires the button, Shown and RowPostPaint
        /// handlers. The grid columns bind by DataPropertyName, which is why the query code keys
        /// its total rows on RZJG, VUser, COUNT1, SUMJ and SUMS.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmOV_ZZ_NetSearch));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.splitContainer1 = new SplitContainer();
            this.groupBox1 = new GroupBox();
            this.txtHM = new TextBox();
            this.label5 = new Label();
            this.txtDM = new TextBox();
            this.label4 = new Label();
            this.comboBox1 = new ComboBox();
            this.label3 = new Label();
            this.dt2 = new DateTimePicker();
            this.label2 = new Label();
            this.dt1 = new DateTimePicker();
            this.label1 = new Label();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton4 = new ToolStripButton();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripLabel1 = new ToolStripLabel();
            this.splitContainer2 = new SplitContainer();
            this.groupBox2 = new GroupBox();
            this.dGVD = new DataGridView();
            this.groupBox3 = new GroupBox();
            this.dGVS = new DataGridView();
            this.saveFileDialog1 = new SaveFileDialog();
            this.JG = new DataGridViewTextBoxColumn();
            this.ZS = new DataGridViewTextBoxColumn();
            this.JEHJ = new DataGridViewTextBoxColumn();
            this.SEHJ = new DataGridViewTextBoxColumn();
            this.splitContainer3 = new SplitContainer();
            this.dGVU = new DataGridView();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.SY = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.GF = new DataGridViewTextBoxColumn();
            this.XF = new DataGridViewTextBoxColumn();
            this.RZJG = new DataGridViewTextBoxColumn();
            this.DM = new DataGridViewTextBoxColumn();
            this.HM = new DataGridViewTextBoxColumn();
            this.JE = new DataGridViewTextBoxColumn();
            this.SE = new DataGridViewTextBoxColumn();
            this.KPRQ = new DataGridViewTextBoxColumn();
            this.RZRQ = new DataGridViewTextBoxColumn();
            this.HZFW = new DataGridViewTextBoxColumn();
            this.JQBH = new DataGridViewTextBoxColumn();
            this.MYTX = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)(this.dGVD)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize)(this.dGVS)).BeginInit();
            ((ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((ISupportInitialize)(this.dGVU)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new Size(1228, 512);
            this.splitContainer1.SplitterDistance = 70;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtHM);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtDM);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.dt2);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dt1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(0, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(1228, 38);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询条件";
            // 
            // txtHM
            // 
            this.txtHM.Location = new Point(948, 12);
            this.txtHM.Name = "txtHM";
            this.txtHM.Size = new Size(100, 21);
            this.txtHM.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(877, 17);
            this.label5.Name = "label5";
            this.label5.Size = new Size(65, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "发票号码：";
            // 
            // txtDM
            // 
            this.txtDM.Location = new Point(758, 12);
            this.txtDM.Name = "txtDM";
            this.txtDM.Size = new Size(100, 21);
            this.txtDM.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(687, 17);
            this.label4.Name = "label4";
            this.label4.Size = new Size(65, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "发票代码：";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "全部",
            "自动通过",
            "一般资格前",
            "校正通过",
            "认证未通过",
            "当月已认证"});
            this.comboBox1.Location = new Point(524, 13);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(129, 20);
            this.comboBox1.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(453, 17);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "认证结果：";
            // 
            // dt2
            // 
            this.dt2.CustomFormat = "yyyy-MM-dd 23:59:59";
            this.dt2.Format = DateTimePickerFormat.Custom;
            this.dt2.Location = new Point(256, 13);
            this.dt2.Name = "dt2";
            this.dt2.Size = new Size(178, 21);
            this.dt2.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(233, 17);
            this.label2.Name = "label2";
            this.label2.Size = new Size(17, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "至";
            // 
            // dt1
            // 
            this.dt1.CustomFormat = "yyyy-MM-dd 00:00:00";
            this.dt1.Format = DateTimePickerFormat.Custom;
            this.dt1.Location = new Point(77, 13);
            this.dt1.Name = "dt1";
            this.dt1.Size = new Size(150, 21);
            this.dt1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 17);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "认证日期：";
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new Size(25, 25);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButton4,
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripLabel1});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1228, 32);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Image = ((Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new Size(70, 29);
            this.toolStripButton4.Text = "汇总  ";
            this.toolStripButton4.Click += new EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = Properties.Resources._24;
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(70, 29);
            this.toolStripButton1.Text = "查询  ";
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = Properties.Resources.Export;
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(70, 29);
            this.toolStripButton2.Text = "导出  ";
            this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.ForeColor = Color.Red;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(293, 29);
            this.toolStripLabel1.Text = "该模块只适用于老平台往期数据汇总，新平台无法统计";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.FixedPanel = FixedPanel.Panel2;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer2.Panel2.Controls.Add(this.groupBox3);
            this.splitContainer2.Size = new Size(1228, 438);
            this.splitContainer2.SplitterDistance = 274;
            this.splitContainer2.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dGVD);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Location = new Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(1228, 274);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "明细信息";
            // 
            // dGVD
            // 
            this.dGVD.AllowUserToAddRows = false;
            this.dGVD.AllowUserToDeleteRows = false;
            this.dGVD.BackgroundColor = Color.White;
            this.dGVD.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGVD.Columns.AddRange(new DataGridViewColumn[] {
            this.SY,
            this.Column1,
            this.GF,
            this.XF,
            this.RZJG,
            this.DM,
            this.HM,
            this.JE,
            this.SE,
            this.KPRQ,
            this.RZRQ,
            this.HZFW,
            this.JQBH,
            this.MYTX});
            this.dGVD.Dock = DockStyle.Fill;
            this.dGVD.Location = new Point(3, 17);
            this.dGVD.Name = "dGVD";
            this.dGVD.ReadOnly = true;
            this.dGVD.RowTemplate.Height = 23;
            this.dGVD.Size = new Size(1222, 254);
            this.dGVD.TabIndex = 0;
            this.dGVD.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dGVD_RowPostPaint);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.splitContainer3);
            this.groupBox3.Dock = DockStyle.Fill;
            this.groupBox3.Location = new Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(1228, 160);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "统计信息";
            // 
            // dGVS
            // 
            this.dGVS.AllowUserToAddRows = false;
            this.dGVS.AllowUserToDeleteRows = false;
            this.dGVS.BackgroundColor = Color.White;
            this.dGVS.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGVS.Columns.AddRange(new DataGridViewColumn[] {
            this.JG,
            this.ZS,
            this.JEHJ,
            this.SEHJ});
            this.dGVS.Dock = DockStyle.Fill;
            this.dGVS.Location = new Point(0, 0);
            this.dGVS.Name = "dGVS";
            this.dGVS.RowTemplate.Height = 23;
            this.dGVS.Size = new Size(602, 140);
            this.dGVS.TabIndex = 0;
            // 
            // JG
            // 
            this.JG.DataPropertyName = "RZJG";
            this.JG.HeaderText = "认证结果";
            this.JG.Name = "JG";
            // 
            // ZS
            // 
            this.ZS.DataPropertyName = "COUNT1";
            this.ZS.HeaderText = "张数";
            this.ZS.Name = "ZS";
            // 
            // JEHJ
            // 
            this.JEHJ.DataPropertyName = "SUMJ";
            this.JEHJ.HeaderText = "金额";
            this.JEHJ.Name = "JEHJ";
            // 
            // SEHJ
            // 
            this.SEHJ.DataPropertyName = "SUMS";
            this.SEHJ.HeaderText = "税额";
            this.SEHJ.Name = "SEHJ";
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = DockStyle.Fill;
            this.splitContainer3.FixedPanel = FixedPanel.Panel1;
            this.splitContainer3.Location = new Point(3, 17);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.Controls.Add(this.dGVS);
            this.splitContainer3.Panel2.Controls.Add(this.dGVU);
            this.splitContainer3.Size = new Size(1222, 140);
            this.splitContainer3.SplitterDistance = 602;
            this.splitContainer3.TabIndex = 0;
            // 
            // dGVU
            // 
            this.dGVU.AllowUserToAddRows = false;
            this.dGVU.AllowUserToDeleteRows = false;
            this.dGVU.BackgroundColor = Color.White;
            this.dGVU.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGVU.Columns.AddRange(new DataGridViewColumn[] {
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            this.dGVU.Dock = DockStyle.Fill;
            this.dGVU.Location = new Point(0, 0);
            this.dGVU.MultiSelect = false;
            this.dGVU.Name = "dGVU";
            this.dGVU.ReadOnly = true;
            this.dGVU.RowTemplate.Height = 23;
            this.dGVU.Size = new Size(616, 140);
            this.dGVU.TabIndex = 0;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "VUser";
            this.Column2.HeaderText = "用户名";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "COUNT1";
            this.Column3.HeaderText = "张数";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "SUMJ";
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = null;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column4.HeaderText = "金额";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "SUMS";
            this.Column5.HeaderText = "税额";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // SY
            // 
            this.SY.DataPropertyName = "SY";
            this.SY.HeaderText = "索引";
            this.SY.Name = "SY";
            this.SY.ReadOnly = true;
            this.SY.Width = 70;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "VUser";
            this.Column1.HeaderText = "用户名";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // GF
            // 
            this.GF.DataPropertyName = "GF";
            this.GF.HeaderText = "购方识别";
            this.GF.Name = "GF";
            this.GF.ReadOnly = true;
            // 
            // XF
            // 
            this.XF.DataPropertyName = "XF";
            this.XF.HeaderText = "销方识别";
            this.XF.Name = "XF";
            this.XF.ReadOnly = true;
            // 
            // RZJG
            // 
            this.RZJG.DataPropertyName = "RZJG";
            this.RZJG.HeaderText = "认证结果";
            this.RZJG.Name = "RZJG";
            this.RZJG.ReadOnly = true;
            // 
            // DM
            // 
            this.DM.DataPropertyName = "DM";
            this.DM.HeaderText = "发票代码";
            this.DM.Name = "DM";
            this.DM.ReadOnly = true;
            // 
            // HM
            // 
            this.HM.DataPropertyName = "HM";
            this.HM.HeaderText = "发票号码";
            this.HM.Name = "HM";
            this.HM.ReadOnly = true;
            // 
            // JE
            // 
            this.JE.DataPropertyName = "JE";
            this.JE.HeaderText = "金额";
            this.JE.Name = "JE";
            this.JE.ReadOnly = true;
            // 
            // SE
            // 
            this.SE.DataPropertyName = "SE";
            this.SE.HeaderText = "税额";
            this.SE.Name = "SE";
            this.SE.ReadOnly = true;
            this.SE.Width = 80;
            // 
            // KPRQ
            // 
            this.KPRQ.DataPropertyName = "KPRQ";
            this.KPRQ.HeaderText = "开票日期";
            this.KPRQ.Name = "KPRQ";
            this.KPRQ.ReadOnly = true;
            // 
            // RZRQ
            // 
            this.RZRQ.DataPropertyName = "RZRQ";
            this.RZRQ.HeaderText = "认证日期";
            this.RZRQ.Name = "RZRQ";
            this.RZRQ.ReadOnly = true;
            // 
            // HZFW
            // 
            this.HZFW.DataPropertyName = "HZFW";
            this.HZFW.FillWeight = 70F;
            this.HZFW.HeaderText = "二维码";
            this.HZFW.Name = "HZFW";
            this.HZFW.ReadOnly = true;
            this.HZFW.Width = 70;
            // 
            // JQBH
            // 
            this.JQBH.DataPropertyName = "JQBH";
            this.JQBH.HeaderText = "机器编号";
            this.JQBH.Name = "JQBH";
            this.JQBH.ReadOnly = true;
            // 
            // MYTX
            // 
            this.MYTX.DataPropertyName = "MYTX";
            this.MYTX.FillWeight = 70F;
            this.MYTX.HeaderText = "密钥体系";
            this.MYTX.Name = "MYTX";
            this.MYTX.ReadOnly = true;
            this.MYTX.Width = 90;
            // 
            // frmOV_ZZ_NetSearch
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1228, 512);
            this.Controls.Add(this.splitContainer1);
            this.Name = "frmOV_ZZ_NetSearch";
            this.Text = "汇总局端数据";
            this.Shown += new EventHandler(this.frmOV_ZZ_NetSearch_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((ISupportInitialize)(this.dGVD)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((ISupportInitialize)(this.dGVS)).EndInit();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((ISupportInitialize)(this.dGVU)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
