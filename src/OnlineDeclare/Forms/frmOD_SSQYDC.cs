/*
 * Declares the controls and disposal logic for one Windows Forms form. The form has a toolbar of
 * buttons and a split container holding a tab control; its pages carry a text box with a close
 * button and two data grids. A panel holds a FarPoint spreadsheet control, and there is a
 * save-file dialog. A list of result records is kept as form-level state, and the Dispose override
 * releases the form's component container before the base Form cleanup.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SSQYDC : Form, IFormState, IOD_SB_DeclareState
    {
        private ToolStrip toolStrip1;
        private ToolStripButton tsbSelectSheet;
        private ToolStripButton tsbJmXZDMXZ;
        private ToolStripButton tsbJmHelp;
        private ToolStripButton tsbExtrSvr;
        /// <summary>
        /// Unlike the other toolbar buttons, this one is public, so code outside the form can reach
        /// it directly.
        /// </summary>
        public ToolStripButton tsbGetData;
        private ToolStripButton tsbExtract;
        private ToolStripButton tsbAddLine;
        private ToolStripButton tsbDeleteLine;
        private ToolStripButton tsbClear;
        private ToolStripButton tsbSave;
        private ToolStripButton tsbDeclare;
        private ToolStripButton tsbFeedback;
        private ToolStripButton tsbFormula;
        private ToolStripButton tsbTBSM;
        private ToolStripButton tsbPrint;
        private ToolStripButton tsbExport;
        private ToolStripButton tsbPutin;
        private ToolStripButton tsbFullScreen;
        private ToolStripButton toolStripButton1;
        private SplitContainer scTBSM;
        private TabControl tcInfo;
        private TabPage tpTBSM;
        private Button btnTBSMClose;
        private TextBox txtTBSM;
        private TabPage tpBXX;
        private DataGridView dgvBXX;
        private DataGridViewTextBoxColumn colOrderNo;
        private DataGridViewTextBoxColumn colOD_BB_BXXBSM;
        private DataGridViewTextBoxColumn colIsMust;
        private DataGridViewTextBoxColumn colIsSaved;
        private TabPage tpSHJG;
        private DataGridView dgvSHJG;
        private DataGridViewTextBoxColumn colResultBSM;
        private DataGridViewTextBoxColumn colResultLC;
        private DataGridViewTextBoxColumn colResultSHGX;
        private DataGridViewTextBoxColumn colResultGZMS;
        private Panel pnlFPSpread;
        /// <summary>
        /// Public, so code outside the form can reach the spreadsheet control.
        /// </summary>
        public FpSpread fpSpread1;
        private SaveFileDialog saveFileDialog1;

        /// <summary>
        /// Has no initializer, so it stays null until something assigns it.
        /// </summary>
        private List<OD_SB_ZDSY_SBSHResult> _ZDSY_SBSHResult;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为true；否则为false。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, not from a finalizer, where
            // managed objects may already be gone; the null check covers a form with no container
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base Form always gets to release its
            // own window handle and child controls.
            base.Dispose(disposing);
        }
    }
}
