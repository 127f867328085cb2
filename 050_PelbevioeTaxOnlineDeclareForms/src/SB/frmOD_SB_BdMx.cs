using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    /// <summary>
    /// 申报比对明细：显示税局返回的比对不符明细（taxML/SBZzsSaveReturnVO/sBSbbdBdjgVO/bdjgmxGrid 的各行）。
    /// 纳税人选“继续申报”时 zzl 为 100、BDBJ 为 "Y"（带比对标记重新提交）；选“返回修改”时 zzl 为 0。
    /// </summary>
    public partial class frmOD_SB_BdMx : Form
    {
        private string XML;

        public int zzl = 0;

        public string BDBJ = string.Empty;

        public string XmlStr
        {
            get { return this.XML; }
            set { this.XML = value; }
        }

        public frmOD_SB_BdMx()
        {
            InitializeComponent();
        }

        private void frmOD_SB_BdMx_Load(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(XML);
                XmlNodeList rows = doc.SelectNodes("//sBSbbdBdjgVO/bdjgmxGrid/*");
                foreach (XmlNode row in rows)
                {
                    DataRow dr = dt.NewRow();
                    foreach (XmlNode cell in row.ChildNodes)
                    {
                        if (cell.NodeType != XmlNodeType.Element) continue;
                        if (!dt.Columns.Contains(cell.Name)) dt.Columns.Add(cell.Name);
                        dr[cell.Name] = cell.InnerText;
                    }
                    dt.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            dgvBdMx.DataSource = dt;
        }

        private void btnJxsb_Click(object sender, EventArgs e)
        {
            zzl = 100;
            BDBJ = "Y";
            this.Close();
        }

        private void btnFhxg_Click(object sender, EventArgs e)
        {
            zzl = 0;
            this.Close();
        }
    }
}
