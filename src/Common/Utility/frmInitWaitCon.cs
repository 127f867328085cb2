/*
 * Keeps at most one small topmost prompt window in a static field. CreateWaitForm builds and shows
 * it on the first call or after it has been disposed; otherwise it only swaps the label text.
 * CloseWaitForm closes it, disposes it and clears the field, so the next CreateWaitForm builds a
 * fresh window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelbevio.eTax.Common.Utility
{
    /// <summary>
    /// 等待提示窗体：CreateWaitForm(提示文字) 显示一个无边框的置顶提示，CloseWaitForm() 关闭。
    /// 同一时间只有一个提示窗体。
    /// </summary>
    public class frmInitWaitCon : Form
    {
        /// <summary>
        /// Shared by all callers; null or disposed means no prompt is showing.
        /// </summary>
        private static frmInitWaitCon _waitForm;
        private readonly Label lblMsg;

        private frmInitWaitCon(string inMsg)
        {
            this.lblMsg = new Label();
            this.lblMsg.Dock = DockStyle.Fill;
            this.lblMsg.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMsg.Text = inMsg;
            this.Controls.Add(this.lblMsg);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(300, 80);
            this.Text = string.Empty;
        }

        /// <summary>
        /// 显示等待提示（已有时只换提示文字）
        /// </summary>
        public static void CreateWaitForm(string inMsg)
        {
            if (_waitForm == null || _waitForm.IsDisposed)
            {
                _waitForm = new frmInitWaitCon(inMsg);
                _waitForm.Show();
            }
            else
            {
                _waitForm.lblMsg.Text = inMsg;
            }
            // Refresh paints the new text at once, and DoEvents runs queued messages, so the
            // prompt shows even when the caller goes straight on with work without returning to
            // the message loop.
            _waitForm.Refresh();
            Application.DoEvents();
        }

        /// <summary>
        /// 关闭等待提示
        /// </summary>
        public static void CloseWaitForm()
        {
            if (_waitForm != null)
            {
                if (!_waitForm.IsDisposed)
                {
                    _waitForm.Close();
                    _waitForm.Dispose();
                }
                // Cleared even when the form was already disposed, so the next create starts from
                // null.
                _waitForm = null;
            }
        }
    }
}
