namespace Pelbevio.eTax.FoundationInfomationModule
{
    partial class FIBootTree2View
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
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("登记信息");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("税费种认定信息");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("减免信息");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("预缴信息");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("发票库存信息");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("资格认定信息");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("基础信息", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6});
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("办理进度查询");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("通知提醒");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("税务登记信息查询");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("变更登记信息查询");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("所得税核定信息查询");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("票种核定信息查询");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("税种核定查询");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("缴款信息查询");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("完税证明开具");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("完税证明查询");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("完税证明查验");
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("申报信息查询");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("责令限期改正查询");
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("责令限期缴纳查询");
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("个体工商户核定定额信息查询");
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("企业所得税核定信息查询");
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("历史办税查询");
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("涉税查询", new System.Windows.Forms.TreeNode[] {
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode13,
            treeNode14,
            treeNode15,
            treeNode16,
            treeNode17,
            treeNode18,
            treeNode19,
            treeNode20,
            treeNode21,
            treeNode22,
            treeNode23,
            treeNode24});
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("跨区域涉税事项查询");
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("欠税信息查询");
            System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode("纳税人信用状态查询");
            System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode("涉税中介机构明细查询");
            System.Windows.Forms.TreeNode treeNode30 = new System.Windows.Forms.TreeNode("网页查询", new System.Windows.Forms.TreeNode[] {
            treeNode26,
            treeNode27,
            treeNode28,
            treeNode29});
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
            treeNode1.Name = "FI_DJXXCmd";
            treeNode1.Tag = "FI_DJXXCmd";
            treeNode1.Text = "登记信息";
            treeNode2.Name = "FI_SFZRDCmd";
            treeNode2.Tag = "FI_SFZRDCmd";
            treeNode2.Text = "税费种认定信息";
            treeNode3.Name = "FI_JMInfoCmd";
            treeNode3.Tag = "FI_JMInfoCmd";
            treeNode3.Text = "减免信息";
            treeNode4.Name = "FI_YJInfoCmd";
            treeNode4.Tag = "FI_YJInfoCmd";
            treeNode4.Text = "预缴信息";
            treeNode5.Name = "FI_FpStockCmd";
            treeNode5.Tag = "FI_FpStockCmd";
            treeNode5.Text = "发票库存信息";
            treeNode6.Name = "FI_ZGRDCmd";
            treeNode6.Tag = "FI_ZGRDCmd";
            treeNode6.Text = "资格认定信息";
            treeNode7.Name = "treeNode7";
            treeNode7.Text = "基础信息";
            treeNode8.Name = "TM_ProgressQueryCmd";
            treeNode8.Tag = "TM_ProgressQueryCmd";
            treeNode8.Text = "办理进度查询";
            treeNode9.Name = "TM_NoticeQueryCmd";
            treeNode9.Tag = "TM_NoticeQueryCmd";
            treeNode9.Text = "通知提醒";
            treeNode10.Name = "TM_CX_SWDJXXCmd";
            treeNode10.Tag = "TM_CX_SWDJXXCmd";
            treeNode10.Text = "税务登记信息查询";
            treeNode11.Name = "TM_CX_BGDJXXCmd";
            treeNode11.Tag = "TM_CX_BGDJXXCmd";
            treeNode11.Text = "变更登记信息查询";
            treeNode12.Name = "TM_CX_SDSHDCmd";
            treeNode12.Tag = "TM_CX_SDSHDCmd";
            treeNode12.Text = "所得税核定信息查询";
            treeNode13.Name = "TM_CX_PZHDCmd";
            treeNode13.Tag = "TM_CX_PZHDCmd";
            treeNode13.Text = "票种核定信息查询";
            treeNode14.Name = "TM_CX_SZHDCmd";
            treeNode14.Tag = "TM_CX_SZHDCmd";
            treeNode14.Text = "税种核定查询";
            treeNode15.Name = "TM_CX_JKXXCmd";
            treeNode15.Tag = "TM_CX_JKXXCmd";
            treeNode15.Text = "缴款信息查询";
            treeNode16.Name = "TM_CX_WKWSZCmd";
            treeNode16.Tag = "TM_CX_WKWSZCmd";
            treeNode16.Text = "完税证明开具";
            treeNode17.Name = "TM_CX_WKWSZCXCmd";
            treeNode17.Tag = "TM_CX_WKWSZCXCmd";
            treeNode17.Text = "完税证明查询";
            treeNode18.Name = "TM_CX_WKWSZCYCmd";
            treeNode18.Tag = "TM_CX_WKWSZCYCmd";
            treeNode18.Text = "完税证明查验";
            treeNode19.Name = "TM_CX_SBXXCmd";
            treeNode19.Tag = "TM_CX_SBXXCmd";
            treeNode19.Text = "申报信息查询";
            treeNode20.Name = "TM_CX_ZLXQGZCmd";
            treeNode20.Tag = "TM_CX_ZLXQGZCmd";
            treeNode20.Text = "责令限期改正查询";
            treeNode21.Name = "TM_CX_ZLXQJNCmd";
            treeNode21.Tag = "TM_CX_ZLXQJNCmd";
            treeNode21.Text = "责令限期缴纳查询";
            treeNode22.Name = "TM_CX_GTHHDXXCmd";
            treeNode22.Tag = "TM_CX_GTHHDXXCmd";
            treeNode22.Text = "个体工商户核定定额信息查询";
            treeNode23.Name = "TM_CX_QYSDSXXCXCmd";
            treeNode23.Tag = "TM_CX_QYSDSXXCXCmd";
            treeNode23.Text = "企业所得税核定信息查询";
            treeNode24.Name = "TM_LSBSCXCmd";
            treeNode24.Tag = "TM_LSBSCXCmd";
            treeNode24.Text = "历史办税查询";
            treeNode25.Name = "treeNode25";
            treeNode25.Text = "涉税查询";
            treeNode26.Name = "TM_KQYSSSX_KQYSSSXCmd";
            treeNode26.Tag = "TM_KQYSSSX_KQYSSSXCmd";
            treeNode26.Text = "跨区域涉税事项查询";
            treeNode27.Name = "TM_CX_QKXXCmd";
            treeNode27.Tag = "TM_CX_QKXXCmd";
            treeNode27.Text = "欠税信息查询";
            treeNode28.Name = "TM_CX_NSRXXZTCXCmd";
            treeNode28.Tag = "TM_CX_NSRXXZTCXCmd";
            treeNode28.Text = "纳税人信用状态查询";
            treeNode29.Name = "TM_CX_NSZJXXMXCXCmd";
            treeNode29.Tag = "TM_CX_NSZJXXMXCXCmd";
            treeNode29.Text = "涉税中介机构明细查询";
            treeNode30.Name = "treeNode30";
            treeNode30.Text = "网页查询";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode7,
            treeNode25,
            treeNode30});
            this.treeView1.Size = new System.Drawing.Size(300, 500);
            this.treeView1.TabIndex = 10;
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // FIBootTree2View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.treeView1);
            this.Name = "FIBootTree2View";
            this.Size = new System.Drawing.Size(300, 500);
            this.Load += new System.EventHandler(this.FIBootTree2View_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView treeView1;
    }
}
