namespace Pelbevio.eTax.TaxService.Forms
{
    partial class frmTS_SB_Method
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
            this.gbSBFS = new System.Windows.Forms.GroupBox();
            this.rbNet = new System.Windows.Forms.RadioButton();
            this.rbGZ = new System.Windows.Forms.RadioButton();
            this.rbOther = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbSBFS.SuspendLayout();
            this.SuspendLayout();
            this.gbSBFS.Controls.Add(this.rbNet);
            this.gbSBFS.Controls.Add(this.rbGZ);
            this.gbSBFS.Controls.Add(this.rbOther);
            this.gbSBFS.Location = new System.Drawing.Point(12, 12);
            this.gbSBFS.Name = "gbSBFS";
            this.gbSBFS.Size = new System.Drawing.Size(260, 100);
            this.gbSBFS.Text = "申报方式";
            this.rbNet.Location = new System.Drawing.Point(16, 20);
            this.rbNet.Name = "rbNet";
            this.rbNet.Size = new System.Drawing.Size(200, 20);
            this.rbNet.Text = "网上申报";
            this.rbGZ.Location = new System.Drawing.Point(16, 44);
            this.rbGZ.Name = "rbGZ";
            this.rbGZ.Size = new System.Drawing.Size(200, 20);
            this.rbGZ.Text = "广州版";
            this.rbOther.Location = new System.Drawing.Point(16, 68);
            this.rbOther.Name = "rbOther";
            this.rbOther.Size = new System.Drawing.Size(200, 20);
            this.rbOther.Text = "其他";
            this.btnOK.Location = new System.Drawing.Point(116, 122);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(197, 122);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 157);
            this.Controls.Add(this.gbSBFS);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTS_SB_Method";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "申报方式";
            this.Load += new System.EventHandler(this.frmTS_SB_Method_Load);
            this.gbSBFS.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbSBFS;
        private System.Windows.Forms.RadioButton rbNet;
        private System.Windows.Forms.RadioButton rbGZ;
        private System.Windows.Forms.RadioButton rbOther;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
