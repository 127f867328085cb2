namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZDSY : System.Windows.Forms.Form, Pelbevio.eTax.Common.Interface.IFormState, Pelbevio.eTax.OnlineDeclare.ClassLib.IOD_SB_DeclareState
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>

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

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSelectSheet;
        private System.Windows.Forms.ToolStripButton tsbJmXZDMXZ;
        private System.Windows.Forms.ToolStripButton tsbJmHelp;
        private System.Windows.Forms.ToolStripButton tsbExtrSvr;
        public System.Windows.Forms.ToolStripButton tsbGetData;
        private System.Windows.Forms.ToolStripButton tsbExtract;
        private System.Windows.Forms.ToolStripButton tsbAddLine;
        private System.Windows.Forms.ToolStripButton tsbDeleteLine;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbDeclare;
        private System.Windows.Forms.ToolStripButton tsbFeedback;
        private System.Windows.Forms.ToolStripButton tsbFormula;
        private System.Windows.Forms.ToolStripButton tsbTBSM;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private System.Windows.Forms.ToolStripButton tsbPutin;
        private System.Windows.Forms.ToolStripButton tsbFullScreen;
        private System.Windows.Forms.ToolStripButton tsbXiaZai;
        private System.Windows.Forms.SplitContainer scTBSM;
        private System.Windows.Forms.TabControl tcInfo;
        private System.Windows.Forms.TabPage tpTBSM;
        private System.Windows.Forms.Button btnTBSMClose;
        private System.Windows.Forms.TextBox txtTBSM;
        private System.Windows.Forms.TabPage tpBXX;
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOD_BB_BXXBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsMust;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsSaved;
        private System.Windows.Forms.TabPage tpSHJG;
        private System.Windows.Forms.DataGridView dgvSHJG;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultLC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultSHGX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultGZMS;
        private System.Windows.Forms.Panel pnlFPSpread;
        public FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;

        private System.Collections.Generic.List<Pelbevio.eTax.OnlineDeclare.Model.OD_SB_ZDSY_SBSHResult> _ZDSY_SBSHResult;
    }
}
