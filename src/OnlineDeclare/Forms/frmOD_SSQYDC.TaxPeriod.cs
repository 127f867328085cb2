/*
 * Holds the form's shared state and the helpers that choose a reporting period from the current
 * clock. GetMonthNow, GetSeasonNowSeason and GetSeasonNowYear each look one period back: the
 * previous month, or the previous quarter together with its year. The January-to-March months wrap
 * into the prior year. The GetSq family returns period strings read from OD_SB_Date. GetSq2 picks
 * the quarterly string only in a quarter's first month.
 */
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SSQYDC : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// Starts as an empty list, so code can add to it without a null check.
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
        public bool bIsClickSheet = false;
        private bool tq_tag = false;
        /// <summary>
        /// 初始化申报窗体
        /// </summary>
        public frmOD_SSQYDC()
        {
            // Builds the toolbar, spreadsheet and tab controls and wires their event handlers; it
            // must run before any control is used.
            InitializeComponent();
        }

        /// <summary>
        /// The getter and setter read and write _ZDSY_SBSHResult directly, so callers share the
        /// same list instance.
        /// </summary>
        public List<OD_SB_ZDSY_SBSHResult> ZDSY_SBSHResult
        {
            get
            {
                return _ZDSY_SBSHResult;
            }
            set
            {
                _ZDSY_SBSHResult = value;
            }
        }

#region 窗体的公共方法(可以通用于所有的窗体)

        /// <summary>
        /// 获取上个月的月份
        /// </summary>
        /// <returns></returns>
        private static DateTime GetMonthNow()
        {
            if (DateTime.Now.Month == 1)
            {
                // January has no earlier month in the same year, so it wraps to December of last
                // year; month 3, for example, gives day 1 of month 2 of this year.
                return DateTime.Parse(string.Format("{0}-{1}-{2}", DateTime.Now.Year - 1, 12, 1));
            }
            return DateTime.Parse(string.Format("{0}-{1}-{2}", DateTime.Now.Year, DateTime.Now.Month - 1, 1));
        }

        /// <summary>
        /// 获取季度当前季度
        /// </summary>
        /// <returns></returns>
        private static int GetSeasonNowSeason()
        {
            // Returns the quarter before the current one: months 4–6 give 1, 10–12 give 3, and 1–3
            // give 4, which GetSeasonNowYear pairs with last year.
            if ((DateTime.Now.Month >= 1) && (DateTime.Now.Month <= 3))
            {
                return 4;
            }
            if ((DateTime.Now.Month >= 4) && (DateTime.Now.Month <= 6))
            {
                return 1;
            }
            if ((DateTime.Now.Month >= 7) && (DateTime.Now.Month <= 9))
            {
                return 2;
            }
            return 3;
        }

        /// <summary>
        /// 获取季度当前季度年份
        /// </summary>
        /// <returns></returns>
        private static int GetSeasonNowYear()
        {
            if ((DateTime.Now.Month >= 1) && (DateTime.Now.Month <= 3))
            {
                return DateTime.Now.Year - 1;
            }
            return DateTime.Now.Year;
        }

        /// <summary>
        /// 税款所属期(季度)
        /// </summary>
        /// <returns></returns>
        private string GetSq2()
        {
            try
            {
                // Months 1, 4, 7 and 10 open a quarter and get the quarterly string. Any other
                // month gets the monthly string, and so does an exception here, after a warning is
                // shown.
                if ((DateTime.Now.Month == 1) || (DateTime.Now.Month == 4) || (DateTime.Now.Month == 7) || (DateTime.Now.Month == 10))
                {
                   return OD_SB_Date.SeasonString;
                }
            }
            catch (Exception error)
            {
                MessageEx.ShowWarnMsg(error.Message);
            }
            return OD_SB_Date.MonthString;
        }

        /// <summary>
        /// 税款所属期
        /// </summary>
        /// <returns></returns>
        private string GetSq()
        {
            return OD_SB_Date.YearString;
        }

        /// <summary>
        /// 获得Lxxx格式
        /// </summary>
        /// <returns></returns>
        private string GetSqL()
        {
            return OD_SB_Date.YearStringL;
        }

        /// <summary>
        /// 获得Pxxx格式
        /// </summary>
        /// <returns></returns>
        private string GetSqP()
        {
            return OD_SB_Date.YearStringP;
        }

        /// <summary>
        /// 上月所属期
        /// </summary>
        /// <returns></returns>
        private string GetSqLast()
        {
            return OD_SB_Date.YearStringLast;
        }

        /// <summary>
        /// 税款所属期查询时分月份
        /// </summary>
        /// <returns></returns>
        private string GetSpanString()
        {
            return OD_SB_Date.YearSpanString;

        }

        /// <summary>
        /// 判断当前月是否属于2月，5月，8月，11月
        /// </summary>
        /// <returns></returns>
        private bool GetZDSYNowMonth()
        {
            try
            {
                // True only in the middle month of each quarter; any exception is logged and
                // treated as false.
                if ((DateTime.Now.Month == 2) || (DateTime.Now.Month == 5) || (DateTime.Now.Month == 8) || (DateTime.Now.Month == 11))
                {
                    return true;
                }
                return false;
            }
            catch (Exception error)
            {
                Log.Error(error);
                return false;
            }
        }
#endregion

    }
}
