namespace Pelbevio.eTax.TaxService.Forms
{
    partial class frmTS_SB_Declare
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbDeclare = new System.Windows.Forms.ToolStripButton();
            this.tsbSB_Method = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblShuizhong = new System.Windows.Forms.Label();
            this.cmbShuizhong = new System.Windows.Forms.ComboBox();
            this.lblSQ = new System.Windows.Forms.Label();
            this.pnlMonthSeasonYear = new System.Windows.Forms.Panel();
            this.rbMonth = new System.Windows.Forms.RadioButton();
            this.rbSeason = new System.Windows.Forms.RadioButton();
            this.rbYear = new System.Windows.Forms.RadioButton();
            this.nudMonth1 = new System.Windows.Forms.NumericUpDown();
            this.nudMonth2 = new System.Windows.Forms.NumericUpDown();
            this.pnlcwbbxqy = new System.Windows.Forms.Panel();
            this.radioXqyReport = new System.Windows.Forms.RadioButton();
            this.radioXqyfzReport = new System.Windows.Forms.RadioButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dgvBXX = new System.Windows.Forms.DataGridView();
            this.colTS_BB_BXXBSM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsMust = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsSaved = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.dgvJCXX = new System.Windows.Forms.DataGridView();
            this.colNSRSBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dgvSHJG = new System.Windows.Forms.DataGridView();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.lblRA = new System.Windows.Forms.Label();
            this.dgvRA = new System.Windows.Forms.DataGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspbInfo = new System.Windows.Forms.ToolStripProgressBar();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonth1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonth2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvJCXX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSHJG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRA)).BeginInit();
            this.SuspendLayout();
            //
            // toolStrip1
            //
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsbDeclare, this.tsbSB_Method, this.tsbExit });
            this.toolStrip1.Name = "toolStrip1";
            this.tsbDeclare.Name = "tsbDeclare";
            this.tsbDeclare.Text = "申报";
            this.tsbDeclare.Click += new System.EventHandler(this.tsbDeclare_Click);
            this.tsbSB_Method.Name = "tsbSB_Method";
            this.tsbSB_Method.Text = "申报方式";
            this.tsbSB_Method.Click += new System.EventHandler(this.tsbSB_Method_Click);
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Text = "退出";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            //
            // pnlTop
            //
            this.pnlTop.Controls.Add(this.lblShuizhong);
            this.pnlTop.Controls.Add(this.cmbShuizhong);
            this.pnlTop.Controls.Add(this.lblSQ);
            this.pnlTop.Controls.Add(this.pnlMonthSeasonYear);
            this.pnlTop.Controls.Add(this.pnlcwbbxqy);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(640, 64);
            this.lblShuizhong.AutoSize = true;
            this.lblShuizhong.Location = new System.Drawing.Point(8, 10);
            this.lblShuizhong.Name = "lblShuizhong";
            this.lblShuizhong.Text = "税种：";
            this.cmbShuizhong.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShuizhong.Items.AddRange(new object[] {
            "营业税", "附加税费", "资源税", "房产税", "土地使用税", "土地增值税", "车船税", "车船税代收代缴", "印花税",
            "烟叶税", "耕地占用税", "契税", "文化事业建设费", "政府基金（费）-其他", "政府基金（费）-残疾人就业保障金",
            "委托代征", "代扣代缴", "所得税", "财务报表", "环保税申报表（A表）", "环保税申报表（B表）", "非税收入通用申报", "石油特别收益金申报"});
            this.cmbShuizhong.Location = new System.Drawing.Point(56, 6);
            this.cmbShuizhong.Name = "cmbShuizhong";
            this.cmbShuizhong.Size = new System.Drawing.Size(200, 20);
            this.cmbShuizhong.SelectedIndexChanged += new System.EventHandler(this.cmbShuizhong_SelectedIndexChanged);
            this.lblSQ.AutoSize = true;
            this.lblSQ.Location = new System.Drawing.Point(270, 10);
            this.lblSQ.Name = "lblSQ";
            this.pnlMonthSeasonYear.Controls.Add(this.rbMonth);
            this.pnlMonthSeasonYear.Controls.Add(this.rbSeason);
            this.pnlMonthSeasonYear.Controls.Add(this.rbYear);
            this.pnlMonthSeasonYear.Controls.Add(this.nudMonth1);
            this.pnlMonthSeasonYear.Controls.Add(this.nudMonth2);
            this.pnlMonthSeasonYear.Location = new System.Drawing.Point(8, 32);
            this.pnlMonthSeasonYear.Name = "pnlMonthSeasonYear";
            this.pnlMonthSeasonYear.Size = new System.Drawing.Size(400, 28);
            this.rbMonth.Location = new System.Drawing.Point(0, 4);
            this.rbMonth.Name = "rbMonth";
            this.rbMonth.Size = new System.Drawing.Size(50, 20);
            this.rbMonth.Text = "月";
            this.rbMonth.CheckedChanged += new System.EventHandler(this.rbMonthSeasonYear_CheckedChanged);
            this.rbSeason.Location = new System.Drawing.Point(52, 4);
            this.rbSeason.Name = "rbSeason";
            this.rbSeason.Size = new System.Drawing.Size(50, 20);
            this.rbSeason.Text = "季";
            this.rbSeason.CheckedChanged += new System.EventHandler(this.rbMonthSeasonYear_CheckedChanged);
            this.rbYear.Location = new System.Drawing.Point(104, 4);
            this.rbYear.Name = "rbYear";
            this.rbYear.Size = new System.Drawing.Size(50, 20);
            this.rbYear.Text = "年";
            this.rbYear.CheckedChanged += new System.EventHandler(this.rbMonthSeasonYear_CheckedChanged);
            this.nudMonth1.Location = new System.Drawing.Point(160, 4);
            this.nudMonth1.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.nudMonth1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMonth1.Name = "nudMonth1";
            this.nudMonth1.Size = new System.Drawing.Size(50, 21);
            this.nudMonth1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMonth1.ValueChanged += new System.EventHandler(this.nudMonth1_ValueChanged);
            this.nudMonth2.Location = new System.Drawing.Point(216, 4);
            this.nudMonth2.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.nudMonth2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMonth2.Name = "nudMonth2";
            this.nudMonth2.Size = new System.Drawing.Size(50, 21);
            this.nudMonth2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMonth2.ValueChanged += new System.EventHandler(this.nudMonth2_ValueChanged);
            this.pnlcwbbxqy.Controls.Add(this.radioXqyReport);
            this.pnlcwbbxqy.Controls.Add(this.radioXqyfzReport);
            this.pnlcwbbxqy.Location = new System.Drawing.Point(410, 32);
            this.pnlcwbbxqy.Name = "pnlcwbbxqy";
            this.pnlcwbbxqy.Size = new System.Drawing.Size(220, 28);
            this.radioXqyReport.Location = new System.Drawing.Point(0, 4);
            this.radioXqyReport.Name = "radioXqyReport";
            this.radioXqyReport.Size = new System.Drawing.Size(100, 20);
            this.radioXqyReport.Checked = true;
            this.radioXqyReport.Text = "小企业报表";
            this.radioXqyfzReport.Location = new System.Drawing.Point(104, 4);
            this.radioXqyfzReport.Name = "radioXqyfzReport";
            this.radioXqyfzReport.Size = new System.Drawing.Size(110, 20);
            this.radioXqyfzReport.Text = "小企业附注报表";
            this.radioXqyfzReport.CheckedChanged += new System.EventHandler(this.rbxqy_fz_CheckedChanged);
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabPage3.Controls.Add(this.dgvBXX);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "申报报表";
            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colTS_BB_BXXBSM, this.colIsMust, this.colIsSaved });
            this.dgvBXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.dgvBXX.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBXX_CellContentClick);
            this.dgvBXX.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);
            this.colTS_BB_BXXBSM.HeaderText = "报表";
            this.colTS_BB_BXXBSM.Name = "colTS_BB_BXXBSM";
            this.colTS_BB_BXXBSM.Width = 360;
            this.colIsMust.HeaderText = "必填";
            this.colIsMust.Name = "colIsMust";
            this.colIsSaved.HeaderText = "已保存";
            this.colIsSaved.Name = "colIsSaved";
            this.tabPage5.Controls.Add(this.dgvJCXX);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "申报基础信息";
            this.dgvJCXX.AllowUserToAddRows = false;
            this.dgvJCXX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colNSRSBH });
            this.dgvJCXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvJCXX.Name = "dgvJCXX";
            this.dgvJCXX.ReadOnly = true;
            this.dgvJCXX.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvJCXX_DataBindingComplete);
            this.colNSRSBH.DataPropertyName = "NSRSBH";
            this.colNSRSBH.HeaderText = "纳税人识别号";
            this.colNSRSBH.Name = "colNSRSBH";
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "未保存报表";
            this.tabPage2.Controls.Add(this.dgvSHJG);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "审核结果";
            this.dgvSHJG.AllowUserToAddRows = false;
            this.dgvSHJG.AutoGenerateColumns = true;
            this.dgvSHJG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSHJG.Name = "dgvSHJG";
            this.dgvSHJG.ReadOnly = true;
            this.tabPage4.Controls.Add(this.dgvRA);
            this.tabPage4.Controls.Add(this.lblRA);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "风险提示";
            this.lblRA.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRA.Name = "lblRA";
            this.dgvRA.AllowUserToAddRows = false;
            this.dgvRA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRA.Name = "dgvRA";
            this.dgvRA.ReadOnly = true;
            this.dgvRA.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvRA_DataBindingComplete);
            //
            // statusStrip1
            //
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsslInfo, this.tspbInfo });
            this.statusStrip1.Name = "statusStrip1";
            this.tsslInfo.Name = "tsslInfo";
            this.tspbInfo.Name = "tspbInfo";
            //
            // frmTS_SB_Declare
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.MinimizeBox = false;
            this.Name = "frmTS_SB_Declare";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "纳税申报";
            this.Load += new System.EventHandler(this.frmTS_SB_Declare_Load);
            this.Shown += new System.EventHandler(this.frmTS_SB_Declare_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.nudMonth1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonth2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvJCXX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSHJG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRA)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbDeclare;
        private System.Windows.Forms.ToolStripButton tsbSB_Method;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblShuizhong;
        public System.Windows.Forms.ComboBox cmbShuizhong;
        public System.Windows.Forms.Label lblSQ;
        private System.Windows.Forms.Panel pnlMonthSeasonYear;
        public System.Windows.Forms.RadioButton rbMonth;
        public System.Windows.Forms.RadioButton rbSeason;
        public System.Windows.Forms.RadioButton rbYear;
        private System.Windows.Forms.NumericUpDown nudMonth1;
        private System.Windows.Forms.NumericUpDown nudMonth2;
        public System.Windows.Forms.Panel pnlcwbbxqy;
        public System.Windows.Forms.RadioButton radioXqyReport;
        public System.Windows.Forms.RadioButton radioXqyfzReport;
        public System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage3;
        public System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTS_BB_BXXBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsMust;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsSaved;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.DataGridView dgvJCXX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNSRSBH;
        public System.Windows.Forms.TabPage tabPage1;
        public System.Windows.Forms.TabPage tabPage2;
        public System.Windows.Forms.DataGridView dgvSHJG;
        private System.Windows.Forms.TabPage tabPage4;
        public System.Windows.Forms.Label lblRA;
        private System.Windows.Forms.DataGridView dgvRA;
        private System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.ToolStripStatusLabel tsslInfo;
        public System.Windows.Forms.ToolStripProgressBar tspbInfo;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
