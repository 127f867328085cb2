/*
 * A partial Windows Forms form class for online declaration: it holds control fields, public lists
 * of reports and results, and period strings set from outside. It also has a group of private
 * yes/no helpers. Most of them read DateTime.Now.Month and compare it with a fixed set of calendar
 * months. One instead reads OD_SB_Date.MonthString. Every helper wraps its test in try/catch, logs
 * any exception through Log.Error and returns false, so a failed test reads the same as a "no".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

using FarPoint.Win.Spread.CellType;

using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;

using Ionic.Zip;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 窗体：网上申报页面
    /// </summary>
    public partial class frmOD_SB_Declare : Form
    {
        #region 字段
        private IEnumerable<XElement> query;
        /// <summary>
        /// These control fields have no initializer, so each stays null until InitializeComponent
        /// assigns it in the constructor. Touching one earlier throws NullReferenceException.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblSQ;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbExit;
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
        private System.Windows.Forms.DataGridView dgvSHJG;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultLC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultSHGX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultGZMS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNSRMC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNSRSBH;
        /// <summary>
        /// Unlike the other controls, this button is public, so code outside the form can reach it
        /// directly.
        /// </summary>
        public System.Windows.Forms.ToolStripButton tsbDeclare;
        private XmlNode xmlNode1;
        private XmlNode xmlNode2;
        /// <summary>
        /// Built once per instance from the executable's folder, so a startup path of C:\App gives
        /// C:\App\Temp_OD_SB. There is no trailing separator, so a file name appended to it needs
        /// one first.
        /// </summary>
        private string temp_path = Application.StartupPath + "\\Temp_OD_SB";
        /// <summary>
        /// Starts null and is only non-null if the form's initialization creates a container for
        /// its components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 属性
        /// <summary>
        /// 准备申报报表列表
        /// </summary>
        public IList<OD_SB_SBReport> LstReport = new List<OD_SB_SBReport>();

        /// <summary>
        /// 申报返回错误结果列表
        /// </summary>
        public IList<OD_SB_SBResult> LstResult = new List<OD_SB_SBResult>();

        /// <summary>
        /// 申报结果列表
        /// </summary>
        public IList<OD_SB_ZDSY_SBSHResult> LstZDSYResult = new List<OD_SB_ZDSY_SBSHResult>();

        /// <summary>
        /// 网报模板设置
        /// </summary>
        public EnumOD_SB_SZLB EnumOD_SB_SZ { get; set; }

        /// <summary>
        /// 该税种下小分税种类别：成品油的两个小税种：成品油零售和成品油批发
        /// </summary>
        public string xfslb { get; set; }

        /// <summary>
        /// 包含该税种要上报的基础XML文件列表
        /// </summary>
  
        /// <summary>
        /// 是否月月、季度，半年、年申报
        /// </summary>

        /// <summary>
        /// 减免申请期初属期
        /// </summary>
        public string jmqyqsSSSQ { get; set; }

        /// <summary>
        /// 减免申请期末起属期
        /// </summary>
        public string jmqyqsSSSQQ { get; set; }

        /// <summary>
        /// 减免申请期末止属期
        /// </summary>
        public string jmqyqsSSSQZ { get; set; }

        #endregion

        #region 构造

        public frmOD_SB_Declare()
        {
            // Must run before any control field is used, because it is what builds and wires the
            // controls declared above.
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// True only in the second month of each calendar quarter.
        /// </summary>
        private bool GetZDSYNowMonth()
        {

            try
            {
                // Reads the system clock, so the answer depends on the machine's local date when
                // called, not on any period chosen in the form.
                if (DateTime.Now.Month == 2 || DateTime.Now.Month == 5 || DateTime.Now.Month == 8 || DateTime.Now.Month == 11)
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
                // Logs the exception and reports false, so callers see a plain negative and never
                // the exception.
                Pelbevio.eTax.Common.Utility.Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// True only in the first month of each calendar quarter: January, April, July or October.
        /// </summary>
        private bool GetZDSYNowMonthjb()
        {
            try
            {
                if (DateTime.Now.Month == 1 || DateTime.Now.Month == 4 || DateTime.Now.Month == 7 || DateTime.Now.Month == 10)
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
                Pelbevio.eTax.Common.Utility.Log.Error(ex);
                return false;
            }

        }

        /// <summary>
        /// True only in the last month of each calendar quarter: March, June, September or
        /// December.
        /// </summary>
        private bool GetZDSYNowMonthYF()
        {
            try
            {
                if (DateTime.Now.Month == 3 || DateTime.Now.Month == 6 || DateTime.Now.Month == 9 || DateTime.Now.Month == 12)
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
                Pelbevio.eTax.Common.Utility.Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Same as the quarter-end check but without December, so in December this returns false
        /// while GetZDSYNowMonthYF returns true.
        /// </summary>
        private bool GetZDSYNowMonthYF258()
        {
            try
            {
                if (DateTime.Now.Month == 3 || DateTime.Now.Month == 6 || DateTime.Now.Month == 9 )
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
                Pelbevio.eTax.Common.Utility.Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// True only when the current month is December (12).
        /// </summary>
        private bool GetZDSYNowMonthYF11()
        {
            try
            {
                if (DateTime.Now.Month == 12)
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
                Pelbevio.eTax.Common.Utility.Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// True only in June or September, a subset of the March/June/September check above.
        /// </summary>
        private bool GetZDSYNowMonth6and9()
        {
            try
            {
                if (DateTime.Now.Month == 6 || DateTime.Now.Month == 9)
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
                Pelbevio.eTax.Common.Utility.Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// True only when the current month is January.
        /// </summary>
        private bool GetZDSYNowMonth1()
        {
            try
            {
                if (DateTime.Now.Month == 1)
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
                Pelbevio.eTax.Common.Utility.Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// True only when the current month is February.
        /// </summary>
        private bool GetZDSYNowMonth2()
        {
            try
            {
                if (DateTime.Now.Month == 2)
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
                Pelbevio.eTax.Common.Utility.Log.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// Tests the period string held in OD_SB_Date.MonthString rather than the clock.
        /// </summary>
        private bool GetZDSYSSSQ1Month()
        {
            try
            {
                // Substring(4,1) runs before the length check. For a six-character value it reads
                // the fifth character: "202311" gives '1', so true, while "202301" gives '0', so
                // false. A string shorter than five characters makes Substring throw, and a null
                // value throws too. Both cases land in the catch and return false. Any value
                // longer than six characters returns false whatever its fifth character is.
                if (OD_SB_Date.MonthString.Substring(4,1) == "1" && OD_SB_Date.MonthString.Length <= 6)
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
                Pelbevio.eTax.Common.Utility.Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// True only in February or March, one month wider than the February-only check.
        /// </summary>
        private bool GetZDSYNowMonth2and3()
        {
            try
            {
                if (DateTime.Now.Month == 2 || DateTime.Now.Month == 3)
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
                Pelbevio.eTax.Common.Utility.Log.Error(ex);
                return false;
            }
        }
    }
}
