/*
 * Lets the user pick one registration from the nodeLst list passed in by UpdateFxComp. Load adds
 * one grid row per element child, and OK copies the current row's first cell (the djxh) into
 * NodeSel and closes with OK, after which UpdateFxComp matches that value against each record's
 * djxh.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 多登记信息时选择登记序号：列出 nodeLst（taxML/nsrjbxx）下的各条登记，确定后 NodeSel 为所选的 djxh。
    /// </summary>
    public partial class frmODFxExtractDjxh : Form
    {
        /// <summary>
        /// 登记信息列表（每个子节点一条登记）
        /// </summary>
        public XmlNode nodeLst;

        /// <summary>
        /// 所选登记的登记序号
        /// </summary>
        public string NodeSel { get; set; }

        public frmODFxExtractDjxh()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A missing child element shows as empty text. Values are trimmed, as is the djxh the
        /// caller compares against.
        /// </summary>
        private static string GetText(XmlNode inNode, string inName)
        {
            XmlNode node = inNode[inName];
            return node == null ? string.Empty : node.InnerText.Trim();
        }

        private void frmODFxExtractDjxh_Load(object sender, EventArgs e)
        {
            if (nodeLst == null) return;
            foreach (XmlNode item in nodeLst.ChildNodes)
            {
                // Whitespace and comment children are skipped, so only registration elements
                // become rows.
                if (item.NodeType != XmlNodeType.Element) continue;
                dgvDjxh.Rows.Add(GetText(item, "djxh"), GetText(item, "nsrmc"), GetText(item, "nsrztDm"), GetText(item, "kzztdjlxDm"));
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Without a current row the dialog stays open and NodeSel is left as it was.
            if (dgvDjxh.CurrentRow == null)
            {
                MessageEx.ShowWarnMsg("请选择一条登记信息。");
                return;
            }
            NodeSel = Convert.ToString(dgvDjxh.CurrentRow.Cells[0].Value);
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
