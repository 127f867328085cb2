namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    partial class frmOD_SB_SZSZT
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
            this.chkXfs = new System.Windows.Forms.CheckBox();
            this.cbXfs = new System.Windows.Forms.ComboBox();
            this.chkSds = new System.Windows.Forms.CheckBox();
            this.cbSds = new System.Windows.Forms.ComboBox();
            this.lblSdsLb = new System.Windows.Forms.Label();
            this.cbSdsLb = new System.Windows.Forms.ComboBox();
            this.lblCw = new System.Windows.Forms.Label();
            this.cbCw = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblZzs.AutoSize = true;
            this.lblZzs.Location = new System.Drawing.Point(20, 24);
            this.lblZzs.Name = "lblZzs";
            this.lblZzs.TabIndex = 0;
            this.lblZzs.Text = "增值税申报期：";
            this.cbZzs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZzs.Items.AddRange(new object[] { "按月", "按季" });
            this.cbZzs.Location = new System.Drawing.Point(160, 20);
            this.cbZzs.Name = "cbZzs";
            this.cbZzs.Size = new System.Drawing.Size(120, 20);
            this.cbZzs.TabIndex = 1;
            this.chkXfs.AutoSize = true;
            this.chkXfs.Location = new System.Drawing.Point(20, 58);
            this.chkXfs.Name = "chkXfs";
            this.chkXfs.TabIndex = 2;
            this.chkXfs.Text = "申报消费税";
            this.cbXfs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbXfs.Items.AddRange(new object[] { "按月", "按季" });
            this.cbXfs.Location = new System.Drawing.Point(160, 54);
            this.cbXfs.Name = "cbXfs";
            this.cbXfs.Size = new System.Drawing.Size(120, 20);
            this.cbXfs.TabIndex = 3;
            this.chkSds.AutoSize = true;
            this.chkSds.Location = new System.Drawing.Point(20, 92);
            this.chkSds.Name = "chkSds";
            this.chkSds.TabIndex = 4;
            this.chkSds.Text = "申报企业所得税";
            this.cbSds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSds.Items.AddRange(new object[] { "按月", "按季" });
            this.cbSds.Location = new System.Drawing.Point(160, 88);
            this.cbSds.Name = "cbSds";
            this.cbSds.Size = new System.Drawing.Size(120, 20);
            this.cbSds.TabIndex = 5;
            this.lblSdsLb.AutoSize = true;
            this.lblSdsLb.Location = new System.Drawing.Point(20, 126);
            this.lblSdsLb.Name = "lblSdsLb";
            this.lblSdsLb.TabIndex = 6;
            this.lblSdsLb.Text = "所得税预缴报表：";
            this.cbSdsLb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSdsLb.Items.AddRange(new object[] { "A类报表", "B类报表" });
            this.cbSdsLb.Location = new System.Drawing.Point(160, 122);
            this.cbSdsLb.Name = "cbSdsLb";
            this.cbSdsLb.Size = new System.Drawing.Size(120, 20);
            this.cbSdsLb.TabIndex = 7;
            this.lblCw.AutoSize = true;
            this.lblCw.Location = new System.Drawing.Point(20, 160);
            this.lblCw.Name = "lblCw";
            this.lblCw.TabIndex = 8;
            this.lblCw.Text = "财务报表报送期：";
            this.cbCw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCw.Items.AddRange(new object[] { "月度", "季度", "年度" });
            this.cbCw.Location = new System.Drawing.Point(160, 156);
            this.cbCw.Name = "cbCw";
            this.cbCw.Size = new System.Drawing.Size(120, 20);
            this.cbCw.TabIndex = 9;
            this.btnOk.Location = new System.Drawing.Point(120, 200);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "保存";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new System.Drawing.Point(205, 200);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmOD_SB_SZSZT
            // 
            this.ClientSize = new System.Drawing.Size(310, 240);
            this.Controls.Add(this.lblZzs);
            this.Controls.Add(this.cbZzs);
            this.Controls.Add(this.chkXfs);
            this.Controls.Add(this.cbXfs);
            this.Controls.Add(this.chkSds);
            this.Controls.Add(this.cbSds);
            this.Controls.Add(this.lblSdsLb);
            this.Controls.Add(this.cbSdsLb);
            this.Controls.Add(this.lblCw);
            this.Controls.Add(this.cbCw);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOD_SB_SZSZT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "税种税期设置";
            this.Load += new System.EventHandler(this.frmOD_SB_SZSZT_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblZzs;
        private System.Windows.Forms.ComboBox cbZzs;
        private System.Windows.Forms.CheckBox chkXfs;
        private System.Windows.Forms.ComboBox cbXfs;
        private System.Windows.Forms.CheckBox chkSds;
        private System.Windows.Forms.ComboBox cbSds;
        private System.Windows.Forms.Label lblSdsLb;
        private System.Windows.Forms.ComboBox cbSdsLb;
        private System.Windows.Forms.Label lblCw;
        private System.Windows.Forms.ComboBox cbCw;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
