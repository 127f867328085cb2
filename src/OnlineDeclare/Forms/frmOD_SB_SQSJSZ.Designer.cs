namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmOD_SB_SQSJSZ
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
            this.lblZzs = new System.Windows.Forms.Label();
            this.cbZzs = new System.Windows.Forms.ComboBox();
            this.lblXfs = new System.Windows.Forms.Label();
            this.cbXfs = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblZzs
            // 
            this.lblZzs.AutoSize = true;
            this.lblZzs.Location = new System.Drawing.Point(20, 24);
            this.lblZzs.Name = "lblZzs";
            this.lblZzs.Text = "增值税申报期：";
            // 
            // cbZzs
            // 
            this.cbZzs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZzs.Items.AddRange(new object[] { "按月", "按季" });
            this.cbZzs.Location = new System.Drawing.Point(130, 20);
            this.cbZzs.Name = "cbZzs";
            this.cbZzs.Size = new System.Drawing.Size(140, 20);
            this.cbZzs.TabIndex = 0;
            // 
            // lblXfs
            // 
            this.lblXfs.AutoSize = true;
            this.lblXfs.Location = new System.Drawing.Point(20, 60);
            this.lblXfs.Name = "lblXfs";
            this.lblXfs.Text = "消费税申报期：";
            // 
            // cbXfs
            // 
            this.cbXfs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbXfs.Items.AddRange(new object[] { "按月", "按季" });
            this.cbXfs.Location = new System.Drawing.Point(130, 56);
            this.cbXfs.Name = "cbXfs";
            this.cbXfs.Size = new System.Drawing.Size(140, 20);
            this.cbXfs.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(110, 100);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "保存";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(195, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmOD_SB_SQSJSZ
            // 
            this.ClientSize = new System.Drawing.Size(300, 145);
            this.Controls.Add(this.lblZzs);
            this.Controls.Add(this.cbZzs);
            this.Controls.Add(this.lblXfs);
            this.Controls.Add(this.cbXfs);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOD_SB_SQSJSZ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "申报税期设置";
            this.Load += new System.EventHandler(this.frmOD_SB_SQSJSZ_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblZzs;
        private System.Windows.Forms.ComboBox cbZzs;
        private System.Windows.Forms.Label lblXfs;
        private System.Windows.Forms.ComboBox cbXfs;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
