namespace Pelbevio.eTax.TaxManagement.Forms
{
    partial class SbmxQueryForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.dgvBXX = new System.Windows.Forms.DataGridView();
            this.zsxm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zspm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.skssqq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.skssqz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sbse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ynse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ybtse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).BeginInit();
            this.SuspendLayout();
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
            this.zsxm,
            this.zspm,
            this.skssqq,
            this.skssqz,
            this.sbse,
            this.sl,
            this.ynse,
            this.ybtse});
            this.dgvBXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBXX.Location = new System.Drawing.Point(0, 0);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.Size = new System.Drawing.Size(999, 300);
            this.dgvBXX.TabIndex = 30;
            this.dgvBXX.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);
            // 
            // zsxm
            // 
            this.zsxm.DataPropertyName = "ZSXM";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.zsxm.DefaultCellStyle = dataGridViewCellStyle2;
            this.zsxm.HeaderText = "征收项目";
            this.zsxm.Name = "zsxm";
            this.zsxm.ReadOnly = true;
            this.zsxm.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.zsxm.Width = 150;
            // 
            // zspm
            // 
            this.zspm.DataPropertyName = "ZSPM";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.zspm.DefaultCellStyle = dataGridViewCellStyle3;
            this.zspm.HeaderText = "征收品目";
            this.zspm.Name = "zspm";
            this.zspm.ReadOnly = true;
            this.zspm.Width = 200;
            // 
            // skssqq
            // 
            this.skssqq.DataPropertyName = "SKSSQQ";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.skssqq.DefaultCellStyle = dataGridViewCellStyle4;
            this.skssqq.HeaderText = "税款属期起";
            this.skssqq.Name = "skssqq";
            this.skssqq.ReadOnly = true;
            // 
            // skssqz
            // 
            this.skssqz.DataPropertyName = "SKSSQZ";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.skssqz.DefaultCellStyle = dataGridViewCellStyle5;
            this.skssqz.HeaderText = "税款属期止";
            this.skssqz.Name = "skssqz";
            this.skssqz.ReadOnly = true;
            // 
            // sbse
            // 
            this.sbse.DataPropertyName = "SBSE";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.sbse.DefaultCellStyle = dataGridViewCellStyle6;
            this.sbse.HeaderText = "申报金额";
            this.sbse.Name = "sbse";
            this.sbse.ReadOnly = true;
            // 
            // sl
            // 
            this.sl.DataPropertyName = "SL";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.sl.DefaultCellStyle = dataGridViewCellStyle7;
            this.sl.HeaderText = "税率";
            this.sl.Name = "sl";
            this.sl.ReadOnly = true;
            // 
            // ynse
            // 
            this.ynse.DataPropertyName = "YNSE";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ynse.DefaultCellStyle = dataGridViewCellStyle8;
            this.ynse.HeaderText = "应纳税额";
            this.ynse.Name = "ynse";
            this.ynse.ReadOnly = true;
            // 
            // ybtse
            // 
            this.ybtse.DataPropertyName = "YBTSE";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = null;
            this.ybtse.DefaultCellStyle = dataGridViewCellStyle9;
            this.ybtse.HeaderText = "应补退税额";
            this.ybtse.Name = "ybtse";
            this.ybtse.ReadOnly = true;
            this.ybtse.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // SbmxQueryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(999, 300);
            this.Controls.Add(this.dgvBXX);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SbmxQueryForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "申报明细查询";
            this.Load += new System.EventHandler(this.frmTS_SB_Result_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.DataGridViewTextBoxColumn zsxm;
        private System.Windows.Forms.DataGridViewTextBoxColumn zspm;
        private System.Windows.Forms.DataGridViewTextBoxColumn skssqq;
        private System.Windows.Forms.DataGridViewTextBoxColumn skssqz;
        private System.Windows.Forms.DataGridViewTextBoxColumn sbse;
        private System.Windows.Forms.DataGridViewTextBoxColumn sl;
        private System.Windows.Forms.DataGridViewTextBoxColumn ynse;
        private System.Windows.Forms.DataGridViewTextBoxColumn ybtse;
    }
}
