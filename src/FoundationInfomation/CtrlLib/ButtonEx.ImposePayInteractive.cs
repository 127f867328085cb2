/*
 * Swaps a flat, borderless button's stretched background image between two assignable images as
 * the mouse pointer enters and leaves it, and shows the hand cursor over it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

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
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.Cursor = Cursors.Hand;
            // Both image fields are still null here, so the button starts with no background; a
            // LeaveImage assigned later appears only after the pointer first leaves.
            this.BackgroundImage = LeaveImage;
        }

        public Image EnterImage
        {
            get
            {
                return pubEnterImage;
            }
            set
            {
                pubEnterImage = value;
            }
        }
        public Image LeaveImage
        {
            get
            {
                return pubLeaveImage;
            }
            set
            {
                pubLeaveImage = value;
            }
        }
        /// <summary>
        /// A null EnterImage clears the background while the pointer is over the button.
        /// </summary>
        void button_MouseEnter(object sender, EventArgs e)
        {
            this.BackgroundImage = pubEnterImage;
        }

        void button_MouseLeave(object sender, EventArgs e)
        {
            this.BackgroundImage = pubLeaveImage;
        }

    }
}
