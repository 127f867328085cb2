/*
 * Extends the WinForms Button so its stretched background image swaps between two stored images as
 * the mouse pointer enters and leaves, drawn flat without a border and with a hand cursor. The
 * constructor hooks the MouseEnter and MouseLeave handlers, which copy the matching stored image
 * into BackgroundImage, while the two properties only hold the images.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Pelbevio.eTax.IndividualizedTaxation.CtrlLib
{
    /// <summary>
    /// 按钮控件类
    /// 描述：扩展按钮功能
    /// </summary>
    public class ButtonEx : Button
    {
        /// <summary>
        /// 鼠标移到按钮上显示图片
        /// </summary>
        private Image pubEnterImage = null;
        /// <summary>
        /// 鼠标移出时恢复的图片
        /// </summary>
        private Image pubLeaveImage = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ButtonEx()
        {
            //鼠标进入时的事件
            this.MouseEnter  += new EventHandler(button_MouseEnter);
            //鼠标移出时的事件
            this.MouseLeave  += new EventHandler(button_MouseLeave);
            //设置图片覆盖整个按钮
            this.BackgroundImageLayout = ImageLayout.Stretch;
            //设置按钮样式
            this.FlatStyle  = FlatStyle.Flat;
            //边框设置为0
            this.FlatAppearance.BorderSize = 0;
            //设置鼠标状态为小手
            this.Cursor = Cursors.Hand;
            //默认图片为移出时图片
            this.BackgroundImage = LeaveImage;
        }

        //声明属性

        /// <summary>
        /// 鼠标移到按钮上显示图片
        /// </summary>
        public Image EnterImage
        {
            get 
            {
                return this.pubEnterImage;
            }
            set 
            {
                // Only stores the image; the shown background changes at the next MouseEnter.
                this.pubEnterImage = value;
            }

        }
        /// <summary>
        /// 鼠标移出时恢复的图片
        /// </summary>
        public Image LeaveImage
        {
            get
            {
                return this.pubLeaveImage;
            }
            set
            {
                // Only stores the image; the constructor read LeaveImage while it was still null,
                // so this value first shows at the next MouseLeave.
                this.pubLeaveImage = value;
            }

        }

        //声明事件处理方法

        /// <summary>
        /// 鼠标移到按钮上显示图片
        /// </summary>
        private void button_MouseEnter(object sender, EventArgs e)
        {
            // If EnterImage was never set, this clears the background while hovering.
            this.BackgroundImage = this.pubEnterImage;

        }
        /// <summary>
        /// 鼠标移出时恢复的图片
        /// </summary>
        private void button_MouseLeave(object sender, EventArgs e)
        {
            this.BackgroundImage = this.pubLeaveImage;
        }
    }
}
