namespace Pelbevio.eTax.TaxManagement.Forms
{
    partial class frmCX_QYSDSHD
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsb_search = new System.Windows.Forms.ToolStripButton();
            this.dgvBXX = new System.Windows.Forms.DataGridView();
            this.xh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nsrmc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zsfs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.slv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nhdsdse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hdqxq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sjzxqz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.A10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.A11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.A12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.A13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspbInfo = new System.Windows.Forms.ToolStripProgressBar();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dt_end = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dt_home = new System.Windows.Forms.DateTimePicker();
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
            this.toolStrip1.Size = new System.Drawing.Size(1135, 27);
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
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBXX.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvBXX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBXX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xh,
            this.nsrmc,
            this.zsfs,
            this.slv,
            this.nhdsdse,
            this.hdqxq,
            this.sjzxqz,
            this.A10,
            this.A11,
            this.A12,
            this.A13});
            this.dgvBXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBXX.Location = new System.Drawing.Point(0, 87);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.ShowEditingIcon = false;
            this.dgvBXX.Size = new System.Drawing.Size(1135, 430);
            this.dgvBXX.TabIndex = 30;
            this.dgvBXX.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);
            // 
            // xh
            // 
            this.xh.DataPropertyName = "A1";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.xh.DefaultCellStyle = dataGridViewCellStyle4;
            this.xh.FillWeight = 150F;
            this.xh.HeaderText = "纳税人识别号";
            this.xh.Name = "xh";
            this.xh.ReadOnly = true;
            this.xh.Width = 120;
            // 
            // nsrmc
            // 
            this.nsrmc.DataPropertyName = "A2";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.nsrmc.DefaultCellStyle = dataGridViewCellStyle5;
            this.nsrmc.HeaderText = "纳税人名称";
            this.nsrmc.Name = "nsrmc";
            this.nsrmc.ReadOnly = true;
            this.nsrmc.Width = 250;
            // 
            // zsfs
            // 
            this.zsfs.DataPropertyName = "A3";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.zsfs.DefaultCellStyle = dataGridViewCellStyle6;
            this.zsfs.HeaderText = "主管税务机关代码";
            this.zsfs.Name = "zsfs";
            this.zsfs.ReadOnly = true;
            this.zsfs.Width = 300;
            // 
            // slv
            // 
            this.slv.DataPropertyName = "A5";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.slv.DefaultCellStyle = dataGridViewCellStyle7;
            this.slv.HeaderText = "国标行业";
            this.slv.Name = "slv";
            this.slv.ReadOnly = true;
            this.slv.Width = 200;
            // 
            // nhdsdse
            // 
            this.nhdsdse.DataPropertyName = "A6";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.nhdsdse.DefaultCellStyle = dataGridViewCellStyle8;
            this.nhdsdse.HeaderText = "核定期限起";
            this.nhdsdse.Name = "nhdsdse";
            this.nhdsdse.ReadOnly = true;
            // 
            // hdqxq
            // 
            this.hdqxq.DataPropertyName = "A7";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.hdqxq.DefaultCellStyle = dataGridViewCellStyle9;
            this.hdqxq.HeaderText = "核定期限止";
            this.hdqxq.Name = "hdqxq";
            this.hdqxq.ReadOnly = true;
            this.hdqxq.Width = 300;
            // 
            // sjzxqz
            // 
            this.sjzxqz.DataPropertyName = "A8";
            this.sjzxqz.HeaderText = "征收方式";
            this.sjzxqz.Name = "sjzxqz";
            this.sjzxqz.ReadOnly = true;
            this.sjzxqz.Width = 300;
            // 
            // A10
            // 
            this.A10.DataPropertyName = "A9";
            this.A10.HeaderText = "实际执行期限止";
            this.A10.Name = "A10";
            this.A10.ReadOnly = true;
            // 
            // A11
            // 
            this.A11.DataPropertyName = "A10";
            this.A11.HeaderText = "年核定应纳税所得额";
            this.A11.Name = "A11";
            this.A11.ReadOnly = true;
            // 
            // A12
            // 
            this.A12.DataPropertyName = "A11";
            this.A12.HeaderText = "年核定所得税额";
            this.A12.Name = "A12";
            this.A12.ReadOnly = true;
            // 
            // A13
            // 
            this.A13.DataPropertyName = "A12";
            this.A13.HeaderText = "应纳税额";
            this.A13.Name = "A13";
            this.A13.ReadOnly = true;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslInfo,
            this.tspbInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 517);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1135, 22);
            this.statusStrip1.TabIndex = 45;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsslInfo
            // 
            this.tsslInfo.Name = "tsslInfo";
            this.tsslInfo.Size = new System.Drawing.Size(618, 17);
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
            this.label6.Location = new System.Drawing.Point(286, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 77;
            this.label6.Text = "纳税人名称";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.dt_end);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dt_home);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.tb_nsrmc);
            this.panel1.Controls.Add(this.tb_nsrsbh);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1135, 60);
            this.panel1.TabIndex = 44;
            // 
            // dt_end
            // 
            this.dt_end.CustomFormat = "yyyy-MM-dd";
            this.dt_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_end.Location = new System.Drawing.Point(942, 19);
            this.dt_end.Name = "dt_end";
            this.dt_end.Size = new System.Drawing.Size(125, 21);
            this.dt_end.TabIndex = 86;
            this.dt_end.Value = new System.DateTime(2017, 4, 5, 0, 0, 0, 0);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(870, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 85;
            this.label2.Text = "录入日期止";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dt_home
            // 
            this.dt_home.CustomFormat = "yyyy-MM-dd";
            this.dt_home.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_home.Location = new System.Drawing.Point(723, 19);
            this.dt_home.Name = "dt_home";
            this.dt_home.Size = new System.Drawing.Size(125, 21);
            this.dt_home.TabIndex = 84;
            this.dt_home.Value = new System.DateTime(2017, 4, 5, 0, 0, 0, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(653, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 80;
            this.label1.Text = "录入日期起";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_nsrmc
            // 
            this.tb_nsrmc.Enabled = false;
            this.tb_nsrmc.Location = new System.Drawing.Point(352, 19);
            this.tb_nsrmc.Name = "tb_nsrmc";
            this.tb_nsrmc.Size = new System.Drawing.Size(295, 21);
            this.tb_nsrmc.TabIndex = 79;
            // 
            // tb_nsrsbh
            // 
            this.tb_nsrsbh.Enabled = false;
            this.tb_nsrsbh.Location = new System.Drawing.Point(95, 18);
            this.tb_nsrsbh.Name = "tb_nsrsbh";
            this.tb_nsrsbh.Size = new System.Drawing.Size(187, 21);
            this.tb_nsrsbh.TabIndex = 78;
            // 
            // frmCX_QYSDSHD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1135, 539);
            this.Controls.Add(this.dgvBXX);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCX_QYSDSHD";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "企业所得税核定信息查询";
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
        private System.Windows.Forms.DateTimePicker dt_end;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dt_home;
        private System.Windows.Forms.DataGridViewTextBoxColumn xh;
        private System.Windows.Forms.DataGridViewTextBoxColumn nsrmc;
        private System.Windows.Forms.DataGridViewTextBoxColumn zsfs;
        private System.Windows.Forms.DataGridViewTextBoxColumn slv;
        private System.Windows.Forms.DataGridViewTextBoxColumn nhdsdse;
        private System.Windows.Forms.DataGridViewTextBoxColumn hdqxq;
        private System.Windows.Forms.DataGridViewTextBoxColumn sjzxqz;
        private System.Windows.Forms.DataGridViewTextBoxColumn A10;
        private System.Windows.Forms.DataGridViewTextBoxColumn A11;
        private System.Windows.Forms.DataGridViewTextBoxColumn A12;
        private System.Windows.Forms.DataGridViewTextBoxColumn A13;
    }
}
