/*
 * A Windows Forms window that looks up a taxpayer's filed tax returns and shows them in a grid. On
 * load it fills in the company's identifier and name and sets default date ranges. The search
 * button checks the two date ranges, writes them into an XML request template, compresses it and
 * sends it through SxSoapClient, then turns the returned sbxxList entries into CX_SBXX objects and
 * binds them to dgvBXX. After each bind, DataBindingComplete replaces raw form-type and
 * filing-method codes with readable Chinese names. A row's detail button builds a second XML query
 * from that row's pzxh and opens SbmxQueryForm with it as a modal dialog.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public class frmCX_SBXX : Form
    {
        public frmCX_SBXX()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form loads. The filing-date range runs from the first day of the
        /// current month to today, and the tax-period range comes from TS_SB_Date. Nothing is
        /// queried until the user presses search.
        /// </summary>
        private void frmTS_SB_Result_Load(object sender, EventArgs e)
        {
            tb_nsrsbh.Text = PublicInfo.Sys_Comp.NSRSBH;
            tb_nsrmc.Text = PublicInfo.Sys_Comp.NSRMC;
            // The pickers use the custom "yyyy-MM-dd" format, so "yyyy-MM" plus "-01" gives the
            // first day of the current month in that format.
            dt_start1.Text = DateTime.Now.ToString("yyyy-MM") + "-01";
            dt_end1.Text = DateTime.Now.ToString("yyyy-MM-dd");
            dt_start.Text = TS_SB_Date.MonthStartString;
            dt_end.Text = TS_SB_Date.MonthEndString;
            tsslInfo.Text = string.Empty;
            tspbInfo.Value = 0;
            // DoEvents lets the cleared status label and the progress bar reset paint before the
            // form finishes loading.
            Application.DoEvents();
            // With auto-generation off, the grid shows only the designer columns, each bound
            // through its DataPropertyName, so CX_SBXX properties without a column stay hidden.
            dgvBXX.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Runs after every bind, including the one in the search handler. Any exception ends the
        /// loop and shows one generic warning, so rows after the failing one keep their raw codes.
        /// One such case is a row whose bound item is not a CX_SBXX: rowData is then null and the
        /// property read throws.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                for (int index = 0; index < dgvBXX.Rows.Count; index++)
                {
                    CX_SBXX rowData = dgvBXX.Rows[index].DataBoundItem as CX_SBXX;
                    // Maps the form-type code to its display name in the pzzldm cell. A code with
                    // no case keeps the raw code text.
                    switch (rowData.PZZLDM)
                    {
                        case "BDA0610750":
                            dgvBXX.Rows[index].Cells[this.pzzldm.Name].Value = "《车船税纳税申报表》";
                            break;
                        case "BDA0610133":
                            dgvBXX.Rows[index].Cells[this.pzzldm.Name].Value = "《车船税代收代缴报告表》";
                            break;
                        case "BDA0610791":
                            dgvBXX.Rows[index].Cells[this.pzzldm.Name].Value = "《房产税纳税申报表》";
                            break;
                        case "BDA0610286":
                            dgvBXX.Rows[index].Cells[this.pzzldm.Name].Value = "《土地增值税纳税申报表》";
                            break;
                        // These two codes share one label, so the grid cannot tell them apart.
                        case "BDA0610100":
                        case "BDA0610297":
                            dgvBXX.Rows[index].Cells[this.pzzldm.Name].Value = "《政府基金(费)》";
                            break;
                        case "BDA0610007":
                            dgvBXX.Rows[index].Cells[this.pzzldm.Name].Value = "《耕地占用税纳税申报表》";
                            break;
                        case "BDA0610040":
                            dgvBXX.Rows[index].Cells[this.pzzldm.Name].Value = "《中华人民共和国企业所得税月（季）度预缴纳税申报表（A类）》";
                            break;
                        case "BDA0610756":
                            dgvBXX.Rows[index].Cells[this.pzzldm.Name].Value = "《企业所得税（查账征收）月季度预缴纳税申报表（A类，2015版）》";   
                            break;
                        case "BDA0610764":
                            dgvBXX.Rows[index].Cells[this.pzzldm.Name].Value = "《中华人民共和国企业所得税月（季）度纳税申报表（B类，2015年版）》";
                            break;
                        case "BDA0610088":
                            dgvBXX.Rows[index].Cells[this.pzzldm.Name].Value = "《烟叶税纳税申报表》";
                            break;
                        case "BDA0610683":
                            dgvBXX.Rows[index].Cells[this.pzzldm.Name].Value = "《土地增值税纳税申报表（一）》（从事房地产开发的纳税人预征适用）";
                            break;
                        case "BDA0610108":
                            dgvBXX.Rows[index].Cells[this.pzzldm.Name].Value = "《契税纳税申报表》";
                            break;
                        case "BDA0610790":
                            dgvBXX.Rows[index].Cells[this.pzzldm.Name].Value = "《城镇土地使用税纳税申报表》";
                            break;
                        case "BDA0610794":
                            dgvBXX.Rows[index].Cells[this.pzzldm.Name].Value = "《印花税纳税申报（报告）表》";
                            break;
                        case "BDA0610136":
                            dgvBXX.Rows[index].Cells[this.pzzldm.Name].Value = "《代扣代缴、代收代缴税款报告表》";
                            break;
                        case "BDA0610678":
                            dgvBXX.Rows[index].Cells[this.pzzldm.Name].Value = "《城建税、教育费附加、地方教育附加税（费）申报表》";
                            break;
                        case "BDA0610887":
                            dgvBXX.Rows[index].Cells[this.pzzldm.Name].Value = "《资源税纳税申报表》";
                            break;
                        case "BDA0610130":
                            dgvBXX.Rows[index].Cells[this.pzzldm.Name].Value = "《委托代征税款报告表》";
                            break;
                        case "BDA0610606":
                            dgvBXX.Rows[index].Cells[this.pzzldm.Name].Value = "《增值税纳税申报表（一般纳税人适用）》";
                            break;
                        case "BDA0610611":
                            dgvBXX.Rows[index].Cells[this.pzzldm.Name].Value = "《增值税纳税申报表（小规模纳税人适用）》";
                            break;
                        case "BDA0610738":
                            dgvBXX.Rows[index].Cells[this.pzzldm.Name].Value = "《成品油消费税纳税申报表》";
                            break;
                        case "BDA0610744":
                            dgvBXX.Rows[index].Cells[this.pzzldm.Name].Value = "《酒类应税消费品消费税纳税申报表》";
                            break;
                        case "BDA0610109":
                            dgvBXX.Rows[index].Cells[this.pzzldm.Name].Value = "《其他应税消费品消费税纳税申报表》";
                            break;
                        case "BDA0610091":
                            dgvBXX.Rows[index].Cells[this.pzzldm.Name].Value = "《小汽车消费税纳税申报表》";
                            break;
                        case "BDA0610090":
                            dgvBXX.Rows[index].Cells[this.pzzldm.Name].Value = "《烟类应税消费品消费税纳税申报表》";
                            break;
                        case "BDA0610732":
                            dgvBXX.Rows[index].Cells[this.pzzldm.Name].Value = "《电池消费税纳税申报表》";
                            break;
                        case "BDA0610735":
                            dgvBXX.Rows[index].Cells[this.pzzldm.Name].Value = "《涂料消费税纳税申报表》";
                            break;
                        case "BDA0610017":
                            dgvBXX.Rows[index].Cells[this.pzzldm.Name].Value = "《卷烟消费税纳税申报表（批发）》";
                            break;
                        default:
                            break;
                    }

                    // Only three filing-method codes are translated; any other value, including an
                    // empty string, is shown as returned.
                    switch (rowData.SBFS)
                    {
                        case "10":
                            dgvBXX.Rows[index].Cells[this.sbfs.Name].Value = "直接(上门)申报";
                            break;
                        case "32":
                            dgvBXX.Rows[index].Cells[this.sbfs.Name].Value = "网络申报";
                            break;
                        case "50":
                            dgvBXX.Rows[index].Cells[this.sbfs.Name].Value = "简易申报";
                            break;
                        default:
                            break;
                    }
                }
            }
            catch
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n数据绑定出现异常");
            }
        }

        /// <summary>
        /// Search handler: checks both date ranges, fills the query template, sends it
        /// synchronously on the UI thread and binds the parsed result. The progress bar moves
        /// through 20, 40, 60, 70 and then 100, with DoEvents after each step so the status strip
        /// repaints during the blocking call.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            tsslInfo.Text = "开始查询...";
            tspbInfo.Value = 20;
            Application.DoEvents();

            string ssqq = dt_start.Text;
            string ssqz = dt_end.Text;
            // The picker text is fixed-width "yyyy-MM-dd", so comparing it as a string orders it
            // the same way as comparing the dates. An early return leaves the status at "开始查询..."
            // and the bar at 20.
            if (string.Compare(ssqz, ssqq) < 0)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n【税款所属期起】不能大于【税款所属期止】");
                return;
            }
            string sbqq = dt_start1.Text;
            string sbqz = dt_end1.Text;
            if (string.Compare(sbqz, sbqq) < 0)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n【申报时间起】不能大于【申报时间止】");
                return;
            }

            tsslInfo.Text = "开始查询...";
            tspbInfo.Value = 40;
            Application.DoEvents();


            XmlDocument doc_InputXML = new XmlDocument();
            // With a null resolver, loading the template does not fetch any DTD or external entity
            // it refers to.
            doc_InputXML.XmlResolver = null;
            doc_InputXML.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\TaxMLBw_HXZG_SB_CX.xml"));
            XmlNode sjjz_cx_node = SBBW_XmlOpr.GetNodeByPath(doc_InputXML, "taxML");
            // Values are placed by position: the first child of taxML gets, in order, FxDjxh,
            // filing start, filing end, period start and period end. The template's element order
            // must match, or the fields are sent swapped.
            sjjz_cx_node.ChildNodes.Item(0).ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.FxDjxh;
            sjjz_cx_node.ChildNodes.Item(0).ChildNodes.Item(1).InnerText = sbqq;
            sjjz_cx_node.ChildNodes.Item(0).ChildNodes.Item(2).InnerText = sbqz;
            sjjz_cx_node.ChildNodes.Item(0).ChildNodes.Item(3).InnerText = ssqq;
            sjjz_cx_node.ChildNodes.Item(0).ChildNodes.Item(4).InnerText = ssqz;
            string InputXML = doc_InputXML.InnerXml;
            SxParm.GetTranSeq("SBCX");

            tspbInfo.Value = 60;
            Application.DoEvents();
            
            // The request XML is compressed before sending, and the service is named by the string
            // given here. On a failed result, result.Value carries the message shown to the user.
            SxResult result = new SxSoapClient().Submit_Request("SJJZ.SB.CXNSRYSBJL.Commom", SB_CompressStr.Compress(InputXML));
            tspbInfo.Value = 70;
            Application.DoEvents();
            
            if (result.Flag)
            {
                // The response text replaces the request in the same XmlDocument, so the template
                // is reloaded from disk on every search.
                doc_InputXML.LoadXml(result.Value);
                List<CX_SBXX> sbxxs = new List<CX_SBXX>();
                sjjz_cx_node = SBBW_XmlOpr.GetNodeByPath(doc_InputXML, "taxML/sbxxList");
                CX_SBXX sbxx = new CX_SBXX();
                // Each child of sbxxList becomes one CX_SBXX. Each field is taken from the first
                // descendant with that tag. A missing tag makes Item(0) null and throws here,
                // outside any try.
                for (int i = 0; i < sjjz_cx_node.ChildNodes.Count; i++)
                {
                    sbxx = new CX_SBXX()
                    {
                        PZXH = string.Empty,
                        PZZLDM = string.Empty,
                        SBRQ = string.Empty,
                        YBTSE = string.Empty,
                        SBFS = string.Empty
                    };
                    sbxx.PZXH = ((XmlElement)sjjz_cx_node.ChildNodes[i]).GetElementsByTagName("pzxh").Item(0).InnerText.ToString();
                    sbxx.PZZLDM = ((XmlElement)sjjz_cx_node.ChildNodes[i]).GetElementsByTagName("yzpzzlDm").Item(0).InnerText.ToString();
                    sbxx.SBRQ = ((XmlElement)sjjz_cx_node.ChildNodes[i]).GetElementsByTagName("sbrq").Item(0).InnerText.ToString();
                    // The amount goes through TS_DataConvert.GetDecimalFromCellText and back to a
                    // string, so it is shown as that decimal's text rather than the raw response
                    // text.
                    sbxx.YBTSE = TS_DataConvert.GetDecimalFromCellText(((XmlElement)sjjz_cx_node.ChildNodes[i]).GetElementsByTagName("ybtse").Item(0).InnerText).ToString();
                    sbxx.SBFS = ((XmlElement)sjjz_cx_node.ChildNodes[i]).GetElementsByTagName("sbfsDm").Item(0).InnerText.ToString();
                    sbxxs.Add(sbxx);
                }
                // Setting DataSource raises DataBindingComplete, which then translates the codes.
                // An empty sbxxList gives an empty grid.
                dgvBXX.DataSource = sbxxs;
 
                tsslInfo.Text = "查询完成...";
                tspbInfo.Value = 100;
                Application.DoEvents();
            }
            else
            {
                // On failure the old rows are removed, so stale results are not shown next to the
                // error.
                dgvBXX.DataSource = null;

                tsslInfo.Text = "查询失败...";
                tspbInfo.Value = 100;
                Application.DoEvents();
                MessageEx.ShowWarnMsg(result.Value);
            }
        }

        /// <summary>
        /// Only clicks on the "xq" button column count; RowIndex -1 is the header row and is
        /// ignored. The name is compared as a literal string, so renaming the column's Name stops
        /// this handler from firing. The detail template gets pzxh as its first child and FxDjxh as
        /// its second, and the resulting XML text is passed to SbmxQueryForm through MXXML.
        /// </summary>
        private void dgvBXX_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dgvBXX.Columns[e.ColumnIndex].Name == "xq" && e.RowIndex >= 0)
            {
                // Reads the pzxh cell of the clicked row; a null cell value would throw on
                // ToString.
                string pzxh = this.dgvBXX.Rows[e.RowIndex].Cells[this.pzxh.Name].Value.ToString();
                XmlDocument doc_InputXML = new XmlDocument();
                doc_InputXML.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\TaxMLBw_HXZG_SB_CXMX.xml"));
                XmlNode rootNode = SBBW_XmlOpr.GetNodeByPath(doc_InputXML, "taxML/SbqkmxQueryVO");
                rootNode.ChildNodes.Item(0).InnerText = pzxh;
                rootNode.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.FxDjxh;
                string InputXML = doc_InputXML.InnerXml;

                SbmxQueryForm form = new SbmxQueryForm();
                form.MXXML = InputXML;
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Frees designer components when disposing. components stays null unless the designer code
        /// creates a container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events: search click, grid cell click, binding complete
        /// and form load. Column Name values are the keys the handlers use to reach cells, and
        /// DataPropertyName values must match CX_SBXX property names for binding to fill them.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle pzxhCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle pzzldmCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle sbrqCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle ybtseCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle sbfsCellStyle = new DataGridViewCellStyle();
            this.toolStrip1 = new ToolStrip();
            this.tsb_search = new ToolStripButton();
            this.dgvBXX = new DataGridView();
            this.pzxh = new DataGridViewTextBoxColumn();
            this.pzzldm = new DataGridViewTextBoxColumn();
            this.sbrq = new DataGridViewTextBoxColumn();
            this.ybtse = new DataGridViewTextBoxColumn();
            this.sbfs = new DataGridViewTextBoxColumn();
            this.xq = new DataGridViewButtonColumn();
            this.statusStrip1 = new StatusStrip();
            this.tsslInfo = new ToolStripStatusLabel();
            this.tspbInfo = new ToolStripProgressBar();
            this.label5 = new Label();
            this.label6 = new Label();
            this.panel1 = new Panel();
            this.dt_end1 = new DateTimePicker();
            this.label4 = new Label();
            this.dt_start1 = new DateTimePicker();
            this.label3 = new Label();
            this.dt_end = new DateTimePicker();
            this.label2 = new Label();
            this.dt_start = new DateTimePicker();
            this.label1 = new Label();
            this.tb_nsrmc = new TextBox();
            this.tb_nsrsbh = new TextBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();

            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new Size(20, 20);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsb_search });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(882, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";

            this.tsb_search.Image = Properties.Resources.Search;
            this.tsb_search.ImageTransparentColor = Color.Magenta;
            this.tsb_search.Name = "tsb_search";
            this.tsb_search.Size = new Size(56, 24);
            this.tsb_search.Text = "查询";
            this.tsb_search.Click += new EventHandler(this.toolStripButton1_Click);

            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.AllowUserToDeleteRows = false;
            this.dgvBXX.BackgroundColor = Color.FromArgb(181, 203, 227);
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = SystemColors.Control;
            headerCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgvBXX.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dgvBXX.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBXX.Columns.AddRange(new DataGridViewColumn[] {
                this.pzxh,
                this.pzzldm,
                this.sbrq,
                this.ybtse,
                this.sbfs,
                this.xq });
            this.dgvBXX.Dock = DockStyle.Fill;
            this.dgvBXX.Location = new Point(0, 146);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.ShowEditingIcon = false;
            this.dgvBXX.Size = new Size(882, 371);
            this.dgvBXX.TabIndex = 30;
            this.dgvBXX.CellContentClick += new DataGridViewCellEventHandler(this.dgvBXX_CellContentClick);
            this.dgvBXX.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);

            this.pzxh.DataPropertyName = "PZXH";
            pzxhCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.pzxh.DefaultCellStyle = pzxhCellStyle;
            this.pzxh.HeaderText = "凭证序号";
            this.pzxh.Name = "pzxh";
            this.pzxh.ReadOnly = true;
            this.pzxh.Width = 200;

            this.pzzldm.DataPropertyName = "PZZLDM";
            pzzldmCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.pzzldm.DefaultCellStyle = pzzldmCellStyle;
            this.pzzldm.HeaderText = "申报表种类";
            this.pzzldm.Name = "pzzldm";
            this.pzzldm.ReadOnly = true;
            this.pzzldm.Width = 300;

            this.sbrq.DataPropertyName = "SBRQ";
            sbrqCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.sbrq.DefaultCellStyle = sbrqCellStyle;
            this.sbrq.HeaderText = "申报日期";
            this.sbrq.Name = "sbrq";
            this.sbrq.ReadOnly = true;
            this.sbrq.Width = 150;

            this.ybtse.DataPropertyName = "YBTSE";
            ybtseCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.ybtse.DefaultCellStyle = ybtseCellStyle;
            this.ybtse.HeaderText = "应补退税额";
            this.ybtse.Name = "ybtse";
            this.ybtse.ReadOnly = true;
            this.ybtse.Width = 150;

            this.sbfs.DataPropertyName = "SBFS";
            sbfsCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.sbfs.DefaultCellStyle = sbfsCellStyle;
            this.sbfs.HeaderText = "申报方式";
            this.sbfs.Name = "sbfs";
            this.sbfs.ReadOnly = true;
            this.sbfs.Width = 150;

            this.xq.HeaderText = "详情";
            this.xq.Name = "xq";
            this.xq.ReadOnly = true;
            this.xq.Resizable = DataGridViewTriState.True;
            this.xq.SortMode = DataGridViewColumnSortMode.Automatic;
            this.xq.Text = "查看";
            this.xq.UseColumnTextForButtonValue = true;

            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
                this.tsslInfo,
                this.tspbInfo });
            this.statusStrip1.Location = new Point(0, 517);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(882, 22);
            this.statusStrip1.TabIndex = 45;
            this.statusStrip1.Text = "statusStrip1";

            this.tsslInfo.Name = "tsslInfo";
            this.tsslInfo.Size = new Size(365, 17);
            this.tsslInfo.Spring = true;
            this.tsslInfo.Text = "tsslInfo";
            this.tsslInfo.TextAlign = ContentAlignment.MiddleRight;

            this.tspbInfo.Name = "tspbInfo";
            this.tspbInfo.Size = new Size(500, 16);

            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 22);
            this.label5.Name = "label5";
            this.label5.Size = new Size(77, 12);
            this.label5.TabIndex = 75;
            this.label5.Text = "纳税人识别号";
            this.label5.TextAlign = ContentAlignment.MiddleRight;

            this.label6.AutoSize = true;
            this.label6.Location = new Point(366, 22);
            this.label6.Name = "label6";
            this.label6.Size = new Size(65, 12);
            this.label6.TabIndex = 77;
            this.label6.Text = "纳税人名称";
            this.label6.TextAlign = ContentAlignment.MiddleRight;

            this.panel1.BackColor = SystemColors.Window;
            this.panel1.Controls.Add(this.dt_end1);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.dt_start1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.dt_end);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dt_start);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.tb_nsrmc);
            this.panel1.Controls.Add(this.tb_nsrsbh);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(882, 119);
            this.panel1.TabIndex = 44;

            this.dt_end1.CustomFormat = "yyyy-MM-dd";
            this.dt_end1.Format = DateTimePickerFormat.Custom;
            this.dt_end1.Location = new Point(442, 88);
            this.dt_end1.Name = "dt_end1";
            this.dt_end1.Size = new Size(125, 21);
            this.dt_end1.TabIndex = 87;
            this.dt_end1.Value = new DateTime(2017, 4, 5);

            this.label4.AutoSize = true;
            this.label4.Location = new Point(367, 93);
            this.label4.Name = "label4";
            this.label4.Size = new Size(65, 12);
            this.label4.TabIndex = 86;
            this.label4.Text = "申报时间止";
            this.label4.TextAlign = ContentAlignment.MiddleRight;

            this.dt_start1.CustomFormat = "yyyy-MM-dd";
            this.dt_start1.Format = DateTimePickerFormat.Custom;
            this.dt_start1.Location = new Point(95, 88);
            this.dt_start1.Name = "dt_start1";
            this.dt_start1.Size = new Size(125, 21);
            this.dt_start1.TabIndex = 85;
            this.dt_start1.Value = new DateTime(2017, 4, 5);

            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 93);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 12);
            this.label3.TabIndex = 84;
            this.label3.Text = "申报时间起";
            this.label3.TextAlign = ContentAlignment.MiddleRight;

            this.dt_end.CustomFormat = "yyyy-MM-dd";
            this.dt_end.Format = DateTimePickerFormat.Custom;
            this.dt_end.Location = new Point(442, 52);
            this.dt_end.Name = "dt_end";
            this.dt_end.Size = new Size(125, 21);
            this.dt_end.TabIndex = 83;
            this.dt_end.Value = new DateTime(2017, 4, 5);

            this.label2.AutoSize = true;
            this.label2.Location = new Point(359, 57);
            this.label2.Name = "label2";
            this.label2.Size = new Size(77, 12);
            this.label2.TabIndex = 82;
            this.label2.Text = "税款所属期止";
            this.label2.TextAlign = ContentAlignment.MiddleRight;

            this.dt_start.CustomFormat = "yyyy-MM-dd";
            this.dt_start.Format = DateTimePickerFormat.Custom;
            this.dt_start.Location = new Point(95, 52);
            this.dt_start.Name = "dt_start";
            this.dt_start.Size = new Size(125, 21);
            this.dt_start.TabIndex = 81;
            this.dt_start.Value = new DateTime(2017, 4, 5);

            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 57);
            this.label1.Name = "label1";
            this.label1.Size = new Size(77, 12);
            this.label1.TabIndex = 80;
            this.label1.Text = "税款所属期起";
            this.label1.TextAlign = ContentAlignment.MiddleRight;

            this.tb_nsrmc.Enabled = false;
            this.tb_nsrmc.Location = new Point(442, 19);
            this.tb_nsrmc.Name = "tb_nsrmc";
            this.tb_nsrmc.Size = new Size(371, 21);
            this.tb_nsrmc.TabIndex = 79;

            this.tb_nsrsbh.Enabled = false;
            this.tb_nsrsbh.Location = new Point(95, 18);
            this.tb_nsrsbh.Name = "tb_nsrsbh";
            this.tb_nsrsbh.Size = new Size(251, 21);
            this.tb_nsrsbh.TabIndex = 78;

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(882, 539);
            this.Controls.Add(this.dgvBXX);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCX_SBXX";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "申报信息查询";
            this.Load += new EventHandler(this.frmTS_SB_Result_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ToolStrip toolStrip1;
        private DataGridView dgvBXX;
        private ToolStripButton tsb_search;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel tsslInfo;
        private ToolStripProgressBar tspbInfo;
        private Label label5;
        private Label label6;
        private Panel panel1;
        private TextBox tb_nsrmc;
        private TextBox tb_nsrsbh;
        private Label label1;
        private DateTimePicker dt_start;
        private Label label2;
        private DateTimePicker dt_end;
        private Label label4;
        private DateTimePicker dt_start1;
        private Label label3;
        private DateTimePicker dt_end1;
        /// <summary>
        /// pzzldm and sbfs start out holding the raw codes bound from CX_SBXX and are overwritten
        /// with display text after binding; pzxh supplies the key for the detail query.
        /// </summary>
        private DataGridViewTextBoxColumn pzxh;
        private DataGridViewTextBoxColumn pzzldm;
        private DataGridViewTextBoxColumn sbrq;
        private DataGridViewTextBoxColumn ybtse;
        private DataGridViewTextBoxColumn sbfs;
        /// <summary>
        /// Button column with no DataPropertyName; every row shows the same "查看" text because
        /// UseColumnTextForButtonValue is set.
        /// </summary>
        private DataGridViewButtonColumn xq;
        private System.ComponentModel.IContainer components = null;
    }
}
