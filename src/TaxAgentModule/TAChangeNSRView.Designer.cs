namespace Pelbevio.eTax.TaxAgentModule {
    partial class TAChangeNSRView {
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
            this.colCurrent = new System.Windows.Forms.ColumnHeader();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.btnChange = new System.Windows.Forms.Button();
            this.pnlParent.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlParent
            // 
            this.pnlParent.AutoScroll = true;
            this.pnlParent.BackColor = System.Drawing.Color.White;
            this.pnlParent.Controls.Add(this.lvComp);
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
            this.colCurrent});
            this.lvComp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvComp.FullRowSelect = true;
            this.lvComp.GridLines = true;
            this.lvComp.HideSelection = false;
            this.lvComp.MultiSelect = false;
            this.lvComp.Name = "lvComp";
            this.lvComp.Size = new System.Drawing.Size(800, 460);
            this.lvComp.TabIndex = 1;
            this.lvComp.UseCompatibleStateImageBehavior = false;
            this.lvComp.View = System.Windows.Forms.View.Details;
            this.lvComp.DoubleClick += new System.EventHandler(this.lvComp_DoubleClick);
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
            // colCurrent
            // 
            this.colCurrent.Text = "当前";
            this.colCurrent.Width = 60;
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.btnChange);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButton.Location = new System.Drawing.Point(0, 0);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(800, 40);
            this.pnlButton.TabIndex = 0;
            // 
            // btnChange
            // 
            this.btnChange.Location = new System.Drawing.Point(8, 8);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(75, 25);
            this.btnChange.TabIndex = 0;
            this.btnChange.Text = "切换";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // TAChangeNSRView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlParent);
            this.Name = "TAChangeNSRView";
            this.Size = new System.Drawing.Size(800, 500);
            this.Load += new System.EventHandler(this.TAChangeNSRView_Load);
            this.VisibleChanged += new System.EventHandler(this.TAChangeNSRView_VisibleChanged);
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
        private System.Windows.Forms.ColumnHeader colCurrent;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Button btnChange;

    }
}
