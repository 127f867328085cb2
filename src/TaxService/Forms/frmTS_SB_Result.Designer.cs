namespace Pelbevio.eTax.TaxService.Forms
{
    partial class frmTS_SB_Result
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.dgvBXX = new System.Windows.Forms.DataGridView();
            this.NSRSBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NSRMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SBRQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SBFS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SBBZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KKQK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbShuizhong = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlcwbbxqy = new System.Windows.Forms.Panel();
            this.rbxqy = new System.Windows.Forms.RadioButton();
            this.rbxqyfz = new System.Windows.Forms.RadioButton();
            this.pnlMonthSeasonYear = new System.Windows.Forms.Panel();
            this.rbMonth = new System.Windows.Forms.RadioButton();
            this.rbYear = new System.Windows.Forms.RadioButton();
            this.rbSeason = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmbsbbz = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbsbfs = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlYear = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.nudmonth = new System.Windows.Forms.NumericUpDown();
            this.nudYear = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlcwbbxqy.SuspendLayout();
            this.pnlMonthSeasonYear.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlYear.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudmonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYear)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSearch,
            this.toolStripButton1,
            this.toolStripLabel1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(824, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSearch
            // 
            this.tsbSearch.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._30;
            this.tsbSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Size = new System.Drawing.Size(104, 24);
            this.tsbSearch.Text = "下载申报反馈";
            this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._24;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(136, 24);
            this.toolStripButton1.Text = "查询本地申报结果  ";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.ForeColor = System.Drawing.Color.Red;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(536, 24);
            this.toolStripLabel1.Text = "客户端暂时只支持同步申报回执，不支持同步往期数据，不经客户端填写申报的数据暂时无法查看。";
            // 
            // dgvBXX
            // 
            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.AllowUserToDeleteRows = false;
            this.dgvBXX.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(227)))));
            this.dgvBXX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBXX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NSRSBH,
            this.NSRMC,
            this.SZ,
            this.SBRQ,
            this.SBFS,
            this.SBBZ,
            this.KKQK});
            this.dgvBXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBXX.Location = new System.Drawing.Point(0, 159);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.Size = new System.Drawing.Size(824, 302);
            this.dgvBXX.TabIndex = 30;
            this.dgvBXX.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBXX_CellContentClick);
            this.dgvBXX.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBXX_CellDoubleClick);
            this.dgvBXX.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);
            // 
            // NSRSBH
            // 
            this.NSRSBH.DataPropertyName = "NSRSBH";
            this.NSRSBH.HeaderText = "纳税人识别号";
            this.NSRSBH.Name = "NSRSBH";
            this.NSRSBH.ReadOnly = true;
            this.NSRSBH.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.NSRSBH.Width = 120;
            // 
            // NSRMC
            // 
            this.NSRMC.HeaderText = "纳税人名称";
            this.NSRMC.Name = "NSRMC";
            this.NSRMC.ReadOnly = true;
            this.NSRMC.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // SZ
            // 
            this.SZ.DataPropertyName = "SZ";
            this.SZ.HeaderText = "税种";
            this.SZ.Name = "SZ";
            this.SZ.ReadOnly = true;
            this.SZ.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SZ.Width = 120;
            // 
            // SBRQ
            // 
            this.SBRQ.DataPropertyName = "SBRQ";
            dataGridViewCellStyle1.Format = "G";
            dataGridViewCellStyle1.NullValue = null;
            this.SBRQ.DefaultCellStyle = dataGridViewCellStyle1;
            this.SBRQ.HeaderText = "申报时间";
            this.SBRQ.Name = "SBRQ";
            this.SBRQ.ReadOnly = true;
            this.SBRQ.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SBRQ.Width = 120;
            // 
            // SBFS
            // 
            this.SBFS.HeaderText = "申报方式";
            this.SBFS.Name = "SBFS";
            this.SBFS.ReadOnly = true;
            this.SBFS.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // SBBZ
            // 
            this.SBBZ.HeaderText = "申报状态";
            this.SBBZ.Name = "SBBZ";
            this.SBBZ.ReadOnly = true;
            this.SBBZ.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SBBZ.Width = 120;
            // 
            // KKQK
            // 
            this.KKQK.DataPropertyName = "KKJG";
            this.KKQK.HeaderText = "扣款情况";
            this.KKQK.Name = "KKQK";
            this.KKQK.ReadOnly = true;
            this.KKQK.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.KKQK.Width = 120;
            // 
            // cmbShuizhong
            // 
            this.cmbShuizhong.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShuizhong.FormattingEnabled = true;
            this.cmbShuizhong.Items.AddRange(new object[] {
            "全部",
            "增值税",
            "所得税",
            "消费税",
            "财务报表",
            "文化事业",
            "文化扣缴",
            "废弃电子"});
            this.cmbShuizhong.Location = new System.Drawing.Point(94, 7);
            this.cmbShuizhong.Name = "cmbShuizhong";
            this.cmbShuizhong.Size = new System.Drawing.Size(209, 20);
            this.cmbShuizhong.TabIndex = 41;
            this.cmbShuizhong.SelectedIndexChanged += new System.EventHandler(this.cmbShuizhong_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 40;
            this.label1.Text = "选择税种：";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.pnlcwbbxqy);
            this.panel1.Controls.Add(this.pnlMonthSeasonYear);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.cmbShuizhong);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.pnlYear);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(824, 132);
            this.panel1.TabIndex = 44;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(712, 111);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(101, 12);
            this.label7.TabIndex = 65;
            this.label7.Text = "双击查看明细信息";
            // 
            // pnlcwbbxqy
            // 
            this.pnlcwbbxqy.Controls.Add(this.rbxqy);
            this.pnlcwbbxqy.Controls.Add(this.rbxqyfz);
            this.pnlcwbbxqy.Location = new System.Drawing.Point(535, 8);
            this.pnlcwbbxqy.Name = "pnlcwbbxqy";
            this.pnlcwbbxqy.Size = new System.Drawing.Size(200, 19);
            this.pnlcwbbxqy.TabIndex = 64;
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
            // 
            // pnlMonthSeasonYear
            // 
            this.pnlMonthSeasonYear.Controls.Add(this.rbMonth);
            this.pnlMonthSeasonYear.Controls.Add(this.rbYear);
            this.pnlMonthSeasonYear.Controls.Add(this.rbSeason);
            this.pnlMonthSeasonYear.Location = new System.Drawing.Point(318, 8);
            this.pnlMonthSeasonYear.Name = "pnlMonthSeasonYear";
            this.pnlMonthSeasonYear.Size = new System.Drawing.Size(200, 19);
            this.pnlMonthSeasonYear.TabIndex = 63;
            // 
            // rbMonth
            // 
            this.rbMonth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbMonth.AutoSize = true;
            this.rbMonth.Checked = true;
            this.rbMonth.Location = new System.Drawing.Point(3, 1);
            this.rbMonth.Name = "rbMonth";
            this.rbMonth.Size = new System.Drawing.Size(47, 16);
            this.rbMonth.TabIndex = 25;
            this.rbMonth.TabStop = true;
            this.rbMonth.Text = "月报";
            this.rbMonth.UseVisualStyleBackColor = true;
            // 
            // rbYear
            // 
            this.rbYear.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.rbYear.AutoSize = true;
            this.rbYear.Location = new System.Drawing.Point(110, 1);
            this.rbYear.Name = "rbYear";
            this.rbYear.Size = new System.Drawing.Size(47, 16);
            this.rbYear.TabIndex = 27;
            this.rbYear.Text = "年报";
            this.rbYear.UseVisualStyleBackColor = true;
            // 
            // rbSeason
            // 
            this.rbSeason.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rbSeason.AutoSize = true;
            this.rbSeason.Location = new System.Drawing.Point(57, 1);
            this.rbSeason.Name = "rbSeason";
            this.rbSeason.Size = new System.Drawing.Size(47, 16);
            this.rbSeason.TabIndex = 26;
            this.rbSeason.Text = "季报";
            this.rbSeason.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cmbsbbz);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Location = new System.Drawing.Point(13, 96);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(269, 27);
            this.panel3.TabIndex = 62;
            // 
            // cmbsbbz
            // 
            this.cmbsbbz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbsbbz.FormattingEnabled = true;
            this.cmbsbbz.Items.AddRange(new object[] {
            "全部",
            "申报成功",
            "申报处理中",
            "申报失败"});
            this.cmbsbbz.Location = new System.Drawing.Point(80, 3);
            this.cmbsbbz.Name = "cmbsbbz";
            this.cmbsbbz.Size = new System.Drawing.Size(150, 20);
            this.cmbsbbz.TabIndex = 53;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 52;
            this.label4.Text = "申报状态：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmbsbfs);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Location = new System.Drawing.Point(13, 63);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(269, 27);
            this.panel2.TabIndex = 61;
            // 
            // cmbsbfs
            // 
            this.cmbsbfs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbsbfs.FormattingEnabled = true;
            this.cmbsbfs.Items.AddRange(new object[] {
            "全部",
            "网页在线申报",
            "客户端软件申报"});
            this.cmbsbfs.Location = new System.Drawing.Point(80, 3);
            this.cmbsbfs.Name = "cmbsbfs";
            this.cmbsbfs.Size = new System.Drawing.Size(150, 20);
            this.cmbsbfs.TabIndex = 53;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 52;
            this.label5.Text = "申报方式：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlYear
            // 
            this.pnlYear.Controls.Add(this.label2);
            this.pnlYear.Controls.Add(this.nudmonth);
            this.pnlYear.Controls.Add(this.nudYear);
            this.pnlYear.Controls.Add(this.label3);
            this.pnlYear.Controls.Add(this.label6);
            this.pnlYear.Location = new System.Drawing.Point(13, 30);
            this.pnlYear.Name = "pnlYear";
            this.pnlYear.Size = new System.Drawing.Size(269, 27);
            this.pnlYear.TabIndex = 59;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(236, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 58;
            this.label2.Text = "月";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudmonth
            // 
            this.nudmonth.AutoSize = true;
            this.nudmonth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudmonth.Location = new System.Drawing.Point(170, 3);
            this.nudmonth.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nudmonth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudmonth.Name = "nudmonth";
            this.nudmonth.ReadOnly = true;
            this.nudmonth.Size = new System.Drawing.Size(60, 21);
            this.nudmonth.TabIndex = 57;
            this.nudmonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudmonth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudYear
            // 
            this.nudYear.AutoSize = true;
            this.nudYear.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudYear.Location = new System.Drawing.Point(81, 3);
            this.nudYear.Maximum = new decimal(new int[] {
            2100,
            0,
            0,
            0});
            this.nudYear.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nudYear.Name = "nudYear";
            this.nudYear.ReadOnly = true;
            this.nudYear.Size = new System.Drawing.Size(60, 21);
            this.nudYear.TabIndex = 56;
            this.nudYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudYear.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 52;
            this.label3.Text = "申报时间：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(147, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 53;
            this.label6.Text = "年";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmTS_SB_Result
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(824, 461);
            this.Controls.Add(this.dgvBXX);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTS_SB_Result";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "申报记录查询";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmTS_SB_Result_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlcwbbxqy.ResumeLayout(false);
            this.pnlcwbbxqy.PerformLayout();
            this.pnlMonthSeasonYear.ResumeLayout(false);
            this.pnlMonthSeasonYear.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlYear.ResumeLayout(false);
            this.pnlYear.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudmonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYear)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSearch;
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.ComboBox cmbShuizhong;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlYear;
        private System.Windows.Forms.NumericUpDown nudYear;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ComboBox cmbsbbz;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cmbsbfs;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlcwbbxqy;
        private System.Windows.Forms.RadioButton rbxqy;
        private System.Windows.Forms.RadioButton rbxqyfz;
        private System.Windows.Forms.Panel pnlMonthSeasonYear;
        private System.Windows.Forms.RadioButton rbMonth;
        private System.Windows.Forms.RadioButton rbYear;
        private System.Windows.Forms.RadioButton rbSeason;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.NumericUpDown nudmonth;
        private System.Windows.Forms.DataGridViewTextBoxColumn NSRSBH;
        private System.Windows.Forms.DataGridViewTextBoxColumn NSRMC;
        private System.Windows.Forms.DataGridViewTextBoxColumn SZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn SBRQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn SBFS;
        private System.Windows.Forms.DataGridViewTextBoxColumn SBBZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn KKQK;
    }
}
