namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmODFxExtractDjxh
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
            this.dgvDjxh = new System.Windows.Forms.DataGridView();
            this.colDjxh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNsrmc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNsrzt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKzztdjlx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDjxh)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvDjxh
            // 
            this.dgvDjxh.AllowUserToAddRows = false;
            this.dgvDjxh.AllowUserToDeleteRows = false;
            this.dgvDjxh.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDjxh.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDjxh,
            this.colNsrmc,
            this.colNsrzt,
            this.colKzztdjlx});
            this.dgvDjxh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDjxh.MultiSelect = false;
            this.dgvDjxh.Name = "dgvDjxh";
            this.dgvDjxh.ReadOnly = true;
            this.dgvDjxh.RowHeadersVisible = false;
            this.dgvDjxh.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDjxh.TabIndex = 0;
            this.colDjxh.HeaderText = "登记序号";
            this.colDjxh.Name = "colDjxh";
            this.colNsrmc.HeaderText = "纳税人名称";
            this.colNsrmc.Name = "colNsrmc";
            this.colNsrzt.HeaderText = "纳税人状态";
            this.colNsrzt.Name = "colNsrzt";
            this.colKzztdjlx.HeaderText = "课征主体登记类型";
            this.colKzztdjlx.Name = "colKzztdjlx";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnOk);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(520, 40);
            this.pnlButtons.TabIndex = 1;
            this.btnOk.Location = new System.Drawing.Point(340, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new System.Drawing.Point(425, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmODFxExtractDjxh
            // 
            this.ClientSize = new System.Drawing.Size(520, 300);
            this.Controls.Add(this.dgvDjxh);
            this.Controls.Add(this.pnlButtons);
            this.Name = "frmODFxExtractDjxh";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择登记信息";
            this.Load += new System.EventHandler(this.frmODFxExtractDjxh_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDjxh)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvDjxh;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDjxh;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNsrmc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNsrzt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKzztdjlx;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
