/*
 * Lets the user pick people from a list passed in by the caller. The constructor stores the list
 * and the previous selection. The Load handler builds a flat checkbox tree in which previously
 * selected ryxh values are checked. The OK button writes the checked people back to RetName and
 * RetXH, then closes with DialogResult.OK. Cancel closes with DialogResult.Cancel and leaves both
 * fields as they were passed in.
 */
using Pelbevio.eTax.TaxProfessionService.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxProfessionService.Forms
{
    /// <summary>
    /// 选择委托服务人员：列出机构人员，勾选后返回姓名和人员序号（逗号分隔）
    /// </summary>
    public partial class frmRY : Form
    {
        private List<PersonInfo> lstPersonInfo = new List<PersonInfo>();
        private string JGXH = "";

        /// <summary>
        /// 选中人员的姓名，逗号分隔
        /// </summary>
        public string RetName = "";

        /// <summary>
        /// 选中人员的人员序号，逗号分隔
        /// </summary>
        public string RetXH = "";

        public frmRY(List<PersonInfo> lstPersonInfo, string strName, string strXH, string JGXH)
        {
            InitializeComponent();
            this.lstPersonInfo = lstPersonInfo;
            this.RetName = strName;
            this.RetXH = strXH;
            this.JGXH = JGXH;
        }

        private void LoadTree()
        {
            treeView1.CheckBoxes = true;
            treeView1.Nodes.Clear();
            // A person is pre-checked when their ryxh equals one part of RetXH. For example, with
            // RetXH "12,15", people with ryxh 12 or 15 are checked. An empty RetXH splits into a
            // single empty string.
            string[] selected = RetXH.Split(',');
            for (int i = 0; i < this.lstPersonInfo.Count; i++)
            {
                TreeNode tnode = new TreeNode
                {
                    Tag = lstPersonInfo[i],
                    Text = lstPersonInfo[i].XM
                };
                if (selected.Contains(lstPersonInfo[i].ryxh))
                {
                    tnode.Checked = true;
                }
                treeView1.Nodes.Add(tnode);
            }
            treeView1.ExpandAll();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            List<PersonInfo> lstSelect = new List<PersonInfo>();
            foreach (TreeNode item in treeView1.Nodes)
            {
                if (item.Checked)
                {
                    lstSelect.Add((PersonInfo)item.Tag);
                }
            }
            // Names and numbers follow tree order, not click order. Among A(1), B(2) and C(3),
            // checking C and then A gives "A,C" and "1,3". With nothing checked, both become empty
            // strings.
            this.RetName = string.Join(",", lstSelect.Select(o => o.XM).ToArray());
            this.RetXH = string.Join(",", lstSelect.Select(o => o.ryxh).ToArray());
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void frmRY_Load(object sender, EventArgs e)
        {
            LoadTree();
        }
    }
}
