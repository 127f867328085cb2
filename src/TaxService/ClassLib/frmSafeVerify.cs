/*
 * Shows a fixed dialog that asks for a communication password and, when TS_SB_Method.VeirifyType
 * is 1, a picture verification code fetched from the server. On load, the picture controls are
 * shown or hidden. LoadPic posts to the server and stores the returned session id and picture id
 * in SafeVerify's static members. Pressing OK copies the trimmed password and code into SafeVerify
 * as well and calls SafeVerify.GetVerify with NSRSBH. The dialog closes with DialogResult.OK only
 * when that result reports success, and Cancel closes through the button's own DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 通信安全验证：输入通信密码和图片验证码（服务器机器码方式只需通信密码），验证成功返回DialogResult.OK
    /// </summary>
    public class frmSafeVerify : Form
    {
        #region 公共属性
        private string _NSRSBH = string.Empty;
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string NSRSBH
        {
            get { return _NSRSBH; }
            // A null is stored as an empty string. The value is copied into the read-only box,
            // which exists once the constructor has run.
            set { _NSRSBH = value ?? string.Empty; txtNSRSBH.Text = _NSRSBH; }
        }
        #endregion

        #region 控件
        private TextBox txtNSRSBH;
        private TextBox txtPwd;
        private TextBox txtCode;
        private PictureBox picCode;
        private LinkLabel lnkRefresh;
        private Button btnOK;
        private Button btnCancel;
        #endregion

        public frmSafeVerify()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            txtNSRSBH = new TextBox() { Location = new Point(100, 16), Width = 200, ReadOnly = true };
            txtPwd = new TextBox() { Location = new Point(100, 48), Width = 200, UseSystemPasswordChar = true };
            txtCode = new TextBox() { Location = new Point(100, 80), Width = 90 };
            picCode = new PictureBox() { Location = new Point(196, 76), Size = new Size(104, 30), SizeMode = PictureBoxSizeMode.StretchImage, BorderStyle = BorderStyle.FixedSingle };
            lnkRefresh = new LinkLabel() { Text = "换一张", Location = new Point(196, 110), AutoSize = true };
            btnOK = new Button() { Text = "确定", Location = new Point(144, 140), Size = new Size(75, 23) };
            btnCancel = new Button() { Text = "取消", Location = new Point(226, 140), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            lnkRefresh.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkRefresh_LinkClicked);
            btnOK.Click += new EventHandler(btnOK_Click);

            this.Controls.Add(new Label() { Text = "纳税人识别号", Location = new Point(12, 20), AutoSize = true });
            this.Controls.Add(new Label() { Text = "通信密码", Location = new Point(12, 52), AutoSize = true });
            this.Controls.Add(new Label() { Text = "验证码", Location = new Point(12, 84), AutoSize = true });
            this.Controls.Add(txtNSRSBH);
            this.Controls.Add(txtPwd);
            this.Controls.Add(txtCode);
            this.Controls.Add(picCode);
            this.Controls.Add(lnkRefresh);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(316, 176);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmSafeVerify";
            this.Text = "通信安全验证";
            this.Load += new EventHandler(frmSafeVerify_Load);
            this.ResumeLayout(false);
        }

        private void frmSafeVerify_Load(object sender, EventArgs e)
        {
            // 服务器机器码方式不需要图片验证码
            bool usePic = TS_SB_Method.VeirifyType == 1;
            // Any other VeirifyType value disables the code box, which also makes btnOK_Click skip
            // the code check.
            txtCode.Enabled = usePic;
            picCode.Visible = usePic;
            lnkRefresh.Visible = usePic;
            if (usePic)
            {
                LoadPic();
            }
        }

        /// <summary>
        /// 向服务器取图片验证码，记下PicID和会话Id
        /// </summary>
        private void LoadPic()
        {
            try
            {
                string url = string.Format("http://{0}:{1}/wssb/khdSb_tpyzm.action", TS_SB_Method.NetworkIP, TS_SB_Method.NetworkPort);
                JResult response = new JTransmit(url).PostData(new List<JDataBody>());
                if (response.Flag != EnumJFlag.Ok)
                {
                    MessageEx.ShowWarnMsg("获取验证码失败！\r\n" + response.Value);
                    return;
                }
                XmlDocument xdoc = new XmlDocument();
                // With no resolver, external DTDs or entities named in the reply are not fetched.
                xdoc.XmlResolver = null;
                xdoc.LoadXml(response.Value);
                // A missing sessionId, picId or image node makes SelectSingleNode return null.
                // That error, like bad Base64 in the image, ends in the catch below, and fields
                // assigned before the failing line keep their new values.
                SafeVerify.VsessionId = xdoc.SelectSingleNode("response/sessionId").InnerText.Trim();
                SafeVerify.PicID = xdoc.SelectSingleNode("response/picId").InnerText.Trim();
                byte[] image = Convert.FromBase64String(xdoc.SelectSingleNode("response/image").InnerText.Trim());
                picCode.Image = Image.FromStream(new MemoryStream(image));
                // The old answer is cleared so it is not sent with the new picture.
                txtCode.Text = string.Empty;
            }
            catch (Exception ex)
            {
                Log.Error("获取验证码失败", ex);
                MessageEx.ShowWarnMsg("获取验证码失败！\r\n" + ex.Message);
            }
        }

        private void lnkRefresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LoadPic();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtPwd.Text.Trim() == string.Empty)
            {
                MessageEx.ShowWarnMsg("请输入通信密码！");
                txtPwd.Focus();
                return;
            }
            if (txtCode.Enabled && txtCode.Text.Trim() == string.Empty)
            {
                MessageEx.ShowWarnMsg("请输入验证码！");
                txtCode.Focus();
                return;
            }
            SafeVerify.SVPwd = txtPwd.Text.Trim();
            SafeVerify.PicCode = txtCode.Text.Trim();
            // The password and code reach GetVerify through SafeVerify's static members rather
            // than arguments, so they must be set first.
            SafeVerifyResult result = SafeVerify.GetVerify(NSRSBH);
            if (result.Result)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            MessageEx.ShowWarnMsg(result.Message);
            // After a failed attempt a new picture and id are fetched, and LoadPic clears the code
            // box.
            if (txtCode.Enabled)
            {
                LoadPic();
            }
        }
    }
}
