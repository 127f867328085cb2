/*
 * Shows a read-only grid of declaration detail rows fetched from a remote service. When the form
 * loads, it compresses the request XML held in MXXML, submits it, and parses each child of the
 * first sbmxxxGrid element into a TS_SB_CXMX. The resulting list is bound to the grid. When
 * binding completes, the cells for tax item, voucher type and declaration method codes are
 * overwritten with display text, while the bound objects keep their raw codes. Callers must set
 * MXXML before the form is shown, because the Load handler reads it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Utility;
using System.Xml.Linq;
using System.Xml.XPath;
using Pelbevio.eTax.Common.Model;
using System.Xml;
using System.Globalization;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// Implements ITS_SB_DeclareState so this form can be used wherever that interface is expected.
    /// All data arrives through MXXML and the Load handler.
    /// </summary>
    public class frmTS_SB_CXMX : Form, ClassLib.ITS_SB_DeclareState
    {
        /// <summary>
        /// Single grid that fills the form. Its columns bind by DataPropertyName to TS_SB_CXMX
        /// properties.
        /// </summary>
        private DataGridView dgvBXX;
        /// <summary>
        /// Column fields are also used as lookup keys: DataBindingComplete indexes row cells by
        /// each column's Name to replace codes with text.
        /// </summary>
        private DataGridViewTextBoxColumn sbuuid;
        private DataGridViewTextBoxColumn pzxh;
        private DataGridViewTextBoxColumn pzmxxh;
        private DataGridViewTextBoxColumn zsxmdm;
        private DataGridViewTextBoxColumn zspmdm;
        private DataGridViewTextBoxColumn yzpzzldm;
        private DataGridViewTextBoxColumn nssbrq;
        private DataGridViewTextBoxColumn sbqx;
        private DataGridViewTextBoxColumn skssqq;
        private DataGridViewTextBoxColumn skssqz;
        private DataGridViewTextBoxColumn ysx;
        private DataGridViewTextBoxColumn jsyj;
        private DataGridViewTextBoxColumn sl1;
        private DataGridViewTextBoxColumn ynse;
        private DataGridViewTextBoxColumn yjse;
        private DataGridViewTextBoxColumn jmse;
        private DataGridViewTextBoxColumn ybtse;
        private DataGridViewTextBoxColumn sbfsdm;
        private DataGridViewTextBoxColumn zsfsdm;
        private DataGridViewTextBoxColumn zsdlfsdm;
        private DataGridViewTextBoxColumn zfbz1;
        /// <summary>
        /// Backing store for MXXML, the uncompressed request XML sent to the service on load.
        /// </summary>
        private string dv;

        /// <summary>
        /// Must be assigned before the form's Load event fires. An unset value is passed as-is to
        /// the compressor.
        /// </summary>
        public string MXXML
        {
            get { return this.dv; }
            set { this.dv = value; }
        }

        public frmTS_SB_CXMX()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load handler wired in InitializeComponent. Turning off AutoGenerateColumns keeps the
        /// grid to the designer columns, so model properties without a column never appear.
        /// </summary>
        private void frmTS_SB_Result_Load(object sender, EventArgs e)
        {
            this.dgvBXX.AutoGenerateColumns = false;
            string xmlResult = string.Empty;
            System.Xml.XmlDocument xd = new System.Xml.XmlDocument();

            string code = DsParm.GetTranSeq("CXMX");
            // The request is compressed before submission, so the service receives the compressed
            // form of MXXML rather than the raw XML.
            string compressMXML = SB_CompressStr.Compress(this.MXXML);
            DsSoap ser = new DsSoap();
            // rt.Flag reports whether the call succeeded. On success rt.Value holds the response
            // XML; on failure it holds the error text that the else branch logs.
            DsResult rt = ser.Submit_Request("SJJZ.SB.SBMXXXCX.Commom", compressMXML);
            if (rt.Flag)
            {
                try
                {
                    // This inner try separates malformed XML from later parsing errors. Bad XML is
                    // logged, a specific warning is shown and the method returns with the grid
                    // left unbound.
                    try
                    {
                        xd.LoadXml(rt.Value);
                    }
                    catch (Exception ex)
                    {
                        MessageEx.ShowWarnMsg("查询失败 错误信息：局端返回报文格式错误！");
                        eTax.Common.Utility.Log.Error("加载查询返回报文异常", ex);
                        return;
                    }
                    List<TS_SB_CXMX> sblist = new List<TS_SB_CXMX>();
                    // Only the first sbmxxxGrid element is read, and each of its child nodes
                    // becomes one row. If the element is absent, Item(0) is null and the next
                    // line's access throws into the outer catch.
                    System.Xml.XmlNode xn = xd.GetElementsByTagName("sbmxxxGrid").Item(0);
                    TS_SB_CXMX model = new TS_SB_CXMX();

                    for (int i = 0; i < xn.ChildNodes.Count; i++)
                    {
                        // A fresh instance per child keeps list entries independent. Every field
                        // starts at an empty string or zero before being overwritten below.
                        model = new TS_SB_CXMX()
                        {
                            Sbuuid = string.Empty,
                            Pzxh = string.Empty,
                            Pzmxxh = string.Empty,
                            ZsxmDm = string.Empty,
                            ZspmDm = string.Empty,
                            YzpzzlDm = string.Empty,
                            Sbqx = string.Empty,
                            Nssbrq = string.Empty,
                            Skssqq = string.Empty,
                            Skssqz = string.Empty,
                            Ysx = 0,
                            Jsyj = 0,
                            Sl1 = 0,
                            Ynse = 0,
                            Yjse = 0,
                            Jmse = 0,
                            Ybtse = 0,
                            SbfsDm = string.Empty,
                            ZsfsDm = string.Empty,
                            ZsdlfsDm = string.Empty,
                            Zfbz1 = string.Empty
                        };
                        // GetElementsByTagName searches all descendants of the row element and
                        // takes the first match. A missing tag makes Item(0) null and aborts the
                        // whole parse through the outer catch.
                        model.Sbuuid = ((XmlElement)xn.ChildNodes[i]).GetElementsByTagName("sbuuid").Item(0).InnerText.ToString();
                        model.Pzxh = ((XmlElement)xn.ChildNodes[i]).GetElementsByTagName("pzxh").Item(0).InnerText.ToString();
                        model.Pzmxxh = ((XmlElement)xn.ChildNodes[i]).GetElementsByTagName("pzmxxh").Item(0).InnerText.ToString();
                        model.ZsxmDm = ((XmlElement)xn.ChildNodes[i]).GetElementsByTagName("zsxmDm").Item(0).InnerText.ToString();

                        //这里做特殊处理  征收项目10106不展示
                        if (model.ZsxmDm == "10106")
                        {
                            continue;
                        }
                        // The品目 code is not stored as-is. It is looked up in the "zspm" list and
                        // replaced by that entry's Name, so the grid shows a name in this column
                        // without further mapping.
                        model.ZspmDm = BLLFactory.BLLInstance.CreateTS_BB_ComLst().GetModel("zspm", ((XmlElement)xn.ChildNodes[i]).GetElementsByTagName("zspmDm").Item(0).InnerText.ToString()).Name;
                        model.YzpzzlDm = ((XmlElement)xn.ChildNodes[i]).GetElementsByTagName("yzpzzlDm").Item(0).InnerText.ToString();
                        // Keeps only the first ten characters, e.g. a value in yyyy-MM-dd HH:mm:ss
                        // form becomes its yyyy-MM-dd part. A value shorter than ten characters
                        // throws ArgumentOutOfRangeException into the outer catch.
                        model.Sbqx = ((XmlElement)xn.ChildNodes[i]).GetElementsByTagName("sbqx").Item(0).InnerText.ToString().Substring(0, 10);
                        model.Nssbrq = ((XmlElement)xn.ChildNodes[i]).GetElementsByTagName("nssbrq").Item(0).InnerText.ToString().Substring(0, 10);
                        model.Skssqq = ((XmlElement)xn.ChildNodes[i]).GetElementsByTagName("skssqq").Item(0).InnerText.ToString().Substring(0, 10);
                        model.Skssqz = ((XmlElement)xn.ChildNodes[i]).GetElementsByTagName("skssqz").Item(0).InnerText.ToString().Substring(0, 10);
                        // The amount fields go through GetDecimalFromCellText, so the model holds
                        // decimals. The grid's right-aligned columns format them, e.g. ybtse with
                        // N2.
                        model.Ysx = TS_DataConvert.GetDecimalFromCellText(((XmlElement)xn.ChildNodes[i]).GetElementsByTagName("ysx").Item(0).InnerText.ToString());
                        model.Jsyj = TS_DataConvert.GetDecimalFromCellText(((XmlElement)xn.ChildNodes[i]).GetElementsByTagName("jsyj").Item(0).InnerText.ToString());
                        model.Sl1 = TS_DataConvert.GetDecimalFromCellText(((XmlElement)xn.ChildNodes[i]).GetElementsByTagName("sl1").Item(0).InnerText.ToString());
                        model.Ynse = TS_DataConvert.GetDecimalFromCellText(((XmlElement)xn.ChildNodes[i]).GetElementsByTagName("ynse").Item(0).InnerText.ToString());
                        model.Yjse = TS_DataConvert.GetDecimalFromCellText(((XmlElement)xn.ChildNodes[i]).GetElementsByTagName("yjse").Item(0).InnerText.ToString());
                        model.Jmse = TS_DataConvert.GetDecimalFromCellText(((XmlElement)xn.ChildNodes[i]).GetElementsByTagName("jmse").Item(0).InnerText.ToString());
                        model.Ybtse = TS_DataConvert.GetDecimalFromCellText(((XmlElement)xn.ChildNodes[i]).GetElementsByTagName("ybtse").Item(0).InnerText.ToString());
                        model.SbfsDm = ((XmlElement)xn.ChildNodes[i]).GetElementsByTagName("sbfsDm").Item(0).InnerText.ToString();
                        model.ZsfsDm = ((XmlElement)xn.ChildNodes[i]).GetElementsByTagName("zsfsDm").Item(0).InnerText.ToString();
                        model.ZsdlfsDm = ((XmlElement)xn.ChildNodes[i]).GetElementsByTagName("zsdlfsDm").Item(0).InnerText.ToString();
                        model.Zfbz1 = ((XmlElement)xn.ChildNodes[i]).GetElementsByTagName("zfbz1").Item(0).InnerText.ToString();
                        // Rows skipped by the continue above never reach the list, so grid row
                        // numbers count only the kept rows.
                        sblist.Add(model);
                    }

                    // Assigning the data source raises DataBindingComplete, which rewrites code
                    // cells into display text.
                    this.dgvBXX.DataSource = sblist;
                }
                catch (Exception ex)
                {
                    // Any failure after the XML loads, such as a missing element or a short date,
                    // ends here. Rows parsed so far are discarded because the data source is never
                    // set.
                    MessageEx.ShowWarnMsg("解析局端返回报文失败！"+ex.Message);
                }
            }
            else
            {
                // rt.Value carries the failure text here, so it is wrapped in an exception only to
                // pass it to the logger.
                eTax.Common.Utility.Log.Error("HttpClient", new Exception(rt.Value));
                MessageEx.ShowWarnMsg("接收局端反馈信息失败\r\n请检查网络");
            }
        }

        /// <summary>
        /// Runs after every binding pass. It changes only the displayed cell values; the bound
        /// TS_SB_CXMX objects still hold the original codes.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                for (int i = 0; i < dgvBXX.Rows.Count; i++)
                {
                    TS_SB_CXMX model = dgvBXX.Rows[i].DataBoundItem as TS_SB_CXMX;
                    // A code with no matching case leaves the cell showing the raw code from the
                    // model.
                    switch (model.ZsxmDm)
                    {
                        case "10104":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "企业所得税";
                            break;
                        case "10107":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "资源税";
                            break;
                        case "10109":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "城市维护建设税";
                            break;
                        case "10110":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "房产税";
                            break;
                        case "10111":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "印花税";
                            break;
                        case "10112":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "土地使用税";
                            break;
                        case "10113":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "土地增值税";
                            break;
                        case "10114":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "车船税";
                            break;
                        case "10118":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "耕地占用税";
                            break;
                        case "10119":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "契税";
                            break;
                        case "10120":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "烟叶税";
                            break;
                        case "30203":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "教育费附加";
                            break;
                        case "30216":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "地方教育附加";
                            break;
                        case "30218":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "残疾人就业保障金";
                            break;
                        case "30299":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "其他专项收入";
                            break;
                        case "39900":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "其他收入";
                            break;
                        case "10121":
                            dgvBXX.Rows[i].Cells[zsxmdm.Name].Value = "环保税";
                            break;
                        default:
                            break;
                    }

                    // Two voucher type codes share one case and show the same label. Unlisted
                    // codes stay as raw text.
                    switch (model.YzpzzlDm)
                    {
                        case "BDA0610750":
                            dgvBXX.Rows[i].Cells[yzpzzldm.Name].Value = "《车船税纳税申报表》";
                            break;
                        case "BDA0610133":
                            dgvBXX.Rows[i].Cells[yzpzzldm.Name].Value = "《车船税代收代缴报告表》";
                            break;
                        case "BDA0610791":
                            dgvBXX.Rows[i].Cells[yzpzzldm.Name].Value = "《房产税纳税申报表》";
                            break;
                        case "BDA0610286":
                            dgvBXX.Rows[i].Cells[yzpzzldm.Name].Value = "《土地增值税纳税申报表》";
                            break;
                        case "BDA0610297":
                        case "BDA0610100":
                            dgvBXX.Rows[i].Cells[yzpzzldm.Name].Value = "《政府基金(费)》";
                            break;
                        case "BDA0610007":
                            dgvBXX.Rows[i].Cells[yzpzzldm.Name].Value = "《耕地占用税纳税申报表》";
                            break;
                        case "BDA0610040":
                            dgvBXX.Rows[i].Cells[yzpzzldm.Name].Value = "《中华人民共和国企业所得税月（季）度预缴纳税申报表（A类）》";
                            break;
                        case "BDA0610756":
                            dgvBXX.Rows[i].Cells[yzpzzldm.Name].Value = "《企业所得税（查账征收）月季度预缴纳税申报表（A类，2015版）》";
                            break;
                        case "BDA0610764":
                            dgvBXX.Rows[i].Cells[yzpzzldm.Name].Value = "《中华人民共和国企业所得税月（季）度纳税申报表（B类，2015年版）》";
                            break;
                        case "BDA0610088":
                            dgvBXX.Rows[i].Cells[yzpzzldm.Name].Value = "《烟叶税纳税申报表》";
                            break;
                        case "BDA0610683":
                            dgvBXX.Rows[i].Cells[yzpzzldm.Name].Value = "《土地增值税纳税申报表（一）》（从事房地产开发的纳税人预征适用）";
                            break;
                        case "BDA0610099":
                            dgvBXX.Rows[i].Cells[yzpzzldm.Name].Value = "《土地增值税纳税申报表（二）（非从事房地产开发的纳税人适用）》";
                            break;
                        case "BDA0610108":
                            dgvBXX.Rows[i].Cells[yzpzzldm.Name].Value = "《契税纳税申报表》";
                            break;
                        case "BDA0610790":
                            dgvBXX.Rows[i].Cells[yzpzzldm.Name].Value = "《城镇土地使用税纳税申报表》";
                            break;
                        case "BDA0610794":
                            dgvBXX.Rows[i].Cells[yzpzzldm.Name].Value = "《印花税纳税申报（报告）表》";
                            break;
                        case "BDA0610136":
                            dgvBXX.Rows[i].Cells[yzpzzldm.Name].Value = "《代扣代缴、代收代缴税款报告表》";
                            break;
                        case "BDA0610678":
                            dgvBXX.Rows[i].Cells[yzpzzldm.Name].Value = "《城建税、教育费附加、地方教育附加税（费）申报表》";
                            break;
                        case "BDA0610887":
                            dgvBXX.Rows[i].Cells[yzpzzldm.Name].Value = "《资源税纳税申报表》";
                            break;
                        case "BDA0610130":
                            dgvBXX.Rows[i].Cells[yzpzzldm.Name].Value = "《委托代征税款报告表》";
                            break;
                        case "BDA0610980":
                            dgvBXX.Rows[i].Cells[yzpzzldm.Name].Value = "《环保税申报表（A表）》";
                            break;
                        case "BDA0610986":
                            dgvBXX.Rows[i].Cells[yzpzzldm.Name].Value = "《环保税申报表（B表）》";
                            break;
                        default:
                            break;
                    }

                    // Only two declaration method codes are mapped; others display unchanged.
                    switch (model.SbfsDm)
                    {
                        //直接申报
                        case "10":
                            dgvBXX.Rows[i].Cells[sbfsdm.Name].Value = "直接(上门)申报";
                            break;
                        //网络申报
                        case "32":
                            dgvBXX.Rows[i].Cells[sbfsdm.Name].Value = "网络申报";
                            break;
                        default:
                            break;
                    }

                    // These calls sit inside the row loop, so columns and rows are resized once
                    // per row. The final pass fits the text of every converted row.
                    dgvBXX.AutoResizeColumns();
                    //调整DataGridView的高度
                    dgvBXX.AutoResizeRows();
                }
            }
            catch
            {
                // The catch covers the whole loop, so an exception on one row leaves that row and
                // all later rows with unconverted codes.
                MessageEx.ShowWarnMsg("databinding出错");
            }
            
        }

        /// <summary>
        /// Required by ITS_SB_DeclareState. Calling it has no effect on this form.
        /// </summary>
        public void UpdateSBState()
        {
            
        }

        /// <summary>
        /// Wired to RowPostPaint in InitializeComponent, so every visible row redraws its header
        /// number after painting.
        /// </summary>
        private void dgvBXX_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            SetDataGridViewRowXh(e, this.dgvBXX);
        }

        //设置DataGridView列表行头序号
        private void SetDataGridViewRowXh(DataGridViewRowPostPaintEventArgs e, DataGridView dataGridView)
        {
            var brush = new SolidBrush(dataGridView.RowHeadersDefaultCellStyle.ForeColor);
            // RowIndex is zero-based, so the first row shows "1" and the tenth shows "10".
            var xh = (e.RowIndex + 1).ToString(System.Globalization.CultureInfo.CurrentUICulture);
            // The number is drawn 10 px right and 4 px down from the row's top-left corner, which
            // places it in the row header, using the row's inherited font.
            e.Graphics.DrawString(xh, e.InheritedRowStyle.Font, brush,
                e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 4);
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then defers to Form.Dispose for
        /// the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components = null;
        /// <summary>
        /// Builds the grid and its 21 columns in display order. sbuuid, pzmxxh, zsfsdm, zsdlfsdm
        /// and zfbz1 are hidden but still bound. The Load, DataBindingComplete and RowPostPaint
        /// handlers are wired here, so removing a wiring line silently disables that behavior.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvBXX = new System.Windows.Forms.DataGridView();
            this.sbuuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pzxh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pzmxxh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zsxmdm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zspmdm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.yzpzzldm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nssbrq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sbqx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.skssqq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.skssqz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ysx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jsyj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sl1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ynse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.yjse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jmse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ybtse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sbfsdm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zsfsdm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zsdlfsdm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zfbz1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvBXX
            // 
            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.AllowUserToDeleteRows = false;
            this.dgvBXX.BackgroundColor = Color.FromArgb(181, 203, 227);
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBXX.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvBXX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBXX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sbuuid,
            this.pzxh,
            this.pzmxxh,
            this.zsxmdm,
            this.zspmdm,
            this.yzpzzldm,
            this.nssbrq,
            this.sbqx,
            this.skssqq,
            this.skssqz,
            this.ysx,
            this.jsyj,
            this.sl1,
            this.ynse,
            this.yjse,
            this.jmse,
            this.ybtse,
            this.sbfsdm,
            this.zsfsdm,
            this.zsdlfsdm,
            this.zfbz1});
            this.dgvBXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBXX.Location = new System.Drawing.Point(0, 0);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.Size = new System.Drawing.Size(1108, 300);
            this.dgvBXX.TabIndex = 30;
            this.dgvBXX.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);
            this.dgvBXX.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvBXX_RowPostPaint);
            // 
            // sbuuid
            // 
            this.sbuuid.DataPropertyName = "sbuuid";
            this.sbuuid.HeaderText = "申报uuid";
            this.sbuuid.Name = "sbuuid";
            this.sbuuid.ReadOnly = true;
            this.sbuuid.Visible = false;
            // 
            // pzxh
            // 
            this.pzxh.DataPropertyName = "pzxh";
            this.pzxh.HeaderText = "凭证序号";
            this.pzxh.Name = "pzxh";
            this.pzxh.ReadOnly = true;
            // 
            // pzmxxh
            // 
            this.pzmxxh.DataPropertyName = "pzmxxh";
            this.pzmxxh.HeaderText = "凭证明细序号";
            this.pzmxxh.Name = "pzmxxh";
            this.pzmxxh.ReadOnly = true;
            this.pzmxxh.Visible = false;
            // 
            // zsxmdm
            // 
            this.zsxmdm.DataPropertyName = "zsxmDm";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.zsxmdm.DefaultCellStyle = dataGridViewCellStyle2;
            this.zsxmdm.HeaderText = "征收项目";
            this.zsxmdm.Name = "zsxmdm";
            this.zsxmdm.ReadOnly = true;
            this.zsxmdm.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.zsxmdm.Width = 120;
            // 
            // zspmdm
            // 
            this.zspmdm.DataPropertyName = "zspmDm";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.zspmdm.DefaultCellStyle = dataGridViewCellStyle3;
            this.zspmdm.HeaderText = "征收品目";
            this.zspmdm.Name = "zspmdm";
            this.zspmdm.ReadOnly = true;
            // 
            // yzpzzldm
            // 
            this.yzpzzldm.DataPropertyName = "yzpzzlDm";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.yzpzzldm.DefaultCellStyle = dataGridViewCellStyle4;
            this.yzpzzldm.HeaderText = "应征凭证种类";
            this.yzpzzldm.Name = "yzpzzldm";
            this.yzpzzldm.ReadOnly = true;
            this.yzpzzldm.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.yzpzzldm.Width = 250;
            // 
            // nssbrq
            // 
            this.nssbrq.DataPropertyName = "nssbrq";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Format = "G";
            dataGridViewCellStyle5.NullValue = null;
            this.nssbrq.DefaultCellStyle = dataGridViewCellStyle5;
            this.nssbrq.HeaderText = "申报日期";
            this.nssbrq.Name = "nssbrq";
            this.nssbrq.ReadOnly = true;
            this.nssbrq.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.nssbrq.Width = 120;
            // 
            // sbqx
            // 
            this.sbqx.DataPropertyName = "sbqx";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sbqx.DefaultCellStyle = dataGridViewCellStyle6;
            this.sbqx.HeaderText = "申报期限";
            this.sbqx.Name = "sbqx";
            this.sbqx.ReadOnly = true;
            // 
            // skssqq
            // 
            this.skssqq.DataPropertyName = "skssqq";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.skssqq.DefaultCellStyle = dataGridViewCellStyle7;
            this.skssqq.HeaderText = "申报属期起";
            this.skssqq.Name = "skssqq";
            this.skssqq.ReadOnly = true;
            // 
            // skssqz
            // 
            this.skssqz.DataPropertyName = "skssqz";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.skssqz.DefaultCellStyle = dataGridViewCellStyle8;
            this.skssqz.HeaderText = "申报属期止";
            this.skssqz.Name = "skssqz";
            this.skssqz.ReadOnly = true;
            // 
            // ysx
            // 
            this.ysx.DataPropertyName = "ysx";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ysx.DefaultCellStyle = dataGridViewCellStyle9;
            this.ysx.HeaderText = "应税项";
            this.ysx.Name = "ysx";
            this.ysx.ReadOnly = true;
            // 
            // jsyj
            // 
            this.jsyj.DataPropertyName = "jsyj";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.jsyj.DefaultCellStyle = dataGridViewCellStyle10;
            this.jsyj.HeaderText = "计税依据";
            this.jsyj.Name = "jsyj";
            this.jsyj.ReadOnly = true;
            // 
            // sl1
            // 
            this.sl1.DataPropertyName = "sl1";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.sl1.DefaultCellStyle = dataGridViewCellStyle11;
            this.sl1.HeaderText = "税率";
            this.sl1.Name = "sl1";
            this.sl1.ReadOnly = true;
            // 
            // ynse
            // 
            this.ynse.DataPropertyName = "ynse";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ynse.DefaultCellStyle = dataGridViewCellStyle12;
            this.ynse.HeaderText = "应纳税额";
            this.ynse.Name = "ynse";
            this.ynse.ReadOnly = true;
            // 
            // yjse
            // 
            this.yjse.DataPropertyName = "yjse";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.yjse.DefaultCellStyle = dataGridViewCellStyle13;
            this.yjse.HeaderText = "已缴税额";
            this.yjse.Name = "yjse";
            this.yjse.ReadOnly = true;
            // 
            // jmse
            // 
            this.jmse.DataPropertyName = "jmse";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.jmse.DefaultCellStyle = dataGridViewCellStyle14;
            this.jmse.HeaderText = "减免税额";
            this.jmse.Name = "jmse";
            this.jmse.ReadOnly = true;
            // 
            // ybtse
            // 
            this.ybtse.DataPropertyName = "ybtse";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N2";
            dataGridViewCellStyle15.NullValue = null;
            this.ybtse.DefaultCellStyle = dataGridViewCellStyle15;
            this.ybtse.HeaderText = "应补退税额";
            this.ybtse.Name = "ybtse";
            this.ybtse.ReadOnly = true;
            this.ybtse.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ybtse.Width = 120;
            // 
            // sbfsdm
            // 
            this.sbfsdm.DataPropertyName = "sbfsDm";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sbfsdm.DefaultCellStyle = dataGridViewCellStyle16;
            this.sbfsdm.HeaderText = "申报方式";
            this.sbfsdm.Name = "sbfsdm";
            this.sbfsdm.ReadOnly = true;
            this.sbfsdm.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // zsfsdm
            // 
            this.zsfsdm.DataPropertyName = "zsfsDm";
            this.zsfsdm.HeaderText = "征收方式代码";
            this.zsfsdm.Name = "zsfsdm";
            this.zsfsdm.ReadOnly = true;
            this.zsfsdm.Visible = false;
            // 
            // zsdlfsdm
            // 
            this.zsdlfsdm.DataPropertyName = "zsdlfsDm";
            this.zsdlfsdm.HeaderText = "征收代理方式";
            this.zsdlfsdm.Name = "zsdlfsdm";
            this.zsdlfsdm.ReadOnly = true;
            this.zsdlfsdm.Visible = false;
            // 
            // zfbz1
            // 
            this.zfbz1.DataPropertyName = "zfbz1";
            this.zfbz1.HeaderText = "作废标志";
            this.zfbz1.Name = "zfbz1";
            this.zfbz1.ReadOnly = true;
            this.zfbz1.Visible = false;
            // 
            // frmTS_SB_CXMX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new System.Drawing.Size(1108, 300);
            this.Controls.Add(this.dgvBXX);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTS_SB_CXMX";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "申报明细查询";
            this.Load += new System.EventHandler(this.frmTS_SB_Result_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
