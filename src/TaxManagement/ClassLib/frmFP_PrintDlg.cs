/*
 * Print preview dialog for a FarPoint spread. It fills the primary screen's working area and adds
 * a print-settings button at the front of its tool strip. Clicking the button opens
 * frmFP_PrintSetDlg on a copy of sheet 0's PrintInfo. On OK, the new settings go back onto the
 * sheet, this preview closes, and FpSOperater.PrintFPActiveSheetRefresh is called with the spread.
 * FpSpread must be set before the button is clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.ClassLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using frmFP_PrintSetDlg = Pelbevio.eTax.TaxService.ClassLib.frmFP_PrintSetDlg;


namespace Pelbevio.eTax.TaxManagement.ClassLib
{
    [System.ComponentModel.DesignerCategory("Form")]
    public class frmFP_PrintDlg : PrintPreviewDialog
    {
        /// <summary>
        /// 手动释放
        /// </summary>
        /// <param name="disposing"></param>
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

        private System.ComponentModel.IContainer components = null;

        #region 功能实现
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmFP_PrintDlg()
        {
            this.InitializeComponent();

            this.DesktopLocation = new Point(0, 0);
            this.Width = Screen.PrimaryScreen.WorkingArea.Width;
            this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            // Only controls whose exact type is ToolStrip match, because the check compares types
            // rather than using "is". Each match gets its own new button at index 0.
            foreach (Control con in this.Controls)
            {
                if (con.GetType() == typeof(ToolStrip))
                {
                    ToolStripButton tbnew = new ToolStripButton();
                    tbnew.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    tbnew.ImageTransparentColor = System.Drawing.Color.Magenta;
                    tbnew.Name = "printsetStripButton";
                    tbnew.Image = global::Pelbevio.eTax.TaxManagement.ClassLib.Properties.Resources._17;
                    tbnew.Size = new System.Drawing.Size(22, 22);
                    tbnew.Text = "打印设置";
                    ToolStripButton tbnew1 = tbnew;
                    tbnew1.Click += new EventHandler(this.tsbPrintSet_Click);
                    (con as ToolStrip).Items.Insert(0, tbnew1);
                }
            }
        }

        private FpSpread fpSpread;
        public FpSpread FpSpread
        {
            get { return fpSpread; }
            set { fpSpread = value; }
        }

        private void frmFP_PrintSetDlg_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 重新设置打印信息并重新预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbPrintSet_Click(object sender, EventArgs e)
        {
            frmFP_PrintSetDlg dlg = new frmFP_PrintSetDlg();
            // A clone is edited, so cancelling the settings dialog leaves the sheet's PrintInfo
            // untouched.
            dlg.PrintInfo = this.FpSpread.Sheets[0].PrintInfo.Clone() as PrintInfo;
            dlg.SheetView = this.FpSpread.Sheets[0];
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.FpSpread.Sheets[0].PrintInfo = dlg.PrintInfo as PrintInfo;
                // The preview closes before PrintFPActiveSheetRefresh runs with the updated
                // settings.
                this.Close();
                FpSOperater.PrintFPActiveSheetRefresh(this.FpSpread);
            }
        }
        #endregion
    }

}
