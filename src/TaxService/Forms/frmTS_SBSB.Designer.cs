namespace Pelbevio.eTax.TaxService.Forms
{
    partial class frmTS_SBSB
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbHK = new System.Windows.Forms.ToolStripButton();
            this.dgvBXX = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.jkzhmc = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.jkzh = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.sfxyh = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.SBBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XZDM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XZMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SQQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SQZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JHLSH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JEHJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LR_SBRS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LR_DWJS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DWJFFL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LR_DWFE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JHLX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GRJF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DWJFJS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GRJFJS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSearch,
            this.tsbHK});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(993, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSearch
            // 
            this.tsbSearch.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._24;
            this.tsbSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Size = new System.Drawing.Size(104, 24);
            this.tsbSearch.Text = "获取社保计划";
            this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
            // 
            // tsbHK
            // 
            this.tsbHK.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._32;
            this.tsbHK.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHK.Name = "tsbHK";
            this.tsbHK.Size = new System.Drawing.Size(56, 24);
            this.tsbHK.Text = "划款";
            this.tsbHK.Click += new System.EventHandler(this.tsbHK_Click);
            // 
            // dgvBXX
            // 
            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.AllowUserToDeleteRows = false;
            this.dgvBXX.BackgroundColor = System.Drawing.Color.FromArgb(181, 203, 227);
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBXX.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvBXX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBXX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SBBH,
            this.XZDM,
            this.XZMC,
            this.SQQ,
            this.SQZ,
            this.BZ,
            this.JHLSH,
            this.JEHJ,
            this.LR_SBRS,
            this.LR_DWJS,
            this.DWJFFL,
            this.LR_DWFE,
            this.JHLX,
            this.GRJF,
            this.DWJFJS,
            this.GRJFJS});
            this.dgvBXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBXX.Location = new System.Drawing.Point(0, 102);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.ShowEditingIcon = false;
            this.dgvBXX.Size = new System.Drawing.Size(993, 388);
            this.dgvBXX.TabIndex = 30;
            this.dgvBXX.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBXX_CellContentDoubleClick);
            this.dgvBXX.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBXX_CellValueChanged);
            this.dgvBXX.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel8);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(993, 75);
            this.panel1.TabIndex = 44;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.jkzhmc);
            this.panel8.Controls.Add(this.label21);
            this.panel8.Controls.Add(this.jkzh);
            this.panel8.Controls.Add(this.label20);
            this.panel8.Controls.Add(this.sfxyh);
            this.panel8.Controls.Add(this.label19);
            this.panel8.Location = new System.Drawing.Point(9, 21);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(803, 32);
            this.panel8.TabIndex = 66;
            // 
            // jkzhmc
            // 
            this.jkzhmc.Location = new System.Drawing.Point(495, 6);
            this.jkzhmc.Name = "jkzhmc";
            this.jkzhmc.ReadOnly = true;
            this.jkzhmc.Size = new System.Drawing.Size(305, 21);
            this.jkzhmc.TabIndex = 72;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(408, 10);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(89, 12);
            this.label21.TabIndex = 71;
            this.label21.Text = "缴款账户名称：";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // jkzh
            // 
            this.jkzh.Location = new System.Drawing.Point(244, 6);
            this.jkzh.Name = "jkzh";
            this.jkzh.ReadOnly = true;
            this.jkzh.Size = new System.Drawing.Size(162, 21);
            this.jkzh.TabIndex = 70;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(184, 10);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 12);
            this.label20.TabIndex = 69;
            this.label20.Text = "缴款帐号：";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sfxyh
            // 
            this.sfxyh.Location = new System.Drawing.Point(81, 6);
            this.sfxyh.Name = "sfxyh";
            this.sfxyh.ReadOnly = true;
            this.sfxyh.Size = new System.Drawing.Size(94, 21);
            this.sfxyh.TabIndex = 68;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(9, 10);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(77, 12);
            this.label19.TabIndex = 67;
            this.label19.Text = "三方协议号：";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SBBH
            // 
            this.SBBH.DataPropertyName = "SBBH";
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.SBBH.DefaultCellStyle = dataGridViewCellStyle2;
            this.SBBH.HeaderText = "社保编号";
            this.SBBH.Name = "SBBH";
            this.SBBH.ReadOnly = true;
            // 
            // XZDM
            // 
            this.XZDM.DataPropertyName = "XZDM";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.XZDM.DefaultCellStyle = dataGridViewCellStyle3;
            this.XZDM.HeaderText = "参保险种";
            this.XZDM.Name = "XZDM";
            this.XZDM.ReadOnly = true;
            // 
            // XZMC
            // 
            this.XZMC.DataPropertyName = "XZMC";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.XZMC.DefaultCellStyle = dataGridViewCellStyle4;
            this.XZMC.HeaderText = "参保险种名称";
            this.XZMC.Name = "XZMC";
            this.XZMC.ReadOnly = true;
            this.XZMC.Width = 130;
            // 
            // SQQ
            // 
            this.SQQ.DataPropertyName = "SQQ";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.SQQ.DefaultCellStyle = dataGridViewCellStyle5;
            this.SQQ.HeaderText = "费款所属期起";
            this.SQQ.Name = "SQQ";
            this.SQQ.ReadOnly = true;
            this.SQQ.Width = 130;
            // 
            // SQZ
            // 
            this.SQZ.DataPropertyName = "SQZ";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.SQZ.DefaultCellStyle = dataGridViewCellStyle6;
            this.SQZ.HeaderText = "费款所属期止";
            this.SQZ.Name = "SQZ";
            this.SQZ.ReadOnly = true;
            this.SQZ.Width = 130;
            // 
            // BZ
            // 
            this.BZ.DataPropertyName = "BZ";
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BZ.DefaultCellStyle = dataGridViewCellStyle7;
            this.BZ.HeaderText = "分支机构";
            this.BZ.Name = "BZ";
            this.BZ.ReadOnly = true;
            // 
            // JHLSH
            // 
            this.JHLSH.DataPropertyName = "JHLSH";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.JHLSH.DefaultCellStyle = dataGridViewCellStyle8;
            this.JHLSH.HeaderText = "计划流水号";
            this.JHLSH.Name = "JHLSH";
            this.JHLSH.ReadOnly = true;
            this.JHLSH.Width = 150;
            // 
            // JEHJ
            // 
            this.JEHJ.DataPropertyName = "JEHJ";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = "0";
            this.JEHJ.DefaultCellStyle = dataGridViewCellStyle9;
            this.JEHJ.HeaderText = "缴费合计";
            this.JEHJ.Name = "JEHJ";
            this.JEHJ.ReadOnly = true;
            // 
            // LR_SBRS
            // 
            this.LR_SBRS.DataPropertyName = "LR_SBRS";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N0";
            this.LR_SBRS.DefaultCellStyle = dataGridViewCellStyle10;
            this.LR_SBRS.HeaderText = "参保人数";
            this.LR_SBRS.Name = "LR_SBRS";
            this.LR_SBRS.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // LR_DWJS
            // 
            this.LR_DWJS.DataPropertyName = "LR_DWJS";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            dataGridViewCellStyle11.NullValue = "0";
            this.LR_DWJS.DefaultCellStyle = dataGridViewCellStyle11;
            this.LR_DWJS.HeaderText = "单位缴费基数";
            this.LR_DWJS.Name = "LR_DWJS";
            this.LR_DWJS.Width = 130;
            // 
            // DWJFFL
            // 
            this.DWJFFL.DataPropertyName = "DWJFFL";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle12.Format = "N2";
            dataGridViewCellStyle12.NullValue = "0";
            this.DWJFFL.DefaultCellStyle = dataGridViewCellStyle12;
            this.DWJFFL.HeaderText = "单位缴费费率(%)";
            this.DWJFFL.Name = "DWJFFL";
            this.DWJFFL.ReadOnly = true;
            this.DWJFFL.Width = 150;
            // 
            // LR_DWFE
            // 
            this.LR_DWFE.DataPropertyName = "LR_DWFE";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle13.Format = "N2";
            dataGridViewCellStyle13.NullValue = "0";
            this.LR_DWFE.DefaultCellStyle = dataGridViewCellStyle13;
            this.LR_DWFE.HeaderText = "单位应缴费额";
            this.LR_DWFE.Name = "LR_DWFE";
            this.LR_DWFE.ReadOnly = true;
            this.LR_DWFE.Width = 130;
            // 
            // JHLX
            // 
            this.JHLX.DataPropertyName = "skssqq";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.JHLX.DefaultCellStyle = dataGridViewCellStyle14;
            this.JHLX.HeaderText = "缴费类型";
            this.JHLX.Name = "JHLX";
            this.JHLX.ReadOnly = true;
            this.JHLX.Width = 130;
            // 
            // GRJF
            // 
            this.GRJF.DataPropertyName = "GRJF";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle15.Format = "N2";
            dataGridViewCellStyle15.NullValue = "0";
            this.GRJF.DefaultCellStyle = dataGridViewCellStyle15;
            this.GRJF.HeaderText = "个人应缴费金额";
            this.GRJF.Name = "GRJF";
            this.GRJF.ReadOnly = true;
            this.GRJF.Width = 150;
            // 
            // DWJFJS
            // 
            this.DWJFJS.DataPropertyName = "DWJFJS";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.DWJFJS.DefaultCellStyle = dataGridViewCellStyle16;
            this.DWJFJS.HeaderText = "单位缴费基数（计划）";
            this.DWJFJS.Name = "DWJFJS";
            this.DWJFJS.ReadOnly = true;
            this.DWJFJS.Visible = false;
            this.DWJFJS.Width = 150;
            // 
            // GRJFJS
            // 
            this.GRJFJS.DataPropertyName = "GRJFJS";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.GRJFJS.DefaultCellStyle = dataGridViewCellStyle17;
            this.GRJFJS.HeaderText = "个人缴费基数";
            this.GRJFJS.Name = "GRJFJS";
            this.GRJFJS.Visible = false;
            // 
            // frmTS_SBSB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(993, 490);
            this.Controls.Add(this.dgvBXX);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTS_SBSB";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "养老保险申报划款";
            this.Load += new System.EventHandler(this.frmTS_SBSB_Load);
            this.Shown += new System.EventHandler(this.frmTS_SBSB_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripButton tsbSearch;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox sfxyh;
        private System.Windows.Forms.TextBox jkzh;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox jkzhmc;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ToolStripButton tsbHK;
        private System.Windows.Forms.DataGridViewTextBoxColumn SBBH;
        private System.Windows.Forms.DataGridViewTextBoxColumn XZDM;
        private System.Windows.Forms.DataGridViewTextBoxColumn XZMC;
        private System.Windows.Forms.DataGridViewTextBoxColumn SQQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn SQZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn BZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn JHLSH;
        private System.Windows.Forms.DataGridViewTextBoxColumn JEHJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn LR_SBRS;
        private System.Windows.Forms.DataGridViewTextBoxColumn LR_DWJS;
        private System.Windows.Forms.DataGridViewTextBoxColumn DWJFFL;
        private System.Windows.Forms.DataGridViewTextBoxColumn LR_DWFE;
        private System.Windows.Forms.DataGridViewTextBoxColumn JHLX;
        private System.Windows.Forms.DataGridViewTextBoxColumn GRJF;
        private System.Windows.Forms.DataGridViewTextBoxColumn DWJFJS;
        private System.Windows.Forms.DataGridViewTextBoxColumn GRJFJS;

    }
}
