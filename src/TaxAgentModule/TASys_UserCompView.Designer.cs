namespace Pelbevio.eTax.TaxAgentModule {
    partial class TASys_UserCompView {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.pnlParent = new System.Windows.Forms.Panel();
            this.lvComp = new System.Windows.Forms.ListView();
            this.colNSRSBH = new System.Windows.Forms.ColumnHeader();
            this.colNSRMC = new System.Windows.Forms.ColumnHeader();
            this.colUIsDefault = new System.Windows.Forms.ColumnHeader();
            this.lvUser = new System.Windows.Forms.ListView();
            this.colUName = new System.Windows.Forms.ColumnHeader();
            this.colURemark = new System.Windows.Forms.ColumnHeader();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.pnlParent.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlParent
            // 
            this.pnlParent.AutoScroll = true;
            this.pnlParent.BackColor = System.Drawing.Color.White;
            this.pnlParent.Controls.Add(this.lvComp);
            this.pnlParent.Controls.Add(this.lvUser);
            this.pnlParent.Controls.Add(this.pnlButton);
            this.pnlParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlParent.Location = new System.Drawing.Point(0, 0);
            this.pnlParent.Name = "pnlParent";
            this.pnlParent.Size = new System.Drawing.Size(800, 500);
            this.pnlParent.TabIndex = 1;
            // 
            // lvComp
            // 
            this.lvComp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNSRSBH,
            this.colNSRMC,
            this.colUIsDefault});
            this.lvComp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvComp.FullRowSelect = true;
            this.lvComp.GridLines = true;
            this.lvComp.HideSelection = false;
            this.lvComp.MultiSelect = false;
            this.lvComp.Name = "lvComp";
            this.lvComp.Size = new System.Drawing.Size(550, 460);
            this.lvComp.TabIndex = 2;
            this.lvComp.UseCompatibleStateImageBehavior = false;
            this.lvComp.View = System.Windows.Forms.View.Details;
            this.lvComp.CheckBoxes = true;
            // 
            // colNSRSBH
            // 
            this.colNSRSBH.Text = "纳税人识别号";
            this.colNSRSBH.Width = 160;
            // 
            // colNSRMC
            // 
            this.colNSRMC.Text = "纳税人名称";
            this.colNSRMC.Width = 300;
            // 
            // colUIsDefault
            // 
            this.colUIsDefault.Text = "默认";
            this.colUIsDefault.Width = 60;
            // 
            // lvUser
            // 
            this.lvUser.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colUName,
            this.colURemark});
            this.lvUser.Dock = System.Windows.Forms.DockStyle.Left;
            this.lvUser.FullRowSelect = true;
            this.lvUser.GridLines = true;
            this.lvUser.HideSelection = false;
            this.lvUser.MultiSelect = false;
            this.lvUser.Name = "lvUser";
            this.lvUser.Size = new System.Drawing.Size(250, 460);
            this.lvUser.TabIndex = 1;
            this.lvUser.UseCompatibleStateImageBehavior = false;
            this.lvUser.View = System.Windows.Forms.View.Details;
            this.lvUser.SelectedIndexChanged += new System.EventHandler(this.lvUser_SelectedIndexChanged);
            // 
            // colUName
            // 
            this.colUName.Text = "用户名";
            this.colUName.Width = 120;
            // 
            // colURemark
            // 
            this.colURemark.Text = "备注";
            this.colURemark.Width = 120;
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.btnSave);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButton.Location = new System.Drawing.Point(0, 0);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(800, 40);
            this.pnlButton.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(8, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存授权";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // TASys_UserCompView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlParent);
            this.Name = "TASys_UserCompView";
            this.Size = new System.Drawing.Size(800, 500);
            this.Load += new System.EventHandler(this.TASys_UserCompView_Load);
            this.VisibleChanged += new System.EventHandler(this.TASys_UserCompView_VisibleChanged);
            this.pnlButton.ResumeLayout(false);
            this.pnlButton.PerformLayout();
            this.pnlParent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnlParent;
        private System.Windows.Forms.ListView lvComp;
        private System.Windows.Forms.ColumnHeader colNSRSBH;
        private System.Windows.Forms.ColumnHeader colNSRMC;
        private System.Windows.Forms.ColumnHeader colUIsDefault;
        private System.Windows.Forms.ListView lvUser;
        private System.Windows.Forms.ColumnHeader colUName;
        private System.Windows.Forms.ColumnHeader colURemark;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Button btnSave;

    }
}
