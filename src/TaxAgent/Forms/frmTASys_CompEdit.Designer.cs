namespace Pelbevio.eTax.TaxAgent.Forms
{
    partial class frmTASys_CompEdit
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
            this.tlpComp = new System.Windows.Forms.TableLayoutPanel();
            this.lblNSRSBH = new System.Windows.Forms.Label();
            this.txtNSRSBH = new System.Windows.Forms.TextBox();
            this.lblNSRMC = new System.Windows.Forms.Label();
            this.txtNSRMC = new System.Windows.Forms.TextBox();
            this.lblFRXM = new System.Windows.Forms.Label();
            this.txtFRXM = new System.Windows.Forms.TextBox();
            this.lblZCDZ = new System.Windows.Forms.Label();
            this.txtZCDZ = new System.Windows.Forms.TextBox();
            this.lblYYDZ = new System.Windows.Forms.Label();
            this.txtYYDZ = new System.Windows.Forms.TextBox();
            this.lblKHYH = new System.Windows.Forms.Label();
            this.txtKHYH = new System.Windows.Forms.TextBox();
            this.lblKHZH = new System.Windows.Forms.Label();
            this.txtKHZH = new System.Windows.Forms.TextBox();
            this.lblSSYH = new System.Windows.Forms.Label();
            this.txtSSYH = new System.Windows.Forms.TextBox();
            this.lblYB = new System.Windows.Forms.Label();
            this.txtYB = new System.Windows.Forms.TextBox();
            this.lblDHHM = new System.Windows.Forms.Label();
            this.txtDHHM = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tlpComp.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // tlpComp
            this.tlpComp.ColumnCount = 2;
            this.tlpComp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tlpComp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpComp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpComp.Name = "tlpComp";
            this.tlpComp.Padding = new System.Windows.Forms.Padding(6);
            this.tlpComp.RowCount = 10;
            // lblNSRSBH
            this.lblNSRSBH.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNSRSBH.AutoSize = true;
            this.lblNSRSBH.Name = "lblNSRSBH";
            this.lblNSRSBH.Text = "纳税人识别号：";
            // txtNSRSBH
            this.txtNSRSBH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNSRSBH.Name = "txtNSRSBH";
            this.tlpComp.Controls.Add(this.lblNSRSBH, 0, 0);
            this.tlpComp.Controls.Add(this.txtNSRSBH, 1, 0);
            this.tlpComp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            // lblNSRMC
            this.lblNSRMC.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNSRMC.AutoSize = true;
            this.lblNSRMC.Name = "lblNSRMC";
            this.lblNSRMC.Text = "纳税人名称：";
            // txtNSRMC
            this.txtNSRMC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNSRMC.Name = "txtNSRMC";
            this.tlpComp.Controls.Add(this.lblNSRMC, 0, 1);
            this.tlpComp.Controls.Add(this.txtNSRMC, 1, 1);
            this.tlpComp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            // lblFRXM
            this.lblFRXM.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFRXM.AutoSize = true;
            this.lblFRXM.Name = "lblFRXM";
            this.lblFRXM.Text = "法定代表人：";
            // txtFRXM
            this.txtFRXM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFRXM.Name = "txtFRXM";
            this.tlpComp.Controls.Add(this.lblFRXM, 0, 2);
            this.tlpComp.Controls.Add(this.txtFRXM, 1, 2);
            this.tlpComp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            // lblZCDZ
            this.lblZCDZ.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblZCDZ.AutoSize = true;
            this.lblZCDZ.Name = "lblZCDZ";
            this.lblZCDZ.Text = "注册地址：";
            // txtZCDZ
            this.txtZCDZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtZCDZ.Name = "txtZCDZ";
            this.tlpComp.Controls.Add(this.lblZCDZ, 0, 3);
            this.tlpComp.Controls.Add(this.txtZCDZ, 1, 3);
            this.tlpComp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            // lblYYDZ
            this.lblYYDZ.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblYYDZ.AutoSize = true;
            this.lblYYDZ.Name = "lblYYDZ";
            this.lblYYDZ.Text = "营业地址：";
            // txtYYDZ
            this.txtYYDZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtYYDZ.Name = "txtYYDZ";
            this.tlpComp.Controls.Add(this.lblYYDZ, 0, 4);
            this.tlpComp.Controls.Add(this.txtYYDZ, 1, 4);
            this.tlpComp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            // lblKHYH
            this.lblKHYH.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblKHYH.AutoSize = true;
            this.lblKHYH.Name = "lblKHYH";
            this.lblKHYH.Text = "开户银行：";
            // txtKHYH
            this.txtKHYH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtKHYH.Name = "txtKHYH";
            this.tlpComp.Controls.Add(this.lblKHYH, 0, 5);
            this.tlpComp.Controls.Add(this.txtKHYH, 1, 5);
            this.tlpComp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            // lblKHZH
            this.lblKHZH.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblKHZH.AutoSize = true;
            this.lblKHZH.Name = "lblKHZH";
            this.lblKHZH.Text = "银行账户：";
            // txtKHZH
            this.txtKHZH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtKHZH.Name = "txtKHZH";
            this.tlpComp.Controls.Add(this.lblKHZH, 0, 6);
            this.tlpComp.Controls.Add(this.txtKHZH, 1, 6);
            this.tlpComp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            // lblSSYH
            this.lblSSYH.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSSYH.AutoSize = true;
            this.lblSSYH.Name = "lblSSYH";
            this.lblSSYH.Text = "所属银行：";
            // txtSSYH
            this.txtSSYH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSSYH.Name = "txtSSYH";
            this.tlpComp.Controls.Add(this.lblSSYH, 0, 7);
            this.tlpComp.Controls.Add(this.txtSSYH, 1, 7);
            this.tlpComp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            // lblYB
            this.lblYB.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblYB.AutoSize = true;
            this.lblYB.Name = "lblYB";
            this.lblYB.Text = "邮编：";
            // txtYB
            this.txtYB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtYB.Name = "txtYB";
            this.tlpComp.Controls.Add(this.lblYB, 0, 8);
            this.tlpComp.Controls.Add(this.txtYB, 1, 8);
            this.tlpComp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            // lblDHHM
            this.lblDHHM.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDHHM.AutoSize = true;
            this.lblDHHM.Name = "lblDHHM";
            this.lblDHHM.Text = "电话号码：";
            // txtDHHM
            this.txtDHHM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDHHM.Name = "txtDHHM";
            this.tlpComp.Controls.Add(this.lblDHHM, 0, 9);
            this.tlpComp.Controls.Add(this.txtDHHM, 1, 9);
            this.tlpComp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.txtNSRSBH.ReadOnly = true;
            // panel1
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(484, 40);
            // btnSave
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(316, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // btnCancel
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(397, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // frmTASys_CompEdit
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 332);
            this.Controls.Add(this.tlpComp);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTASys_CompEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "企业信息";
            this.Load += new System.EventHandler(this.frmTASys_CompEdit_Load);
            this.tlpComp.ResumeLayout(false);
            this.tlpComp.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpComp;
        private System.Windows.Forms.Label lblNSRSBH;
        private System.Windows.Forms.TextBox txtNSRSBH;
        private System.Windows.Forms.Label lblNSRMC;
        private System.Windows.Forms.TextBox txtNSRMC;
        private System.Windows.Forms.Label lblFRXM;
        private System.Windows.Forms.TextBox txtFRXM;
        private System.Windows.Forms.Label lblZCDZ;
        private System.Windows.Forms.TextBox txtZCDZ;
        private System.Windows.Forms.Label lblYYDZ;
        private System.Windows.Forms.TextBox txtYYDZ;
        private System.Windows.Forms.Label lblKHYH;
        private System.Windows.Forms.TextBox txtKHYH;
        private System.Windows.Forms.Label lblKHZH;
        private System.Windows.Forms.TextBox txtKHZH;
        private System.Windows.Forms.Label lblSSYH;
        private System.Windows.Forms.TextBox txtSSYH;
        private System.Windows.Forms.Label lblYB;
        private System.Windows.Forms.TextBox txtYB;
        private System.Windows.Forms.Label lblDHHM;
        private System.Windows.Forms.TextBox txtDHHM;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
