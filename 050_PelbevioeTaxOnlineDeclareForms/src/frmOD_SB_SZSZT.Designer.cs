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

        private void InitializeComponent()
        {
            this.lblZZS = new System.Windows.Forms.Label();
            this.cmbZZS = new System.Windows.Forms.ComboBox();
            this.lblXFS = new System.Windows.Forms.Label();
            this.cmbXFS = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblZZS
            // 
            this.lblZZS.Location = new System.Drawing.Point(20, 23);
            this.lblZZS.Name = "lblZZS";
            this.lblZZS.Size = new System.Drawing.Size(100, 20);
            this.lblZZS.Text = "增值税：";
            // 
            // cmbZZS
            // 
            this.cmbZZS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZZS.Items.AddRange(new object[] {
            "按月申报",
            "按季申报"});
            this.cmbZZS.Location = new System.Drawing.Point(120, 20);
            this.cmbZZS.Name = "cmbZZS";
            this.cmbZZS.Size = new System.Drawing.Size(150, 20);
            // 
            // lblXFS
            // 
            this.lblXFS.Location = new System.Drawing.Point(20, 58);
            this.lblXFS.Name = "lblXFS";
            this.lblXFS.Size = new System.Drawing.Size(100, 20);
            this.lblXFS.Text = "消费税：";
            // 
            // cmbXFS
            // 
            this.cmbXFS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXFS.Items.AddRange(new object[] {
            "按月申报",
            "按季申报"});
            this.cmbXFS.Location = new System.Drawing.Point(120, 55);
            this.cmbXFS.Name = "cmbXFS";
            this.cmbXFS.Size = new System.Drawing.Size(150, 20);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(90, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 25);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(190, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmOD_SB_SZSZT
            // 
            this.ClientSize = new System.Drawing.Size(300, 145);
            this.Controls.Add(this.lblZZS);
            this.Controls.Add(this.cmbZZS);
            this.Controls.Add(this.lblXFS);
            this.Controls.Add(this.cmbXFS);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOD_SB_SZSZT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "税种税期设置";
            this.Load += new System.EventHandler(this.frmOD_SB_SZSZT_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblZZS;
        private System.Windows.Forms.ComboBox cmbZZS;
        private System.Windows.Forms.Label lblXFS;
        private System.Windows.Forms.ComboBox cmbXFS;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
