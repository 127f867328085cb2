namespace Pelbevio.eTax.TaxService.Forms
{
    partial class frmTS_CJS_RD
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
            this.dgvRD = new System.Windows.Forms.DataGridView();
            this.colDJXH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZGSWJG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZZSRD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colXFSRD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRD)).BeginInit();
            this.SuspendLayout();
            this.dgvRD.AllowUserToAddRows = false;
            this.dgvRD.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvRD.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colDJXH, this.colZGSWJG, this.colZZSRD, this.colXFSRD });
            this.dgvRD.Location = new System.Drawing.Point(8, 8);
            this.dgvRD.MultiSelect = false;
            this.dgvRD.Name = "dgvRD";
            this.dgvRD.ReadOnly = true;
            this.dgvRD.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRD.Size = new System.Drawing.Size(504, 200);
            this.colDJXH.DataPropertyName = "djxh";
            this.colDJXH.HeaderText = "登记序号";
            this.colDJXH.Name = "colDJXH";
            this.colZGSWJG.DataPropertyName = "zgswjg";
            this.colZGSWJG.HeaderText = "主管税务机关";
            this.colZGSWJG.Name = "colZGSWJG";
            this.colZGSWJG.Width = 180;
            this.colZZSRD.DataPropertyName = "zzsrd";
            this.colZZSRD.HeaderText = "增值税认定";
            this.colZZSRD.Name = "colZZSRD";
            this.colXFSRD.DataPropertyName = "xfsrd";
            this.colXFSRD.HeaderText = "消费税认定";
            this.colXFSRD.Name = "colXFSRD";
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(356, 216);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(437, 216);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 248);
            this.Controls.Add(this.dgvRD);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.Name = "frmTS_CJS_RD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择认定信息";
            this.Load += new System.EventHandler(this.frmTS_CJS_RD_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRD)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvRD;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDJXH;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZGSWJG;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZZSRD;
        private System.Windows.Forms.DataGridViewTextBoxColumn colXFSRD;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
