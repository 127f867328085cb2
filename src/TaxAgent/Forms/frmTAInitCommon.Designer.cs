namespace Pelbevio.eTax.TaxAgent.Forms
{
    partial class frmTAInitCommon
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
            this.rbShoudong = new System.Windows.Forms.RadioButton();
            this.btnSelCompFile = new System.Windows.Forms.Button();
            this.lblCompPath = new System.Windows.Forms.Label();
            this.rbWangluo = new System.Windows.Forms.RadioButton();
            this.lblNSRSBH = new System.Windows.Forms.Label();
            this.txtNSRSBH = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rbShoudong
            // 
            this.rbShoudong.AutoSize = true;
            this.rbShoudong.Checked = true;
            this.rbShoudong.Location = new System.Drawing.Point(20, 15);
            this.rbShoudong.Name = "rbShoudong";
            this.rbShoudong.Text = "从公司信息文件导入";
            this.rbShoudong.CheckedChanged += new System.EventHandler(this.rbShoudong_CheckedChanged);
            // 
            // btnSelCompFile
            // 
            this.btnSelCompFile.Location = new System.Drawing.Point(40, 40);
            this.btnSelCompFile.Name = "btnSelCompFile";
            this.btnSelCompFile.Size = new System.Drawing.Size(90, 25);
            this.btnSelCompFile.Text = "选择文件...";
            this.btnSelCompFile.Click += new System.EventHandler(this.btnSelCompFile_Click);
            // 
            // lblCompPath
            // 
            this.lblCompPath.AutoEllipsis = true;
            this.lblCompPath.Location = new System.Drawing.Point(136, 45);
            this.lblCompPath.Name = "lblCompPath";
            this.lblCompPath.Size = new System.Drawing.Size(250, 18);
            // 
            // rbWangluo
            // 
            this.rbWangluo.AutoSize = true;
            this.rbWangluo.Location = new System.Drawing.Point(20, 80);
            this.rbWangluo.Name = "rbWangluo";
            this.rbWangluo.Text = "从网络获取";
            this.rbWangluo.CheckedChanged += new System.EventHandler(this.rbShoudong_CheckedChanged);
            // 
            // lblNSRSBH
            // 
            this.lblNSRSBH.AutoSize = true;
            this.lblNSRSBH.Location = new System.Drawing.Point(40, 110);
            this.lblNSRSBH.Name = "lblNSRSBH";
            this.lblNSRSBH.Text = "纳税人识别号：";
            // 
            // txtNSRSBH
            // 
            this.txtNSRSBH.Location = new System.Drawing.Point(136, 106);
            this.txtNSRSBH.Name = "txtNSRSBH";
            this.txtNSRSBH.Size = new System.Drawing.Size(250, 21);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(230, 145);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(311, 145);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmTAInitCommon
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(410, 185);
            this.Controls.Add(this.rbShoudong);
            this.Controls.Add(this.btnSelCompFile);
            this.Controls.Add(this.lblCompPath);
            this.Controls.Add(this.rbWangluo);
            this.Controls.Add(this.lblNSRSBH);
            this.Controls.Add(this.txtNSRSBH);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTAInitCommon";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导入公司信息";
            this.Load += new System.EventHandler(this.frmTAInitCommon_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton rbShoudong;
        private System.Windows.Forms.Button btnSelCompFile;
        private System.Windows.Forms.Label lblCompPath;
        private System.Windows.Forms.RadioButton rbWangluo;
        private System.Windows.Forms.Label lblNSRSBH;
        private System.Windows.Forms.TextBox txtNSRSBH;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
