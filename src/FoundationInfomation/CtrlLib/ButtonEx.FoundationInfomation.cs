/*
 * A flat, borderless button with a hand cursor that swaps its stretched background image between
 * two settable images as the mouse enters and leaves it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Pelbevio.eTax.FoundationInfomation.CtrlLib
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
            // Flat style with a zero border size keeps the standard button frame from drawing over
            // the background image.
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;

            this.Cursor = Cursors.Hand;

            this.BackgroundImage = LeaveImage;
        }

        public Image EnterImage
        {
            get { return pubEnterImage; }
            set { pubEnterImage = value; }
        }

        public Image LeaveImage
        {
            get { return pubLeaveImage; }
            set { pubLeaveImage = value; }
        }

        private void button_MouseEnter(object sender, EventArgs e)
        {
            // If no enter image was set, this clears the background while hovering.
            this.BackgroundImage = pubEnterImage;
        }

        private void button_MouseLeave(object sender, EventArgs e)
        {
            this.BackgroundImage = pubLeaveImage;
        }        
    }
}
