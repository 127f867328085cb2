/*
 * Shows the declaration detail rows for the request held in MXXML. When the form loads, MXXML is
 * passed through SB_CompressStr.Compress and submitted to the service. On success, each child of
 * the reply's taxML/SbqkmxGrid node becomes one CX_SBMX record, and the list is bound to the grid.
 * Binding then raises DataBindingComplete, which replaces the raw project codes in the first
 * column with display names. MXXML is read only in the Load handler, so it has to be set before
 * the form is shown.
 */
using System;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 申报明细查询
    /// </summary>
    public partial class SbmxQueryForm : Form
    {
        #region 一、变量

        /// <summary>
        /// Request XML that backs MXXML. It is sent to the service when the form loads.
        /// </summary>
        private string _mxxml;

        #endregion

        public SbmxQueryForm()
        {
            InitializeComponent();
        }

        #region 二、属性

        /// <summary>
        /// Callers set this before showing the form; setting it later has no effect on the rows
        /// already loaded.
        /// </summary>
        public string MXXML
        {
            get { return _mxxml; }
            set { _mxxml = value; }
        }

        #endregion


        private void frmTS_SB_Result_Load(object sender, EventArgs e)
        {
            // Without this, the grid would add columns for the bound type's own properties. Only
            // the eight designer columns, mapped by DataPropertyName, should appear.
            dgvBXX.AutoGenerateColumns = false;
            string returnMsg = string.Empty;
            XmlDocument xmlDoc = new XmlDocument();
            // A null resolver keeps LoadXml from fetching external resources referenced by the
            // reply.
            xmlDoc.XmlResolver = null;
            string seq = SxParm.GetTranSeq("CXMX");
            // result.Flag chooses the branch. On success result.Value is the reply XML, otherwise
            // it is the message shown to the user.
            SxResult result = new SxSoapClient().Submit_Request("SJJZ.SB.sbqkMxxxCx.Common", SB_CompressStr.Compress(MXXML));
            if (result.Flag == true)
            {
                xmlDoc.LoadXml(result.Value);
                System.Collections.Generic.List<CX_SBMX> list = new System.Collections.Generic.List<CX_SBMX>();
                // Each child node of this element is read as one detail row, in document order.
                XmlNode sbqkMx = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/SbqkmxGrid");
                CX_SBMX model = new CX_SBMX();
                for (int i = 0; i < sbqkMx.ChildNodes.Count; i++)
                {
                    // A new instance per row keeps list entries from sharing one object. Fields
                    // start empty so any value not set below stays blank.
                    model = new CX_SBMX();
                    {
                        model.ZSXM = string.Empty;
                        model.ZSPM = string.Empty;
                        model.SKSSQQ = string.Empty;
                        model.SKSSQZ = string.Empty;
                        model.SBSE = string.Empty;
                        model.SL = string.Empty;
                        model.YNSE = string.Empty;
                        model.YBTSE = string.Empty;
                    };
                    // The code is stored as is and turned into a name in
                    // dgvBXX_DataBindingComplete. Unlike the dates, zsxmDm and zspmDm are read
                    // without a guard, so a row missing either element throws out of the Load
                    // handler.
                    model.ZSXM = ((XmlElement)sbqkMx.ChildNodes[i]).GetElementsByTagName("zsxmDm").Item(0).InnerText.ToString();
                    model.ZSPM = ((XmlElement)sbqkMx.ChildNodes[i]).GetElementsByTagName("zspmDm").Item(0).InnerText.ToString();
                    try
                    {
                        // Keeps the first 10 characters, the yyyy-MM-dd part of a longer
                        // timestamp. A missing element or a value shorter than 10 characters
                        // throws, and the catch leaves the field empty.
                        model.SKSSQQ = ((XmlElement)sbqkMx.ChildNodes[i]).GetElementsByTagName("skssqq").Item(0).InnerText.ToString().Substring(0, 10);
                    }
                    catch
                    {
                        model.SKSSQQ = "";
                    }
                    try
                    {
                        // Same 10-character cut and empty fallback as the start date.
                        model.SKSSQZ = ((XmlElement)sbqkMx.ChildNodes[i]).GetElementsByTagName("skssqz").Item(0).InnerText.ToString().Substring(0, 10);
                    }
                    catch
                    {
                        model.SKSSQZ = "";
                    }
                    // The four amounts go through GetDecimalFromCellText and are stored as the
                    // decimal's text, so the grid shows them in that text form.
                    model.SBSE = TS_DataConvert.GetDecimalFromCellText(((XmlElement)sbqkMx.ChildNodes[i]).GetElementsByTagName("sbje").Item(0).InnerText).ToString();
                    model.SL = TS_DataConvert.GetDecimalFromCellText(((XmlElement)sbqkMx.ChildNodes[i]).GetElementsByTagName("sl1").Item(0).InnerText).ToString();
                    model.YNSE = TS_DataConvert.GetDecimalFromCellText(((XmlElement)sbqkMx.ChildNodes[i]).GetElementsByTagName("ynse").Item(0).InnerText).ToString();
                    model.YBTSE = TS_DataConvert.GetDecimalFromCellText(((XmlElement)sbqkMx.ChildNodes[i]).GetElementsByTagName("ybtse").Item(0).InnerText).ToString();
                    list.Add(model);
                }
                // Assigning the source raises DataBindingComplete, where the project codes are
                // translated.
                dgvBXX.DataSource = list;
            }
            else
            {
                // Clears any earlier rows, so a failed query never leaves old data on screen.
                dgvBXX.DataSource = null;
                MessageEx.ShowWarnMsg(result.Value);
            }

        }

        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                // AllowUserToAddRows is false, so every row here is bound and has a DataBoundItem.
                for (int i = 0; i < dgvBXX.Rows.Count; i++)
                {
                    CX_SBMX model = dgvBXX.Rows[i].DataBoundItem as CX_SBMX;
                    // Only the listed codes are replaced with names. Any other code stays as the
                    // raw value read from zsxmDm.
                    switch (model.ZSXM)
                    {
                        case "10101":
                            dgvBXX.Rows[i].Cells[zsxm.Name].Value = "增值税";
                            break;
                        case "10102":
                            dgvBXX.Rows[i].Cells[zsxm.Name].Value = "消费税";
                            break;
                        case "10104":
                            dgvBXX.Rows[i].Cells[zsxm.Name].Value = "企业所得税";
                            break;
                        case "10107":
                            dgvBXX.Rows[i].Cells[zsxm.Name].Value = "资源税";
                            break;
                        case "10109":
                            dgvBXX.Rows[i].Cells[zsxm.Name].Value = "城市维护建设税";
                            break;
                        case "10110":
                            dgvBXX.Rows[i].Cells[zsxm.Name].Value = "房产税";
                            break;
                        case "10111":
                            dgvBXX.Rows[i].Cells[zsxm.Name].Value = "印花税";
                            break;
                        case "10112":
                            dgvBXX.Rows[i].Cells[zsxm.Name].Value = "土地使用税";
                            break;
                        case "10113":
                            dgvBXX.Rows[i].Cells[zsxm.Name].Value = "土地增值税";
                            break;
                        case "10114":
                            dgvBXX.Rows[i].Cells[zsxm.Name].Value = "车船税";
                            break;
                        case "10118":
                            dgvBXX.Rows[i].Cells[zsxm.Name].Value = "耕地占用税";
                            break;
                        case "10119":
                            dgvBXX.Rows[i].Cells[zsxm.Name].Value = "契税";
                            break;
                        case "10120":
                            dgvBXX.Rows[i].Cells[zsxm.Name].Value = "烟叶税";
                            break;
                        case "30203":
                            dgvBXX.Rows[i].Cells[zsxm.Name].Value = "教育费附加";
                            break;
                        case "30216":
                            dgvBXX.Rows[i].Cells[zsxm.Name].Value = "地方教育附加";
                            break;
                        case "30218":
                            dgvBXX.Rows[i].Cells[zsxm.Name].Value = "残疾人就业保障金";
                            break;
                        case "30299":
                            dgvBXX.Rows[i].Cells[zsxm.Name].Value = "其他专项收入";
                            break;
                        case "39900":
                            dgvBXX.Rows[i].Cells[zsxm.Name].Value = "其他收入";
                            break;
                    }
                }
            }
            catch
            {
                // One exception stops the loop, so the rows after it keep their raw codes and the
                // user sees a single warning.
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n数据绑定出现异常");
            }
        }

    }
}
