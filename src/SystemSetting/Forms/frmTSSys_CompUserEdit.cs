/*
 * Edits one company user in a dialog. The caller sets Sys_Comp, EnumEditState and, for Modify,
 * Sys_User before showing the form. Load fills the name suffix from Sys_Comp.NSRSBH, Shown calls
 * LoadData to fill the fields and checkboxes, and OK runs CheckInput, ConstructData and
 * ExecuteEdit in that order. Each permission checkbox maps to one bit of URight, and LoadData and
 * ConstructData use the same bit for each box. The stored user name is the typed name, then "@",
 * then the company's NSRSBH.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxAgent.Forms;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;

namespace Pelbevio.eTax.SystemSetting.Forms
{
	/// <summary>
	/// 企业用户信息编辑对话框
	/// </summary>
	public class frmTSSys_CompUserEdit : Form
	{
		public frmTSSys_CompUserEdit()
		{
			InitializeComponent();
		}

		#region 属性

		/// <summary>
		/// 当前要编辑的企业用户信息
		/// </summary>
		public Sys_User Sys_User
		{
			get;
			set;
		}

		/// <summary>
		/// 当前要编辑的企业信息
		/// </summary>
		public Sys_Comp Sys_Comp
		{
			get;
			set;
		}

		/// <summary>
		/// 编辑动作
		/// </summary>
		public EnumEditState EnumEditState
		{
			get;
			set;
		}

		#endregion

		#region 响应函数

		/// <summary>
		/// 以 <paramref name="op"/> 操作构造企业用户
		/// </summary>
		public Sys_User ConstructData(EnumEditState op)
		{
			// In Modify, obj is the same Sys_User object the caller supplied, so it is changed in
			// place and its stored password is kept. In AddNew a new object is created and the
			// password box text is stored as its MD5 hash.
			Sys_User obj = this.Sys_User;
			if (op == EnumEditState.AddNew)
			{
				obj = new Sys_User();
				obj.UPassword = MD5Service.GetMD5FromString(txtUPassword.Text);
			}
			// The name is rebuilt from the form: typing "li" with NSRSBH "123" gives "li@123",
			// because lblAt always shows "@".
			obj.UName = txtUName.Text.Trim() + lblAt.Text + lblNsrsbh.Text;
			obj.URemark = txtRemark.Text.Trim();
			// URight starts from zero and each checked box ORs in its bit. For example,
			// OnlineDeclare plus TaxAgent gives 0x01 | 0x200 = 0x201.
			obj.URight = 0;
			if (chkOnlineDeclare.Checked)
			{
				obj.URight |= 0x01;
			}
			if (chkOnlineVerify.Checked)
			{
				obj.URight |= 0x02;
			}
			if (chkTaxDisc.Checked)
			{
				obj.URight |= 0x08;
			}
			if (chkRiskAnalysis.Checked)
			{
				obj.URight |= 0x10;
			}
			if (chkFinanceExchange.Checked)
			{
				obj.URight |= 0x20;
			}
			if (chkElecDocument.Checked)
			{
				obj.URight |= 0x40;
			}
			if (chkKeyTax.Checked)
			{
				obj.URight |= 0x080;
			}
			if (chkLawRule.Checked)
			{
				obj.URight |= 0x100;
			}
			if (chkTaxAgent.Checked)
			{
				obj.URight |= 0x0200;
			}
			if (chkSys_User.Checked)
			{
				obj.URight |= 0x020000000;
			}
			if (chkTeamWork.Checked)
			{
				obj.URight |= 0x0400;
			}
			if (chkTeamSetting.Checked)
			{
				obj.URight |= 0x0800;
			}

			// A name equal to ADMIN, ignoring case, overrides the checkboxes with Int32.MaxValue,
			// whether the match is the full built name or only the typed part.
			if (obj.UName.ToUpper() == "ADMIN" || txtUName.Text.Trim().ToUpper() == "ADMIN")
			{
				obj.URight = Int32.MaxValue;
			}
			return obj;
		}

		#region 对编辑对话框相关操作的实现

		/// <summary>
		/// 加载操作
		/// </summary>
		public void LoadData(EnumEditState op)
		{
			// This method branches on the EnumEditState property, not on op. In AddNew it only
			// unlocks the name box and returns, leaving every field at its designer default.
			Sys_User ui = this.Sys_User;
			if (this.EnumEditState == EnumEditState.Modify)
			{
				txtUName.ReadOnly = true;
				// For an account named exactly ADMIN, full rights are written to the store as soon
				// as the dialog loads, before OK is pressed, and the permission group is locked.
				if(ui.UName.ToUpper()=="ADMIN")
				{
					ui.URight = Int32.MaxValue;
					BLLInstance.CreateSys_User().Update(ui);
					gbURight.Enabled = false ;
				}
				
				try
				{
					// For a name like "admin@123", the part before the first "@" is tested.
					// InstrPos > 0 skips names that start with "@". This path stores
					// long.MaxValue, while ConstructData stores Int32.MaxValue.
					int InstrPos=ui.UName.IndexOf("@");
					if (InstrPos > 0)
					{
					  string Admin= ui.UName.Substring(0,InstrPos);
                      if (Admin.ToUpper() == "ADMIN")
						{
						    ui.URight = long.MaxValue;
							BLLInstance.CreateSys_User().Update(ui);
							gbURight.Enabled = false ;
						}
					}
				}
				catch(System.Exception ex)
				{MessageEx.ShowErrorMsg (ex.Message);}
				// The password box is hidden here, which uncovers lblUPassword behind it; that
				// label points to the toolbar's password change.
				txtUPassword.Visible = false;
			}
			else
			{
				txtUName.ReadOnly = false;
				return;
			}

            // Only the text before the first "@" is shown, so "li@123" shows "li". ConstructData
            // adds the suffix back from lblNsrsbh.
            txtUName.Text = Sys_User.UName.IndexOf('@') >= 0 ? Sys_User.UName.Substring(0, (Sys_User.UName.IndexOf('@'))) : Sys_User.UName;
            txtUPassword.Text = Sys_User.UPassword;
            txtRemark.Text = Sys_User.URemark;
			

			// Boxes are only ever set here, never cleared, so they start unchecked as created by
			// the designer.
			if ((ui.URight & 0x01) > 0)
			{
				chkOnlineDeclare.Checked = true;
			}
			if ((ui.URight & 0x02) > 0)
			{
				chkOnlineVerify.Checked = true;
			}
			if ((ui.URight & 0x08) > 0)
			{
				chkTaxDisc.Checked = true;
			}
			if ((ui.URight & 0x010) > 0)
			{
				chkRiskAnalysis.Checked = true;
			}
			if ((ui.URight & 0x020) > 0)
			{
				chkFinanceExchange.Checked = true;
			}
			if ((ui.URight & 0x040) > 0)
			{
				chkElecDocument.Checked = true;
			}
			if ((ui.URight & 0x080) > 0)
			{
				chkKeyTax.Checked = true;
			}
			if ((ui.URight & 0x100) > 0)
			{
				chkLawRule.Checked = true;
			}
			if ((ui.URight & 0x0200) > 0)
			{
				chkTaxAgent.Checked = true;
			}
			if ((ui.URight & 0x020000000) > 0)
			{
				chkSys_User.Checked = true;
			}
			if ((ui.URight & 0x0400) > 0)
			{
				chkTeamWork.Checked = true;
			}
			if ((ui.URight & 0x0800) > 0)
			{
				chkTeamSetting.Checked = true;
			}
		}

		/// <summary>
		/// 验证输入
		/// </summary>
		public bool CheckInput(EnumEditState op)
		{
			// Only an empty or whitespace-only name is rejected, and op is ignored.
			if (txtUName.Text.Trim() == string.Empty)
			{
				MessageEx.ShowInfoMsg("请填写用户名称。");
				return false;
			}

			return true;
		}

		/// <summary>
		/// 执行修改
		/// </summary>
		public bool ExecuteEdit(EnumEditState op, Sys_User obj)
		{
			try
			{
			// Any op other than AddNew or Modify writes nothing but still returns true.
			if (op == EnumEditState.AddNew)
			{
				BLLInstance.CreateSys_User().Add(obj);
				new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog(string.Format("添加用户“{0}”", obj.UName));
			}
			else if (op == EnumEditState.Modify)
			{
				BLLInstance.CreateSys_User().Update(obj);
				new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog(string.Format("修改用户“{0}”", obj.UName));
				// If the edited user is the logged-in one, the shared PublicInfo.Sys_User is
				// replaced with the saved object.
				if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_User.UName == obj.UName)
				{
					Pelbevio.eTax.Common.Model.PublicInfo.Sys_User = obj;
				}
			}

			return  true ;
			}
			catch(Exception ex)
			{
				// Any failure is shown and logged, and the method returns false, so btnOk_Click
				// leaves the dialog open.
				MessageEx.ShowErrorMsg("用户操作\r\n"+ex.Message);
				Log.Error (ex);
			}
			return false ;
		}

		#endregion

		#endregion

		#region Windows 窗体设计器生成的代码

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
			this.chkTeamSetting = new System.Windows.Forms.CheckBox();
			this.chkTaxDisc = new System.Windows.Forms.CheckBox();
			this.chkLawRule = new System.Windows.Forms.CheckBox();
			this.chkFinanceExchange = new System.Windows.Forms.CheckBox();
			this.chkOnlineVerify = new System.Windows.Forms.CheckBox();
			this.chkOnlineDeclare = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.lblUPassword = new System.Windows.Forms.Label();
			this.lblAt = new System.Windows.Forms.Label();
			this.lblNsrsbh = new System.Windows.Forms.Label();
			this.toolStrip1.SuspendLayout();
			this.gbURight.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtRemark
			// 
			this.txtRemark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRemark.Location = new System.Drawing.Point(86, 89);
			this.txtRemark.Multiline = true;
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtRemark.Size = new System.Drawing.Size(395, 29);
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
			this.txtUName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtUName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtUName.Location = new System.Drawing.Point(86, 35);
			this.txtUName.Name = "txtUName";
			this.txtUName.Size = new System.Drawing.Size(136, 21);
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
			this.txtUPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtUPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtUPassword.Location = new System.Drawing.Point(86, 62);
			this.txtUPassword.Name = "txtUPassword";
			this.txtUPassword.Size = new System.Drawing.Size(394, 21);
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
			this.toolStrip1.Size = new System.Drawing.Size(492, 27);
			this.toolStrip1.TabIndex = 99;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// btnOk
			// 
			this.btnOk.Image = global::Pelbevio.eTax.SystemSetting.Forms.Properties.Resources._11;
			this.btnOk.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(65, 24);
			this.btnOk.Text = "确定  ";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// tsbCancel
			// 
			this.tsbCancel.Image = global::Pelbevio.eTax.SystemSetting.Forms.Properties.Resources._12;
			this.tsbCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbCancel.Name = "tsbCancel";
			this.tsbCancel.Size = new System.Drawing.Size(65, 24);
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
			this.gbURight.Controls.Add(this.chkTeamSetting);
			this.gbURight.Controls.Add(this.chkTaxDisc);
			this.gbURight.Controls.Add(this.chkLawRule);
			this.gbURight.Controls.Add(this.chkFinanceExchange);
			this.gbURight.Controls.Add(this.chkOnlineVerify);
			this.gbURight.Controls.Add(this.chkOnlineDeclare);
			this.gbURight.Controls.Add(this.label4);
			this.gbURight.Location = new System.Drawing.Point(13, 124);
			this.gbURight.Name = "gbURight";
			this.gbURight.Size = new System.Drawing.Size(468, 137);
			this.gbURight.TabIndex = 100;
			this.gbURight.TabStop = false;
			this.gbURight.Text = "系统权限";
			// 
			// chkSys_User
			// 
			this.chkSys_User.AutoSize = true;
			this.chkSys_User.ForeColor = System.Drawing.Color.Red;
			this.chkSys_User.Location = new System.Drawing.Point(304, 90);
			this.chkSys_User.Name = "chkSys_User";
			this.chkSys_User.Size = new System.Drawing.Size(72, 16);
			this.chkSys_User.TabIndex = 91;
			this.chkSys_User.Text = "用户管理";
			this.chkSys_User.UseVisualStyleBackColor = true;
			// 
			// chkTaxAgent
			// 
			this.chkTaxAgent.AutoSize = true;
			this.chkTaxAgent.Location = new System.Drawing.Point(304, 68);
			this.chkTaxAgent.Name = "chkTaxAgent";
			this.chkTaxAgent.Size = new System.Drawing.Size(72, 16);
			this.chkTaxAgent.TabIndex = 90;
			this.chkTaxAgent.Text = "税务代理\r\n";
			this.chkTaxAgent.UseVisualStyleBackColor = true;
			// 
			// chkElecDocument
			// 
			this.chkElecDocument.AutoSize = true;
			this.chkElecDocument.Location = new System.Drawing.Point(304, 46);
			this.chkElecDocument.Name = "chkElecDocument";
			this.chkElecDocument.Size = new System.Drawing.Size(96, 16);
			this.chkElecDocument.TabIndex = 89;
			this.chkElecDocument.Text = "电子凭证管理\r\n";
			this.chkElecDocument.UseVisualStyleBackColor = true;
			// 
			// chkTeamWork
			// 
			this.chkTeamWork.AutoSize = true;
			this.chkTeamWork.Location = new System.Drawing.Point(73, 90);
			this.chkTeamWork.Name = "chkTeamWork";
			this.chkTeamWork.Size = new System.Drawing.Size(96, 16);
			this.chkTeamWork.TabIndex = 94;
			this.chkTeamWork.Text = "总分机构协同";
			this.chkTeamWork.UseVisualStyleBackColor = true;
			// 
			// chkKeyTax
			// 
			this.chkKeyTax.AutoSize = true;
			this.chkKeyTax.Location = new System.Drawing.Point(74, 68);
			this.chkKeyTax.Name = "chkKeyTax";
			this.chkKeyTax.Size = new System.Drawing.Size(96, 16);
			this.chkKeyTax.TabIndex = 93;
			this.chkKeyTax.Text = "重点税源直报\r\n";
			this.chkKeyTax.UseVisualStyleBackColor = true;
			// 
			// chkRiskAnalysis
			// 
			this.chkRiskAnalysis.AutoSize = true;
			this.chkRiskAnalysis.Location = new System.Drawing.Point(74, 46);
			this.chkRiskAnalysis.Name = "chkRiskAnalysis";
			this.chkRiskAnalysis.Size = new System.Drawing.Size(96, 16);
			this.chkRiskAnalysis.TabIndex = 92;
			this.chkRiskAnalysis.Text = "风险分析预警\r\n";
			this.chkRiskAnalysis.UseVisualStyleBackColor = true;
			// 
			// chkTeamSetting
			// 
			this.chkTeamSetting.AutoSize = true;
			this.chkTeamSetting.Location = new System.Drawing.Point(188, 90);
			this.chkTeamSetting.Name = "chkTeamSetting";
			this.chkTeamSetting.Size = new System.Drawing.Size(96, 16);
			this.chkTeamSetting.TabIndex = 85;
			this.chkTeamSetting.Text = "统一管理平台";
			this.chkTeamSetting.UseVisualStyleBackColor = true;
			// 
			// chkTaxDisc
			// 
			this.chkTaxDisc.AutoSize = true;
			this.chkTaxDisc.Location = new System.Drawing.Point(304, 24);
			this.chkTaxDisc.Name = "chkTaxDisc";
			this.chkTaxDisc.Size = new System.Drawing.Size(72, 16);
			this.chkTaxDisc.TabIndex = 84;
			this.chkTaxDisc.Text = "发票开具\r\n";
			this.chkTaxDisc.UseVisualStyleBackColor = true;
			// 
			// chkLawRule
			// 
			this.chkLawRule.AutoSize = true;
			this.chkLawRule.Location = new System.Drawing.Point(189, 68);
			this.chkLawRule.Name = "chkLawRule";
			this.chkLawRule.Size = new System.Drawing.Size(72, 16);
			this.chkLawRule.TabIndex = 83;
			this.chkLawRule.Text = "法规库\r\n";
			this.chkLawRule.UseVisualStyleBackColor = true;
			// 
			// chkFinanceExchange
			// 
			this.chkFinanceExchange.AutoSize = true;
			this.chkFinanceExchange.Location = new System.Drawing.Point(189, 46);
			this.chkFinanceExchange.Name = "chkFinanceExchange";
			this.chkFinanceExchange.Size = new System.Drawing.Size(72, 16);
			this.chkFinanceExchange.TabIndex = 88;
			this.chkFinanceExchange.Text = "财税互通";
			this.chkFinanceExchange.UseVisualStyleBackColor = true;
			// 
			// chkOnlineVerify
			// 
			this.chkOnlineVerify.AutoSize = true;
			this.chkOnlineVerify.Location = new System.Drawing.Point(189, 24);
			this.chkOnlineVerify.Name = "chkOnlineVerify";
			this.chkOnlineVerify.Size = new System.Drawing.Size(72, 16);
			this.chkOnlineVerify.TabIndex = 87;
			this.chkOnlineVerify.Text = "网上认证";
			this.chkOnlineVerify.UseVisualStyleBackColor = true;
			// 
			// chkOnlineDeclare
			// 
			this.chkOnlineDeclare.AutoSize = true;
			this.chkOnlineDeclare.Location = new System.Drawing.Point(74, 24);
			this.chkOnlineDeclare.Name = "chkOnlineDeclare";
			this.chkOnlineDeclare.Size = new System.Drawing.Size(72, 16);
			this.chkOnlineDeclare.TabIndex = 86;
			this.chkOnlineDeclare.Text = "网上申报";
			this.chkOnlineDeclare.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(71, 113);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(185, 12);
			this.label4.TabIndex = 82;
			this.label4.Text = "说明：灰色表示功能模块没有授权";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
			// lblAt
			// 
			this.lblAt.AutoSize = true;
			this.lblAt.Location = new System.Drawing.Point(228, 39);
			this.lblAt.Name = "lblAt";
			this.lblAt.Size = new System.Drawing.Size(11, 12);
			this.lblAt.TabIndex = 81;
			this.lblAt.Text = "@";
			this.lblAt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblNsrsbh
			// 
			this.lblNsrsbh.AutoSize = true;
			this.lblNsrsbh.Location = new System.Drawing.Point(245, 39);
			this.lblNsrsbh.Name = "lblNsrsbh";
			this.lblNsrsbh.Size = new System.Drawing.Size(59, 12);
			this.lblNsrsbh.TabIndex = 81;
			this.lblNsrsbh.Text = "lblNsrsbh";
			this.lblNsrsbh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// frmTSSys_CompUserEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(492, 273);
			this.Controls.Add(this.txtUPassword);
			this.Controls.Add(this.gbURight);
			this.Controls.Add(this.txtUName);
			this.Controls.Add(this.txtRemark);
			this.Controls.Add(this.lblNsrsbh);
			this.Controls.Add(this.lblAt);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.lblUPassword);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTSSys_CompUserEdit";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmTSSys_CompUserEdit";
			this.Load += new System.EventHandler(this.frmOI_UserEdit_Load);
			this.Shown += new System.EventHandler(this.frmOI_UserEdit_Shown);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.gbURight.ResumeLayout(false);
			this.gbURight.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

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
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblUPassword;
		private System.Windows.Forms.CheckBox chkSys_User;
		private System.Windows.Forms.CheckBox chkTaxAgent;
		private System.Windows.Forms.CheckBox chkElecDocument;
		private System.Windows.Forms.CheckBox chkTeamWork;
		private System.Windows.Forms.CheckBox chkKeyTax;
		private System.Windows.Forms.CheckBox chkRiskAnalysis;
		private System.Windows.Forms.CheckBox chkTeamSetting;
		private System.Windows.Forms.CheckBox chkTaxDisc;
		private System.Windows.Forms.CheckBox chkLawRule;
		private System.Windows.Forms.CheckBox chkFinanceExchange;
		private System.Windows.Forms.CheckBox chkOnlineVerify;
		private System.Windows.Forms.CheckBox chkOnlineDeclare;
		private System.Windows.Forms.Label lblAt;
		private System.Windows.Forms.Label lblNsrsbh;

		#endregion

		#region 初始化

		/// <summary>
		/// 窗体Load事件处理器
		/// </summary>
		private void frmOI_UserEdit_Load(object sender, EventArgs e)
		{
			//----------覆盖掉权限选择相关处理--------------
			chkElecDocument.Enabled = false;
			// Disabled boxes still keep the Checked state that LoadData sets and ConstructData
			// reads, so existing bits survive a save. Only OnlineDeclare, OnlineVerify, TeamWork
			// and TeamSetting stay editable.
			chkKeyTax.Enabled = false;
			chkTaxDisc.Enabled = false;
			chkRiskAnalysis.Enabled = false;
			chkFinanceExchange.Enabled = false;
			chkElecDocument.Enabled = false;
			chkKeyTax.Enabled = false;
			chkLawRule.Enabled = false;
			chkTaxAgent.Enabled = false;
			chkSys_User.Enabled = false;

			// Without a company there is no name suffix, so the dialog cancels and closes during
			// Load.
			if(Sys_Comp==null)
			{
				MessageEx.ShowWarnMsg("企业信息为空！");
				this.DialogResult =DialogResult.Cancel;
				this.Close();
			}
			else
			{
                lblNsrsbh.Text = Sys_Comp.NSRSBH;
			}
		}

		/// <summary>
		/// 窗体Shown事件处理器
		/// </summary>
		private void frmOI_UserEdit_Shown(object sender, EventArgs e)
		{
			// Shown fires after Load, so a missing Sys_Comp has already closed the form before
			// LoadData would run.
			if (EnumEditState == EnumEditState.AddNew)
			{
				this.Text = "添加 用户";
				LoadData(EnumEditState);
			}
			else if (EnumEditState == EnumEditState.Modify)
			{
				this.Text = "修改 用户";
				LoadData(EnumEditState);
			}
			else
			{
				// When the state is unset, only a message appears and the form stays open with
				// blank fields.
				MessageEx.ShowInfoMsg("EnumEditState 没有赋值！");
			}
		}

		#endregion

		private void btnOk_Click(object sender, EventArgs e)
		{
			if (CheckInput(this.EnumEditState) == false)
			{
				return;
			}
			// ConstructData runs only after CheckInput passes. In Modify it changes Sys_User
			// before the save, so a failed save leaves that object altered.
			if (ExecuteEdit(this.EnumEditState, ConstructData(this.EnumEditState)))
			{
                this.DialogResult  = DialogResult.OK;
                this.Hide();
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Closes without saving anything.
			this.Close();
		}

	}
}
