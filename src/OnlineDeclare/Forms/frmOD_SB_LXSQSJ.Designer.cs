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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblNSRSBH = new System.Windows.Forms.Label();
            this.txtNSRSBH = new System.Windows.Forms.TextBox();
            this.lblNSRMC = new System.Windows.Forms.Label();
            this.txtNSRMC = new System.Windows.Forms.TextBox();
            this.lblFxDjxh = new System.Windows.Forms.Label();
            this.txtFxDjxh = new System.Windows.Forms.TextBox();
            this.lblFRXM = new System.Windows.Forms.Label();
            this.txtFRXM = new System.Windows.Forms.TextBox();
            this.lblDJLX = new System.Windows.Forms.Label();
            this.txtDJLX = new System.Windows.Forms.TextBox();
            this.lblZCDZ = new System.Windows.Forms.Label();
            this.txtZCDZ = new System.Windows.Forms.TextBox();
            this.lblYYDZ = new System.Windows.Forms.Label();
            this.txtYYDZ = new System.Windows.Forms.TextBox();
            this.lblYB = new System.Windows.Forms.Label();
            this.txtYB = new System.Windows.Forms.TextBox();
            this.lblDHHM = new System.Windows.Forms.Label();
            this.txtDHHM = new System.Windows.Forms.TextBox();
            this.lblZGSWJG = new System.Windows.Forms.Label();
            this.txtZGSWJG = new System.Windows.Forms.TextBox();
            this.lblKHYH = new System.Windows.Forms.Label();
            this.txtKHYH = new System.Windows.Forms.TextBox();
            this.lblKHZH = new System.Windows.Forms.Label();
            this.txtKHZH = new System.Windows.Forms.TextBox();
            this.lblNSRLB = new System.Windows.Forms.Label();
            this.cbNSRLB = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblNSRSBH.AutoSize = true;
            this.lblNSRSBH.Location = new System.Drawing.Point(20, 19);
            this.lblNSRSBH.Name = "lblNSRSBH";
            this.lblNSRSBH.Text = "纳税人识别号：";
            this.txtNSRSBH.Location = new System.Drawing.Point(130, 16);
            this.txtNSRSBH.Name = "txtNSRSBH";
            this.txtNSRSBH.Size = new System.Drawing.Size(300, 21);
            this.txtNSRSBH.TabIndex = 0;
            this.txtNSRSBH.ReadOnly = true;
            this.lblNSRMC.AutoSize = true;
            this.lblNSRMC.Location = new System.Drawing.Point(20, 49);
            this.lblNSRMC.Name = "lblNSRMC";
            this.lblNSRMC.Text = "纳税人名称：";
            this.txtNSRMC.Location = new System.Drawing.Point(130, 46);
            this.txtNSRMC.Name = "txtNSRMC";
            this.txtNSRMC.Size = new System.Drawing.Size(300, 21);
            this.txtNSRMC.TabIndex = 1;
            this.lblFxDjxh.AutoSize = true;
            this.lblFxDjxh.Location = new System.Drawing.Point(20, 79);
            this.lblFxDjxh.Name = "lblFxDjxh";
            this.lblFxDjxh.Text = "登记序号：";
            this.txtFxDjxh.Location = new System.Drawing.Point(130, 76);
            this.txtFxDjxh.Name = "txtFxDjxh";
            this.txtFxDjxh.Size = new System.Drawing.Size(300, 21);
            this.txtFxDjxh.TabIndex = 2;
            this.lblFRXM.AutoSize = true;
            this.lblFRXM.Location = new System.Drawing.Point(20, 109);
            this.lblFRXM.Name = "lblFRXM";
            this.lblFRXM.Text = "法定代表人：";
            this.txtFRXM.Location = new System.Drawing.Point(130, 106);
            this.txtFRXM.Name = "txtFRXM";
            this.txtFRXM.Size = new System.Drawing.Size(300, 21);
            this.txtFRXM.TabIndex = 3;
            this.lblDJLX.AutoSize = true;
            this.lblDJLX.Location = new System.Drawing.Point(20, 139);
            this.lblDJLX.Name = "lblDJLX";
            this.lblDJLX.Text = "登记注册类型：";
            this.txtDJLX.Location = new System.Drawing.Point(130, 136);
            this.txtDJLX.Name = "txtDJLX";
            this.txtDJLX.Size = new System.Drawing.Size(300, 21);
            this.txtDJLX.TabIndex = 4;
            this.lblZCDZ.AutoSize = true;
            this.lblZCDZ.Location = new System.Drawing.Point(20, 169);
            this.lblZCDZ.Name = "lblZCDZ";
            this.lblZCDZ.Text = "注册地址：";
            this.txtZCDZ.Location = new System.Drawing.Point(130, 166);
            this.txtZCDZ.Name = "txtZCDZ";
            this.txtZCDZ.Size = new System.Drawing.Size(300, 21);
            this.txtZCDZ.TabIndex = 5;
            this.lblYYDZ.AutoSize = true;
            this.lblYYDZ.Location = new System.Drawing.Point(20, 199);
            this.lblYYDZ.Name = "lblYYDZ";
            this.lblYYDZ.Text = "营业地址：";
            this.txtYYDZ.Location = new System.Drawing.Point(130, 196);
            this.txtYYDZ.Name = "txtYYDZ";
            this.txtYYDZ.Size = new System.Drawing.Size(300, 21);
            this.txtYYDZ.TabIndex = 6;
            this.lblYB.AutoSize = true;
            this.lblYB.Location = new System.Drawing.Point(20, 229);
            this.lblYB.Name = "lblYB";
            this.lblYB.Text = "邮编：";
            this.txtYB.Location = new System.Drawing.Point(130, 226);
            this.txtYB.Name = "txtYB";
            this.txtYB.Size = new System.Drawing.Size(300, 21);
            this.txtYB.TabIndex = 7;
            this.lblDHHM.AutoSize = true;
            this.lblDHHM.Location = new System.Drawing.Point(20, 259);
            this.lblDHHM.Name = "lblDHHM";
            this.lblDHHM.Text = "电话号码：";
            this.txtDHHM.Location = new System.Drawing.Point(130, 256);
            this.txtDHHM.Name = "txtDHHM";
            this.txtDHHM.Size = new System.Drawing.Size(300, 21);
            this.txtDHHM.TabIndex = 8;
            this.lblZGSWJG.AutoSize = true;
            this.lblZGSWJG.Location = new System.Drawing.Point(20, 289);
            this.lblZGSWJG.Name = "lblZGSWJG";
            this.lblZGSWJG.Text = "主管税务机关：";
            this.txtZGSWJG.Location = new System.Drawing.Point(130, 286);
            this.txtZGSWJG.Name = "txtZGSWJG";
            this.txtZGSWJG.Size = new System.Drawing.Size(300, 21);
            this.txtZGSWJG.TabIndex = 9;
            this.lblKHYH.AutoSize = true;
            this.lblKHYH.Location = new System.Drawing.Point(20, 319);
            this.lblKHYH.Name = "lblKHYH";
            this.lblKHYH.Text = "开户银行：";
            this.txtKHYH.Location = new System.Drawing.Point(130, 316);
            this.txtKHYH.Name = "txtKHYH";
            this.txtKHYH.Size = new System.Drawing.Size(300, 21);
            this.txtKHYH.TabIndex = 10;
            this.lblKHZH.AutoSize = true;
            this.lblKHZH.Location = new System.Drawing.Point(20, 349);
            this.lblKHZH.Name = "lblKHZH";
            this.lblKHZH.Text = "银行账户：";
            this.txtKHZH.Location = new System.Drawing.Point(130, 346);
            this.txtKHZH.Name = "txtKHZH";
            this.txtKHZH.Size = new System.Drawing.Size(300, 21);
            this.txtKHZH.TabIndex = 11;
            this.lblNSRLB.AutoSize = true;
            this.lblNSRLB.Location = new System.Drawing.Point(20, 379);
            this.lblNSRLB.Name = "lblNSRLB";
            this.lblNSRLB.Text = "纳税人类别：";
            this.cbNSRLB.Location = new System.Drawing.Point(130, 376);
            this.cbNSRLB.Name = "cbNSRLB";
            this.cbNSRLB.Size = new System.Drawing.Size(300, 21);
            this.cbNSRLB.TabIndex = 12;
            this.cbNSRLB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNSRLB.Items.AddRange(new object[] { "一般纳税人", "小规模纳税人", "小规模定期定额户", "无增值税" });
            this.btnOk.Location = new System.Drawing.Point(270, 414);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 13;
            this.btnOk.Text = "保存";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new System.Drawing.Point(355, 414);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmOD_SB_LXSQSJ
            // 
            this.ClientSize = new System.Drawing.Size(460, 452);
            this.Controls.Add(this.lblNSRSBH);
            this.Controls.Add(this.txtNSRSBH);
            this.Controls.Add(this.lblNSRMC);
            this.Controls.Add(this.txtNSRMC);
            this.Controls.Add(this.lblFxDjxh);
            this.Controls.Add(this.txtFxDjxh);
            this.Controls.Add(this.lblFRXM);
            this.Controls.Add(this.txtFRXM);
            this.Controls.Add(this.lblDJLX);
            this.Controls.Add(this.txtDJLX);
            this.Controls.Add(this.lblZCDZ);
            this.Controls.Add(this.txtZCDZ);
            this.Controls.Add(this.lblYYDZ);
            this.Controls.Add(this.txtYYDZ);
            this.Controls.Add(this.lblYB);
            this.Controls.Add(this.txtYB);
            this.Controls.Add(this.lblDHHM);
            this.Controls.Add(this.txtDHHM);
            this.Controls.Add(this.lblZGSWJG);
            this.Controls.Add(this.txtZGSWJG);
            this.Controls.Add(this.lblKHYH);
            this.Controls.Add(this.txtKHYH);
            this.Controls.Add(this.lblKHZH);
            this.Controls.Add(this.txtKHZH);
            this.Controls.Add(this.lblNSRLB);
            this.Controls.Add(this.cbNSRLB);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOD_SB_LXSQSJ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "填写基础数据";
            this.Load += new System.EventHandler(this.frmOD_SB_LXSQSJ_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblNSRSBH;
        private System.Windows.Forms.TextBox txtNSRSBH;
        private System.Windows.Forms.Label lblNSRMC;
        private System.Windows.Forms.TextBox txtNSRMC;
        private System.Windows.Forms.Label lblFxDjxh;
        private System.Windows.Forms.TextBox txtFxDjxh;
        private System.Windows.Forms.Label lblFRXM;
        private System.Windows.Forms.TextBox txtFRXM;
        private System.Windows.Forms.Label lblDJLX;
        private System.Windows.Forms.TextBox txtDJLX;
        private System.Windows.Forms.Label lblZCDZ;
        private System.Windows.Forms.TextBox txtZCDZ;
        private System.Windows.Forms.Label lblYYDZ;
        private System.Windows.Forms.TextBox txtYYDZ;
        private System.Windows.Forms.Label lblYB;
        private System.Windows.Forms.TextBox txtYB;
        private System.Windows.Forms.Label lblDHHM;
        private System.Windows.Forms.TextBox txtDHHM;
        private System.Windows.Forms.Label lblZGSWJG;
        private System.Windows.Forms.TextBox txtZGSWJG;
        private System.Windows.Forms.Label lblKHYH;
        private System.Windows.Forms.TextBox txtKHYH;
        private System.Windows.Forms.Label lblKHZH;
        private System.Windows.Forms.TextBox txtKHZH;
        private System.Windows.Forms.Label lblNSRLB;
        private System.Windows.Forms.ComboBox cbNSRLB;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
