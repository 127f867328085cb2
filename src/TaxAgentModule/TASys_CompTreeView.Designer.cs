namespace Pelbevio.eTax.TaxAgentModule {
    partial class TASys_CompTreeView {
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
            this.tvComp = new System.Windows.Forms.TreeView();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.btnAddTop = new System.Windows.Forms.Button();
            this.btnAddChild = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.pnlParent.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlParent
            // 
            this.pnlParent.AutoScroll = true;
            this.pnlParent.BackColor = System.Drawing.Color.White;
            this.pnlParent.Controls.Add(this.lvComp);
            this.pnlParent.Controls.Add(this.tvComp);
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
            this.colNSRMC});
            this.lvComp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvComp.FullRowSelect = true;
            this.lvComp.GridLines = true;
            this.lvComp.HideSelection = false;
            this.lvComp.MultiSelect = false;
            this.lvComp.Name = "lvComp";
            this.lvComp.Size = new System.Drawing.Size(500, 460);
            this.lvComp.TabIndex = 2;
            this.lvComp.UseCompatibleStateImageBehavior = false;
            this.lvComp.View = System.Windows.Forms.View.Details;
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
            // tvComp
            // 
            this.tvComp.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvComp.HideSelection = false;
            this.tvComp.Name = "tvComp";
            this.tvComp.Size = new System.Drawing.Size(300, 460);
            this.tvComp.TabIndex = 1;
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.btnAddTop);
            this.pnlButton.Controls.Add(this.btnAddChild);
            this.pnlButton.Controls.Add(this.btnRemove);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButton.Location = new System.Drawing.Point(0, 0);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(800, 40);
            this.pnlButton.TabIndex = 0;
            // 
            // btnAddTop
            // 
            this.btnAddTop.Location = new System.Drawing.Point(8, 8);
            this.btnAddTop.Name = "btnAddTop";
            this.btnAddTop.Size = new System.Drawing.Size(75, 25);
            this.btnAddTop.TabIndex = 0;
            this.btnAddTop.Text = "新建分组";
            this.btnAddTop.UseVisualStyleBackColor = true;
            this.btnAddTop.Click += new System.EventHandler(this.btnAddTop_Click);
            // 
            // btnAddChild
            // 
            this.btnAddChild.Location = new System.Drawing.Point(92, 8);
            this.btnAddChild.Name = "btnAddChild";
            this.btnAddChild.Size = new System.Drawing.Size(87, 25);
            this.btnAddChild.TabIndex = 1;
            this.btnAddChild.Text = "加入所选分组";
            this.btnAddChild.UseVisualStyleBackColor = true;
            this.btnAddChild.Click += new System.EventHandler(this.btnAddChild_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(188, 8);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 25);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.Text = "移出分组";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // TASys_CompTreeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlParent);
            this.Name = "TASys_CompTreeView";
            this.Size = new System.Drawing.Size(800, 500);
            this.Load += new System.EventHandler(this.TASys_CompTreeView_Load);
            this.VisibleChanged += new System.EventHandler(this.TASys_CompTreeView_VisibleChanged);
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
        private System.Windows.Forms.TreeView tvComp;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Button btnAddTop;
        private System.Windows.Forms.Button btnAddChild;
        private System.Windows.Forms.Button btnRemove;

    }
}
