/*
 * Shows a web page in a browser that fills the form: the constructor stores the address, and the
 * Load handler navigates to it.
 */
namespace Pelbevio.eTax.FoundationInfomation.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 网页查询：打开给定地址的查询页面
    /// </summary>
    public class frmOC_GYCmd : Form
    {
        private IContainer components = null;
        /// <summary>
        /// This is read only when the form loads, so setting it after that does not change the page
        /// shown.
        /// </summary>
        public string Url;
        private WebBrowser webBrowser1;

        public frmOC_GYCmd(string url)
        {
            this.Url = url;
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmOC_GYCmd_Load(object sender, EventArgs e)
        {
            Uri uri;
            // A null, empty or relative address such as "query.jsp" fails the absolute-URI check,
            // and the browser stays blank.
            if (!Uri.TryCreate(this.Url, UriKind.Absolute, out uri))
            {
                return;
            }
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.Url = uri;
        }

        private void InitializeComponent()
        {
            this.webBrowser1 = new WebBrowser();
            base.SuspendLayout();
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Location = new Point(0, 0);
            this.webBrowser1.MinimumSize = new Size(15, 0x10);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new Size(0x3c3, 0x145);
            this.webBrowser1.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x3c3, 0x145);
            base.Controls.Add(this.webBrowser1);
            base.Name = "frmOC_GYCmd";
            base.Load += new EventHandler(this.frmOC_GYCmd_Load);
            base.ResumeLayout(false);
        }
    }
}
