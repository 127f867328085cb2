namespace Pelbevio.eTax.Dalneren.Forms
{
    partial class frmDALNEREN_FDCXMXX_Detailed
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgvXm = new System.Windows.Forms.DataGridView();
            this.dgvZzmx = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvXm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZzmx)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(800, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // tsbClose
            // 
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Size = new System.Drawing.Size(36, 22);
            this.tsbClose.Text = "关闭";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.dgvXm);
            this.splitContainer1.Panel2.Controls.Add(this.dgvZzmx);
            this.splitContainer1.Size = new System.Drawing.Size(800, 475);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.TabIndex = 1;
            // 
            // dgvXm
            // 
            this.dgvXm.AllowUserToAddRows = false;
            this.dgvXm.AllowUserToDeleteRows = false;
            this.dgvXm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvXm.Name = "dgvXm";
            this.dgvXm.ReadOnly = true;
            this.dgvXm.TabIndex = 0;
            // 
            // dgvZzmx
            // 
            this.dgvZzmx.AllowUserToAddRows = false;
            this.dgvZzmx.AllowUserToDeleteRows = false;
            this.dgvZzmx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvZzmx.Name = "dgvZzmx";
            this.dgvZzmx.ReadOnly = true;
            this.dgvZzmx.TabIndex = 0;
            // 
            // frmDALNEREN_FDCXMXX_Detailed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmDALNEREN_FDCXMXX_Detailed";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "房地产项目信息明细";
            this.Load += new System.EventHandler(this.frmDALNEREN_FDCXMXX_Detailed_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvXm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZzmx)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbClose;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView dgvXm;
        private System.Windows.Forms.DataGridView dgvZzmx;
    }
}
