using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class AccountingDataForm : Form
    {
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private FarPoint.Win.Spread.FpSpread fpSpread2;
        private FarPoint.Win.Spread.SheetView sheetView1;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ToolStripButton Addline;
        private System.Windows.Forms.ToolStripButton Detelelin;

        public List<AccountingSystemBasicInfo> BasicInfoList = new List<AccountingSystemBasicInfo>();
        public List<AccountingReportRecord> AccountingReportList = new List<AccountingReportRecord>();
        public List<AccountingOtherDocument> OtherDataList = new List<AccountingOtherDocument>();

        public string PeriodStart;
        public string PeriodEnd;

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
    }
}
