namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmOD_SB_ResetState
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cmbShuizhong = new System.Windows.Forms.ComboBox();
            this.rbYear = new System.Windows.Forms.RadioButton();
            this.rbSeason = new System.Windows.Forms.RadioButton();
            this.rbMonth = new System.Windows.Forms.RadioButton();
            this.pnlMonthSeasonYear = new System.Windows.Forms.Panel();
            this.lblSQ = new System.Windows.Forms.Label();
            this.pnlcwbbxqy = new System.Windows.Forms.Panel();
            this.rbxqy = new System.Windows.Forms.RadioButton();
            this.rbxqyfz = new System.Windows.Forms.RadioButton();
            this.tsbModify = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.pnlMonthSeasonYear.SuspendLayout();
            this.pnlcwbbxqy.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(77, 122);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "选择税种：";
            // 
            // cmbShuizhong
            // 
            this.cmbShuizhong.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShuizhong.FormattingEnabled = true;
            this.cmbShuizhong.Items.AddRange(new object[] {
            "增值税",
            "增值税预缴税款",
            "所得税",
            "固定资产加速折旧",
            "分支机构年报",
            "消费税成品油",
            "消费税烟类",
            "消费税卷烟批发",
            "消费税小汽车",
            "消费税涂料",
            "消费税酒及酒精",
            "消费税电池",
            "消费税其他",
            "财务报表",
            "文化事业",
            "文化扣缴",
            "废弃电子",
            "重点税源",
            "委托代征",
            "关联业务往来报告表",
            "扣缴储蓄存款利息所得个人所得税",
            "非居民企业（据实申报）季度申报",
            "非居民企业（据实申报）年度申报",
            "非居民企业（核定征收）季度申报",
            "非居民企业（核定征收）年度申报",
            "中华人民共和国企业清算所得税",
            "附加税费",
            "印花税",
            "车船税代扣代缴",
            "环保税B类"});
            this.cmbShuizhong.Location = new System.Drawing.Point(136, 118);
            this.cmbShuizhong.Name = "cmbShuizhong";
            this.cmbShuizhong.Size = new System.Drawing.Size(166, 20);
            this.cmbShuizhong.TabIndex = 1;
            this.cmbShuizhong.SelectedIndexChanged += new System.EventHandler(this.cmbShuizhong_SelectedIndexChanged);
            // 
            // rbYear
            // 
            this.rbYear.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbYear.AutoSize = true;
            this.rbYear.Location = new System.Drawing.Point(110, 2);
            this.rbYear.Name = "rbYear";
            this.rbYear.Size = new System.Drawing.Size(47, 16);
            this.rbYear.TabIndex = 37;
            this.rbYear.Text = "年报";
            this.rbYear.UseVisualStyleBackColor = true;
            this.rbYear.CheckedChanged += new System.EventHandler(this.rbMonthSeasonYear_CheckedChanged);
            // 
            // rbSeason
            // 
            this.rbSeason.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbSeason.AutoSize = true;
            this.rbSeason.Location = new System.Drawing.Point(57, 2);
            this.rbSeason.Name = "rbSeason";
            this.rbSeason.Size = new System.Drawing.Size(47, 16);
            this.rbSeason.TabIndex = 36;
            this.rbSeason.Text = "季报";
            this.rbSeason.UseVisualStyleBackColor = true;
            this.rbSeason.CheckedChanged += new System.EventHandler(this.rbMonthSeasonYear_CheckedChanged);
            // 
            // rbMonth
            // 
            this.rbMonth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbMonth.AutoSize = true;
            this.rbMonth.Checked = true;
            this.rbMonth.Location = new System.Drawing.Point(3, 2);
            this.rbMonth.Name = "rbMonth";
            this.rbMonth.Size = new System.Drawing.Size(47, 16);
            this.rbMonth.TabIndex = 35;
            this.rbMonth.TabStop = true;
            this.rbMonth.Text = "月报";
            this.rbMonth.UseVisualStyleBackColor = true;
            this.rbMonth.CheckedChanged += new System.EventHandler(this.rbMonthSeasonYear_CheckedChanged);
            // 
            // pnlMonthSeasonYear
            // 
            this.pnlMonthSeasonYear.Controls.Add(this.rbMonth);
            this.pnlMonthSeasonYear.Controls.Add(this.rbYear);
            this.pnlMonthSeasonYear.Controls.Add(this.rbSeason);
            this.pnlMonthSeasonYear.Location = new System.Drawing.Point(304, 118);
            this.pnlMonthSeasonYear.Name = "pnlMonthSeasonYear";
            this.pnlMonthSeasonYear.Size = new System.Drawing.Size(112, 20);
            this.pnlMonthSeasonYear.TabIndex = 38;
            // 
            // lblSQ
            // 
            this.lblSQ.AutoSize = true;
            this.lblSQ.Location = new System.Drawing.Point(77, 151);
            this.lblSQ.Name = "lblSQ";
            this.lblSQ.Size = new System.Drawing.Size(65, 12);
            this.lblSQ.TabIndex = 39;
            this.lblSQ.Text = "所属税期：";
            // 
            // pnlcwbbxqy
            // 
            this.pnlcwbbxqy.Controls.Add(this.rbxqy);
            this.pnlcwbbxqy.Controls.Add(this.rbxqyfz);
            this.pnlcwbbxqy.Location = new System.Drawing.Point(304, 151);
            this.pnlcwbbxqy.Name = "pnlcwbbxqy";
            this.pnlcwbbxqy.Size = new System.Drawing.Size(200, 19);
            this.pnlcwbbxqy.TabIndex = 40;
            // 
            // rbxqy
            // 
            this.rbxqy.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbxqy.AutoSize = true;
            this.rbxqy.Checked = true;
            this.rbxqy.Location = new System.Drawing.Point(3, 1);
            this.rbxqy.Name = "rbxqy";
            this.rbxqy.Size = new System.Drawing.Size(59, 16);
            this.rbxqy.TabIndex = 25;
            this.rbxqy.TabStop = true;
            this.rbxqy.Text = "小企业";
            this.rbxqy.UseVisualStyleBackColor = true;
            this.rbxqy.CheckedChanged += new System.EventHandler(this.rbxqy_fz_CheckedChanged);
            // 
            // rbxqyfz
            // 
            this.rbxqyfz.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rbxqyfz.AutoSize = true;
            this.rbxqyfz.Location = new System.Drawing.Point(71, 1);
            this.rbxqyfz.Name = "rbxqyfz";
            this.rbxqyfz.Size = new System.Drawing.Size(83, 16);
            this.rbxqyfz.TabIndex = 26;
            this.rbxqyfz.Text = "小企业附注";
            this.rbxqyfz.UseVisualStyleBackColor = true;
            this.rbxqyfz.CheckedChanged += new System.EventHandler(this.rbxqy_fz_CheckedChanged);
            // 
            // tsbModify
            // 
            this.tsbModify.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._32;
            this.tsbModify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbModify.Name = "tsbModify";
            this.tsbModify.Size = new System.Drawing.Size(64, 24);
            this.tsbModify.Text = "重置  ";
            this.tsbModify.Click += new System.EventHandler(this.tsbModify_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._12;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(64, 24);
            this.toolStripButton1.Text = "退出  ";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbModify,
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(484, 27);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // frmOD_SB_ResetState
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(484, 266);
            this.Controls.Add(this.pnlcwbbxqy);
            this.Controls.Add(this.lblSQ);
            this.Controls.Add(this.pnlMonthSeasonYear);
            this.Controls.Add(this.cmbShuizhong);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(500, 304);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 304);
            this.Name = "frmOD_SB_ResetState";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmOD_SB_ResetState";
            this.Load += new System.EventHandler(this.frmOD_SB_ResetState_Load);
            this.pnlMonthSeasonYear.ResumeLayout(false);
            this.pnlMonthSeasonYear.PerformLayout();
            this.pnlcwbbxqy.ResumeLayout(false);
            this.pnlcwbbxqy.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbShuizhong;
        private System.Windows.Forms.RadioButton rbYear;
        private System.Windows.Forms.RadioButton rbSeason;
        private System.Windows.Forms.RadioButton rbMonth;
        private System.Windows.Forms.Panel pnlMonthSeasonYear;
        private System.Windows.Forms.Panel pnlcwbbxqy;
        private System.Windows.Forms.RadioButton rbxqy;
        private System.Windows.Forms.RadioButton rbxqyfz;
        private System.Windows.Forms.ToolStripButton tsbModify;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Label lblSQ;
    }
}
