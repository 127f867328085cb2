/*
 * Turns the two date pickers into a tax-period label, a period marker and period codes, and builds
 * report-template descriptors for the tax type chosen in cmbShuizhong. The month gap between the
 * pickers, from GetMonthSpan, makes the period a month (gap of 1 or less), a quarter (2 to 3) or a
 * year (more than 3), and the label, marker and code methods all use these thresholds. The two
 * range methods give both picker dates as zero-padded year-month-day joined by an asterisk or a
 * hash. The two loaders wrap each template row in an OD_XMLFileInfoEx holding an absolute path and
 * add it to pubXMLFileLst.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.XPath;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    /// <summary>
    /// 外勤数据查询窗体
    /// </summary>
    public partial class frmOD_WQ_WQSJCXNew : Form, System.Windows.Forms.IMessageFilter
    {
        public Sys_Comp Comp = new Sys_Comp();
        string xmlstr = "";
        string xmlstryb = "";
        string xmlstrxgm = "";
        string xmlstr_sds_A_YJ = "";
        string xmlstr_sds_A_N = "";
        string xmlstr_sds_B_YJN = "";
        string SZLB = "";
        /// <summary>
        /// Both values are read from PublicInfo.Sys_Comp once, when the form instance is created,
        /// so later changes there are not seen by this form.
        /// </summary>
        public string DJXH = PublicInfo.Sys_Comp.G3_djxh;
        public int GDLXDM = PublicInfo.Sys_Comp.G3_gdslxDm;
        private bool ISYBNSR = true;
        private bool btnBBQHIsClick = false;

        /// <summary>
        /// Both loaders add to this list without clearing it first, so calling a loader again adds
        /// the same templates a second time.
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
        string YJNbiaozi = "";
        private bool bIsClickSheet = true;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmOD_WQ_WQSJCXNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 获取当前月（第一天）
        /// </summary>
        /// <returns></returns>
        private DateTime GetMonthNowByPick1()
        {
            // The picker value goes out as a yyyy-MM-dd string and comes back through
            // OD_DataConvert.GetDatetimeFromCellText2 and Convert.ToDateTime before the day is
            // dropped.
            string sDate = dateTimePicker1.Value.ToString("yyyy-MM-dd");
            DateTime date = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(sDate));
            // The rebuilt string has no zero padding and is read with DateTime.Parse under the
            // current culture; day 17 of month 5 becomes day 1 of month 5.
            return DateTime.Parse(string.Format("{0}-{1}-{2}", date.Year, date.Month, 1));
        }
        /// <summary>
        /// 获取结束日期
        /// </summary>
        /// <returns></returns>
        private DateTime GetMonthNowByPick2()
        {
            string sDate = dateTimePicker2.Value.ToString("yyyy-MM-dd");
            DateTime date = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(sDate));
            // Unlike GetMonthNowByPick1, this keeps the day, so the result is the end picker's own
            // date with the time of day dropped.
            return DateTime.Parse(string.Format("{0}-{1}-{2}", date.Year, date.Month, date.Day));
        }
        /// <summary>
        /// 得到季度
        /// </summary>
        /// <returns></returns>
        private int GetSeasonNowSeasonByPick1()
        {
            // Maps picker1's month to its quarter number, for example month 8 gives 3.
            if (dateTimePicker1.Value.Month >= 1 && dateTimePicker1.Value.Month <= 3)
                return 1;
            else if (dateTimePicker1.Value.Month >= 4 && dateTimePicker1.Value.Month <= 6)
                return 2;
            else if (dateTimePicker1.Value.Month >= 7 && dateTimePicker1.Value.Month <= 9)
                return 3;
            else if (dateTimePicker1.Value.Month >= 10 && dateTimePicker1.Value.Month <= 12)
                return 4;
            else
                return 4;
        }
        /// <summary>
        /// 得到季度所属年份
        /// </summary>
        /// <returns></returns>
        private int GetSeasonNowYearByPick1()
        {
            // Months 1 to 3 give the year before picker1's year, and any later month gives
            // picker1's own year; for example, month 2 of year Y gives Y-1 and month 4 gives Y.
            if (dateTimePicker1.Value.Month <= 3)
                return dateTimePicker1.Value.Year - 1;
            else
                return dateTimePicker1.Value.Year;
        }

        private int GetMonthSpan()
        {
            // Counts whole calendar months between the pickers and ignores the day: month 11 of
            // year Y to month 2 of Y+1 gives 12 + 2 - 11 = 3, which is treated as a quarter.
            return (dateTimePicker2.Value.Year - dateTimePicker1.Value.Year) * 12
                + dateTimePicker2.Value.Month - dateTimePicker1.Value.Month;
        }

        /// <summary>
        /// 跨月，季，年
        /// </summary>
        private string GetSpanStringByPick1()
        {
            string spanText = "";
            DateTime dtTempValue = dateTimePicker1.Value;
            DateTime dt = new DateTime(dtTempValue.Year, dtTempValue.Month, 1);
            DateTime dt2 = dt.AddMonths(1).AddDays(-1);
            int iMonth = 0;
            // The period is chosen from the month difference, counting the years. A
            // difference of 1 or less is a month, 2 to 3 is a quarter, and more than 3 is a year.
            // A negative difference, where picker2 is before picker1, also falls into the month
            // branch.
            if (GetMonthSpan() <= 1)
            {
                // Index {0} and {1} are used for both ends, and DaysInMonth supplies the last day,
                // so February gets 28 or 29 as the year requires.
                spanText = string.Format("税款所属期： {0}年{1}月{2}日 至 {0}年{1}月{3}日",
                dateTimePicker1.Value.Year,
                dateTimePicker1.Value.Month,
                1,
                DateTime.DaysInMonth(dateTimePicker1.Value.Year, dateTimePicker1.Value.Month));
            }
            else if (GetMonthSpan() > 1 && GetMonthSpan() <= 3)
            {
                // The quarter comes only from picker1's month, so picker1 in month 5 always gives
                // the April to June range, wherever picker2 is.
                iMonth = dateTimePicker1.Value.Month;
                if (iMonth >= 1 && iMonth <= 3)
                {
                    spanText = string.Format("税款所属期： {0}年1月1日 至 {0}年3月31日",
                      dateTimePicker1.Value.Year);
                }
                if (iMonth >= 4 && iMonth <= 6)
                {
                    spanText = string.Format("税款所属期： {0}年4月1日 至 {0}年6月30日",
                        dateTimePicker1.Value.Year);
                }
                if (iMonth >= 7 && iMonth <= 9)
                {
                    spanText = string.Format("税款所属期： {0}年7月1日 至 {0}年9月30日",
                       dateTimePicker1.Value.Year);
                }
                if (iMonth >= 10 && iMonth <= 12)
                {
                    spanText = string.Format("税款所属期： {0}年10月1日 至 {0}年12月31日",
                      dateTimePicker1.Value.Year);
                }
            }
            else
            {
                // The whole calendar year of picker1 is used, even when picker2 lies in a later
                // year.
                spanText = string.Format("税款所属期： {0}年1月1日 至 {0}年12月31日",
                  dateTimePicker1.Value.Year);
            }
            return spanText;
        }
        /// <summary>
        /// 取得月/季/年标志
        /// </summary>
        /// <returns></returns>
        private string GetYJNbiaozi()
        {
            string biaozi = "";
            // The three tests together cover every integer gap, so exactly one marker is set and
            // the result is never empty.
            if (GetMonthSpan() <= 1)
            {
                biaozi = "month";
            }
            if (GetMonthSpan() > 1 && GetMonthSpan() <= 3)
            {
                biaozi = "season";
            }
            if (GetMonthSpan() > 3)
            {
                biaozi = "year";
            }
            return biaozi;
        }
        #region WQ 外勤数据查询
        /// <summary>
        /// 季度WQSEASON 月 WQMONTH（XX-XX）三种类型
        /// 取得税期
        /// </summary>
        private string GetShuiQi()
        {
            try
            {
                string shuiQi = "";
                // These are the same month, quarter and year thresholds used in GetYJNbiaozi. This
                // method also sets the matching WQ*String member, so the three branches must stay
                // mutually exclusive or a later branch would overwrite shuiQi.
                if (GetMonthSpan() <= 1)
                {
                    // The month is not padded, so month 3 gives "Y-3"; WQMonthString keeps the
                    // code for later use.
                    WQMonthString = string.Format("{0}-{1}", GetMonthNowByPick1().Year,
                    GetMonthNowByPick1().Month);
                    shuiQi = WQMonthString;
                }
                if (GetMonthSpan() > 1 && GetMonthSpan() <= 3)
                {
                    // The year here is picker1's calendar year, not GetSeasonNowYearByPick1, so
                    // picker1 in month 8 gives "Y-S3".
                    WQSeasonString = string.Format("{0}-S{1}", dateTimePicker1.Value.Year,
                    GetSeasonNowSeasonByPick1());
                    shuiQi = WQSeasonString;
                }
                if (GetMonthSpan() > 3)
                {
                    // For a year period, the code is just picker1's year as plain digits.
                    WQYearString = dateTimePicker1.Value.Year.ToString();

                    shuiQi = WQYearString;
                }
                return shuiQi;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 经民企业所得税季报 取得税期（起止日期以*分隔）
        /// </summary>
        private string GetShuiQi_JMQYQSSDS()
        {
            try
            {
                // Both picker values go through ToString() with the current culture and back
                // through GetDatetimeFromCellText2 and Convert.ToDateTime before formatting.
                DateTime dtTempValue1 = dateTimePicker1.Value;
                DateTime dtTempValue2 = dateTimePicker2.Value;
                DateTime date1 = DateTime.Now;
                DateTime date2 = DateTime.Now;
                bool ss = false;
                date1 = dtTempValue1;
                ss = false;
                date2 = dtTempValue2;
                date1 = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(date1.ToString()));
                date2 = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(date2.ToString()));

                string strYear = "";
                string strMouth = "";
                string strDay = "";
                string strYear1 = "";
                string strMouth1 = "";
                string strDay1 = "";
                strYear = date1.Year.ToString();
                // Months and days below 10 get a leading zero, so month 7 becomes "07" while 12
                // stays "12".
                if (date1.Month < 10)
                {
                    strMouth = string.Format("{0}{1}", 0, date1.Month);
                }
                else
                {
                    strMouth = date1.Month.ToString();
                }
                if (date1.Day < 10)
                {
                    strDay = string.Format("{0}{1}", 0, date1.Day);
                }
                else
                {
                    strDay = date1.Day.ToString();
                }

                strYear1 = date2.Year.ToString();
                if (date2.Month < 10)
                {
                    strMouth1 = string.Format("{0}{1}", 0, date2.Month);
                }
                else
                {
                    strMouth1 = date2.Month.ToString();
                }
                if (date2.Day < 10)
                {
                    strDay1 = string.Format("{0}{1}", 0, date2.Day);
                }
                else
                {
                    strDay1 = date2.Day.ToString();
                }
                string strStart = string.Format("{0}-{1}-{2}", strYear, strMouth, strDay);
                string strEnd = string.Format("{0}-{1}-{2}", strYear1, strMouth1, strDay1);
                // Gives a range such as "Y-07-01*Y-09-30", with the start from picker1 and the end
                // from picker2.
                return string.Format("{0}{1}{2}", strStart, "*", strEnd);
            }
            catch (Exception ex)
            {
                // Any failure in the conversion is logged, and an empty string is returned instead
                // of an exception, unlike GetShuiQi, which throws to its caller.
                Log.Error(ex);
                return "";
            }
        }

        /// <summary>
        /// 取得税期（起止日期以#分隔）
        /// </summary>
        private string GetShuiQi_XZ()
        {
            // This is the same parsing and zero padding as GetShuiQi_JMQYQSSDS, and it differs
            // only in the separator it returns.
            try
            {
                DateTime dtTempValue1 = dateTimePicker1.Value;
                DateTime dtTempValue2 = dateTimePicker2.Value;
                DateTime date1 = DateTime.Now;
                DateTime date2 = DateTime.Now;
                bool ss = false;
                date1 = dtTempValue1;
                ss = false;
                date2 = dtTempValue2;
                date1 = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(date1.ToString()));
                date2 = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(date2.ToString()));

                string strYear = "";
                string strMouth = "";
                string strDay = "";
                string strYear1 = "";
                string strMouth1 = "";
                string strDay1 = "";
                strYear = date1.Year.ToString();
                if (date1.Month < 10)
                {
                    strMouth = string.Format("{0}{1}", 0, date1.Month);
                }
                else
                {
                    strMouth = date1.Month.ToString();
                }
                if (date1.Day < 10)
                {
                    strDay = string.Format("{0}{1}", 0, date1.Day);
                }
                else
                {
                    strDay = date1.Day.ToString();
                }

                strYear1 = date2.Year.ToString();
                if (date2.Month < 10)
                {
                    strMouth1 = string.Format("{0}{1}", 0, date2.Month);
                }
                else
                {
                    strMouth1 = date2.Month.ToString();
                }
                if (date2.Day < 10)
                {
                    strDay1 = string.Format("{0}{1}", 0, date2.Day);
                }
                else
                {
                    strDay1 = date2.Day.ToString();
                }
                string strStart = string.Format("{0}-{1}-{2}", strYear, strMouth, strDay);
                string strEnd = string.Format("{0}-{1}-{2}", strYear1, strMouth1, strDay1);
                // Gives a range such as "Y-01-01#Y-12-31".
                return string.Format("{0}{1}{2}", strStart, "#", strEnd);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return "";
            }
        }
        #endregion

        private void LoadOD_XMLFileInfo()
        {
            List<OD_BB_BXX> lst = new List<OD_BB_BXX>();

            // If no tax type is chosen, lst stays an empty, non-null list, so nothing is added and
            // no message appears; the prompt shows only when the lookup returns null.
            if (cmbShuizhong.Text.Trim() != "")
            {
                lst = LoadAllOD_XMLFileInfo(cmbShuizhong.Text.Trim());
            }
            if (lst != null)
            {
                foreach (OD_BB_BXX item in lst)
                {
                    // Each template row gets an absolute path under the application's
                    // OnlineDeclare\BBBY folder, and neither its XML nor its data is loaded yet.
                    OD_XMLFileInfoEx xmlfileEx = new OD_XMLFileInfoEx()
                    {
                        OD_BB_BXX = item,
                        PathAbsolute = Path.Combine(Application.StartupPath + "\\OnlineDeclare\\BBBY", item.XmlPath),
                        IsMust = (item.IsMust == 1) ? true : false,
                        IsVisible = (item.IsMust == 1) ? true : false,
                        IsLoadXML = false,
                        IsLoadData = false
                    };

                    // Entries are appended in the order the lookup returned them.
                    pubXMLFileLst.Add(xmlfileEx);
                }
            }
            else
            {
                MessageEx.ShowInfoMsg("请选择要查询的税种");
            }

        }

        private void LoadOD_XMLFileInfoByDb()
        {
            // A blank tax type returns here before any lookup, so the prompt below never shows for
            // an empty selection.
            if (cmbShuizhong.Text.Trim() == "")
            {
                return;
            }
            
                // Rows come from LoadAllOD_XMLFileInfoByDB instead of LoadAllOD_XMLFileInfo and
                // are wrapped the same way as in LoadOD_XMLFileInfo.
                List<OD_BB_BXX> lst = LoadAllOD_XMLFileInfoByDB(cmbShuizhong.Text.Trim());
                if (lst != null)
                {
                    foreach (OD_BB_BXX item in lst)
                    {
                        OD_XMLFileInfoEx xmlfileEx = new OD_XMLFileInfoEx()
                        {
                            OD_BB_BXX = item,
                            PathAbsolute = Path.Combine(Application.StartupPath + "\\OnlineDeclare\\BBBY", item.XmlPath),
                            IsMust = (item.IsMust == 1) ? true : false,
                            IsVisible = (item.IsMust == 1) ? true : false,
                            IsLoadXML = false,
                            IsLoadData = false
                        };

                        pubXMLFileLst.Add(xmlfileEx);

                    }
                }
                else
                {
                    // Reached only when the lookup returns null for a non-blank tax type, and
                    // pubXMLFileLst is left unchanged.
                    MessageEx.ShowInfoMsg("请选择要查询的税种");
                }
            
        }
    }
}
