namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmOD_RowsAddXfs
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

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbPiJiu = new System.Windows.Forms.RadioButton();
            this.rbPuTaoJiu = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbPiJiu);
            this.groupBox1.Controls.Add(this.rbPuTaoJiu);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 80);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "增加行的栏目";
            // 
            // rbPiJiu
            // 
            this.rbPiJiu.AutoSize = true;
            this.rbPiJiu.Checked = true;
            this.rbPiJiu.Location = new System.Drawing.Point(16, 22);
            this.rbPiJiu.Name = "rbPiJiu";
            this.rbPiJiu.TabIndex = 0;
            this.rbPiJiu.TabStop = true;
            this.rbPiJiu.Text = "啤酒";
            // 
            // rbPuTaoJiu
            // 
            this.rbPuTaoJiu.AutoSize = true;
            this.rbPuTaoJiu.Location = new System.Drawing.Point(16, 48);
            this.rbPuTaoJiu.Name = "rbPuTaoJiu";
            this.rbPuTaoJiu.TabIndex = 1;
            this.rbPuTaoJiu.Text = "葡萄酒（海关进口消费税专用缴款书）";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(116, 104);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(197, 104);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmOD_RowsAddXfs
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 139);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOD_RowsAddXfs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "增加行";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbPiJiu;
        private System.Windows.Forms.RadioButton rbPuTaoJiu;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
