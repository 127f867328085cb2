namespace Pelbevio.eTax.TaxService.ClassLib
{
    partial class frmTS_NSRXX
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTS_NSRXX));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbOk = new System.Windows.Forms.ToolStripButton();
            this.tsbCancel = new System.Windows.Forms.ToolStripButton();
            this.djxh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nsrsbh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zgswjdm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zgswskfjdm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fddbrxm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scjydz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.djrq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeColumns = false;
            this.dgv.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.BackgroundColor = System.Drawing.Color.FromArgb(181, 203, 227);
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.djxh,
            this.nsrsbh,
            this.zgswjdm,
            this.zgswskfjdm,
            this.fddbrxm,
            this.scjydz,
            this.djrq});
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Location = new System.Drawing.Point(0, 25);
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(898, 337);
            this.dgv.TabIndex = 7;
            this.dgv.DoubleClick += new System.EventHandler(this.dgv_DoubleClick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOk,
            this.tsbCancel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(898, 25);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbOk
            // 
            this.tsbOk.Image = ((System.Drawing.Image)(resources.GetObject("tsbOk.Image")));
            this.tsbOk.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOk.Name = "tsbOk";
            this.tsbOk.Size = new System.Drawing.Size(60, 22);
            this.tsbOk.Text = "确定  ";
            this.tsbOk.Click += new System.EventHandler(this.tsbOk_Click);
            // 
            // tsbCancel
            // 
            this.tsbCancel.Image = global::Pelbevio.eTax.TaxService.ClassLib.Properties.Resources._12;
            this.tsbCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCancel.Name = "tsbCancel";
            this.tsbCancel.Size = new System.Drawing.Size(52, 22);
            this.tsbCancel.Text = "取消";
            this.tsbCancel.Click += new System.EventHandler(this.tsbCancel_Click);
            // 
            // djxh
            // 
            this.djxh.DataPropertyName = "djxh";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.djxh.DefaultCellStyle = dataGridViewCellStyle3;
            this.djxh.HeaderText = "登记序号";
            this.djxh.Name = "djxh";
            this.djxh.ReadOnly = true;
            this.djxh.Width = 160;
            // 
            // nsrsbh
            // 
            this.nsrsbh.DataPropertyName = "nsrsbh";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.nsrsbh.DefaultCellStyle = dataGridViewCellStyle4;
            this.nsrsbh.HeaderText = "纳税人识别号";
            this.nsrsbh.Name = "nsrsbh";
            this.nsrsbh.ReadOnly = true;
            this.nsrsbh.Width = 150;
            // 
            // zgswjdm
            // 
            this.zgswjdm.DataPropertyName = "zgswjdm";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.zgswjdm.DefaultCellStyle = dataGridViewCellStyle5;
            this.zgswjdm.HeaderText = "主管税务机关";
            this.zgswjdm.Name = "zgswjdm";
            this.zgswjdm.ReadOnly = true;
            this.zgswjdm.Width = 200;
            // 
            // zgswskfjdm
            // 
            this.zgswskfjdm.DataPropertyName = "zgswskfjdm";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.zgswskfjdm.DefaultCellStyle = dataGridViewCellStyle6;
            this.zgswskfjdm.HeaderText = "主管税务科所分局";
            this.zgswskfjdm.Name = "zgswskfjdm";
            this.zgswskfjdm.ReadOnly = true;
            this.zgswskfjdm.Width = 250;
            // 
            // fddbrxm
            // 
            this.fddbrxm.DataPropertyName = "fddbrxm";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.fddbrxm.DefaultCellStyle = dataGridViewCellStyle7;
            this.fddbrxm.HeaderText = "法定代表人姓名";
            this.fddbrxm.Name = "fddbrxm";
            this.fddbrxm.ReadOnly = true;
            this.fddbrxm.Width = 150;
            // 
            // scjydz
            // 
            this.scjydz.DataPropertyName = "scjydz";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.scjydz.DefaultCellStyle = dataGridViewCellStyle8;
            this.scjydz.HeaderText = "生产经营地址";
            this.scjydz.Name = "scjydz";
            this.scjydz.ReadOnly = true;
            this.scjydz.Width = 200;
            // 
            // djrq
            // 
            this.djrq.DataPropertyName = "djrq";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.djrq.DefaultCellStyle = dataGridViewCellStyle9;
            this.djrq.HeaderText = "登记日期";
            this.djrq.Name = "djrq";
            this.djrq.ReadOnly = true;
            // 
            // frmTS_NSRXX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(898, 362);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(700, 400);
            this.Name = "frmTS_NSRXX";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmTS_NSRXX";
            this.Load += new System.EventHandler(this.frmTS_NSRXX_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbOk;
        private System.Windows.Forms.ToolStripButton tsbCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn djxh;
        private System.Windows.Forms.DataGridViewTextBoxColumn nsrsbh;
        private System.Windows.Forms.DataGridViewTextBoxColumn zgswjdm;
        private System.Windows.Forms.DataGridViewTextBoxColumn zgswskfjdm;
        private System.Windows.Forms.DataGridViewTextBoxColumn fddbrxm;
        private System.Windows.Forms.DataGridViewTextBoxColumn scjydz;
        private System.Windows.Forms.DataGridViewTextBoxColumn djrq;
    }
}
