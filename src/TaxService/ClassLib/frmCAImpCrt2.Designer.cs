namespace Pelbevio.eTax.TaxService.ClassLib
{
    partial class frmCAImpCrt2
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.lblNSRSBH = new System.Windows.Forms.TextBox();
            this.gpShoudong = new System.Windows.Forms.GroupBox();
            this.btnImp1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCrtPath = new System.Windows.Forms.Label();
            this.gpAuto = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnImp0 = new System.Windows.Forms.Button();
            this.lblAutoInfo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.gpShoudong.SuspendLayout();
            this.gpAuto.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 104;
            this.label2.Text = "纳税人识别号";
            // 
            // lblNSRSBH
            // 
            this.lblNSRSBH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNSRSBH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblNSRSBH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblNSRSBH.Location = new System.Drawing.Point(99, 30);
            this.lblNSRSBH.Name = "lblNSRSBH";
            this.lblNSRSBH.ReadOnly = true;
            this.lblNSRSBH.Size = new System.Drawing.Size(211, 14);
            this.lblNSRSBH.TabIndex = 102;
            // 
            // gpShoudong
            // 
            this.gpShoudong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gpShoudong.Controls.Add(this.btnImp1);
            this.gpShoudong.Controls.Add(this.label4);
            this.gpShoudong.Controls.Add(this.lblCrtPath);
            this.gpShoudong.Location = new System.Drawing.Point(12, 191);
            this.gpShoudong.Name = "gpShoudong";
            this.gpShoudong.Size = new System.Drawing.Size(568, 117);
            this.gpShoudong.TabIndex = 105;
            this.gpShoudong.TabStop = false;
            this.gpShoudong.Text = "手动导入";
            // 
            // btnImp1
            // 
            this.btnImp1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnImp1.BackgroundImage = global::Pelbevio.eTax.TaxService.ClassLib.Properties.Resources.Imp1;
            this.btnImp1.FlatAppearance.BorderSize = 0;
            this.btnImp1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImp1.Location = new System.Drawing.Point(453, 53);
            this.btnImp1.Name = "btnImp1";
            this.btnImp1.Size = new System.Drawing.Size(108, 26);
            this.btnImp1.TabIndex = 9;
            this.btnImp1.UseVisualStyleBackColor = true;
            this.btnImp1.Click += new System.EventHandler(this.btnImp1_Click);
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.Location = new System.Drawing.Point(6, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(442, 63);
            this.label4.TabIndex = 10;
            this.label4.Text = "如果您未安装过地税软件或是没有税局发放的证书可以去税务大厅领取crt证书，然后通过手动导入方式完成证书导入";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCrtPath
            // 
            this.lblCrtPath.AutoEllipsis = true;
            this.lblCrtPath.Location = new System.Drawing.Point(6, 17);
            this.lblCrtPath.Name = "lblCrtPath";
            this.lblCrtPath.Size = new System.Drawing.Size(305, 34);
            this.lblCrtPath.TabIndex = 3;
            this.lblCrtPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gpAuto
            // 
            this.gpAuto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gpAuto.Controls.Add(this.label3);
            this.gpAuto.Controls.Add(this.btnImp0);
            this.gpAuto.Controls.Add(this.lblAutoInfo);
            this.gpAuto.Controls.Add(this.label1);
            this.gpAuto.Location = new System.Drawing.Point(12, 68);
            this.gpAuto.Name = "gpAuto";
            this.gpAuto.Size = new System.Drawing.Size(568, 117);
            this.gpAuto.TabIndex = 103;
            this.gpAuto.TabStop = false;
            this.gpAuto.Text = "自动导入";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoEllipsis = true;
            this.label3.Location = new System.Drawing.Point(6, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(442, 63);
            this.label3.TabIndex = 9;
            this.label3.Text = "如果您以前安装过地税客户端软件，可尝试使用自动导入方式，软件会自动检索证书并完成证书导入";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnImp0
            // 
            this.btnImp0.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnImp0.BackgroundImage = global::Pelbevio.eTax.TaxService.ClassLib.Properties.Resources.Imp0;
            this.btnImp0.FlatAppearance.BorderSize = 0;
            this.btnImp0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImp0.Location = new System.Drawing.Point(453, 53);
            this.btnImp0.Name = "btnImp0";
            this.btnImp0.Size = new System.Drawing.Size(108, 26);
            this.btnImp0.TabIndex = 8;
            this.btnImp0.UseVisualStyleBackColor = true;
            this.btnImp0.Click += new System.EventHandler(this.btnImp0_Click);
            // 
            // lblAutoInfo
            // 
            this.lblAutoInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAutoInfo.AutoEllipsis = true;
            this.lblAutoInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAutoInfo.Location = new System.Drawing.Point(6, 17);
            this.lblAutoInfo.Name = "lblAutoInfo";
            this.lblAutoInfo.Size = new System.Drawing.Size(442, 25);
            this.lblAutoInfo.TabIndex = 2;
            this.lblAutoInfo.Text = "lblAutoInfo";
            this.lblAutoInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 12);
            this.label1.TabIndex = 1;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "*.crt";
            this.openFileDialog1.Filter = "证书文件|*.crt";
            // 
            // frmCAImpCrt2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(592, 333);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblNSRSBH);
            this.Controls.Add(this.gpShoudong);
            this.Controls.Add(this.gpAuto);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(600, 360);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 360);
            this.Name = "frmCAImpCrt2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmCAImpCrt2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCAImpCrt2_FormClosing);
            this.Load += new System.EventHandler(this.frmCAImpCrt2_Load);
            this.Shown += new System.EventHandler(this.frmCAImpCrt2_Shown);
            this.gpShoudong.ResumeLayout(false);
            this.gpAuto.ResumeLayout(false);
            this.gpAuto.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox lblNSRSBH;
        private System.Windows.Forms.GroupBox gpShoudong;
        private System.Windows.Forms.Label lblCrtPath;
        private System.Windows.Forms.GroupBox gpAuto;
        private System.Windows.Forms.Label lblAutoInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnImp1;
        private System.Windows.Forms.Button btnImp0;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
    }
}
