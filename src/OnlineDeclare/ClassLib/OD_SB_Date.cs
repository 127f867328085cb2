/*
 * Holds process-wide reporting periods for tax declarations as static strings: a month "yyyy-M", a
 * quarter "yyyy-Sn", a year "yyyy" and a day "yyyy-MM-dd". The static constructor sets them to the
 * previous month, the previous quarter, the previous year and today. Reset recomputes the first
 * three, and the setters let callers choose other periods. Properties such as MonthStartString,
 * SeasonSpanString and YearEndString derive their text on each read by cutting the year, month or
 * quarter out at fixed positions, so a value in another layout can make them throw or misread it.
 * A few properties, such as WTDZMonthSpanString and SeasonStartString_Now, read the clock directly
 * instead.
 */
using System;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    public class OD_SB_Date
    {
        /// <summary>
        /// 分析申报状态 (the numbers are this enum's own; nothing else fixes them)
        /// </summary>
        public enum FXSBZT
        {
            WSB = 0, //未申报
            SBWC = 1 //申报完成
        }

        #region  属性字段

        /// <summary>
        /// Month in "yyyy-M" form with no zero padding, e.g. "2024-3". MonthYearInt and
        /// MonthMonthInt parse it back by position.
        /// </summary>
        private static string pubMonth; //月
        /// <summary>
        /// Quarter as "yyyy-Sn", where everything from position 6 on is the quarter number 1 to 4,
        /// e.g. "2024-S2".
        /// </summary>
        private static string pubSeason; //季度
        /// <summary>
        /// Four-digit year, set by default to the year before the current one.
        /// </summary>
        private static string pubYear;
        /// <summary>
        /// Today as zero-padded "yyyy-MM-dd", fixed when the class is first used. Reset does not
        /// refresh it.
        /// </summary>
        private static string pubDay;
        /// <summary>
        /// Stays null until OD_SB_WTDZSKMonth or the setter assigns it, so until then the L and P
        /// variants return only the letter.
        /// </summary>
        private static string pubWTDZSKMonth;  //委托代征月  

        /// <summary>
        /// Runs once, before the class is first used. Example: if that first use is on 15 May 2024,
        /// it sets month "2024-4", quarter "2024-S1", year "2023" and day "2024-05-15".
        /// </summary>
        static OD_SB_Date()
        {
            pubMonth = String.Format("{0}-{1}", GetMonthNow().Year, GetMonthNow().Month);
            pubSeason = String.Format("{0}-S{1}", GetSeasonNowYear(), GetSeasonNowSeason());
            // The year default goes back one whole year, while the month and quarter defaults go
            // back only one period.
            pubYear = (DateTime.Now.Year - 1).ToString();
            pubDay = DateTime.Now.ToString("yyyy-MM-dd");
            
        }
        /// <summary>
        /// Recomputes the month from the clock on each call, stores it in pubWTDZSKMonth and
        /// returns it, e.g. "2024-5" in May. Unlike pubMonth, this is the current month, not the
        /// previous one.
        /// </summary>
        public static string OD_SB_WTDZSKMonth()
        {
            try
            {
                pubWTDZSKMonth = String.Format("{0}-{1}", GetWTDZSKMonthNow().Year, GetWTDZSKMonthNow().Month);
                return pubWTDZSKMonth;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Re-derives month, quarter and year from the clock with the same rules as the static
        /// constructor, which discards any values set through the setters. pubDay and
        /// pubWTDZSKMonth keep their values.
        /// </summary>
        public static void Reset()
        {
            pubMonth = String.Format("{0}-{1}", GetMonthNow().Year, GetMonthNow().Month);
            pubSeason = String.Format("{0}-S{1}", GetSeasonNowYear(), GetSeasonNowSeason());
            pubYear = (DateTime.Now.Year - 1).ToString();
        }

        /// <summary>
        /// 月度（YYYY-MM）,月度＜=当前月
        /// </summary>
        public static string MonthString
        {
            get { return pubMonth; }
            // The value is stored unchecked, so a bad layout only shows up when a derived property
            // parses it.
            set { pubMonth = (value); }
        }

        /// <summary>
        /// 月度（YYYY-MM）,月度＜=当前月
        /// </summary>
        public static string MonthStringLast
        {
            get
            {
                // Steps back one month from MonthString and wraps January to December of the prior
                // year. "2024-1" gives "2023-12" and "2024-5" gives "2024-4", unpadded like
                // pubMonth.
                if (MonthMonthInt == 1)
                {
                    return String.Format("{0}-{1}", (MonthYearInt - 1), "12");
                }
                else
                {
                    return String.Format("{0}-{1}", (MonthYearInt), (MonthMonthInt - 1));
                }
            }
        }

        /// <summary>
        /// 月度（YYYY-MM-L）,月度＜=当前月
        /// </summary>
        public static string MonthStringL
        {
            // The letter is appended with no separator, e.g. "2024-4L". The same holds for the
            // other L and P properties.
            get { return pubMonth + "L"; }
        }

        /// <summary>
        /// 月度（YYYY-MM-P）,月度＜=当前月
        /// </summary>
        public static string MonthStringP
        {
            get { return pubMonth + "P"; }
        }

        /// <summary>
        /// 季度（YYYY-S1），季度＜=当前季度
        /// </summary>
        public static string SeasonString
        {
            get { return pubSeason; }
            set { pubSeason = (value); }
        }

        /// <summary>
        /// 季度（YYYY-S1），年份＜=当前年末年份
        /// </summary>
        public static string SeasonStringLast
        {
            get
            {
                // Steps back one quarter and wraps the first quarter to the fourth of the prior
                // year. "2024-S1" gives "2023-S4" and "2024-S3" gives "2024-S2".
                if (SeasonSeasonInt == 1)
                {
                    return String.Format("{0}-S{1}", (SeasonYearInt - 1), "4");
                }
                else
                {
                    return String.Format("{0}-S{1}", (SeasonYearInt), (SeasonSeasonInt - 1));
                }
            }
        }

        /// <summary>
        /// 季度（YYYY-S1-L），季度＜=当前季度
        /// </summary>
        public static string SeasonStringL
        {
            get { return pubSeason + "L"; }
        }

        /// <summary>
        /// 季度（YYYY-S1-P），季度＜=当前季度
        /// </summary>
        public static string SeasonStringP
        {
            get { return pubSeason + "P"; }
        }

        /// <summary>
        /// 年度（YYYY），年度＜=当前年末年份
        /// </summary>
        public static string YearString
        {
            get { return pubYear; }
            set { pubYear = (value); }
        }

        /// <summary>
        /// 年度（YYYY），年度＜=当前年末年份
        /// </summary>
        public static string YearStringLast
        {
            // Parses YearString and subtracts one, so "2023" gives "2022". It throws if YearString
            // is not a plain integer.
            get { return String.Format("{0}", (YearYearInt - 1)); }
        }

        /// <summary>
        /// 年度（YYYY-L），年度＜=当前年末年份
        /// </summary>
        public static string YearStringL
        {
            get { return pubYear + "L"; }
        }

        /// <summary>
        /// 年度（YYYY-P），年度＜=当前年末年份
        /// </summary>
        public static string YearStringP
        {
            get { return pubYear + "P"; }
        }

        /// <summary>
        /// 日期（YYYY-MM-DD），年度＜=当前年末年份
        /// </summary>
        public static string DayString
        {
            get { return pubDay; }
            set { pubDay = (value); }
        }

        /// <summary>
        /// 前一天
        /// </summary>
        public static string DayStringLast
        {
            // Returns only the day-of-month number minus one as text, not a full date. For
            // "2024-05-15" it gives "14".
            get { return String.Format("{0}", (DayDayInt - 1)); }
        }

        /// <summary>
        /// 日期（YYYY-MM-DD-L），年度＜=当前年末年份
        /// </summary>
        public static string DayStringL
        {
            get { return pubDay + "L"; }
        }

        /// <summary>
        /// 日期（YYYY-MM-DD-P），年度＜=当前年末年份
        /// </summary>
        public static string DayStringP
        {
            get { return pubDay + "P"; }
        }
        /// <summary>
        /// 委托代征月度（YYYY-MM）,月度＜=当前月
        /// </summary>
        public static string WTDZSKMonthString
        {
            get { return pubWTDZSKMonth; }
            set { pubWTDZSKMonth = (value); }
        }
        /// <summary>
        /// 委托代征月度（YYYY-MM）,月度＜=当前月
        /// </summary>
        public static string WTDZSKMonthStringLast
        {
            get
            {
                // Reads MonthString through MonthMonthInt and MonthYearInt rather than
                // pubWTDZSKMonth, so it returns the same value as MonthStringLast.
                if (MonthMonthInt == 1)
                {
                    return String.Format("{0}-{1}", (MonthYearInt - 1), "12");
                }
                else
                {
                    return String.Format("{0}-{1}", (MonthYearInt), (MonthMonthInt - 1));
                }
            }
        }
        /// <summary>
        /// 委托代征月度（YYYY-MM-L）,月度＜=当前月
        /// </summary>
        public static string WTDZSKMonthStringL
        {
            get { return pubWTDZSKMonth + "L"; }
        }
        /// <summary>
        /// 委托代征月度（YYYY-MM-P）,月度＜=当前月
        /// </summary>
        public static string WTDZSKMonthStringP
        {
            get { return pubWTDZSKMonth + "P"; }
        }

        /// <summary>
        /// Returns the first day of the current month, January included, as WTDZMonthSpanString
        /// shows it.
        /// </summary>
        private static DateTime GetWTDZSKMonthNow()
        {
            if (DateTime.Now.Month == 1)
            {
                return DateTime.Parse(String.Format("{0}-{1}-{2}", (DateTime.Now.Year), 1, 1));
            }
            else
            {
                return DateTime.Parse(String.Format("{0}-{1}-{2}", (DateTime.Now.Year), (DateTime.Now.Month), 1));
            }
        }


        /// <summary>
        /// Holds a range "yyyy-MM-dd*yyyy-MM-dd" once GetJMQYQSSDS_SQ has run. Otherwise it holds
        /// null or whatever the setter stored.
        /// </summary>
        private static string pubJMQYQSSDS_SQ;

        /// <summary>
        /// 减免区域企业所得税申请（YYYY-MM）,月度＜=当前月
        /// </summary>
        public static string pubJMQYQSSDSString
        {
            get { return pubJMQYQSSDS_SQ; }
            set { pubJMQYQSSDS_SQ = (value); }
        }
        /// <summary>
        /// 减免区域企业所得税申请（YYYY-MM-L）,月度＜=当前月
        /// </summary>
        public static string JMQYQSSDSStringL
        {
            get { return pubJMQYQSSDS_SQ + "L"; }
        }
        /// <summary>
        /// 减免区域企业所得税申请（YYYY-MM-P）,月度＜=当前月
        /// </summary>
        public static string JMQYQSSDSStringP
        {
            get { return pubJMQYQSSDS_SQ + "P"; }
        }

        /// <summary>
        /// 减免区域企业所得税申请――品牌连锁寄售生鲜农产品经营企业
        /// </summary>
        /// <param name="ssqq"></param>
        /// <param name="ssqz"></param>
        /// <returns></returns>
        private string GetJMQYQSSDS_SQ(DateTime ssqq, DateTime ssqz)
        {
            try
            {
                DateTime startTime = System.DateTime.Now;
                DateTime endTime = System.DateTime.Now;
                string StartYear = "";
                string StartMonth = "";
                string StartDay = "";
                string EndYear = "";
                string EndMonth = "";
                string EndDay = "";
                startTime = ssqq;
                endTime = ssqz;
                // Each date goes through its text form and
                // OD_DataConvert.GetDatetimeFromCellText2, then back to DateTime. Any failure here
                // lands in the catch, which logs the error and returns an empty string.
                startTime = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(startTime.ToString()));
                endTime = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(endTime.ToString()));
                StartYear = "";
                StartMonth = "";
                StartDay = "";
                EndYear = "";
                EndMonth = "";
                EndDay = "";
                StartYear = startTime.Year.ToString();
                // Months and days below 10 get a leading zero by hand, which gives the same text
                // as the "yyyy-MM-dd" format. Month 3 and day 5 become "03" and "05".
                if (startTime.Month < 10)
                {
                    StartMonth = String.Format("{0}{1}", 0, startTime.Month);
                }
                else
                {
                    StartMonth = startTime.Month.ToString();
                }
                if (startTime.Day < 10)
                {
                    StartDay = String.Format("{0}{1}", 0, startTime.Day);
                }
                else
                {
                    StartDay = startTime.Day.ToString();
                }
                EndYear = endTime.Year.ToString();
                if (endTime.Month < 10)
                {
                    EndMonth = String.Format("{0}{1}", 0, endTime.Month);
                }
                else
                {
                    EndMonth = endTime.Month.ToString();
                }
                if (endTime.Day < 10)
                {
                    EndDay = String.Format("{0}{1}", 0, endTime.Day); ;
                }
                else
                {
                    EndDay = endTime.Day.ToString();
                }
                string StartTime = String.Format("{0}-{1}-{2}", StartYear, StartMonth, StartDay);
                string EndTime = String.Format("{0}-{1}-{2}", EndYear, EndMonth, EndDay);
                // This instance method writes the static field, so every caller sees the result
                // through pubJMQYQSSDSString and its L and P forms. The return value is the same
                // string.
                pubJMQYQSSDS_SQ = string.Format("{0}{1}{2}", StartTime, "*", EndTime);
                return String.Format("{0}{1}{2}", StartTime, "*", EndTime);

            }
            catch (System.Exception ee)
            {
                Log.Error(ee);
                return "";
            }
        }


        /// <summary>
        /// 月度所得税税款所属期
        /// </summary>
        public static string MonthSpanString
        {
            //自动获取上月所属月份
            get { return String.Format("税款所属期： {0}年{1}月{2}日 至 {0}年{1}月{3}日", MonthString.Substring(0, 4), MonthString.Substring(5, MonthString.Length - 5), "1", DateTime.DaysInMonth(int.Parse(MonthString.Substring(0, 4)), int.Parse(MonthString.Substring(5, MonthString.Length - 5)))); }
        }
        /// <summary>
        /// 委托代征月度所得税所属期
        /// </summary>
        public static string WTDZMonthSpanString
        {
            get
            {
                // Works from the current calendar month on the clock, not from MonthString or
                // pubWTDZSKMonth. time3 is the last day of that month, found as the first of the
                // next month minus one day.
                DateTime time1 = DateTime.Now;
                DateTime time2 = new DateTime(time1.Year, time1.Month, 1);
                DateTime time3 = time2.AddMonths(1).AddDays(-1);

                // The month comes two-digit from the "yyyy-MM" text while the start day is a
                // literal 1. In February 2024 this reads 税款所属期： 2024年02月1日 至 2024年02月29日.
                return String.Format("税款所属期： {0}年{1}月{2}日 至 {0}年{1}月{3}日", DateTime.Now.ToString("yyyy-MM-dd").Substring(0, 4), time2.ToString("yyyy-MM").Substring(5, 2), "1", time3.ToString("yyyy-MM-dd").Substring(8));
            }
        }

        #region 基金特定状态下的所属期
        /// <summary>
        /// The day argument fills both {2} slots, so both ends of the span are today's date. On 15
        /// May 2024 it reads 2024年05月15日 至 2024年05月15日.
        /// </summary>
        public static string SDS_KJ
        {
            get
            {
                DateTime time1 = DateTime.Now;
                DateTime time2 = new DateTime(time1.Year, time1.Month, 1);
                return String.Format("税款所属期： {0}年{1}月{2}日 至 {0}年{1}月{2}日", DateTime.Now.ToString("yyyy-MM-dd").Substring(0, 4), time2.ToString("yyyy-MM").Substring(5, 2), DateTime.Now.ToString("yyyy-MM-dd").Substring(8));
            }
        }

        #endregion
        /// <summary>
        /// 季度所得税税款所属期
        /// </summary>
        public static string SeasonSpanString
        {
            get
            {
                // Everything from position 6 on is taken as the quarter, so "2024-S2" selects "2".
                // Any other suffix reaches the default and throws a plain Exception, and a string
                // shorter than six characters throws from Substring first.
                switch (SeasonString.Substring(6, SeasonString.Length - 6))
                {
                    case "1":
                        return String.Format("税款所属期： {0}年1月1日 至 {0}年3月31日", SeasonString.Substring(0, 4));
                    case "2":
                        return String.Format("税款所属期： {0}年4月1日 至 {0}年6月30日", SeasonString.Substring(0, 4));
                    case "3":
                        return String.Format("税款所属期： {0}年7月1日 至 {0}年9月30日", SeasonString.Substring(0, 4));
                    case "4":
                        return String.Format("税款所属期： {0}年10月1日 至 {0}年12月31日", SeasonString.Substring(0, 4));
                    default:
                        throw new Exception();
                }
            }
        }


        /// <summary>
        /// 季度费用申报费款所属期
        /// </summary>
        public static string SeasonSpanString_Feikuan
        {
            get
            {
                // Uses the same quarter-to-dates mapping as SeasonSpanString; only the leading
                // label differs.
                switch (SeasonString.Substring(6, SeasonString.Length - 6))
                {
                    case "1":
                        return String.Format("费款所属期： {0}年1月1日 至 {0}年3月31日", SeasonString.Substring(0, 4));
                    case "2":
                        return String.Format("费款所属期： {0}年4月1日 至 {0}年6月30日", SeasonString.Substring(0, 4));
                    case "3":
                        return String.Format("费款所属期： {0}年7月1日 至 {0}年9月30日", SeasonString.Substring(0, 4));
                    case "4":
                        return String.Format("费款所属期： {0}年10月1日 至 {0}年12月31日", SeasonString.Substring(0, 4));
                    default:
                        throw new Exception();
                }
            }
        }





        /// <summary>
        /// 年度所得税税款所属期
        /// </summary>
        public static string YearSpanString
        {
            // Only the first four characters of YearString are used, so "2023" gives 2023年1月1日 至
            // 2023年12月31日.
            get { return String.Format("税款所属期： {0}年1月1日 至 {0}年12月31日", YearString.Substring(0, 4).ToString()); }
        }




        /// <summary>
        /// 月度（年份）yyyy，月度＜=当前月
        /// </summary>
        public static int MonthYearInt
        {
            // Throws if MonthString is null, shorter than four characters, or not numeric in that
            // span.
            get { return int.Parse(MonthString.Substring(0, 4)); }
        }

        /// <summary>
        /// 月度（月份）MM，月度＜=当前月
        /// </summary>
        public static int MonthMonthInt
        {
            // Takes everything after the hyphen at position 4, so both "2024-3" and "2024-03" give
            // 3.
            get { return int.Parse(MonthString.Substring(5, MonthString.Length - 5)); }
        }

        /// <summary>
        /// 季度（年份）yyyy，年度＜=当前年末年份
        /// </summary>
        public static int SeasonYearInt
        {
            get { return int.Parse(SeasonString.Substring(0, 4)); }
        }

        /// <summary>
        /// 季度（季度）SS，年度＜=当前年末年份
        /// </summary>
        public static int SeasonSeasonInt
        {
            // For "2024-S2", the text from position 6 on is "2".
            get { return int.Parse(SeasonString.Substring(6, SeasonString.Length - 6)); }
        }

        /// <summary>
        /// 年度（年份）YYYY，年度＜=当前年末年份
        /// </summary>
        public static int YearYearInt
        {
            // Parses the whole string, unlike the other Int properties, which cut by position.
            get { return int.Parse(YearString); }
        }

        /// <summary>
        /// 日期（日期）DD
        /// </summary>
        public static int DayDayInt
        {
            // Reads from position 8 to the end, which is the day part of "yyyy-MM-dd".
            get { return int.Parse(DayString.Substring(8)); }
        }


        /// <summary>
        /// 月度开始日期（YYYY-MM-DD）
        /// </summary>
        public static string MonthStartString
        {
            get
            {
                // Pads the month with D2, so an unpadded MonthString such as "2024-3" gives
                // "2024-03-01".
                return String.Format("{0}-{1}-{2}", MonthYearInt, MonthMonthInt.ToString("D2"), "01");
            }
        }
        /// <summary>
        /// 财务月度开始日期（YYYY-MM-DD）
        /// </summary>
        public static string CWMonthStartString
        {
            get
            {
                //当月 MonthYearInt  MonthMonthInt
                if (MonthMonthInt == 1)
                {
                    // Gives the first day of the month before MonthString and wraps January back
                    // to December. "2024-1" gives "2023-12-01" and "2024-5" gives "2024-04-01".
                    return String.Format("{0}-{1}-{2}", MonthYearInt - 1, "12", "01");
                }
                else
                {
                    return String.Format("{0}-{1}-{2}", MonthYearInt, (MonthMonthInt - 1).ToString("D2"), "01");
                }

            }
        }

        /// <summary>
        /// 月度截止日期（YYYY-MM-DD）
        /// </summary>
        public static string MonthEndString
        {
            get
            {
                // DaysInMonth accounts for leap years, so "2024-2" gives "2024-02-29".
                return String.Format("{0}-{1}-{2}", MonthYearInt, MonthMonthInt.ToString("D2"), DateTime.DaysInMonth(MonthYearInt, MonthMonthInt).ToString("D2"));
            }
        }
        /// <summary>
        /// 财务月度截止日期（YYYY-MM-DD）
        /// </summary>
        public static string CWMonthEndString
        {
            get
            {
                //当月 MonthYearInt  MonthMonthInt
                if (MonthMonthInt == 1)
                {
                    return String.Format("{0}-{1}-{2}", MonthYearInt - 1, "12", "31");
                }
                else
                {
                    // Gives the last day of the month before MonthString, so "2024-3" gives
                    // "2024-02-29". January takes the fixed December 31 branch above.
                    return String.Format("{0}-{1}-{2}", MonthYearInt, (MonthMonthInt - 1).ToString("D2"), DateTime.DaysInMonth(MonthYearInt, MonthMonthInt - 1).ToString("D2"));
                }
            }
        }
        /// <summary>
        /// 本季度开始日期（YYYY-MM-DD）
        /// </summary>
        public static string SeasonStartString_Now
        {
            get
            {
                // Picks the quarter that holds last month, not the current one. A clock month of 4
                // falls in the first quarter and yields "yyyy-01-01", and January yields "10-01"
                // of the previous year.
                var dt = DateTime.Now;
                switch (dt.Month)
                {
                    case 1:
                        return string.Format("{0}-10-01", dt.Year - 1);
                    case 2:
                    case 3:
                    case 4:
                        return string.Format("{0}-01-01", dt.Year);
                    case 5:
                    case 6:
                    case 7:
                        return string.Format("{0}-04-01", dt.Year);
                    case 8:
                    case 9:
                    case 10:
                        return string.Format("{0}-07-01", dt.Year);
                    case 11:
                    case 12:
                        return string.Format("{0}-10-01", dt.Year);
                    default:
                        throw new Exception();
                }
            }
        }

        /// <summary>
        /// 季度开始日期（YYYY-MM-DD）
        /// </summary>
        public static string SeasonStartString
        {
            get
            {
                // Maps quarters 1 to 4 onto their first day in SeasonYearInt. Any other suffix
                // throws.
                switch (SeasonString.Substring(6, SeasonString.Length - 6))
                {
                    case "1":
                        return String.Format("{0}-01-01", SeasonYearInt);
                    case "2":
                        return String.Format("{0}-04-01", SeasonYearInt);
                    case "3":
                        return String.Format("{0}-07-01", SeasonYearInt);
                    case "4":
                        return String.Format("{0}-10-01", SeasonYearInt);
                    default:
                        throw new Exception();
                }
            }
        }
        /// <summary>
        /// 季度开始日期（YYYY-MM-DD）
        /// </summary>
        public static string CWSeasonStartString
        {
            get
            {
                // Yields the start of the quarter before SeasonString. "2024-S1" takes this branch
                // and gives "2023-10-01", while "2024-S3" goes to the else branch and gives
                // "2024-04-01".
                if (SeasonSeasonInt == 1)
                {
                    switch (SeasonString.Substring(6, SeasonString.Length - 6))
                    {
                        case "1":
                            return String.Format("{0}-10-01", SeasonYearInt - 1);
                        case "2":
                            return String.Format("{0}-01-01", SeasonYearInt - 1);
                        case "3":
                            return String.Format("{0}-04-01", SeasonYearInt - 1);
                        case "4":
                            return String.Format("{0}-07-01", SeasonYearInt - 1);
                        default:
                            throw new Exception();
                    }
                }
                else
                {
                    switch (SeasonString.Substring(6, SeasonString.Length - 6))
                    {
                        case "1":
                            return String.Format("{0}-10-01", SeasonYearInt);
                        case "2":
                            return String.Format("{0}-01-01", SeasonYearInt);
                        case "3":
                            return String.Format("{0}-04-01", SeasonYearInt);
                        case "4":
                            return String.Format("{0}-07-01", SeasonYearInt);
                        default:
                            throw new Exception();
                    }
                }


            }
        }

        /// <summary>
        /// 季度截止日期（YYYY-MM-DD）
        /// </summary>
        public static string SeasonEndString
        {
            get
            {
                // Quarter ends are fixed dates, so no leap-year handling is needed.
                switch (SeasonString.Substring(6, SeasonString.Length - 6))
                {
                    case "1":
                        return String.Format("{0}-03-31", SeasonYearInt);
                    case "2":
                        return String.Format("{0}-06-30", SeasonYearInt);
                    case "3":
                        return String.Format("{0}-09-30", SeasonYearInt);
                    case "4":
                        return String.Format("{0}-12-31", SeasonYearInt);
                    default:
                        throw new Exception();
                }
            }
        }
        /// <summary>
        /// 本季度截止日期（YYYY-MM-DD）
        /// </summary>
        public static string SeasonEndString_Now
        {
            get
            {
                // Uses the same month-to-quarter shift as SeasonStartString_Now. A clock month of
                // 1 gives "12-31" of the previous year, and months 2 to 4 give "03-31".
                var dt = DateTime.Now;
                switch (dt.Month)
                {
                    case 1:
                        return string.Format("{0}-12-31", dt.Year - 1);
                    case 2:
                    case 3:
                    case 4:
                        return string.Format("{0}-03-31", dt.Year);
                    case 5:
                    case 6:
                    case 7:
                        return string.Format("{0}-06-30", dt.Year);
                    case 8:
                    case 9:
                    case 10:
                        return string.Format("{0}-09-30", dt.Year);
                    case 11:
                    case 12:
                        return string.Format("{0}-12-31", dt.Year);
                    default:
                        throw new Exception();
                }
            }
        }
        /// <summary>
        /// 季度截止日期（YYYY-MM-DD）
        /// </summary>
        public static string CWSeasonEndString
        {
            get
            {
                // Gives the end of the quarter before SeasonString. "2024-S1" gives "2023-12-31"
                // and "2024-S2" gives "2024-03-31".
                if (SeasonSeasonInt == 1)
                {
                    switch (SeasonString.Substring(6, SeasonString.Length - 6))
                    {
                        case "1":
                            return String.Format("{0}-12-31", SeasonYearInt - 1);
                        case "2":
                            return String.Format("{0}-03-31", SeasonYearInt - 1);
                        case "3":
                            return String.Format("{0}-06-30", SeasonYearInt - 1);
                        case "4":
                            return String.Format("{0}-09-30", SeasonYearInt - 1);
                        default:
                            throw new Exception();
                    }
                }
                else
                {
                    switch (SeasonString.Substring(6, SeasonString.Length - 6))
                    {
                        case "1":
                            return String.Format("{0}-12-31", SeasonYearInt);
                        case "2":
                            return String.Format("{0}-03-31", SeasonYearInt);
                        case "3":
                            return String.Format("{0}-06-30", SeasonYearInt);
                        case "4":
                            return String.Format("{0}-09-30", SeasonYearInt);
                        default:
                            throw new Exception();
                    }
                }

            }
        }
        /// <summary>
        /// 年度开始日期（YYYY-MM-DD）
        /// </summary>
        public static string YearStartString
        {
            // Built from YearYearInt, so it throws whenever YearString is not a plain integer.
            get { return String.Format("{0}-01-01", YearYearInt); }
        }

        /// <summary>
        /// 年度截止日期（YYYY-MM-DD）
        /// </summary>
        public static string YearEndString
        {
            get { return String.Format("{0}-12-31", YearYearInt); }
        }

        /// <summary>
        /// 月度（date）
        /// </summary>
        public static DateTime MonthDate
        {
            // First day of the month in MonthString. The DateTime constructor throws
            // ArgumentOutOfRangeException if the month part is outside 1 to 12.
            get { return new DateTime(MonthYearInt, MonthMonthInt, 1); }
        }

        /// <summary>
        /// 季度（date）
        /// </summary>
        public static DateTime SeasonDate
        {
            get
            {
                // Uses the same quarter mapping as SeasonStartString, returned as a DateTime.
                switch (SeasonString.Substring(6, SeasonString.Length - 6))
                {
                    case "1":
                        return new DateTime(SeasonYearInt, 1, 1);
                    case "2":
                        return new DateTime(SeasonYearInt, 4, 1);
                    case "3":
                        return new DateTime(SeasonYearInt, 7, 1);
                    case "4":
                        return new DateTime(SeasonYearInt, 10, 1);
                    default:
                        throw new Exception();
                }
            }
        }

        /// <summary>
        /// 年度（date）
        /// </summary>
        public static DateTime YearDate
        {
            get { return new DateTime(YearYearInt, 1, 1); }
        }

        /// <summary>
        /// First day of the month before the clock's month, with January wrapping to December of
        /// the previous year. The static constructor and Reset call it twice per value, and each
        /// call reads DateTime.Now afresh.
        /// </summary>
        private static DateTime GetMonthNow()
        {
            if (DateTime.Now.Month == 1)
            {
                return DateTime.Parse(String.Format("{0}-{1}-{2}", (DateTime.Now.Year - 1), 12, 1));
            }
            else
            {
                return DateTime.Parse(String.Format("{0}-{1}-{2}", (DateTime.Now.Year), (DateTime.Now.Month - 1), 1));
            }
        }

        /// <summary>
        /// Returns the quarter before the clock's quarter: April to June give 1 and January to
        /// March give 4. It pairs with GetSeasonNowYear, which subtracts a year for that same
        /// January-to-March case.
        /// </summary>
        private static int GetSeasonNowSeason()
        {
            if (DateTime.Now.Month <= 3)
            {
                return 4;
            }
            else if (DateTime.Now.Month >= 4 && DateTime.Now.Month <= 6)
            {
                return 1;
            }
            else if (DateTime.Now.Month >= 7 && DateTime.Now.Month <= 9)
            {
                return 2;
            }
            else
            {
                return 3;
            }
        }

        private static int GetSeasonNowYear()
        {
            // Only January to March step back a year, which matches the wrap to quarter 4 in
            // GetSeasonNowSeason.
            if (DateTime.Now.Month <= 3)
            {
                return DateTime.Now.Year - 1;
            }
            else
            {
                return DateTime.Now.Year;
            }
        }
        #region 政府因子私营企业加:DateTime本月第一天和最后一天
        /// <summary>
        /// 月度开始日期（YYYY-MM-DD）
        /// </summary>
        public static string MonthStartStringzzsyj
        {
            get
            {
                // Uses the current calendar month on the clock, not MonthString. In May 2024 it
                // gives "2024-05-01".
                var dt = DateTime.Now;
                DateTime mydate = new DateTime(dt.Year, dt.Month, 1);
                return String.Format("{0}-{1}-{2}", DateTime.Now.ToString("yyyy-MM-dd").Substring(0, 4), mydate.ToString("yyyy-MM").Substring(5, 2), "01");
            }
        }
         /// <summary>
        /// 月度截止日期（YYYY-MM-DD）
        /// </summary>
        public static string MonthEndStringzzsyj
        {
            get
            {
                var dt = DateTime.Now;

                DateTime mydate = new DateTime(dt.Year, dt.Month, 1);
                // Last day of the current month, found as the first of next month minus one day.
                // In February 2024 this gives "2024-02-29".
                DateTime MonthEndDate = mydate.AddMonths(1).AddDays(-1);
                return String.Format("{0}-{1}-{2}", DateTime.Now.ToString("yyyy-MM-dd").Substring(0, 4), mydate.ToString("yyyy-MM").Substring(5, 2), MonthEndDate.ToString("yyyy-MM-dd").Substring(8));
            }
        }
        #endregion
        #endregion
    }
}
