/*
 * Shows the rows that ResultTable pulls from a comparison response and records the user's choice
 * in zzl and BDBJ before closing. The caller sets XmlStr before showing the form and reads zzl and
 * BDBJ after it closes. Load is wired in the constructor rather than in the designer code.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    /// <summary>
    /// 比对结果明细：列出税局比对应答中的比对项目；“继续申报”时 zzl=100（带比对标记 BDBJ 重新提交），“取消申报”时 zzl=0
    /// </summary>
    public partial class frmOD_SB_BdMx : Form
    {
        /// <summary>
        /// 比对应答报文
        /// </summary>
        public string XmlStr { get; set; }

        /// <summary>
        /// 用户的选择：100 继续申报，0 取消申报
        /// </summary>
        public int zzl { get; set; }

        /// <summary>
        /// 比对标记：继续申报时随报文提交
        /// </summary>
        public string BDBJ { get; set; }

        public frmOD_SB_BdMx()
        {
            InitializeComponent();
            zzl = 0;
            BDBJ = string.Empty;
            this.Load += new EventHandler(frmOD_SB_BdMx_Load);
        }

        private void frmOD_SB_BdMx_Load(object sender, EventArgs e)
        {
            dgvBdMx.DataSource = ResultTable(XmlStr);
        }

        /// <summary>
        /// 应答中每个只含叶子节点的元素作为一行，叶子节点名作为列
        /// </summary>
        internal static DataTable ResultTable(string inXml)
        {
            DataTable dt = new DataTable("result");
            // Null or empty input gives a table with no columns and no rows, which the grid shows
            // as empty.
            if (string.IsNullOrEmpty(inXml)) return dt;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(inXml);
            foreach (XmlNode node in doc.SelectNodes("//*[*]"))
            {
                // An element becomes a row only if it has two or more children, all of them
                // elements with no element children of their own. For example,
                // <item><xmbh>1</xmbh><bdjg>N</bdjg></item> becomes one row with columns xmbh and
                // bdjg, while its parent is skipped.
                bool leafRow = node.ChildNodes.Count > 1;
                foreach (XmlNode child in node.ChildNodes)
                {
                    if (child.NodeType != XmlNodeType.Element || child.SelectSingleNode("*") != null) { leafRow = false; break; }
                }
                if (!leafRow) continue;
                DataRow row = dt.NewRow();
                foreach (XmlNode child in node.ChildNodes)
                {
                    // Rows added earlier keep DBNull in columns added later. A repeated child name
                    // within one element overwrites the cell, so the last value wins.
                    if (!dt.Columns.Contains(child.Name)) dt.Columns.Add(child.Name);
                    row[child.Name] = child.InnerText;
                }
                dt.Rows.Add(row);
            }
            return dt;
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            zzl = 100;
            XmlDocument doc = new XmlDocument();
            // BDBJ is Y unless the first bdbj element anywhere in the response has non-empty text,
            // which then replaces it.
            BDBJ = "Y";
            if (!string.IsNullOrEmpty(XmlStr))
            {
                doc.LoadXml(XmlStr);
                XmlNode bdbj = doc.SelectSingleNode("//bdbj");
                if (bdbj != null && bdbj.InnerText != "") BDBJ = bdbj.InnerText;
            }
            // Closing without setting DialogResult makes ShowDialog report Cancel for both
            // buttons, so zzl is the only way to tell them apart.
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            zzl = 0;
            this.Close();
        }
    }
}
