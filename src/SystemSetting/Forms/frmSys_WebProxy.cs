/*
 * Edits JProxy.xml in the startup folder. On load, the Enable, Host, Port, User and Pwd elements
 * under the JProxy root fill the form, and the check box decides whether the four text boxes can
 * be edited. On OK, input is checked only while the proxy is enabled. The whole file is then
 * rewritten from the form, and JProxy.LoadFormXML is called so the settings are reread at once.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Http4J;
namespace Pelbevio.eTax.SystemSetting.Forms
{
    /// <summary>
    /// 代理设置：编辑程序目录下的JProxy.xml（JProxy/Enable、Host、Port、User、Pwd），保存后立即由JProxy重新读取。
    /// </summary>
    public partial class frmSys_WebProxy : Form
    {
        public frmSys_WebProxy()
        {
            InitializeComponent();
        }

        private string FileName
        {
            get { return Path.Combine(Application.StartupPath, "JProxy.xml"); }
        }

        private void frmSys_WebProxy_Load(object sender, EventArgs e)
        {
            try
            {
                // When there is no file yet, the form keeps its designer defaults; this return
                // also skips the CheckedChanged call below.
                if (!File.Exists(FileName)) return;
                XmlDocument doc = new XmlDocument();
                // A null resolver makes Load fetch no external resources, such as a referenced
                // DTD.
                doc.XmlResolver = null;
                doc.Load(FileName);
                // Only the text "1" turns the proxy on; any other value or a missing element
                // leaves it off.
                chkEnable.Checked = ReadNode(doc, "Enable") == "1";
                txtHost.Text = ReadNode(doc, "Host");
                txtPort.Text = ReadNode(doc, "Port");
                txtUser.Text = ReadNode(doc, "User");
                txtPwd.Text = ReadNode(doc, "Pwd");
            }
            catch (Exception ex)
            {
                Log.Error("frmSys_WebProxy", ex);
                MessageEx.ShowErrorMsg("读取代理设置出错。\r\n" + ex.Message);
            }
            // Setting Checked raises CheckedChanged only when the value changes, so with Enable
            // "0" the boxes would keep their designer state without this call; it also runs after
            // a caught read error.
            chkEnable_CheckedChanged(null, null);
        }

        private static string ReadNode(XmlDocument doc, string name)
        {
            XmlNode node = doc.SelectSingleNode("JProxy/" + name);
            // Example: <Port> 8080 </Port> reads as "8080", and a missing element gives an empty
            // string.
            return node == null ? string.Empty : node.InnerText.Trim();
        }

        private void chkEnable_CheckedChanged(object sender, EventArgs e)
        {
            txtHost.Enabled = txtPort.Enabled = txtUser.Enabled = txtPwd.Enabled = chkEnable.Checked;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            int port;
            if (chkEnable.Checked)
            {
                if (txtHost.Text.Trim() == string.Empty)
                {
                    MessageEx.ShowWarnMsg("请输入代理服务器地址。");
                    txtHost.Focus();
                    return;
                }
                // TryParse rejects non-numbers and the range keeps 1 to 65535: "0" and "65536"
                // fail, "8080" passes.
                if (!int.TryParse(txtPort.Text.Trim(), out port) || port <= 0 || port > 65535)
                {
                    MessageEx.ShowWarnMsg("请输入正确的端口号。");
                    txtPort.Focus();
                    return;
                }
            }
            // When the proxy is off, nothing is validated and the boxes are saved as they stand.
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
                XmlElement root = doc.CreateElement("JProxy");
                doc.AppendChild(root);
                AddNode(root, "Enable", chkEnable.Checked ? "1" : "0");
                AddNode(root, "Host", txtHost.Text.Trim());
                AddNode(root, "Port", txtPort.Text.Trim());
                AddNode(root, "User", txtUser.Text.Trim());
                // The password is the only value saved without trimming.
                AddNode(root, "Pwd", txtPwd.Text);
                // Save comes before the reload so JProxy reads the new file; a failure in either
                // skips the success message and leaves the form open.
                doc.Save(FileName);
                JProxy.LoadFormXML();
                MessageEx.ShowOkMsg("代理设置已保存。");
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Log.Error("frmSys_WebProxy", ex);
                MessageEx.ShowErrorMsg("保存代理设置出错。\r\n" + ex.Message);
            }
        }

        private static void AddNode(XmlElement root, string name, string value)
        {
            XmlElement node = root.OwnerDocument.CreateElement(name);
            node.InnerText = value;
            root.AppendChild(node);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region 界面

        private CheckBox chkEnable;
        private Label lblHost;
        private TextBox txtHost;
        private Label lblPort;
        private TextBox txtPort;
        private Label lblUser;
        private TextBox txtUser;
        private Label lblPwd;
        private TextBox txtPwd;
        private Button btnOk;
        private Button btnCancel;

        private void InitializeComponent()
        {
            this.chkEnable = new CheckBox();
            this.lblHost = new Label();
            this.txtHost = new TextBox();
            this.lblPort = new Label();
            this.txtPort = new TextBox();
            this.lblUser = new Label();
            this.txtUser = new TextBox();
            this.lblPwd = new Label();
            this.txtPwd = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.chkEnable.AutoSize = true;
            this.chkEnable.Location = new Point(20, 16);
            this.chkEnable.Text = "使用代理服务器";
            this.chkEnable.CheckedChanged += new EventHandler(this.chkEnable_CheckedChanged);

            this.lblHost.AutoSize = true;
            this.lblHost.Location = new Point(20, 50);
            this.lblHost.Text = "地址：";
            this.txtHost.Location = new Point(100, 46);
            this.txtHost.Size = new Size(200, 21);

            this.lblPort.AutoSize = true;
            this.lblPort.Location = new Point(20, 80);
            this.lblPort.Text = "端口：";
            this.txtPort.Location = new Point(100, 76);
            this.txtPort.Size = new Size(80, 21);

            this.lblUser.AutoSize = true;
            this.lblUser.Location = new Point(20, 110);
            this.lblUser.Text = "用户名：";
            this.txtUser.Location = new Point(100, 106);
            this.txtUser.Size = new Size(200, 21);

            this.lblPwd.AutoSize = true;
            this.lblPwd.Location = new Point(20, 140);
            this.lblPwd.Text = "密码：";
            this.txtPwd.Location = new Point(100, 136);
            this.txtPwd.Size = new Size(200, 21);
            this.txtPwd.PasswordChar = '*';

            this.btnOk.Location = new Point(124, 176);
            this.btnOk.Size = new Size(80, 25);
            this.btnOk.Text = "确定[&O]";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);

            this.btnCancel.Location = new Point(220, 176);
            this.btnCancel.Size = new Size(80, 25);
            this.btnCancel.Text = "取消[&C]";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(330, 216);
            this.Controls.AddRange(new Control[] { this.chkEnable, this.lblHost, this.txtHost, this.lblPort, this.txtPort,
                this.lblUser, this.txtUser, this.lblPwd, this.txtPwd, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "代理设置";
            this.Load += new EventHandler(this.frmSys_WebProxy_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
