namespace Pelbevio.eTax.TaxService.Forms
{
    partial class frmTS_QFSB_CX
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
            this.dgvQFSB = new System.Windows.Forms.DataGridView();
            this.colSQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDWJFJS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSHTC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDWSL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQFSB)).BeginInit();
            this.SuspendLayout();
            this.dgvQFSB.AllowUserToAddRows = false;
            this.dgvQFSB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvQFSB.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colSQ, this.colLC, this.colDWJFJS, this.colSHTC, this.colDWSL });
            this.dgvQFSB.Location = new System.Drawing.Point(8, 8);
            this.dgvQFSB.Name = "dgvQFSB";
            this.dgvQFSB.ReadOnly = true;
            this.dgvQFSB.Size = new System.Drawing.Size(584, 320);
            this.colSQ.DataPropertyName = "sq";
            this.colSQ.HeaderText = "所属期";
            this.colSQ.Name = "colSQ";
            this.colLC.DataPropertyName = "lc";
            this.colLC.HeaderText = "行次";
            this.colLC.Name = "colLC";
            this.colDWJFJS.DataPropertyName = "dwjfjs";
            this.colDWJFJS.HeaderText = "单位缴费基数";
            this.colDWJFJS.Name = "colDWJFJS";
            this.colSHTC.DataPropertyName = "shtc";
            this.colSHTC.HeaderText = "统筹部分";
            this.colSHTC.Name = "colSHTC";
            this.colDWSL.DataPropertyName = "dwsl";
            this.colDWSL.HeaderText = "单位费率";
            this.colDWSL.Name = "colDWSL";
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.Location = new System.Drawing.Point(517, 336);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 368);
            this.Controls.Add(this.dgvQFSB);
            this.Controls.Add(this.btnClose);
            this.Name = "frmTS_QFSB_CX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "清分申报查询";
            this.Load += new System.EventHandler(this.frmTS_QFSB_CX_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvQFSB)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvQFSB;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDWJFJS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSHTC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDWSL;
        private System.Windows.Forms.Button btnClose;
    }
}
