namespace Pelbevio.eTax.Fpyy.Forms
{
    partial class frmFP_SKYJ
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFP_SKYJ));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbReYJ = new System.Windows.Forms.ToolStripButton();
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbAllYJ = new System.Windows.Forms.ToolStripButton();
            this.tsbSureYJ = new System.Windows.Forms.ToolStripButton();
            this.lblStart = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.cmbFPZL = new System.Windows.Forms.ComboBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cmbFPYL = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbReYJ,
            this.tsbSearch,
            this.tsbAllYJ,
            this.tsbSureYJ});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1036, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbReYJ
            // 
            this.tsbReYJ.Image = ((System.Drawing.Image)(resources.GetObject("tsbReYJ.Image")));
            this.tsbReYJ.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbReYJ.Name = "tsbReYJ";
            this.tsbReYJ.Size = new System.Drawing.Size(76, 22);
            this.tsbReYJ.Text = "重新验旧";
            this.tsbReYJ.Visible = false;
            this.tsbReYJ.Click += new System.EventHandler(this.tsbReYJ_Click);
            // 
            // tsbSearch
            // 
            this.tsbSearch.Image = global::Pelbevio.eTax.Fpyy.Forms.Properties.Resources.Search;
            this.tsbSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Size = new System.Drawing.Size(52, 22);
            this.tsbSearch.Text = "查询";
            this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
            // 
            // tsbAllYJ
            // 
            this.tsbAllYJ.Image = ((System.Drawing.Image)(resources.GetObject("tsbAllYJ.Image")));
            this.tsbAllYJ.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAllYJ.Name = "tsbAllYJ";
            this.tsbAllYJ.Size = new System.Drawing.Size(76, 22);
            this.tsbAllYJ.Text = "全部验旧";
            this.tsbAllYJ.Click += new System.EventHandler(this.tsbAllYJ_Click);
            // 
            // tsbSureYJ
            // 
            this.tsbSureYJ.Image = ((System.Drawing.Image)(resources.GetObject("tsbSureYJ.Image")));
            this.tsbSureYJ.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSureYJ.Name = "tsbSureYJ";
            this.tsbSureYJ.Size = new System.Drawing.Size(76, 22);
            this.tsbSureYJ.Text = "确认验旧";
            this.tsbSureYJ.Visible = false;
            this.tsbSureYJ.Click += new System.EventHandler(this.tsbSureYJ_Click);
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new System.Drawing.Point(23, 66);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(65, 12);
            this.lblStart.TabIndex = 1;
            this.lblStart.Text = "开票月份起";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(341, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "发票种类";
            // 
            // dtStart
            // 
            this.dtStart.CustomFormat = "yyyy-MM-dd";
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStart.Location = new System.Drawing.Point(100, 62);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(165, 21);
            this.dtStart.TabIndex = 2;
            // 
            // cmbFPZL
            // 
            this.cmbFPZL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFPZL.FormattingEnabled = true;
            this.cmbFPZL.Items.AddRange(new object[] {
            "增值税普通发票",
            "增值税专用发票",
            "增值税电子发票",
            "机动车发票",
            "通行费",
            "06 2016版增值税普通发票（一联卷式·57mm*177.8mm）",
            "07 2016版增值税普通发票（一联卷式·57mm*177.8mm）"});
            this.cmbFPZL.Location = new System.Drawing.Point(418, 17);
            this.cmbFPZL.Name = "cmbFPZL";
            this.cmbFPZL.Size = new System.Drawing.Size(289, 20);
            this.cmbFPZL.TabIndex = 3;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.cmbFPYL);
            this.splitContainer1.Panel1.Controls.Add(this.lblStart);
            this.splitContainer1.Panel1.Controls.Add(this.cmbFPZL);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.dtStart);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.fpSpread1);
            this.splitContainer1.Size = new System.Drawing.Size(1036, 404);
            this.splitContainer1.SplitterDistance = 101;
            this.splitContainer1.TabIndex = 5;
            // 
            // cmbFPYL
            // 
            this.cmbFPYL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFPYL.FormattingEnabled = true;
            this.cmbFPYL.Items.AddRange(new object[] {
            "大于10000张",
            "小于10000张"});
            this.cmbFPYL.Location = new System.Drawing.Point(100, 18);
            this.cmbFPYL.Name = "cmbFPYL";
            this.cmbFPYL.Size = new System.Drawing.Size(165, 20);
            this.cmbFPYL.TabIndex = 4;
            this.cmbFPYL.SelectedIndexChanged += new System.EventHandler(this.cmbFPYL_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(23, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "月发票用量";
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = global::Pelbevio.eTax.Fpyy.Forms.Properties.Resources.String;
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(1036, 299);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellDoubleClick);
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // frmFP_SKYJ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1036, 429);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.MinimizeBox = false;
            this.Name = "frmFP_SKYJ";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "税控发票验旧";
            this.Load += new System.EventHandler(this.frmFP_SKYJ_Load);
            this.Shown += new System.EventHandler(this.frmFP_SKYJ_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSureYJ;
        private System.Windows.Forms.ToolStripButton tsbReYJ;
        private System.Windows.Forms.ToolStripButton tsbSearch;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtStart;
        private System.Windows.Forms.ComboBox cmbFPZL;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ToolStripButton tsbAllYJ;
        private System.Windows.Forms.ComboBox cmbFPYL;
        private System.Windows.Forms.Label label4;
    }
}
