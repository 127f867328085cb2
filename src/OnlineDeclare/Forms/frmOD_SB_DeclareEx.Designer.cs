namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmOD_SB_DeclareEx
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbDeclare = new System.Windows.Forms.ToolStripButton();
            this.tsbSB_Method = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbShuizhong = new System.Windows.Forms.ComboBox();
            this.lblSQ = new System.Windows.Forms.Label();
            this.pnlMonthSeasonYear = new System.Windows.Forms.Panel();
            this.rbMonth = new System.Windows.Forms.RadioButton();
            this.rbSeason = new System.Windows.Forms.RadioButton();
            this.rbYear = new System.Windows.Forms.RadioButton();
            this.pnlcwbbxqy = new System.Windows.Forms.Panel();
            this.rbxqy = new System.Windows.Forms.RadioButton();
            this.rbxqyfz = new System.Windows.Forms.RadioButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dgvBXX = new System.Windows.Forms.DataGridView();
            this.colOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOD_BB_BXXBSM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsMust = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsSaved = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgvJCXX = new System.Windows.Forms.DataGridView();
            this.colNSRMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNSRSBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dgvSHJG = new System.Windows.Forms.DataGridView();
            this.colResultBSM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultLC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultSHGX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultGZMS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.lblRA = new System.Windows.Forms.Label();
            this.dgvRA = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspbInfo = new System.Windows.Forms.ToolStripProgressBar();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvJCXX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSHJG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRA)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            //
            // toolStrip1
            //
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsbDeclare, this.tsbSB_Method, this.tsbExit });
            this.toolStrip1.Name = "toolStrip1";
            this.tsbDeclare.Name = "tsbDeclare";
            this.tsbDeclare.Text = "申报";
            this.tsbSB_Method.Name = "tsbSB_Method";
            this.tsbSB_Method.Text = "申报方式";
            this.tsbSB_Method.Visible = false;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Text = "退出";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            //
            // panel1
            //
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cmbShuizhong);
            this.panel1.Controls.Add(this.lblSQ);
            this.panel1.Controls.Add(this.pnlMonthSeasonYear);
            this.panel1.Controls.Add(this.pnlcwbbxqy);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(720, 64);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 10);
            this.label1.Name = "label1";
            this.label1.Text = "税种：";
            this.cmbShuizhong.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShuizhong.Items.AddRange(new object[] {
            "增值税", "增值税预缴税款", "所得税", "固定资产加速折旧", "消费税成品油", "消费税烟类", "消费税卷烟批发", "消费税小汽车", "消费税涂料", "消费税酒及酒精", "消费税电池", "消费税其他", "财务报表", "文化事业", "文化扣缴", "废弃电子", "分支机构年报", "重点税源", "委托代征", "关联业务往来报告表", "扣缴企业所得税报告表", "非居民企业（据实申报）季度申报", "非居民企业（核定征收）季度申报", "非居民企业（据实申报）年度申报", "非居民企业（核定征收）年度申报", "中华人民共和国企业清算所得税", "扣缴储蓄存款利息所得个人所得税"});
            this.cmbShuizhong.Location = new System.Drawing.Point(56, 6);
            this.cmbShuizhong.Name = "cmbShuizhong";
            this.cmbShuizhong.Size = new System.Drawing.Size(240, 20);
            this.lblSQ.AutoSize = true;
            this.lblSQ.Location = new System.Drawing.Point(310, 10);
            this.lblSQ.Name = "lblSQ";
            this.pnlMonthSeasonYear.Controls.Add(this.rbMonth);
            this.pnlMonthSeasonYear.Controls.Add(this.rbSeason);
            this.pnlMonthSeasonYear.Controls.Add(this.rbYear);
            this.pnlMonthSeasonYear.Location = new System.Drawing.Point(8, 32);
            this.pnlMonthSeasonYear.Name = "pnlMonthSeasonYear";
            this.pnlMonthSeasonYear.Size = new System.Drawing.Size(200, 28);
            this.rbMonth.Location = new System.Drawing.Point(0, 4);
            this.rbMonth.Name = "rbMonth";
            this.rbMonth.Size = new System.Drawing.Size(60, 20);
            this.rbMonth.Text = "月报";
            this.rbSeason.Location = new System.Drawing.Point(64, 4);
            this.rbSeason.Name = "rbSeason";
            this.rbSeason.Size = new System.Drawing.Size(60, 20);
            this.rbSeason.Text = "季报";
            this.rbYear.Location = new System.Drawing.Point(128, 4);
            this.rbYear.Name = "rbYear";
            this.rbYear.Size = new System.Drawing.Size(60, 20);
            this.rbYear.Text = "年报";
            this.pnlcwbbxqy.Controls.Add(this.rbxqy);
            this.pnlcwbbxqy.Controls.Add(this.rbxqyfz);
            this.pnlcwbbxqy.Location = new System.Drawing.Point(220, 32);
            this.pnlcwbbxqy.Name = "pnlcwbbxqy";
            this.pnlcwbbxqy.Size = new System.Drawing.Size(240, 28);
            this.rbxqy.Location = new System.Drawing.Point(0, 4);
            this.rbxqy.Name = "rbxqy";
            this.rbxqy.Size = new System.Drawing.Size(100, 20);
            this.rbxqy.Text = "小企业报表";
            this.rbxqyfz.Location = new System.Drawing.Point(104, 4);
            this.rbxqyfz.Name = "rbxqyfz";
            this.rbxqyfz.Size = new System.Drawing.Size(120, 20);
            this.rbxqyfz.Text = "小企业附注报表";
            //
            // splitContainer1
            //
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel2Collapsed = true;
            this.splitContainer1.SplitterDistance = 300;
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabPage3.Controls.Add(this.dgvBXX);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "申报报表";
            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colOrderNo, this.colOD_BB_BXXBSM, this.colIsMust, this.colIsSaved });
            this.dgvBXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.colOrderNo.DataPropertyName = "OrderNo";
            this.colOrderNo.HeaderText = "序号";
            this.colOrderNo.Name = "colOrderNo";
            this.colOD_BB_BXXBSM.HeaderText = "报表";
            this.colOD_BB_BXXBSM.Name = "colOD_BB_BXXBSM";
            this.colOD_BB_BXXBSM.Width = 360;
            this.colIsMust.DataPropertyName = "IsMust";
            this.colIsMust.HeaderText = "必报";
            this.colIsMust.Name = "colIsMust";
            this.colIsSaved.DataPropertyName = "IsSaved";
            this.colIsSaved.HeaderText = "已保存";
            this.colIsSaved.Name = "colIsSaved";
            this.tabPage1.Controls.Add(this.dgvJCXX);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "申报基础信息";
            this.dgvJCXX.AllowUserToAddRows = false;
            this.dgvJCXX.AutoGenerateColumns = false;
            this.dgvJCXX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colNSRMC, this.colNSRSBH });
            this.dgvJCXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvJCXX.Name = "dgvJCXX";
            this.dgvJCXX.ReadOnly = true;
            this.colNSRMC.DataPropertyName = "Name";
            this.colNSRMC.HeaderText = "项目";
            this.colNSRMC.Name = "colNSRMC";
            this.colNSRMC.Width = 200;
            this.colNSRSBH.DataPropertyName = "Value";
            this.colNSRSBH.HeaderText = "内容";
            this.colNSRSBH.Name = "colNSRSBH";
            this.colNSRSBH.Width = 360;
            this.tabPage2.Controls.Add(this.dgvSHJG);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "审核结果";
            this.dgvSHJG.AllowUserToAddRows = false;
            this.dgvSHJG.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colResultBSM, this.colResultLC, this.colResultSHGX, this.colResultGZMS });
            this.dgvSHJG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSHJG.Name = "dgvSHJG";
            this.dgvSHJG.ReadOnly = true;
            this.colResultBSM.DataPropertyName = "BSM";
            this.colResultBSM.HeaderText = "报表";
            this.colResultBSM.Name = "colResultBSM";
            this.colResultBSM.Width = 200;
            this.colResultLC.DataPropertyName = "LC";
            this.colResultLC.HeaderText = "栏次";
            this.colResultLC.Name = "colResultLC";
            this.colResultSHGX.DataPropertyName = "SHGX";
            this.colResultSHGX.HeaderText = "审核关系";
            this.colResultSHGX.Name = "colResultSHGX";
            this.colResultSHGX.Width = 200;
            this.colResultGZMS.DataPropertyName = "GZMS";
            this.colResultGZMS.HeaderText = "规则描述";
            this.colResultGZMS.Name = "colResultGZMS";
            this.colResultGZMS.Width = 300;
            this.tabPage4.Controls.Add(this.dgvRA);
            this.tabPage4.Controls.Add(this.lblRA);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "风险提示";
            this.lblRA.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRA.Name = "lblRA";
            this.dgvRA.AllowUserToAddRows = false;
            this.dgvRA.AutoGenerateColumns = false;
            this.dgvRA.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn1, this.dataGridViewTextBoxColumn2, this.colResult });
            this.dgvRA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRA.Name = "dgvRA";
            this.dgvRA.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Name";
            this.dataGridViewTextBoxColumn1.HeaderText = "指标";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 300;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Value";
            this.dataGridViewTextBoxColumn2.HeaderText = "值";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.colResult.DataPropertyName = "Result";
            this.colResult.HeaderText = "结果";
            this.colResult.Name = "colResult";
            //
            // statusStrip1
            //
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsslInfo, this.tspbInfo });
            this.statusStrip1.Name = "statusStrip1";
            this.tsslInfo.Name = "tsslInfo";
            this.tspbInfo.Name = "tspbInfo";
            //
            // frmOD_SB_DeclareEx
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 460);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.MinimizeBox = false;
            this.Name = "frmOD_SB_DeclareEx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "纳税申报";
            this.Load += new System.EventHandler(this.frmOD_SB_DeclareEx_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvJCXX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSHJG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRA)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
