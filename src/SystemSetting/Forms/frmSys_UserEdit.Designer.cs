namespace Pelbevio.eTax.SystemSetting.Forms
{
    partial class frmSys_UserEdit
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtUName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUPassword = new System.Windows.Forms.TextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnOk = new System.Windows.Forms.ToolStripButton();
            this.tsbCancel = new System.Windows.Forms.ToolStripButton();
            this.gbURight = new System.Windows.Forms.GroupBox();
            this.chkSys_User = new System.Windows.Forms.CheckBox();
            this.chkTaxAgent = new System.Windows.Forms.CheckBox();
            this.chkElecDocument = new System.Windows.Forms.CheckBox();
            this.chkTeamWork = new System.Windows.Forms.CheckBox();
            this.chkKeyTax = new System.Windows.Forms.CheckBox();
            this.chkRiskAnalysis = new System.Windows.Forms.CheckBox();
            this.chkSSZYFWGL = new System.Windows.Forms.CheckBox();
            this.chkTeamSetting = new System.Windows.Forms.CheckBox();
            this.chkTaxDisc = new System.Windows.Forms.CheckBox();
            this.chkNSXY = new System.Windows.Forms.CheckBox();
            this.chkYYDJAP = new System.Windows.Forms.CheckBox();
            this.chkLawRule = new System.Windows.Forms.CheckBox();
            this.chkFinanceExchange = new System.Windows.Forms.CheckBox();
            this.chkOnlineVerify = new System.Windows.Forms.CheckBox();
            this.chkOnlineDeclare = new System.Windows.Forms.CheckBox();
            this.lblUPassword = new System.Windows.Forms.Label();
            this.chkFLZZYJJSX = new System.Windows.Forms.CheckBox();
            this.chkQT = new System.Windows.Forms.CheckBox();
            this.chkSYWH = new System.Windows.Forms.CheckBox();
            this.chkDALNEREN = new System.Windows.Forms.CheckBox();
            this.chkKQYSSSX = new System.Windows.Forms.CheckBox();
            this.toolStrip1.SuspendLayout();
            this.gbURight.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtRemark
            // 
            this.txtRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemark.Location = new System.Drawing.Point(86, 89);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtRemark.Size = new System.Drawing.Size(498, 29);
            this.txtRemark.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 82;
            this.label3.Text = "用户说明：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 81;
            this.label1.Text = "用户密码：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUName
            // 
            this.txtUName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUName.Location = new System.Drawing.Point(86, 35);
            this.txtUName.Name = "txtUName";
            this.txtUName.Size = new System.Drawing.Size(498, 21);
            this.txtUName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 81;
            this.label2.Text = "用户名称：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUPassword
            // 
            this.txtUPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUPassword.Location = new System.Drawing.Point(86, 62);
            this.txtUPassword.Name = "txtUPassword";
            this.txtUPassword.Size = new System.Drawing.Size(497, 21);
            this.txtUPassword.TabIndex = 2;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnOk,
            this.tsbCancel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(595, 27);
            this.toolStrip1.TabIndex = 99;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnOk
            // 
            this.btnOk.Image = global::Pelbevio.eTax.SystemSetting.Forms.Properties.Resources._11;
            this.btnOk.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(64, 24);
            this.btnOk.Text = "确定  ";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tsbCancel
            // 
            this.tsbCancel.Image = global::Pelbevio.eTax.SystemSetting.Forms.Properties.Resources._12;
            this.tsbCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCancel.Name = "tsbCancel";
            this.tsbCancel.Size = new System.Drawing.Size(64, 24);
            this.tsbCancel.Text = "取消  ";
            this.tsbCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gbURight
            // 
            this.gbURight.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbURight.Controls.Add(this.chkSys_User);
            this.gbURight.Controls.Add(this.chkTaxAgent);
            this.gbURight.Controls.Add(this.chkElecDocument);
            this.gbURight.Controls.Add(this.chkTeamWork);
            this.gbURight.Controls.Add(this.chkKeyTax);
            this.gbURight.Controls.Add(this.chkRiskAnalysis);
            this.gbURight.Controls.Add(this.chkQT);
            this.gbURight.Controls.Add(this.chkFLZZYJJSX);
            this.gbURight.Controls.Add(this.chkSSZYFWGL);
            this.gbURight.Controls.Add(this.chkTeamSetting);
            this.gbURight.Controls.Add(this.chkTaxDisc);
            this.gbURight.Controls.Add(this.chkKQYSSSX);
            this.gbURight.Controls.Add(this.chkDALNEREN);
            this.gbURight.Controls.Add(this.chkSYWH);
            this.gbURight.Controls.Add(this.chkNSXY);
            this.gbURight.Controls.Add(this.chkYYDJAP);
            this.gbURight.Controls.Add(this.chkLawRule);
            this.gbURight.Controls.Add(this.chkFinanceExchange);
            this.gbURight.Controls.Add(this.chkOnlineVerify);
            this.gbURight.Controls.Add(this.chkOnlineDeclare);
            this.gbURight.Location = new System.Drawing.Point(6, 124);
            this.gbURight.Name = "gbURight";
            this.gbURight.Size = new System.Drawing.Size(582, 168);
            this.gbURight.TabIndex = 100;
            this.gbURight.TabStop = false;
            this.gbURight.Text = "系统权限";
            // 
            // chkSys_User
            // 
            this.chkSys_User.AutoSize = true;
            this.chkSys_User.ForeColor = System.Drawing.Color.Red;
            this.chkSys_User.Location = new System.Drawing.Point(6, 34);
            this.chkSys_User.Name = "chkSys_User";
            this.chkSys_User.Size = new System.Drawing.Size(72, 16);
            this.chkSys_User.TabIndex = 0;
            this.chkSys_User.Text = "用户管理";
            this.chkSys_User.UseVisualStyleBackColor = true;
            // 
            // chkTaxAgent
            // 
            this.chkTaxAgent.AutoSize = true;
            this.chkTaxAgent.Location = new System.Drawing.Point(474, 58);
            this.chkTaxAgent.Name = "chkTaxAgent";
            this.chkTaxAgent.Size = new System.Drawing.Size(96, 16);
            this.chkTaxAgent.TabIndex = 0;
            this.chkTaxAgent.Text = "出口退税管理";
            this.chkTaxAgent.UseVisualStyleBackColor = true;
            // 
            // chkElecDocument
            // 
            this.chkElecDocument.AutoSize = true;
            this.chkElecDocument.Location = new System.Drawing.Point(108, 58);
            this.chkElecDocument.Name = "chkElecDocument";
            this.chkElecDocument.Size = new System.Drawing.Size(96, 16);
            this.chkElecDocument.TabIndex = 0;
            this.chkElecDocument.Text = "税务行政许可";
            this.chkElecDocument.UseVisualStyleBackColor = true;
            // 
            // chkTeamWork
            // 
            this.chkTeamWork.AutoSize = true;
            this.chkTeamWork.Location = new System.Drawing.Point(6, 82);
            this.chkTeamWork.Name = "chkTeamWork";
            this.chkTeamWork.Size = new System.Drawing.Size(132, 16);
            this.chkTeamWork.TabIndex = 0;
            this.chkTeamWork.Text = "增值税抵扣凭证管理";
            this.chkTeamWork.UseVisualStyleBackColor = true;
            // 
            // chkKeyTax
            // 
            this.chkKeyTax.AutoSize = true;
            this.chkKeyTax.Location = new System.Drawing.Point(246, 58);
            this.chkKeyTax.Name = "chkKeyTax";
            this.chkKeyTax.Size = new System.Drawing.Size(72, 16);
            this.chkKeyTax.TabIndex = 0;
            this.chkKeyTax.Text = "核定管理";
            this.chkKeyTax.UseVisualStyleBackColor = true;
            // 
            // chkRiskAnalysis
            // 
            this.chkRiskAnalysis.AutoSize = true;
            this.chkRiskAnalysis.Location = new System.Drawing.Point(474, 34);
            this.chkRiskAnalysis.Name = "chkRiskAnalysis";
            this.chkRiskAnalysis.Size = new System.Drawing.Size(72, 16);
            this.chkRiskAnalysis.TabIndex = 0;
            this.chkRiskAnalysis.Text = "税收减免";
            this.chkRiskAnalysis.UseVisualStyleBackColor = true;
            // 
            // chkSSZYFWGL
            // 
            this.chkSSZYFWGL.AutoSize = true;
            this.chkSSZYFWGL.Location = new System.Drawing.Point(6, 106);
            this.chkSSZYFWGL.Name = "chkSSZYFWGL";
            this.chkSSZYFWGL.Size = new System.Drawing.Size(144, 16);
            this.chkSSZYFWGL.TabIndex = 0;
            this.chkSSZYFWGL.Text = "涉税专业服务机构管理";
            this.chkSSZYFWGL.UseVisualStyleBackColor = true;
            // 
            // chkTeamSetting
            // 
            this.chkTeamSetting.AutoSize = true;
            this.chkTeamSetting.Location = new System.Drawing.Point(169, 82);
            this.chkTeamSetting.Name = "chkTeamSetting";
            this.chkTeamSetting.Size = new System.Drawing.Size(132, 16);
            this.chkTeamSetting.TabIndex = 0;
            this.chkTeamSetting.Text = "税务带保管资金收取";
            this.chkTeamSetting.UseVisualStyleBackColor = true;
            // 
            // chkTaxDisc
            // 
            this.chkTaxDisc.AutoSize = true;
            this.chkTaxDisc.Location = new System.Drawing.Point(246, 34);
            this.chkTaxDisc.Name = "chkTaxDisc";
            this.chkTaxDisc.Size = new System.Drawing.Size(72, 16);
            this.chkTaxDisc.TabIndex = 0;
            this.chkTaxDisc.Text = "发票使用";
            this.chkTaxDisc.UseVisualStyleBackColor = true;
            // 
            // chkNSXY
            // 
            this.chkNSXY.AutoSize = true;
            this.chkNSXY.Location = new System.Drawing.Point(474, 82);
            this.chkNSXY.Name = "chkNSXY";
            this.chkNSXY.Size = new System.Drawing.Size(72, 16);
            this.chkNSXY.TabIndex = 0;
            this.chkNSXY.Text = "纳税信用";
            this.chkNSXY.UseVisualStyleBackColor = true;
            // 
            // chkYYDJAP
            // 
            this.chkYYDJAP.AutoSize = true;
            this.chkYYDJAP.Location = new System.Drawing.Point(348, 82);
            this.chkYYDJAP.Name = "chkYYDJAP";
            this.chkYYDJAP.Size = new System.Drawing.Size(96, 16);
            this.chkYYDJAP.TabIndex = 0;
            this.chkYYDJAP.Text = "预约定价安排";
            this.chkYYDJAP.UseVisualStyleBackColor = true;
            // 
            // chkLawRule
            // 
            this.chkLawRule.AutoSize = true;
            this.chkLawRule.Location = new System.Drawing.Point(348, 58);
            this.chkLawRule.Name = "chkLawRule";
            this.chkLawRule.Size = new System.Drawing.Size(108, 16);
            this.chkLawRule.TabIndex = 0;
            this.chkLawRule.Text = "一般退抵税管理";
            this.chkLawRule.UseVisualStyleBackColor = true;
            // 
            // chkFinanceExchange
            // 
            this.chkFinanceExchange.AutoSize = true;
            this.chkFinanceExchange.Location = new System.Drawing.Point(6, 58);
            this.chkFinanceExchange.Name = "chkFinanceExchange";
            this.chkFinanceExchange.Size = new System.Drawing.Size(72, 16);
            this.chkFinanceExchange.TabIndex = 0;
            this.chkFinanceExchange.Text = "证明开具";
            this.chkFinanceExchange.UseVisualStyleBackColor = true;
            // 
            // chkOnlineVerify
            // 
            this.chkOnlineVerify.AutoSize = true;
            this.chkOnlineVerify.Location = new System.Drawing.Point(348, 34);
            this.chkOnlineVerify.Name = "chkOnlineVerify";
            this.chkOnlineVerify.Size = new System.Drawing.Size(96, 16);
            this.chkOnlineVerify.TabIndex = 0;
            this.chkOnlineVerify.Text = "综合信息报告";
            this.chkOnlineVerify.UseVisualStyleBackColor = true;
            // 
            // chkOnlineDeclare
            // 
            this.chkOnlineDeclare.AutoSize = true;
            this.chkOnlineDeclare.Location = new System.Drawing.Point(108, 34);
            this.chkOnlineDeclare.Name = "chkOnlineDeclare";
            this.chkOnlineDeclare.Size = new System.Drawing.Size(108, 16);
            this.chkOnlineDeclare.TabIndex = 0;
            this.chkOnlineDeclare.Text = "税费申报及缴纳";
            this.chkOnlineDeclare.UseVisualStyleBackColor = true;
            // 
            // lblUPassword
            // 
            this.lblUPassword.AutoSize = true;
            this.lblUPassword.Location = new System.Drawing.Point(89, 66);
            this.lblUPassword.Name = "lblUPassword";
            this.lblUPassword.Size = new System.Drawing.Size(197, 12);
            this.lblUPassword.TabIndex = 101;
            this.lblUPassword.Text = "工具栏的“修改密码”功能修改密码";
            this.lblUPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkFLZZYJJSX
            // 
            this.chkFLZZYJJSX.AutoSize = true;
            this.chkFLZZYJJSX.Location = new System.Drawing.Point(169, 106);
            this.chkFLZZYJJSX.Name = "chkFLZZYJJSX";
            this.chkFLZZYJJSX.Size = new System.Drawing.Size(132, 16);
            this.chkFLZZYJJSX.TabIndex = 0;
            this.chkFLZZYJJSX.Text = "法律追责与救济事项";
            this.chkFLZZYJJSX.UseVisualStyleBackColor = true;
            // 
            // chkQT
            // 
            this.chkQT.AutoSize = true;
            this.chkQT.Location = new System.Drawing.Point(348, 106);
            this.chkQT.Name = "chkQT";
            this.chkQT.Size = new System.Drawing.Size(96, 16);
            this.chkQT.TabIndex = 0;
            this.chkQT.Text = "其他服务事项";
            this.chkQT.UseVisualStyleBackColor = true;
            // 
            // chkSYWH
            // 
            this.chkSYWH.AutoSize = true;
            this.chkSYWH.Location = new System.Drawing.Point(474, 106);
            this.chkSYWH.Name = "chkSYWH";
            this.chkSYWH.Size = new System.Drawing.Size(72, 16);
            this.chkSYWH.TabIndex = 0;
            this.chkSYWH.Text = "税源维护";
            this.chkSYWH.UseVisualStyleBackColor = true;
            // 
            // chkDALNEREN
            // 
            this.chkDALNEREN.AutoSize = true;
            this.chkDALNEREN.Location = new System.Drawing.Point(6, 130);
            this.chkDALNEREN.Name = "chkDALNEREN";
            this.chkDALNEREN.Size = new System.Drawing.Size(72, 16);
            this.chkDALNEREN.TabIndex = 0;
            this.chkDALNEREN.Text = "房开建安";
            this.chkDALNEREN.UseVisualStyleBackColor = true;
            // 
            // chkKQYSSSX
            // 
            this.chkKQYSSSX.AutoSize = true;
            this.chkKQYSSSX.Location = new System.Drawing.Point(108, 130);
            this.chkKQYSSSX.Name = "chkKQYSSSX";
            this.chkKQYSSSX.Size = new System.Drawing.Size(108, 16);
            this.chkKQYSSSX.TabIndex = 0;
            this.chkKQYSSSX.Text = "跨区域涉税事项";
            this.chkKQYSSSX.UseVisualStyleBackColor = true;
            // 
            // frmSys_UserEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(595, 304);
            this.Controls.Add(this.txtUPassword);
            this.Controls.Add(this.gbURight);
            this.Controls.Add(this.txtUName);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.lblUPassword);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(611, 343);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(611, 343);
            this.Name = "frmSys_UserEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmSys_UserEdit";
            this.Load += new System.EventHandler(this.frmOI_UserEdit_Load);
            this.Shown += new System.EventHandler(this.frmOI_UserEdit_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.gbURight.ResumeLayout(false);
            this.gbURight.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtUName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtUPassword;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnOk;
        private System.Windows.Forms.ToolStripButton tsbCancel;
        private System.Windows.Forms.GroupBox gbURight;
        private System.Windows.Forms.CheckBox chkTaxAgent;
        private System.Windows.Forms.CheckBox chkElecDocument;
        private System.Windows.Forms.CheckBox chkKeyTax;
        private System.Windows.Forms.CheckBox chkRiskAnalysis;
        private System.Windows.Forms.CheckBox chkTaxDisc;
        private System.Windows.Forms.CheckBox chkLawRule;
        private System.Windows.Forms.CheckBox chkFinanceExchange;
        private System.Windows.Forms.CheckBox chkOnlineVerify;
        private System.Windows.Forms.CheckBox chkOnlineDeclare;
        private System.Windows.Forms.CheckBox chkSys_User;
        private System.Windows.Forms.Label lblUPassword;
        private System.Windows.Forms.CheckBox chkTeamWork;
        private System.Windows.Forms.CheckBox chkTeamSetting;
        private System.Windows.Forms.CheckBox chkSSZYFWGL;
        private System.Windows.Forms.CheckBox chkNSXY;
        private System.Windows.Forms.CheckBox chkYYDJAP;
        private System.Windows.Forms.CheckBox chkFLZZYJJSX;
        private System.Windows.Forms.CheckBox chkQT;
        private System.Windows.Forms.CheckBox chkDALNEREN;
        private System.Windows.Forms.CheckBox chkSYWH;
        private System.Windows.Forms.CheckBox chkKQYSSSX;
    }
}
