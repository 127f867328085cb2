using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YBYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        private ToolStrip toolStrip1;
        private ToolStripButton tsbSave;
        private ToolStripButton tsbDeclare;
        private ToolStripButton tsbClear;
        private ToolStripButton tsbFeedback;
        private ToolStripButton tsbPrint;
        private ToolStripButton tsbAddLine;
        private ToolStripButton tsbDeleteLine;
        private ToolStripButton tsbExtract;
        private ToolStripButton tsbSelectSheet;
        private Panel pnlFPSpread;
        private ToolStripButton tsbExport;
        private ToolStripButton tsbTBSM;
        private SplitContainer scTBSM;
        private TextBox txtTBSM;
        private SaveFileDialog saveFileDialog1;
        private ToolStripButton tsbPutin;
        private ToolStripButton tsbExtrSvr;
        private TabControl tcInfo;
        private TabPage tpTBSM;
        private TabPage tpSHJG;
        private DataGridView dgvSHJG;
        private TabPage tpBXX;
        private DataGridView dgvBXX;
        private DataGridViewTextBoxColumn colOrderNo;
        private DataGridViewTextBoxColumn colOD_BB_BXXBSM;
        private DataGridViewTextBoxColumn colIsMust;
        private DataGridViewTextBoxColumn colIsSaved;
        private ToolStripButton tsbFullScreen;
        private DataGridViewTextBoxColumn colResultBSM;
        private DataGridViewTextBoxColumn colResultLC;
        private DataGridViewTextBoxColumn colResultSHGX;
        private DataGridViewTextBoxColumn colResultGZMS;
        private Button btnTBSMClose;
        private ToolStripButton tsbJmXZDMXZ;
        private ToolStripButton tsbJmHelp;
        private ToolStripButton toolStripButton1;
        public ToolStripButton tsbGetData;
        private ToolStripButton tsbYBSB;
        private ToolStripButton gzsbDeclare_Click;
        private ToolStripButton tsbSHBDCX;
        private string dxl;
        private string dxm;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
