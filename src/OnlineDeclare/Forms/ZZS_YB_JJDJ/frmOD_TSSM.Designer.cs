namespace Pelbevio.eTax.OnlineDeclare.Forms.ZZS_YB_JJDJ
{
    partial class frmOD_TSSM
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
            this.lblTSSM = new System.Windows.Forms.Label();
            this.btnTXSM = new System.Windows.Forms.Button();
            this.btnGB = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTSSM
            // 
            this.lblTSSM.Location = new System.Drawing.Point(20, 20);
            this.lblTSSM.Name = "lblTSSM";
            this.lblTSSM.Size = new System.Drawing.Size(400, 80);
            this.lblTSSM.Text = "未查询到您本年度的适用加计抵减政策声明，附列资料（四）加计抵减情况不能填写。如需享受加计抵减政策，请先填写适用加计抵减政策的声明。";
            // 
            // btnTXSM
            // 
            this.btnTXSM.Location = new System.Drawing.Point(220, 110);
            this.btnTXSM.Name = "btnTXSM";
            this.btnTXSM.Size = new System.Drawing.Size(100, 28);
            this.btnTXSM.TabIndex = 0;
            this.btnTXSM.Text = "填写声明";
            this.btnTXSM.Click += new System.EventHandler(this.btnTXSM_Click);
            // 
            // btnGB
            // 
            this.btnGB.Location = new System.Drawing.Point(330, 110);
            this.btnGB.Name = "btnGB";
            this.btnGB.Size = new System.Drawing.Size(90, 28);
            this.btnGB.TabIndex = 1;
            this.btnGB.Text = "关闭";
            this.btnGB.Click += new System.EventHandler(this.btnGB_Click);
            // 
            // frmOD_TSSM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 150);
            this.Controls.Add(this.lblTSSM);
            this.Controls.Add(this.btnTXSM);
            this.Controls.Add(this.btnGB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOD_TSSM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "提示说明";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblTSSM;
        private System.Windows.Forms.Button btnTXSM;
        private System.Windows.Forms.Button btnGB;
    }
}
