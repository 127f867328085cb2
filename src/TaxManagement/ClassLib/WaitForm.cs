/*
 * Shows a small topmost tool window with a fixed please-wait message and no control box. Close and
 * Dispose may be called from any thread. Each checks InvokeRequired and, when needed, runs the
 * base method on the form's own thread through Invoke, which blocks the caller until it finishes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxManagement.ClassLib
{
    /// <summary>
    /// 等待提示窗体（WaitFormService 在单独线程上显示，调用线程关闭）
    /// </summary>
    public class WaitForm : Form
    {
        public WaitForm()
        {
            Label lblMsg = new Label();
            lblMsg.Text = "正在处理，请稍候……";
            lblMsg.Dock = DockStyle.Fill;
            lblMsg.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(lblMsg);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Size = new Size(260, 90);
            this.Text = "提示";
        }

        /// <summary>
        /// 关闭（可从其他线程调用）
        /// </summary>
        public new void Close()
        {
            // Both methods hide the base ones with new, so a call made through a Form or Control
            // reference skips this thread check.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(base.Close));
            }
            else
            {
                base.Close();
            }
        }

        /// <summary>
        /// 释放（可从其他线程调用）
        /// </summary>
        public new void Dispose()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(base.Dispose));
            }
            else
            {
                base.Dispose();
            }
        }
    }
}
