using System.Windows.Forms;

namespace Pelbevio.eTax.Common.Utility
{
    /// <summary>
    /// 显示窗体：嵌入到面板中，或作为独立窗口
    /// </summary>
    public static class ShowForm
    {
        /// <summary>
        /// 把窗体嵌入面板（无边框、填满面板），替换面板里原有的内容
        /// </summary>
        public static void ShowInPanel(Panel inPanel, Form inForm)
        {
            inForm.TopLevel = false;
            inForm.FormBorderStyle = FormBorderStyle.None;
            inForm.Dock = DockStyle.Fill;
            inPanel.Controls.Clear();
            inPanel.Controls.Add(inForm);
            // the form closed by its own 退出/关闭 closes the view that hosts it, so that it leaves its workspace; a form that
            // closes while its view loads (its own checks refuse) closes it once the view's load has run
            inForm.FormClosed += delegate
            {
                Control view = inPanel.Parent;
                if (view is UserControl && !view.IsDisposed)
                {
                    if (view.IsHandleCreated)
                        view.BeginInvoke((MethodInvoker)delegate { if (!view.IsDisposed) view.Dispose(); });
                    else
                        view.Dispose();
                }
            };
            inForm.Show();
        }

        /// <summary>
        /// 显示窗体；已显示的窗体放到最前
        /// </summary>
        public static void ShowInPanelFrom(Form inForm, Form inFrom)
        {
            if (inForm.Visible)
            {
                inForm.Activate();
                return;
            }
            inForm.StartPosition = FormStartPosition.CenterScreen;
            inForm.Show();
        }
    }
}
