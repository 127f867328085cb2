namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class WageDeclarationForm : System.Windows.Forms.Form, Pelbevio.eTax.Common.Interface.IFormState, Pelbevio.eTax.TaxService.ClassLib.ITS_SB_DeclareState
    {
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbExtract;
        private System.Windows.Forms.ToolStripButton tsbAddLine;
        private System.Windows.Forms.ToolStripButton tsbDeleteLine;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbDeclare;
        private System.Windows.Forms.ToolStripButton tsbFeedback;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbSelect;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripButton tsbTBSM;
        private System.Windows.Forms.ToolStripButton tsbFormula;
        private System.Windows.Forms.ToolStripButton tsbExcelImport;
        private System.Windows.Forms.ToolStripButton tsbExcelDownload;
        private System.Windows.Forms.ToolStripButton tsbFullScreen;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet2;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet3;

        public System.Collections.Generic.List<Pelbevio.eTax.TaxService.Model.TS_GZ_CJS_ZB> lst_zb;
        public System.Collections.Generic.List<Pelbevio.eTax.TaxService.Model.TS_GZ_CJS_SBB> lst_sbb;
        public System.Collections.Generic.List<Pelbevio.eTax.TaxService.Model.TS_GZ_CJS_BW> lst_bw;
        public System.Collections.Generic.List<Pelbevio.eTax.TaxService.Model.TS_SB_CXZF> lst_public;

        private string stateCode;
        private string stateText;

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
    }
}
