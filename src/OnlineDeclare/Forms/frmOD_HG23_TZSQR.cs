/*
 * A Windows Forms screen that fetches a customs audit-result notice for the logged-in taxpayer and
 * shows it in a spreadsheet for printing. When the form is shown, it builds one sheet from an XML
 * layout descriptor. The Download button sends the chosen year and month, wrapped in a SOAP
 * envelope, to a remote service. It then decodes the gzip/Base64 reply, saves the inner XML under
 * the HG folder, and writes the notice paragraphs into rows 2–5. A hidden Request button posts an
 * earlier request and records its serial number through the BLL layer. Compress and UnCompress
 * handle the Base64-gzip text on both sides of that exchange.
 */
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    using Pelbevio.eTax.Common.Http4J;
    using Pelbevio.eTax.Common.Interface;
    using Pelbevio.eTax.Common.Utility;
    using Pelbevio.eTax.OnlineDeclare.BLLFactory;
    using Pelbevio.eTax.OnlineDeclare.ClassLib;
    using Pelbevio.eTax.OnlineDeclare.Model;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using Ionic.Zlib;

    /// <summary>
    /// Hosts the notice spreadsheet and the year/month pickers; IsEditing always reports no pending
    /// edits.
    /// </summary>
    public class frmOD_HG23_TZSQR : Form,IFormState
    {
        private SaveFileDialog saveFileDialog1;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbDownload;
        private ToolStripButton tsbPrint;
        private ToolStripButton tsbRequest;
        private IContainer components = null;
        /// <summary>
        /// Sheet descriptors handed to FpSOperater when the sheets are built; filled once by
        /// LoadOD_XMLFileInfo when the form is first shown.
        /// </summary>
        private IList<OD_XMLFileInfo> pubOD_XMLFileInfoLst = new List<OD_XMLFileInfo>();
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private Label label1;
        private Label label3;
        /// <summary>
        /// Month part (1–12) of the period sent on download.
        /// </summary>
        private NumericUpDown nudMonth2;
        /// <summary>
        /// Year part (2000–2100) of the period sent on download.
        /// </summary>
        private NumericUpDown nudMonth1;

        public frmOD_HG23_TZSQR()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Registers the single sheet, whose layout comes from hgwstzs.xml relative to the
        /// OnlineDeclare\BBBY\HG folder; it is flagged as required, visible and loaded with data.
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            OD_XMLFileInfo item = new OD_XMLFileInfo
            {
                Name = "hgwstzs",
                Text = "稽核结果通知书打印",
                OrderNo = 1,
                PathRelative = string.Format("{0}{1}", @"OnlineDeclare\BBBY\HG\", "hgwstzs.xml"),
                IsMust = true,
                IsVisible = true,
                IsLoadData = true,
                IsLoadXML = true
            };
            this.pubOD_XMLFileInfoLst.Add(item);
        }

        /// <summary>
        /// Writes the taxpayer name from the shared company info into row 1, column 0 of whichever
        /// sheet is active.
        /// </summary>
        private void SetBtxx()
        {
            this.fpSpread1.ActiveSheet.Cells[1, 0].Text = "单位名称：" + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC.ToString();           
        }

        private void frmOD_HG23_TZSQR_Load(object sender, EventArgs e)
        {
            this.Text = "海关稽核下载";     
            // The first four characters of "yyyy-MM" are the year, e.g. "2023-07" gives 2023; this
            // overrides the designer default of 2000.
            this.nudMonth1.Value = decimal.Parse(DateTime.Now.ToString("yyyy-MM").Substring(0, 4));
            // Characters 4–5 of "yyyyMM" are the month, e.g. "202307" gives "07", which parses to
            // 7.
            this.nudMonth2.Value = decimal.Parse(DateTime.Now.ToString("yyyyMM").Substring(4, 2));
        }

        private void frmOD_HG23_TZSQR_Shown(object sender, EventArgs e)
        {
            // The descriptor must be registered before LoadSpreadSheetExDQY runs, because that
            // call builds sheets from pubOD_XMLFileInfoLst.
            this.LoadOD_XMLFileInfo();
            this.fpSpread1.Sheets.Clear();
            FpSOperater.LoadSpreadSheetExDQY(this, this.fpSpread1, this.pubOD_XMLFileInfoLst);
            // Runs after the sheet exists, since SetBtxx indexes into ActiveSheet.
            this.SetBtxx();
            // Rows 6 to 8 are hidden by giving them zero height, so the printed notice ends at row
            // 5.
            for (int i = 6; i <= 8; i++)
            {
                this.fpSpread1.Sheets[0].SetRowHeight(i, 0);
            }
        }

        private void frmOD_HG23_TZSQR_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void frmOD_HG23_TZSQR_FormClosed(object sender, FormClosedEventArgs e)
        {
        }      

        public bool IsEditing()
        {
            return false;
        }    

        /// <summary>
        /// Posts a request for the current month's notice and stores the returned serial number
        /// locally; the button is hidden by the designer.
        /// </summary>
        private void tsbRequest_Click(object sender, EventArgs e)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Application.StartupPath + "\\OnlineDeclare\\wlpz.XML");
            // The endpoint is the configured IP and port plus the text of child index 0x11 of the
            // first SB_wlpzxx element in wlpz.XML.
            string url = "http://" + OD_SB_Method.NetworkIP + ":" + OD_SB_Method.NetworkPort + doc.GetElementsByTagName("SB_wlpzxx").Item(0).ChildNodes.Item(0x11).InnerText;
            // The period is always the current month as yyyyMM, not the values in the pickers.
            string sSSQ = DateTime.Now.ToString("yyyyMM");
            string nsrsbh = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString();
            string pl = "2";
            doc.Load(Application.StartupPath + @"\OnlineDeclare\SB_HGWS_REQUEST.xml");
            // The template's children are filled by position (1 type, 2 taxpayer id, 3 period), so
            // the template element order must match these indexes.
            XmlNode node = doc.GetElementsByTagName("hgws_requset").Item(0);
            node.ChildNodes[1].InnerText = "2";
            pl = "2";
            node.ChildNodes[2].InnerText = nsrsbh;
            node.ChildNodes[3].InnerText = sSSQ;
            string xmlData = doc.InnerXml.ToString();
            try
            {
                JTransmit http = new JTransmit(url);
                // Packs the request XML together with the taxpayer id, period and type into the
                // body list that PostDataHG sends.
                List<JDataBody> jArrCollection = new OD_SB_Declare().getArrayLst(xmlData, "1", "1", "1", pl, "1", sSSQ, sSSQ, nsrsbh, "1", "1");
                var jResult = http.PostDataHG(jArrCollection);
                // Flag 0 means the transport call succeeded; otherwise Value carries the error
                // text shown to the user.
                if (jResult.Flag == 0)
                {
                    doc.LoadXml(jResult.Value);
                    node = doc.GetElementsByTagName("response").Item(0);
                    // A first child of "1" in the response marks a refused request; otherwise
                    // child 1 holds the serial number to record.
                    if (node.ChildNodes[0].InnerText == "1")
                    {
                        MessageEx.ShowErrorMsg("请求数据失败！");
                    }
                    else
                    {
                        string qjlsh = node.ChildNodes[1].InnerText;
                        int lX = 2;
                        // Saved with LX 2 and the current period, matching the SSSQ/LX filter that
                        // the download handler uses when querying this table.
                        OD_HG_JHXZ model = new OD_HG_JHXZ
                        {
                            LX = lX,
                            QJLSH = qjlsh,
                            SSSQ = sSSQ,
                            NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                            SFCX = 1
                        };
                        BLLInstance.CreateOD_HG_JHXZ().Add(model);
                        MessageEx.ShowOkMsg("请求数据成功！处理需耗时约半分钟，请您半分钟之后进行下载。");
                    }
                }
                else
                {
                    MessageEx.ShowErrorMsg("请求数据失败！\r\n" + jResult.Value);
                }
            }
            catch
            {
                MessageEx.ShowErrorMsg("请求数据发生错误！");
            }
        }

        /// <summary>
        /// Downloads and displays the notice for the year and month selected in the pickers; any
        /// exception along the way ends in a single generic error message.
        /// </summary>
        private void tsbDownload_Click(object sender, EventArgs e)
        {
            // Clears the four notice rows first, so a failed or empty download leaves no earlier
            // notice on screen.
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "";
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "";
            fpSpread1.ActiveSheet.Cells[4, 0].Text = "";
            fpSpread1.ActiveSheet.Cells[5, 0].Text = "";
            
            XmlDocument doc = new XmlDocument();
            doc.Load(Application.StartupPath + "\\OnlineDeclare\\wlpz.XML");
            string url = "http://" + OD_SB_Method.NetworkIP + ":" + OD_SB_Method.NetworkPort + doc.GetElementsByTagName("SB_wlpzxx").Item(0).ChildNodes.Item(0x11).InnerText;
            string sSSQ = DateTime.Now.ToString("yyyyMM");
            string nsrsbh = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString();
            string pl = "2";
            List<OD_HG_JHXZ> list2 = BLLFactory.BLLInstance.CreateOD_HG_JHXZ().GetModelList("SSSQ='" + sSSQ + "' and LX=" + pl + " order by ID desc");
            try
            {
                XmlDocument responseDoc = new XmlDocument();
                List<JDataBody> jArrCollection = new List<JDataBody>();
                XmlDocument requestDoc = new XmlDocument();
                // hgsc.xml is a SOAP envelope template whose in0–in5 elements each hold one child
                // that receives a parameter value.
                requestDoc.Load(Path.Combine(Application.StartupPath, @"HG\HGMB\hgsc.xml"));
                XmlNode nodeByPath = XmlOpr.GetNodeByPath(requestDoc, "soap:Envelope/soap:Body/ns1:hgService/ns1:in0");
                XmlNode nodeIn1 = XmlOpr.GetNodeByPath(requestDoc, "soap:Envelope/soap:Body/ns1:hgService/ns1:in1");
                XmlNode nodeIn2 = XmlOpr.GetNodeByPath(requestDoc, "soap:Envelope/soap:Body/ns1:hgService/ns1:in2");
                XmlNode nodeIn3 = XmlOpr.GetNodeByPath(requestDoc, "soap:Envelope/soap:Body/ns1:hgService/ns1:in3");
                XmlNode nodeIn4 = XmlOpr.GetNodeByPath(requestDoc, "soap:Envelope/soap:Body/ns1:hgService/ns1:in4");
                XmlNode nodeIn5 = XmlOpr.GetNodeByPath(requestDoc, "soap:Envelope/soap:Body/ns1:hgService/ns1:in5");
                string sMonth = "";
                // Builds a yyyyMM string from the pickers, padding single-digit months: year 2023
                // and month 11 give "202311", month 7 gives "202307". The value is also stored in
                // the shared static OD_SB_Date.MonthString.
                if ((int)nudMonth2.Value > 9)
                {
                    string monthText = string.Format("{0}{1}", (int)nudMonth1.Value, (int)nudMonth2.Value);
                    OD_SB_Date.MonthString = monthText;
                    sMonth = monthText;
                }
                else
                {
                    string monthText = nudMonth1.Value.ToString() + "0" + nudMonth2.Value.ToString();
                    OD_SB_Date.MonthString = monthText;
                    sMonth = monthText;
                }
                // Round-trips the text through GB2312, so any character that code page cannot hold
                // is replaced before compression.
                string xmlStr = Encoding.GetEncoding("GB2312").GetString(Encoding.GetEncoding("GB2312").GetBytes(responseDoc.InnerXml.ToCharArray()));
                string value = Compress(xmlStr);
                // Of the returned list, items 1, 3 and 4 are copied into in1, in4 and in5; in0
                // gets the fixed type "2" and in2 gets the period.
                jArrCollection = new OD_SB_Declare().getArrayLst("1", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, xmlStr, "name", "");
                nodeByPath.ChildNodes.Item(0).InnerText = "2";
                nodeIn1.ChildNodes.Item(0).InnerText = jArrCollection[1].Value;
                nodeIn2.ChildNodes.Item(0).InnerText = sMonth;
                // in3 carries the Base64 gzip form of the XML text, produced by Compress.
                nodeIn3.ChildNodes.Item(0).InnerText = value;
                nodeIn4.ChildNodes.Item(0).InnerText = jArrCollection[3].Value;
                nodeIn5.ChildNodes.Item(0).InnerText = jArrCollection[4].Value;
                JResult result = new FxSoap().PostDataHG(requestDoc.InnerXml);
                responseDoc.LoadXml(result.Value);
                // The reply's ns1:out holds Base64 gzip text; it is unpacked by UnCompress
                // (decoded as GBK) and parsed before Flag is checked, so an unreadable reply lands
                // in the catch block.
                nodeByPath = XmlOpr.GetNodeByPath(responseDoc, "soap:Envelope/soap:Body/ns1:hgServiceResponse/ns1:out");
                string xmlStr2 = UnCompress(nodeByPath.InnerText);
                responseDoc.LoadXml(xmlStr2);
                if (result.Flag == 0)
                {
                    nodeIn2 = responseDoc.GetElementsByTagName("response").Item(0);
                    // Status "1" means no notice is available; child 3 equal to "2" tells "still
                    // processing" apart from "no result yet".
                    if (nodeIn2.ChildNodes[0].InnerText == "1")
                    {
                        if (nodeIn2.ChildNodes[3].InnerText == "2")
                        {
                            MessageEx.ShowWarnMsg("目前该纳税人的海关缴款书明细结果未处理完成！");
                        }
                        else
                        {
                            MessageEx.ShowWarnMsg("暂时没有稽核通知书结果，请稍后再试！");
                        }
                    }
                    else
                    {
                        // Child 2 of the response is itself an XML document holding the notice
                        // data.
                        doc.LoadXml(nodeIn2.ChildNodes[2].InnerText);
                        if (!Directory.Exists(Application.StartupPath + @"\HG"))
                        {
                            Directory.CreateDirectory(Application.StartupPath + @"\HG");
                        }
                        // The file name uses the current month, because sSSQ is reassigned to the
                        // notice's own period only on the next lines.
                        doc.Save(Application.StartupPath + @"\HG\" + nsrsbh + "_" + sSSQ + "_tzs.xml");
                        nodeIn2 = doc.GetElementsByTagName("hgws_Fpmx").Item(0);
                        sSSQ = nodeIn2.ChildNodes[1].InnerText;
                        // time is the first day of the notice period, and time2 is one month
                        // later, the deadline month: "202312" gives December 2023 and January
                        // 2024.
                        DateTime time = new DateTime(Convert.ToInt32(sSSQ.Substring(0, 4)), Convert.ToInt32(sSSQ.Substring(4, 2)), 1);
                        DateTime time2 = new DateTime(Convert.ToInt32(sSSQ.Substring(0, 4)), Convert.ToInt32(sSSQ.Substring(4, 2)), 1).AddMonths(1);
                        // Only a status of "100" in the first child of hgws_Fpmx child 2 fills the
                        // notice; any other value shows that element's code and text as an error.
                        if (nodeIn2.ChildNodes[2].ChildNodes[0].InnerText == "100")
                        {
                            string message = nodeIn2.ChildNodes[2].ChildNodes[1].InnerText;
                            // The statistics are read from getTjjg children by position: 2
                            // reported, 8 carried over, 4/5 matched count and tax, 6/7 abnormal,
                            // 10/11 duplicate, 3 still pending.
                            nodeIn2 = doc.GetElementsByTagName("getTjjg").Item(0);
                            string reportedCount = nodeIn2.ChildNodes[2].InnerText;
                            string previousPendingCount = nodeIn2.ChildNodes[8].InnerText;
                            // The total adds this month's and carried-over counts, e.g. 5 reported
                            // plus 3 carried over gives 8; non-numeric text throws and goes to the
                            // catch block.
                            double totalCount = Convert.ToDouble(reportedCount) + Convert.ToDouble(previousPendingCount);
                            string matchedCount = nodeIn2.ChildNodes[4].InnerText;
                            string matchedTax = nodeIn2.ChildNodes[5].InnerText;
                            string abnormalCount = nodeIn2.ChildNodes[6].InnerText;
                            string abnormalTax = nodeIn2.ChildNodes[7].InnerText;
                            string duplicateCount = nodeIn2.ChildNodes[10].InnerText;
                            string duplicateTax = nodeIn2.ChildNodes[11].InnerText;
                            string pendingCount = nodeIn2.ChildNodes[3].InnerText;
                            // Leading U+3000 ideographic spaces indent the paragraph; the text
                            // names the period month and the following month as the claim
                            // deadline.
                            string noticeText = "\x3000\x3000您单位于" + time.Year.ToString() + "年" + time.Month.ToString() + "月报送的海关缴款书" + reportedCount + "份，以前月份报送留待继续比对的海关缴款书" + previousPendingCount + "份，合计" + totalCount + "份。" + "经稽核系统比对，比对相符的海关缴款书" + matchedCount + "份，税额" + matchedTax + "元；比对异常的海关缴款书" + abnormalCount + "份，税额" + abnormalTax + "元，其中以前月份比对相符本月比对结果为重号的海关缴款书" + duplicateCount + "份，税额" + duplicateTax + "元；留待继续继续比对的海关缴款书" + pendingCount + "份。" + "对于本通知中稽核相符且符合增值税抵扣规定的抵扣凭证，你单位应于" + time2.Year.ToString() + "年" + time2.Month.ToString() + "月申报期结束前申报抵扣进项税额，逾期不得抵扣。";
                            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = noticeText;
                            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = "稽核结果详细情况见本通知所附清单。";
                            string fxZgswjMc = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.FxZgswjMc;
                            // The issuer line is a fixed authority prefix followed by the
                            // company's tax-office name from the shared company info.
                            this.fpSpread1.ActiveSheet.Cells[4, 0].Text = "黑龙江省国家税务局" + fxZgswjMc;
                            // The issue date is today's local date, not a date taken from the
                            // reply.
                            this.fpSpread1.ActiveSheet.Cells[5, 0].Text = DateTime.Now.Year.ToString() + "年" + DateTime.Now.Month.ToString() + "月" + DateTime.Now.Day.ToString() + "日";
                            MessageEx.ShowOkMsg(message);
                        }
                        else
                        {
                            string errorCode = nodeIn2.ChildNodes[2].ChildNodes[1].InnerText;
                            string errorText = nodeIn2.ChildNodes[2].ChildNodes[2].InnerText;
                            MessageEx.ShowErrorMsg(errorCode + "," + errorText);
                        }
                    }
                }
            }
            catch
            {
                MessageEx.ShowErrorMsg("下载数据发生错误！");
            }
        }

        /// <summary>
        /// Maps a mismatch-type code ("0", "1" or "2") to its label; any other code, or null,
        /// yields an empty string.
        /// </summary>
        private string Getbflx(string bflxdm)
        {
            if (bflxdm == "0")
            {
                return "非不符";
            }
            if (bflxdm == "1")
            {
                return "税款金额不符";
            }
            if (bflxdm == "2")
            {
                return "填发日期不符";
            }
            return "";
        }

        /// <summary>
        /// Maps an audit-result code from "0" to "4" to its label; any other code yields an empty
        /// string.
        /// </summary>
        private string Getjhjg(string jhjgdm)
        {
            if (jhjgdm == "0")
            {
                return "留待继续比对";
            }
            if (jhjgdm == "1")
            {
                return "相符";
            }
            if (jhjgdm == "2")
            {
                return "不符";
            }
            if (jhjgdm == "3")
            {
                return "缺联";
            }
            if (jhjgdm == "4")
            {
                return "重号";
            }
            return "";
        }

        /// <summary>
        /// Maps a comparison-type code; only "0" and "4" are known, and every other code yields an
        /// empty string.
        /// </summary>
        private string Getbdlx(string bdlxdm)
        {
            if (bdlxdm == "0")
            {
                return "未比对";
            }
            if (bdlxdm == "4")
            {
                return "一四联比对";
            }
            return "";
        }

        /// <summary>
        /// On the first sheet only, appends one row at the end and copies row 5 across all columns
        /// into it, so the new row takes that row's cell layout.
        /// </summary>
        private void AddRow()
        {
            if (this.fpSpread1.ActiveSheet == this.fpSpread1.Sheets[0])
            {
                this.fpSpread1.ActiveSheet.AddRows(this.fpSpread1.ActiveSheet.Rows.Count, 1);
                this.fpSpread1.ActiveSheet.CopyRange(5, 0, this.fpSpread1.ActiveSheet.RowCount - 1, 0, 1, this.fpSpread1.ActiveSheet.ColumnCount, false);
            }
        }

        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Returns early when no sheets remain, since SetBtxx would index a missing active
            // sheet.
            if (this.fpSpread1.Sheets.Count == 0)
            {
                return;
            }
            this.SetBtxx();
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(this.fpSpread1);
        }

        /// <summary>
        /// Encodes the string as UTF-8, gzips it and returns Base64; an empty string still yields a
        /// valid gzip stream. The GZipStream is disposed before ToArray so the gzip trailer is
        /// written, and ToArray still works on the closed MemoryStream.
        /// </summary>
        public static string Compress(string value)
        {
            byte[] bytes = Encoding.GetEncoding("utf-8").GetBytes(value);
            byte[] buffer2;
            using (MemoryStream stream = new MemoryStream())
            {
                using (GZipStream stream2 = new GZipStream(stream, CompressionMode.Compress))
                {
                    stream2.Write(bytes, 0, bytes.Length);
                    stream2.Flush();
                }
                buffer2 = stream.ToArray();
            }
            return Convert.ToBase64String(buffer2);
        }

        /// <summary>
        /// Reverses Base64 and gzip, then decodes the bytes as GBK; text that is not Base64 throws
        /// FormatException, and bytes that are not gzip make the stream throw.
        /// </summary>
        public static string UnCompress(string value)
        {
            byte[] buffer = Convert.FromBase64String(value);
            byte[] buffer2;
            using (MemoryStream stream = new MemoryStream())
            {
                using (MemoryStream stream2 = new MemoryStream(buffer))
                {
                    using (GZipStream stream3 = new GZipStream(stream2, CompressionMode.Decompress))
                    {
                        stream3.CopyTo(stream);
                        buffer2 = stream.ToArray();
                    }
                }
            }
            return Encoding.GetEncoding("GBK").GetString(buffer2);
        }

        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: both pickers are read-only, so they change only through their spin
        /// buttons, with years from 2000 to 2100 and months from 1 to 12. Their initial values are
        /// replaced in the Load handler, and the Request button starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmOD_HG23_TZSQR));
            this.saveFileDialog1 = new SaveFileDialog();
            this.toolStrip1 = new ToolStrip();
            this.tsbDownload = new ToolStripButton();
            this.tsbPrint = new ToolStripButton();
            this.tsbRequest = new ToolStripButton();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.label1 = new Label();
            this.label3 = new Label();
            this.nudMonth2 = new NumericUpDown();
            this.nudMonth1 = new NumericUpDown();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonth2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonth1)).BeginInit();
            base.SuspendLayout();
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new Size(20, 20);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsbDownload, this.tsbPrint, this.tsbRequest });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1056, 0x1b);
            this.toolStrip1.TabIndex = 0x1f;
            this.toolStrip1.Text = "toolStrip1";
            this.tsbDownload.Image = Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._30;
            this.tsbDownload.ImageTransparentColor = Color.Magenta;
            this.tsbDownload.Name = "tsbDownload";
            this.tsbDownload.Size = new Size(0x65, 0x18);
            this.tsbDownload.Text = "下载数据  ";
            this.tsbDownload.Click += new EventHandler(this.tsbDownload_Click);
            this.tsbPrint.Image = (Image)resources.GetObject("tsbPrint.Image");
            this.tsbPrint.ImageTransparentColor = Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new Size(0x65, 0x18);
            this.tsbPrint.Text = "打印预览  ";
            this.tsbPrint.Click += new EventHandler(this.tsbPrint_Click);
            this.tsbRequest.Image = (Image)resources.GetObject("tsbRequest.Image");
            this.tsbRequest.ImageTransparentColor = Color.Magenta;
            this.tsbRequest.Name = "tsbRequest";
            this.tsbRequest.Size = new Size(0x65, 0x18);
            this.tsbRequest.Text = "请求数据  ";
            this.tsbRequest.Visible = false;
            this.tsbRequest.Click += new EventHandler(this.tsbRequest_Click);
            this.fpSpread1.AccessibleDescription = "fpSpread1, 稽核结果通知书打印, Row 0, Column 0, ";
            this.fpSpread1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.fpSpread1.Location = new Point(1, 0x55);
            this.fpSpread1.Margin = new Padding(4);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new Size(0x41f, 0x1c9);
            this.fpSpread1.TabIndex = 0x21;
            this.fpSpread1.TabStripRatio = 0.8;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(13, 0x30);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x43, 15);
            this.label1.TabIndex = 0x22;
            this.label1.Text = "接收时间";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0xed, 0x30);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x43, 15);
            this.label3.TabIndex = 0x27;
            this.label3.Text = "接收月份";
            this.nudMonth2.AutoSize = true;
            this.nudMonth2.BorderStyle = BorderStyle.FixedSingle;
            this.nudMonth2.Location = new Point(0x160, 0x2e);
            this.nudMonth2.Margin = new Padding(5);
            this.nudMonth2.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.nudMonth2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMonth2.Name = "nudMonth2";
            this.nudMonth2.ReadOnly = true;
            this.nudMonth2.Size = new Size(0x6b, 0x19);
            this.nudMonth2.TabIndex = 40;
            this.nudMonth2.TextAlign = HorizontalAlignment.Center;
            this.nudMonth2.Value = new decimal(new int[] { 7, 0, 0, 0 });
            this.nudMonth1.AutoSize = true;
            this.nudMonth1.BorderStyle = BorderStyle.FixedSingle;
            this.nudMonth1.Location = new Point(0x62, 0x2e);
            this.nudMonth1.Margin = new Padding(4);
            this.nudMonth1.Maximum = new decimal(new int[] { 0x834, 0, 0, 0 });
            this.nudMonth1.Minimum = new decimal(new int[] { 0x7d0, 0, 0, 0 });
            this.nudMonth1.Name = "nudMonth1";
            this.nudMonth1.ReadOnly = true;
            this.nudMonth1.Size = new Size(80, 0x19);
            this.nudMonth1.TabIndex = 0x29;
            this.nudMonth1.TextAlign = HorizontalAlignment.Center;
            this.nudMonth1.Value = new decimal(new int[] { 0x7d0, 0, 0, 0 });
            base.AutoScaleDimensions = new SizeF(8f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x420, 0x24f);
            base.Controls.Add(this.nudMonth1);
            base.Controls.Add(this.nudMonth2);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.fpSpread1);
            base.Controls.Add(this.toolStrip1);
            base.Margin = new Padding(4);
            base.Name = "frmOD_HG23_TZSQR";
            this.Text = "frmOD_HG23_JHXZ";
            base.Load += new EventHandler(this.frmOD_HG23_TZSQR_Load);
            base.Shown += new EventHandler(this.frmOD_HG23_TZSQR_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonth2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonth1)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
