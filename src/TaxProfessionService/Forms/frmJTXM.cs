/*
 * A borderless pick-list dialog. The caller fills lstAll and lstSelect before showing it, and Load
 * draws one checkable top-level node per entry, ticking prior selections. 确定 rewrites lstSelect
 * from the ticked nodes and closes with OK; 取消 closes with Cancel and leaves lstSelect unchanged.
 */
using Pelbevio.eTax.TaxProfessionService.ClassLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxProfessionService.Forms
{
    public partial class frmJTXM : Form
    {
        public List<SelectEntity> lstAll = new List<SelectEntity>();
        public List<SelectEntity> lstSelect = new List<SelectEntity>();
        public frmJTXM()
        {
            InitializeComponent();
        }

        private void LoadTree()
        {
            treeView1.CheckBoxes = true;
            treeView1.Nodes.Clear();
            for (int i = 0; i < this.lstAll.Count; i++)
            {
                TreeNode tnode = new TreeNode
                {
                    Tag = lstAll[i],
                    Text = lstAll[i].StrName
                };
                // Pre-ticking depends on SelectEntity equality between the two lists.
                if (this.lstSelect.Contains(lstAll[i]))
                {
                    tnode.Checked = true;
                }
                treeView1.Nodes.Add(tnode);
            }
            treeView1.ExpandAll();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            this.lstSelect.Clear();
            // Only root nodes are walked, which covers every node LoadTree adds.
            foreach (TreeNode item in treeView1.Nodes)
            {
                if (item.Checked)
                {
                    lstSelect.Add((SelectEntity)item.Tag);
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void frmJTXM_Load(object sender, EventArgs e)
        {
            LoadTree();
        } 

    }
}
