/*
 * Shows a fixed-size dialog with a read-only machine code and lets the user pick a .crt file,
 * which it copies onto the path returned by CAVerify.GetMaFilePathName. The caller sets MachineNum
 * before showing the form, and Load copies it into the text box. btnImp1 runs the whole import: it
 * opens the file dialog, copies with overwrite, shows a success message, then sets DialogResult to
 * OK and closes the form. A cancelled pick or a failed copy leaves the form open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using System.IO;


namespace Pelbevio.eTax.TaxService.ClassLib
{
    public class frmMAImpCrt : Form
    {
        private Label label2;
        private TextBox lblMACHINE;
        private GroupBox gpShoudong;
        private Button btnImp1;
        private OpenFileDialog openFileDialog1;
        private Label label4;
        private Label lblCrtPath;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 私有变量
        /// </summary>
        private string pubMaNum = string.Empty;

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmMAImpCrt()
        {
            InitializeComponent();
        }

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
            this.label2 = new Label();
            this.lblMACHINE = new TextBox();
            this.gpShoudong = new GroupBox();
            this.btnImp1 = new Button();
            this.label4 = new Label();
            this.openFileDialog1 = new OpenFileDialog();
            this.lblCrtPath = new Label();
            this.gpShoudong.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(16, 31);
            this.label2.Name = "label2";
            this.label2.Size = new Size(41, 12);
            this.label2.TabIndex = 104;
            this.label2.Text = "机器码";
            // 
            // lblMACHINE
            // 
            this.lblMACHINE.Anchor = AnchorStyles.Left;
            this.lblMACHINE.BackColor = Color.FromArgb(224, 224, 224);
            this.lblMACHINE.BorderStyle = BorderStyle.None;
            this.lblMACHINE.Location = new Point(99, 30);
            this.lblMACHINE.Name = "lblMACHINE";
            this.lblMACHINE.ReadOnly = true;
            this.lblMACHINE.Size = new Size(211, 14);
            this.lblMACHINE.TabIndex = 102;
            // 
            // gpShoudong
            // 
            this.gpShoudong.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.gpShoudong.Controls.Add(this.lblCrtPath);
            this.gpShoudong.Controls.Add(this.btnImp1);
            this.gpShoudong.Controls.Add(this.label4);
            this.gpShoudong.Location = new Point(12, 93);
            this.gpShoudong.Name = "gpShoudong";
            this.gpShoudong.Size = new Size(568, 117);
            this.gpShoudong.TabIndex = 105;
            this.gpShoudong.TabStop = false;
            this.gpShoudong.Text = "手动导入";
            // 
            // btnImp1
            // 
            this.btnImp1.Anchor = AnchorStyles.Left;
            this.btnImp1.BackgroundImage = Pelbevio.eTax.TaxService.ClassLib.Properties.Resources.Imp1;
            this.btnImp1.FlatAppearance.BorderSize = 0;
            this.btnImp1.FlatStyle = FlatStyle.Flat;
            this.btnImp1.Location = new Point(453, 53);
            this.btnImp1.Name = "btnImp1";
            this.btnImp1.Size = new Size(108, 26);
            this.btnImp1.TabIndex = 9;
            this.btnImp1.UseVisualStyleBackColor = true;
            this.btnImp1.Click += new EventHandler(this.btnImp1_Click);
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.Location = new Point(6, 31);
            this.label4.Name = "label4";
            this.label4.Size = new Size(442, 63);
            this.label4.TabIndex = 10;
            this.label4.Text = "如果该机器未安装过安全证书，可以联系客服中心领取该机器的crt证书，然后通过手动导入方式完成证书导入";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "*.crt";
            this.openFileDialog1.Filter = "证书文件|*.crt";
            // 
            // lblCrtPath
            // 
            this.lblCrtPath.AutoEllipsis = true;
            this.lblCrtPath.Location = new Point(22, 17);
            this.lblCrtPath.Name = "lblCrtPath";
            this.lblCrtPath.Size = new Size(305, 34);
            this.lblCrtPath.TabIndex = 106;
            this.lblCrtPath.TextAlign = ContentAlignment.MiddleLeft;
            this.lblCrtPath.Visible = false;
            // 
            // frmMAImpCrt
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(584, 322);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblMACHINE);
            this.Controls.Add(this.gpShoudong);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(600, 360);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(600, 360);
            this.Name = "frmMAImpCrt";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frmMAImpCrt";
            this.FormClosing += new FormClosingEventHandler(this.frmMAImpCrt_FormClosing);
            this.Load += new EventHandler(this.frmMAImpCrt_Load);
            this.Shown += new EventHandler(this.frmMAImpCrt_Shown);
            this.gpShoudong.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 读取类属性
        /// </summary>
        public string MachineNum
        {
            // The value is read only in Load, so setting it after the form has loaded does not
            // update the text box.
            get { return pubMaNum; }
            set { pubMaNum = value; }
        }


        private void LoadCAInfo()
        {
        }


        /// <summary>
        /// 页面载入初始化
        /// </summary>
        private void frmMAImpCrt_Load(object sender, EventArgs e)
        {
            this.Text = "导入证书文件";
            lblMACHINE.Text = MachineNum;
            // The path label is hidden, but its Text still holds the chosen file name, which the
            // click handler uses as the copy source.
            lblCrtPath.Text=string.Empty;
        }

        private void frmMAImpCrt_Shown(object sender, EventArgs e)
        {
            LoadCAInfo();
        }


        private void frmMAImpCrt_FormClosing(object sender,
                                                FormClosingEventArgs e)
        {
        }

        

        private void btnImp1_Click(object sender, EventArgs e)
        {
            try
            {
                openFileDialog1.Title = "选择证书文件文件夹";
                openFileDialog1.FilterIndex = 0;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    lblCrtPath.Text = openFileDialog1.FileName;
                }
                else
                {
                    // Cancelling the file dialog returns silently and leaves the form open.
                    return;
                }
                //读取文件赋值文本框信息
                string ma_path = lblMACHINE.Text.Trim();
                // The target path is resolved before copying, and File.Copy with overwrite true
                // replaces any file already there.
                string ma = CAVerify.GetMaFilePathName();
                if (string.IsNullOrEmpty(lblCrtPath.Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("请选择证书文件！");
                    return;
                }
                File.Copy(lblCrtPath.Text.Trim(), ma, true);
                MessageEx.ShowOkMsg("证书文件导入成功！");
                // DialogResult is set before Close, so a ShowDialog caller sees OK only after a
                // successful copy.
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Copy errors such as a missing source or a denied target show a warning and keep
                // the form open so the user can try another file.
                MessageEx.ShowWarnMsg("证书文件导入失败！\r\n" + ex.Message);
            }
        }
    }
}
