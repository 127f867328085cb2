/*
 * A Windows Forms declaration window built as a partial class: a toolbar, a tab control with two
 * grids and a text box, and a FarPoint spread sheet. When it is created, the constructor copies
 * the current season period values from OD_SB_Date into private fields before it builds the
 * controls. Callers can set and read the period start and end strings through two plain
 * properties.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using NPOI.HSSF.Util;
using NPOI.HPSF;
using Ionic.Zip;
namespace Pelbevio.eTax.OnlineDeclare.Forms {
    public partial class frmOD_SD_A_YJYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData {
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
        private DataGridView dgvBXX;
        private DataGridViewTextBoxColumn colOrderNo;
        private DataGridViewTextBoxColumn colOD_BB_BXXBSM;
        private DataGridViewTextBoxColumn colIsMust;
        private DataGridViewTextBoxColumn colIsSaved;
        private TabPage tpSHJG;
        private ToolStripButton tsbFullScreen;
        private DataGridView dgvSHJG;
        private DataGridViewTextBoxColumn colResultBSM;
        private DataGridViewTextBoxColumn colResultLC;
        private DataGridViewTextBoxColumn colResultSHGX;
        private DataGridViewTextBoxColumn colResultGZMS;
        /// <summary>
        /// tsbGetData and fpSpread1 are public, so code outside this form can reach the data button
        /// and the spread sheet directly.
        /// </summary>
        public ToolStripButton tsbGetData;
        public FpSpread fpSpread1;
        private ToolStripButton gzsbDeclare_Click;

        /// <summary>
        /// These period strings stay empty until the constructor fills them from the season members
        /// of OD_SB_Date, whatever the inline notes say.
        /// </summary>
        private string pubSQ = string.Empty;
         private string pubSQL = string.Empty;//所属时期起 -月份
        private string pubSQP = string.Empty;
        private string pubSQLast = string.Empty;//所属时期 -月份
        private string pubSQSpanString = string.Empty;
        /// <summary>
        /// The default of 1 is replaced in the constructor by OD_SB_Date.SeasonSeasonInt.
        /// </summary>
        private int pubMMOrSSInt = 1;//季度
        /// <summary>
        /// This starts as SeasonTrim, and the constructor does not change it.
        /// </summary>
        private EnumMonthSeasonYear pubMonthSeasonYear=EnumMonthSeasonYear.SeasonTrim;
        /// <summary>
        /// This stays 0 until the constructor sets it to 4m.
        /// </summary>
        private decimal pubDivde = 0;
        /// <summary>
        /// The list starts empty rather than null, so adding to it needs no null check.
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();//声明一个XML附件集合

        public bool bIsClickSheet = false;
        private IContainer components = null;
        /// <summary>
        /// 申报所属期起
        /// </summary>
        string sssqStr = string.Empty; string ssszStr = string.Empty;
        /// <summary>
        /// These properties only store and return the value, with no checks, so null or empty
        /// strings pass through unchanged.
        /// </summary>
        public string SSSQStr { set { sssqStr = value; } get { return sssqStr; } }
        /// <summary>
        /// 申报所属期止
        /// </summary>
        public string SSSZStr { set { ssszStr = value; } get { return ssszStr; } }

        /// <summary>
        /// InitializeComponent must run before any toolbar, grid or spread control is touched,
        /// since those fields are null until it creates them. The sheets are kept under the
        /// quarter's period strings, as frmOD_SD_A_YJ keeps its quarterly return and as the
        /// overdue declare window looks for them.
        /// </summary>
        public frmOD_SD_A_YJYQ() {
            // The strings are copied once, so later changes to OD_SB_Date do not reach a form that
            // already exists.
            pubSQ = OD_SB_Date.SeasonString;
            pubSQL = OD_SB_Date.SeasonStringL;
            pubSQP = OD_SB_Date.SeasonStringP;
            pubSQLast = OD_SB_Date.SeasonStringLast;
            pubSQSpanString = OD_SB_Date.SeasonSpanString;
            pubMMOrSSInt = OD_SB_Date.SeasonSeasonInt;
            pubDivde = 4m;
            // The fields above are plain values that do not depend on any control, so setting them
            // before the controls are created is fine.
            InitializeComponent();
        }
    }
}
