namespace Pelbevio.eTax.TaxManagement.Forms
{
    partial class frmCX_JKXX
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dzsphmStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle zsxmStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle zspmStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle skssqqStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle skssqzStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle jkqxStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle kjrqStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle sjjeStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle kkfhxxStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsb_search = new System.Windows.Forms.ToolStripButton();
            this.dgvBXX = new System.Windows.Forms.DataGridView();
            this.dzsphm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zsxm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zspm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.skssqq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.skssqz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jkqx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kjrq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sjje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kkfhxx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspbInfo = new System.Windows.Forms.ToolStripProgressBar();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cb_kkzt = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dt_end = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dt_start = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_nsrmc = new System.Windows.Forms.TextBox();
            this.tb_nsrsbh = new System.Windows.Forms.TextBox();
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
            this.toolStrip1.Size = new System.Drawing.Size(882, 27);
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
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBXX.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvBXX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBXX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dzsphm,
            this.zsxm,
            this.zspm,
            this.skssqq,
            this.skssqz,
            this.jkqx,
            this.kjrq,
            this.sjje,
            this.kkfhxx});
            this.dgvBXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBXX.Location = new System.Drawing.Point(0, 113);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.ShowEditingIcon = false;
            this.dgvBXX.Size = new System.Drawing.Size(882, 404);
            this.dgvBXX.TabIndex = 30;
            this.dgvBXX.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);
            // 
            // dzsphm
            // 
            this.dzsphm.DataPropertyName = "DZSPHM";
            dzsphmStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dzsphm.DefaultCellStyle = dzsphmStyle;
            this.dzsphm.HeaderText = "电子税票号码";
            this.dzsphm.Name = "dzsphm";
            this.dzsphm.ReadOnly = true;
            this.dzsphm.Width = 200;
            // 
            // zsxm
            // 
            this.zsxm.DataPropertyName = "ZSXM";
            zsxmStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.zsxm.DefaultCellStyle = zsxmStyle;
            this.zsxm.HeaderText = "征收项目";
            this.zsxm.Name = "zsxm";
            this.zsxm.ReadOnly = true;
            this.zsxm.Width = 150;
            // 
            // zspm
            // 
            this.zspm.DataPropertyName = "ZSPM";
            zspmStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.zspm.DefaultCellStyle = zspmStyle;
            this.zspm.HeaderText = "征收品目";
            this.zspm.Name = "zspm";
            this.zspm.ReadOnly = true;
            this.zspm.Width = 200;
            // 
            // skssqq
            // 
            this.skssqq.DataPropertyName = "SKSSQQ";
            skssqqStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.skssqq.DefaultCellStyle = skssqqStyle;
            this.skssqq.HeaderText = "税款所属时期起";
            this.skssqq.Name = "skssqq";
            this.skssqq.ReadOnly = true;
            this.skssqq.Width = 200;
            // 
            // skssqz
            // 
            this.skssqz.DataPropertyName = "SKSSQZ";
            skssqzStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.skssqz.DefaultCellStyle = skssqzStyle;
            this.skssqz.HeaderText = "税款所属时期止";
            this.skssqz.Name = "skssqz";
            this.skssqz.ReadOnly = true;
            this.skssqz.Width = 200;
            // 
            // jkqx
            // 
            this.jkqx.DataPropertyName = "JKQX";
            jkqxStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.jkqx.DefaultCellStyle = jkqxStyle;
            this.jkqx.HeaderText = "缴款期限";
            this.jkqx.Name = "jkqx";
            this.jkqx.ReadOnly = true;
            this.jkqx.Width = 150;
            // 
            // kjrq
            // 
            this.kjrq.DataPropertyName = "KJRQ";
            kjrqStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.kjrq.DefaultCellStyle = kjrqStyle;
            this.kjrq.HeaderText = "缴款时间";
            this.kjrq.Name = "kjrq";
            this.kjrq.ReadOnly = true;
            this.kjrq.Width = 150;
            // 
            // sjje
            // 
            this.sjje.DataPropertyName = "SJJE";
            sjjeStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.sjje.DefaultCellStyle = sjjeStyle;
            this.sjje.HeaderText = "本次实纳";
            this.sjje.Name = "sjje";
            this.sjje.ReadOnly = true;
            this.sjje.Width = 150;
            // 
            // kkfhxx
            // 
            this.kkfhxx.DataPropertyName = "KKFHXX";
            kkfhxxStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.kkfhxx.DefaultCellStyle = kkfhxxStyle;
            this.kkfhxx.HeaderText = "详情";
            this.kkfhxx.Name = "kkfhxx";
            this.kkfhxx.ReadOnly = true;
            this.kkfhxx.Width = 150;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslInfo,
            this.tspbInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 517);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(882, 22);
            this.statusStrip1.TabIndex = 45;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsslInfo
            // 
            this.tsslInfo.Name = "tsslInfo";
            this.tsslInfo.Size = new System.Drawing.Size(365, 17);
            this.tsslInfo.Spring = true;
            this.tsslInfo.Text = "tsslInfo";
            this.tsslInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tspbInfo
            // 
            this.tspbInfo.Name = "tspbInfo";
            this.tspbInfo.Size = new System.Drawing.Size(500, 16);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 75;
            this.label5.Text = "纳税人识别号";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(366, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 77;
            this.label6.Text = "纳税人名称";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.cb_kkzt);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.dt_end);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dt_start);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.tb_nsrmc);
            this.panel1.Controls.Add(this.tb_nsrsbh);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(882, 86);
            this.panel1.TabIndex = 44;
            // 
            // cb_kkzt
            // 
            this.cb_kkzt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_kkzt.FormattingEnabled = true;
            this.cb_kkzt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cb_kkzt.Items.AddRange(new object[] {
            "全部",
            "状态不明",
            "成功",
            "失败",
            "扣款锁定",
            "接受回执成功"});
            this.cb_kkzt.Location = new System.Drawing.Point(706, 54);
            this.cb_kkzt.Name = "cb_kkzt";
            this.cb_kkzt.Size = new System.Drawing.Size(107, 20);
            this.cb_kkzt.TabIndex = 85;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(642, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 84;
            this.label3.Text = "扣款状态";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dt_end
            // 
            this.dt_end.CustomFormat = "yyyy-MM-dd";
            this.dt_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_end.Location = new System.Drawing.Point(442, 52);
            this.dt_end.Name = "dt_end";
            this.dt_end.Size = new System.Drawing.Size(125, 21);
            this.dt_end.TabIndex = 83;
            this.dt_end.Value = new System.DateTime(2017, 4, 5, 0, 0, 0, 0);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(359, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 82;
            this.label2.Text = "缴款发起日止";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dt_start
            // 
            this.dt_start.CustomFormat = "yyyy-MM-dd";
            this.dt_start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_start.Location = new System.Drawing.Point(95, 52);
            this.dt_start.Name = "dt_start";
            this.dt_start.Size = new System.Drawing.Size(125, 21);
            this.dt_start.TabIndex = 81;
            this.dt_start.Value = new System.DateTime(2017, 4, 5, 0, 0, 0, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 80;
            this.label1.Text = "缴款发起日起";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_nsrmc
            // 
            this.tb_nsrmc.Enabled = false;
            this.tb_nsrmc.Location = new System.Drawing.Point(442, 19);
            this.tb_nsrmc.Name = "tb_nsrmc";
            this.tb_nsrmc.Size = new System.Drawing.Size(371, 21);
            this.tb_nsrmc.TabIndex = 79;
            // 
            // tb_nsrsbh
            // 
            this.tb_nsrsbh.Enabled = false;
            this.tb_nsrsbh.Location = new System.Drawing.Point(95, 18);
            this.tb_nsrsbh.Name = "tb_nsrsbh";
            this.tb_nsrsbh.Size = new System.Drawing.Size(251, 21);
            this.tb_nsrsbh.TabIndex = 78;
            // 
            // frmCX_JKXX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(882, 539);
            this.Controls.Add(this.dgvBXX);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCX_JKXX";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "缴款信息查询";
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

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.ToolStripButton tsb_search;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslInfo;
        private System.Windows.Forms.ToolStripProgressBar tspbInfo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox tb_nsrmc;
        private System.Windows.Forms.TextBox tb_nsrsbh;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dt_start;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dt_end;
        private System.Windows.Forms.DataGridViewTextBoxColumn dzsphm;
        private System.Windows.Forms.DataGridViewTextBoxColumn zsxm;
        private System.Windows.Forms.DataGridViewTextBoxColumn zspm;
        private System.Windows.Forms.DataGridViewTextBoxColumn skssqq;
        private System.Windows.Forms.DataGridViewTextBoxColumn skssqz;
        private System.Windows.Forms.DataGridViewTextBoxColumn jkqx;
        private System.Windows.Forms.DataGridViewTextBoxColumn kjrq;
        private System.Windows.Forms.DataGridViewTextBoxColumn sjje;
        private System.Windows.Forms.DataGridViewTextBoxColumn kkfhxx;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cb_kkzt;
    }
}
