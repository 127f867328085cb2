namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmTW_OD_BB_Query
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTW_OD_BB_Query));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.dgvBXX = new System.Windows.Forms.DataGridView();
            this.NSRSBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NSRMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SBRQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SBFS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SBBZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KKQK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtNSR = new System.Windows.Forms.TextBox();
            this.btnSelComp = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlYear = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.nudmonth = new System.Windows.Forms.NumericUpDown();
            this.nudYear = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlYear.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudmonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSearch,
            this.toolStripLabel1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(792, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSearch
            // 
            this.tsbSearch.Image = ((System.Drawing.Image)(resources.GetObject("tsbSearch.Image")));
            this.tsbSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Size = new System.Drawing.Size(65, 24);
            this.tsbSearch.Text = "查询  ";
            this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.ForeColor = System.Drawing.Color.Red;
            this.toolStripLabel1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(77, 24);
            this.toolStripLabel1.Text = "双击查看报表";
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
            this.dgvBXX.Location = new System.Drawing.Point(0, 0);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.Size = new System.Drawing.Size(792, 409);
            this.dgvBXX.TabIndex = 30;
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
            this.NSRMC.Width = 200;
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
            // panel1
            // 
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.pnlYear);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(792, 33);
            this.panel1.TabIndex = 44;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.txtNSR);
            this.panel4.Controls.Add(this.btnSelComp);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Location = new System.Drawing.Point(278, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(400, 27);
            this.panel4.TabIndex = 66;
            // 
            // txtNSR
            // 
            this.txtNSR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtNSR.Location = new System.Drawing.Point(80, 3);
            this.txtNSR.Name = "txtNSR";
            this.txtNSR.ReadOnly = true;
            this.txtNSR.Size = new System.Drawing.Size(251, 21);
            this.txtNSR.TabIndex = 55;
            // 
            // btnSelComp
            // 
            this.btnSelComp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelComp.Location = new System.Drawing.Point(337, 2);
            this.btnSelComp.Name = "btnSelComp";
            this.btnSelComp.Size = new System.Drawing.Size(60, 23);
            this.btnSelComp.TabIndex = 54;
            this.btnSelComp.Text = "选择...";
            this.btnSelComp.UseVisualStyleBackColor = true;
            this.btnSelComp.Click += new System.EventHandler(this.btnSelComp_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 12);
            this.label8.TabIndex = 52;
            this.label8.Text = "纳税人信息：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlYear
            // 
            this.pnlYear.Controls.Add(this.label2);
            this.pnlYear.Controls.Add(this.nudmonth);
            this.pnlYear.Controls.Add(this.nudYear);
            this.pnlYear.Controls.Add(this.label3);
            this.pnlYear.Controls.Add(this.label6);
            this.pnlYear.Location = new System.Drawing.Point(3, 3);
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
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 27);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgvBXX);
            this.splitContainer1.Size = new System.Drawing.Size(792, 446);
            this.splitContainer1.SplitterDistance = 33;
            this.splitContainer1.TabIndex = 45;
            // 
            // frmTW_OD_BB_Query
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(792, 473);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTW_OD_BB_Query";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "申报报表查询";
            this.Load += new System.EventHandler(this.frmTW_OD_BB_Query_Load);
            this.Shown += new System.EventHandler(this.frmTW_OD_BB_Query_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pnlYear.ResumeLayout(false);
            this.pnlYear.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudmonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYear)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSearch;
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlYear;
        private System.Windows.Forms.NumericUpDown nudYear;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudmonth;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox txtNSR;
        private System.Windows.Forms.Button btnSelComp;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn NSRSBH;
        private System.Windows.Forms.DataGridViewTextBoxColumn NSRMC;
        private System.Windows.Forms.DataGridViewTextBoxColumn SZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn SBRQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn SBFS;
        private System.Windows.Forms.DataGridViewTextBoxColumn SBBZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn KKQK;
    }
}
