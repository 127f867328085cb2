/*
 * Hosts a ProgressEx filling a borderless topmost window and forwards two settings to it. ProValue
 * passes straight through. Setting the form's Text also copies the string into ProText, so the
 * text appears inside the control, since the window has no title bar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelbevio.eTax.Common.Utility
{
    /// <summary>
    /// 进度窗体：把ProgressEx放在一个无边框的置顶窗体中。
    /// 调用者设置Text（显示为进度说明）和ProValue（0～100），用Show()显示、Close()关闭。
    /// </summary>
    public class frmProgress : Form
    {
        private readonly ProgressEx progress;

        public frmProgress()
        {
            this.progress = new ProgressEx();
            this.progress.Dock = DockStyle.Fill;
            this.progress.ProText = string.Empty;
            this.Controls.Add(this.progress);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ClientSize = new Size(550, 60);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.TopMost = true;
        }

        /// <summary>
        /// 进度值
        /// </summary>
        public int ProValue
        {
            // There is no getter: the value is only pushed into ProgressEx, and its own range
            // handling applies.
            set { this.progress.ProValue = value; }
        }

        /// <summary>
        /// 进度说明
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                // progress is null until the constructor has created it, so a Text set before then
                // updates only the form.
                if (this.progress != null)
                {
                    this.progress.ProText = value;
                }
            }
        }
    }
}
