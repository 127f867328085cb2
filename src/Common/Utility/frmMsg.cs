/*
 * Builds message dialogs in code. frmMsgBase lays out an icon, a read-only rich-text body and a
 * bottom row of buttons built from the DialogResult values it receives. The subclasses fix the
 * icon and button set for ask, error, info, success and warning. Callers set Title and Content,
 * may highlight a keyword with MarkKeyText, and read the pressed button from the dialog result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelbevio.eTax.Common.Utility
{
    /// <summary>
    /// MessageEx的消息窗体：标题、内容、图标和按钮。
    /// </summary>
    public class frmMsgBase : Form
    {
        protected readonly PictureBox picIcon = new PictureBox();
        protected readonly RichTextBox txtContent = new RichTextBox();
        protected readonly FlowLayoutPanel pnlButtons = new FlowLayoutPanel();

        /// <summary>
        /// The first value in buttons becomes the Enter button; Cancel answers Escape, and so does
        /// the only button when there is just one.
        /// </summary>
        public frmMsgBase(Icon icon, params DialogResult[] buttons)
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(420, 180);

            this.picIcon.Image = icon.ToBitmap();
            this.picIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picIcon.SetBounds(12, 20, 48, 48);

            this.txtContent.ReadOnly = true;
            this.txtContent.BorderStyle = BorderStyle.None;
            this.txtContent.BackColor = SystemColors.Control;
            this.txtContent.SetBounds(72, 20, 336, 110);
            this.txtContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            this.pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 40;
            // Buttons are added last to first because the panel flows right to left, so they
            // appear in the given order from left to right; OK, No, Cancel shows 是, 否, 取消.
            for (int i = buttons.Length - 1; i >= 0; i--)
            {
                Button btn = new Button();
                btn.Text = ButtonText(buttons[i], buttons.Length);
                btn.DialogResult = buttons[i];
                btn.Width = 80;
                this.pnlButtons.Controls.Add(btn);
                if (i == 0)
                {
                    this.AcceptButton = btn;
                }
                // With a single OK button, Escape also closes the dialog with OK.
                if (buttons[i] == DialogResult.Cancel || buttons.Length == 1)
                {
                    this.CancelButton = btn;
                }
            }

            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.pnlButtons);
        }

        private static string ButtonText(DialogResult result, int count)
        {
            switch (result)
            {
                // OK reads 是 when other buttons are present and 确认 when it stands alone; any value
                // other than OK, No or Cancel falls back to 确认.
                case DialogResult.OK: return count > 1 ? "是[&Y]" : "确认[&Q]";
                case DialogResult.No: return "否[&N]";
                case DialogResult.Cancel: return "取消[&C]";
                default: return "确认[&Q]";
            }
        }

        /// <summary>
        /// 消息标题（为空时显示“提示”）
        /// </summary>
        public string Title
        {
            set { this.Text = string.IsNullOrEmpty(value) ? "提示" : value; }
        }

        /// <summary>
        /// 消息内容
        /// </summary>
        public string Content
        {
            set { this.txtContent.Text = value; }
        }

        /// <summary>
        /// 内容中的关键字用指定字体与颜色显示
        /// </summary>
        public void MarkKeyText(string keyText, Font keyFont, Color keyColor)
        {
            // An empty key would match at every index without ever advancing the search, so it
            // returns at once.
            if (string.IsNullOrEmpty(keyText))
            {
                return;
            }
            int start = 0;
            // The ordinal search resumes just past the previous match, so overlapping hits are
            // skipped: key "aa" in "aaa" is marked only at index 0.
            while ((start = this.txtContent.Text.IndexOf(keyText, start, StringComparison.Ordinal)) >= 0)
            {
                this.txtContent.Select(start, keyText.Length);
                // A null font keeps the text's current font and changes only the colour.
                if (keyFont != null)
                {
                    this.txtContent.SelectionFont = keyFont;
                }
                this.txtContent.SelectionColor = keyColor;
                start += keyText.Length;
            }
            // Collapses the selection to the start so that no marked text is left shown as
            // selected.
            this.txtContent.Select(0, 0);
        }
    }

    /// <summary>
    /// 询问：【是】【否】【取消】
    /// </summary>
    public class frmAskMsg : frmMsgBase
    {
        /// <summary>
        /// The buttons come out as 是, 否, 取消, with 是 as the Enter button and 取消 on Escape.
        /// </summary>
        public frmAskMsg() : base(SystemIcons.Question, DialogResult.OK, DialogResult.No, DialogResult.Cancel)
        {
            // 【否】答 Cancel：调用处以 OK 为“是”、Cancel 为“否”
            foreach (Button btn in this.pnlButtons.Controls)
            {
                if (btn.DialogResult == DialogResult.No)
                {
                    btn.DialogResult = DialogResult.Cancel;
                }
            }
        }
    }

    /// <summary>
    /// 错误：【确认】
    /// </summary>
    public class frmErrorMsg : frmMsgBase
    {
        public frmErrorMsg() : base(SystemIcons.Error, DialogResult.OK) { }
    }

    /// <summary>
    /// 信息：【确认】
    /// </summary>
    public class frmInfoMsg : frmMsgBase
    {
        public frmInfoMsg() : base(SystemIcons.Information, DialogResult.OK) { }
    }

    /// <summary>
    /// 成功：【确认】
    /// </summary>
    public class frmOkMsg : frmMsgBase
    {
        public frmOkMsg() : base(SystemIcons.Shield, DialogResult.OK) { }
    }

    /// <summary>
    /// 警告：【确认】
    /// </summary>
    public class frmWarnMsg : frmMsgBase
    {
        public frmWarnMsg() : base(SystemIcons.Warning, DialogResult.OK) { }
    }
}
