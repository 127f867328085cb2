namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmOD_JK_Jkqq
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
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbKk = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblQ = new System.Windows.Forms.Label();
            this.dtpQ = new System.Windows.Forms.DateTimePicker();
            this.lblZ = new System.Windows.Forms.Label();
            this.dtpZ = new System.Windows.Forms.DateTimePicker();
            this.dgvJkqq = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvJkqq)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSearch,
            this.tsbKk,
            this.tsbExit});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbSearch
            // 
            this.tsbSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Text = "查询";
            this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
            // 
            // tsbKk
            // 
            this.tsbKk.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbKk.Name = "tsbKk";
            this.tsbKk.Text = "扣款";
            this.tsbKk.Click += new System.EventHandler(this.tsbKk_Click);
            // 
            // tsbExit
            // 
            this.tsbExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Text = "退出";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblQ);
            this.pnlTop.Controls.Add(this.dtpQ);
            this.pnlTop.Controls.Add(this.lblZ);
            this.pnlTop.Controls.Add(this.dtpZ);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(760, 36);
            // 
            // lblQ
            // 
            this.lblQ.Location = new System.Drawing.Point(10, 10);
            this.lblQ.Name = "lblQ";
            this.lblQ.Size = new System.Drawing.Size(70, 20);
            this.lblQ.Text = "所属期起：";
            // 
            // dtpQ
            // 
            this.dtpQ.Location = new System.Drawing.Point(80, 7);
            this.dtpQ.Name = "dtpQ";
            this.dtpQ.Size = new System.Drawing.Size(130, 21);
            // 
            // lblZ
            // 
            this.lblZ.Location = new System.Drawing.Point(230, 10);
            this.lblZ.Name = "lblZ";
            this.lblZ.Size = new System.Drawing.Size(70, 20);
            this.lblZ.Text = "所属期止：";
            // 
            // dtpZ
            // 
            this.dtpZ.Location = new System.Drawing.Point(300, 7);
            this.dtpZ.Name = "dtpZ";
            this.dtpZ.Size = new System.Drawing.Size(130, 21);
            // 
            // dgvJkqq
            // 
            this.dgvJkqq.AllowUserToAddRows = false;
            this.dgvJkqq.AllowUserToDeleteRows = false;
            this.dgvJkqq.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvJkqq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvJkqq.Name = "dgvJkqq";
            this.dgvJkqq.ReadOnly = true;
            this.dgvJkqq.RowHeadersVisible = false;
            this.dgvJkqq.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // frmOD_JK_Jkqq
            // 
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.dgvJkqq);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmOD_JK_Jkqq";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "税费缴纳";
            this.Load += new System.EventHandler(this.frmOD_JK_Jkqq_Load);
            this.toolStrip1.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvJkqq)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSearch;
        private System.Windows.Forms.ToolStripButton tsbKk;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblQ;
        private System.Windows.Forms.DateTimePicker dtpQ;
        private System.Windows.Forms.Label lblZ;
        private System.Windows.Forms.DateTimePicker dtpZ;
        private System.Windows.Forms.DataGridView dgvJkqq;
    }
}
