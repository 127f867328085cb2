namespace Pelbevio.eTax.SystemSetting.Forms
{
    partial class frmSys_ChangePwd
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
            this.lblPwdCurrent = new System.Windows.Forms.Label();
            this.lblPwdNew1 = new System.Windows.Forms.Label();
            this.lblPwdNew2 = new System.Windows.Forms.Label();
            this.txtPwdCurrent = new System.Windows.Forms.TextBox();
            this.txtPwdNew1 = new System.Windows.Forms.TextBox();
            this.txtPwdNew2 = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPwdCurrent
            // 
            this.lblPwdCurrent.AutoSize = true;
            this.lblPwdCurrent.Location = new System.Drawing.Point(30, 28);
            this.lblPwdCurrent.Name = "lblPwdCurrent";
            this.lblPwdCurrent.Text = "当前密码：";
            // 
            // lblPwdNew1
            // 
            this.lblPwdNew1.AutoSize = true;
            this.lblPwdNew1.Location = new System.Drawing.Point(30, 64);
            this.lblPwdNew1.Name = "lblPwdNew1";
            this.lblPwdNew1.Text = "新密码：";
            // 
            // lblPwdNew2
            // 
            this.lblPwdNew2.AutoSize = true;
            this.lblPwdNew2.Location = new System.Drawing.Point(30, 100);
            this.lblPwdNew2.Name = "lblPwdNew2";
            this.lblPwdNew2.Text = "确认新密码：";
            // 
            // txtPwdCurrent
            // 
            this.txtPwdCurrent.Location = new System.Drawing.Point(130, 25);
            this.txtPwdCurrent.Name = "txtPwdCurrent";
            this.txtPwdCurrent.PasswordChar = '*';
            this.txtPwdCurrent.Size = new System.Drawing.Size(180, 21);
            this.txtPwdCurrent.TabIndex = 0;
            // 
            // txtPwdNew1
            // 
            this.txtPwdNew1.Location = new System.Drawing.Point(130, 61);
            this.txtPwdNew1.Name = "txtPwdNew1";
            this.txtPwdNew1.PasswordChar = '*';
            this.txtPwdNew1.Size = new System.Drawing.Size(180, 21);
            this.txtPwdNew1.TabIndex = 1;
            // 
            // txtPwdNew2
            // 
            this.txtPwdNew2.Location = new System.Drawing.Point(130, 97);
            this.txtPwdNew2.Name = "txtPwdNew2";
            this.txtPwdNew2.PasswordChar = '*';
            this.txtPwdNew2.Size = new System.Drawing.Size(180, 21);
            this.txtPwdNew2.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(130, 140);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 26);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "确定[&O]";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(230, 140);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消[&C]";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSys_ChangePwd
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(350, 190);
            this.Controls.Add(this.lblPwdCurrent);
            this.Controls.Add(this.lblPwdNew1);
            this.Controls.Add(this.lblPwdNew2);
            this.Controls.Add(this.txtPwdCurrent);
            this.Controls.Add(this.txtPwdNew1);
            this.Controls.Add(this.txtPwdNew2);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSys_ChangePwd";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改密码";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblPwdCurrent;
        private System.Windows.Forms.Label lblPwdNew1;
        private System.Windows.Forms.Label lblPwdNew2;
        public System.Windows.Forms.TextBox txtPwdCurrent;
        public System.Windows.Forms.TextBox txtPwdNew1;
        public System.Windows.Forms.TextBox txtPwdNew2;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
