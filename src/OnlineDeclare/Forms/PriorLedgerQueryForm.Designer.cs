namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class PriorLedgerQueryForm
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriorLedgerQueryForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbChaXun = new System.Windows.Forms.ToolStripButton();
            this.tsbQuXiao = new System.Windows.Forms.ToolStripButton();
            this.grbHydm = new System.Windows.Forms.GroupBox();
            this.txtComdm = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvCom = new System.Windows.Forms.DataGridView();
            this.colNd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKmbdkse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKshylje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKjzwmbwdksje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHbflqyzrkmbkse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            this.grbHydm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCom)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbChaXun,
            this.tsbQuXiao});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(863, 25);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbChaXun
            // 
            this.tsbChaXun.Image = ((System.Drawing.Image)(resources.GetObject("tsbChaXun.Image")));
            this.tsbChaXun.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbChaXun.Name = "tsbChaXun";
            this.tsbChaXun.Size = new System.Drawing.Size(52, 22);
            this.tsbChaXun.Text = "查询";
            this.tsbChaXun.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // tsbQuXiao
            // 
            this.tsbQuXiao.Image = ((System.Drawing.Image)(resources.GetObject("tsbQuXiao.Image")));
            this.tsbQuXiao.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbQuXiao.Name = "tsbQuXiao";
            this.tsbQuXiao.Size = new System.Drawing.Size(52, 22);
            this.tsbQuXiao.Text = "取消";
            this.tsbQuXiao.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // grbHydm
            // 
            this.grbHydm.Controls.Add(this.txtComdm);
            this.grbHydm.Controls.Add(this.label1);
            this.grbHydm.Location = new System.Drawing.Point(0, 28);
            this.grbHydm.Name = "grbHydm";
            this.grbHydm.Size = new System.Drawing.Size(851, 33);
            this.grbHydm.TabIndex = 7;
            this.grbHydm.TabStop = false;
            // 
            // txtComdm
            // 
            this.txtComdm.Enabled = false;
            this.txtComdm.ForeColor = System.Drawing.Color.Red;
            this.txtComdm.Location = new System.Drawing.Point(835, 9);
            this.txtComdm.Name = "txtComdm";
            this.txtComdm.Size = new System.Drawing.Size(10, 21);
            this.txtComdm.TabIndex = 7;
            this.txtComdm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtComdm_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 14);
            this.label1.TabIndex = 6;
            // 
            // dgvCom
            // 
            this.dgvCom.AllowUserToAddRows = false;
            this.dgvCom.AllowUserToDeleteRows = false;
            this.dgvCom.AllowUserToResizeColumns = false;
            this.dgvCom.AllowUserToResizeRows = false;
            this.dgvCom.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(227)))));
            this.dgvCom.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCom.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNd,
            this.colKmbdkse,
            this.colKshylje,
            this.colKjzwmbwdksje,
            this.colHbflqyzrkmbkse});
            this.dgvCom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvCom.Location = new System.Drawing.Point(0, 68);
            this.dgvCom.MultiSelect = false;
            this.dgvCom.Name = "dgvCom";
            this.dgvCom.ReadOnly = true;
            this.dgvCom.RowTemplate.Height = 23;
            this.dgvCom.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCom.Size = new System.Drawing.Size(863, 365);
            this.dgvCom.TabIndex = 8;
            this.dgvCom.DoubleClick += new System.EventHandler(this.dgvCom_DoubleClick);
            // 
            // colNd
            // 
            this.colNd.DataPropertyName = "Nd";
            this.colNd.HeaderText = "年度";
            this.colNd.Name = "colNd";
            this.colNd.ReadOnly = true;
            // 
            // colKmbdkse
            // 
            this.colKmbdkse.DataPropertyName = "Kmbdkse";
            this.colKmbdkse.HeaderText = "可弥补的所得额";
            this.colKmbdkse.Name = "colKmbdkse";
            this.colKmbdkse.ReadOnly = true;
            this.colKmbdkse.Width = 120;
            // 
            // colKshylje
            // 
            this.colKshylje.DataPropertyName = "Kshylje";
            this.colKshylje.HeaderText = "亏损或盈利金额";
            this.colKshylje.Name = "colKshylje";
            this.colKshylje.ReadOnly = true;
            this.colKshylje.Width = 120;
            // 
            // colKjzwmbwdksje
            // 
            this.colKjzwmbwdksje.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colKjzwmbwdksje.DataPropertyName = "Kjzwmbwdksje";
            this.colKjzwmbwdksje.HeaderText = "可结转未弥补完的亏损金额";
            this.colKjzwmbwdksje.Name = "colKjzwmbwdksje";
            this.colKjzwmbwdksje.ReadOnly = true;
            this.colKjzwmbwdksje.Width = 174;
            // 
            // colHbflqyzrkmbkse
            // 
            this.colHbflqyzrkmbkse.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colHbflqyzrkmbkse.DataPropertyName = "Hbflqyzrkmbkse";
            this.colHbflqyzrkmbkse.HeaderText = "合并分立企业转入可弥补亏损额";
            this.colHbflqyzrkmbkse.Name = "colHbflqyzrkmbkse";
            this.colHbflqyzrkmbkse.ReadOnly = true;
            this.colHbflqyzrkmbkse.Width = 198;
            // 
            // PriorLedgerQueryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(863, 433);
            this.Controls.Add(this.dgvCom);
            this.Controls.Add(this.grbHydm);
            this.Controls.Add(this.toolStrip1);
            this.Name = "PriorLedgerQueryForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查询往期台账";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCXWQTZ_SDSA_YJB_FormClosed);
            this.Load += new System.EventHandler(this.frmCXWQTZ_SDSA_YJB_Load);
            this.Shown += new System.EventHandler(this.frmCXWQTZ_SDSA_YJB_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.grbHydm.ResumeLayout(false);
            this.grbHydm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCom)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbChaXun;
        private System.Windows.Forms.ToolStripButton tsbQuXiao;
        private System.Windows.Forms.GroupBox grbHydm;
        private System.Windows.Forms.TextBox txtComdm;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvCom;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNd;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKmbdkse;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKshylje;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKjzwmbwdksje;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHbflqyzrkmbkse;

    }
}
