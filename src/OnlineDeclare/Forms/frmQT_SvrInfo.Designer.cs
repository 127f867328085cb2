namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmQT_SvrInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmQT_SvrInfo));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.txtSwjgdm = new System.Windows.Forms.ToolStripTextBox();
            this.tsbOk = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.colKfmxID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKfmxName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKfmxDq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKfmxGw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKfmxTencent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKfmxSwjgdm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKfmxPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKfmxTelephone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.txtSwjgdm,
            this.tsbOk});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(824, 25);
            this.toolStrip1.TabIndex = 7;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(89, 22);
            this.toolStripLabel1.Text = "税务机关代码：";
            // 
            // txtSwjgdm
            // 
            this.txtSwjgdm.Name = "txtSwjgdm";
            this.txtSwjgdm.Size = new System.Drawing.Size(160, 25);
            this.txtSwjgdm.Text = "12303000000";
            // 
            // tsbOk
            // 
            this.tsbOk.Image = ((System.Drawing.Image)(resources.GetObject("tsbOk.Image")));
            this.tsbOk.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOk.Name = "tsbOk";
            this.tsbOk.Size = new System.Drawing.Size(61, 22);
            this.tsbOk.Text = "查询  ";
            this.tsbOk.Click += new System.EventHandler(this.tsbOk_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(824, 516);
            this.panel1.TabIndex = 9;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(227)))));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colKfmxID,
            this.colKfmxName,
            this.colKfmxDq,
            this.colKfmxGw,
            this.colKfmxTencent,
            this.colKfmxSwjgdm,
            this.colKfmxPhone,
            this.colKfmxTelephone});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 30);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(824, 486);
            this.dataGridView1.TabIndex = 2;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(109)))), ((int)(((byte)(204)))));
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources.QT_SvrInfo_2;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(824, 30);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // colKfmxID
            // 
            this.colKfmxID.DataPropertyName = "KfmxID";
            this.colKfmxID.HeaderText = "ID";
            this.colKfmxID.Name = "colKfmxID";
            this.colKfmxID.ReadOnly = true;
            this.colKfmxID.Visible = false;
            // 
            // colKfmxName
            // 
            this.colKfmxName.DataPropertyName = "KfmxName";
            this.colKfmxName.HeaderText = "姓名";
            this.colKfmxName.Name = "colKfmxName";
            this.colKfmxName.ReadOnly = true;
            // 
            // colKfmxDq
            // 
            this.colKfmxDq.DataPropertyName = "KfmxDq";
            this.colKfmxDq.HeaderText = "地区";
            this.colKfmxDq.Name = "colKfmxDq";
            this.colKfmxDq.ReadOnly = true;
            this.colKfmxDq.Width = 160;
            // 
            // colKfmxGw
            // 
            this.colKfmxGw.DataPropertyName = "KfmxGw";
            this.colKfmxGw.HeaderText = "技术岗位";
            this.colKfmxGw.Name = "colKfmxGw";
            this.colKfmxGw.ReadOnly = true;
            this.colKfmxGw.Width = 160;
            // 
            // colKfmxTencent
            // 
            this.colKfmxTencent.DataPropertyName = "KfmxTencent";
            this.colKfmxTencent.HeaderText = "QQ";
            this.colKfmxTencent.Name = "colKfmxTencent";
            this.colKfmxTencent.ReadOnly = true;
            // 
            // colKfmxSwjgdm
            // 
            this.colKfmxSwjgdm.DataPropertyName = "KfmxSwjgdm";
            this.colKfmxSwjgdm.HeaderText = "税务机关代码";
            this.colKfmxSwjgdm.Name = "colKfmxSwjgdm";
            this.colKfmxSwjgdm.ReadOnly = true;
            // 
            // colKfmxPhone
            // 
            this.colKfmxPhone.DataPropertyName = "KfmxPhone";
            this.colKfmxPhone.HeaderText = "手机";
            this.colKfmxPhone.Name = "colKfmxPhone";
            this.colKfmxPhone.ReadOnly = true;
            this.colKfmxPhone.Width = 160;
            // 
            // colKfmxTelephone
            // 
            this.colKfmxTelephone.DataPropertyName = "KfmxTelephone";
            this.colKfmxTelephone.HeaderText = "电话";
            this.colKfmxTelephone.Name = "colKfmxTelephone";
            this.colKfmxTelephone.ReadOnly = true;
            this.colKfmxTelephone.Width = 160;
            // 
            // frmQT_SvrInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(824, 541);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmQT_SvrInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmQT_SvrInfo";
            this.Load += new System.EventHandler(this.frmQT_SvrInfo_Load);
            this.Shown += new System.EventHandler(this.frmQT_SvrInfo_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbOk;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox txtSwjgdm;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKfmxID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKfmxName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKfmxDq;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKfmxGw;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKfmxTencent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKfmxSwjgdm;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKfmxPhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKfmxTelephone;
    }
}
