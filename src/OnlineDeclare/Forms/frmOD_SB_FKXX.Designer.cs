namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmOD_SB_FKXX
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvBXX = new System.Windows.Forms.DataGridView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.tslInfo = new System.Windows.Forms.ToolStripLabel();
            this.NSRMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SBRQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SBFS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SBBZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KKQK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFKNOTE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvBXX
            // 
            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.AllowUserToDeleteRows = false;
            this.dgvBXX.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(227)))));
            this.dgvBXX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBXX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NSRMC,
            this.SZ,
            this.SBRQ,
            this.SBFS,
            this.SBBZ,
            this.KKQK,
            this.colFKNOTE});
            this.dgvBXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBXX.Location = new System.Drawing.Point(0, 27);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.Size = new System.Drawing.Size(864, 264);
            this.dgvBXX.TabIndex = 31;
            this.dgvBXX.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbExit,
            this.tslInfo});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(864, 27);
            this.toolStrip1.TabIndex = 32;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbExit
            // 
            this.tsbExit.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._12;
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(64, 24);
            this.tsbExit.Text = "退出  ";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // tslInfo
            // 
            this.tslInfo.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources._16;
            this.tslInfo.Name = "tslInfo";
            this.tslInfo.Size = new System.Drawing.Size(52, 24);
            this.tslInfo.Text = "说明";
            // 
            // NSRMC
            // 
            this.NSRMC.HeaderText = "纳税人名称";
            this.NSRMC.Name = "NSRMC";
            this.NSRMC.ReadOnly = true;
            this.NSRMC.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.NSRMC.Width = 120;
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
            dataGridViewCellStyle1.Format = "f";
            dataGridViewCellStyle1.NullValue = null;
            this.SBRQ.DefaultCellStyle = dataGridViewCellStyle1;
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
            // colFKNOTE
            // 
            this.colFKNOTE.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFKNOTE.DataPropertyName = "FKNOTE";
            this.colFKNOTE.HeaderText = "反馈说明";
            this.colFKNOTE.Name = "colFKNOTE";
            // 
            // frmOD_SB_FKXX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(864, 291);
            this.Controls.Add(this.dgvBXX);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(880, 330);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(880, 330);
            this.Name = "frmOD_SB_FKXX";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmOD_SB_FKXX";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmOD_SB_FKXX_Load);
            this.Shown += new System.EventHandler(this.frmOD_SB_FKXX_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.ToolStripLabel tslInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn NSRMC;
        private System.Windows.Forms.DataGridViewTextBoxColumn SZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn SBRQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn SBFS;
        private System.Windows.Forms.DataGridViewTextBoxColumn SBBZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn KKQK;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFKNOTE;
    }
}
