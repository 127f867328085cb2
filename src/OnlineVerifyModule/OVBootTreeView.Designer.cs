namespace Pelbevio.eTax.OnlineVerifyModule
{
    partial class OVBootTreeView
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
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("扫描录入");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("手工录入");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("上传导出");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("接收认证结果");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("数据恢复");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("发票查询");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("汇总局端数据");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("增值税专用发票", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7});
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("扫描录入");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("手工录入");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("认证");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("发票查询");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("运输发票", new System.Windows.Forms.TreeNode[] {
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12});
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
            treeNode1.Name = "OV_ZZ_InputByScanCmd";
            treeNode1.Tag = "OV_ZZ_InputByScanCmd";
            treeNode1.Text = "扫描录入";
            treeNode2.Name = "OV_ZZ_InputByHandCmd";
            treeNode2.Tag = "OV_ZZ_InputByHandCmd";
            treeNode2.Text = "手工录入";
            treeNode3.Name = "OV_ZZ_ExportCmd";
            treeNode3.Tag = "OV_ZZ_ExportCmd";
            treeNode3.Text = "上传导出";
            treeNode4.Name = "OV_ZZ_ReceiveCmd";
            treeNode4.Tag = "OV_ZZ_ReceiveCmd";
            treeNode4.Text = "接收认证结果";
            treeNode5.Name = "OV_ZZ_RecoverCmd";
            treeNode5.Tag = "OV_ZZ_RecoverCmd";
            treeNode5.Text = "数据恢复";
            treeNode6.Name = "OV_ZZ_SearchCmd";
            treeNode6.Tag = "OV_ZZ_SearchCmd";
            treeNode6.Text = "发票查询";
            treeNode7.Name = "OV_ZZ_NetSearchCmd";
            treeNode7.Tag = "OV_ZZ_NetSearchCmd";
            treeNode7.Text = "汇总局端数据";
            treeNode8.Name = "treeNode8";
            treeNode8.Text = "增值税专用发票";
            treeNode9.Name = "OV_YS_InputByScanCmd";
            treeNode9.Tag = "OV_YS_InputByScanCmd";
            treeNode9.Text = "扫描录入";
            treeNode10.Name = "OV_YS_InputByHandCmd";
            treeNode10.Tag = "OV_YS_InputByHandCmd";
            treeNode10.Text = "手工录入";
            treeNode11.Name = "OV_YS_VerifyCmd";
            treeNode11.Tag = "OV_YS_VerifyCmd";
            treeNode11.Text = "认证";
            treeNode12.Name = "OV_YS_SearchCmd";
            treeNode12.Tag = "OV_YS_SearchCmd";
            treeNode12.Text = "发票查询";
            treeNode13.Name = "treeNode13";
            treeNode13.Text = "运输发票";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode8,
            treeNode13});
            this.treeView1.Size = new System.Drawing.Size(300, 500);
            this.treeView1.TabIndex = 10;
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // OVBootTreeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.treeView1);
            this.Name = "OVBootTreeView";
            this.Size = new System.Drawing.Size(300, 500);
            this.Load += new System.EventHandler(this.OVBootTreeView_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView treeView1;
    }
}
