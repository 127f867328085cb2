namespace Pelbevio.eTax.SystemSettingModule {
    partial class Sys_LogView {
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
            this.lvLog = new System.Windows.Forms.ListView();
            this.colLogDate = new System.Windows.Forms.ColumnHeader();
            this.colUName = new System.Windows.Forms.ColumnHeader();
            this.colNSRSBH = new System.Windows.Forms.ColumnHeader();
            this.colModuleName = new System.Windows.Forms.ColumnHeader();
            this.colLogNote = new System.Windows.Forms.ColumnHeader();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.pnlParent.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlParent
            // 
            this.pnlParent.AutoScroll = true;
            this.pnlParent.BackColor = System.Drawing.Color.White;
            this.pnlParent.Controls.Add(this.lvLog);
            this.pnlParent.Controls.Add(this.pnlButton);
            this.pnlParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlParent.Location = new System.Drawing.Point(0, 0);
            this.pnlParent.Name = "pnlParent";
            this.pnlParent.Size = new System.Drawing.Size(800, 500);
            this.pnlParent.TabIndex = 1;
            // 
            // lvLog
            // 
            this.lvLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colLogDate,
            this.colUName,
            this.colNSRSBH,
            this.colModuleName,
            this.colLogNote});
            this.lvLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLog.FullRowSelect = true;
            this.lvLog.GridLines = true;
            this.lvLog.HideSelection = false;
            this.lvLog.Location = new System.Drawing.Point(0, 40);
            this.lvLog.MultiSelect = false;
            this.lvLog.Name = "lvLog";
            this.lvLog.Size = new System.Drawing.Size(800, 460);
            this.lvLog.TabIndex = 1;
            this.lvLog.UseCompatibleStateImageBehavior = false;
            this.lvLog.View = System.Windows.Forms.View.Details;
            // 
            // colLogDate
            // 
            this.colLogDate.Text = "时间";
            this.colLogDate.Width = 140;
            // 
            // colUName
            // 
            this.colUName.Text = "用户名";
            this.colUName.Width = 100;
            // 
            // colNSRSBH
            // 
            this.colNSRSBH.Text = "纳税人识别号";
            this.colNSRSBH.Width = 150;
            // 
            // colModuleName
            // 
            this.colModuleName.Text = "模块";
            this.colModuleName.Width = 100;
            // 
            // colLogNote
            // 
            this.colLogNote.Text = "操作";
            this.colLogNote.Width = 300;
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.btnRefresh);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButton.Location = new System.Drawing.Point(0, 0);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(800, 40);
            this.pnlButton.TabIndex = 0;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(8, 8);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 25);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // Sys_LogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlParent);
            this.Name = "Sys_LogView";
            this.Size = new System.Drawing.Size(800, 500);
            this.Load += new System.EventHandler(this.Sys_LogView_Load);
            this.VisibleChanged += new System.EventHandler(this.Sys_LogView_VisibleChanged);
            this.pnlButton.ResumeLayout(false);
            this.pnlParent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnlParent;
        private System.Windows.Forms.ListView lvLog;
        private System.Windows.Forms.ColumnHeader colLogDate;
        private System.Windows.Forms.ColumnHeader colUName;
        private System.Windows.Forms.ColumnHeader colNSRSBH;
        private System.Windows.Forms.ColumnHeader colModuleName;
        private System.Windows.Forms.ColumnHeader colLogNote;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Button btnRefresh;

    }
}
