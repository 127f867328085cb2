/*
 * Button that swaps its stretched background image between two settable images as the mouse
 * pointer enters and leaves.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Pelbevio.eTax.PublicServer.CtrlLib
{
    public class ButtonEx : Button
    {
        private Image pubEnterImage = null;
        private Image pubLeaveImage = null;

        public ButtonEx()
        {
            this.MouseEnter += new EventHandler(button_MouseEnter);
            this.MouseLeave += new EventHandler(button_MouseLeave);
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.FlatStyle = FlatStyle.Flat;
            // Flat style plus zero border width stops a frame being drawn around the image.
            this.FlatAppearance.BorderSize = 0;
            this.Cursor = Cursors.Hand;
            this.BackgroundImage = this.LeaveImage;
        }

        public Image EnterImage
        {
            get { return pubEnterImage; }
            set { pubEnterImage = value; }
        }

        /// <summary>
        /// Setting either image only stores it; the background changes on the next MouseEnter or
        /// MouseLeave event.
        /// </summary>
        public Image LeaveImage
        {
            get { return pubLeaveImage; }
            set { pubLeaveImage = value; }
        }

        private void button_MouseEnter(object sender, EventArgs e)
        {
            this.BackgroundImage = pubEnterImage;
        }

        private void button_MouseLeave(object sender, EventArgs e)
        {
            this.BackgroundImage = pubLeaveImage;
        }
    }
}
