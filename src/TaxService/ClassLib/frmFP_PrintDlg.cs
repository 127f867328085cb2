/*
 * Shows a full-screen print preview for a FarPoint spread, with a print-settings button added to
 * its toolbar. Clicking the button opens frmFP_PrintSetDlg on a copy of the first sheet's
 * PrintInfo. On OK the copy is written back, the preview closes and FpSOperater is called with the
 * spread. FpSpread must be set before the button is clicked.
 */
using Pelbevio.eTax.TaxService.ClassLib.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread.Model;
using Pelbevio.eTax.Common.Model;
namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 供FarPoint表格预览，并且可以打印设置
    /// </summary>
    public class frmFP_PrintDlg : PrintPreviewDialog
    {
        #region 公共属性
        /// <summary>
        /// Nothing here checks for null, so a null FpSpread makes the settings click throw.
        /// </summary>
        private FpSpread _FpSpread;
        public FpSpread FpSpread
        {
            get { return _FpSpread; }
            set { _FpSpread = value; }
        }
        #endregion

        #region 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container only during explicit disposal, then lets the base dialog
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 473);
            this.DoubleBuffered = true;
            this.Name = "frmFP_Print";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印预览";
            this.Load += new System.EventHandler(this.frmFP_PrintSetDlg_Load);
            this.ResumeLayout(false);
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 供FarPoint表格预览，并且可以打印设置
        /// </summary>
        public frmFP_PrintDlg()
        {
            InitializeComponent();

            //全屏
            this.DesktopLocation = new Point(0, 0);
            // Sizing to the working area of the primary screen fills it without covering the
            // taskbar.
            this.Width = Screen.PrimaryScreen.WorkingArea.Width;
            this.Height = Screen.PrimaryScreen.WorkingArea.Height;

            //增加 打印设置按钮
            ToolStripButton Btn1;
            // Every child whose exact type is ToolStrip gets the button at index 0 so that it
            // appears leftmost. Subclasses of ToolStrip are skipped by the exact type check.
            foreach (Control Ctrl in this.Controls)
            {
                if (Ctrl.GetType() == typeof(ToolStrip))
                {
                    Btn1 = new ToolStripButton()
                    {
                        DisplayStyle = ToolStripItemDisplayStyle.Image,
                        ImageTransparentColor = Color.Magenta,
                        Name = "printsetStripButton",
                        Image = Resources._17,
                        Size = new Size(22, 22),
                        Text = "打印设置"
                    };
                    Btn1.Click += new EventHandler(tsbPrintSet_Click);
                    (Ctrl as ToolStrip).Items.Insert(0, Btn1);
                }
            }
        }
        #endregion

        #region 窗体事件
        private void frmFP_PrintSetDlg_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region 工具栏点击事件
        /// <summary>
        /// 打印设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbPrintSet_Click(object sender, EventArgs e)
        {
            frmFP_PrintSetDlg printSetDlg = new frmFP_PrintSetDlg();
            // A clone is edited so that cancelling leaves the sheet's PrintInfo untouched.
            printSetDlg.PrintInfo = (PrintInfo)FpSpread.Sheets[0].PrintInfo.Clone();
            printSetDlg.SheetView = FpSpread.Sheets[0];
            if (printSetDlg.ShowDialog() == DialogResult.OK)
            {
                // Only OK copies the edited settings back to sheet 0.
                FpSpread.Sheets[0].PrintInfo = printSetDlg.PrintInfo;
                // The preview closes before the refresh call runs on the spread.
                this.Close();
                FpSOperater.PrintFPActiveSheetRefresh(FpSpread);                
            }  
        }
        #endregion
    }
}
