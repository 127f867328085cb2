namespace Pelbevio.eTax.TaxAgent.Forms
{
    partial class frmTAInitNC
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbOk = new System.Windows.Forms.ToolStripButton();
            this.tsbCancel = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.chkUsbKey = new System.Windows.Forms.RadioButton();
            this.chkWangluo = new System.Windows.Forms.RadioButton();
            this.chkShoudong = new System.Windows.Forms.RadioButton();
            this.gbUsbkey = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblNSRSBH = new System.Windows.Forms.TextBox();
            this.gpShoudong = new System.Windows.Forms.GroupBox();
            this.lblCompPath = new System.Windows.Forms.Label();
            this.btnSelCompFile = new System.Windows.Forms.Button();
            this.gpWangluo = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNSRSBH = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gbUsbkey.SuspendLayout();
            this.gpShoudong.SuspendLayout();
            this.gpWangluo.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOk,
            this.tsbCancel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(592, 27);
            this.toolStrip1.TabIndex = 100;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbOk
            // 
            this.tsbOk.Image = global::Pelbevio.eTax.TaxAgent.Forms.Properties.Resources._11;
            this.tsbOk.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOk.Name = "tsbOk";
            this.tsbOk.Size = new System.Drawing.Size(65, 24);
            this.tsbOk.Text = "确定  ";
            this.tsbOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tsbCancel
            // 
            this.tsbCancel.Image = global::Pelbevio.eTax.TaxAgent.Forms.Properties.Resources._12;
            this.tsbCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCancel.Name = "tsbCancel";
            this.tsbCancel.Size = new System.Drawing.Size(65, 24);
            this.tsbCancel.Text = "取消  ";
            this.tsbCancel.Click += new System.EventHandler(this.tsbCancel_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 27);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.chkUsbKey);
            this.splitContainer1.Panel1.Controls.Add(this.chkWangluo);
            this.splitContainer1.Panel1.Controls.Add(this.chkShoudong);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gbUsbkey);
            this.splitContainer1.Panel2.Controls.Add(this.gpShoudong);
            this.splitContainer1.Panel2.Controls.Add(this.gpWangluo);
            this.splitContainer1.Panel2.Controls.Add(this.btnOk);
            this.splitContainer1.Panel2.Controls.Add(this.btnCancel);
            this.splitContainer1.Size = new System.Drawing.Size(592, 306);
            this.splitContainer1.SplitterDistance = 32;
            this.splitContainer1.TabIndex = 103;
            // 
            // chkUsbKey
            // 
            this.chkUsbKey.AutoSize = true;
            this.chkUsbKey.Enabled = false;
            this.chkUsbKey.Location = new System.Drawing.Point(206, 8);
            this.chkUsbKey.Name = "chkUsbKey";
            this.chkUsbKey.Size = new System.Drawing.Size(83, 16);
            this.chkUsbKey.TabIndex = 1;
            this.chkUsbKey.Text = "UsbKey方式";
            this.chkUsbKey.UseVisualStyleBackColor = true;
            this.chkUsbKey.CheckedChanged += new System.EventHandler(this.chkUsbKey_CheckedChanged);
            // 
            // chkWangluo
            // 
            this.chkWangluo.AutoSize = true;
            this.chkWangluo.Checked = true;
            this.chkWangluo.Location = new System.Drawing.Point(109, 8);
            this.chkWangluo.Name = "chkWangluo";
            this.chkWangluo.Size = new System.Drawing.Size(71, 16);
            this.chkWangluo.TabIndex = 0;
            this.chkWangluo.TabStop = true;
            this.chkWangluo.Text = "网络方式";
            this.chkWangluo.UseVisualStyleBackColor = true;
            this.chkWangluo.CheckedChanged += new System.EventHandler(this.chkShoudongWangluoUsbKey_CheckedChanged);
            // 
            // chkShoudong
            // 
            this.chkShoudong.AutoSize = true;
            this.chkShoudong.Location = new System.Drawing.Point(12, 8);
            this.chkShoudong.Name = "chkShoudong";
            this.chkShoudong.Size = new System.Drawing.Size(71, 16);
            this.chkShoudong.TabIndex = 0;
            this.chkShoudong.Text = "手动方式";
            this.chkShoudong.UseVisualStyleBackColor = true;
            this.chkShoudong.CheckedChanged += new System.EventHandler(this.chkShoudongWangluoUsbKey_CheckedChanged);
            // 
            // gbUsbkey
            // 
            this.gbUsbkey.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbUsbkey.Controls.Add(this.label2);
            this.gbUsbkey.Controls.Add(this.lblNSRSBH);
            this.gbUsbkey.Location = new System.Drawing.Point(12, 185);
            this.gbUsbkey.Name = "gbUsbkey";
            this.gbUsbkey.Size = new System.Drawing.Size(568, 76);
            this.gbUsbkey.TabIndex = 2;
            this.gbUsbkey.TabStop = false;
            this.gbUsbkey.Text = "Usbkey方式-请输入纳税人识别号";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "纳税人识别号";
            // 
            // lblNSRSBH
            // 
            this.lblNSRSBH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNSRSBH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblNSRSBH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblNSRSBH.Location = new System.Drawing.Point(91, 31);
            this.lblNSRSBH.Name = "lblNSRSBH";
            this.lblNSRSBH.ReadOnly = true;
            this.lblNSRSBH.Size = new System.Drawing.Size(211, 14);
            this.lblNSRSBH.TabIndex = 0;
            // 
            // gpShoudong
            // 
            this.gpShoudong.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gpShoudong.Controls.Add(this.lblCompPath);
            this.gpShoudong.Controls.Add(this.btnSelCompFile);
            this.gpShoudong.Location = new System.Drawing.Point(12, 9);
            this.gpShoudong.Name = "gpShoudong";
            this.gpShoudong.Size = new System.Drawing.Size(568, 88);
            this.gpShoudong.TabIndex = 2;
            this.gpShoudong.TabStop = false;
            this.gpShoudong.Text = "手动方式-选择企业信息文件";
            // 
            // lblCompPath
            // 
            this.lblCompPath.AutoSize = true;
            this.lblCompPath.Location = new System.Drawing.Point(134, 25);
            this.lblCompPath.Name = "lblCompPath";
            this.lblCompPath.Size = new System.Drawing.Size(71, 12);
            this.lblCompPath.TabIndex = 3;
            this.lblCompPath.Text = "lblCompPath";
            // 
            // btnSelCompFile
            // 
            this.btnSelCompFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelCompFile.Location = new System.Drawing.Point(6, 20);
            this.btnSelCompFile.Name = "btnSelCompFile";
            this.btnSelCompFile.Size = new System.Drawing.Size(122, 23);
            this.btnSelCompFile.TabIndex = 0;
            this.btnSelCompFile.Text = "选择企业信息文件";
            this.btnSelCompFile.UseVisualStyleBackColor = true;
            this.btnSelCompFile.Click += new System.EventHandler(this.btnSelCompFile_Click);
            // 
            // gpWangluo
            // 
            this.gpWangluo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gpWangluo.Controls.Add(this.label1);
            this.gpWangluo.Controls.Add(this.txtNSRSBH);
            this.gpWangluo.Location = new System.Drawing.Point(12, 103);
            this.gpWangluo.Name = "gpWangluo";
            this.gpWangluo.Size = new System.Drawing.Size(568, 76);
            this.gpWangluo.TabIndex = 1;
            this.gpWangluo.TabStop = false;
            this.gpWangluo.Text = "网络方式-请输入纳税人识别号";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "纳税人识别号";
            // 
            // txtNSRSBH
            // 
            this.txtNSRSBH.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtNSRSBH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNSRSBH.Location = new System.Drawing.Point(91, 28);
            this.txtNSRSBH.Name = "txtNSRSBH";
            this.txtNSRSBH.Size = new System.Drawing.Size(211, 21);
            this.txtNSRSBH.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(283, 23);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 104;
            this.btnOk.Text = "button1";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(364, 23);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 105;
            this.btnCancel.Text = "button2";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.tsbCancel_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "*.xml";
            this.openFileDialog1.Filter = "XML 文件|*.xml";
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.DefaultExt = "*.lic";
            this.openFileDialog2.Filter = "LIC 文件|*.lic";
            // 
            // frmTAInitNC
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(592, 333);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(600, 360);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 360);
            this.Name = "frmTAInitNC";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmTAInitNC";
            this.Load += new System.EventHandler(this.frmTAInitNC_Load);
            this.Shown += new System.EventHandler(this.frmTAInitNC_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.gbUsbkey.ResumeLayout(false);
            this.gbUsbkey.PerformLayout();
            this.gpShoudong.ResumeLayout(false);
            this.gpShoudong.PerformLayout();
            this.gpWangluo.ResumeLayout(false);
            this.gpWangluo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbOk;
        private System.Windows.Forms.ToolStripButton tsbCancel;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.RadioButton chkWangluo;
        private System.Windows.Forms.RadioButton chkShoudong;
        private System.Windows.Forms.GroupBox gpShoudong;
        private System.Windows.Forms.GroupBox gpWangluo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtNSRSBH;
        private System.Windows.Forms.Button btnSelCompFile;
        private System.Windows.Forms.Label lblCompPath;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.RadioButton chkUsbKey;
        private System.Windows.Forms.GroupBox gbUsbkey;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox lblNSRSBH;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
