namespace Pelbevio.eTax.TaxManagement.Forms
{
    partial class frmCX_SZHDXX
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsb_search = new System.Windows.Forms.ToolStripButton();
            this.dgvBXX = new System.Windows.Forms.DataGridView();
            this.xh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zsxm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zspm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zszm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rdyxqq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rdyxqz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sbxq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nsqx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zsl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zsdlfs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspbInfo = new System.Windows.Forms.ToolStripProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cb_zspm = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cb_zsxm = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dt_end = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.dt_start = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.cb_sfyx = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsb_search});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(951, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsb_search
            // 
            this.tsb_search.Image = global::Pelbevio.eTax.TaxManagement.Forms.Properties.Resources.Search;
            this.tsb_search.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_search.Name = "tsb_search";
            this.tsb_search.Size = new System.Drawing.Size(56, 24);
            this.tsb_search.Text = "查询";
            this.tsb_search.Click += new System.EventHandler(this.toolStripButton1_Click);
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
            this.xh,
            this.zsxm,
            this.zspm,
            this.zszm,
            this.rdyxqq,
            this.rdyxqz,
            this.sbxq,
            this.nsqx,
            this.zsl,
            this.zsdlfs});
            this.dgvBXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBXX.Location = new System.Drawing.Point(0, 114);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.Size = new System.Drawing.Size(951, 403);
            this.dgvBXX.TabIndex = 30;
            this.dgvBXX.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);
            // 
            // xh
            // 
            this.xh.DataPropertyName = "XH";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.xh.DefaultCellStyle = dataGridViewCellStyle2;
            this.xh.HeaderText = "序号";
            this.xh.Name = "xh";
            this.xh.ReadOnly = true;
            this.xh.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.xh.Width = 60;
            // 
            // zsxm
            // 
            this.zsxm.DataPropertyName = "ZSXM";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.zsxm.DefaultCellStyle = dataGridViewCellStyle3;
            this.zsxm.HeaderText = "税（费）种";
            this.zsxm.Name = "zsxm";
            this.zsxm.ReadOnly = true;
            this.zsxm.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.zsxm.Width = 150;
            // 
            // zspm
            // 
            this.zspm.DataPropertyName = "ZSPM";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.zspm.DefaultCellStyle = dataGridViewCellStyle4;
            this.zspm.HeaderText = "税(费)目或品目";
            this.zspm.Name = "zspm";
            this.zspm.ReadOnly = true;
            this.zspm.Width = 200;
            // 
            // zszm
            // 
            this.zszm.DataPropertyName = "ZSZM";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Format = "G";
            dataGridViewCellStyle5.NullValue = null;
            this.zszm.DefaultCellStyle = dataGridViewCellStyle5;
            this.zszm.HeaderText = "征收子目";
            this.zszm.Name = "zszm";
            this.zszm.ReadOnly = true;
            this.zszm.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.zszm.Width = 250;
            // 
            // rdyxqq
            // 
            this.rdyxqq.DataPropertyName = "RDYXQQ";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.rdyxqq.DefaultCellStyle = dataGridViewCellStyle6;
            this.rdyxqq.HeaderText = "认定有效期起";
            this.rdyxqq.Name = "rdyxqq";
            this.rdyxqq.ReadOnly = true;
            this.rdyxqq.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.rdyxqq.Width = 120;
            // 
            // rdyxqz
            // 
            this.rdyxqz.DataPropertyName = "RDYXQZ";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.rdyxqz.DefaultCellStyle = dataGridViewCellStyle7;
            this.rdyxqz.HeaderText = "认定有效期止";
            this.rdyxqz.Name = "rdyxqz";
            this.rdyxqz.ReadOnly = true;
            this.rdyxqz.Width = 120;
            // 
            // sbxq
            // 
            this.sbxq.DataPropertyName = "SBXQ";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sbxq.DefaultCellStyle = dataGridViewCellStyle8;
            this.sbxq.HeaderText = "申报期限";
            this.sbxq.Name = "sbxq";
            this.sbxq.ReadOnly = true;
            this.sbxq.Width = 120;
            // 
            // nsqx
            // 
            this.nsqx.DataPropertyName = "NSQX";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.nsqx.DefaultCellStyle = dataGridViewCellStyle9;
            this.nsqx.HeaderText = "纳税（费）期限";
            this.nsqx.Name = "nsqx";
            this.nsqx.ReadOnly = true;
            this.nsqx.Width = 120;
            // 
            // zsl
            // 
            this.zsl.DataPropertyName = "ZSL";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.zsl.DefaultCellStyle = dataGridViewCellStyle10;
            this.zsl.HeaderText = "税率或单位税额";
            this.zsl.Name = "zsl";
            this.zsl.ReadOnly = true;
            this.zsl.Width = 120;
            // 
            // zsdlfs
            // 
            this.zsdlfs.DataPropertyName = "ZSDLFS";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.zsdlfs.DefaultCellStyle = dataGridViewCellStyle11;
            this.zsdlfs.HeaderText = "征收代理方式";
            this.zsdlfs.Name = "zsdlfs";
            this.zsdlfs.ReadOnly = true;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslInfo,
            this.tspbInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 517);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(951, 22);
            this.statusStrip1.TabIndex = 45;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsslInfo
            // 
            this.tsslInfo.Name = "tsslInfo";
            this.tsslInfo.Size = new System.Drawing.Size(434, 17);
            this.tsslInfo.Spring = true;
            this.tsslInfo.Text = "tsslInfo";
            this.tsslInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tspbInfo
            // 
            this.tspbInfo.Name = "tspbInfo";
            this.tspbInfo.Size = new System.Drawing.Size(500, 16);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.cb_zspm);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.cb_zsxm);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dt_end);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.dt_start);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.cb_sfyx);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(951, 87);
            this.panel1.TabIndex = 44;
            // 
            // cb_zspm
            // 
            this.cb_zspm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_zspm.FormattingEnabled = true;
            this.cb_zspm.Items.AddRange(new object[] {
            "全部"});
            this.cb_zspm.Location = new System.Drawing.Point(422, 14);
            this.cb_zspm.Name = "cb_zspm";
            this.cb_zspm.Size = new System.Drawing.Size(223, 20);
            this.cb_zspm.TabIndex = 82;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(345, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 81;
            this.label8.Text = "征收品目";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_zsxm
            // 
            this.cb_zsxm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_zsxm.FormattingEnabled = true;
            this.cb_zsxm.Items.AddRange(new object[] {
            "全部"});
            this.cb_zsxm.Location = new System.Drawing.Point(136, 14);
            this.cb_zsxm.Name = "cb_zsxm";
            this.cb_zsxm.Size = new System.Drawing.Size(162, 20);
            this.cb_zsxm.TabIndex = 80;
            this.cb_zsxm.SelectedIndexChanged += new System.EventHandler(this.cb_zsxm_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(54, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 79;
            this.label2.Text = "征收项目";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dt_end
            // 
            this.dt_end.CustomFormat = "yyyy-MM-dd";
            this.dt_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_end.Location = new System.Drawing.Point(422, 52);
            this.dt_end.Name = "dt_end";
            this.dt_end.Size = new System.Drawing.Size(120, 21);
            this.dt_end.TabIndex = 78;
            this.dt_end.Value = new System.DateTime(2017, 4, 6, 0, 0, 0, 0);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(328, 57);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 12);
            this.label6.TabIndex = 77;
            this.label6.Text = "认定有效时间止";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dt_start
            // 
            this.dt_start.CustomFormat = "yyyy-MM-dd";
            this.dt_start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_start.Location = new System.Drawing.Point(136, 52);
            this.dt_start.Name = "dt_start";
            this.dt_start.Size = new System.Drawing.Size(120, 21);
            this.dt_start.TabIndex = 76;
            this.dt_start.Value = new System.DateTime(2017, 4, 6, 0, 0, 0, 0);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(36, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 12);
            this.label5.TabIndex = 75;
            this.label5.Text = "认定有效时间起";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_sfyx
            // 
            this.cb_sfyx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_sfyx.FormattingEnabled = true;
            this.cb_sfyx.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cb_sfyx.Items.AddRange(new object[] {
            "全部",
            "有效",
            "无效"});
            this.cb_sfyx.Location = new System.Drawing.Point(705, 52);
            this.cb_sfyx.Name = "cb_sfyx";
            this.cb_sfyx.Size = new System.Drawing.Size(107, 20);
            this.cb_sfyx.TabIndex = 67;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(648, 57);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 61;
            this.label7.Text = "是否有效";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmCX_SZHDXX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(951, 539);
            this.Controls.Add(this.dgvBXX);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCX_SZHDXX";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "税种核定查询";
            this.Load += new System.EventHandler(this.frmTS_SB_Result_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.ToolStripButton tsb_search;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslInfo;
        private System.Windows.Forms.ToolStripProgressBar tspbInfo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cb_sfyx;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dt_start;
        private System.Windows.Forms.DateTimePicker dt_end;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cb_zspm;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cb_zsxm;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewTextBoxColumn xh;
        private System.Windows.Forms.DataGridViewTextBoxColumn zsxm;
        private System.Windows.Forms.DataGridViewTextBoxColumn zspm;
        private System.Windows.Forms.DataGridViewTextBoxColumn zszm;
        private System.Windows.Forms.DataGridViewTextBoxColumn rdyxqq;
        private System.Windows.Forms.DataGridViewTextBoxColumn rdyxqz;
        private System.Windows.Forms.DataGridViewTextBoxColumn sbxq;
        private System.Windows.Forms.DataGridViewTextBoxColumn nsqx;
        private System.Windows.Forms.DataGridViewTextBoxColumn zsl;
        private System.Windows.Forms.DataGridViewTextBoxColumn zsdlfs;
    }
}
