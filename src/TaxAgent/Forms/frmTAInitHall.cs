/*
 * Runs a one-step setup for a single taxpayer on a modal-style form. The user picks how the
 * taxpayer ID is supplied; manual entry is the default, and the USB key option is created
 * disabled. The toolbar button runs ImpAll, which checks the ID and passes it to a verifier, then
 * downloads the company data to an XML file and imports it. It then stores a two-digit region code
 * on the saved company record. Progress goes to a read-only text box and errors to message boxes;
 * success sets DialogResult to OK.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.TaxAgent.Forms {
    public class frmTAInitHall : Form {

        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton btnOk;
        private ToolStripButton tsbCancel;
        private TextBox txtConent;
        private SplitContainer splitContainer1;
        private Label label1;
        private RadioButton chkUsbKey;
        private RadioButton chkShoudong;
        private TextBox txtNSRSBH;

        public frmTAInitHall() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.toolStrip1 = new ToolStrip();
            this.btnOk = new ToolStripButton();
            this.tsbCancel = new ToolStripButton();
            this.txtConent = new TextBox();
            this.splitContainer1 = new SplitContainer();
            this.txtNSRSBH = new TextBox();
            this.label1 = new Label();
            this.chkUsbKey = new RadioButton();
            this.chkShoudong = new RadioButton();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.btnOk,
                this.tsbCancel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(592, 27);
            this.toolStrip1.TabIndex = 102;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnOk
            // 
            this.btnOk.Image = Properties.Resources._11;
            this.btnOk.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(77, 24);
            this.btnOk.Text = "初始化  ";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // tsbCancel
            // 
            this.tsbCancel.Image = Properties.Resources._12;
            this.tsbCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCancel.Name = "tsbCancel";
            this.tsbCancel.Size = new System.Drawing.Size(65, 24);
            this.tsbCancel.Text = "取消  ";
            this.tsbCancel.Click += new EventHandler(this.tsbCancel_Click);
            // 
            // txtConent
            // 
            this.txtConent.BackColor = System.Drawing.Color.FromArgb(181, 203, 227);
            this.txtConent.BorderStyle = BorderStyle.None;
            this.txtConent.Dock = DockStyle.Fill;
            this.txtConent.Location = new System.Drawing.Point(0, 0);
            this.txtConent.Multiline = true;
            this.txtConent.Name = "txtConent";
            this.txtConent.ReadOnly = true;
            this.txtConent.ScrollBars = ScrollBars.Vertical;
            this.txtConent.Size = new System.Drawing.Size(592, 244);
            this.txtConent.TabIndex = 103;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 27);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.txtNSRSBH);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.chkUsbKey);
            this.splitContainer1.Panel1.Controls.Add(this.chkShoudong);
            this.splitContainer1.Panel2.Controls.Add(this.txtConent);
            this.splitContainer1.Size = new System.Drawing.Size(592, 306);
            this.splitContainer1.SplitterDistance = 58;
            this.splitContainer1.TabIndex = 104;
            // 
            // txtNSRSBH
            // 
            this.txtNSRSBH.Anchor = AnchorStyles.Left;
            this.txtNSRSBH.BorderStyle = BorderStyle.FixedSingle;
            this.txtNSRSBH.Location = new System.Drawing.Point(184, 30);
            this.txtNSRSBH.Name = "txtNSRSBH";
            this.txtNSRSBH.Size = new System.Drawing.Size(211, 21);
            this.txtNSRSBH.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "纳税人识别号：";
            // 
            // chkUsbKey
            // 
            this.chkUsbKey.Anchor = AnchorStyles.Left;
            this.chkUsbKey.AutoSize = true;
            this.chkUsbKey.Enabled = false;
            this.chkUsbKey.Location = new System.Drawing.Point(107, 10);
            this.chkUsbKey.Name = "chkUsbKey";
            this.chkUsbKey.Size = new System.Drawing.Size(119, 16);
            this.chkUsbKey.TabIndex = 3;
            this.chkUsbKey.Text = "自动从UsbKey读取";
            this.chkUsbKey.UseVisualStyleBackColor = true;
            this.chkUsbKey.CheckedChanged += new EventHandler(this.chkUsbKeyShoudong_CheckedChanged);
            // 
            // chkShoudong
            // 
            this.chkShoudong.Anchor = AnchorStyles.Left;
            this.chkShoudong.AutoSize = true;
            this.chkShoudong.Checked = true;
            this.chkShoudong.Location = new System.Drawing.Point(107, 32);
            this.chkShoudong.Name = "chkShoudong";
            this.chkShoudong.Size = new System.Drawing.Size(71, 16);
            this.chkShoudong.TabIndex = 2;
            this.chkShoudong.TabStop = true;
            this.chkShoudong.Text = "人工录入";
            this.chkShoudong.UseVisualStyleBackColor = true;
            this.chkShoudong.CheckedChanged += new EventHandler(this.chkUsbKeyShoudong_CheckedChanged);
            // 
            // frmTAInitHall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(592, 333);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(600, 360);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 360);
            this.Name = "frmTAInitHall";
            this.ShowIcon = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frmTAImpCompAll";
            this.Load += new EventHandler(this.frmTAImpCompAll_Load);
            this.Shown += new EventHandler(this.frmTAImpCompAll_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void ImpAll() {
            try {
                // Appends the status line and moves the caret to the end so the box scrolls to it.
                // DoEvents lets the text paint before the blocking steps below.
                txtConent.Text += "正在初始化...\r\n\r\n";
                txtConent.Select(txtConent.Text.Length, 0);
                Application.DoEvents();

                string strNsrsbh = string.Empty;
                if (chkUsbKey.Checked) { //自动从UsbKey读取

                } else if (chkShoudong.Checked) {//人工录入
                    strNsrsbh = txtNSRSBH.Text.Trim();
                    // An empty or whitespace-only ID stops here, before any verification or
                    // network call.
                    if (strNsrsbh == string.Empty) {
                        MessageEx.ShowErrorMsg("请输入纳税人识别号。");
                        txtNSRSBH.Focus();
                        return;
                    }
                }

                //验证
                if (chkUsbKey.Checked) {
                    // When either verifier returns false the run ends, and nothing is appended to
                    // the progress box.
                    if (!(OD_SB_Veryfy.CAVerify(this.Controls))) {
                        return;
                    }
                } else if (chkShoudong.Checked) {
                    if (!(SafeVerify.Verify(strNsrsbh))) {
                        return;
                    }
                }

                // For an ID such as "22ABC", the path is StartupPath\TaxAgent\22ABC-eTaxComp.xml.
                // GetCompInfo is given this path, and ImpCompInfo then reads from the same path.
                string url = Path.Combine(Application.StartupPath, "TaxAgent\\" + strNsrsbh + "-eTaxComp.xml");
                //下载纳税人信息
                try {
                    GetCompFromNet getCompFromNet = new GetCompFromNet();
                    if (!getCompFromNet.GetCompInfo(strNsrsbh, url)) {
                        MessageEx.ShowErrorMsg("从网络获取基本信息失败！\r\n纳税人识别号：" + strNsrsbh);
                        txtConent.Text += "从网络获取基本信息失败\r\n\r\n";

                        return;
                    }
                    ImpCompFromFile objImpCompFromFile = new ImpCompFromFile();
                    if (objImpCompFromFile.ImpCompInfo(url)) {
                        txtConent.Text += "导入企业信息成功！\r\n\r\n";
                    } else {
                        MessageEx.ShowErrorMsg("导入企业信息失败！\r\n纳税人识别号：" + strNsrsbh);
                        txtConent.Text += "导入企业信息失败！\r\n\r\n";
                        return;
                    }
                } catch (Exception ex) {
                    // Any exception from the download or the import is reported as a network
                    // failure and returns here, so it never reaches the outer catch.
                    MessageEx.ShowErrorMsg(string.Format("从网络获取基本信息失败！\r\n纳税人识别号：{0}\r\n错误信息：{1}", strNsrsbh, ex.Message));
                    txtConent.Text += string.Format("从网络获取基本信息失败！纳税人识别号：{0}错误信息：{1}\r\n\r\n", strNsrsbh, ex.Message);
                    Log.Error(ex);
                    return;
                }
                int intQydm = 0;

                // The region code comes from the first two characters: "22" gives 22, "23" gives
                // 23, and anything else gives 0. A one-character ID makes Substring throw, which
                // lands in the outer catch.
                if (strNsrsbh.Substring(0, 2) == "22") {
                    intQydm = 22;
                } else if (strNsrsbh.Substring(0, 2) == "23") {
                    intQydm = 23;
                } else {
                    intQydm = 0;
                }

                Sys_Comp model = BLLInstance.CreateSys_Comp().GetModel(strNsrsbh);
                if (model == null) {
                    // Throwing sends a missing record to the outer catch, which reports the
                    // failure.
                    throw new Exception("请先导入该纳税人基本信息！");
                } else {
                    model.QYDM = intQydm;
                    BLLInstance.CreateSys_Comp().Update(model);
                }
                if (PublicInfo.Sys_Comp != null) {
                    // Reloads the global current company by its own ID, so it picks up the new
                    // QYDM when it is the same taxpayer.
                    PublicInfo.Sys_Comp = BLLInstance.CreateSys_Comp().GetModel(PublicInfo.Sys_Comp.NSRSBH);
                }

                txtConent.Text += "设置授权信息成功！\r\n\r\n";
                txtConent.Text += "一键初始化完成！\r\n\r\n";
                MessageEx.ShowInfoMsg("一键初始化完成！\r\n纳税人识别号：" + strNsrsbh);
                txtConent.Text += "一键初始化完成！\r\n纳税人识别号：" + strNsrsbh + "\r\n\r\n";
                this.DialogResult = DialogResult.OK;
            } catch (Exception ex) {
                // DialogResult is left unset on failure, so the form stays open for another try.
                Log.Error(ex);
                MessageEx.ShowErrorMsg("一键初始化失败！\r\n" + ex.Message);
                txtConent.Text += "一键初始化失败！" + ex.Message + "\r\n\r\n";
            }
        }

        private void frmTAImpCompAll_Load(object sender, EventArgs e) {
            this.Text = "一键初始化";
            // Called with nulls at load so the ID box's enabled state matches the default radio
            // selection.
            chkUsbKeyShoudong_CheckedChanged(null, null);
        }

        private void frmTAImpCompAll_Shown(object sender, EventArgs e) {
            // Clears the progress box each time the form is shown.
            txtConent.Text = string.Empty;
        }

        private void btnOk_Click(object sender, EventArgs e) {
            ImpAll();
        }

        private void tsbCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
        }

        private void chkUsbKeyShoudong_CheckedChanged(object sender, EventArgs e) {
            // Shared by both radio buttons. They sit in the same panel, so checking one unchecks
            // the other, and the ID box is editable only for manual entry.
            txtNSRSBH.Enabled = this.chkShoudong.Checked;
        }
    }
}
