namespace Pelbevio.eTax.TaxService.Forms
{
    partial class frmTS_SB_HK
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

        #region Windows 窗体设计器生成的代码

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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbHK = new System.Windows.Forms.ToolStripButton();
            this.dgvBXX = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.jkzhmc = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.jkzh = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.sfxyh = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspbInfo = new System.Windows.Forms.ToolStripProgressBar();
            this.sfxz = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.zsxmdm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pzzldm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.yzpzzlmc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.yjse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kkje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.znj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jkqx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.yzpzxh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.yzpzmxxh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sqq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sqz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SBRQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sbfsdm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel8.SuspendLayout();
            this.statusStrip1.SuspendLayout();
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
            this.tsbSearch.Size = new System.Drawing.Size(56, 24);
            this.tsbSearch.Text = "查询";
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
            this.sfxz,
            this.zsxmdm,
            this.pzzldm,
            this.yzpzzlmc,
            this.yjse,
            this.kkje,
            this.znj,
            this.lx,
            this.jkqx,
            this.yzpzxh,
            this.yzpzmxxh,
            this.sqq,
            this.sqz,
            this.SBRQ,
            this.sbfsdm});
            this.dgvBXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBXX.Location = new System.Drawing.Point(0, 119);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.ShowEditingIcon = false;
            this.dgvBXX.Size = new System.Drawing.Size(993, 349);
            this.dgvBXX.TabIndex = 30;
            this.dgvBXX.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBXX_CellContentClick);
            this.dgvBXX.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBXX_CellContentDoubleClick);
            this.dgvBXX.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.panel8);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(993, 92);
            this.panel1.TabIndex = 44;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(12, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 12);
            this.label1.TabIndex = 67;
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
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslInfo,
            this.tspbInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 468);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(993, 22);
            this.statusStrip1.TabIndex = 45;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsslInfo
            // 
            this.tsslInfo.Name = "tsslInfo";
            this.tsslInfo.Size = new System.Drawing.Size(476, 17);
            this.tsslInfo.Spring = true;
            this.tsslInfo.Text = "tsslInfo";
            this.tsslInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tspbInfo
            // 
            this.tspbInfo.Name = "tspbInfo";
            this.tspbInfo.Size = new System.Drawing.Size(500, 16);
            // 
            // sfxz
            // 
            this.sfxz.HeaderText = "是否选择";
            this.sfxz.Name = "sfxz";
            this.sfxz.Width = 60;
            // 
            // zsxmdm
            // 
            this.zsxmdm.DataPropertyName = "zsxmDm";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.zsxmdm.DefaultCellStyle = dataGridViewCellStyle2;
            this.zsxmdm.HeaderText = "税种";
            this.zsxmdm.Name = "zsxmdm";
            this.zsxmdm.ReadOnly = true;
            this.zsxmdm.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.zsxmdm.Width = 120;
            // 
            // pzzldm
            // 
            this.pzzldm.DataPropertyName = "yzpzzlDm";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.pzzldm.DefaultCellStyle = dataGridViewCellStyle3;
            this.pzzldm.HeaderText = "凭证种类代码";
            this.pzzldm.Name = "pzzldm";
            this.pzzldm.ReadOnly = true;
            this.pzzldm.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.pzzldm.Visible = false;
            this.pzzldm.Width = 250;
            // 
            // yzpzzlmc
            // 
            this.yzpzzlmc.DataPropertyName = "yzpzzlmc";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.yzpzzlmc.DefaultCellStyle = dataGridViewCellStyle4;
            this.yzpzzlmc.HeaderText = "凭证种类";
            this.yzpzzlmc.Name = "yzpzzlmc";
            this.yzpzzlmc.ReadOnly = true;
            // 
            // yjse
            // 
            this.yjse.DataPropertyName = "yjse";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.yjse.DefaultCellStyle = dataGridViewCellStyle5;
            this.yjse.HeaderText = "已缴税额";
            this.yjse.Name = "yjse";
            this.yjse.ReadOnly = true;
            // 
            // kkje
            // 
            this.kkje.DataPropertyName = "ybtse";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.kkje.DefaultCellStyle = dataGridViewCellStyle6;
            this.kkje.HeaderText = "应补退税额";
            this.kkje.Name = "kkje";
            this.kkje.ReadOnly = true;
            this.kkje.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.kkje.Width = 120;
            // 
            // znj
            // 
            this.znj.DataPropertyName = "znj";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = null;
            this.znj.DefaultCellStyle = dataGridViewCellStyle7;
            this.znj.HeaderText = "滞纳金";
            this.znj.Name = "znj";
            this.znj.ReadOnly = true;
            this.znj.Visible = false;
            // 
            // lx
            // 
            this.lx.DataPropertyName = "lx";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            dataGridViewCellStyle8.NullValue = null;
            this.lx.DefaultCellStyle = dataGridViewCellStyle8;
            this.lx.HeaderText = "滞纳金";
            this.lx.Name = "lx";
            this.lx.ReadOnly = true;
            // 
            // jkqx
            // 
            this.jkqx.DataPropertyName = "jkqx";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.jkqx.DefaultCellStyle = dataGridViewCellStyle9;
            this.jkqx.HeaderText = "缴款期限";
            this.jkqx.Name = "jkqx";
            this.jkqx.ReadOnly = true;
            // 
            // yzpzxh
            // 
            this.yzpzxh.DataPropertyName = "yzpzxh";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.yzpzxh.DefaultCellStyle = dataGridViewCellStyle10;
            this.yzpzxh.HeaderText = "凭证序号";
            this.yzpzxh.Name = "yzpzxh";
            this.yzpzxh.ReadOnly = true;
            // 
            // yzpzmxxh
            // 
            this.yzpzmxxh.DataPropertyName = "yzpzmxxh";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.yzpzmxxh.DefaultCellStyle = dataGridViewCellStyle11;
            this.yzpzmxxh.HeaderText = "凭证明细序号";
            this.yzpzmxxh.Name = "yzpzmxxh";
            this.yzpzmxxh.ReadOnly = true;
            // 
            // sqq
            // 
            this.sqq.DataPropertyName = "skssqq";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sqq.DefaultCellStyle = dataGridViewCellStyle12;
            this.sqq.HeaderText = "税款属期起";
            this.sqq.Name = "sqq";
            this.sqq.ReadOnly = true;
            this.sqq.Visible = false;
            // 
            // sqz
            // 
            this.sqz.DataPropertyName = "skssqz";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sqz.DefaultCellStyle = dataGridViewCellStyle13;
            this.sqz.HeaderText = "税款属期止";
            this.sqz.Name = "sqz";
            this.sqz.ReadOnly = true;
            this.sqz.Visible = false;
            // 
            // SBRQ
            // 
            this.SBRQ.DataPropertyName = "nssbrq";
            dataGridViewCellStyle14.Format = "G";
            dataGridViewCellStyle14.NullValue = null;
            this.SBRQ.DefaultCellStyle = dataGridViewCellStyle14;
            this.SBRQ.HeaderText = "申报时间";
            this.SBRQ.Name = "SBRQ";
            this.SBRQ.ReadOnly = true;
            this.SBRQ.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SBRQ.Width = 120;
            // 
            // sbfsdm
            // 
            this.sbfsdm.DataPropertyName = "sbfsdm";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sbfsdm.DefaultCellStyle = dataGridViewCellStyle15;
            this.sbfsdm.HeaderText = "申报方式";
            this.sbfsdm.Name = "sbfsdm";
            this.sbfsdm.ReadOnly = true;
            this.sbfsdm.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // frmTS_SB_HK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(993, 490);
            this.Controls.Add(this.dgvBXX);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTS_SB_HK";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "申报划款";
            this.Load += new System.EventHandler(this.frmTS_SB_HK_Load);
            this.Shown += new System.EventHandler(this.frmTS_SB_HK_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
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
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslInfo;
        private System.Windows.Forms.ToolStripProgressBar tspbInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn sfxz;
        private System.Windows.Forms.DataGridViewTextBoxColumn zsxmdm;
        private System.Windows.Forms.DataGridViewTextBoxColumn pzzldm;
        private System.Windows.Forms.DataGridViewTextBoxColumn yzpzzlmc;
        private System.Windows.Forms.DataGridViewTextBoxColumn yjse;
        private System.Windows.Forms.DataGridViewTextBoxColumn kkje;
        private System.Windows.Forms.DataGridViewTextBoxColumn znj;
        private System.Windows.Forms.DataGridViewTextBoxColumn lx;
        private System.Windows.Forms.DataGridViewTextBoxColumn jkqx;
        private System.Windows.Forms.DataGridViewTextBoxColumn yzpzxh;
        private System.Windows.Forms.DataGridViewTextBoxColumn yzpzmxxh;
        private System.Windows.Forms.DataGridViewTextBoxColumn sqq;
        private System.Windows.Forms.DataGridViewTextBoxColumn sqz;
        private System.Windows.Forms.DataGridViewTextBoxColumn SBRQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn sbfsdm;
    }
}
