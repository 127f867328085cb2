/*
 * Holds the selected tax reporting month, quarter and year as static strings shaped like "2024-3",
 * "2024-S1" and "2023". Every other property is derived from those three strings: spans of dates
 * as text, start and end dates with or without dashes, the previous period, and DateTime values.
 * The static constructor sets each string to the period just before the current date. The setters
 * accept any string. The derived getters parse by fixed character positions, so a value of another
 * shape makes them throw.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.ClassLib
{
    public class TS_SB_Date
    {
        /// <summary>
        /// Month text is "yyyy-M". The year is taken from characters 0 to 3 and the month from
        /// index 5 onward, so "2024-03" parses the same as "2024-3".
        /// </summary>
        static string pubMonth;
        public static string MonthString
        {
            get { return TS_SB_Date.pubMonth; }
            set { TS_SB_Date.pubMonth = value; }
        }

        /// <summary>
        /// January rolls back to December of the year before: "2024-1" gives "2023-12", and
        /// "2024-5" gives "2024-4". The month is not zero-padded.
        /// </summary>
        public static string MonthStringLast
        {
            get
            {
                if (MonthMonthInt == 1)
                {
                    return string.Format("{0}-{1}", MonthYearInt-1, "12");
                }
                else
                {
                    return string.Format("{0}-{1}", MonthYearInt, MonthMonthInt-1);
                }
            }
        }

        public static string MonthStringL
        {
            get { return TS_SB_Date.pubMonth + "L"; }
        }

        public static string MonthStringP
        {
            get { return TS_SB_Date.pubMonth + "P"; }
        }

        /// <summary>
        /// Quarter text is "yyyy-Sq". The quarter number is read from index 6 onward.
        /// </summary>
        static string pubSeason;
        public static string SeasonString
        {
            get { return TS_SB_Date.pubSeason; }
            set
            {
                TS_SB_Date.pubSeason = value;
            }
        }

        /// <summary>
        /// Quarter 1 rolls back to quarter 4 of the year before: "2024-S1" gives "2023-S4".
        /// </summary>
        public static string SeasonStringLast
        {
            get
            {
                if (SeasonSeasonInt == 1)
                {
                    return string.Format("{0}-S{1}", SeasonYearInt-1, "4");
                }
                else
                {
                    return string.Format("{0}-S{1}", SeasonYearInt, SeasonSeasonInt-1);
                }
            }
        }

        public static string SeasonStringL
        {
            get { return TS_SB_Date.pubSeason + "L"; }
        }

        public static string SeasonStringP
        {
            get { return TS_SB_Date.pubSeason + "P"; }
        }

        static string pubYear;
        public static string YearString
        {
            get { return TS_SB_Date.pubYear; }
            set { TS_SB_Date.pubYear = value; }
        }

        /// <summary>
        /// "2023" gives "2022".
        /// </summary>
        public static string YearStringLast
        {
            get
            {
                return string.Format("{0}", YearYearInt - 1);
            }
        }

        public static string YearStringL
        {
            get { return TS_SB_Date.pubYear + "L"; }
        }

        public static string YearStringP
        {
            get { return TS_SB_Date.pubYear + "P"; }
        }

        /// <summary>
        /// Defaults on 15 Jan 2024: month "2023-12", quarter "2023-S4", year "2023". On 10 May
        /// 2024: month "2024-4", quarter "2024-S1", year still "2023".
        /// </summary>
        static TS_SB_Date()
        {
            pubMonth = string.Format("{0}-{1}", GetMonthNow().Year, GetMonthNow().Month);
            pubSeason = string.Format("{0}-S{1}", GetSeasonNowYear(), GetSeasonNowSeason());
            pubYear = (DateTime.Now.Year - 1).ToString();
        }


        public static string MonthSpanString
        {
            get
            {
                // The end day comes from DaysInMonth. "2024-2" gives 2024年2月1日 至 2024年2月29日,
                // because 2024 is a leap year.
                return string.Format("税款所属期： {0}年{1}月{2}日 至 {0}年{1}月{3}日", MonthString.Substring(0, 4), MonthString.Substring(5, MonthString.Length - 5), "1", DateTime.DaysInMonth(int.Parse(MonthString.Substring(0, 4)), int.Parse(MonthString.Substring(5, MonthString.Length - 5))));
            }
        }

        public static string SeasonSpanString
        {
            get
            {
                // Only quarter text "1" to "4" is accepted. Anything else throws a plain
                // Exception, and the same rule holds in the other quarter switches.
                switch (SeasonString.Substring(6, SeasonString.Length - 6))
                {
                    case "1":
                        return string.Format("税款所属期： {0}年1月1日 至 {0}年3月31日", SeasonString.Substring(0, 4));
                    case "2":
                        return string.Format("税款所属期： {0}年4月1日 至 {0}年6月30日", SeasonString.Substring(0, 4));
                    case "3":
                        return string.Format("税款所属期： {0}年7月1日 至 {0}年9月30日", SeasonString.Substring(0, 4));
                    case "4":
                        return string.Format("税款所属期： {0}年10月1日 至 {0}年12月31日", SeasonString.Substring(0, 4));
                    default:
                        throw new Exception();
                }
            }
        }

        public static string YearSpanString
        {
            get
            {
                // Only the first four characters of YearString are used, whereas YearYearInt
                // parses the whole string.
                return string.Format("税款所属期： {0}年1月1日 至 {0}年12月31日", YearString.Substring(0, 4));
            }
        }


        public static int MonthYearInt
        {
            get { return int.Parse(MonthString.Substring(0, 4)); }
        }

        public static int MonthMonthInt
        {
            get { return int.Parse(MonthString.Substring(5, MonthString.Length - 5)); }
        }

        public static int SeasonYearInt
        {
            get { return int.Parse(SeasonString.Substring(0, 4)); }
        }

        public static int SeasonSeasonInt
        {
            get { return int.Parse(SeasonString.Substring(6, SeasonString.Length - 6)); }
        }

        public static int YearYearInt
        {
            get { return int.Parse(YearString); }
        }

        public static string MonthStartString
        {
            get
            {
                // The month is padded to two digits: "2024-3" gives "2024-03-01". The variant
                // ending in 1 drops the dashes and gives "20240301".
                return string.Format("{0}-{1}-{2}", MonthYearInt, MonthMonthInt.ToString("D2"), "01");
            }
        }

        public static string MonthStartString1
        {
            get
            {
                return string.Format("{0}{1}{2}", MonthYearInt, MonthMonthInt.ToString("D2"), "01");
            }
        }

        public static string MonthEndString
        {
            get
            {
                // "2023-2" gives "2023-02-28", and MonthEndString1 gives "20230228".
                return string.Format("{0}-{1}-{2}", MonthYearInt, MonthMonthInt.ToString("D2"), DateTime.DaysInMonth(MonthYearInt, MonthMonthInt).ToString("D2"));
            }
        }

        public static string MonthEndString1
        {
            get
            {
                return string.Format("{0}{1}{2}", MonthYearInt, MonthMonthInt.ToString("D2"), DateTime.DaysInMonth(MonthYearInt, MonthMonthInt).ToString("D2"));
            }
        }

        /// <summary>
        /// Each quarter maps to a fixed first day; SeasonEndString below maps it to a fixed last
        /// day.
        /// </summary>
        public static string SeasonStartString
        {
            get
            {
                switch (SeasonString.Substring(6, SeasonString.Length - 6))
                {
                    case "1":
                        return string.Format("{0}-01-01", SeasonYearInt);
                    case "2":
                        return string.Format("{0}-04-01", SeasonYearInt);
                    case "3":
                        return string.Format("{0}-07-01", SeasonYearInt);
                    case "4":
                        return string.Format("{0}-10-01", SeasonYearInt);
                    default:
                        throw new Exception();
                }
            }
        }

        public static string SeasonStartString1
        {
            get
            {
                switch (SeasonString.Substring(6, SeasonString.Length - 6))
                {
                    case "1":
                        return string.Format("{0}0101", SeasonYearInt);
                    case "2":
                        return string.Format("{0}0401", SeasonYearInt);
                    case "3":
                        return string.Format("{0}0701", SeasonYearInt);
                    case "4":
                        return string.Format("{0}1001", SeasonYearInt);
                    default:
                        throw new Exception();
                }
            }
        }

        public static string SeasonEndString
        {
            get
            {
                switch (SeasonString.Substring(6, SeasonString.Length - 6))
                {
                    case "1":
                        return string.Format("{0}-03-31", SeasonYearInt);
                    case "2":
                        return string.Format("{0}-06-30", SeasonYearInt);
                    case "3":
                        return string.Format("{0}-09-30", SeasonYearInt);
                    case "4":
                        return string.Format("{0}-12-31", SeasonYearInt);
                    default:
                        throw new Exception();
                }
            }
        }

        public static string SeasonEndString1
        {
            get
            {
                switch (SeasonString.Substring(6, SeasonString.Length - 6))
                {
                    case "1":
                        return string.Format("{0}0331", SeasonYearInt);
                    case "2":
                        return string.Format("{0}0630", SeasonYearInt);
                    case "3":
                        return string.Format("{0}0930", SeasonYearInt);
                    case "4":
                        return string.Format("{0}1231", SeasonYearInt);
                    default:
                        throw new Exception();
                }
            }
        }

        public static string YearStartString
        {
            get
            {
                return string.Format("{0}-01-01", YearYearInt);
            }
        }

        public static string YearStartString1
        {
            get
            {
                return string.Format("{0}0101", YearYearInt);
            }
        }

        public static string YearEndString
        {
            get
            {
                return string.Format("{0}-12-31", YearYearInt);
            }
        }

        public static string YearEndString1
        {
            get
            {
                return string.Format("{0}1231", YearYearInt);
            }
        }

        public static DateTime MonthDate
        {
            get
            {
                return new DateTime(MonthYearInt, MonthMonthInt, 1);
            }
        }

        /// <summary>
        /// Returns the first day of the quarter, so "2024-S3" gives 1 July 2024.
        /// </summary>
        public static DateTime SeasonDate
        {
            get
            {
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

        public static DateTime YearDate
        {
            get
            {
                return new DateTime(YearYearInt, 1, 1);
            }
        }

        /// <summary>
        /// Returns the first day of the previous calendar month, built as text and parsed back with
        /// DateTime.Parse.
        /// </summary>
        static DateTime GetMonthNow()
        {
            if (DateTime.Now.Month == 1)
            {
                return DateTime.Parse(string.Format("{0}-{1}-{2}", DateTime.Now.Year - 1, 12, 1));
            }
            else
            {
                return DateTime.Parse(string.Format("{0}-{1}-{2}", DateTime.Now.Year, DateTime.Now.Month - 1, 1));
            }
        }

        /// <summary>
        /// Returns the last completed quarter. Months 1 to 3 give 4, which GetSeasonNowYear pairs
        /// with the previous year; months 4 to 6 give 1, months 7 to 9 give 2, and months 10 to 12
        /// give 3.
        /// </summary>
        static int GetSeasonNowSeason()
        {
            if (DateTime.Now.Month <= 3)
                return 4;
            else if(DateTime.Now.Month>=4&&DateTime.Now.Month<=6)
                return 1;
            else if (DateTime.Now.Month >= 7 && DateTime.Now.Month <= 9)
                return 2;
            else
                return 3; 
        }

        static int GetSeasonNowYear()
        {
            if (DateTime.Now.Month <= 3)
                return DateTime.Now.Year - 1;
            else
                return DateTime.Now.Year;
        }
    }
}
