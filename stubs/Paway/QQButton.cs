// Stand-in for Paway.Windows.Forms (a skinning library for Windows Forms in the style of the QQ
// messenger), written from the project's callers: QQButton is an image button whose background
// image follows the mouse (normal, hovered, pressed).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Paway.Windows.Forms
{
    public class QQButton : Button
    {
        private Image normalImage;
        private Image moveImage;
        private Image downImage;
        private bool isShowBorder = true;
        private bool hovered;
        private bool pressed;

        public QQButton()
        {
            FlatStyle = FlatStyle.Flat;
            BackgroundImageLayout = ImageLayout.Stretch;
            ApplyBorder();
        }

        /// <summary>The background image when the mouse is elsewhere.</summary>
        public Image NormalImage
        {
            get { return normalImage; }
            set { normalImage = value; ApplyImage(); }
        }

        /// <summary>The background image while the mouse is over the button.</summary>
        public Image MoveImage
        {
            get { return moveImage; }
            set { moveImage = value; ApplyImage(); }
        }

        /// <summary>The background image while the button is pressed.</summary>
        public Image DownImage
        {
            get { return downImage; }
            set { downImage = value; ApplyImage(); }
        }

        /// <summary>Whether a one-pixel border is drawn around the button.</summary>
        public bool IsShowBorder
        {
            get { return isShowBorder; }
            set { isShowBorder = value; ApplyBorder(); }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            hovered = true;
            ApplyImage();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hovered = false;
            pressed = false;
            ApplyImage();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (mevent.Button == MouseButtons.Left)
            {
                pressed = true;
                ApplyImage();
            }
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            pressed = false;
            ApplyImage();
            base.OnMouseUp(mevent);
        }

        private void ApplyBorder()
        {
            FlatAppearance.BorderSize = isShowBorder ? 1 : 0;
            FlatAppearance.MouseOverBackColor = Color.Transparent;
            FlatAppearance.MouseDownBackColor = Color.Transparent;
        }

        private void ApplyImage()
        {
            Image image = normalImage;
            if (pressed && downImage != null)
            {
                image = downImage;
            }
            else if (hovered && moveImage != null)
            {
                image = moveImage;
            }
            BackgroundImage = image;
        }
    }
}
