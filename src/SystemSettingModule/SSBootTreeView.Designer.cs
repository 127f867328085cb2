namespace Pelbevio.eTax.SystemSettingModule
{
    partial class SSBootTreeView
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("用户管理", 1, 1);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("操作日志", 5, 5);
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("企业信息", 2, 2);
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("代理设置", 6, 6);
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("授权设置");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("修改密码", 12, 12);
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("数据备份恢复", 13, 13);
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("系统维护", 9, 9, new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7});
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("在线升级", 7, 7);
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("查看帮助");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("关于", 8, 8);
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("帮助", 9, 9, new System.Windows.Forms.TreeNode[] {
            treeNode9,
            treeNode10,
            treeNode11});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SSBootTreeView));
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.Color.White;
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Indent = 12;
            this.treeView1.ItemHeight = 18;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            treeNode1.ImageIndex = 1;
            treeNode1.Name = "节点1";
            treeNode1.SelectedImageIndex = 1;
            treeNode1.Tag = "Sys_UserCmd";
            treeNode1.Text = "用户管理";
            treeNode2.ImageIndex = 5;
            treeNode2.Name = "节点2";
            treeNode2.SelectedImageIndex = 5;
            treeNode2.Tag = "Sys_LogCmd";
            treeNode2.Text = "操作日志";
            treeNode3.ImageIndex = 2;
            treeNode3.Name = "节点0";
            treeNode3.SelectedImageIndex = 2;
            treeNode3.Tag = "Sys_CompEditCmd";
            treeNode3.Text = "企业信息";
            treeNode4.ImageIndex = 6;
            treeNode4.Name = "节点0";
            treeNode4.SelectedImageIndex = 6;
            treeNode4.Tag = "Sys_WebProxyCmd";
            treeNode4.Text = "代理设置";
            treeNode5.ImageKey = "Auth";
            treeNode5.Name = "节点1";
            treeNode5.SelectedImageKey = "Auth";
            treeNode5.Tag = "TA_ImpAuthSetCmd";
            treeNode5.Text = "授权设置";
            treeNode6.ImageIndex = 12;
            treeNode6.Name = "节点0";
            treeNode6.SelectedImageIndex = 12;
            treeNode6.Tag = "Sys_ChangePwdCmd";
            treeNode6.Text = "修改密码";
            treeNode7.ImageIndex = 13;
            treeNode7.Name = "节点0";
            treeNode7.SelectedImageIndex = 13;
            treeNode7.Text = "数据备份恢复";
            treeNode8.ImageIndex = 9;
            treeNode8.Name = "节点3";
            treeNode8.SelectedImageIndex = 9;
            treeNode8.Text = "系统维护";
            treeNode9.ImageIndex = 7;
            treeNode9.Name = "节点0";
            treeNode9.SelectedImageIndex = 7;
            treeNode9.Tag = "Sys_UpdateCmd";
            treeNode9.Text = "在线升级";
            treeNode10.ImageKey = "Help";
            treeNode10.Name = "节点0";
            treeNode10.SelectedImageKey = "Help";
            treeNode10.Tag = "Sys_HelpCmd";
            treeNode10.Text = "查看帮助";
            treeNode11.ImageIndex = 8;
            treeNode11.Name = "节点0";
            treeNode11.SelectedImageIndex = 8;
            treeNode11.Tag = "Sys_AboutCmd";
            treeNode11.Text = "关于";
            treeNode12.ImageIndex = 9;
            treeNode12.Name = "节点2";
            treeNode12.SelectedImageIndex = 9;
            treeNode12.Text = "帮助";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode8,
            treeNode12});
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(300, 500);
            this.treeView1.TabIndex = 10;
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Sys_Role.png");
            this.imageList1.Images.SetKeyName(1, "Sys_User.png");
            this.imageList1.Images.SetKeyName(2, "Sys_Comp.png");
            this.imageList1.Images.SetKeyName(3, "Sys_UserComp.png");
            this.imageList1.Images.SetKeyName(4, "Sys_DataBase.png");
            this.imageList1.Images.SetKeyName(5, "Sys_Log.png");
            this.imageList1.Images.SetKeyName(6, "Sys_Version.png");
            this.imageList1.Images.SetKeyName(7, "Sys_Update.png");
            this.imageList1.Images.SetKeyName(8, "Sys_About.png");
            this.imageList1.Images.SetKeyName(9, "NodeParentImg1.png");
            this.imageList1.Images.SetKeyName(10, "Help");
            this.imageList1.Images.SetKeyName(11, "Auth");
            this.imageList1.Images.SetKeyName(12, "Pwd");
            this.imageList1.Images.SetKeyName(13, "Backup");
            // 
            // SSBootTreeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.treeView1);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "SSBootTreeView";
            this.Size = new System.Drawing.Size(300, 500);
            this.Load += new System.EventHandler(this.SSBootTreeView_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ImageList imageList1;
    }
}
