namespace Pelbevio.eTax.TaxService.Forms
{
    partial class frmTS_SBJHCX
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.SFXZ = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.XZDM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XZMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SQQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SQZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JHLSH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPLSH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HKFLAG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JEHJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GRJF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BY3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DWJF_SHTC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DWJF_GRBF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BY6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DWJFJS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DWJFFL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.jkzhmc = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.jkzh = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.sfxyh = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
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
            this.toolStrip1.Size = new System.Drawing.Size(702, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSearch
            // 
            this.tsbSearch.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._24;
            this.tsbSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Size = new System.Drawing.Size(104, 24);
            this.tsbSearch.Text = "查询社保计划";
            this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
            // 
            // tsbHK
            // 
            this.tsbHK.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._32;
            this.tsbHK.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHK.Name = "tsbHK";
            this.tsbHK.Size = new System.Drawing.Size(104, 24);
            this.tsbHK.Text = "划款状态查询";
            this.tsbHK.Click += new System.EventHandler(this.tsbHK_Click);
            // 
            // dgvBXX
            // 
            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.AllowUserToDeleteRows = false;
            this.dgvBXX.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(227)))));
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
            this.SFXZ,
            this.XZDM,
            this.XZMC,
            this.SQQ,
            this.SQZ,
            this.JHLSH,
            this.SPLSH,
            this.HKFLAG,
            this.JEHJ,
            this.GRJF,
            this.BY3,
            this.DWJF_SHTC,
            this.DWJF_GRBF,
            this.BY6,
            this.DWJFJS,
            this.DWJFFL});
            this.dgvBXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBXX.Location = new System.Drawing.Point(0, 28);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.ShowEditingIcon = false;
            this.dgvBXX.Size = new System.Drawing.Size(702, 388);
            this.dgvBXX.TabIndex = 30;
            this.dgvBXX.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);
            // 
            // SFXZ
            // 
            this.SFXZ.DataPropertyName = "SFXZ";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle2.NullValue = "false";
            this.SFXZ.DefaultCellStyle = dataGridViewCellStyle2;
            this.SFXZ.FalseValue = "0";
            this.SFXZ.HeaderText = "选择";
            this.SFXZ.Name = "SFXZ";
            this.SFXZ.ReadOnly = true;
            this.SFXZ.TrueValue = "1";
            this.SFXZ.Width = 60;
            // 
            // XZDM
            // 
            this.XZDM.DataPropertyName = "XZDM";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.XZDM.DefaultCellStyle = dataGridViewCellStyle3;
            this.XZDM.HeaderText = "参保险种";
            this.XZDM.Name = "XZDM";
            this.XZDM.ReadOnly = true;
            this.XZDM.Width = 78;
            // 
            // XZMC
            // 
            this.XZMC.DataPropertyName = "XZMC";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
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
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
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
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.SQZ.DefaultCellStyle = dataGridViewCellStyle6;
            this.SQZ.HeaderText = "费款所属期止";
            this.SQZ.Name = "SQZ";
            this.SQZ.ReadOnly = true;
            this.SQZ.Width = 130;
            // 
            // JHLSH
            // 
            this.JHLSH.DataPropertyName = "JHLSH";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.JHLSH.DefaultCellStyle = dataGridViewCellStyle7;
            this.JHLSH.HeaderText = "计划流水号";
            this.JHLSH.Name = "JHLSH";
            this.JHLSH.ReadOnly = true;
            this.JHLSH.Width = 130;
            // 
            // SPLSH
            // 
            this.SPLSH.DataPropertyName = "SPLSH";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.SPLSH.DefaultCellStyle = dataGridViewCellStyle8;
            this.SPLSH.HeaderText = "电子税票号";
            this.SPLSH.Name = "SPLSH";
            this.SPLSH.ReadOnly = true;
            this.SPLSH.Width = 130;
            // 
            // HKFLAG
            // 
            this.HKFLAG.DataPropertyName = "HKFLAG";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.HKFLAG.DefaultCellStyle = dataGridViewCellStyle9;
            this.HKFLAG.HeaderText = "划款状态";
            this.HKFLAG.Name = "HKFLAG";
            this.HKFLAG.ReadOnly = true;
            this.HKFLAG.Width = 130;
            // 
            // JEHJ
            // 
            this.JEHJ.DataPropertyName = "JEHJ";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle10.Format = "N2";
            dataGridViewCellStyle10.NullValue = "0";
            this.JEHJ.DefaultCellStyle = dataGridViewCellStyle10;
            this.JEHJ.HeaderText = "缴费合计";
            this.JEHJ.Name = "JEHJ";
            this.JEHJ.ReadOnly = true;
            this.JEHJ.Width = 130;
            // 
            // GRJF
            // 
            this.GRJF.DataPropertyName = "GRJF";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle11.Format = "N2";
            dataGridViewCellStyle11.NullValue = "0";
            this.GRJF.DefaultCellStyle = dataGridViewCellStyle11;
            this.GRJF.HeaderText = "个人缴费额";
            this.GRJF.Name = "GRJF";
            this.GRJF.ReadOnly = true;
            this.GRJF.Width = 130;
            // 
            // BY3
            // 
            this.BY3.DataPropertyName = "BY3";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle12.Format = "N2";
            dataGridViewCellStyle12.NullValue = "0";
            this.BY3.DefaultCellStyle = dataGridViewCellStyle12;
            this.BY3.HeaderText = "单位缴费额";
            this.BY3.Name = "BY3";
            this.BY3.ReadOnly = true;
            this.BY3.Visible = false;
            // 
            // DWJF_SHTC
            // 
            this.DWJF_SHTC.DataPropertyName = "DWJF_SHTC";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle13.Format = "N2";
            dataGridViewCellStyle13.NullValue = "0";
            this.DWJF_SHTC.DefaultCellStyle = dataGridViewCellStyle13;
            this.DWJF_SHTC.HeaderText = "单位缴费社会统筹";
            this.DWJF_SHTC.Name = "DWJF_SHTC";
            this.DWJF_SHTC.ReadOnly = true;
            this.DWJF_SHTC.Width = 150;
            // 
            // DWJF_GRBF
            // 
            this.DWJF_GRBF.DataPropertyName = "DWJF_GRBF";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle14.Format = "N2";
            dataGridViewCellStyle14.NullValue = "0";
            this.DWJF_GRBF.DefaultCellStyle = dataGridViewCellStyle14;
            this.DWJF_GRBF.HeaderText = "单位缴费个人部分";
            this.DWJF_GRBF.Name = "DWJF_GRBF";
            this.DWJF_GRBF.ReadOnly = true;
            this.DWJF_GRBF.Width = 150;
            // 
            // BY6
            // 
            this.BY6.DataPropertyName = "BY6";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle15.Format = "N0";
            dataGridViewCellStyle15.NullValue = "0";
            this.BY6.DefaultCellStyle = dataGridViewCellStyle15;
            this.BY6.HeaderText = "参保人数";
            this.BY6.Name = "BY6";
            this.BY6.ReadOnly = true;
            this.BY6.Width = 130;
            // 
            // DWJFJS
            // 
            this.DWJFJS.DataPropertyName = "DWJFJS";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle16.Format = "N2";
            dataGridViewCellStyle16.NullValue = "0";
            this.DWJFJS.DefaultCellStyle = dataGridViewCellStyle16;
            this.DWJFJS.HeaderText = "单位缴费基数";
            this.DWJFJS.Name = "DWJFJS";
            this.DWJFJS.ReadOnly = true;
            this.DWJFJS.Width = 130;
            // 
            // DWJFFL
            // 
            this.DWJFFL.DataPropertyName = "DWJFFL";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle17.Format = "N2";
            dataGridViewCellStyle17.NullValue = "0";
            this.DWJFFL.DefaultCellStyle = dataGridViewCellStyle17;
            this.DWJFFL.HeaderText = "单位缴费费率(%)";
            this.DWJFFL.Name = "DWJFFL";
            this.DWJFFL.ReadOnly = true;
            this.DWJFFL.Width = 130;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel8);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(702, 1);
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
            // frmTS_SBJHCX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(702, 416);
            this.Controls.Add(this.dgvBXX);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTS_SBJHCX";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查询社保计划";
            this.Load += new System.EventHandler(this.frmTS_SBJHCX_Load);
            this.Shown += new System.EventHandler(this.frmTS_SBJHCX_Shown);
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
        private System.Windows.Forms.DataGridViewCheckBoxColumn SFXZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn XZDM;
        private System.Windows.Forms.DataGridViewTextBoxColumn XZMC;
        private System.Windows.Forms.DataGridViewTextBoxColumn SQQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn SQZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn JHLSH;
        private System.Windows.Forms.DataGridViewTextBoxColumn SPLSH;
        private System.Windows.Forms.DataGridViewTextBoxColumn HKFLAG;
        private System.Windows.Forms.DataGridViewTextBoxColumn JEHJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn GRJF;
        private System.Windows.Forms.DataGridViewTextBoxColumn BY3;
        private System.Windows.Forms.DataGridViewTextBoxColumn DWJF_SHTC;
        private System.Windows.Forms.DataGridViewTextBoxColumn DWJF_GRBF;
        private System.Windows.Forms.DataGridViewTextBoxColumn BY6;
        private System.Windows.Forms.DataGridViewTextBoxColumn DWJFJS;
        private System.Windows.Forms.DataGridViewTextBoxColumn DWJFFL;
    }
}
