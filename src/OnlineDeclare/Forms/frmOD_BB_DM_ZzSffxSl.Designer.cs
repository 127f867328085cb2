namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmOD_BB_DM_ZzSffxSl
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbOK = new System.Windows.Forms.ToolStripButton();
            this.tsbCancel = new System.Windows.Forms.ToolStripButton();
            this.pnlCx = new System.Windows.Forms.Panel();
            this.lblCx = new System.Windows.Forms.Label();
            this.txtCx = new System.Windows.Forms.TextBox();
            this.dgvZzSffxSl = new System.Windows.Forms.DataGridView();
            this.colDM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZZ_SL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colYY_SL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            this.pnlCx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZzSffxSl)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOK,
            this.tsbCancel});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(600, 25);
            // 
            // tsbOK
            // 
            this.tsbOK.Name = "tsbOK";
            this.tsbOK.Text = "确定";
            this.tsbOK.Click += new System.EventHandler(this.tsbOK_Click);
            // 
            // tsbCancel
            // 
            this.tsbCancel.Name = "tsbCancel";
            this.tsbCancel.Text = "取消";
            this.tsbCancel.Click += new System.EventHandler(this.tsbCancel_Click);
            // 
            // pnlCx
            // 
            this.pnlCx.Controls.Add(this.lblCx);
            this.pnlCx.Controls.Add(this.txtCx);
            this.pnlCx.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCx.Name = "pnlCx";
            this.pnlCx.Size = new System.Drawing.Size(600, 36);
            // 
            // lblCx
            // 
            this.lblCx.Location = new System.Drawing.Point(10, 10);
            this.lblCx.Name = "lblCx";
            this.lblCx.Size = new System.Drawing.Size(90, 20);
            this.lblCx.Text = "代码或名称：";
            // 
            // txtCx
            // 
            this.txtCx.Location = new System.Drawing.Point(100, 7);
            this.txtCx.Name = "txtCx";
            this.txtCx.Size = new System.Drawing.Size(300, 21);
            this.txtCx.TabIndex = 0;
            this.txtCx.TextChanged += new System.EventHandler(this.txtCx_TextChanged);
            // 
            // dgvZzSffxSl
            // 
            this.dgvZzSffxSl.AllowUserToAddRows = false;
            this.dgvZzSffxSl.AllowUserToDeleteRows = false;
            this.dgvZzSffxSl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDM,
            this.colMC,
            this.colZZ_SL,
            this.colYY_SL});
            this.dgvZzSffxSl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvZzSffxSl.MultiSelect = false;
            this.dgvZzSffxSl.Name = "dgvZzSffxSl";
            this.dgvZzSffxSl.ReadOnly = true;
            this.dgvZzSffxSl.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvZzSffxSl.TabIndex = 1;
            this.dgvZzSffxSl.DoubleClick += new System.EventHandler(this.tsbOK_Click);
            // 
            // colDM
            // 
            this.colDM.DataPropertyName = "DM";
            this.colDM.HeaderText = "代码";
            this.colDM.Name = "colDM";
            this.colDM.Width = 100;
            // 
            // colMC
            // 
            this.colMC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colMC.DataPropertyName = "MC";
            this.colMC.HeaderText = "名称";
            this.colMC.Name = "colMC";
            // 
            // colZZ_SL
            // 
            this.colZZ_SL.DataPropertyName = "ZZ_SL";
            this.colZZ_SL.HeaderText = "增值税税率";
            this.colZZ_SL.Name = "colZZ_SL";
            this.colZZ_SL.Width = 90;
            // 
            // colYY_SL
            // 
            this.colYY_SL.DataPropertyName = "YY_SL";
            this.colYY_SL.HeaderText = "营业税税率";
            this.colYY_SL.Name = "colYY_SL";
            this.colYY_SL.Width = 90;
            // 
            // frmOD_BB_DM_ZzSffxSl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.dgvZzSffxSl);
            this.Controls.Add(this.pnlCx);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmOD_BB_DM_ZzSffxSl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "应税项目代码及名称";
            this.Load += new System.EventHandler(this.frmOD_BB_DM_ZzSffxSl_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlCx.ResumeLayout(false);
            this.pnlCx.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZzSffxSl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbOK;
        private System.Windows.Forms.ToolStripButton tsbCancel;
        private System.Windows.Forms.Panel pnlCx;
        private System.Windows.Forms.Label lblCx;
        private System.Windows.Forms.TextBox txtCx;
        private System.Windows.Forms.DataGridView dgvZzSffxSl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZZ_SL;
        private System.Windows.Forms.DataGridViewTextBoxColumn colYY_SL;
    }
}
