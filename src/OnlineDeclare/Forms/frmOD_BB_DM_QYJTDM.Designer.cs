namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmOD_BB_DM_QYJTDM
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOD_BB_DM_QYJTDM));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbOK = new System.Windows.Forms.ToolStripButton();
            this.tsbCancel = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtQYJT = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvQYJT = new System.Windows.Forms.DataGridView();
            this.QYJTDM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QYJTMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQYJT)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOK,
            this.tsbCancel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(779, 25);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbOK
            // 
            this.tsbOK.Image = ((System.Drawing.Image)(resources.GetObject("tsbOK.Image")));
            this.tsbOK.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOK.Name = "tsbOK";
            this.tsbOK.Size = new System.Drawing.Size(60, 22);
            this.tsbOK.Text = "确定  ";
            this.tsbOK.Click += new System.EventHandler(this.tsbOK_Click);
            // 
            // tsbCancel
            // 
            this.tsbCancel.Image = ((System.Drawing.Image)(resources.GetObject("tsbCancel.Image")));
            this.tsbCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCancel.Name = "tsbCancel";
            this.tsbCancel.Size = new System.Drawing.Size(52, 22);
            this.tsbCancel.Text = "取消";
            this.tsbCancel.Click += new System.EventHandler(this.tsbCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtQYJT);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(779, 37);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            // 
            // txtQYJT
            // 
            this.txtQYJT.Location = new System.Drawing.Point(99, 12);
            this.txtQYJT.Name = "txtQYJT";
            this.txtQYJT.Size = new System.Drawing.Size(674, 21);
            this.txtQYJT.TabIndex = 8;
            this.txtQYJT.TextChanged += new System.EventHandler(this.txtQYJT_TextChanged);
            this.txtQYJT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQYJT_KeyDown);
            this.txtQYJT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQYJT_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "企业集团名称";
            // 
            // dgvQYJT
            // 
            this.dgvQYJT.AllowUserToAddRows = false;
            this.dgvQYJT.AllowUserToDeleteRows = false;
            this.dgvQYJT.AllowUserToResizeColumns = false;
            this.dgvQYJT.AllowUserToResizeRows = false;
            this.dgvQYJT.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(227)))));
            this.dgvQYJT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvQYJT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.QYJTDM,
            this.QYJTMC});
            this.dgvQYJT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvQYJT.Location = new System.Drawing.Point(0, 62);
            this.dgvQYJT.MultiSelect = false;
            this.dgvQYJT.Name = "dgvQYJT";
            this.dgvQYJT.ReadOnly = true;
            this.dgvQYJT.RowTemplate.Height = 23;
            this.dgvQYJT.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvQYJT.Size = new System.Drawing.Size(779, 336);
            this.dgvQYJT.TabIndex = 11;
            this.dgvQYJT.DoubleClick += new System.EventHandler(this.dgvQYJT_DoubleClick);
            // 
            // QYJTDM
            // 
            this.QYJTDM.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.QYJTDM.DataPropertyName = "QYJTDM";
            this.QYJTDM.HeaderText = "企业集团代码";
            this.QYJTDM.MinimumWidth = 100;
            this.QYJTDM.Name = "QYJTDM";
            this.QYJTDM.ReadOnly = true;
            // 
            // QYJTMC
            // 
            this.QYJTMC.DataPropertyName = "QYJTMC";
            this.QYJTMC.HeaderText = "企业集团名称";
            this.QYJTMC.MinimumWidth = 50;
            this.QYJTMC.Name = "QYJTMC";
            this.QYJTMC.ReadOnly = true;
            this.QYJTMC.Width = 500;
            // 
            // frmOD_BB_DM_QYJTDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 398);
            this.Controls.Add(this.dgvQYJT);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmOD_BB_DM_QYJTDM";
            this.Text = "企业集团代码";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmOD_BB_DM_QYJTDM_FormClosed);
            this.Load += new System.EventHandler(this.frmOD_BB_DM_QYJTDM_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQYJT)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbOK;
        private System.Windows.Forms.ToolStripButton tsbCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtQYJT;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvQYJT;
        private System.Windows.Forms.DataGridViewTextBoxColumn QYJTDM;
        private System.Windows.Forms.DataGridViewTextBoxColumn QYJTMC;
    }
}
