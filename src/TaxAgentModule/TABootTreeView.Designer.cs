namespace Pelbevio.eTax.TaxAgentModule
{
    partial class TABootTreeView
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("代理机构信息");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("企业管理");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("用户企业授权");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("企业分组");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("切换纳税人");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("税务代理", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5});
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.Color.White;
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.Indent = 12;
            this.treeView1.ItemHeight = 18;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            treeNode1.Name = "TA_DL_InfoCmd";
            treeNode1.Tag = "TA_DL_InfoCmd";
            treeNode1.Text = "代理机构信息";
            treeNode2.Name = "TASys_CompCmd";
            treeNode2.Tag = "TASys_CompCmd";
            treeNode2.Text = "企业管理";
            treeNode3.Name = "TASys_UserCompCmd";
            treeNode3.Tag = "TASys_UserCompCmd";
            treeNode3.Text = "用户企业授权";
            treeNode4.Name = "TASys_CompTreeCmd";
            treeNode4.Tag = "TASys_CompTreeCmd";
            treeNode4.Text = "企业分组";
            treeNode5.Name = "TAChangeNSRCmd";
            treeNode5.Tag = "TAChangeNSRCmd";
            treeNode5.Text = "切换纳税人";
            treeNode6.Name = "treeNode6";
            treeNode6.Text = "税务代理";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode6});
            this.treeView1.Size = new System.Drawing.Size(300, 500);
            this.treeView1.TabIndex = 10;
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // TABootTreeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.treeView1);
            this.Name = "TABootTreeView";
            this.Size = new System.Drawing.Size(300, 500);
            this.Load += new System.EventHandler(this.TABootTreeView_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView treeView1;
    }
}
