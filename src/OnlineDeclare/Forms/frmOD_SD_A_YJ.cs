/*
 * Declares the controls of a Windows Forms window that also implements IFormState,
 * IOD_SB_DeclareState and IFinalGetData: a toolbar of buttons, a split container, a tab control
 * with a text box and two grids, a save dialog and a FarPoint spreadsheet.
 */
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.HSSF.Util;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Public;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_YJ : Form, Pelbevio.eTax.Common.Interface.IFormState, IOD_SB_DeclareState, Pelbevio.eTax.Common.Interface.IFinalGetData
    {
        private ToolStrip toolStrip1;
        private ToolStripButton tsbSave;
        private ToolStripButton tsbPrint;
        private ToolStripButton tsbDeclare;
        private ToolStripButton tsbFeedback;
        private ToolStripButton tsbAddLine;
        private ToolStripButton tsbDeleteLine;
        private ToolStripButton tsbClear;
        private ToolStripButton tsbExtract;
        private ToolStripButton tsbSelect;
        private ToolStripButton tsbExport;
        private SaveFileDialog saveFileDialog1;
        private SplitContainer scTBSM;
        private ToolStripButton tsbTBSM;
        private ToolStripButton tsbFormula;
        private TabControl tcInfo;
        private TabPage tpTBSM;
        private TextBox txtTBSM;
        private TabPage tpBXX;
        /// <summary>
        /// This grid's four text columns are the fields that follow it, from colOrderNo to
        /// colIsSaved.
        /// </summary>
        private DataGridView dgvBXX;
        private DataGridViewTextBoxColumn colOrderNo;
        private DataGridViewTextBoxColumn colOD_BB_BXXBSM;
        private DataGridViewTextBoxColumn colIsMust;
        private DataGridViewTextBoxColumn colIsSaved;
        private TabPage tpSHJG;
        private ToolStripButton tsbFullScreen;
        /// <summary>
        /// This grid's four text columns, colResultBSM to colResultGZMS, follow it.
        /// </summary>
        private DataGridView dgvSHJG;
        private DataGridViewTextBoxColumn colResultBSM;
        private DataGridViewTextBoxColumn colResultLC;
        private DataGridViewTextBoxColumn colResultSHGX;
        private DataGridViewTextBoxColumn colResultGZMS;
        /// <summary>
        /// Unlike the other controls, tsbGetData and fpSpread1 are public, so code outside this
        /// class can reach the button and the spreadsheet directly.
        /// </summary>
        public ToolStripButton tsbGetData;
        public FarPoint.Win.Spread.FpSpread fpSpread1;
        /// <summary>
        /// Despite its handler-like name, this field is a toolbar button, not a method.
        /// </summary>
        private ToolStripButton gzsbDeclare_Click;
        private ToolStripButton tsbTQMBKS;
    }
}
