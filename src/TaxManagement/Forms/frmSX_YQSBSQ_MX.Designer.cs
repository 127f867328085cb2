// Designer fields written from what frmSX_YQSBSQ_MX.cs's InitializeComponent builds (the layout itself stands there).
namespace Pelbevio.eTax.TaxManagement.Forms
{
    partial class frmSX_YQSBSQ_MX
    {
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnReturn;
        // the two sheets and the application handed over by frmSX_YQSBSQ (set in the constructor)
        private FarPoint.Win.Spread.SheetView leftSheet;
        private FarPoint.Win.Spread.SheetView rightSheet;
        private Pelbevio.eTax.TaxManagement.Model.SX_YQSBMain objSX_YQSBMain;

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
