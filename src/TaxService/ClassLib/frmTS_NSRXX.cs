/*
 * Shows a dialog that lists taxpayer records parsed from an XML document and returns the one the
 * user picks. The document passed to the constructor is parsed on Load into TS_NSRXX rows bound to
 * the grid. OK or a double-click stores the selected row in Nsrxx and closes with DialogResult.OK,
 * while Cancel closes without setting it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;


namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 纳税人信息选择窗口
    /// </summary>
    public partial class frmTS_NSRXX : Form
    {
        private TS_NSRXX pubNsrxx;
        /// <summary>
        /// The initial empty document is always replaced by the constructor argument.
        /// </summary>
        XmlDocument xmldoc = new XmlDocument();
        public frmTS_NSRXX(XmlDocument doc)
        {
            InitializeComponent();
            this.xmldoc = doc;
        }

        public TS_NSRXX Nsrxx
        {
            get { return pubNsrxx; }
            set { pubNsrxx = value; }
        }

        private void LoadInfo(XmlDocument doc)
        {
            List<TS_NSRXX> data = new List<TS_NSRXX>();
            // The document must contain an nsrxxGrid element, and each child of the first one must
            // hold nsrsbh, djxh, scjydz, djrq, fddbrxm, zgswjDm and zgswskfjDm elements. If one is
            // missing, Item(0) is null and the access throws.
            XmlNode xn = doc.GetElementsByTagName("nsrxxGrid").Item(0);
            if (xn.ChildNodes.Count > 0)
            {
                for (int i = 0; i < xn.ChildNodes.Count; i++)
                {
                    #region 登记信息
                    // The two authority codes are replaced by the Name of their TS_BB_ComLst
                    // entry, so the grid shows names instead of codes.
                    TS_NSRXX bwRow = new TS_NSRXX()
                    {
                        nsrsbh = ((XmlElement)xn.ChildNodes[i]).GetElementsByTagName("nsrsbh").Item(0).InnerText.ToString(),
                        djxh = ((XmlElement)xn.ChildNodes[i]).GetElementsByTagName("djxh").Item(0).InnerText.ToString(),
                        scjydz = ((XmlElement)xn.ChildNodes[i]).GetElementsByTagName("scjydz").Item(0).InnerText.ToString(),
                        djrq = ((XmlElement)xn.ChildNodes[i]).GetElementsByTagName("djrq").Item(0).InnerText.ToString(),
                        fddbrxm = ((XmlElement)xn.ChildNodes[i]).GetElementsByTagName("fddbrxm").Item(0).InnerText.ToString(),
                        zgswjdm = BLLInstance.CreateTS_BB_ComLst().GetModel(((XmlElement)xn.ChildNodes[i]).GetElementsByTagName("zgswjDm").Item(0).InnerText.ToString()).Name.ToString(),
                        zgswskfjdm = BLLInstance.CreateTS_BB_ComLst().GetModel(((XmlElement)xn.ChildNodes[i]).GetElementsByTagName("zgswskfjDm").Item(0).InnerText.ToString()).Name.ToString(),
                    };
                    #endregion
                    data.Add(bwRow);
                }
            }
            // The list is bound even when it is empty, so a grid element with no children gives a
            // grid with no rows.
            dgv.DataSource = data;
        }

        private void frmTS_NSRXX_Load(object sender, EventArgs e)
        {
            this.Text = "请选择本机申报的纳税人信息";
            // Turned off so only the designer's columns appear, matched to TS_NSRXX properties
            // through DataPropertyName.
            dgv.AutoGenerateColumns = false;
            LoadInfo(xmldoc);
        }

        private void tsbOk_Click(object sender, EventArgs e)
        {
            if (dgv.SelectedRows.Count == 0) return;
            // Single-row, full-row selection makes SelectedRows[0] the highlighted record. Nsrxx
            // is set before closing so the caller can read it after ShowDialog returns OK.
            Nsrxx = dgv.SelectedRows[0].DataBoundItem as TS_NSRXX;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void tsbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void dgv_DoubleClick(object sender, EventArgs e)
        {
            // Works like OK; with no row selected, the double-click is ignored.
            if (dgv.SelectedRows.Count == 0) return;
            Nsrxx = dgv.SelectedRows[0].DataBoundItem as TS_NSRXX;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
