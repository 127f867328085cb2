namespace Pelbevio.eTax.OnlineVerify.Forms
{
    partial class frmOV_YS_Search
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmOV_YS_Search()
        {
            InitializeComponent();
        }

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Size = new System.Drawing.Size(808, 389);
            // 
            // livSearch
            // 
            this.livSearch.CheckBoxes = true;
            this.livSearch.Size = new System.Drawing.Size(802, 369);
            // 
            // frmOV_YS_Search
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 606);
            this.Name = "frmOV_YS_Search";
            this.Text = "查询统计";
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    public enum DataBaseType
    {
        /// <summary>
        /// ACCESS97示值
        /// </summary>
        ACCESS97,
        /// <summary>
        /// ACCESS2KX示值
        /// </summary>
        ACCESS2KX
    }
}
