namespace Pelbevio.eTax.OnlineDeclare.Forms.ZZS_YB_JJDJ
{
    partial class frmOD_ZZS_YB_SYJJDJSMMX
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
            this.lblHY = new System.Windows.Forms.Label();
            this.cmbHY = new System.Windows.Forms.ComboBox();
            this.chkSM = new System.Windows.Forms.CheckBox();
            this.btnTJ = new System.Windows.Forms.Button();
            this.btnQX = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblHY
            // 
            this.lblHY.Location = new System.Drawing.Point(20, 24);
            this.lblHY.Name = "lblHY";
            this.lblHY.Size = new System.Drawing.Size(80, 20);
            this.lblHY.Text = "所属行业：";
            // 
            // cmbHY
            // 
            this.cmbHY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHY.Items.AddRange(new object[] {
            "邮政服务",
            "电信服务",
            "现代服务",
            "生活服务"});
            this.cmbHY.Location = new System.Drawing.Point(100, 20);
            this.cmbHY.Name = "cmbHY";
            this.cmbHY.Size = new System.Drawing.Size(320, 20);
            this.cmbHY.TabIndex = 0;
            // 
            // chkSM
            // 
            this.chkSM.Location = new System.Drawing.Point(20, 56);
            this.chkSM.Name = "chkSM";
            this.chkSM.Size = new System.Drawing.Size(400, 40);
            this.chkSM.TabIndex = 1;
            this.chkSM.Text = "本纳税人提供上述服务取得的销售额占全部销售额的比重超过50%，符合适用加计抵减政策的条件，以上声明真实、准确、完整。";
            // 
            // btnTJ
            // 
            this.btnTJ.Location = new System.Drawing.Point(230, 110);
            this.btnTJ.Name = "btnTJ";
            this.btnTJ.Size = new System.Drawing.Size(90, 28);
            this.btnTJ.TabIndex = 2;
            this.btnTJ.Text = "提交";
            this.btnTJ.Click += new System.EventHandler(this.btnTJ_Click);
            // 
            // btnQX
            // 
            this.btnQX.Location = new System.Drawing.Point(330, 110);
            this.btnQX.Name = "btnQX";
            this.btnQX.Size = new System.Drawing.Size(90, 28);
            this.btnQX.TabIndex = 3;
            this.btnQX.Text = "取消";
            this.btnQX.Click += new System.EventHandler(this.btnQX_Click);
            // 
            // frmOD_ZZS_YB_SYJJDJSMMX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 150);
            this.Controls.Add(this.lblHY);
            this.Controls.Add(this.cmbHY);
            this.Controls.Add(this.chkSM);
            this.Controls.Add(this.btnTJ);
            this.Controls.Add(this.btnQX);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOD_ZZS_YB_SYJJDJSMMX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "适用加计抵减政策声明";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblHY;
        private System.Windows.Forms.ComboBox cmbHY;
        private System.Windows.Forms.CheckBox chkSM;
        private System.Windows.Forms.Button btnTJ;
        private System.Windows.Forms.Button btnQX;
    }
}
