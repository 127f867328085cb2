/*
 * A flat, borderless button that swaps its stretched background image as the pointer moves over
 * it. The constructor subscribes handlers to MouseEnter and MouseLeave, which copy the stored
 * EnterImage or LeaveImage into BackgroundImage, so the shown image changes only when one of those
 * events fires.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Pelbevio.eTax.TaxManagement.CtrlLib
{
    /// <summary>
    /// 自定义按钮：图片可以动态改变
    /// </summary>
    public class ButtonEx : Button
    {



        private Image pubEnterImage;
        private Image pubLeaveImage;
        public ButtonEx()
            : base()
        {
            this.MouseEnter += new EventHandler(button_MouseEnter);
            this.MouseLeave += new EventHandler(button_MouseLeave);
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            // Runs before any property can be set, so the field still holds its default null here.
            this.BackgroundImage = LeaveImage;
        }
        /// <summary>
        /// 当鼠标在按钮上时候显示的图片
        /// </summary>
        public Image EnterImage
        {
            get { return pubEnterImage; }
            set { pubEnterImage = value; }
        }

        /// <summary>
        /// 当鼠标离开时候显示的图片，也就是按钮的背景图片
        /// </summary>
        public Image LeaveImage
        {
            // Only stores the image; the button shows it at the next MouseLeave.
            set { pubLeaveImage = value; }
            get { return pubLeaveImage; }
        }
        /// <summary>
        /// 当鼠标在按钮上时候的处理函数
        /// </summary>
        private void button_MouseEnter(object sender, EventArgs e)
        {
            this.BackgroundImage = pubEnterImage;
        }
        /// <summary>
        /// 当鼠标离开按钮的时候处理函数
        /// </summary>
        private void button_MouseLeave(object sender, EventArgs e)
        {
            this.BackgroundImage = pubLeaveImage;
        }

    }
}
