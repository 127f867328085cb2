/*
 * Builds a fixed, topmost progress dialog with no control box, so the user can't close it from the
 * title bar. The caller drives it through the public progressBar1, whose range is set to 0 to 100
 * here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelbevio.eTax.Common.Utility
{
    /// <summary>
    /// 进度条窗体：调用者用Show()显示，设置progressBar1的Value（0～100）或Style，完成后Close()。
    /// </summary>
    public class frmOV_ProgressBar : Form
    {
        /// <summary>
        /// Public so callers set Value or Style directly; ProgressBar throws when Value is set
        /// outside 0 to 100.
        /// </summary>
        public ProgressBar progressBar1;

        public frmOV_ProgressBar()
        {
            this.progressBar1 = new ProgressBar();
            this.progressBar1.Minimum = 0;
            this.progressBar1.Maximum = 100;
            this.progressBar1.Location = new Point(12, 12);
            this.progressBar1.Size = new Size(360, 23);
            this.Controls.Add(this.progressBar1);
            this.ClientSize = new Size(384, 47);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Text = "请稍候";
        }
    }
}
