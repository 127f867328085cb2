/*
 * A window that hosts two WebBrowser controls: when it loads, the visible one opens a login page
 * whose query string is built from the application id, the company's G3_djxh value and the tax
 * item code given to the constructor. After each page finishes loading, its links and forms are
 * set to open in the same control, and a handler is attached to the page window's unload event. If
 * the first browser has no document when that event fires, it is hidden and the second browser
 * shows a local HTML page from the application's startup folder. Static helpers offer Base64
 * encoding, a UTF-8 to ISO-8859-1 reinterpretation and per-character URL encoding.
 */
namespace Pelbevio.eTax.TaxManagement.Forms
{
    using Pelbevio.eTax.Common.Model;
    using Pelbevio.eTax.TaxManagement.ClassLib;
    using Pelbevio.eTax.TaxManagement.Model;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Web;
    using System.Windows.Forms;

    public class frmOC_LSDJCmd : Form
    {
        private IContainer components = null;
        public bool bIsClickSheet = false;
        public string TaxItemCode;
        public string TaxItemName;
        private WebBrowser webBrowser1;
        private WebBrowser webBrowser2;

        public frmOC_LSDJCmd(string taxItemCode, string taxItemName)
        {
            // TaxItemCode is read later by the Load handler, which sends it as the swsxdm
            // parameter.
            this.TaxItemCode = taxItemCode;
            this.TaxItemName = taxItemName;
            this.InitializeComponent();
        }

        public static string Base64Encode(string source)
        {
            return Base64Encode(Encoding.UTF8, source);
        }

        /// <summary>
        /// Encodes the bytes of source in the given encoding, so "ab" in UTF-8 (0x61 0x62) gives
        /// "YWI="; if the conversion throws, source is returned unchanged.
        /// </summary>
        public static string Base64Encode(Encoding encodeType, string source)
        {
            string str = string.Empty;
            byte[] bytes = encodeType.GetBytes(source);
            try
            {
                str = Convert.ToBase64String(bytes);
            }
            catch
            {
                str = source;
            }
            return str;
        }

        /// <summary>
        /// Reads each UTF-8 byte back as one ISO-8859-1 character, so "é" (bytes C3 A9) becomes the
        /// two characters "Ã©".
        /// </summary>
        private static string ConvertISO(string srcString)
        {
            Encoding encoding = Encoding.UTF8;
            Encoding encoding2 = Encoding.GetEncoding("ISO-8859-1");
            byte[] bytes = encoding.GetBytes(srcString);
            return encoding2.GetString(bytes);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmFI_ConSultCmd_Load(object sender, EventArgs e)
        {
            this.webBrowser1.Visible = true;
            string path = "";
            string str2 = "";
            // PublicClass.port chooses between two addresses for the same login path that differ
            // only in port.
            if (PublicClass.port)
            {
                path = Path.Combine(new string[] { "http://www.hljetax.gov.cn/sys/xtgl/Cl/login" });
            }
            else
            {
                path = Path.Combine(new string[] { "http://www.hljetax.gov.cn:7002/sys/xtgl/Cl/login" });
            }
            // Parameters go in the order applicationid, djxh, swsxdm.
            str2 = "applicationid=" + SxParm.ApplicationId + "&djxh=" + PublicInfo.Sys_Comp.G3_djxh + "&swsxdm=" + this.TaxItemCode;
            path = path + "?" + str2;
            this.webBrowser1.Url = new Uri(path);
            this.webBrowser1.ScriptErrorsSuppressed = true;
        }

        private void InitializeComponent()
        {
            this.webBrowser1 = new WebBrowser();
            this.webBrowser2 = new WebBrowser();
            base.SuspendLayout();
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Location = new Point(0, 0);
            this.webBrowser1.Margin = new Padding(2, 3, 2, 3);
            this.webBrowser1.MinimumSize = new Size(15, 0x10);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new Size(0x3c3, 0x145);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            this.webBrowser2.Dock = DockStyle.Fill;
            this.webBrowser2.Location = new Point(0, 0);
            this.webBrowser2.Margin = new Padding(2, 3, 2, 3);
            this.webBrowser2.MinimumSize = new Size(15, 0x10);
            this.webBrowser2.Name = "webBrowser2";
            this.webBrowser2.Size = new Size(0x3c3, 0x145);
            this.webBrowser2.TabIndex = 1;
            this.webBrowser2.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x3c3, 0x145);
            base.Controls.Add(this.webBrowser2);
            base.Controls.Add(this.webBrowser1);
            base.Name = "frmOC_LSDJCmd";
            base.Load += new EventHandler(this.frmFI_ConSultCmd_Load);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Encodes one character at a time: a character the encoder leaves as-is is kept, and any
        /// other gets its escape in upper case, so "a/b" gives "a%2Fb".
        /// </summary>
        private static string UrlEncode(string temp, Encoding encoding)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < temp.Length; i++)
            {
                string s = temp[i].ToString();
                string str = HttpUtility.UrlEncode(s, encoding);
                if (s == str)
                {
                    builder.Append(s);
                }
                else
                {
                    builder.Append(str.ToUpper());
                }
            }
            return builder.ToString();
        }

        private void tsbLoadJbxx_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Setting target to _self keeps navigation inside this control, and the unload handler is
        /// attached again for every completed document.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            foreach (HtmlElement element in this.webBrowser1.Document.Links)
            {
                element.SetAttribute("target", "_self");
            }
            foreach (HtmlElement element2 in this.webBrowser1.Document.Forms)
            {
                element2.SetAttribute("target", "_self");
            }
            this.webBrowser1.Document.Window.Unload += new HtmlElementEventHandler(this.webBrowser1_Unload);
        }

        private void webBrowser1_Unload(object sender, HtmlElementEventArgs e)
        {
            // Switching to the second browser happens only if no document is loaded at unload
            // time; otherwise the first browser stays visible.
            if (this.webBrowser1.Document == null)
            {
                this.webBrowser1.Visible = false;
                this.webBrowser2.Visible = true;
                this.webBrowser2.Navigate(Application.StartupPath + @"\系统提示页\结束页.html");
            }
        }
    }
}
