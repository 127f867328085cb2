namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmOD_SB_LXSQSJ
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
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.lstFile = new System.Windows.Forms.ListBox();
            this.dgvSJ = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSJ)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSave,
            this.tsbExit});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbSave
            // 
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbExit
            // 
            this.tsbExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Text = "退出";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // lstFile
            // 
            this.lstFile.Dock = System.Windows.Forms.DockStyle.Left;
            this.lstFile.Name = "lstFile";
            this.lstFile.Size = new System.Drawing.Size(200, 400);
            this.lstFile.SelectedIndexChanged += new System.EventHandler(this.lstFile_SelectedIndexChanged);
            // 
            // dgvSJ
            // 
            this.dgvSJ.AllowUserToAddRows = false;
            this.dgvSJ.AllowUserToDeleteRows = false;
            this.dgvSJ.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSJ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSJ.Name = "dgvSJ";
            this.dgvSJ.RowHeadersVisible = false;
            // 
            // frmOD_SB_LXSQSJ
            // 
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.dgvSJ);
            this.Controls.Add(this.lstFile);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmOD_SB_LXSQSJ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "编辑基础数据";
            this.Load += new System.EventHandler(this.frmOD_SB_LXSQSJ_Load);
            this.toolStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSJ)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.ListBox lstFile;
        private System.Windows.Forms.DataGridView dgvSJ;
    }
}
