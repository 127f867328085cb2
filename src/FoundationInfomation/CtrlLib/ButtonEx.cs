/*
 * A flat, borderless button with a hand cursor that swaps its stretched background image between
 * two images as the mouse enters and leaves. The MouseEnter and MouseLeave handlers read the two
 * backing fields directly. The LeaveImage setter also applies its image at once, so the idle image
 * shows before any hover.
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
            // Hooked in the constructor so every instance switches images on hover without any
            // wiring by the form.
            this.MouseEnter += new EventHandler(button_MouseEnter);
            this.MouseLeave += new EventHandler(button_MouseLeave);

            //图片填满button
            BackgroundImageLayout = ImageLayout.Stretch;
            //不要边框
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            //鼠标小手形状
            Cursor = Cursors.Hand;
            //Default: LeaveState
            this.BackgroundImage = LeaveImage;
        }

        /// <summary>
        /// 鼠标在按钮上的图片
        /// </summary>
        public Image EnterImage
        {
            get { return pubEnterImage; }
            set { pubEnterImage = value; }
        }

        /// <summary>
        /// 鼠标不在按钮上的图片
        /// </summary>
        public Image LeaveImage
        {
            get { return pubLeaveImage; }
            set
            {
                pubLeaveImage = value;
                // Applied immediately because the constructor assigned LeaveImage while it was
                // still null, so the button has no image until this setter runs.
                this.BackgroundImage = value;
            }
        }

        /// <summary>
        /// 鼠标移到Button控件上时发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_MouseEnter(object sender, EventArgs e)
        {
            // If EnterImage was never set this assigns null, which clears the background while
            // hovering.
            this.BackgroundImage = pubEnterImage;
        }

        /// <summary>
        /// 当鼠标离开Button控件的时候发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_MouseLeave(object sender, EventArgs e)
        {
            this.BackgroundImage = pubLeaveImage;
        }
    }
}
