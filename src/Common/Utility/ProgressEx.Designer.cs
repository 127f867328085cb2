using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelbevio.eTax.Common.Utility
{
    partial class ProgressEx : UserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.proBar = new System.Windows.Forms.ProgressBar();
            this.proInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // proBar
            // 
            this.proBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.proBar.Location = new System.Drawing.Point(0, 30);
            this.proBar.Name = "proBar";
            this.proBar.Size = new System.Drawing.Size(550, 30);
            this.proBar.TabIndex = 2;
            // 
            // proInfo
            // 
            this.proInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.proInfo.Location = new System.Drawing.Point(0, 0);
            this.proInfo.Name = "proInfo";
            this.proInfo.Size = new System.Drawing.Size(550, 30);
            this.proInfo.TabIndex = 3;
            this.proInfo.Text = "proInfo";
            this.proInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ProgressEx
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.proInfo);
            this.Controls.Add(this.proBar);
            this.MaximumSize = new System.Drawing.Size(550, 60);
            this.MinimumSize = new System.Drawing.Size(550, 60);
            this.Name = "ProgressEx";
            this.Size = new System.Drawing.Size(550, 60);
            this.Load += new System.EventHandler(this.ProgressEx_Load);
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.ProgressBar proBar;
        private System.Windows.Forms.Label proInfo;
    }
}
