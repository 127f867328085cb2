/*
 * Dialog that turns the comparison part of a save response into grid rows and reports the user's
 * choice. The caller sets XmlStr before showing the form. Load builds the columns on demand from
 * the element names found under bdjgmxGrid.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 一窗比对结果：列出申报应答（XmlStr）中 taxML/SBZzsSaveReturnVO/sBSbbdBdjgVO/bdjgmxGrid 的各条比对结果。
    /// “继续申报”时 ContinueCode 为100，ComparisonFlag 为再次提交时写入报文的申报等级（S）；
    /// “返回修改”或关闭窗口时 ContinueCode 为0。
    /// </summary>
    public partial class ComparisonResultForm : Form
    {
        public string XmlStr { get; set; }

        public int ContinueCode { get; set; }

        public string ComparisonFlag { get; set; }

        public ComparisonResultForm()
        {
            InitializeComponent();
            ContinueCode = 0;
            ComparisonFlag = string.Empty;
        }

        private void ComparisonResultForm_Load(object sender, EventArgs e)
        {
            // With no response, or no grid element, the form opens with an empty grid that has no
            // columns.
            if (string.IsNullOrEmpty(XmlStr)) return;
            XmlDocument doc = new XmlDocument();
            // With a null resolver, LoadXml does not fetch external DTDs or entities named in the
            // response.
            doc.XmlResolver = null;
            doc.LoadXml(XmlStr);
            XmlNode grid = doc.SelectSingleNode("taxML/SBZzsSaveReturnVO/sBSbbdBdjgVO/bdjgmxGrid");
            if (grid == null) return;
            foreach (XmlNode row in grid.ChildNodes)
            {
                if (row.NodeType != XmlNodeType.Element) continue;
                object[] values = new object[row.ChildNodes.Count];
                for (int i = 0; i < row.ChildNodes.Count; i++)
                {
                    XmlNode cell = row.ChildNodes[i];
                    // Columns are added as new names appear, so rows {a,b} then {b,c} give columns
                    // a, b, c, and a row leaves empty any cell it has no element for.
                    if (!dgvResult.Columns.Contains(cell.Name))
                    {
                        dgvResult.Columns.Add(cell.Name, cell.Name);
                    }
                    values[i] = cell.InnerText;
                }
                int index = dgvResult.Rows.Add();
                for (int i = 0; i < row.ChildNodes.Count; i++)
                {
                    // Cells are set by column name rather than position, because earlier rows may
                    // have added the columns in another order.
                    dgvResult.Rows[index].Cells[row.ChildNodes[i].Name].Value = values[i];
                }
            }
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            ContinueCode = 100;
            ComparisonFlag = "S";
            // Setting DialogResult closes the form when it is shown with ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            ContinueCode = 0;
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
