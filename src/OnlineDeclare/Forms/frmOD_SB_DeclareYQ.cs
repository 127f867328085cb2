/*
 * Defines a Windows Forms dialog that holds caller-set properties (period strings, tax-category
 * and month/season/year enums, an XML file list and three date strings), three public result
 * lists, and a group of private helpers that each answer a yes/no question about the calendar.
 * Nearly every helper reads the month from the local system clock and compares it against a fixed
 * set of month numbers, while one inspects a month string held by OD_SB_Date. Each helper runs its
 * test inside a try block. Any exception is logged through Log.Error and reported as false, so a
 * failure looks the same as a month that does not match.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;

using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;

using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Security;

using System.Data.SqlClient;
using Pelbevio.eTax.TaxService.Model;
using System.Xml;
using System.Linq.Expressions;
using System.Xml.Linq;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using System.Security.Cryptography.X509Certificates;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SB_DeclareYQ : System.Windows.Forms.Form
    {
        /// <summary>
        /// 建立的XML的临时路径
        /// </summary>
        private string temp_path = Application.StartupPath + @"\Temp_OD_SB";

        /// <summary>
        /// Public and created empty, so outside code can add to or read these lists without first
        /// checking for null.
        /// </summary>
        public IList<OD_SB_SBReport> LstReport = new List<OD_SB_SBReport>();

        public IList<OD_SB_SBResult> LstResult = new List<OD_SB_SBResult>();

        /// <summary>
        /// Same pattern as the two lists above: each form instance gets its own empty list. Because
        /// the field is public, a caller can also replace the list, including with null.
        /// </summary>
        public IList<OD_SB_ZDSY_SBSHResult> LstZDSYResult = new List<OD_SB_ZDSY_SBSHResult>();
        private IEnumerable<XElement> query;

        private XmlNode _nodeFirst;
        private XmlNode _nodeSecond;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblSQ;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.RadioButton rbYear;
        private System.Windows.Forms.Panel pnlMonthSeasonYear;
        private System.Windows.Forms.ToolStripButton tsbSB_Method;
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
        private System.Windows.Forms.DataGridView dgvSHJG;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultLC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultSHGX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultGZMS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNSRMC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNSRSBH;
        public System.Windows.Forms.ToolStripButton tsbDeclare;

        /// <summary>
        /// Only the designer's InitializeComponent runs here. None of the properties below get
        /// values, so string properties start as null and enum properties start at their zero value
        /// until the opener sets them.
        /// </summary>
        public frmOD_SB_DeclareYQ()
        {
            InitializeComponent();
        }

        #region "成员变量与属性"

        /// <summary>
        /// Plain backing field. The property does no format or range check, so whatever string the
        /// caller assigns, including null, is returned unchanged.
        /// </summary>
        private string _SSSQStr;
        public string SSSQStr
        {
            get { return _SSSQStr; }
            set { _SSSQStr = value; }
        }

        /// <summary>
        /// Same unchecked pass-through as SSSQStr. The two values are never compared with each
        /// other.
        /// </summary>
        private string _SSSZStr;
        public string SSSZStr
        {
            get { return _SSSZStr; }
            set { _SSSZStr = value; }
        }

        private EnumOD_SB_SZLB _EnumOD_SB_SZ;
        public EnumOD_SB_SZLB EnumOD_SB_SZ
        {
            get { return _EnumOD_SB_SZ; }
            set { _EnumOD_SB_SZ = value; }
        }

        /// <summary>
        /// Assignment stores the caller's list reference, not a copy, so changes made through
        /// either reference are visible to both.
        /// </summary>
        private IList<OD_XMLFileInfoEx> _XMLList;
        public IList<OD_XMLFileInfoEx> XMLList
        {
            get { return _XMLList; }
            set { _XMLList = value; }
        }


        private EnumMonthSeasonYear _EnumMonthSeasonYear;
        public EnumMonthSeasonYear EnumMonthSeasonYear
        {
            get { return _EnumMonthSeasonYear; }
            set { _EnumMonthSeasonYear = value; }
        }


        // 优惠政策鉴定申请起始税款所属期限(月份的第一日)
        private string _jmqyqsSSSQ;
        /// <summary>
        /// These three strings are stored independently. Nothing checks that they fall in the same
        /// month or follow the first-day, 21st, last-day order their comments describe.
        /// </summary>
        public string jmqyqsSSSQ
        {
            get { return _jmqyqsSSSQ; }
            set { _jmqyqsSSSQ = value; }
        }

        // 优惠政策鉴定申请起始税款所属期限(月份的21日)
        private string _jmqyqsSSSQQ;
        public string jmqyqsSSSQQ
        {
            get { return _jmqyqsSSSQQ; }
            set { _jmqyqsSSSQQ = value; }
        }

        // 优惠政策鉴定申请起始税款所属期限(月份的最后一日)
        private string _jmqyqsSSSQZ;
        public string jmqyqsSSSQZ
        {
            get { return _jmqyqsSSSQZ; }
            set { _jmqyqsSSSQZ = value; }
        }

        #endregion "成员变量与属性" 

        #region "工具方法"
        /// <summary>
        /// Returns true when the current local month is 2, 5, 8 or 11, the second month of each
        /// calendar quarter. For example, a clock reading in May gives Month 5 and returns true,
        /// while April gives false.
        /// </summary>
        private bool GetZDSYNowMonth()
        {
            try
            {
                if (System.DateTime.Now.Month == 2 || System.DateTime.Now.Month == 5 || System.DateTime.Now.Month == 8 || System.DateTime.Now.Month == 11)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Checks the first month of each quarter (1, 4, 7, 10). Together with the previous helper
        /// and GetZDSYNowMonthYF, every month of the year satisfies exactly one of the three.
        /// </summary>
        private bool GetZDSYNowMonthjb()
        {
            try
            {
                if (System.DateTime.Now.Month == 1 || System.DateTime.Now.Month == 4 || System.DateTime.Now.Month == 7 || System.DateTime.Now.Month == 10)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Checks the third month of each quarter (3, 6, 9, 12). GetZDSYNowMonthYF258 covers this
        /// set without 12, and GetZDSYNowMonthYF11 covers 12 alone, so those two split this result
        /// between them.
        /// </summary>
        private bool GetZDSYNowMonthYF()
        {
            try
            {
                if (System.DateTime.Now.Month == 3 ||
                    System.DateTime.Now.Month == 6 ||
                    System.DateTime.Now.Month == 9 ||
                    System.DateTime.Now.Month == 12)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Only January returns true, so this is a subset of GetZDSYNowMonthjb.
        /// </summary>
        private bool GetZDSYNowMonth1()
        {
            try
            {
                if (System.DateTime.Now.Month == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Returns true only for 3, 6 or 9. December also ends a quarter but returns false here; it
        /// is covered by GetZDSYNowMonthYF11.
        /// </summary>
        private bool GetZDSYNowMonthYF258()
        {
            try
            {
                if (System.DateTime.Now.Month == 3 ||
                    System.DateTime.Now.Month == 6 ||
                    System.DateTime.Now.Month == 9)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Only month 12 gives true. Combined with GetZDSYNowMonthYF258, it reproduces
        /// GetZDSYNowMonthYF.
        /// </summary>
        private bool GetZDSYNowMonthYF11()
        {
            try
            {
                if (System.DateTime.Now.Month == 12)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Returns true for June or September, a subset of GetZDSYNowMonthYF258 that leaves out
        /// March.
        /// </summary>
        private bool GetZDSYNowMonth6and9()
        {
            try
            {
                if (System.DateTime.Now.Month == 6 || System.DateTime.Now.Month == 9)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Only February returns true, a subset of GetZDSYNowMonth.
        /// </summary>
        private bool GetZDSYNowMonth2()
        {
            try
            {
                if (System.DateTime.Now.Month == 2)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Unlike the other helpers, this reads OD_SB_Date.MonthString instead of the clock. The
        /// fifth character (index 4) must be "1" and the string must have at most six characters.
        /// For example, "202310" passes, "2023101" fails the length test, and "202301" fails
        /// because index 4 is "0". Substring runs before the length test, so a string shorter than
        /// five characters, or null, throws; the catch logs the exception and returns false.
        /// </summary>
        private bool GetZDSYSSSQ1Month()
        {
            try
            {
                if (Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.MonthString.Substring(4, 1) =="1" &&
                    Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.MonthString.Length<=6)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Returns true in February or March. It overlaps GetZDSYNowMonth on February and
        /// GetZDSYNowMonthYF on March.
        /// </summary>
        private bool GetZDSYNowMonth2and3()
        {
            try
            {
                if (System.DateTime.Now.Month == 2 || System.DateTime.Now.Month == 3)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }
        #endregion "工具方法"
    }
}
