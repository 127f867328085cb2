/*
 * A Windows Forms dialog that holds the settings for one declaration run: the tax category, the
 * list of XML files to submit and the reporting period. It also keeps public report and result
 * lists, a temp folder path and two XML nodes. Several grids on tab pages, period and variant
 * radio buttons, a toolbar and a status bar with a progress bar are declared as fields. The
 * constructor only calls InitializeComponent; the properties are plain pass-throughs to private
 * fields.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using System.Xml;
using FarPoint.Win;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SB_DeclareEx : Form
    {
        #region 100文件结构
        /// <summary>
        /// 申报种类
        /// </summary>
        public EnumOD_SB_SZLB EnumOD_SB_SZ
        {
            // No validation or change notification: a caller can set any enum value, including one
            // that is not defined.
            get { return _enumOD_SB_SZ; }
            set { _enumOD_SB_SZ = value; }
        }

        /// <summary>
        /// 申报XML文件列表
        /// </summary>
        public IList<OD_XMLFileInfoEx> XMLList
        {
            // The getter hands out the stored list itself, so callers that add or remove items
            // change the form's own list; it stays null until a caller sets it.
            get { return _xmlList; }
            set { _xmlList = value; }
        }

        /// <summary>
        /// The property has the same name as its type, which C# allows; it reads and writes
        /// _enumMonthSeasonYear directly.
        /// </summary>
        public EnumMonthSeasonYear EnumMonthSeasonYear
        {
            get { return _enumMonthSeasonYear; }
            set { _enumMonthSeasonYear = value; }
        }
        
        
        #endregion

        #region 200字段定义

        /// <summary>
        /// Until the setters run, the enum fields hold their default zero value and _xmlList is
        /// null.
        /// </summary>
        EnumOD_SB_SZLB _enumOD_SB_SZ;
        IList<OD_XMLFileInfoEx> _xmlList;
        EnumMonthSeasonYear _enumMonthSeasonYear;
        /// <summary>
        /// Public fields that start as empty lists, so they are never null right after
        /// construction, though outside code may replace them.
        /// </summary>
        public IList<OD_SB_SBReport> LstReport = new List<OD_SB_SBReport>();
        public IList<OD_SB_SBResult> LstResult = new List<OD_SB_SBResult>();
        /// <summary>
        /// Computed once per instance, before the constructor body runs. For example, with a
        /// startup folder of C:\App it becomes C:\App\Temp_OD_SB; the backslash separator is fixed
        /// in the string.
        /// </summary>
        private string temp_path = Application.StartupPath + "\\" + "Temp_OD_SB";
        /// <summary>
        /// Both XML nodes start as null, so any code that uses them must assign them first.
        /// </summary>
        XmlNode dky;
        XmlNode dkz;
        #endregion

        #region 300控件定义

        /// <summary>
        /// The Windows Forms designer pattern uses this container for components that the form
        /// disposes together with itself.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cmbShuizhong;
        private System.Windows.Forms.Label lblSQ;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbDeclare;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.RadioButton rbYear;
        private System.Windows.Forms.RadioButton rbSeason;
        private System.Windows.Forms.Panel pnlMonthSeasonYear;
        private System.Windows.Forms.ToolStripButton tsbSB_Method;
        private System.Windows.Forms.RadioButton rbMonth;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOD_BB_BXXBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsMust;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsSaved;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.DataGridView dgvJCXX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNSRMC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNSRSBH;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.DataGridView dgvRA;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResult;
        private System.Windows.Forms.Label lblRA;
        private System.Windows.Forms.Panel pnlcwbbxqy;
        private System.Windows.Forms.RadioButton rbxqy;
        private System.Windows.Forms.RadioButton rbxqyfz;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslInfo;
        private System.Windows.Forms.ToolStripProgressBar tspbInfo;
        /// <summary>
        /// Four text columns for this result grid, listed below.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvSHJG;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultLC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultSHGX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultGZMS;

        #endregion

        public frmOD_SB_DeclareEx()
        {
            // Field initializers such as the lists and temp_path have already run when this call
            // builds the controls.
            InitializeComponent();
        }
    }
}
