namespace Pelbevio.eTax.TaxManagement.Forms
{
    partial class frmCX_GTGSHDHDE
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsb_search = new System.Windows.Forms.ToolStripButton();
            this.dgvBXX = new System.Windows.Forms.DataGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspbInfo = new System.Windows.Forms.ToolStripProgressBar();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dt_end = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_nsrmc = new System.Windows.Forms.TextBox();
            this.tb_nsrsbh = new System.Windows.Forms.TextBox();
            this.xh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nsrmc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zsfs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.slv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nhdsdse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hdqxq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hdqxz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sjzxqz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.A10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.A11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.A12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.A13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.A14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.A15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.A16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.A17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.A18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.A19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.A20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.A21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.A23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.A25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.nsrmc,
            this.zsfs,
            this.slv,
            this.nhdsdse,
            this.hdqxq,
            this.hdqxz,
            this.sjzxqz,
            this.A10,
            this.A11,
            this.A12,
            this.A13,
            this.A14,
            this.A15,
            this.A16,
            this.A17,
            this.A18,
            this.A19,
            this.A20,
            this.A21,
            this.A23,
            this.A25});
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
            this.panel1.Controls.Add(this.dateTimePicker1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dt_end);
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
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "yyyy-MM-dd";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(942, 19);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(125, 21);
            this.dateTimePicker1.TabIndex = 86;
            this.dateTimePicker1.Value = new System.DateTime(2017, 4, 5, 0, 0, 0, 0);
            this.dateTimePicker1.Visible = false;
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
            this.label2.Visible = false;
            // 
            // dt_end
            // 
            this.dt_end.CustomFormat = "yyyy-MM-dd";
            this.dt_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_end.Location = new System.Drawing.Point(723, 19);
            this.dt_end.Name = "dt_end";
            this.dt_end.Size = new System.Drawing.Size(125, 21);
            this.dt_end.TabIndex = 84;
            this.dt_end.Value = new System.DateTime(2017, 4, 5, 0, 0, 0, 0);
            this.dt_end.Visible = false;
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
            this.label1.Visible = false;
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
            // xh
            // 
            this.xh.DataPropertyName = "A1";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.xh.DefaultCellStyle = dataGridViewCellStyle2;
            this.xh.FillWeight = 150F;
            this.xh.HeaderText = "纳税人识别号";
            this.xh.Name = "xh";
            this.xh.ReadOnly = true;
            this.xh.Width = 120;
            // 
            // nsrmc
            // 
            this.nsrmc.DataPropertyName = "A2";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.nsrmc.DefaultCellStyle = dataGridViewCellStyle3;
            this.nsrmc.HeaderText = "纳税人名称";
            this.nsrmc.Name = "nsrmc";
            this.nsrmc.ReadOnly = true;
            this.nsrmc.Width = 250;
            // 
            // zsfs
            // 
            this.zsfs.DataPropertyName = "A3";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.zsfs.DefaultCellStyle = dataGridViewCellStyle4;
            this.zsfs.HeaderText = "状态";
            this.zsfs.Name = "zsfs";
            this.zsfs.ReadOnly = true;
            this.zsfs.Width = 60;
            // 
            // slv
            // 
            this.slv.DataPropertyName = "A4";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.slv.DefaultCellStyle = dataGridViewCellStyle5;
            this.slv.HeaderText = "行业";
            this.slv.Name = "slv";
            this.slv.ReadOnly = true;
            this.slv.Width = 200;
            // 
            // nhdsdse
            // 
            this.nhdsdse.DataPropertyName = "A5";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.nhdsdse.DefaultCellStyle = dataGridViewCellStyle6;
            this.nhdsdse.HeaderText = "行业大类";
            this.nhdsdse.Name = "nhdsdse";
            this.nhdsdse.ReadOnly = true;
            // 
            // hdqxq
            // 
            this.hdqxq.DataPropertyName = "A6";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.hdqxq.DefaultCellStyle = dataGridViewCellStyle7;
            this.hdqxq.HeaderText = "行业中类";
            this.hdqxq.Name = "hdqxq";
            this.hdqxq.ReadOnly = true;
            this.hdqxq.Width = 300;
            // 
            // hdqxz
            // 
            this.hdqxz.DataPropertyName = "A7";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.hdqxz.DefaultCellStyle = dataGridViewCellStyle8;
            this.hdqxz.HeaderText = "定额项目";
            this.hdqxz.Name = "hdqxz";
            this.hdqxz.ReadOnly = true;
            this.hdqxz.Width = 200;
            // 
            // sjzxqz
            // 
            this.sjzxqz.DataPropertyName = "A9";
            this.sjzxqz.HeaderText = "征收项目";
            this.sjzxqz.Name = "sjzxqz";
            this.sjzxqz.ReadOnly = true;
            this.sjzxqz.Width = 300;
            // 
            // A10
            // 
            this.A10.DataPropertyName = "A10";
            this.A10.HeaderText = "征收品目";
            this.A10.Name = "A10";
            this.A10.ReadOnly = true;
            // 
            // A11
            // 
            this.A11.DataPropertyName = "A11";
            this.A11.HeaderText = "应纳税经营额";
            this.A11.Name = "A11";
            this.A11.ReadOnly = true;
            // 
            // A12
            // 
            this.A12.DataPropertyName = "A12";
            this.A12.HeaderText = "核定税额";
            this.A12.Name = "A12";
            this.A12.ReadOnly = true;
            // 
            // A13
            // 
            this.A13.DataPropertyName = "A13";
            this.A13.HeaderText = "应纳税额";
            this.A13.Name = "A13";
            this.A13.ReadOnly = true;
            // 
            // A14
            // 
            this.A14.DataPropertyName = "A14";
            this.A14.HeaderText = "税率";
            this.A14.Name = "A14";
            this.A14.ReadOnly = true;
            // 
            // A15
            // 
            this.A15.DataPropertyName = "A15";
            this.A15.HeaderText = "执行期起";
            this.A15.Name = "A15";
            this.A15.ReadOnly = true;
            // 
            // A16
            // 
            this.A16.DataPropertyName = "A16";
            this.A16.HeaderText = "执行期止";
            this.A16.Name = "A16";
            this.A16.ReadOnly = true;
            // 
            // A17
            // 
            this.A17.DataPropertyName = "A17";
            this.A17.HeaderText = "起征点标志";
            this.A17.Name = "A17";
            this.A17.ReadOnly = true;
            // 
            // A18
            // 
            this.A18.DataPropertyName = "A19";
            this.A18.HeaderText = "录入日期";
            this.A18.Name = "A18";
            this.A18.ReadOnly = true;
            // 
            // A19
            // 
            this.A19.DataPropertyName = "A20";
            this.A19.HeaderText = "主管税务机关";
            this.A19.Name = "A19";
            this.A19.ReadOnly = true;
            // 
            // A20
            // 
            this.A20.DataPropertyName = "A21";
            this.A20.HeaderText = "税管员";
            this.A20.Name = "A20";
            this.A20.ReadOnly = true;
            // 
            // A21
            // 
            this.A21.DataPropertyName = "A22";
            this.A21.HeaderText = "注册类型";
            this.A21.Name = "A21";
            this.A21.ReadOnly = true;
            // 
            // A23
            // 
            this.A23.DataPropertyName = "A23";
            this.A23.HeaderText = "法人";
            this.A23.Name = "A23";
            this.A23.ReadOnly = true;
            // 
            // A25
            // 
            this.A25.DataPropertyName = "A25";
            this.A25.HeaderText = "经营地址";
            this.A25.Name = "A25";
            this.A25.ReadOnly = true;
            // 
            // frmCX_GTGSHDHDE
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
            this.Name = "frmCX_GTGSHDHDE";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "个体工商户核定定额信息查询";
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
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dt_end;
        private System.Windows.Forms.DataGridViewTextBoxColumn xh;
        private System.Windows.Forms.DataGridViewTextBoxColumn nsrmc;
        private System.Windows.Forms.DataGridViewTextBoxColumn zsfs;
        private System.Windows.Forms.DataGridViewTextBoxColumn slv;
        private System.Windows.Forms.DataGridViewTextBoxColumn nhdsdse;
        private System.Windows.Forms.DataGridViewTextBoxColumn hdqxq;
        private System.Windows.Forms.DataGridViewTextBoxColumn hdqxz;
        private System.Windows.Forms.DataGridViewTextBoxColumn sjzxqz;
        private System.Windows.Forms.DataGridViewTextBoxColumn A10;
        private System.Windows.Forms.DataGridViewTextBoxColumn A11;
        private System.Windows.Forms.DataGridViewTextBoxColumn A12;
        private System.Windows.Forms.DataGridViewTextBoxColumn A13;
        private System.Windows.Forms.DataGridViewTextBoxColumn A14;
        private System.Windows.Forms.DataGridViewTextBoxColumn A15;
        private System.Windows.Forms.DataGridViewTextBoxColumn A16;
        private System.Windows.Forms.DataGridViewTextBoxColumn A17;
        private System.Windows.Forms.DataGridViewTextBoxColumn A18;
        private System.Windows.Forms.DataGridViewTextBoxColumn A19;
        private System.Windows.Forms.DataGridViewTextBoxColumn A20;
        private System.Windows.Forms.DataGridViewTextBoxColumn A21;
        private System.Windows.Forms.DataGridViewTextBoxColumn A23;
        private System.Windows.Forms.DataGridViewTextBoxColumn A25;
    }
}
