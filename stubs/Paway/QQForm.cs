// Stand-in for Paway.Windows.Forms (a skinning library for Windows Forms in the style of the QQ
// messenger), written from the project's callers: QQForm is a borderless form that draws its own
// caption in the top padding band (icon, title, minimize / maximize / close buttons), moves when its
// caption is dragged and maximizes on a double click. QQMsgForm is the dialog variant with a close
// button only.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Paway.Windows.Forms
{
    public class QQForm : Form
    {
        private const int ButtonWidth = 28;
        private Point dragStart;
        private bool dragging;
        private int hotButton = -1;

        public QQForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            Padding = new Padding(3, 26, 3, 3);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>The caption buttons, right to left: close, then maximize and minimize where shown.</summary>
        protected virtual int CaptionButtonCount
        {
            get
            {
                int count = 1;
                if (MaximizeBox) count++;
                if (MinimizeBox) count++;
                return count;
            }
        }

        private int CaptionHeight
        {
            get { return Math.Max(Padding.Top, 20); }
        }

        private Rectangle ButtonBounds(int index)
        {
            return new Rectangle(ClientSize.Width - (index + 1) * ButtonWidth - 2, 1, ButtonWidth, CaptionHeight - 4);
        }

        /// <summary>0 = close, 1 = maximize or minimize, 2 = minimize.</summary>
        private int ButtonAt(Point p)
        {
            for (int i = 0; i < CaptionButtonCount; i++)
            {
                if (ButtonBounds(i).Contains(p))
                {
                    return i;
                }
            }
            return -1;
        }

        private void ClickButton(int index)
        {
            if (index == 0)
            {
                Close();
            }
            else if (index == 1 && MaximizeBox)
            {
                ToggleMaximized();
            }
            else
            {
                WindowState = FormWindowState.Minimized;
            }
        }

        private void ToggleMaximized()
        {
            WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int height = CaptionHeight;
            int x = 6;
            if (ShowIcon && Icon != null)
            {
                g.DrawIcon(Icon, new Rectangle(x, (height - 16) / 2, 16, 16));
                x += 20;
            }
            TextRenderer.DrawText(g, Text, Font, new Rectangle(x, 0, Math.Max(0, ClientSize.Width - x - CaptionButtonCount * ButtonWidth - 4), height),
                ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            for (int i = 0; i < CaptionButtonCount; i++)
            {
                Rectangle r = ButtonBounds(i);
                if (i == hotButton)
                {
                    using (Brush hot = new SolidBrush(i == 0 ? Color.FromArgb(200, 220, 60, 60) : Color.FromArgb(80, 255, 255, 255)))
                    {
                        g.FillRectangle(hot, r);
                    }
                }
                DrawGlyph(g, i, r);
            }
            using (Pen border = new Pen(Color.FromArgb(120, 0, 0, 0)))
            {
                g.DrawRectangle(border, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }

        private void DrawGlyph(Graphics g, int index, Rectangle r)
        {
            int cx = r.X + r.Width / 2;
            int cy = r.Y + r.Height / 2;
            using (Pen pen = new Pen(ForeColor, 1.5f))
            {
                if (index == 0)
                {
                    g.DrawLine(pen, cx - 4, cy - 4, cx + 4, cy + 4);
                    g.DrawLine(pen, cx - 4, cy + 4, cx + 4, cy - 4);
                }
                else if (index == 1 && MaximizeBox)
                {
                    g.DrawRectangle(pen, cx - 4, cy - 4, 8, 8);
                }
                else
                {
                    g.DrawLine(pen, cx - 4, cy + 3, cx + 4, cy + 3);
                }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate(new Rectangle(0, 0, ClientSize.Width, CaptionHeight));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && e.Y < CaptionHeight && ButtonAt(e.Location) < 0 && WindowState == FormWindowState.Normal)
            {
                dragging = true;
                dragStart = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging)
            {
                Location = new Point(Location.X + e.X - dragStart.X, Location.Y + e.Y - dragStart.Y);
                return;
            }
            int hot = ButtonAt(e.Location);
            if (hot != hotButton)
            {
                hotButton = hot;
                Invalidate(new Rectangle(0, 0, ClientSize.Width, CaptionHeight));
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (hotButton != -1)
            {
                hotButton = -1;
                Invalidate(new Rectangle(0, 0, ClientSize.Width, CaptionHeight));
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (dragging)
            {
                dragging = false;
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                int index = ButtonAt(e.Location);
                if (index >= 0)
                {
                    ClickButton(index);
                }
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Button == MouseButtons.Left && e.Y < CaptionHeight && ButtonAt(e.Location) < 0 && MaximizeBox)
            {
                ToggleMaximized();
            }
        }
    }

    /// <summary>The dialog variant: a fixed-size skinned form with a close button only.</summary>
    public class QQMsgForm : QQForm
    {
        public QQMsgForm()
        {
            MaximizeBox = false;
            MinimizeBox = false;
        }

        protected override int CaptionButtonCount
        {
            get { return 1; }
        }
    }
}
