namespace Pelbevio.eTax.TaxAgent.Forms
{
    partial class frmTAAuthAgent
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
            this.lblSQHM = new System.Windows.Forms.Label();
            this.txtSQHM = new System.Windows.Forms.TextBox();
            this.lblQY = new System.Windows.Forms.Label();
            this.cmbQY = new System.Windows.Forms.ComboBox();
            this.lblJGLX = new System.Windows.Forms.Label();
            this.cmbJGLX = new System.Windows.Forms.ComboBox();
            this.lblZJMC = new System.Windows.Forms.Label();
            this.txtZJMC = new System.Windows.Forms.TextBox();
            this.lblZJHM = new System.Windows.Forms.Label();
            this.txtZJHM = new System.Windows.Forms.TextBox();
            this.lblTelNo = new System.Windows.Forms.Label();
            this.txtTelNo = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSQHM
            // 
            this.lblSQHM.AutoSize = true;
            this.lblSQHM.Location = new System.Drawing.Point(20, 19);
            this.lblSQHM.Name = "lblSQHM";
            this.lblSQHM.Text = "授权号码：";
            // 
            // txtSQHM
            // 
            this.txtSQHM.Location = new System.Drawing.Point(110, 15);
            this.txtSQHM.Name = "txtSQHM";
            this.txtSQHM.Size = new System.Drawing.Size(260, 21);
            // 
            // lblQY
            // 
            this.lblQY.AutoSize = true;
            this.lblQY.Location = new System.Drawing.Point(20, 49);
            this.lblQY.Name = "lblQY";
            this.lblQY.Text = "所属区域：";
            // 
            // cmbQY
            // 
            this.cmbQY.Location = new System.Drawing.Point(110, 45);
            this.cmbQY.Name = "cmbQY";
            this.cmbQY.Size = new System.Drawing.Size(260, 21);
            this.cmbQY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblJGLX
            // 
            this.lblJGLX.AutoSize = true;
            this.lblJGLX.Location = new System.Drawing.Point(20, 79);
            this.lblJGLX.Name = "lblJGLX";
            this.lblJGLX.Text = "机构类型：";
            // 
            // cmbJGLX
            // 
            this.cmbJGLX.Location = new System.Drawing.Point(110, 75);
            this.cmbJGLX.Name = "cmbJGLX";
            this.cmbJGLX.Size = new System.Drawing.Size(260, 21);
            this.cmbJGLX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblZJMC
            // 
            this.lblZJMC.AutoSize = true;
            this.lblZJMC.Location = new System.Drawing.Point(20, 109);
            this.lblZJMC.Name = "lblZJMC";
            this.lblZJMC.Text = "名称：";
            // 
            // txtZJMC
            // 
            this.txtZJMC.Location = new System.Drawing.Point(110, 105);
            this.txtZJMC.Name = "txtZJMC";
            this.txtZJMC.Size = new System.Drawing.Size(260, 21);
            // 
            // lblZJHM
            // 
            this.lblZJHM.AutoSize = true;
            this.lblZJHM.Location = new System.Drawing.Point(20, 139);
            this.lblZJHM.Name = "lblZJHM";
            this.lblZJHM.Text = "证件号码：";
            // 
            // txtZJHM
            // 
            this.txtZJHM.Location = new System.Drawing.Point(110, 135);
            this.txtZJHM.Name = "txtZJHM";
            this.txtZJHM.Size = new System.Drawing.Size(260, 21);
            // 
            // lblTelNo
            // 
            this.lblTelNo.AutoSize = true;
            this.lblTelNo.Location = new System.Drawing.Point(20, 169);
            this.lblTelNo.Name = "lblTelNo";
            this.lblTelNo.Text = "电话号码：";
            // 
            // txtTelNo
            // 
            this.txtTelNo.Location = new System.Drawing.Point(110, 165);
            this.txtTelNo.Name = "txtTelNo";
            this.txtTelNo.Size = new System.Drawing.Size(260, 21);
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(20, 199);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "地址：";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(110, 195);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(260, 21);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(214, 235);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(295, 235);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmTAAuthAgent
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 280);
            this.Controls.Add(this.lblSQHM);
            this.Controls.Add(this.txtSQHM);
            this.Controls.Add(this.lblQY);
            this.Controls.Add(this.cmbQY);
            this.Controls.Add(this.lblJGLX);
            this.Controls.Add(this.cmbJGLX);
            this.Controls.Add(this.lblZJMC);
            this.Controls.Add(this.txtZJMC);
            this.Controls.Add(this.lblZJHM);
            this.Controls.Add(this.txtZJHM);
            this.Controls.Add(this.lblTelNo);
            this.Controls.Add(this.txtTelNo);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTAAuthAgent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "代理版授权";
            this.Load += new System.EventHandler(this.frmTAAuthAgent_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblSQHM;
        private System.Windows.Forms.TextBox txtSQHM;
        private System.Windows.Forms.Label lblQY;
        private System.Windows.Forms.ComboBox cmbQY;
        private System.Windows.Forms.Label lblJGLX;
        private System.Windows.Forms.ComboBox cmbJGLX;
        private System.Windows.Forms.Label lblZJMC;
        private System.Windows.Forms.TextBox txtZJMC;
        private System.Windows.Forms.Label lblZJHM;
        private System.Windows.Forms.TextBox txtZJHM;
        private System.Windows.Forms.Label lblTelNo;
        private System.Windows.Forms.TextBox txtTelNo;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
