/*
 * Declares part of a Windows Forms window with two spreadsheet grids, a toolbar with add-line,
 * delete-line and save buttons, a panel and a background worker, plus public period bounds and two
 * record lists that other code can fill in. Dispose releases the form's component container before
 * the base form cleans up.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using FarPoint.Win.Spread.CellType;
using AxAcroPDFLib;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.ClassLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class TaxAttachmentForm : Form
    {
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.ToolStripButton tsb_Addline;
        private System.Windows.Forms.ToolStripButton tsb_Deleteline;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private FarPoint.Win.Spread.FpSpread fpSpread2;
        private FarPoint.Win.Spread.SheetView sheetView1;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;

        /// <summary>
        /// Public fields that start at 0 and can be assigned directly by the code that creates the
        /// form.
        /// </summary>
        public int FirstPeriodStart = 0;
        public int FirstPeriodEnd = 0;
        public int SecondPeriodStart = 0;
        public int SecondPeriodEnd = 0;

        /// <summary>
        /// Both lists start empty rather than null, so callers can add records at once.
        /// </summary>
        public List<DepositAccountRecord> AccountRecords = new List<DepositAccountRecord>();
        public List<DepositAccountInitialRecord> InitialEntries = new List<DepositAccountInitialRecord>();

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, not from a finalizer,
            // and only when it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in both cases so the base form still releases its own resources.
            base.Dispose(disposing);
        }
    }
}
